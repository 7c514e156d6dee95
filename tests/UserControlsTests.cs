/*
 * Tests the drag-and-drop helpers and the input user controls of the assembly reached through the
 * ais1 alias. Layout-dependent tests host their control on a displayed form through Shown. Parts
 * builds equal-sized draggable parts, and SetSource marks one of them as the part being dragged.
 * Insert and Effect turn a client point or a key state into the calls the drag support expects.
 * Private or protected members are reached by reflection.
 * FilePathButtonChecksTheFileInTheSiteAndIsClearedFromItsClearButton also sets
 * AdvanceProperties.SiteFolderName and writes and deletes a file under the site path.
 */
extern alias ais1;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ais1::SHARP.Advance.Win.Common;
using ais1::SHARP.Advance.Win.UserControls;
using ais1::SHARP.Advance.Win.UserControls.DragDropSupport;
using Xunit;

namespace ais1.Tests
{
    /// <summary>The drag-and-drop support and the user controls the screens rely on.</summary>
    public class UserControlsTests
    {
        /// <summary>Items of 10 pixels from y 0 down.</summary>
        private class Band : IComparablePoint
        {
            private int top;
            public Band(int top) { this.top = top; }
            /// <summary>
            /// Returns -1 above the band, 1 at or below its bottom edge and 0 inside it; for
            /// example, a band with top 20 holds y 20 to 29.
            /// </summary>
            public int ComparePoint(Point p) { return p.Y < top ? -1 : p.Y >= top + 10 ? 1 : 0; }
        }

        [Fact]
        public void BinarySearchFindsTheItemHoldingThePointAndCountPastTheLast()
        {
            // Five adjacent bands with tops 0, 10, 20, 30 and 40 cover y 0 to 49.
            Band[] bands = Enumerable.Range(0, 5).Select(i => new Band(i * 10)).ToArray();
            // Each probe lies in the middle of a band, so y 25 gives band 2; y 55 lies below all
            // five bands and gives 5, the item count.
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, new[] { 5, 15, 25, 35, 45, 55 }.Select(y => CompareRectangleWithPoint.BinarySearch(bands, new Point(0, y))));
            // A List works as well as an array; y 12 falls in the second of the two bands.
            Assert.Equal(1, CompareRectangleWithPoint.BinarySearch(bands.Take(2).ToList(), new Point(0, 12)));
            // An empty sequence throws ArgumentException rather than returning 0.
            Assert.Throws<ArgumentException>(() => CompareRectangleWithPoint.BinarySearch(new Band[0], Point.Empty));
        }

        [Fact]
        public void AListInsertsAboveOrBelowAPartsMiddleAndBesideTheDraggedPartIsNoMove()
        {
            // parts 100x30 with margins of 3, one a row: the cells are 36 high
            ObjectListBox list = new ObjectListBox { Size = new Size(250, 300) };
            Control[] parts = Parts(4);
            list.Controls.AddRange(parts);
            using (Shown(list))
            {
                // Marking part 1 as the dragged source is what turns positions next to it into -3.
                SetSource(parts[1], true);
                FlowLayoutDragDropSupport flow = new FlowLayoutDragDropSupport(list);
                // y 10 is above part 0's middle (18), so the result is 0. y 40 and y 80 land just
                // before or just after part 1 and give -3. y 100 is below part 2's middle (90), so
                // the result is 3. y 290 is past every cell and gives 4.
                Assert.Equal(new[] { 0, -3, -3, 3, 4 }, new[] { 10, 40, 80, 100, 290 }.Select(y => Insert(flow, list, new Point(10, y))));
            }
        }

        [Fact]
        public void AFlowOfRowsInsertsBesideAPartAndPastTheLastRowIsNoMoveOnlyForTheLastPart()
        {
            // two cells of 106 a row: rows [0, 1], [2, 3], [4]
            FlowLayoutPanel panel = new FlowLayoutPanel { Size = new Size(250, 300) };
            Control[] parts = Parts(5);
            panel.Controls.AddRange(parts);
            using (Shown(panel))
            {
                // The last part is the dragged one, so dropping it past the end would not move it.
                SetSource(parts[4], true);
                FlowLayoutDragDropSupport flow = new FlowLayoutDragDropSupport(panel);
                // Row 0 spans x 0 to 212 with part 1's middle at 159. So x 10 gives 0, x 150 gives
                // 1 and x 240, past the row, gives 2. At y 80 both points are beside part 4, and y
                // 200 is past the last row, so all three give -3.
                Point[] points = { new Point(10, 10), new Point(150, 10), new Point(240, 10), new Point(10, 80), new Point(90, 80), new Point(10, 200) };
                Assert.Equal(new[] { 0, 1, 2, -3, -3, -3 }, points.Select(p => Insert(flow, panel, p)));
                // the model is made again on every layout
                SetSource(parts[4], false);
                // Forces the layout so the cleared source flag is taken into the rebuilt model
                // before probing again.
                panel.PerformLayout();
                // Once part 4 is no longer the dragged one, the point past the last row gives the
                // count, 5.
                Assert.Equal(5, Insert(flow, panel, new Point(10, 200)));
            }
        }

