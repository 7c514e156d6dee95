namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// ブログ設定（DT_MODULE_BLOG の 1 行）
    /// </summary>
    public class S0401ModuleBlog
    {
        /// <summary>
        /// ブログ開設済み
        /// </summary>
        public bool BlogFlg { get; set; }

        /// <summary>
        /// ブログページのアドレス（サイトのURL + blog/ms.cgi）
        /// </summary>
        public string BlogUri { get; set; }

        /// <summary>
        /// ブログへのリンクタイトル
        /// </summary>
        public string Title { get; set; }
    }
}
