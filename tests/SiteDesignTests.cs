/*
 * Drives the site design screens against a freshly built database: each test calls a screen's
 * Logic or data-access class, or shows the dialog and sets its private controls by reflection,
 * then reads the saved rows back through the same Logic classes or through plain SQL. Saves go
 * through Save, where the update and the job schedule share one transaction, and dialog saves go
 * through SaveForm, which runs the save handler and collects the message boxes it shows. A test
 * can therefore require exactly one message: one that names the refused field, or one containing
 * 保存 on success. Some calls are given no module or pattern id, so the tests set
 * AdvanceProperties.ModuleId or PatternId before making them.
 */
extern alias ais1;
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ais1::AxTeldaDex;
using ais1::System.Data.OleDb;
using ais1::SHARP.Advance.Win.Common;
using ais1::SHARP.Advance.Win.UserInterface;
using ais1::SHARP.Advance.Win.UserControls;
using ais1::Infragistics.Win.UltraWinEditors;
using ais1::Infragistics.Win.UltraWinTabControl;
using Xunit;

namespace ais1.Tests
{
    /// <summary>The site design screens (S0101, S0103, S0104 and the P01xx dialogs) through their Logic and data access.</summary>
    public class SiteDesignTests
    {
        /// <summary>
        /// xunit builds a new instance for each test, so every test starts from a rebuilt database
        /// with the ready site selected.
        /// </summary>
        public SiteDesignTests()
        {
            TestSupport.ResetDatabase();
        }

        [Fact]
        public void S0101SavesTheLayoutSettingsWithBlanksAsNull()
        {
            DataTable table = S0101Logic.GetSetUpTabDataTable();
            // Only some columns are set. The rest stay DBNull in the new row, and EDIT_BKCOLOR is
            // given an empty string so the test can check how a blank is stored.
            DataRow row = table.NewRow();
            // The id is written as the string "1" and read back through ConvInt, so the assertion
            // does not depend on the column's stored type.
            row["LAYOUT_PATTERN_ID"] = "1";
            row["WHOLE_DISP_POSI"] = "C";
            row["PAGE_BLANK_LEFT"] = 10;
            row["WHOLE_WIDTH_VALUE"] = 800;
            row["WHOLE_WIDTH_UNIT"] = "X";
            row["BKCOLOR"] = "#FFEEDD";
            row["EDIT_BKCOLOR"] = "";
            row["LINK_CHAR_UNDER_LINE"] = "N";
            table.Rows.Add(row);
            Save("S0101", dac => S0101Logic.SaveSetUpTabData(table, dac));

            DataRow saved = S0101Logic.GetSetUpTabData().Rows[0];
            Assert.Equal(1, AdvanceUtil.ConvInt(saved["LAYOUT_PATTERN_ID"]));
            Assert.Equal("C", saved["WHOLE_DISP_POSI"]);
            Assert.Equal(10, AdvanceUtil.ConvInt(saved["PAGE_BLANK_LEFT"]));
            Assert.Equal(800, AdvanceUtil.ConvInt(saved["WHOLE_WIDTH_VALUE"]));
            Assert.Equal("#FFEEDD", saved["BKCOLOR"]);
            Assert.Equal("N", saved["LINK_CHAR_UNDER_LINE"]);
            // PAGE_BLANK_TOP and CHAR_COLOR were never set, and EDIT_BKCOLOR was saved as an empty
            // string; all three read back as DBNull.
            Assert.Equal(DBNull.Value, saved["PAGE_BLANK_TOP"]);
            Assert.Equal(DBNull.Value, saved["EDIT_BKCOLOR"]);
            Assert.Equal(DBNull.Value, saved["CHAR_COLOR"]);
        }

