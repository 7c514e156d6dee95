// Stands in for System.Data.OleDb.OleDbCommand of the Jet OLE DB provider (Mono's throws
// NotImplementedException). The Jet SQL is translated where SQLite differs (JetSql.cs) and run through
// Mono.Data.Sqlite with the parameters bound to the '?' markers in order.
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// データベースに対して実行する SQL。
    /// </summary>
    public sealed class OleDbCommand : IDbCommand
    {
        // Jet の外部データベース参照 [;Database=パス].
        private static readonly Regex ExternalDatabase = new Regex(@"\[;\s*Database=([^\]]*)\]\.", RegexOptions.IgnoreCase);
        // 定義を変える文 (Jet は影響行数 0 を返す)
        private static readonly Regex Ddl = new Regex(@"^\s*(ALTER|CREATE|DROP)\b", RegexOptions.IgnoreCase);

        private readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText)
        {
            CommandText = cmdText;
        }

        /// <summary>SQL (Jet SQL)。</summary>
        public string CommandText { get; set; }

        /// <summary>実行に使う接続 (開いていること)。</summary>
        public OleDbConnection Connection { get; set; }

        /// <summary>接続で開始したトランザクション (接続の上の文はすべてこれに含まれる)。</summary>
        public OleDbTransaction Transaction { get; set; }

        /// <summary>'?' に順に結び付くパラメータ。</summary>
        public OleDbParameterCollection Parameters
        {
            get { return _parameters; }
        }

        /// <summary>
        /// 更新系の SQL を実行し、影響を受けた行数を返す (ALTER など定義の変更は 0)。
        /// </summary>
        public int ExecuteNonQuery()
        {
            int rows = 0;
            foreach (string sql in JetSql.Translate(CommandText))
            {
                using (SqliteCommand command = CreateSqliteCommand(sql))
                {
                    int count = command.ExecuteNonQuery();
                    rows += Ddl.IsMatch(sql) ? 0 : count;
                }
            }
            return rows;
        }

        /// <summary>
        /// 最初の行の最初の列を返す。行がなければ null。
        /// </summary>
        public object ExecuteScalar()
        {
            using (SqliteCommand command = CreateSqliteCommand(JetSql.Translate(CommandText)[0]))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                return reader.Read() ? JetSql.GetValue(reader, 0) : null;
            }
        }

        /// <summary>
        /// 結果を表 "Table" として dataSet に入れ、行数を返す (OleDbDataAdapter.Fill)。
        /// </summary>
        internal int Fill(DataSet dataSet)
        {
            using (SqliteCommand command = CreateSqliteCommand(JetSql.Translate(CommandText)[0]))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                DataTable table = JetSql.ReadTable(reader);
                dataSet.Tables.Add(table);
                return table.Rows.Count;
            }
        }

        // SQL を SQLite のコマンドにし、パラメータを順に付ける
        private SqliteCommand CreateSqliteCommand(string sql)
        {
            if (Connection == null)
            {
                throw new InvalidOperationException("ExecuteReader: Connection property has not been initialized.");
            }
            OleDbConnection connection = Connection;
            sql = ExternalDatabase.Replace(sql, m => connection.Attach(m.Groups[1].Value.Trim()) + ".");
            // The Transaction property is never read here, so every command runs inside whatever
            // SQLite transaction the connection has open. The real OleDbCommand instead throws
            // InvalidOperationException when its connection has a pending local transaction and
            // Transaction is not set.
            SqliteCommand command = connection.Sqlite.CreateCommand();
            command.CommandText = sql;
            foreach (OleDbParameter parameter in _parameters)
            {
                command.Parameters.Add(new SqliteParameter { Value = ToSqlite(parameter) });
            }
            return command;
        }

        // パラメータの値を SQLite に渡す値にする。真偽値は 1/0、日付は文字列 (JetSql.DateFormat)、
        // Decimal は Jet と同じく小数のある割り算になるよう Double にする。
        private static object ToSqlite(OleDbParameter parameter)
        {
            object value = parameter.Value;
            if (value == null || value is DBNull)
            {
                return DBNull.Value;
            }
            if (parameter.HasOleDbType)
            {
                switch (parameter.OleDbType)
                {
                    case OleDbType.Integer: value = Convert.ToInt32(value, CultureInfo.CurrentCulture); break;
                    case OleDbType.Boolean: value = Convert.ToBoolean(value, CultureInfo.CurrentCulture); break;
                    default: value = Convert.ToString(value, CultureInfo.CurrentCulture); break;
                }
            }
            if (value is bool)
            {
                return (bool)value ? 1 : 0;
            }
            if (value is decimal)
            {
                return decimal.ToDouble((decimal)value);
            }
            if (value is DateTime)
            {
                return ((DateTime)value).ToString(JetSql.DateFormat, CultureInfo.InvariantCulture);
            }
            return value;
        }

        // IDbCommand: the SQL debug log reads Parameters; the program uses none of the other members
        void IDisposable.Dispose() { }
        /// <summary>
        /// These explicit IDbCommand members throw NotSupportedException, and the Dispose above
        /// does nothing. The real OleDbCommand implements them: through the interface it returns
        /// its connection and transaction, and it can create parameters, run readers, cancel and
        /// prepare.
        /// </summary>
        IDbConnection IDbCommand.Connection { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        IDbTransaction IDbCommand.Transaction { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        IDataParameterCollection IDbCommand.Parameters { get { return _parameters; } }
        int IDbCommand.CommandTimeout { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        CommandType IDbCommand.CommandType { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        UpdateRowSource IDbCommand.UpdatedRowSource { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        void IDbCommand.Cancel() { throw new NotSupportedException(); }
        IDbDataParameter IDbCommand.CreateParameter() { throw new NotSupportedException(); }
        IDataReader IDbCommand.ExecuteReader() { throw new NotSupportedException(); }
        IDataReader IDbCommand.ExecuteReader(CommandBehavior behavior) { throw new NotSupportedException(); }
        void IDbCommand.Prepare() { throw new NotSupportedException(); }
    }
}
