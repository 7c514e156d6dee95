/*
 * Reads and writes the DT_LAYOUT_FOOTER row for a site through OleDb commands that use positional
 * ? placeholders. GetLayoutFooterData runs a select by SITE_ID on its own AdvanceDataAcccessUtil,
 * copies the first row into a DtLayoutFooterData and derives IsConfig by counting null columns.
 * Update runs on the AdvanceDataAcccessUtil that the caller passes in, and uses SetMode to choose
 * which columns receive values and which are set to NULL. Parameters are added in the same order
 * as the placeholders, ending with SITE_ID.
 */
namespace SHARP.Advance.Win.UserInterface
{
    using System;
    using System.Linq;
    using System.Data.OleDb;
    using System.Data;
    using SHARP.Advance.Win.Common;

    /// <summary>
    /// P0109レイアウトFooter登録データアクセスクラスです。
    /// </summary>
    internal class DtLayoutFooterDataAccess
    {
        #region 定数変数

        /// <summary>整形区分｢固定フレーズ｣指定時の指定可能カラム数（DT_LAYOUT_FOOTERのカラム数）</summary>
        private const int MAX_COLUMN_NUMBER = 7;

        #endregion

        #region 変数

        /// <summary>アクセスユーティリティ</summary>
        private AdvanceDataAcccessUtil _adau;

        #endregion

        #region メソッド

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DtLayoutFooterDataAccess()
        {
            // Only GetLayoutFooterData uses this; Update takes its connection manager as an
            // argument.
            this._adau = new AdvanceDataAcccessUtil();
        }

        #endregion

        #region レイアウトFooter情報取得
        /// <summary>
        /// レイアウトFooter情報を取得します。
        /// </summary>
        /// <param name="siteId">連携ID</param>
        /// <returns>レイアウトFooter情報</returns>
        public DtLayoutFooterData GetLayoutFooterData(int siteId)
        {
            string strSql = string.Empty;

            // SQLの生成
            strSql += "select * from DT_LAYOUT_FOOTER ";
            strSql += " where SITE_ID = ?";

            // OleDb binds by position, not by name, so the single ? is filled from the one
            // parameter added below.
            OleDbCommand cmd = new OleDbCommand(strSql);
            cmd.Parameters.Clear();
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", siteId));

            DtLayoutFooterData ret = new DtLayoutFooterData();

            // A null DataSet raises an AdvanceException; otherwise the first row of the first
            // table is taken as the site's settings.
            DataSet ds = this._adau.Search(cmd);
            if (ds != null)
            {
                DataRow dr = ds.Tables[0].Rows[0];

                // SiteId comes from the argument, not from the row.
                ret.SiteId = siteId;
                // "0" is passed as the second argument for SET_MODE, matching the constructor's
                // default mode.
                ret.SetMode = AdvanceUtil.ConvString(dr["SET_MODE"], "0");
                ret.FooterText = AdvanceUtil.ConvString(dr["FOOTER_TEXT"]);
                ret.FontKind = AdvanceUtil.ConvString(dr["FONT_KIND"]);
                ret.SizeKind = AdvanceUtil.ConvString(dr["SIZE_KIND"]);
                ret.DispPosition = AdvanceUtil.ConvString(dr["DISP_POSITION"]);
                ret.CahrColor = AdvanceUtil.ConvString(dr["CHAR_COLOR"]);
                ret.BkColor = AdvanceUtil.ConvString(dr["BKCOLOR"]);
                ret.FreeSetContent = AdvanceUtil.ConvString(dr["FREE_SET_CONTENT"]);
                // This is derived from the row's columns by position, not from the properties just
                // set.
                ret.IsConfig = this.IsConfig(dr);
            }
            else
            {
                throw new AdvanceException("database missing. : " + this.GetType().FullName);
            }
            return ret;
        }
        #endregion