        [Fact]
        public void TheChosenPatternIsStoredForTheSiteAndDecidesTheAreasS0104Shows()
        {
            // The shipped database offers 48 layout patterns.
            Assert.Equal(48, S0101Logic.GetLayoutTabData().Rows.Count);
            // UpdatePatternId takes no argument, so the chosen id is placed in the static
            // AdvanceProperties.PatternId before the call.
            AdvanceProperties.PatternId = "26";
            S0101Logic.UpdatePatternId();

            Assert.Equal(26, AdvanceUtil.ConvInt(S0101Logic.GetSetUpTabData().Rows[0]["LAYOUT_PATTERN_ID"]));
            // GetLayoutPattern is given no id. It reads the pattern now stored for the site, so
            // this checks the flags of pattern 26: header hidden, horizontal menu, main image and
            // both vertical menus shown, and horizontal menu position "2".
            S0104LayoutPattern pattern = new S0104Logic().GetLayoutPattern();
            Assert.False(pattern.HeaderDispKbn);
            Assert.True(pattern.HMenuAreaDispKbn && pattern.MainImageDispKbn && pattern.LMenu1DispKbn && pattern.LMenu2DispKbn);
            Assert.Equal("2", pattern.HMenuPosiKbn);
        }

        [Fact]
        public void P0102ChoosesThePatternByTheDisplayFlagsThenByTheMenuPosition()
        {
            P0102Logic logic = new P0102Logic();
            LayoutPatternData flags = new LayoutPatternData();
            // With the header flag off, only the menu position separates the next two rows:
            // position "2" gives pattern 26 and position "1" gives 25.
            flags.HeaderDispKbnToInt = 0;
            flags.HMenuPosiKbn = "2";
            Assert.Equal(26, logic.GetPatternId(flags));
            flags.HMenuPosiKbn = "1";
            Assert.Equal(25, logic.GetPatternId(flags));

            // with the horizontal menu hidden one row matches, whatever the position; only 1 counts as shown
            flags.HMenuDispKbnToInt = 2;
            // This is added to the flags already set: header off, horizontal menu at 2, vertical
            // menu 2 at 0.
            flags.LMenu2DispKbnToInt = 0;
            flags.HMenuPosiKbn = "2";
            Assert.Equal(42, logic.GetPatternId(flags));

            // several rows and no position chosen: the lookup fails (the dialog then keeps the old pattern)
            flags.HMenuDispKbnToInt = 1;
            // The horizontal menu is shown again with no position chosen, so the lookup fails with
            // AdvanceException rather than returning an id.
            flags.HMenuPosiKbn = "";
            Assert.Throws<AdvanceException>(() => logic.GetPatternId(flags));
        }

        [Fact]
        public void S0103SavesTheStyleSheet()
        {
            // The style sheet text is stored as given and read back from STYLE_SHEET of the first
            // row.
            Save("S0103", dac => S0103Logic.SaveStyleSheetData("p { color: red; }", dac));
            Assert.Equal("p { color: red; }", S0103Logic.GetStyleSheetData().Rows[0]["STYLE_SHEET"]);
        }

        [Fact]
        public void S0104ListsTheSideModulesBySideAndOrderAndLeavesTheStockOut()
        {
            P0111Logic free = new P0111Logic();
            int[] ids = new int[4];
            for (int i = 0; i < ids.Length; i++)
            {
                DtModuleFreeData module = new DtModuleFreeData();
                // Each GetModuleId call comes before the Insert of its module, so every call sees
                // the previous insert and the ids run on: 101, 102, 103, 104.
                module.ModuleId = ids[i] = free.GetModuleId(1);
                module.ModuleName = "M" + i;
                module.Html = "<p>" + i + "</p>";
                // The lambda captures this iteration's module, which is declared inside the loop,
                // so each save inserts its own module.
                Save("P0111", dac => free.Insert(module, dac));
            }
            Assert.Equal(new[] { 101, 102, 103, 104 }, ids);

            S0104Logic logic = new S0104Logic();
            Save("S0104", dac =>
            {
                // SetModuleInfo takes the id, the order within the side and the side. It returns
                // true for the three ids that exist and false for 999, which does not exist.
                // Module 104 is never placed.
                Assert.True(logic.SetModuleInfo("103", 0, "R", dac));
                Assert.True(logic.SetModuleInfo("101", 1, "R", dac));
                Assert.True(logic.SetModuleInfo("102", 0, "L", dac));
                Assert.False(logic.SetModuleInfo("999", 0, "L", dac));
            });

            DataTable modules = logic.GetModuleInfo().Tables[0];
            // Placed modules are listed by side and then by order: 102 on L first, then on R 103
            // (order 0) before 101 (order 1). Module 104 stays in the stock and is not listed.
            Assert.Equal(new[] { "102 L", "103 R", "101 R" },
                modules.Rows.Cast<DataRow>().Select(r => r["MODULE_ID"] + " " + r["SIDE_KBN"]));
            // After these moves the test expects the highest MODULE_STOCK_DISP in DT_MODULE to be
            // 9.
            Assert.Equal(9, AdvanceUtil.ConvInt(Scalar("SELECT MAX(MODULE_STOCK_DISP) FROM DT_MODULE")));
        }

