/*
 * Exercises the main window's page tree, part and module stocks, backup and program start against
 * a database the constructor resets before each test. Most tests open a transaction on an
 * AdvanceDataAcccessUtil, call M0001Logic (or the sort and job classes), commit, then read the
 * results back through the logic or through the sqlite3 shell via Row. Exec seeds rows, triggers
 * and version values the same way. Tree rebuilds the ready site's tree so tree-address logic runs
 * without the form. The start tests reach Program's non-public Main, AppVersionUp and static
 * fields by reflection and capture shown messages with TestSupport.Messages.
 */
extern alias ais1;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ais1::SHARP.Advance.Win.Common;
using ais1::SHARP.Advance.Win.UserInterface;
using Xunit;

namespace ais1.Tests
{
    /// <summary>
    /// The main window's jobs (001 M0001Logic/M0001DataAccess as M0001 calls them) and the program's start (Program).
    /// The ready site has the top page 0, category 2 and its page 3.
    /// </summary>
    public class MainWindowTests
    {
        public MainWindowTests()
        {
            // xUnit builds a new instance for every fact, so the reset runs before each test and
            // no test sees rows left by another.
            TestSupport.ResetDatabase();
        }

        [Fact]
        public void AnArticlePageAddedUnderACategoryGetsItsRowsItsDefaultPartAndIsPublished()
        {
            // Nodes[0] is the top page, and its first child is category 2, whose only child is
            // page 3 at 001001000.
            TreeNode category = Tree().Nodes[0].Nodes[0];
            // Page 3 already takes the category's first slot, so the address asserted below for a
            // new child is the next slot, 001002000.
            string address = M0001Logic.GetNewTreeAddress(category);
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            dac.BeginTrans();
            // Kind "3" here gets a DT_PAGE_FREE and a DT_PARTS row. The ready site's highest page
            // id is 3, so the new page is expected as 4.
            string id = M0001Logic.AddPage("3", "記事", address, dac);
            // No Commit follows, yet the asserts read through a separate sqlite3 process, so the
            // test relies on Schedule ending the transaction.
            new JobSchedule().Schedule("M0001", "01", dac);

            Assert.Equal("4", id);
            Assert.Equal("記事|3|001002000|1", Row("SELECT PAGE_NAME || '|' || PAGE_KIND || '|' || TREE_ADDR || '|' || OPENING_FLG FROM DT_PAGE WHERE PAGE_ID = 4"));
            Assert.Equal("#FFFFFF", Row("SELECT BKCOLOR FROM DT_PAGE_FREE WHERE PAGE_ID = 4"));
            Assert.Equal("1", Row("SELECT MAIN_ARTICLE_DISP FROM DT_PARTS WHERE PAGE_ID = 4"));
        }

        [Fact]
        public void APageWhoseKindRowsCannotBeWrittenIsNotLeftBehind()
        {
            // The trigger aborts every insert into DT_PAGE_ITEM_SALE_VIEW, so adding a kind-6 page
            // fails after its DT_PAGE and DT_PAGE_ITEM_SALE rows may already be written.
            Exec("CREATE TRIGGER FAIL BEFORE INSERT ON DT_PAGE_ITEM_SALE_VIEW BEGIN SELECT RAISE(ABORT, 'full'); END;");
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            dac.BeginTrans();
            // AddPage is expected to surface the failure as AdvanceException rather than the raw
            // database error.
            Assert.Throws<AdvanceException>(() => M0001Logic.AddPage("6", "注文", "001002000", dac));
            // The commit comes after the failure, so zero counts below show that the earlier
            // inserts were undone and not merely left uncommitted.
            dac.Commit();

            Assert.Equal("0", Row("SELECT COUNT(*) FROM DT_PAGE WHERE PAGE_ID = 4"));
            Assert.Equal("0", Row("SELECT COUNT(*) FROM DT_PAGE_ITEM_SALE WHERE PAGE_ID = 4"));
        }

