using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor
{
    /// <summary>
    /// Positions in the column list IRowData.GetColumnData fills: every column of a label row, in
    /// column ID order from COLUMNID_CLASS.
    /// </summary>
    internal enum LabelCombinedColumnIndex
    {
        Class = COLUMNID_LIST.COLUMNID_CLASS - COLUMNID_LIST.COLUMNID_CLASS,
        LabelName = COLUMNID_LIST.COLUMNID_LABELNAME - COLUMNID_LIST.COLUMNID_CLASS,
        DataType = COLUMNID_LIST.COLUMNID_DATATYPE - COLUMNID_LIST.COLUMNID_CLASS,
        // Read for constants only: a constant's value is in the default value column (254 compares it there).
        InitialValue = COLUMNID_LIST.COLUMNID_DEFAULT_VALUE - COLUMNID_LIST.COLUMNID_CLASS,
        DeviceAddress = COLUMNID_LIST.COLUMNID_MELSEC_DEVICE - COLUMNID_LIST.COLUMNID_CLASS,
    }
}
