/*
 * Each test rebuilds the database with TestSupport.ResetDatabase, optionally sets it back to 1.0.0
 * in OldestDatabase, and then runs VersionUp. It then checks the results. Writes go through the
 * sqlite3 command line (Sql). Reads go through the program's own AdvanceDataAcccessUtil (Search,
 * Scalar), so each check sees what the version-up left in the file.
 */
extern alias ais1;
using System.Data;
using System.IO;
using ais1::System.Data.OleDb;
using ais1::SHARP.Advance.Win.Common;
using ais1::SHARP.Advance.Win.UserInterface;
using Xunit;

namespace ais1.Tests
{
    /// <summary>The version-up at the program's start (VersionUpControl, as Program.AppVersionUp runs it).</summary>
    public class VersionUpTests
    {
        /// <summary>
        /// The file the version-up changes; its backup is looked for at this path with "_UP"
        /// appended.
        /// </summary>
        private static readonly string Mdb = Path.Combine(AdvanceProperties.AppPath, "mdb", "ais1.mdb");

        [Fact]
        public void TheOldestDatabaseIsUpgradedStepByStepToTheProgramVersion()
        {
            OldestDatabase();
            // The emulateIE7 file is deleted first, so the later File.Exists check proves the
            // version-up created it.
            string local = Path.Combine(AdvanceProperties.AppPath, "..", "site", "sample", "local");
            Directory.CreateDirectory(local);
            File.Delete(Path.Combine(local, "emulateIE7"));

            Assert.Equal(VersionUpControl.VersionUpResult.UPDATE_OK, VersionUp());

            Assert.Equal("1.60.6|1.60.6", Versions());
            // 1.60.01 adds its columns to the 1.0.0 shape; 1.10.00, 1.20.01, 1.30.00 and 1.50.00 add their rows
            DataTable site = Search("SELECT * FROM DT_SITE"), page = Search("SELECT * FROM DT_PAGE");
            // OldestDatabase left 14 columns in DT_SITE and 21 in DT_PAGE, so 15 and 23 mean one
            // column was added to DT_SITE and two to DT_PAGE.
            Assert.Equal(15, site.Columns.Count);
            Assert.True(site.Columns.Contains("HEADER_ADDITION"));
            Assert.Equal(23, page.Columns.Count);
            Assert.True(page.Columns.Contains("SITE_HEADER_ADDITION_INHERIT_FLG"));
            // OldestDatabase kept one pattern row (job 48, step 33) with TASK_ID 0, so 13 rows and
            // TASK_ID 33 show the steps filled the table.
            Assert.Equal(13, Scalar("SELECT COUNT(*) FROM DT_UNITING_JOB_SCHEDULE_PATTERN"));
            Assert.Equal(33, Scalar("SELECT TASK_ID FROM DT_UNITING_JOB_SCHEDULE_PATTERN WHERE JOB_ID = 48 AND STEP_NO = 33"));
            Assert.Equal(14, Scalar("SELECT COUNT(*) FROM DT_UNITING_JOB_CONTROL WHERE DISP_ID = 'M0001' AND FUNCTION_ID = '05'"));
            Assert.True(File.Exists(Path.Combine(local, "emulateIE7")));
            // every job is scheduled, and the backup is gone
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM DT_UNITING_JOB_SCHEDULE WHERE EXEC_FLG = FALSE"));
            Assert.False(File.Exists(Mdb + "_UP"));
        }

        [Fact]
        public void AFailingStepRestoresTheDatabaseFromTheBackup()
        {
            OldestDatabase();
            // 1.50.00 fails when no site has its folder, after the steps up to 1.40.01 have committed
            Sql("UPDATE DT_SERVER SET FOLDER_NAME = 'no_such_site'");

            Assert.Equal(VersionUpControl.VersionUpResult.UPDATE_ERROR, VersionUp());

            // The version and the emptied job-control table match the state before VersionUp, so
            // the file was restored from the backup and does not keep the earlier committed steps.
            Assert.Equal("1.0.0|1.0.0", Versions());
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM DT_UNITING_JOB_CONTROL"));
            Assert.False(File.Exists(Mdb + "_UP"));
            Assert.Equal("ok", TestSupport.Run("sqlite3", "\"" + Mdb + "\" \"PRAGMA integrity_check\"").Trim());
        }

