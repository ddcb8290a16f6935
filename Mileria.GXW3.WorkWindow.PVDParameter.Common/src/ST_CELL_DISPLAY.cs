/*
 * Per-cell display record holding the grid position, an editability flag and the text shown in
 * that cell.
 */
namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public struct ST_CELL_DISPLAY
    {
        public  int     iRowNo;        // 行No
        public  int     iColNo;        // 列No
        public  bool    bEditable;     // 編集可能柄部分or編集不能部分か
        public  string  szDispValue;   // 表示文字列
    };
}
