// Stand-in for the native hardware catalogue engine's records and service object as part 208's
// Module1 functions (HWInfoProviderImpl's native code) reach them by address: each type has the
// size its callers reach; the enums hold the values the functions name.
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Domain.Native.Lang
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct DataType { }
}

namespace Mileria.GXW3.HardwareInfo.ESProductDB
{
    public struct DbCpuRecord { }
    public struct DbDeviceRecord { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct DbIdTable { }
    public struct DbInstructionListWithCircuit { }
    public struct DbInstructionRecordWithID { }
}

namespace Mileria.GXW3.HardwareInfo.Native
{
    public struct HWInfoProviderImpl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct MonitorStatusDevice { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct PLCFormatAccessorID { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ProfileEnumDef { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct _PcClass { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct _STADDABLEUNITCONDITIONINFO { }
    [StructLayout(LayoutKind.Sequential, Size = 136)] public struct _STESSTDBDEVICERECORDDUMWRAP { }
}

namespace Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib
{
    public struct stBuildinClassData { }
    [StructLayout(LayoutKind.Sequential, Size = 88)] public struct stBuildinInstructionData { }
    public struct stBuildinInstructionIdName { }
}

namespace Mileria.GXW3.HardwareInfo.Native
{
    public enum PLCFormatID { PLC_FORMAT_ID_AC2_PRIVATE }
    public enum RM2CPUModel { RM2CPU_Unknown, RM2CPU_OpenCLCPUX16Y16, RM2CPU_OpenCLCPUX32Y32 }
    public enum ResultCode { Normal = 0, I0400_0000__RESULT_SUCESS = 0 }
    public enum UnitKindEnum { UnitKindEnum_UNIT, UnitKindEnum_BASE, UnitKindEnum_DPL }
}

namespace Mileria.GXW3.HardwareInfo.Native.ad.__l2
{
    /// <summary>The closure type of the native function ad's second lambda.</summary>
    public struct Closure { }
}

namespace Mileria.GXW3.HardwareInfo.Native.ah.__l10
{
    /// <summary>The closure type of the native function ah's tenth lambda.</summary>
    public struct Closure { }
}
