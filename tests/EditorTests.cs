/*
 * Exercises Form1's editing features through FormDriver: title and status text, a new file, undo
 * and redo, the clipboard, wrap modes and the line-length box. Each test builds a fresh form with
 * sample text, calls the form's private handlers by reflection, then checks the document, the
 * editor control or a form field.
 */
using System.Text;
using System.Windows.Forms;
using Sgry.Azuki;
using Xunit;

namespace medit.Tests
{
    public class EditorTests
    {
        [Fact]
        public void IdleShowsTheModifiedMarkCountsAndEncoding()
        {
            using (var f = new FormDriver("ab\r\ncde"))
            {
                f.Call("DoIdle");
                // The text FormDriver put in marks the untitled document as modified.
                Assert.StartsWith("無題（変更あり）", f.Form.Text);
                var status = f.Get<ToolStripStatusLabel>("statusLabel1");
                // ab and cde give 5 characters, with the \r\n between them not counted, and 2
                // lines. A new document is UTF-16 (Encoding.Unicode).
                Assert.Equal("5 文字　2 行　" + Encoding.Unicode.EncodingName, status.Text);
            }
        }

        [Fact]
        public void NewFileStartsAnEmptyUnnamedDocument()
        {
            using (var f = new FormDriver("abc"))
            {
                // Clears the modified mark so New starts from an unmodified document.
                f.Doc.IsDirty = false;
                f.Click("menuFileNew_Click");
                Assert.Equal("", f.Doc.Text);
                Assert.False(f.File.HasFileName);
                Assert.Same(f.Doc, f.Editor.Document);
            }
        }

        [Fact]
        public void UndoRevertsAnEditAndRedoRepeatsIt()
        {
            using (var f = new FormDriver("abc"))
            {
                f.Doc.Replace("X", 1, 2);
                f.Click("menuEditUndo_Click");
                Assert.Equal("abc", f.Doc.Text);
                Assert.True(f.Editor.CanRedo);
                f.Editor.Redo();
                Assert.Equal("aXc", f.Doc.Text);
            }
        }

        [Fact]
        public void CutCopyPasteAndSelectAllGoThroughTheClipboard()
        {
            using (var f = new FormDriver("abcd"))
            {
                // Cutting 1 to 3 takes bc and leaves the caret at 1, so the paste puts it back in
                // place.
                f.Doc.SetSelection(1, 3);
                f.Click("menuEditCut_Click");
                Assert.Equal("ad", f.Doc.Text);
                f.Click("menuEditPaste_Click");
                Assert.Equal("abcd", f.Doc.Text);

                f.Click("menuEditSelectAll_Click");
                f.Click("menuEditCopy_Click");
                // With the caret at the end, the copied abcd is appended.
                f.Doc.SetSelection(4, 4);
                f.Click("menuEditPaste_Click");
                Assert.Equal("abcdabcd", f.Doc.Text);
            }
        }

        [Fact]
        public void WrapModesSwitchTheView()
        {
            using (var f = new FormDriver())
            {
                f.Click("menuViewNoWrap_Click");
                Assert.Equal(ViewType.Proportional, f.Editor.ViewType);
                f.Click("menuViewWrapAtCharactersLength_Click");
                Assert.Equal(ViewType.WrappedProportional, f.Editor.ViewType);
                // Wrapping at the line length sets the text area to that many ruler units, here
                // the default length.
                Assert.Equal(f.Editor.View.HRulerUnitWidth * Config.LineLengthDefault, f.Editor.View.TextAreaWidth);
            }
        }

        [Fact]
        public void LineLengthStepsRefusesTextAndIsClamped()
        {
            using (var f = new FormDriver())
            {
                var box = f.Get<ToolStripTextBox>("toolTextLength");
                // The box starts at the default, 30, and each button steps it by one.
                f.Click("toolButtonIncleaseLength_Click");
                Assert.Equal("31", box.Text);
                f.Click("toolButtonDecleaseLength_Click");
                Assert.Equal("30", box.Text);

                // Text that is not a number is refused and the box shows the last length again;
                // 500 is clamped to the top, 100.
                box.Text = "x";
                f.Call("toolTextLength_KeyDown", box, new KeyEventArgs(Keys.Enter));
                Assert.Equal("30", box.Text);
                box.Text = "500";
                f.Call("toolTextLength_KeyDown", box, new KeyEventArgs(Keys.Enter));
                Assert.Equal("100", box.Text);
                // Up at the top leaves 100. Down steps to 99, and the text area follows.
                f.Call("toolTextLength_KeyDown", box, new KeyEventArgs(Keys.Up));
                Assert.Equal("100", box.Text);
                f.Call("toolTextLength_KeyDown", box, new KeyEventArgs(Keys.Down));
                Assert.Equal("99", box.Text);
                Assert.Equal(f.Editor.View.HRulerUnitWidth * 99, f.Editor.View.TextAreaWidth);
            }
        }
    }
}
