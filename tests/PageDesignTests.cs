/*
 * Exercises the page-design screens' save and load paths. A test sets the current page through
 * AdvanceProperties.PageId, saves through the screen's Logic inside Save, and reads back through
 * the Logic or Scalar. Save opens a transaction, runs the update and then calls
 * JobSchedule.Schedule under the screen's id. The constructor resets the database and adds pages
 * of kinds 4 to 7 with their kind rows, plus three items, so each test starts from the same rows.
 * ItemList builds a panel of ItemParts cards whose order stands for screen order, and P0202 is
 * driven as a form through its handlers via TestSupport.Invoke.
 */
extern alias ais1;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ais1::AxTeldaDex;
using ais1::System.Data.OleDb;
using ais1::SHARP.Advance.Win.Common;
using ais1::SHARP.Advance.Win.UserControls;
using ais1::SHARP.Advance.Win.UserInterface;
using Xunit;

namespace ais1.Tests
{
    /// <summary>The page design screens (P0201, S0201 with P0202, S0203 with P0203, S0204, S0205 with P0204 and P0205, S0206)
    /// through their Logic and data access.</summary>
    public class PageDesignTests
    {
        public PageDesignTests()
        {
            // xUnit builds a new instance per test, so the reset and seed rows run before each
            // fact.
            TestSupport.ResetDatabase();
            AdvanceProperties.SiteFolderName = "sample";
            // pages of kinds 4 to 7 with the rows the main window adds for them, and three items
            Sql("INSERT INTO DT_PAGE (SITE_ID, PAGE_ID, PAGE_NAME, PAGE_KIND, TREE_ADDR) VALUES (1, 4, '申し込み', 4, '002000000'), "
                + "(1, 5, 'リンク', 5, '003000000'), (1, 6, '商品販売', 6, '004000000'), (1, 7, '商品問い合わせ', 7, '005000000')");
            // The kind rows give only their key columns and a few values, so every other column
            // starts as NULL or the table default.
            Sql("INSERT INTO DT_PAGE_INQUIRY (SITE_ID, PAGE_ID, BKCOLOR) VALUES (1, 4, '#FFFFFF')");
            Sql("INSERT INTO DT_PAGE_OUTSIDE_LINK VALUES (1, 5, '', 0)");
            Sql("INSERT INTO DT_PAGE_ITEM_SALE (SITE_ID, PAGE_ID, COM_NUM_PAGE, CMD_ITEM_FRM_THICK) VALUES (1, 6, 10, 1)");
            Sql("INSERT INTO DT_PAGE_ITEM_SALE_VIEW VALUES (1, 6, 0, 0, 0, 0, 0, 0, 0, 0)");
            Sql("INSERT INTO DT_PAGE_ITEM_INQUIRY (SITE_ID, PAGE_ID, COM_NUM_PAGE, CMD_ITEM_FRM_THICK) VALUES (1, 7, 10, 1)");
            // Item ids are strings '2', '9' and '10', so their text order differs from their
            // numeric order, which the range search relies on. Item 2 has an empty thumbnail, 9
            // has both images, and 10 has neither.
            Sql("INSERT INTO DT_ITEM (SITE_ID, CMD_BASIC_ID, CMD_INSERT_DAY, CMD_CATEGORY_ID, PRODUCT_GRP_ID, NAME_ARTICLES, EXPLANATION, CMD_KEYWORD, "
                + "CMD_IMAGE_URI_MAIN, CMD_IMAGE_URI_NAIL) VALUES "
                + "(1, '2', '2024/01/02 00:00:00', 1, 1, 'みかん', '愛媛', 'fruit orange', 'img/m.jpg', ''), "
                + "(1, '9', '2024/01/03 00:00:00', 1, 1, 'りんご', '青森', 'fruit red', 'img/r.jpg', 'img/r_s.jpg'), "
                + "(1, '10', '2024/01/04 00:00:00', 2, 2, 'はさみ', '文房具', 'tool red', NULL, NULL)");
        }

