/*
 * Runs the save-as dialog. It takes a new site name and rejects an empty name or one that is
 * already registered. It then copies the current site's folder into a fresh "copy_" folder and
 * writes the new site's database rows through P0007Logic. The OK handler runs every step in order
 * and keeps the created folder name so that a later exception can delete that folder again. The
 * dialog closes with OK only after the database step succeeds; after a rejected name or a failure
 * it stays open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 名前を付けて保存
    /// </summary>
    public class P0007 : BasePopUpForm
    {
        /// <summary>
        /// btnCancel carries DialogResult.Cancel and is the form's CancelButton, so Escape also
        /// closes the dialog. btnOK has no DialogResult, so it closes the dialog only when its
        /// handler sets one.
        /// </summary>
        private Button btnCancel;
        private Button btnOK;
        private Label label1;
        private TextBox txtSiteSaveName;

        /// <summary>
        /// Created once per dialog and holding one SaveAsDataAccess, so the name check, the id
        /// lookup and the insert transaction all go through the same data-access object.
        /// </summary>
        private P0007Logic _plogic;
        private Logging _log;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSiteSaveName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(215, 53);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(129, 53);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 27);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "サイト名";
            // 
            // txtSiteSaveName
            // 
            this.txtSiteSaveName.Location = new System.Drawing.Point(15, 26);
            this.txtSiteSaveName.MaxLength = 30;
            this.txtSiteSaveName.Name = "txtSiteSaveName";
            this.txtSiteSaveName.Size = new System.Drawing.Size(280, 21);
            this.txtSiteSaveName.TabIndex = 1;
            // 
            // P0007
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(307, 90);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSiteSaveName);
            this.Name = "P0007";
            this.Text = "名前を付けて保存";
            this.Load += new System.EventHandler(this.P0007_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        /// <summary>
        /// P0007名前を付けて保存画面
        /// </summary>
        public P0007()
        {
            InitializeComponent();

            this._plogic = new P0007Logic();
            _log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// P0007名前を付けて保存画面Loadイベント
        /// </summary>
        private void P0007_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Clears the name on every Load, so a reused dialog instance starts empty.
                this.txtSiteSaveName.Text = string.Empty;
            }
            catch (System.Exception ex)
            {
                this._log.Error(ex);
                AdvanceMessageBox amBox = new AdvanceMessageBox();
                amBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// OKボタンクリックイベント
        /// 入力値がなかったら、がならず入力してくださいエラー
        /// 名前が同じは、名前はすでに登録されているのでメッセージ
        /// フォルダがなかったら「コピー先フォルダが作成できませんでした。」エラーメッセージ
        /// 
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // 作成したフォルダ名を保持 処理途中でフォルダ作成した場合、処理失敗してもフォルダだけ残らないように
            string createFldName = string.Empty;
            try
            {
                AdvanceMessageBox amBox = new AdvanceMessageBox();
                // Spaces are trimmed before every check, so "  A " is checked and saved as "A".
                string inputName = this.txtSiteSaveName.Text.Trim();
                if (inputName.Length == 0)
                {
                    amBox.Show("W003", this.label1.Text, "\n・必ず入力してください。");
                    return;
                }

                // 名前が同じのチェック
                if (_plogic.IsSameName(inputName))
                {
                    // A name already stored in DT_SERVER blocks the save, and the dialog stays
                    // open for another entry.
                    amBox.Show("W016");
                    return;
                }
                // 名前を付けて保存なら他の物を保持
                SaveAsData sad = this._plogic.GetConfigData(this.txtSiteSaveName.Text.Trim());

                // The source folder is looked up by SiteId, which the SaveAsData constructor takes
                // from the current site, not from the entered name.
                sad.FolderName = this._plogic.GetOriginOfCopyFolderName(sad.SiteId);
                // Picks the first unused "copy_<source>(n)" name under the site root, so the copy
                // never lands in an existing folder.
                sad.NewFolderName = this._plogic.CreateDistinationFolderName(sad.FolderName);

                // A false result means the folder was not found after creation; nothing has been
                // written yet, so returning here leaves nothing to clean up.
                if (!_plogic.CreateSiteFolder(sad.NewFolderName))
                {
                    this._log.Error("フォルダの作成に失敗しました。 " + sad.NewFolderName);
                    amBox.ShowUnKnownError();
                    return;
                }
                //　フォルダを作成したらつかめておく
                createFldName = sad.NewFolderName;

                //　フォルダコピー
                if (!_plogic.FolderCopy(sad.FolderName, sad.NewFolderName))
                {
                    this._log.Error("フォルダのコピーに失敗しました。 " + System.Environment.NewLine + "  SourceFolder = " + sad.FolderName + System.Environment.NewLine + "  CopyFolder = " + sad.NewFolderName);
                    amBox.ShowUnKnownError();
                    return;
                }

                // フォルダコピーの最後に、DB作成
                this._plogic.CreateConfigData(sad);

                // Setting DialogResult is what closes the modal dialog; every earlier return
                // leaves it open.
                this.DialogResult = DialogResult.OK;
            }
            catch (System.Exception ex)
            {
                // Any exception from the lookups, the copy or the database step lands here,
                // including the one CreateConfigData rethrows after rolling back.
                this._log.Error(ex);

                // フォルダを作成していた場合、削除
                if (!string.IsNullOrEmpty(createFldName))
                {
                    try
                    {
                        // The folder path is rebuilt from the parent of SitePath plus the saved
                        // name. A failure while deleting is only logged, so the error message
                        // below is still shown.
                        string siteFolder = new System.IO.DirectoryInfo(AdvanceProperties.SitePath).Parent.FullName;
                        if (!siteFolder.EndsWith(@"\"))
                        {
                            siteFolder += @"\";
                        }
                        this._plogic.DeleteDirectory(siteFolder + createFldName);
                    }
                    catch (System.Exception ex1)
                    {
                        this._log.Error(ex1);
                    }
                }

                AdvanceMessageBox amBox = new AdvanceMessageBox();
                amBox.ShowUnKnownError();
            }
        }


        /// <summary>
        /// キャンセルボタンクリックイベント
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
            }
            catch (System.Exception ex)
            {
                this._log.Error(ex);
                AdvanceMessageBox amBox = new AdvanceMessageBox();
                amBox.ShowUnKnownError();
            }
        }

    }
}
