// Type numbers of the project's function elements (the functions folder, the online operation
// dialog folder with its device memory and file register settings, the memory dump) that the device
// memory editor (245) and the PLC data dialogs find and create; not in the first commit. They take
// the free block 0x021060xx beside the project's other element types (odd numbers, as those).
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions
{
    public class Types
    {
        public static uint FunctionsFolder = 0x02106001;
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg
{
    public class Types
    {
        public static uint OnlineOperationDlgFolder = 0x02106003;
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
    public class Types
    {
        public static uint DeviceMemorySettingData = 0x02106005;
        public static uint FileRegistorSettingData = 0x02106007;
        /// <summary>The PLC data operation dialog's settings, device comment and PROFIBUS unit settings.</summary>
        public static uint OnlineOperationDlgInfo = 0x0210600b;
        public static uint DeviceCommentSettingData = 0x0210600d;
        public static uint ProfibusUnitSettingData = 0x0210600f;
        /// <summary>The detail settings of the positioning, serial communication and program items.</summary>
        public static uint PositioningDetailSettingData = 0x02106011;
        public static uint SerialDetailSettingData = 0x02106013;
        public static uint ProgramSettingData = 0x02106015;
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.MemoryDump
{
    public class Types
    {
        public static uint MemoryDump = 0x02106009;
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting
{
    public class Types
    {
        /// <summary>The tag FB setting (the FBD tag FB setting editor's data, 258's TagFbSetting).</summary>
        public static uint TagFbSetting = 0x02106017;
    }
}