        [Fact]
        public void P0201RenamesTheCategoryOrPage()
        {
            AdvanceProperties.PageId = "3";
            // Only page 3 is renamed; category 2 must keep its name.
            Save("P0201", dac => new P0201Logic().SetPageName("会社案内", dac));
            Assert.Equal("会社案内", Scalar("SELECT PAGE_NAME FROM DT_PAGE WHERE SITE_ID = 1 AND PAGE_ID = 3"));
            Assert.Equal("カテゴリ", Scalar("SELECT PAGE_NAME FROM DT_PAGE WHERE SITE_ID = 1 AND PAGE_ID = 2"));
        }

        [Fact]
        public void S0201SavesThePageSettingsAndItsPartsInScreenOrder()
        {
            AdvanceProperties.PageId = "3";
            DataTable setUp = S0201Logic.GetSetUpTabDataTable();
            // Set-up columns: background colour, background image, page count, next-page text,
            // last-page text. The empty strings read back as DBNull below.
            setUp.Rows.Add("#112233", "", 5, "次のページ", "");
            DataTable layout = S0201Logic.GetLayoutTabDataTable();
            // Layout columns: part id, name, stock flag, position, document. Part 8 is at position
            // 1 and part 7 at position 2.
            layout.Rows.Add(8, "お知らせ", 0, 1, "<p>news</p>");
            layout.Rows.Add(7, "挨拶", 0, 2, "<p>hello</p>");
            // Both saves share one transaction and one Schedule call.
            Save("S0201", dac => { S0201Logic.SaveSetUpTabData(setUp, dac); S0201Logic.SaveLayoutTabData(layout, dac); });

            DataRow page = S0201Logic.GetFreePageData().Rows[0];
            Assert.Equal("#112233", page["BKCOLOR"]);
            Assert.Equal(DBNull.Value, page["BKGRND_IMG_PATH"]);
            Assert.Equal(5, AdvanceUtil.ConvInt(page["DIS_NUM_PAGE"]));
            Assert.Equal("次のページ", page["PAGE_TURNING_NEXT"]);
            Assert.Equal(DBNull.Value, page["PAGE_TURNING_LAST"]);
            DataTable parts = S0201Logic.GetPartsData();
            // Parts read back in position order, 8 before 7, not in id order.
            Assert.Equal(new[] { "お知らせ", "挨拶" }, parts.Rows.Cast<DataRow>().Select(r => (string)r["PARTS_NAME"]));
            Assert.Equal("<p>hello</p>", parts.Rows[1]["PART_DOC"]);
            // The page's layout pattern row exists with its menu flag filled in.
            Assert.True(S0201Logic.GetLayoutPatternData().Rows[0]["L_MENU1_DISP_KBN"] != DBNull.Value);
        }

        [Fact]
        public void SavingAPageReplacesOnlyItsOwnPartsAndNewPartsAreNumberedAfterEveryPartOfTheSite()
        {
            // a part in the stock (no page) and one on the top page
            Sql("INSERT INTO DT_PARTS VALUES (1, 5, NULL, 'ストック', 1, 0, 'stock'), (1, 6, 1, 'トップ', 0, 1, 'top')");
            AdvanceProperties.PageId = "3";
            // The maximum spans the whole site, stock and other pages included, so it is 6 even
            // though page 3 has no parts.
            Assert.Equal(6, S0201Logic.GetMaxPartsId());

            // a part taken from the stock keeps its id; a new or copied part (no id) gets the next one (S0201.SaveData)
            DataTable layout = S0201Logic.GetLayoutTabDataTable();
            // A new part gets 6 + 1 = 7.
            layout.Rows.Add(S0201Logic.GetMaxPartsId() + 1, "新しいパーツ", 0, 1, "");
            // Stock part 5 is placed on page 3 under its own id.
            layout.Rows.Add(5, "ストック", 0, 2, "stock");
            Save("S0201", dac => S0201Logic.SaveLayoutTabData(layout, dac));
            // Read back in screen position order: 7, then 5.
            Assert.Equal(new[] { 7, 5 }, S0201Logic.GetPartsData().Rows.Cast<DataRow>().Select(r => AdvanceUtil.ConvInt(r["PARTS_ID"])));

            // emptying the page leaves the stock and the other pages alone
            Save("S0201", dac => S0201Logic.SaveLayoutTabData(S0201Logic.GetLayoutTabDataTable(), dac));
            Assert.Empty(S0201Logic.GetPartsData().Rows);
            // A count of 2 means the stock row of part 5 and the top page's part 6 both survive,
            // although part 5 was also placed on page 3.
            Assert.Equal(2, AdvanceUtil.ConvInt(Scalar("SELECT COUNT(*) FROM DT_PARTS WHERE SITE_ID = 1 AND (PAGE_ID IS NULL OR PAGE_ID = 1)")));
        }

