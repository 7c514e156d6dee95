/*
 * Reads and writes the DT_MODULE_PROFILE row of one site and module, and supplies the list of
 * pages for the linked-page combo box. A sentinel, NONE_CONFIG_ID labelled 設定しない, stands for no
 * linked page: it heads the page list, is passed to ConvInt when PAGE_ID is read, and is turned
 * into a NULL column by Update. Queries run through this instance's own AdvanceDataAcccessUtil,
 * while Update runs its command on the utility passed in, so it joins whatever transaction the
 * caller has begun. All SQL uses OleDb positional ? placeholders, so parameters must be added in
 * the same order as the placeholders.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    ///------------------------------------------------------------
    /// <class name="DtModuleProfileDataAccess"
    ///     summary="DT_MODULE_PROFILEのデータアクセスクラス">
    /// </class>
    ///------------------------------------------------------------
    class DtModuleProfileDataAccess
    {
        #region 定数

        /// <summary>
        /// 2147483647 is int.MaxValue, which matches the default PageId of DtModuleProfileData; a
        /// real page with this ID would be saved as NULL, so real PAGE_ID values must stay below
        /// it.
        /// </summary>
        private const int NONE_CONFIG_ID = 2147483647;
        private const string NONE_CONFIG_NAME = "設定しない";

        #endregion

        #region フィールド

        private AdvanceDataAcccessUtil _adau;
        private DtPageData _noneConfig;                             // 「設定しない」のリスト構造体

        /// <summary>
        /// The constructor builds this list with _noneConfig at index 0; GetCompanyPageList adds
        /// query rows after it and returns this same list object.
        /// </summary>
        private ArrayList _companyPageList;                  // 会社概要ぺージリスト
        #endregion

        #region コンストラクタ

        ///------------------------------------------------------------
        /// <constructor name="DtModuleProfileDataAccess">
        ///     <summary>
        ///     コンストラクタ。
        ///     初期化処理はここに記載してください。
        ///	    </summary>
        /// </constructor>
        ///------------------------------------------------------------
        public DtModuleProfileDataAccess()
        {
            this._adau = new AdvanceDataAcccessUtil();

            // 「設定しない」
            this._noneConfig = new DtPageData();
            _noneConfig.Id = NONE_CONFIG_ID;
            _noneConfig.Name = NONE_CONFIG_NAME;

            this._companyPageList = new ArrayList();
            _companyPageList.Add(_noneConfig);
        }
        #endregion
        
        #region 会社概要ページリストの取得(GetCompanyPageList)

        ///------------------------------------------------------------
        /// <Method name="GetCompanyPageList">
        ///     <summary>会社概要ページリストの取得</summary>
        ///     <param name="siteId"></param>
        ///     <returns></returns>
        /// </Method>
        ///------------------------------------------------------------
        public ArrayList GetCompanyPageList(int siteId)
        {
            // SQLの組み立て
            string sql = string.Empty;

            // Lists only this site's pages of the PAGE_KIND bound below, ordered by TREE_ADDR, so
            // the combo box shows them in tree order after the sentinel.
            sql += "select PAGE_ID, PAGE_NAME from DT_PAGE"
                + " where SITE_ID = ?"
                + " and PAGE_KIND = ?"
                + " order by TREE_ADDR";

            OleDbCommand comm = new OleDbCommand(sql);

            // パラメータを設定
            comm.Parameters.Clear();
            // The parameter names are only labels, because OleDb binds by position; SITE_ID must
            // be added before PAGE_KIND to match the placeholder order.
            comm.Parameters.Add(new OleDbParameter("SITE_ID", siteId));
            comm.Parameters.Add(new OleDbParameter("PAGE_KIND", (object)3));    // 会社概要ページ

            DataSet ds = _adau.Search(comm);

            // A null DataSet returns the list with only what it already holds, which is at least
            // the sentinel, so the combo box always has an item at index 0.
            if (ds != null)
            {
                // UIオブジェクトに表示を行います。
                DataTable dt = ds.Tables[0];
                for (int intIndex = 0; intIndex < dt.Rows.Count; intIndex++)
                {
                    DtPageData data = new DtPageData();
                    data.Id = AdvanceUtil.ConvInt(dt.Rows[intIndex]["PAGE_ID"]);
                    data.Name = AdvanceUtil.ConvString(dt.Rows[intIndex]["PAGE_NAME"]);
                    _companyPageList.Add(data);
                }
                return _companyPageList;
            }
            else
            {
                return _companyPageList;
            }
        }
        #endregion

        #region モジュールデータの取得(GetModuleData)

        ///------------------------------------------------------------
        /// <Method name="GetModuleData">
        ///     <summary>モジュールの取得</summary>
        ///     <param name="dmpd">DtModuleProfileData</param>
        ///     <returns>プロフィールモジュールの設定値</returns>
        /// </Method>
        ///------------------------------------------------------------
        public DtModuleProfileData GetModuleData(DtModuleProfileData dmpd)
        {
            string sql = string.Empty;

            // CHAR_COLOR and BKCOLOR map to ForeColor and BackColor; the column names differ from
            // the property names here and in Update.
            sql += "select FONT_KIND, SIZE_KIND, CHAR_COLOR, BKCOLOR, IMAGE_SETTING, PAGE_ID, VIEW_COMMENT";
            sql += " from DT_MODULE_PROFILE ";
            sql += " where SITE_ID = ? and MODULE_ID = ?";

            // SQLを生成
            OleDbCommand comm = new OleDbCommand(sql);

            // パラメータを設定
            comm.Parameters.Clear();
            comm.Parameters.Add(new OleDbParameter("SITE_ID", dmpd.SiteId));
            comm.Parameters.Add(new OleDbParameter("MODULE_ID", dmpd.ModuleId));
            
            // データセットを取得
            DataSet ds = _adau.Search(comm);

            // データセットが存在した場合
            if (ds != null)
            {
                // Only the first row is read; the SITE_ID and MODULE_ID pair is expected to select
                // a single row.
                DataRow row = ds.Tables[0].Rows[0];
                dmpd.FontKind = AdvanceUtil.ConvString(row["FONT_KIND"]);
                dmpd.SizeKind = AdvanceUtil.ConvString(row["SIZE_KIND"]);
                dmpd.ForeColor = AdvanceUtil.ConvString(row["CHAR_COLOR"]);
                dmpd.BackColor = AdvanceUtil.ConvString(row["BKCOLOR"]);
                dmpd.ImageSetting = AdvanceUtil.ConvString(row["IMAGE_SETTING"]);
                // NONE_CONFIG_ID is given as ConvInt's second argument, the same value that
                // identifies the 設定しない entry of the page list.
                dmpd.PageId = AdvanceUtil.ConvInt(row["PAGE_ID"], NONE_CONFIG_ID);
                dmpd.ViewComment = AdvanceUtil.ConvString(row["VIEW_COMMENT"]);
                return dmpd;
            }
            else
            {
                // A null DataSet is treated as a missing row and raised as AdvanceException;
                // P0117_Load catches it and shows the unknown-error message.
                throw new AdvanceException("database missing. : DtModuleProfileDataAccess.GetModuleData(DtModuleProfileData)");
            }
        }
        #endregion

        #region モジュール情報の更新(Update)

        ///------------------------------------------------------------
        /// <Method name="Update">
        ///     <summary>モジュール情報の更新</summary>
        ///     <param name="dmpd"></param>
        ///     <param name="dac"></param>
        /// </Method>
        ///------------------------------------------------------------
        public void Update(DtModuleProfileData dmpd, AdvanceDataAcccessUtil dac)
        {
            // sql作成
            string sql = string.Empty;

            // The order of the SET list fixes the order of the first seven parameters below, and
            // SITE_ID and MODULE_ID must follow them for the where clause.
            sql += "update DT_MODULE_PROFILE set ";
            sql += " FONT_KIND = ?, ";
            sql += " SIZE_KIND = ?, ";
            sql += " CHAR_COLOR = ?, ";
            sql += " BKCOLOR = ?, ";
            sql += " IMAGE_SETTING = ?, ";
            sql += " PAGE_ID = ?, ";
            sql += " VIEW_COMMENT = ? ";
            sql += " where SITE_ID = ? and MODULE_ID = ?";

            OleDbCommand comm = new OleDbCommand(sql);

            // パラメータを設定
            comm.Parameters.Clear();
            // Each string field must be non-null, since Equals is called on it; an empty string is
            // sent as DBNull so the column becomes NULL rather than empty text.
            if (!dmpd.FontKind.Equals(string.Empty))
            {
                comm.Parameters.Add(new OleDbParameter("FONT_KIND", dmpd.FontKind));
            }
            else
            {
                comm.Parameters.Add(new OleDbParameter("FONT_KIND", System.DBNull.Value));
            }

            if (!dmpd.SizeKind.Equals(string.Empty))
            {
                comm.Parameters.Add(new OleDbParameter("SIZE_KIND", dmpd.SizeKind));
            }
            else
            {
                comm.Parameters.Add(new OleDbParameter("SIZE_KIND", System.DBNull.Value));
            }

            if (!dmpd.ForeColor.Equals(string.Empty))
            {
                comm.Parameters.Add(new OleDbParameter("CHAR_COLOR", dmpd.ForeColor));
            }
            else
            {
                comm.Parameters.Add(new OleDbParameter("CHAR_COLOR", System.DBNull.Value));
            }

            if (!dmpd.BackColor.Equals(string.Empty))
            {
                comm.Parameters.Add(new OleDbParameter("BKCOLOR", dmpd.BackColor));
            }
            else
            {
                comm.Parameters.Add(new OleDbParameter("BKCOLOR", System.DBNull.Value));
            }

            if (!dmpd.ImageSetting.Equals(string.Empty))
            {
                comm.Parameters.Add(new OleDbParameter("IMAGE_SETTING", dmpd.ImageSetting));
            }
            else
            {
                comm.Parameters.Add(new OleDbParameter("IMAGE_SETTING", System.DBNull.Value));
            }

            // Example: a PageId of 5 is written as 5, while 2147483647 from the 設定しない entry is
            // written as NULL, mirroring the read in GetModuleData.
            if (dmpd.PageId != NONE_CONFIG_ID)
            {
                comm.Parameters.Add(new OleDbParameter("PAGE_ID", dmpd.PageId));
            }
            else
            {
                comm.Parameters.Add(new OleDbParameter("PAGE_ID", System.DBNull.Value));
            }

            if (!dmpd.ViewComment.Equals(string.Empty))
            {
                comm.Parameters.Add(new OleDbParameter("VIEW_COMMENT", dmpd.ViewComment));
            }
            else
            {
                comm.Parameters.Add(new OleDbParameter("VIEW_COMMENT", System.DBNull.Value));
            }

            // The key parameters go last to match the two placeholders in the where clause.
            comm.Parameters.Add(new OleDbParameter("SITE_ID", dmpd.SiteId));
            comm.Parameters.Add(new OleDbParameter("MODULE_ID", dmpd.ModuleId));

            // 実行
            dac.Update(comm);
        }
        #endregion
    }
}
