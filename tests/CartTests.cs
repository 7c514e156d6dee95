/*
 * Exercises the shop screens' Logic and DataAccess classes against a freshly reset database. Each
 * test seeds rows with plain SQL through Exec and AddItem, drives one screen's methods, then reads
 * the tables back with Scalar and Count. Writes go through Save, which begins a transaction on a
 * new AdvanceDataAcccessUtil, lets the screen write into it and hands it to JobSchedule.Schedule
 * with the screen id. UltraDataSource sources are built with columns C0, C1 and so on, in the
 * order each screen reads them by index, and many expected strings depend on the category and
 * group names seeded in the constructor.
 */
extern alias ais1;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ais1::Infragistics.Win;
using ais1::Infragistics.Win.UltraWinDataSource;
using ais1::System.Data.OleDb;
using ais1::SHARP.Advance.Win.Common;
using ais1::SHARP.Advance.Win.UserInterface;
using ais1::SHARP.Advance.Win.UserInterfaceLogic;
using Xunit;

namespace ais1.Tests
{
    /// <summary>The shop screens (S0301-S0307, P0004, P0302-P0311) through their Logic and data access.</summary>
    public class CartTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts from the reset database
        /// with the names below.
        /// </summary>
        public CartTests()
        {
            // After the reset, category names become Food for 1, Books for 2 and empty for every
            // other ID; groups 1 and 2 are tied to categories 1 and 2.
            TestSupport.ResetDatabase();
            // categories 1 Food, 2 Books; groups 1 Snacks (Food), 2 Novels (Books)
            Exec("UPDATE DT_ITEM_CATEGORY SET CMD_CATEGORY_NAME = CASE CMD_CATEGORY_ID WHEN 1 THEN 'Food' WHEN 2 THEN 'Books' ELSE '' END");
            Exec("UPDATE DT_ITEM_GROUP SET CMD_CATEGORY_ID = 1, PRODUCT_GRP_NAME = 'Snacks' WHERE PRODUCT_GRP_ID = 1");
            Exec("UPDATE DT_ITEM_GROUP SET CMD_CATEGORY_ID = 2, PRODUCT_GRP_NAME = 'Novels' WHERE PRODUCT_GRP_ID = 2");
        }

        [Fact]
        public void S0301ListsTheItemsNumberedAndUncheckedAndSearchesTheChosenColumn()
        {
            // Item 3 uses group 0, so AddItem stores NULL for both its category and its group.
            AddItem("00000001", 1, "Potato chips", "salt snack", 300);
            AddItem("00000002", 2, "Mystery", "book", 1500);
            AddItem("00000003", 0, "No group", "", 100);
            // The list source has seven columns: number, check, ID, name, category, group and
            // date.
            UltraDataSource uds = NewListSource();

            // With no keywords, every item that has a group and category is listed.
            S0301Logic.SetSearchResults(uds, 0, new string[0]);
            // an item without a group and category is not listed
            Assert.Equal(new[] { "1 False 00000001 Potato chips Food Snacks", "2 False 00000002 Mystery Books Novels" },
                Rows(uds).Select(r => string.Join(" ", r.Take(6))));
            // Column 6 holds the registration date as a DateTime, which is why Rows reads seven
            // columns and the text comparison above takes only six.
            Assert.IsType<DateTime>(uds.Rows[0][6]);

            // keywords are ORed on the chosen column (3 = category name)
            S0301Logic.SetSearchResults(uds, 3, new[] { "oo", "zz" });
            // 'oo' occurs in both Food and Books and 'zz' in neither, so ORing the keywords keeps
            // both rows.
            Assert.Equal("Food Books", string.Join(" ", Rows(uds).Select(r => r[4])));
            // 'Myst' searched under column 2 is expected to leave only the item named Mystery.
            S0301Logic.SetSearchResults(uds, 2, new[] { "Myst" });
            Assert.Equal("00000002", uds.Rows[0][2]);
            Assert.Equal(1, uds.Rows.Count);
        }

