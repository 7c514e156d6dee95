/*
 * Static helpers behind the item screen that build parameterized OLE DB SQL against the item
 * tables, always scoped to AdvanceProperties.SiteId. Every query uses positional "?" markers, so
 * each method adds its parameters in exactly the order the markers appear in the text, and the
 * parameter names are only labels. GetDtItemSearchResults and GetCsvDataTable each create their
 * own AdvanceDataAcccessUtil and return the first table of the result. DeleteDtItem instead runs
 * all its statements through the utility the caller passes in, so those statements go through that
 * one instance in the order written. For each item it removes dependent rows before the item row,
 * then clears references to the item held by other items.
 */
using System;
using System.Text;
using System.Data.OleDb;
using System.Data;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserInterface.Properties;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// Holds only static methods and no fields, so callers share no state through it beyond
    /// AdvanceProperties.SiteId and any utility they pass in.
    /// </summary>
    internal class S0301DataAccess 
    {
        /// <summary>
        /// 商品検索対象SQL取得
        /// </summary>
        /// <param name="searchObjectNo">対象番号</param>
        /// <param name="keywords">キーワード</param>
        /// <returns>商品検索対象SQL情報</returns>
        public static DataTable GetDtItemSearchResults(Int32 searchObjectNo, String[] keywords)
        {
            StringBuilder sqlSb = new StringBuilder();

            // The trailing number on each column line is its index in the returned DataTable.
            // Columns 0 and 1 are literal zeros rather than table data. Inserting or reordering a
            // column shifts every index after it for whatever reads the rows by position.
            sqlSb.Append("SELECT");
            sqlSb.Append(" 0,");                        //0:登録・更新
            sqlSb.Append(" 0,");                        //1:予約
            sqlSb.Append(" CMD_BASIC_ID,");             //2:商品基本ID
            sqlSb.Append(" NAME_ARTICLES,");            //3:品名
            sqlSb.Append(" CMD_CATEGORY_NAME,");        //4:商品カテゴリ名
            sqlSb.Append(" PRODUCT_GRP_NAME,");         //5:商品グループ名
            sqlSb.Append(" CMD_INSERT_DAY");            //6:商品登録日
            // The first join is wrapped in parentheses so that the second INNER JOIN applies to
            // its combined result, which is how the three tables are chained here.
            sqlSb.Append(" FROM (DT_ITEM INNER JOIN DT_ITEM_GROUP    ON DT_ITEM.PRODUCT_GRP_ID  = DT_ITEM_GROUP.PRODUCT_GRP_ID)");
            sqlSb.Append("               INNER JOIN DT_ITEM_CATEGORY ON DT_ITEM.CMD_CATEGORY_ID = DT_ITEM_CATEGORY.CMD_CATEGORY_ID");
            // These three markers are filled by the three SiteId parameters added at 121–123, in
            // this same order.
            sqlSb.Append(" WHERE DT_ITEM.SITE_ID = ?");
            sqlSb.Append(" AND   DT_ITEM_GROUP.SITE_ID = ?");
            sqlSb.Append(" AND   DT_ITEM_CATEGORY.SITE_ID = ?");

            // A searchObjectNo of 0 means no keyword filter: keywords is not read in that case,
            // and all items for the site are returned. Values 1 to 5 choose the single column that
            // every keyword is matched against.
            if (searchObjectNo != 0)
            {
                sqlSb.Append(" AND (");

                // Appends one LIKE condition per keyword and joins them with OR, so a row matches
                // if any keyword matches. For example, searchObjectNo 2 with keywords {"a","b"}
                // produces " AND (NAME_ARTICLES LIKE ? OR NAME_ARTICLES LIKE ?     )".
                for (int i = 0; i < keywords.GetLength(0); i++)
                {
                    switch (searchObjectNo)
                    {
                        case 1: sqlSb.Append("CMD_BASIC_ID LIKE ?"); break;                 //商品基本ID
                        case 2: sqlSb.Append("NAME_ARTICLES LIKE ?"); break;                //品名
                        case 3: sqlSb.Append("CMD_CATEGORY_NAME LIKE ?"); break;            //商品カテゴリ名
                        case 4: sqlSb.Append("PRODUCT_GRP_NAME LIKE ?"); break;             //商品グループ名
                        case 5: sqlSb.Append("CMD_INSERT_DAY LIKE ?"); break;               //商品登録日
                    }

                    // Adds " OR " after every keyword except the last, so the condition list never
                    // ends in a dangling operator.
                    if (i != keywords.GetLength(0) - 1)                         //キーワードの配列が最後でない場合
                    {
                        sqlSb.Append(" OR ");
                    }
                }

                sqlSb.Append("     )");
            }

            sqlSb.Append(" ORDER BY CMD_BASIC_ID");

            OleDbCommand olecmd = new OleDbCommand(sqlSb.ToString());

            // The three SITE_ID values fill the markers on DT_ITEM, DT_ITEM_GROUP and
            // DT_ITEM_CATEGORY. They are bound by position, so they must be added before any
            // keyword parameter.
            OleDbParameter[] oleParamWhere = new OleDbParameter[] {
                new OleDbParameter("SITE_ID_ITEM",      AdvanceProperties.SiteId),
                new OleDbParameter("SITE_ID_GROUP",     AdvanceProperties.SiteId),
                new OleDbParameter("SITE_ID_CATEGORY",  AdvanceProperties.SiteId)
            };
            olecmd.Parameters.Add(oleParamWhere[0]);
            olecmd.Parameters.Add(oleParamWhere[1]);
            olecmd.Parameters.Add(oleParamWhere[2]);

            // This loop must match the one at 92 in its condition, its order and its count. Each
            // "?" appended there is filled by the parameter added here at the same index.
            if (searchObjectNo != 0)
            {
                for (int i = 0; i < keywords.GetLength(0); i++)
                {
                    switch (searchObjectNo)
                    {
                        // Wraps each keyword in % so LIKE matches it anywhere in the column value;
                        // "abc" becomes "%abc%". Any % or _ inside the keyword itself is passed
                        // through and also acts as a wildcard.
                        case 1: olecmd.Parameters.Add(new OleDbParameter("CMD_BASIC_ID" + i, "%" + keywords[i] + "%")); break;   //商品基本ID
                        case 2: olecmd.Parameters.Add(new OleDbParameter("NAME_ARTICLES" + i, "%" + keywords[i] + "%")); break; //品名
                        case 3: olecmd.Parameters.Add(new OleDbParameter("CMD_CATEGORY_NAME" + i, "%" + keywords[i] + "%")); break; //商品カテゴリ名
                        case 4: olecmd.Parameters.Add(new OleDbParameter("PRODUCT_GRP_NAME" + i, "%" + keywords[i] + "%")); break; //商品グループ名
                        case 5: olecmd.Parameters.Add(new OleDbParameter("CMD_INSERT_DAY" + i, "%" + keywords[i] + "%")); break;     //商品登録日
                    }
                }
            }

            // Uses a fresh utility instance for this query and returns only the first table of the
            // resulting DataSet.
            return new AdvanceDataAcccessUtil().Search(olecmd).Tables[0];
        }

        /// <summary>
        /// 商品削除処理
        /// </summary>
        /// <param name="deleteItems"></param>
        /// <param name="dac"></param>
        public static void DeleteDtItem(string[] deleteItems, AdvanceDataAcccessUtil dac)
        {
            StringBuilder sql;
            OleDbCommand olecmd;

            // 商品基本ID一件ずつ処理する。
            foreach (string commodityID in deleteItems)
            {
                // Each ID in deleteItems gets the full sequence of statements below before the
                // next ID starts. An empty array runs nothing.
                sql = new StringBuilder();
                olecmd = new OleDbCommand();
                //DT_MODULE.MODULE_ID取得
                sql.Append("SELECT MODULE_ID FROM DT_MODULE_PICKUP_ITEM WHERE SITE_ID = ? AND CMD_BASIC_ID = ?");
                olecmd = new OleDbCommand(sql.ToString());
                olecmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
                olecmd.Parameters.Add(new OleDbParameter("CMD_BASIC_ID", commodityID));
                // Looks up the module that holds a pickup row for this item. If several rows
                // match, only the first row's MODULE_ID is used.
                DataTable seachWork = dac.Search(olecmd).Tables[0];
                int iModuleId = 0;
                // When no pickup row exists, iModuleId becomes -1 rather than staying 0. The
                // DELETE below is still issued, but with -1 as the module ID.
                if (seachWork.Rows.Count > 0)
                {
                    iModuleId = Convert.ToInt32(seachWork.Rows[0][0]);
                }
                else
                {
                    if (seachWork.Rows.Count == 0)
                    {
                        iModuleId = -1;
                    }
                }

                sql = new StringBuilder();
                olecmd = new OleDbCommand();
                // Removes the DT_MODULE row of type 'P' whose ID was found above. It runs before
                // the pickup rows are touched, because the lookup at 159 depends on those rows.
                sql.Append("DELETE FROM DT_MODULE");
                sql.Append(" WHERE SITE_ID = ?");
                sql.Append(" AND   MODULE_ID = ?");
                sql.Append(" AND   MODULE_TYPE = ?");

                olecmd = new OleDbCommand(sql.ToString());
                olecmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
                olecmd.Parameters.Add(new OleDbParameter("MODULE_ID", iModuleId));
                olecmd.Parameters.Add(new OleDbParameter("MODULE_TYPE", "P"));
                dac.Update(olecmd);

                sql = new StringBuilder();
                olecmd = new OleDbCommand();
                // Deletes this item's pickup rows in every module except module 4. Rows in module
                // 4 are handled by the UPDATE that follows instead.
                sql.Append("DELETE FROM DT_MODULE_PICKUP_ITEM");
                sql.Append(" WHERE SITE_ID = ?");
                sql.Append(" AND   CMD_BASIC_ID = ?");
                sql.Append(" AND   MODULE_ID <> ?");

                olecmd = new OleDbCommand(sql.ToString());
                olecmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
                olecmd.Parameters.Add(new OleDbParameter("CMD_BASIC_ID", commodityID));
                olecmd.Parameters.Add(new OleDbParameter("MODULE_ID", "4"));
                dac.Update(olecmd);

                sql = new StringBuilder();
                olecmd = new OleDbCommand();
                // In module 4 the pickup row is kept but emptied: CMD_BASIC_ID and DISP_FORM are
                // set to empty strings. This UPDATE must run after the DELETE above, which skips
                // module 4.
                sql.Append("UPDATE DT_MODULE_PICKUP_ITEM");
                sql.Append(" SET   CMD_BASIC_ID = '', DISP_FORM = ''");
                sql.Append(" WHERE SITE_ID = ?");
                sql.Append(" AND   CMD_BASIC_ID = ?");
                sql.Append(" AND   MODULE_ID = ?");
                olecmd = new OleDbCommand(sql.ToString());
                olecmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
                olecmd.Parameters.Add(new OleDbParameter("CMD_BASIC_ID", commodityID));
                olecmd.Parameters.Add(new OleDbParameter("MODULE_ID", "4"));
                dac.Update(olecmd);

                sql = new StringBuilder();
                olecmd = new OleDbCommand();
                // Deletes parts linked to this item through DT_PARTS_ITEM. It has to run before
                // DT_PARTS_ITEM is cleared at 242, because the subquery finds the PARTS_ID values
                // through those link rows.
                sql.Append("DELETE FROM DT_PARTS");
                sql.Append(" WHERE SITE_ID = ?");
                sql.Append(" AND   PARTS_ID IN (SELECT PARTS_ID FROM DT_PARTS_ITEM WHERE SITE_ID = ? AND CMD_BASIC_ID = ?)");

                olecmd = new OleDbCommand(sql.ToString());
                // The two SITE_ID values fill the outer WHERE and then the subquery's WHERE, in
                // the order their markers appear.
                olecmd.Parameters.Add(new OleDbParameter("SITE_ID1", AdvanceProperties.SiteId));
                olecmd.Parameters.Add(new OleDbParameter("SITE_ID2", AdvanceProperties.SiteId));
                olecmd.Parameters.Add(new OleDbParameter("CMD_BASIC_ID", commodityID));
                dac.Update(olecmd);

                sql = new StringBuilder();
                olecmd = new OleDbCommand();
                // Does the same for parts linked through DT_PARTS_ITEM_INQUIRY, which must still
                // hold its rows until the DELETE at 253.
                sql.Append("DELETE FROM DT_PARTS");
                sql.Append(" WHERE SITE_ID = ?");
                sql.Append(" AND   PARTS_ID IN (SELECT PARTS_ID FROM DT_PARTS_ITEM_INQUIRY WHERE SITE_ID = ? AND CMD_BASIC_ID = ?)");

                olecmd = new OleDbCommand(sql.ToString());
                olecmd.Parameters.Add(new OleDbParameter("SITE_ID1", AdvanceProperties.SiteId));
                olecmd.Parameters.Add(new OleDbParameter("SITE_ID2", AdvanceProperties.SiteId));
                olecmd.Parameters.Add(new OleDbParameter("CMD_BASIC_ID", commodityID));
                dac.Update(olecmd);

                sql = new StringBuilder();
                olecmd = new OleDbCommand();
                // With the parts already removed, the link rows for this item in both link tables
                // can now be deleted.
                sql.Append("DELETE FROM DT_PARTS_ITEM");
                sql.Append(" WHERE SITE_ID = ?");
                sql.Append(" AND   CMD_BASIC_ID = ?");

                olecmd = new OleDbCommand(sql.ToString());
                olecmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
                olecmd.Parameters.Add(new OleDbParameter("CMD_BASIC_ID", commodityID));
                dac.Update(olecmd);

                sql = new StringBuilder();
                olecmd = new OleDbCommand();
                sql.Append("DELETE FROM DT_PARTS_ITEM_INQUIRY");
                sql.Append(" WHERE SITE_ID = ?");
                sql.Append(" AND   CMD_BASIC_ID = ?");

                olecmd = new OleDbCommand(sql.ToString());
                olecmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
                olecmd.Parameters.Add(new OleDbParameter("CMD_BASIC_ID", commodityID));
                dac.Update(olecmd);

                sql = new StringBuilder();
                olecmd = new OleDbCommand();
                // Removes this item's review and variation rows before the item row itself.
                sql.Append("DELETE FROM DT_ITEM_REVIEW");
                sql.Append(" WHERE SITE_ID = ?");
                sql.Append(" AND   CMD_BASIC_ID = ?");

                olecmd = new OleDbCommand(sql.ToString());
                olecmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
                olecmd.Parameters.Add(new OleDbParameter("CMD_BASIC_ID", commodityID));
                dac.Update(olecmd);

                sql = new StringBuilder();
                olecmd = new OleDbCommand();
                sql.Append("DELETE FROM DT_ITEM_VARIATION");
                sql.Append(" WHERE SITE_ID = ?");
                sql.Append(" AND   CMD_BASIC_ID = ?");

                olecmd = new OleDbCommand(sql.ToString());
                olecmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
                olecmd.Parameters.Add(new OleDbParameter("CMD_BASIC_ID", commodityID));
                dac.Update(olecmd);

                sql = new StringBuilder();
                olecmd = new OleDbCommand();
                // Deletes the item row itself, after all the rows above that refer to its ID.
                sql.Append("DELETE FROM DT_ITEM");
                sql.Append(" WHERE SITE_ID = ?");
                sql.Append(" AND   CMD_BASIC_ID = ?");

                olecmd = new OleDbCommand(sql.ToString());
                olecmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
                olecmd.Parameters.Add(new OleDbParameter("CMD_BASIC_ID", commodityID));
                dac.Update(olecmd);
                
                sql = new StringBuilder();
                olecmd = new OleDbCommand();
                // Other items may name this item in any of three recommendation slots. Each slot
                // is cleared to an empty string with its own UPDATE, and only where it equals the
                // deleted ID.
                sql.Append("UPDATE DT_ITEM");
                sql.Append(" SET   RECOM_CMD_ID1 = ''");
                sql.Append(" WHERE SITE_ID = ?");
                sql.Append(" AND   RECOM_CMD_ID1 = ?");

                olecmd = new OleDbCommand(sql.ToString());
                olecmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
                olecmd.Parameters.Add(new OleDbParameter("RECOM_CMD_ID1", commodityID));
                dac.Update(olecmd);

                sql = new StringBuilder();
                olecmd = new OleDbCommand();
                sql.Append("UPDATE DT_ITEM");
                sql.Append(" SET   RECOM_CMD_ID2 = ''");
                sql.Append(" WHERE SITE_ID = ?");
                sql.Append(" AND   RECOM_CMD_ID2 = ?");

                olecmd = new OleDbCommand(sql.ToString());
                olecmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
                olecmd.Parameters.Add(new OleDbParameter("RECOM_CMD_ID2", commodityID));
                dac.Update(olecmd);

                sql = new StringBuilder();
                olecmd = new OleDbCommand();
                sql.Append("UPDATE DT_ITEM");
                sql.Append(" SET   RECOM_CMD_ID3 = ''");
                sql.Append(" WHERE SITE_ID = ?");
                sql.Append(" AND   RECOM_CMD_ID3 = ?");

                olecmd = new OleDbCommand(sql.ToString());
                olecmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
                olecmd.Parameters.Add(new OleDbParameter("RECOM_CMD_ID3", commodityID));
                dac.Update(olecmd);

            }
        }

        /// <summary>
        /// 指定された商品のデータを返す
        /// </summary>
        /// <param name="items">商品基本ID</param>
        /// <returns></returns>
        internal static DataTable GetCsvDataTable(string[] items)
        {
            // Each column is given a Japanese alias, and those aliases become the column names of
            // the returned DataTable. Renaming an alias therefore changes the header any consumer
            // reads.
            StringBuilder sql = new StringBuilder();

            sql.Append("SELECT");
            sql.Append("  SITE_ID AS サイトID");
            sql.Append(" ,CMD_BASIC_ID AS 商品基本ID");
            sql.Append(" ,CMD_INSERT_DAY AS 商品登録日");
            sql.Append(" ,CMD_CATEGORY_ID AS 商品カテゴリID");
            sql.Append(" ,PRODUCT_GRP_ID AS 関連商品グループID");
            sql.Append(" ,NAME_ARTICLES AS 品名");
            sql.Append(" ,NAME_KANA AS カナ名");
            sql.Append(" ,CMD_FINDING AS 商品見出し");
            sql.Append(" ,EXPLANATION AS 説明");
            sql.Append(" ,CMD_KEYWORD AS 商品キーワード");
            sql.Append(" ,PRICE AS 価格（税抜）");
            sql.Append(" ,VARI_DISP AS バリエーション表示");
            sql.Append(" ,VARI_H_NAME AS バリエーション横系名");
            sql.Append(" ,VARI_H_CLM1 AS バリエーション横系列1");
            sql.Append(" ,VARI_H_CLM2 AS バリエーション横系列2");
            sql.Append(" ,VARI_H_CLM3 AS バリエーション横系列3");
            sql.Append(" ,VARI_H_CLM4 AS バリエーション横系列4");
            sql.Append(" ,VARI_H_CLM5 AS バリエーション横系列5");
            sql.Append(" ,VARI_H_CLM6 AS バリエーション横系列6");
            sql.Append(" ,VARI_H_CLM7 AS バリエーション横系列7");
            sql.Append(" ,VARI_H_CLM8 AS バリエーション横系列8");
            sql.Append(" ,VARI_H_CLM9 AS バリエーション横系列9");
            sql.Append(" ,VARI_H_CLM10 AS バリエーション横系列10");
            sql.Append(" ,VARI_V_NAME AS バリエーション縦系名");
            sql.Append(" ,VARI_V_CLM1 AS バリエーション縦系列1");
            sql.Append(" ,VARI_V_CLM2 AS バリエーション縦系列2");
            sql.Append(" ,VARI_V_CLM3 AS バリエーション縦系列3");
            sql.Append(" ,VARI_V_CLM4 AS バリエーション縦系列4");
            sql.Append(" ,VARI_V_CLM5 AS バリエーション縦系列5");
            sql.Append(" ,VARI_V_CLM6 AS バリエーション縦系列6");
            sql.Append(" ,VARI_V_CLM7 AS バリエーション縦系列7");
            sql.Append(" ,VARI_V_CLM8 AS バリエーション縦系列8");
            sql.Append(" ,VARI_V_CLM9 AS バリエーション縦系列9");
            sql.Append(" ,VARI_V_CLM10 AS バリエーション縦系列10");
            sql.Append(" ,STOCK_SETTING_FLG AS 在庫設定フラグ");
            sql.Append(" ,STOCK_AMOUNT_DISP AS 在庫数量表示");
            sql.Append(" ,STOCK_TOTAL AS 在庫総数");
            sql.Append(" ,STOCK_NUMBER_ALERT AS 在庫数アラート");
            sql.Append(" ,PROCESS_OUT_STOCK AS 品切れ時の処理");
            sql.Append(" ,COMMENT_OUT_STOCK AS 品切れ時のコメント");
            sql.Append(" ,NEW_ARRIVED_FLG AS 新着フラグ");
            sql.Append(" ,DELI_TYPE_ID AS 配送タイプID");
            sql.Append(" ,SP_PRICE_FLAG AS 特別価格設定フラグ");
            sql.Append(" ,MONEY_SP_PRICE AS 特別価格設定金額（税抜）");
            sql.Append(" ,MAX_ORDER_RECEIPTS AS 最大注文受付数");
            sql.Append(" ,SALES_BEGINNING AS 販売開始");
            sql.Append(" ,SALES_TERM AS 販売終了");
            sql.Append(" ,PUBLISHING_BEGINNING AS 掲載開始");
            sql.Append(" ,PUBLISHING_END AS 掲載終了");
            sql.Append(" ,ARBITRARY_ITEM1 AS 任意項目1");
            sql.Append(" ,ARBITRARY_ITEM2 AS 任意項目2");
            sql.Append(" ,ARBITRARY_ITEM3 AS 任意項目3");
            sql.Append(" ,ARBITRARY_ITEM4 AS 任意項目4");
            sql.Append(" ,ARBITRARY_ITEM5 AS 任意項目5");
            sql.Append(" ,ARBITRARY_ITEM6 AS 任意項目6");
            sql.Append(" ,ARBITRARY_ITEM7 AS 任意項目7");
            sql.Append(" ,ARBITRARY_ITEM8 AS 任意項目8");
            sql.Append(" ,CMD_IMAGE_URI_MAIN AS 商品画像（メイン）URI");
            sql.Append(" ,CMD_IMAGE_SIZE_MAIN AS 商品画像（メイン）サイズ");
            sql.Append(" ,CMD_IMAGE_UNIT_MAIN AS 商品画像（メイン）単位");
            sql.Append(" ,CMD_IMAGE_URI_SUB1 AS 商品画像（サブ1）URI");
            sql.Append(" ,CMD_IMAGE_SIZE_SUB1 AS 商品画像（サブ1）サイズ");
            sql.Append(" ,CMD_IMAGE_UNIT_SUB1 AS 商品画像（サブ1）単位");
            sql.Append(" ,CMD_IMAGE_URI_SUB2 AS 商品画像（サブ2）URI");
            sql.Append(" ,CMD_IMAGE_SIZE_SUB2 AS 商品画像（サブ2）サイズ");
            sql.Append(" ,CMD_IMAGE_UNIT_SUB2 AS 商品画像（サブ2）単位");
            sql.Append(" ,CMD_IMAGE_URI_NAIL AS 商品画像（サムネイル）URI");
            sql.Append(" ,CMD_IMAGE_SIZE_NAIL AS 商品画像（サムネイル）サイズ");
            sql.Append(" ,CMD_IMAGE_UNIT_NAIL AS 商品画像（サムネイル）単位");
            sql.Append(" ,RECOM_CMD_ID1 AS おすすめ商品ID1");
            sql.Append(" ,RECOM_CMD_ID2 AS おすすめ商品ID2");
            sql.Append(" ,RECOM_CMD_ID3 AS おすすめ商品ID3");
            sql.Append(" ,RECOM_FLG AS おすすめフラグ");
            sql.Append(" ,RECOM_DEGREE AS おすすめ度");
            sql.Append(" ,REVIEW_DISP AS レビュー表示");
            sql.Append(" ,OPENING_TO_PUBLIC AS 公開");
            sql.Append(" FROM     DT_ITEM");
            sql.Append(" WHERE    SITE_ID = ?");
            sql.Append(" AND      CMD_BASIC_ID IN (");
            // Builds one "?" per requested ID inside the IN list, with commas between them; three
            // items give "IN (?,?,?)".
            for (int i = 0; i < items.GetLength(0); i++)
            {
                sql.Append("?");
                if (i != (items.GetLength(0) - 1))
                {
                    sql.Append(",");
                }
            }
            sql.Append("                          )");
            sql.Append(" ORDER BY CMD_BASIC_ID");

            OleDbCommand olecmd = new OleDbCommand(sql.ToString());
            // SITE_ID is added first because its marker comes before the IN list. The item IDs
            // then follow in array order, one per marker.
            olecmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
            for (int i = 0; i < items.GetLength(0); i++)
            {
                olecmd.Parameters.Add(new OleDbParameter("CMD_BASIC_ID" + i, items[i]));
            }

            // Runs the query on a new utility instance and returns the first table, sorted by
            // CMD_BASIC_ID.
            return new AdvanceDataAcccessUtil().Search(olecmd).Tables[0];
        }
    }
}
