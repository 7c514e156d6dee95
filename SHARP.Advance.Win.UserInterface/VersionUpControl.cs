/*
 * Brings the .mdb database file up to the application's version at startup. The constructor reads
 * the application version from the executable's file version and the database and site-make
 * versions from two DT_VERSION rows; VersionUp then walks the AppUpdate steps in ascending version
 * order through one shared data-access object. Each step that the IsBig check puts above the
 * starting database version runs in a transaction and is committed, after a one-time file copy
 * taken before the first applied step. A failure or exception rolls back, copies that backup over
 * the database and returns UPDATE_ERROR or rethrows; success reschedules jobs and deletes the
 * backup.
 */
using System;
using SHARP.Advance.Win.Common;
using System.Data;
using System.Data.OleDb;

namespace SHARP.Advance.Win.UserInterface
{
	/// <summary>
	/// バージョンアップを制御するクラス
	/// </summary>
	public class VersionUpControl
	{
		/// <summary>
		/// バージョンアップ結果
		/// </summary>
		public enum VersionUpResult
		{
			/// <summary>
			/// No step passed the IsBig check against the starting database version, so no backup
			/// or transaction was made.
			/// </summary>
			UPDATE_NONE = 0,    // 更新なし
			UPDATE_OK = 1,      // 更新OK
			/// <summary>
			/// Returned before any step or backup; Program shows a message, sets its flag and still
			/// continues startup.
			/// </summary>
			UPDATE_ERROR_DB_VERSION_BIG = 100, // 更新エラー:　Dbバージョンが大きい
			/// <summary>
			/// Returned after a step reports false and the backup has been restored; Program then
			/// stops startup.
			/// </summary>
			UPDATE_ERROR = 999, // 更新エラー
		}
		//DT_VERSION 表
		private const int DT_VERSION_ORDER_ID_DB = 0;		// ORDER_ID : Db
		/// <summary>
		/// Key 1, the second DT_VERSION row; the AppUpdate steps pass the same 0 and 1 to
		/// UpdateVersion.
		/// </summary>
		private const int DT_VERSION_ORDER_ID_SITEMAKE = 1; // ORDER_ID : サイト作成
		// フォルダ名
		private const string FOLDER_NAME_MDB = "mdb";
		// アップデート時のサフィックス
		private const string UPDATE_SUFFIX = "_UP";

		//----------------------------------------
		// 
		// メンバ変数
		//
		//----------------------------------------
		private VersionInfo appVersion = new VersionInfo();			// アプリケーションのバージョン
		/// <summary>
		/// Read once in the constructor and not changed by steps, so every step compares against
		/// the version the run began with.
		/// </summary>
		private VersionInfo dbVersion = new VersionInfo();			// Dbのバージョン
		private VersionInfo siteMakeVersion = new VersionInfo();		// サイト作成のバージョン

		/// <summary>
		/// Created before GetDbVersion reads through it, and passed to every step and to
		/// UpdateJobSchedule, so all of them share its transaction state.
		/// </summary>
		private AdvanceDataAcccessUtil dataAccess = null;			// データアクセス（トランザクションに使用する）

		private Logging log = null;				// バージョンアップログ

		/// <summary>
		/// Reused for each step: overwritten with that step's GetVersion string before the
		/// comparison.
		/// </summary>
		private VersionInfo runningVersion = new VersionInfo();		// バージョンアップ時に、アプリで実行する時のDB更新バージョン
		/// <summary>
		/// Starts as a copy of dbVersion and is advanced after each committed step; the success log
		/// prints it as the final version.
		/// </summary>
		private VersionInfo dbUpdateVersion = new VersionInfo();	// バージョンアップして、更新されたDBのバージョン

		/// <summary>
		/// Set by the first committed step; decides between UPDATE_OK and UPDATE_NONE.
		/// </summary>
		private bool IsVersionUp = false;   // バージョンアップしたか

		//バックアップ用
		private bool IsBackupDb = false;    // Dbをバックアップしたか
		/// <summary>
		/// Fixed in the constructor as the base directory plus mdb and ais1.mdb; the backup path is
		/// this path with "_UP" appended, so the copy sits beside it as ais1.mdb_UP.
		/// </summary>
		private string dbPath = string.Empty;
		private string backupDbPath = string.Empty;
		
