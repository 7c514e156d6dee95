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

        /// <summary>
        /// サイトを選ぶ（制限時の動作が「サイト選択時に毎回確認」のサイトはパスワードを確認する）
        /// </summary>
        /// <returns>選んだ場合：true（パスワード入力をキャンセルした場合：false）</returns>
        protected override bool OpenSite(string siteId)
        {
            AdvanceProperties.SiteId = siteId;
            if (!this.ConfirmPassword(siteId))
            {
                // A cancelled password clears the site id again, so no site stays selected on
                // false; true leaves the site id set for the caller.
                AdvanceProperties.SiteId = string.Empty;
                return false;
            }
            return true;
        }
    }
}
