using Sgry.Azuki;

namespace medit
{
    /// <summary>
    /// 検索・置換の結果
    /// </summary>
    public class SearchReplaceResult
    {
        public enum ResultType { Success, NotFound, ArgumentError, RegexError }

        public static readonly SearchReplaceResult ArgumentErrorInstance = new SearchReplaceResult { Result = ResultType.ArgumentError };
        public static readonly SearchReplaceResult NotFoundInstance = new SearchReplaceResult { Result = ResultType.NotFound };
        public static readonly SearchReplaceResult RegexErrorInstance = new SearchReplaceResult { Result = ResultType.RegexError };

        private SearchResult _data;

        public ResultType Result { get; set; }

        /// <summary>
        /// 見つかった範囲。設定すると、エラーでなければ見つかったかどうかが Result になる。
        /// </summary>
        public SearchResult Data
        {
            get { return _data; }
            set
            {
                _data = value;
                if (Result == ResultType.Success || Result == ResultType.NotFound)
                {
                    Result = (value != null ? ResultType.Success : ResultType.NotFound);
                }
            }
        }

        /// <summary>
        /// 置換後の文字列
        /// </summary>
        public string Replaced { get; private set; }

        public SearchReplaceResult()
        {
            Result = ResultType.NotFound;
        }

        public SearchReplaceResult(string replaced)
        {
            Result = ResultType.Success;
            Replaced = replaced;
        }
    }
}
