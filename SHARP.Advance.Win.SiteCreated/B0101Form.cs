using System.Windows.Forms;
using System.Data.OleDb;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.Common.Parameter;
using SHARP.Advance.Win.SiteCreated.Parameter;
using SHARP.Advance.Win.SiteCreated.Common;

namespace SHARP.Advance.Win.SiteCreated
{
    /// <delegate>
    /// \brief ボタンのenabled属性の変更をメインスレッドに通知する為の
    ///        デリゲート
    /// </delegate >
    public delegate void SetButtonEnabledDelegate(bool en);

    /// <delegate>
    /// \brief 大タスクの進行状況をメインスレッドに通知する為の
    ///        デリゲート
    /// </delegate >
    public delegate void TaskRun();

    /// <delegate>
    /// \brief 大タスクの中断をメインスレッドに通知する為の
    ///        デリゲート
    /// </delegate >
    public delegate void TaskKill();

    /// <delegate>
    /// \brief テスト用文字列設定をメインスレッドに通知する為の
    ///        デリゲート
    /// </delegate >
    public delegate void SetVal(int value);

    /// <delegate>
    /// \brief インポート結果をメインスレッドに通知する為の
    ///        デリゲート
    /// </delegate >
    public delegate void SetRateLabel(string labelText);

    /// <delegate>
    /// \brief インポート結果をメインスレッドに通知する為の
    ///        デリゲート
    /// </delegate >
    public delegate void SetResultMessageDelegate(string mess);

}
