/*
 * Moves slideshow settings between the DT_MODULE_SLIDESHOW table and DtModuleSlideShowData,
 * selecting the row by the SITE_ID and MODULE_ID held in the data object. GetModuleData reads
 * through this instance's own AdvanceDataAcccessUtil and writes the columns into the object it was
 * given. Update builds a parameterised update and runs it through the AdvanceDataAcccessUtil the
 * caller passes in. P0120Logic forwards its GetModuleData and Update calls straight to these
 * methods. Both statements use positional question-mark placeholders, so the order in which
 * parameters are added is what binds them to columns.
 */
using System;
using System.Data;
using System.Data.OleDb;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
	/* ******************************************************
	 * クラス名        :DtModuleSlideShowDataAccess
	 * クラス日本語名  :スライドショー設定用データアクセスクラス
	 * 作成日時        :2007/03/20
	 * ******************************************************/
	class DtModuleSlideShowDataAccess
	{
		/// <summary>
		/// Created once per instance and used only for the read in GetModuleData.
		/// </summary>
		private AdvanceDataAcccessUtil _adau;

		/* ******************************************************
		 * メソッド名   :DtModuleSlideShowDataAccess
		 * 処理概要     :コンストラクタ
		 * 引数         :なし
		 * 戻り値       :なし
		 * ******************************************************/
		public DtModuleSlideShowDataAccess()
		{
			_adau = new AdvanceDataAcccessUtil();
		}

		/* ******************************************************
		 * メソッド名   :GetModuleData
		 * 処理概要     :モジュールデータ取得メソッド
		 * 引数         :DtModuleSlideShowData      dmssd   :DtModuleSlideShowデータクラスデータ
		 * 戻り値       :DtModuleSlideShowData
		 * ******************************************************/
		public DtModuleSlideShowData GetModuleData(DtModuleSlideShowData dmssd)
		{
			string strsql = string.Empty;
			// Only the settings columns are selected; the key values are passed in as parameters
			// and are already held by dmssd.
			strsql += "select SHOW_TITLE, CHANGE_INTERVAL, ";
			strsql += " IMAGE_PATH1, IMAGE_PATH2, IMAGE_PATH3, IMAGE_PATH4, ";
			strsql += " IMAGE_PATH5, IMAGE_PATH6, IMAGE_PATH7, IMAGE_PATH8";
			strsql += " from DT_MODULE_SLIDESHOW ";
			strsql += " where SITE_ID = ? and MODULE_ID = ?";

			// Commmandオブジェクト作成
			OleDbCommand cmd = new OleDbCommand(strsql);
			cmd.Parameters.Clear();
			// OleDb matches parameters to the question marks by position, not by name, so SITE_ID
			// must be added before MODULE_ID to follow the where clause.
			cmd.Parameters.Add(new OleDbParameter("SITE_ID", dmssd.SiteId));
			cmd.Parameters.Add(new OleDbParameter("MODULE_ID", dmssd.ModuleId));

			DataSet ds = _adau.Search(cmd);
			// A null DataSet is turned into an AdvanceException; a non-null result is expected to
			// hold at least one row.
			if (ds != null)
			{
				// Only the first row of the first table is read. Its values are written into the
				// passed-in object, which is also returned, so the caller's instance changes in
				// place.
				DataRow dr = ds.Tables[0].Rows[0];
				// スライドショー設定を取得する
				dmssd.Title = AdvanceUtil.ConvString(dr["SHOW_TITLE"]);
				// Each column passes through AdvanceUtil.ConvString or ConvInt, so the properties
				// receive converted values rather than raw DataRow objects.
				dmssd.Interval = AdvanceUtil.ConvInt(dr["CHANGE_INTERVAL"]);
				dmssd.ImagePath1 = AdvanceUtil.ConvString(dr["IMAGE_PATH1"]);
				dmssd.ImagePath2 = AdvanceUtil.ConvString(dr["IMAGE_PATH2"]);
				dmssd.ImagePath3 = AdvanceUtil.ConvString(dr["IMAGE_PATH3"]);
				dmssd.ImagePath4 = AdvanceUtil.ConvString(dr["IMAGE_PATH4"]);
				dmssd.ImagePath5 = AdvanceUtil.ConvString(dr["IMAGE_PATH5"]);
				dmssd.ImagePath6 = AdvanceUtil.ConvString(dr["IMAGE_PATH6"]);
				dmssd.ImagePath7 = AdvanceUtil.ConvString(dr["IMAGE_PATH7"]);
				dmssd.ImagePath8 = AdvanceUtil.ConvString(dr["IMAGE_PATH8"]);
				return dmssd;
			}
			else
			{
				throw new AdvanceException("database missing. : DtModuleSlideShowDataAccess.GetModuleData(DtModuleSlideShowData)");
			}
		}

		/* ******************************************************
		 * メソッド名   :Update
		 * 処理概要     :モジュールデータ更新メソッド
		 * 引数         :DtModuleSlideShowData              dmssd   :DtModuleSlideShowデータクラスデータ
		 *            :AdvanceDataAcccessUtil       dac     :データアクセスクラスオブジェクト
		 * 戻り値       :なし
		 * ******************************************************/
		public void Update(DtModuleSlideShowData dmssd, AdvanceDataAcccessUtil dac)
		{
			string strSql = string.Empty;
			strSql += "update DT_MODULE_SLIDESHOW set ";
			strSql += " SHOW_TITLE = ?, ";
			strSql += " CHANGE_INTERVAL = ?, ";
			strSql += " IMAGE_PATH1 = ?, ";
			strSql += " IMAGE_PATH2 = ?, ";
			strSql += " IMAGE_PATH3 = ?, ";
			strSql += " IMAGE_PATH4 = ?, ";
			strSql += " IMAGE_PATH5 = ?, ";
			strSql += " IMAGE_PATH6 = ?, ";
			strSql += " IMAGE_PATH7 = ?, ";
			strSql += " IMAGE_PATH8 = ? ";
			strSql += " where SITE_ID = ? and MODULE_ID = ?";

			// Commmandオブジェクト作成
			OleDbCommand cmd = new OleDbCommand(strSql);
			// Parameters are added in the same order as the placeholders: title, interval and the
			// eight paths for the ten set clauses, then SITE_ID and MODULE_ID for the where
			// clause. Reordering them would bind values to the wrong columns.
			cmd.Parameters.Clear();
			// An empty title or image path is written as DBNull, so the column holds null.
			// Interval is always sent as its value, even when it is 0.
			if (!dmssd.Title.Equals(string.Empty))
			{
				cmd.Parameters.Add(new OleDbParameter("SHOW_TITLE", dmssd.Title));
			}
			else
			{
				cmd.Parameters.Add(new OleDbParameter("SHOW_TITLE", System.DBNull.Value));
			}
			// 切替間隔パラメータセット
			cmd.Parameters.Add(new OleDbParameter("CHANGE_INTERVAL", dmssd.Interval));
			// 画像パス1パラメータセット
			if (!dmssd.ImagePath1.Equals(string.Empty))
			{
				cmd.Parameters.Add(new OleDbParameter("IMAGE_PATH1", dmssd.ImagePath1));
			}
			else
			{
				cmd.Parameters.Add(new OleDbParameter("IMAGE_PATH1", System.DBNull.Value));
			}
			// 画像パス2パラメータセット
			if (!dmssd.ImagePath2.Equals(string.Empty))
			{
				cmd.Parameters.Add(new OleDbParameter("IMAGE_PATH2", dmssd.ImagePath2));
			}
			else
			{
				cmd.Parameters.Add(new OleDbParameter("IMAGE_PATH2", System.DBNull.Value));
			}
			// 画像パス3パラメータセット
			if (!dmssd.ImagePath3.Equals(string.Empty))
			{
				cmd.Parameters.Add(new OleDbParameter("IMAGE_PATH3", dmssd.ImagePath3));
			}
			else
			{
				cmd.Parameters.Add(new OleDbParameter("IMAGE_PATH3", System.DBNull.Value));
			}
			// 画像パス4パラメータセット
			if (!dmssd.ImagePath4.Equals(string.Empty))
			{
				cmd.Parameters.Add(new OleDbParameter("IMAGE_PATH4", dmssd.ImagePath4));
			}
			else
			{
				cmd.Parameters.Add(new OleDbParameter("IMAGE_PATH4", System.DBNull.Value));
			}
			// 画像パス5パラメータセット
			if (!dmssd.ImagePath5.Equals(string.Empty))
			{
				cmd.Parameters.Add(new OleDbParameter("IMAGE_PATH5", dmssd.ImagePath5));
			}
			else
			{
				cmd.Parameters.Add(new OleDbParameter("IMAGE_PATH5", System.DBNull.Value));
			}
			// 画像パス6パラメータセット
			if (!dmssd.ImagePath6.Equals(string.Empty))
			{
				cmd.Parameters.Add(new OleDbParameter("IMAGE_PATH6", dmssd.ImagePath6));
			}
			else
			{
				cmd.Parameters.Add(new OleDbParameter("IMAGE_PATH6", System.DBNull.Value));
			}
			// 画像パス7パラメータセット
			if (!dmssd.ImagePath7.Equals(string.Empty))
			{
				cmd.Parameters.Add(new OleDbParameter("IMAGE_PATH7", dmssd.ImagePath7));
			}
			else
			{
				cmd.Parameters.Add(new OleDbParameter("IMAGE_PATH7", System.DBNull.Value));
			}
			// 画像パス8パラメータセット
			if (!dmssd.ImagePath8.Equals(string.Empty))
			{
				cmd.Parameters.Add(new OleDbParameter("IMAGE_PATH8", dmssd.ImagePath8));
			}
			else
			{
				cmd.Parameters.Add(new OleDbParameter("IMAGE_PATH8", System.DBNull.Value));
			}
			// サイトIDパラメータセット
			cmd.Parameters.Add(new OleDbParameter("SITE_ID", dmssd.SiteId));
			// モジュールIDパラメータセット
			cmd.Parameters.Add(new OleDbParameter("MODULE_ID", dmssd.ModuleId));

			// The statement runs on the caller's dac rather than _adau, so the caller chooses
			// which data-access object executes it.
			dac.Update(cmd);
		}
	}
}
