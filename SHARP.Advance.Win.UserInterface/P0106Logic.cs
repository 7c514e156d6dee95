/*
 * Passes menu layout reads and updates straight through to DtLayoutHMenuDataAccess, and adds a
 * static length check for HTML before it is stored.
 */
using System.Data.OleDb;
using System.Windows.Forms;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// ロジック {クラス}。
    /// </summary>
	/// <remarks>P0106{Editor}のビジネスロジッククラスです。</remarks>
	public class P0106Logic
    {
		#region Fields

		/// <summary>
		/// フィールド
		/// </summary>
		private DtLayoutHMenuDataAccess _da;

		#endregion

		#region Contructor

		public P0106Logic()
        {
            _da = new DtLayoutHMenuDataAccess();
        }

		#endregion

		#region "public methods"

		public DtLayoutHMenuData GetLayoutHMenuData(int siteId)
		{
			return _da.GetLayoutHMenuData(siteId);
		}

		public void Update(DtLayoutHMenuData data, AdvanceDataAcccessUtil dac)
		{
			// The caller supplies the AdvanceDataAcccessUtil that runs the update.
			_da.Update(data, dac);
		}

		/// <summary>
		/// HTMLが、DB登録可能かチェックする
		/// </summary>
		/// <param name="html">HTML</param>
		/// <returns>true:登録可能 false:登録不可</returns>
		public static bool IsLengthForHtml(string html)
		{
			bool ret = false;

			// Null is treated as empty and so passes the check.
			if (html == null)
				html = string.Empty;

			// The limit is 65,536 characters inclusive: a length of 65,536 passes and 65,537
			// fails.
			if (html.Length > 1024 * 64)
			{
				ret = false;
			}
			else
			{
				ret = true;
			}

			return ret;
		}
		#endregion
	}
}
