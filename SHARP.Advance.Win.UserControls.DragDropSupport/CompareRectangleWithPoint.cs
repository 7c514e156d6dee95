/*
 * Finds the item in an ordered list that contains a point, using each item's ComparePoint result:
 * negative means the point lies before the item, zero means inside it, and positive means after
 * it. The last and first items are checked before the loop, so the loop only searches indices 1 to
 * Count-2.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace SHARP.Advance.Win.UserControls.DragDropSupport
{
    /// <summary>
    /// Rectangleが点を含んでいるかチェックする時に使われるクラス
    /// </summary>
    public static class CompareRectangleWithPoint
    {
        #region|バイナリサーチ|
        /// <summary>
        /// バイナリサーチ
        /// IList＜T＞を使ったバイナリサーチ
        /// </summary>
        /// <typeparam name="T">IComparablePointを実装した型</typeparam>
        /// <param name="list">T型をリストで引数で渡す</param>
        /// <param name="p">見つけたい点</param>
        /// <returns>見つかったときはそのインデックス、最後の要素より後ろのときはlist.Countを返す</returns>
        public static int BinarySearch<T>(IList<T> list, Point p) where T : IComparablePoint
        {
            // リストが空
            if (list == null || list.Count <= 0)
                throw new ArgumentException("listには最低１つのアイテムが必要です。");

            // リストの見つけたいオブジェクトが含まれているか
            T last = list[list.Count - 1];
            // A positive result from the last item means the point lies past every item, so Count
            // is returned as the position after the end.
            int lastComparePoint = last.ComparePoint(p);
            if (0 < lastComparePoint)
                return list.Count;
            else if (0 == lastComparePoint)
                return list.Count - 1;

            T first = list[0];
            if (first.ComparePoint(p) == 0)
                return 0;

            // バイナリサーチを開始
            int min = 1;
            // With one item, min is 1 and max is -1, so the loop is skipped and Count-1, which is
            // 0, is returned.
            int max = list.Count - 2;
            while (min <= max)
            {
                // 次検索位置
                int mid = (max -  min) / 2 + min;

                // 検索
                int midComparePoint = list[mid].ComparePoint(p);
                // A negative result means the point lies before mid, so the upper half is dropped;
                // otherwise the lower half is dropped.
                if (0 == midComparePoint)
                    return mid;
                else if (midComparePoint < 0)
                    max = mid - 1;
                else
                    min = mid + 1;
            }

            // Reached when no middle item reported zero.
            return (list.Count - 1);
        }
        #endregion
    }
}
