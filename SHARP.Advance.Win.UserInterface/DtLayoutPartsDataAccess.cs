/*
 * Reads and writes the DT_LAYOUT_PARTS row of one site through OleDb commands with positional "?"
 * parameters. GetLayoutPartsData runs a select through the utility this class owns, copies the
 * first returned row into a DtLayoutPartsData and derives IsConfig from four column values. Update
 * builds the matching update statement and runs it through a utility instance the caller passes
 * in, not the owned one.
 */
using System;
using System.Data;
using System.Data.OleDb;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
	/// <summary>
	///DtLayoutPartsDataAccess レイアウトパーツクラスに対する
	///データアクセスのクラスです。
	/// </summary>
	#region 設計者用メモ
	//クエリが極端に長い場合、コードが */*の行*/に掛かるエラーが出る場合は、
	//クエリのSTRING型フィールドに直接記述し、*/
	//バインドしているパラメータの行のみ使ってください。
	#endregion
	internal class DtLayoutPartsDataAccess
	{
        #region 定数
        //最大列数
        private const int MAX_COLUMN_NUMBER = 4;
        #endregion

		#region フィールド
        private AdvanceDataAcccessUtil _adau;
		#endregion

		#region public メソッド

		/// <summary>
		/// データアクセスのコンストラクタです。
		/// </summary>
		public DtLayoutPartsDataAccess()
		{
			_adau = new AdvanceDataAcccessUtil();
		}

		/// <summary>
		/// データ検索処理
		/// </summary>
		/// <param name="siteId">サイトID</param>
		/// <returns>検索結果データ</returns>
		public DtLayoutPartsData GetLayoutPartsData(int siteId)
		{
            string query = string.Empty;

            //SQL文作成
            query = query + "select * from DT_LAYOUT_PARTS ";
            // OleDb binds "?" placeholders by position, not by name, so the order of the
            // Parameters.Add calls below must match the order of the placeholders.
            query = query + " where SITE_ID = ?";

            OleDbCommand cmd = new OleDbCommand(query);
			
			//パラメータ設定
			cmd.Parameters.Clear();
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", siteId));

			//データアクセスユーティリティクラスの呼び出し
			DtLayoutPartsData layoutPartsData = new DtLayoutPartsData();
			DataSet retDataSet = _adau.Search(cmd);
			// A null DataSet from Search is turned into an AdvanceException instead of returning a
			// default object.
			if (retDataSet != null)
			{
            
                // Only the first row is read, and a site with no row makes Rows[0] throw rather
                // than return defaults.
                DataRow dr = retDataSet.Tables[0].Rows[0];

                // SiteId comes from the argument, not from the row.
                layoutPartsData.SiteId = siteId;
                layoutPartsData.DispPosition = AdvanceUtil.ConvString(dr["DISP_POSITION"]);
                layoutPartsData.ModuleInterval = AdvanceUtil.ConvInt(dr["MODULE_INTERVAL"],0);
                layoutPartsData.PartsWidth=AdvanceUtil.ConvInt(dr["PARTS_WIDTH"],0);
                layoutPartsData.PartsWidthUnit = AdvanceUtil.ConvString(dr["PARTS_WIDTH_UNIT"]);
                // IsConfig reads columns by ordinal, so it depends on the column order that
                // "select *" returns.
                layoutPartsData.IsConfig = this.IsConfig(dr);
				
			}  
            else
            {
                // エラー
                throw new AdvanceException("database missing. : " + this.GetType().FullName);             
            }
			return layoutPartsData;

		}


		/// <summary>
		/// 更新処理
		/// </summary>
		/// <param name="data">更新データ</param>
		/// <param name="dac">データアクセスクラス</param>
		public void Update(DtLayoutPartsData data,AdvanceDataAcccessUtil dac)
		{
			string query = string.Empty;

			//SQL文作成
		    query=query +"update DT_LAYOUT_PARTS set ";
            query = query + " DISP_POSITION = ?, ";
            query = query + " MODULE_INTERVAL = ?, ";
            query = query + " PARTS_WIDTH = ?, ";
            query = query + " PARTS_WIDTH_UNIT = ? ";
            // SITE_ID is the last placeholder, so its parameter must be added last.
            query = query + " where SITE_ID = ?";
		
			OleDbCommand cmd = new OleDbCommand(query);

			//パラメータ設定
			cmd.Parameters.Clear();
            // An empty display position is written as DBNull, so a blank value clears the column
            // instead of storing an empty string.
            if (!data.DispPosition.Equals(string.Empty))
            {
                cmd.Parameters.Add(new OleDbParameter("DISP_POSITION", data.DispPosition));
            }
            else
            {
                cmd.Parameters.Add(new OleDbParameter("DISP_POSITION", DBNull.Value));
            }
            cmd.Parameters.Add(new OleDbParameter("MODULE_INTERVAL",data.ModuleInterval));
            cmd.Parameters.Add(new OleDbParameter("PARTS_WIDTH", data.PartsWidth));
            if (!data.PartsWidthUnit.Equals(string.Empty))
            {
                cmd.Parameters.Add(new OleDbParameter("PARTS_WIDTH_UNIT", data.PartsWidthUnit));
            }
            else
            {
                cmd.Parameters.Add(new OleDbParameter("PARTS_WIDTH_UNIT", DBNull.Value));
            }
            // Added after the four value parameters to line up with the trailing "where SITE_ID =
            // ?".
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", data.SiteId));

			//データアクセスユーティリティクラスの呼び出し
			dac.Update(cmd);
		}
		#endregion

        #region private メソッド
        /// <summary>
        /// 設定済みかどうかを判定する
        /// </summary>
        /// <param name="dr">判定する行</param>
        /// <returns>設定済みの場合true</returns>
        private bool IsConfig(DataRow dr)
        {
            object valLayout = null;
            int count = 0;

            // Checks ordinals 1 to MAX_COLUMN_NUMBER inclusive (1..4), skipping ordinal 0. For
            // example, if all four values are DBNull, count reaches 4 and the result is false; a
            // single non-null value gives true.
            for (int i = 1; i < MAX_COLUMN_NUMBER + 1; i++)
            {
                valLayout = AdvanceUtil.ConvDBNullToNull(dr[i]);

                if (valLayout == null)
                {
                    count++;
                }
            }

            // The row counts as unconfigured only when every checked column is null.
            if(count == MAX_COLUMN_NUMBER)
            {
                return false;
            }

            return true;
        }
        #endregion
	}
}
