using System.Windows.Forms;


using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
	/// <summary>
	/// バージョン更新：１_１０_０２　更新クラス
	/// </summary>
	public class AppUpdate_1_10_02 : AppUpdateBase
	{
		/// <summary>
		/// MAJOR
		/// </summary>
		public const int MAJOR_VERSION = 1;
		/// <summary>
		/// MINOR
		/// </summary>
		public const int MINOR_VERSION = 10;
		/// <summary>
		/// RELEASE
		/// </summary>
		public const int RELEASE_VERSION = 2;
		/// <summary>
		/// BUILD
		/// </summary>
		public const int BUILD_VERSION = 0;

		/// <summary>
		/// AppUpdate_1_10_02
		/// </summary>
		/// <param name="dataAccess"></param>
		public AppUpdate_1_10_02(AdvanceDataAcccessUtil dataAccess)
			: base(dataAccess)
		{
		}
		#region 更新処理
        /// <summary>
        /// 更新を行います
        /// </summary>
        /// <returns>成否</returns>
		public override bool Update()
		{
			// APP_VERSION
			if (!UpdateVersion(this.dac, 0,AppUpdate_1_10_02.MAJOR_VERSION, AppUpdate_1_10_02.MINOR_VERSION, AppUpdate_1_10_02.RELEASE_VERSION))
			{
				return false;
			}
			// AAA0301R
			if (!UpdateVersion(this.dac, 1,AppUpdate_1_10_02.MAJOR_VERSION, AppUpdate_1_10_02.MINOR_VERSION, AppUpdate_1_10_02.RELEASE_VERSION))
			{
				return false;
			}

			return true;
		}
		#endregion

		#region バージョン取得
        /// <summary>
        /// バージョンを取得します
        /// </summary>
        /// <returns>バージョン情報</returns>
		public override string GetVersion()
		{
			string retValue = AppUpdate_1_10_02.MAJOR_VERSION.ToString("0")
				+ AppUpdate_1_10_02.MINOR_VERSION.ToString("0000")
				+ AppUpdate_1_10_02.RELEASE_VERSION.ToString("0000")
				+ AppUpdate_1_10_02.BUILD_VERSION.ToString("0000");
			return retValue;
		}
		#endregion
	}
	/// <summary>
	/// バージョン更新：１_１０_０１　更新クラス
	/// </summary>
	public class AppUpdate_1_10_01 : AppUpdateBase
	{
		/// <summary>
		/// MAJOR
		/// </summary>
		public const int MAJOR_VERSION = 1;
		/// <summary>
		/// MINOR
		/// </summary>
		public const int MINOR_VERSION = 10;
		/// <summary>
		/// RELEASE
		/// </summary>
		public const int RELEASE_VERSION = 1;
		/// <summary>
		/// BUILD
		/// </summary>
		public const int BUILD_VERSION = 0;

		/// <summary>
		/// AppUpdate_1_10_01
		/// </summary>
		/// <param name="dataAccess"></param>
		public AppUpdate_1_10_01(AdvanceDataAcccessUtil dataAccess)
			: base(dataAccess)
		{
		}
		#region 更新処理
        /// <summary>
        /// 更新を行います
        /// </summary>
        /// <returns>成否</returns>
		public override bool Update()
		{
			// APP_VERSION
			if (!UpdateVersion(this.dac, 0,AppUpdate_1_10_01.MAJOR_VERSION, AppUpdate_1_10_01.MINOR_VERSION, AppUpdate_1_10_01.RELEASE_VERSION))
			{
				// The same two records as 1.10.02 are updated, stopping at the first failure.
				return false;
			}
			// AAA0301R
			if (!UpdateVersion(this.dac, 1,AppUpdate_1_10_01.MAJOR_VERSION, AppUpdate_1_10_01.MINOR_VERSION, AppUpdate_1_10_01.RELEASE_VERSION))
			{
				return false;
			}

			return true;
		}
		#endregion

		#region バージョン取得
        /// <summary>
        /// バージョンを取得します
        /// </summary>
        /// <returns>バージョン情報</returns>
		public override string GetVersion()
		{
			string retValue = AppUpdate_1_10_01.MAJOR_VERSION.ToString("0")
				+ AppUpdate_1_10_01.MINOR_VERSION.ToString("0000")
				+ AppUpdate_1_10_01.RELEASE_VERSION.ToString("0000")
				+ AppUpdate_1_10_01.BUILD_VERSION.ToString("0000");
			return retValue;
		}
		#endregion
	}
}
