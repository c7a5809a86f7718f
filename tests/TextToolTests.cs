/*
 * Runs the editor's text tools through their menu click handlers on a FormDriver document, then
 * checks the text or caret position. Each test sets a selection first, because the tools act only
 * on the selected characters or on the lines the selection touches.
 */
using Xunit;

namespace medit.Tests
{
    public class TextToolTests
    {
        [Fact]
        public void AlnumToHalfWidthChangesOnlyTheSelectedPart()
        {
            using (var f = new FormDriver("ＡＢ１\r\nｃｄ２\r\nＥ３"))
            {
                // Selecting 1 to 11 leaves the leading Ａ and the final ３ at index 11 unchanged, so
                // the end index is exclusive.
                f.Doc.SetSelection(1, 11);
                f.Click("menuToolAlnumToHalfWidth_Click");
                Assert.Equal("ＡB1\r\ncd2\r\nE３", f.Doc.Text);
            }
        }

        [Fact]
        public void AlnumKanaToFullWidthJoinsVoicingMarks()
        {
            using (var f = new FormDriver("ab ｶﾞﾊﾟ\r\nc1"))
            {
                // The 1 at index 10 is outside the selection. Each kana followed by a voicing mark
                // becomes one full-width character.
                f.Doc.SetSelection(1, 10);
                f.Click("menuToolAlnumKanaToFullWidth_Click");
                Assert.Equal("aｂ　ガパ\r\nｃ1", f.Doc.Text);
            }
        }

        [Theory]
        [InlineData("menuToolComment_Click", "a\r\n<-b\r\nc", "<-a\r\nb\r\nc")]
        [InlineData("menuToolInsertIndent_Click", " a\r\nb\r\nc", "　 a\r\n　b\r\nc")]
        [InlineData("menuToolDeleteHeadSpaceHalfWidth_Click", " 　a\r\n  b\r\n c", "　a\r\nb\r\n c")]
        [InlineData("menuToolDeleteHeadSpaces_Click", " 　a\r\n\tb\r\n c", "a\r\nb\r\n c")]
        [InlineData("menuToolDeleteTailSpaces_Click", "a 　\r\nb\t\r\nc ", "a\r\nb\r\nc ")]
        public void LineToolsChangeTheSelectedLines(string handler, string text, string expected)
        {
            using (var f = new FormDriver(text))
            {
                // The selection ends one character into the second line, so the first two lines
                // change and the third does not.
                f.Doc.SetSelection(1, f.Doc.GetLineHeadIndex(1) + 1);
                f.Click(handler);
                Assert.Equal(expected, f.Doc.Text);
            }
        }

        [Fact]
        public void SeparatorLineGoesBeforeTheCaretLine()
        {
            using (var f = new FormDriver("a\r\nbc"))
            {
                // Caret 4 is inside bc, but the separator goes above that whole line.
                f.Doc.SetSelection(4, 4);
                f.Click("menuToolInsertMultilineSeparator_Click");
                Assert.Equal("a\r\n`@\r\nbc", f.Doc.Text);
            }
        }

        [Fact]
        public void JumpsToTheNextAndPreviousCommentLine()
        {
            using (var f = new FormDriver("a\r\n<-b\r\nc<-\r\n<-d"))
            {
                f.Click("menuEditNextComment_Click");
                Assert.Equal(3, f.Doc.CaretIndex);
                f.Click("menuEditNextComment_Click");
                // Index 13 is the last line. The c<- line at index 8 is skipped because its marker
                // is not at the line start.
                Assert.Equal(13, f.Doc.CaretIndex);
                f.Click("menuEditPreviousComment_Click");
                Assert.Equal(3, f.Doc.CaretIndex);
            }
        }
    }
}
