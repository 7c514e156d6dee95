namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// ブログのアップロード先のサーバ設定（DT_SERVER。P0702Server の、S0401 が使う項目）
    /// </summary>
    public class S0401Server
    {
        /// <summary>
        /// FTPアドレス
        /// </summary>
        public string FtpAddr { get; set; }

        /// <summary>
        /// HTMLディレクトリ
        /// </summary>
        public string HtmlInitFolder { get; set; }

        /// <summary>
        /// サイトのURL
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// FTPユーザーID
        /// </summary>
        public string Ftpid { get; set; }

        /// <summary>
        /// FTPパスワード
        /// </summary>
        public string Passwd { get; set; }

        /// <summary>
        /// 最大サーバー容量(MB)
        /// </summary>
        public int MaxCapaSite { get; set; }
    }
}