        [Fact]
        public void ACopiedPageGetsItsSettingsAndItsPartsUnderNewPartIds()
        {
            // Gives source page 3 one part, id 5, so the copy has a part to carry over.
            Exec("INSERT INTO DT_PARTS VALUES (1, 5, 3, '本文', 0, 1, '<p>本文</p>')");
            // Per Tree, Name is the page id "3", Tag its kind 2 and Text its name, which are
            // exactly CopyPage's first three arguments.
            TreeNode page = Tree().Nodes[0].Nodes[0].Nodes[0];
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            dac.BeginTrans();
            // The copy goes under the same category at the next free address, which is 001002000
            // as in the add test.
            string id = M0001Logic.CopyPage(page.Name, page.Tag.ToString(), page.Text, M0001Logic.GetNewTreeAddress(page.Parent), dac);
            dac.Commit();

            // The copy's name is a fixed prefix joined to the source name, while kind and parent
            // stay the source's.
            Assert.Equal("コピー ～ ページ|2|001002000", Row("SELECT PAGE_NAME || '|' || PAGE_KIND || '|' || TREE_ADDR FROM DT_PAGE WHERE PAGE_ID = " + id));
            Assert.Equal("10|次へ", Row("SELECT DIS_NUM_PAGE || '|' || PAGE_TURNING_NEXT FROM DT_PAGE_FREE WHERE PAGE_ID = " + id));
            // The copied part keeps its name and document but gets a fresh id, 10 here, instead of
            // reusing 5.
            Assert.Equal("10|本文|<p>本文</p>", Row("SELECT PARTS_ID || '|' || PARTS_NAME || '|' || PART_DOC FROM DT_PARTS WHERE PAGE_ID = " + id));
            // The source page still has its one part, so copying duplicates parts and moves none.
            Assert.Equal("1", Row("SELECT COUNT(*) FROM DT_PARTS WHERE PAGE_ID = 3"));
        }

        [Fact]
        public void DeletingACategoryRemovesItsPagesAndClosesTheGapInTheTreeAddresses()
        {
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            dac.BeginTrans();
            // Adds a second category, 4 at 002000000, with page 5 under it, so deleting the first
            // category leaves a gap to close.
            M0001Logic.AddPage("0", "カテゴリ2", "002000000", dac);
            M0001Logic.AddPage("2", "ページ2", "002001000", dac);
            // as the delete handler: the node, its children, then the addresses
            M0001Logic.DeletePage("2", dac);
            // The child is deleted on its own, so DeletePage("2") alone is not relied on to remove
            // page 3.
            M0001Logic.DeletePage("3", dac);
            // Renumbering closes the gap: category 4 moves from 002000000 to 001000000, page 5
            // from 002001000 to 001001000, and the top page stays 000000000.
            M0001Logic.ResetTreeAddress(dac);
            dac.Commit();

            DataTable pages = M0001Logic.GetPageData();
            Assert.Equal(new[] { "0:000000000", "4:001000000", "5:001001000" }, Pages(pages));
            // DeletePage also removes the page's kind row in DT_PAGE_FREE.
            Assert.Equal("0", Row("SELECT COUNT(*) FROM DT_PAGE_FREE WHERE PAGE_ID = 3"));
        }

        [Fact]
        public void ARenamedPageIsReadBackForTheSiteMap()
        {
            // SetPageName takes its target page from the static PageId, not from a parameter.
            AdvanceProperties.PageId = "3";
            // No BeginTrans is called on this util, yet the new name must be readable through a
            // different util right after.
            new P0201Logic().SetPageName("会社案内", new AdvanceDataAcccessUtil());

            // This overload reads the single row of the given page id.
            Assert.Equal("会社案内", M0001Logic.GetPageData(new AdvanceDataAcccessUtil(), "3").Rows[0]["PAGE_NAME"]);
        }

