// Missing from this assembly's files: the FB file selection grid's column numbers that its item
// info (FbFileSelectItemInfo) reads, as FbFileSelectControl lays the grid out: the row number, a
// fixed column, the FB file name.
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.Grid
{
    public static class FbFileSelectGrid
    {
        public static class ColumnIndex
        {
            public const int index_0 = 0;
            public const int index_2 = 2;
        }
    }
}
