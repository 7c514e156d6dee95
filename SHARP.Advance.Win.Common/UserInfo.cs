namespace SHARP.Advance.Win.Common
{
    /// <summary>
    /// ログインユーザ情報（AdvanceProperties.UserInfoData の型）
    /// </summary>
    public class UserInfo
    {
    }
}
