/*
 * Reads and rewrites the payment method list (DT_PAYMENT_TYPE) of the current site for the S0306
 * form.
 */
namespace SHARP.Advance.Win.UserInterface
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using Infragistics.Win.UltraWinDataSource;
	using SHARP.Advance.Win.Common;

	/// <summary>
	/// 支払方法の種類（DT_PAYMENT_TYPE）のデータアクセス
	/// </summary>
	internal class S0306DataAccess
	{
		/// <summary>
		/// 一覧（0 削除、1 ID、2 名前）にサイトの支払方法を読み込む
		/// </summary>
		public static void SetSource(UltraDataSource uds)
		{
			OleDbCommand cmd = new OleDbCommand("SELECT PAYMENT_TYPE_ID, PAYMENT_TYPE_NAME FROM DT_PAYMENT_TYPE WHERE SITE_ID = ? ORDER BY PAYMENT_TYPE_ID");
			cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
			foreach (DataRow row in new AdvanceDataAcccessUtil().Search(cmd).Tables[0].Rows)
			{
				// Each row starts unchecked for deletion; rows are appended, so the caller must
				// clear the list to avoid duplicates.
				uds.Rows.Add(new object[] { false, row[0], row[1] });
			}
		}

		/// <summary>
		/// 削除にチェックのない行でサイトの支払方法を置き換える（名前の前後の空白は除く）
		/// </summary>
		public static void SettingSave(UltraDataSource uds, AdvanceDataAcccessUtil dac)
		{
			OleDbCommand cmd = new OleDbCommand("DELETE FROM DT_PAYMENT_TYPE WHERE SITE_ID = ?");
			cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
			// The whole site list is deleted first and then rebuilt from the grid, so the table
			// ends holding exactly the unchecked rows.
			dac.Update(cmd);
			foreach (UltraDataRow row in uds.Rows)
			{
				if (AdvanceUtil.ConvBoolean(row[0]))
				{
					continue;
				}
				cmd = new OleDbCommand("INSERT INTO DT_PAYMENT_TYPE (SITE_ID, PAYMENT_TYPE_ID, PAYMENT_TYPE_NAME) VALUES (?, ?, ?)");
				cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceUtil.ConvInt(AdvanceProperties.SiteId)));
				// The ID comes from the grid unchanged, so methods that are kept keep their stored
				// IDs.
				cmd.Parameters.Add(new OleDbParameter("PAYMENT_TYPE_ID", row[1]));
				cmd.Parameters.Add(new OleDbParameter("PAYMENT_TYPE_NAME", Convert.ToString(row[2]).Trim()));
				dac.Update(cmd);
			}
		}
	}
}
