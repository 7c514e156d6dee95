// Stands in for System.Data.OleDb.OleDbType of the Jet OLE DB provider: only the parameter types the program
// passes to OleDbParameterCollection.Add (their OLE DB type codes).
namespace System.Data.OleDb
{
    /// <summary>
    /// パラメータのデータ型。
    /// </summary>
    public enum OleDbType
    {
        /// <summary>32 ビット整数 (Jet の長整数型)。</summary>
        Integer = 3,
        /// <summary>真偽値 (Jet の Yes/No 型)。</summary>
        Boolean = 11,
        /// <summary>固定長文字列。</summary>
        Char = 129,
        /// <summary>可変長文字列。</summary>
        VarChar = 200
    }
}
