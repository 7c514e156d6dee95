/*
 * Upgrade step for version 1.20.0. Update stamps major, minor and release into the databases at
 * indexes 0 and 1 via the base class's UpdateVersion and returns false at the first failure, so
 * the second stamp is skipped. GetVersion returns a fixed-width string for the version.
 */
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// アプリケーション更新(作業フラグ)
    /// 　Ver 1.20.00
    /// </summary>
    public class AppUpdate_1_20_00 : AppUpdateBase
    {
        /// <summary>バージョン(メジャー)</summary>
        public const int MAJOR_VERSION = 1;
        /// <summary>バージョン(マイナー)</summary>
        public const int MINOR_VERSION = 20;
        /// <summary>バージョン(リリース)</summary>
        public const int RELEASE_VERSION = 0;
        /// <summary>バージョン(ビルド)</summary>
        public const int BUILD_VERSION = 0;

        public AppUpdate_1_20_00(AdvanceDataAcccessUtil dataAccess)
            : base(dataAccess)
        {
        }

        public override bool Update()
        {
            // DBのバージョン更新
            if (!UpdateVersion(dac, 0, MAJOR_VERSION, MINOR_VERSION, RELEASE_VERSION))
            {
                // A failure here leaves index 1 untouched.
                return false;
            }
            // DB(ローカル)のバージョン更新
            if (!UpdateVersion(dac, 1, MAJOR_VERSION, MINOR_VERSION, RELEASE_VERSION))
            {
                return false;
            }            

            return true;
        }

        public override string GetVersion()
        {
            // Minor 20 pads to "0020", so the result is "1002000000000".
            return MAJOR_VERSION.ToString("0") + MINOR_VERSION.ToString("0000") +
                   RELEASE_VERSION.ToString("0000") + BUILD_VERSION.ToString("0000");
        }
    }
}
