namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    /// <summary>
    /// The printed grid's column widths in characters (CalcColWidth), the same as the offline
    /// grid's on screen.
    /// </summary>
    internal enum CellWidth
    {
        ROW_HEADER_DEVICE = 11,
        CELL_LINE = 23,
        CELL_TEXT = 16,
        CELL_COMMENT = 20,
        CELL_MEMORY_ONE = 12,
        CELL_MEMORY_BITWORD = 1,
        CELL_MEMORY_BIT10 = 2,
        CELL_MEMORY_BIT16 = 4,
        CELL_MEMORY_WORD = 6,
    }
}
