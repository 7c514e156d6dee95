// Stands in for System.Data.OleDb.OleDbParameter of the Jet OLE DB provider (Mono's throws
// NotImplementedException). Parameters bind to the '?' markers by position; the name is only logged.
using System.Data.Common;

namespace System.Data.OleDb
{
    /// <summary>
    /// SQL の '?' に位置で結び付くパラメータ。
    /// </summary>
    public sealed class OleDbParameter : DbParameter
    {
        /// <summary>
        /// 値を指定してパラメータを作成する。
        /// </summary>
        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        /// <summary>
        /// 型を指定してパラメータを作成する。値は Value で設定する。
        /// </summary>
        public OleDbParameter(string name, OleDbType dataType)
        {
            ParameterName = name;
            OleDbType = dataType;
            HasOleDbType = true;
        }

        /// <summary>パラメータの型。</summary>
        public OleDbType OleDbType { get; set; }

        /// <summary>型が指定されたかどうか (指定された型に値を変換して渡す)。</summary>
        internal bool HasOleDbType { get; private set; }

        public override string ParameterName { get; set; }
        public override object Value { get; set; }
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override void ResetDbType() { }
    }
}
