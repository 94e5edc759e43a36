/*
 * Lays out items in a grid centered on a point and picks a uniform scale that fits a grid into
 * given bounds. Positions add item size and gap per cell from a top-left origin, can be pushed a
 * whole screen width per page, and read the screen size from Camera.main.
 */
using UnityEngine;

namespace GardeDor.Extensions
{
    public class GridExtensions
    {
        public static Vector3 getPositionInGrid(int pRowIndex, int pColumnIndex, int pGridRowCount,
            int pGridColumnCount, Vector2 pItemSize, Vector2 pGapBetweenItem)
        {
            // This overload centers the grid on the world origin.
            return getPositionInGrid(pRowIndex, pColumnIndex, pGridRowCount, pGridColumnCount, Vector3.zero, pItemSize,
                pGapBetweenItem);
        }

        /// <summary>
        /// Row 0 column 0 is the top-left cell; rows go down and columns go right from gridCenter.
        /// The gap is added as an absolute size.
        /// </summary>
        public static Vector3 getPositionInGrid(int row, int column, int rowCount,
            int columnCount, Vector3 gridCenter, Vector2 itemSize, Vector2 gapBetweenItem)
        {
            var origin = gridCenter;
            var itemSizeWithGap = itemSize + gapBetweenItem;
            // These four lines move the origin to the top-left cell's center; with 3 columns of
            // width 2 the origin x is -2, giving columns at -2, 0, 2, and with 4 columns it is -3,
            // giving -3, -1, 1, 3.
            origin.x -= (columnCount / 2 - 1) * (itemSizeWithGap.x);
            origin.y += (rowCount / 2 - 1) * (itemSizeWithGap.y);
            origin.x -= columnCount % 2 == 0 ? itemSizeWithGap.x / 2f : itemSizeWithGap.x;
            origin.y += rowCount % 2 == 0 ? itemSizeWithGap.y / 2f : itemSizeWithGap.y;

            // When row times column reaches the cell count, the item is shifted right by whole
            // screen widths; in a 2 by 2 grid, row 2 column 2 gives 4 / 4, so page 1.
            int page = 0;
            if ((row * column) >= (rowCount * columnCount))
            {
                page = (row * column) / (rowCount * columnCount);
            }

            // World size of the visible screen for Camera.main, used as the page width.
            var screenSize = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0)) -
                             Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0));
            Vector3 itemPositionInGrid = origin
                                         + new Vector3(screenSize.x * page, 0, 0)
                                         + new Vector3((itemSizeWithGap.x * column), -1 * (itemSizeWithGap.y * row),
                                             0);
            return itemPositionInGrid;
        }

        /// <summary>
        /// The gap here is a fraction of item size, not an absolute size.
        /// </summary>
        public static float getNormalizedScale(int pGridRowCount, int pGridColumnCount, Vector2 pItemSize,
            float pGapBetweenItemPercent, Vector2 pGridBounds)
        {
            float scaleInX = 1;
            float scaleInY = 1;
            var itemSizeWithGapX = (pItemSize.x) * (1 + pGapBetweenItemPercent);
            var itemSizeWithGapY = (pItemSize.y) * (1 + pGapBetweenItemPercent);

            float gridXSize = itemSizeWithGapX * pGridColumnCount;
            float gridYSize = itemSizeWithGapY * pGridRowCount;
            // Each axis shrinks only when the grid overflows its bound, and the scale never
            // exceeds 1; 4 columns of 1 with gap 0.25 need 5 units, so bounds of 4 give 1 / 1.25 =
            // 0.8.
            if (gridXSize > pGridBounds.x)
            {
                float requiredXSize = pGridBounds.x / pGridColumnCount;
                scaleInX = requiredXSize / itemSizeWithGapX;
            }

            if (gridYSize > pGridBounds.y)
            {
                float requiredYSize = pGridBounds.y / pGridRowCount;
                scaleInY = requiredYSize / itemSizeWithGapY;
            }

            // The smaller scale keeps both axes inside the bounds.
            return Mathf.Min(scaleInX, scaleInY);
        }
    }
}