        [Fact]
        public void S0301DeletesTheCheckedItemsWithTheirPartsPickupsAndRecommendations()
        {
            AddItem("00000001", 1, "A", "", 100);
            AddItem("00000002", 1, "B", "", 100);
            // Item 2 recommends item 1, so deleting item 1 has to blank that reference.
            Exec("UPDATE DT_ITEM SET RECOM_CMD_ID2 = '00000001' WHERE CMD_BASIC_ID = '00000002'");
            // Part 50 on page 3 and pickup module 7 both point at item 1. The pickup row of module
            // 4 has no DT_MODULE row of its own.
            Exec("INSERT INTO DT_PARTS (SITE_ID, PARTS_ID, PAGE_ID) VALUES (1, 50, 3)");
            Exec("INSERT INTO DT_PARTS_ITEM (SITE_ID, PARTS_ID, PAGE_ID, CMD_BASIC_ID) VALUES (1, 50, 3, '00000001')");
            Exec("INSERT INTO DT_MODULE (SITE_ID, MODULE_ID, MODULE_TYPE) VALUES (1, 7, 'P')");
            Exec("INSERT INTO DT_MODULE_PICKUP_ITEM VALUES (1, 7, '00000001', 'A'), (1, 4, '00000001', 'B')");
            UltraDataSource uds = NewListSource();
            S0301Logic.SetSearchResults(uds, 0, new string[0]);
            // Checks the first listed row, item 00000001, so that only it is deleted.
            uds.Rows[0][1] = true;

            Save("S0301", dac => S0301Logic.DeleteItem(uds, dac));

            Assert.Equal("00000002", Scalar("SELECT group_concat(CMD_BASIC_ID) FROM DT_ITEM"));
            Assert.Equal("", Scalar("SELECT RECOM_CMD_ID2 FROM DT_ITEM"));
            // Part 50, its item link and module 7 must all be gone, so the sum of the three counts
            // is 0.
            Assert.Equal(0, Count("DT_PARTS") + Count("DT_PARTS_ITEM") + Count("DT_MODULE WHERE MODULE_ID = 7"));
            // the pickup row of module 4 stays, emptied
            Assert.Equal("4 ", Scalar("SELECT group_concat(MODULE_ID || ' ' || CMD_BASIC_ID) FROM DT_MODULE_PICKUP_ITEM"));
        }

        [Fact]
        public void S0301SavesTheListedItemsAsCsvAndPassesTheirIdsToP0307()
        {
            // The comma and the quotes in the name force CSV quoting, with each quote doubled.
            AddItem("00000001", 1, "A, \"quoted\"", "", 100);
            AddItem("00000002", 2, "B", "", 100);
            UltraDataSource uds = NewListSource();
            S0301Logic.SetSearchResults(uds, 0, new string[0]);
            string path = Path.Combine(Path.GetTempPath(), "cart-list.csv");

            S0301Logic.CreateCsv(S0301Logic.GetCsvData(uds), path);

            // The file is read as Shift_JIS and split on CRLF, so a final line break leaves an
            // empty last piece.
            string[] lines = File.ReadAllText(path, Encoding.GetEncoding("Shift_JIS")).Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.StartsWith("サイトID,商品基本ID,商品登録日,商品カテゴリID,関連商品グループID,品名,", lines[0]);
            Assert.StartsWith("1,00000001,", lines[1]);
            Assert.Contains(",\"A, \"\"quoted\"\"\",", lines[1]);
            // The four pieces are the header, the two items and the empty string after the last
            // CRLF.
            Assert.Equal(4, lines.Length);
            // The listed IDs come back joined by single spaces, the form the P0307 test splits on.
            Assert.Equal("00000001 00000002", S0301Logic.GetItemIdSring(uds));
        }

