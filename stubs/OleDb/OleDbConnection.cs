// Stands in for System.Data.OleDb.OleDbConnection of the Jet OLE DB provider (Mono's throws
// NotImplementedException). The .mdb file named by the connection string's Data Source is an SQLite
// database here; the work is handed to Mono.Data.Sqlite.
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// データベースファイルへの接続。
    /// </summary>
    public sealed class OleDbConnection
    {
        // 開いている接続
        private SqliteConnection _sqlite;
        // 外部データベース参照 ([;Database=パス]) で接続に加えたファイルと、その別名
        private readonly Dictionary<string, string> _attached = new Dictionary<string, string>();

        static OleDbConnection()
        {
            // Jet の関数のうち SQLite にないもの (JetFunctions.cs)
            JetFunctions.Register();
        }

        /// <summary>接続文字列 (Data Source= にデータベースファイルのパス)。</summary>
        public string ConnectionString { get; set; }

        /// <summary>接続の状態。</summary>
        public ConnectionState State
        {
            get { return _sqlite == null ? ConnectionState.Closed : _sqlite.State; }
        }

        /// <summary>
        /// 接続を開く。Jet と同じく、ファイルがなければ失敗する (新しいファイルは作らない)。
        /// </summary>
        public void Open()
        {
            if (_sqlite != null)
            {
                throw new InvalidOperationException("The connection is already open.");
            }
            string path = GetDataSource(ConnectionString);
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("Could not find file '" + path + "'.", path);
            }
            SqliteConnection sqlite = new SqliteConnection("Data Source=" + path);
            sqlite.Open();
            _sqlite = sqlite;
        }

        /// <summary>
        /// 接続を閉じる (終わっていないトランザクションは取り消される)。
        /// </summary>
        public void Close()
        {
            if (_sqlite != null)
            {
                _sqlite.Dispose();
                _sqlite = null;
                _attached.Clear();
            }
        }

        /// <summary>
        /// トランザクションを開始する。Jet のように、書き込むまでは他の接続の書き込みを妨げない（SQLite の BEGIN DEFERRED）。
        /// </summary>
        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(Sqlite.BeginTransaction(true));
        }

        /// <summary>開いている SQLite 接続。</summary>
        internal SqliteConnection Sqlite
        {
            get
            {
                if (_sqlite == null)
                {
                    throw new InvalidOperationException("The connection is not open.");
                }
                return _sqlite;
            }
        }

        /// <summary>
        /// 外部データベースのファイルをこの接続に加え (ATTACH)、SQL で使う別名を返す。
        /// 加えたファイルは接続を閉じるまで残る (トランザクション中は外せないため)。
        /// </summary>
        internal string Attach(string path)
        {
            path = path.Replace('\\', '/');
            string alias;
            if (!_attached.TryGetValue(path, out alias))
            {
                if (!File.Exists(path))
                {
                    throw new FileNotFoundException("Could not find file '" + path + "'.", path);
                }
                alias = "jetdb" + (_attached.Count + 1);
                using (SqliteCommand command = Sqlite.CreateCommand())
                {
                    command.CommandText = "ATTACH DATABASE ? AS " + alias;
                    command.Parameters.Add(new SqliteParameter { Value = path });
                    command.ExecuteNonQuery();
                }
                _attached.Add(path, alias);
            }
            return alias;
        }

        /// <summary>
        /// 接続文字列の Data Source をファイルパスにして返す (Windows の '\' は '/' にする)。
        /// </summary>
        internal static string GetDataSource(string connectionString)
        {
            foreach (string part in (connectionString ?? string.Empty).Split(';'))
            {
                int equal = part.IndexOf('=');
                if (equal > 0 && part.Substring(0, equal).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    return part.Substring(equal + 1).Trim().Replace('\\', '/');
                }
            }
            throw new ArgumentException("The connection string has no Data Source.");
        }
    }
}
