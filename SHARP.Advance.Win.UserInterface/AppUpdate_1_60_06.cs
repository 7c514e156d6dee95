/*
 * Upgrade step for version 1.60.6. Update stamps major, minor and release into the two databases
 * at indexes 0 and 1, stopping at the first failure, and GetVersion returns the fixed-width
 * version string.
 */
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// アプリケーション更新
    /// 　Ver 1.60.06
    /// </summary>
    public class AppUpdate_1_60_06 : AppUpdateBase
    {
        /// <summary>バージョン(メジャー)</summary>
        public const int MAJOR_VERSION = 1;
        /// <summary>バージョン(マイナー)</summary>
        public const int MINOR_VERSION = 60;
        /// <summary>バージョン(リリース)</summary>
        public const int RELEASE_VERSION = 6;
        /// <summary>バージョン(ビルド)</summary>
        public const int BUILD_VERSION = 0;

        public AppUpdate_1_60_06(AdvanceDataAcccessUtil dataAccess)
            : base(dataAccess)
        {
        }

        /// <summary>
        /// Only major, minor and release reach UpdateVersion; BUILD_VERSION is used only by
        /// GetVersion.
        /// </summary>
        public override bool Update()
        {
            // AJDBのバージョン更新
			if (!UpdateVersion(dac, 0, MAJOR_VERSION, MINOR_VERSION, RELEASE_VERSION))
            {
                return false;
            }
            // LCLDBのバージョン更新
			if (!UpdateVersion(dac, 1, MAJOR_VERSION, MINOR_VERSION, RELEASE_VERSION))
            {
                return false;
            }
            return true;
        }

        public override string GetVersion()
        {
            // Minor 60 and release 6 become "0060" and "0006", so the result is "1006000060000".
            return MAJOR_VERSION.ToString("0") + MINOR_VERSION.ToString("0000") +
                   RELEASE_VERSION.ToString("0000") + BUILD_VERSION.ToString("0000");
        }
    }
}