        [Fact]
        public void SortedCategoriesComeBackInTheirNewOrder()
        {
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            dac.BeginTrans();
            // A second category, 4, is added so that there are two categories to reorder.
            M0001Logic.AddPage("0", "カテゴリ2", "002000000", dac);
            dac.Commit();
            CategoryPageSortLogic logic = new CategoryPageSortLogic();
            TreeView tree = new TreeView();
            // Rebuilds the sort dialog's tree: the top page at the root, categories under it,
            // anything else under the first category, which is enough because page 3 is the only
            // non-category page.
            foreach (DataRow row in logic.GetPageData().Rows)
            {
                DtPageSortData data = logic.GetPageInfo(row);
                // Tag holds the DtPageSortData so UpdateDtPage can map nodes back to pages, and
                // Checked mirrors publication.
                TreeNode node = new TreeNode(data.PageName) { Tag = data, Checked = data.OpeningFlg };
                (data.TreeAddress == "000000000" ? tree.Nodes : data.PageKind == Const.PAGE_KIND_CATEGORY ? tree.Nodes[0].Nodes : tree.Nodes[0].Nodes[0].Nodes).Add(node);
            }
            // Category 4 is the second child; moving it to index 0 puts it before category 2.
            TreeNode second = tree.Nodes[0].Nodes[1];
            second.Remove();
            tree.Nodes[0].Nodes.Insert(0, second);
            // Addresses follow node positions: 4 becomes 001000000, 2 becomes 002000000 and its
            // child 3 follows as 002001000.
            logic.UpdateDtPage(tree);

            // GetPageData lists pages in tree-address order, as the expected arrays here and in
            // the delete test show.
            Assert.Equal(new[] { "0:000000000", "4:001000000", "2:002000000", "3:002001000" }, Pages(M0001Logic.GetPageData()));
        }

        [Fact]
        public void UnpublishingAPageTakesItOutOfTheTopMenuAndPublishingLeavesTheMenu()
        {
            // Menu slots before the change: 1 links to the top page, 2 is empty, 3 links to page
            // 3, 4 links to page 2.
            Exec("UPDATE DT_LAYOUT_WMENU SET PAGE_LINK_AHEAD1 = 0, PAGE_LINK_AHEAD2 = NULL, PAGE_LINK_AHEAD3 = 3, PAGE_LINK_AHEAD4 = 2");
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            dac.BeginTrans();
            // Unpublishing page 3 should drop its menu link, while publishing page 2 must not add
            // or move a link of its own.
            M0001Logic.UpdateSiteMapCheck("3", false, dac);
            M0001Logic.UpdateSiteMapCheck("2", true, dac);
            dac.Commit();

            // Ordered by id descending, so the result reads page 3's flag, then page 2's.
            Assert.Equal("0|1", Row("SELECT GROUP_CONCAT(OPENING_FLG, '|') FROM (SELECT OPENING_FLG FROM DT_PAGE WHERE PAGE_ID IN (3, 2) ORDER BY PAGE_ID DESC)"));
            // Trace: 0|(empty)|3|2|(empty) becomes 0|2|||, so page 3's link is removed, the empty
            // slot is closed up and page 2 moves from slot 4 to slot 2.
            Assert.Equal("0|2|||", Row("SELECT IFNULL(PAGE_LINK_AHEAD1, '') || '|' || IFNULL(PAGE_LINK_AHEAD2, '') || '|' || IFNULL(PAGE_LINK_AHEAD3, '') "
                + "|| '|' || IFNULL(PAGE_LINK_AHEAD4, '') || '|' || IFNULL(PAGE_LINK_AHEAD5, '') FROM DT_LAYOUT_WMENU"));
        }

