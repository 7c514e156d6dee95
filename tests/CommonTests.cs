extern alias ais1;
using System;
using System.Data;
using System.IO;
using System.Resources;
using ais1::System.Data.OleDb;
using ais1::SHARP.Advance.Win.Common;
using Xunit;

namespace ais1.Tests
{
    /// <summary>The Common library (007) as the screens use it.</summary>
    public class CommonTests
    {
        [Fact]
        public void PerlVersionCheckAcceptsOnlyActivePerl588Build820()
        {
            string path = Environment.GetEnvironmentVariable("PATH");
            string plain = Path.Combine(Path.GetTempPath(), "ais1-plain-perl");
            Directory.CreateDirectory(plain);
            string link = Path.Combine(plain, "perl.exe");
            if (!File.Exists(link))
            {
                TestSupport.Run("ln", "-s /usr/bin/perl \"" + link + "\"");
            }
            try
            {
                Environment.SetEnvironmentVariable("PATH", Path.Combine(TestSupport.RepoRoot, "stubs/ActivePerl") + ":" + path);
                Assert.True(AdvanceUtil.IsPerlVersion());
                Environment.SetEnvironmentVariable("PATH", plain + ":" + path);
                Assert.False(AdvanceUtil.IsPerlVersion());
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void EveryMessageOfTheTableParsesAndFillsItsPlaceholders()
        {
            ResourceManager resources = new ResourceManager("SHARP.Advance.Win.Common.Properties.Resources", typeof(AdvanceMessageFactory).Assembly);
            AdvanceMessageFactory factory = new AdvanceMessageFactory();
            foreach (string line in resources.GetString("Msg").Split('\n'))
            {
                AdvanceMessageInfo info = factory.GetMessage(line.Split('\t')[0]);
                Assert.Contains(info.IconType, new[] { "Error", "Information", "Question", "Warning" });
                Assert.Contains(info.ButtonType, new[] { "OK", "OKCancel", "YesNo", "YesNoCancel" });
                Assert.NotEqual(string.Empty, info.Message);
            }
            Assert.StartsWith("ページ名", factory.GetMessage("W003", new[] { "ページ名", "・必ず入力してください。" }).Message);
        }

        [Fact]
        public void InputChecksRejectControlCharactersQuotesAndBadFileNames()
        {
            Assert.False(AdvanceUtil.IsValidMasterData("", true));
            Assert.True(AdvanceUtil.IsValidMasterData("a\tb", false));
            Assert.False(AdvanceUtil.IsValidMasterData("一行目\r\n二行目", false));
            Assert.True(AdvanceUtil.IsValidMasterData("一行目\r\n二行目", true));
            Assert.True(AdvanceUtil.IsValidConfigData("it's"));
            Assert.False(AdvanceUtil.IsValidConfigData("税込"));
            Assert.True(AdvanceUtil.IsValidFileName("top_01.jpg"));
            Assert.False(AdvanceUtil.IsValidFileName("ais1.mdb.lock_?"));
            Assert.False(AdvanceUtil.IsValidFileName("画像.jpg"));
        }

        [Fact]
        public void DataAccessCommitsAndRollsBack()
        {
            TestSupport.ResetDatabase();
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            OleDbCommand update = new OleDbCommand("UPDATE DT_SERVER SET SITE_NAME = ? WHERE SITE_ID = ?");
            update.Parameters.Add(new OleDbParameter("SITE_NAME", "取り消し"));
            update.Parameters.Add(new OleDbParameter("SITE_ID", TestSupport.SiteId));
            dac.BeginTrans();
            Assert.Equal(1, dac.Update(update));
            dac.Rollback();
            OleDbCommand select = new OleDbCommand("SELECT SITE_NAME FROM DT_SERVER WHERE SITE_ID = ?");
            select.Parameters.Add(new OleDbParameter("SITE_ID", TestSupport.SiteId));
            Assert.NotEqual("取り消し", dac.GetScalar(select));

            update.Parameters[0].Value = "確定";
            dac.BeginTrans();
            dac.Update(update);
            dac.Commit();
            DataSet ds = new AdvanceDataAcccessUtil().Search(select);
            Assert.Equal("確定", ds.Tables[0].Rows[0]["SITE_NAME"]);
        }

        [Fact]
        public void JobScheduleMarksTheScreensJobsForEveryBuildAndCommits()
        {
            TestSupport.ResetDatabase();
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            dac.BeginTrans();
            new JobSchedule().ScheduleAll(false, dac);
            Assert.False(dac.IsTransaction());

            dac.BeginTrans();
            new JobSchedule().Schedule("M0001", "05", dac);
            Assert.False(dac.IsTransaction());
            OleDbCommand select = new OleDbCommand("SELECT JOB_ID FROM DT_UNITING_JOB_SCHEDULE WHERE SITE_ID = ? AND EXEC_FLG = TRUE ORDER BY JOB_ID");
            select.Parameters.Add(new OleDbParameter("SITE_ID", TestSupport.SiteId));
            DataRowCollection rows = new AdvanceDataAcccessUtil().Search(select).Tables[0].Rows;
            Assert.Equal(14 * 3, rows.Count);
            Assert.Equal(1, rows[0]["JOB_ID"]);
            Assert.Equal(252, rows[rows.Count - 1]["JOB_ID"]);
        }
    }
}