        [Fact]
        public void P0104OffersThePublishedPagesAfterTheNoLinkEntryAndSavesTheLinks()
        {
            ArrayList pages = new DtLayoutWMenuDataAccess().GetPageInfo(1);
            // The page list starts with -999, the no-link entry, followed by the published pages 0
            // and 3.
            Assert.Equal(new[] { -999, 0, 3 }, pages.Cast<DtPageData>().Select(p => p.Id));

            P0104Logic logic = new P0104Logic();
            ComboBox combo = new ComboBox();
            // A combo box that is not on a form has no BindingContext, and its data source binds
            // only once it has one.
            combo.BindingContext = new BindingContext();
            // Page id 3 is selected, and its display text in the sample site is "ページ".
            logic.SetPageLinkData(combo, 3);
            Assert.Equal("ページ", combo.GetItemText(combo.SelectedItem));

            DtLayoutWMenuData data = new DtLayoutWMenuData();
            data.BkColor = "#112233";
            data.PageLinkAhead1 = 3;
            Save("P0104", dac => logic.Update(data, dac));
            DtLayoutWMenuData saved = logic.GetLayoutWMenuData(1);
            Assert.Equal("#112233", saved.BkColor);
            Assert.Equal(3, saved.PageLinkAhead1);
            // PageLinkAhead2 was never set on data, yet it reads back as -999, the no-link id.
            Assert.Equal(-999, saved.PageLinkAhead2);
        }

        [Fact]
        public void P0105SavesTheMainImageAndTheFreeModeClearsIt()
        {
            P0105Logic logic = new P0105Logic();
            DtLayoutMainData data = new DtLayoutMainData();
            data.ImageSetting = "img/main.png";
            data.LinkAhead = "http://example.com/";
            data.WindowOpr = true;
            Save("P0105", dac => logic.Update(data, dac));
            DtLayoutMainData saved = logic.GetLayoutMainData(1);
            Assert.Equal("img/main.png", saved.ImageSetting);
            // After the first save the row reads back as configured (IsConfig), with the
            // new-window option kept.
            Assert.True(saved.WindowOpr && saved.IsConfig);

            // The same data object still carries img/main.png. An empty ImageSetting after this
            // save in mode "1" therefore shows that the free mode drops the image.
            data.SetMode = "1";
            data.FreeSetContent = "<p>free</p>";
            Save("P0105", dac => logic.Update(data, dac));
            saved = logic.GetLayoutMainData(1);
            Assert.Equal("1", saved.SetMode);
            Assert.Equal("<p>free</p>", saved.FreeSetContent);
            Assert.Equal("", saved.ImageSetting);
        }