        [Fact]
        public void P0311RegistersAnItemUnderTheNextEightDigitIdAndEditsIt()
        {
            AddItem("00000009", 1, "Old", "", 100);
            // The test expects the highest existing ID plus one, zero-padded to eight digits:
            // 00000009 gives 00000010.
            string id = P0311DataAccess.GetNewItemId();
            Assert.Equal("00000010", id);

            // Columns that are not given are passed as DBNull, in COLUMNS order.
            object[] values = Values(new Dictionary<string, object> {
                { "CMD_CATEGORY_ID", 1 }, { "PRODUCT_GRP_ID", 1 }, { "NAME_ARTICLES", "Chips" }, { "PRICE", 500 },
                { "SP_PRICE_FLAG", true }, { "SALES_BEGINNING", new DateTime(2024, 4, 1) }, { "ARBITRARY_ITEM1", "Red" } });
            Save("P0311", dac => P0311DataAccess.InsertDtItem(id, values, dac));
            DataRow row = P0311DataAccess.GetDtItem(id).Rows[0];
            Assert.Equal("Chips", row["NAME_ARTICLES"]);
            // The flag is read back as a bool, not as an integer.
            Assert.True((bool)row["SP_PRICE_FLAG"]);
            Assert.Equal(new DateTime(2024, 4, 1), row["SALES_BEGINNING"]);
            // The registration day is expected to be filled with the current time on insert, so
            // only its date is compared.
            Assert.Equal(DateTime.Today, ((DateTime)row["CMD_INSERT_DAY"]).Date);

            // Values are addressed by their position in COLUMNS, the same order Values built them
            // in.
            values[Array.IndexOf(P0311DataAccess.COLUMNS, "NAME_ARTICLES")] = "Crisps";
            values[Array.IndexOf(P0311DataAccess.COLUMNS, "SALES_BEGINNING")] = DBNull.Value;
            Save("P0311", dac => P0311DataAccess.UpdateDtItem(id, values, dac));
            row = P0311DataAccess.GetDtItem(id).Rows[0];
            Assert.Equal("Crisps", row["NAME_ARTICLES"]);
            Assert.Equal(DBNull.Value, row["SALES_BEGINNING"]);
            // ARBITRARY_ITEM1 is still 'Red' in values, so the update keeps it.
            Assert.Equal("Red", row["ARBITRARY_ITEM1"]);
            // With 00000010 now stored, the next ID is expected to be 00000011.
            Assert.Equal("00000011", P0311DataAccess.GetNewItemId());
        }

        [Fact]
        public void P0004SearchInItemModeGivesTheListColumnsAndEveryModeRuns()
        {
            AddItem("00000001", 1, "Potato chips", "salt snack", 300);
            DataTable condition = P0004Logic.GetConditionDataTable();
            // The condition table's single row carries the search fields; this one requires the
            // keyword 'snack'.
            condition.Rows[0]["CONDITION_AND"] = "snack";

            UltraDataSource uds = NewListSource();
            // The search result is fed straight into S0301's list, so its columns must match the
            // list's layout.
            S0301Logic.SetSearchResults(uds, P0004Logic.Search(condition, P0004.SERACH_MODE.ITEM));
            Assert.Equal("1 False 00000001 Potato chips Food Snacks", string.Join(" ", Rows(uds)[0].Take(6)));
            // S0301 repeats the search with the saved condition row
            Assert.Equal(1, P0004DataAccess.SearchDtItem(condition.Rows[0], P0004.SERACH_MODE.ITEM).Tables[0].Rows.Count);
            // Every SERACH_MODE value must find the single item, so the SQL of each mode is run at
            // least once.
            foreach (P0004.SERACH_MODE mode in Enum.GetValues(typeof(P0004.SERACH_MODE)))
            {
                Assert.Equal(1, P0004Logic.Search(condition, mode).Rows.Count);
            }
            // In ITEM_SALE mode the first result column is the item ID.
            Assert.Equal("CMD_BASIC_ID", P0004Logic.Search(condition, P0004.SERACH_MODE.ITEM_SALE).Columns[0].ColumnName);
        }