		/// <summary>
		/// VersionUpControlクラスのコンストラクタ。
		/// </summary>
		public VersionUpControl(Logging logging)
		{
			//ログ
			log = logging;

			// ファイルパス
			dbPath = AppDomain.CurrentDomain.BaseDirectory + FOLDER_NAME_MDB + System.IO.Path.DirectorySeparatorChar + @"ais1.mdb";

			// バックアップファイルパス
			backupDbPath = dbPath + UPDATE_SUFFIX;

			//アプリケーションバージョン取得
			GetAppVersion();

            // データベースアクセス生成
            dataAccess = new AdvanceDataAcccessUtil();

            // データベースバージョン取得
		    GetDbVersion();
		}

        #region バージョンアップ
        /// <summary>
        /// バージョンアップ処理
        /// </summary>
        /// <returns></returns>
        public VersionUpResult VersionUp()
        {
            // ログ用
            string logMessage;

            // Any exception from a step, backup, restore or job scheduling lands in the catch
            // below.
            try
            {
                // ログ作成
                logMessage = "{0} ［アイスワン：" + appVersion.GetVersion() + "] [データベース：" + dbVersion.GetVersion() + "]";  

                // バージョンチェック
                if (appVersion.IsSmall(dbVersion))
                {
					// The {0} slot takes the outcome text, followed by both versions in brackets;
					// nothing has been backed up or opened yet, so this early return needs no
					// restore.
					log.Info(string.Format(logMessage, "データベースのバージョンが不正です。"));
                	// DBのバージョンが古い場合はEXEファイルを最新に更新してもらう
                    return VersionUpResult.UPDATE_ERROR_DB_VERSION_BIG;
                }

				// A null step returns true at once, so this call never fails.
				if ( !VersionUp( null ) )
				{
					log.Info( string.Format( logMessage, "バージョンアップ異常終了(1.0.0)" ) );
					// 失敗して終了する場合は、バックアップDBから復元
					DbRestore();
					return VersionUpResult.UPDATE_ERROR;
				}
				// Steps must stay in ascending version order: each is tested against the starting
				// database version only, and later steps run after earlier ones against the same
				// database.
				if ( !VersionUp( new AppUpdate_1_00_01( dataAccess ) ) )
				{
					// Each failure branch logs the step's version, restores and returns
					// UPDATE_ERROR; a new step needs the same three lines.
					log.Info( string.Format( logMessage, "バージョンアップ異常終了(1.0.1)" ) );
					// 失敗して終了する場合は、バックアップDBから復元
					DbRestore();
					return VersionUpResult.UPDATE_ERROR;
				}
				if ( !VersionUp( new AppUpdate_1_00_02( dataAccess ) ) )
				{
					log.Info( string.Format( logMessage, "バージョンアップ異常終了(1.0.2)" ) );
					// 失敗して終了する場合は、バックアップDBから復元
					DbRestore();
					return VersionUpResult.UPDATE_ERROR;
				}
				if ( !VersionUp( new AppUpdate_1_00_03( dataAccess ) ) )
				{
					log.Info( string.Format( logMessage, "バージョンアップ異常終了(1.0.3)" ) );
					// 失敗して終了する場合は、バックアップDBから復元
					DbRestore();
					return VersionUpResult.UPDATE_ERROR;
				}
				if ( !VersionUp( new AppUpdate_1_00_04( dataAccess ) ) )
				{
					log.Info( string.Format( logMessage, "バージョンアップ異常終了(1.0.4)" ) );
					// 失敗して終了する場合は、バックアップDBから復元
					DbRestore();
					return VersionUpResult.UPDATE_ERROR;
				}
				if ( !VersionUp( new AppUpdate_1_10_00( dataAccess ) ) )
				{
					log.Info( string.Format( logMessage, "バージョンアップ異常終了(1.10.0)" ) );
					// 失敗して終了する場合は、バックアップDBから復元
					DbRestore();
					return VersionUpResult.UPDATE_ERROR;
				}
				if ( !VersionUp( new AppUpdate_1_10_01( dataAccess ) ) )
				{
					log.Info( string.Format( logMessage, "バージョンアップ異常終了(1.10.1)" ) );
					// 失敗して終了する場合は、バックアップDBから復元
					DbRestore();
					return VersionUpResult.UPDATE_ERROR;
				}
				if ( !VersionUp( new AppUpdate_1_10_02( dataAccess ) ) )
				{
					log.Info( string.Format( logMessage, "バージョンアップ異常終了(1.10.2)" ) );
					// 失敗して終了する場合は、バックアップDBから復元
					DbRestore();
					return VersionUpResult.UPDATE_ERROR;
				}
				if ( !VersionUp( new AppUpdate_1_20_00( dataAccess ) ) )
				{
					log.Info( string.Format( logMessage, "バージョンアップ異常終了(1.20.0)" ) );
					// 失敗して終了する場合は、バックアップDBから復元
					DbRestore();
					return VersionUpResult.UPDATE_ERROR;
				}
				if ( !VersionUp( new AppUpdate_1_20_01( dataAccess ) ) )
				{
					log.Info( string.Format( logMessage, "バージョンアップ異常終了(1.20.1)" ) );
					// 失敗して終了する場合は、バックアップDBから復元
					DbRestore();
					return VersionUpResult.UPDATE_ERROR;
				}
				if ( !VersionUp( new AppUpdate_1_20_02( dataAccess ) ) )
				{
					log.Info( string.Format( logMessage, "バージョンアップ異常終了(1.20.2)" ) );
					// 失敗して終了する場合は、バックアップDBから復元
					DbRestore();
					return VersionUpResult.UPDATE_ERROR;
				}
				if ( !VersionUp( new AppUpdate_1_30_00( dataAccess ) ) )
				{
					log.Info( string.Format( logMessage, "バージョンアップ異常終了(1.30.0)" ) );
					// 失敗して終了する場合は、バックアップDBから復元
					DbRestore();
					return VersionUpResult.UPDATE_ERROR;
				}
				if ( !VersionUp( new AppUpdate_1_30_01( dataAccess ) ) )
				{
					log.Info( string.Format( logMessage, "バージョンアップ異常終了(1.30.1)" ) );
					// 失敗して終了する場合は、バックアップDBから復元
					DbRestore();
					return VersionUpResult.UPDATE_ERROR;
				}
				if ( !VersionUp( new AppUpdate_1_30_02( dataAccess ) ) )
				{
					log.Info( string.Format( logMessage, "バージョンアップ異常終了(1.30.2)" ) );
					// 失敗して終了する場合は、バックアップDBから復元
					DbRestore();
					return VersionUpResult.UPDATE_ERROR;
				}
				if ( !VersionUp( new AppUpdate_1_30_03( dataAccess ) ) )
				{
					log.Info( string.Format( logMessage, "バージョンアップ異常終了(1.30.3)" ) );
					// 失敗して終了する場合は、バックアップDBから復元
					DbRestore();
					return VersionUpResult.UPDATE_ERROR;
				}
				if ( !VersionUp( new AppUpdate_1_30_04( dataAccess ) ) )
				{
					log.Info( string.Format( logMessage, "バージョンアップ異常終了(1.30.4)" ) );
					// 失敗して終了する場合は、バックアップDBから復元
					DbRestore();
					return VersionUpResult.UPDATE_ERROR;
				}
				if ( !VersionUp( new AppUpdate_1_40_00( dataAccess ) ) )
				{
					log.Info( string.Format( logMessage, "バージョンアップ異常終了(1.40.0)" ) );
					// 失敗して終了する場合は、バックアップDBから復元
					DbRestore();
					return VersionUpResult.UPDATE_ERROR;
				}
				if ( !VersionUp( new AppUpdate_1_40_01( dataAccess ) ) )
				{
					log.Info( string.Format( logMessage, "バージョンアップ異常終了(1.40.1)" ) );
					// 失敗して終了する場合は、バックアップDBから復元
					DbRestore();
					return VersionUpResult.UPDATE_ERROR;
				}
				if ( !VersionUp( new AppUpdate_1_50_00( dataAccess ) ) )
				{
					log.Info( string.Format( logMessage, "バージョンアップ異常終了(1.50.0)" ) );
					// 失敗して終了する場合は、バックアップDBから復元
					DbRestore();
					return VersionUpResult.UPDATE_ERROR;
				}
				if ( !VersionUp( new AppUpdate_1_60_00( dataAccess ) ) )
				{
					log.Info( string.Format( logMessage, "バージョンアップ異常終了(1.60.0)" ) );
					// 失敗して終了する場合は、バックアップDBから復元
					DbRestore();
					return VersionUpResult.UPDATE_ERROR;
				}
				if ( !VersionUp( new AppUpdate_1_60_01( dataAccess ) ) )
				{
					log.Info( string.Format( logMessage, "バージョンアップ異常終了(1.60.1)" ) );
					// 失敗して終了する場合は、バックアップDBから復元
					DbRestore();
					return VersionUpResult.UPDATE_ERROR;
				}
				if ( !VersionUp( new AppUpdate_1_60_02( dataAccess ) ) )
				{
					log.Info( string.Format( logMessage, "バージョンアップ異常終了(1.60.2)" ) );
					// 失敗して終了する場合は、バックアップDBから復元
					DbRestore();
					return VersionUpResult.UPDATE_ERROR;
				}
				if ( !VersionUp( new AppUpdate_1_60_03( dataAccess ) ) )
				{
					log.Info( string.Format( logMessage, "バージョンアップ異常終了(1.60.3)" ) );
					// 失敗して終了する場合は、バックアップDBから復元
					DbRestore();
					return VersionUpResult.UPDATE_ERROR;
				}
                if (!VersionUp(new AppUpdate_1_60_04(dataAccess)))
                {
                    log.Info(string.Format(logMessage, "バージョンアップ異常終了(1.60.4)"));
                    // 失敗して終了する場合は、バックアップDBから復元
                    DbRestore();
                    return VersionUpResult.UPDATE_ERROR;
                }
                if (!VersionUp(new AppUpdate_1_60_05(dataAccess)))
                {
                    log.Info(string.Format(logMessage, "バージョンアップ異常終了(1.60.5)"));
                    // 失敗して終了する場合は、バックアップDBから復元
                    DbRestore();
                    return VersionUpResult.UPDATE_ERROR;
                }
				// Last step in the chain; a newer step goes after it, before the job-schedule
				// block.
				if ( !VersionUp( new AppUpdate_1_60_06( dataAccess ) ) )
				{
					log.Info( string.Format( logMessage, "バージョンアップ異常終了(1.60.06)" ) );
					// 失敗して終了する場合は、バックアップDBから復元
					DbRestore();
					return VersionUpResult.UPDATE_ERROR;
				}
                // スケジュールジョブの更新を行う
                if (IsVersionUp)
                {
                    // Reached only when at least one step committed; dataAccess is handed to
                    // JobSchedule.ScheduleAll while the backup still exists.
                    UpdateJobSchedule(dataAccess);
                    // バックアップファイルを削除
                    RemoveBackupDb();
                    // 成功ログ
                    log.Info("バージョンアップ正常終了 ［アイスワン：" + appVersion.GetVersion() 
                                        + "] [更新前データベース：" + dbVersion.GetVersion() 
                                        + "] -> [更新後データベース：" + dbUpdateVersion.GetVersion() + "]");
                    // Program treats this like UPDATE_NONE and continues startup.
                    return VersionUpResult.UPDATE_OK;
				}

				// No step ran, so there is no backup to delete and no job rescheduling.
				return VersionUpResult.UPDATE_NONE;
            }
            // 実行中例外エラー
            catch (Exception e)
            {
                // トランザクション中ならロールバック
                if (dataAccess.IsTransaction()) dataAccess.Rollback();
                // Building the detailed line calls GetVersion on both versions; if that throws, a
                // plain message is logged instead.
                try
                {
                    log.Info("バージョンアップ異常終了［アイスワン：" + appVersion.GetVersion() 
                                    + "] [データベース：" + dbVersion.GetVersion() + "]");
                }
                catch
                {
                    log.Info("バージョンアップ異常終了");
                }
                // 失敗して終了する場合は、バックアップDBから復元
                DbRestore();
                // The original exception is kept as the inner exception; Program's AppVersionUp
                // catches it, logs it and shows the unknown-error message.
                throw new AdvanceException("バージョンアップエラー", e);
            }
        }
        #endregion

