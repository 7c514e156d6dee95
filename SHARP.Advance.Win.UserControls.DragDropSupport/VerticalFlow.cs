/*
 * Works out where a dragged control would be inserted in a FlowLayoutPanel whose children are
 * stacked vertically, and moves a horizontal beam to mark that place. The constructor builds one
 * VCell per child in Controls order and records which one is the drag source. PointToInsertIndex
 * binary-searches the cells by the point's Y. Within the hit cell it picks before or after by the
 * control's vertical midpoint. Positions next to the source erase the beam and return -3.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SHARP.Advance.Win.UserControls.DragDropSupport
{
    /// <summary>
    /// FlowLayoutPanelのFlowDirectionプロパティがTopDownかBottomupのときに使われるクラス
    /// </summary>
    public sealed class VerticalFlow : FlowBase
    {
        /// <summary>
        /// One cell per child control, in the same order as panel.Controls; BinarySearch throws on
        /// an empty array, so the panel needs at least one control.
        /// </summary>
        private Cell[] cellArray;

        public VerticalFlow(FlowLayoutPanel panel)
            : base(panel)
        {
            CreateTable();
            // Horizontal, because insertion points lie between vertically stacked items.
            this.beam = new Beam(Beam.BeamDirection.Horizontal);
        }

        /// <summary>
        /// 挿入位置を計算し、ビームを移動させる
        /// </summary>
        /// <param name="p">panelのAutoScrollPositionを加算したマウスポインタの座標</param>
        /// <returns>挿入位置</returns>
        public override int PointToInsertIndex(Point p)
        {
            // A result equal to Length means the point is below the last cell; it is kept as
            // Length, meaning insert at the end.
            int position = CompareRectangleWithPoint.BinarySearch(cellArray, p);
            if (position < cellArray.Length)
            {
                // Turns the hit cell into an insertion index: the cell's index, or index+1 for its
                // lower half.
                position = cellArray[position].PointToInsertIndex(p, base.panel.AutoScrollPosition.Y);
            }

            // Inserting at the source's own index or just after it would not change the order. For
            // example, with sourceIndex 2, positions 2 and 3 both give -3.
            if (position == sourceIndex || position == sourceIndex + 1)
            {
                beam.Erase(panel);
                return -3;
            }

            MoveBeam(position);
            return position;
        }

        private void MoveBeam(int position)
        {
            // Position 0 puts the beam above the first cell.
            if (position == 0)
            {
                cellArray[0].MoveBeamFront(this);
                return;
            }

            // A position at or past the end puts the beam below the last cell.
            if (cellArray.Length <= position)
            {
                cellArray[cellArray.Length - 1].MoveBeamBack(this);
                return;
            }

            // Otherwise the beam goes in the gap between the cell before and the cell at position;
            // for example, position 3 uses cells 2 and 3.
            cellArray[position - 1].MoveBeamCellGap(cellArray[position], this);
        }

        protected override void PaintCell(PaintEventArgs e)
        {
            // デバック用
            foreach (VCell item in cellArray)
            {
            }
        }

        private void CreateTable()
        {
            cellArray = new Cell[panel.Controls.Count];

            for (int index = 0; index < panel.Controls.Count; index++)
            {
                cellArray[index] = new VCell(index, panel.Controls[index], this);
                if (cellArray[index].IsOnSource)
                {
                    // Remembers the cell whose IsOnSource is set, which the adjacency check in
                    // PointToInsertIndex depends on.
                    sourceIndex = index;
                }
            }
        }

        // 内部専用クラス
        private sealed class VCell : Cell, IComparablePoint
        {
            public VCell(int index, Control c, VerticalFlow verticalFlow)
                : base(index, c, verticalFlow)
            {
                // The width is stretched to the panel's display width, which BeamLeft and
                // BeamWidth use to span the beam across the panel.
                base.rectangle.Width = verticalFlow.panel.DisplayRectangle.Width;
            }

            /// <summary>
            /// 挿入位置を計算する
            /// </summary>
            /// <param name="p">点</param>
            /// <param name="diffY">panelのAutoScrollPosition.Y</param>
            /// <returns>挿入位置</returns>
            public override int PointToInsertIndex(Point p, int diffY)
            {
                // Example: a control with Top 40 and Height 20, with diffY 0, gives local 50; p.Y
                // 45 returns index, and p.Y 55 returns index+1.
                int local = control.Bounds.Height / 2 + control.Bounds.Top - diffY;
                if (p.Y < local)
                {
                    return index;
                }
                return index + 1;
            }

            public override int ComparePoint(Point p)
            {
                // Only Y is compared, and Bottom is exclusive, so a point on the boundary belongs
                // to the next cell; the signs match the convention BinarySearch expects.
                if (p.Y < rectangle.Top)
                {
                    return -1;
                }
                else if (rectangle.Bottom <= p.Y)
                {
                    return +1;
                }
                else
                {
                    return 0;
                }
            }

            public override void MoveBeamCellGap(Cell nextCell, FlowBase flowBase)
            {
                // Centres the beam in the combined margin gap; for example, ControlBottom 100 with
                // margins of 3 and 3 gives y 103.
                int y = (ControlBottom + (control.Margin.Bottom + nextCell.Control.Margin.Top) / 2);
                MoveBeam(flowBase, y);
            }

            public override void MoveBeamFront(FlowBase flowBase)
            {
                // Half of the top margin below the cell's top edge.
                int y = rectangle.Top + control.Margin.Top / 2;
                MoveBeam(flowBase, y);
            }

            public override void MoveBeamBack(FlowBase flowBase)
            {
                // Half of the bottom margin below the control.
                int y = ControlBottom + control.Margin.Bottom / 2;
                MoveBeam(flowBase, y);
            }

            private void MoveBeam(FlowBase flowBase, int y)
            {
                flowBase.MoveBeam(BeamLeft, y, BeamWidth);
            }

            private int BeamLeft
            {
                // Insets the beam 2 pixels from the left edge.
                get { return this.rectangle.Left + 2; }
            }

            private int BeamWidth
            {
                // Narrower by 4 pixels, so the 2-pixel inset applies on both sides.
                get { return this.rectangle.Width - 4; }
            }

            private int ControlBottom
            {
                // Treats rectangle.Top as the outer edge of the top margin, so the control's
                // bottom is Top plus Margin.Top plus Height.
                get { return this.rectangle.Top + control.Margin.Top + control.Height; }
            }
        }
    }
}
