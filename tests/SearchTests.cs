/*
 * Tests Form1's find and replace through its dialog handler and its Try and Do methods, checking
 * the selection through DocumentFile's first and last selected indices and the text after each
 * step. Searches wrap round the document, and failures come back as result types instead of
 * exceptions.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace medit.Tests
{
    public class SearchTests
    {
        private static void AssertSelection(FormDriver f, int begin, int end)
        {
            Assert.Equal(begin, f.File.FirstSelectedIndex);
            Assert.Equal(end, f.File.LastSelectedIndex);
        }

        private static SearchReplaceResult.ResultType Result(object result)
        {
            return ((SearchReplaceResult)result).Result;
        }

        [Fact]
        public void FindNextAndPreviousWrapRoundTheDocument()
        {
            // abc sits at 0 to 3 and 10 to 13, ABC at 5 to 8. From the last match, Next finds
            // nothing further and wraps to 0 to 3; Prev from there wraps back to 10 to 13.
            using (var f = new FormDriver("abc\r\nABC\r\nabc"))
            {
                var dialog = f.Get<FindReplaceForm>("_findReplaceForm");
                dialog.Controls.Find("textFindWord", false)[0].Text = "abc";
                f.Doc.SetSelection(10, 13);
                f.Call("_findReplaceForm_FormClickEvent", dialog, new FormClickEventArgs { clickedItem = "FindNext" });
                AssertSelection(f, 0, 3);
                f.Call("_findReplaceForm_FormClickEvent", dialog, new FormClickEventArgs { clickedItem = "FindPrev" });
                AssertSelection(f, 10, 13);
            }
        }

        [Fact]
        public void FindsWithRegexIgnoringCase()
        {
            using (var f = new FormDriver("abc\r\nxABC\r\nABC"))
            {
                f.Doc.SetSelection(0, 3);
                // Index 11 follows a line break, not the text's start, so ^ matches at each line
                // head. The ABC at 6 follows x and is passed over.
                f.Call("DoFindNext", "^a.c", true, false);
                AssertSelection(f, 11, 14);
                f.Call("DoFindPrev", "^a.c", true, false);
                AssertSelection(f, 0, 3);
            }
        }

        [Fact]
        public void ReplaceFindsFirstThenReplacesTheSelectedMatchAndMovesOn()
        {
            using (var f = new FormDriver("abc abc abc"))
            {
                // Nothing is selected, so the first call only selects the match. The second
                // replaces the selected match and selects the next, now at 2 to 5 because the text
                // shrank by two.
                f.Call("DoReplaceNext", "ABC", "X", false, false);
                Assert.Equal("abc abc abc", f.Doc.Text);
                AssertSelection(f, 0, 3);
                f.Call("DoReplaceNext", "ABC", "X", false, false);
                Assert.Equal("X abc abc", f.Doc.Text);
                AssertSelection(f, 2, 5);
            }
        }

        [Theory]
        [InlineData("abc", "X", false, true, "X ABC X")]
        [InlineData("abc", "X", false, false, "X X X")]
        [InlineData(@"(a)b(c)", @"$2\n$1", true, true, "c\r\na ABC c\r\na")]
        public void ReplaceAllReplacesEveryMatch(string findWord, string replaceWord, bool useRegex, bool matchCase, string expected)
        {
            using (var f = new FormDriver("abc ABC abc"))
            {
                f.Call("DoReplaceAll", findWord, replaceWord, useRegex, matchCase);
                Assert.Equal(expected, f.Doc.Text);
                // After replacing, the caret sits at the end of the text.
                AssertSelection(f, expected.Length, expected.Length);
            }
        }

        [Fact]
        public void TheFindAndResultDialogsHideOnTheUsersCloseButLetAnExitThrough()
        {
            using (var f = new FormDriver())
            {
                foreach (var name in new[] { "_findReplaceForm", "_checkResultForm" })
                {
                    var dialog = f.Get<Form>(name);
                    // The handler's name is the dialog's type name plus _FormClosing. A close by
                    // the user is cancelled, so the dialog only hides; an application exit is let
                    // through.
                    var closing = dialog.GetType().GetMethod(dialog.GetType().Name + "_FormClosing", BindingFlags.Instance | BindingFlags.NonPublic);
                    var byUser = new FormClosingEventArgs(CloseReason.UserClosing, false);
                    var onExit = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
                    closing.Invoke(dialog, new object[] { dialog, byUser });
                    closing.Invoke(dialog, new object[] { dialog, onExit });
                    Assert.True(byUser.Cancel, name);
                    Assert.False(onExit.Cancel, name);
                }
            }
        }

        [Fact]
        public void MistakesGiveErrorResults()
        {
            using (var f = new FormDriver("abc"))
            {
                // An empty find word is an argument error, and unbalanced ( or [ is a regex error,
                // as is ( given as ReplaceAll's pattern. abcd cannot fit in abc. None of these
                // calls changes the text.
                Assert.Equal(SearchReplaceResult.ResultType.ArgumentError, Result(f.Call("TryFindNext", "", 0, false, true)));
                Assert.Equal(SearchReplaceResult.ResultType.RegexError, Result(f.Call("TryFindNext", "(", 0, true, true)));
                Assert.Equal(SearchReplaceResult.ResultType.RegexError, Result(f.Call("TryFindPrev", "[", 3, true, true)));
                Assert.Equal(SearchReplaceResult.ResultType.NotFound, Result(f.Call("TryFindPrev", "abcd", 3, false, true)));
                Assert.Equal(SearchReplaceResult.ResultType.RegexError, Result(f.Call("ReplaceAll", "abc", "(", "x", true, true)));
                Assert.Equal(SearchReplaceResult.ResultType.NotFound, Result(f.Call("ReplaceAll", "abc", "Z", "x", false, false)));
                Assert.Equal("abc", f.Doc.Text);
            }
        }
    }
}
