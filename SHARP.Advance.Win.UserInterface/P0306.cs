/*
 * Shows a small menu window whose three buttons each open a separate master-maintenance dialog,
 * plus a close button. Each opening handler follows the same pattern: it creates the dialog, shows
 * it modally with this form as owner, and closes it after it returns. Any exception is written to
 * the log, a generic error message box is shown, and the menu stays open. The close button is also
 * the form's CancelButton, so pressing Escape closes the menu the same way.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// P0306 画面オブジェクトクラス
    /// </summary>
    public class P0306 : BasePopUpForm
    {
        #region Fields

        /// <summary>
        /// ロギング処理
        /// </summary>
        private Logging log;

        private Button btnCancel;
        private Button btnNinniKoumokuMasterPopup;
        private Button btnKanrenShohinGroupMasterPopup;
        private Button btnShohinCategoryMasterPopup;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// v画面オブジェクトの新しいインスタンスを初期化します
        /// </summary>
        public P0306()
        {
            // Builds the buttons and wires their Click handlers; the logger is assigned afterwards
            // but before the form can be shown, so every handler can rely on it being set.
            InitializeComponent();

            // Init logging
            this.log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        #endregion Constructors

        /// <summary>
        /// 商品カテゴリマスタのClickイベント処理
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnShohinCategoryMasterPopup_Click(object sender, EventArgs e)
        {
            try
            {
                P0308 form = new P0308();
                // Blocks until the user closes the dialog; passing this makes the menu its owner,
                // so the dialog stays in front of it.
                form.ShowDialog(this);
                // Runs only after the modal dialog has returned.
                form.Close();
            }
            catch (Exception ex)
            {
                // The exception is logged first so it is recorded before the user sees the
                // message; the menu itself remains usable afterwards.
                this.log.Error(ex);
                AdvanceMessageBox messageBox = new AdvanceMessageBox();
                messageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 関連商品グループマスタのClickイベント処理
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnKanrenShohinGroupMasterPopup_Click(object sender, EventArgs e)
        {
            try
            {
                P0309 form = new P0309();
                form.ShowDialog(this);
                form.Close();
            }
            catch (Exception ex)
            {
                this.log.Error(ex);
                AdvanceMessageBox messageBox = new AdvanceMessageBox();
                messageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 任意項目マスタのClickイベント処理
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnNinniKoumokuMasterPopup_Click(object sender, EventArgs e)
        {
            try
            {
                P0310 form = new P0310();
                form.ShowDialog(this);
                form.Close();
            }
            catch (Exception ex)
            {
                this.log.Error(ex);
                AdvanceMessageBox messageBox = new AdvanceMessageBox();
                messageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 画面閉じるのClickイベント処理
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The button's DialogResult is Cancel, so a caller that shows this menu modally
                // receives Cancel.
                this.Close();
            }
            catch (Exception ex)
            {
                this.log.Error(ex);
                AdvanceMessageBox messageBox = new AdvanceMessageBox();
                messageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // In the designer code shown, components stays null, so this guard prevents a null
            // dereference; it is disposed only on an explicit Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNinniKoumokuMasterPopup = new System.Windows.Forms.Button();
            this.btnKanrenShohinGroupMasterPopup = new System.Windows.Forms.Button();
            this.btnShohinCategoryMasterPopup = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(167, 136);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "閉じる";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNinniKoumokuMasterPopup
            // 
            this.btnNinniKoumokuMasterPopup.Location = new System.Drawing.Point(15, 92);
            this.btnNinniKoumokuMasterPopup.Name = "btnNinniKoumokuMasterPopup";
            this.btnNinniKoumokuMasterPopup.Size = new System.Drawing.Size(232, 27);
            this.btnNinniKoumokuMasterPopup.TabIndex = 2;
            this.btnNinniKoumokuMasterPopup.Text = "任意項目マスタ";
            this.btnNinniKoumokuMasterPopup.UseVisualStyleBackColor = true;
            this.btnNinniKoumokuMasterPopup.Click += new System.EventHandler(this.btnNinniKoumokuMasterPopup_Click);
            // 
            // btnKanrenShohinGroupMasterPopup
            // 
            this.btnKanrenShohinGroupMasterPopup.Location = new System.Drawing.Point(15, 59);
            this.btnKanrenShohinGroupMasterPopup.Name = "btnKanrenShohinGroupMasterPopup";
            this.btnKanrenShohinGroupMasterPopup.Size = new System.Drawing.Size(232, 27);
            this.btnKanrenShohinGroupMasterPopup.TabIndex = 1;
            this.btnKanrenShohinGroupMasterPopup.Text = "関連商品グループマスタ";
            this.btnKanrenShohinGroupMasterPopup.UseVisualStyleBackColor = true;
            this.btnKanrenShohinGroupMasterPopup.Click += new System.EventHandler(this.btnKanrenShohinGroupMasterPopup_Click);
            // 
            // btnShohinCategoryMasterPopup
            // 
            this.btnShohinCategoryMasterPopup.Location = new System.Drawing.Point(15, 26);
            this.btnShohinCategoryMasterPopup.Name = "btnShohinCategoryMasterPopup";
            this.btnShohinCategoryMasterPopup.Size = new System.Drawing.Size(232, 27);
            this.btnShohinCategoryMasterPopup.TabIndex = 0;
            this.btnShohinCategoryMasterPopup.Text = "商品カテゴリマスタ";
            this.btnShohinCategoryMasterPopup.UseVisualStyleBackColor = true;
            this.btnShohinCategoryMasterPopup.Click += new System.EventHandler(this.btnShohinCategoryMasterPopup_Click);
            // 
            // P0306
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(259, 175);
            this.Controls.Add(this.btnNinniKoumokuMasterPopup);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnKanrenShohinGroupMasterPopup);
            this.Controls.Add(this.btnShohinCategoryMasterPopup);
            this.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.Name = "P0306";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "マスタ選択";
            this.ResumeLayout(false);
        }
    }
}
