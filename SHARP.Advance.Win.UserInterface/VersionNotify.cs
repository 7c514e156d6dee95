/*
 * A small pop-up with only an OK button, telling the user that a newer version has been published
 * and showing the running version from AdvanceUtil.GetAppVersion(true). The button's DialogResult
 * closes a modal ShowDialog with OK, and AcceptButton lets Enter press it.
 */
using System.Drawing;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 新しいバージョンが公開されていることを知らせる画面です（Splash の確認で新しいバージョンがあったとき）。
    /// </summary>
    public class VersionNotify : BasePopUpForm
    {
        public VersionNotify()
        {
            Label label1 = new Label();
            label1.AutoSize = true;
            label1.Location = new Point(16, 16);
            label1.Text = "新しいバージョンのアイスワンが公開されています。\n最新のバージョンに更新してください。\n\n現在のバージョン：" + AdvanceUtil.GetAppVersion(true);
            Button btnOK = new Button();
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(244, 100);
            btnOK.Size = new Size(80, 27);
            btnOK.Text = "OK";
            this.AcceptButton = btnOK;
            this.ClientSize = new Size(340, 140);
            this.Controls.AddRange(new Control[] { label1, btnOK });
            this.Name = "VersionNotify";
            this.Text = "アイスワン";
        }
    }
}