        [Fact]
        public void P0106AndP0107EditEachItsOwnVerticalMenuAndRefuseAnEmptyModuleInterval()
        {
            // vertical menu 2's unset row saved as loaded stays unset
            DtLayoutHMenuData unset = new P0107Logic().GetLayoutHMenuData(1);
            // The row is saved exactly as loaded.
            Save("P0107", dac => new P0107Logic().Update(unset, dac));
            Assert.False(new P0107Logic().GetLayoutHMenuData(1).IsConfig);
            for (int i = 0; i < 2; i++)
            {
                // P0106 is held in a P0107 variable, so it derives from P0107. Field looks through
                // base types and finds the same control names on both dialogs.
                using (P0107 form = i == 0 ? new P0106() : new P0107())
                {
                    form.Show();
                    UltraNumericEditor interval = TestSupport.Field<UltraNumericEditor>(form, "uneModule");
                    // The sample site's vertical menus have no interval or width yet: both show empty.
                    Assert.Equal(DBNull.Value, interval.Value);
                    Assert.Equal(DBNull.Value, TestSupport.Field<WidthBox>(form, "wdbMenu").WidthValue);
                    // The interval is cleared explicitly, so the save is refused with a single
                    // message naming the module interval.
                    interval.Value = DBNull.Value;
                    Assert.Contains("モジュールの間隔", Assert.Single(SaveForm(form)));
                    // The first pass (P0106) gets interval 5 and alignment L. The second pass
                    // (P0107) gets 6 and R. The two rows can then be told apart below.
                    interval.Value = 5 + i;
                    TestSupport.Field<AlignBox>(form, "albDispAlign").AlignValue = i == 0 ? "L" : "R";
                    WidthBox width = TestSupport.Field<WidthBox>(form, "wdbMenu");
                    width.WidthValue = 180;
                    width.WidthUnit = "X";
                    Assert.Contains("保存", Assert.Single(SaveForm(form)));
                }
            }
            // Each dialog wrote its own row: menu 1 through P0106Logic and menu 2 through
            // P0107Logic.
            DtLayoutHMenuData menu1 = new P0106Logic().GetLayoutHMenuData(1);
            DtLayoutHMenuData menu2 = new P0107Logic().GetLayoutHMenuData(1);
            Assert.Equal("L 5 180 X", menu1.DispPosition + " " + menu1.ModuleInterval + " " + menu1.MenuWidth + " " + menu1.MenuWidthUnit);
            Assert.Equal("R 6 180 X", menu2.DispPosition + " " + menu2.ModuleInterval + " " + menu2.MenuWidth + " " + menu2.MenuWidthUnit);
        }

        [Fact]
        public void P0103SavesTheHeaderOfTheShownTabAndRefusesAControlCharacterInTheLink()
        {
            using (P0103 form = new P0103())
            {
                form.Show();
                TextBox text = TestSupport.Field<TextBox>(form, "txtHeaderText");
                // The header text of the sample site is shown when the dialog opens.
                Assert.Equal("サンプルサイト", text.Text);
                text.Text = "見出し";
                TestSupport.Field<AlignBox>(form, "albTextPosition").AlignValue = "C";
                TestSupport.Field<UltraNumericEditor>(form, "uneHeight").Value = 90;
                TextBox link = TestSupport.Field<TextBox>(form, "txtLink");
                // A tab character in the link is refused with one message naming the URL (path)
                // field.
                link.Text = "a\tb";
                Assert.Contains("URL(パス)", Assert.Single(SaveForm(form)));
                // The refused save wrote nothing, so the stored header text is still the sample
                // one.
                Assert.Equal("サンプルサイト", new P0103Logic().GetLayoutHeaderData(1).HeaderText);
                link.Text = "index.html";
                Assert.Contains("保存", Assert.Single(SaveForm(form)));
            }
            DtLayoutHeaderData saved = new P0103Logic().GetLayoutHeaderData(1);
            // SetMode "0" is the text tab, and every value typed on that tab is stored.
            Assert.Equal("0 見出し C 90 index.html", saved.SetMode + " " + saved.HeaderText + " " + saved.TextPosition + " " + saved.HeaderHeight + " " + saved.LinkAhead);

            // the free tab saves the HTML alone, and the dialog opens on it again
            using (P0103 form = new P0103())
            {
                form.Show();
                UltraTabControl tabs = TestSupport.Field<UltraTabControl>(form, "utcConfig");
                // The tab change runs inside Messages with accept, so any confirmation box it
                // raises is answered with its first button instead of holding up the test.
                TestSupport.Messages(() => tabs.SelectedTab = tabs.Tabs[1], true);
                // The stub editor stores its HTML as plain text in Value.
                TestSupport.Field<AxBrilevexWeCtl>(form, "as6FreeConfig").Value = "<h1>site</h1>";
                Assert.Contains("保存", Assert.Single(SaveForm(form)));
            }
            saved = new P0103Logic().GetLayoutHeaderData(1);
            // HeaderText is appended with no separator, so the assertion also requires the header
            // text to read back empty once the free HTML is saved.
            Assert.Equal("1 <h1>site</h1>", saved.SetMode + " " + saved.FreeSetContetnt + saved.HeaderText);
            using (P0103 form = new P0103())
            {
                form.Show();
                // The stored SetMode "1" makes the reopened dialog start on the free tab, index 1.
                Assert.Equal(1, TestSupport.Field<UltraTabControl>(form, "utcConfig").SelectedTab.Index);
            }
        }