        #region レイアウトFooter情報更新
        /// <summary>
        /// レイアウトFooter情報を更新します。
        /// </summary>
        /// <param name="data">レイアウトFooter情報</param>
        /// <param name="dac">データベース接続管理クラス</param>
        public void Update(DtLayoutFooterData data, AdvanceDataAcccessUtil dac)
        {
            //レイアウト情報のSQLの生成
            string strSql = string.Empty;
            // The nine ? placeholders are filled strictly in the order the parameters are added
            // below: eight SET values, then SITE_ID.
            strSql += "update DT_LAYOUT_FOOTER set ";
            strSql += " SET_MODE = ?, ";
            strSql += " FOOTER_TEXT = ?, ";
            strSql += " FONT_KIND = ?, ";
            strSql += " SIZE_KIND = ?, ";
            strSql += " DISP_POSITION = ?, ";
            strSql += " CHAR_COLOR = ?, ";
            strSql += " BKCOLOR = ?, ";
            strSql += " FREE_SET_CONTENT = ? ";
            strSql += " where SITE_ID = ?";

            OleDbCommand cmd = new OleDbCommand(strSql);
            cmd.Parameters.Clear();

            // Mode "0" writes the six formatted fields and clears FREE_SET_CONTENT, and the else
            // branch does the reverse, so at most one group holds data after an update. For
            // example, SetMode "0" with FooterText "abc" and every other field empty stores "abc"
            // in FOOTER_TEXT and NULL in the other six columns.
            if (data.SetMode.Equals("0"))
            {
                cmd.Parameters.Add(new OleDbParameter("SET_MODE", data.SetMode));
                // Empty strings become DBNull, so an unset field is stored as NULL rather than as
                // an empty string.
                if (!data.FooterText.Equals(string.Empty))
                {
                    cmd.Parameters.Add(new OleDbParameter("FOOTER_TEXT", data.FooterText));
                }
                else
                {
                    cmd.Parameters.Add(new OleDbParameter("FOOTER_TEXT", DBNull.Value));
                }
                if (!data.FontKind.Equals(string.Empty))
                {
                    cmd.Parameters.Add(new OleDbParameter("FONT_KIND", data.FontKind));
                }
                else
                {
                    cmd.Parameters.Add(new OleDbParameter("FONT_KIND", DBNull.Value));
                }
                if (!data.SizeKind.Equals(string.Empty))
                {
                    cmd.Parameters.Add(new OleDbParameter("SIZE_KIND", data.SizeKind));
                }
                else
                {
                    cmd.Parameters.Add(new OleDbParameter("SIZE_KIND", DBNull.Value));
                }
                if (!data.DispPosition.Equals(string.Empty))
                {
                    cmd.Parameters.Add(new OleDbParameter("DISP_POSITION", data.DispPosition));
                }
                else
                {
                    cmd.Parameters.Add(new OleDbParameter("DISP_POSITION", DBNull.Value));
                }
                if (!data.CahrColor.Equals(string.Empty))
                {
                    cmd.Parameters.Add(new OleDbParameter("CHAR_COLOR", data.CahrColor));
                }
                else
                {
                    cmd.Parameters.Add(new OleDbParameter("CHAR_COLOR", DBNull.Value));
                }
                if (!data.BkColor.Equals(string.Empty))
                {
                    cmd.Parameters.Add(new OleDbParameter("BKCOLOR", data.BkColor));
                }
                else
                {
                    cmd.Parameters.Add(new OleDbParameter("BKCOLOR", DBNull.Value));
                }
                cmd.Parameters.Add(new OleDbParameter("FREE_SET_CONTENT", DBNull.Value));
            }
            else
            {
                // Any mode other than "0" keeps only FreeSetContent, and the formatted columns are
                // filled with NULL by position.
                cmd.Parameters.Add(new OleDbParameter("SET_MODE", data.SetMode));
                cmd.Parameters.Add(new OleDbParameter("FOOTER_TEXT", DBNull.Value));
                cmd.Parameters.Add(new OleDbParameter("SIZE_KIND", DBNull.Value));
                cmd.Parameters.Add(new OleDbParameter("SIZE_KIND", DBNull.Value));
                cmd.Parameters.Add(new OleDbParameter("DISP_POSITION", DBNull.Value));
                cmd.Parameters.Add(new OleDbParameter("CHAR_COLOR", DBNull.Value));
                cmd.Parameters.Add(new OleDbParameter("BKCOLOR", DBNull.Value));
                if (!data.FreeSetContent.Equals(string.Empty))
                {
                    cmd.Parameters.Add(new OleDbParameter("FREE_SET_CONTENT", data.FreeSetContent));
                }
                else
                {
                    cmd.Parameters.Add(new OleDbParameter("FREE_SET_CONTENT", DBNull.Value));
                }

            }
            // SITE_ID goes last to match the placeholder in the WHERE clause.
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", data.SiteId));

            // 更新
            dac.Update(cmd);
        }
        #endregion

        /// <summary>
        /// レイアウトFooterマスタのデータをチェックし、
        /// 3～9列目(インデックス2～8)の各項目がNULLの数が7：false 7以外true
        /// </summary>
        private bool IsConfig(DataRow dr)
        {
            object o = null;
            int nullCount = 0;
            // Checks row columns 2 through 8 by index, which is MAX_COLUMN_NUMBER (7) columns, so
            // the result depends on the table's column order.
            for (int i = 2; i <= MAX_COLUMN_NUMBER + 1; i++)
            {
                // A value counts as unset when AdvanceUtil.ConvDBNullToNull returns null for it.
                o = AdvanceUtil.ConvDBNullToNull(dr[i]);
                if (o == null)
                {
                    nullCount++;
                }
            }

            // Only seven unset columns give false; for example, six nulls and one set value give a
            // nullCount of 6 and return true.
            if (nullCount == MAX_COLUMN_NUMBER)
            {
                return false;
            }
            else
            {
                return true;
            }

        }

        #endregion
    }
}
