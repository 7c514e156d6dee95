/*
 * Records an application version in the DT_VERSION table. AppUpdateBase keeps the data-access
 * object passed to its constructor. Its UpdateVersion rewrites the major, minor and release
 * columns of one row, chosen by ORDER_ID. AppUpdate_1_60_00 supplies the concrete Update and
 * GetVersion for 1.60.0.0. Update writes the row keyed 0 and then the row keyed 1, and returns
 * false as soon as a write does not touch exactly one row. GetVersion returns the same 13-digit
 * form that VersionInfo.SetVersion parses.
 */
using System;

using System.Data.OleDb;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// バージョンアップ用のベースクラス
    /// </summary>
    public abstract class AppUpdateBase
    {

        public const int MAJOR_VERSION = 1;
        public const int MINOR_VERSION = 0;
        public const int RELEASE_VERSION = 0;
        public const int BUILD_VERSION = 0;
        /// <summary>
        /// ORDER_ID keys of the DT_VERSION rows that UpdateVersion targets; Update in the subclass
        /// writes row 0 first and then row 1.
        /// </summary>
        public const int DT_VERSION_ORDER_ID_DB = 0;	// DBバージョンのレコード
        public const int DT_VERSION_ORDER_ID_SITEMAKE = 1;


        #region フィールド
        /// <summary>
        /// Shared with subclasses so Update can pass it straight to UpdateVersion; the constructor
        /// rejects null, so a constructed instance starts with a usable value.
        /// </summary>
        protected AdvanceDataAcccessUtil dac = null;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataAccess">DB接続情報</param>
        public AppUpdateBase(AdvanceDataAcccessUtil dataAccess)
        {

            // Failing here keeps a null data-access object from surfacing later as an error inside
            // UpdateVersion.
            if (dataAccess == null)
            {
                throw new AdvanceException("オブジェクトがインスタンス化されていません。");
            }
            else
            {
                dac = dataAccess;
            }

        }


        /// <summary>
        /// バージョンを更新するベース関数
        /// </summary>
        /// <returns></returns>
        public abstract bool Update();

        /// <summary>
        /// バージョンを取得するベース関数
        /// </summary>
        /// <returns></returns>
        public abstract String GetVersion();


        /// <summary>
        /// D_VERSIONテーブルの更新
        /// </summary>
        /// <param name="dac">DB接続情報</param>
        /// <param name="order">更新するレコードのキー値</param>
        /// <param name="major">更新するメジャーバージョン値</param>
        /// <param name="minor">更新するマイナーバージョン値</param>
        /// <param name="release">更新するリリースバージョン値</param>
        /// <returns>正常：true、それ以外はfalse</returns>
        protected bool UpdateVersion(AdvanceDataAcccessUtil dac, int order, int major, int minor, int release)
        {

            // OleDb binds ? markers by position, not by name, so the parameters below must be
            // added in exactly this order: major, minor, release, then the ORDER_ID key.
            String sql = " UPDATE "
                + " DT_VERSION "
                + " SET "
                + " MAJOR_VERSION = ? , "
                + " MINOR_VERSION = ? , "
                + " RELEASE_VERSION = ? "
                + " WHERE ORDER_ID = ? ";

            OleDbCommand command = new OleDbCommand(sql);
            command.Parameters.Add("MAJOR_VERSION", OleDbType.Integer).Value = major;
            command.Parameters.Add("MINOR_VERSION", OleDbType.Integer).Value = minor;
            command.Parameters.Add("RELEASE_VERSION", OleDbType.Integer).Value = release;
            command.Parameters.Add("ORDER_ID", OleDbType.Integer).Value = order;

            int count = dac.Update(command);

            // Only a single affected row counts as success: 0 means no row has that ORDER_ID, and
            // more than 1 means the key matched several rows; both return false.
            if ((count <= 0) || (count > 1))
            {
                return false;
            }

            return true;
        }

    }


    /// <summary>
    /// バージョンアップ用のクラス
    /// </summary>
    public class AppUpdate_1_60_00 : AppUpdateBase
    {

        public const int MAJOR_VERSION = 1;
        public const int MINOR_VERSION = 60;
        public const int RELEASE_VERSION = 0;
        public const int BUILD_VERSION = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataAccess">DB接続情報</param>
        public AppUpdate_1_60_00(AdvanceDataAcccessUtil dataAccess)
            : base(dataAccess)
        {
        }

        /// <summary>
        /// バージョン情報の更新
        /// </summary>
        /// <returns>正常：true、それ以外はfalse</returns>
        public override bool Update()
        {
            // The second row is attempted only after the first write succeeded; the false result
            // does not tell the caller which write failed.
            if (!UpdateVersion(dac, DT_VERSION_ORDER_ID_DB, MAJOR_VERSION, MINOR_VERSION, BUILD_VERSION))
            {
                return false;

            }
            if (!UpdateVersion(dac, DT_VERSION_ORDER_ID_SITEMAKE, MAJOR_VERSION, MINOR_VERSION, BUILD_VERSION))
            {
                return false;

            }
            return true;
        }

        /// <summary>
        /// バージョン情報の取得
        /// </summary>
        /// <returns>バージョン番号</returns>
        public override String GetVersion()
        {
            // Major is unpadded and the rest are padded to four digits: 1, 60, 0, 0 gives
            // "1"+"0060"+"0000"+"0000" = "1006000000000", which VersionInfo.SetVersion splits at
            // widths 1/4/4/4.
            return MAJOR_VERSION.ToString("0") + MINOR_VERSION.ToString("0000") + RELEASE_VERSION.ToString("0000") + BUILD_VERSION.ToString("0000");
        }
    }
}
