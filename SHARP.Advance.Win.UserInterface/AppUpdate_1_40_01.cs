/*
 * Version step for 1.40.01 that only records the new version number and changes no table data.
 * Update calls the base UpdateVersion with first argument 0 and then 1, and stops at the first
 * false.
 */
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
	/// <summary>
    ///  【ver1.40_01】更新処理クラス
	/// </summary>
    public class AppUpdate_1_40_01 : AppUpdateBase
    {
        public const int MAJOR_VERSION = 1;
        public const int MINOR_VERSION = 40;
        public const int RELEASE_VERSION = 1;
        public const int BUILD_VERSION = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataAccess"></param>
        public AppUpdate_1_40_01(AdvanceDataAcccessUtil dataAccess)
            : base(dataAccess)
        {}

        public override bool Update()
        {
            //ver1.40_01
            if (!UpdateVersion(this.dac, 0, 1, MINOR_VERSION, 1)) return false;
            if (!UpdateVersion(this.dac, 1, 1, MINOR_VERSION, 1)) return false;

            return true;
        }

        /// <summary>
        /// バージョン情報を返します
        /// </summary>
        /// <returns></returns>
        public override string GetVersion()
        {
            // For 1, 40, 1, 0 this gives "1" + "0040" + "0001" + "0000" = "1004000010000".
            return MAJOR_VERSION.ToString("0") +
                   MINOR_VERSION.ToString("0000") +
                   RELEASE_VERSION.ToString("0000") +
                   BUILD_VERSION.ToString("0000");
        }
    }
}