        [Fact]
        public void P0202HandsThePartBackWithItsImagesRelativeToTheSite()
        {
            // IsNewEntry false selects the edit path, which loads the name and document from
            // AdvanceProperties.
            AdvanceProperties.IsNewEntry = false;
            AdvanceProperties.PartsName = "写真";
            AdvanceProperties.PartsDoc = "<p><img src=\"img/photo.jpg\"></p>";
            using (P0202 form = new P0202())
            {
                TestSupport.Invoke(form, "P0202_Load");
                // The editor is a private field, reached by reflection.
                AxBrilevexWeCtl editor = (AxBrilevexWeCtl)typeof(P0202).GetField("as6PartsDoc", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // On load the relative img src is made absolute under SitePath plus "local/"; on
                // save it is turned back, as the last assert checks.
                Assert.Contains(AdvanceProperties.SitePath + "local/img/photo.jpg", editor.Value);
                TestSupport.Invoke(form, "btnSave_Click");
                // DialogResult OK is what tells the caller to read the properties back.
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal("写真", AdvanceProperties.PartsName);
            Assert.Equal("<p><img src=\"img/photo.jpg\"></p>", AdvanceProperties.PartsDoc);
        }

        [Fact]
        public void S0203SavesTheInquiryPageAndItsItemsNumberingNewItemsAfterTheStock()
        {
            // A stocked inquiry item with id 4 and no page, so new items must be numbered after
            // it.
            Sql("INSERT INTO DT_PARTS_INQUIRY (SITE_ID, PARTS_ID, PAGE_ID, PARTS_STOCK_DISP, ITEM_NAME, INPUT_TYPE, OPENING_FLG) VALUES (1, 4, NULL, 1, 'ストック', 'T', 1)");
            AdvanceProperties.PageId = "4";
            P0203PartsInquiry name = new P0203PartsInquiry();
            name.ItemName = "お名前";
            name.InputType = "T";
            name.NumChar = 40;
            name.IndispensableFlg = true;
            // Copy returns a separate object, so changing color leaves name's 40 characters and
            // required flag untouched.
            P0203PartsInquiry color = P0203.Copy(name);
            color.ItemName = "色";
            color.InputType = "R";
            // Choices are separated by CRLF, and the same text reads back.
            color.Choices = "赤\r\n青";
            color.IndispensableFlg = false;
            Save("S0203", dac =>
            {
                // Positional values: background colour, background image, receiving mail, subject,
                // header, footer. The empty strings read back as DBNull.
                S0203Logic.SavePageInquiryData(new[] { "#EEEEEE", "", "shop@example.com", "お申し込み", "ヘッダ\r\n本文", "" }, dac);
                // List order is screen order, so color comes first.
                S0203Logic.SavePartsInquiryData(new List<P0203PartsInquiry> { color, name }, dac);
            });

            DataRow page = S0203Logic.GetPageInquiryData().Rows[0];
            Assert.Equal(new object[] { "#EEEEEE", DBNull.Value, "shop@example.com", "お申し込み", "ヘッダ\r\n本文", DBNull.Value }, page.ItemArray);
            List<P0203PartsInquiry> items = S0203Logic.GetPartsInquiryData();
            Assert.Equal(new[] { "色", "お名前" }, items.Select(p => p.ItemName));
            // New items are numbered after stock item 4, in list order: color gets 5 and name gets
            // 6.
            Assert.Equal(new[] { 5, 6 }, items.Select(p => p.PartsId));
            Assert.Equal("赤\r\n青", items[0].Choices);
            Assert.True(items[1].IndispensableFlg);
            Assert.Equal(40, items[1].NumChar);
            // NumberLines was never set on name and reads back as -1.
            Assert.Equal(-1, items[1].NumberLines);
            // The stock item is left alone by the page's save.
            Assert.Equal(1, AdvanceUtil.ConvInt(Scalar("SELECT COUNT(*) FROM DT_PARTS_INQUIRY WHERE SITE_ID = 1 AND PAGE_ID IS NULL")));
        }

        [Fact]
        public void S0204SavesTheLinkOfTheLinkPage()
        {
            AdvanceProperties.PageId = "5";
            DataTable table = S0204Logic.GetOutSideLinkDataTable();
            table.Rows.Add("http://example.com/", true);
            Save("S0204", dac => S0204Logic.SaveOutSideLinkData(table, dac));
            DataRow saved = S0204Logic.GetOutSideLinkData().Rows[0];
            Assert.Equal("http://example.com/", saved["LINK_AHEAD"]);
            // WINDOW_OPR is stored as a flag and read back with Convert.ToBoolean.
            Assert.True(Convert.ToBoolean(saved["WINDOW_OPR"]));
        }

        [Fact]
        public void S0205SavesTheItemsInScreenOrderTheSettingsAndP0205TheShownOptionalItems()
        {
            AdvanceProperties.PageId = "6";
            S0205Logic logic = new S0205Logic();
            S0205PageItemSale sale = new S0205PageItemSale();
            sale.PageBgColor = "#FFFFFF";
            sale.PageBackgroundFile = "img/back.jpg";
            sale.ComNumPage = 20;
            sale.CmdItemFrmThick = 3;
            sale.CmdItemFrmClr = "#FF0000";
            // The two empty colours are stored as NULL (checked below) yet read back through the
            // object as "".
            sale.BkcolorBrandName = "";
            sale.BkcolorCmdItemFrm = "";
            sale.PageTurningNext = "次へ";
            sale.PageTurningLast = "前へ";
            Save("S0205", dac =>
            {
                // Cards are saved in panel order, 9 then 2, and read back in that order.
                logic.SetPartsItemInfo(ItemList("9", "2").Controls, dac);
                logic.SetPageItemSaleInfo(sale, dac);
                // Eight show flags for the optional items. The first argument picks the flag set,
                // and the same false is passed to GetItemView below.
                new P0205Logic().SetItemView(false, new[] { true, false, true, false, false, false, false, false }, dac);
            });

            Assert.Equal(new[] { "9", "2" }, logic.GetPartsItemInfo().Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["CMD_BASIC_ID"]));
            S0205PageItemSale saved = logic.GetPageItemSaleInfo();
            Assert.Equal(new object[] { "#FFFFFF", "img/back.jpg", 20, 3, "#FF0000", "", "", "次へ", "前へ" },
                new object[] { saved.PageBgColor, saved.PageBackgroundFile, saved.ComNumPage, saved.CmdItemFrmThick, saved.CmdItemFrmClr,
                    saved.BkcolorBrandName, saved.BkcolorCmdItemFrm, saved.PageTurningNext, saved.PageTurningLast });
            Assert.Equal(DBNull.Value, Scalar("SELECT BKCOLOR_BRAND_NAME FROM DT_PAGE_ITEM_SALE WHERE PAGE_ID = 6"));
            Assert.Equal(new[] { true, false, true, false, false, false, false, false }, new P0205Logic().GetItemView(false));
            // Free items come back numbered 1 to 8.
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8 }, new P0205Logic().GetItemFree().Select(i => i.ArbitraryItemId));
            Assert.True(logic.GetLayoutPattern().FttaDispKbn);
        }

