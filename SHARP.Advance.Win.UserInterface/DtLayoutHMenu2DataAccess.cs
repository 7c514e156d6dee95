/*
 * Reads and writes one site's row of horizontal-menu page display settings in DT_LAYOUT_HMENU2
 * through OleDb commands with positional parameters. GetLayoutHMenuData loads the row into a
 * DtLayoutHMenuData and uses IsConfig to flag whether any of six setting columns holds a value.
 * Update writes the object back and chooses which columns to keep by SetMode. Reads go through the
 * instance's own AdvanceDataAcccessUtil, while Update runs on the one the caller passes in.
 */
using System;
using System.Data;
using System.Data.OleDb;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
	/// <summary>
	/// DtLayoutHMenu2DataAccess 
	/// 横型メニューページ表示設定データアクセスクラス
	/// </summary>
	internal class DtLayoutHMenu2DataAccess
	{
		#region ===========定数===========
        /// <summary>
        /// Must equal the number of ordinals IsConfig scans (2 through 7), since only a null count
        /// equal to this value makes IsConfig return false.
        /// </summary>
        private const int MAX_COLUMN_NUMBER		= 6;	// 設定フラグの項目数
		#endregion

		#region =======フィールド=======
		/// <summary>
		/// Created once in the constructor and used only for the select in GetLayoutHMenuData.
		/// </summary>
		private AdvanceDataAcccessUtil _adau = null;
		#endregion

		#region =======コンストラクタ=======
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DtLayoutHMenu2DataAccess()
		{
			_adau =	new AdvanceDataAcccessUtil();
		}
		#endregion

		#region === 横型メニューページ表示設定情報を取得 <GetLayoutHMenuData> ===
		/// <summary>
		/// 横型メニューページ表示設定情報を取得する
		/// </summary>
		/// <param name="siteId">サイトID</param>
		/// <returns>横型メニューページ表示設定情報</returns>
		public DtLayoutHMenuData GetLayoutHMenuData(int siteId)
		{
            string cmdText = string.Empty;
            cmdText += "select * from DT_LAYOUT_HMENU2 ";
            // OleDb binds "?" placeholders by position, not by name, so the single parameter added
            // below fills this one.
            cmdText += " where SITE_ID = ?";

            // コマンド生成
			OleDbCommand cmd = new OleDbCommand(cmdText);
			cmd.Parameters.Clear();
			cmd.Parameters.Add(new OleDbParameter("SITE_ID", siteId));

			DtLayoutHMenuData data = new DtLayoutHMenuData();
			// A null DataSet raises AdvanceException; otherwise the first row of the first table
			// is read, so the site's row is expected to exist.
			DataSet ds = _adau.Search(cmd);
			if(ds != null)
			{
				DataRow dr = ds.Tables[0].Rows[0];

				data.SiteId = siteId;
				// A NULL mode loads as "0", the mode in which Update keeps DISP_POSITION through
				// BKCOLOR.
				data.SetMode = AdvanceUtil.ConvString(dr["SET_MODE"], "0");
				data.DispPosition = AdvanceUtil.ConvString(dr["DISP_POSITION"]);
				// A NULL width or interval loads as -1, which Update writes back as NULL.
				data.ModuleInterval = AdvanceUtil.ConvInt(dr["MODULE_INTERVAL"], -1);
				data.MenuWidth = AdvanceUtil.ConvInt(dr["MENU_WIDTH"], -1);
				data.MenuWidthUnit = AdvanceUtil.ConvString(dr["MENU_WIDTH_UNIT"]);
				data.BkColor = AdvanceUtil.ConvString(dr["BKCOLOR"]);
                data.FreeSetContent = AdvanceUtil.ConvString(dr["FREE_SET_CONTENT"]);

                data.IsConfig = IsConfig(dr);
			}
			else
			{
				throw new AdvanceException("database missing. : " + GetType().FullName);
			}

			return data;
		}

        /// <summary>
        /// 横型メニューページ表示設定情報を変更
        /// </summary>
        /// <param name="data">横型メニューページ表示設定情報</param>
        /// <param name="dac"></param>
        public void Update(DtLayoutHMenuData data, AdvanceDataAcccessUtil dac)
        {
            string cmdText = string.Empty;

            cmdText += "update DT_LAYOUT_HMENU2 set ";
            cmdText += " SET_MODE = ?, ";
            cmdText += " DISP_POSITION = ?, ";
            cmdText += " MODULE_INTERVAL = ?, ";
            cmdText += " MENU_WIDTH = ?, ";
            cmdText += " MENU_WIDTH_UNIT = ?, ";
            cmdText += " BKCOLOR = ?, ";
            cmdText += " FREE_SET_CONTENT = ? ";
            cmdText += " where SITE_ID = ?";

            OleDbCommand cmd = new OleDbCommand(cmdText);

            cmd.Parameters.Clear();


            // In mode "0", DISP_POSITION through BKCOLOR are written from data and
            // FREE_SET_CONTENT is cleared. Any other mode clears those columns and writes only
            // FREE_SET_CONTENT. Empty strings are stored as NULL in both branches, and parameters
            // are added in the exact order of the "?" marks because OleDb matches them by
            // position.
            if (data.SetMode.Equals("0") == true)
            {
                cmd.Parameters.Add(new OleDbParameter("SET_MODE", data.SetMode));

                if (data.DispPosition.Equals(string.Empty) == false)
                {
                    cmd.Parameters.Add(new OleDbParameter("DISP_POSITION", data.DispPosition));
                }
                else
                {
                    cmd.Parameters.Add(new OleDbParameter("DISP_POSITION", System.DBNull.Value));
                }

                // Negative values mean unset. For example, a MenuWidth of -1 is written as NULL,
                // while 0 is stored as 0.
                cmd.Parameters.Add(new OleDbParameter("MODULE_INTERVAL", data.ModuleInterval < 0 ? (object)System.DBNull.Value : data.ModuleInterval));
                cmd.Parameters.Add(new OleDbParameter("MENU_WIDTH", data.MenuWidth < 0 ? (object)System.DBNull.Value : data.MenuWidth));

                if (data.MenuWidthUnit.Equals(string.Empty) == false)
                {
                    cmd.Parameters.Add(new OleDbParameter("MENU_WIDTH_UNIT", data.MenuWidthUnit));
                }
                else
                {
                    cmd.Parameters.Add(new OleDbParameter("MENU_WIDTH_UNIT", System.DBNull.Value));
                }

                if (data.BkColor.Equals(string.Empty) == false)
                {
                    cmd.Parameters.Add(new OleDbParameter("BKCOLOR", data.BkColor));
                }
                else
                {
                    cmd.Parameters.Add(new OleDbParameter("BKCOLOR", System.DBNull.Value));
                }

                cmd.Parameters.Add(new OleDbParameter("FREE_SET_CONTENT", System.DBNull.Value));
            }
            else
            {
                cmd.Parameters.Add(new OleDbParameter("SET_MODE", data.SetMode));
                cmd.Parameters.Add(new OleDbParameter("DISP_POSITION", System.DBNull.Value));
                cmd.Parameters.Add(new OleDbParameter("MODULE_INTERVAL", System.DBNull.Value));
                cmd.Parameters.Add(new OleDbParameter("MENU_WIDTH", System.DBNull.Value));
                cmd.Parameters.Add(new OleDbParameter("MENU_WIDTH_UNIT", System.DBNull.Value));
                cmd.Parameters.Add(new OleDbParameter("BKCOLOR", System.DBNull.Value));

                if (data.FreeSetContent.Equals(string.Empty) == false)
                {
                    cmd.Parameters.Add(new OleDbParameter("FREE_SET_CONTENT", data.FreeSetContent));
                }
                else
                {
                    cmd.Parameters.Add(new OleDbParameter("FREE_SET_CONTENT", System.DBNull.Value));
                }
            }

            // Added last to match the final "?" in the where clause; adding it earlier would shift
            // every value into the wrong column.
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", data.SiteId));

            // UPDATE文実行
            dac.Update(cmd);
        }

		#endregion

		#region === モード関連項目設定有無判定 <IsConfig> ===
		/// <summary>
		/// モード関連項目設定有無判定
		/// </summary>
		/// <param name="dr"></param>
		/// <returns></returns>
		private bool IsConfig(DataRow dr)
		{
			object obj = null;
			int count = 0;

			// 設定フラグの項目がNull(未設定)であれば
			// 初期値表示モード
			for(int i=2; i<8; i++)
			{
				obj = AdvanceUtil.ConvDBNullToNull(dr[i]);
				if(obj == null)
				{
					count++;
				}
			}

			// Returns false only when all six columns are NULL. For example, five NULL columns and
			// one set column give a count of 5, so the row counts as configured.
			if(count == MAX_COLUMN_NUMBER)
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
