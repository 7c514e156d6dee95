/*
 * Reads and writes one DT_MODULE_CATEGORY_LINK row, keyed by SITE_ID and MODULE_ID, mapping its
 * five display columns to and from a DtModuleCategoryLinkData. Reads go through an
 * AdvanceDataAcccessUtil owned by this class. Updates go through one the caller supplies. Both
 * commands use OleDb positional "?" placeholders, so parameters must be added in the same order as
 * the placeholders appear.
 */
using System;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserInterface;
using System.Data;
using System.Data.OleDb;
namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// モジュール一覧のデータアクセスクラス
    /// </summary>
    internal class DtModuleCategoryLinkDataAccess
    {
        #region 共通変数

        /// <summary>
        /// Created once in the constructor and used only for the read; Update uses the caller's
        /// instance instead.
        /// </summary>
        AdvanceDataAcccessUtil _adau;

        #endregion 共通変数

        #region コンストラクタ

        /// <summary>
        /// 変数用のコンストラクタ
        /// </summary>
        public DtModuleCategoryLinkDataAccess()
        {
            _adau = new AdvanceDataAcccessUtil();
        }

        #endregion コンストラクタ

        #region モジュールデータを取得

        /// <summary>
        /// モジュールデータを取得
        /// </summary>
        /// <param name="dmcld">取得モジュールデータ</param>
        /// <returns>取得モジュールデータ</returns>
        public DtModuleCategoryLinkData GetModuleData(DtModuleCategoryLinkData dmcld)
        {
            // Column names differ from the property names: CHAR_COLOR maps to ForeColor and
            // BKCOLOR to BackColor.
            string cmdText = string.Empty;
            cmdText += "select FONT_KIND, SIZE_KIND, CHAR_COLOR, BKCOLOR, ICON_SETTING";
            cmdText += " from DT_MODULE_CATEGORY_LINK ";
            cmdText += " where SITE_ID = ? and MODULE_ID = ?";

            OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(cmdText);
            cmd.Parameters.Clear();
            // OleDb matches "?" placeholders by position, not by parameter name, so SITE_ID must
            // be added before MODULE_ID.
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", dmcld.SiteId));
            cmd.Parameters.Add(new OleDbParameter("MODULE_ID", dmcld.ModuleId));
            DataSet result = _adau.Search(cmd);
            // Only a null DataSet counts as a failed read and raises AdvanceException.
            if (result != null)
            {
                // Only the first row of the first table is read, so one key pair yields the
                // settings of one record.
                DataRow dr = result.Tables[0].Rows[0];
                dmcld.FontKind = AdvanceUtil.ConvString(dr["FONT_KIND"]);
                dmcld.SizeKind = AdvanceUtil.ConvString(dr["SIZE_KIND"]);
                dmcld.ForeColor = AdvanceUtil.ConvString(dr["CHAR_COLOR"]);
                dmcld.BackColor = AdvanceUtil.ConvString(dr["BKCOLOR"]);
                dmcld.IconSetting = AdvanceUtil.ConvString(dr["ICON_SETTING"]);
                // The same instance that came in is filled and returned, so the caller's object
                // and the return value are one object.
                return dmcld;
            }
            else
            {
                throw new AdvanceException("database missing. : DtModuleItemListDataAccess.GetModuleData(DtModuleCategoryLinkData)");
            }
        }

        #endregion モジュールデータを取得

        #region カテゴリ一覧アイテムの更新

        /// <summary>
        /// モジュール一覧アイテムの更新
        /// </summary>
        /// <param name="dmcld">更新モジュール</param>
        /// <param name="dac">更新クラス</param>
        public void Update(DtModuleCategoryLinkData dmcld, AdvanceDataAcccessUtil dac)
        {
            string cmdText = string.Empty;
            cmdText += "update DT_MODULE_CATEGORY_LINK set ";
            cmdText += " FONT_KIND = ?, ";
            cmdText += " SIZE_KIND = ?, ";
            cmdText += " CHAR_COLOR = ?, ";
            cmdText += " BKCOLOR = ?, ";
            cmdText += " ICON_SETTING = ? ";
            cmdText += " where SITE_ID = ? and MODULE_ID = ?";

            OleDbCommand cmd = new OleDbCommand(cmdText);
            cmd.Parameters.Clear();
            // Each empty setting is sent as DBNull, so a cleared field becomes NULL in the column
            // instead of an empty string. For example, FontKind "" writes FONT_KIND = NULL, while
            // "A" writes "A".
            if (!dmcld.FontKind.Equals(string.Empty))
            {
                cmd.Parameters.Add(new OleDbParameter("FONT_KIND", dmcld.FontKind));
            }
            else
            {
                cmd.Parameters.Add(new OleDbParameter("FONT_KIND", DBNull.Value));
            }
            if (!dmcld.SizeKind.Equals(string.Empty))
            {
                cmd.Parameters.Add(new OleDbParameter("SIZE_KIND", dmcld.SizeKind));
            }
            else
            {
                cmd.Parameters.Add(new OleDbParameter("SIZE_KIND", DBNull.Value));
            }
            if (!dmcld.ForeColor.Equals(string.Empty))
            {
                cmd.Parameters.Add(new OleDbParameter("CHAR_COLOR", dmcld.ForeColor));
            }
            else
            {
                cmd.Parameters.Add(new OleDbParameter("CHAR_COLOR", DBNull.Value));
            }
            if (!dmcld.BackColor.Equals(string.Empty))
            {
                cmd.Parameters.Add(new OleDbParameter("BKCOLOR", dmcld.BackColor));
            }
            else
            {
                cmd.Parameters.Add(new OleDbParameter("BKCOLOR", DBNull.Value));
            }
            if (!dmcld.IconSetting.Equals(string.Empty))
            {
                cmd.Parameters.Add(new OleDbParameter("ICON_SETTING", dmcld.IconSetting));
            }
            else
            {
                cmd.Parameters.Add(new OleDbParameter("ICON_SETTING", DBNull.Value));
            }
            // Key parameters are added last because the WHERE placeholders follow the five SET
            // placeholders in the command text.
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", dmcld.SiteId));
            cmd.Parameters.Add(new OleDbParameter("MODULE_ID", dmcld.ModuleId));
            // The write runs through the caller's AdvanceDataAcccessUtil, so the caller decides
            // which instance, and whatever state it holds, performs the update.
            dac.Update(cmd);
        }
        #endregion カテゴリ一覧アイテムの更新
    }
}
