using System.Text.RegularExpressions;
using Sgry.Azuki;
using Sgry.Azuki.Highlighter;

namespace medit
{
    /// <summary>
    /// 原稿の色分け。"&lt;-" で始まるコメント行は行全体を Comment、
    /// それ以外の行では行頭の全角カッコの名前を Attribute にする。
    /// </summary>
    public class PftHighlighter : IHighlighter
    {
        // CheckDocument の名前行と同じパターン
        private static readonly Regex NameRegex = new Regex(@"^（[^）]+）");

        public void Highlight(Document doc)
        {
            for (int line = 0; line < doc.LineCount; line++)
            {
                int head = doc.GetLineHeadIndex(line);
                string content = doc.GetLineContent(line);
                bool isComment = content.StartsWith("<-");
                int marked = isComment ? content.Length : NameRegex.Match(content).Length;
                var klass = isComment ? CharClass.Comment : CharClass.Attribute;
                for (int i = 0; i < content.Length; i++)
                {
                    doc.SetCharClass(head + i, i < marked ? klass : CharClass.Normal);
                }
            }
        }
    }
}
