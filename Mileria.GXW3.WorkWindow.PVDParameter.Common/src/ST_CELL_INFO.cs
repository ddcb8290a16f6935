/*
 * Holds one cell's grid position, its error, editable and default flags, its shown value and its
 * unit name; as a struct it is copied by value.
 */
namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    //セルのグリッド情報を保持するための構造体
    public struct ST_CELL_INFO
    {
        public int iRowNo;           // 行No
        public int iColNo;           // 列No
        public bool bErrFlg;         // エラーフラグ
        public bool  bEditable;       // 編集可能かどうか
        public bool bDefaultFlg;     // デフォルトフラグ
        public string szDispValue;   // 表示値
        public string szUnitName;    // 単位系名
    };
}
