/*
 * Adds or edits one product record. The caller must choose InitAddMode or InitModifyMode before
 * the form loads, because Load reads isAddMode and itemId. Add mode shows a blank entry with
 * today's date, and modify mode fills the controls from the stored row. Load also fills the group
 * and delivery-type choices and enables only the arbitrary-item boxes that have a name. Saving
 * checks the inputs, collects every control value in the order of P0311DataAccess.COLUMNS, and
 * then inserts or updates the row and schedules a job inside one transaction.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 商品登録・編集
    /// </summary>
    /// <remarks>
    /// InitAddMode で新しい商品を、InitModifyMode で指定の商品を編集する。保存すると DialogResult.OK で閉じる。
    /// 商品カテゴリは関連商品グループのカテゴリになる（P0307 と同じ）。
    /// </remarks>
    public partial class P0311 : BasePopUpForm
    {
        private const string MESSAGE_ID_I001 = "I001";
        private const string MESSAGE_ID_W003 = "W003";

        /// <summary>
        /// 新規登録か
        /// </summary>
        private bool isAddMode;

        /// <summary>
        /// 商品ID
        /// </summary>
        private string itemId;

        /// <summary>
        /// Text boxes for the eight arbitrary items, where index i holds item i+1. The same index
        /// selects the DT_ITEM_FREE row, the lblArbitrary label and the ARBITRARY_ITEM column.
        /// </summary>
        private TextBox[] arbitraryItems;

        private Logging log;

        public P0311()
        {
            InitializeComponent();
            this.arbitraryItems = new TextBox[] { txbArbitrary1, txbArbitrary2, txbArbitrary3, txbArbitrary4, txbArbitrary5, txbArbitrary6, txbArbitrary7, txbArbitrary8 };
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// 新規登録モードにする
        /// </summary>
        public void InitAddMode()
        {
            this.isAddMode = true;
            // The ID is fixed here, before Load, so that Load can show it in lblItemId and the
            // insert uses that same ID.
            this.itemId = P0311DataAccess.GetNewItemId();
        }

        /// <summary>
        /// 編集モードにする
        /// </summary>
        /// <param name="itemId">商品ID</param>
        public void InitModifyMode(string itemId)
        {
            this.isAddMode = false;
            this.itemId = itemId;
        }

        /// <summary>
        /// 選択肢・任意項目名と、編集モードでは商品の内容を表示する
        /// </summary>
        private void P0311_Load(object sender, EventArgs e)
        {
            try
            {
                // The group combo holds P0307Data items, which SetData and GetValues later cast
                // back to read the group and category IDs.
                P0307DataAccess.SetCombo(cmbGroup);
                cmbDeliType.DataSource = P0004Logic.GetDeliveryType();
                cmbDeliType.DisplayMember = "DELI_TYPE_NAME";
                cmbDeliType.ValueMember = "DELI_TYPE_ID";

                // 名前のない任意項目は入力できない
                DataTable free = P0311DataAccess.GetDtItemFree();
                // Rows come ordered by ARBITRARY_ITEM_ID, so row i belongs to box i+1. Rows beyond
                // eight are ignored, and boxes without a row keep their designer state. An empty
                // name disables the box and leaves its label unchanged.
                for (int i = 0; i < free.Rows.Count && i < arbitraryItems.Length; i++)
                {
                    string name = AdvanceUtil.ConvString(free.Rows[i]["ARBITRARY_ITEM_NAME"]);
                    arbitraryItems[i].Enabled = name.Length > 0;
                    if (name.Length > 0)
                    {
                        Controls["lblArbitrary" + (i + 1)].Text = name;
                    }
                }

                lblItemId.Text = this.itemId;
                if (this.isAddMode)
                {
                    // Add mode shows today's date and defaults to public, then returns so that no
                    // stored row is read.
                    lblInsertDay.Text = DateTime.Now.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    chkOpen.Checked = true;
                    return;
                }
                // If the product row is missing, Rows[0] throws, the catch reports an unknown
                // error and the form stays open.
                SetData(P0311DataAccess.GetDtItem(this.itemId).Rows[0]);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 商品の内容を画面に表示する
        /// </summary>
        private void SetData(DataRow row)
        {
            // ConvDateTime is given DateTime.MinValue as its fallback for the insert day.
            lblInsertDay.Text = AdvanceUtil.ConvDateTime(row["CMD_INSERT_DAY"], DateTime.MinValue).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
            // Every item is compared and the loop does not break, so the last match wins. A null
            // PRODUCT_GRP_ID is compared as -1 through ConvInt.
            foreach (object item in cmbGroup.Items)
            {
                if (((P0307Data)item).ProductGrpID == AdvanceUtil.ConvInt(row["PRODUCT_GRP_ID"], -1))
                {
                    cmbGroup.SelectedItem = item;
                }
            }
            txbName.Text = AdvanceUtil.ConvString(row["NAME_ARTICLES"]);
            txbFinding.Text = AdvanceUtil.ConvString(row["CMD_FINDING"]);
            txbExplanation.Text = AdvanceUtil.ConvString(row["EXPLANATION"]);
            txbKeyword.Text = AdvanceUtil.ConvString(row["CMD_KEYWORD"]);
            unePrice.Value = row["PRICE"];
            chkSpPrice.Checked = AdvanceUtil.ConvBoolean(row["SP_PRICE_FLAG"]);
            uneSpPrice.Value = row["MONEY_SP_PRICE"];
            chkStock.Checked = AdvanceUtil.ConvBoolean(row["STOCK_SETTING_FLG"]);
            uneStock.Value = row["STOCK_TOTAL"];
            chkOutStock.Checked = AdvanceUtil.ConvBoolean(row["PROCESS_OUT_STOCK"]);
            // A null delivery type leaves the combo on its current selection.
            if (row["DELI_TYPE_ID"] != DBNull.Value)
            {
                cmbDeliType.SelectedValue = row["DELI_TYPE_ID"];
            }
            uneMax.Value = row["MAX_ORDER_RECEIPTS"];
            chkNew.Checked = AdvanceUtil.ConvBoolean(row["NEW_ARRIVED_FLG"]);
            SetDate(dtpSaleFrom, row["SALES_BEGINNING"]);
            SetDate(dtpSaleTo, row["SALES_TERM"]);
            SetDate(dtpPubFrom, row["PUBLISHING_BEGINNING"]);
            SetDate(dtpPubTo, row["PUBLISHING_END"]);
            // Values are copied into all eight boxes, disabled ones included. GetValues saves
            // DBNull for disabled boxes, so the stored value of an unnamed item is cleared on
            // save.
            for (int i = 0; i < arbitraryItems.Length; i++)
            {
                arbitraryItems[i].Text = AdvanceUtil.ConvString(row["ARBITRARY_ITEM" + (i + 1)]);
            }
            fpbImageMain.FilePath = AdvanceUtil.ConvString(row["CMD_IMAGE_URI_MAIN"]);
            fpbImageNail.FilePath = AdvanceUtil.ConvString(row["CMD_IMAGE_URI_NAIL"]);
            chkReview.Checked = AdvanceUtil.ConvBoolean(row["REVIEW_DISP"]);
            chkOpen.Checked = AdvanceUtil.ConvBoolean(row["OPENING_TO_PUBLIC"]);
        }

        /// <summary>
        /// Only a real DateTime checks the picker. DBNull or any other value leaves it unchecked
        /// with its previous Value, and GetDate turns that back into DBNull.
        /// </summary>
        private static void SetDate(DateTimePicker dtp, object value)
        {
            dtp.Checked = value is DateTime;
            if (dtp.Checked)
            {
                dtp.Value = (DateTime)value;
            }
        }

        /// <summary>
        /// Inverse of SetDate: an unchecked picker gives DBNull, and a checked one gives its date
        /// with the time set to midnight.
        /// </summary>
        private static object GetDate(DateTimePicker dtp)
        {
            return dtp.Checked ? (object)dtp.Value.Date : DBNull.Value;
        }

        /// <summary>
        /// 保存ボタン：入力を検査して商品を登録・更新する
        /// </summary>
        private void btnSettingSave_Click(object sender, EventArgs e)
        {
            try
            {
                AdvanceMessageBox box = new AdvanceMessageBox();
                // Checking happens before BeginTrans, so a rejected input begins no transaction.
                string[] message = GetErrorMessage();
                if (message != null)
                {
                    box.Show(MESSAGE_ID_W003, message);
                    return;
                }

                AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
                dac.BeginTrans();
                // Both branches pass the same GetValues array and differ only in the SQL. The
                // insert also writes the site, the ID and the current time as the insert day.
                if (this.isAddMode)
                {
                    P0311DataAccess.InsertDtItem(this.itemId, GetValues(), dac);
                }
                else
                {
                    P0311DataAccess.UpdateDtItem(this.itemId, GetValues(), dac);
                }
                // The job is scheduled on the same dac, and so in the same transaction, as the
                // insert or update.
                new JobSchedule().Schedule("P0311", dac);

                box.Show(MESSAGE_ID_I001);
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 入力エラーのメッセージ（W003 の置換文字列）。エラーがなければ null
        /// </summary>
        private string[] GetErrorMessage()
        {
            // The first failure supplies the W003 strings, checked in this order: group, a name
            // that is blank after trimming, control characters, then image files.
            if (P0307Logic.ExistError(cmbGroup))
            {
                return P0307Logic.GetMessage();
            }
            if (txbName.Text.Trim().Length == 0)
            {
                return new string[] { lblName.Text, Environment.NewLine + "・必ず入力してください。" };
            }
            // The label is found by replacing the txb prefix, for example txbFinding uses
            // lblFinding's text. Single-line boxes pass true as IsValidMasterData's second
            // argument and multi-line boxes pass false. A true result is reported as a
            // control-character error.
            foreach (TextBox text in new TextBox[] { txbName, txbFinding, txbExplanation, txbKeyword, txbArbitrary1, txbArbitrary2, txbArbitrary3, txbArbitrary4, txbArbitrary5, txbArbitrary6, txbArbitrary7, txbArbitrary8 })
            {
                if (AdvanceUtil.IsValidMasterData(text.Text, !text.Multiline))
                {
                    return new string[] { Controls["lbl" + text.Name.Substring(3)].Text, Environment.NewLine + "・制御文字は使えません。" };
                }
            }
            // Either image picker failing gives the same file-not-found message.
            if (!fpbImageMain.InputCheck() || !fpbImageNail.InputCheck())
            {
                return new string[] { "商品画像", Environment.NewLine + "・ファイルが見つかりません。" };
            }
            return null;
        }

        /// <summary>
        /// 画面の値（P0311DataAccess.COLUMNS の順）
        /// </summary>
        private object[] GetValues()
        {
            // The cast expects a selected P0307Data item. Its category supplies CMD_CATEGORY_ID,
            // so the category always follows the group.
            P0307Data group = (P0307Data)cmbGroup.SelectedItem;
            object[] values = new object[P0311DataAccess.COLUMNS.Length];
            // The running index must follow COLUMNS exactly: 19 fixed values, 8 arbitrary items
            // and 4 more make 31, equal to COLUMNS.Length. Any value added or moved here must be
            // moved in COLUMNS too.
            int i = 0;
            values[i++] = group.CMDCategoryID;
            values[i++] = group.ProductGrpID;
            // Only the name is trimmed; the other texts are stored as typed.
            values[i++] = txbName.Text.Trim();
            values[i++] = txbFinding.Text;
            values[i++] = txbExplanation.Text;
            values[i++] = txbKeyword.Text;
            values[i++] = unePrice.Value;
            values[i++] = chkSpPrice.Checked;
            values[i++] = uneSpPrice.Value;
            values[i++] = chkStock.Checked;
            values[i++] = uneStock.Value;
            values[i++] = chkOutStock.Checked;
            values[i++] = cmbDeliType.SelectedValue;
            values[i++] = uneMax.Value;
            values[i++] = chkNew.Checked;
            values[i++] = GetDate(dtpSaleFrom);
            values[i++] = GetDate(dtpSaleTo);
            values[i++] = GetDate(dtpPubFrom);
            values[i++] = GetDate(dtpPubTo);
            foreach (TextBox text in arbitraryItems)
            {
                // A disabled box, one whose item has no name, stores DBNull rather than its text.
                values[i++] = text.Enabled ? (object)text.Text : DBNull.Value;
            }
            values[i++] = fpbImageMain.FilePath;
            values[i++] = fpbImageNail.FilePath;
            values[i++] = chkReview.Checked;
            values[i++] = chkOpen.Checked;
            return values;
        }
    }
}
