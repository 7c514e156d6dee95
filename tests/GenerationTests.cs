/*
 * Runs the application's site generation, FTP upload, download, blog upload and unused-file search
 * end to end against a throwaway FTP server on the loopback address. FtpServerFixture starts that
 * server once for the test class and points the port setting in ais1.xml at it, then puts the
 * original text back when it is disposed. Each GenerationTests instance resets the database and
 * the output folders before its test. The tests drive the real dialogs through Generate and
 * Transfer. Guarded answers any message box, and Scalar and Sql read and change the database
 * through the sqlite3 command line.
 */
extern alias ais1;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ais1::SHARP.Advance.Win.Common;
using ais1::SHARP.Advance.Win.SiteCreated;
using ais1::SHARP.Advance.Win.UserInterface;
using Xunit;

namespace ais1.Tests
{
    /// <summary>
    /// A local FTP server (Debian's pyftpdlib) on a free port for the site's DT_SERVER row (127.0.0.1, user/pass,
    /// HTML folder public_html); the test output's ais1.xml points FtpServerPort at it while the tests run.
    /// </summary>
    public sealed class FtpServerFixture : IDisposable
    {
        /// <summary>
        /// A new GUID per fixture gives each run its own server root, so files left by an earlier
        /// run cannot show up in this run's folder listings.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "ais1-ftp-" + Guid.NewGuid().ToString("N"));
        private readonly string config = Path.Combine(AdvanceProperties.AppPath, "ais1.xml");
        private readonly string settings;
        private readonly Process server;

        public FtpServerFixture()
        {
            Directory.CreateDirectory(Root);
            // Binding to port 0 lets the operating system pick a free port; the listener is
            // stopped at once so that the server process can bind the same port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // The unchanged text is kept so that Dispose can write it back.
            settings = File.ReadAllText(config);
            // ${1} keeps the attribute prefix and replaces only the digits after it; a bare $1
            // followed by the port digits would be read as a higher group number. For example,
            // "FtpServerPort" value="21" becomes "FtpServerPort" value="40123" when the port is
            // 40123.
            Settings(Regex.Replace(settings, "(\"FtpServerPort\" value=\")\\d+", "${1}" + port));
            ProcessStartInfo info = new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + port + " -w -u user -P pass -d \"" + Root + "\"");
            info.UseShellExecute = false;
            info.RedirectStandardError = true;
            server = Process.Start(info);
            // Standard error is read asynchronously so the server's log output is drained while
            // the tests run.
            server.BeginErrorReadLine();
            // Polls until a TCP connect succeeds, waiting 100 ms after each refusal. The when
            // filter stops catching once i reaches 100, so after about ten seconds the
            // SocketException escapes and the fixture fails to start.
            for (int i = 0; ; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    break;
                }
                catch (SocketException) when (i < 100)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            // The server is stopped and awaited before Root is deleted, so its process no longer
            // uses the served folder when the tree is removed.
            server.Kill();
            server.WaitForExit();
            Settings(settings);
            Directory.Delete(Root, true);
        }

