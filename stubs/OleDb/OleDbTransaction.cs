// Stands in for System.Data.OleDb.OleDbTransaction of the Jet OLE DB provider: a transaction of an
// OleDbConnection, handed to the SQLite transaction underneath.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// 接続のトランザクション。
    /// </summary>
    public sealed class OleDbTransaction
    {
        private readonly SqliteTransaction _sqlite;

        internal OleDbTransaction(SqliteTransaction sqlite)
        {
            _sqlite = sqlite;
        }

        /// <summary>確定する。</summary>
        public void Commit()
        {
            _sqlite.Commit();
        }

        /// <summary>取り消す。</summary>
        public void Rollback()
        {
            _sqlite.Rollback();
        }
    }
}
