/*
 * Carries the data exchanged during drag and drop: an optional integer ID, a text value, and a bag
 * of objects keyed by name. It implements ISerializable so that the three fields are written in
 * GetObjectData and read back in the deserializing constructor under the same three names. The bag
 * only accepts new names, and lookups of unknown names return null rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SHARP.Advance.Win.UserControls.DragDropSupport
{
    /// <summary>
    /// ドラッグアンドドロップ時にやりとりするデータ
    /// ID、Text、Dataが保持できる
    /// </summary>
    [Serializable]
    public sealed class DataTransferContainer : ISerializable
    {
        /// <summary>
        /// Null means no ID has been set.
        /// </summary>
        private int? idValue = null;
        private string textValue = string.Empty;
        /// <summary>
        /// Keys are unique; SetData never overwrites an existing entry.
        /// </summary>
        private Dictionary<string, object> dataValue = new Dictionary<string, object>();

        public DataTransferContainer()
        {
        }

        /// <summary>
        /// 逆シリアル化 
        /// </summary>
        public DataTransferContainer(SerializationInfo info, StreamingContext ctxt)
        {
            // These names must match the ones written in GetObjectData, or deserialization cannot
            // find the values.
            idValue = (int?)info.GetValue("idValue", typeof(int));
            textValue = (string)info.GetValue("textValue", typeof(string));
            dataValue = (Dictionary<string, Object>)info.GetValue("dataValue", typeof(Dictionary<string, Object>));
        }

        /// <summary>
        /// シリアライズするメソッド 
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // The names must stay in step with the deserializing constructor.
            info.AddValue("idValue", idValue);
            info.AddValue("textValue", textValue);
            info.AddValue("dataValue", dataValue);
        }

        #region Properties

        /// <summary>
        /// Idの値を取得設定するプロパティ
        /// </summary>
        public int? IdValue
        {
            get { return idValue; }
            set { idValue = value; }
        }

        /// <summary>
        /// テキストの値を取得設定するプロパティ
        /// </summary>
        public string TextValue
        {
            get { return textValue; }
            set { textValue = value; }
        }
        #endregion

        /// <summary>
        /// 名前とデータを追加する
        /// </summary>
        /// <param name="name">名前</param>
        /// <param name="data">データ</param>
        /// <returns></returns>
        public bool SetData(string name, object data)
        {
            // An existing name is left unchanged and false is returned; to replace a value, call
            // RemoveData first and then SetData.
            if (!dataValue.ContainsKey(name))
            {
                dataValue.Add(name, data);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 名前を指定してデータを取得する
        /// </summary>
        /// <param name="name">名前</param>
        /// <returns></returns>
        public object GetData(string name)
        {
            // Returns null both for a missing name and for a name stored with a null value;
            // IsContainsKey tells the two apart.
            if (dataValue.ContainsKey(name))
            {
                return dataValue[name];
            }
            return null;
        }

        /// <summary>
        /// 名前を指定しデータを削除する
        /// </summary>
        /// <param name="name">名前</param>
        public void RemoveData(string name)
        {
            // Removing a name that is not present does nothing.
            if (dataValue.ContainsKey(name))
            {
                dataValue.Remove(name);
            }
        }

        /// <summary>
        /// キーがあるかどうか
        /// </summary>
        /// <param name="name">キー名称</param>
        /// <returns></returns>
        public bool IsContainsKey(string name)
        {
            return dataValue.ContainsKey(name);
        }
    }
}
