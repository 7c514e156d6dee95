/*
 * Upgrade step for version 1.30.4. Update stamps major, minor and release into the databases at
 * indexes 0 and 1 through the base class's UpdateVersion, stopping at the first failure, and
 * GetVersion formats the version as a fixed-width digit string.
 */
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// アプリケーション更新
    /// 　Ver 1.30.04
    /// </summary>
    public class AppUpdate_1_30_04 : AppUpdateBase
    {
        /// <summary>バージョン(メジャー)</summary>
        public const int MAJOR_VERSION = 1;
        /// <summary>バージョン(マイナー)</summary>
        public const int MINOR_VERSION = 30;
        /// <summary>バージョン(リリース)</summary>
        public const int RELEASE_VERSION = 4;
        /// <summary>バージョン(ビルド)</summary>
        public const int BUILD_VERSION = 0;

        public AppUpdate_1_30_04(AdvanceDataAcccessUtil dataAccess)
            : base(dataAccess)
        {
        }

        public override bool Update()
        {
            // DBのバージョン更新
            if (!UpdateVersion(dac, 0, MAJOR_VERSION, MINOR_VERSION, RELEASE_VERSION))
            {
                return false;
            }
            // DB(ローカル)のバージョン更新
            if (!UpdateVersion(dac, 1, MAJOR_VERSION, MINOR_VERSION, RELEASE_VERSION))
            {
                // Reached only after index 0 succeeded; a failure at index 1 also returns false.
                return false;
            }
            return true;
        }
        public override string GetVersion()
        {
            // Minor 30 and release 4 become "0030" and "0004", giving "1003000040000".
            return MAJOR_VERSION.ToString("0") + MINOR_VERSION.ToString("0000") +
                   RELEASE_VERSION.ToString("0000") + BUILD_VERSION.ToString("0000");
        }
    }
}
