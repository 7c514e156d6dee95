/*
 * Builds parameterised OleDb SQL for one page of a site: reads of the layout pattern, the page's
 * item list and the page-level display and mail settings, plus writes that replace the item list
 * and update those settings. Read methods each create their own AdvanceDataAcccessUtil and return
 * its Search result as a DataSet. Write methods run through a utility passed in by the caller, so
 * a delete and several inserts can go through one object. Every statement uses positional ?
 * markers, so parameters must be added in the order the markers appear; the names given to Add are
 * labels only.
 */
using System;

using SHARP.Advance.Win.Common;
using System.Data.OleDb;
using System.Data;

namespace SHARP.Advance.Win.UserInterface
{
    public class S0206DataAccess
    {
        #region 共通列名定数

        /// <summary>
        /// サイトIDの列名です
        /// </summary>
        public const string COLUMN_SITE_ID = "SITE_ID";

        #endregion

        #region 共通列の型定数

        /// <summary>
        /// サイトIDの列の型です
        /// </summary>
        public const OleDbType TYPE_SITE_ID = OleDbType.Integer;

        #endregion

        /// <summary>
        ///　レイアウトパターン情報を取得するメソッド
        /// </summary>
        public DataSet SelectLayoutPattern(int site_id)
        {
            // Joins DT_LAYOUT to DT_LAYOUT_PATTERN on LAYOUT_PATTERN_ID, so a site whose layout
            // row points at no pattern yields an empty result rather than a row of nulls.
            string sql =
                " SELECT "
                 + " P.HEADER_DISP_KBN, "
                 + " P.H_MENU_AREA_DISP_KBN, "
                 + " P.MAIN_IMAGE_DISP_KBN, "
                 + " P.L_MENU1_DISP_KBN, "
                 + " P.L_MENU2_DISP_KBN, "
                 + " P.MAIN_ARTICLE_DISP_KBN, "
                 + " P.FTTA_DISP_KBN, "
                 + " P.H_MENU_POSI_KBN "
                 + " FROM "
                 + " DT_LAYOUT L, "
                 + " DT_LAYOUT_PATTERN P "
                 + " WHERE L.LAYOUT_PATTERN_ID = P.LAYOUT_PATTERN_ID "
                 + " AND L.SITE_ID = ? ";

            // A fresh utility is made for each read, and nothing is shared with the utility a
            // caller uses for writes.
            AdvanceDataAcccessUtil daoFacade = new AdvanceDataAcccessUtil();
            OleDbCommand cmd = new OleDbCommand(sql);
            // The single ? marker takes the site id; COLUMN_SITE_ID and TYPE_SITE_ID only name and
            // type the parameter.
            cmd.Parameters.Add(
                    COLUMN_SITE_ID,
                    TYPE_SITE_ID
                ).Value = site_id;
            

            return daoFacade.Search(cmd);
        }


        /// <summary>
        /// Lists the items placed on one page with their name, images and explanation, ordered by
        /// MAIN_ARTICLE_DISP, which SetPartsItemInfo numbers 1, 2, 3 in control order.
        /// </summary>
        public DataSet SelectPartsItemInfo(int site_id, int page_id)
        {
            // The inner join on both SITE_ID and CMD_BASIC_ID drops any part whose item has no
            // DT_ITEM row for the same site, so the list can be shorter than the stored part rows.
            string sql =
                " SELECT "
                 + " P.PARTS_ID, "
                 + " P.CMD_BASIC_ID, "
                 + " P.MAIN_ARTICLE_DISP, "
                 + " I.NAME_ARTICLES, "
                 + " I.CMD_IMAGE_URI_MAIN, "
                 + " I.CMD_IMAGE_URI_NAIL, "
                 + " I.EXPLANATION "
                 + " FROM "
                 + " DT_PARTS_ITEM_INQUIRY P, "
                 + " DT_ITEM I "
                 + " WHERE P.SITE_ID = I.SITE_ID "
                 + " AND P.CMD_BASIC_ID = I.CMD_BASIC_ID "
                 + " AND P.SITE_ID = ? "
                 + " AND P.PAGE_ID = ? "
                 + " ORDER BY "
                 + " MAIN_ARTICLE_DISP ASC ";

            AdvanceDataAcccessUtil daoFacade = new AdvanceDataAcccessUtil();
            OleDbCommand cmd = new OleDbCommand(sql);
            cmd.Parameters.Add(
                    COLUMN_SITE_ID,
                    TYPE_SITE_ID
                ).Value = site_id;
            // Added after the site id because the second ? is the page id; swapping the two Add
            // calls would match the site id against PAGE_ID and the page id against SITE_ID.
            cmd.Parameters.Add(
                "PAGE_ID",
                OleDbType.Integer
                ).Value = page_id;

            return daoFacade.Search(cmd);
        }


