/*
 * Brings the database to version 1.60.02 by passing indices 0 and 1 to the inherited
 * UpdateVersion, with no schema or data changes beyond that.
 */
using SHARP.Advance.Win.Common;
using System.Data.OleDb;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// バージョン更新処理クラスです
    /// </summary>
    public class AppUpdate_1_60_02 : AppUpdateBase
    {
        /// <summary>メジャーバージョン</summary>
        public const int MAJOR_VERSION = 1;
        /// <summary>マイナーバージョン</summary>
        public const int MINOR_VERSION = 60;
        /// <summary>リリースバージョン</summary>
        public const int RELEASE_VERSION = 2;
        /// <summary>ビルドバージョン</summary>
        public const int BUILD_VERSION = 0;

        /// <summary>
        /// バージョン更新クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="dataAccess">AdvanceDataAccessのインスタンス</param>
        public AppUpdate_1_60_02(AdvanceDataAcccessUtil dataAccess)
            : base(dataAccess) {
        }

        /// <summary>
        /// アップデート処理を実行します。
        /// </summary>
        /// <returns>True -> 成功　False -> 失敗</returns>
        public override bool Update() {
            // DT_MAIN_CONTROLのアップデート
            if (!UpdateVersion(this.dac, 0, MAJOR_VERSION, MINOR_VERSION, RELEASE_VERSION)) {
                return false;
            }

            // DT_BACK_CONTROLのアップデート
            if (!UpdateVersion(this.dac, 1, MAJOR_VERSION, MINOR_VERSION, RELEASE_VERSION)) {
                // The second version step is skipped when the first one fails.
                return false;
            }

            return true;
        }

        /// <summary>
        /// アップデート後のバージョンを返します。
        /// </summary>
        /// <returns>アップデート後のバージョン</returns>
        public override string GetVersion() {
            // Gives "1" + "0060" + "0002" + "0000", that is "1006000020000".
            return MAJOR_VERSION.ToString("0") +
                    MINOR_VERSION.ToString("0000") +
                    RELEASE_VERSION.ToString("0000") +
                    BUILD_VERSION.ToString("0000");
        }
    }
}
