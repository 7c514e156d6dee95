/*
 * Reads and writes the per-site list of free item names held in DT_ITEM_FREE. SetSource fills a
 * three-column UltraDataSource (ID, full-width display label, name) from the site's rows in ID
 * order, and SettingSave writes column 2 of each row back by site and ID. When any entry of the
 * flag array is false, SettingSave also calls UpdateItemView for both view tables and then
 * UpdateItem, which rewrite the ARBITRARY_ITEMn columns for the unflagged positions. Every
 * statement uses positional OleDb ? markers, so each command's parameters are added in the order
 * their markers appear in the text.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// P0310_任意項目設定DataAccessクラスです。
    /// </summary>
    /// <remarks>
    /// 任意項目設定画面に関するデータアクセスを行うクラスです。
    /// </remarks>
    class P0310DataAccess
    {
        /// <summary>
        /// 一覧データにデータをバインドします。
        /// </summary>
        /// <param name="uds">バインド用データコレクション</param>
        public static void SetSource(UltraDataSource uds)
        {
            // SQL文
            string sqlStr = " SELECT "
                          + " ARBITRARY_ITEM_ID,   "
                          + " ARBITRARY_ITEM_NAME  "
                          + " FROM DT_ITEM_FREE    "
                          + " WHERE SITE_ID = ? "
                          + " ORDER BY ARBITRARY_ITEM_ID ";

            // SQL文実行準備
            AdvanceDataAcccessUtil dau = new AdvanceDataAcccessUtil();
            OleDbCommand sqlComm = new OleDbCommand(sqlStr);
            sqlComm.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));

            // データセット取得
            DataSet ds = dau.Search(sqlComm);

            // Each result row becomes one data source row, appended to uds as read, so the grid
            // keeps ARBITRARY_ITEM_ID order.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                //No桁数取得
                Int32 iCntLen = ds.Tables[0].Rows.Count.ToString().Length;
                //No文字列変換
                String iCntbuff = Strings.StrConv(ds.Tables[0].Rows[i].ItemArray[0].ToString().PadLeft(iCntLen, ' '), VbStrConv.Wide, 0);

                Object[] sqlRow = {
                                    ds.Tables[0].Rows[i].ItemArray[0],  //行の設定値 任意項目NO
                                    ("任意項目 (" + iCntbuff + ")"),    //行の設定値 任意項目（全角文字列）任意項目ID
                                    ds.Tables[0].Rows[i].ItemArray[1]   //行の設定値 任意項目名
                                };

                // 1行追加
                uds.Rows.Add(sqlRow);
            }
        }

        /// <summary>
        /// 登録ボタンを押すと、任意項目名をUpdateします
        /// </summary>
        /// <param name="uds">バインド用データコレクション</param>
        /// <param name="arbitraryItems">任意項目名存在判断フラグ</param>
        /// <param name="dac">データアクセスObject</param>
        public static void SettingSave(UltraDataSource uds, bool[] arbitraryItems, AdvanceDataAcccessUtil dac)
        {
            
            // Issues one UPDATE per grid row, each with its own command on the caller's dac, so
            // every row is written whether or not its name changed; column 2 is written as it
            // stands, so a DBNull there clears the stored name.
            for (int row = 0; row < uds.Rows.Count; row++)
            {
                //================================================
                //対象テーブル：任意項目テーブル
                //================================================
                //-----------------------------------------------------
                //SQL作成
                //-----------------------------------------------------
                //update文　任意項目用
                string sqlStr = " UPDATE DT_ITEM_FREE "
                                + " SET ARBITRARY_ITEM_NAME = ? "
                                + " WHERE SITE_ID = ? "
                                + " AND ARBITRARY_ITEM_ID = ? ";

                //SQL文実行準備
                OleDbCommand sqlComm = new OleDbCommand(sqlStr);
                // Parameters are added name, site, ID to match the order of the three ? markers,
                // because OleDb binds by position rather than by these names.
                sqlComm.Parameters.Add(new OleDbParameter("ARBITRARY_ITEM_NAME", uds.Rows[row][2]));                //任意項目名のトリム前・後の取得内容
                sqlComm.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));                     //現在サイトID
                sqlComm.Parameters.Add(new OleDbParameter("ARBITRARY_ITEM_ID", uds.Rows[row][0]));                   //任意項目IDの取得内容

                // The returned row count is not read here; the follow-up updates below run only
                // when the flag array holds at least one false.
                dac.Update(sqlComm);
            }

            //任意項目名が一つでも未登録の場合のみ実施
            if (Array.IndexOf(arbitraryItems, false) >= 0)
            {
                // 売上表示項目のUpdate
                UpdateItemView(dac, true, arbitraryItems);
                // 問合せ表示項目のUpdate
                UpdateItemView(dac, false, arbitraryItems);
                // 売上管理テーブルのUpdate
                UpdateItem(dac, arbitraryItems);
            }
        }

        /// <summary>
        /// 未登録の任意項目を表示項目テーブルで非表示にUpdateします
        /// </summary>
        /// <param name="dac">対象DB管理クラス</param>
        /// <param name="isSale">売上管理／問合せ管理表示区分</param>
        /// <param name="arbitraryItems">任意項目名存在判断フラグ</param>
        /// <returns>戻り値</returns>
        public static bool UpdateItemView(AdvanceDataAcccessUtil dac, bool isSale, bool[] arbitraryItems)
        {
            //-----------------------------------------------------
            //SQL作成
            //-----------------------------------------------------
            StringBuilder sb = new StringBuilder();

            // Builds UPDATE table SET ARBITRARY_ITEMn = ?, ... WHERE SITE_ID = ? with one
            // assignment per false flag; isSale true picks the sales view table, false the inquiry
            // view table.
            sb.Append(" UPDATE ");

            if (isSale == true)
            {
                sb.Append(" DT_PAGE_ITEM_SALE_VIEW ");
            }
            else
            {
                sb.Append(" DT_PAGE_ITEM_INQUIRY_VIEW ");
            }

            sb.Append(" SET ");

            // GetUpperBound(0) + 1 is the array length, so i runs from 1 to Length; with flags
            // {true, false, false} this appends ARBITRARY_ITEM2 and ARBITRARY_ITEM3. The column
            // number comes from the flag's position, which is the row's position in the grid, not
            // its ARBITRARY_ITEM_ID.
            for (int i = 1; i <= arbitraryItems.GetUpperBound(0) + 1; i++) //任意項目数
            {
                //任意項目名のテキストが空（存在していない）場合、非表示の値をセットする
                if (arbitraryItems[i - 1] == false)
                {
                    sb.Append(" ARBITRARY_ITEM").Append(i.ToString()).Append(" = ?,");
                }
            }

            //末尾のカンマを削除する
            sb.Remove(sb.Length - 1, 1);


            // The trailing-comma removal assumes at least one assignment was appended; with no
            // false flag it would strip the space after SET instead, and SettingSave calls this
            // only when a false flag exists.
            sb.Append(" WHERE SITE_ID = ? ");

            //SQL作成
            OleDbCommand sqlComm = new OleDbCommand(sb.ToString());

            for (int i = 1; i <= arbitraryItems.GetUpperBound(0) + 1; i++) //任意項目数
            {
                //任意項目名のテキストが空（存在していない）場合、非表示の値をセットする
                if (arbitraryItems[i - 1] == false)
                {
                    // This loop must visit the flags in the same order as the text loop so each
                    // Boolean false lands on its own marker; the site ID is added last for the
                    // WHERE marker.
                    sqlComm.Parameters.Add("ARBITRARY_ITEM" + i.ToString(), OleDbType.Boolean).Value = false;
                }
            }
            sqlComm.Parameters.Add("SITE_ID", OleDbType.Integer).Value = AdvanceUtil.ConvInt(AdvanceProperties.SiteId);


            //------------------------------------------------------
            //登録実行
            //------------------------------------------------------
            int ret = dac.Update(sqlComm);

            //正常終了チェック
            if (ret <= 0)
            {
                // Returns false when no row was updated for the site, true otherwise.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 売上項目情報を更新します。
        /// </summary>
        /// <param name="dac">対象DB管理クラス</param>
        /// <param name="arbitraryItems">任意項目名存在判断フラグ</param>
        /// <returns>戻り値</returns>
        public static bool UpdateItem(AdvanceDataAcccessUtil dac, bool[] arbitraryItems)
        {
            //------------------------------------------------------
            //SQL作成
            //------------------------------------------------------
            StringBuilder sb = new StringBuilder();

            // Same statement shape as UpdateItemView but on DT_ITEM, clearing rather than hiding:
            // each unflagged ARBITRARY_ITEMn is set to NULL in every row of the site.
            sb.Append(" UPDATE DT_ITEM ");

            sb.Append(" SET ");

            for (int i = 1; i <= arbitraryItems.GetUpperBound(0) + 1; i++) //任意項目数
            {
                //任意項目名のテキストが空（存在していない）場合、値をクリアする
                if (arbitraryItems[i - 1] == false)
                {
                    sb.Append(" ARBITRARY_ITEM").Append(i.ToString()).Append(" = ?,");
                }
            }

            //末尾のカンマを削除する
            sb.Remove(sb.Length - 1, 1);


            sb.Append(" WHERE SITE_ID = ? ");

            //SQL作成
            OleDbCommand sqlComm = new OleDbCommand(sb.ToString());

            for (int i = 1; i <= arbitraryItems.GetUpperBound(0) + 1; i++) //任意項目数
            {
                //任意項目名のテキストが空（存在していない）場合、値をクリアする
                if (arbitraryItems[i - 1] == false)
                {
                    // DBNull.Value sets the column to NULL; the parameters again follow the marker
                    // order of the text, with the site ID last.
                    sqlComm.Parameters.Add("ARBITRARY_ITEM" + i.ToString(), OleDbType.VarChar).Value = DBNull.Value;
                }
            }
            sqlComm.Parameters.Add("SITE_ID", OleDbType.Integer).Value = AdvanceUtil.ConvInt(AdvanceProperties.SiteId);

            //------------------------------------------------------
            //登録実行
            //------------------------------------------------------
            int ret = dac.Update(sqlComm);

            //正常終了チェック
            if (ret <= 0)
            {
                return false;
            }
            
            return true;
        }
    }
}