        /// <summary>
        /// Returns a DataSet whose PARTS_ID column holds the highest part id on the page; as an
        /// aggregate without GROUP BY, it gives one row with NULL when nothing matches rather than
        /// no row.
        /// </summary>
        public DataSet SelectMaxPartsItemId(int site_id, int page_id)
        {
            // Uses the same join as SelectPartsItemInfo, so only parts that have a matching item
            // are taken into the maximum.
            string sql =
                " SELECT "
                 + " MAX( P.PARTS_ID ) PARTS_ID "
                 + " FROM "
                 + " DT_PARTS_ITEM_INQUIRY P, "
                 + " DT_ITEM I "
                 + " WHERE P.SITE_ID = I.SITE_ID "
                 + " AND P.CMD_BASIC_ID = I.CMD_BASIC_ID "
                 + " AND P.SITE_ID = ? "
                 + " AND P.PAGE_ID = ? ";

            AdvanceDataAcccessUtil daoFacade = new AdvanceDataAcccessUtil();
            OleDbCommand cmd = new OleDbCommand(sql);
            cmd.Parameters.Add(
                    COLUMN_SITE_ID,
                    TYPE_SITE_ID
                ).Value = site_id;
            cmd.Parameters.Add(
                "PAGE_ID",
                OleDbType.Integer
                ).Value = page_id;

            return daoFacade.Search(cmd);
        }

        /// <summary>
        /// Reads the page-level settings for one site and page; GetPageItemSaleInfo turns the first
        /// row into an S0206PageItemInquiry.
        /// </summary>
        public DataSet SelectPageItemSaleInfo(int site_id, int page_id)
        {
            // These are the columns S0206PageItemInquiry.SetData reads by name, so dropping one
            // here makes that DataRow indexer throw.
            string sql =
                " SELECT "
                 + " PAGE_BGCOLOR, "
                 + " PAGE_BACKGROUND_FILE, "
                 + " COM_NUM_PAGE, "
                 + " CMD_ITEM_FRM_THICK, "
                 + " CMD_ITEM_FRM_CLR, "
                 + " BKCOLOR_BRAND_NAME, "
                 + " BKCOLOR_CMD_ITEM_FRM, "
                 + " PAGE_TURNING_NEXT, "
                 + " PAGE_TURNING_LAST, "
                 + " RECIEVE_MAIL, "
                 + " MAIL_SUBJECT, "
                 + " MAIL_HEADER, "
                 + " MAIL_FOOTER, "
                 + " COMMENT1 "
                 + " FROM "
                 + " DT_PAGE_ITEM_INQUIRY "
                 + " WHERE SITE_ID = ? "
                 + " AND PAGE_ID = ? ";

            AdvanceDataAcccessUtil daoFacade = new AdvanceDataAcccessUtil();
            OleDbCommand cmd = new OleDbCommand(sql);
            cmd.Parameters.Add(
                COLUMN_SITE_ID,
                OleDbType.Integer
                ).Value = site_id;
            cmd.Parameters.Add(
                                "PAGE_ID",
                OleDbType.Integer
                ).Value = page_id;

            return daoFacade.Search(cmd);
        }

