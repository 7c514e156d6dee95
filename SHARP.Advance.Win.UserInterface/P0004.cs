using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 商品検索（検索オプション）
    /// </summary>
    /// <remarks>
    /// 検索結果は AdvanceProperties.SearchOptionDataSet の Tables[0]、検索条件は Tables[1] に返す。
    /// 結果の列は SearchMode による（P0004DataAccess.SearchDtItem）。
    /// </remarks>
    public partial class P0004 : BasePopUpForm
    {
        /// <summary>
        /// 検索モード（呼び出し元の画面）
        /// </summary>
        public enum SERACH_MODE
        {
            /// <summary>商品情報一覧</summary>
            ITEM,
            /// <summary>商品編集</summary>
            ITEM_EDIT,
            /// <summary>商品問合せページ</summary>
            ITEM_INQUIRY,
            /// <summary>商品販売ページ</summary>
            ITEM_SALE,
            /// <summary>ピックアップ商品</summary>
            ITEM_PICKUP
        }

        /// <summary>
        /// 検索モード
        /// </summary>
        public SERACH_MODE SearchMode;

        private Logging log;

        public P0004()
        {
            InitializeComponent();
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// カテゴリ・グループ・配送方法の選択肢をセットする
        /// </summary>
        private void P0004_Load(object sender, EventArgs e)
        {
            try
            {
                ValueListItemsCollection categories = new ValueListItemsCollection();
                P0309DataAccess.SetCategoryList(categories);
                foreach (ComboBox combo in new ComboBox[] { cmbCateFrom, cmbCateTo })
                {
                    // 同じリストを共有すると選択も連動するため、コピーをバインドする
                    combo.DataSource = new List<KeyValuePair<object, string>>(categories);
                    combo.DisplayMember = "Value";
                    combo.ValueMember = "Key";
                }
                foreach (ComboBox combo in new ComboBox[] { cmbGroupFrom, cmbGroupTo })
                {
                    combo.Items.Add(string.Empty);
                    P0307DataAccess.SetCombo(combo);
                }
                cmbDeliType.DataSource = P0004Logic.GetDeliveryType();
                cmbDeliType.DisplayMember = "DELI_TYPE_NAME";
                cmbDeliType.ValueMember = "DELI_TYPE_ID";
                foreach (ComboBox combo in new ComboBox[] { cmbGroupFrom, cmbGroupTo, cmbStock, cmbSoldOut, cmbSpecial, cmbNew, cmbReview, cmbOpen })
                {
                    combo.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 検索ボタン：入力された条件で検索し、結果と条件を返して閉じる
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                DataTable dtCondition = P0004Logic.GetConditionDataTable();
                DataRow dr = dtCondition.Rows[0];
                dr["CONDITION_AND"] = P0004Logic.ConvertDBNullOrString(txbKeywordAnd.Text);
                dr["CONDITION_OR"] = P0004Logic.ConvertDBNullOrString(txbKeywordOr.Text);
                dr["CONDITION_NOT"] = P0004Logic.ConvertDBNullOrString(txbKeywordNot.Text);
                dr["ID_FROM"] = P0004Logic.ConvertDBNullOrString(txbIdFrom.Text.Trim());
                dr["ID_TO"] = P0004Logic.ConvertDBNullOrString(txbIdTo.Text.Trim());
                dr["REGDAY_FROM"] = GetDate(dtpRegDayFrom);
                dr["REGDAY_TO"] = GetDate(dtpRegDayTo);
                dr["CATE_FROM"] = P0004Logic.ConvertDBNullOrInt(cmbCateFrom.SelectedValue);
                dr["CATE_TO"] = P0004Logic.ConvertDBNullOrInt(cmbCateTo.SelectedValue);
                dr["GROUP_FROM"] = GetGroupId(cmbGroupFrom);
                dr["GROUP_TO"] = GetGroupId(cmbGroupTo);
                dr["PRICE_FROM"] = P0004Logic.ConvertDBNullOrDouble(unePriceFrom.Value);
                dr["PRICE_TO"] = P0004Logic.ConvertDBNullOrDouble(unePriceTo.Value);
                dr["STOCK"] = P0004Logic.ConvertComboValue(cmbStock.SelectedIndex);
                dr["STOCK_FROM"] = P0004Logic.ConvertDBNullOrInt(uneStockFrom.Value);
                dr["STOCK_TO"] = P0004Logic.ConvertDBNullOrInt(uneStockTo.Value);
                dr["SOLD_OUT"] = P0004Logic.ConvertComboValue(cmbSoldOut.SelectedIndex);
                dr["DELI_TYPE"] = P0004Logic.ConvertComboValue(cmbDeliType.SelectedValue);
                dr["SPECIAL"] = P0004Logic.ConvertComboValue(cmbSpecial.SelectedIndex);
                dr["SPECIAL_FROM"] = P0004Logic.ConvertDBNullOrDouble(uneSpecialFrom.Value);
                dr["SPECIAL_TO"] = P0004Logic.ConvertDBNullOrDouble(uneSpecialTo.Value);
                dr["MAX_FROM"] = P0004Logic.ConvertDBNullOrInt(uneMaxFrom.Value);
                dr["MAX_TO"] = P0004Logic.ConvertDBNullOrInt(uneMaxTo.Value);
                dr["NEW"] = P0004Logic.ConvertComboValue(cmbNew.SelectedIndex);
                dr["SALE_FROM"] = GetDate(dtpSaleFrom);
                dr["SALE_TO"] = GetDate(dtpSaleTo);
                dr["PUB_FROM"] = GetDate(dtpPubFrom);
                dr["PUB_TO"] = GetDate(dtpPubTo);
                dr["REVIEW"] = P0004Logic.ConvertComboValue(cmbReview.SelectedIndex);
                dr["OPEN"] = P0004Logic.ConvertComboValue(cmbOpen.SelectedIndex);

                DataSet ds = new DataSet();
                // 検索結果の表は検索時のデータセットに属しているため、コピーを入れる
                ds.Tables.Add(P0004Logic.Search(dtCondition, this.SearchMode).Copy());
                ds.Tables.Add(dtCondition);
                AdvanceProperties.SearchOptionDataSet = ds;

                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox box = new AdvanceMessageBox();
                box.ShowUnKnownError();
            }
            finally
            {
                Cursor.Current = cursor;
            }
        }

        /// <summary>
        /// チェックされた日付（yyyy/MM/dd）。チェックなしは DBNull.Value
        /// </summary>
        private static object GetDate(DateTimePicker dtp)
        {
            return P0004Logic.ConvertDBNullOrString(dtp.Checked ? dtp.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture) : null);
        }

        /// <summary>
        /// 選択された関連商品グループのID。空欄は DBNull.Value
        /// </summary>
        private static object GetGroupId(ComboBox combo)
        {
            P0307Data data = combo.SelectedItem as P0307Data;
            return P0004Logic.ConvertDBNullOrInt(data == null ? null : (object)data.ProductGrpID);
        }
    }
}
