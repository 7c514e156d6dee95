/*
 * Shows a small dialog that takes a name and a page type for a new category, a new page, or a
 * rename, with the mode read from AdvanceProperties.PageCategoryOpenMode ("C", "P" or "N"). On
 * load the mode decides the combo box contents, whether it is locked, and the title. The Setting
 * button runs SaveData, which first validates through InputCheck. In modes "C" and "P" the entered
 * values are written back to AdvanceProperties only. In mode "N" P0201Logic passes the name with
 * the current site and page IDs to P0201DataAccess, which updates DT_PAGE, and a job schedule is
 * then created on the same data-access object.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Reflection;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// カテゴリ・ページ追加画面
    /// </summary>
    public class P0201 : BasePopUpForm
    {
        #region "定数定義"
        /// <summary>
        /// 画面タイトル
        /// </summary>
        private const string FORM_TITLE = "カテゴリ・ページ追加";
        /// <summary>
        /// （新規作成）
        /// </summary>
        private const string CREATE_NEW = " (新規作成)";
        /// <summary>
        /// （名前の変更）
        /// </summary>
        private const string CHANGE_NAME = " (名前の変更)";
        /// <summary>
        /// カテゴリ
        /// </summary>
        private const string COMBOBOX_ITEM_CATEGORY = "カテゴリ";
        /// <summary>
        /// トップページ
        /// </summary>
        private const string COMBOBOX_ITEM_TOPPAGE = "トップページ";
        /// <summary>
        /// メッセージID[修正を反映しました。]
        /// </summary>
        private const string MESSAGE_ID_I001 = "I001";
        /// <summary>
        /// メッセージID[入力チェックエラー]
        /// </summary>
        private const string MESSAGE_ID_W003 = "W003";
        /// <summary>
        /// ページ種類 2開始
        /// </summary>
        private const int PAGE_KIND_START = 2;
        #endregion

        #region "部品の定義"
        /// <summary>
        /// ページ種類コンボボックス
        /// </summary>
        private ComboBox cmbPageKind;
        /// <summary>
        /// ラベル２
        /// </summary>
        private Label label2;
        /// <summary>
        /// 設定ボタン
        /// </summary>
        private Button btnSetting;
        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private Button btnCancel;
        /// <summary>
        /// 名前テキスト
        /// </summary>
        private TextBox txbName;
        /// <summary>
        /// ラベル１
        /// </summary>
        private Label label1;
        /// <summary>
        /// ロギング部品
        /// </summary>
        private Logging log;
        #endregion

        /// <summary>
        /// Disposes the designer component container only when called from Dispose() and the
        /// container exists, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を、
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbPageKind = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txbName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmbPageKind
            // 
            this.cmbPageKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPageKind.FormattingEnabled = true;
            this.cmbPageKind.Items.AddRange(new object[] {
            "自由編集",
            "会社概要",
            "お問い合わせ",
            "外部リンク",
            "商品販売",
            "商品問い合わせ"});
            this.cmbPageKind.Location = new System.Drawing.Point(15, 73);
            this.cmbPageKind.Name = "cmbPageKind";
            this.cmbPageKind.Size = new System.Drawing.Size(262, 21);
            this.cmbPageKind.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "ページの種類";
            // 
            // btnSetting
            // 
            this.btnSetting.Location = new System.Drawing.Point(111, 109);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(80, 27);
            this.btnSetting.TabIndex = 4;
            this.btnSetting.Text = "設定";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 109);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txbName
            // 
            this.txbName.Location = new System.Drawing.Point(15, 27);
            this.txbName.MaxLength = 30;
            this.txbName.Name = "txbName";
            this.txbName.Size = new System.Drawing.Size(262, 21);
            this.txbName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "名前";
            // 
            // P0201
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(289, 148);
            this.Controls.Add(this.cmbPageKind);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txbName);
            this.Controls.Add(this.label1);
            this.Name = "P0201";
            this.Text = FORM_TITLE;
            this.Load += new System.EventHandler(this.P0201_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public P0201()
        {
            /// デザイナーサポートに必要です。
            InitializeComponent();

            // ログを開始します
            log = new Logging(MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// 画面ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void P0201_Load(object sender, EventArgs e)
        {
            try
            {
                // Resets the fields first, so each mode starts from an empty name, an unlocked
                // combo box and no selection.
                txbName.Text = string.Empty;
                cmbPageKind.Enabled = true;
                // With no preselection in mode "P", the user must choose a type, and InputCheck
                // rejects an index of -1.
                cmbPageKind.SelectedIndex = -1;

                string openMode = AdvanceProperties.PageCategoryOpenMode;
                // Any mode other than "C", "P" or "N" leaves the reset state and the plain title.
                switch (openMode)
                {
                    case "C":
                        // Inserting at index 0 shifts the six page types down by one, so the
                        // locked selection of index 0 means category.
                        cmbPageKind.Items.Insert(0, COMBOBOX_ITEM_CATEGORY);
                        cmbPageKind.SelectedIndex = 0;
                        cmbPageKind.Enabled = false;
                        this.Text = FORM_TITLE + CREATE_NEW;
                        break;
                    case "P":
                        this.Text = FORM_TITLE + CREATE_NEW;
                        break;
                    case "N":
                        string pageName = AdvanceProperties.PageName;
                        int pageKind = AdvanceUtil.ConvInt(AdvanceProperties.PageKind);
                        // A stored kind of 0 (category) or 1 (top page) gets its own label
                        // inserted at index 0. Other kinds map onto the designer items by
                        // subtracting 2; for example, kind 4 becomes index 2, the third item.
                        if (pageKind == 0)
                        {
                            cmbPageKind.Items.Insert(0, COMBOBOX_ITEM_CATEGORY);
                            pageKind = 0;
                        }
                        else if (pageKind == 1)
                        {
                            cmbPageKind.Items.Insert(0, COMBOBOX_ITEM_TOPPAGE);
                            pageKind = 0;
                        }
                        else
                        {
                            pageKind -= PAGE_KIND_START;
                        }
                        txbName.Text = pageName;
                        // The type is locked in rename mode, so only the name can change and
                        // InputCheck skips the selection test.
                        cmbPageKind.Enabled = false;
                        cmbPageKind.SelectedIndex = pageKind;
                        this.Text = FORM_TITLE + CHANGE_NAME;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure while preparing the form is logged and reported with the generic
                // error box; the dialog stays open.
                log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// cancel button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The button also has DialogResult Cancel and is the form's CancelButton, so Esc
                // takes the same path.
                this.Close();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// setting button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // SaveData catches its own exceptions and returns false, so this catch covers only
                // the message box and the dialog result.
                if (SaveData())
                {
                    // 修正を反映しました
                    AdvanceMessageBox msgBox = new AdvanceMessageBox();
                    msgBox.Show(MESSAGE_ID_I001);
                    // Setting DialogResult on a modally shown form closes it with OK. This happens
                    // only after a successful save.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }

        #region 保存
        /// <summary>
        /// 保存処理
        /// </summary>
        /// <returns></returns>
        private bool SaveData()
        {
            // The previous cursor is restored in the finally block on every exit, including the
            // early return false and the exception path.
            Cursor oldCurtor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                P0201Logic p0201Logic = new P0201Logic();

                // 入力チェック
                if (InputCheck())
                {
                    // The mode is read again here rather than inferred from the combo box state.
                    string openMode = AdvanceProperties.PageCategoryOpenMode;
                    switch (openMode)
                    {
                        case "C":
                            AdvanceProperties.PageName = txbName.Text;
                            // A category is always stored as kind "0", which is the value that
                            // Load maps to the inserted category label.
                            AdvanceProperties.PageKind = Convert.ToString(0);
                            break;
                        case "P":
                            AdvanceProperties.PageName = txbName.Text;
                            // This is the inverse of the mapping in Load: index 2 plus 2 gives
                            // "4", which Load turns back into index 2.
                            AdvanceProperties.PageKind = AdvanceUtil.ConvString(cmbPageKind.SelectedIndex + PAGE_KIND_START);
                            break;
                        case "N":
                            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
                            // The page-name update and the schedule creation both receive this
                            // dac, so they run inside the transaction begun here.
                            dac.BeginTrans();

                            // ページテーブルを更新
                            p0201Logic.SetPageName(txbName.Text, dac);

                            // スケジュールを作成
                            JobSchedule sc = new JobSchedule();
                            // The form's Name, "P0201", is passed as the identifier to the
                            // scheduler.
                            sc.Schedule(this.Name, dac);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // InputCheck has already shown the warning and moved focus, so this path only
                    // reports failure.
                    return false;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
                return false;
            }
            finally
            {
                Cursor.Current = oldCurtor;
            }
            // Reached only when the input was valid and no step threw.
            return true;
        }
        #endregion

        #region 入力チェック
        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        private bool InputCheck()
        {
            // ページ名チェック
            if (txbName.Text == string.Empty || txbName.Text.Length > txbName.MaxLength)
            {
                // The same warning is used for an empty name and for one longer than MaxLength
                // (30). Text set in code, as in rename mode, is not limited by MaxLength, so the
                // length test is still needed.
                string[] arrParam = { "ページ名", Environment.NewLine + "・30文字以内で入力してください。" + Environment.NewLine + "・制御文字は使えません。" };
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.Show(MESSAGE_ID_W003, arrParam);
                txbName.SelectAll();
                return false;
            }
            else if (AdvanceUtil.IsValidMasterData(txbName.Text, true))
            {
                string[] arrParam = { "ページ名", Environment.NewLine + "・30文字以内で入力してください。" + Environment.NewLine + "・制御文字は使えません。" };
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.Show(MESSAGE_ID_W003, arrParam);
                txbName.SelectAll();
                return false;
            }
            // The combo box is enabled only in mode "P" (and in an unrecognised mode), so only
            // then must a type be selected.
            if (cmbPageKind.Enabled)
            {
                // 空白チェック
                if (cmbPageKind.SelectedIndex < 0)
                {
                    string[] arrParam = { "ページ種類", Environment.NewLine + "・ページ種類を選択してください。" };
                    AdvanceMessageBox msgBox = new AdvanceMessageBox();
                    msgBox.Show(MESSAGE_ID_W003, arrParam);
                    // Focus moves to the combo box so the user can pick a type right away.
                    cmbPageKind.Select();
                    return false;
                }
            }
            return true;
        }
        #endregion
    }
    /// <summary>
    /// カテゴリ・ページ追加Logicクラス
    /// </summary>
    public class P0201Logic
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public P0201Logic()
        {
        }
        /// <summary>
        /// カテゴリ・ページ名上書き
        /// </summary>
        public void SetPageName(string page_name, AdvanceDataAcccessUtil dac)
        {
            // The site and page IDs come from AdvanceProperties through Convert.ToInt32. A null
            // value becomes 0, and non-numeric text throws, which SaveData catches. The bool
            // result of the update is not used here.
            P0201DataAccess dataAccess = new P0201DataAccess();
            dataAccess.UpdatePageName(dac, Convert.ToInt32(AdvanceProperties.SiteId),
                                                Convert.ToInt32(AdvanceProperties.PageId), page_name);
        }
    }
    /// <summary>
    /// カテゴリ・ページ追加DataAccessクラス
    /// </summary>
    public class P0201DataAccess
    {
        /// <summary>
        /// カテゴリID
        /// </summary>
        public const string COLUMN_SITE_ID = "SITE_ID";
        /// <summary>
        /// カテゴリID型
        /// </summary>
        public const OleDbType TYPE_SITE_ID = OleDbType.Integer;
        /// <summary>
        /// ページID
        /// </summary>
        public const string COLUMN_PAGE_ID = "PAGE_ID";
        /// <summary>
        /// ページID型
        /// </summary>
        public const OleDbType TYPE_PAGE_ID = OleDbType.Integer;
        /// <summary>
        /// ページ名
        /// </summary>
        public const string COLUMN_PAGE_NAME = "PAGE_NAME";
        /// <summary>
        /// ページ名型
        /// </summary>
        public const OleDbType TYPE_PAGE_NAME = OleDbType.VarChar;

        /// <summary>
        /// カテゴリ・ページ名称変更
        /// </summary>
        /// <param name="dac"></param>
        /// <returns></returns>
        public bool UpdatePageName(AdvanceDataAcccessUtil dac, int site_id, int page_id, string page_name)
        {
            // OLE DB binds "?" placeholders by position, not by name, so the parameters must be
            // added in the order the placeholders appear.
            string strSql = " UPDATE  DT_PAGE "
                          + " SET  PAGE_NAME = ? "
                          + " WHERE SITE_ID = ? "
                          + " AND PAGE_ID = ? ";

            // コマンドの生成
            OleDbCommand command = new OleDbCommand(strSql);
            // The order is PAGE_NAME, SITE_ID, PAGE_ID, matching the SET clause followed by the
            // two WHERE conditions.
            command.Parameters.Add(COLUMN_PAGE_NAME, TYPE_PAGE_NAME).Value = page_name;
            command.Parameters.Add(COLUMN_SITE_ID, TYPE_SITE_ID).Value = site_id;
            command.Parameters.Add(COLUMN_PAGE_ID, TYPE_PAGE_ID).Value = page_id;
            // クエリの実行
            int ret = dac.Update(command);
            // Success means exactly one row changed. Zero means no row matched the site and page
            // pair, and more than one means the pair was not unique.
            if (ret <= 0 || ret > 1)
            {
                return false;
            }
            return true;
        }
    }
}
