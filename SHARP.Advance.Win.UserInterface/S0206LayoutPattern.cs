/*
 * Holds one layout pattern record: seven on/off flags for page areas (header, horizontal menu,
 * main image, two left menus, main article, FTTA) and the horizontal menu position as a string.
 * The public column-name constants are the keys SetData uses to read a DataRow. Each column name
 * has a matching OleDbType constant: Boolean for the seven flags and VarChar for the position. A
 * caller creates the object with the empty constructor, then calls SetData with a row that holds
 * all eight columns. The properties read and write the fields directly, with no checks.
 */
using System;
using System.Data.OleDb;
using SHARP.Advance.Win.Common;
using System.Data;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// レイアウトパターンクラス
    /// </summary>
    public class S0206LayoutPattern
    {
        #region 定数

        /// <summary>ヘッダ表示区分:カラム名</summary>
        public const string COLUMN_HEADER_DISP_KBN = "HEADER_DISP_KBN";

        /// <summary>横メニュー表示区分:カラム名</summary>
        public const string COLUMN_H_MENU_AREA_DISP_KBN = "H_MENU_AREA_DISP_KBN";

        /// <summary>メイン画像表示区分:カラム名</summary>
        public const string COLUMN_MAIN_IMAGE_DISP_KBN = "MAIN_IMAGE_DISP_KBN";

        /// <summary>左メニュー１表示区分:カラム名</summary>
        public const string COLUMN_L_MENU1_DISP_KBN = "L_MENU1_DISP_KBN";

        /// <summary>左メニュー２表示区分:カラム名</summary>
        public const string COLUMN_L_MENU2_DISP_KBN = "L_MENU2_DISP_KBN";

        /// <summary>内容表示区分:カラム名</summary>
        public const string COLUMN_MAIN_ARTICLE_DISP_KBN = "MAIN_ARTICLE_DISP_KBN";
        
        /// <summary>FTTA表示区分:カラム名</summary>
        public const string COLUMN_FTTA_DISP_KBN = "FTTA_DISP_KBN";

        /// <summary>横メニュー位置区分:カラム名</summary>
        public const string COLUMN_H_MENU_POSI_KBN = "H_MENU_POSI_KBN";


        /// <summary>ヘッダ表示区分型</summary>
        public const OleDbType TYPE_HEADER_DISP_KBN = OleDbType.Boolean;

        /// <summary>横メニュー表示区分型</summary>
        public const OleDbType TYPE_H_MENU_AREA_DISP_KBN = OleDbType.Boolean;

        /// <summary>メイン画像表示区分型</summary>
        public const OleDbType TYPE_MAIN_IMAGE_DISP_KBN = OleDbType.Boolean;

        /// <summary>左メニュー１表示区分型</summary>
        public const OleDbType TYPE_L_MENU1_DISP_KBN = OleDbType.Boolean;

        /// <summary>左メニュー２表示区分型</summary>
        public const OleDbType TYPE_L_MENU2_DISP_KBN = OleDbType.Boolean;
        
        /// <summary>内容表示区分型</summary>
        public const OleDbType TYPE_MAIN_ARTICLE_DISP_KBN = OleDbType.Boolean;
        
        /// <summary>FTTA表示区分型</summary>
        public const OleDbType TYPE_FTTA_DISP_KBN = OleDbType.Boolean;

        /// <summary>横メニュー位置区分型</summary>
        public const OleDbType TYPE_H_MENU_POSI_KBN = OleDbType.VarChar;

        #endregion 定数

        #region private変数

        /// <summary>ヘッダ表示区分</summary>
        private bool headerDispKbn;

        /// <summary>横メニュー表示区分</summary>
        private bool hMenuAreaDispKbn;

        /// <summary> メイン画像表示区分</summary>
        private bool mainImageDispKbn;

        /// <summary>左メニュー１表示区分</summary>
        private bool lMenu1DispKbn;

        /// <summary>左メニュー２表示区分</summary>
        private bool lMenu2DispKbn;

        /// <summary>内容表示区分</summary>
        private bool mainArticleDispKbn;

        /// <summary>FTTA表示区分</summary>
        private bool fttaDispKbn;

        /// <summary>横メニュー位置区分</summary>
        private string hMenuPosiKbn;

        #endregion private変数

        #region プロパティ

        /// <summary>ヘッダ表示区分</summary>
        public bool HeaderDispKbn
        {
            // Bool fields start false, so every flag reads false until SetData or a setter assigns
            // it.
            get { return this.headerDispKbn; }
            set { this.headerDispKbn = value; }
        }

        /// <summary>横メニュー表示区分</summary>
        public bool HMenuAreaDispKbn
        {
            get { return this.hMenuAreaDispKbn; }
            set { this.hMenuAreaDispKbn = value; }
        }

        /// <summary> メイン画像表示区分</summary>
        public bool MainImageDispKbn
        {
            get { return this.mainImageDispKbn; }
            set { this.mainImageDispKbn = value; }
        }

        /// <summary>左メニュー１表示区分</summary>
        public bool LMenu1DispKbn
        {
            get { return this.lMenu1DispKbn; }
            set { this.lMenu1DispKbn = value; }
        }

        /// <summary>左メニュー２表示区分</summary>
        public bool LMenu2DispKbn
        {
            get { return this.lMenu2DispKbn; }
            set { this.lMenu2DispKbn = value; }
        }

        /// <summary>内容表示区分</summary>
        public bool MainArticleDispKbn
        {
            get { return this.mainArticleDispKbn; }
            set { this.mainArticleDispKbn = value; }
        }

        /// <summary>FTTA表示区分</summary>
        public bool FttaDispKbn
        {
            // Setting a flag here changes only the field; nothing is written back to the row it
            // was loaded from.
            get { return this.fttaDispKbn; }
            set { this.fttaDispKbn = value; }
        }

        /// <summary>横メニュー位置区分</summary>
        public string HMenuPosiKbn
        {
            // Unlike the flags, this starts as null before SetData runs, and the setter accepts
            // any string without checking it against allowed position values.
            get { return this.hMenuPosiKbn; }
            set { this.hMenuPosiKbn = value; }
        }
        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S0206LayoutPattern()
        {
        }

        /// <summary>
        /// データ格納処理
        /// </summary>
        /// <param name="row">DataRowオブジェクト</param>
        public void SetData(DataRow row)
        {
            // Each read uses the DataRow string indexer, which throws ArgumentException if the
            // row's table lacks that column. Because the fields are assigned one at a time, a
            // failure partway through leaves the earlier fields updated and the later ones holding
            // their old values. The reads follow a different order from the field declarations,
            // but each line is independent of the others.
            this.headerDispKbn = AdvanceUtil.ConvBoolean(row[COLUMN_HEADER_DISP_KBN]);
            // How a DBNull or non-boolean cell maps to true or false is decided entirely by
            // AdvanceUtil.ConvBoolean, not here.
            this.mainImageDispKbn = AdvanceUtil.ConvBoolean(row[COLUMN_MAIN_IMAGE_DISP_KBN]);
            this.hMenuAreaDispKbn = AdvanceUtil.ConvBoolean(row[COLUMN_H_MENU_AREA_DISP_KBN]);
            this.lMenu1DispKbn = AdvanceUtil.ConvBoolean(row[COLUMN_L_MENU1_DISP_KBN]);
            this.mainArticleDispKbn = AdvanceUtil.ConvBoolean(row[COLUMN_MAIN_ARTICLE_DISP_KBN]);
            this.lMenu2DispKbn = AdvanceUtil.ConvBoolean(row[COLUMN_L_MENU2_DISP_KBN]);
            this.fttaDispKbn = AdvanceUtil.ConvBoolean(row[COLUMN_FTTA_DISP_KBN]);
            // The position is the only column read as text, matching its VarChar type constant,
            // and ConvString decides what a DBNull cell becomes.
            this.hMenuPosiKbn = AdvanceUtil.ConvString(row[COLUMN_H_MENU_POSI_KBN]);
        }

        #endregion
    }
}
