/*
 * Reads and writes the four order-mail columns of DT_CART for the current site, with COLUMNS
 * fixing the order that both the form's text boxes and the command parameters follow.
 */
namespace SHARP.Advance.Win.UserInterface
{
	using SHARP.Advance.Win.Common;
	using System.Data;
	using System.Data.OleDb;

	/// <summary>
	/// カート設定（DT_CART）のデータアクセス
	/// </summary>
	internal class S0304DataAccess
	{
		/// <summary>
		/// 設定の列（値はこの順で渡す）
		/// </summary>
		public static readonly string[] COLUMNS = { "RECIEVE_MAIL", "MAIL_SUBJECT", "MAIL_HEADER", "MAIL_FOOTER" };

		public static DataTable LoadCart()
		{
			OleDbCommand cmd = new OleDbCommand("SELECT " + string.Join(",", COLUMNS) + " FROM DT_CART WHERE SITE_ID = ?");
			cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
			return new AdvanceDataAcccessUtil().Search(cmd).Tables[0];
		}

		/// <summary>
		/// The caller supplies dac, so the update runs in its transaction.
		/// </summary>
		/// <param name="values">COLUMNS の順の値</param>
		internal static void WriteData(string[] values, AdvanceDataAcccessUtil dac)
		{
			// OleDb parameters are positional: the text becomes RECIEVE_MAIL = ?,MAIL_SUBJECT =
			// ?,MAIL_HEADER = ?,MAIL_FOOTER = ? WHERE SITE_ID = ?, so the four values must be
			// added in COLUMNS order before SITE_ID.
			OleDbCommand cmd = new OleDbCommand("UPDATE DT_CART SET " + string.Join(" = ?,", COLUMNS) + " = ? WHERE SITE_ID = ?");
			for (int i = 0; i < COLUMNS.Length; i++)
			{
				cmd.Parameters.Add(new OleDbParameter(COLUMNS[i], values[i]));
			}
			cmd.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
			dac.Update(cmd);
		}
	}
}
