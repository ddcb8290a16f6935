/*
 * Row data for one parameter: tree level, item name, parent flag, item type and category ID.
 */
namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    // TreeViewの情報やパラメータ情報から行幅を計算するための構造体
    public struct ST_PARAMINFO
    {
        public int iRowNo;
        public ushort TreeLevel;
        public string ItemName;
        public bool bParent;
        public ushort ItemType;
        public uint dwCategoryID;
    };
}
