/*
 * Lets a region report whether a point lies before, inside or after it.
 */
using System.Drawing;

namespace SHARP.Advance.Win.UserControls.DragDropSupport {
    public interface IComparablePoint {
        int ComparePoint(Point p);
    }
}