        #region DBのバージョンアップ処理
        /// <summary>
        /// DBのバージョンアップ処理
        /// </summary>
        /// <param name="app"></param>
		/// <returns></returns>
		private bool VersionUp( AppUpdateBase app )
        {
			// NULLなら処理なしでOK
			if ( app != null )
			{
				// Becomes true only after a commit, so the version record below moves only for
				// applied steps.
				bool buImpl = false;	// 更新ありフラグ

				// 実行バージョン設定
				runningVersion.SetVersion( app.GetVersion() );

				//DBバージョンと比較
				if ( runningVersion.IsBig( dbVersion ) )
				{
					//バージョンアップ

					// バックアップ
					if ( !IsBackupDb )
					{
						// Copied only once per run, before the first applied step, so a restore
						// returns the file to its state before the whole run, not just before the
						// failing step.
						DbBackup();
					}

					// トランザクション中でなければ
					if ( !dataAccess.IsTransaction() )
					{
						// The backup copy is always taken before the transaction starts.
						dataAccess.BeginTrans();
					}

					// 該当バージョンのバージョンアップ処理
					if ( !app.Update() )
					{
						// Returns without committing; the caller's DbRestore rolls the transaction
						// back and copies the backup in.
						return false;
					}

					// コミット
					dataAccess.Commit();
					// バージョンアップ済み
					IsVersionUp = true;	// バージョンアップしている。
					buImpl = true;	// 更新あり
				}

				// 更新したバージョンをログ
				if ( buImpl )
				{
					// Runs after the commit: a false result here still makes the caller copy the
					// backup over the committed change.
					if ( !dbUpdateVersion.SetVersion( app.GetVersion() ) )
					{
						return false;
					}
					// Logs each applied step, so the log lists every step run in this startup.
					log.Info( "バージョンアップ終了(" + dbUpdateVersion.GetVersionToDot() + ")" );
				}
				return true;
			}
			else
			{
				// The null placeholder step is a no-op that always succeeds.
				return true;
			}
        }

