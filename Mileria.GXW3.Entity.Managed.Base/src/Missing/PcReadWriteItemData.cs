using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>The controller drive a read/write item targets.</summary>
    public enum DriveNo : uint
    {
        ProgramMemory = 0,
        DeviceFileregister = 3,
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg
{
    /// <summary>
    /// One file of a controller read or write (the online operation dialog's list): its kind,
    /// drive, name and size, the element it comes from and its detail setting element.
    /// </summary>
    public class PcReadWriteItemData
    {
        public bool Cheked;
        public int Kind;
        public uint DriveNo;
        public string FileName;
        /// <summary>The file's extension on the controller (with its dot).</summary>
        public string Extension;
        public uint FileSize;
        public ulong ElementID;
        public ulong DetailDataID;
        public uint MemorySize1;
        public uint MemorySize2;
        public uint RunStep;
        public uint StepSize;
        public DateTime time;
    }

    public partial class PcReadWriteItemDataList
    {
        /// <summary>The items of the list.</summary>
        public List<PcReadWriteItemData> ItemDataList { get; set; } = new List<PcReadWriteItemData>();
    }
}
