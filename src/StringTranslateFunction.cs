namespace medit
{
    /// <summary>
    /// DocumentFile.ReplaceSelectedLines などで行の文字列を変換する関数
    /// </summary>
    public delegate string StringTranslateFunction(string s);
}
