/*
 * Reads and writes one DT_PASSWORD row keyed by SITE_ID through AdvanceDataAcccessUtil.
 * SelectPasswordInfo creates its own utility instance and returns ADMIN_PASSWORD,
 * LIMITING_OPERATION and COOKIE_PROCESS. UpdatePasswordInfo runs on a utility supplied by the
 * caller and changes only the last two of those columns. Both use OleDb positional placeholders,
 * so values bind in the order they are added, not by parameter name.
 */
using System;
using System.Data;
using System.Data.OleDb;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface {
  /// <summary>
  /// 操作制限情報を操作するデータアクセスクラス
  /// </summary>
  public class S0612DataAccess {

    /// <summary>
    /// パスワード情報取得（メインの処理）
    /// </summary>
    /// <param name="site_id">情報ID</param>
    /// <returns>情報DataSet</returns>
    public DataSet SelectPasswordInfo(int site_id) {
      string sql = " SELECT "
          + " ADMIN_PASSWORD, "
          + " LIMITING_OPERATION, "
          + " COOKIE_PROCESS "
          + " FROM "
          + " DT_PASSWORD "
          + " WHERE SITE_ID = ? ";

      AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
      OleDbCommand cmd = new OleDbCommand(sql);

      //SQLパラメータのセット
      cmd.Parameters.Add(S0612Password.COLUMN_SITE_ID, OleDbType.Integer).Value = site_id;
      return dac.Search(cmd);
    }

    /// <summary>
    /// パスワード情報更新
    /// </summary>
    /// <param name="password">操作制限情報</param>
    /// <param name="site_id">情報ID</param>
    /// <param name="dac">データアクセスクラス</param>
    /// <returns>障害があったかどうかを判定する値（障害が無ければTrue）</returns>
    public bool UpdatePasswordInfo(AdvanceDataAcccessUtil dac, int site_id, S0612Password password) {
      string sql = " UPDATE "
          + " DT_PASSWORD "
          + " SET "
          + " LIMITING_OPERATION = ?, "
          + " COOKIE_PROCESS = ? "
          + " WHERE SITE_ID = ? ";
      OleDbCommand cmd = new OleDbCommand(sql);

      //SQLパラメータのセット
      cmd.Parameters.Add(S0612Password.COLUMN_LIMITING_OPERATION, OleDbType.Char).Value = password.LimitingOperation;
      cmd.Parameters.Add(S0612Password.COLUMN_COOKIE_PROCESS, OleDbType.Boolean).Value = password.CookieProcess;
      // SITE_ID is added last because its placeholder is the last ? in the statement; changing the
      // Add order would put values into the wrong columns.
      cmd.Parameters.Add(S0612Password.COLUMN_SITE_ID, OleDbType.Integer).Value = site_id;
      int rowCount = dac.Update(cmd);
      // Only exactly one affected row counts as success: 0 (no row for this site) and 2 or more
      // both return false.
      if (rowCount <= 0 || 1 < rowCount) {
        return false;
      }
      return true;
    }
  }
}
