/*
 * Writes one imported product to DT_ITEM for the current site: it updates the row with the same
 * site and product ID, or inserts a new row when no row matched. COLUMNS supplies both the SQL
 * column list and the order of the values, which the S0302 logic builds from the CSV.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 商品データの取り込み（S0302）のデータアクセス
    /// </summary>
    internal class S0302DataAccess
    {
        /// <summary>
        /// CSV の2列目からの列（書き出し DtItemDataAccess.GetCsvDataTable の順。1列目はサイトID）
        /// </summary>
        public static readonly string[] COLUMNS = {
            "CMD_BASIC_ID", "CMD_INSERT_DAY", "CMD_CATEGORY_ID", "PRODUCT_GRP_ID", "NAME_ARTICLES", "NAME_KANA",
            "CMD_FINDING", "EXPLANATION", "CMD_KEYWORD", "PRICE", "VARI_DISP", "VARI_H_NAME", "VARI_H_CLM1",
            "VARI_H_CLM2", "VARI_H_CLM3", "VARI_H_CLM4", "VARI_H_CLM5", "VARI_H_CLM6", "VARI_H_CLM7", "VARI_H_CLM8",
            "VARI_H_CLM9", "VARI_H_CLM10", "VARI_V_NAME", "VARI_V_CLM1", "VARI_V_CLM2", "VARI_V_CLM3", "VARI_V_CLM4",
            "VARI_V_CLM5", "VARI_V_CLM6", "VARI_V_CLM7", "VARI_V_CLM8", "VARI_V_CLM9", "VARI_V_CLM10",
            "STOCK_SETTING_FLG", "STOCK_AMOUNT_DISP", "STOCK_TOTAL", "STOCK_NUMBER_ALERT", "PROCESS_OUT_STOCK",
            "COMMENT_OUT_STOCK", "NEW_ARRIVED_FLG", "DELI_TYPE_ID", "SP_PRICE_FLAG", "MONEY_SP_PRICE",
            "MAX_ORDER_RECEIPTS", "SALES_BEGINNING", "SALES_TERM", "PUBLISHING_BEGINNING", "PUBLISHING_END",
            "ARBITRARY_ITEM1", "ARBITRARY_ITEM2", "ARBITRARY_ITEM3", "ARBITRARY_ITEM4", "ARBITRARY_ITEM5",
            "ARBITRARY_ITEM6", "ARBITRARY_ITEM7", "ARBITRARY_ITEM8", "CMD_IMAGE_URI_MAIN", "CMD_IMAGE_SIZE_MAIN",
            "CMD_IMAGE_UNIT_MAIN", "CMD_IMAGE_URI_SUB1", "CMD_IMAGE_SIZE_SUB1", "CMD_IMAGE_UNIT_SUB1",
            "CMD_IMAGE_URI_SUB2", "CMD_IMAGE_SIZE_SUB2", "CMD_IMAGE_UNIT_SUB2", "CMD_IMAGE_URI_NAIL",
            "CMD_IMAGE_SIZE_NAIL", "CMD_IMAGE_UNIT_NAIL", "RECOM_CMD_ID1", "RECOM_CMD_ID2", "RECOM_CMD_ID3", "RECOM_FLG",
            "RECOM_DEGREE", "REVIEW_DISP", "OPENING_TO_PUBLIC" };

        /// <summary>
        /// 商品を書き込む（同じ商品IDの商品があれば更新、なければ登録）
        /// </summary>
        /// <param name="values">COLUMNS の順の値（0 が商品ID）</param>
        public static void SaveDtItem(object[] values, AdvanceDataAcccessUtil dac)
        {
            // With COLUMNS of A and B this builds "UPDATE DT_ITEM SET A = ?, B = ? WHERE SITE_ID =
            // ? AND CMD_BASIC_ID = ?"; the product ID column is set to its own value.
            OleDbCommand cmd = new OleDbCommand("UPDATE DT_ITEM SET " + string.Join(" = ?, ", COLUMNS) + " = ? WHERE SITE_ID = ? AND CMD_BASIC_ID = ?");
            // OleDb binds ? placeholders by position, so values must be in COLUMNS order and of
            // the same length, followed by the site and product ID parameters.
            cmd.Parameters.AddRange(values.Select(value => new OleDbParameter("VALUE", value)).ToArray());
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
            cmd.Parameters.Add(new OleDbParameter("CMD_BASIC_ID", values[0]));
            // A count above zero means a row existed and was updated; otherwise the product is new
            // and is inserted.
            if (dac.Update(cmd) > 0)
            {
                return;
            }

            // SITE_ID comes first in both the column list and the parameters, followed by one ?
            // for each COLUMNS entry.
            cmd = new OleDbCommand("INSERT INTO DT_ITEM (SITE_ID, " + string.Join(", ", COLUMNS) + ") VALUES (?, " + string.Join(", ", Enumerable.Repeat("?", COLUMNS.Length)) + ")");
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceUtil.ConvInt(AdvanceProperties.SiteId)));
            cmd.Parameters.AddRange(values.Select(value => new OleDbParameter("VALUE", value)).ToArray());
            dac.Update(cmd);
        }
    }
}
