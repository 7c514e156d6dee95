/*
 * Shows a modal message box for a message ID. Each Show overload asks the factory for an
 * AdvanceMessageInfo, passing along any replacement strings and default button, and hands it to
 * CreateMessageBox. CreateMessageBox turns the info's button, icon and default-button strings into
 * WinForms enums, shows the box and returns the button the user pressed. Each instance holds its
 * own factory, made in the constructor, which every overload depends on.
 */
using System.Windows.Forms;

namespace SHARP.Advance.Win.Common {
    /// <summary>
    /// 共通メッセージボックスクラス
    /// </summary>
    public class AdvanceMessageBox {

        /// <summary>
        /// 想定外のエラーメッセージ
        /// </summary>
        private const string ERROR_E004 = "E004";

        /// <summary>
        /// 共通メッセージファクトリ
        /// </summary>
        private AdvanceMessageFactory factory;

        /// <summary>
        /// AdvanceMessageBoxのオブジェクトを生成する
        /// </summary>
        public AdvanceMessageBox() {
            // Every Show overload calls through this field, so it must be set before any message
            // is shown.
            factory = new AdvanceMessageFactory();
        }

        /// <summary>
        /// メッセージボックス表示を行う
        /// </summary>
        /// <param name="id">メッセージＩＤ</param>
        /// <returns>ユーザが選択したボタン応答</returns>
        public DialogResult Show(string id) {
            // No replacement items or default button are passed, so the message is used exactly as
            // the factory stores it for this ID.
            AdvanceMessageInfo ami = factory.GetMessage(id);
            return CreateMessageBox(ami);
        }

        /// <summary>
        /// メッセージボックス表示を行う
        /// </summary>
        /// <param name="id">メッセージＩＤ</param>
        /// <param name="replaceItem">置き換え文字列項目</param>
        /// <returns>ユーザが選択したボタン応答</returns>
        public DialogResult Show(string id, params string[] replaceItem) {
            // With params, callers can pass zero or more strings, and the factory gets them as one
            // array to fill into the message text.
            AdvanceMessageInfo ami = factory.GetMessage(id, replaceItem);
            return CreateMessageBox(ami);
        }

        /// <summary>
        /// メッセージボックス表示を行う
        /// ボタン選択初期値を設定可能な表示
        /// </summary>
        /// <param name="id">メッセージＩＤ</param>
        /// <param name="defaultButton">ボタン選択初期値</param>
        /// <returns>ユーザが選択したボタン応答</returns>
        public DialogResult Show(string id, MessageBoxDefaultButton defaultButton) {
            // The chosen default reaches the dialog only through the returned AdvanceMessageInfo,
            // because CreateMessageBox reads the default button from ami.DefaultButton alone.
            AdvanceMessageInfo ami = factory.GetMessage(id, defaultButton);
            return CreateMessageBox(ami);
        }

        /// <summary>
        /// メッセージボックス表示を行う
        /// ボタン選択初期値を設定可能な表示
        /// </summary>
        /// <param name="id">メッセージＩＤ</param>
        /// <param name="defaultButton">ボタン選択初期値</param>
        ///<param name="replaceItem">置き換え文字列項目</param>
        /// <returns>ユーザが選択したボタン応答</returns>
        public DialogResult Show(string id, MessageBoxDefaultButton defaultButton, params string[] replaceItem) {
            // The factory takes replaceItem before defaultButton, which is the reverse of this
            // method's parameter order.
            AdvanceMessageInfo ami = factory.GetMessage(id, replaceItem, defaultButton);
            return CreateMessageBox(ami);
        }

        /// <summary>
        /// 想定外のエラーメッセージを表示する
        /// </summary>
        /// <returns>ユーザが選択したボタン応答</returns>
        public DialogResult ShowUnKnownError() {
            // E004 is looked up like any other ID, so its text, buttons and icon come from the
            // factory's data.
            return Show(ERROR_E004);
        }

        /// <summary>
        /// 想定外のエラーメッセージを表示する
        /// </summary>
        /// <param name="obj">エラー発生源のオブジェクト</param>
        /// <returns>ユーザが選択したボタン応答</returns>
        public DialogResult ShowUnKnownError(object obj) {
            return Show(ERROR_E004);
        }

        /// <summary>
        /// AdvanceMessageInfoから共通メッセージボックスを作成する
        /// </summary>
        /// <param name="ami">表示するメッセージ情報</param>
        /// <returns>ユーザが選択したボタン応答</returns>
        private DialogResult CreateMessageBox(AdvanceMessageInfo ami) {

            string text = ami.Message;
            // The caption is the same for every message, whatever the ID.
            string window = "アイスワン";
            // ボタンタイプをセットする
            MessageBoxButtons buttonType;
            // The match is exact and case-sensitive, so a value such as "okcancel" falls through
            // to the default and shows a single OK button.
            switch (ami.ButtonType) {
                case "OK":
                    buttonType = MessageBoxButtons.OK;
                    break;
                case "OKCancel":
                    buttonType = MessageBoxButtons.OKCancel;
                    break;
                case "YesNo":
                    // YesNo is shown with OK and Cancel buttons, and the result is mapped back to
                    // Yes or No below.
                    buttonType = MessageBoxButtons.OKCancel;
                    break;
                case "YesNoCancel":
                    buttonType = MessageBoxButtons.YesNoCancel;
                    break;
                // Unknown button types fall back to OK, unknown icons to Information, and unknown
                // default buttons to Button1.
                default:
                    buttonType = MessageBoxButtons.OK;
                    break;

            }

            // アイコンタイプをセットする
            MessageBoxIcon iconType;
            switch (ami.IconType) {
                case "Error":
                    iconType = MessageBoxIcon.Error;
                    break;
                case "Information":
                    iconType = MessageBoxIcon.Information;
                    break;
                case "Question":
                    iconType = MessageBoxIcon.Question;
                    break;
                case "Warning":
                    iconType = MessageBoxIcon.Warning;
                    break;
                default:
                    iconType = MessageBoxIcon.Information;
                    break;
            }

            // デフォルトボタンをセットする
            MessageBoxDefaultButton defaultButton;
            switch (ami.DefaultButton) {
                case "Button1":
                    defaultButton = MessageBoxDefaultButton.Button1;
                    break;
                case "Button2":
                    defaultButton = MessageBoxDefaultButton.Button2;
                    break;
                case "Button3":
                    defaultButton = MessageBoxDefaultButton.Button3;
                    break;
                default:
                    defaultButton = MessageBoxDefaultButton.Button1;
                    break;
            }
            // This call blocks until the user closes the dialog, and it returns the button that
            // was pressed.
            DialogResult dr = MessageBox.Show(text, window, buttonType, iconType, defaultButton);

            // 戻り値がOKかキャンセルしか戻ってこないので
            // YesNoConfirmの場合は変更する
            if (ami.ButtonType == "YesNo") {
                // Only OK and Cancel are remapped. Closing an OKCancel dialog with Esc or its
                // close box returns Cancel, so for YesNo messages that also becomes No.
                switch (dr) {
                    case DialogResult.OK:
                        dr = DialogResult.Yes;
                        break;
                    case DialogResult.Cancel:
                        dr = DialogResult.No;
                        break;
                }
            }
            // For YesNo messages, callers must test for Yes or No, because OK and Cancel are never
            // returned for them.
            return dr;
        }
    }
}
