/*
 * Upgrade step for version 1.0.4. Unlike the neighbouring steps, Update stamps the version only
 * into the database at index 0, and GetVersion builds a fixed-width version string.
 */
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// アプリケーション更新
    /// 　Ver 1.00.04
    /// </summary>
    public class AppUpdate_1_00_04 : AppUpdateBase
    {
        /// <summary>バージョン(メジャー)</summary>
        public const int MAJOR_VERSION = 1;
        /// <summary>バージョン(マイナー)</summary>
        public const int MINOR_VERSION = 0;
        /// <summary>バージョン(リリース)</summary>
        public const int RELEASE_VERSION = 4;
        /// <summary>バージョン(ビルド)</summary>
        public const int BUILD_VERSION = 0;

        public AppUpdate_1_00_04(AdvanceDataAcccessUtil dataAccess)
            : base(dataAccess)
        {
        }

        /// <summary>
        /// Returns false as soon as UpdateVersion fails; the build number is never passed to it.
        /// </summary>
        public override bool Update()
        {
            // DBのバージョン更新
            if (!UpdateVersion(dac, 0, MAJOR_VERSION, MINOR_VERSION, RELEASE_VERSION))
            {
                return false;
            }
            return true;
        }
        public override string GetVersion()
        {
            // Yields "1000000040000": major unpadded, then minor, release and build each padded to
            // four digits.
            return MAJOR_VERSION.ToString("0") + MINOR_VERSION.ToString("0000") +
                   RELEASE_VERSION.ToString("0000") + BUILD_VERSION.ToString("0000");
        }
    }
}
