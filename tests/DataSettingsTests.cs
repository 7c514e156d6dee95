/*
 * Drives the logic and data access classes of the data and settings screens against the ready site
 * and its folder named sample. Each test checks what the classes return and also the rows and
 * files left behind. xUnit builds a new instance for each test, so the constructor's database
 * reset and fresh site folder give every test the same start. Count runs one scalar SQL, and
 * PerSiteTables lists the tables that have a SITE_ID column, so copy and restore can be checked
 * table by table. OpenSite drives the site selection form through a timer that types queued
 * passwords into the password dialog and closes and counts message boxes.
 */
extern alias ais1;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ais1::Infragistics.Win.UltraWinDataSource;
using ais1::System.Data.OleDb;
using ais1::SHARP.Advance.Win.Common;
using ais1::SHARP.Advance.Win.UserInterface;
using Xunit;

namespace ais1.Tests
{
    /// <summary>
    /// The data and settings screens (save as, mode select, image and file libraries, site and server settings,
    /// layout data, user info, restore, password) through their Logic and data access, on the ready site and its folder.
    /// </summary>
    public class DataSettingsTests
    {
        /// <summary>
        /// This is the folder named site beside the application folder, and save as puts its copies
        /// here as well.
        /// </summary>
        private readonly string siteRoot;
        private readonly string sampleFolder;
        /// <summary>
        /// Counts the message boxes the OpenSite timer closed, adding up across all OpenSite calls
        /// in one test.
        /// </summary>
        private int warnings;

        public DataSettingsTests()
        {
            TestSupport.ResetDatabase();
            AdvanceProperties.SiteFolderName = "sample";
            // The trailing slash is trimmed so that GetParent gives the folder above the
            // application folder, not the application folder itself.
            string parent = Directory.GetParent(AdvanceProperties.AppPath.TrimEnd('/')).FullName;
            siteRoot = Path.Combine(parent, "site");
            sampleFolder = Path.Combine(siteRoot, "sample");
            // the ready site's folder, its copies and its backup are made anew
            Directory.CreateDirectory(siteRoot);
            // Every folder whose name contains sample, including copies such as copy_sample(1), is
            // removed along with the site's backup, so earlier tests leave nothing behind.
            foreach (string dir in Directory.GetDirectories(siteRoot, "*sample*").Concat(new[] { Path.Combine(parent, "backup", "sample") }))
            {
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }
            }
            // Creating img and doc also creates local and the site folder, and index.html gives
            // copy and restore a file to look for.
            Directory.CreateDirectory(Path.Combine(sampleFolder, "local", "img"));
            Directory.CreateDirectory(Path.Combine(sampleFolder, "local", "doc"));
            File.WriteAllText(Path.Combine(sampleFolder, "local", "index.html"), "<html></html>");
        }

        private static int Count(string sql, params object[] values)
        {
            // Adds one parameter per value, in order, all named P, since OleDb binds '?' by
            // position. ConvInt turns the scalar into an int, so Count also serves for plain
            // numeric columns.
            OleDbCommand cmd = new OleDbCommand(sql);
            foreach (object value in values)
            {
                cmd.Parameters.Add(new OleDbParameter("P", value));
            }
            return AdvanceUtil.ConvInt(new AdvanceDataAcccessUtil().GetScalar(cmd));
        }

        /// <summary>Every table of the schema that has a SITE_ID column: the per-site tables.</summary>
        private static string[] PerSiteTables()
        {
            // Reads SQLite's sqlite_master catalog and treats a table as per-site when its CREATE
            // text contains 'SITE_ID INTEGER'.
            DataTable tables = new AdvanceDataAcccessUtil().Search(new OleDbCommand("SELECT name, sql FROM sqlite_master WHERE type = 'table'")).Tables[0];
            return tables.Rows.Cast<DataRow>().Where(r => r["sql"].ToString().Contains("SITE_ID INTEGER")).Select(r => r["name"].ToString()).ToArray();
        }

