/*
 * Builds the built-in list of line checks, each a CheckItem holding a severity, a regular
 * expression and the message shown on a match. FillDefaultCheckItems discards whatever Items held
 * and adds the rules as errors, then warnings, then notes, so list order follows severity. The
 * patterns are written for single lines, anchoring with ^ and $, and one line can match several
 * rules at once.
 */
using System.Collections.Generic;

namespace medit {
    public class CheckSpec {

        /// <summary>
        /// Stays null until FillDefaultCheckItems or outside code assigns it.
        /// </summary>
        public List<CheckItem> Items;


        /// <summary>
        /// デフォルトのチェック項目を登録する。
        /// その場合は、リストをまるごと置き換えてしまう
        /// </summary>

        public void FillDefaultCheckItems() {

            // A new list replaces the old one, so calling this again drops earlier rules rather
            // than adding duplicates.
            Items = new List<CheckItem>();

            /*************** 入稿エラー ******************/
            CheckItem item;

            item = new CheckItem();
            item.Level = CheckResult.ErrorLevel.エラー;
            item.Description = "開きカッコが半角、閉じカッコが全角です。";
            // Needs an ASCII ( then at least one character other than ) before a full-width
            // closing bracket; for example (あ） matches here and also the half-width bracket note
            // further down.
            item.Regex = @"\([^)]+）";
            this.Items.Add(item);

            item = new CheckItem();
            item.Level = CheckResult.ErrorLevel.エラー;
            item.Description = "開きカッコが全角、閉じカッコが半角です。";
            item.Regex = @"（[^）]+\)";
            this.Items.Add(item);


            item = new CheckItem();
            item.Level = CheckResult.ErrorLevel.エラー;
            item.Description = "半角カタカナが含まれています。";
            item.Regex = @"[｡､ｦ-ﾟ]";
            this.Items.Add(item);


            item = new CheckItem();
            item.Level = CheckResult.ErrorLevel.エラー;
            item.Description = "コメント行の誤りです。";
            // Flags a line whose first non-space characters are a full-width or ASCII < followed
            // by one of several dash-like marks, covering every listed pairing except ASCII < with
            // ASCII -.
            item.Regex = @"^(\s)*(＜ー|＜-|＜－|＜―|<ー|<－|<―)";
            this.Items.Add(item);

            item = new CheckItem();
            item.Level = CheckResult.ErrorLevel.エラー;
            item.Description = "コメント行の誤り（行頭に空白あり）です。";
            // Catches the ASCII <- marker only when whitespace precedes it; an unindented <- line
            // matches neither this rule nor the one above.
            item.Regex = @"^(\s)+\<\-";
            this.Items.Add(item);

            item = new CheckItem();
            item.Level = CheckResult.ErrorLevel.エラー;
            item.Description = "行末に空白があります。";
            // An empty line has no character for \s to match, so it is not flagged.
            item.Regex = @"\s$";
            this.Items.Add(item);


            item = new CheckItem();
            item.Level = CheckResult.ErrorLevel.エラー;
            item.Description = "行頭に半角空白があります。";
            item.Regex = @"^ ";
            this.Items.Add(item);


            item = new CheckItem();
            item.Level = CheckResult.ErrorLevel.エラー;
            item.Description = "単独の濁点か半濁点があります。";
            item.Regex = @"[゛゜]";
            this.Items.Add(item);



            /***************** 入稿警告 *******************/
            item = new CheckItem();
            item.Level = CheckResult.ErrorLevel.警告;
            item.Description = "１桁の半角英数字があります。";
            // These three rules split the single-alphanumeric case by position (mid-line, line
            // start, line end); for example a1b is not flagged but あaい is, and a line holding only
            // a is flagged by none of them.
            item.Regex = @"[^a-zA-Z0-9][a-zA-Z0-9][^a-zA-Z0-9]";
            this.Items.Add(item);

            item = new CheckItem();
            item.Level = CheckResult.ErrorLevel.警告;
            item.Description = "１桁の半角英数字があります。";
            item.Regex = @"^[a-zA-Z0-9][^a-zA-Z0-9]";
            this.Items.Add(item);

            item = new CheckItem();
            item.Level = CheckResult.ErrorLevel.警告;
            item.Description = "１桁の半角英数字があります。";
            item.Regex = @"[^a-zA-Z0-9][a-zA-Z0-9]$";
            this.Items.Add(item);

            item = new CheckItem();
            item.Level = CheckResult.ErrorLevel.警告;
            item.Description = "２桁以上の全角英数字があります。";
            // Only runs containing a full-width lowercase letter, or two or more full-width
            // digits, match; for example ＡＢ alone is not flagged while Ａｂ and １２ are.
            item.Regex = @"([ａ-ｚＡ-Ｚ０-９]+[ａ-ｚ]+|[ａ-ｚ]+[ａ-ｚＡ-Ｚ０-９]+|[ａ-ｚＡ-Ｚ０-９]+[ａ-ｚ]+[ａ-ｚＡ-Ｚ０-９]+|[０-９]{2,})";
            this.Items.Add(item);

            item = new CheckItem();
            item.Level = CheckResult.ErrorLevel.警告;
            item.Description = "全角と半角の英数字が混在しています。";
            // Fires only where full-width and ASCII alphanumerics touch directly, as in Ａ1.
            item.Regex = @"([Ａ-Ｚａ-ｚ０-９]+[A-Za-z0-9]+|[A-Za-z0-9]+[Ａ-Ｚａ-ｚ０-９]+)";
            this.Items.Add(item);


            item = new CheckItem();
            item.Level = CheckResult.ErrorLevel.警告;
            item.Description = "５桁以上の数字があります。";
            item.Regex = @"[0-9]{5,}";
            this.Items.Add(item);

            item = new CheckItem();
            item.Level = CheckResult.ErrorLevel.警告;
            item.Description = "漢数字のゼロがあります。";
            item.Regex = @"〇";
            this.Items.Add(item);


            item = new CheckItem();
            item.Level = CheckResult.ErrorLevel.警告;
            item.Description = "半角記号があります。";
            // Covers the ASCII ranges !-' then *-/ then [-` then {-~, leaving ( and ) to the
            // half-width bracket note; :;<=>?@ are not in these ranges.
            item.Regex = @"[!-'\*-/\[-`{-\~]";
            this.Items.Add(item);

            item = new CheckItem();
            item.Level = CheckResult.ErrorLevel.警告;
            item.Description = "行の途中で始まったカッコが閉じていません。";
            // Needs at least one non-space character before （ and no ） after it to the line end,
            // so a line whose only （ is its first character is not flagged.
            item.Regex = @"[^\s（]+（[^）]*$";
            this.Items.Add(item);

            item = new CheckItem();
            item.Level = CheckResult.ErrorLevel.警告;
            item.Description = "行の途中で始まったカギカッコが閉じていません。";
            item.Regex = @"[^\s「]+「[^」]*$";
            this.Items.Add(item);

            item = new CheckItem();
            item.Level = CheckResult.ErrorLevel.警告;
            item.Description = "行の途中で始まった二重カギカッコが閉じていません。";
            item.Regex = @"[^\s『]+『[^』]*$";
            this.Items.Add(item);



            /**************** 入稿注意 ******************/
            item = new CheckItem();
            item.Level = CheckResult.ErrorLevel.注意;
            item.Description = "半角カッコがあります。";
            item.Regex = @"[\(\)]";
            this.Items.Add(item);


            item = new CheckItem();
            item.Level = CheckResult.ErrorLevel.注意;
            item.Description = "読み仮名行に全角スペースを入れていませんか？";
            item.Regex = @"（[ぁ-ゖー]*　[ぁ-ゖー]*）";
            this.Items.Add(item);


            item = new CheckItem();
            item.Level = CheckResult.ErrorLevel.注意;
            item.Description = "行頭に句読点などがあります。";
            // Leading whitespace is skipped, so an indented line starting with 、 is still flagged.
            item.Regex = @"^\s*[、。ー？！）」』]";
            this.Items.Add(item);


            item = new CheckItem();
            item.Level = CheckResult.ErrorLevel.注意;
            item.Description = "行頭に「いただ」とあります。本当に「もらう」ならOKです。";
            item.Regex = @"^いただ";
            this.Items.Add(item);

            item = new CheckItem();
            item.Level = CheckResult.ErrorLevel.注意;
            item.Description = "漢数字があります。「数えられる数字」なら算用数字にしてください。";
            item.Regex = @"[一二三四五六七八九十百千]";
            this.Items.Add(item);

        }
    }
}
