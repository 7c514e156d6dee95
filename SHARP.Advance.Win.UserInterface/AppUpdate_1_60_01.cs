/*
 * Brings the database to version 1.60.01. Update passes indices 0 and 1 to the inherited
 * UpdateVersion and then adds columns to DT_SITE and DT_PAGE. The current table shape is detected
 * by counting the columns that SELECT * returns. Each ALTER runs only when its table has the exact
 * pre-upgrade column count, so a rerun after success skips it.
 */
using SHARP.Advance.Win.Common;
using System.Data.OleDb;
using System.Data;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// バージョン更新処理クラスです
    /// </summary>
    public class AppUpdate_1_60_01 : AppUpdateBase
    {
        /// <summary>メジャーバージョン</summary>
        public const int MAJOR_VERSION = 1;
        /// <summary>マイナーバージョン</summary>
        public const int MINOR_VERSION = 60;
        /// <summary>リリースバージョン</summary>
        public const int RELEASE_VERSION = 1;
        /// <summary>ビルドバージョン</summary>
        public const int BUILD_VERSION = 0;

        /// <summary>
        /// バージョン更新クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="dataAccess">AdvanceDataAccessのインスタンス</param>
        public AppUpdate_1_60_01(AdvanceDataAcccessUtil dataAccess)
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
                return false;
            }

            // カラムの追加
            if (!AddColumn(this.dac)) {
                // The schema change runs only after both version steps have succeeded.
                return false;
            }

            return true;
        }

        /// <summary>
        /// アップデート後のバージョンを返します。
        /// </summary>
        /// <returns>アップデート後のバージョン</returns>
        public override string GetVersion() {
            // Gives "1" + "0060" + "0001" + "0000", that is "1006000010000".
            return MAJOR_VERSION.ToString("0") +
                    MINOR_VERSION.ToString("0000") +
                    RELEASE_VERSION.ToString("0000") +
                    BUILD_VERSION.ToString("0000");
        }

        /// <summary>
        /// カラムの追加を行います。
        /// </summary>
        /// <param name="dac">AdvanceDataAccess</param>
        /// <returns>True -> 成功 / False -> 失敗</returns>
        private bool AddColumn(AdvanceDataAcccessUtil dac) {
            // The ALTER runs only when DT_SITE has exactly 14 columns. After it runs the table has
            // 15, so a later run skips this step. Any other count also skips it without error.
            if (this.GetDtSiteColumnLength(dac) == 14) {
                // DT_SITE
                string sql = "ALTER TABLE DT_SITE ADD COLUMN " +
                             "HEADER_ADDITION MEMO";

                OleDbCommand cmd = new OleDbCommand(sql);

                // The ALTER statement is expected to report 0 affected rows; any other value is
                // treated as failure.
                if (dac.Update(cmd) != 0) {
                    return false;
                }
            }

            // DT_PAGE gains two columns in one statement, taking it from 21 to 23, so a rerun no
            // longer matches.
            if (this.GetDtPageColumnLength(dac) == 21) {
                string sql = "ALTER TABLE DT_PAGE ADD COLUMN " +
                             "HEADER_ADDITION MEMO, " +
                             "SITE_HEADER_ADDITION_INHERIT_FLG YESNO";

                OleDbCommand cmd = new OleDbCommand(sql);

                if (dac.Update(cmd) != 0) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// DT_SITEのカラム数を取得します。
        /// </summary>
        /// <param name="dac">AdvanceDataAccessのインスタンス</param>
        /// <returns>カラム数</returns>
        private int GetDtSiteColumnLength(AdvanceDataAcccessUtil dac) {
            string sql = "SELECT * FROM DT_SITE";

            OleDbCommand command = new OleDbCommand(sql);

            // SELECT * fetches every row only so that the first result table's column count can be
            // read.
            DataSet ds = dac.Search(command);

            return ds.Tables[0].Columns.Count;
        }

        /// <summary>
        /// DT_PAGEのカラム数を取得します。
        /// </summary>
        /// <param name="dac">AdvanceDataAccessのインスタンス</param>
        /// <returns>カラム数</returns>
        private int GetDtPageColumnLength(AdvanceDataAcccessUtil dac) {
            string sql = "SELECT * FROM DT_PAGE";

            OleDbCommand command = new OleDbCommand(sql);

            DataSet ds = dac.Search(command);

            return ds.Tables[0].Columns.Count;
        }
    }
}
