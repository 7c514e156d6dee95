// Stands in for the JRO (Jet and Replication Objects) COM library: JetEngine.CompactDatabase, which
// AdvanceDataAcccessUtil.CompactDatabase calls. The database file is SQLite here (see stubs/OleDb), so the
// compacted copy is written by SQLite's VACUUM INTO.
using System.Data.OleDb;
using System.IO;
using Mono.Data.Sqlite;

namespace JRO
{
    /// <summary>
    /// データベースエンジンの操作。
    /// </summary>
    public interface JetEngine
    {
        /// <summary>
        /// 元のデータベースを圧縮した新しいデータベースを作る (作り先のファイルはまだないこと)。
        /// </summary>
        /// <param name="SourceConnection">元のデータベースの接続文字列 (Data Source=パス)</param>
        /// <param name="Destconnection">作るデータベースの接続文字列 (Data Source=パス)</param>
        void CompactDatabase(string SourceConnection, string Destconnection);
    }

    /// <summary>
    /// JetEngine の実装。
    /// </summary>
    public class JetEngineClass : JetEngine
    {
        public virtual void CompactDatabase(string SourceConnection, string Destconnection)
        {
            string source = OleDbConnection.GetDataSource(SourceConnection);
            string destination = OleDbConnection.GetDataSource(Destconnection);
            if (!File.Exists(source))
            {
                throw new FileNotFoundException("Could not find file '" + source + "'.", source);
            }
            if (File.Exists(destination))
            {
                throw new IOException("Database '" + destination + "' already exists.");
            }
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + source))
            {
                connection.Open();
                using (SqliteCommand command = connection.CreateCommand())
                {
                    command.CommandText = "VACUUM INTO ?";
                    command.Parameters.Add(new SqliteParameter { Value = destination });
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