        [Fact]
        public void ADatabaseAtOrAboveTheProgramVersionIsLeftAsItIs()
        {
            TestSupport.ResetDatabase();
            Assert.Equal(VersionUpControl.VersionUpResult.UPDATE_NONE, VersionUp());

            // Raising the release of the ORDER_ID 0 row to 7 makes that row 1.60.7, one release
            // past the other row's 1.60.6.
            Sql("UPDATE DT_VERSION SET RELEASE_VERSION = 7 WHERE ORDER_ID = 0");
            Assert.Equal(VersionUpControl.VersionUpResult.UPDATE_ERROR_DB_VERSION_BIG, VersionUp());
            Assert.Equal("1.60.7|1.60.6", Versions());
            Assert.False(File.Exists(Mdb + "_UP"));
        }

        // The shipped database set back to 1.0.0: without the 1.60.01 columns and the rows the steps add.
        private static void OldestDatabase()
        {
            TestSupport.ResetDatabase();
            // The statements go to sqlite3 as one argument, and -bail stops at the first failing
            // one, so Run fails the test.
            Sql("ALTER TABLE DT_SITE DROP COLUMN HEADER_ADDITION; ALTER TABLE DT_PAGE DROP COLUMN HEADER_ADDITION; "
                + "ALTER TABLE DT_PAGE DROP COLUMN SITE_HEADER_ADDITION_INHERIT_FLG; "
                + "UPDATE DT_VERSION SET MAJOR_VERSION = 1, MINOR_VERSION = 0, RELEASE_VERSION = 0; "
                + "DELETE FROM DT_UNITING_JOB_SCHEDULE_PATTERN WHERE JOB_ID <> 48 OR STEP_NO <> 33; "
                + "UPDATE DT_UNITING_JOB_SCHEDULE_PATTERN SET TASK_ID = 0; DELETE FROM DT_UNITING_JOB_CONTROL; "
                + "UPDATE DT_UNITING_JOB_SCHEDULE SET EXEC_FLG = 0;");
            // These counts confirm the drops took effect before any version-up runs.
            Assert.Equal(14, Search("SELECT * FROM DT_SITE").Columns.Count);
            Assert.Equal(21, Search("SELECT * FROM DT_PAGE").Columns.Count);
        }

        private static VersionUpControl.VersionUpResult VersionUp()
        {
            return new VersionUpControl(new Logging(typeof(VersionUpTests))).VersionUp();
        }

        private static string Versions()
        {
            // SQLite's || joins the three numbers, for example 1, 60 and 6 into "1.60.6". The rows
            // are ordered by ORDER_ID, and both DT_VERSION rows must exist or Rows[1] throws.
            DataTable table = Search("SELECT MAJOR_VERSION || '.' || MINOR_VERSION || '.' || RELEASE_VERSION FROM DT_VERSION ORDER BY ORDER_ID");
            return table.Rows[0][0] + "|" + table.Rows[1][0];
        }

        private static void Sql(string sql)
        {
            // The SQL is wrapped in double quotes on the command line, so string literals inside
            // it use single quotes.
            TestSupport.Run("sqlite3", "-bail \"" + Mdb + "\" \"" + sql + "\"");
        }

        private static DataTable Search(string sql)
        {
            return new AdvanceDataAcccessUtil().Search(new OleDbCommand(sql)).Tables[0];
        }

        private static int Scalar(string sql)
        {
            return AdvanceUtil.ConvInt(new AdvanceDataAcccessUtil().GetScalar(new OleDbCommand(sql)));
        }
    }
}
