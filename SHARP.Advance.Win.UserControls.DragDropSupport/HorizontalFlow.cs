/*
 * Works out where a dragged control would land in a FlowLayoutPanel that flows left to right, and
 * draws a vertical beam at that gap. It first builds a table that groups the panel's controls into
 * rows. It then resizes each row's cells so they cover the row without gaps. A point is matched in
 * two binary searches, first to a row by Y and then to a cell by X. The cell's horizontal centre
 * decides the insert index. Drops that would leave the source in place return -3 and erase the
 * beam.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;

namespace SHARP.Advance.Win.UserControls.DragDropSupport {
    public sealed class HorizontalFlow : FlowBase {
        /// <summary>
        /// Rows in top-to-bottom order, each holding consecutive cells.
        /// </summary>
        private List<Row> rowList;
        /// <summary>
        /// One cell per panel control, in control order, so array index equals control index.
        /// </summary>
        private Cell[] cellArray;
        public HorizontalFlow(FlowLayoutPanel panel)
            : base(panel) {
            // Builds the table before the beam exists.
            CreateTable();
            beam = new Beam(Beam.BeamDirection.Vertical);
        }
        public override int PointToInsertIndex(Point p) {
            int i = CompareRectangleWithPoint.BinarySearch(rowList, p);
            if (i < rowList.Count) {
                return rowList[i].PointToInsertIndex(p, this);
            }
            // Past the last row: if the dragged control is already last, dropping there changes
            // nothing.
            if (cellArray.Length == sourceIndex + 1) {
                beam.Erase(panel);
                return -3;
            }
            cellArray[cellArray.Length - 1].MoveBeamBack(this);
            return cellArray.Length;
        }
        private void CreateTable() {
            // Expects the panel to hold at least one control, since cellArray[0] seeds the first
            // row.
            cellArray = new Cell[panel.Controls.Count];
            for (int i = 0; i < panel.Controls.Count; i++) {
                cellArray[i] = new HCell(i, panel.Controls[i], this);
                // If several cells report IsOnSource, the last one wins.
                if (cellArray[i].IsOnSource) {
                    sourceIndex = i;
                }
            }
            rowList = new List<Row>();
            rowList.Add(new Row(cellArray[0], panel.DisplayRectangle.Width));
            for (int i = 1; i < cellArray.Length; i++) {
                Cell cell = cellArray[i];
                // A cell starting at or right of the previous cell's right edge stays in the same
                // row; otherwise the flow wrapped and a new row starts.
                if (cellArray[i - 1].Right <= cell.Left) {
                    rowList[rowList.Count - 1].Add(cell);
                } else {
                    rowList[rowList.Count - 1].Fit();
                    // The new row's top is the previous row's bottom, so rows tile vertically with
                    // no gaps between them.
                    Row row = new Row(cell, panel.DisplayRectangle.Width, rowList[rowList.Count - 1].Bottom);
                    rowList.Add(row);
                }
            }
            rowList[rowList.Count - 1].Fit();
        }
        protected override void PaintCell(PaintEventArgs e) {
            rowList.ForEach(row => row.PaintCell(e, panel.AutoScrollPosition));
        }
        private sealed class Row : IComparablePoint {
            private Rectangle rectangle;
            private List<Cell> cellList;
            public int Bottom {
                get { return rectangle.Bottom; }
            }
            public Row(Cell cell, int width)
                : this(cell, width, cell.Top) {
            }
            public Row(Cell cell, int width, int prevBottom) {
                cellList = new List<Cell>();
                cellList.Add(cell);
                // Spans the full display width from the first cell's left; height runs from
                // prevBottom down to the cell's bottom.
                rectangle = new Rectangle(cell.Left, prevBottom, width, cell.Bottom - prevBottom);
            }
            public void Add(Cell cell) {
                cellList.Add(cell);
                if (cell.Top < rectangle.Top) {
                    // Grows the rectangle upward while keeping its bottom fixed.
                    rectangle.Height += cell.Top - rectangle.Y;
                    rectangle.Y = cell.Top;
                }
                if (rectangle.Bottom < cell.Bottom) {
                    rectangle.Height = cell.Bottom - rectangle.Y;
                }
            }
            public void Fit() {
                // Stretches the last cell to the row's right edge and gives every cell the row's
                // full height, so hit tests inside the row always find a cell.
                cellList[cellList.Count - 1].Right = rectangle.Right;
                cellList.ForEach(delegate(Cell cell) {
                    cell.Top = rectangle.Top;
                    cell.Bottom = rectangle.Bottom;
                });
            }
            /// <summary>
            /// Calls are compiled away unless the PAINT symbol is defined.
            /// </summary>
            [Conditional("PAINT")]
            public void PaintCell(PaintEventArgs e, Point autoScrollPosition) {
                cellList.ForEach(cell => cell.PaintCell(e, autoScrollPosition));
            }
            public int PointToInsertIndex(Point p, HorizontalFlow horizontalFlow) {
                int i = CompareRectangleWithPoint.BinarySearch(cellList, p);
                if (i < cellList.Count) {
                    i = cellList[i].PointToInsertIndex(p, horizontalFlow.panel.AutoScrollPosition.X);
                }
                // Inserting just before or just after the source itself would not move it, so no
                // beam is shown.
                if (i == horizontalFlow.sourceIndex || i == horizontalFlow.sourceIndex + 1) {
                    horizontalFlow.beam.Erase(horizontalFlow.panel);
                    return -3;
                }
                MoveBeam(i, horizontalFlow);
                return i;
            }
            private void MoveBeam(int position, HorizontalFlow horizontalFlow) {
                if (cellList[0].ControlIndex == position) {
                    cellList[0].MoveBeamFront(horizontalFlow);
                    return;
                }
                if (cellList[cellList.Count - 1].ControlIndex < position) {
                    cellList[cellList.Count - 1].MoveBeamBack(horizontalFlow);
                    return;
                }
                // Converts a control index to a row position, e.g. cells 4,5,6 and position 5 give
                // i=1, the gap between controls 4 and 5.
                int i = position - cellList[0].ControlIndex;
                cellList[i - 1].MoveBeamCellGap(cellList[i], horizontalFlow);
            }
            public int ComparePoint(Point p) {
                // Top edge inclusive, bottom edge exclusive, so a Y on a shared boundary belongs
                // to the lower row.
                if (p.Y < rectangle.Top) {
                    return -1;
                }
                if (rectangle.Bottom <= p.Y) {
                    return 1;
                }
                return 0;
            }
        }
        private sealed class HCell : Cell, IComparablePoint {
            public HCell(int index, Control c, FlowBase flowBase)
                : base(index, c, flowBase) {
            }
            public override int PointToInsertIndex(Point p, int diffX) {
                Rectangle r = control.Bounds;
                // diffX is the scroll offset, e.g. Left 100, Width 40, diffX 0 gives centre 120; X
                // 110 inserts before this control, X 130 after it.
                int center = r.Width / 2 + control.Bounds.Left - diffX;
                if (p.X < center) {
                    return index;
                }
                return index + 1;
            }
            public override int ComparePoint(Point p) {
                if (p.X < rectangle.Left) {
                    return -1;
                }
                if (rectangle.Right <= p.X) {
                    return 1;
                }
                return 0;
            }
            public override void MoveBeamCellGap(Cell rightCell, FlowBase flowBase) {
                // Beam sits midway through the combined margins of the two neighbouring controls.
                int x = ControlRight + (Control.Margin.Right + rightCell.Control.Margin.Left) / 2;
                MoveBeam(flowBase, x);
            }
            public override void MoveBeamFront(FlowBase flowBase) {
                int x = rectangle.Left + control.Margin.Left / 2;
                MoveBeam(flowBase, x);
            }
            public override void MoveBeamBack(FlowBase flowBase) {
                int x = ControlRight + control.Margin.Right / 2;
                MoveBeam(flowBase, x);
            }
            private void MoveBeam(FlowBase flowBase, int x) {
                flowBase.MoveBeam(x, BeamTop, BeamHeight);
            }
            private int BeamTop {
                // Insets the beam 2 pixels at top and bottom of the cell.
                get { return rectangle.Top + 2; }
            }
            private int BeamHeight {
                get { return rectangle.Height - 4; }
            }
            private int ControlRight {
                get { return rectangle.Left + control.Margin.Left + control.Width; }
            }
        }
    }
}
