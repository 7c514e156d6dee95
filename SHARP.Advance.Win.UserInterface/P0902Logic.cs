/*
 * Keeps, per open site and target site, a record in DT_SITE_FILE of the local and server paths,
 * sizes and update times of the last upload, and reads or deletes that record; it also copies
 * folder trees. The site ID is read from AdvanceProperties through SiteId at each query, so every
 * call works on the currently open site. The public setters both funnel into the private
 * SetSiteFileInfo, which replaces the target's rows in one transaction: delete first, then insert
 * every entry of every list given. Blog records are stored under target value BLOG_SITE, apart
 * from the other targets.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// データ転送（P0902）のロジッククラス
    /// </summary>
    /// <remarks>
    /// 最後にアップロードしたディレクトリ・ファイルをサイトファイル情報（DT_SITE_FILE）に
    /// 対象サイトごとに記録する。次の上書きアップロードで変更のないファイルを除き、
    /// 未使用ファイル調査でサイトが管理していないファイルを見分けるのに使う。
    /// </remarks>
    public class P0902Logic
    {
        /// <summary>
        /// ブログの記録に使う対象サイトの値（P0902.TARGET_SITE にはない）
        /// </summary>
        private const int BLOG_SITE = 0;

        /// <summary>
        /// フォルダを中身ごとコピーする（同名のファイルは上書き）
        /// </summary>
        /// <param name="sourcePath">コピー元フォルダ</param>
        /// <param name="destPath">コピー先フォルダ</param>
        public void CopyDirectory(string sourcePath, string destPath)
        {
            // A missing source returns without creating the destination folder.
            if (!Directory.Exists(sourcePath))
            {
                return;
            }
            Directory.CreateDirectory(destPath);
            foreach (string file in Directory.GetFiles(sourcePath))
            {
                // Overwrite is on, so same-named files are replaced; files already in the
                // destination that the source lacks are left in place.
                File.Copy(file, Path.Combine(destPath, Path.GetFileName(file)), true);
            }
            foreach (string dir in Directory.GetDirectories(sourcePath))
            {
                // Recurses depth-first, mirroring each subfolder under the destination with the
                // same name.
                CopyDirectory(dir, Path.Combine(destPath, Path.GetFileName(dir)));
            }
        }

        /// <summary>
        /// 最後にアップロードしたディレクトリ・ファイルの一覧を取得する
        /// </summary>
        /// <param name="targetSite">対象サイト</param>
        /// <returns>サイトファイル情報</returns>
        public P0902List GetSiteFileInfo(P0902.TARGET_SITE targetSite)
        {
            // OleDb binds the ? placeholders by position, not by parameter name, so parameters
            // must be added in the order the marks appear.
            OleDbCommand cmd = new OleDbCommand(
                "SELECT LOCAL_FULL_PATH, SERVER_FULL_PATH, FILE_SIZE, LAST_UPDATE FROM DT_SITE_FILE WHERE SITE_ID = ? AND TARGET_SITE = ?");
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", SiteId));
            cmd.Parameters.Add(new OleDbParameter("TARGET_SITE", (int)targetSite));
            DataSet ds = new AdvanceDataAcccessUtil().Search(cmd);

            P0902List list = new P0902List();
            // An empty result gives an empty list.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                P0902Data data = new P0902Data();
                data.LocalFullPath = AdvanceUtil.ConvString(row["LOCAL_FULL_PATH"]);
                data.ServerFullPath = AdvanceUtil.ConvString(row["SERVER_FULL_PATH"]);
                // These two columns are converted without a null check, so a row holding DBNull in
                // either throws InvalidCastException.
                data.FileSize = Convert.ToInt64(row["FILE_SIZE"]);
                data.LastUpdate = (DateTime)row["LAST_UPDATE"];
                list.Add(data);
            }
            return list;
        }

        /// <summary>
        /// アップロードしたディレクトリ・ファイルを記録する（対象サイトの前回の記録は置き換える）
        /// </summary>
        public void SetSiteFileInfo(P0902List htmlDirList, P0902List htmlFileList, P0902List sslDirList, P0902List sslFileList, P0902.TARGET_SITE targetSite)
        {
            // The four lists are passed as one params array and inserted in this order: HTML dirs,
            // HTML files, SSL dirs, SSL files.
            SetSiteFileInfo((int)targetSite, htmlDirList, htmlFileList, sslDirList, sslFileList);
        }

        /// <summary>
        /// アップロードしたブログのディレクトリ・ファイルを記録する
        /// </summary>
        public void SetSiteFileInfoBlog(P0902List blogDirList, P0902List blogFileList)
        {
            // Blog rows use their own target value, so replacing them leaves the rows of every
            // other target untouched, and vice versa.
            SetSiteFileInfo(BLOG_SITE, blogDirList, blogFileList);
        }

        /// <summary>
        /// サイトファイル情報を削除する
        /// </summary>
        /// <param name="targetSite">対象サイト（ALL_SITE は本番とテスト、CLOSE_SITE はブログを含むすべて）</param>
        public void DelSiteFileInfo(P0902.TARGET_SITE targetSite)
        {
            OleDbCommand cmd;
            // CLOSE_SITE removes all rows of the site, blog rows included.
            if (targetSite == P0902.TARGET_SITE.CLOSE_SITE)
            {
                cmd = new OleDbCommand("DELETE FROM DT_SITE_FILE WHERE SITE_ID = ?");
                cmd.Parameters.Add(new OleDbParameter("SITE_ID", SiteId));
            }
            else
            {
                // The IN list always has two slots; ALL_SITE fills them with MAIN_SITE and
                // TEST_SITE, while any other target fills both with itself, e.g. TEST_SITE gives
                // IN (TEST_SITE, TEST_SITE). Blog rows are removed only by CLOSE_SITE.
                cmd = new OleDbCommand("DELETE FROM DT_SITE_FILE WHERE SITE_ID = ? AND TARGET_SITE IN (?, ?)");
                cmd.Parameters.Add(new OleDbParameter("SITE_ID", SiteId));
                cmd.Parameters.Add(new OleDbParameter("TARGET_SITE", (int)(targetSite == P0902.TARGET_SITE.ALL_SITE ? P0902.TARGET_SITE.MAIN_SITE : targetSite)));
                cmd.Parameters.Add(new OleDbParameter("TARGET_SITE", (int)(targetSite == P0902.TARGET_SITE.ALL_SITE ? P0902.TARGET_SITE.TEST_SITE : targetSite)));
            }
            new AdvanceDataAcccessUtil().Update(cmd);
        }

        /// <summary>
        /// 対象サイトの記録を一覧の内容で置き換える
        /// </summary>
        private void SetSiteFileInfo(int targetSite, params P0902List[] lists)
        {
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            // Delete and inserts share one transaction, so a failure part-way restores the
            // previous record instead of leaving it empty or partial.
            dac.BeginTrans();
            try
            {
                // Deleting first makes this a replace rather than an append for the target.
                OleDbCommand cmd = new OleDbCommand("DELETE FROM DT_SITE_FILE WHERE SITE_ID = ? AND TARGET_SITE = ?");
                cmd.Parameters.Add(new OleDbParameter("SITE_ID", SiteId));
                cmd.Parameters.Add(new OleDbParameter("TARGET_SITE", targetSite));
                dac.Update(cmd);
                // With no lists, or only empty ones, the target ends up with no rows after commit.
                foreach (P0902List list in lists)
                {
                    foreach (P0902Data data in list)
                    {
                        // One row per entry; duplicate entries are inserted as they are.
                        cmd = new OleDbCommand("INSERT INTO DT_SITE_FILE (SITE_ID, TARGET_SITE, LOCAL_FULL_PATH, SERVER_FULL_PATH, FILE_SIZE, LAST_UPDATE) VALUES (?, ?, ?, ?, ?, ?)");
                        cmd.Parameters.Add(new OleDbParameter("SITE_ID", SiteId));
                        cmd.Parameters.Add(new OleDbParameter("TARGET_SITE", targetSite));
                        cmd.Parameters.Add(new OleDbParameter("LOCAL_FULL_PATH", data.LocalFullPath));
                        cmd.Parameters.Add(new OleDbParameter("SERVER_FULL_PATH", data.ServerFullPath));
                        cmd.Parameters.Add(new OleDbParameter("FILE_SIZE", data.FileSize));
                        cmd.Parameters.Add(new OleDbParameter("LAST_UPDATE", data.LastUpdate));
                        dac.Update(cmd);
                    }
                }
                dac.Commit();
            }
            catch
            {
                // Rolls back and rethrows, so the caller still gets the original exception.
                dac.Rollback();
                throw;
            }
        }

        /// <summary>
        /// 開いているサイトのID
        /// </summary>
        private static int SiteId
        {
            get { return AdvanceUtil.ConvInt(AdvanceProperties.SiteId); }
        }
    }
}
