/*
 * Holds one arbitrary item's ID and name, loaded from a DataRow whose column names are given by
 * the COLUMN constants. The TYPE constants pair each column with an OleDb type. SetData overwrites
 * both fields, and the properties read and write the same fields directly.
 */
using System.Data;
using System.Data.OleDb;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 【P0205】見積単価入力 共通用任意項目クラス
    /// </summary>
    public class P0205ItemFree
    {
        /// <summary>
        /// 任意項目ID
        /// </summary>
        public const string COLUMN_ARBITRARY_ITEM_ID = "ARBITRARY_ITEM_ID";

        /// <summary>
        /// 任意項目ID
        /// </summary>
        public const OleDbType TYPE_ARBITRARY_ITEM_ID = OleDbType.Integer;

        /// <summary>
        /// 任意項目名
        /// </summary>
        public const string COLUMN_ARBITRARY_ITEM_NAME = "ARBITRARY_ITEM_NAME";

        /// <summary>
        /// 任意項目名
        /// </summary>
        public const OleDbType TYPE_ARBITRARY_ITEM_NAME = OleDbType.VarChar;

        /// <summary>
        /// 任意項目ID
        /// </summary>
        private int arbitraryItemId = 0;

        /// <summary>
        /// 任意項目名
        /// </summary>
        private string arbitraryItemName;

        /// <summary>
        /// 任意項目ID プロパティ
        /// </summary>
        public int ArbitraryItemId
        {
            // Stores the value as given, with no range check; the ID stays 0 until this setter or
            // SetData runs.
            set
            {
                this.arbitraryItemId = value;
            }
            get
            {
                return this.arbitraryItemId;
            }
        }
        /// <summary>
        /// 任意項目名 プロパティ
        /// </summary>
        public string ArbitraryItemName
        {
            // Stores the value as given; the name stays null until this setter or SetData runs.
            set
            {
                this.arbitraryItemName = value;
            }
            get
            {
                return this.arbitraryItemName;
            }
        }

        /// <summary>
        /// 構造体にデータをセットする
        /// </summary>
        /// <param name="row">DataRow</param>
        public void SetData(DataRow row)
        {
            // The row must contain both named columns, or the DataRow indexer throws; if this line
            // throws, neither field changes.
            this.arbitraryItemId = AdvanceUtil.ConvInt(row[COLUMN_ARBITRARY_ITEM_ID]);
            this.arbitraryItemName = AdvanceUtil.ConvString(row[COLUMN_ARBITRARY_ITEM_NAME]);
        }
    }
}
