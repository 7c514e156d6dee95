/*
 * Restores one site's data from backup: the site's rows in each table named in the TABLE resource
 * are replaced from a backup Access database, and the site's folder is replaced by its backup
 * folder. S0611Logic drives the work, and S0611DataAccess runs the SQL. The S0611Logic constructor
 * works out all paths once, reading the site's folder name from the database. Restore then
 * rebuilds the database inside a transaction and only after that replaces the folder. Before each
 * part the current state is kept (the mdb file as a _COPY file, the site folder renamed with
 * _COPY), so a failure can put the old state back before an AdvanceException is thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    #region Data Access Class

    /// <summary>
    /// 画面データアクセスクラス
    /// </summary>
    class S0611DataAccess
    {
        /// <summary>
        /// 共通データアクセスユーティリティ変数
        /// </summary>
        private AdvanceDataAcccessUtil _adau;

        /// <summary>
        /// 改行コード配列
        /// </summary>
        private char[] _lineSeparators = new char[] { '\n' };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S0611DataAccess()
        {
            // GetFolderName uses this utility. Restore and Delete use the one the caller passes
            // instead, so their commands run inside the caller's transaction.
            this._adau = new AdvanceDataAcccessUtil();
        }

        #region フォルダ名取得－GetFolderName(string siteId)
        /// <summary>
        /// サイト情報より、フォルダ名を取得します。
        /// </summary>
        /// <param name="siteId">サイトID</param>
        /// <returns>フォルダ名</returns>
        public string GetFolderName(string siteId)
        {
            string sql = string.Empty;

            #region SQL文成
            // The site ID is bound through the ? placeholder. OleDb binds parameters by position,
            // so the name given to Add does not decide which placeholder it fills.
            sql += "select FOLDER_NAME from DT_SERVER where SITE_ID = ?";

            #endregion

            //SQL文をセットする
            OleDbCommand dbcmd = new OleDbCommand(sql);

            //パラメータをクリア
            dbcmd.Parameters.Clear();

            // 条件
            dbcmd.Parameters.Add("SITE_ID", OleDbType.Integer).Value = siteId;

            //SQLを実行し、結果DataSetを取得する
            DataSet ds = _adau.Search(dbcmd);

            //検索結果のチェック
            if (ds != null)
            {
                //フォルダ名を返す
                return AdvanceUtil.ConvString(ds.Tables[0].Rows[0]["FOLDER_NAME"]);
            }
            else
            {
                // GetFolderName is called from the S0611Logic constructor, so a null DataSet here
                // makes that object impossible to build, because every folder path needs the name.
                throw new AdvanceException("database missing. : S0611DataAccess.GetFolderName(string)");
            }
        }

        #endregion

        #region データベースの復元
        /// <summary>
        /// データベースの復元
        /// </summary>
        /// <param name="siteId">サイトID</param>
        /// <param name="dac">データアクセスユーティリティ</param>
        public void Restore(string siteId, AdvanceDataAcccessUtil dac)
        {
            // The same table list drives both the delete and the insert, so each listed table is
            // emptied for the site before it is refilled.
            List<string> tableList = this.GetTables();

            // Deleting first keeps the insert from adding the backup rows next to the current rows
            // for the same site.
            this.Delete(siteId, tableList, dac);

            string sourceMdbFile = this.GetSourceMdbFile();

            string sql = string.Empty;

            OleDbCommand cmd;

            int intResult = 0;

            for (int i = 0; i < tableList.Count; i++)
            {
                sql = string.Empty;
                // Uses Jet's external-database syntax to read the same-named table from the backup
                // mdb, e.g. INSERT INTO T SELECT * FROM [;Database=C:\app\mdb\ais1_bk.mdb].[T]
                // where SITE_ID = ?. With SELECT * and no column list, the backup table must have
                // matching columns in the same order.
                sql += "INSERT INTO " + tableList[i] + " SELECT * FROM [;Database=" + sourceMdbFile + "]." + "[" + tableList[i] + "]" + " where SITE_ID = ?";
                cmd = new OleDbCommand(sql);

                cmd.Parameters.Clear();

                cmd.Parameters.Add("SITE_ID", OleDbType.Integer).Value = siteId;

                // The affected row count is not checked, so a table with no backup rows for the
                // site simply ends up with no rows for it.
                intResult = dac.Update(cmd);
            }
        }

        private void Delete(string siteId, List<string> tables, AdvanceDataAcccessUtil dac)
        {
            string sql = string.Empty;

            OleDbCommand cmd;

            int intResult = 0;

            for (int i = 0; i < tables.Count; i++)
            {
                sql = string.Empty;
                sql += "DELETE FROM " + tables[i] + " where SITE_ID = ?";
                cmd = new OleDbCommand(sql);

                cmd.Parameters.Clear();

                cmd.Parameters.Add("SITE_ID", OleDbType.Integer).Value = siteId;

                intResult = dac.Update(cmd);
            }
        }

        private List<string> GetTables()
        {
            string allTables = SHARP.Advance.Win.UserInterface.Properties.Resources.TABLE;
            // Splitting on '\n' alone and then trimming a trailing '\r' from each entry accepts
            // both line endings, e.g. "A\r\nB" gives A and B.
            string[] eachTables = allTables.Split(this._lineSeparators);
            List<string> tables = new List<string>();
            for (int i = 0; i < eachTables.Length; i++)
            {
                tables.Add(eachTables[i].TrimEnd(new char[] { '\r' }));
            }

            return tables;
        }

        private string GetSourceMdbFile()
        {
            string appPath = AdvanceProperties.AppPath;

            // A trailing backslash is added when missing, e.g. AppPath C:\app gives
            // C:\app\mdb\ais1_bk.mdb.
            if (!appPath.EndsWith("\\"))
            {
                appPath = appPath + "\\";
            }

            return appPath + "mdb\\ais1_bk.mdb";
        }

        #endregion
    }

    #endregion

    #region Logic Class

    /// <summary>
    /// 画面ロジックの処理を行うクラス
    /// </summary>
    class S0611Logic
    {
        /// <summary>
        /// ファイルコピー時に上書きする
        /// </summary>
        private const bool FILE_COPY_OVERWRITE_YES = true;
        
        /// <summary>
        /// ファイルコピー時に上書きしない
        /// </summary>
        private const bool FILE_COPY_OVERWRITE_NO = false;

        /// <summary>
        /// mdbフォルダ名
        /// </summary>
        private const string MDB_FOLDER_NAME = "mdb\\";
        
        /// <summary>
        /// サイトのルートフォルダ
        /// </summary>
        private const string SITE_FOLDER_ROOT = "site\\";
       
        /// <summary>
        /// サイトのバックアップフォルダ
        /// </summary>
        private const string SITE_BACKUP_FOLDER_ROOT = "backup\\";

        /// <summary>
        /// copy接尾語
        /// </summary>
        private const string COPY_SUFFIX = "_COPY";
        


        /// <summary>
        /// データアクセスへのポインタ
        /// </summary>
        private S0611DataAccess _da;

        /// <summary>
        /// mdbのパス
        /// </summary>
        private string _currentMdbPath = string.Empty;
        /// <summary>
        /// copyのmdbのパス
        /// </summary>
        private string _copyMdbPath = string.Empty;
        /// <summary>
        /// サイトのフォルダ名
        /// </summary>
        private string _currentFolderName = string.Empty;
        
        /// <summary>
        /// サイトバックアップフォルダ
        /// </summary>
        private string _backupFolderName = string.Empty;
        
        /// <summary>
        /// copyのサイトフォルダ名
        /// </summary>
        private string _copyFolderName = string.Empty;

        #region Constractor

        /// <summary>
        /// 画面ロジックの初期化処理
        /// </summary>
        public S0611Logic()
        {
            // The constructor queries the database for the folder name, so creating this object
            // needs a reachable database and a DT_SERVER row for AdvanceProperties.SiteId.
            this._da = new S0611DataAccess();

            string appPath = AdvanceProperties.AppPath;

            // Forcing a trailing backslash makes the joins below work either way. Site, backup and
            // copy folders sit beside the application folder, e.g. AppPath C:\tools\app with
            // folder name shop gives C:\tools\site\shop, C:\tools\backup\shop and
            // C:\tools\site\shop_COPY.
            if (!appPath.EndsWith("\\"))
            {
                appPath = appPath + "\\";
            }

            // mdbのパス
            this._currentMdbPath = appPath + MDB_FOLDER_NAME + "ais1.mdb";
            // The suffix goes after the full file name, e.g. C:\app\mdb\ais1.mdb_COPY, in the same
            // folder as the live file.
            this._copyMdbPath = appPath + MDB_FOLDER_NAME + "ais1.mdb" + COPY_SUFFIX;

            //サイトのフォルダ名
            string folderName = this._da.GetFolderName(AdvanceProperties.SiteId);
            
            //現在のサイトのフォルダのパス
            this._currentFolderName = new System.IO.DirectoryInfo(appPath).Parent.FullName + "\\" + SITE_FOLDER_ROOT + folderName;
            //バックアップフォルダのパス
            this._backupFolderName = new System.IO.DirectoryInfo(appPath).Parent.FullName + "\\" + SITE_BACKUP_FOLDER_ROOT + folderName;
            
            //copyフォルダのパス
            this._copyFolderName = new System.IO.DirectoryInfo(appPath).Parent.FullName + "\\" + SITE_FOLDER_ROOT + folderName + COPY_SUFFIX;
        }

        #endregion

        #region 復元処理－Restore()
        /// <summary>
        /// 復元処理。
        /// </summary>
        public void Restore()
        {
            // Mdbの復元
            this.RestoreMdb(AdvanceProperties.SiteId);

            // サイトフォルダの復元
            this.RestoreSiteFolder();
        }

        #endregion

        #region 復元処理

        #region MDB
        /// <summary>
        /// 現在のmdbをコピーしておく
        /// </summary>
        private void CopyCurrentMdb()
        {
            // Overwrites any _COPY file left from an earlier run, so the copy always matches the
            // file just before this restore.
            System.IO.File.Copy(this._currentMdbPath, this._copyMdbPath, FILE_COPY_OVERWRITE_YES);
        }

        /// <summary>
        /// コピーしておいたmdbを元に戻す
        /// </summary>
        private void RestoreCurrentMdb()
        {
            // Does nothing when no copy exists. After copying back, the copy is deleted so it does
            // not stay beside the live file.
            if (System.IO.File.Exists(this._copyMdbPath))
            {
                // コピーしておいたファイルを元の場所にコピーする
                System.IO.File.Copy(this._copyMdbPath, this._currentMdbPath, FILE_COPY_OVERWRITE_YES);

                this.DeleteFile(this._copyMdbPath);
            }
        }

        /// <summary>
        /// Mdbの復元
        /// </summary>
        /// <param name="siteId">サイトID</param>
        private void RestoreMdb(string siteId)
        {
            // If the file copy fails, the wrapped exception is thrown before the database is
            // touched, so there is nothing to undo.
            try
            {
                this.CopyCurrentMdb();
            }
            catch (Exception ex)
            {
                throw new AdvanceException("データベースのバックアップに失敗しました。", ex);
            }


            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            try
            {
                // Deleting, inserting and job scheduling all go through this one dac, so the
                // rollback below undoes them together.
                dac.BeginTrans();

                this._da.Restore(siteId, dac);

                JobSchedule js = new JobSchedule();
                // Scheduling sits in the same try block, so a failure here also triggers the
                // rollback and the file restore.
                js.Schedule("S0611", dac);
            }
            catch (Exception ex)
            {
                //ロールバック。
                dac.Rollback();
                //コピーしておいたファイルを元に戻す。
                this.RestoreCurrentMdb();
                // The rollback runs before the file is copied back. This exception leaves Restore
                // before the folder restore starts.
                throw new AdvanceException("データベースの復元に失敗しました。", ex);
            }
        }
        #endregion

        #region サイトフォルダ

        /// <summary>
        /// サイトフォルダをリストアする
        /// </summary>
        private void RestoreSiteFolder()
        {
            // A _COPY folder left by an earlier run is removed first, because MoveDirectory throws
            // when the destination already exists.
            try
            {
                // もしcopyのフォルダが存在していたら
                if (System.IO.Directory.Exists(this._copyFolderName))
                {
                    // 削除
                    this.DeleteFolder(this._copyFolderName);
                }

                //現在のサイトフォルダを_COPYのついた名前のフォルダに移動する
                this.RenameFolder(this._currentFolderName, this._copyFolderName);
            }
            catch (Exception ex)
            {
                // If the current folder could not be moved aside, nothing has been replaced yet,
                // and the error is reported as a backup failure.
                throw new AdvanceException("サイトフォルダーのバックアップに失敗しました。", ex);
            }



            // The current folder has just been moved away, so CopyDirectory writes into a
            // destination that does not exist yet.
            try
            {
                // バックアップフォルダをリストアする
                this.CopyFolder(this._backupFolderName, this._currentFolderName);
            }
            catch (Exception ex)
            {
                // リストアに失敗したら
                if (System.IO.Directory.Exists(this._copyFolderName))
                {
                    // A partly copied folder is deleted before the _COPY folder is renamed back,
                    // since the rename needs the original name to be free.
                    try
                    {
                        // リストアしかけて存在しているフォルダを削除し
                        if (System.IO.Directory.Exists(this._currentFolderName))
                        {
                            this.DeleteFolder(this._currentFolderName);
                        }
                        
                        // もとの場所にリネームする。
                        this.RenameFolder(this._copyFolderName, this._currentFolderName);
                    }
                    catch (Exception ex2)
                    {
                        // This exception carries only the error from putting the old folder back;
                        // the copy error ex is not attached to it.
                        throw new AdvanceException("サイトフォルダーの復元に失敗しました。", ex2);
                    }
                }
                
                // Reached after the old folder was put back, or when no _COPY folder existed to
                // put back.
                throw new AdvanceException("サイトフォルダーの復元に失敗しました。", ex);
            }

            // Errors while deleting the _COPY folder are ignored because the restore itself
            // succeeded. A folder left behind is removed at the start of the next
            // RestoreSiteFolder.
            try
            {
                // 戻すことを担保できたらcopyのフォルダを削除する。
                this.DeleteFolder(this._copyFolderName);
            }
            catch
            {

            }

        }

        #endregion

        #endregion

        #region 共通メソッド

        /// <summary>
        /// ファイルの削除
        /// </summary>
        /// <param name="path">削除するファイルのパス</param>
        private void DeleteFile(string path)
        {
            System.IO.File.Delete(path);
        }

        /// <summary>
        /// フォルダのコピー
        /// </summary>
        /// <param name="sourceFolder">元フォルダのパス</param>
        /// <param name="destinationFolder">先フォルダのパス</param>
        private void CopyFolder(string sourceFolder, string destinationFolder)
        {
            Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(sourceFolder, destinationFolder);
        }


        /// <summary>
        /// フォルダの名前変更
        /// </summary>
        /// <param name="sourceFolder">変更元フォルダのパス</param>
        /// <param name="destinationFolder">変更先フォルダのパス</param>
        private void RenameFolder(string sourceFolder, string destinationFolder)
        {
            Microsoft.VisualBasic.FileIO.FileSystem.MoveDirectory(sourceFolder, destinationFolder);
        }


        /// <summary>
        /// フォルダの削除
        /// </summary>
        /// <param name="folderName">削除元フォルダのパス</param>
        private void DeleteFolder(string folderName)
        {
            //  フォルダおよびその中のすべてのファイルとサブディレクトリから読み取り専用属性を削除する
            this.RemoveReadonlyAttribute(new System.IO.DirectoryInfo(folderName));

            //  フォルダごと削除する
            Microsoft.VisualBasic.FileIO.FileSystem.DeleteDirectory(folderName, Microsoft.VisualBasic.FileIO.DeleteDirectoryOption.DeleteAllContents);
        }

        /// <summary>
        /// バックアップフォルダの存在チェック
        /// </summary>
        /// <returns>バックアップフォルダあり　→　true、その他　→　false</returns>
        public bool ExistBackUpFolder()
        {
            // Checks the backup folder path worked out in the constructor, which is the source
            // CopyFolder reads from during the restore.
            return System.IO.Directory.Exists(this._backupFolderName);
        }

        /// <summary>
        /// ディレクトリおよびその中の全ファイルから読み取り専用属性を削除します
        /// </summary>
        /// <param name="dirInfo">フォルダの情報</param>
        private void RemoveReadonlyAttribute(System.IO.DirectoryInfo dirInfo)
        {
            //  対象ディレクトリが存在しなかったら何もしない
            if (dirInfo.Exists == false)
            {
                // A missing folder returns quietly, so this step raises nothing for a path that
                // does not exist.
                return;
            }

            //ディレクトリの属性を削除
            if ((dirInfo.Attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
            {
                // Setting Normal clears every other attribute too, such as Hidden, not only
                // ReadOnly.
                dirInfo.Attributes = System.IO.FileAttributes.Normal;
            }

            //  ファイルの属性を削除
            System.IO.FileInfo[] fis = dirInfo.GetFiles();

            // Only files directly in this folder are handled here; deeper files are reached by the
            // recursion below.
            foreach (System.IO.FileInfo fi in fis)
            {
                if ((fi.Attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
                {
                    fi.Attributes = System.IO.FileAttributes.Normal;
                }
            }

            //  ディレクトリの属性を削除 <-- 再帰
            System.IO.DirectoryInfo[] dis = dirInfo.GetDirectories();

            foreach (System.IO.DirectoryInfo di in dis)
            {
                // Depth-first recursion visits every subfolder, so read-only entries anywhere in
                // the tree are cleared before DeleteDirectory removes it.
                this.RemoveReadonlyAttribute(di);
            }
        }


        #endregion
    }
    #endregion
}
