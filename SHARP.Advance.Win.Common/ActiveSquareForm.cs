/*
 * Builds a form whose only child is the AxBrilevexWeCtl editor control, docked to fill the whole
 * form, and keeps the form off the taskbar.
 */
using System.Windows.Forms;
using AxTeldaDex;

namespace SHARP.Advance.Win.Common
{
    /// <summary>
    /// リッチエディタのデータ変換用フォーム（表示はしない）
    /// </summary>
    public class ActiveSquareForm : Form
    {
        /// <summary>
        /// リッチエディタ
        /// </summary>
        public AxBrilevexWeCtl axBrilevexWeCtl1;

        public ActiveSquareForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.axBrilevexWeCtl1 = new AxBrilevexWeCtl();
            ((System.ComponentModel.ISupportInitialize)(this.axBrilevexWeCtl1)).BeginInit();
            this.SuspendLayout();
            // 
            // axBrilevexWeCtl1
            // 
            this.axBrilevexWeCtl1.Dock = DockStyle.Fill;
            this.axBrilevexWeCtl1.Name = "axBrilevexWeCtl1";
            // 
            // ActiveSquareForm
            // 
            this.Controls.Add(this.axBrilevexWeCtl1);
            this.Name = "ActiveSquareForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.axBrilevexWeCtl1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
