/*
 * Serves the memory operation dialog from the simulated controller's online session, looked up
 * through a handle opened on the native service pointer. Each drive lives in the session's Records
 * under "MemoryOperation.Drive." plus its number and is created empty on first use. Clear, format
 * and set-title each follow an initialize, execute, cancel order: the initialize call arms a field
 * (the clear drive, the format flag, the title drive) that the execute call checks, and only
 * cancel disarms it. Label memory reads and writes go through the user memory operation entity,
 * which supplies the ranges and gets the updated list written back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Mileria.GXW3.Controller.Online.Native.OnlineOperation.CommonOperation;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.ServiceBus.Managed;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

// The memory operation controller the memory operation dialog (246) asks the service bus for: no
// class of the first commit implements IMemoryOperationController. Like the online operation
// proxies of 153 it keeps its state in the native session (the simulated controller): each drive's
// capacity, files (name and size) and title, and the device values label memory is read from and
// written to. Clearing drops the device values and, for a file register clear, the named file (or
// all of them); formatting empties the drive.
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation
{
    public class MemoryOperationControllerProxy : IMemoryOperationController, IServiceProxy, IDisposable
    {
        /// <summary>Error: no native session, or the drive was not initialized for the operation.</summary>
        public const int ErrSystem = -1;
        /// <summary>
        /// Returned by an execute call whose initialize call did not come first.
        /// </summary>
        public const int ErrNotInitialized = 2;

        /// <summary>One drive of the simulated controller.</summary>
        public class Drive
        {
            /// <summary>
            /// Stays 0 for a drive created by GetDrive, since nothing here sets it.
            /// </summary>
            public ulong Capacity;
            /// <summary>
            /// File name to size; names match without regard to case, so "A.QDR" and "a.qdr" are
            /// the same file.
            /// </summary>
            public readonly Dictionary<string, ulong> Files = new Dictionary<string, ulong>(StringComparer.OrdinalIgnoreCase);
            public string Title = string.Empty;
        }

        /// <summary>
        /// Zero after Dispose, so Session then returns whatever the engine gives for handle 0.
        /// </summary>
        private uint m_handle;
        /// <summary>
        /// Drive armed by MemoryClearInitialize; -1 means not armed.
        /// </summary>
        private int m_clearDrive = -1;
        /// <summary>
        /// Drive armed by SetTitleInitialize; -1 means not armed.
        /// </summary>
        private int m_titleDrive = -1;
        private bool m_formatReady;

        public virtual void SetNativeService(IntPtr impl) { m_handle = OnlineOperationEngine.Open(impl); }
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsEmpty() { return Session == null; }
        public virtual Version InstanceVersion { get { return null; } }
        public virtual Version MinAppVersion { get { return null; } }
        public virtual Version MaxAppVersion { get { return null; } }

        public void Dispose()
        {
            OnlineOperationEngine.Release(m_handle);
            m_handle = 0;
        }

        private OnlineSession Session { get { return OnlineOperationEngine.Get(m_handle); } }

        /// <summary>The drive of the session, made empty on first use; null without a session.</summary>
        public Drive GetDrive(int driveNo)
        {
            OnlineSession s = Session;
            if (s == null) return null;
            // Sessions share Records with other controllers, so the key carries a prefix and the
            // drive number, for example drive 3 is "MemoryOperation.Drive.3".
            string key = "MemoryOperation.Drive." + driveNo;
            object drive;
            if (!s.Records.TryGetValue(key, out drive))
            {
                drive = new Drive();
                s.Records[key] = drive;
            }
            return (Drive)drive;
        }

        /// <summary>
        /// Zero means success here and in the other int-returning calls.
        /// </summary>
        public virtual int Initialize() { return Session == null ? ErrSystem : 0; }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CheckCPUType([MarshalAs(UnmanagedType.U1)] bool bParentDlgCtrlMsgFlg) { return Session != null; }

        public virtual int GetDriveCapacity(int lDriveNo, out ulong lpullAllSize, out ulong lpullUseSize, out uint lpErrorCode)
        {
            int ret = GetDriveCapacity(lDriveNo, out lpullAllSize, out lpullUseSize);
            // A failure code carries over bit for bit, so ErrSystem (-1) comes out as 4294967295.
            lpErrorCode = ret == 0 ? 0u : unchecked((uint)ret);
            return ret;
        }

        public virtual int GetDriveCapacity(int lDriveNo, out ulong lpullAllSize, out ulong lpullUseSize)
        {
            Drive drive = GetDrive(lDriveNo);
            lpullAllSize = drive == null ? 0 : drive.Capacity;
            // Used size is the sum of the file sizes, for example files of 100 and 250 give 350.
            lpullUseSize = drive == null ? 0 : drive.Files.Values.Aggregate(0UL, (sum, size) => sum + size);
            return drive == null ? ErrSystem : 0;
        }

        public virtual int GetDriveCapacityWithClasterSize(int lDriveNo, out ulong lpullAllSize, out ulong lpullUseSize, out int lpiClusterSize)
        {
            // A cluster size of 1 means sizes are counted in the same units as the file sizes.
            lpiClusterSize = 1;
            return GetDriveCapacity(lDriveNo, out lpullAllSize, out lpullUseSize);
        }

        public virtual int GetDriveData(int lDriveNo, [Out] DZCpuFileList lpstCpuInfo)
        {
            Drive drive = GetDrive(lDriveNo);
            if (drive == null) return ErrSystem;
            // Each file's name serves as both file name and data name, and every entry gets the
            // drive's title.
            lpstCpuInfo.listCpuFileInfo = drive.Files.Select(f => new DZCpuFileInfo { bstrFileName = f.Key, bstrDataName = f.Key, lFileSize = (int)f.Value, bstrTitle = drive.Title }).ToList();
            lpstCpuInfo.lFileInfoCount = lpstCpuInfo.listCpuFileInfo.Count;
            return 0;
        }

        public virtual int MemoryClearInitialize(ValueType hWnd, int lDrive)
        {
            if (Session == null) return ErrSystem;
            m_clearDrive = lDrive;
            return 0;
        }

        public virtual int MemoryClearExcute(int lTargetInfo, [MarshalAs(UnmanagedType.U1)] bool bDeviceMemoryAllClear, [MarshalAs(UnmanagedType.U1)] bool bFileRegisterAllClear,
                                             [MarshalAs(UnmanagedType.U1)] bool bLatchClear, int lFileRegisterClear, string szFileName,
                                             [MarshalAs(UnmanagedType.U1)] bool bNotLatch2Clear, [MarshalAs(UnmanagedType.U1)] bool bAllLatchClear)
        {
            OnlineSession s = Session;
            if (s == null) return ErrSystem;
            // The drive given to MemoryClearInitialize only arms the call; the files cleared are
            // on the drive named by lTargetInfo.
            if (m_clearDrive < 0) return ErrNotInitialized;
            // Any of the four memory flags empties all device values of the session, not only a
            // latch range.
            if (bDeviceMemoryAllClear || bLatchClear || bNotLatch2Clear || bAllLatchClear)
            {
                s.Devices.Clear();
            }
            // Files are touched only with this flag; a nonzero lFileRegisterClear narrows it to
            // the one named file.
            if (bFileRegisterAllClear)
            {
                Drive drive = GetDrive(lTargetInfo);
                if (lFileRegisterClear != 0)
                {
                    // A null name becomes the empty name, which removes nothing unless such a file
                    // exists.
                    drive.Files.Remove(szFileName ?? string.Empty);
                }
                else
                {
                    drive.Files.Clear();
                }
            }
            return 0;
        }

        /// <summary>
        /// Execute does not disarm the clear, so several executes may follow one initialize until
        /// this is called.
        /// </summary>
        public virtual int MemoryClearCancel() { m_clearDrive = -1; return 0; }

        public virtual void MemoryClearGetFileNameList([Out] List<string> listFileName)
        {
            // Appends to the caller's list without clearing it; nothing is added unless a clear is
            // armed.
            Drive drive = m_clearDrive < 0 ? null : GetDrive(m_clearDrive);
            if (drive != null) listFileName.AddRange(drive.Files.Keys);
        }

        public virtual int MemoryFormatInitialize(ValueType hWnd)
        {
            if (Session == null) return ErrSystem;
            m_formatReady = true;
            return 0;
        }

        public virtual int MemoryFormatExcute(int lTargetInfo)
        {
            if (Session == null) return ErrSystem;
            // The flag stays set after an execute and only MemoryFormatCancel clears it.
            if (!m_formatReady) return ErrNotInitialized;
            Drive drive = GetDrive(lTargetInfo);
            // Formatting keeps the drive's capacity and only drops its files and title.
            drive.Files.Clear();
            drive.Title = string.Empty;
            return 0;
        }

        public virtual int MemoryFormatCancel() { m_formatReady = false; return 0; }

        /// <summary>
        /// Hands back the drive's current title so the dialog can show it, and arms title setting
        /// for that drive only.
        /// </summary>
        public virtual int SetTitleInitialize(ValueType hWnd, int lDrive, out string lpszTitle)
        {
            Drive drive = GetDrive(lDrive);
            lpszTitle = drive == null ? string.Empty : drive.Title;
            if (drive == null) return ErrSystem;
            m_titleDrive = lDrive;
            return 0;
        }

        public virtual int SetTitleExcute(int lTargetInfo, string szTitle)
        {
            if (Session == null) return ErrSystem;
            // The target must be the drive armed by SetTitleInitialize, for example initializing
            // drive 1 and executing on drive 2 returns ErrNotInitialized.
            if (m_titleDrive != lTargetInfo) return ErrNotInitialized;
            GetDrive(lTargetInfo).Title = szTitle ?? string.Empty;
            return 0;
        }

        public virtual int SetTitleCancel() { m_titleDrive = -1; return 0; }

        public virtual void SetHWND(ValueType hWnd) { }

        /// <summary>The simulated controller takes every user.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsUserAuthenticationError() { return false; }

        public virtual uint ShowUserAuthLogonDlgToPLC() { return 0; }

        /// <summary>The engine shows its message; the stand-in keeps the last code on the session.</summary>
        public virtual uint ShowNaviErrorMessage(uint lErrorCode)
        {
            OnlineSession s = Session;
            // Stored as an int, so 4294967295 is kept as -1.
            if (s != null) s.SetMode("MemoryOperationLastError", (int)lErrorCode);
            return lErrorCode;
        }

        public virtual int GetPlcRunStatus(ref int iPlcStatusResult, ref int lReturnCode)
        {
            OnlineSession s = Session;
            if (s == null) return ErrSystem;
            // Reports the run status the session currently holds.
            iPlcStatusResult = s.RunStatus;
            lReturnCode = 0;
            return 0;
        }

        /// <summary>
        /// Reads the label memory ranges the dialog put in the entity's CPU-side tables (global or
        /// local): each range's words, from its first device on, out of the simulated controller's
        /// devices (a device never written reads 0). 1 when the entity holds no tables.
        /// </summary>
        public virtual uint ReadLabelMemory_Main([MarshalAs(UnmanagedType.U1)] bool bGlobal, [MarshalAs(UnmanagedType.U1)] bool bBackup)
        {
            return OnLabelRanges(bGlobal, (s, info) =>
            {
                info.vecLabelValue = new List<uint>();
                // One entry per word of the range, replacing any values the list held.
                for (uint i = 0; i < info.uiLabelLength; i++)
                {
                    ulong value;
                    // TryGetValue leaves value at 0 for a device never written, so such words read
                    // 0.
                    s.Devices.TryGetValue(DeviceAt(info.strDeviceTopAddress, i), out value);
                    // Only the low 16 bits are kept, for example 0x12345 reads as 0x2345.
                    info.vecLabelValue.Add((uint)(value & 0xFFFF));
                }
                return true;
            });
        }

        /// <summary>Writes the words of the entity's CPU-side label ranges (global or local) to the simulated controller's devices.</summary>
        public virtual uint WriteLabelMemory_Main([MarshalAs(UnmanagedType.U1)] bool bGlobal)
        {
            return OnLabelRanges(bGlobal, (s, info) =>
            {
                // A range without a value list writes nothing.
                for (int i = 0; info.vecLabelValue != null && i < info.vecLabelValue.Count; i++)
                {
                    // Each value is masked to one 16-bit word before it is stored.
                    s.WriteDevice(DeviceAt(info.strDeviceTopAddress, (uint)i), info.vecLabelValue[i] & 0xFFFFu);
                }
                return true;
            });
        }

        /// <summary>
        /// Returns 1 when there is no session, no user memory operation entity or no range list,
        /// and 0 after every range has been handled.
        /// </summary>
        private uint OnLabelRanges(bool bGlobal, Func<OnlineSession, LabelValueInfo, bool> work)
        {
            OnlineSession s = Session;
            var memoryOperation = new EntityProvider().FindFirstElement(Types.OnlineOperationMemoryOperation, "User") as IOnlineOperationMemoryOperation;
            if (s == null || memoryOperation == null) return 1u;
            LabelValueInfoList list;
            // The true argument picks the CPU-side tables in both the get and the set call.
            if (bGlobal) memoryOperation.GetGlobelLabelValueInfo(true, out list);
            else memoryOperation.GetLocalLabelValueInfo(true, out list);
            if (list == null || list.lisLabelValueInfo == null) return 1u;
            // The work delegate's result is not checked; every range is visited.
            foreach (LabelValueInfo info in list.lisLabelValueInfo) work(s, info);
            // Writing the list back stores read values on the entity; for a write it puts back the
            // same list.
            if (bGlobal) memoryOperation.SetGlobelLabelValueInfo(true, list);
            else memoryOperation.SetLocalLabelValueInfo(true, list);
            return 0u;
        }

        /// <summary>The device offset words after the top device ("D100" + 2 is "D102"; X/Y/B/W and their kin count in hex).</summary>
        private static string DeviceAt(string top, uint offset)
        {
            // Trailing NUL characters from fixed-size buffers are dropped before parsing.
            string name = (top ?? string.Empty).TrimEnd('\0').ToUpperInvariant();
            int letters = 0;
            while (letters < name.Length && char.IsLetter(name[letters])) letters++;
            string kind = name.Substring(0, letters);
            string number = name.Substring(letters);
            // These device kinds number in hex, for example "X1F" plus 1 gives "X20"; all others
            // count in decimal.
            bool hex = kind == "X" || kind == "Y" || kind == "B" || kind == "W" || kind == "SB" || kind == "SW" || kind == "DX" || kind == "DY";
            ulong n;
            // A number that does not parse, such as the empty number of "D", returns the top name
            // for every offset; NumberStyles.None also refuses signs and spaces.
            if (!ulong.TryParse(number, hex ? System.Globalization.NumberStyles.HexNumber : System.Globalization.NumberStyles.None, null, out n)) return name;
            // Hex results are written without leading zeros, for example "W0FF" plus 1 gives
            // "W100".
            return kind + (hex ? (n + offset).ToString("X") : (n + offset).ToString());
        }
    }
}