        [Fact]
        public void P0004ConditionsCompareIdsAsNumbersDatesAsDatesAndKeywordsAsSubstrings()
        {
            // IDs 9, 10, 11 and 100 are chosen so that text order and numeric order differ: as
            // text, '10' sorts before '9'.
            AddItem("00000009", 1, "A", "salt snack", 100);
            AddItem("00000010", 1, "B", "sweet snack", 200);
            AddItem("00000011", 2, "C", "salty book", 300);
            AddItem("00000100", 2, "D", "book", 400);
            // registered and sale ending on day 9, 10, 11 and 20
            string day = "CASE CMD_BASIC_ID WHEN '00000100' THEN '20' ELSE substr(CMD_BASIC_ID, 7, 2) END";
            // Registration falls at noon on day 9, 10, 11 or 20 of the first month, and sales run
            // from day 1 of the third month to the same day number. NEW_ARRIVED_FLG compares
            // equal-length ID strings, so it is true for A and B only.
            Exec("UPDATE DT_ITEM SET CMD_INSERT_DAY = '2024/01/' || " + day + " || ' 12:00:00', NEW_ARRIVED_FLG = CMD_BASIC_ID < '00000011',"
                + " SALES_BEGINNING = '2024/03/01 00:00:00', SALES_TERM = '2024/03/' || " + day + " || ' 00:00:00'");

            // CLNG/CDBL: 10 lies between 9 and 11 (as text it would not)
            Assert.Equal("A B C", Search(c => { c["ID_FROM"] = "9"; c["ID_TO"] = "11"; }));
            // Only 100, item D, is at least 12 when the IDs compare as numbers.
            Assert.Equal("D", Search(c => c["ID_FROM"] = "12"));
            // CDATE: a bare TO date ends at the start of that day
            Assert.Equal("A B", Search(c => { c["REGDAY_FROM"] = "2024/01/09"; c["REGDAY_TO"] = "2024/01/11"; }));
            // INSTR: AND terms all, OR terms any, NOT terms none
            Assert.Equal("C", Search(c => { c["CONDITION_AND"] = "salt　book"; }));
            // OR 'salt' matches A (salt snack) and C (salty book); NOT 'sweet' would drop B, which
            // is not matched anyway, so A and C remain.
            Assert.Equal("A C", Search(c => { c["CONDITION_OR"] = "salt"; c["CONDITION_NOT"] = "sweet"; }));
            // 'salty' occurs only in C's keyword; 'salt snack' does not contain it.
            Assert.Equal("A B D", Search(c => c["CONDITION_NOT"] = "salty"));
            // flags compare with True/False; ranges written into the SQL
            Assert.Equal("C D", Search(c => c["NEW"] = false));
            // Prices 150 to 300 keep B (200) and C (300); GROUP_TO 2 still admits groups 1 and 2,
            // and A (100) and D (400) fall outside the price range.
            Assert.Equal("B C", Search(c => { c["PRICE_FROM"] = 150.0; c["PRICE_TO"] = 300.0; c["GROUP_TO"] = 2; }));
            // the sale period must lie inside FROM..TO
            Assert.Equal("A B", Search(c => { c["SALE_FROM"] = "2024/03/01"; c["SALE_TO"] = "2024/03/10"; }));
            // Every sale begins on day 1, before a FROM of day 2, so no period lies inside the
            // range. In the previous line, A and B end by day 10 while C ends on day 11.
            Assert.Equal("", Search(c => c["SALE_FROM"] = "2024/03/02"));
        }

        [Fact]
        public void P0307SetsTheChosenGroupAndItsCategoryOnTheListedItems()
        {
            AddItem("00000001", 1, "A", "", 100);
            AddItem("00000002", 1, "B", "", 100);
            ComboBox combo = new ComboBox();
            // The combo is expected to hold the named groups in ID order: Snacks, then Novels.
            P0307DataAccess.SetCombo(combo);
            Assert.Equal(new[] { "Snacks", "Novels" }, combo.Items.Cast<object>().Select(o => o.ToString()));

            string ids = "00000001 00000002";
            // Items[1] is Novels, group 2 in category 2, which is applied to both listed IDs.
            Save("P0307", dac => P0307DataAccess.UpdateDtItem(ids.Split(' '), (P0307Data)combo.Items[1], dac));
            // Both items take the group and its category, giving '2 2' for each.
            Assert.Equal("2 2,2 2", Scalar("SELECT group_concat(CMD_CATEGORY_ID || ' ' || PRODUCT_GRP_ID) FROM DT_ITEM"));
        }

        [Fact]
        public void P0308SavesCategoryNamesAndKnowsWhichAreInUse()
        {
            // Columns: category ID, display label and name.
            UltraDataSource uds = NewSource(typeof(int), typeof(string), typeof(string));
            P0308DataAccess.SetSource(uds);
            // Row 9 is category 10, and its label writes the number in full-width digits.
            Assert.Equal("カテゴリ (１０)", uds.Rows[9][1]);
            // The padded name is expected to be saved trimmed.
            uds.Rows[2][2] = "  Toys ";
            Save("P0308", dac => P0308DataAccess.SettingSave(uds, dac));
            Assert.Equal("Toys", Scalar("SELECT CMD_CATEGORY_NAME FROM DT_ITEM_CATEGORY WHERE CMD_CATEGORY_ID = 3"));

            // a category set on a group (Books) or an item (Toys) cannot be emptied; an unused one can
            AddItem("00000001", 1, "A", "", 100);
            // Moves the item to category 3, while group 2 still refers to category 2 (Books).
            Exec("UPDATE DT_ITEM SET CMD_CATEGORY_ID = 3");
            Assert.True(P0308DataAccess.IsUsedCategory(2));
            Assert.True(P0308DataAccess.IsUsedCategory(3));
            Assert.False(P0308DataAccess.IsUsedCategory(4));
        }

