namespace medit
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            Sgry.Azuki.FontInfo fontInfo1 = new Sgry.Azuki.FontInfo();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileCode = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileCodeShiftJis = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileCodeUtf16Le = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileCodeUtf8 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFileSaveInUnicode = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileSaveInShiftJis = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileSaveInUTF8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuEditCut = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuEditFind = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditReplace = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.menuEditNextComment = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditPreviousComment = new System.Windows.Forms.ToolStripMenuItem();
            this.menuView = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewWrapAtCharactersLength = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewNoWrap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuViewFont = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewBackColor = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewSignColor = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewCommentColor = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewCheckResultFont = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuViewSetLength = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.menuHelpVersionInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTool = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToolCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.menuToolAlnumToHalfWidth = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToolAlnumKanaToFullWidth = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuToolComment = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToolInsertMultilineSeparator = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.menuToolInsertIndent = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToolDeleteHeadSpaceHalfWidth = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToolDeleteHeadSpaces = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToolDeleteTailSpaces = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolButtonDecleaseLength = new System.Windows.Forms.ToolStripButton();
            this.toolTextLength = new System.Windows.Forms.ToolStripTextBox();
            this.toolButtonIncleaseLength = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolButtonCheck = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSaveAnsi = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSaveUnicode = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSaveUtf8 = new System.Windows.Forms.ToolStripButton();
            this.azukiControl1 = new Sgry.Azuki.WinForms.AzukiControl();
            this.menuToolJumpToFallback = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fontDialog1
            // 
            this.fontDialog1.AllowVerticalFonts = false;
            this.fontDialog1.FontMustExist = true;
            this.fontDialog1.MaxSize = 100;
            this.fontDialog1.MinSize = 4;
            this.fontDialog1.ShowColor = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "前ロールファイル（*.txt;*.mkt;*.mk8）|*.txt;*.mkt;*.mk8|すべてのファイル（*.*）|*.*";
            this.openFileDialog1.Title = "読み込むファイルを指定";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "テキストファイル（*.txt）|*.txt|Unicode前ロール（*.mkt）|*.mkt|UTF-8前ロール（*.mk8）|*.mk8|すべてのファイル（*.*）|*.*";
            this.saveFileDialog1.Title = "ファイルを保存";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 339);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(384, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusLabel1
            // 
            this.statusLabel1.Name = "statusLabel1";
            this.statusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuEdit,
            this.menuView,
            this.menuTool});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(384, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFileNew,
            this.menuFileOpen,
            this.menuFileCode,
            this.menuFileSave,
            this.menuFileSaveAs,
            this.toolStripSeparator13,
            this.menuFileSaveInUnicode,
            this.menuFileSaveInShiftJis,
            this.menuFileSaveInUTF8,
            this.toolStripSeparator1,
            this.menuFileExit});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(67, 20);
            this.menuFile.Text = "ファイル(&F)";
            // 
            // menuFileNew
            // 
            this.menuFileNew.Name = "menuFileNew";
            this.menuFileNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.menuFileNew.Size = new System.Drawing.Size(254, 22);
            this.menuFileNew.Text = "新規作成(&N)";
            this.menuFileNew.Click += new System.EventHandler(this.menuFileNew_Click);
            // 
            // menuFileOpen
            // 
            this.menuFileOpen.Name = "menuFileOpen";
            this.menuFileOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.menuFileOpen.Size = new System.Drawing.Size(254, 22);
            this.menuFileOpen.Text = "開く(&O)";
            this.menuFileOpen.Click += new System.EventHandler(this.menuFileOpen_Click);
            // 
            // menuFileCode
            // 
            this.menuFileCode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFileCodeShiftJis,
            this.menuFileCodeUtf16Le,
            this.menuFileCodeUtf8});
            this.menuFileCode.Name = "menuFileCode";
            this.menuFileCode.Size = new System.Drawing.Size(254, 22);
            this.menuFileCode.Text = "文字コードを指定して読み込む(&C)";
            // 
            // menuFileCodeShiftJis
            // 
            this.menuFileCodeShiftJis.Name = "menuFileCodeShiftJis";
            this.menuFileCodeShiftJis.Size = new System.Drawing.Size(181, 22);
            this.menuFileCodeShiftJis.Text = "シフトJIS (&S)";
            this.menuFileCodeShiftJis.Click += new System.EventHandler(this.menuFileCodeShiftJis_Click);
            // 
            // menuFileCodeUtf16Le
            // 
            this.menuFileCodeUtf16Le.Name = "menuFileCodeUtf16Le";
            this.menuFileCodeUtf16Le.Size = new System.Drawing.Size(181, 22);
            this.menuFileCodeUtf16Le.Text = "Unicode(UTF-16) (&U)";
            this.menuFileCodeUtf16Le.Click += new System.EventHandler(this.menuFileCodeUtf16Le_Click);
            // 
            // menuFileCodeUtf8
            // 
            this.menuFileCodeUtf8.Name = "menuFileCodeUtf8";
            this.menuFileCodeUtf8.Size = new System.Drawing.Size(181, 22);
            this.menuFileCodeUtf8.Text = "UTF-8 (&8)";
            this.menuFileCodeUtf8.Click += new System.EventHandler(this.menuFileCodeUtf8_Click);
            // 
            // menuFileSave
            // 
            this.menuFileSave.Name = "menuFileSave";
            this.menuFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.menuFileSave.Size = new System.Drawing.Size(254, 22);
            this.menuFileSave.Text = "上書き保存(&S)";
            this.menuFileSave.Click += new System.EventHandler(this.menuFileSave_Click);
            // 
            // menuFileSaveAs
            // 
            this.menuFileSaveAs.Name = "menuFileSaveAs";
            this.menuFileSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.menuFileSaveAs.Size = new System.Drawing.Size(254, 22);
            this.menuFileSaveAs.Text = "名前をつけて保存...(&A)";
            this.menuFileSaveAs.Click += new System.EventHandler(this.menuFileSaveAs_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(251, 6);
            // 
            // menuFileSaveInUnicode
            // 
            this.menuFileSaveInUnicode.Name = "menuFileSaveInUnicode";
            this.menuFileSaveInUnicode.Size = new System.Drawing.Size(254, 22);
            this.menuFileSaveInUnicode.Text = "Unicodeで保存...(&U)";
            this.menuFileSaveInUnicode.Click += new System.EventHandler(this.menuFileSaveInUnicode_Click);
            // 
            // menuFileSaveInShiftJis
            // 
            this.menuFileSaveInShiftJis.Name = "menuFileSaveInShiftJis";
            this.menuFileSaveInShiftJis.Size = new System.Drawing.Size(254, 22);
            this.menuFileSaveInShiftJis.Text = "シフトJISで保存...(&J)";
            this.menuFileSaveInShiftJis.Click += new System.EventHandler(this.menuFileSaveInShiftJis_Click);
            // 
            // menuFileSaveInUTF8
            // 
            this.menuFileSaveInUTF8.Name = "menuFileSaveInUTF8";
            this.menuFileSaveInUTF8.Size = new System.Drawing.Size(254, 22);
            this.menuFileSaveInUTF8.Text = "UTF-8で保存...(&8)";
            this.menuFileSaveInUTF8.Click += new System.EventHandler(this.menuFileSaveInUTF8_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(251, 6);
            // 
            // menuFileExit
            // 
            this.menuFileExit.Name = "menuFileExit";
            this.menuFileExit.Size = new System.Drawing.Size(254, 22);
            this.menuFileExit.Text = "終了(&X)";
            this.menuFileExit.Click += new System.EventHandler(this.menuFileExit_Click);
            // 
            // menuEdit
            // 
            this.menuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEditRedo,
            this.menuEditUndo,
            this.toolStripSeparator2,
            this.menuEditCut,
            this.menuEditCopy,
            this.menuEditPaste,
            this.menuEditSelectAll,
            this.toolStripSeparator4,
            this.menuEditFind,
            this.menuEditReplace,
            this.toolStripSeparator11,
            this.menuEditNextComment,
            this.menuEditPreviousComment});
            this.menuEdit.Name = "menuEdit";
            this.menuEdit.Size = new System.Drawing.Size(57, 20);
            this.menuEdit.Text = "編集(&E)";
            // 
            // menuEditRedo
            // 
            this.menuEditRedo.Name = "menuEditRedo";
            this.menuEditRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.menuEditRedo.Size = new System.Drawing.Size(232, 22);
            this.menuEditRedo.Text = "やり直し(&R)";
            this.menuEditRedo.Click += new System.EventHandler(this.menuEditRedo_Click);
            // 
            // menuEditUndo
            // 
            this.menuEditUndo.Name = "menuEditUndo";
            this.menuEditUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.menuEditUndo.Size = new System.Drawing.Size(232, 22);
            this.menuEditUndo.Text = "元に戻す(&U)";
            this.menuEditUndo.Click += new System.EventHandler(this.menuEditUndo_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(229, 6);
            // 
            // menuEditCut
            // 
            this.menuEditCut.Name = "menuEditCut";
            this.menuEditCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.menuEditCut.Size = new System.Drawing.Size(232, 22);
            this.menuEditCut.Text = "切り取り(&T)";
            this.menuEditCut.Click += new System.EventHandler(this.menuEditCut_Click);
            // 
            // menuEditCopy
            // 
            this.menuEditCopy.Name = "menuEditCopy";
            this.menuEditCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.menuEditCopy.Size = new System.Drawing.Size(232, 22);
            this.menuEditCopy.Text = "コピー(&C)";
            this.menuEditCopy.Click += new System.EventHandler(this.menuEditCopy_Click);
            // 
            // menuEditPaste
            // 
            this.menuEditPaste.Name = "menuEditPaste";
            this.menuEditPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.menuEditPaste.Size = new System.Drawing.Size(232, 22);
            this.menuEditPaste.Text = "貼りつけ(&P)";
            this.menuEditPaste.Click += new System.EventHandler(this.menuEditPaste_Click);
            // 
            // menuEditSelectAll
            // 
            this.menuEditSelectAll.Name = "menuEditSelectAll";
            this.menuEditSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.menuEditSelectAll.Size = new System.Drawing.Size(232, 22);
            this.menuEditSelectAll.Text = "すべて選択(&A)";
            this.menuEditSelectAll.Click += new System.EventHandler(this.menuEditSelectAll_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(229, 6);
            // 
            // menuEditFind
            // 
            this.menuEditFind.Name = "menuEditFind";
            this.menuEditFind.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.menuEditFind.Size = new System.Drawing.Size(232, 22);
            this.menuEditFind.Text = "検索...(&F)";
            this.menuEditFind.Click += new System.EventHandler(this.menuEditFind_Click);
            // 
            // menuEditReplace
            // 
            this.menuEditReplace.Name = "menuEditReplace";
            this.menuEditReplace.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.menuEditReplace.Size = new System.Drawing.Size(232, 22);
            this.menuEditReplace.Text = "置換...(&R)";
            this.menuEditReplace.Click += new System.EventHandler(this.menuEditReplace_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(229, 6);
            // 
            // menuEditNextComment
            // 
            this.menuEditNextComment.Name = "menuEditNextComment";
            this.menuEditNextComment.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down)));
            this.menuEditNextComment.Size = new System.Drawing.Size(232, 22);
            this.menuEditNextComment.Text = "次のコメント行へ(&N)";
            this.menuEditNextComment.Click += new System.EventHandler(this.menuEditNextComment_Click);
            // 
            // menuEditPreviousComment
            // 
            this.menuEditPreviousComment.Name = "menuEditPreviousComment";
            this.menuEditPreviousComment.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up)));
            this.menuEditPreviousComment.Size = new System.Drawing.Size(232, 22);
            this.menuEditPreviousComment.Text = "前のコメント行へ(&P)";
            this.menuEditPreviousComment.Click += new System.EventHandler(this.menuEditPreviousComment_Click);
            // 
            // menuView
            // 
            this.menuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuViewWrapAtCharactersLength,
            this.menuViewNoWrap,
            this.toolStripSeparator3,
            this.menuViewFont,
            this.menuViewBackColor,
            this.menuViewSignColor,
            this.menuViewCommentColor,
            this.menuViewCheckResultFont,
            this.toolStripSeparator5,
            this.menuViewSetLength,
            this.toolStripSeparator12,
            this.menuHelpVersionInfo});
            this.menuView.Name = "menuView";
            this.menuView.Size = new System.Drawing.Size(58, 20);
            this.menuView.Text = "表示(&V)";
            // 
            // menuViewWrapAtCharactersLength
            // 
            this.menuViewWrapAtCharactersLength.Name = "menuViewWrapAtCharactersLength";
            this.menuViewWrapAtCharactersLength.Size = new System.Drawing.Size(210, 22);
            this.menuViewWrapAtCharactersLength.Text = "指定の文字数で折り返す(&L)";
            this.menuViewWrapAtCharactersLength.Click += new System.EventHandler(this.menuViewWrapAtCharactersLength_Click);
            // 
            // menuViewNoWrap
            // 
            this.menuViewNoWrap.Name = "menuViewNoWrap";
            this.menuViewNoWrap.Size = new System.Drawing.Size(210, 22);
            this.menuViewNoWrap.Text = "折り返さない(&N)";
            this.menuViewNoWrap.Click += new System.EventHandler(this.menuViewNoWrap_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(207, 6);
            // 
            // menuViewFont
            // 
            this.menuViewFont.Name = "menuViewFont";
            this.menuViewFont.Size = new System.Drawing.Size(210, 22);
            this.menuViewFont.Text = "フォント...(&F)";
            this.menuViewFont.Click += new System.EventHandler(this.menuViewFont_Click);
            // 
            // menuViewBackColor
            // 
            this.menuViewBackColor.Name = "menuViewBackColor";
            this.menuViewBackColor.Size = new System.Drawing.Size(210, 22);
            this.menuViewBackColor.Text = "背景色...(&C)";
            this.menuViewBackColor.Click += new System.EventHandler(this.menuViewBackColor_Click);
            // 
            // menuViewSignColor
            // 
            this.menuViewSignColor.Name = "menuViewSignColor";
            this.menuViewSignColor.Size = new System.Drawing.Size(210, 22);
            this.menuViewSignColor.Text = "改行マークなどの色...(&M)";
            this.menuViewSignColor.Click += new System.EventHandler(this.menuViewSignColor_Click);
            // 
            // menuViewCommentColor
            // 
            this.menuViewCommentColor.Name = "menuViewCommentColor";
            this.menuViewCommentColor.Size = new System.Drawing.Size(210, 22);
            this.menuViewCommentColor.Text = "コメント行のフォント色...(&O)";
            this.menuViewCommentColor.Click += new System.EventHandler(this.menuViewCommentColor_Click);
            // 
            // menuViewCheckResultFont
            // 
            this.menuViewCheckResultFont.Name = "menuViewCheckResultFont";
            this.menuViewCheckResultFont.Size = new System.Drawing.Size(210, 22);
            this.menuViewCheckResultFont.Text = "チェック結果のフォント...(&R)";
            this.menuViewCheckResultFont.Click += new System.EventHandler(this.menuViewCheckResultFont_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(207, 6);
            // 
            // menuViewSetLength
            // 
            this.menuViewSetLength.Name = "menuViewSetLength";
            this.menuViewSetLength.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.menuViewSetLength.Size = new System.Drawing.Size(210, 22);
            this.menuViewSetLength.Text = "1行の文字数...(&S)";
            this.menuViewSetLength.Click += new System.EventHandler(this.menuViewSetLength_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(207, 6);
            // 
            // menuHelpVersionInfo
            // 
            this.menuHelpVersionInfo.Name = "menuHelpVersionInfo";
            this.menuHelpVersionInfo.Size = new System.Drawing.Size(210, 22);
            this.menuHelpVersionInfo.Text = "バージョン情報...(&V)";
            this.menuHelpVersionInfo.Click += new System.EventHandler(this.menuViewVersionInfo_Click);
            // 
            // menuTool
            // 
            this.menuTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuToolCheck,
            this.toolStripSeparator10,
            this.menuToolAlnumToHalfWidth,
            this.menuToolAlnumKanaToFullWidth,
            this.toolStripSeparator6,
            this.menuToolComment,
            this.menuToolInsertMultilineSeparator,
            this.toolStripSeparator7,
            this.menuToolInsertIndent,
            this.menuToolJumpToFallback,
            this.menuToolDeleteHeadSpaceHalfWidth,
            this.menuToolDeleteHeadSpaces,
            this.menuToolDeleteTailSpaces});
            this.menuTool.Name = "menuTool";
            this.menuTool.Size = new System.Drawing.Size(60, 20);
            this.menuTool.Text = "ツール(&T)";
            // 
            // menuToolCheck
            // 
            this.menuToolCheck.Name = "menuToolCheck";
            this.menuToolCheck.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F1)));
            this.menuToolCheck.Size = new System.Drawing.Size(286, 22);
            this.menuToolCheck.Text = "チェック (&C)";
            this.menuToolCheck.Click += new System.EventHandler(this.menuToolCheck_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(283, 6);
            // 
            // menuToolAlnumToHalfWidth
            // 
            this.menuToolAlnumToHalfWidth.Name = "menuToolAlnumToHalfWidth";
            this.menuToolAlnumToHalfWidth.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D1)));
            this.menuToolAlnumToHalfWidth.Size = new System.Drawing.Size(286, 22);
            this.menuToolAlnumToHalfWidth.Text = "英数字を半角に変換(&H)";
            this.menuToolAlnumToHalfWidth.Click += new System.EventHandler(this.menuToolAlnumToHalfWidth_Click);
            // 
            // menuToolAlnumKanaToFullWidth
            // 
            this.menuToolAlnumKanaToFullWidth.Name = "menuToolAlnumKanaToFullWidth";
            this.menuToolAlnumKanaToFullWidth.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D2)));
            this.menuToolAlnumKanaToFullWidth.Size = new System.Drawing.Size(286, 22);
            this.menuToolAlnumKanaToFullWidth.Text = "英数字・カナ・記号を全角に変換(&Z)";
            this.menuToolAlnumKanaToFullWidth.Click += new System.EventHandler(this.menuToolAlnumKanaToFullWidth_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(283, 6);
            // 
            // menuToolComment
            // 
            this.menuToolComment.Name = "menuToolComment";
            this.menuToolComment.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.K)));
            this.menuToolComment.Size = new System.Drawing.Size(286, 22);
            this.menuToolComment.Text = "コメント行として設定／解除(&K)";
            this.menuToolComment.Click += new System.EventHandler(this.menuToolComment_Click);
            // 
            // menuToolInsertMultilineSeparator
            // 
            this.menuToolInsertMultilineSeparator.Name = "menuToolInsertMultilineSeparator";
            this.menuToolInsertMultilineSeparator.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.menuToolInsertMultilineSeparator.Size = new System.Drawing.Size(286, 22);
            this.menuToolInsertMultilineSeparator.Text = "一括送信区切り行を挿入(&P)";
            this.menuToolInsertMultilineSeparator.Click += new System.EventHandler(this.menuToolInsertMultilineSeparator_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(283, 6);
            // 
            // menuToolInsertIndent
            // 
            this.menuToolInsertIndent.Name = "menuToolInsertIndent";
            this.menuToolInsertIndent.Size = new System.Drawing.Size(286, 22);
            this.menuToolInsertIndent.Text = "字下げ（行頭に全角空白を挿入）(&I)";
            this.menuToolInsertIndent.Click += new System.EventHandler(this.menuToolInsertIndent_Click);
            // 
            // menuToolDeleteHeadSpaceHalfWidth
            // 
            this.menuToolDeleteHeadSpaceHalfWidth.Name = "menuToolDeleteHeadSpaceHalfWidth";
            this.menuToolDeleteHeadSpaceHalfWidth.Size = new System.Drawing.Size(286, 22);
            this.menuToolDeleteHeadSpaceHalfWidth.Text = "行頭の半角空白を削除 (&D)";
            this.menuToolDeleteHeadSpaceHalfWidth.Click += new System.EventHandler(this.menuToolDeleteHeadSpaceHalfWidth_Click);
            // 
            // menuToolDeleteHeadSpaces
            // 
            this.menuToolDeleteHeadSpaces.Name = "menuToolDeleteHeadSpaces";
            this.menuToolDeleteHeadSpaces.Size = new System.Drawing.Size(286, 22);
            this.menuToolDeleteHeadSpaces.Text = "行頭の空白を全て削除 (&L)";
            this.menuToolDeleteHeadSpaces.Click += new System.EventHandler(this.menuToolDeleteHeadSpaces_Click);
            // 
            // menuToolDeleteTailSpaces
            // 
            this.menuToolDeleteTailSpaces.Name = "menuToolDeleteTailSpaces";
            this.menuToolDeleteTailSpaces.Size = new System.Drawing.Size(286, 22);
            this.menuToolDeleteTailSpaces.Text = "行末の空白を全て削除 (&T)";
            this.menuToolDeleteTailSpaces.Click += new System.EventHandler(this.menuToolDeleteTailSpaces_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolButtonDecleaseLength,
            this.toolTextLength,
            this.toolButtonIncleaseLength,
            this.toolStripSeparator8,
            this.toolButtonCheck,
            this.toolStripSeparator9,
            this.toolStripButtonSaveAnsi,
            this.toolStripSeparator14,
            this.toolStripButtonSaveUnicode,
            this.toolStripSeparator15,
            this.toolStripButtonSaveUtf8});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(384, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(71, 22);
            this.toolStripLabel1.Text = "1行の文字数";
            // 
            // toolButtonDecleaseLength
            // 
            this.toolButtonDecleaseLength.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButtonDecleaseLength.Image = ((System.Drawing.Image)(resources.GetObject("toolButtonDecleaseLength.Image")));
            this.toolButtonDecleaseLength.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButtonDecleaseLength.Name = "toolButtonDecleaseLength";
            this.toolButtonDecleaseLength.Size = new System.Drawing.Size(23, 22);
            this.toolButtonDecleaseLength.Text = "▼";
            this.toolButtonDecleaseLength.ToolTipText = "1行の字数を1減らす";
            this.toolButtonDecleaseLength.Click += new System.EventHandler(this.toolButtonDecleaseLength_Click);
            // 
            // toolTextLength
            // 
            this.toolTextLength.MaxLength = 3;
            this.toolTextLength.Name = "toolTextLength";
            this.toolTextLength.Size = new System.Drawing.Size(40, 25);
            this.toolTextLength.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTextLength.ToolTipText = "1行の半角の文字数";
            this.toolTextLength.Leave += new System.EventHandler(this.toolTextLength_Leave);
            this.toolTextLength.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolTextLength_KeyDown);
            // 
            // toolButtonIncleaseLength
            // 
            this.toolButtonIncleaseLength.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButtonIncleaseLength.Image = ((System.Drawing.Image)(resources.GetObject("toolButtonIncleaseLength.Image")));
            this.toolButtonIncleaseLength.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButtonIncleaseLength.Name = "toolButtonIncleaseLength";
            this.toolButtonIncleaseLength.Size = new System.Drawing.Size(23, 22);
            this.toolButtonIncleaseLength.Text = "▲";
            this.toolButtonIncleaseLength.ToolTipText = "1行の字数を1増やす";
            this.toolButtonIncleaseLength.Click += new System.EventHandler(this.toolButtonIncleaseLength_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // toolButtonCheck
            // 
            this.toolButtonCheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButtonCheck.Image = ((System.Drawing.Image)(resources.GetObject("toolButtonCheck.Image")));
            this.toolButtonCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButtonCheck.Name = "toolButtonCheck";
            this.toolButtonCheck.Size = new System.Drawing.Size(56, 22);
            this.toolButtonCheck.Text = "【チェック】";
            this.toolButtonCheck.ToolTipText = "文書チェック（CTRL+F1）";
            this.toolButtonCheck.Click += new System.EventHandler(this.toolButtonCheck_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonSaveAnsi
            // 
            this.toolStripButtonSaveAnsi.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSaveAnsi.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSaveAnsi.Image")));
            this.toolStripButtonSaveAnsi.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSaveAnsi.Name = "toolStripButtonSaveAnsi";
            this.toolStripButtonSaveAnsi.Size = new System.Drawing.Size(28, 22);
            this.toolStripButtonSaveAnsi.Text = ".txt";
            this.toolStripButtonSaveAnsi.ToolTipText = ".txt（シフトJIS）で保存";
            this.toolStripButtonSaveAnsi.Click += new System.EventHandler(this.toolStripButtonSaveAnsi_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonSaveUnicode
            // 
            this.toolStripButtonSaveUnicode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSaveUnicode.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSaveUnicode.Image")));
            this.toolStripButtonSaveUnicode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSaveUnicode.Name = "toolStripButtonSaveUnicode";
            this.toolStripButtonSaveUnicode.Size = new System.Drawing.Size(34, 22);
            this.toolStripButtonSaveUnicode.Text = ".mkt";
            this.toolStripButtonSaveUnicode.ToolTipText = ".mkt（Unicode形式）で保存";
            this.toolStripButtonSaveUnicode.Click += new System.EventHandler(this.toolStripButtonSaveUnicode_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonSaveUtf8
            // 
            this.toolStripButtonSaveUtf8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSaveUtf8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSaveUtf8.Image")));
            this.toolStripButtonSaveUtf8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSaveUtf8.Name = "toolStripButtonSaveUtf8";
            this.toolStripButtonSaveUtf8.Size = new System.Drawing.Size(36, 22);
            this.toolStripButtonSaveUtf8.Text = ".mk8";
            this.toolStripButtonSaveUtf8.ToolTipText = ".mk8（UTF-8形式）として保存";
            this.toolStripButtonSaveUtf8.Click += new System.EventHandler(this.toolStripButtonSaveUTF8_Click);
            // 
            // azukiControl1
            // 
            this.azukiControl1.BackColor = System.Drawing.Color.White;
            this.azukiControl1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.azukiControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.azukiControl1.DrawingOption = ((Sgry.Azuki.DrawingOption)((((((((Sgry.Azuki.DrawingOption.DrawsFullWidthSpace | Sgry.Azuki.DrawingOption.DrawsTab) 
            | Sgry.Azuki.DrawingOption.DrawsEol) 
            | Sgry.Azuki.DrawingOption.HighlightCurrentLine) 
            | Sgry.Azuki.DrawingOption.ShowsLineNumber) 
            | Sgry.Azuki.DrawingOption.ShowsHRuler) 
            | Sgry.Azuki.DrawingOption.HighlightsMatchedBracket) 
            | Sgry.Azuki.DrawingOption.DrawsEof)));
            this.azukiControl1.FirstVisibleLine = 0;
            this.azukiControl1.Font = new System.Drawing.Font("メイリオ", 12F);
            fontInfo1.Name = "メイリオ";
            fontInfo1.Size = 12;
            fontInfo1.Style = System.Drawing.FontStyle.Regular;
            this.azukiControl1.FontInfo = fontInfo1;
            this.azukiControl1.ForeColor = System.Drawing.Color.Black;
            this.azukiControl1.Location = new System.Drawing.Point(0, 49);
            this.azukiControl1.Name = "azukiControl1";
            this.azukiControl1.ScrollPos = new System.Drawing.Point(0, 0);
            this.azukiControl1.ScrollsBeyondLastLine = false;
            this.azukiControl1.ShowsHRuler = true;
            this.azukiControl1.Size = new System.Drawing.Size(384, 290);
            this.azukiControl1.TabIndex = 4;
            this.azukiControl1.TabWidth = 4;
            this.azukiControl1.ViewWidth = 4146;
            // 
            // menuToolJumpToFallback
            // 
            this.menuToolJumpToFallback.Name = "menuToolJumpToFallback";
            this.menuToolJumpToFallback.Size = new System.Drawing.Size(286, 22);
            this.menuToolJumpToFallback.Text = "Unicodeにしかない文字の位置へジャンプ (&F)";
            this.menuToolJumpToFallback.Click += new System.EventHandler(this.menuToolJumpToFallback_Click);
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 361);
            this.Controls.Add(this.azukiControl1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "medit";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuFileNew;
        private System.Windows.Forms.ToolStripMenuItem menuFileOpen;
        private System.Windows.Forms.ToolStripMenuItem menuFileCode;
        private System.Windows.Forms.ToolStripMenuItem menuFileCodeShiftJis;
        private System.Windows.Forms.ToolStripMenuItem menuFileCodeUtf16Le;
        private System.Windows.Forms.ToolStripMenuItem menuFileSave;
        private System.Windows.Forms.ToolStripMenuItem menuFileSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuFileExit;
        private System.Windows.Forms.ToolStripMenuItem menuEdit;
        private System.Windows.Forms.ToolStripMenuItem menuEditRedo;
        private System.Windows.Forms.ToolStripMenuItem menuEditUndo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuEditCut;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuEditCopy;
        private System.Windows.Forms.ToolStripMenuItem menuEditPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem menuEditNextComment;
        private System.Windows.Forms.ToolStripMenuItem menuEditPreviousComment;
        private System.Windows.Forms.ToolStripMenuItem menuEditSelectAll;
        private System.Windows.Forms.ToolStripMenuItem menuTool;
        private System.Windows.Forms.ToolStripMenuItem menuToolAlnumToHalfWidth;
        private System.Windows.Forms.ToolStripMenuItem menuToolAlnumKanaToFullWidth;
        private System.Windows.Forms.ToolStripMenuItem menuToolInsertIndent;
        private System.Windows.Forms.ToolStripMenuItem menuToolDeleteHeadSpaces;
        private System.Windows.Forms.ToolStripMenuItem menuToolDeleteTailSpaces;
        private System.Windows.Forms.ToolStripMenuItem menuToolDeleteHeadSpaceHalfWidth;
        private System.Windows.Forms.ToolStripMenuItem menuView;
        private System.Windows.Forms.ToolStripMenuItem menuViewWrapAtCharactersLength;
        private System.Windows.Forms.ToolStripMenuItem menuViewNoWrap;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem menuViewFont;
        private System.Windows.Forms.ToolStripMenuItem menuViewBackColor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem menuViewSetLength;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem menuToolComment;
        private System.Windows.Forms.ToolStripMenuItem menuToolInsertMultilineSeparator;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton toolButtonDecleaseLength;
        private System.Windows.Forms.ToolStripTextBox toolTextLength;
        private System.Windows.Forms.ToolStripButton toolButtonIncleaseLength;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolButtonCheck;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private Sgry.Azuki.WinForms.AzukiControl azukiControl1;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel1;
        private System.Windows.Forms.ToolStripMenuItem menuFileCodeUtf8;
        private System.Windows.Forms.ToolStripMenuItem menuToolCheck;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem menuEditFind;
        private System.Windows.Forms.ToolStripMenuItem menuEditReplace;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem menuHelpVersionInfo;
        private System.Windows.Forms.ToolStripMenuItem menuFileSaveInShiftJis;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem menuFileSaveInUnicode;
        private System.Windows.Forms.ToolStripMenuItem menuViewSignColor;
        private System.Windows.Forms.ToolStripMenuItem menuViewCheckResultFont;
        private System.Windows.Forms.ToolStripMenuItem menuViewCommentColor;
        private System.Windows.Forms.ToolStripButton toolStripButtonSaveAnsi;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripButton toolStripButtonSaveUnicode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripButton toolStripButtonSaveUtf8;
        private System.Windows.Forms.ToolStripMenuItem menuFileSaveInUTF8;
        private System.Windows.Forms.ToolStripMenuItem menuToolJumpToFallback;
    }
}
