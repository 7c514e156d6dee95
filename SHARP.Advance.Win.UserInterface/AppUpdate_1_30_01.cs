/*
 * Upgrade step for version 1.30.1, applied by VersionUpControl inside a transaction only when the
 * IsBig check puts it above the version the database started at. Update passes the version to
 * UpdateVersion twice, with 0 and then 1, the same numbers VersionUpControl uses as ORDER_ID keys
 * for the database and site-make rows of DT_VERSION.
 */
using SHARP.Advance.Win.Common;
using System.Data.OleDb;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// アイスワンのバージョン情報を実行するクラス
    /// </summary>
    public class AppUpdate_1_30_01 : AppUpdateBase
    {
        // バージョン
        public const int MAJOR_VERSION = 1;
        public const int MINOR_VERSION = 30;
        public const int RELEASE_VERSION = 1;
        /// <summary>
        /// Not sent to UpdateVersion; it only fills GetVersion's last four digits.
        /// </summary>
        public const int BUILD_VERSION = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataAccess">DB処理用オブジェクト</param>
        public AppUpdate_1_30_01(AdvanceDataAcccessUtil dataAccess)
            : base(dataAccess)
        {
        }

        /// <summary>
        /// バージョンアップ処理
        /// </summary>
        /// <returns>true:　正常終了
        ///          false:異常終了。呼出し側で異常終了する事。</returns>
        public override bool Update()
        {

            // バージョン情報更新
            if (!UpdateVersion(dac, 0, MAJOR_VERSION, MINOR_VERSION, RELEASE_VERSION))
            {
                return false;
            }

            // バージョン情報更新
            if (!UpdateVersion(dac, 1, MAJOR_VERSION, MINOR_VERSION, RELEASE_VERSION))
            {
                // The key-0 call has already run; restoring the backup undoes it.
                return false;
            }

            return true;
        }

        /// <summary>
        /// アプリケーションバージョンを返却
        /// </summary>
        /// <returns>バージョン</returns>
        public override string GetVersion()
        {
            // 1, 30, 1, 0 gives "1003000010000".
            return MAJOR_VERSION.ToString("0") + MINOR_VERSION.ToString("0000") + RELEASE_VERSION.ToString("0000") + BUILD_VERSION.ToString("0000");
        }
    }
}
