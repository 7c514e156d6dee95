/*
 * Database side of the inquiry page: reads and writes the DT_PAGE_INQUIRY settings row and the
 * DT_PARTS_INQUIRY rows for AdvanceProperties.SiteId and PageId. PAGE_COLUMNS drives both the
 * SELECT and the UPDATE of the settings, so a single list sets the column order. Reads go through
 * Search, which uses a fresh access object. Saves take the caller's AdvanceDataAcccessUtil and so
 * share its transaction. AddPageKey binds SITE_ID and then PAGE_ID with the types declared on
 * P0203PartsInquiry, and because OLE DB matches ? by position, each statement's placeholders are
 * laid out to take the keys at the point where they are added.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 申し込みページ（S0203）の業務論理クラス
    /// </summary>
    /// <remarks>
    /// 開いているサイト・ページ（AdvanceProperties.SiteId、PageId）の DT_PAGE_INQUIRY と DT_PARTS_INQUIRY を読み書きする。
    /// </remarks>
    public class S0203Logic
    {
        /// <summary>
        /// 申し込みページ設定の列名（DT_PAGE_INQUIRY、この順で保存する）
        /// </summary>
        public static readonly string[] PAGE_COLUMNS = { "BKCOLOR", "BKGRND_IMG_PATH", "RECIEVE_MAIL", "MAIL_SUBJECT", "MAIL_HEADER", "MAIL_FOOTER" };

        /// <summary>
        /// 申し込みページの設定を取得する
        /// </summary>
        public static DataTable GetPageInquiryData()
        {
            // Columns come back in PAGE_COLUMNS order, and S0203 reads them by name.
            return Search(" SELECT " + string.Join(", ", PAGE_COLUMNS) + " FROM DT_PAGE_INQUIRY WHERE SITE_ID = ? AND PAGE_ID = ? ", true);
        }

        /// <summary>
        /// ページに置いた問い合わせパーツを表示順に取得する
        /// </summary>
        public static List<P0203PartsInquiry> GetPartsInquiryData()
        {
            List<P0203PartsInquiry> list = new List<P0203PartsInquiry>();
            DataTable dt = Search(" SELECT * FROM DT_PARTS_INQUIRY WHERE SITE_ID = ? AND PAGE_ID = ? ORDER BY MAIN_ARTICLE_DISP ", true);
            foreach (DataRow row in dt.Rows)
            {
                P0203PartsInquiry parts = new P0203PartsInquiry();
                // SetData fills the part from the row, and then PartsId and ItemName are set again
                // directly from the row.
                parts.SetData(row);
                parts.PartsId = AdvanceUtil.ConvInt(row[P0203PartsInquiry.COLUMN_PARTS_ID]);
                parts.ItemName = AdvanceUtil.ConvString(row[P0203PartsInquiry.COLUMN_ITEM_NAME]);
                list.Add(parts);
            }
            return list;
        }

        /// <summary>
        /// 申し込みページの設定を更新する（空文字は NULL）
        /// </summary>
        /// <param name="values">PAGE_COLUMNS の順の値</param>
        public static void SavePageInquiryData(string[] values, AdvanceDataAcccessUtil dac)
        {
            // Joining with " = ?, " and appending " = ?" gives "BKCOLOR = ?, BKGRND_IMG_PATH = ?,
            // ..., MAIL_FOOTER = ?", one placeholder per column, followed by the two key
            // placeholders.
            OleDbCommand cmd = new OleDbCommand(" UPDATE DT_PAGE_INQUIRY SET " + string.Join(" = ?, ", PAGE_COLUMNS) + " = ? WHERE SITE_ID = ? AND PAGE_ID = ? ");
            for (int i = 0; i < PAGE_COLUMNS.Length; i++)
            {
                // values needs at least PAGE_COLUMNS.Length entries in the same order; null or
                // empty becomes NULL, and every value is bound as VarChar.
                cmd.Parameters.Add(PAGE_COLUMNS[i], OleDbType.VarChar).Value = string.IsNullOrEmpty(values[i]) ? (object)DBNull.Value : values[i];
            }
            AddPageKey(cmd, true);
            dac.Update(cmd);
        }

        /// <summary>
        /// ページに置いた問い合わせパーツを、渡したパーツ（表示順）で置き換える
        /// </summary>
        /// <remarks>
        /// ページの行を消してから、表示順（1から）とページIDを付けて追加する。IDの無い（0の）パーツには
        /// サイトの最大値の次のIDを振る。ストックのパーツ（ページIDの無い行）には触れない。
        /// </remarks>
        public static void SavePartsInquiryData(List<P0203PartsInquiry> partsList, AdvanceDataAcccessUtil dac)
        {
            // The maximum is taken across the whole site, over every page and the stock, and is
            // read through Search's own access object before the delete; with no rows MAX yields
            // NULL and the fallback 0 applies, so the first new ID is 1.
            int maxPartsId = AdvanceUtil.ConvInt(Search(" SELECT MAX(PARTS_ID) FROM DT_PARTS_INQUIRY WHERE SITE_ID = ? ", false).Rows[0][0], 0);

            OleDbCommand delete = new OleDbCommand(" DELETE FROM DT_PARTS_INQUIRY WHERE SITE_ID = ? AND PAGE_ID = ? ");
            AddPageKey(delete, true);
            // Only this page's rows are removed, which also drops parts that are no longer in the
            // list.
            dac.Update(delete);

            for (int i = 0; i < partsList.Count; i++)
            {
                P0203PartsInquiry parts = partsList[i];
                // Example: with a maximum of 7, IDs [3, 0, 0] become [3, 8, 9] with
                // MAIN_ARTICLE_DISP 1, 2, 3; the new IDs are written into the list's objects,
                // which S0203 then copies back to its cards.
                if (parts.PartsId <= 0)
                {
                    parts.PartsId = ++maxPartsId;
                }
                // Parts placed on the page are stored with PARTS_STOCK_DISP 0.
                parts.PartsStockDisp = 0;
                parts.MainArticleDisp = i + 1;
                OleDbCommand cmd = new OleDbCommand(" INSERT INTO DT_PARTS_INQUIRY (SITE_ID, PAGE_ID, PARTS_ID, PARTS_STOCK_DISP, MAIN_ARTICLE_DISP, ITEM_NAME, ICON_PATH, "
                                                  + " INPUT_TYPE, NUM_CHAR, NUMBER_LINES, CHOICES, INDISPENSABLE_FLG, OPENING_FLG) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ");
                // SITE_ID and PAGE_ID fill the first two placeholders, and the parameters below
                // follow the INSERT column list in order.
                AddPageKey(cmd, true);
                cmd.Parameters.Add(P0203PartsInquiry.COLUMN_PARTS_ID, P0203PartsInquiry.TYPE_PARTS_ID).Value = parts.PartsId;
                cmd.Parameters.Add(P0203PartsInquiry.COLUMN_PARTS_STOCK_DISP, P0203PartsInquiry.TYPE_PARTS_STOCK_DISP).Value = parts.PartsStockDisp;
                cmd.Parameters.Add(P0203PartsInquiry.COLUMN_MAIN_ARTICLE_DISP, P0203PartsInquiry.TYPE_MAIN_ARTICLE_DISP).Value = parts.MainArticleDisp;
                cmd.Parameters.Add(P0203PartsInquiry.COLUMN_ITEM_NAME, P0203PartsInquiry.TYPE_ITEM_NAME).Value = parts.ItemName;
                cmd.Parameters.Add(P0203PartsInquiry.COLUMN_ICON_PATH, P0203PartsInquiry.TYPE_ICON_PATH).Value = parts.IconPath;
                cmd.Parameters.Add(P0203PartsInquiry.COLUMN_INPUT_TYPE, P0203PartsInquiry.TYPE_INPUT_TYPE).Value = parts.InputType;
                // 未設定（-1）は NULL
                cmd.Parameters.Add(P0203PartsInquiry.COLUMN_NUM_CHAR, P0203PartsInquiry.TYPE_NUM_CHAR).Value = parts.NumChar < 0 ? (object)DBNull.Value : parts.NumChar;
                cmd.Parameters.Add(P0203PartsInquiry.COLUMN_NUMBER_LINES, P0203PartsInquiry.TYPE_NUMBER_LINES).Value = parts.NumberLines < 0 ? (object)DBNull.Value : parts.NumberLines;
                cmd.Parameters.Add(P0203PartsInquiry.COLUMN_CHOICES, P0203PartsInquiry.TYPE_CHOICES).Value = parts.Choices;
                cmd.Parameters.Add(P0203PartsInquiry.COLUMN_INDISPENSABLE_FLG, P0203PartsInquiry.TYPE_INDISPENSABLE_FLG).Value = parts.IndispensableFlg;
                cmd.Parameters.Add(P0203PartsInquiry.COLUMN_OPENING_FLG, P0203PartsInquiry.TYPE_OPENING_FLG).Value = parts.OpeningFlg;
                dac.Update(cmd);
            }
        }

        /// <summary>
        /// サイトID（とページID）で検索し、1つ目のテーブルを返す
        /// </summary>
        private static DataTable Search(string sql, bool withPage)
        {
            OleDbCommand cmd = new OleDbCommand(sql);
            AddPageKey(cmd, withPage);
            return new AdvanceDataAcccessUtil().Search(cmd).Tables[0];
        }

        /// <summary>
        /// サイトID（とページID）のパラメータをこの順に加える
        /// </summary>
        private static void AddPageKey(OleDbCommand cmd, bool withPage)
        {
            cmd.Parameters.Add(P0203PartsInquiry.COLUMN_SITE_ID, P0203PartsInquiry.TYPE_SITE_ID).Value = AdvanceUtil.ConvInt(AdvanceProperties.SiteId);
            if (withPage)
            {
                cmd.Parameters.Add(P0203PartsInquiry.COLUMN_PAGE_ID, P0203PartsInquiry.TYPE_PAGE_ID).Value = AdvanceUtil.ConvInt(AdvanceProperties.PageId);
            }
        }
    }
}
