// Stand-in for the native engines' records and service interfaces that the checker proxy
// assembly's native helpers (099's and 192's Module1) hold in vectors or pass by pointer: the label
// engine's instance index (16 bytes) and define ID (20 bytes), the project entity's initial value
// record (its size is not in the first commit) and column IDs, and the native label reference data,
// data operation and offline monitor services, reached only through a pointer to their vtable.
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Labels.Native
{
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct InstanceIndex { }
    [StructLayout(LayoutKind.Sequential, Size = 20)] public struct ST_REP_DEFINEID { }
}

namespace Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ST_INITIALVALUE_INFO { }
    public enum COLUMNID_LIST { }
}

namespace Mileria.GXW3.Controller.ReferenceData.Native.Label
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ILabelReferenceDataController { }
}

namespace Mileria.GXW3.Controller.Project.Native.DataOperation
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IDataOperation { }
}

namespace Mileria.GXW3.Controller.Online.Native.OnlineOperation.CommonOperation
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IOffMonController { }
}
