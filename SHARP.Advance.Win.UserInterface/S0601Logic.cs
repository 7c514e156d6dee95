/*
 * Sits between the S0601 screen and S0601DataAccess for the DT_SITE record. GetSiteData returns
 * the first table of the fetched DataSet, and GetSiteDataTable builds an empty table whose
 * thirteen string columns match the names SaveDtSite reads from row 0. SaveSiteData hands a filled
 * table and the caller's helper to the UPDATE.
 */
using System;
using System.Data;
using SHARP.Advance.Win.Common;
using System.Windows;
using System.Windows.Forms;

namespace SHARP.Advance.Win.UserInterface
{
    class S0601Logic
    {
        /// <summary>
        ///  DTサイトテーブルを取得
        /// </summary>
        public static DataTable GetSiteData()
        {
            DataSet ds = S0601DataAccess.GetDtSite();
            return ds.Tables[0];
        }

        /// <summary>
        /// サイトテーブルと同じ列を持つ空のテーブルを作成
        /// </summary>
        public static DataTable GetSiteDataTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("TITLE", typeof(string));
            dt.Columns.Add("OUTLINE_SITE", typeof(string));
            dt.Columns.Add("KEYWORD1", typeof(string));
            dt.Columns.Add("KEYWORD2", typeof(string));
            dt.Columns.Add("KEYWORD3", typeof(string));
            dt.Columns.Add("KEYWORD4", typeof(string));
            dt.Columns.Add("KEYWORD5", typeof(string));
            dt.Columns.Add("KEYWORD6", typeof(string));
            dt.Columns.Add("KEYWORD7", typeof(string));
            dt.Columns.Add("KEYWORD8", typeof(string));
            dt.Columns.Add("KEYWORD9", typeof(string));
            dt.Columns.Add("KEYWORD10", typeof(string));
            dt.Columns.Add("HEADER_ADDITION", typeof(string));
            return dt;
        }

        public static void SaveSiteData(DataTable siteDataTable, AdvanceDataAcccessUtil dac)
        {
            S0601DataAccess.SaveDtSite(siteDataTable, dac);
        }

        private static DataTable SetDbNull(DataTable dt)
        {
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    // DBNull.ToString returns an empty string, so both DBNull cells and "" cells
                    // end up as DBNull.Value; the table is changed in place and the same instance
                    // is returned.
                    if (string.IsNullOrEmpty(dt.Rows[j][i].ToString())) dt.Rows[j][i] = DBNull.Value;
                }
            }
            return dt;
        }

    }
}
