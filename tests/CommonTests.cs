/*
 * Exercises the shared library the way the screens call it: the Perl version probe by changing
 * PATH, the message table from its embedded resource, input checks, commit and rollback, job
 * scheduling, link rewriting in the editor control, and the update check against local HTTP
 * servers. Tests that touch the database call TestSupport.ResetDatabase first. The PATH and HTTP
 * tests put the environment back and close their listeners in finally blocks, so a failed
 * assertion does not carry over into later tests.
 */
extern alias ais1;
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Resources;
using System.Text;
using System.Threading;
using ais1::AxTeldaDex;
using ais1::System.Data.OleDb;
using ais1::SHARP.Advance.Win.Common;
using ais1::SHARP.Advance.Win.UserInterface;
using Xunit;

namespace ais1.Tests
{
    /// <summary>The Common library (SHARP.Advance.Win.Common) as the screens use it.</summary>
    public class CommonTests
    {
        [Fact]
        public void PerlVersionCheckAcceptsOnlyActivePerl588Build820()
        {
            // The original PATH is kept for the finally block, because SetEnvironmentVariable
            // changes the environment of the whole process, which every later test shares.
            string path = Environment.GetEnvironmentVariable("PATH");
            // A temp folder holding only a perl.exe link to the system perl gives a PATH whose
            // first perl is not the accepted build.
            string plain = Path.Combine(Path.GetTempPath(), "ais1-plain-perl");
            Directory.CreateDirectory(plain);
            string link = Path.Combine(plain, "perl.exe");
            // The link stays between runs and is made only when it is missing, since ln -s refuses
            // to overwrite an existing file.
            if (!File.Exists(link))
            {
                TestSupport.Run("ln", "-s /usr/bin/perl \"" + link + "\"");
            }
            try
            {
                // Each folder goes before the old PATH, joined with the Unix ':' separator, so its
                // perl is the one found first.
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
            // The whole message table is one resource string named Msg, with one message per line
            // and the message id before the first tab.
            ResourceManager resources = new ResourceManager("SHARP.Advance.Win.Common.Properties.Resources", typeof(AdvanceMessageFactory).Assembly);
            AdvanceMessageFactory factory = new AdvanceMessageFactory();
            foreach (string line in resources.GetString("Msg").Split('\n'))
            {
                // Each id is looked up through the factory instead of being parsed here, so the
                // test also covers how the factory reads its own table.
                AdvanceMessageInfo info = factory.GetMessage(line.Split('\t')[0]);
                Assert.Contains(info.IconType, new[] { "Error", "Information", "Question", "Warning" });
                Assert.Contains(info.ButtonType, new[] { "OK", "OKCancel", "YesNo", "YesNoCancel" });
                Assert.NotEqual(string.Empty, info.Message);
            }
            // W003 is given two arguments, and the filled text must begin with the first one,
            // which shows that the placeholders are replaced and not left as markers.
            Assert.StartsWith("ページ名", factory.GetMessage("W003", new[] { "ページ名", "・必ず入力してください。" }).Message);
        }

        [Fact]
        public void InputChecksRejectControlCharactersQuotesAndBadFileNames()
        {
            // Empty input fails even when line breaks are allowed. The second argument decides
            // only whether CR LF passes; a tab passes either way.
            Assert.False(AdvanceUtil.IsValidMasterData("", true));
            Assert.True(AdvanceUtil.IsValidMasterData("a\tb", false));
            Assert.False(AdvanceUtil.IsValidMasterData("一行目\r\n二行目", false));
            Assert.True(AdvanceUtil.IsValidMasterData("一行目\r\n二行目", true));
            Assert.True(AdvanceUtil.IsValidConfigData("it's"));
            Assert.False(AdvanceUtil.IsValidConfigData("税込"));
            // Letters, digits, underscore and dots pass as a file name, while a question mark or
            // Japanese characters fail.
            Assert.True(AdvanceUtil.IsValidFileName("top_01.jpg"));
            Assert.False(AdvanceUtil.IsValidFileName("ais1.mdb.lock_?"));
            Assert.False(AdvanceUtil.IsValidFileName("画像.jpg"));
        }

        [Fact]
        public void DataAccessCommitsAndRollsBack()
        {
            TestSupport.ResetDatabase();
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            // OleDb binds '?' markers by position, so the Add calls must follow the order of the
            // SQL. The parameter names are only labels.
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
            // A new data access object reads the value, so the check sees what was committed and
            // not what one open connection holds.
            DataSet ds = new AdvanceDataAcccessUtil().Search(select);
            Assert.Equal("確定", ds.Tables[0].Rows[0]["SITE_NAME"]);
        }

        [Fact]
        public void JobScheduleMarksTheScreensJobsForEveryBuildAndCommits()
        {
            TestSupport.ResetDatabase();
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            // Both calls are handed an open transaction and are expected to end it. IsTransaction
            // is therefore false afterwards, and the test never commits itself.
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

        [Fact]
        public void EditorGetsTheSitesLinksAsLocalPathsAndSavingGivesTheSameRelativeLinks()
        {
            TestSupport.ResetDatabase();
            AdvanceProperties.SiteFolderName = "sample";
            // Japanese text runs on without spaces after a link
            string html = "<p><a href=\"doc/price.pdf\">料金</a>の表はtop.JPGの下<img src=\"img/top.JPG\"> <a href=\"img/map.png\">地図</a>"
                + " <a href=\"http://www.example.com/\"><img src=\"http://www.example.com/logo.gif\"></a></p>";
            AxBrilevexWeCtl editor = new AxBrilevexWeCtl();
            // Loading should turn only the relative img/ and doc/ links into paths under the
            // site's local folder. Absolute http links and the plain text top.JPG stay as they
            // are.
            AdvanceActiveSquareUtil.SetActiveSquareData(editor, html);
            string local = AdvanceProperties.SitePath + "local/";
            Assert.Equal(html.Replace("\"img/", "\"" + local + "img/").Replace("\"doc/", "\"" + local + "doc/"), editor.Value);
            string shown = editor.Value;
            // ConvertSiteBase returns the HTML with the local paths made relative again, and the
            // result must equal the input exactly.
            Assert.Equal(html, AdvanceActiveSquareUtil.ConvertSiteBase(editor));
            // the editor keeps showing the local files
            Assert.Equal(shown, editor.Value);
            Assert.True(AdvanceActiveSquareUtil.IsAllowLocalFilePath(editor));
            editor.Value += "<img src=\"file:///C:/other/x.png\">";
            Assert.False(AdvanceActiveSquareUtil.IsAllowLocalFilePath(editor));
        }

        [Fact]
        public void TheStartFetchesVerDatAndOnlyANewerVersionThanTheProgramsIsNotTheLatest()
        {
            TestSupport.ResetDatabase();
            UpdateCheck check = new UpdateCheck();
            // The program's own version and an older one both count as latest. A version with text
            // after the digits converts to an empty string.
            Assert.True(check.IsLatest(check.ConvertVersionNumber(AdvanceUtil.GetAppVersion(true))));
            Assert.True(check.IsLatest(check.ConvertVersionNumber("1.59.99")));
            Assert.Equal(string.Empty, check.ConvertVersionNumber("1.61 beta"));

            // Port 0 lets the system pick a free port. The probe is stopped at once so that
            // HttpListener can take that port for the fake update server.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/update/";
            probe.Stop();
            HttpListener server = new HttpListener();
            server.Prefixes.Add(url);
            server.Start();
            // The thread answers requests until server.Close makes GetContext throw, and the empty
            // catch ends it quietly. As a background thread it cannot keep the test process alive.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = server.GetContext();
                        byte[] body = Encoding.ASCII.GetBytes("1.60.07\r\n");
                        if (context.Request.Url.AbsolutePath.EndsWith("/ver.dat"))
                        {
                            context.Response.OutputStream.Write(body, 0, body.Length);
                        }
                        else
                        {
                            context.Response.StatusCode = 404;
                        }
                        context.Response.Close();
                    }
                }
                catch
                {
                }
            }) { IsBackground = true }.Start();
            try
            {
                ResultRequestState result = Fetch(url + "ver.dat");
                Assert.True(result.IsRequestComplete);
                Assert.False(check.IsLatest(check.ConvertVersionNumber(result.RequestDataString)));
                result = Fetch(url + "none.dat");
                Assert.False(result.IsRequestComplete);
                Assert.Equal(HttpStatusCode.NotFound, result.StatusCode);
            }
            finally
            {
                server.Close();
            }

