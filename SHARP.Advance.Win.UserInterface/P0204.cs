/*
 * Lets the user run the P0004 dialog, pick rows from what it returns, and hand the picked rows
 * back through the shared AdvanceProperties.SearchOptionDataSet. btnSearch_Click reads Tables[0]
 * of that data set after the dialog closes with OK, keeps it in result and lists one checked entry
 * per row. btnOk_Click then copies only the checked rows into a new table and replaces
 * SearchOptionDataSet with it. The caller of this form must read that data set after OK, before
 * anything else overwrites it.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 商品抽出画面
    /// </summary>
    /// <remarks>
    /// 商品検索（P0004）の結果から、ページに並べる商品を選ぶ。OK で閉じたとき、選んだ商品の行を
    /// AdvanceProperties.SearchOptionDataSet の Tables[0] に置く（列は P0004 の検索結果のまま）。
    /// </remarks>
    public class P0204 : BasePopUpForm
    {
        #region 部品の定義
        private Button btnSearch;
        private Button btnSelectAll;
        private CheckedListBox clbItems;
        private Button btnOk;
        private Button btnCancel;
        private Logging log;
        #endregion

        /// <summary>
        /// 検索結果
        /// </summary>
        private DataTable result;

        /// <summary>
        /// 商品検索のモード（既定は商品販売ページ用）
        /// </summary>
        public P0004.SERACH_MODE SearchMode { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public P0204()
        {
            InitializeComponent();
            SearchMode = P0004.SERACH_MODE.ITEM_SALE;
            log = new Logging(MethodBase.GetCurrentMethod().DeclaringType);
        }

        private void InitializeComponent()
        {
            this.btnSearch = new Button();
            this.btnSelectAll = new Button();
            this.clbItems = new CheckedListBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // btnSearch
            this.btnSearch.Location = new System.Drawing.Point(12, 12);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(100, 27);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "商品検索";
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // btnSelectAll
            this.btnSelectAll.Location = new System.Drawing.Point(118, 12);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(100, 27);
            this.btnSelectAll.TabIndex = 1;
            this.btnSelectAll.Text = "すべて選択";
            this.btnSelectAll.Click += new EventHandler(this.btnSelectAll_Click);
            // clbItems
            this.clbItems.CheckOnClick = true;
            this.clbItems.Location = new System.Drawing.Point(12, 45);
            this.clbItems.Name = "clbItems";
            this.clbItems.Size = new System.Drawing.Size(400, 300);
            this.clbItems.TabIndex = 2;
            // btnOk
            this.btnOk.Location = new System.Drawing.Point(246, 355);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 27);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "追加";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // btnCancel
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(332, 355);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル";
            // P0204
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 394);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.clbItems);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "P0204";
            this.Text = "商品抽出";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 商品検索ボタン：検索条件（P0004）で検索し、結果を一覧に出す
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                P0004 search = new P0004();
                search.SearchMode = SearchMode;
                // Both conditions must hold before the data set is read. On Cancel the current
                // list and result are left as they were.
                if (search.ShowDialog(this) == DialogResult.OK && AdvanceProperties.SearchOptionDataSet != null)
                {
                    result = AdvanceProperties.SearchOptionDataSet.Tables[0];
                    clbItems.Items.Clear();
                    foreach (DataRow row in result.Rows)
                    {
                        // Items are added in the same order as result.Rows, so list index i always
                        // refers to result.Rows[i], which btnOk_Click depends on. Every new entry
                        // starts checked.
                        clbItems.Items.Add(Convert.ToString(row["CMD_BASIC_ID"]) + "  " + Convert.ToString(row["NAME_ARTICLES"]), true);
                    }
                    clbItems.Refresh();
                }
                search.Close();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// すべて選択ボタン
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < clbItems.Items.Count; i++)
            {
                clbItems.SetItemChecked(i, true);
            }
            clbItems.Refresh();
        }

        /// <summary>
        /// 追加ボタン：選んだ商品を返して閉じる（何も選んでいなければ何もしない）
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // An empty list, for example before any search, ends here, so result is not touched.
            if (clbItems.CheckedIndices.Count == 0)
            {
                return;
            }
            // Clone copies the columns but no rows, so the returned table has the same layout as
            // the search result.
            DataTable selected = result.Clone();
            foreach (int i in clbItems.CheckedIndices)
            {
                // For example, with entries 0, 2 and 5 checked, the new table holds copies of
                // result rows 0, 2 and 5 in that order.
                selected.ImportRow(result.Rows[i]);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(selected);
            AdvanceProperties.SearchOptionDataSet = ds;
            // Setting DialogResult on the modal form closes it and reports OK to the caller.
            this.DialogResult = DialogResult.OK;
        }
    }
}
