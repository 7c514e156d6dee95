/*
 * Passes screen-level requests to S0612DataAccess. Both methods use the site ID from
 * AdvanceProperties, converted with Convert.ToInt32, so that value must be convertible to int.
 */
using System;
using System.Data;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface {
  /// <summary>運営設定を操作するクラス</summary>
  public class S0612Logic {
    public S0612Logic() {
    }

    /// <summary>パスワード情報を取得する</summary>
    public S0612Password GetPasswordInfo() {
      S0612DataAccess dac = new S0612DataAccess();
      S0612Password password = new S0612Password();
      DataSet ds = dac.SelectPasswordInfo(Convert.ToInt32(AdvanceProperties.SiteId));
      // When the site has no row, the bean keeps its constructor defaults of empty strings and
      // false. Only the first row is read.
      if (ds.Tables[0].Rows.Count > 0) {
        DataRow row = ds.Tables[0].Rows[0];
        password.SetData(row);
      }
      return password;
    }

    /// <summary>パスワード情報を設定する</summary>
    /// <param name="password">パスワード情報</param>
    public void SetPasswordInfo(S0612Password password, AdvanceDataAcccessUtil dac) {
      S0612DataAccess da = new S0612DataAccess();

      da.UpdatePasswordInfo(dac, Convert.ToInt32(AdvanceProperties.SiteId), password);
    }

  }
}
