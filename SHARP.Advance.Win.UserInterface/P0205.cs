/*
 * Shows one check box per optional item, from 1 to ITEM_COUNT. Each box is labelled with the
 * item's name from DT_ITEM_FREE and ticked from the current page's row in the sale or inquiry view
 * table, chosen by IsInquiry. P0205_Load reads both through P0205Logic and P0205DataAccess.
 * btnSetting_Click begins a transaction, has the logic class issue one UPDATE for the page, then
 * passes the same dac to JobSchedule. Site and page IDs are read from AdvanceProperties on each
 * call, and IsInquiry is read in Load, so all of them must be set before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Reflection;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 表示項目設定画面
    /// </summary>
    /// <remarks>
    /// 商品販売ページ（問い合わせページ）に表示する任意項目（DT_ITEM_FREE の名前）を選び、
    /// ページの表示項目（DT_PAGE_ITEM_SALE_VIEW / DT_PAGE_ITEM_INQUIRY_VIEW）に保存する。
    /// 名前の無い任意項目は表示できない（P0310 が名前を消すと非表示にするのと同じ）。
    /// </remarks>
    public class P0205 : BasePopUpForm
    {
        #region 定数
        /// <summary>
        /// Message shown after a successful save.
        /// </summary>
        private const string MESSAGE_ID_I001 = "I001";
        #endregion

        #region 部品の定義
        private Label label1;
        /// <summary>
        /// Box k-1 stands for optional item k. The array is sized by P0205Logic.ITEM_COUNT so that
        /// array index, column suffix and item ID stay in step.
        /// </summary>
        private CheckBox[] chkItems;
        private Button btnSetting;
        private Button btnCancel;
        private Logging log;
        #endregion

        /// <summary>
        /// 商品問い合わせページの表示項目を設定するか（既定は商品販売ページ）
        /// </summary>
        public bool IsInquiry { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public P0205()
        {
            InitializeComponent();
            log = new Logging(MethodBase.GetCurrentMethod().DeclaringType);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.chkItems = new CheckBox[P0205Logic.ITEM_COUNT];
            this.btnSetting = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Text = "ページに表示する任意項目を選択してください。";
            this.Controls.Add(this.label1);
            // chkItems
            for (int i = 0; i < this.chkItems.Length; i++)
            {
                this.chkItems[i] = new CheckBox();
                this.chkItems[i].AutoSize = true;
                this.chkItems[i].Location = new System.Drawing.Point(24, 40 + i * 26);
                this.chkItems[i].Name = "chkItem" + (i + 1);
                this.chkItems[i].TabIndex = i;
                this.Controls.Add(this.chkItems[i]);
            }
            // btnSetting
            this.btnSetting.Location = new System.Drawing.Point(130, 260);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(80, 27);
            this.btnSetting.TabIndex = 8;
            this.btnSetting.Text = "設定";
            this.btnSetting.Click += new EventHandler(this.btnSetting_Click);
            // btnCancel
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(216, 260);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "キャンセル";
            // P0205
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(308, 299);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnCancel);
            this.Name = "P0205";
            this.Text = "表示項目設定";
            this.Load += new EventHandler(this.P0205_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 画面ロード：任意項目の名前とページの表示項目を表示する
        /// </summary>
        private void P0205_Load(object sender, EventArgs e)
        {
            try
            {
                P0205Logic logic = new P0205Logic();
                List<P0205ItemFree> items = logic.GetItemFree();
                bool[] views = logic.GetItemView(IsInquiry);
                foreach (P0205ItemFree item in items)
                {
                    // IDs are 1-based. For example, ID 3 lands on chkItems[2] and column
                    // ARBITRARY_ITEM3, while IDs outside 1..ITEM_COUNT, such as 0 or 9, are
                    // skipped rather than indexing past the array.
                    int i = item.ArbitraryItemId - 1;
                    if (i < 0 || i >= chkItems.Length)
                    {
                        continue;
                    }
                    bool named = !string.IsNullOrEmpty(item.ArbitraryItemName);
                    chkItems[i].Text = "任意項目" + (i + 1) + "：" + (named ? item.ArbitraryItemName : "（未登録）");
                    // An item with no name can't be ticked and is shown unticked even if its
                    // column is true, so saving writes false for it.
                    chkItems[i].Enabled = named;
                    chkItems[i].Checked = named && views[i];
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 設定ボタン：表示項目を保存して閉じる
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // Every box is collected, disabled ones included, so the UPDATE sets all eight
                // columns.
                bool[] views = new bool[chkItems.Length];
                for (int i = 0; i < views.Length; i++)
                {
                    views[i] = chkItems[i].Checked;
                }
                AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
                // The save and JobSchedule.Schedule both run on this one dac, so they share the
                // transaction begun here.
                dac.BeginTrans();
                new P0205Logic().SetItemView(IsInquiry, views, dac);
                // スケジュールを作成（トランザクションも確定する）
                JobSchedule sc = new JobSchedule();
                // this.Name is "P0205", as set in InitializeComponent.
                sc.Schedule(this.Name, dac);

                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.Show(MESSAGE_ID_I001);
                // Reached only if saving and scheduling did not throw. On any exception the form
                // stays open behind the error dialog.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }
    }

    /// <summary>
    /// 表示項目設定Logicクラス
    /// </summary>
    public class P0205Logic
    {
        /// <summary>
        /// 任意項目の数
        /// </summary>
        public const int ITEM_COUNT = 8;

        /// <summary>
        /// サイトの任意項目（ID順）を取得する
        /// </summary>
        public List<P0205ItemFree> GetItemFree()
        {
            List<P0205ItemFree> items = new List<P0205ItemFree>();
            // Rows come back ordered by ARBITRARY_ITEM_ID, and the site ID is converted with
            // AdvanceUtil.ConvInt.
            foreach (DataRow row in P0205DataAccess.SelectItemFree(AdvanceUtil.ConvInt(AdvanceProperties.SiteId)).Tables[0].Rows)
            {
                P0205ItemFree item = new P0205ItemFree();
                item.SetData(row);
                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// 開いているページの表示項目（任意項目1～8を表示するか）を取得する。行が無ければすべて表示しない。
        /// </summary>
        public bool[] GetItemView(bool isInquiry)
        {
            // Starts all false, which is what is returned when the page has no row.
            bool[] views = new bool[ITEM_COUNT];
            DataTable dt = P0205DataAccess.SelectItemView(isInquiry, AdvanceUtil.ConvInt(AdvanceProperties.SiteId), AdvanceUtil.ConvInt(AdvanceProperties.PageId)).Tables[0];
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < ITEM_COUNT; i++)
                {
                    // Only the first row is read, and the columns are ARBITRARY_ITEM1 to
                    // ARBITRARY_ITEM8 by suffix.
                    views[i] = AdvanceUtil.ConvBoolean(dt.Rows[0][P0205DataAccess.COLUMN_ARBITRARY_ITEM + (i + 1)]);
                }
            }
            return views;
        }

        /// <summary>
        /// 開いているページの表示項目を保存する
        /// </summary>
        public void SetItemView(bool isInquiry, bool[] views, AdvanceDataAcccessUtil dac)
        {
            // Runs on the caller's dac, so the update joins the caller's transaction.
            P0205DataAccess.UpdateItemView(dac, isInquiry, AdvanceUtil.ConvInt(AdvanceProperties.SiteId), AdvanceUtil.ConvInt(AdvanceProperties.PageId), views);
        }
    }

    /// <summary>
    /// 表示項目設定DataAccessクラス
    /// </summary>
    public class P0205DataAccess
    {
        /// <summary>
        /// 任意項目の表示区分の列名（末尾に 1～8 を付ける）
        /// </summary>
        public const string COLUMN_ARBITRARY_ITEM = "ARBITRARY_ITEM";

        /// <summary>
        /// 任意項目の名前を取得する
        /// </summary>
        public static DataSet SelectItemFree(int site_id)
        {
            OleDbCommand cmd = new OleDbCommand(" SELECT ARBITRARY_ITEM_ID, ARBITRARY_ITEM_NAME FROM DT_ITEM_FREE WHERE SITE_ID = ? ORDER BY ARBITRARY_ITEM_ID ");
            cmd.Parameters.Add("SITE_ID", OleDbType.Integer).Value = site_id;
            return new AdvanceDataAcccessUtil().Search(cmd);
        }

        /// <summary>
        /// ページの表示項目を取得する
        /// </summary>
        public static DataSet SelectItemView(bool isInquiry, int site_id, int page_id)
        {
            // Only one of GetTableName's two fixed names is concatenated into the SQL, and the
            // keys go in as parameters.
            OleDbCommand cmd = new OleDbCommand(" SELECT * FROM " + GetTableName(isInquiry) + " WHERE SITE_ID = ? AND PAGE_ID = ? ");
            cmd.Parameters.Add("SITE_ID", OleDbType.Integer).Value = site_id;
            cmd.Parameters.Add("PAGE_ID", OleDbType.Integer).Value = page_id;
            return new AdvanceDataAcccessUtil().Search(cmd);
        }

        /// <summary>
        /// ページの表示項目を更新する
        /// </summary>
        /// <returns>1件更新できた場合true</returns>
        public static bool UpdateItemView(AdvanceDataAcccessUtil dac, bool isInquiry, int site_id, int page_id, bool[] views)
        {
            string sql = " UPDATE " + GetTableName(isInquiry) + " SET ";
            OleDbCommand cmd = new OleDbCommand();
            for (int i = 0; i < views.Length; i++)
            {
                // The SET list is built from the length of views. For example, 8 values give "SET
                // ARBITRARY_ITEM1 = ?, ARBITRARY_ITEM2 = ?, … ARBITRARY_ITEM8 = ?".
                sql += (i == 0 ? " " : ", ") + COLUMN_ARBITRARY_ITEM + (i + 1) + " = ?";
                // OleDb binds parameters by position, not name, so each value must be added in the
                // order of its ? in the text, with SITE_ID and PAGE_ID after all of them.
                cmd.Parameters.Add(COLUMN_ARBITRARY_ITEM + (i + 1), OleDbType.Boolean).Value = views[i];
            }
            cmd.CommandText = sql + " WHERE SITE_ID = ? AND PAGE_ID = ? ";
            cmd.Parameters.Add("SITE_ID", OleDbType.Integer).Value = site_id;
            cmd.Parameters.Add("PAGE_ID", OleDbType.Integer).Value = page_id;
            // True only when exactly one row matched. When the page has no view row, nothing is
            // inserted and the result is false.
            return dac.Update(cmd) == 1;
        }

        /// <summary>
        /// 表示項目のテーブル名
        /// </summary>
        private static string GetTableName(bool isInquiry)
        {
            // false selects the sale table.
            return isInquiry ? "DT_PAGE_ITEM_INQUIRY_VIEW" : "DT_PAGE_ITEM_SALE_VIEW";
        }
    }
}