		// アプリのバージョン取得
		private void GetAppVersion()
		{
			// バージョン作成
			System.Diagnostics.FileVersionInfo appFileInfo = AdvanceUtil.GetAppFileInfo();
			appVersion.Major = appFileInfo.FileMajorPart;
			appVersion.Minor = appFileInfo.FileMinorPart;
			appVersion.Release = appFileInfo.FileBuildPart;
		}


		// DBのバージョン取得
		private void GetDbVersion()
		{
			// DB取得
			DataSet ds = GetVersionFromDb( dataAccess );

			// あったら
			if ( ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count >= 2 )
			{
				// DB
				DataRow row = ds.Tables[0].Rows[0];
				// Reached only with at least two rows, otherwise the throw below escapes the
				// constructor to Program's catch; row 0 is ORDER_ID 0 because the query sorts
				// ascending, and each column goes through ConvInt with 0 as its second argument.
				dbVersion.Major = AdvanceUtil.ConvInt( row[ "MAJOR_VERSION" ], 0 );
				dbVersion.Minor = AdvanceUtil.ConvInt( row[ "MINOR_VERSION" ], 0 );
				dbVersion.Release = AdvanceUtil.ConvInt( row[ "RELEASE_VERSION" ], 0 );

				// サイト作成
				row = ds.Tables[0].Rows[1];
				// Row 1 is ORDER_ID 1, the site-make row.
				siteMakeVersion.Major = AdvanceUtil.ConvInt( row[ "MAJOR_VERSION" ], 0 );
				siteMakeVersion.Minor = AdvanceUtil.ConvInt( row[ "MINOR_VERSION" ], 0 );
				siteMakeVersion.Release = AdvanceUtil.ConvInt( row[ "RELEASE_VERSION" ], 0 );

				// バージョンアップDBバージョンに保存しておく
				dbUpdateVersion.Major = dbVersion.Major;
				dbUpdateVersion.Minor = dbVersion.Minor;
				dbUpdateVersion.Release = dbVersion.Release;
			}
			else
			{
				// それ以外は異常
				throw new AdvanceException("データベースバージョンの取得に失敗しました");
			}
		}