        [Fact]
        public void P0108SavesThePartsAreaAndRefusesAWidthWithoutItsUnit()
        {
            using (P0108 form = new P0108())
            {
                form.Show();
                TestSupport.Field<AlignBox>(form, "albDispAlign").AlignValue = "R";
                TestSupport.Field<UltraNumericEditor>(form, "uneModule").Value = 8;
                WidthBox width = TestSupport.Field<WidthBox>(form, "wdbParts");
                width.WidthValue = 500;
                // An empty unit with a width of 500 is refused with one message naming the parts
                // width.
                width.WidthUnit = "";
                Assert.Contains("パーツの幅", Assert.Single(SaveForm(form)));
                // The refused save stored nothing, so the parts row is still unconfigured.
                Assert.False(new P0108Logic().GetLayoutPartsData(1).IsConfig);
                width.WidthUnit = "X";
                Assert.Contains("保存", Assert.Single(SaveForm(form)));
            }
            DtLayoutPartsData saved = new P0108Logic().GetLayoutPartsData(1);
            Assert.Equal("R 8 500 X", saved.DispPosition + " " + saved.ModuleInterval + " " + saved.PartsWidth + " " + saved.PartsWidthUnit);
        }

        [Fact]
        public void P0109SavesTheFooterAndRefusesAColourOutOfRange()
        {
            using (P0109 form = new P0109())
            {
                form.Show();
                // The dialog opens with the sample site's footer text.
                Assert.Equal("Copyright サンプルサイト", TestSupport.Field<TextBox>(form, "txtFooterText").Text);
                TestSupport.Field<FontBox>(form, "ftbType").FontValue = "H";
                TestSupport.Field<AlignBox>(form, "albDispAlign").AlignValue = "C";
                ColorImageBox color = TestSupport.Field<ColorImageBox>(form, "cibForeColor");
                color.SelectedColor = "#333333";
                // The red box inside the colour control is overwritten with 300, which cannot be a
                // colour component. The save is refused with one message naming the text colour.
                TestSupport.Field<TextBox>(color, "txtRed").Text = "300";
                Assert.Contains("文字色", Assert.Single(SaveForm(form)));
                // Choosing the colour again writes valid components back, so this save succeeds.
                color.SelectedColor = "#333333";
                Assert.Contains("保存", Assert.Single(SaveForm(form)));
            }
            DtLayoutFooterData saved = new P0109Logic().GetLayoutFooterData(1);
            Assert.Equal("H C #333333", saved.FontKind + " " + saved.DispPosition + " " + saved.CahrColor);
            // The HTML length limit falls exactly between 65536 characters (accepted) and 65537
            // (refused).
            Assert.True(P0109Logic.IsLengthForHtml(new string('a', 65536)) && !P0109Logic.IsLengthForHtml(new string('a', 65537)));
        }

