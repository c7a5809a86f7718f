/*
 * Describes one hit of a text check (severity, line number, line text, message) and, in CheckItem,
 * one rule to test lines against: a severity, a regular expression string and the message for a
 * match.
 */
using System;

namespace medit {
    /// <summary>
    /// チェック結果クラス
    /// </summary>

    public class CheckResult {

        public enum ErrorLevel {
            エラー = 0 ,
            警告 = 1 ,
            注意 = 2 ,
        }

        /// <summary>
        /// 何ら変わらないようだが、int引数で
        /// 戻り値をErrorLevelに変えているだけ
        /// </summary>
        /// <param name="level">レベル</param>

        public void SetErrorLevel(Int32 level) {
            // The integer scale is offset from the enum values: 1 or less gives エラー, 2 gives 警告,
            // and 3 or more gives 注意, so passing (int)ErrorLevel.警告 yields エラー.
            if (level <= 1) { this.Level = ErrorLevel.エラー; }
            else if (level == 2) { this.Level = ErrorLevel.警告; }
            else { this.Level = ErrorLevel.注意; }
        }

        public ErrorLevel Level { get; set; }
        public Int32 LineNumber { get; set; }
        public String LineString { get; set; }
        public String ErrorInfo { get; set; }
    }


    public class CheckItem {
        public CheckResult.ErrorLevel Level { get; set; }
        public String Regex { get; set; }
        public String Description { get; set; }
    }



}
