/*
 * Reads and writes the open site's server row in DT_SERVER and blog row in DT_MODULE_BLOG, always
 * keyed by SiteId. Both getters run their own query and map the first returned row into
 * S0401Server or S0401ModuleBlog through the AdvanceUtil converters. Both setters build an UPDATE
 * and run it on an AdvanceDataAcccessUtil passed in by the caller, so the caller owns any
 * transaction around them.
 */
using System.Data;
using System.Data.OleDb;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// ブログ設定（S0401）のロジッククラス：サーバ設定（DT_SERVER）とブログ設定（DT_MODULE_BLOG）を読み書きする
    /// </summary>
    public class S0401Logic
    {
        /// <summary>
        /// 開いているサイトのサーバ設定を取得する
        /// </summary>
        public S0401Server GetServerSetting()
        {
            // OleDb placeholders are positional, so the one parameter added next binds to the
            // single ? by its order, not by its name.
            OleDbCommand cmd = new OleDbCommand(
                "SELECT FTP_ADDR, HTML_INIT_FOLDER, URL, FTPID, PASSWD, MAX_CAPA_SITE FROM DT_SERVER WHERE SITE_ID = ?");
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", SiteId));
            // Rows[0] is read without a count check, so the site is expected to have a DT_SERVER
            // row; with none, the indexer throws.
            DataRow row = new AdvanceDataAcccessUtil().Search(cmd).Tables[0].Rows[0];

            S0401Server server = new S0401Server();
            server.FtpAddr = AdvanceUtil.ConvString(row["FTP_ADDR"]);
            server.HtmlInitFolder = AdvanceUtil.ConvString(row["HTML_INIT_FOLDER"]);
            server.Url = AdvanceUtil.ConvString(row["URL"]);
            server.Ftpid = AdvanceUtil.ConvString(row["FTPID"]);
            server.Passwd = AdvanceUtil.ConvString(row["PASSWD"]);
            server.MaxCapaSite = AdvanceUtil.ConvInt(row["MAX_CAPA_SITE"]);
            return server;
        }

        /// <summary>
        /// 開いているサイトのブログ設定を取得する
        /// </summary>
        public S0401ModuleBlog GetBlogSetting()
        {
            OleDbCommand cmd = new OleDbCommand("SELECT BLOG_FLG, BLOG_URI, TITLE FROM DT_MODULE_BLOG WHERE SITE_ID = ?");
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", SiteId));
            DataRow row = new AdvanceDataAcccessUtil().Search(cmd).Tables[0].Rows[0];

            S0401ModuleBlog blog = new S0401ModuleBlog();
            blog.BlogFlg = AdvanceUtil.ConvBoolean(row["BLOG_FLG"]);
            blog.BlogUri = AdvanceUtil.ConvString(row["BLOG_URI"]);
            blog.Title = AdvanceUtil.ConvString(row["TITLE"]);
            return blog;
        }

        /// <summary>
        /// ブログの開設を記録する（開設フラグ・アドレス・リンクタイトル）
        /// </summary>
        public void SetOpenBlog(S0401ModuleBlog blog, AdvanceDataAcccessUtil dac)
        {
            // The parameters are added in the order of the ? marks: flag, address, title, then
            // SITE_ID. Reordering the Add calls would write the values into the wrong columns.
            OleDbCommand cmd = new OleDbCommand("UPDATE DT_MODULE_BLOG SET BLOG_FLG = ?, BLOG_URI = ?, TITLE = ? WHERE SITE_ID = ?");
            cmd.Parameters.Add(new OleDbParameter("BLOG_FLG", blog.BlogFlg));
            cmd.Parameters.Add(new OleDbParameter("BLOG_URI", blog.BlogUri));
            cmd.Parameters.Add(new OleDbParameter("TITLE", blog.Title));
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", SiteId));
            dac.Update(cmd);
        }

        /// <summary>
        /// ブログのリンクタイトルを変更する
        /// </summary>
        public void SetModuleBlog(string title, AdvanceDataAcccessUtil dac)
        {
            // Only TITLE changes here; BLOG_FLG and BLOG_URI keep whatever SetOpenBlog stored.
            OleDbCommand cmd = new OleDbCommand("UPDATE DT_MODULE_BLOG SET TITLE = ? WHERE SITE_ID = ?");
            cmd.Parameters.Add(new OleDbParameter("TITLE", title));
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", SiteId));
            dac.Update(cmd);
        }

        /// <summary>
        /// 開いているサイトのID
        /// </summary>
        private static int SiteId
        {
            // Re-read and converted on every access, so each query uses the site that is open at
            // the time of the call.
            get { return AdvanceUtil.ConvInt(AdvanceProperties.SiteId); }
        }
    }
}
