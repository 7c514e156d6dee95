// Stands in for System.Data.OleDb.OleDbParameterCollection of the Jet OLE DB provider: the parameters of one
// command in '?' order.
using System.Collections.Generic;

namespace System.Data.OleDb
{
    /// <summary>
    /// コマンドのパラメータ ('?' の順)。
    /// </summary>
    public sealed class OleDbParameterCollection : List<OleDbParameter>, IDataParameterCollection
    {
        /// <summary>
        /// 型を指定したパラメータを末尾に追加する。
        /// </summary>
        public OleDbParameter Add(string name, OleDbType dataType)
        {
            OleDbParameter parameter = new OleDbParameter(name, dataType);
            Add(parameter);
            return parameter;
        }

        /// <summary>
        /// A name that is not in the list gives index -1, so List throws
        /// ArgumentOutOfRangeException here, where the OLE DB provider throws
        /// IndexOutOfRangeException.
        /// </summary>
        object IDataParameterCollection.this[string name]
        {
            get { return this[IndexOf(name)]; }
            set { this[IndexOf(name)] = (OleDbParameter)value; }
        }

        bool IDataParameterCollection.Contains(string name)
        {
            return IndexOf(name) >= 0;
        }

        int IDataParameterCollection.IndexOf(string name)
        {
            return IndexOf(name);
        }

        void IDataParameterCollection.RemoveAt(string name)
        {
            RemoveAt(IndexOf(name));
        }

        private int IndexOf(string name)
        {
            return FindIndex(p => p.ParameterName == name);
        }
    }
}
