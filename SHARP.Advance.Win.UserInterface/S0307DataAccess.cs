/*
 * Reads and writes the DT_TAX settings row for the current site, using OLE DB "?" placeholders
 * that are bound in the order parameters are added, not by name. WriteData saves the tax row
 * through the caller's data access object. When the sub-form edit flag is set, it then
 * recalculates the tax-inclusive prices in DT_ITEM, using SQL built for the chosen fraction
 * method.
 */
namespace SHARP.Advance.Win.UserInterface
{
	using SHARP.Advance.Win.Common;
	using System.Data;
	using System.Data.OleDb;

	internal class S0307DataAccess
	{

		public static DataTable LoadTax()
		{
			string strSQL = "SELECT TAX,TAX_RATE,FRACTION_COMPU_METHOD,DISP_PRICE,MARK_TAX,CHAR_COLOR FROM DT_TAX WHERE SITE_ID = ?";
			AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
			OleDbCommand cmd = new OleDbCommand(strSQL);
			OleDbParameterCollection param = cmd.Parameters;
			param.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
			DataSet ds = dac.Search(cmd);
			return ds.Tables[0];
		}

		/// <summary>
		/// Both updates go through the dac supplied by the caller rather than a new one.
		/// </summary>
		internal static void WriteData(S0307Data s0307data, AdvanceDataAcccessUtil dac)
		{
			string strSQL = "UPDATE DT_TAX SET TAX = ?,TAX_RATE = ?,FRACTION_COMPU_METHOD = ?,DISP_PRICE = ?,MARK_TAX = ?,CHAR_COLOR = ? WHERE SITE_ID = ?";
			OleDbCommand cmd = new OleDbCommand(strSQL);
			OleDbParameterCollection param = cmd.Parameters;
			param.Add(new OleDbParameter("TAX", s0307data.Tax));
			param.Add(new OleDbParameter("TAX_RATE", s0307data.TaxRate));
			param.Add(new OleDbParameter("FRACTION_COMPU_METHOD", s0307data.FractionCompuMethod));
			param.Add(new OleDbParameter("DISP_PRICE", s0307data.DispPrice));
			param.Add(new OleDbParameter("MARK_TAX", s0307data.MarkTax));
			param.Add(new OleDbParameter("CHAR_COLOR", s0307data.CharColor));
			param.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));
			dac.Update(cmd);

			// If the price is updated from the S0307_Tax-form, the price of the DT_ITEM table to also update.
			if (AdvanceProperties.IsEditedSubForm)
			{
				UpdateDtItemPrice(s0307data, dac);
			}
		}

		// Update DT_ITEM table.
		private static void UpdateDtItemPrice(S0307Data s0307data, AdvanceDataAcccessUtil dac)
		{
			string strSQL;
			// Must equal the number of tax-rate "?" placeholders in the SET clause, so the loop
			// below binds one rate to each.
			int taxRateCount = 0;

			strSQL = "UPDATE DT_ITEM SET ";

			// The including tax method not use.
			// In this case, only calculate having tax price.
			if (s0307data.Tax == "I")
			{
				// With "I" the stored prices are copied as they are and no rate parameters are
				// bound.
				strSQL = strSQL + "INCLUDING_TAX_PRICE = PRICE, ";
				strSQL = strSQL + "MONEY_SP_PRICE_TAX = MONEY_SP_PRICE ";
			}
			else
			{
				if (s0307data.FractionCompuMethod == "D")
				{
					// Down-Fraction ( convert downward to integer )
					strSQL = strSQL + "INCLUDING_TAX_PRICE = SGN(PRICE * (1 + ? / 100)) * INT(ABS(PRICE * (1 + ? / 100)) * 10 ^ 0) / (10 ^ 0), ";
					// SGN and ABS make the value truncate toward zero: at rate 8, PRICE 105 gives
					// 113.4, which becomes 113, and -113.4 becomes -113.
					strSQL = strSQL + "MONEY_SP_PRICE_TAX = SGN(MONEY_SP_PRICE * (1 + ? / 100)) * Int(ABS(MONEY_SP_PRICE * (1 + ? / 100)) * 10 ^ 0) / (10 ^ 0) ";
					taxRateCount = 4;
				}
				else if (s0307data.FractionCompuMethod == "R")
				{
					// Round - Fraction ( convert integer to integer )
					strSQL = strSQL + "INCLUDING_TAX_PRICE = SGN(PRICE * (1 + ? / 100)) * Int(ABS((PRICE * (1 + ? / 100)) * 10 ^ 0) + 0.5) / (10 ^ 0), ";
					// Adding 0.5 before INT rounds half up on the magnitude: 113.4 gives 113, and
					// 113.5 gives 114.
					strSQL = strSQL + "MONEY_SP_PRICE_TAX = SGN(MONEY_SP_PRICE * (1 + ? / 100)) * Int(ABS((MONEY_SP_PRICE * (1 + ? / 100)) * 10 ^ 0) + 0.5) / (10 ^ 0) ";
					taxRateCount = 4;
				}
				else if (s0307data.FractionCompuMethod == "U")
				{
					// Up-Fraction ( convert upward to integer ) 
					strSQL = strSQL + "INCLUDING_TAX_PRICE = INT((PRICE * (1 + ? / 100)) + 0.99), ";
					// Only two placeholders are used here. For example, 113.4 + 0.99 = 114.39,
					// which becomes 114.
					strSQL = strSQL + "MONEY_SP_PRICE_TAX = INT((MONEY_SP_PRICE * (1 + ? / 100)) + 0.99) ";
					taxRateCount = 2;
				}
			}
			strSQL = strSQL + "WHERE SITE_ID = ?";

			OleDbCommand cmd = new OleDbCommand(strSQL);
			OleDbParameterCollection param = cmd.Parameters;
			for (int i = 0; i < taxRateCount; i++)
			{
				param.Add(new OleDbParameter("TAX_RATE", s0307data.TaxRate));
			}
			// SITE_ID is added last to match the final placeholder in the WHERE clause.
			param.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));

			dac.Update(cmd);
		}

	}

}