        [Fact]
        public void P0110ListsTheThemesAndGroupsTheColoursByThemeAndPattern()
        {
            P0110Logic logic = new P0110Logic();
            ListBox themes = new ListBox();
            // This is the same BindingContext need as the combo box above.
            themes.BindingContext = new BindingContext();
            logic.SetThemeListBox(themes);
            // The first theme, with value 0, is selected when the list is filled.
            Assert.Equal("スタンダード", themes.GetItemText(themes.SelectedItem));
            Assert.Equal(0, themes.SelectedValue);

            // GetColorSet holds one ArrayList of colour sets per theme, keyed by theme value.
            // Theme 0 has one set and theme 1 has six.
            Hashtable sets = logic.GetColorSet();
            Assert.Equal(themes.Items.Count, sets.Count);
            Assert.Single((ArrayList)sets[0]);
            ArrayList blue = (ArrayList)sets[1];
            Assert.Equal(6, blue.Count);
            ColorSetData second = (ColorSetData)blue[1];
            // ConvertRgb turns a stored colour value into "#RRGGBB" form, so the test can compare
            // text.
            Assert.Equal("#E0EEFF", S0101Logic.ConvertRgb(second.BackColor.ColorValue));
            Assert.Equal("#000040", S0101Logic.ConvertRgb(second.TextColor.ColorValue));
            Assert.Equal("#663399", S0101Logic.ConvertRgb(second.LinkVisitedColor.ColorValue));
        }

        [Fact]
        public void P0111AddsAFreeModuleToTheStockAndEditsIt()
        {
            // An empty ModuleId makes P0111 treat the module as new.
            AdvanceProperties.ModuleId = string.Empty;
            Assert.True(P0111Logic.IsNew());
            P0111Logic logic = new P0111Logic();
            DtModuleFreeData module = new DtModuleFreeData();
            module.ModuleId = logic.GetModuleId(1);
            module.ModuleName = "お知らせ";
            module.Html = "<p>news</p>";
            Save("P0111", dac => logic.Insert(module, dac));
            // A newly inserted free module is put in the stock, side "S", rather than on a side.
            Assert.Equal("S", Scalar("SELECT SIDE_KBN FROM DT_MODULE WHERE MODULE_ID = 101"));

            AdvanceProperties.ModuleId = "101";
            Assert.False(P0111Logic.IsNew());
            // edited carries no module id. The update and the SetHtml read below are steered only
            // by AdvanceProperties.ModuleId, which was set to 101 above.
            DtModuleFreeData edited = new DtModuleFreeData();
            edited.ModuleName = "ニュース";
            edited.Html = "<p>more news</p>";
            Save("P0111", dac => logic.Update(edited, dac));
            DtModuleFreeData saved = new DtModuleFreeData();
            // SetHtml fills both the editor and the data object. A fresh stub editor is enough
            // here because it only holds text.
            logic.SetHtml(new AxBrilevexWeCtl(), saved);
            Assert.Equal("ニュース <p>more news</p>", saved.ModuleName + " " + saved.Html);
        }

        [Fact]
        public void P0112AndP0113SaveTheirModulesAndRefuseAColourOutOfRange()
        {
            // the shipped item list module is 3, the category link module 2
            string[] ids = { "3", "2" };
            for (int i = 0; i < 2; i++)
            {
                AdvanceProperties.ModuleId = ids[i];
                // P0113 is held in a P0112 variable, so it derives from P0112 and shares its
                // control names.
                using (P0112 form = i == 0 ? new P0112() : new P0113())
                {
                    form.Show();
                    TestSupport.Field<FontBox>(form, "ftbType").FontValue = "A";
                    ColorImageBox color = TestSupport.Field<ColorImageBox>(form, "cibBackColor");
                    // With only a red value of 1 typed in, the save is refused with one message
                    // naming the background colour.
                    TestSupport.Field<TextBox>(color, "txtRed").Text = "1";
                    Assert.Contains("背景色", Assert.Single(SaveForm(form)));
                    color.SelectedColor = i == 0 ? "#101010" : "#202020";
                    Assert.Contains("保存", Assert.Single(SaveForm(form)));
                }
            }
            // The reads take their module from AdvanceProperties.ModuleId, so it is set again
            // before each one.
            AdvanceProperties.ModuleId = "3";
            DtModuleItemListData list = new P0112Logic().GetModuleData(new DtModuleItemListData());
            AdvanceProperties.ModuleId = "2";
            DtModuleCategoryLinkData link = new P0113Logic().GetModuleData(new DtModuleCategoryLinkData());
            Assert.Equal("A #101010 A #202020", list.FontKind + " " + list.BackColor + " " + link.FontKind + " " + link.BackColor);
        }