        [Fact]
        public void P0309SavesGroupsAndRejectsHalfFilledRowsLongNamesAndDeletingAGroupInUse()
        {
            // Expects only the blank choice and the two named categories in the list.
            ValueListItemsCollection categories = new ValueListItemsCollection();
            P0309DataAccess.SetCategoryList(categories);
            Assert.Equal(new[] { "", "Food", "Books" }, categories.Select(c => c.Value));
            // Columns: group ID, display label, category ID and name.
            UltraDataSource uds = NewSource(typeof(int), typeof(string), typeof(int), typeof(string));
            P0309DataAccess.SetSource(uds);
            // A one-digit number is padded with a full-width space to the width of two.
            Assert.Equal("グループ (　３)", uds.Rows[2][1]);

            // A name without a category is the half-filled case that ExistXorInError reports.
            uds.Rows[2][3] = "Comics";
            Assert.True(P0309Logic.ExistXorInError(uds));
            uds.Rows[2][2] = 2;
            Assert.False(P0309Logic.ExistXorInError(uds));
            Assert.True(P0309Logic.IsValidData(uds));
            Save("P0309", dac => P0309DataAccess.SettingSave(uds, dac));
            Assert.Equal("2 Comics", Scalar("SELECT CMD_CATEGORY_ID || ' ' || PRODUCT_GRP_NAME FROM DT_ITEM_GROUP WHERE PRODUCT_GRP_ID = 3"));

            // 129 characters are expected to exceed the name's length limit.
            uds.Rows[2][3] = new string('x', 129);
            Assert.True(P0309Logic.ExistKetaError(uds));
            // A tab in the name makes the data invalid.
            uds.Rows[2][3] = "a\tb";
            Assert.False(P0309Logic.IsValidData(uds));
            // An item in group 2 makes that group used, while group 3 has no item.
            AddItem("00000001", 2, "A", "", 100);
            Assert.True(P0309Logic.IsUsedGroup(2));
            Assert.False(P0309Logic.IsUsedGroup(3));
        }

        [Fact]
        public void P0310StoresBlankNamesAsNullAndClearsTheirItemValuesAndPageColumns()
        {
            AddItem("00000001", 1, "A", "", 100);
            Exec("UPDATE DT_ITEM SET ARBITRARY_ITEM1 = 'Red', ARBITRARY_ITEM2 = 'L'");
            // A page shows both free item columns, flagged 1.
            Exec("INSERT INTO DT_PAGE_ITEM_SALE_VIEW (SITE_ID, PAGE_ID, ARBITRARY_ITEM1, ARBITRARY_ITEM2) VALUES (1, 3, 1, 1)");
            UltraDataSource uds = NewSource(typeof(int), typeof(string), typeof(string));
            P0310DataAccess.SetSource(uds);
            // Row 0 gets a padded name and row 1 only spaces, which counts as blank rather than as
            // an error.
            uds.Rows[0][2] = " Color ";
            uds.Rows[1][2] = "   ";
            Assert.False(P0310Logic.ExistError(uds));
            Assert.True(P0310Logic.IsValidData(uds));

            P0310Logic.GetRegistItems(uds);
            // GetExistItems gives, per row, whether the row has a name; SettingSave uses it to
            // clear the values of the unnamed ones.
            bool[] named = P0310Logic.GetExistItems(uds);
            Save("P0310", dac => P0310DataAccess.SettingSave(uds, named, dac));

            // The name is stored trimmed, and the blank one as NULL, which ifnull turns into an
            // empty string.
            Assert.Equal("1 Color,2 ", Scalar("SELECT group_concat(ARBITRARY_ITEM_ID || ' ' || ifnull(ARBITRARY_ITEM_NAME, '')) FROM DT_ITEM_FREE WHERE ARBITRARY_ITEM_ID <= 2"));
            // The item keeps 'Red' for the named column 1, and column 2 is cleared to NULL.
            Assert.Equal("Red|", Scalar("SELECT ARBITRARY_ITEM1 || '|' || ifnull(ARBITRARY_ITEM2, '') FROM DT_ITEM"));
            // The page flag of the now unnamed column 2 is reset to 0.
            Assert.Equal("1 0", Scalar("SELECT ARBITRARY_ITEM1 || ' ' || ARBITRARY_ITEM2 FROM DT_PAGE_ITEM_SALE_VIEW"));
            // 65 characters are expected to exceed the name's length limit.
            uds.Rows[0][2] = new string('x', 65);
            Assert.True(P0310Logic.ExistError(uds));
        }