        [Fact]
        public void P0205SavedOnItsOwnFlagsThePageJob()
        {
            AdvanceProperties.PageId = "6";
            // Clearing every job flag first means only the jobs this save schedules show as
            // flagged.
            Sql("UPDATE DT_UNITING_JOB_SCHEDULE SET EXEC_FLG = 0");
            // An all-false array of ITEM_COUNT flags; only the scheduling result matters here.
            Save("P0205", dac => new P0205Logic().SetItemView(false, new bool[P0205Logic.ITEM_COUNT], dac));
            // Saving under P0205 on its own flags exactly jobs 1, 101 and 201.
            Assert.Equal("1,101,201", Scalar("SELECT GROUP_CONCAT(JOB_ID) FROM DT_UNITING_JOB_SCHEDULE WHERE EXEC_FLG = 1"));
        }

        [Fact]
        public void TheItemPagesListOnlyItemsStillInTheMasterAndAPageWithoutSettingsGetsNone()
        {
            AdvanceProperties.PageId = "6";
            S0205Logic logic = new S0205Logic();
            Save("S0205", dac => logic.SetPartsItemInfo(ItemList("2", "9", "10").Controls, dac));
            // Item 9 is removed from the master after it was put on the page.
            Sql("DELETE FROM DT_ITEM WHERE CMD_BASIC_ID = '9'");
            // The page's list is read together with the master, so 9 drops out and 2 and 10 keep
            // their order.
            Assert.Equal(new[] { "2", "10" }, logic.GetPartsItemInfo().Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["CMD_BASIC_ID"]));