        [Fact]
        public void SaveAsCopiesEveryPerSiteTableUnderANewIdAndTheSiteFolderUnderANewName()
        {
            P0007Logic logic = new P0007Logic();
            // The ready site's own name is taken, and an unused name is free.
            Assert.True(logic.IsSameName("サンプルサイト"));
            Assert.False(logic.IsSameName("コピー"));

            // the steps of P0007.btnOK_Click
            SaveAsData sad = logic.GetConfigData("コピー");
            sad.FolderName = logic.GetOriginOfCopyFolderName(sad.SiteId);
            // The destination is copy_ plus the source folder plus the first free number in
            // brackets: (1) now, and (2) once copy_sample(1) exists, as the last assertion checks.
            sad.NewFolderName = logic.CreateDistinationFolderName(sad.FolderName);
            Assert.True(logic.CreateSiteFolder(sad.NewFolderName));
            Assert.True(logic.FolderCopy(sad.FolderName, sad.NewFolderName));
            // The rows are written last, as in the button handler. This also sets NewSiteID, which
            // is 2 here beside the ready site's 1.
            logic.CreateConfigData(sad);

            Assert.Equal(2, sad.NewSiteID);
            Assert.Equal("copy_sample(1)", sad.NewFolderName);
            Assert.Equal(1, Count("SELECT COUNT(*) FROM DT_SERVER WHERE SITE_ID = 2 AND SITE_NAME = ? AND FOLDER_NAME = ?", "コピー", "copy_sample(1)"));
            Assert.True(File.Exists(Path.Combine(siteRoot, "copy_sample(1)", "local", "index.html")));
            Assert.True(Directory.Exists(Path.Combine(siteRoot, "copy_sample(1)", "local", "img")));
            foreach (string table in PerSiteTables())
            {
                Assert.True(Count("SELECT COUNT(*) FROM " + table + " WHERE SITE_ID = 1") == Count("SELECT COUNT(*) FROM " + table + " WHERE SITE_ID = 2"), table);
            }
            Assert.Equal(0, Count("SELECT COUNT(*) FROM DT_UNITING_JOB_SCHEDULE WHERE SITE_ID = 2 AND EXEC_FLG = 0"));
            // the next copy takes the next free folder name
            Assert.Equal("copy_sample(2)", logic.CreateDistinationFolderName("sample"));
        }

        [Fact]
        public void ModeSelectStoresTheModeAndNextTimeFlagWhenNoPasswordIsAsked()
        {
            AdvanceProperties.EditMode = "N";
            AdvanceProperties.ModeSelectMode = "1";
            RadioButton normal = new RadioButton();
            RadioButton admin = new RadioButton();
            CheckBox next = new CheckBox();
            P0002Logic logic = new P0002Logic();
            // With the state set above, InitForm is expected to check normal mode and tick the
            // next-time box.
            logic.InitForm(normal, admin, next);
            Assert.True(normal.Checked);
            Assert.True(next.Checked);

            admin.Checked = true;
            next.Checked = false;
            using (P0002 form = new P0002())
            {
                // DT_PASSWORD.LIMITING_OPERATION of the ready site is 'P': no password is asked
                Assert.True(logic.ChangeModeProc(normal, admin, next, form));
            }
            Assert.Equal("A", AdvanceProperties.EditMode);
            // The stored row has start mode A, with the next-time flag passed as a bool false
            // parameter.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM DT_MODE_SELECT WHERE SITE_ID = 1 AND START_MODE = 'A' AND NEXT_DISP_FLG = ?", false));
        }

        [Fact]
        public void ImageLibraryListsValidImagesByInitialAndFindsTheTabOfCopiedFiles()
        {
            string img = Path.Combine(sampleFolder, "local", "img");
            // These small files cover each tab's initial. 'bad name.png' has a space, and the jpg
            // and gif do not match the png filter, so all three are expected to be left out.
            foreach (string name in new[] { "apple.png", "Banana.jpg", "zebra.gif", "7seas.png", "_x.png", "bad name.png" })
            {
                File.WriteAllBytes(Path.Combine(img, name), new byte[10]);
            }
            // At 512001 bytes, this png is expected to be left out because of its size.
            File.WriteAllBytes(Path.Combine(img, "big.png"), new byte[512001]);

            // Ordinal order sorts digits and underscore before lower-case letters, which gives
            // 7seas, _x, apple.
            Func<S0501Logic.ETabIndex, string[]> names = tab => S0501Logic.GetImageFileList((int)tab, new ArrayList(), img, "png")
                .Cast<string>().Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
            Assert.Equal(new[] { "7seas.png", "_x.png", "apple.png" }, names(S0501Logic.ETabIndex.TabIndex_All));
            Assert.Equal(new[] { "apple.png" }, names(S0501Logic.ETabIndex.TabIndex_ABC));
            Assert.Equal(new[] { "7seas.png" }, names(S0501Logic.ETabIndex.TabIndex_0_9));
            Assert.Equal(new[] { "_x.png" }, names(S0501Logic.ETabIndex.TabIndex_Other));

            // A lone zebra gives the WXYZ tab. With Banana added the result is ABC, even though
            // zebra comes first in the array.
            Assert.Equal((int)S0501Logic.ETabIndex.TabIndex_WXYZ, S0501Logic.GetTabIndex(new[] { "/ref/zebra.gif" }));
            Assert.Equal((int)S0501Logic.ETabIndex.TabIndex_ABC, S0501Logic.GetTabIndex(new[] { "/ref/zebra.gif", "/ref/Banana.jpg" }));
            string[] siteImages = Directory.GetFiles(img);
            // Only the file name is compared, not the folder. A name already in the folder gives
            // false, and Apple.png, which differs only in case, gives true.
            Assert.False(S0501Logic.CheckRepeatName(siteImages, "/ref/apple.png"));
            Assert.True(S0501Logic.CheckRepeatName(siteImages, "/ref/Apple.png"));
        }