        [Fact]
        public void TheStocksKeepWhatIsLeftAfterADeletionAndAPartMovedIntoTheStockLeavesItsPage()
        {
            // Part 5 starts on page 3; it is about to be saved into the stock.
            Exec("INSERT INTO DT_PARTS VALUES (1, 5, 3, '移す', 0, 1, 'a')");
            // Two stocked modules, 7 and 8; only 7 gets a DT_MODULE_FREE settings row below.
            Exec("INSERT INTO DT_MODULE VALUES (1, 7, 'フリー', 'F', 1, 0, 'S'); INSERT INTO DT_MODULE VALUES (1, 8, 'フリー2', 'F', 2, 0, 'S');");
            Exec("INSERT INTO DT_MODULE_FREE VALUES (1, 7, '<p></p>')");
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            dac.BeginTrans();
            // GetMaxPartsId returns 5 here, so the stock becomes part 5 at position 1 and a new
            // part 6 at position 2.
            SavePartsStock(dac, 5, M0001Logic.GetMaxPartsId(dac) + 1);
            dac.Commit();
            // The page id is printed as a prefix to PARTS_ID, so "5|1|0" shows part 5 no longer
            // has a page after entering the stock, and the whole table holds only these two parts.
            Assert.Equal("5|1|0|6|2|0", Row("SELECT GROUP_CONCAT(IFNULL(PAGE_ID, '') || PARTS_ID || '|' || PARTS_STOCK_DISP || '|' || MAIN_ARTICLE_DISP, '|') FROM DT_PARTS"));

            // as button2: the selected part is gone from the list, the rest is deleted and saved again
            dac.BeginTrans();
            M0001Logic.DeletePartsStockData(6, dac);
            // The list saved again holds only part 6, so part 5 is left out and only 6 remains.
            SavePartsStock(dac, 6);
            // as button1: the module and its settings are deleted, the rest of the module stock saved again
            M0001Logic.DeleteModuleStockData(7, dac);
            DataTable modules = M0001Logic.GetModuleStockDataTable();
            // Module 8 is saved again at stock position 1, which reads back as "8:1".
            modules.Rows.Add(8, 1, 0, "S");
            M0001Logic.SaveModuleStockData(modules, dac);
            dac.Commit();

            Assert.Equal("6", Row("SELECT GROUP_CONCAT(PARTS_ID) FROM DT_PARTS"));
            // GetPartsData returns the remaining stock part with PARTS_ID as an int.
            Assert.Equal(6, M0001Logic.GetPartsData().Rows[0]["PARTS_ID"]);
            Assert.Equal("8:1", Row("SELECT GROUP_CONCAT(MODULE_ID || ':' || MODULE_STOCK_DISP) FROM DT_MODULE WHERE MODULE_ID > 6"));
            Assert.Equal("0", Row("SELECT COUNT(*) FROM DT_MODULE_FREE"));
        }

        [Fact]
        public void TheBackupReplacesTheLastBackupOfTheSiteAndCopiesTheDatabase()
        {
            // AppPath ends with '/', so it is trimmed first; otherwise GetParent would return the
            // app folder itself rather than the folder that holds site and backup.
            string parent = Directory.GetParent(AdvanceProperties.AppPath.TrimEnd('/')).FullName;
            string site = Path.Combine(parent, "site", "sample", "local");
            string backup = Path.Combine(parent, "backup", "sample");
            Directory.CreateDirectory(site);
            File.WriteAllText(Path.Combine(site, "index.html"), "new");
            Directory.CreateDirectory(backup);
            // A stale file in the old backup, which must not survive the new one.
            File.WriteAllText(Path.Combine(backup, "old.html"), "old");

            // BackUp copies the site's local folder into the backup folder in place of what was
            // there, and copies ais1.mdb to ais1_bk.mdb.
            M0001Logic.BackUp();

            Assert.Equal("new", File.ReadAllText(Path.Combine(backup, "local", "index.html")));
            Assert.False(File.Exists(Path.Combine(backup, "old.html")));
            string mdb = Path.Combine(AdvanceProperties.AppPath, "mdb");
            // Equal file lengths are a cheap check that the database copy is complete.
            Assert.Equal(new FileInfo(Path.Combine(mdb, "ais1.mdb")).Length, new FileInfo(Path.Combine(mdb, "ais1_bk.mdb")).Length);
        }

