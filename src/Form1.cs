/*
 * Main editor window that ties an Azuki text control to a DocumentFile. Menu, toolbar and
 * drag-drop handlers funnel into Do* methods that open, reload, save and edit the current
 * document, while Application.Idle refreshes the title, status bar and menu states after each
 * burst of input. Settings travel through Config: LoadConfig applies them at Load, and SaveConfig
 * gathers them back from the controls at closing. Search and replace requests arrive as
 * string-tagged events from the find dialog and end in DoFindPostProcess, which selects the match
 * or shows a message. The document check walks every line and sends its findings to the result
 * window, whose row clicks jump back to that line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using medit.Properties;
using Sgry.Azuki;
using System.Text.RegularExpressions;
using System.Globalization;

namespace medit
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Read through _documentFile on each use, so after a new, open or reload it names
        /// whichever document _documentFile now holds. The editor control keeps its own reference,
        /// which DoNewFile and DoTryOpenFile reassign.
        /// </summary>
        private Document Doc { get { return _documentFile.CurrentDocument; } }
        /// <summary>
        /// Holds the path, encoding and current document; every load, reload and save goes through
        /// it.
        /// </summary>
        private DocumentFile _documentFile = new DocumentFile();
        /// <summary>
        /// Created once and reused, so the find dialog keeps its words and options between
        /// openings. Its button presses come back through FormClickEvent.
        /// </summary>
        private FindReplaceForm _findReplaceForm = new FindReplaceForm();
        /// <summary>
        /// Created once; its list font is stored in Config, and its row clicks move the editor
        /// caret through _checkResultForm_FormListViewClickedEvent.
        /// </summary>
        private CheckResultForm _checkResultForm = new CheckResultForm();
        /// <summary>
        /// Replaced by LoadConfig when TryLoadConfig returns a stored configuration; until then it
        /// holds the defaults of a new Config.
        /// </summary>
        private Config _config = new Config();
        /// <summary>
        /// Rules applied to every non-comment line by CheckDocument.
        /// </summary>
        private CheckSpec _checkSpec = new CheckSpec();

        public Form1()
        {
            InitializeComponent();

            // Filled here, before any check can run, so CheckDocument sees the default items from
            // the first press.
            _checkSpec.FillDefaultCheckItems();
        }

        void Application_Idle(object sender, EventArgs e)
        {
            this.DoIdle();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the form and its Idle handler alive; the config is saved
            // only when the close really goes ahead.
            if (this.IsToStopOnNonSavedDocument())
            {
                e.Cancel = true;
                return;
            }

            // Application.Idle is a static event, so without this the application would keep a
            // reference to the closed form and keep calling DoIdle on it.
            Application.Idle -= Application_Idle;

            SaveConfig();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            Application.Idle += Application_Idle;

            // A blank document is set up first, so Doc and the editor have a document before the
            // config, wrap settings and any command-line file are applied.
            DoNewFile();

            _findReplaceForm.FormClickEvent += _findReplaceForm_FormClickEvent;
            _checkResultForm.FormListViewClickedEvent += _checkResultForm_FormListViewClickedEvent;
            
            // LoadConfig must come before the next two calls, which read the line length and wrap
            // mode from _config.
            LoadConfig();
            ReflectConfigToWrapLengthText();
            UpdateWrapState();

            // Text the highlighter classes as Attribute is drawn in blue on the editor's current
            // background.
            azukiControl1.ColorScheme.SetColor(CharClass.Attribute, Color.Blue, azukiControl1.ColorScheme.BackColor);

            // コマンドライン引数を処理する
            var args = Environment.GetCommandLineArgs();
            // Element 0 is the program's own path, so a file given on the command line is element
            // 1; any further arguments are ignored.
            if (args.Length > 1)
            {
                DoTryOpenFile(args[1]);
            }
        }

        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                var targets = (string[])e.Data.GetData(DataFormats.FileDrop);
                // Only the first dropped item is considered, and the copy effect is offered only
                // when it is an existing file, so a folder is refused.
                if (targets.Length > 0 && File.Exists(targets[0]))
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
        }

        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                var targets = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (targets.Length > 0 && File.Exists(targets[0]))
                {
                    // The unsaved-changes prompt appears only once the drop is known to carry a
                    // file, and cancelling it leaves the current document untouched.
                    if (this.IsToStopOnNonSavedDocument())
                    {
                        return;
                    }
                    DoTryOpenFile(targets[0]);
                }
            }
        }

        void _checkResultForm_FormListViewClickedEvent(object sender, FormListViewClickEventArgs e)
        {
            // Check results number lines from 1 while the document counts from 0, so LineNumber 5
            // puts the caret at the head of line index 4. A number outside the document, such as
            // one left from a check made before lines were deleted, is ignored.
            int line = e.Result.LineNumber - 1;
            if (0 <= line && line < Doc.LineCount)
            {
                int i = _documentFile.CurrentDocument.GetLineHeadIndex(line);
                azukiControl1.SetSelection(i, i);
                azukiControl1.ScrollToCaret();
            }
        }

        void _findReplaceForm_FormClickEvent(object sender, FormClickEventArgs e)
        {
            var findReplaceForm = sender as FindReplaceForm;
            if (findReplaceForm == null || string.IsNullOrEmpty(e.clickedItem))
            {
                return;
            }

            // The dialog reports its button as a string; unknown strings fall through and do
            // nothing. Every branch passes !IgnoreCase, so matchCase is true when the dialog's
            // ignore-case option is off.
            switch (e.clickedItem)
            {
                case "FindNext":
                    DoFindNext(findReplaceForm.FindWord, findReplaceForm.UseRegex, !findReplaceForm.IgnoreCase);
                    break;
                case "FindPrev":
                    DoFindPrev(findReplaceForm.FindWord, findReplaceForm.UseRegex, !findReplaceForm.IgnoreCase);
                    break;
                case "Replace":
                    DoReplaceNext(findReplaceForm.FindWord, findReplaceForm.ReplaceWord, findReplaceForm.UseRegex, !findReplaceForm.IgnoreCase);
                    break;
                case "ReplaceAll":
                    DoReplaceAll(findReplaceForm.FindWord, findReplaceForm.ReplaceWord, findReplaceForm.UseRegex, !findReplaceForm.IgnoreCase);
                    break;
            }
        }

        #region メニューにヒモづく操作

        private void menuFileOpen_Click(object sender, EventArgs e)
        {
            this.DoOpenFile();
        }

        private void menuFileNew_Click(object sender, EventArgs e)
        {
            this.DoNewFile();
        }

        private void menuFileSave_Click(object sender, EventArgs e)
        {
            this.DoSaveFile();
        }

        private void menuFileSaveAs_Click(object sender, EventArgs e)
        {
            this.DoSaveFileAs();
        }

        private void menuFileSaveInShiftJis_Click(object sender, EventArgs e)
        {
            this.DoSaveFileInShiftJis();
        }

        private void menuFileSaveInUnicode_Click(object sender, EventArgs e)
        {
            this.DoSaveFileInUtf16();
        }

        private void menuFileSaveInUTF8_Click(object sender, EventArgs e)
        {
            this.DoSaveFileInUtf8();
        }

        private void menuFileExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void menuFileCodeShiftJis_Click(object sender, EventArgs e)
        {
            // Encoding.Default is the system ANSI code page, used here for Shift JIS; these three
            // handlers reread the file from disk in the chosen encoding.
            DoReloadFile(System.Text.Encoding.Default);
        }

        private void menuFileCodeUtf16Le_Click(object sender, EventArgs e)
        {
            DoReloadFile(System.Text.Encoding.Unicode);
        }

        private void menuFileCodeUtf8_Click(object sender, EventArgs e)
        {
            DoReloadFile(new System.Text.UTF8Encoding(false));
        }

        private void menuEditRedo_Click(object sender, EventArgs e)
        {
            // Redo acts only when the editor has focus; unlike undo and the clipboard commands, it
            // is never routed to the line-length box.
            if (azukiControl1.Focused)
            {
                azukiControl1.Redo();
            }
        }

        private void menuEditUndo_Click(object sender, EventArgs e)
        {
            // Undo, cut, copy, paste and select all go to the line-length box while it has focus,
            // so their shortcuts act on the number being typed instead of on the editor text.
            if (toolTextLength.Focused)
            {
                toolTextLength.Undo();
            }
            else
            {
                azukiControl1.Undo();
            }
        }

        private void menuEditCut_Click(object sender, EventArgs e)
        {
            if (toolTextLength.Focused)
            {
                toolTextLength.Cut();
            }
            else
            {
                azukiControl1.Cut();
            }
        }

        private void menuEditCopy_Click(object sender, EventArgs e)
        {
            if (toolTextLength.Focused)
            {
                toolTextLength.Copy();
            }
            else
            {
                azukiControl1.Copy();
            }
        }

        private void menuEditPaste_Click(object sender, EventArgs e)
        {
            if (toolTextLength.Focused)
            {
                toolTextLength.Paste();
            }
            else
            {
                azukiControl1.Paste();
            }
        }

        private void menuEditFind_Click(object sender, EventArgs e)
        {
            _findReplaceForm.ShowFindDialog(null);
        }

        private void menuEditReplace_Click(object sender, EventArgs e)
        {
            _findReplaceForm.ShowReplaceDialog(null);
        }
        
        private void menuEditSelectAll_Click(object sender, EventArgs e)
        {
            if (toolTextLength.Focused)
            {
                toolTextLength.SelectAll();
            }
            else
            {
                azukiControl1.SelectAll();
            }
        }

        private void menuEditNextComment_Click(object sender, EventArgs e)
        {
            // Comment lines are those starting with "<-"; Multiline lets ^ match after every line
            // break, not just at the document start.
            var regex = new Regex(@"^<-", RegexOptions.Multiline);
            // The search starts at _documentFile.EolIndex; when no later comment line exists, the
            // caret goes to the end of the document.
            var result = Doc.FindNext(regex, _documentFile.EolIndex);

            int i = (result == null ? Doc.Length : result.Begin);
            Doc.SetSelection(i, i);
            azukiControl1.ScrollToCaret();
        }

        private void menuEditPreviousComment_Click(object sender, EventArgs e)
        {
            // RightToLeft makes the scan run backward from the caret, so the nearest comment line
            // before it is found. With none, the caret goes to the start of the document.
            var regex = new Regex(@"^<-", RegexOptions.Multiline | RegexOptions.RightToLeft);
            var result = Doc.FindPrev(regex, 0, _documentFile.CaretIndex);

            int i = (result == null ? 0 : result.Begin);
            Doc.SetSelection(i, i);
            azukiControl1.ScrollToCaret();
        }

        private void menuViewWrapAtCharactersLength_Click(object sender, EventArgs e)
        {
            DoWrapWithCharactersLength();
        }

        private void menuViewNoWrap_Click(object sender, EventArgs e)
        {
            DoWrapOff();
        }

        private void menuViewFont_Click(object sender, EventArgs e)
        {
            fontDialog1.ShowColor = true;
            fontDialog1.Font = azukiControl1.Font;
            fontDialog1.Color = azukiControl1.ForeColor;

            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                azukiControl1.Font = fontDialog1.Font;
                azukiControl1.ForeColor = fontDialog1.Color;
                // The wrap width is recomputed from the ruler unit after the new font is applied,
                // and the box is refreshed to show the configured length.
                UpdateWrapLength();
                ReflectConfigToWrapLengthText();
                azukiControl1.Invalidate();
            }
        }

        private void menuViewBackColor_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = azukiControl1.BackColor;

            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                azukiControl1.BackColor = colorDialog1.Color;
                // The comment color is set again because SetCommentColor pairs it with the
                // editor's background; without this, comment lines would keep the old background
                // color.
                var color = GetCommentColor();
                SetCommentColor(color);
                azukiControl1.Invalidate();
            }
        }

        private void menuViewSignColor_Click(object sender, EventArgs e)
        {
            // The dialog starts from the end-of-line color, which SetSignColor keeps equal to the
            // other sign colors.
            colorDialog1.Color = GetSignColor();

            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                SetSignColor(colorDialog1.Color);
                azukiControl1.Invalidate();
            }
        }

        private void menuViewCommentColor_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = GetCommentColor();

            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                SetCommentColor(colorDialog1.Color);
                azukiControl1.Invalidate();
            }
        }

        private void menuViewCheckResultFont_Click(object sender, EventArgs e)
        {
            // Color is hidden because only the list font is stored for the result window;
            // menuViewFont_Click turns it back on for the editor.
            fontDialog1.ShowColor = false;
            fontDialog1.Font = _checkResultForm.ListViewFont;

            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                _checkResultForm.ListViewFont = fontDialog1.Font;
            }
        }

        private void menuViewSetLength_Click(object sender, EventArgs e)
        {
            // Only moves focus; the length itself is applied from the box's KeyDown and Leave
            // handlers.
            toolTextLength.Focus();
        }

        private void toolTextLength_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the typed length and hands focus back to the editor, while Up and Down
            // step it by one like the toolbar arrows. ReflectConfigToWrapLengthText runs in every
            // branch, so when a value isn't accepted, the box shows the length still held in
            // _config.
            if (e.KeyCode == Keys.Enter)
            {
                if (_config.TrySetLineLength(toolTextLength.Text))
                {
                    UpdateWrapLength();
                }
                ReflectConfigToWrapLengthText();
                e.Handled = true;
                azukiControl1.Focus();
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (_config.TryDecreaseLineLength())
                {
                    UpdateWrapLength();
                }
                ReflectConfigToWrapLengthText();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Up)
            {
                if (_config.TryIncreaseLineLength())
                {
                    UpdateWrapLength();
                }
                ReflectConfigToWrapLengthText();
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void toolTextLength_Leave(object sender, EventArgs e)
        {
            // Leaving the box commits it the same way as Enter, so clicking elsewhere also applies
            // the length.
            if (_config.TrySetLineLength(toolTextLength.Text))
            {
                UpdateWrapLength();
            }
            ReflectConfigToWrapLengthText();
        }

        private void toolButtonIncleaseLength_Click(object sender, EventArgs e)
        {
            if (_config.TryIncreaseLineLength())
            {
                UpdateWrapLength();
            }
            ReflectConfigToWrapLengthText();
        }

        private void toolButtonDecleaseLength_Click(object sender, EventArgs e)
        {
            if (_config.TryDecreaseLineLength())
            {
                UpdateWrapLength();
            }
            ReflectConfigToWrapLengthText();
        }

        private void menuToolCheck_Click(object sender, EventArgs e)
        {
            // The result list is rebuilt from the whole document on each run; the toolbar button
            // below does the same.
            _checkResultForm.SetResult(CheckDocument());
        }

        private void toolButtonCheck_Click(object sender, EventArgs e)
        {
            _checkResultForm.SetResult(CheckDocument());
        }

        private void menuToolAlnumToHalfWidth_Click(object sender, EventArgs e)
        {
            // The conversion is passed as a delegate; the width conversions go through
            // ReplaceSelectedLines, the line tools below through ReplaceSelectedWholeLines.
            _documentFile.ReplaceSelectedLines((string s) =>
            {
                return Utilities.ConvertStringAlnumToHalf(s);
            });
        }
        
        private void menuToolAlnumKanaToFullWidth_Click(object sender, EventArgs e)
        {
            _documentFile.ReplaceSelectedLines((string s) =>
            {
                return Utilities.ConvertStringAlnumKanaToFull(s);
            });
        }

        private void menuToolComment_Click(object sender, EventArgs e)
        {
            _documentFile.ReplaceSelectedWholeLines((string s) =>
            {
                return Utilities.ConvertCommentOrNot(s);
            });
        }

        private void menuToolInsertMultilineSeparator_Click(object sender, EventArgs e)
        {
            // The separator goes in at the head of the caret's line, so it becomes a line of its
            // own above it. CheckDocument skips lines equal to "`@".
            int index = Doc.GetLineHeadIndexFromCharIndex(Doc.CaretIndex);
            Doc.Replace("`@\r\n", index, index);
        }

        private void menuToolInsertIndent_Click(object sender, EventArgs e)
        {
            _documentFile.ReplaceSelectedWholeLines((string s) =>
            {
                // A full-width space is prefixed to each line string handed in.
                return "　" + s;
            });
        }

        private void menuToolDeleteHeadSpaceHalfWidth_Click(object sender, EventArgs e)
        {
            _documentFile.ReplaceSelectedWholeLines((string s) =>
            {
                // Only half-width spaces are removed; leading full-width spaces and tabs stay.
                return s.TrimStart(new char[] { ' ' });
            });
        }
        
        private void menuToolDeleteHeadSpaces_Click(object sender, EventArgs e)
        {
            _documentFile.ReplaceSelectedWholeLines((string s) =>
            {
                // An empty char array makes TrimStart remove all leading white space, full-width
                // spaces and tabs included.
                return s.TrimStart(new char[] { });
            });
        }

        private void menuToolDeleteTailSpaces_Click(object sender, EventArgs e)
        {
            _documentFile.ReplaceSelectedWholeLines((string s) =>
            {
                // The line end is trimmed of half-width spaces, full-width spaces and tabs only,
                // not of other white space.
                return s.TrimEnd(new char[] { ' ', '　', '\t' });
            });
        }

        private void menuToolJumpToFallback_Click(object sender, EventArgs e)
        {
            // A negative index means there is no such character, and only a message appears.
            // Otherwise the caret moves to the reported position.
            int index = Utilities.GetAnsiFallbackPosition(_documentFile.CurrentDocument.Text);
            if (index < 0)
            {
                MessageBox.Show(Resources.MessageNoFallback);
                return;
            }

            Doc.SetSelection(index, index);
            azukiControl1.ScrollToCaret();
        }

        private void menuViewVersionInfo_Click(object sender, EventArgs e)
        {
            // Environment.Version is the runtime's version, shown next to the program's own
            // product version.
            MessageBox.Show(string.Format
                (Resources.FormatVersionInfo,
                    Application.ProductName,
                    Application.ProductVersion,
                    Application.CompanyName,
                    Environment.Version.ToString()),
                Resources.LabelVersionInfo);
        }
        #endregion

        #region ツールバーにヒモづく操作

        private void toolStripButtonSaveAnsi_Click(object sender, EventArgs e)
        {
            this.DoSaveFileInShiftJis();
        }

        private void toolStripButtonSaveUnicode_Click(object sender, EventArgs e)
        {
            this.DoSaveFileInUtf16();
        }

        private void toolStripButtonSaveUTF8_Click(object sender, EventArgs e)
        {
            this.DoSaveFileInUtf8();
        }
        #endregion

        #region IdleやTick時の処理

        /// <summary>
        /// アプリケーションがアイドル状態になった時の処理。
        /// フォーカスの遷移や、他のフォームへのキー入力などでも発生する。
        /// </summary>
        public void DoIdle()
        {
            // Window名を更新し、編集中ならフラグをつける
            this.Text = _documentFile.FileName + (Doc.IsDirty ? Resources.LabelModified : "") + " - " + Application.ProductName;

            // メニューの状態を更新する
            menuViewNoWrap.Checked = (_config.Wrap == Config.WrapSetting.NoWrap);
            menuViewWrapAtCharactersLength.Checked = (_config.Wrap == Config.WrapSetting.Length);

            // ステータスバーを更新する
            int bytes = _documentFile.Length - 2 * (Doc.LineCount - 1);
            // The first figure is the length minus two for each break between lines, so CRLF pairs
            // aren't counted: 24 characters over 3 lines show as 24 - 2*2 = 20.
            statusLabel1.Text = string.Format(Resources.FormatStatusLabel, bytes, Doc.LineCount, _documentFile.CurrentEncoding.EncodingName);

            // ファイルから開き直し機能のON/OFF
            menuFileCodeShiftJis.Enabled = _documentFile.CanReinterpret;
            // Rereading in another encoding is offered only while _documentFile reports it can
            // reinterpret the file.
            menuFileCodeUtf16Le.Enabled = _documentFile.CanReinterpret;
            menuFileCodeUtf8.Enabled = _documentFile.CanReinterpret;

            // Undo機能が使えるときはmenuにその旨通知
            menuEditRedo.Enabled = azukiControl1.Focused && azukiControl1.CanRedo;
            // Undo stays enabled while either the editor or the length box can undo, matching the
            // routing in menuEditUndo_Click; redo follows the editor alone.
            menuEditUndo.Enabled = (azukiControl1.Focused && azukiControl1.CanUndo) || (toolTextLength.Focused && toolTextLength.CanUndo);
        }

        #endregion

        #region FormのConfig読み書き
        private void SaveConfig()
        {
            // Values are read back from the controls at closing, so changes made through the menus
            // reach the stored config only here.
            _config.EditorFont = azukiControl1.Font;
            _config.EditorForeColor = azukiControl1.ForeColor;
            _config.EditorBackColor = azukiControl1.BackColor;
            _config.EditorSignColor = GetSignColor();
            _config.EditorCommentColor = GetCommentColor();
            _config.CheckResultFont = _checkResultForm.ListViewFont;
            _config.SetRectangle(Utilities.GetNormalWindowLocation(this));

            Config.TrySaveConfig(_config);
        }

        private void LoadConfig()
        {
            // コンフィグ読み込み
            var conf = Config.TryLoadConfig();
            // When TryLoadConfig returns null, a fresh Config with its defaults is used instead.
            if (conf == null)
            {
                _config = new Config();
            }
            else
            {
                _config = conf;
            }
            // Window bounds are applied before the editor fonts and colors.
            SetWindowPositionAndSize();

            azukiControl1.Font = _config.EditorFont;
            azukiControl1.ForeColor = _config.EditorForeColor;
            azukiControl1.BackColor = _config.EditorBackColor;
            SetSignColor(_config.EditorSignColor);
            SetCommentColor(_config.EditorCommentColor);
            _checkResultForm.ListViewFont = _config.CheckResultFont;
        }

        private void SetWindowPositionAndSize()
        {
            // Each corner of the stored rectangle is tested against every screen; a corner lying
            // exactly on a screen's edge counts as inside.
            var left = _config.X;
            var right = _config.X + _config.Width;
            var top = _config.Y;
            var bottom = _config.Y + _config.Height;

            var leftTopFlag = false;
            var rightTopFlag = false;
            var rightBottomFlag = false;
            var leftBottomFlag = false;

            foreach (var screen in Screen.AllScreens)
            {
                if (screen.Bounds.X <= left && left <= screen.Bounds.X + screen.Bounds.Width)
                {
                    if (screen.Bounds.Y <= top && top <= screen.Bounds.Y + screen.Bounds.Height)
                    {
                        leftTopFlag = true;
                    }
                }

                if (screen.Bounds.X <= right && right <= screen.Bounds.X + screen.Bounds.Width)
                {
                    if (screen.Bounds.Y <= top && top <= screen.Bounds.Y + screen.Bounds.Height)
                    {
                        rightTopFlag = true;
                    }
                }

                if (screen.Bounds.X <= right && right <= screen.Bounds.X + screen.Bounds.Width)
                {
                    if (screen.Bounds.Y <= bottom && bottom <= screen.Bounds.Y + screen.Bounds.Height)
                    {
                        rightBottomFlag = true;
                    }
                }

                if (screen.Bounds.X <= left && left <= screen.Bounds.X + screen.Bounds.Width)
                {
                    if (screen.Bounds.Y <= bottom && bottom <= screen.Bounds.Y + screen.Bounds.Height)
                    {
                        leftBottomFlag = true;
                    }
                }
            }

            // 初期ディスプレイ以外は多分ありえないので、適当に補正する
            if (!(leftTopFlag || rightTopFlag))
            {
                // Only the top corners decide. When neither lies on any screen, the window moves
                // to the primary screen's top and its height is capped at that screen's height,
                // while X and width are kept; Y = -2000 with height 1200 on a 1080-pixel primary
                // screen becomes Y = 0, height 1080.
                _config.Y = Screen.PrimaryScreen.Bounds.Y;
                _config.Height = Math.Min(_config.Height, Screen.PrimaryScreen.Bounds.Height);
            }

            this.Left = _config.X;
            this.Top = _config.Y;
            this.Width = _config.Width;
            this.Height = _config.Height;
        }

        #endregion
        #region 他

        /// <summary>
        /// 検索し、検索語が見つかったらSearchReplaceResultと共に返す。
        /// 見つからなかったら、ファイル冒頭から検索し、
        /// 見つかったらその旨も返す。
        /// </summary>
        private SearchReplaceResult TryFindNext(string findWord, int startIndex, bool useRegex = false, bool matchCase = true)
        {
            var res = new SearchReplaceResult();
            // startIndex may equal the length, meaning the end of the document. Values beyond it
            // or below zero, and an empty word, give ArgumentError.
            if (String.IsNullOrEmpty(findWord) || startIndex < 0 || startIndex > _documentFile.Length)
            {
                res.Result = SearchReplaceResult.ResultType.ArgumentError;
                return res;
            }

            if (useRegex)
            {
                // A null regex means the pattern couldn't be built.
                var regex = Utilities.MakeRegex(findWord, matchCase);
                if (regex == null)
                {
                    res.Result = SearchReplaceResult.ResultType.RegexError;
                    return res;
                }
                
                // The search runs from startIndex to the end first, then wraps to 0..startIndex,
                // so a match before the caret is found only when none follows it.
                res.Data = Doc.FindNext(regex, startIndex, _documentFile.Length);
                if (res.Data == null)
                {
                    res.Data = Doc.FindNext(regex, 0, startIndex);
                }
            }
            else
            {
                res.Data = Doc.FindNext(findWord, startIndex, _documentFile.Length, matchCase);
                if (res.Data == null)
                {
                    res.Data = Doc.FindNext(findWord, 0, startIndex, matchCase);
                }
            }

            return res;
        }

        /// <summary>
        /// 検索し、検索語が見つかったらSearchReplaceResultと共に返す。
        /// 見つからなかったら、ファイル末尾から検索し、
        /// 見つかったらその旨も返す。
        /// </summary>
        private SearchReplaceResult TryFindPrev(string findWord, int startIndex, bool useRegex = false, bool matchCase = true)
        {
            var res = new SearchReplaceResult();
            if (String.IsNullOrEmpty(findWord) || startIndex < 0 || startIndex > _documentFile.Length)
            {
                res.Result = SearchReplaceResult.ResultType.ArgumentError;
                return res;
            }

            if (useRegex)
            {
                // isPrev asks MakeRegex for its backward-search form of the pattern.
                var regex = Utilities.MakeRegex(findWord, matchCase, isPrev: true);
                if (regex == null)
                {
                    res.Result = SearchReplaceResult.ResultType.RegexError;
                    return res;
                }
                // The search runs backward from startIndex to 0 first, then wraps to the part
                // after startIndex.
                res.Data = Doc.FindPrev(regex, 0, startIndex);
                if (res.Data == null)
                {
                    res.Data = Doc.FindPrev(regex, startIndex, _documentFile.Length);
                }
            }
            else
            {
                res.Data = Doc.FindPrev(findWord, 0, startIndex, matchCase);
                if (res.Data == null)
                {
                    res.Data = Doc.FindPrev(findWord, startIndex, _documentFile.Length, matchCase);
                }
            }

            return res;
        }

        /// <summary>
        /// 文字列の置換を行う。置換した文字列を返す。
        /// </summary>
        private SearchReplaceResult ReplaceAll(string source, string findWord, string replaceWord, bool useRegex, bool matchCase)
        {
            // An empty find word or null input is an argument error; an empty replace word is
            // allowed and deletes the matches.
            if (string.IsNullOrEmpty(findWord) || source == null || replaceWord == null)
            {
                return SearchReplaceResult.ArgumentErrorInstance;
            }

            if (useRegex)
            {
                return ReplaceAllRegex(source, findWord, replaceWord, matchCase);
            }

            if (matchCase)
            {
                if (string.IsNullOrEmpty(source))
                {
                    return SearchReplaceResult.NotFoundInstance;
                }
                // Checked first, so a text with no match reports NotFound instead of returning an
                // unchanged copy.
                if (source.IndexOf(findWord) < 0)
                {
                    return SearchReplaceResult.NotFoundInstance;
                }
                return new SearchReplaceResult(source.Replace(findWord, replaceWord));
            }
            // Literal search that ignores case goes through CompareInfo in ReplaceAllLiteral.
            return ReplaceAllLiteral(source, findWord, replaceWord);
        }

        /// <summary>
        /// 大文字小文字を無視して、リテラル検索のままReplaceAllを行う。
        /// </summary>
        private SearchReplaceResult ReplaceAllLiteral(string source, string findWord, string replaceWord)
        {
            var compInfo = CultureInfo.InvariantCulture.CompareInfo;
            // OrdinalIgnoreCase compares code units with case folded, without culture-specific
            // rules.
            var CompOption = CompareOptions.OrdinalIgnoreCase;

            // sb stays null until the first match, so a null sb after the loop means nothing was
            // found.
            StringBuilder sb = null;
            int i = 0;
            while(i < source.Length)
            {
                int begin = compInfo.IndexOf(source, findWord, i, CompOption);
                if (begin < 0)
                {
                    if (sb != null)
                    {
                        // Appends the unmatched tail after the last match. A match that ends the
                        // string leaves the loop by its condition instead, with no tail to add.
                        sb.Append(source.Substring(i));
                    }
                    break;
                }
                if (sb == null)
                {
                    sb = new StringBuilder();
                }

                // Copies the text between the previous match end and this match, then the
                // replacement. With source "aXA", find "a" and replace "b": i=0 finds 0 and
                // appends "b", i becomes 1; then it finds 2, appends "X" and "b", i becomes 3 and
                // the loop ends with "bXb".
                sb.Append(source.Substring(i, begin - i));
                sb.Append(replaceWord);

                // 1文字ずつ増やし、大文字小文字を無視した次の検索対象に一致するまで走査を進めるのは工数がかかるため、
                // 見つかった文字数分進める。
                // すると、置換後の末尾部分に自身が含まれていても無視される。
                i += begin - i + findWord.Length;
            }

            if (sb != null)
            {
                return new SearchReplaceResult(sb.ToString());
            }
            else
            {
                return SearchReplaceResult.NotFoundInstance;
            }
        }

        /// <summary>
        /// 正規表現での置換を行う。置換した文字列を返す。
        /// </summary>
        private SearchReplaceResult ReplaceAllRegex(string source, string findWord, string replaceWord, bool matchCase)
        {
            try
            {
                // Any exception from here on, including one from a pattern that couldn't be built,
                // is reported as a regex error by the catch.
                var regex = Utilities.MakeRegex(findWord, matchCase, isPrev: false);
                if (!regex.IsMatch(source))
                {
                    return SearchReplaceResult.NotFoundInstance;
                }
                // The replacement text is prepared by the helper, then Regex.Unescape turns
                // escapes such as \t and \n into the characters themselves before Replace runs.
                var replacePattern = Utilities.RegexReplacePatternEscapeForWindows(replaceWord, findWord);
                var unescapedPattern = System.Text.RegularExpressions.Regex.Unescape(replacePattern);
                var replace = regex.Replace(source, unescapedPattern);
                return new SearchReplaceResult(replace);
            }
            catch (Exception)
            {
                return SearchReplaceResult.RegexErrorInstance;
            }
        }

        /// <summary>
        /// 文書チェックを行う
        /// </summary>
        private List<CheckResult> CheckDocument()
        {
            var result = new List<CheckResult>();

            // Results number lines from 1; _checkResultForm_FormListViewClickedEvent converts them
            // back when a row is clicked.
            for (int i = 0; i < Doc.LineCount; i++)
            {
                var line = Doc.GetLineContent(i);

                // コメント行は除外
                if (line.StartsWith("<-") || line == "`@")
                {
                    // Lines equal to "`@" are the separators that
                    // menuToolInsertMultilineSeparator_Click inserts.
                    continue;
                }

                // 一行当たりの文字数判定
                var size = azukiControl1.GetIGraphics().MeasureText(line);
                // The line's drawn width is compared with TextAreaWidth, which UpdateWrapLength
                // sets to ruler unit times line length. At 8 pixels per unit and 40 characters, a
                // line wider than 320 pixels is an error, with full- and half-width characters
                // counted by their drawn widths in the current font.
                if (size.Width > azukiControl1.View.TextAreaWidth)
                {
                    result.Add(new CheckResult() { LineNumber = i + 1, LineString = line, ErrorInfo = Resources.ErrorLineTooLong , Level = CheckResult.ErrorLevel.エラー});
                }

                // 各チェック項目での判定
                foreach (var item in _checkSpec.Items)
                {
                    // Each item's pattern is compiled anew for every line it is tested against.
                    var regex = new Regex(item.Regex);
                    if (regex.IsMatch(line))
                    {
                        // One line can yield several results, one per matching item.
                        result.Add(new CheckResult() { LineNumber = i + 1, LineString = line, ErrorInfo = item.Description, Level = item.Level });
                    }
                }

                // 名前行でスペース検出
                if (i < Doc.LineCount -1)
                {
                    // When the following line starts with a full-width parenthesized name such as
                    // "（name）", the current line is checked for a half-width space, and the
                    // caution is attached to the current line. The last line has no following
                    // line, so it is never checked here.
                    var nextLine = Doc.GetLineContent(i + 1);
                    var namelineRegex = new Regex(@"^（[^）]+）");
                    if (namelineRegex.IsMatch(nextLine) && line.Contains(' '))
                    {
                        result.Add(new CheckResult() { LineNumber = i + 1, LineString = line, ErrorInfo = Resources.WarningHalfSpaceInNameLine, Level = CheckResult.ErrorLevel.注意 });
                    }
                }
            }

            return result;
        }

        #endregion
        #region メインなドキュメント操作

        /// <summary>
        /// 新しいドキュメントを作成する。
        /// </summary>
        private void DoNewFile()
        {
            if (IsToStopOnNonSavedDocument())
            {
                return;
            }
            // The editor must be pointed at the new document, because the control holds its own
            // document reference.
            _documentFile.InitializeDocument();
            azukiControl1.Document = Doc;
        }

        /// <summary>
        /// ファイルを指定して開く
        /// </summary>
        private void DoTryOpenFile(string path)
        {
            // On failure, the previous document stays in the editor and _documentFile's last error
            // message is shown.
            if (_documentFile.TryOpenFile(path))
            {
                azukiControl1.Document = Doc;
            }
            else
            {
                ShowError(_documentFile.LastErrorMessage);
            }
        }

        /// <summary>
        /// ファイルを開く操作
        /// </summary>
        private void DoOpenFile()
        {
            if (IsToStopOnNonSavedDocument())
            {
                return;
            }

            // ダイアログを表示して開く
            openFileDialog1.FileName = "";
            // The name is cleared and the first filter selected each time, so the dialog doesn't
            // reuse its last choice.
            openFileDialog1.FilterIndex = 1;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                DoTryOpenFile(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// ファイルを上書き保存する操作
        /// </summary>
        private void DoSaveFile()
        {
            if (!_documentFile.HasFileName)
            {
                // 未登録ファイルの場合は名前をつける
                this.DoSaveFileAs();
            }
            else
            {
                // ANSIでUnicodeな文字が含まれてる場合は確認ダイアログを挟む
                if (_documentFile.CurrentEncoding == Encoding.Default && _documentFile.IfUnicodeNecessary)
                {
                    // An ANSI document that needs Unicode is not overwritten in place: the user is
                    // told, the encoding switches to UTF-16, and Save As lets a new name be
                    // chosen.
                    MessageBox.Show(Resources.NoticeEncodingChange);
                    _documentFile.SetEncoding(Encoding.Unicode);
                    this.DoSaveFileAs();
                    return;
                }

                // The encoding comes from _documentFile, based on the target path.
                var enc = _documentFile.GetNewEncoding(_documentFile.FullPath);
                _SaveFile(_documentFile.FullPath, enc);
            }
        }

        /// <summary>
        /// 名前付けて保存
        /// </summary>
        private void DoSaveFileAs(Encoding forceEncoding = null)
        {
            // デフォルトファイル名は現在のファイル名を優先する。
            string defaultFileName = _GetFileNameForSave();
            // forceEncodingがあればSaveDialogのファイル名と書き換える。
            if (forceEncoding != null && forceEncoding.CodePage == Encoding.Default.CodePage)
            {
                // ban unicode-based ANSI
                if (_documentFile.IfUnicodeNecessary)
                {
                    // A forced ANSI save of text that needs Unicode only shows the notice and
                    // saves nothing.
                    MessageBox.Show(Resources.NoticeEncodingChange);
                    return;
                }

                saveFileDialog1.Filter = Resources.SaveDialogSjisFilter;
                if (!string.IsNullOrEmpty(defaultFileName) && Path.GetExtension(defaultFileName) != ".txt")
                {
                    // Path.ChangeExtension swaps the last extension, so "memo.mkt" becomes
                    // "memo.txt"; a name without one just gains it.
                    defaultFileName = Path.ChangeExtension(defaultFileName, "txt");
                }
            }
            else if (forceEncoding != null && forceEncoding.CodePage == Encoding.Unicode.CodePage)
            {
                saveFileDialog1.Filter = Resources.SaveDialogUnicodeFilter;
                if (!string.IsNullOrEmpty(defaultFileName) && Path.GetExtension(defaultFileName) != ".mkt")
                {
                    defaultFileName = Path.ChangeExtension(defaultFileName, "mkt");
                }
            }
            else if (forceEncoding != null && forceEncoding.CodePage == Encoding.UTF8.CodePage)
            {
                // DoSaveFileInUtf8 passes UTF8Encoding(false), whose CodePage equals
                // Encoding.UTF8's, so that call lands in this branch.
                saveFileDialog1.Filter = Resources.SaveDialogUTF8Filter;
                if (!string.IsNullOrEmpty(defaultFileName) && Path.GetExtension(defaultFileName) != ".mk8")
                {
                    defaultFileName = Path.ChangeExtension(defaultFileName, "mk8");
                }
            }
            else // SaveDialogは指定がなければ現在の文書の[ANSI->txt, Unicode->mkt、UTF-8->mk8]な推奨をする
            {
                saveFileDialog1.Filter = Resources.SaveDialogNormalFilter;
                if (_documentFile.IfUnicodeNecessary)
                {
                    // FilterIndex is 1-based; the second entry is preselected when the text needs
                    // Unicode.
                    saveFileDialog1.FilterIndex = 2;
                }
                else
                {
                    saveFileDialog1.FilterIndex = 1;
                }
            }

            // 保存するファイル名を指定したものに書き換え
            saveFileDialog1.FileName = defaultFileName;
            // The initial folder is set only when the document's folder still exists.
            if (!string.IsNullOrEmpty(_documentFile.RealDirectoryName) &&
                Directory.Exists(_documentFile.RealDirectoryName))
            {
                saveFileDialog1.InitialDirectory = _documentFile.RealDirectoryName;
            }

            // ダイアログを表示して開く
            var diaRes = saveFileDialog1.ShowDialog();
            if (diaRes == DialogResult.OK)
            {
                // Without a forced encoding, the encoding for the chosen name comes from
                // _documentFile.
                var enc = forceEncoding != null ? forceEncoding : _documentFile.GetNewEncoding(saveFileDialog1.FileName);
                _SaveFile(saveFileDialog1.FileName, enc);
            }
        }

        /// <summary>
        /// ANSI(Shift JIS)で保存する
        /// </summary>
        private void DoSaveFileInShiftJis()
        {
            this.DoSaveFileAs(Encoding.Default);
        }

        /// <summary>
        /// Unicode(UTF-16LE)で保存する
        /// </summary>
        private void DoSaveFileInUtf16()
        {
            this.DoSaveFileAs(Encoding.Unicode);
        }

        /// <summary>
        /// UTF-8で保存する
        /// </summary>
        private void DoSaveFileInUtf8()
        {
            // false means no byte order mark is written.
            this.DoSaveFileAs(new System.Text.UTF8Encoding(false));
        }

        /// <summary>
        /// 上書き保存・名前を付けて保存で使う保存先のファイル名を清書する。
        /// </summary>
        private string _GetFileNameForSave()
        {
            if (!_documentFile.HasFileName)
            {
                return ("");
            }
            if (string.IsNullOrEmpty(_documentFile.RealFileName))
            {
                return ("");
            }
            // EndsWith is case-sensitive here, so "A.TXT" is not kept as it is and loses its
            // extension below.
            if (_documentFile.RealFileName.EndsWith(".txt") || _documentFile.RealFileName.EndsWith(".mkt") || _documentFile.RealFileName.EndsWith(".mk8"))
            {
                return (_documentFile.RealFileName);
            }

            // 拡張子を除去して返す
            if (_documentFile.RealFileName.Contains('.'))
            {
                // Only the last extension is removed: "a.tar.gz" gives "a.tar".
                var end = _documentFile.RealFileName.LastIndexOf('.');
                return (_documentFile.RealFileName.Remove(end));
            }

            // 拡張子なしで返す
            return (_documentFile.RealFileName);
        }

        /// <summary>
        /// 書き込む先とエンコードを指定してファイルを保存する
        /// </summary>
        private void _SaveFile(string path, Encoding enc)
        {
            // 保存
            if (_documentFile.TrySaveFile(path, enc))
            {
                // A save can succeed with a fallback, where some characters were replaced by the
                // encoding; the user then gets a notice with _documentFile's message rather than
                // an error.
                if (_documentFile.FallbackOccured)
                {
                    ShowNotice(_documentFile.LastErrorMessage);
                }
            }
            else
            {
                ShowError(_documentFile.LastErrorMessage);
            }
        }

        /// <summary>
        /// ファイルから読み直しを行う
        /// </summary>
        private void DoReloadFile(Encoding enc)
        {
            if (!_documentFile.CanReinterpret)
            {
                return;
            }
            // A dirty document asks before being discarded. The dialog's default is Cancel, so
            // only an explicit OK rereads the file.
            if (Doc.IsDirty)
            {
                var res = this.AskContinueWithLosingDocument();
                if (res != DialogResult.OK)
                {
                    return;
                }
            }
            _documentFile.TryReloadWithEncoding(enc);
        }
        #endregion
        #region 検索と置換

        /// <summary>
        /// 検索・置換の後処理
        /// </summary>
        private void DoFindPostProcess(SearchReplaceResult result)
        {
            switch (result.Result)
            {
                // Success selects the match range and scrolls to it; the other results only show a
                // message.
                case SearchReplaceResult.ResultType.Success:
                    Doc.SetSelection(result.Data.Begin, result.Data.End);
                    azukiControl1.ScrollToCaret();
                    break;
                case SearchReplaceResult.ResultType.NotFound:
                    ShowNotice(Resources.NoticeNotFound);
                    break;
                case SearchReplaceResult.ResultType.ArgumentError:
                    ShowError(Resources.ErrorNoSearchWord);
                    break;
                case SearchReplaceResult.ResultType.RegexError:
                    ShowError(Resources.ErrorIllegalRegex);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 次の検索
        /// </summary>
        private void DoFindNext(string findWord, bool useRegex, bool matchCase)
        {
            // Searching from the end of the selection skips the match already selected, so
            // repeated presses move forward.
            var start = _documentFile.LastSelectedIndex;
            var result = TryFindNext(findWord, start, useRegex, matchCase);
            DoFindPostProcess(result);
        }

        /// <summary>
        /// 前の検索
        /// </summary>
        private void DoFindPrev(string findWord, bool useRegex, bool matchCase)
        {
            // Starting from the selection's beginning keeps a backward search from finding the
            // selected match again.
            var start = _documentFile.FirstSelectedIndex;
            var result = TryFindPrev(findWord, start, useRegex, matchCase);
            DoFindPostProcess(result);
        }

        /// <summary>
        /// 次を置換
        /// </summary>
        private void DoReplaceNext(string findWord, string replaceWord, bool useRegex, bool matchCase)
        {
            var result = new SearchReplaceResult();
            if (string.IsNullOrEmpty(findWord) || replaceWord == null)
            {
                result.Result = SearchReplaceResult.ResultType.ArgumentError;
                DoFindPostProcess(result);
                return;
            }

            int begin; int end;
            Doc.GetSelection(out begin, out end);
            var selectedWord = Doc.GetTextInRange(begin, end);

            // A null result means the pattern is invalid. false means the selection isn't a match,
            // and the press then only finds the next occurrence, so the following press can
            // replace it.
            var isMatch = Utilities.IsMatch(selectedWord, findWord, useRegex, matchCase);
            if (!isMatch.HasValue)
            {
                result.Result = SearchReplaceResult.ResultType.RegexError;
                DoFindPostProcess(result);
                return;
            }
            else if (isMatch == false)
            {
                DoFindNext(findWord, useRegex, matchCase);
                return;
            }

            var parsedReplaceWord = replaceWord;

            // 正規表現だった場合はエスケープを解除する。
            if (useRegex)
            {
                var regex = Utilities.MakeRegex(findWord, matchCase);
                if (regex == null)
                {
                    result.Result = SearchReplaceResult.ResultType.RegexError;
                    DoFindPostProcess(result);
                    return;
                }

                var replacePattern = Utilities.RegexReplacePatternEscapeForWindows(replaceWord, findWord);
                var unescapedPattern = System.Text.RegularExpressions.Regex.Unescape(replacePattern);

                // The regex runs on the selected text alone, so anchors and lookarounds see only
                // the selection, not its surroundings.
                parsedReplaceWord = regex.Replace(selectedWord, unescapedPattern);
            }

            result.Data = new Sgry.Azuki.SearchResult(begin, begin + parsedReplaceWord.Length);
            Doc.Replace(parsedReplaceWord, begin, end);
            // Selecting the next match right away lets each press replace one occurrence and move
            // on.
            DoFindNext(findWord, useRegex, matchCase);
        }

        /// <summary>
        /// 全部置換
        /// </summary>
        private void DoReplaceAll(string findWord, string replaceWord, bool useRegex, bool matchCase)
        {
            // The whole text is replaced in one assignment to Doc.Text, and the caret is placed at
            // the length of the new text, that is, at its end.
            string text = Doc.Text;
            var filterResult = this.ReplaceAll(text, findWord, replaceWord, useRegex, matchCase);
            if (filterResult.Result != SearchReplaceResult.ResultType.Success)
            {
                DoFindPostProcess(filterResult);
                return;
            }

            // どんなときでも置換後の最終位置に選択範囲を移動する
            int caret = filterResult.Replaced.Length;

            // 全部置換して、DocumentのTextにセットする
            var replaceAllResult = this.ReplaceAll(text, findWord, replaceWord, useRegex, matchCase);
            if (replaceAllResult.Result == SearchReplaceResult.ResultType.Success)
            {
                Doc.Text = replaceAllResult.Replaced;
                replaceAllResult.Data = new Sgry.Azuki.SearchResult(caret, caret);
            }
            DoFindPostProcess(replaceAllResult);
        }
        #endregion
        #region 表示関係

        private void DoWrapOff()
        {
            _config.Wrap = Config.WrapSetting.NoWrap;
            // NoWrap maps to the proportional view without wrapping.
            azukiControl1.ViewType = ViewType.Proportional;
        }

        private void DoWrapWithCharactersLength()
        {
            _config.Wrap = Config.WrapSetting.Length;
            azukiControl1.ViewType = ViewType.WrappedProportional;
            // The wrap width depends on the line length, so it is applied after switching the
            // view.
            UpdateWrapLength();
        }

        private void ReflectConfigToWrapLengthText()
        {
            toolTextLength.Text = _config.LineLength.ToString();
        }

        private void UpdateWrapLength()
        {
            // The length counts ruler units, labelled as half-width characters in the toolbar
            // tooltip, so 40 characters at 8 pixels each give a 320-pixel text area.
            azukiControl1.View.TextAreaWidth = azukiControl1.View.HRulerUnitWidth * _config.LineLength;
            azukiControl1.Invalidate();
        }

        private void UpdateWrapState()
        {
            // The width is set before the mode branch, so the NoWrap path also has it for the
            // line-length check in CheckDocument.
            UpdateWrapLength();
            switch (_config.Wrap)
            {
                case Config.WrapSetting.Length:
                    DoWrapWithCharactersLength();
                    break;
                case Config.WrapSetting.NoWrap:
                    DoWrapOff();
                    break;
                default:
                    break;
            }
        }

        private Color GetSignColor()
        {
            // EolColor stands for the whole group that SetSignColor sets.
            return azukiControl1.ColorScheme.EolColor;
        }

        private void SetSignColor(Color c)
        {
            // One color covers the EOF and EOL marks, the right edge, white-space marks and the
            // highlight.
            azukiControl1.ColorScheme.EofColor = c;
            azukiControl1.ColorScheme.EolColor = c;
            azukiControl1.ColorScheme.RightEdgeColor = c;
            azukiControl1.ColorScheme.WhiteSpaceColor = c;
            azukiControl1.ColorScheme.HighlightColor = c;
        }

        private Color GetCommentColor()
        {
            Color fore, back;
            // Only the foreground is returned; the background is taken from the editor whenever
            // SetCommentColor runs.
            azukiControl1.ColorScheme.GetColor(CharClass.Comment, out fore, out back);
            return fore;
        }

        private void SetCommentColor(Color c)
        {
            // The comment background is the editor background at call time, so a later background
            // change needs this called again, as menuViewBackColor_Click does.
            azukiControl1.ColorScheme.SetColor(CharClass.Comment, c, azukiControl1.BackColor);
        }

        #endregion
        #region MessageBox
        /// <summary>
        /// 編集中かチェックして保存ダイアログを出す
        /// </summary>
        public bool IsToStopOnNonSavedDocument()
        {
            // Returns true when the caller should stop; a clean document returns false without
            // asking.
            if (_documentFile.CurrentDocument.IsDirty)
            {
                var dialogResult = this.AskSaveDocument();
                // Yes saves, and No goes on without saving. Cancel or closing the box stops the
                // caller, and so does a save that was cancelled or failed.
                switch (dialogResult)
                {
                    case DialogResult.No:
                        break;
                    case DialogResult.Yes:
                        DoSaveFile();
                        return _documentFile.CurrentDocument.IsDirty;
                    case DialogResult.Cancel:
                    default:
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// ドキュメントの保存を確認する
        /// </summary>
        public DialogResult AskSaveDocument()
        {
            // The Yes, No and Cancel buttons map to the three branches in
            // IsToStopOnNonSavedDocument.
            return MessageBox.Show(Resources.AskSaveDocument, Resources.LabelConfirm, MessageBoxButtons.YesNoCancel);
        }

        /// <summary>
        /// 編集中ファイルの放棄を確認する
        /// </summary>
        public DialogResult AskContinueWithLosingDocument()
        {
            // Button2 makes Cancel the default, so pressing Enter keeps the edits.
            return MessageBox.Show(Resources.AskLosingDocument, Resources.LabelConfirm, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// エラーメッセージを見せる
        /// </summary>
        public void ShowError(string message)
        {
            MessageBox.Show(message, Resources.LabelError);
        }

        /// <summary>
        /// 注意を見せる
        /// </summary>
        public void ShowNotice(string message)
        {
            MessageBox.Show(message, Resources.LabelNotice);
        }
        #endregion
    }
}
