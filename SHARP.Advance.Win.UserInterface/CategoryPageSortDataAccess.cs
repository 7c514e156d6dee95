/*
 * Database access for reordering pages. GetDtPage reads every page of the current site
 * (AdvanceProperties.SiteId) in tree-address order, and UpdateDtPageToSort writes back one page's
 * tree address, opening flag and attestation flag. Both use the AdvanceDataAcccessUtil the caller
 * passes in rather than creating one, so the caller decides which connection and transaction they
 * run on.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    public class CategoryPageSortDataAccess
    {
        /// <summary>
        /// プライマリ内のページを取得
        /// </summary>
        /// <param name="dac"><see cref="AdvanceDataAcccessUtil"/></param>
        /// <returns>プライマリ内のページ</returns>
        public DataSet GetDtPage(AdvanceDataAcccessUtil dac)
        {
            // ページ取得用SQL文の作成
            String sql =
                "SELECT " +
                "   PAGE_ID, PAGE_NAME, PAGE_KIND, TREE_ADDR, OPENING_FLG, ATTESTATION_FLG " +
                "FROM " +
                "    DT_PAGE " +
                "WHERE " +
                "   SITE_ID = ? " +
                "ORDER BY TREE_ADDR ASC";

            // TREE_ADDR values built by CategoryPageSortLogic are zero-padded nine-digit strings,
            // so ascending text order follows the tree: "001000000" sorts before "001001000" and
            // "002000000".
            OleDbCommand cmd = new OleDbCommand(sql);
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));

            return dac.Search(cmd);

        }

        /// <summary>
        /// プライマリのページを更新
        /// </summary>
        /// <param name="dac"></param>
        /// <param name="page"></param>
        public void UpdateDtPageToSort(AdvanceDataAcccessUtil dac, DtPageSortData page)
        {
            // ページ更新用SQL文の作成
            StringBuilder sb = new StringBuilder();
            sb.Append("UPDATE DT_PAGE ");
            sb.Append("SET ");
            sb.Append("  TREE_ADDR   = ? , ");
            sb.Append("   OPENING_FLG = ? , ");
            sb.Append("   ATTESTATION_FLG = ? ");
            sb.Append("WHERE ");
            sb.Append("SITE_ID = ? ");
            sb.Append("AND ");
            sb.Append("  PAGE_ID = ? ");
            string sql =  sb.ToString();

            // Placeholders are positional in OleDb, so parameters are added in SET order and then
            // WHERE order; SITE_ID keeps the update inside the current site.
            OleDbCommand cmd = new OleDbCommand(sql);
            cmd.Parameters.Add(new OleDbParameter("TREE_ADDR", page.TreeAddress));
            cmd.Parameters.Add(new OleDbParameter("OPENING_FLG", page.OpeningFlg));
            cmd.Parameters.Add(new OleDbParameter("ATTESTATION_FLG", page.AttestationFlg));
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
            cmd.Parameters.Add(new OleDbParameter("PAGE_ID", page.PageId));

            // The affected-row count is not checked, so an unknown PAGE_ID updates nothing and
            // raises no error.
            dac.Update(cmd);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CategoryPageSortDataAccess()
        {
        }

    }
}
