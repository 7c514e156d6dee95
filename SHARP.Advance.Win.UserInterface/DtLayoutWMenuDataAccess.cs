/*
 * Reads and writes one site's menu layout settings in DT_LAYOUT_WMENU and lists that site's pages
 * as choices for the menu links, all through OLE DB commands with "?" placeholders. GetPageInfo
 * builds the page list. GetLayoutWMenuData loads the settings row into a DtLayoutWMenuData and
 * derives IsConfig from it. Update writes the object back. When reading and writing, -999 stands
 * for no page link and an empty string is stored as NULL. SET_MODE "0" keeps the color and five
 * links and clears the free content, while any other mode keeps only the free content.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Data.OleDb;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
	/// <summary>
	/// ゙レイアウト画面(Menu)_データアクセスクラス
	/// </summary>
    internal class DtLayoutWMenuDataAccess
    {
        /// <summary>
        /// 改行の最大列数
        /// </summary>
        private const int MAX_COLUMN_NUMBER = 7;

        /// <summary>
        /// データアクセス
        /// </summary>
        private AdvanceDataAcccessUtil _adau;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DtLayoutWMenuDataAccess()
        {
            // Both read methods search through this instance, while Update runs on the data access
            // object the caller passes in.
            this._adau = new AdvanceDataAcccessUtil();
        }

        /// <summary>
        /// Page情報データを取得
        /// </summary>
        /// <param name="siteId"></param>
        /// <returns>ページ情報</returns>
        public ArrayList GetPageInfo(int siteId)
        {
            string sqlSentence = string.Empty;
            // Only pages of the site whose PAGE_KIND is not 0 and whose OPENING_FLG is true are
            // offered, ordered by TREE_ADDR.
            sqlSentence += "select PAGE_ID, PAGE_NAME from DT_PAGE ";
            sqlSentence += " where SITE_ID = ? ";
            sqlSentence += " and PAGE_KIND <> 0";
            sqlSentence += " and OPENING_FLG = TRUE ";
            sqlSentence += " order by TREE_ADDR";

            OleDbCommand cmd = new OleDbCommand(sqlSentence);
            cmd.Parameters.Clear();
            // OLE DB binds "?" placeholders by position, not by parameter name, so the order of
            // Add calls is what matters.
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", siteId));

            DataSet ds = this._adau.Search(cmd);

            // A null result gives an empty list.
            if (ds != null)
            {
                DataTable dt = ds.Tables[0];
                ArrayList al = new ArrayList();

                // When the site has no matching pages the list stays empty, without the blank
                // entry, so callers get zero items rather than one.
                if (dt.Rows.Count != 0)
                {
                    // This first entry is the empty choice, so a link can be left unselected. Its
                    // id is -999, the "no link" value P0104 skips and Update stores as NULL.
                    DtPageData blank = new DtPageData();
                    blank.Id = -999;
                    al.Add(blank);

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DtPageData data = new DtPageData();
                        data.Id = AdvanceUtil.ConvInt(dt.Rows[i]["PAGE_ID"]);
                        data.Name = AdvanceUtil.ConvString(dt.Rows[i]["PAGE_NAME"]);

                        al.Add(data);
                    }
                }
                return al;
            }
            else
            {
                //戻り値なし
                return new ArrayList();
            }
        }

        /// <summary>
        /// レイアウト画面(Menu)情報データを取得
        /// </summary>
        /// <param name="siteId"></param>
        /// <returns>レイアウト画面(Menu)データクラス</returns>
        public DtLayoutWMenuData GetLayoutWMenuData(int siteId)
        {
            string sqlSentence = string.Empty;
            sqlSentence += "select * from DT_LAYOUT_WMENU ";
            // select * is used, so the column positions IsConfig relies on follow the table's own
            // column order.
            sqlSentence += " where SITE_ID = ?";

            OleDbCommand cmd = new OleDbCommand(sqlSentence);
            cmd.Parameters.Clear();
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", siteId));

            DtLayoutWMenuData DtLayoutWMenuData = new DtLayoutWMenuData();

            DataSet ds = this._adau.Search(cmd);
            if (ds != null)
            {
                // At least one row for the site is required; with none, Rows[0] throws, and if
                // there are several only the first is read.
                DataRow dr = ds.Tables[0].Rows[0];

                DtLayoutWMenuData.SiteId = siteId;
                DtLayoutWMenuData.SetMode = AdvanceUtil.ConvString(dr["SET_MODE"],"0");
                DtLayoutWMenuData.BkColor = AdvanceUtil.ConvString(dr["BKCOLOR"]);
                // The -999 given for each link column is the same no-link value that Update turns
                // back into NULL.
                DtLayoutWMenuData.PageLinkAhead1 = AdvanceUtil.ConvInt(dr["PAGE_LINK_AHEAD1"],-999);
                DtLayoutWMenuData.PageLinkAhead2 = AdvanceUtil.ConvInt(dr["PAGE_LINK_AHEAD2"],-999);
                DtLayoutWMenuData.PageLinkAhead3 = AdvanceUtil.ConvInt(dr["PAGE_LINK_AHEAD3"],-999);
                DtLayoutWMenuData.PageLinkAhead4 = AdvanceUtil.ConvInt(dr["PAGE_LINK_AHEAD4"],-999);
                DtLayoutWMenuData.PageLinkAhead5 = AdvanceUtil.ConvInt(dr["PAGE_LINK_AHEAD5"],-999);
                DtLayoutWMenuData.FreeSetContent = AdvanceUtil.ConvString(dr["FREE_SET_CONTENT"]);
                // The row is passed as is, because IsConfig reads its columns by index rather than
                // by name.
                DtLayoutWMenuData.IsConfig = this.IsConfig(dr);
            }
            else
            {
                // A null search result is treated as a missing settings table and raised as an
                // AdvanceException naming this class.
                throw new AdvanceException("database missing. : " + this.GetType().FullName);
            }

            return DtLayoutWMenuData;
		}

        /// <summary>
        /// レイアウト画面(Menu)情報データを更新
        /// </summary>
        /// <param name="data">レイアウト画面(Menu)データ</param>
        public void Update(DtLayoutWMenuData data, AdvanceDataAcccessUtil dac)
        {
            //サイトテーブルの更新
            string sqlSentence = string.Empty;
            // Both branches below add exactly nine parameters, in the placeholder order: SET_MODE,
            // BKCOLOR, the five links, FREE_SET_CONTENT, then SITE_ID.
            sqlSentence += "update DT_LAYOUT_WMENU set ";
            sqlSentence += " SET_MODE = ?, ";
            sqlSentence += " BKCOLOR = ?, ";
            sqlSentence += " PAGE_LINK_AHEAD1 = ?, ";
            sqlSentence += " PAGE_LINK_AHEAD2 = ?, ";
            sqlSentence += " PAGE_LINK_AHEAD3 = ?, ";
            sqlSentence += " PAGE_LINK_AHEAD4 = ?, ";
            sqlSentence += " PAGE_LINK_AHEAD5 = ?, ";
            sqlSentence += " FREE_SET_CONTENT = ? ";
            sqlSentence += " where SITE_ID = ?";

            OleDbCommand cmd = new OleDbCommand(sqlSentence);
            cmd.Parameters.Clear();

            if (data.SetMode.Equals("0"))
            {
                cmd.Parameters.Add(new OleDbParameter("SET_MODE", data.SetMode));

                // An empty color is stored as NULL rather than as an empty string.
                if (!data.BkColor.Equals(string.Empty))
                {
                    cmd.Parameters.Add(new OleDbParameter("BKCOLOR", data.BkColor));
                }
                else
                {
                    cmd.Parameters.Add(new OleDbParameter("BKCOLOR", System.DBNull.Value));
                }

                // Each link is stored as given unless it is -999. For example, 12 is written as
                // 12, while -999 is written as NULL.
                if (data.PageLinkAhead1 != -999)
                {
                    cmd.Parameters.Add(new OleDbParameter("PAGE_LINK_AHEAD1", data.PageLinkAhead1));
                }
                else
                {
                    cmd.Parameters.Add(new OleDbParameter("PAGE_LINK_AHEAD1", System.DBNull.Value));
                }

                if (data.PageLinkAhead2 != -999)
                {
                    cmd.Parameters.Add(new OleDbParameter("PAGE_LINK_AHEAD2", data.PageLinkAhead2));
                }
                else
                {
                    cmd.Parameters.Add(new OleDbParameter("PAGE_LINK_AHEAD2", System.DBNull.Value));
                }

                if (data.PageLinkAhead3 != -999)
                {
                    cmd.Parameters.Add(new OleDbParameter("PAGE_LINK_AHEAD3", data.PageLinkAhead3));
                }
                else
                {
                    cmd.Parameters.Add(new OleDbParameter("PAGE_LINK_AHEAD3", System.DBNull.Value));
                }

                if (data.PageLinkAhead4 != -999)
                {
                    cmd.Parameters.Add(new OleDbParameter("PAGE_LINK_AHEAD4", data.PageLinkAhead4));
                }
                else
                {
                    cmd.Parameters.Add(new OleDbParameter("PAGE_LINK_AHEAD4", System.DBNull.Value));
                }

                if (data.PageLinkAhead5 != -999)
                {
                    cmd.Parameters.Add(new OleDbParameter("PAGE_LINK_AHEAD5", data.PageLinkAhead5));
                }
                else
                {
                    cmd.Parameters.Add(new OleDbParameter("PAGE_LINK_AHEAD5", System.DBNull.Value));
                }

                // In mode "0" any earlier free content is cleared.
                cmd.Parameters.Add(new OleDbParameter("FREE_SET_CONTENT", System.DBNull.Value));
            }
            else
            {
                // In any mode other than "0" the color and all five links are cleared, so
                // switching modes discards them, and only the free content is kept, with an empty
                // string stored as NULL.
                cmd.Parameters.Add(new OleDbParameter("SET_MODE", data.SetMode));
                cmd.Parameters.Add(new OleDbParameter("BKCOLOR", System.DBNull.Value));
                cmd.Parameters.Add(new OleDbParameter("PAGE_LINK_AHEAD1", System.DBNull.Value));
                cmd.Parameters.Add(new OleDbParameter("PAGE_LINK_AHEAD2", System.DBNull.Value));
                cmd.Parameters.Add(new OleDbParameter("PAGE_LINK_AHEAD3", System.DBNull.Value));
                cmd.Parameters.Add(new OleDbParameter("PAGE_LINK_AHEAD4", System.DBNull.Value));
                cmd.Parameters.Add(new OleDbParameter("PAGE_LINK_AHEAD5", System.DBNull.Value));

                if (!data.FreeSetContent.Equals(string.Empty))
                {
                    cmd.Parameters.Add(new OleDbParameter("FREE_SET_CONTENT", data.FreeSetContent));
                }
                else
                {
                    cmd.Parameters.Add(new OleDbParameter("FREE_SET_CONTENT", System.DBNull.Value));
                }
            }

            // SITE_ID comes last because it fills the placeholder in the where clause.
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", data.SiteId));

            // The statement runs on dac, not on _adau.
            dac.Update(cmd);
        }

        /// <summary>
        /// 設定済みかどうかを判定
        /// </summary>
        /// <param name="dr">DataRow</param>
        /// <returns>いずれかの項目が入力済みならtrue</returns>
        private bool IsConfig(DataRow dr)
        {
            object item = null;
            int blankCount = 0;

            // Indices 2 through 8 cover seven columns of the row.
            for (int i = 2; i < 9; i++)
            {
                item = AdvanceUtil.ConvDBNullToNull(dr[i]);
                // Every column that comes back as null counts as blank.
                if (item == null)
                {
                    blankCount++;
                }
            }

            // False only when all seven are blank. For example, six blanks and one set column give
            // blankCount 6, which returns true.
            if (blankCount == MAX_COLUMN_NUMBER)
            {

                return false;
            }
            else
            {

                return true;
            }
        }
    }
}
