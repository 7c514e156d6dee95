/*
 * Base for borderless sub-forms embedded in the main screen. SaveData is the hook that subclasses
 * override to persist edits; the default reports success because it has nothing to save.
 */
using System.Windows.Forms;

namespace SHARP.Advance.Win.Common
{
    /// <summary>
    /// メイン画面に表示するサブフォームの基底クラス
    /// </summary>
    public class BaseSubForm : BaseForm, ISubForm
    {
        /// <summary>
        /// サブフォームの基底クラスコンストラクタ
        /// </summary>
        public BaseSubForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
        }

        /// <summary>
        /// 編集中のデータを保存する
        /// </summary>
        /// <returns>保存できた場合（保存するものが無い場合も）真</returns>
        public virtual bool SaveData()
        {
            return true;
        }
    }
}
