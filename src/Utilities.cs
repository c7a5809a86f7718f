using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace medit
{
    /// <summary>
    /// 文字コード、検索、文字変換、設定ファイルのための共通処理
    /// </summary>
    public static class Utilities
    {
        #region 文字コード

        /// <summary>
        /// 先頭 length バイトから文字コードを推定する。
        /// BOM があればそれに従い、BOM のない正しい UTF-8 は BOM なしの UTF-8、それ以外は ANSI。
        /// </summary>
        public static Encoding GetCode(byte[] buf, int length)
        {
            if (buf == null)
            {
                return Encoding.Default;
            }
            int n = Math.Min(buf.Length, length);
            if (n >= 2 && buf[0] == 0xFF && buf[1] == 0xFE)
            {
                return Encoding.Unicode;
            }
            if (n >= 3 && buf[0] == 0xEF && buf[1] == 0xBB && buf[2] == 0xBF)
            {
                return new UTF8Encoding(true);
            }
            return IsMultiByteUtf8(buf, n) ? new UTF8Encoding(false) : Encoding.Default;
        }

        /// <summary>
        /// 先頭 n バイトが正しい UTF-8 で、複数バイトの文字を含むか。n で切れた文字は問わない。
        /// </summary>
        private static bool IsMultiByteUtf8(byte[] buf, int n)
        {
            bool multiByte = false;
            for (int i = 0; i < n; i++)
            {
                int b = buf[i];
                if (b < 0x80)
                {
                    continue;
                }
                int trail = (b >= 0xC2 && b <= 0xDF) ? 1 : (b >= 0xE0 && b <= 0xEF) ? 2 : (b >= 0xF0 && b <= 0xF4) ? 3 : -1;
                if (trail < 0)
                {
                    return false;
                }
                for (int j = 1; j <= trail && i + j < n; j++)
                {
                    if ((buf[i + j] & 0xC0) != 0x80)
                    {
                        return false;
                    }
                }
                i += trail;
                multiByte = true;
            }
            return multiByte;
        }

        public static string SetEolToCrLf(string s)
        {
            return Regex.Replace(s, "\r\n|\r|\n", "\r\n");
        }

        public static bool IsAnsiEncodable(string s)
        {
            return GetAnsiFallbackPosition(s) < 0;
        }

        /// <summary>
        /// ANSI で表せない最初の文字の位置。すべて表せるときは -1。
        /// </summary>
        public static int GetAnsiFallbackPosition(string s)
        {
            var ansi = Encoding.Default;
            return GetStringDifferentIndex(ansi.GetString(ansi.GetBytes(s)), s);
        }

        /// <summary>
        /// ANSI・UTF-16LE・UTF-8 はそのまま、それ以外は UTF-16LE にする。
        /// </summary>
        public static Encoding LimitEncoding(Encoding enc)
        {
            if (enc.CodePage == Encoding.Default.CodePage ||
                enc.CodePage == Encoding.Unicode.CodePage ||
                enc.CodePage == Encoding.UTF8.CodePage)
            {
                return enc;
            }
            return Encoding.Unicode;
        }

        /// <summary>
        /// 二つの文字列が最初に異なる位置。一方が他方の先頭部分なら短い方の長さ、等しければ -1。
        /// </summary>
        public static int GetStringDifferentIndex(string a, string b)
        {
            int length = Math.Min(a.Length, b.Length);
            for (int i = 0; i < length; i++)
            {
                if (a[i] != b[i])
                {
                    return i;
                }
            }
            return a.Length == b.Length ? -1 : length;
        }

        #endregion

        #region 検索と置換

        /// <summary>
        /// 検索用の正規表現を作る。パターンが正しくないときは null。
        /// </summary>
        public static Regex MakeRegex(string pattern, bool matchCase, bool isPrev = false)
        {
            var options = RegexOptions.Multiline;
            if (!matchCase)
            {
                options |= RegexOptions.IgnoreCase;
            }
            if (isPrev)
            {
                options |= RegexOptions.RightToLeft;
            }
            try
            {
                return new Regex(pattern, options);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        /// <summary>
        /// text 全体が検索語の一つの一致か。正規表現が正しくないときは null。
        /// </summary>
        public static bool? IsMatch(string text, string findWord, bool useRegex, bool matchCase)
        {
            if (!useRegex)
            {
                return string.Equals(text, findWord, matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
            }
            var regex = MakeRegex(findWord, matchCase);
            if (regex == null)
            {
                return null;
            }
            var match = regex.Match(text);
            return match.Success && match.Index == 0 && match.Length == text.Length;
        }

        /// <summary>
        /// 置換文字列に書かれた \n を、CRLF の文書に合わせて \r\n にする。\r\n と書かれたものはそのまま。
        /// </summary>
        public static string RegexReplacePatternEscapeForWindows(string replaceWord, string findWord)
        {
            return Regex.Replace(replaceWord, @"\\r\\n|\\.", m => m.Value == @"\n" ? @"\r\n" : m.Value);
        }

        #endregion

        #region 文字変換

        /// <summary>
        /// 全角の英字と数字を半角にする。
        /// </summary>
        public static string ConvertStringAlnumToHalf(string s)
        {
            var sb = new StringBuilder(s);
            for (int i = 0; i < sb.Length; i++)
            {
                char c = sb[i];
                if (('Ａ' <= c && c <= 'Ｚ') || ('ａ' <= c && c <= 'ｚ') || ('０' <= c && c <= '９'))
                {
                    sb[i] = (char)(c - 'Ａ' + 'A');
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 英数字・記号・半角カナを全角にする。濁点と半濁点は前のカナと合わせる。
        /// </summary>
        public static string ConvertStringAlnumKanaToFull(string s)
        {
            return Strings.StrConv(s, VbStrConv.Wide, 0x411);
        }

        /// <summary>
        /// 行頭の "&lt;-" を外す。ない行には付ける。
        /// </summary>
        public static string ConvertCommentOrNot(string line)
        {
            return line.StartsWith("<-") ? line.Substring(2) : "<-" + line;
        }

        #endregion

        #region 設定

        public static string ConvertToString<T>(T value)
        {
            return TypeDescriptor.GetConverter(typeof(T)).ConvertToString(null, CultureInfo.InvariantCulture, value);
        }

        public static T ConvertFromString<T>(string text)
        {
            return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(null, CultureInfo.InvariantCulture, text);
        }

        public static string GetConfigFullPath()
        {
            var appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            return Path.Combine(appData, "medit", "config.xml");
        }

        public static bool TryPrepareFolder(string dir)
        {
            try
            {
                Directory.CreateDirectory(dir);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 最大化・最小化されていても、通常の状態での位置と大きさを返す。
        /// </summary>
        public static Rectangle GetNormalWindowLocation(Form form)
        {
            return form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
        }

        #endregion
    }
}
