/*
 * Holds one site's settings from DT_PASSWORD, with constants naming its columns and their OleDb
 * types. S0612DataAccess uses the column-name constants as parameter names. A new bean starts with
 * site ID 0, empty strings and false, and SetData then overwrites the three setting fields from a
 * query row. SetData does not touch siteId, so a bean loaded by GetPasswordInfo still has SiteId
 * 0, because the select does not return SITE_ID.
 */
using System;
using System.Data;
using System.Data.OleDb;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface {
  /// <summary>
  /// 操作制限設定情報Bean
  /// </summary>
  public class S0612Password {
    /// <summary>業務情報ID</summary>
    public const string COLUMN_SITE_ID = "SITE_ID";
    /// <summary>管理者パスワード</summary>
    public const string COLUMN_ADMIN_PASSWORD = "ADMIN_PASSWORD";
    /// <summary>操作制限設定</summary>
    public const string COLUMN_LIMITING_OPERATION = "LIMITING_OPERATION";
    /// <summary>Cookie利用設定</summary>
    public const string COLUMN_COOKIE_PROCESS = "COOKIE_PROCESS";
    /// <summary>Type Integer</summary>
    public const OleDbType TYPE_SITE_ID = OleDbType.Integer;
    /// <summary>Type VarChar</summary>
    public const OleDbType TYPE_ADMIN_PASSWORD = OleDbType.VarChar;
    /// <summary>Type Char</summary>
    public const OleDbType TYPE_LIMITING_OPERATION = OleDbType.Char;
    /// <summary>Type Boolean</summary>
    public const OleDbType TYPE_COOKIE_PROCESS = OleDbType.Boolean;

    /// <summary>業務情報ID</summary>
    private int siteId;
    /// <summary>管理者パスワード</summary>
    private string adminPassword;
    /// <summary>操作制限設定</summary>
    private string limitingOperation;
    /// <summary>Cookie利用設定</summary>
    private bool cookieProcess;

    /// <summary>操作制限設定情報Bean コンストラクタ</summary>
    public S0612Password() {
      siteId = 0;
      AdminPassword = string.Empty;
      LimitingOperation = string.Empty;
      CookieProcess = false;
    }

    /// <summary>業務情報IDを取得・設定する</summary>
    public int SiteId {
      get { return this.siteId; }
      set { this.siteId = value; }
    }
    /// <summary>管理者パスワードを取得・設定する</summary>
    public string AdminPassword {
      get { return this.adminPassword; }
      set { this.adminPassword = value; }
    }
    /// <summary>操作制限設定を取得・設定する</summary>
    public string LimitingOperation {
      get { return this.limitingOperation; }
      set { this.limitingOperation = value; }
    }
    /// <summary>Cookie利用設定を取得・設定する</summary>
    public bool CookieProcess {
      get { return this.cookieProcess; }
      set { this.cookieProcess = value; }
    }

    /// <summary>
    /// DataRowからBeanへ値設定
    /// </summary>
    /// <param name="row">値設定の元になる行</param>
    public void SetData(DataRow row) {
      // The row must contain all three columns, because DataRow's string indexer throws
      // ArgumentException for a missing column. Values go through the AdvanceUtil converters
      // instead of being cast directly.
      this.adminPassword = AdvanceUtil.ConvString(row[COLUMN_ADMIN_PASSWORD]);
      this.limitingOperation = AdvanceUtil.ConvString(row[COLUMN_LIMITING_OPERATION]);
      this.cookieProcess = AdvanceUtil.ConvBoolean(row[COLUMN_COOKIE_PROCESS]);
    }
  }
}
