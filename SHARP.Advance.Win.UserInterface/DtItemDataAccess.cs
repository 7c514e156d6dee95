/*
 * Reads every DT_ITEM row of one site for the product CSV export and returns it as a DataTable.
 * Each Japanese alias in the SELECT becomes a column name, and S0303Logic writes those names as
 * the CSV header, so the SELECT order is also the CSV column order. The query runs through the
 * utility instance that the constructor creates and that this object keeps for its lifetime.
 */
namespace SHARP.Advance.Win.UserInterface
{
    using System.Data;
    using System.Windows.Forms;
    using System.Data.OleDb;
    using System.Text;
    using SHARP.Advance.Win.Common;

    /// <summary>
    /// DT_ITEMデータアクセスクラス
    /// </summary>
    internal class DtItemDataAccess
    {
        #region フィールド
        /// <summary>汎用アクセスクラス</summary>
        private AdvanceDataAcccessUtil _adau;
        #endregion //フィールド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DtItemDataAccess()
        {
            // One utility instance is created per data-access object and reused for every query
            // this object runs.
            this._adau = new AdvanceDataAcccessUtil();
        }

        /// <summary>
        /// CSV出力データ取得SQL
        /// </summary>
        public DataTable GetCsvDataTable(int siteId)
        {
            // Each fragment after the first starts with a space or a comma, so plain concatenation
            // yields valid SQL with no trailing separator; only the first column has no leading
            // comma.
            StringBuilder stbSql = new StringBuilder();
            stbSql.Append("SELECT");
            // Each alias becomes the header text in the exported file, so renaming an alias
            // changes the header, and moving a line moves that column in the file.
            stbSql.Append("  SITE_ID AS サイトID");
            stbSql.Append(" ,CMD_BASIC_ID AS 商品基本ID");
            stbSql.Append(" ,CMD_INSERT_DAY AS 商品登録日");
            stbSql.Append(" ,CMD_CATEGORY_ID AS 商品カテゴリID");
            stbSql.Append(" ,PRODUCT_GRP_ID AS 関連商品グループID");
            stbSql.Append(" ,NAME_ARTICLES AS 品名");
            stbSql.Append(" ,NAME_KANA AS カナ名");
            stbSql.Append(" ,CMD_FINDING AS 商品見出し");
            stbSql.Append(" ,EXPLANATION AS 説明");
            stbSql.Append(" ,CMD_KEYWORD AS 商品キーワード");
            // The full-width parentheses in aliases such as this one are kept as they are and
            // appear unchanged in the CSV header.
            stbSql.Append(" ,PRICE AS 価格（税抜）");
            stbSql.Append(" ,VARI_DISP AS バリエーション表示");

            // The ten horizontal slots here and the ten vertical slots below are selected as fixed
            // separate columns, so the result has all ten of each whether or not a product uses
            // them.
            stbSql.Append(" ,VARI_H_NAME AS バリエーション横系名");
            stbSql.Append(" ,VARI_H_CLM1 AS バリエーション横系列1");
            stbSql.Append(" ,VARI_H_CLM2 AS バリエーション横系列2");
            stbSql.Append(" ,VARI_H_CLM3 AS バリエーション横系列3");
            stbSql.Append(" ,VARI_H_CLM4 AS バリエーション横系列4");
            stbSql.Append(" ,VARI_H_CLM5 AS バリエーション横系列5");
            stbSql.Append(" ,VARI_H_CLM6 AS バリエーション横系列6");
            stbSql.Append(" ,VARI_H_CLM7 AS バリエーション横系列7");
            stbSql.Append(" ,VARI_H_CLM8 AS バリエーション横系列8");
            stbSql.Append(" ,VARI_H_CLM9 AS バリエーション横系列9");
            stbSql.Append(" ,VARI_H_CLM10 AS バリエーション横系列10");

            stbSql.Append(" ,VARI_V_NAME AS バリエーション縦系名");
            stbSql.Append(" ,VARI_V_CLM1 AS バリエーション縦系列1");
            stbSql.Append(" ,VARI_V_CLM2 AS バリエーション縦系列2");
            stbSql.Append(" ,VARI_V_CLM3 AS バリエーション縦系列3");
            stbSql.Append(" ,VARI_V_CLM4 AS バリエーション縦系列4");
            stbSql.Append(" ,VARI_V_CLM5 AS バリエーション縦系列5");
            stbSql.Append(" ,VARI_V_CLM6 AS バリエーション縦系列6");
            stbSql.Append(" ,VARI_V_CLM7 AS バリエーション縦系列7");
            stbSql.Append(" ,VARI_V_CLM8 AS バリエーション縦系列8");
            stbSql.Append(" ,VARI_V_CLM9 AS バリエーション縦系列9");
            stbSql.Append(" ,VARI_V_CLM10 AS バリエーション縦系列10");

            stbSql.Append(" ,STOCK_SETTING_FLG AS 在庫設定フラグ");
            stbSql.Append(" ,STOCK_AMOUNT_DISP AS 在庫数量表示");
            stbSql.Append(" ,STOCK_TOTAL AS 在庫総数");
            stbSql.Append(" ,STOCK_NUMBER_ALERT AS 在庫数アラート");

            stbSql.Append(" ,PROCESS_OUT_STOCK AS 品切れ時の処理");
            stbSql.Append(" ,COMMENT_OUT_STOCK AS 品切れ時のコメント");

            stbSql.Append(" ,NEW_ARRIVED_FLG AS 新着フラグ");
            stbSql.Append(" ,DELI_TYPE_ID AS 配送タイプID");
            stbSql.Append(" ,SP_PRICE_FLAG AS 特別価格設定フラグ");
            stbSql.Append(" ,MONEY_SP_PRICE AS 特別価格設定金額（税抜）");
            stbSql.Append(" ,MAX_ORDER_RECEIPTS AS 最大注文受付数");
            stbSql.Append(" ,SALES_BEGINNING AS 販売開始");
            stbSql.Append(" ,SALES_TERM AS 販売終了");
            stbSql.Append(" ,PUBLISHING_BEGINNING AS 掲載開始");
            stbSql.Append(" ,PUBLISHING_END AS 掲載終了");
            // 任意項目
            stbSql.Append(" ,ARBITRARY_ITEM1 AS 任意項目1");
            stbSql.Append(" ,ARBITRARY_ITEM2 AS 任意項目2");
            stbSql.Append(" ,ARBITRARY_ITEM3 AS 任意項目3");
            stbSql.Append(" ,ARBITRARY_ITEM4 AS 任意項目4");
            stbSql.Append(" ,ARBITRARY_ITEM5 AS 任意項目5");
            stbSql.Append(" ,ARBITRARY_ITEM6 AS 任意項目6");
            stbSql.Append(" ,ARBITRARY_ITEM7 AS 任意項目7");
            stbSql.Append(" ,ARBITRARY_ITEM8 AS 任意項目8");
            // 商品画像
            stbSql.Append(" ,CMD_IMAGE_URI_MAIN AS 商品画像（メイン）URI");
            stbSql.Append(" ,CMD_IMAGE_SIZE_MAIN AS 商品画像（メイン）サイズ");
            stbSql.Append(" ,CMD_IMAGE_UNIT_MAIN AS 商品画像（メイン）単位");
            stbSql.Append(" ,CMD_IMAGE_URI_SUB1 AS 商品画像（サブ1）URI");
            stbSql.Append(" ,CMD_IMAGE_SIZE_SUB1 AS 商品画像（サブ1）サイズ");
            stbSql.Append(" ,CMD_IMAGE_UNIT_SUB1 AS 商品画像（サブ1）単位");
            stbSql.Append(" ,CMD_IMAGE_URI_SUB2 AS 商品画像（サブ2）URI");
            stbSql.Append(" ,CMD_IMAGE_SIZE_SUB2 AS 商品画像（サブ2）サイズ");
            stbSql.Append(" ,CMD_IMAGE_UNIT_SUB2 AS 商品画像（サブ2）単位");
            stbSql.Append(" ,CMD_IMAGE_URI_NAIL AS 商品画像（サムネイル）URI");
            stbSql.Append(" ,CMD_IMAGE_SIZE_NAIL AS 商品画像（サムネイル）サイズ");
            stbSql.Append(" ,CMD_IMAGE_UNIT_NAIL AS 商品画像（サムネイル）単位");
            // おすすめ
            stbSql.Append(" ,RECOM_CMD_ID1 AS おすすめ商品ID1");
            stbSql.Append(" ,RECOM_CMD_ID2 AS おすすめ商品ID2");
            stbSql.Append(" ,RECOM_CMD_ID3 AS おすすめ商品ID3");
            stbSql.Append(" ,RECOM_FLG AS おすすめフラグ");
            stbSql.Append(" ,RECOM_DEGREE AS おすすめ度");
            // レビュー／公開
            stbSql.Append(" ,REVIEW_DISP AS レビュー表示");
            stbSql.Append(" ,OPENING_TO_PUBLIC AS 公開");
            stbSql.Append(" FROM     DT_ITEM");
            // The question mark is a positional OLE DB placeholder: OleDb binds parameters by the
            // order they are added, not by name, so the single parameter added below fills it.
            stbSql.Append(" WHERE    SITE_ID = ?");
            // Sorting by CMD_BASIC_ID fixes the order in which rows appear in the CSV.
            stbSql.Append(" ORDER BY CMD_BASIC_ID");

            OleDbCommand cmd = new OleDbCommand(stbSql.ToString());
            cmd.Parameters.Clear();
            // サイトID
            cmd.Parameters.Add("SITE_ID", OleDbType.Integer).Value = siteId;
            // The shared utility executes the command; only the first table of the returned
            // DataSet is used.
            DataSet dtsTmp = _adau.Search(cmd);
            return dtsTmp.Tables[0];
        }
    }
}
