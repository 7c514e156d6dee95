/*
 * Loads the current site's server settings, converting AdvanceProperties.SiteId to int and copying
 * the first matching DT_SERVER row into a new P0702Server.
 */
using SHARP.Advance.Win.Common;
using System.Data;

namespace SHARP.Advance.Win.UserInterface
{
    public class P0702Logic
    {
        /// <summary>
        /// サーバー情報取得
        /// </summary>
        /// <returns>サーバーオブジェクト</returns>
        public P0702Server GetServerSetting()
        {
            P0702DataAccess dataAccess = new P0702DataAccess();
            P0702Server data = new P0702Server();

            // DBの値取得
            DataSet serverInfo = dataAccess.SelectServerInfo(AdvanceUtil.ConvInt(AdvanceProperties.SiteId));
            // With no matching row, the returned object keeps its field defaults: null strings,
            // zero and false. With several rows, only the first is used.
            if (serverInfo.Tables[0].Rows.Count > 0)
            {
                DataRow rows = serverInfo.Tables[0].Rows[0];

                data.SetServerData(rows);
            }

            return data;
        
        }

    }
}