        [Fact]
        public void S0302ImportsAFileS0303ExportedUpdatingAndAddingItems()
        {
            AddItem("00000001", 1, "Chips", "", 100);
            AddItem("00000002", 2, "Book", "", 1500);
            // A CRLF, a comma and quotes in the explanation must survive the export and import
            // round trip.
            Exec("UPDATE DT_ITEM SET EXPLANATION = 'line1' || char(13, 10) || 'line2, \"x\"', STOCK_SETTING_FLG = 1, SALES_TERM = '2024/05/06 00:00:00'");
            string path = Path.Combine(Path.GetTempPath(), "cart-items.csv");
            new S0303Logic().CreateCsvFile(1, path);
            // Deleting item 2 and changing item 1 makes the import both add a row and overwrite
            // one.
            Exec("DELETE FROM DT_ITEM WHERE CMD_BASIC_ID = '00000002'");
            Exec("UPDATE DT_ITEM SET NAME_ARTICLES = 'Changed', PRICE = 1");

            List<object[]> items;
            // GetItems returns null when the file is accepted and gives the parsed rows through
            // items.
            Assert.Null(S0302Logic.GetItems(S0302Logic.ReadCsvFile(path), out items));
            Save("S0302", dac => S0302Logic.SaveItems(items, dac));

            // Both items come back with their exported names and prices.
            Assert.Equal("00000001 Chips 100,00000002 Book 1500", Scalar("SELECT group_concat(CMD_BASIC_ID || ' ' || NAME_ARTICLES || ' ' || CAST(PRICE AS INTEGER)) FROM DT_ITEM"));
            Assert.Equal("line1\r\nline2, \"x\"|1|2024/05/06 00:00:00", Scalar("SELECT EXPLANATION || '|' || STOCK_SETTING_FLG || '|' || SALES_TERM FROM DT_ITEM WHERE CMD_BASIC_ID = '00000002'"));

            // another file, or a bad value, is refused with the line it is on
            File.WriteAllText(path, "a,b\r\n1,2\r\n", Encoding.GetEncoding("Shift_JIS"));
            // A file with a foreign header is refused with a non-null message.
            Assert.NotNull(S0302Logic.GetItems(S0302Logic.ReadCsvFile(path), out items));
            new S0303Logic().CreateCsvFile(1, path);
            List<string[]> records = S0302Logic.ReadCsvFile(path);
            records[2][10] = "many";
            // The message at index 1 names the line and the column of the bad value.
            Assert.Contains("3行目の価格（税抜）", S0302Logic.GetItems(records, out items)[1]);
        }

        [Fact]
        public void S0303ExportsTheSiteItemsAsShiftJisCsvQuotingWhereNeeded()
        {
            // The leading space forces the name to be quoted.
            AddItem("00000002", 1, " lead", "", 100);
            AddItem("00000001", 1, "a\"b", "x,y", 100);
            // The item of site 2 must not be exported.
            Exec("INSERT INTO DT_ITEM (SITE_ID, CMD_BASIC_ID) VALUES (2, '00000003')");
            string path = Path.Combine(Path.GetTempPath(), "cart-export.csv");

            // The return value is the count of items written for site 1.
            Assert.Equal(2, new S0303Logic().CreateCsvFile(1, path));

            string text = File.ReadAllText(path, Encoding.GetEncoding("Shift_JIS"));
            string[] lines = text.Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.Equal(4, lines.Length);
            Assert.Equal("", lines[3]);
            // The header has 76 columns, and no header name contains a comma.
            Assert.Equal(76, lines[0].Split(',').Length);
            Assert.EndsWith(",おすすめ度,レビュー表示,公開", lines[0]);
            // Rows are expected in ID order: 00000001 comes first although it was added second.
            Assert.StartsWith("1,00000001,", lines[1]);
            Assert.Contains(",\"a\"\"b\",", lines[1]);
            Assert.Contains(",\"x,y\",", lines[1]);
            Assert.Contains(",\" lead\",", lines[2]);
            // An empty path is expected to raise AdvanceException.
            Assert.Throws<AdvanceException>(() => new S0303Logic().CreateCsvFile(1, ""));
        }

        [Fact]
        public void S0304SavesTheOrderMailSettings()
        {
            Save("S0304", dac => S0304DataAccess.WriteData(new[] { "shop@example.com", "ご注文", "ヘッダ\r\n2行目", "フッタ" }, dac));
            // The four settings come back in the order they were written.
            Assert.Equal(new object[] { "shop@example.com", "ご注文", "ヘッダ\r\n2行目", "フッタ" }, S0304DataAccess.LoadCart().Rows[0].ItemArray);
        }