        /// <summary>
        /// DBのバージョンを取得する
        /// </summary>
        /// <param name="dac">DB処理オブジェクト</param>
        /// <returns>DBのパージョンに対するDataSet</returns>
        private DataSet GetVersionFromDb( AdvanceDataAcccessUtil dac )
		{
			// DBよりDT_VERSION取得
			string sql =
				" SELECT ORDER_ID, MAJOR_VERSION, MINOR_VERSION, RELEASE_VERSION " +
				" FROM DT_VERSION " +
				" WHERE ORDER_ID IN( ?, ? ) " +
				" ORDER BY ORDER_ID ASC ";
			// OleDb binds ? placeholders by position, so the two parameters must be added in this
			// order; their names do not affect binding.
			OleDbCommand cmd = new OleDbCommand( sql );
			cmd.Parameters.Add( "ORDER_ID_DB", OleDbType.Integer ).Value = DT_VERSION_ORDER_ID_DB;
			cmd.Parameters.Add( "ORDER_ID_SITEMAKE", OleDbType.Integer ).Value = DT_VERSION_ORDER_ID_SITEMAKE;
			// Rows come back ORDER_ID ascending, which GetDbVersion relies on to tell the database
			// row from the site-make row.
			return dac.Search( cmd );
		}
        #endregion

