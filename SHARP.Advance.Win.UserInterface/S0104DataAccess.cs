/*
 * Reads and updates a site's page layout and module placement through OleDb commands with
 * positional "?" placeholders. Each read method builds its own command and data access object.
 * UpdateModuleInfo instead runs on a data access object the caller passes in. Because OleDb binds
 * parameters by position, the order of Parameters.Add must match the order of the "?" marks in
 * each SQL string; the parameter names are not used for binding.
 */
using System;
using System.Data;
using System.Data.OleDb;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
	/// <summary>
	/// S0104 ページレイアウト設計 のデータアクセスロジッククラスです。
	/// </summary>
	public class S0104DataAccess
	{
		/// <summary>
        /// レイアウト情報取得用 SQL文
        /// </summary>
        private const string GET_LAYOUT_SQL = @" SELECT 
 P.HEADER_DISP_KBN, 
 P.H_MENU_AREA_DISP_KBN, 
 P.MAIN_IMAGE_DISP_KBN, 
 P.L_MENU1_DISP_KBN, 
 P.L_MENU2_DISP_KBN, 
 P.MAIN_ARTICLE_DISP_KBN, 
 P.FTTA_DISP_KBN, 
 P.H_MENU_POSI_KBN 
 FROM 
 DT_LAYOUT L, 
 DT_LAYOUT_PATTERN P 
 WHERE L.LAYOUT_PATTERN_ID = P.LAYOUT_PATTERN_ID 
 AND L.SITE_ID = ? ";

        /// <summary>
        /// 設定情報取得用 SQL文
        /// </summary>
        private const string GET_MODULE_SQL = @" SELECT 
 MODULE_ID, 
 MODULE_NAME, 
 MODULE_TYPE, 
 SIDEBAR_DISP, 
 SIDE_KBN 
 FROM 
 DT_MODULE 
 WHERE SITE_ID  = ? 
 AND SIDE_KBN <> ? 
 ORDER BY 
 SIDE_KBN, SIDEBAR_DISP ASC ";

        /// <summary>
        /// 設定情報更新用 SQL文
        /// </summary>
        private const string UPDATE_MODULE_SQL = @" UPDATE 
 DT_MODULE 
 SET 
 MODULE_STOCK_DISP = ? , 
 SIDEBAR_DISP = ? , 
 SIDE_KBN = ? 
 WHERE SITE_ID = ? 
 AND MODULE_ID = ? ";


        /// <summary>
        /// モジュールの設定を持つ表（自由モジュール以外の設定画面 P0112, P0113, P0114, P0117, P0120 の表）
        /// </summary>
        private static readonly string[] MODULE_SETTING_TABLES = { "DT_MODULE_ITEM_LIST", "DT_MODULE_CATEGORY_LINK",
            "DT_MODULE_PAGE_LINK", "DT_MODULE_PROFILE", "DT_MODULE_SLIDESHOW" };

		/// <summary>
		/// サイトＩＤカラム名
		///</summary>
		public const string COLUMN_SITE_ID = "SITE_ID";

		/// <summary>
		/// サイトＩＤカラムタイプ
		///</summary>
		public const OleDbType TYPE_SITE_ID = OleDbType.Integer;



		/// <summary>
		/// レイアウト情報を取得します。
		/// </summary>
		/// <param name="site_id">サイトID</param>
		/// <returns>データセット</returns>
		public DataSet SelectLayoutPattern(int site_id)
		{
			//データセット
			DataSet dataSet = new DataSet();

			//アクセスオブジェクト
			 AdvanceDataAcccessUtil dataAccess = new AdvanceDataAcccessUtil();

			//SQL文を設定する
			OleDbCommand oleDbCommand = new OleDbCommand(GET_LAYOUT_SQL);
		
			//パラメータ値を設定する
			oleDbCommand.Parameters.Add(COLUMN_SITE_ID, TYPE_SITE_ID).Value = site_id;


			//データを取得する
			dataSet = dataAccess.Search(oleDbCommand);


			//取得したデータセットを返却する
			return dataSet;
		}



        /// <summary>
        /// モジュール情報を取得します。
        /// </summary>
        /// <param name="site_id">サイトID</param>
        /// <returns>データセット</returns>
        public DataSet SelectModuleInfo(int site_id)
        {
            //データセット
            DataSet dataSet = new DataSet();

            //アクセスオブジェクト
            AdvanceDataAcccessUtil dataAccess = new AdvanceDataAcccessUtil();

            //SQL文を設定する
           
            OleDbCommand oleDbCommand = new OleDbCommand(GET_MODULE_SQL);

            //パラメータ値を設定する
            oleDbCommand.Parameters.Add(COLUMN_SITE_ID, TYPE_SITE_ID).Value = site_id;
            // Modules whose side division is "S" are left out. The rest come back grouped by side
            // division and ordered by sidebar position within each group.
            oleDbCommand.Parameters.Add("SIDE_KBN", OleDbType.VarChar).Value = "S";
            dataSet = dataAccess.Search(oleDbCommand);

            return dataSet;
        }

        /// <summary>
        /// モジュールの設定の行を持つ表を取得します。
        /// </summary>
        /// <param name="site_id">サイトID</param>
        /// <param name="module_id">モジュールID</param>
        /// <returns>表の名前（どの表にも行が無い場合は空文字）</returns>
        public string SelectModuleSettingTable(int site_id, string module_id)
        {
            AdvanceDataAcccessUtil dataAccess = new AdvanceDataAcccessUtil();
            // The tables are probed in array order, and the first one holding a row for this
            // module wins. If a module has rows in more than one table, only the earliest one
            // listed is reported.
            foreach (string table in MODULE_SETTING_TABLES)
            {
                // The table name can be joined into the SQL text because it comes only from the
                // fixed array. Table names cannot be passed as "?" parameters.
                OleDbCommand oleDbCommand = new OleDbCommand("SELECT COUNT(*) FROM " + table + " WHERE SITE_ID = ? AND MODULE_ID = ?");
                oleDbCommand.Parameters.Add(COLUMN_SITE_ID, TYPE_SITE_ID).Value = site_id;
                // Convert.ToInt32 throws FormatException when module_id is not numeric, and it
                // turns a null string into 0. The same conversion is used in every method that
                // takes module_id.
                oleDbCommand.Parameters.Add("MODULE_ID", OleDbType.Integer).Value = Convert.ToInt32(module_id);
                // COUNT(*) always returns one value, so the conversion gets a number. Any count
                // above zero means the module has settings in this table.
                if (Convert.ToInt32(dataAccess.GetScalar(oleDbCommand)) > 0)
                {
                    return table;
                }
            }
            // The empty string is the caller's signal that no settings table has a row for this
            // module.
            return string.Empty;
        }

        /// <summary>
        /// モジュール名を取得します。
        /// </summary>
        /// <param name="site_id">サイトID</param>
        /// <param name="module_id">モジュールID</param>
        /// <returns>モジュール名</returns>
        public string SelectModuleName(int site_id, string module_id)
        {
            OleDbCommand oleDbCommand = new OleDbCommand("SELECT MODULE_NAME FROM DT_MODULE WHERE SITE_ID = ? AND MODULE_ID = ?");
            oleDbCommand.Parameters.Add(COLUMN_SITE_ID, TYPE_SITE_ID).Value = site_id;
            oleDbCommand.Parameters.Add("MODULE_ID", OleDbType.Integer).Value = Convert.ToInt32(module_id);
            // ConvString turns the scalar result into a string. That result is null when no module
            // matches.
            return AdvanceUtil.ConvString(new AdvanceDataAcccessUtil().GetScalar(oleDbCommand));
        }

        /// <summary>
        /// モジュール情報を更新します。
        /// </summary>
        /// <param name="site_id">サイトID</param>
        /// <param name="module_id">モジュールID</param>
        /// <param name="side_disp">サイドバー表示順序</param>
        /// <param name="side_kbn">サイド区分</param>
        /// <param name="dac">アクセスオブジェクト</param>
        /// <returns>更新件数が1件の場合 true</returns>
        public bool UpdateModuleInfo(int site_id, string module_id, int side_disp, string side_kbn, AdvanceDataAcccessUtil dac)
        {
            //SQL文を設定する
            OleDbCommand oleDbCommand = new OleDbCommand(UPDATE_MODULE_SQL);

            //パラメータ値を設定する
            oleDbCommand.Parameters.Add("MODULE_STOCK_DISP", OleDbType.Integer).Value = 0;
            // Stock display is always reset to 0 here, whatever its earlier value, so the module
            // is no longer shown as stock.
            oleDbCommand.Parameters.Add("SIDEBAR_DISP", OleDbType.Integer).Value = side_disp;
            oleDbCommand.Parameters.Add("SIDE_KBN", OleDbType.VarChar).Value = side_kbn;
            // The site ID and module ID must be added last, in this order, to match the two
            // placeholders in the WHERE clause.
            oleDbCommand.Parameters.Add(COLUMN_SITE_ID, TYPE_SITE_ID).Value = site_id;
            oleDbCommand.Parameters.Add("MODULE_ID", OleDbType.Integer).Value = Convert.ToInt32(module_id);

            //データを設定する
            int dataCount = dac.Update(oleDbCommand);

            //更新件数をチェック
            if (!((dataCount > 0) && (dataCount <= 1)))
                 return false;

            // Only exactly one updated row counts as success. For example, a count of 1 returns
            // true, while 0 (no matching module) or 2 (duplicate keys) returns false, leaving the
            // caller to decide what to do with any changes in progress on dac.
            return true;
        }
    }
}
