// Missing from this assembly's files: the names the boot file setting dialog and its item info
// (BootFileSettingDialog, BootFileSettingItemInfo) index and compare with, written from their uses.
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>The boot file grid's columns: the row number, the data type chosen by the chooser and the file name.</summary>
    public enum FlexGridColmunIndex
    {
        Number = 0,
        DataTypeName = 1,
        FileNamePath = 2,
    }

    /// <summary>
    /// The boot file kinds whose file name is fixed (not typed in the grid). The other kinds are
    /// KindIndex's; these follow its last value (0xf).
    /// </summary>
    public enum enuBOOTFILE_DATA_TYPE : uint
    {
        BOOTFILE_DATA_TYPE_FAW = 0x10,
        BOOTFILE_DATA_TYPE_OS = 0x11,
        BOOTFILE_DATA_TYPE_BOOTOS = 0x12,
        BOOTFILE_DATA_TYPE_BOOTSTOPKEY = 0x13,
        BOOTFILE_DATA_TYPE_BOOTSTARTKEY = 0x14,
        BOOTFILE_DATA_TYPE_COPY = 0x15,
    }

    /// <summary>
    /// The error kinds the checker reports for a boot file entry (ST_PARAM_CHECKRESULT.dwSubInfo2),
    /// one per grid column; non-zero, as IsError sums them.
    /// </summary>
    public enum EnErrorStatus : uint
    {
        ERR_DATA_TYPE = 1,
        ERR_FILE_ID = 2,
    }

    /// <summary>The item's data status, as ParameterItemInfo.CheckDataStatus returns it: normal, not the default, error.</summary>
    public enum EnErrStatus : ushort
    {
        NORMAL = 0,
        WARNING = 1,
        ERROR = 2,
    }

    /// <summary>A label row's column data, in column ID order from COLUMNID_CLASS.</summary>
    public enum LabelColumn
    {
        InitValue = COLUMNID_LIST.COLUMNID_INIT_VALUE - COLUMNID_LIST.COLUMNID_CLASS,
    }

    /// <summary>
    /// The unit types of the protocol units (ST_PARAM_PROTOCOL_UNIT.wUnitType): type 1 is the
    /// transmission unit entered by its name alone.
    /// </summary>
    public enum generalVisualizedParameter : uint
    {
        PROTOCOL_UNIT = 1,
    }
}