        [Fact]
        public void FileLibraryListsOnlyFilesWithSiteSafeNamesUpTo20MBOnce()
        {
            string doc = Path.Combine(sampleFolder, "local", "doc");
            // The Japanese name, the space and the apostrophe are expected to keep these files out
            // of the list.
            foreach (string name in new[] { "readme.txt", "page.htm", "page2.html", "日本語.txt", "a b.txt", "a'b.txt" })
            {
                File.WriteAllText(Path.Combine(doc, name), "x");
            }
            // SetLength sizes the file without writing data. big.txt is one byte over limit.txt,
            // whose 20971520 bytes are exactly 20 MB and are still accepted.
            using (FileStream big = File.Create(Path.Combine(doc, "big.txt")))
            {
                big.SetLength(20971521);
            }
            using (FileStream limit = File.Create(Path.Combine(doc, "limit.txt")))
            {
                limit.SetLength(20971520);
            }

            ArrayList list = new ArrayList();
            foreach (string ext in new[] { "txt", "htm", "html" })
            {
                // The list passed in comes back with one extension's matches added, so a single
                // list gathers all three. Each file must appear once, even though htm and html
                // overlap.
                list = S0502Logic.GetDocFileList(list, doc, ext);
            }
            Assert.Equal(new[] { "limit.txt", "page.htm", "page2.html", "readme.txt" },
                list.Cast<string>().Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray());

            ListView view = new ListView();
            view.Items.Add(new ListViewItem { Name = Path.Combine(doc, "readme.txt") });
            // The same rule as the image library applies: an existing name gives false, and a name
            // that differs only in case gives true.
            Assert.False(S0502Logic.CheckRepeatName(view.Items, new ListViewItem { Name = "/ref/readme.txt" }));
            Assert.True(S0502Logic.CheckRepeatName(view.Items, new ListViewItem { Name = "/ref/README.txt" }));
        }

        [Fact]
        public void SiteInformationIsSavedForTheOpenSiteOnly()
        {
            new P0007Logic().CreateConfigData(new SaveAsData { NewSiteID = 2, NewSiteSaveName = "other", NewFolderName = "other" });
            DataTable table = S0601Logic.GetSiteDataTable();
            DataRow row = table.NewRow();
            foreach (DataColumn column in table.Columns)
            {
                // Each column gets its own name in lower case, so every saved field can be checked
                // against its column name.
                row[column] = column.ColumnName.ToLowerInvariant();
            }
            table.Rows.Add(row);
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            dac.BeginTrans();
            // The save runs in the caller's transaction. As with the other saves here, the
            // JobSchedule call for the screen follows before anything is read back.
            S0601Logic.SaveSiteData(table, dac);
            new JobSchedule().Schedule("S0601", dac);

            DataRow saved = S0601Logic.GetSiteData().Rows[0];
            Assert.Equal("title", saved["TITLE"]);
            Assert.Equal("keyword10", saved["KEYWORD10"]);
            Assert.Equal("header_addition", saved["HEADER_ADDITION"]);
            Assert.Equal(1, Count("SELECT COUNT(*) FROM DT_SITE WHERE TITLE = 'サンプルサイト'"));
        }