        [Fact]
        public void AtTheStartANewerDatabaseOnlyWarnsButAFailedVersionUpStopsTheProgram()
        {
            // Program and these members are non-public, so they are reached by reflection.
            Type program = typeof(M0001).Assembly.GetType("SHARP.Advance.Win.UserInterface.Program");
            MethodInfo versionUp = program.GetMethod("AppVersionUp", BindingFlags.NonPublic | BindingFlags.Static);
            FieldInfo isDBVersionBig = program.GetField("isDBVersionBig", BindingFlags.NonPublic | BindingFlags.Static);
            object result = null;

            // Minor version 99 makes the database newer than the program.
            Exec("UPDATE DT_VERSION SET MINOR_VERSION = 99 WHERE ORDER_ID = 0");
            string[] shown = TestSupport.Messages(() => result = versionUp.Invoke(null, null));
            Assert.StartsWith("データベースのバージョンがアイスワンのバージョンより新しい", Assert.Single(shown));
            // A newer database only warns: AppVersionUp still returns true and sets the static
            // flag.
            Assert.True((bool)result);
            Assert.True((bool)isDBVersionBig.GetValue(null));
            // The flag is static and lives for the whole process, so it is cleared before the
            // second case and for later tests.
            isDBVersionBig.SetValue(null, false);

            // 1.50.00 fails when the site has no folder
            Exec("UPDATE DT_VERSION SET MINOR_VERSION = 40, RELEASE_VERSION = 1; UPDATE DT_SERVER SET FOLDER_NAME = 'no_such_site'");
            // Version 40, release 1 makes the start run the version-up steps. FOLDER_NAME points
            // at a folder that does not exist, so the 1.50.00 step fails.
            shown = TestSupport.Messages(() => result = versionUp.Invoke(null, null));
            Assert.Equal("データベースのバージョンアップに失敗しました。", Assert.Single(shown));
            // A false result is what stops the program, and a failure leaves the newer-database
            // flag unset.
            Assert.False((bool)result);
            Assert.False((bool)isDBVersionBig.GetValue(null));
        }

