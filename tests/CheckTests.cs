/*
 * Runs Form1's text check and comment toggle through FormDriver. The first test reads the rows the
 * check puts in the result dialog's list and clicks one to move the caret. The second compares
 * each character's class before and after an edit.
 */
using System.Linq;
using System.Windows.Forms;
using Sgry.Azuki;
using Xunit;

namespace medit.Tests
{
    public class CheckTests
    {
        [Fact]
        public void CheckListsTheFaultsAndAClickJumpsToTheLine()
        {
            using (var f = new FormDriver("<-ｶﾀｶﾅ \r\nｶﾀｶﾅ\r\nおわり \r\n（山田）はい\r\n" + new string('あ', 40)))
            {
                f.Call("UpdateWrapState");
                f.Click("toolButtonCheck_Click");

                var form = f.Get<CheckResultForm>("_checkResultForm");
                var list = form.Controls.OfType<ListView>().Single();
                var rows = list.Items.Cast<ListViewItem>()
                    .Select(item => string.Join("|", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)));
                Assert.Equal(new[] {
                    "エラー|2|半角カタカナが含まれています。|ｶﾀｶﾅ",
                    "エラー|3|行末に空白があります。|おわり ",
                    "注意|3|名前行の前の行に半角空白があります。|おわり ",
                    "エラー|5|1行の文字数を超えています。|" + new string('あ', 40) }, rows);

                form.FormListViewClickedEvent += (sender, e) => f.Call("_checkResultForm_FormListViewClickedEvent", sender, e);
                list.Items[3].Selected = true;
                typeof(CheckResultForm).GetMethod("listViewResult_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(form, new object[] { list, System.EventArgs.Empty });
                Assert.Equal(f.Doc.GetLineHeadIndex(4), f.Doc.CaretIndex);
            }
        }

        [Fact]
        public void CommentLinesAndNamesAreClassedAndFollowAnEdit()
        {
            using (var f = new FormDriver("<-メモ\r\n（山田）はい\r\nふつう"))
            {
                Assert.Equal("CCCCNNAAAANNNNNNN", Classes(f.Doc));
                f.Doc.SetSelection(0, 7);
                f.Click("menuToolComment_Click");
                Assert.Equal("メモ\r\n<-（山田）はい\r\nふつう", f.Doc.Text);
                Assert.Equal("NNNNCCCCCCCCNNNNN", Classes(f.Doc));
            }
        }

        private static string Classes(Document doc)
        {
            // Picks N, C or A by position in "NCA", so it relies on Normal, Comment and Attribute
            // being 0, 1 and 2.
            return new string(Enumerable.Range(0, doc.Length).Select(i => "NCA"[(int)doc.GetCharClass(i)]).ToArray());
        }
    }
}
