/*
 * A small progress window with no control box: a label docked at the top and a bar docked at the
 * bottom. Callers drive it through setters for the bar's range, value and caption.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// P0007の進捗ウィンド
    /// </summary>
    public class P0007Progress : BasePopUpForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ProgressBar pgbCopy;
        private Label lblCopy;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pgbCopy = new System.Windows.Forms.ProgressBar();
            this.lblCopy = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pgbCopy
            // 
            this.pgbCopy.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pgbCopy.Location = new System.Drawing.Point(0, 19);
            this.pgbCopy.Name = "pgbCopy";
            this.pgbCopy.Size = new System.Drawing.Size(341, 23);
            this.pgbCopy.TabIndex = 0;
            // 
            // lblCopy
            // 
            this.lblCopy.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCopy.Location = new System.Drawing.Point(0, 0);
            this.lblCopy.Name = "lblCopy";
            this.lblCopy.Size = new System.Drawing.Size(341, 16);
            this.lblCopy.TabIndex = 1;
            // 
            // P0007Progress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(341, 42);
            this.ControlBox = false;
            this.Controls.Add(this.lblCopy);
            this.Controls.Add(this.pgbCopy);
            this.Name = "P0007Progress";
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// C'tor
        /// </summary>
        public P0007Progress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ProgressBarの最小値をセットする
        /// </summary>
        public void SetMinimum(int val)
        {
            this.pgbCopy.Minimum = val;
        }

        /// <summary>
        /// ProgressBarの最大値をセットする
        /// </summary>
        public void SetMaximum(int val)
        {
            this.pgbCopy.Maximum = val;
        }

        /// <summary>
        /// ProgressBarの現在の値セットする
        /// </summary>
        public void SetProgressValue(int val)
        {
            // The value must lie between the Minimum and Maximum already set, otherwise
            // ProgressBar throws; set the range before the value.
            this.pgbCopy.Value = val;
        }

        /// <summary>
        /// Progress下のラベルに進捗を表示
        /// </summary>
        public void SetProgressLabel(string val)
        {
            this.lblCopy.Text = val;
            // DoEvents handles pending window messages, so the new caption paints even while the
            // caller keeps the UI thread busy.
            System.Windows.Forms.Application.DoEvents();
        }

    }
}