        [Fact]
        public void ShiftMovesCtrlCopiesAndACopyOnlyDragWithoutCtrlIsRefused()
        {
            // The effect rules don't use the panel's contents, so an empty panel is enough.
            FlowLayoutDragDropSupport flow = new FlowLayoutDragDropSupport(new FlowLayoutPanel());
            DragDropEffects both = DragDropEffects.Move | DragDropEffects.Copy;
            // Key state bit 4 is Shift and bit 8 is Ctrl. Shift wins when both are held, Ctrl
            // alone copies, and no key moves.
            Assert.Equal(DragDropEffects.Move, Effect(flow, 4 | 8, both));
            Assert.Equal(DragDropEffects.Copy, Effect(flow, 8, both));
            Assert.Equal(DragDropEffects.Move, Effect(flow, 0, both));
            Assert.Equal(DragDropEffects.Copy, Effect(flow, 8, DragDropEffects.Copy));
            // Shift asks for a move that this drag doesn't allow, so no effect is set.
            Assert.Equal(DragDropEffects.None, Effect(flow, 4, DragDropEffects.Copy));

            // the dragged part shows the copy cursor while the target takes a copy
            using (Button part = new Button { Size = new Size(40, 20) })
            using (DragDropSourceSupport source = new DragDropSourceSupport(part, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)))
            {
                // Raises the feedback as the copy effect would, with default cursors allowed.
                source.GiveFeedback(new GiveFeedbackEventArgs(DragDropEffects.Copy, true));
                // The private cursor set is read by reflection to compare with the cursor now
                // current.
                Assert.Same(TestSupport.Field<CursorSet>(source, "cursorSet").Copy, Cursor.Current);
            }
        }

        [Fact]
        public void APartDroppedOnTheStockIsListedAfterAddAsANewPart()
        {
            // as M0001 sets up its stocks
            ObjectListBox stock = new ObjectListBox { Name = "objectListBox1", Size = new Size(224, 200), ViewMode = ObjectListBox.VIEW_MODE.DragDropList, ShowMenuControl = true };
            // Id starts non-empty so the final assertion shows the drop clears it.
            PageDesignParts part = new PageDesignParts { Id = "7", PartsName = "お知らせ" };
            DataTransferContainer data = new DataTransferContainer { IdValue = 0, TextValue = "MainArticle" };
            // The part travels under its type's full name as the data key.
            data.SetData(typeof(PageDesignParts).FullName, part);
            ContextMenuStrip menu = null;
            // Keeps the first context menu assigned after the handler is attached, so a later
            // reassignment doesn't lose it.
            stock.ContextMenuStripChanged += delegate { menu = menu ?? stock.ContextMenuStrip; };
            using (Shown(stock))
            {
                // DragEventArgs carries screen coordinates, so a point inside the list is
                // converted first.
                Point p = stock.PointToScreen(new Point(20, 20));
                DragEventArgs e = new DragEventArgs(new DataObject(data), 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move);
                foreach (string handler in new[] { "OnDragEnter", "OnDragDrop" })
                {
                    // OnDragEnter and OnDragDrop are protected on Control, so they are invoked by
                    // reflection in drag order, sharing one event args.
                    typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(stock, new object[] { e });
                }
                // the source keeps its part until the menu is answered
                Assert.Equal(DragDropEffects.None, e.Effect);
                Assert.Empty(stock.Controls);
                // Choosing the first menu item is what finally adds the dropped part to the list.
                stock.popupMenu_ItemClicked(menu, new ToolStripItemClickedEventArgs(menu.Items[0]));
                menu.Close();
                // Exactly one entry appears, a LabelParts that keeps the dropped part object and
                // shows its name.
                LabelParts entry = Assert.IsType<LabelParts>(Assert.Single(stock.Controls.Cast<Control>()));
                Assert.Same(part, entry.SourceControl);
                Assert.Equal("お知らせ", entry.Text);
            }
            // M0001.SavePartsStock numbers it anew
            Assert.Equal(string.Empty, part.Id);
        }

        [Fact]
        public void ColorImageBoxJoinsTheRgbBoxesAndRejectsPartOrOutOfRangeInput()
        {
            ColorImageBox box = new ColorImageBox();
            // The three text boxes are taken in control order as R, G, B.
            TextBox[] rgb = box.Controls.OfType<TextBox>().ToArray();
            int changes = 0;
            box.RgbChange += delegate { changes++; };
            box.SelectedColor = "#1a2B3C";
            // Hex 1a, 2B and 3C give 26, 43 and 60, and the colour reads back in upper case.
            Assert.Equal(new[] { "26", "43", "60" }, rgb.Select(t => t.Text));
            Assert.Equal("#1A2B3C", box.SelectedColor);
            // Setting one colour raised RgbChange three times in all.
            Assert.Equal(3, changes);

            // A blank component and a value above 255 are both refused, and either way the colour
            // reads as empty.
            foreach (string[] input in new[] { new[] { "26", "", "60" }, new[] { "256", "0", "0" } })
            {
                for (int i = 0; i < 3; i++)
                {
                    rgb[i].Text = input[i];
                }
                Assert.False(box.InputCheck());
                Assert.Equal(string.Empty, box.SelectedColor);
            }
            // All three boxes empty counts as valid.
            box.SelectedColor = string.Empty;
            Assert.True(box.InputCheck());
            Assert.Equal(string.Empty, box.SelectedColor);
            // The warning built from the field name is passed into message W003.
            Assert.StartsWith("背景色の値が正しくありません。" + Environment.NewLine + "・Ｒ、Ｇ、Ｂはセット",
                new AdvanceMessageFactory().GetMessage("W003", box.GetWarningMessage("背景色")).Message);
        }

        [Fact]
        public void WidthBoxTakesTheWidthAndItsUnitOnlyTogether()
        {
            // S0101's whole width: "幅の値と単位はセットで入力してください。"
            using (Form form = new Form())
            {
                WidthBox box = new WidthBox();
                form.Controls.Add(box);
                // The box is hosted on a shown form before its values are checked.
                form.Show();
                box.WidthValue = DBNull.Value;
                box.WidthUnit = WidthBox.NON_SELECT_VALUE;
                // Both width and unit empty is valid; a unit without a width is not; adding the
                // width makes it valid again.
                Assert.True(box.InputCheck());
                box.WidthUnit = WidthBox.PIXEL_VALUE;
                Assert.False(box.InputCheck());
                box.WidthValue = 800;
                Assert.True(box.InputCheck());
            }
        }

        [Fact]
        public void FilePathButtonChecksTheFileInTheSiteAndIsClearedFromItsClearButton()
        {
            string art = Path.Combine(TestSupport.RepoRoot, "resources/placeholder.png");
            AdvanceProperties.SiteFolderName = "sample";
            // SitePath is read after SiteFolderName is set, so the image goes into that site's
            // local/img folder.
            string img = AdvanceProperties.SitePath + "local/img/";
            Directory.CreateDirectory(img);
            File.Copy(art, img + "fpb.png", true);
            FilePathButton button = new FilePathButton();
            button.PreviewControl = new PictureBox();
            // An empty path passes the check.
            Assert.True(button.InputCheck());
            // The path is relative to the site's local folder, and setting it loads the preview.
            button.FilePath = "img/fpb.png";
            Assert.True(button.InputCheck());
            Assert.NotNull(button.PreviewControl.Image);
            // P0120 finds the button from the sender's parent
            Control owner = null;
            // FileCleared is raised with the inner clear button as sender, and its parent is the
            // FilePathButton itself.
            button.FileCleared += (s, e) => owner = ((Button)s).Parent;
            // Button.PerformClick does nothing unless the button can be selected, so the control
            // must be on a shown form.
            using (Shown(button))
            {
                button.Controls.OfType<Button>().Single(b => b.Text == "クリア").PerformClick();
            }
            Assert.Same(button, owner);
            Assert.Equal(string.Empty, button.FilePath);
            Assert.Null(button.PreviewControl.Image);
            File.Delete(img + "fpb.png");
            // With the file deleted, the same path now fails the check.
            button.FilePath = "img/fpb.png";
            Assert.False(button.InputCheck());
        }

        [Fact]
        public void AlignBoxMapsTheCodesBothWaysAndAnUnknownCodeToNone()
        {
            AlignBox box = new AlignBox();
            int changes = 0;
            box.AlignChange += delegate { changes++; };
            ComboBox combo = box.Controls.OfType<ComboBox>().Single();
            foreach (string code in new[] { "R", "" })
            {
                box.AlignValue = code;
                // Both "R" and the empty code round-trip unchanged.
                Assert.Equal(code, box.AlignValue);
            }
            combo.SelectedIndex = 1;
            // Choosing index 1 in the combo gives the code "L".
            Assert.Equal("L", box.AlignValue);
            box.AlignValue = "X";
            // An unknown code clears the selection and reads back as empty.
            Assert.Equal(-1, combo.SelectedIndex);
            Assert.Equal(string.Empty, box.AlignValue);
            // Four changes (R, empty, index 1, X) raised AlignChange once each.
            Assert.Equal(4, changes);
        }

        [Fact]
        public void DraggedCopiesOfPartsKeepWhatTheArticleAreasHook()
        {
            ItemParts item = new ItemParts();
            object deleted = null;
            item.DeleteEvent += (s, e) => deleted = s;
            // The handler is attached to the original before cloning.
            ItemParts copy = (ItemParts)item.Clone();
            using (Shown(copy))
            {
                // Clicking the clone's only button reaches the handler with the clone as sender,
                // so Clone carries the handler across.
                copy.Controls.OfType<Button>().Single().PerformClick();
            }
            Assert.Same(copy, deleted);

            // S0201 hooks the double click of a part's two inner controls and finds the part from their types' names
            Control box = ((PageDesignParts)new PageDesignParts { PartsName = "挨拶" }.Clone()).Controls[0];
            // The double-click handlers identify these inner controls by these exact type names.
            Assert.Equal("UltraExpandableGroupBox", box.GetType().Name);
            Assert.Equal("UltraExpandableGroupBoxPanel", box.Controls[0].GetType().Name);
            // From the group box, Parent leads back to the cloned part with its name intact.
            Assert.Equal("挨拶", ((PageDesignParts)box.Parent).PartsName);
        }

        [Fact]
        public void SimpleCommentsOldAlignNamesPlaceTheIconLikeTheNewOnes()
        {
            SimpleComment comment = new SimpleComment();
            // Four lines make the comment taller than the icon, so a centred icon sits below its
            // top margin.
            comment.Comment = "一行目\r\n二行目\r\n三行目\r\n四行目";
            PictureBox icon = comment.Controls.OfType<PictureBox>().Single();
            comment.IconAlign = SimpleComment.IMAGE_ALIGN.LEFT;
            // The old LEFT name reads back as LeftCenter.
            Assert.Equal(SimpleComment.IMAGE_ALIGN.LeftCenter, comment.IconAlign);
            Assert.True(icon.Top > icon.Margin.Top);
            comment.IconAlign = SimpleComment.IMAGE_ALIGN.TOP;
            // TOP places the icon at its top margin.
            Assert.Equal(icon.Margin.Top, icon.Top);
        }

        /// <summary>
        /// Showing the form and pumping messages creates handles and runs layout. Disposing the
        /// returned form disposes the control with it.
        /// </summary>
        private static Form Shown(Control control)
        {
            Form form = new Form();
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static Control[] Parts(int count)
        {
            // Each part is 100 by 30, which with margins of 3 gives cells 106 wide and 36 high.
            return Enumerable.Range(0, count).Select(i => new SiteDesignModule { Size = new Size(100, 30) }).ToArray();
        }

        private static void SetSource(Control part, bool isSource)
        {
            // Writes the private isSource field declared on DragDropParts.
            typeof(DragDropParts).GetField("isSource", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(part, isSource);
        }

        private static int Insert(FlowLayoutDragDropSupport flow, Control panel, Point p)
        {
            // PointToInsertIndex takes screen coordinates, so the client point is converted
            // through the panel.
            p = panel.PointToScreen(p);
            return flow.PointToInsertIndex(p.X, p.Y);
        }

        private static DragDropEffects Effect(FlowLayoutDragDropSupport flow, int keys, DragDropEffects allowedEffect)
        {
            DragEventArgs e = new DragEventArgs(null, keys, 0, 0, allowedEffect, DragDropEffects.None);
            // The returned flag must be true exactly when an effect was set.
            Assert.Equal(flow.AllowDragDropMoveAndCopy(e), e.Effect != DragDropEffects.None);
            return e.Effect;
        }
    }
}
