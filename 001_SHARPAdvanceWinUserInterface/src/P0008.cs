using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 環境設定ポップアップです。環境（サーバ設定）を設定するサイトを選びます。
    /// OK のとき、メイン画面がそのサイトを管理者モードで開いてサーバ設定画面を表示します。
    /// </summary>
    public class P0008 : P0001
    {
        public P0008()
        {
            this.Name = "P0008";
            this.Text = "環境設定";
            this.label1.Text = "環境を設定するサイトを選択してください。";
        }

        protected override bool OpenSite(string siteId)
        {
            AdvanceProperties.SiteId = siteId;
            return true;
        }
    }
}