        [Fact]
        public void S0305ReplacesTheDeliveryTypesByTheUncheckedRowsAndKnowsWhichAreInUse()
        {
            // Columns: delete check, ID and name.
            UltraDataSource uds = NewSource(typeof(bool), typeof(int), typeof(string));
            // SetSource loads the existing type 1, which the result below still lists.
            S0305DataAccess.SetSource(uds);
            // The unchecked row is saved with its name trimmed; the checked row 3 is dropped.
            uds.Rows.Add(new object[] { false, 2, " 速達 " });
            uds.Rows.Add(new object[] { true, 3, "x" });
            Save("S0305", dac => S0305DataAccess.SettingSave(uds, dac));
            Assert.Equal("1 通常配送,2 速達", Scalar("SELECT group_concat(DELI_TYPE_ID || ' ' || DELI_TYPE_NAME) FROM DT_CARRIAGE_TYPE"));
            // P0004 offers them after a blank choice
            Assert.Equal(new object[] { DBNull.Value, 1, 2 }, P0004Logic.GetDeliveryType().Rows.Cast<DataRow>().Select(r => r["DELI_TYPE_ID"]));

            AddItem("00000001", 1, "A", "", 100);
            Exec("UPDATE DT_ITEM SET DELI_TYPE_ID = 2");
            // Type 2 is used by an item and type 1 by none.
            Assert.True(S0305DataAccess.IsUsedDeliveryType(2));
            Assert.False(S0305DataAccess.IsUsedDeliveryType(1));
        }

        [Fact]
        public void S0306ReplacesThePaymentTypesByTheUncheckedRows()
        {
            UltraDataSource uds = NewSource(typeof(bool), typeof(int), typeof(string));
            S0306DataAccess.SetSource(uds);
            // Checking the loaded first row removes it, so only the new type 2 remains.
            uds.Rows[0][0] = true;
            uds.Rows.Add(new object[] { false, 2, "代金引換" });
            Save("S0306", dac => S0306DataAccess.SettingSave(uds, dac));
            Assert.Equal("2 代金引換", Scalar("SELECT group_concat(PAYMENT_TYPE_ID || ' ' || PAYMENT_TYPE_NAME) FROM DT_PAYMENT_TYPE"));
        }

        [Fact]
        public void S0307SavesTheTaxSettings()
        {
            S0307Data data = S0307Logic.GetData();
            // The reset database starts with tax setting "I".
            Assert.Equal("I", data.Tax);
            data.Tax = "O";
            data.TaxRate = 8.5m;
            data.FractionCompuMethod = "U";
            data.DispPrice = false;
            data.MarkTax = "税抜";
            data.CharColor = "#FF0000";
            Save("S0307", dac => S0307Logic.SaveData(data, dac));

            S0307Data saved = S0307Logic.GetData();
            Assert.Equal(new object[] { "O", 8.5m, "U", false, "税抜", "#FF0000" },
                new object[] { saved.Tax, saved.TaxRate, saved.FractionCompuMethod, saved.DispPrice, saved.MarkTax, saved.CharColor });
        }

        /// <summary>
        /// "O" adds 10 % tax: 105 gives 115.5, which D cuts to 115 while R and U raise to 116; -105
        /// gives -115.5, which D and U give as -115 and R as -116; 983 gives 1081.3, which only U
        /// raises to 1082. With "I" the prices stay as they are.
        /// </summary>
        [Theory]
        [InlineData("O", "D", "115 -115 1081")]
        [InlineData("O", "R", "116 -116 1081")]
        [InlineData("O", "U", "116 -115 1082")]
        [InlineData("I", "D", "105 -105 983")]
        public void S0307RecomputesTheTaxIncludedPricesByTheRoundingMethod(string tax, string method, string expected)
        {
            // 105 and -105 at 10 % give 115.5 and -115.5; 983 gives 1081.3
            AddItem("00000001", 1, "A", "", 105);
            AddItem("00000002", 1, "B", "", -105);
            AddItem("00000003", 1, "C", "", 983);
            // The special price equals the price, so both tax-included columns must come out the
            // same.
            Exec("UPDATE DT_ITEM SET MONEY_SP_PRICE = PRICE");
            S0307Data data = new S0307Data { Tax = tax, TaxRate = 10m, FractionCompuMethod = method, MarkTax = "", CharColor = "#000000" };
            // The static flag is reset in finally, so a failing save cannot leave it set for the
            // tests that follow.
            AdvanceProperties.IsEditedSubForm = true;
            try
            {
                Save("S0307", dac => S0307Logic.SaveData(data, dac));
            }
            finally
            {
                AdvanceProperties.IsEditedSubForm = false;
            }
            // CAST AS INTEGER turns the stored values into whole-number text for the comparison.
            Assert.Equal(expected, Scalar("SELECT group_concat(CAST(INCLUDING_TAX_PRICE AS INTEGER), ' ') FROM DT_ITEM"));
            Assert.Equal(expected, Scalar("SELECT group_concat(CAST(MONEY_SP_PRICE_TAX AS INTEGER), ' ') FROM DT_ITEM"));
        }