        // AppConfigUtil leaves its reader of ais1.xml to the finalizer
        private void Settings(string text)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // Runs only after the finalizers have finished, so the earlier reader of ais1.xml has
            // already been released when the file is overwritten.
            File.WriteAllText(config, text);
        }
    }

    /// <summary>
    /// Site generation (P0901 with B0101/B0201 and the stand-in step scripts), FTP upload, download and blog upload
    /// (P0902 with FTPProcess) over the ready site, against the local FTP server.
    /// </summary>
    public class GenerationTests : IClassFixture<FtpServerFixture>
    {
        /// <summary>
        /// Generation writes into this folder: "local" for preview output and "server/www" for the
        /// upload copy.
        /// </summary>
        private readonly string site = Path.GetFullPath(Path.Combine(AdvanceProperties.AppPath, "..", "site", "sample"));
        private readonly string html;
        private readonly List<string> messages = new List<string>();

        public GenerationTests(FtpServerFixture ftp)
        {
            // Matches the server's HTML folder under the FTP root, so uploads land here and the
            // tests can read them back from disk.
            html = Path.Combine(ftp.Root, "public_html");
            string perl = Path.Combine(TestSupport.RepoRoot, "stubs", "ActivePerl");
            // PATH is process-wide and xUnit builds a new instance for each test, so the stubs
            // folder is prepended only once. The ':' separator is the Unix one.
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(perl))
            {
                Environment.SetEnvironmentVariable("PATH", perl + ":" + Environment.GetEnvironmentVariable("PATH"));
            }
            TestSupport.ResetDatabase();
            AdvanceProperties.SiteFolderName = "sample";
            // Removes the last test's generated site and uploaded files, then recreates an empty
            // public_html so the uploads have a target folder.
            foreach (string dir in new[] { site, html })
            {
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }
            }
            Directory.CreateDirectory(html);
        }

        [Fact]
        public void PreviewGenerationWritesAPageFilePerPublishedPageAndClearsThePreviewJobs()
        {
            // "P" is the preview union mode; a finished dialog returns OK.
            Assert.Equal(DialogResult.OK, Generate("P"));

            string top = File.ReadAllText(Path.Combine(site, "local", "index.html"));
            Assert.Contains("<h1>サンプルサイト</h1>", top);
            Assert.Contains("<a href=\"index.html\">トップページ</a>", top);
            Assert.Contains("Copyright サンプルサイト", top);
            Assert.Contains("<h2>ページ</h2>", File.ReadAllText(Path.Combine(site, "local", "page3.html")));
            // Page 2 must produce no file, while pages 1 and 3 do.
            Assert.False(File.Exists(Path.Combine(site, "local", "page2.html")));
            Assert.Contains("color: #0000FF", File.ReadAllText(Path.Combine(site, "local", "style.css")));
            // The test expects that, after preview, no job with JOB_ID up to 100 is still flagged
            // while the 200 flags above 100 remain. With the 300 flags the other tests see set,
            // only the preview range is cleared.
            Assert.Equal("0|200", Scalar("SELECT SUM(JOB_ID <= 100 AND EXEC_FLG = 1) || '|' || SUM(JOB_ID > 100 AND EXEC_FLG = 1) FROM DT_UNITING_JOB_SCHEDULE"));
            Assert.Empty(messages);
        }

        [Fact]
        public void PartsAndFreeModulesPutOnlyTheirBodysContentInThePage()
        {
            Sql("INSERT INTO DT_PARTS VALUES (1, 1, 3, '部品', 0, 1, '<html><head><title>t</title></head><body><p>記事</p></body></html>'); "
                + "INSERT INTO DT_MODULE VALUES (1, 7, 'フリー', 'F', 1, 0, 'L'); "
                + "INSERT INTO DT_MODULE_FREE VALUES (1, 7, '<html><head></head><body class=x><p>自由</p></body></html>')");

            Assert.Equal(DialogResult.OK, Generate("P"));
            string page = File.ReadAllText(Path.Combine(site, "local", "page3.html"));
            // Exactly 3 matches means that only the page's own html, head and body tags remain;
            // the wrappers of the part and the free module are removed, and their body content is
            // inlined.
            Assert.Equal(3, Regex.Matches(page, "<html|<head|<body").Count);
            Assert.Contains("<div class=\"parts\"><p>記事</p></div>", page);
            Assert.Contains("<div class=\"module\"><p>自由</p></div>", page);
        }

        [Fact]
        public void TheGenerationDialogStaysOpenWhileTheJobRuns()
        {
            AdvanceProperties.SiteCreateMode = "U";
            AdvanceProperties.SiteUnionMode = "P";
            using (P0901 form = new P0901())
            {
                // the user closes the dialog as soon as the job has started
                form.Shown += (sender, e) => form.Close();
                // Closing in Shown must not cut the job short: ShowDialog still has to return OK.
                Assert.Equal(DialogResult.OK, Guarded(() => form.ShowDialog()));
            }
        }

        [Fact]
        public void TheStyleSheetNamesTheFontOfTheSitesFontCode()
        {
            Sql("UPDATE DT_LAYOUT SET BASIC_FONT_KIND = 'H'");

            Assert.Equal(DialogResult.OK, Generate("P"));
            Assert.Contains("font-family: Helvetica;", File.ReadAllText(Path.Combine(site, "local", "style.css")));
        }

        [Fact]
        public void ThePagesLeaveOutTheAreasTheLayoutPatternHidesAndPlaceTheMenuByItsPosition()
        {
            // pattern 13: no main image, no vertical menu 1; pattern 4: no vertical menu 2, the menu below the main image
            Sql("UPDATE DT_LAYOUT SET LAYOUT_PATTERN_ID = 13; UPDATE DT_LAYOUT_MAIN SET IMAGE_SETTING = 'img/main.png'");
            Assert.Equal(DialogResult.OK, Generate("P"));
            string page = File.ReadAllText(Path.Combine(site, "local", "index.html"));
            Assert.DoesNotContain("mainimage", page);
            // Pattern 13 drops mainimage and side1, which leaves this order of areas.
            Assert.Equal(new[] { "header", "menu", "side2", "main", "footer" }, Regex.Matches(page, "<div id=\"(\\w+)\"").Cast<Match>().Select(m => m.Groups[1].Value));

            // Preview clears the flags of the jobs it ran (see the first test), so they are set
            // again to make the second preview rebuild index.html.
            Sql("UPDATE DT_LAYOUT SET LAYOUT_PATTERN_ID = 4; UPDATE DT_UNITING_JOB_SCHEDULE SET EXEC_FLG = 1");
            Assert.Equal(DialogResult.OK, Generate("P"));
            page = File.ReadAllText(Path.Combine(site, "local", "index.html"));
            // Pattern 4 puts mainimage back, drops side2 and puts the menu after the main image.
            Assert.Equal(new[] { "header", "mainimage", "menu", "side1", "main", "footer" }, Regex.Matches(page, "<div id=\"(\\w+)\"").Cast<Match>().Select(m => m.Groups[1].Value));
        }

        [Fact]
        public void ThePagesShowWhatTheLayoutAreaDialogsSave()
        {
            Sql("UPDATE DT_LAYOUT_HEADER SET TEXT_POSITION = 'C', HEADER_HEIGHT = 90, IMAGE_SETTING = 'img/h.png', LINK_AHEAD = 'http://127.0.0.1/', WINDOW_OPR = 1; "
                + "UPDATE DT_LAYOUT_WMENU SET BKCOLOR = '#112233', PAGE_LINK_AHEAD1 = 3, PAGE_LINK_AHEAD2 = 0; "
                + "UPDATE DT_LAYOUT_HMENU1 SET DISP_POSITION = 'R', MODULE_INTERVAL = 7, MENU_WIDTH = 150, MENU_WIDTH_UNIT = 'X', BKCOLOR = '#445566'; "
                + "UPDATE DT_LAYOUT_HMENU2 SET SET_MODE = '1', FREE_SET_CONTENT = '<html><body><p>右</p></body></html>'; "
                + "UPDATE DT_LAYOUT_PARTS SET DISP_POSITION = 'C', MODULE_INTERVAL = 5, PARTS_WIDTH = 80, PARTS_WIDTH_UNIT = 'P'; "
                + "UPDATE DT_LAYOUT_FOOTER SET FONT_KIND = 'TR', SIZE_KIND = '+1', DISP_POSITION = 'R', CHAR_COLOR = '#FF0000', BKCOLOR = '#00FF00'; "
                + "INSERT INTO DT_MODULE VALUES (1, 7, 'フリー', 'F', 1, 0, 'L'); INSERT INTO DT_MODULE_FREE VALUES (1, 7, '<p>左</p>'); "
                + "INSERT INTO DT_PARTS VALUES (1, 1, 3, '部品', 0, 1, '<p>記事</p>')");

            Assert.Equal(DialogResult.OK, Generate("P"));
            string page = File.ReadAllText(Path.Combine(site, "local", "page3.html"));
            // Each expected fragment ties one UPDATE above to its markup. For example, MENU_WIDTH
            // 150 with unit 'X' gives "width: 150px", PARTS_WIDTH 80 with 'P' gives "width: 80%",
            // and MODULE_INTERVAL 7 gives "margin-bottom: 7px".
            foreach (string shown in new[] {
                "<div id=\"header\" style=\"text-align: center; height: 90px;\"><a href=\"http://127.0.0.1/\" target=\"_blank\"><h1>サンプルサイト</h1><img src=\"img/h.png\" alt=\"\"></a>",
                "<div id=\"menu\" style=\"background-color: #112233;\">\n<ul>\n<li><a href=\"page3.html\">ページ</a></li>\n<li><a href=\"index.html\">トップページ</a></li>\n</ul>",
                "<div id=\"side1\" style=\"float: left; text-align: right; width: 150px; background-color: #445566;\">\n<div class=\"module\" style=\"margin-bottom: 7px;\"><p>左</p>",
                "<div id=\"side2\" style=\"float: right;\">\n<p>右</p>",
                "<div id=\"main\" style=\"overflow: hidden; text-align: center;\">",
                "<div class=\"parts\" style=\"width: 80%; margin-bottom: 5px;\"><p>記事</p>",
                "<div id=\"footer\" style=\"font-family: Times New Roman; font-size: large; color: #FF0000; background-color: #00FF00; text-align: right; clear: both;\">Copyright サンプルサイト" })
            {
                Assert.Contains(shown, page);
            }
        }

        [Fact]
        public void TheSideMenusShowEachPlacedModuleFromItsSettings()
        {
            Sql("INSERT INTO DT_MODULE VALUES (1, 1, 'フリー', 'F', 0, 0, 'R'), (1, 2, 'ページ', 'D', 0, 0, 'L'), (1, 3, 'カテゴリ', 'D', 0, 1, 'L'), "
                + "(1, 4, '商品', 'D', 0, 2, 'L'), (1, 5, 'プロフィール', 'D', 0, 3, 'L'), (1, 6, 'スライド', 'D', 0, 4, 'L'), (1, 8, '在庫', 'D', 1, 0, 'S'); "
                + "INSERT INTO DT_MODULE_FREE VALUES (1, 1, '<b>自由</b>'), (1, 8, '<b>在庫</b>'); "
                + "INSERT INTO DT_MODULE_PAGE_LINK VALUES (1, 2, '0', 'A', '12', '#000001', '#000002', 'img/c.png', 'img/1.png', 'img/2.png'); "
                + "INSERT INTO DT_MODULE_CATEGORY_LINK VALUES (1, 3, 'C', '-1', '#000003', NULL, 'img/cat.png'); "
                + "INSERT INTO DT_MODULE_ITEM_LIST VALUES (1, 4, NULL, NULL, NULL, '#000004', 'img/i.png'); "
                + "INSERT INTO DT_MODULE_PROFILE VALUES (1, 5, NULL, NULL, '#000005', NULL, 'img/me.png', 3, 'こんにちは'); "
                + "INSERT INTO DT_MODULE_SLIDESHOW VALUES (1, 6, '旅', 3, 'img/s1.png', 'img/s2.png', NULL, NULL, NULL, NULL, NULL, NULL); "
                + "UPDATE DT_ITEM_CATEGORY SET CMD_CATEGORY_NAME = '服' WHERE CMD_CATEGORY_ID = 2; "
                + "INSERT INTO DT_ITEM (SITE_ID, CMD_BASIC_ID, NAME_ARTICLES, OPENING_TO_PUBLIC) VALUES (1, '00000001', 'シャツ', 1), (1, '00000002', '非公開', 0)");

            Assert.Equal(DialogResult.OK, Generate("P"));
            // side2.inc is compared exactly: module 1 (position 'R') is the only module placed
            // there.
            Assert.Equal("<div id=\"side2\" style=\"float: right;\">\n<div class=\"module\"><b>自由</b></div>\n</div>\n", File.ReadAllText(Path.Combine(site, "local", "inc", "side2.inc")));
            string side = File.ReadAllText(Path.Combine(site, "local", "inc", "side1.inc"));
            // Module 8, placed with 'S', must not be written into side1.
            Assert.DoesNotContain("在庫", side);
            // Each fragment checks one module type from its settings table. The item list shows
            // only シャツ, the item with OPENING_TO_PUBLIC 1, and the category list shows the name
            // set for category 2.
            foreach (string shown in new[] {
                "ページ\n<ul style=\"font-family: Arial; font-size: 12pt; color: #000001; background-color: #000002;\">\n"
                    + "<li><img src=\"img/1.png\" alt=\"\"><a href=\"index.html\">トップページ</a></li>\n<li><img src=\"img/c.png\" alt=\"\">カテゴリ</li>\n</ul>",
                "カテゴリ\n<ul style=\"font-family: Courier; font-size: small; color: #000003;\">\n<li><img src=\"img/cat.png\" alt=\"\">服</li>\n</ul>",
                "商品\n<ul style=\"background-color: #000004;\">\n<li><img src=\"img/i.png\" alt=\"\">シャツ</li>\n</ul>",
                "<div style=\"color: #000005;\"><img src=\"img/me.png\" alt=\"\"><p>こんにちは</p><a href=\"page3.html\">ページ</a></div>",
                "<div class=\"slideshow\">旅<img src=\"img/s1.png\" alt=\"\"><img src=\"img/s2.png\" alt=\"\"></div>" })
            {
                Assert.Contains(shown, side);
            }
        }

        [Fact]
        public void UploadSendsTheSiteWithItsPermissionsAndRemovesTheSiteFilesItNoLongerHas()
        {
            // "R" generation writes the upload copy under site/server/www, which Transfer uses as
            // the default local path.
            Assert.Equal(DialogResult.OK, Generate("R"));
            // page99.html looks like a page file the site no longer has, so the upload must delete
            // it; mine.txt must survive.
            File.WriteAllText(Path.Combine(html, "page99.html"), "removed page");
            File.WriteAllText(Path.Combine(html, "mine.txt"), "the owner's own file");

            // Capacity 100 leaves room for the site, so the upload is expected to finish normally.
            Assert.Equal("処理は正常に終了しました。", Transfer(P0902.PROCESS_MODE.FTP_UPLOAD, 100));

            Assert.Equal(File.ReadAllText(Path.Combine(site, "server", "www", "page3.html")), File.ReadAllText(Path.Combine(html, "page3.html")));
            // stat -c %a prints the octal mode of each uploaded path in the listed order: pages
            // 644, the CGI script 755, the data folder 700 and its CSV 600.
            Assert.Equal("644 755 700 600", string.Join(" ", new[] { "index.html", "cgi-bin/config_data.cgi", "cgi-bin/data", "cgi-bin/data/DT_PAGE.csv" }
                .Select(f => TestSupport.Run("stat", "-c %a \"" + Path.Combine(html, f) + "\"").Trim())));
            Assert.False(File.Exists(Path.Combine(html, "page99.html")));
            Assert.True(File.Exists(Path.Combine(html, "mine.txt")));
        }

        [Fact]
        public void DownloadRestoresTheFilesAndTheSiteData()
        {
            Assert.Equal(DialogResult.OK, Generate("R"));
            Assert.Equal("処理は正常に終了しました。", Transfer(P0902.PROCESS_MODE.FTP_UPLOAD, 100));
            File.WriteAllText(Path.Combine(html, "mine.txt"), "the owner's own file");
            string page = File.ReadAllText(Path.Combine(site, "server", "www", "page3.html"));
            // The local server copy is deleted so that only the download can bring page3.html
            // back.
            Directory.Delete(Path.Combine(site, "server"), true);
            // The page rename and the cleared flags give the restore something to undo.
            Sql("UPDATE DT_PAGE SET PAGE_NAME = '変更' WHERE PAGE_ID = 3; UPDATE DT_UNITING_JOB_SCHEDULE SET EXEC_FLG = 0");

            Assert.Equal("処理は正常に終了しました。", Transfer(P0902.PROCESS_MODE.FTP_DOWNLOAD, 100));
            // The downloaded file is compared after converting CRLF to LF, so only the content has
            // to match the uploaded page.
            Assert.Equal(page, File.ReadAllText(Path.Combine(site, "server", "www", "page3.html")).Replace("\r\n", "\n"));
            // The owner's own file on the server is not part of what is downloaded.
            Assert.False(File.Exists(Path.Combine(site, "server", "www", "mine.txt")));

            // Mode "R" makes P0901 restore the site data from the downloaded files instead of
            // generating pages.
            AdvanceProperties.SiteCreateMode = "R";
            using (P0901 restore = new P0901())
            {
                Assert.Equal(DialogResult.OK, Guarded(() => restore.ShowDialog()));
            }
            Assert.Equal("1", AdvanceProperties.PatternId);
            // The restore must bring back the page name and all 300 scheduled job flags.
            Assert.Equal("ページ|300", Scalar("SELECT PAGE_NAME || '|' || (SELECT SUM(EXEC_FLG) FROM DT_UNITING_JOB_SCHEDULE) FROM DT_PAGE WHERE PAGE_ID = 3"));
        }

        [Fact]
        public void BlogUploadSendsTheBlogAndOpeningItPutsItsLinkInTheMenu()
        {
            Assert.Equal(DialogResult.OK, Generate("P"));
            // S0401.OpenBlog, then SaveBlogData
            Assert.Equal("処理は正常に終了しました。", Transfer(P0902.PROCESS_MODE.FTP_BLOG_UPLOAD, 100, AdvanceProperties.AppPath + "blog"));
            // The blog script gets 755; the data folder and its file get 777 and 666.
            Assert.Equal("755 777 666", string.Join(" ", new[] { "blog/ms.cgi", "blog/data", "blog/data/00000001.txt" }
                .Select(f => TestSupport.Run("stat", "-c %a \"" + Path.Combine(html, f) + "\"").Trim())));
            S0401Logic logic = new S0401Logic();
            S0401ModuleBlog blog = logic.GetBlogSetting();
            blog.BlogFlg = true;
            blog.BlogUri = logic.GetServerSetting().Url + "blog/ms.cgi";
            blog.Title = "ブログ";
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            dac.BeginTrans();
            // Opens the blog and schedules the S0401 jobs in the same transaction, so the next
            // preview adds the blog link to the menu.
            logic.SetOpenBlog(blog, dac);
            new JobSchedule().Schedule("S0401", dac);

            Assert.Equal(DialogResult.OK, Generate("P"));
            Assert.Contains("<a href=\"http://127.0.0.1:11213/ftp/public_html/blog/ms.cgi\">ブログ</a>", File.ReadAllText(Path.Combine(site, "local", "page3.html")));
        }

        [Fact]
        public void LeavingTheBlogScreenWithAnEditedTitleAsksToSaveAndSavesOrDropsTheTitleAsAnswered()
        {
            Sql("UPDATE DT_MODULE_BLOG SET BLOG_FLG = 1, TITLE = 'ブログ'");
            // No runs first and Yes second. Each pass checks that the saved title is dropped or
            // kept according to the answer.
            foreach (DialogResult answer in new[] { DialogResult.No, DialogResult.Yes })
            {
                S0401 form = new S0401();
                form.Show();
                form.Controls["txbBlogTitle"].Text = "日記";
                // M0001.CloseSubForm closes the screen; cancelling the prompt keeps it open with the edit
                Guarded(() => { form.Close(); return 0; });
                Assert.True(form.Visible && AdvanceProperties.IsEditedSubForm);
                // This close gets the answer, so the form is disposed and the edit flag is
                // cleared.
                Guarded(() => { form.Close(); return 0; }, answer);
                Assert.True(form.IsDisposed);
                Assert.False(AdvanceProperties.IsEditedSubForm);
                Assert.Equal(answer == DialogResult.Yes ? "日記" : "ブログ", Scalar("SELECT TITLE FROM DT_MODULE_BLOG"));
            }
            // Each pass raises the save prompt twice (once cancelled, once answered), so two
            // passes give 4.
            Assert.Equal(4, messages.Count(m => m == "編集中のデータがあります。保存しますか？"));
        }

        [Fact]
        public void EachUnionModeRunsOnlyTheJobsScheduledInItsOwnRange()
        {
            // All flags are cleared first, so only the jobs that Schedule("S0103") flags can run.
            Sql("UPDATE DT_UNITING_JOB_SCHEDULE SET EXEC_FLG = 0");
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            dac.BeginTrans();
            new JobSchedule().Schedule("S0103", dac);

            Assert.Equal(DialogResult.OK, Generate("R"));
            Assert.Equal(new[] { "style.css" }, Directory.GetFiles(Path.Combine(site, "server", "www")).Select(Path.GetFileName));
            // After "R", jobs 36 and 236 are still flagged; after "T", only 36 is. Each mode
            // clears just the flags in its own range, and "T" writes no local folder.
            Assert.Equal("36,236", Scalar("SELECT GROUP_CONCAT(JOB_ID) FROM DT_UNITING_JOB_SCHEDULE WHERE EXEC_FLG = 1"));
            Assert.Equal(DialogResult.OK, Generate("T"));
            Assert.Equal("36", Scalar("SELECT GROUP_CONCAT(JOB_ID) FROM DT_UNITING_JOB_SCHEDULE WHERE EXEC_FLG = 1"));
            Assert.False(Directory.Exists(Path.Combine(site, "local")));
        }

        [Fact]
        public void OnlyTheServerFilesOutsideTheLastUploadAreUnused()
        {
            Assert.Equal(DialogResult.OK, Generate("R"));
            Assert.Equal("処理は正常に終了しました。", Transfer(P0902.PROCESS_MODE.FTP_UPLOAD, 100));
            // Files are planted beside the upload: an unknown file at the top, a stale CGI, a blog
            // script and a private folder.
            File.WriteAllText(Path.Combine(html, "mine.txt"), "the owner's own file");
            File.WriteAllText(Path.Combine(html, "cgi-bin", "old.cgi"), "left behind");
            Directory.CreateDirectory(Path.Combine(html, "blog"));
            File.WriteAllText(Path.Combine(html, "blog", "ms.cgi"), "the blog");
            Directory.CreateDirectory(Path.Combine(html, "private"));
            File.WriteAllText(Path.Combine(html, "private", "notes.txt"), "not the site's");

            // P0702.GetUnUsedFileList
            P0902List unused = new P0902List();
            // Capacity 0 and a null local path, so LocalSitePath keeps the form's default.
            using (P0902 research = NewTransfer(P0902.PROCESS_MODE.UNUSED_FILE, 0, null))
            {
                Assert.True(research.UnusedFileResearch(unused));
            }
            // Only mine.txt and cgi-bin/old.cgi are reported. Both blog/ms.cgi and
            // private/notes.txt are left out of the list.
            Assert.Equal(new[] { "/public_html/cgi-bin/old.cgi", "/public_html/mine.txt" }, unused.Select(f => f.ServerFullPath).OrderBy(p => p));
        }

        [Fact]
        public void AnUploadThatWouldPassTheServerCapacityIsRefused()
        {
            Assert.Equal(DialogResult.OK, Generate("R"));

            // the site is under 1 MB and 20 MB are kept free
            Assert.Equal("処理中にエラーが発生しました。", Transfer(P0902.PROCESS_MODE.FTP_UPLOAD, 19));
            // Only the first line of each recorded message is compared. Exactly one message, the
            // capacity refusal, is expected.
            Assert.Equal(new[] { "アップロードするデータがサーバの容量を超えています。" }, messages.Select(m => m.Split('\n')[0]));
            // A refused upload must leave the server folder empty.
            Assert.Empty(Directory.GetFileSystemEntries(html));
        }

        [Fact]
        public void CancellingStopsTheGenerationBeforeItsNextStepAndKeepsTheJobsScheduled()
        {
            string result = null;
            using (Form form = new Form())
            {
                // Reading Handle creates the window handle before the form is handed to B0101 as
                // its callback control.
                _ = form.Handle;
                // as P0901.Run and btnCancel_Click
                B0101 scheduler = new B0101(AdvanceProperties.AppPath, 1, "P");
                scheduler.SetCallbackControl(form);
                // The first progress report sets CancelFlag, so the job stops before its next
                // step.
                scheduler.SetProgressValueCallBack(value => scheduler.CancelFlag = true);
                scheduler.SetResultMessageCallBack(message => result = message);
                scheduler.SiteInfoSetting();
                scheduler.ReadTaskList();
                scheduler.Start();
                // Pumps the message loop so the callbacks reach the form, stopping once the result
                // arrives or after 600 × 50 ms, which is about 30 seconds.
                for (int i = 0; result == null && i < 600; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
            }

            Assert.Equal("結合失敗", result);
            // Only the first step, style.css, ran before the cancel took effect.
            Assert.Equal(new[] { "style.css" }, Directory.GetFiles(Path.Combine(site, "local")).Select(Path.GetFileName));
            // The cancelled run clears no flags, so all 300 jobs stay scheduled.
            Assert.Equal("300", Scalar("SELECT SUM(EXEC_FLG) FROM DT_UNITING_JOB_SCHEDULE"));
        }

        /// <summary>P0901 in data-creation mode, as M0001.Preview and the upload run it.</summary>
        private DialogResult Generate(string unionMode)
        {
            // "U" is the data-creation mode; unionMode selects which range of scheduled jobs runs.
            AdvanceProperties.SiteCreateMode = "U";
            AdvanceProperties.SiteUnionMode = unionMode;
            using (P0901 form = new P0901())
            {
                return Guarded(() => form.ShowDialog());
            }
        }

        /// <summary>P0902 as S0401.OpenBlog and P0702 set it up, shown until it has run; the status it ends with.</summary>
        private string Transfer(P0902.PROCESS_MODE mode, int capacity, string localPath = null)
        {
            // By default the local side is the site's "server" folder, which "R" generation fills.
            using (P0902 form = NewTransfer(mode, capacity, localPath ?? AdvanceProperties.SitePath + "server"))
            {
                return Guarded(() =>
                {
                    form.Show();
                    // Single requires the form to have exactly one button. Its caption changing to
                    // 閉じる marks the end of the transfer; the wait gives up after about 30 seconds.
                    Button close = form.Controls.OfType<Button>().Single();
                    for (int i = 0; close.Text != "閉じる" && i < 600; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                    // The status label text is returned whether the transfer finished, failed or
                    // timed out.
                    return form.Controls["lblProcess"].Text;
                });
            }
        }

        private static P0902 NewTransfer(P0902.PROCESS_MODE mode, int capacity, string localPath)
        {
            // The FTP login, HTML folder and URL come from the site's stored server settings, so
            // the transfer uses the local FTP server set up for DT_SERVER.
            S0401Server server = new S0401Logic().GetServerSetting();
            P0902 form = new P0902();
            form.FtpServer = server.FtpAddr;
            form.FtpUser = server.Ftpid;
            form.FtpPassword = server.Passwd;
            form.FtpHtmlDir = server.HtmlInitFolder;
            form.FtpSslDir = string.Empty;
            form.HttpUrl = server.Url;
            form.FtpSiteMaxCapacity = capacity;
            form.Mode = mode;
            form.TargetSite = P0902.TARGET_SITE.MAIN_SITE;
            // ALL_DELETE_UPLOAD is the mode the upload test expects to remove the site files the
            // server no longer needs.
            form.UploadMode = P0902.UPLOAD_MODE.ALL_DELETE_UPLOAD;
            if (localPath != null)
            {
                form.LocalSitePath = localPath;
            }
            form.TitleWindow = "データ転送中";
            form.TitleMain = mode.ToString();
            form.TitleRate = "転送率";
            return form;
        }

        /// <summary>Runs the action with a timer that closes (and records) any message box it opens, or gives it the answer.</summary>
        private T Guarded<T>(Func<T> action, DialogResult answer = DialogResult.None)
        {
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                // A Windows Forms timer ticks on the UI thread, so it only fires while ShowDialog
                // or DoEvents pumps messages inside the action.
                timer.Interval = 200;
                timer.Tick += (sender, e) =>
                {
                    // ToList copies the matching forms before the loop, because closing a box
                    // changes Application.OpenForms during enumeration.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        // The message text is read by reflection: the first private string field
                        // whose value differs from the box caption.
                        messages.Add(box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                            .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)).First(s => s != box.Text));
                        if (answer == DialogResult.None)
                        {
                            box.Close();
                        }
                        else
                        {
                            // Setting DialogResult on a modal form closes it and returns that
                            // answer to the caller.
                            box.DialogResult = answer;
                        }
                    }
                };
                timer.Start();
                // The timer is disposed when the action returns, so boxes opened after that are
                // not handled.
                return action();
            }
        }

        private static string Scalar(string sql)
        {
            // The SQL is wrapped in double quotes for the sqlite3 command line, so it may use only
            // single-quoted literals. Trim drops the trailing newline from the output.
            return TestSupport.Run("sqlite3", "\"" + Path.Combine(AdvanceProperties.AppPath, "mdb", "ais1.mdb") + "\" \"" + sql + "\"").Trim();
        }

        private static void Sql(string sql)
        {
            // The output of the statement is discarded.
            Scalar(sql);
        }
    }
}
