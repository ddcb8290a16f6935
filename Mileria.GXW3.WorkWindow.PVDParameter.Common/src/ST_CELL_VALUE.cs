/*
 * Pairs a grid row and column with that cell's string value.
 */
namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    // セルの値情報を保持するための構造体
    public struct ST_CELL_VALUE
    {
        public int iRowNo;
        public int iColNo;
        public string szValue;
    };
}