        [Fact]
        public void ServerSettingsAreSavedAndShownByTheServerInformationScreen()
        {
            // Twelve values in the order SaveServerInfo reads them; the SSL flag and the capacity
            // of 50 are passed as separate arguments.
            string[] values = { "新しい名前", "sample", "127.0.0.1", "/www", "http://127.0.0.1/", "/usr/bin/perl", "/usr/sbin/sendmail",
                "user", "secret", "/ssl", "https://127.0.0.1/", "a@example.com" };
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            dac.BeginTrans();
            S0603DataAccess.SaveServerInfo(values, true, 50, dac);
            new JobSchedule().Schedule("S0603", dac);

            S0607Data data = S0607Logic.GetServerData();
            Assert.Equal("新しい名前", data.SiteName);
            Assert.Equal("127.0.0.1", data.FTPAddr);
            Assert.Equal("secret", data.PASSWD);
            Assert.True(data.SSLUse);
            Assert.Equal("https://127.0.0.1/", data.SSLSiteAddr);
            Assert.Equal(50, data.MaxCapaSite);
            Assert.Equal("a@example.com", data.MailAddress);
            // P0702 (unused files on the server) hands these to the FTP transfer
            P0702Server server = new P0702Logic().GetServerSetting();
            Assert.Equal("user", server.Ftpid);
            Assert.Equal("/www", server.HtmlInitFolder);

            // the name is the open site's own; another site's name is taken
            Assert.False(S0603DataAccess.IsSameSiteName("新しい名前"));
            new P0007Logic().CreateConfigData(new SaveAsData { NewSiteID = 2, NewSiteSaveName = "other", NewFolderName = "other" });
            Assert.True(S0603DataAccess.IsSameSiteName("other"));
        }

        [Fact]
        public void LayoutDataIsReadForTheOpenSite()
        {
            DataTable layout = S0604DataAccess.ReadLayoutInfo();
            Assert.Equal(1, layout.Rows.Count);
            Assert.Equal(19, layout.Columns.Count);
            // Count is used here to read a plain column value, not a count.
            Assert.Equal(Count("SELECT PAGE_BLANK_LEFT FROM DT_LAYOUT WHERE SITE_ID = 1"), AdvanceUtil.ConvInt(layout.Rows[0]["PAGE_BLANK_LEFT"]));
        }

        [Fact]
        public void UserInfoShowsTheUsersAndTheTopPageApartFromTheOtherPages()
        {
            OleDbCommand insert = new OleDbCommand("INSERT INTO DT_USER VALUES (1, ?, 'pw', '山田', '2024/01/02 10:00:00', '')");
            // USER_ID is stored as UTF-16 bytes, and LoadUserInfo is expected to show it as text
            // and cut the timestamp down to its date.
            insert.Parameters.Add(new OleDbParameter("USER_ID", System.Text.Encoding.Unicode.GetBytes("user01")));
            new AdvanceDataAcccessUtil().Update(insert);
            // Giving the root page, whose tree address is all zeros, a URL lets the top-page label
            // be checked.
            new AdvanceDataAcccessUtil().Update(new OleDbCommand("UPDATE DT_PAGE SET URL1 = 'index.html' WHERE SITE_ID = 1 AND TREE_ADDR = '000000000'"));

            UltraDataSource users = new UltraDataSource();
            users.Band.Columns.AddRange(new object[] { new UltraDataColumn("ID"), new UltraDataColumn("PW"), new UltraDataColumn("NAME"), new UltraDataColumn("DAY"), new UltraDataColumn("REMARKS") });
            S0606Logic.LoadUserInfo(users);
            Assert.Equal(1, users.Rows.Count);
            Assert.Equal("user01", users.Rows[0][0]);
            Assert.Equal("2024/01/02", users.Rows[0][3]);

            UltraDataSource pages = new UltraDataSource();
            pages.Band.Columns.AddRange(new object[] { new UltraDataColumn("FLG"), new UltraDataColumn("NAME"), new UltraDataColumn("URL") });
            Label topPage = new Label();
            S0606Logic.LoadPageInfo(topPage, pages);
            Assert.Equal("index.html", topPage.Text);
            Assert.Equal(Count("SELECT COUNT(*) FROM DT_PAGE WHERE SITE_ID = 1") - 1, pages.Rows.Count);
        }

