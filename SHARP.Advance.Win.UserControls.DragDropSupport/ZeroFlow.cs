/*
 * Every point maps to insertion index 0 and no cells are painted, which fits a panel that has no
 * child controls.
 */
using System.Windows.Forms;
using System.Drawing;

namespace SHARP.Advance.Win.UserControls.DragDropSupport
{
    /// <summary>
    /// コントロールに何もないときにのみ使用されるフロークラス
    /// </summary>
	public sealed class ZeroFlow : FlowBase
	{
		public ZeroFlow(FlowLayoutPanel panel) : base(panel)
		{
		}

		public override int PointToInsertIndex(Point p)
		{
            // Index 0 is the only possible insertion point when there are no items.
            return 0;
        }

        protected override void PaintCell(PaintEventArgs e)
        {
        }
    }
}