            // the thumbnail is shown where there is one, else the main image
            S0205PartsItem item = new S0205PartsItem();
            // Item 2's thumbnail is an empty string, so the main image img/m.jpg is used instead.
            item.SetData(logic.GetPartsItemInfo().Tables[0].Rows[0]);
            Assert.Equal("img/m.jpg", item.CmdImage);

            AdvanceProperties.PageId = "3";
            // Page 3 has no item-sale row, so the getter returns null and the update reports
            // false.
            Assert.Null(logic.GetPageItemSaleInfo());
            Assert.False(new S0205DataAccess().UpdatePageItemSaleInfo(new AdvanceDataAcccessUtil(), 1, 3, new S0205PageItemSale()));
            // Without settings, every flag reads as false.
            Assert.Equal(new bool[8], new P0205Logic().GetItemView(true));
        }

        [Fact]
        public void S0206SavesTheItemsAndTheInquiryMailSettings()
        {
            AdvanceProperties.PageId = "7";
            S0206Logic logic = new S0206Logic();
            S0206PageItemInquiry inquiry = new S0206PageItemInquiry();
            inquiry.PageBgColor = "#FFFFFF";
            inquiry.ComNumPage = 5;
            // Zero thickness and empty colours are saved as given, and only the fields checked
            // below are read back.
            inquiry.CmdItemFrmThick = 0;
            inquiry.CmdItemFrmClr = "";
            inquiry.BkcolorBrandName = "#000000";
            inquiry.BkcolorCmdItemFrm = "";
            inquiry.RecieveMail = "shop@example.com";
            inquiry.MailSubject = "お問い合わせ";
            inquiry.MailHeader = "ありがとうございます。\r\n";
            inquiry.MailFooter = "";
            inquiry.Comment1 = "備考";
            Save("S0206", dac =>
            {
                logic.SetPartsItemInfo(ItemList("10").Controls, dac);
                logic.SetPageItemSaleInfo(inquiry, dac);
            });

            Assert.Equal("10", logic.GetPartsItemInfo().Tables[0].Rows[0]["CMD_BASIC_ID"]);
            S0206PageItemInquiry saved = logic.GetPageItemSaleInfo();
            Assert.Equal(5, saved.ComNumPage);
            Assert.Equal("#000000", saved.BkcolorBrandName);
            Assert.Equal("shop@example.com", saved.RecieveMail);
            Assert.Equal("ありがとうございます。\r\n", saved.MailHeader);
            Assert.Equal("備考", saved.Comment1);
        }

        [Fact]
        public void P0204ExtractsItemsByKeywordsAndNumericIdRangeWithTheColumnsTheItemPagesRead()
        {
            // The condition table comes with one row, and each search below fills only the columns
            // it tests.
            DataTable condition = P0004Logic.GetConditionDataTable();
            // "red" appears in the keywords of 9 and 10; the expected order puts 10 first.
            condition.Rows[0]["CONDITION_AND"] = "red";
            Assert.Equal(new[] { "10", "9" }, Ids(P0004Logic.Search(condition, P0004.SERACH_MODE.ITEM_SALE)));

            condition.Rows[0]["CONDITION_AND"] = "fruit";
            // "fruit" matches 2 and 9, and the NOT word "orange" drops 2.
            condition.Rows[0]["CONDITION_NOT"] = "orange";
            Assert.Equal(new[] { "9" }, Ids(P0004Logic.Search(condition, P0004.SERACH_MODE.ITEM_SALE)));

            // ids compare as numbers: 9 and 10 are within 3..10, 2 is not
            condition = P0004Logic.GetConditionDataTable();
            // The two words are separated by a full-width space: "orange" matches 2 and "tool"
            // matches 10.
            condition.Rows[0]["CONDITION_OR"] = "orange　tool";
            Assert.Equal(new[] { "10", "2" }, Ids(P0004Logic.Search(condition, P0004.SERACH_MODE.ITEM_INQUIRY)));
            condition.Rows[0]["CONDITION_OR"] = DBNull.Value;
            condition.Rows[0]["ID_FROM"] = "3";
            // Compared as text, "10" would sort before "3" and fall outside the range. Compared as
            // numbers, 9 and 10 are within 3..10 and 2 is not.
            condition.Rows[0]["ID_TO"] = "10";
            DataTable result = P0004Logic.Search(condition, P0004.SERACH_MODE.ITEM_SALE);
            Assert.Equal(new[] { "10", "9" }, Ids(result));

            S0205PartsItem item = new S0205PartsItem();
            // Rows[1] is item 9, which has a thumbnail, so CmdImage is the thumbnail rather than
            // the main image.
            item.SetData(result.Rows[1]);
            Assert.Equal(new[] { "9", "りんご", "img/r_s.jpg", "青森" }, new[] { item.CmdBasicId, item.NameArticles, item.CmdImage, item.CmdExplanation });
        }

        private static string[] Ids(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(r => (string)r["CMD_BASIC_ID"]).ToArray();
        }

        /// <summary>The item cards of an item page's list, in screen order.</summary>
        private static Panel ItemList(params string[] ids)
        {
            Panel list = new Panel();
            foreach (string id in ids)
            {
                // Each card has only ItemBasicId set, which is all the item saves need from it.
                ItemParts parts = new ItemParts();
                parts.ItemBasicId = id;
                list.Controls.Add(parts);
            }
            return list;
        }


        private static void Save(string dispId, Action<AdvanceDataAcccessUtil> update)
        {
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            // No Commit follows, so every test that reads back through a new util relies on
            // Schedule ending this transaction.
            dac.BeginTrans();
            update(dac);
            // The screen id passed here decides which jobs are flagged, as the P0205 test checks.
            new JobSchedule().Schedule(dispId, dac);
        }

        private static void Sql(string sql)
        {
            // Runs on a fresh util outside any transaction, so seed rows are in place before a
            // test starts.
            new AdvanceDataAcccessUtil().Update(new OleDbCommand(sql));
        }

        private static object Scalar(string sql)
        {
            // Returns the first column of the first row as an object, which is DBNull for a NULL
            // column.
            return new AdvanceDataAcccessUtil().GetScalar(new OleDbCommand(sql));
        }
    }
}