        [Fact]
        public void EachModuleOpensTheDialogOfTheTableHoldingItsSettings()
        {
            S0104Logic logic = new S0104Logic();
            string[] kinds = new[] { "1", "2", "3", "5", "6" }.Select(id =>
            {
                // Each form is created only to learn its type and is disposed at once. Kind "D"
                // with ids 1, 2, 3, 5 and 6 gives the dialogs listed below.
                using (Form form = logic.CreateModuleSettingForm(id, "D"))
                {
                    return form.GetType().Name;
                }
            }).ToArray();
            Assert.Equal(new[] { "P0114", "P0113", "P0112", "P0117", "P0120" }, kinds);
            // A free module, id 101 with kind "F", opens the free module dialog.
            using (Form form = logic.CreateModuleSettingForm("101", "F"))
            {
                Assert.IsType<P0111>(form);
            }
            // Module 4 with kind "P" has no settings dialog, so null is returned.
            Assert.Null(logic.CreateModuleSettingForm("4", "P"));
        }

        [Fact]
        public void ACopiedModuleBecomesANewModuleOfItsKindWithItsSettingsAndS0104SavesIt()
        {
            P0111Logic free = new P0111Logic();
            DtModuleFreeData news = new DtModuleFreeData();
            news.ModuleId = free.GetModuleId(1);
            news.ModuleName = "お知らせ";
            news.Html = "<p>news</p>";
            Save("P0111", dac => free.Insert(news, dac));

            // as ObjectListBox's 追加 leaves them: the copy keeps the source's id in Data, its own id cleared
            SiteDesignModule profile = new SiteDesignModule();
            profile.Data = "5";
            SiteDesignModule freeCopy = new SiteDesignModule();
            freeCopy.Data = "101";
            SiteDesignModule placed = new SiteDesignModule();
            placed.Id = "6";
            // placed already has its own id, 6, and the test expects the copy step to keep it.
            placed.Data = "6";
            Save("S0104", dac =>
            {
                foreach (SiteDesignModule module in new[] { profile, freeCopy, placed })
                {
                    // CopyModuleData must run first: it gives profile and freeCopy their new ids,
                    // and SetModuleInfo then places them by module.Id.
                    M0001Logic.CopyModuleData(module, dac);
                    Assert.True(new S0104Logic().SetModuleInfo(module.Id, 0, "L", dac));
                }
            });
            // The profile copy gets id 7 and the free copy gets 102, the next free-module id after
            // 101. The module that was already placed keeps 6.
            Assert.Equal("7 102 6", profile.Id + " " + freeCopy.Id + " " + placed.Id);
            Assert.Equal("プロフィール D L", Scalar("SELECT MODULE_NAME || ' ' || MODULE_TYPE || ' ' || SIDE_KBN FROM DT_MODULE WHERE MODULE_ID = 7"));
            // The copy carries the source profile's comment into its own DT_MODULE_PROFILE row.
            Assert.Equal("サンプルサイトのプロフィールです。", Scalar("SELECT VIEW_COMMENT FROM DT_MODULE_PROFILE WHERE MODULE_ID = 7"));
            Assert.Equal("<p>news</p>", Scalar("SELECT HTML FROM DT_MODULE_FREE WHERE MODULE_ID = 102"));
            // The next free-module id is 103, because the copy used up 102.
            Assert.Equal(103, new P0111Logic().GetModuleId(1));
        }

        [Fact]
        public void P0114SavesThePageLinkModule()
        {
            AdvanceProperties.ModuleId = "8";
            // A bare row for module 8 in site 1 is inserted first. Both the save and the read pick
            // it through AdvanceProperties.ModuleId.
            Sql("INSERT INTO DT_MODULE_PAGE_LINK (SITE_ID, MODULE_ID) VALUES (1, 8)");
            DtModulePageLinkData data = new DtModulePageLinkData();
            data.DispSetting = "1";
            data.BackColor = "#EEEEEE";
            data.SecondIconSet = "img/arrow.gif";
            Save("P0114", dac => new P0114Logic().Update(data, dac));
            DtModulePageLinkData saved = new P0114Logic().GetModuleData(new DtModulePageLinkData());
            Assert.Equal("1 #EEEEEE img/arrow.gif", saved.DispSetting + " " + saved.BackColor + " " + saved.SecondIconSet);
        }