            // a server that sends its headers and then stalls: the splash still gets a result, a timeout
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            new Thread(() =>
            {
                try
                {
                    // The headers promise 9 body bytes that never come, and the sleep keeps the
                    // connection open, so the client's read stalls.
                    using (TcpClient client = silent.AcceptTcpClient())
                    {
                        byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: 9\r\n\r\n");
                        client.GetStream().Write(head, 0, head.Length);
                        Thread.Sleep(10000);
                    }
                }
                catch
                {
                }
            }) { IsBackground = true }.Start();
            try
            {
                // A wait of 2000 ms, well under the server's 10-second sleep, must end in a
                // timeout result rather than no callback at all.
                Assert.True(Fetch("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/ver.dat", 2000).IsRequestTimeOut);
            }
            finally
            {
                silent.Stop();
            }
        }

        /// <summary>Sends the request as Splash does and waits for its callback.</summary>
        private static ResultRequestState Fetch(string url, int waitInterval = 10000)
        {
            // result is set on the callback's thread and read only after WaitOne returns, so the
            // event orders the write before the read.
            ResultRequestState result = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                new HttpWebStream { WaitInterval = waitInterval }.SendRequest(url, r => { result = r; done.Set(); });
                // The 20-second bound makes a missing callback fail the test instead of hanging
                // it, and it is longer than the default WaitInterval of 10000.
                Assert.True(done.WaitOne(20000));
            }
            return result;
        }
    }
}
