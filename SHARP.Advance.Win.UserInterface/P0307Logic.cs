/*
 * Validates a P0307 save. ExistError reports an error when the combo holds no selected P0307Data,
 * and GetMessage supplies the field label and instruction shown with warning W003.
 */
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    class P0307Logic
    {
        /// <summary>
        /// チェック
        /// </summary>
        public static bool ExistError(System.Windows.Forms.ComboBox combo)
        {
            P0307Data data = combo.SelectedItem as P0307Data;

            if (data == null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        ///メッセージ生成
        /// </summary>
        /// <returns>メッセージ</returns>
        public static string[] GetMessage()
        {
            string[] message = new string[2];
            message[0] = "関連商品グループ名";
            message[1] = "\r\n・必ず選択してください。";

            return message;
        }
    }
}
