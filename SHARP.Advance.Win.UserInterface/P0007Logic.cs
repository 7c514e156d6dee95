/*
 * Does the file and database work behind the save-as dialog. Folder names are resolved against a
 * site root that is computed once from the parent of the application path. The class finds a free
 * "copy_name(n)" folder, creates it, and copies the source site tree into it recursively; it can
 * also remove a tree after clearing read-only flags. Database calls pass through to one
 * SaveAsDataAccess, and CreateConfigData wraps the insert and the two updates in one transaction
 * that commits only if all three succeed.
 */
using System;
using System.Data.OleDb;
using SHARP.Advance.Win.Common;
using System.Text.RegularExpressions;
using System.IO;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 名前を付けて保存のLogic処理を残しておく
    /// </summary>
    class P0007Logic
    {
        /// <summary>
        /// Destination names are built as header + source folder + "(" + number + ")", for example
        /// "copy_site1(2)".
        /// </summary>
        private const string COPY_FOLDER_HEADER = "copy_";
        private const string COPY_FOLDER_FOOTER1 = "(";
        private const string COPY_FOLDER_FOOTER2 = ")";

        /// <summary>
        /// Created in the constructor, which also loads the SQL statement list that Insert runs.
        /// </summary>
        private SaveAsDataAccess _sada;

        /// <summary>
        /// Set at construction to the parent of AppPath plus "\site\", so "…\App\bin" gives
        /// "…\App\site\". Every folder name in this class is appended to it directly.
        /// </summary>
        private string SITE_ROOT_PATH = new DirectoryInfo(AdvanceProperties.AppPath).Parent.FullName + @"\" + @"site" + @"\";


        public P0007Logic()
        {
            _sada = new SaveAsDataAccess();
        }
        
        /// <summary>
        /// 入力した名前と同じ名前がないかチェック
        /// </summary>
        public bool IsSameName(string name)
        {
            return _sada.IsSameName(name);
        }

        /// <summary>
        /// 必要項目をDB取得する
        /// </summary>
        public SaveAsData GetConfigData(string name)
        {
            return _sada.GetConfigData(name);
        }


        /// <summary>
        /// 入力した名前でフォルダ作成
        /// </summary>
        public bool CreateSiteFolder(string name)
        {
            // CreateDirectory does nothing if the folder already exists, so an existing folder
            // also yields true.
            Directory.CreateDirectory(SITE_ROOT_PATH + name);
            return System.IO.Directory.Exists(SITE_ROOT_PATH + name);
        }


        public bool IsPathName(string name)
        {
            // Requires one or more digits, word characters, symbols or punctuation. Whitespace
            // fails the pattern, so "a b" and "" both return false.
            bool rtnVal = Regex.IsMatch(name, "^[\\d\\w\\p{S}\\p{P}]+$");
            if (rtnVal)
            { 
                // A name that matches the pattern but contains a character the platform rejects in
                // paths still returns false.
                if (name.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
                {
                    rtnVal = false;
                }
            }
            return rtnVal;
        }

        /// <summary>
        /// 入力した名前でconfig情報作成（DB）
        /// </summary>
        public void CreateConfigData(SaveAsData sad)
        {
            this._sada.StartProc();
            try
            {
                // DT_SERVER インサート
                this._sada.Insert(sad);

                //DT_SERVER アップデート
                this._sada.UpdateDtServer(sad);

                // DT_UNITING_JOB_SCHEDULE アップデート
                this._sada.UpdateDtUnitingJobSchedule(sad);
             
                // Commits only after all three writes. UpdateDtServer throws if no row has the new
                // id, so the insert must create that row first.
                this._sada.EndProc(true);
            }
            catch (System.Exception ex)
            {
                // Any failure rolls back all three writes and is rethrown wrapped, so the caller
                // still sees the error and can remove the copied folder.
                this._sada.EndProc(false);
                throw new AdvanceException("CreateConfigData throw", ex);
            }
        }

        /// <summary>
        /// 選択サイトのフォルダコピー
        /// </summary>
        public bool FolderCopy(string oName, string fName)
        {
            string source = SITE_ROOT_PATH + oName;
            string dest = SITE_ROOT_PATH + fName;

            // Exceptions from creating folders or copying files propagate, so whenever this method
            // returns, the result is true.
            CopyDirectory(source, dest);

            return true;
        }

        /// <summary>
        /// フォルダコピー元の取得
        /// </summary>
        public string GetOriginOfCopyFolderName(int siteId)
        {
            return this._sada.GetOriginOfCopyFolderName(siteId);
        }

        /// <summary>
        /// コピー先フォルダ名の作成
        /// 「copy_フォルダ名(№)」の書式
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string CreateDistinationFolderName(string name)
        {
            string rtnStr = string.Empty;
            bool exit = false;
            int i = 0;
            // i starts at 1 and rises until the name is free. For example, if "copy_a(1)" and
            // "copy_a(2)" exist, "a" yields "copy_a(3)".
            while (!exit)
            {
                i++;
                rtnStr = COPY_FOLDER_HEADER + name + COPY_FOLDER_FOOTER1 + i + COPY_FOLDER_FOOTER2;
                exit = !System.IO.Directory.Exists(SITE_ROOT_PATH + rtnStr);
            }
            return rtnStr;
        }

        /// <summary>
        /// DT_SERVER更新
        /// </summary>
        public void UpdateDtServer(SaveAsData sad)
        {
            this._sada.UpdateDtServer(sad);
        }

        /// <summary>
        /// DT_UNITING_JOB_SCHEDULE更新
        /// </summary>
        /// <param name="sad"></param>
        public void UpdateDtUnitingJobSchedule(SaveAsData sad)
        {
            this._sada.UpdateDtUnitingJobSchedule(sad);
        }

        /// <summary>
        /// ディレクトリ構造削除
        /// </summary>
        /// <param name="dir"></param>
        public void DeleteDirectory(string dir)
        {
            // A missing directory is not an error; the method simply returns.
            if (!Directory.Exists(dir))
            {
                return;
            }
            DirectoryInfo dirInfo = new DirectoryInfo(dir);

            RemoveReadonlyAttribute(dirInfo);

            dirInfo.Delete(true);
        }

        /// <summary>
        /// 指定ディレクトリ配下のサブディレクトリ、ファイルにある読み取り専用属性を削除
        /// 読み取り専用属性があるとディレクトリ(構造)を削除する際に例外が発生する為実施
        /// </summary>
        /// <param name="dirInfo">指定ディレクトリ</param>
        private void RemoveReadonlyAttribute(DirectoryInfo dirInfo)
        {
            // 指定ディレクトリが存在しなければ終了
            if (!dirInfo.Exists)
            {
                return;
            }

            //ディレクトリの属性を取得
            //リードオンリーなら消す
            if ((dirInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                // Assigning Normal replaces every attribute, not only ReadOnly. The tree is
                // deleted right after, so nothing depends on the old flags.
                dirInfo.Attributes = FileAttributes.Normal;
            }
            //ディレクトリ内のすべてのファイルを処理
            FileInfo[] fis = dirInfo.GetFiles();
            foreach (FileInfo fi in fis)
            {
                //ファイルの属性を取得
                //リードオンリーなら消す
                if ((fi.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    fi.Attributes = FileAttributes.Normal;
                }
            }
            //ディレクトリ内のすべてのディレクトリを処理
            //サブディレクトリを見に行く
            DirectoryInfo[] dis = dirInfo.GetDirectories();
            foreach (DirectoryInfo _dirInfo in dis)
            {
                // Recurses into each subdirectory so that every level is cleared before the
                // recursive delete.
                RemoveReadonlyAttribute(_dirInfo);
            }
        }

        /// <summary>
        /// Directory構造コピー
        /// </summary>
        private void CopyDirectory(string sourceDirName, string destDirName)
        {
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
                // Only a newly created destination gets the source directory's attributes. The top
                // folder made by CreateSiteFolder already exists, so it keeps its own attributes.
                File.SetAttributes(destDirName, File.GetAttributes(sourceDirName));
            }
            // Adds a trailing separator so that file and subfolder names can be appended directly.
            if (destDirName[destDirName.Length - 1] != Path.DirectorySeparatorChar)
            {
                destDirName = destDirName + Path.DirectorySeparatorChar;
            }
            string[] files = Directory.GetFiles(sourceDirName);
            foreach (string file in files)
            {
                // Overwrite is true, so files already in the destination are replaced.
                File.Copy(file, destDirName + Path.GetFileName(file), true);
            }

            string[] dirs = Directory.GetDirectories(sourceDirName);
            foreach (string dir in dirs)
            {
                // Each subfolder is copied to the destination path with the same name, which
                // reproduces the full tree.
                CopyDirectory(dir, destDirName + Path.GetFileName(dir));
            }
        }
    }
}
