/*
 * Builds and runs the item search queries behind P0004 against an OLE DB source, and looks up
 * delivery types for the current site. SearchDtItem reads one condition row and turns each filled
 * column into a WHERE clause. It collects the positional parameters for those clauses in the same
 * order as their ? markers, and binds the three site IDs ahead of them. Columns holding DBNull add
 * nothing, so an untouched row returns every item of the site. Both methods pass the finished
 * OleDbCommand to AdvanceDataAcccessUtil.Search and return its DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Text;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
	/// <summary>
	/// データアクセスクラス
	/// </summary>
	public class P0004DataAccess
	{
        /// <summary>
        /// Returns delivery type IDs and names for AdvanceProperties.SiteId, ordered by ID;
        /// P0004Logic.GetDeliveryType takes the first table of this DataSet and puts a blank row on
        /// top.
        /// </summary>
        public static DataSet GetDtCarriageType()
        {

            // SQLの作成
            string strSQL = "SELECT    DELI_TYPE_ID, DELI_TYPE_NAME " +
                            "FROM     DT_CARRIAGE_TYPE " +
                            "WHERE    SITE_ID = ? ";
            strSQL += "ORDER BY DELI_TYPE_ID";
            AdvanceDataAcccessUtil util = new AdvanceDataAcccessUtil();
            //DBアクセッサ生成

            OleDbCommand odCmd = new System.Data.OleDb.OleDbCommand(strSQL);
            // OLE DB text commands bind ? markers by position, not by name, so this one parameter
            // fills the single marker in the WHERE clause.
            odCmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
            // 検索
            return util.Search(odCmd);
        }

        /// <summary>
        /// 商品情報を検索する
        /// </summary>
        public static DataSet SearchDtItem(DataRow drCondition, P0004.SERACH_MODE searchMode)
        {
            // AND条件を論理配列にする
            string[] textAnd = Convert.ToString(drCondition["CONDITION_AND"]).Replace("　", " ").Trim().Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
            // OR条件を論理配列にする
            string[] textOr = Convert.ToString(drCondition["CONDITION_OR"]).Replace("　", " ").Trim().Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
            // NOT条件を論理配列にする
            string[] textNot = Convert.ToString(drCondition["CONDITION_NOT"]).Replace("　", " ").Trim().Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
            // 条件のパラメータ（SQL中の出現順）
            List<OleDbParameter> conditionParams = new List<OleDbParameter>();
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT");

            // ITEM and ITEM_EDIT select two literal 0 columns ahead of five item columns, seven in
            // all; the other three modes select nine columns, including explanation and image
            // URIs. The column layout of the result therefore depends on the mode.
            switch (searchMode)
            {
                case P0004.SERACH_MODE.ITEM:
                case P0004.SERACH_MODE.ITEM_EDIT:
                    sb.Append(" 0,");
                    sb.Append(" 0,");
                    sb.Append(" CMD_BASIC_ID,");
                    sb.Append(" NAME_ARTICLES,");
                    sb.Append(" CMD_CATEGORY_NAME,");
                    sb.Append(" PRODUCT_GRP_NAME,");
                    sb.Append(" CMD_INSERT_DAY");
                    break;

                case P0004.SERACH_MODE.ITEM_INQUIRY:
                case P0004.SERACH_MODE.ITEM_SALE:
                case P0004.SERACH_MODE.ITEM_PICKUP:
                    sb.Append(" CMD_BASIC_ID,");
                    sb.Append(" NAME_ARTICLES,");
                    sb.Append(" CMD_CATEGORY_NAME,");
                    sb.Append(" PRODUCT_GRP_NAME,");
                    sb.Append(" EXPLANATION,");
                    sb.Append(" CMD_FINDING,");
                    sb.Append(" CMD_INSERT_DAY,");
                    sb.Append(" CMD_IMAGE_URI_MAIN,");
                    sb.Append(" CMD_IMAGE_URI_NAIL");
                    break;
            }

            // Access SQL needs the first join in parentheses when two INNER JOINs are chained; an
            // item only appears if it has a matching group row and a matching category row.
            sb.Append(" FROM (DT_ITEM INNER JOIN DT_ITEM_GROUP    ON DT_ITEM.PRODUCT_GRP_ID  = DT_ITEM_GROUP.PRODUCT_GRP_ID)");
            sb.Append("               INNER JOIN DT_ITEM_CATEGORY ON DT_ITEM.CMD_CATEGORY_ID = DT_ITEM_CATEGORY.CMD_CATEGORY_ID");


            // These three ? markers are always the first in the statement, which is why the three
            // site ID parameters are added before conditionParams at the end; all three tables are
            // limited to the same site.
            sb.Append(" WHERE DT_ITEM.SITE_ID = ?");
            sb.Append(" AND   DT_ITEM_GROUP.SITE_ID = ?");
            sb.Append(" AND   DT_ITEM_CATEGORY.SITE_ID = ?");



            //キーワード検索AND
            for (int i = 0; i < textAnd.Length; i++)
            {
                // The leading AND is written once, before the first word, and the words are then
                // chained with AND; for ["a","b"] this gives " AND INSTR(CMD_KEYWORD, ?) > 0 AND
                // INSTR(CMD_KEYWORD, ?) > 0". INSTR returns the position of the word in
                // CMD_KEYWORD, or 0 when it is absent, so > 0 means "contains".
                if (i == 0)
                {
                    sb.Append(" AND");
                }

                sb.Append(" INSTR(CMD_KEYWORD, ?) > 0");
                // Each parameter is added right after its ? is appended, which keeps
                // conditionParams in marker order; the parameter names are only labels.
                conditionParams.Add(new OleDbParameter("KEYWORD_AND" + i, textAnd[i]));

                if (i != textAnd.Length - 1)
                {
                    sb.Append(" AND");
                }
            }

            //キーワード検索OR
            for (int i = 0; i < textOr.Length; i++)
            {
                // The OR words are wrapped in parentheses so that together they form one term of
                // the AND chain: ["a","b"] gives " AND ( INSTR(CMD_KEYWORD, ?) > 0 OR
                // INSTR(CMD_KEYWORD, ?) > 0)".
                if (i == 0)
                {
                    sb.Append(" AND (");
                }

                sb.Append(" INSTR(CMD_KEYWORD, ?) > 0");
                conditionParams.Add(new OleDbParameter("KEYWORD_OR" + i, textOr[i]));

                if (i != textOr.Length - 1)
                {
                    sb.Append(" OR");
                }
                else if (i == textOr.Length - 1)
                {
                    // The closing parenthesis follows the last word, so a single OR word still
                    // gives a balanced " AND ( INSTR(CMD_KEYWORD, ?) > 0)".
                    sb.Append(")");
                }
            }

            //キーワード検索NOT
            for (int i = 0; i < textNot.Length; i++)
            {
                if (i == 0)
                {
                    sb.Append(" AND");
                }

                // "= 0" keeps only items whose keyword text does not contain the word; when there
                // are several NOT words, all of them must be absent.
                sb.Append(" INSTR(CMD_KEYWORD, ?) = 0");
                conditionParams.Add(new OleDbParameter("KEYWORD_NOT" + i, textNot[i]));

                if (i != textNot.Length - 1)
                {
                    sb.Append(" AND");
                }
            }
            // 商品ID
            if (drCondition["ID_FROM"] != DBNull.Value && drCondition["ID_TO"] != DBNull.Value)
            {
                // CLNG turns the stored ID into a number and CDBL converts the parameter string,
                // so IDs are compared as numbers: with bounds 9 to 10, ID "10" matches even though
                // it sorts before "9" as text. BETWEEN includes both ends, a single bound uses >=
                // or <=, and no bound adds nothing.
                sb.Append(" AND CLNG(CMD_BASIC_ID) BETWEEN CDBL(?) AND CDBL(?)");
                conditionParams.Add(new OleDbParameter("ID_FROM", Convert.ToString(drCondition["ID_FROM"])));
                conditionParams.Add(new OleDbParameter("ID_TO", Convert.ToString(drCondition["ID_TO"])));
            }
            else if (drCondition["ID_FROM"] != DBNull.Value && drCondition["ID_TO"] == DBNull.Value)
            {
                sb.Append(" AND CLNG(CMD_BASIC_ID) >= CDBL(?)");
                conditionParams.Add(new OleDbParameter("ID_FROM", Convert.ToString(drCondition["ID_FROM"])));
            }
            else if (drCondition["ID_FROM"] == DBNull.Value && drCondition["ID_TO"] != DBNull.Value)
            {
                sb.Append(" AND CLNG(CMD_BASIC_ID) <= CDBL(?)");
                conditionParams.Add(new OleDbParameter("ID_TO", Convert.ToString(drCondition["ID_TO"])));
            }

            // 登録日
            if (drCondition["REGDAY_FROM"] != DBNull.Value && drCondition["REGDAY_TO"] != DBNull.Value)
            {
                // Registration dates arrive as strings and are converted by CDATE inside the
                // query, not in C#; both bounds are inclusive.
                sb.Append(" AND CMD_INSERT_DAY BETWEEN CDATE(?) AND CDATE(?)");
                conditionParams.Add(new OleDbParameter("REGDAY_FROM", Convert.ToString(drCondition["REGDAY_FROM"])));
                conditionParams.Add(new OleDbParameter("REGDAY_TO", Convert.ToString(drCondition["REGDAY_TO"])));
            }
            else if (drCondition["REGDAY_FROM"] != DBNull.Value && drCondition["REGDAY_TO"] == DBNull.Value)
            {
                sb.Append(" AND CMD_INSERT_DAY >= CDATE(?)");
                conditionParams.Add(new OleDbParameter("REGDAY_FROM", Convert.ToString(drCondition["REGDAY_FROM"])));
            }
            else if (drCondition["REGDAY_FROM"] == DBNull.Value && drCondition["REGDAY_TO"] != DBNull.Value)
            {
                sb.Append(" AND CMD_INSERT_DAY <= CDATE(?)");
                conditionParams.Add(new OleDbParameter("REGDAY_TO", Convert.ToString(drCondition["REGDAY_TO"])));
            }

            // 業態
            if (drCondition["CATE_FROM"] != DBNull.Value && drCondition["CATE_TO"] != DBNull.Value)
            {
                // From here on, the category, group, price, stock, flag, delivery and maximum
                // quantity values are written into the SQL text itself instead of as ? parameters.
                // They therefore add no entries to conditionParams and do not shift the binding
                // order of later markers.
                sb.Append(" AND DT_ITEM.CMD_CATEGORY_ID BETWEEN " + Convert.ToString(drCondition["CATE_FROM"]) + " AND " + Convert.ToString(drCondition["CATE_TO"]));
            }
            else if (drCondition["CATE_FROM"] != DBNull.Value && drCondition["CATE_TO"] == DBNull.Value)
            {
                sb.Append(" AND DT_ITEM.CMD_CATEGORY_ID >= " + Convert.ToString(drCondition["CATE_FROM"]));
            }
            else if (drCondition["CATE_FROM"] == DBNull.Value && drCondition["CATE_TO"] != DBNull.Value)
            {
                sb.Append(" AND DT_ITEM.CMD_CATEGORY_ID <= " + Convert.ToString(drCondition["CATE_TO"]));
            }

            // グループ
            if (drCondition["GROUP_FROM"] != DBNull.Value && drCondition["GROUP_TO"] != DBNull.Value)
            {
                sb.Append(" AND DT_ITEM.PRODUCT_GRP_ID BETWEEN " + Convert.ToString(drCondition["GROUP_FROM"]) + " AND " + Convert.ToString(drCondition["GROUP_TO"]));
            }
            else if (drCondition["GROUP_FROM"] != DBNull.Value && drCondition["GROUP_TO"] == DBNull.Value)
            {
                sb.Append(" AND DT_ITEM.PRODUCT_GRP_ID >= " + Convert.ToString(drCondition["GROUP_FROM"]));
            }
            else if (drCondition["GROUP_FROM"] == DBNull.Value && drCondition["GROUP_TO"] != DBNull.Value)
            {
                sb.Append(" AND DT_ITEM.PRODUCT_GRP_ID <= " + Convert.ToString(drCondition["GROUP_TO"]));
            }

            // 価格
            if (drCondition["PRICE_FROM"] != DBNull.Value && drCondition["PRICE_TO"] != DBNull.Value)
            {
                sb.Append(" AND PRICE BETWEEN " + Convert.ToString(drCondition["PRICE_FROM"]) + " AND " + Convert.ToString(drCondition["PRICE_TO"]));
            }
            else if (drCondition["PRICE_FROM"] != DBNull.Value && drCondition["PRICE_TO"] == DBNull.Value)
            {
                sb.Append(" AND PRICE >= " + Convert.ToString(drCondition["PRICE_FROM"]));
            }
            else if (drCondition["PRICE_FROM"] == DBNull.Value && drCondition["PRICE_TO"] != DBNull.Value)
            {
                sb.Append(" AND PRICE <= " + Convert.ToString(drCondition["PRICE_TO"]));
            }

            // 在庫一括設定
            if (drCondition["STOCK"] != DBNull.Value)
            {
                // Bool columns are written by Convert.ToString as True or False, e.g. " AND
                // STOCK_SETTING_FLG = True".
                sb.Append(" AND STOCK_SETTING_FLG = " + Convert.ToString(drCondition["STOCK"]));
            }

            // 在庫総数
            if (drCondition["STOCK_FROM"] != DBNull.Value && drCondition["STOCK_TO"] != DBNull.Value)
            {
                sb.Append(" AND STOCK_TOTAL BETWEEN " + Convert.ToString(drCondition["STOCK_FROM"]) + " AND " + Convert.ToString(drCondition["STOCK_TO"]));
            }
            else if (drCondition["STOCK_FROM"] != DBNull.Value && drCondition["STOCK_TO"] == DBNull.Value)
            {
                sb.Append(" AND STOCK_TOTAL >= " + Convert.ToString(drCondition["STOCK_FROM"]));
            }
            else if (drCondition["STOCK_FROM"] == DBNull.Value && drCondition["STOCK_TO"] != DBNull.Value)
            {
                sb.Append(" AND STOCK_TOTAL <= " + Convert.ToString(drCondition["STOCK_TO"]));
            }

            // 在庫切れ表示
            if (drCondition["SOLD_OUT"] != DBNull.Value)
            {
                sb.Append(" AND PROCESS_OUT_STOCK = " + Convert.ToString(drCondition["SOLD_OUT"]));
            }

            // 配送方法
            if (drCondition["DELI_TYPE"] != DBNull.Value)
            {
                sb.Append(" AND DELI_TYPE_ID = " + Convert.ToString(drCondition["DELI_TYPE"]));
            }

            // 特別価格表示
            if (drCondition["SPECIAL"] != DBNull.Value)
            {
                sb.Append(" AND SP_PRICE_FLAG = " + Convert.ToString(drCondition["SPECIAL"]));
            }

            // 特別価格金額
            if (drCondition["SPECIAL_FROM"] != DBNull.Value && drCondition["SPECIAL_TO"] != DBNull.Value)
            {
                sb.Append(" AND MONEY_SP_PRICE BETWEEN " + Convert.ToString(drCondition["SPECIAL_FROM"]) + " AND " + Convert.ToString(drCondition["SPECIAL_TO"]));
            }
            else if (drCondition["SPECIAL_FROM"] != DBNull.Value && drCondition["SPECIAL_TO"] == DBNull.Value)
            {
                sb.Append(" AND MONEY_SP_PRICE >= " + Convert.ToString(drCondition["SPECIAL_FROM"]));
            }
            else if (drCondition["SPECIAL_FROM"] == DBNull.Value && drCondition["SPECIAL_TO"] != DBNull.Value)
            {
                sb.Append(" AND MONEY_SP_PRICE <= " + Convert.ToString(drCondition["SPECIAL_TO"]));
            }

            // 最大制限個数
            if (drCondition["MAX_FROM"] != DBNull.Value && drCondition["MAX_TO"] != DBNull.Value)
            {
                sb.Append(" AND MAX_ORDER_RECEIPTS BETWEEN " + Convert.ToString(drCondition["MAX_FROM"]) + " AND " + Convert.ToString(drCondition["MAX_TO"]));
            }
            else if (drCondition["MAX_FROM"] != DBNull.Value && drCondition["MAX_TO"] == DBNull.Value)
            {
                sb.Append(" AND MAX_ORDER_RECEIPTS >= " + Convert.ToString(drCondition["MAX_FROM"]));
            }
            else if (drCondition["MAX_FROM"] == DBNull.Value && drCondition["MAX_TO"] != DBNull.Value)
            {
                sb.Append(" AND MAX_ORDER_RECEIPTS <= " + Convert.ToString(drCondition["MAX_TO"]));
            }

            // 新着商品
            if (drCondition["NEW"] != DBNull.Value)
            {
                sb.Append(" AND NEW_ARRIVED_FLG = " + Convert.ToString(drCondition["NEW"]));
            }

            // 販売期間
            if (drCondition["SALE_FROM"] != DBNull.Value && drCondition["SALE_TO"] != DBNull.Value)
            {
                // The sale period is not a single BETWEEN: the start bound filters SALES_BEGINNING
                // and the end bound filters SALES_TERM. With both bounds given, an item matches
                // only if its whole sale period lies inside the range; a range of days 1 to 30
                // keeps an item sold on days 5 to 20 but not one sold on days 5 to 35.
                sb.Append(" AND SALES_BEGINNING >= CDATE(?)");
                conditionParams.Add(new OleDbParameter("SALE_FROM", Convert.ToString(drCondition["SALE_FROM"])));
                sb.Append(" AND SALES_TERM <= CDATE(?)");
                conditionParams.Add(new OleDbParameter("SALE_TO", Convert.ToString(drCondition["SALE_TO"])));
            }
            else if (drCondition["SALE_FROM"] != DBNull.Value && drCondition["SALE_TO"] == DBNull.Value)
            {
                sb.Append(" AND SALES_BEGINNING >= CDATE(?)");
                conditionParams.Add(new OleDbParameter("SALE_FROM", Convert.ToString(drCondition["SALE_FROM"])));
            }
            else if (drCondition["SALE_FROM"] == DBNull.Value && drCondition["SALE_TO"] != DBNull.Value)
            {
                sb.Append(" AND SALES_TERM <= CDATE(?)");
                conditionParams.Add(new OleDbParameter("SALE_TO", Convert.ToString(drCondition["SALE_TO"])));
            }

            // 商品配信期間
            if (drCondition["PUB_FROM"] != DBNull.Value && drCondition["PUB_TO"] != DBNull.Value)
            {
                // The distribution period follows the same rule on PUBLISHING_BEGINNING and
                // PUBLISHING_END: the whole period must lie inside the given range.
                sb.Append(" AND PUBLISHING_BEGINNING >= CDATE(?)");
                conditionParams.Add(new OleDbParameter("PUB_FROM", Convert.ToString(drCondition["PUB_FROM"])));
                sb.Append(" AND PUBLISHING_END <= CDATE(?)");
                conditionParams.Add(new OleDbParameter("PUB_TO", Convert.ToString(drCondition["PUB_TO"])));
            }
            else if (drCondition["PUB_FROM"] != DBNull.Value && drCondition["PUB_TO"] == DBNull.Value)
            {
                sb.Append(" AND PUBLISHING_BEGINNING >= CDATE(?)");
                conditionParams.Add(new OleDbParameter("PUB_FROM", Convert.ToString(drCondition["PUB_FROM"])));
            }
            else if (drCondition["PUB_FROM"] == DBNull.Value && drCondition["PUB_TO"] != DBNull.Value)
            {
                sb.Append(" AND PUBLISHING_END <= CDATE(?)");
                conditionParams.Add(new OleDbParameter("PUB_TO", Convert.ToString(drCondition["PUB_TO"])));
            }

            // レビュー表示
            if (drCondition["REVIEW"] != DBNull.Value)
            {
                sb.Append(" AND REVIEW_DISP = " + Convert.ToString(drCondition["REVIEW"]));
            }

            // フロント公開
            if (drCondition["OPEN"] != DBNull.Value)
            {
                sb.Append(" AND OPENING_TO_PUBLIC = " + Convert.ToString(drCondition["OPEN"]));
            }
            
            sb.Append(" ORDER BY CMD_BASIC_ID");

            AdvanceDataAcccessUtil util = new AdvanceDataAcccessUtil();
            //DBアクセッサ生成
            //SQLからDataSetを作成して返す
            OleDbCommand odCmd = new System.Data.OleDb.OleDbCommand(sb.ToString());
            // Parameter order must mirror the SQL. The three site IDs fill the markers at the head
            // of the WHERE clause, then conditionParams fills the keyword, ID, registration, sale
            // and publishing markers in the order they were appended. Any new ? must get its
            // parameter at the matching position.
            odCmd.Parameters.Add(new OleDbParameter("SITE_ID1", AdvanceProperties.SiteId));
            odCmd.Parameters.Add(new OleDbParameter("SITE_ID2", AdvanceProperties.SiteId));
            odCmd.Parameters.Add(new OleDbParameter("SITE_ID3", AdvanceProperties.SiteId));
            odCmd.Parameters.AddRange(conditionParams.ToArray());
            return util.Search(odCmd);
        }
	}
}