        // ---------------------------------------------------------------
        // レコードの追加・更新系メソッド
        // ---------------------------------------------------------------
        /// <summary>
        /// パーツ情報を追加する
        /// </summary>
        /// <param name="dac">データアクセス</param>
        /// <param name="parts">パーツアイテム情報</param>
        /// <returns>1件追加できた場合true</returns>
        public Boolean InsertPartsItemInfo(AdvanceDataAcccessUtil dac, S0206PartsItemInquiry parts)
        {
            // Inserts one part row; the five markers take site, part id, page, item id and display
            // order, in that order.
            string SQL =
             " INSERT INTO "
              + " DT_PARTS_ITEM_INQUIRY "
              + " ( "
              + " SITE_ID, "
              + " PARTS_ID, "
              + " PAGE_ID, "
              + " CMD_BASIC_ID, "
              + " MAIN_ARTICLE_DISP "
              + " ) "
              + " VALUES "
              + " ( "
              + " ?, ?, ?, ?, ? "
              + " ) ";

            OleDbCommand cmd = new OleDbCommand(SQL);
            cmd.Parameters.Add(
                                COLUMN_SITE_ID,
                                OleDbType.Integer
                                ).Value = parts.SiteId;
            cmd.Parameters.Add(
                                "PARTS_ID",
                                OleDbType.Integer
                                ).Value = parts.PartsId;
            cmd.Parameters.Add(
                                "PAGE_ID",
                                OleDbType.Integer
                                ).Value = parts.PageId;
            // The item id is sent as Char, while the other four values are Integer.
            cmd.Parameters.Add(
                                "CMD_BASIC_ID",
                                OleDbType.Char
                                ).Value = parts.CmdBasicId;
            cmd.Parameters.Add(
                                "MAIN_ARTICLE_DISP",
                                OleDbType.Integer
                                ).Value = parts.MainArticleDisp;

            // Only a count of exactly 1 returns true: 0 gives false, and so does 2.
            int count = 0;
            count = dac.Update(cmd);

            if (1 < count || count <= 0)
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// Overwrites the fourteen settings columns of one page row. Values come from item, while
        /// the key comes from site_id and page_id, so item.SiteId and item.PageId play no part.
        /// </summary>
        public Boolean UpdatePageItemSaleInfo(
            AdvanceDataAcccessUtil dac,
            int site_id,
            int page_id,
            S0206PageItemInquiry item)
        {
            string SQL =
                " UPDATE "
                 + " DT_PAGE_ITEM_INQUIRY "
                 + " SET "
                 + " PAGE_BGCOLOR = ? , "
                 + " PAGE_BACKGROUND_FILE = ? , "
                 + " COM_NUM_PAGE = ? , "
                 + " CMD_ITEM_FRM_THICK = ? , "
                 + " CMD_ITEM_FRM_CLR = ? , "
                 + " BKCOLOR_BRAND_NAME = ? , "
                 + " BKCOLOR_CMD_ITEM_FRM = ? , "
                 + " PAGE_TURNING_NEXT = ? , "
                 + " PAGE_TURNING_LAST = ?, "
                 + " RECIEVE_MAIL = ?, "
                 + " MAIL_SUBJECT = ?, "
                 + " MAIL_HEADER = ?, "
                 + " MAIL_FOOTER = ?, "
                 + " COMMENT1 = ? "
                 + " WHERE SITE_ID = ? "
                 + " AND PAGE_ID = ? ";

            OleDbCommand cmd = new OleDbCommand(SQL);
            // Parameters follow the SET list from top to bottom and then the two WHERE keys,
            // matching the sixteen markers by position.
            cmd.Parameters.Add(
                    "PAGE_BGCOLOR",
                    OleDbType.Char
                ).Value = item.PageBgColor;
            cmd.Parameters.Add(
                "PAGE_BACKGROUND_FILE",
                OleDbType.VarChar
                ).Value = item.PageBackgroundFile;
            cmd.Parameters.Add(
                    "COM_NUM_PAGE",
                    OleDbType.Integer
                ).Value = item.ComNumPage;
            cmd.Parameters.Add(
                                    "CMD_ITEM_FRM_THICK",
                    OleDbType.Integer
                ).Value = item.CmdItemFrmThick;
            // An empty colour string is stored as NULL instead of as an empty Char value; the two
            // background colours below follow the same rule, while the text fields are sent as
            // given.
            if (item.CmdItemFrmClr == string.Empty)
            {
                cmd.Parameters.Add(
                                "CMD_ITEM_FRM_CLR",
                    OleDbType.Char
                ).Value = DBNull.Value;
            }
            else
            {
                cmd.Parameters.Add(
                                "CMD_ITEM_FRM_CLR",
                    OleDbType.Char
                ).Value = item.CmdItemFrmClr;
            }
            if (item.BkcolorBrandName == string.Empty)
            {
                cmd.Parameters.Add(
                                "BKCOLOR_BRAND_NAME",
                    OleDbType.Char
                ).Value = DBNull.Value;
            }
            else
            {
                cmd.Parameters.Add(
                                "BKCOLOR_BRAND_NAME",
                    OleDbType.Char
                ).Value = item.BkcolorBrandName;
            }
            if (item.BkcolorCmdItemFrm == string.Empty)
            {
                cmd.Parameters.Add(
                                "BKCOLOR_CMD_ITEM_FRM",
                    OleDbType.Char
                ).Value = DBNull.Value;
            }
            else
            {
                cmd.Parameters.Add(
                                "BKCOLOR_CMD_ITEM_FRM",
                    OleDbType.Char
                ).Value = item.BkcolorCmdItemFrm;
            }
            cmd.Parameters.Add(
                                "PAGE_TURNING_NEXT",
                OleDbType.VarChar
                ).Value = item.PageTurningNext;
            cmd.Parameters.Add(
                                "PAGE_TURNING_LAST",
                OleDbType.VarChar
                ).Value = item.PageTurningLast;
            cmd.Parameters.Add(
                                "RECIEVE_MAIL",
                OleDbType.VarChar
                ).Value = item.RecieveMail;
            cmd.Parameters.Add(
                                "MAIL_SUBJECT",
                OleDbType.VarChar
                ).Value = item.MailSubject;
            cmd.Parameters.Add(
                                "MAIL_HEADER",
                OleDbType.VarChar
                ).Value = item.MailHeader;
            cmd.Parameters.Add(
                                "MAIL_FOOTER",
                OleDbType.VarChar
                ).Value = item.MailFooter;
            cmd.Parameters.Add(
                                "COMMENT1",
                OleDbType.VarChar
                ).Value = item.Comment1;
            // The key parameters come last because the WHERE markers follow all the SET markers.
            cmd.Parameters.Add(
                    COLUMN_SITE_ID,
                    OleDbType.Integer
                ).Value = site_id;
            cmd.Parameters.Add(
                    "PAGE_ID",
                    OleDbType.Integer
                ).Value = page_id;

            int count = 0;
            count = dac.Update(cmd);

            // Only one updated row counts as success, so a page with no settings row returns false
            // and no row is created.
            if (count <= 0 || 1 < count)
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// Removes every part row of the page, so SetPartsItemInfo can write the list again
        /// numbered from 1.
        /// </summary>
        public Boolean DeleteAllPartsItemInfo(AdvanceDataAcccessUtil dac, int site_id, int page_id)
        {
            string SQL =
             " DELETE FROM "
              + " DT_PARTS_ITEM_INQUIRY "
              + " WHERE SITE_ID = ? "
              + " AND PAGE_ID = ? ";

            OleDbCommand cmd = new OleDbCommand(SQL);
            cmd.Parameters.Add(
                                COLUMN_SITE_ID,
                                OleDbType.Integer
                ).Value = site_id;
            cmd.Parameters.Add(
                                                "PAGE_ID",
                                OleDbType.Integer
                ).Value = page_id;

            int count = 0;
            count = dac.Update(cmd);

            // Returns true whatever count was, so a page that had no parts is not reported as a
            // failure.
            return true;

        }
    }
}
