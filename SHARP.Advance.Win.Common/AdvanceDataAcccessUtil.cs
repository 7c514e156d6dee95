/*
 * Runs SQL against a Jet (OLE DB) Access database kept under the application path, and compacts
 * such database files. Each instance holds one cached connection. Outside a transaction, every
 * command call opens that connection and closes it again in its finally block. After BeginTrans,
 * the connection stays open and every command is bound to the same transaction until Commit or
 * Rollback closes it. Before each command runs, it is given the cached connection and transaction,
 * and its SQL text and parameters are written to the debug log. The static CompactDatabase methods
 * compact into a numbered temporary file with the Jet engine and then move that file into place.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.IO;
using System.Reflection;
using JRO;
namespace SHARP.Advance.Win.Common
{
    /// <summary>
    /// ADVANCE基盤が行うデータベースのアクセスをサポートするユーティリティクラス。
    /// </summary>
    public class AdvanceDataAcccessUtil
    {
        // データベースファイルパス
        private const string _dbPath = @"mdb\";
        // データベースファイル名。
        private const string _dbName = @"ais1.mdb";
        // 置き換え文字列
        private const string _replaceString = "[@@@]";
        // 置き換え文字列
        private const string _replaceStringMdb = "[@MDB@]";
        // 規定データベースに対して接続するための文字列。
        private const string _connectionString =
            @"Provider=Microsoft.Jet.OLEDB.4.0;"
            + @"Data Source=[@@@]" + _dbPath + @"" + _dbName + @";"
            + @"Persist Security Info=True";

        // 規定データベース（ユーザ指定）に対して接続するための文字列。
        private const string _connectionStringForNoneName =
            @"Provider=Microsoft.Jet.OLEDB.4.0;"
            + @"Data Source=[@@@]" + _dbPath + _replaceStringMdb + @";"
            + @"Persist Security Info=True";

        // トランザクションの有無をセキュリティ無しのMDBで扱うための接続文字列
        private const string _connectionStringForNameWithNoneSecurity =
            @"Provider=Microsoft.Jet.OLEDB.4.0;"
            + @"Data Source=[@@@]";

        // ログ
        private Logging _log;
        // このデータアクセスユーティリティのスコープでキャッシュしているコネクション。
        private OleDbConnection _con;
        // このデータアクセスユーティリティのスコープでキャッシュしているトランザクション。
        private OleDbTransaction _tran;
        // トランザクションを行っているかどうか。
        private bool _transactionProcessing = false;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <remarks>データベースからコネクションの文字列をこのインスタンスのスコープに
        /// キャッシュしておく。</remarks>
        public AdvanceDataAcccessUtil()
        {
            // ベースパスを取得
            string path = AdvanceProperties.AppPath;
            // ベースパスが「\」で終わっていない場合は「\」を付与する
            if (!path.EndsWith(@"\"))
            {
                // The template joins the base path directly to "mdb\", so the separator is
                // required: a base ending in "App" gives "App\mdb\ais1.mdb" here, but without it
                // the result would be "Appmdb\ais1.mdb".
                path += @"\";
            }
            // 置き換え文字列を置き換える
            string ConnectionString = _connectionString.Replace(_replaceString, path);
            // OleDbConnection を新規に作成
            _con = new OleDbConnection();
            // OleDbConnection の ConnectionString プロパティ初期化
            _con.ConnectionString = ConnectionString;
            // OleDbConnection の Transaction プロパティ初期化
            _tran = null;
            // ログ
            this._log = new Logging(MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="mdbName">mdb名</param>
        /// <remarks>データベースからコネクションの文字列をこのインスタンスのスコープに
        /// キャッシュしておく。</remarks>
        public AdvanceDataAcccessUtil(string mdbName)
        {
            // Names that ConvString turns into the empty string are rejected before any connection
            // string is built.
            if (AdvanceUtil.ConvString(mdbName, string.Empty).Equals(string.Empty))
            {
                throw new AdvanceException("No MDBFile name.");
            }
            // ベースパスを取得
            string path = AdvanceProperties.AppPath;
            // ベースパスが「\」で終わっていない場合は「\」を付与する
            if (!path.EndsWith(@"\"))
            {
                path += @"\";
            }
            // 置き換え文字列を置き換える
            string ConnectionString = _connectionStringForNoneName.Replace(_replaceString, path);
            // The name is inserted exactly as given, right after "mdb\" and before ";", so it must
            // include its extension: "sub.mdb" gives "<AppPath>mdb\sub.mdb".
            ConnectionString = ConnectionString.Replace(_replaceStringMdb, mdbName);
            // OleDbConnection を新規に作成
            _con = new OleDbConnection();
            // OleDbConnection の ConnectionString プロパティ初期化
            _con.ConnectionString = ConnectionString;
            // OleDbConnection の Transaction プロパティ初期化
            _tran = null;
            // ログ
            this._log = new Logging(MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// コネクションをオープンする。
        /// </summary>
        private void Open()
        {
            // Open acts only when the state is Closed, so calling it again on an already open
            // connection does nothing; this is what lets BeginTrans and the later command calls
            // share one connection.
            try
            {
                // コネクションがクローズしている場合はオープンする
                if (this._con.State.Equals(System.Data.ConnectionState.Closed))
                {
                    this._con.Open();
                }
            }
            catch (Exception ex)
            {
                // The message carries the inner exception's full ToString text, including its
                // stack trace.
                throw new AdvanceException(
                    "データベースをオープンできませんでした。：" + ex.ToString());
            }
        }

        /// <summary>
        /// コネクションをクローズする。
        /// </summary>
        private void Close()
        {
            // Close acts on any state other than Closed.
            try
            {
                // コネクションがオープンしている場合はクローズする
                if (!(this._con.State == System.Data.ConnectionState.Closed))
                {
                    this._con.Close();
                }
            }
            catch (Exception ex)
            {
                throw new AdvanceException(
                    "データベースをクローズできませんでした。：" + ex.ToString());
            }
        }

        /// <summary>
        /// OleDbConnectionオブジェクトを返却する。
        /// </summary>
        /// <returns>OleDbConnectionオブジェクト。</returns>
        public OleDbConnection GetConnection()
        {
            // Returns the cached connection object itself, in its current state; outside a
            // transaction it is normally closed between calls.
            return this._con;
        }

        /// <summary>
        /// トランザクションを開始する。
        /// </summary>
        public void BeginTrans()
        {
            // The connection is opened and the flag is set before BeginTransaction. From then on,
            // GetScalar, Search and Update neither open nor close the connection, so all of them
            // run on this one connection until Commit or Rollback.
            this.Open();

            this._transactionProcessing = true;
            // The transaction is kept in _tran and assigned to every command that later runs
            // through GetScalar, Search or Update.
            this._tran = this._con.BeginTransaction();
        }

        /// <summary>
        /// データベースのゲッター行う。
        /// </summary>
        /// <param name="command">SQLコマンド。</param>
        /// <returns>ゲッター（何度読み）した値。</returns>
        public object GetScalar(OleDbCommand command)
        {
            // A null command returns null without touching the connection.
            if (command == null)
            {
                return null;
            }

            try
            {
                // コネクションをオープンする。
                if (!this._transactionProcessing)
                {
                    // Outside a transaction the connection is opened here and closed in the
                    // finally block, so it is held only for the length of this one command.
                    this.Open();
                }

                // コネクションをセットする。
                command.Connection = this._con;

                // トランザクションをセットする。
                command.Transaction = this._tran;

                // ログ
                DebugSQLInformation(command);

                // ExecuteScalar returns the first column of the first row, or null when the query
                // returns no rows.
                return command.ExecuteScalar();
            }
            catch (Exception ex)
            {
                // Any failure is wrapped again, including an AdvanceException already thrown by
                // Open, so the message text can contain a nested exception.
                throw new AdvanceException(ex.ToString());
            }
            finally
            {
                // コネクションをクローズする。
                if (!this._transactionProcessing)
                {
                    // Inside a transaction the connection is left open, because Commit or Rollback
                    // closes it.
                    this.Close();
                }
            }
        }

        /// <summary>
        /// DBアクセス用にクォートを付与する。
        /// </summary>
        /// <param name="strToken">対象の文字列</param>
        /// <returns>クォート付き文字列</returns>
        public string DBAddQuot(string strToken)
        {
            // 指定した Unicode 文字列に等しい以下の文字列を置き換えます。
            string strTokenTemp = strToken.Replace("'", "''");
            // 文字列前後
            string strOut = "'" + strTokenTemp + "'";
            // クォート付き文字列
            return strOut;
        }

        /// <summary>
        /// DBから情報を照会する。
        /// </summary>
        /// <param name="command">SQLコマンド。</param>
        /// <returns>参照結果。</returns>
        public DataSet Search(OleDbCommand command)
        {
            // A null command returns a null DataSet, and the connection is not opened.
            if (command == null)
            {
                return null;
            }

            try
            {
                // コネクションをオープンする。
                if (!this._transactionProcessing)
                {
                    this.Open();
                }

                // コネクションをセットする。
                command.Connection = this._con;

                // トランザクションをセットする。
                command.Transaction = this._tran;

                // ログ
                DebugSQLInformation(command);

                // The connection is already open at this point, so Fill uses it as it is and does
                // not open or close it on its own.
                OleDbDataAdapter adapter = new OleDbDataAdapter(command);
                DataSet ds = new DataSet();
                // Each result set returned by the command becomes a table in the DataSet.
                adapter.Fill(ds);

                return ds;
            }
            catch (Exception ex)
            {
                throw new AdvanceException(ex.ToString());
            }
            finally
            {
                // コネクションをクローズする。
                if (!this._transactionProcessing)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// トランザクションを確定する。
        /// </summary>
        public void Commit()
        {
            try
            {
                // If BeginTrans was never called, _tran is null; the exception thrown here is
                // caught below and reported as an AdvanceException. The flag is cleared whether
                // the commit succeeds or fails, and the finally block always closes the
                // connection.
                _tran.Commit();
                this._transactionProcessing = false;
            }
            catch (Exception ex)
            {
                this._transactionProcessing = false;
                try
                {
                    if (_tran != null)
                    {
                        // Any exception from this rollback is dropped, so the exception reported
                        // is the one from the commit.
                        _tran.Rollback();
                    }
                }
                catch (Exception)
                {
                    // The original error is reported below.
                }
                throw new AdvanceException(ex.ToString());
            }
            finally
            {
                // コネクションをクローズする。
                this.Close();
            }
        }

        /// <summary>
        /// トランザクションを解除する。
        /// </summary>
        public void Rollback()
        {
            try
            {
                // The finally block closes the connection whether or not the rollback succeeds.
                _tran.Rollback();
                this._transactionProcessing = false;
            }
            catch (Exception ex)
            {
                throw new AdvanceException(ex.ToString());
            }
            finally
            {
                // コネクションをクローズする。
                this.Close();
            }


        }

        /// <summary>
        /// データベース更新を行う。
        /// </summary>
        public int Update(OleDbCommand command)
        {
            // A null command returns 0, the same value as an update that affected no rows.
            if (command == null)
            {
                return 0;
            }

            try
            {
                // コネクションをオープンする。
                if (!this._transactionProcessing)
                {
                    this.Open();
                }

                // コネクションをセットする。
                command.Connection = this._con;

                // トランザクションをセットする。
                command.Transaction = this._tran;

                // ログ
                DebugSQLInformation(command);

                // ExecuteNonQuery returns the number of rows affected by INSERT, UPDATE and DELETE
                // statements, and -1 for other statements.
                return command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new AdvanceException(ex.ToString());
            }
            finally
            {
                // コネクションをクローズする。
                if (!this._transactionProcessing)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// トランザクションかどうかを判定する。
        /// </summary>
        /// <returns>トランザクションの時はtrue、それ以外はfalse</returns>
        public bool IsTransaction()
        {
            // Reports only the flag that BeginTrans sets and that Commit or Rollback clears.
            return this._transactionProcessing;
        }


        #region データベースの圧縮

        /// <summary>
        /// データベースの圧縮
        /// </summary>
        /// <returns>true</returns>
        public static bool CompactDatabase()
        {
            // ベースパスを取得
            string AppPath = AdvanceProperties.AppPath;
            // ベースパスが「\」で終わっていない場合は「\」を付与する
            if (!AppPath.EndsWith(@"\"))
            {
                // The same separator rule as the constructors applies, giving
                // "<AppPath>mdb\ais1.mdb".
                AppPath += @"\";
            }

            string DB = AppPath + _dbPath + _dbName;

            // Compacts the default database in place by passing the same path as both source and
            // target.
            return CompactDatabase(DB, DB);
        }

        /// <summary>
        /// データベースの圧縮
        /// クローズしておくこと。
        /// </summary>
        /// <param name="old_db">既存MDBパス</param>
        /// <param name="new_db">新規MDBパス</param>
        /// <returns>true</returns>
        public static bool CompactDatabase(string old_db, string new_db)
        {
            #region 圧縮（新規MDB作成→置き換え→既存削除）

            // The name stays empty until the full path is computed, so if a step before that
            // fails, the finally block skips its cleanup.
            string TempFileName = string.Empty;

            // False is returned only when the source file is missing; every other failure throws.
            try
            {
                // Exist Check
                if (!File.Exists(old_db))
                {
                    // Old MDB is not exist
                    return false;
                }

                // 圧縮後のファイル名が、置き換える場合、削除しておく
                if (old_db != new_db)
                {
                    if (File.Exists(new_db))
                    {
                        // A separate target file that already exists is deleted first, so that
                        // File.Move below does not fail on it.
                        File.Delete(new_db);
                    }
                }

                // FullPathで扱う
                TempFileName = Path.GetFullPath(new_db);
                // Tries the suffixes ".tmp0", ".tmp1" and onward until a name is free: if
                // "x.mdb.tmp0" exists, "x.mdb.tmp1" is used.
                int i = 0;

                while (true)
                {
                    if (!File.Exists(TempFileName + ".tmp" + i))
                    {
                        TempFileName = TempFileName + ".tmp" + i;
                        break;
                    }
                    i++;
                }

                // Compact to New MDB
                // MDB情報
                string OldConnectionString = _connectionStringForNameWithNoneSecurity.Replace(_replaceString, old_db);
                // Both connection strings contain only the provider and the data source path.
                string NewConnectionString = _connectionStringForNameWithNoneSecurity.Replace(_replaceString, TempFileName);

                // Jet操作クラスの生成
                JetEngine jet = new JetEngineClass();
                // Mdbの圧縮（新規にMDB作成された）
                jet.CompactDatabase(OldConnectionString, NewConnectionString);

                // 圧縮後のファイル名が置き換える場合は置き換え
                if (old_db == new_db)
                {
                    // In the in-place case, the original file is deleted only after compaction has
                    // succeeded, and the compacted temporary file then takes its name. Between
                    // these two steps, no file exists at that path.
                    File.Delete(old_db);
                }
                // 名前変更
                File.Move(TempFileName, new_db);
            }
            catch (Exception ex)
            {
                // The exception is thrown again as a plain Exception carrying only the message;
                // the original exception type and stack trace are not kept.
                throw new System.Exception(ex.Message);
            }
            finally
            {
                // 使用中など圧縮後のファイルが残っていたら削除しておく

                // Exist Check
                if (!string.IsNullOrEmpty(TempFileName) &&
                    File.Exists(TempFileName))
                {
                    // After a successful move the temporary file no longer exists, so this only
                    // removes a file left behind by a failure. An exception thrown here from the
                    // finally block replaces any exception already in flight.
                    try
                    {
                        // File Delete
                        File.Delete(TempFileName);
                    }
                    catch (Exception ex)
                    {
                        throw new System.Exception(ex.Message);
                    }
                }
            }

            #endregion

            // Reached only after compaction and the move have both completed.
            return true;
        }

        #endregion


        /// <summary>
        /// SQLの文字列を出力。
        /// </summary>
        /// <param name="command">ログ出力対象のオブジェクト。</param>
        private void DebugSQLString(IDbCommand command)
        {
            if (command != null)
            {
                // Logs the raw command text; the parameter values are logged separately.
                this._log.Debug("SQL = " + command.CommandText + "");
            }
        }

        /// <summary>
        /// SQLの引数を出力。
        /// </summary>
        /// <param name="command">ログ出力対象のオブジェクト。</param>
        private void DebugSQLParameter(IDbCommand command)
        {
            if (command != null)
            {
                if (command.Parameters != null)
                {
                    // Writes one "name = value" line per parameter; a null value is written as an
                    // empty string.
                    for (int i = 0; i < command.Parameters.Count; i++)
                    {
                        IDataParameter param = (IDataParameter)command.Parameters[i];
                        this._log.Debug(param.ParameterName + " = " + param.Value + "");
                    }
                }
            }
        }

        /// <summary>
        /// SQL関連の情報を出力する。
        /// </summary>
        private void DebugSQLInformation(IDbCommand command)
        {
            if (command != null)
            {
                // The SQL text is logged first, followed by its parameters.
                DebugSQLString(command);
                DebugSQLParameter(command);
            }
        }
    }
}