        [Fact]
        public void RestoreReplacesTheOpenSitesRowsAndFolderFromTheLastBackup()
        {
            new P0007Logic().CreateConfigData(new SaveAsData { NewSiteID = 2, NewSiteSaveName = "other", NewFolderName = "other" });
            // the backup as M0001Logic.BackUp writes it: ..\backup\<folder> and mdb\ais1_bk.mdb
            string mdb = Path.Combine(AdvanceProperties.AppPath, "mdb");
            // The database copy is taken before anything changes, so it holds the ready state.
            File.Copy(Path.Combine(mdb, "ais1.mdb"), Path.Combine(mdb, "ais1_bk.mdb"));
            string backup = Path.Combine(Directory.GetParent(siteRoot).FullName, "backup", "sample");
            Directory.CreateDirectory(Path.Combine(backup, "local"));
            File.Copy(Path.Combine(sampleFolder, "local", "index.html"), Path.Combine(backup, "local", "index.html"));

            // the screen is open (S0611 reads the site's folder name) while the data changes
            S0611Logic logic = new S0611Logic();
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            dac.Update(new OleDbCommand("UPDATE DT_SITE SET TITLE = 'changed'"));
            // All of site 1's per-site rows are deleted and a new category row is added, so
            // restore has to bring rows back and also remove one.
            foreach (string table in PerSiteTables())
            {
                dac.Update(new OleDbCommand("DELETE FROM " + table + " WHERE SITE_ID = 1"));
            }
            dac.Update(new OleDbCommand("INSERT INTO DT_ITEM_CATEGORY VALUES (1, 99, 'new')"));
            File.Delete(Path.Combine(sampleFolder, "local", "index.html"));
            File.WriteAllText(Path.Combine(sampleFolder, "local", "new.html"), "x");

            Assert.True(logic.ExistBackUpFolder());
            logic.Restore();

            // Site 1 is back as it was, while site 2 keeps the changed title. Restore therefore
            // replaces only the open site's rows, not the whole database.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM DT_SITE WHERE SITE_ID = 1 AND TITLE = 'サンプルサイト'"));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM DT_PAGE WHERE SITE_ID = 1 AND PAGE_ID = 3"));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM DT_ITEM_CATEGORY WHERE SITE_ID = 1 AND CMD_CATEGORY_ID = 99"));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM DT_SITE WHERE SITE_ID = 2 AND TITLE = 'changed'"));
            foreach (string table in PerSiteTables())
            {
                Assert.True(Count("SELECT COUNT(*) FROM " + table + " WHERE SITE_ID = 1") == Count("SELECT COUNT(*) FROM " + table + " WHERE SITE_ID = 2"), table);
            }
            // The deleted file returns and the added one is gone, so the folder is replaced from
            // the backup, not merged with it.
            Assert.True(File.Exists(Path.Combine(sampleFolder, "local", "index.html")));
            Assert.False(File.Exists(Path.Combine(sampleFolder, "local", "new.html")));
        }

        [Fact]
        public void RestoreNeedsTheBackupFolderOfTheOpenSite()
        {
            // The constructor removed backup/sample, so the open site has no backup here.
            Assert.False(new S0611Logic().ExistBackUpFolder());
        }

        [Fact]
        public void PasswordSettingsAndTheAdminPasswordAreKeptPerSite()
        {
            S0612Logic logic = new S0612Logic();
            S0612Password password = logic.GetPasswordInfo();
            // The ready site limits with P. The new values are saved in the caller's transaction
            // and read back after the scheduling call.
            Assert.Equal("P", password.LimitingOperation);
            password.LimitingOperation = "A";
            password.CookieProcess = false;
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            dac.BeginTrans();
            logic.SetPasswordInfo(password, dac);
            new JobSchedule().Schedule("S0612", dac);
            Assert.Equal("A", logic.GetPasswordInfo().LimitingOperation);
            Assert.False(logic.GetPasswordInfo().CookieProcess);

            P0703Logic p0703 = new P0703Logic();
            // Until an admin password is set, the empty one matches. After that the check is
            // case-sensitive, and empty no longer matches.
            Assert.True(p0703.IsAdminPassword(string.Empty));
            p0703.SetAdminPassword("Secret1");
            Assert.True(p0703.IsAdminPassword("Secret1"));
            Assert.False(p0703.IsAdminPassword("secret1"));
            Assert.False(p0703.IsAdminPassword(string.Empty));
            Assert.Equal("A", logic.GetPasswordInfo().LimitingOperation);
        }