        [Fact]
        public void WithAPlainPerlTheStartShowsTheWantedVersionAndStopsBeforeTheVersionUp()
        {
            // A folder put in front of PATH, so its perl.exe is found before any other.
            string plain = Path.Combine(AdvanceProperties.AppPath, "plainperl");
            Directory.CreateDirectory(plain);
            // perl.exe is a symlink to the system Perl, which the start check does not accept as
            // the wanted build.
            TestSupport.Run("ln", "-sf /usr/bin/perl \"" + Path.Combine(plain, "perl.exe") + "\"");
            // Version 1.0.0 would need a version-up. The final assert shows it is still 1.0.0, so
            // Main stopped before reaching it.
            Exec("UPDATE DT_VERSION SET MINOR_VERSION = 0, RELEASE_VERSION = 0");
            string path = Environment.GetEnvironmentVariable("PATH");
            // ':' is the PATH separator on this Unix-like platform.
            Environment.SetEnvironmentVariable("PATH", plain + ":" + path);
            try
            {
                MethodInfo main = typeof(M0001).Assembly.GetType("SHARP.Advance.Win.UserInterface.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                // Exactly one message is shown, and it ends by naming the supported Perl version.
                Assert.EndsWith("対応しているPerlのバージョンは、5.8.8.820です。", Assert.Single(TestSupport.Messages(() => main.Invoke(null, null))));
            }
            finally
            {
                // Restored in finally so a failed assertion does not leave PATH changed for later
                // tests.
                Environment.SetEnvironmentVariable("PATH", path);
            }
            Assert.Equal("1.0.0", Row("SELECT MAJOR_VERSION || '.' || MINOR_VERSION || '.' || RELEASE_VERSION FROM DT_VERSION WHERE ORDER_ID = 0"));
        }

        [Fact]
        public void WhileAnotherCopyRunsFromTheSameFolderASecondStartOnlyWarns()
        {
            // Mono shares no named mutex between processes: the other copy is a process holding the lock on <app>/ais1.lock
            // (this process's own lock from an earlier start is let go first).
            Type program = typeof(M0001).Assembly.GetType("SHARP.Advance.Win.UserInterface.Program");
            // An earlier Main in this process may still hold instanceLock; disposing it leaves the
            // Python process as the only holder.
            IDisposable own = (IDisposable)program.GetField("instanceLock", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            if (own != null)
            {
                own.Dispose();
            }
            // The Python child opens the lock file, takes an exclusive fcntl lock on one byte,
            // prints 1 once the lock is held, then sleeps 60 seconds.
            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo("/usr/bin/python3", "-c \"import fcntl, time; f = open('"
                + Path.Combine(AdvanceProperties.AppPath, "ais1.lock") + "', 'a+'); fcntl.lockf(f, fcntl.LOCK_EX, 1, 0); print(1, flush=True); time.sleep(60)\"");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            // Without version rows a start that got past the check would stop at the version-up with a message of its own.
            Exec("DELETE FROM DT_VERSION");
            using (System.Diagnostics.Process other = System.Diagnostics.Process.Start(info))
            {
                // Reading the printed line waits until the child holds the lock, so Main cannot
                // run before it.
                other.StandardOutput.ReadLine();
                try
                {
                    MethodInfo main = program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                    // The only message must be the already-running warning; a start that got past
                    // the check would show a different one.
                    Assert.Equal("既に起動しています。", Assert.Single(TestSupport.Messages(() => main.Invoke(null, null))));
                }
                finally
                {
                    // Killing the child drops its lock, and WaitForExit makes sure the lock is
                    // gone before the next test.
                    other.Kill();
                    other.WaitForExit();
                    // ReleaseMutex throws ApplicationException when this thread does not own the
                    // mutex, and the empty catch ignores that case.
                    try
                    {
                        // the named mutex this thread took, for the other start test
                        ((System.Threading.Mutex)program.GetField("mutex", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).ReleaseMutex();
                    }
                    catch (ApplicationException)
                    {
                    }
                }
            }
        }

        // The ready site's tree as SetSiteMap builds it: Name = PAGE_ID, Tag = PAGE_KIND.
        private static TreeView Tree()
        {
            // Node keys are page ids and Tags are kinds: 1 for the top page, 0 for the category, 2
            // for the page, matching the ready site.
            TreeView tree = new TreeView();
            TreeNode root = tree.Nodes.Add("0", "トップページ");
            root.Tag = 1;
            TreeNode category = root.Nodes.Add("2", "カテゴリ");
            category.Tag = 0;
            category.Nodes.Add("3", "ページ").Tag = 2;
            return tree;
        }

        // The parts stock as M0001.SavePartsStock writes it, in the order given.
        private static void SavePartsStock(AdvanceDataAcccessUtil dac, params int[] ids)
        {
            // The empty table has the stock columns that SavePartsStockData expects.
            DataTable table = M0001Logic.GetPartsStockDataTable();
            foreach (int id in ids)
            {
                // Stock positions are 1-based in call order, so ids 5 and 6 get positions 1 and 2.
                table.Rows.Add(id, "パーツ" + id, table.Rows.Count + 1, 0, "");
            }
            M0001Logic.SavePartsStockData(table, dac);
        }

        private static string[] Pages(DataTable pages)
        {
            List<string> list = new List<string>();
            foreach (DataRow row in pages.Rows)
            {
                // Formats each row as id:address in table order, so whole trees compare as one
                // array.
                list.Add(row["PAGE_ID"] + ":" + row["TREE_ADDR"]);
            }
            return list.ToArray();
        }

        private static void Exec(string sql)
        {
            // The file is opened with the sqlite3 shell despite its .mdb name. -bail stops at the
            // first failing statement, and because the SQL is wrapped in double quotes it must not
            // contain any.
            TestSupport.Run("sqlite3", "-bail \"" + Path.Combine(AdvanceProperties.AppPath, "mdb", "ais1.mdb") + "\" \"" + sql + "\"");
        }

        // The first column of the first row, as the sqlite3 shell prints it
        private static string Row(string sql)
        {
            // The shell prints one line per row; Trim drops the trailing newline so a single value
            // compares directly.
            return TestSupport.Run("sqlite3", "\"" + Path.Combine(AdvanceProperties.AppPath, "mdb", "ais1.mdb") + "\" \"" + sql + "\"").Trim();
        }
    }
}
