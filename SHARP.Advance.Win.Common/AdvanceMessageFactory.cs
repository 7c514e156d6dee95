/*
 * Parses the resource string Msg once into a table keyed by message ID, then builds
 * AdvanceMessageInfo objects from it. Each resource line holds an ID, a tab, and the remaining
 * fields. GetMessage splits those fields by tab into icon type, button type and message text. In
 * the text, literal "\n" sequences become line breaks. The overloads that take replaceItem fill in
 * "#1#", "#2#" and further placeholders. The default button is "Button1" unless the caller passes
 * one.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace SHARP.Advance.Win.Common
{
    /// <summary>
    /// ADVANCE基盤のメッセージを生成するクラス
    /// </summary>
    public class AdvanceMessageFactory
    {

        private const string _DUMMY_LN = @"\n";
        private const string _LN = "\n";
        private string _body;
        private Hashtable _msgTable;
        private char[] _lineSeparators = { '\n' };
        private char[] _itemSeparators = { '\t' };

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AdvanceMessageFactory()
        {
            _body = SHARP.Advance.Win.Common.Properties.Resources.Msg;
            CreateMessageTable();
        }
        #endregion

        #region メッセージの生成
        /// <summary>
        /// メッセージの生成
        /// </summary>
        private void CreateMessageTable()
        {
            _msgTable = new Hashtable();
            // Lines are split on '\n' only, so a carriage return left at the end of a line stays
            // in the last field of that line.
            string[] lines = _body.Split(_lineSeparators, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < lines.Length; i++)
            {
                // With a count of 2, only the first tab splits: "E001\tError\tOK\tText" becomes
                // the key "E001" and the value "Error\tOK\tText".
                string[] items = lines[i].Split(_itemSeparators, 2);
                // Empty lines are dropped by the split above; a non-empty line with no tab gives
                // one item, so items[1] throws; a duplicate key makes Add throw.
                _msgTable.Add(items[0], items[1]);
            }
        }
        #endregion

        #region GetMessage
        /// <summary>
        /// メッセージを取得する
        /// </summary>
        /// <param name="id">メッセージID</param>
        /// <returns>AdvanceMessageInfo インスタンス</returns>
        public AdvanceMessageInfo GetMessage(string id)
        {
            // An unknown ID gives null, and the Split call then throws. A value with fewer than
            // three tab-separated fields throws at items[2].
            string mesg = (string)_msgTable[id];
            string[] items = mesg.Split(_itemSeparators);
            AdvanceMessageInfo msgItem = new AdvanceMessageInfo();
            msgItem.Id = id;
            msgItem.IconType = items[0];
            msgItem.ButtonType = items[1];
            // _DUMMY_LN is the two characters backslash and n, as written literally in the
            // resource text; each one is replaced with a real line feed.
            msgItem.Message = items[2].Replace(_DUMMY_LN, _LN);
            // "Button1" has the same form that Convert.ToString produces from
            // MessageBoxDefaultButton in the overload below.
            msgItem.DefaultButton = "Button1";
            return msgItem;
        }

        /// <summary>
        /// メッセージを取得する
        /// </summary>
        /// <param name="id">メッセージID</param>
        /// <param name="defaultButton">デフォルトボタン</param>
        /// <returns>AdvanceMessageInfo インスタンス</returns>
        public AdvanceMessageInfo GetMessage(string id, MessageBoxDefaultButton defaultButton)
        {
            string mesg = (string)_msgTable[id];
            string[] items = mesg.Split(_itemSeparators);
            AdvanceMessageInfo msgItem = new AdvanceMessageInfo();
            msgItem.Id = id;
            msgItem.IconType = items[0];
            msgItem.ButtonType = items[1];
            msgItem.Message = items[2].Replace(_DUMMY_LN, _LN);
            msgItem.DefaultButton = Convert.ToString(defaultButton);
            return msgItem;
        }

        /// <summary>
        /// メッセージを取得する
        /// </summary>
        /// <param name="id">メッセージID</param>
        /// <param name="replaceItem">リプレイス文字</param>
        /// <returns>AdvanceMessageInfo インスタンス</returns>
        public AdvanceMessageInfo GetMessage(string id, string[] replaceItem)
        {
            AdvanceMessageInfo msgItem = GetMessage(id);
            // Placeholders are numbered from 1, so replaceItem[0] fills "#1#". The replacements
            // run in order, so a value inserted for "#1#" that itself contains "#2#" is also
            // replaced on the next pass. A null array throws.
            for (int i = 0; i < replaceItem.Length; i++)
            {
                msgItem.Message = msgItem.Message.Replace("#" + (i + 1) + "#", replaceItem[i]);
            }
            return msgItem;
        }

        /// <summary>
        /// メッセージを取得する
        /// </summary>
        /// <param name="id">メッセージID</param>
        /// <param name="replaceItem">リプレイス文字</param>
        /// <param name="defaultButton">デフォルトボタン</param>
        /// <returns>AdvanceMessageInfo インスタンス</returns>
        public AdvanceMessageInfo GetMessage(string id, string[] replaceItem, MessageBoxDefaultButton defaultButton)
        {
            // Substitution works the same way as in the overload above, applied to the message
            // built with the given default button.
            AdvanceMessageInfo msgItem = GetMessage(id, defaultButton);
            for (int i = 0; i < replaceItem.Length; i++)
            {
                msgItem.Message = msgItem.Message.Replace("#" + (i + 1) + "#", replaceItem[i]);
            }
            return msgItem;
        }
        #endregion
    }
}