        // ----- helpers

        /// <summary>Adds an item in the group (and its category; group 0 = none).</summary>
        private static void AddItem(string id, int group, string name, string keyword, int price)
        {
            // The category is set to the group's own ID, matching the seed where group 1 belongs
            // to category 1 and group 2 to category 2; group 0 stores NULL for both.
            Exec("INSERT INTO DT_ITEM (SITE_ID, CMD_BASIC_ID, CMD_INSERT_DAY, CMD_CATEGORY_ID, PRODUCT_GRP_ID, NAME_ARTICLES, CMD_KEYWORD, PRICE)"
                + " VALUES (1, ?, ?, ?, ?, ?, ?, ?)", id, DateTime.Now, group == 0 ? (object)DBNull.Value : group, group == 0 ? (object)DBNull.Value : group, name, keyword, price);
        }

        /// <summary>P0311's values in P0311DataAccess.COLUMNS order (DBNull for the ones not given).</summary>
        private static object[] Values(Dictionary<string, object> given)
        {
            // Each column missing from given gets DBNull.
            return P0311DataAccess.COLUMNS.Select(c => given.ContainsKey(c) ? given[c] : DBNull.Value).ToArray();
        }

        /// <summary>Names of the items P0004 finds (ITEM_PICKUP mode) with the conditions set.</summary>
        private static string Search(Action<DataRow> set)
        {
            DataTable condition = P0004Logic.GetConditionDataTable();
            set(condition.Rows[0]);
            // ITEM_PICKUP mode is used for every condition check, and the names are joined by
            // spaces, so no match gives an empty string.
            return string.Join(" ", P0004Logic.Search(condition, P0004.SERACH_MODE.ITEM_PICKUP).Rows.Cast<DataRow>().Select(r => r["NAME_ARTICLES"]));
        }

        /// <summary>A data source like S0301's list: No., check, ID, name, category, group, date.</summary>
        private static UltraDataSource NewListSource()
        {
            return NewSource(typeof(int), typeof(bool), typeof(string), typeof(string), typeof(string), typeof(string), typeof(DateTime));
        }

        private static UltraDataSource NewSource(params Type[] types)
        {
            UltraDataSource uds = new UltraDataSource();
            // Columns are named C0, C1 and so on; the screens read them by index.
            uds.Band.Columns.AddRange(types.Select((t, i) => (object)new UltraDataColumn("C" + i) { DataType = t }).ToArray());
            return uds;
        }

        private static List<object[]> Rows(UltraDataSource uds)
        {
            List<object[]> rows = new List<object[]>();
            foreach (UltraDataRow row in uds.Rows)
            {
                // Always reads seven cells, so it suits only sources built by NewListSource.
                rows.Add(Enumerable.Range(0, 7).Select(i => row[i]).ToArray());
            }
            return rows;
        }

        private static void Save(string dispId, Action<AdvanceDataAcccessUtil> write)
        {
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            // The transaction begins before the screen writes, and the same dac is then handed to
            // JobSchedule with the screen id.
            dac.BeginTrans();
            write(dac);
            new JobSchedule().Schedule(dispId, dac);
        }

        private static int Count(string table)
        {
            // The argument is pasted after FROM, so it can carry a WHERE clause, as the delete
            // test does.
            return AdvanceUtil.ConvInt(Scalar("SELECT COUNT(*) FROM " + table));
        }

        private static object Scalar(string sql)
        {
            return new AdvanceDataAcccessUtil().GetScalar(new OleDbCommand(sql));
        }

        private static void Exec(string sql, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(sql);
            foreach (object value in values)
            {
                // The name "P" is only logged; the values bind to the '?' markers in the order
                // given.
                cmd.Parameters.Add(new OleDbParameter("P", value));
            }
            new AdvanceDataAcccessUtil().Update(cmd);
        }
    }
}