        [Fact]
        public void P0117SavesTheProfileModuleAndItsCompanyPage()
        {
            AdvanceProperties.ModuleId = "9";
            Sql("INSERT INTO DT_MODULE_PROFILE (SITE_ID, MODULE_ID) VALUES (1, 9)");
            // Page 3 is given PAGE_KIND 3 so that it appears in the company page list, after the
            // "設定しない" entry.
            Sql("UPDATE DT_PAGE SET PAGE_KIND = 3 WHERE PAGE_ID = 3");
            P0117Logic logic = new P0117Logic();
            ComboBox pages = new ComboBox();
            pages.BindingContext = new BindingContext();
            logic.CreateCompanyPageList(pages, 1);
            Assert.Equal(new[] { "設定しない", "ページ" }, pages.Items.Cast<object>().Select(pages.GetItemText));

            DtModuleProfileData data = new DtModuleProfileData();
            data.PageId = 3;
            data.ViewComment = "会社概要";
            Save("P0117", dac => logic.Update(data, dac));
            DtModuleProfileData saved = logic.GetModuleData(new DtModuleProfileData());
            Assert.Equal("3 会社概要", saved.PageId + " " + saved.ViewComment);

            // A PageId of int.MaxValue is stored as NULL.
            data.PageId = int.MaxValue;
            Save("P0117", dac => logic.Update(data, dac));
            // The query has no WHERE clause, so it reads the first row of DT_MODULE_PROFILE, and
            // the test expects that to be module 9's.
            Assert.Equal(DBNull.Value, Scalar("SELECT PAGE_ID FROM DT_MODULE_PROFILE"));
        }

        [Fact]
        public void P0120SavesTheSlideShowModule()
        {
            AdvanceProperties.ModuleId = "10";
            Sql("INSERT INTO DT_MODULE_SLIDESHOW (SITE_ID, MODULE_ID) VALUES (1, 10)");
            DtModuleSlideShowData data = new DtModuleSlideShowData();
            data.Title = "スライド";
            data.Interval = 5;
            data.SetImagePath(0, "img/a.png");
            // Image indexes start at 0 and the columns at 1: index 0 is stored in IMAGE_PATH1 and
            // index 7 in IMAGE_PATH8.
            data.SetImagePath(7, "img/h.png");
            Save("P0120", dac => new P0120Logic().Update(data, dac));
            DtModuleSlideShowData saved = new P0120Logic().GetModuleData(new DtModuleSlideShowData());
            Assert.Equal("スライド 5", saved.Title + " " + saved.Interval);
            Assert.Equal("img/a.png img/h.png", Scalar("SELECT IMAGE_PATH1 || ' ' || IMAGE_PATH8 FROM DT_MODULE_SLIDESHOW WHERE MODULE_ID = 10"));
        }

        // The dialog's 設定保存, as its button calls it; the messages it shows.
        private static string[] SaveForm(Form form)
        {
            // The handler runs inside Messages without accept, so each box is closed and a modal
            // message cannot stall the test. Callers then use Assert.Single to require exactly one
            // message per save.
            return TestSupport.Messages(() => TestSupport.Invoke(form, "btnSave_Click"));
        }

        // As the screens save: one transaction, the update, then the job schedule, which commits.
        private static void Save(string dispId, Action<AdvanceDataAcccessUtil> update)
        {
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            // The update and the schedule share this one transaction. If update throws, Schedule
            // is not reached.
            dac.BeginTrans();
            update(dac);
            new JobSchedule().Schedule(dispId, dac);
        }

        private static void Sql(string sql)
        {
            // This runs outside any transaction on its own data-access object, to add setup rows
            // before a test saves.
            new AdvanceDataAcccessUtil().Update(new OleDbCommand(sql));
        }

        private static object Scalar(string sql)
        {
            // Returns the first column of the first row, which is how the tests check single
            // stored values.
            return new AdvanceDataAcccessUtil().GetScalar(new OleDbCommand(sql));
        }
    }
}
