/*
 * A fixed, centered dialog without a close box that shows a three-stage progress bar during
 * shutdown; the caller moves BarValue forward as stages finish and closes the form itself.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SHARP.Advance.Win.UserControls
{
    /// <summary>
    /// 終了処理（サイトのバックアップ）の進み具合を表示する画面です。BarValue に段階（0～3）を設定します。
    /// </summary>
    public class CloseBar : Form
    {
        private Label label1;
        private ProgressBar progressBar1;

        public CloseBar()
        {
            this.label1 = new Label();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 12);
            this.label1.Text = "終了処理中です。しばらくお待ちください。";
            this.progressBar1 = new ProgressBar();
            this.progressBar1.Location = new Point(12, 36);
            this.progressBar1.Size = new Size(296, 20);
            // With the default minimum of 0, BarValue accepts 0 to 3; ProgressBar throws
            // ArgumentOutOfRangeException for any other value.
            this.progressBar1.Maximum = 3;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.ClientSize = new Size(320, 68);
            // Without a control box the user cannot close the dialog.
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "終了処理";
        }

        /// <summary>
        /// 終了処理の段階
        /// </summary>
        public int BarValue
        {
            get { return this.progressBar1.Value; }
            set { this.progressBar1.Value = value; }
        }
    }
}