        [Fact]
        public void ANewPasswordMustBeGivenWithoutControlCharactersAndConfirmed()
        {
            P0703Logic logic = new P0703Logic();
            // Both entries must match and be non-empty, and a tab is refused as a control
            // character.
            Assert.True(logic.IsValidNewPassword("abc", "abc"));
            Assert.False(logic.IsValidNewPassword("abc", "abd"));
            Assert.False(logic.IsValidNewPassword(string.Empty, string.Empty));
            Assert.False(logic.IsValidNewPassword("a\tb", "a\tb"));
        }

        [Fact]
        public void ASiteAskingOnEverySelectionOpensOnlyWithItsPasswordAndOneWithoutTheLimitOpensWithoutIt()
        {
            // the ready site keeps its start mode (no mode selection at the start)
            AdvanceProperties.SiteSelectMode = "0";
            new P0703Logic().SetAdminPassword("Secret1");
            Assert.True(OpenSite());

            // Under S a password is asked on every selection. The wrong-case password gives one
            // warning, then the dialog is cancelled and no site is left open.
            new AdvanceDataAcccessUtil().Update(new OleDbCommand("UPDATE DT_PASSWORD SET LIMITING_OPERATION = 'S'"));
            Assert.False(OpenSite("secret1"));
            Assert.Equal(string.Empty, AdvanceProperties.SiteId);
            Assert.Equal(1, warnings);
            // The right password opens the site without a further warning, so the count stays at
            // 1.
            Assert.True(OpenSite("Secret1"));
            Assert.Equal(TestSupport.SiteId, AdvanceProperties.SiteId);
            Assert.Equal(1, warnings);

            // 環境設定 (P0008) selects a site the same way, and opens it in admin mode
            Assert.False(OpenSite<P0008>());
            Assert.Equal(string.Empty, AdvanceProperties.SiteId);
            Assert.True(OpenSite<P0008>("Secret1"));
        }

        /// <summary>
        /// P0001 opens the ready site as its OK button does, P0703 being given the passwords in turn and cancelled
        /// after the last; the message boxes shown are closed and counted in warnings.
        /// </summary>
        private bool OpenSite(params string[] passwords)
        {
            return OpenSite<P0001>(passwords);
        }

        private bool OpenSite<T>(params string[] passwords) where T : P0001, new()
        {
            // typing stops further ticks from acting while a posted click is still pending.
            Queue<string> left = new Queue<string>(passwords);
            bool typing = false;
            using (P0001 p0001 = new T())
            using (Timer timer = new Timer())
            {
                // The WinForms timer ticks on the UI thread, and the modal forms that OpenSite
                // shows keep pumping messages, so the timer can reach them.
                timer.Interval = 200;
                timer.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    P0703 p0703 = Application.OpenForms.OfType<P0703>().FirstOrDefault();
                    // A message box is closed and counted before the password dialog is looked at.
                    if (box != null)
                    {
                        warnings++;
                        box.Close();
                    }
                    else if (p0703 != null && !typing)
                    {
                        // An empty queue means the dialog is closed instead of answered, and
                        // OpenSite takes that as a cancel.
                        if (left.Count == 0)
                        {
                            p0703.Close();
                            return;
                        }
                        // clicked after this tick, so that the timer (not run again within its own tick) closes the warning
                        typing = true;
                        p0703.Controls.OfType<TextBox>().First().Text = left.Dequeue();
                        p0703.BeginInvoke((MethodInvoker)delegate
                        {
                            p0703.AcceptButton.PerformClick();
                            typing = false;
                        });
                    }
                };
                timer.Start();
                // The OpenSite method is found on T by reflection and invoked with the ready
                // site's id. Its bool result tells whether the site opened, and the timer is
                // disposed once it returns.
                return (bool)typeof(T).GetMethod("OpenSite", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p0001, new object[] { TestSupport.SiteId });
            }
        }

        [Fact]
        public void VersionFileGivesItsDigitsOrNothing()
        {
            string file = Path.Combine(sampleFolder, "version.txt");
            P0006Logic logic = new P0006Logic();
            // Only the first line is read and its digits kept, with the dots dropped. A letter on
            // that line gives an empty string.
            File.WriteAllText(file, "1.60.6\nignored");
            Assert.Equal("1606", logic.GetVersion(file));
            File.WriteAllText(file, "1.6a");
            Assert.Equal(string.Empty, logic.GetVersion(file));
        }
    }
}
