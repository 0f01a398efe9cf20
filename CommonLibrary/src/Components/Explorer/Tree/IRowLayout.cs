/*
 * Contract for mapping between row numbers, pixel bounds and points, reporting page sizes, and
 * clearing cached layout.
 */
using System.Drawing;

namespace CommonLibrary.Components.Explorer.Tree
{
    internal interface IRowLayout
    {
        int PreferredRowHeight { get; set; }
        int PageRowCount { get; }
        int CurrentPageSize { get; }
        Rectangle GetRowBounds(int rowNo);
        int GetRowAt(Point point);
        int GetFirstRow(int lastPageRow);
        void ClearCache();
    }
}
