/*
 * Reads the server settings row for one site from DT_SERVER with a parameterized OleDb query and
 * returns the DataSet produced by AdvanceDataAcccessUtil.Search.
 */
using SHARP.Advance.Win.Common;
using System.Data;
using System.Data.OleDb;

namespace SHARP.Advance.Win.UserInterface
{
    public class P0702DataAccess
    {
        /// <summary>
        /// サーバー情報データ取得
        /// </summary>
        /// <param name="site_id">サイトID</param>
        /// <returns>データセット（sqlによる）</returns>
        public DataSet SelectServerInfo(int site_id)
        {
            // The selected columns must match the COLUMN_ constants that P0702Server.SetServerData
            // reads; SITE_ID is only filtered on, not selected.
            string sql =
                " SELECT " +
                "  SITE_NAME, " +
                "  FOLDER_NAME, " +
                "  FTP_ADDR, " +
                "  HTML_INIT_FOLDER, " +
                "  URL, " +
                "  PERL_PATH, " +
                "  SENDMAIL_PATH, " +
                "  FTPID, " +
                "  PASSWD, " +
                "  SSL_USE, " +
                "  SSL_SITE_INIT_FOLDER, " +
                "  SSL_SITE_ADDR, " +
                "  MAX_CAPA_SITE " +
                " FROM " +
                "  DT_SERVER " +
                " WHERE SITE_ID = ? ";

            AdvanceDataAcccessUtil dataAccessUtil = new AdvanceDataAcccessUtil();

            OleDbCommand cmd = new OleDbCommand(sql);

            // OleDb binds ? placeholders by position, so this first parameter fills the single ?
            // whatever its name.
            cmd.Parameters.Add("SITE_ID", OleDbType.Integer).Value = site_id;

            return dataAccessUtil.Search(cmd);
        }
    }
}