        #region ジョブスケジュールの更新
        /// <summary>
        /// ジョブスケジュールの更新
        /// </summary>
        /// <param name="dac">データアクセス</param>
        private void UpdateJobSchedule(AdvanceDataAcccessUtil dac)
        {
            // トランザクション中でないなら
            if (!dac.IsTransaction())
            {
                dac.BeginTrans();
            }

            // Runs after all steps so scheduling works from the updated database; an exception
            // here reaches VersionUp's catch, which rolls back and restores the backup.
            JobSchedule js = new JobSchedule();
            js.ScheduleAll(true, dac);
        }
        #endregion

        #region バックアップ・復元関連処理
        /// <summary>
        /// DBをバックアップ
        /// </summary>
        private void DbBackup()
        {
            // Clears read-only flags in the mdb folder first, since File.Copy with overwrite fails
            // on a read-only existing backup file.
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo
                              (AppDomain.CurrentDomain.BaseDirectory + @"mdb");
            RemoveReadonlyAttribute(di);

            // バックアップファイルを作成
            // 上書きあり
            System.IO.File.Copy(dbPath, backupDbPath, true);
            // Marks the run as backed up, so later steps skip copying and DbRestore knows a copy
            // exists.
            IsBackupDb = true;
        }

        /// <summary>
        /// DBを復元
        /// </summary>
        private void DbRestore()
        {
            // バックアップしてないなら復元不要
            if (IsBackupDb == false)
            {
                // Without a backup no step's Update has run, so there is nothing to undo.
                return;
            }
            // 失敗したステップのトランザクションを閉じてから書き戻す
            if (dataAccess.IsTransaction()) dataAccess.Rollback();

            // Deleting the backup afterwards clears IsBackupDb, so a second restore in the same
            // run returns at once.
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo
                                (AppDomain.CurrentDomain.BaseDirectory + @"mdb");
            // Read-only flags are cleared so the copy can overwrite ais1.mdb.
            RemoveReadonlyAttribute(di);

            // バックアップファイルを作業用ファイルに書き戻す
            System.IO.File.Copy(backupDbPath, dbPath, true);

            // バックアップファイルを削除
            RemoveBackupDb();

        }

        /// <summary>
        /// バックアップファイルを削除
        /// </summary>
        private void RemoveBackupDb()
        {
            // Errors are swallowed: a failed delete leaves the backup file and IsBackupDb true,
            // and startup carries on.
            try
            {
                if (IsBackupDb)
                {
                    System.IO.File.Delete(backupDbPath);
                    // Cleared only after the delete succeeds.
                    IsBackupDb = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 読取り専用属性を解除する
        /// </summary>
        /// <param name="dirInfo"></param>
        private void RemoveReadonlyAttribute(System.IO.DirectoryInfo dirInfo)
        {
            //ディレクトリ以外は何もしない
            if (!dirInfo.Exists)
            {
                // A missing folder is skipped; the copy that follows then raises its own error.
                return;
            }

            //ディレクトリの属性を取得
            if ((dirInfo.Attributes & System.IO.FileAttributes.ReadOnly) ==
                System.IO.FileAttributes.ReadOnly)
            {
                //ReadOnly属性を削除
                dirInfo.Attributes = System.IO.FileAttributes.Normal;
            }

            //ディレクトリ内のファイル
            foreach (System.IO.FileInfo fi in dirInfo.GetFiles())
            {
                //ファイルの属性を取得
                if ((fi.Attributes & System.IO.FileAttributes.ReadOnly) ==
                    System.IO.FileAttributes.ReadOnly)
                {
                    //ReadOnly属性を削除
                    fi.Attributes = System.IO.FileAttributes.Normal;
                }
            }

            //ディレクトリ内のディレクトリに対して再帰的に呼び出す
            foreach (System.IO.DirectoryInfo di in dirInfo.GetDirectories())
            {
                // Recurses into every subfolder; setting Normal replaces the whole attribute set,
                // so hidden or archive flags on read-only items are cleared too.
                RemoveReadonlyAttribute(di);
            }
        }
        #endregion
    }
}
