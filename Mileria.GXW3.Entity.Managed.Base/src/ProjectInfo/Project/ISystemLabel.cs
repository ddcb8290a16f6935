using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// The project's system label element (Types.SystemLabel): the MMS session it is linked
    /// through, its change notice and flags, the label and structure IDs waiting to be reported
    /// on the next save, and the cached line counts of the system structures.
    /// </summary>
    public interface ISystemLabel : IElement
    {
        int InstanceId { get; set; }
        int ProjectId { get; set; }
        int CpuId { get; set; }
        bool Connected { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool DisConnected { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        uint ChangeNotice { get; set; }
        bool SyncroFlag { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        bool EditFlag { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        bool RecompileFlag { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        bool AutoUpdateStatusValue { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        bool SetAutoUpDateDeterrence { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        void AppendLabelIdForUpd(List<int> addList, List<int> modList, List<int> delList);
        void GetLabelIdForUpd(List<int> addList, List<int> modList, List<int> delList);
        void ClearLabelIdForUpd();
        void AppendStructIdForUpd(List<int> addList, List<int> modList, List<int> delList);
        void GetStructIdForUpd(List<int> addList, List<int> modList, List<int> delList);
        void ClearStructIdForUpd();
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSystemStructInfo(ulong labelId, ref int param);
        void SetSystemStructInfo(ulong labelId, int param);
        void ClearSystemStructInfo();
    }
}
