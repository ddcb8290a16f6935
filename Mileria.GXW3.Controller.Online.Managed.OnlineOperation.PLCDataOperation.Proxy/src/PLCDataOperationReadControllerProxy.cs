/*
 * Serves the read side of the PLC data operation dialog from the static SimulatedPlc state, which
 * the write side of the dialog also uses. It lists a drive's files for the dialog's tree, checks
 * the read selection against what each drive holds, and reports file and step sizes taken from the
 * stored file records. SetNativeService opens the engine handle and Dispose releases it; none of
 * the file operations use that handle. Translation, call-tree, interface-code and slave-unit
 * queries return fixed answers such as false, Ok or ErrFileNotFound, and they keep no state of
 * their own.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Controller.Online.Native.OnlineOperation.CommonOperation;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

// The PLC data operation read controller the dialog (274) asks the service bus for: no class of
// the first commit implements IPLCDataOperationReadController. It lists the simulated
// controller's files (SimulatedPlc) by drive and reads the dialog's read selection from them: a
// checked file the controller does not hold fails the read. Translating read programs into the
// project is the converter engine's work, which is not in the build: those calls report false.
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation
{
    public class PLCDataOperationReadControllerProxy : IPLCDataOperationReadController, IServiceProxy, IDisposable
    {
        /// <summary>The version of the data the tool writes (the controller reports what it holds).</summary>
        public const int WriteDataVersion = 115;

        /// <summary>
        /// Engine handle from OnlineOperationEngine.Open in SetNativeService; Dispose releases it
        /// and resets it to 0, and IsEmpty asks the engine whether the handle still resolves.
        /// </summary>
        private uint m_handle;

        public virtual void SetNativeService(IntPtr impl) { m_handle = OnlineOperationEngine.Open(impl); }
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsEmpty() { return OnlineOperationEngine.Get(m_handle) == null; }
        /// <summary>
        /// All three version properties return null.
        /// </summary>
        public virtual Version InstanceVersion { get { return null; } }
        public virtual Version MinAppVersion { get { return null; } }
        public virtual Version MaxAppVersion { get { return null; } }

        public void Dispose()
        {
            OnlineOperationEngine.Release(m_handle);
            m_handle = 0;
        }

        public virtual void SetHWND(IntPtr hWnd) { }
        public virtual void SetNewReadFlg(bool bNewRead) { }
        public virtual void SetRangeReadFlg(bool bRangeRead) { }

        /// <summary>Reads the checked items of the dialog's read selection; ErrFileNotFound at the first the controller does not hold.</summary>
        public virtual uint PLCRead()
        {
            // The argument false selects the read selection; the write proxy passes true for its
            // own. A null result means there is nothing to read, and the caller gets the same code
            // as for a missing file.
            PcReadWriteItemDataList selection = SimulatedPlc.Selection(false);
            if (selection == null)
            {
                return SimulatedPlc.ErrFileNotFound;
            }
            foreach (PcReadWriteItemData item in selection.ItemDataList)
            {
                // Unchecked items and items with no file name are skipped. The loop stops at the
                // first checked file that is not in its drive's file table, so any items after it
                // are never checked.
                if (item.Cheked && !string.IsNullOrEmpty(item.FileName) && !SimulatedPlc.Files((int)item.DriveNo).ContainsKey(item.FileName))
                {
                    return SimulatedPlc.ErrFileNotFound;
                }
            }
            return SimulatedPlc.Ok;
        }

        /// <summary>The drive's files as the dialog's tree lists them, with the controller's name.</summary>
        public virtual uint GetPcFileList(int iDriveNo, ref ReadPLCFileTreeViewData cPlcFilrTreeViewData)
        {
            // The tree data is rebuilt on each call: the CPU name is overwritten and a new list
            // replaces any earlier one, so files from an earlier call to another drive do not
            // carry over.
            cPlcFilrTreeViewData.szCpuName = SimulatedPlc.CpuName;
            cPlcFilrTreeViewData.FileList = new List<ReadPLCFileData>();
            // Entries are added in whatever order the drive's table enumerates them. An empty
            // drive gives an empty list and still returns Ok.
            foreach (KeyValuePair<string, SimulatedPlc.File> file in SimulatedPlc.Files(iDriveNo))
            {
                // The write time is packed in the FAT time and date layout. For the time, hours go
                // in bits 11 to 15, minutes in bits 5 to 10 and seconds halved in bits 0 to 4, so
                // 14:30:10 becomes (14<<11)|(30<<5)|5 = 29637. For the date, the year minus 1980
                // goes in bits 9 to 15, the month in bits 5 to 8 and the day in bits 0 to 4.
                cPlcFilrTreeViewData.FileList.Add(new ReadPLCFileData
                {
                    szFileName = file.Key,
                    usFileType = file.Value.Kind,
                    lFileSize = file.Value.Size,
                    lDriveType = iDriveNo,
                    szTitleData = string.Empty,
                    usLastTime = (ushort)((file.Value.Written.Hour << 11) | (file.Value.Written.Minute << 5) | (file.Value.Written.Second / 2)),
                    usLastDay = (ushort)(((file.Value.Written.Year - 1980) << 9) | (file.Value.Written.Month << 5) | file.Value.Written.Day),
                });
            }
            return SimulatedPlc.Ok;
        }

        public virtual uint NeoWhoAreYou(ref string szCpuStr, int lRmtPassFlag, ref uint uiExtCpuCode)
        {
            // Every call reports the same CPU name and an extended CPU code of 0; the remote
            // password flag is not read.
            szCpuStr = SimulatedPlc.CpuName;
            uiExtCpuCode = 0;
            return SimulatedPlc.Ok;
        }

        public virtual bool ReadSourceInfo(int iDriveNo = 4) { return false; }
        public virtual uint ReadCallTreeInfo(int iDriveNo = 4) { return SimulatedPlc.Ok; }
        public virtual bool GetCallCallerTree(string szFileName, ushort usFileType, ref List<string> CallTreeList, bool bVerify) { return false; }

        public virtual uint GetRunProgramStepSize(int iKind, int nDriveNo, string szFileName, out ulong lStepSize)
        {
            SimulatedPlc.File file;
            // A null file name is replaced by an empty key before the lookup, so a null name ends
            // in ErrFileNotFound and does not reach the table as a null key.
            bool held = SimulatedPlc.Files(nDriveNo).TryGetValue(szFileName ?? "", out file);
            // The step size is half the stored byte size, using integer division: a file of 1000
            // bytes gives 500 steps, and one of 1001 bytes also gives 500. A missing file gives 0.
            lStepSize = held ? (ulong)file.Size / 2 : 0;
            return held ? SimulatedPlc.Ok : SimulatedPlc.ErrFileNotFound;
        }

        /// <summary>
        /// Convenience overload: it calls the seven-argument form and discards the source
        /// information size.
        /// </summary>
        public virtual uint ReadBinaryFromProgramOnline(int iKind, string szFileName, int nDriveNo, int iCpuVerType, out ulong lSize, out ulong ulPrgOthreSize)
        {
            ulong src;
            return ReadBinaryFromProgramOnline(iKind, szFileName, nDriveNo, iCpuVerType, out lSize, out ulPrgOthreSize, out src);
        }

        public virtual uint ReadBinaryFromProgramOnline(int iKind, string szFileName, int nDriveNo, int iCpuVerType, out ulong ulSize, out ulong ulPrgOthreSize, out ulong ulSrcInfoSize)
        {
            SimulatedPlc.File file;
            bool held = SimulatedPlc.Files(nDriveNo).TryGetValue(szFileName ?? "", out file);
            // Only the whole-file size comes from the stored record. The other-data size and the
            // source information size are always 0, whether or not the file is found.
            ulSize = held ? (ulong)file.Size : 0;
            ulPrgOthreSize = 0;
            ulSrcInfoSize = 0;
            return held ? SimulatedPlc.Ok : SimulatedPlc.ErrFileNotFound;
        }

        public virtual bool PLCReadTranslateAll(ulong ElementID, string szRootName) { return false; }
        public virtual bool PLCReadTranslateAllFbd(ulong ElementID, string szRootName) { return false; }
        public virtual bool PLCReadTranslateAllSfc(ulong ElementID, string szRootName) { return false; }
        public virtual bool PLCReadTranslateAllSt(ulong ElementID, string szRootName) { return false; }

        /// <summary>
        /// The memory dump list always comes back empty, carrying only the CPU name, and the call
        /// always returns Ok.
        /// </summary>
        public virtual uint GetMemoryDumpFileList(ref ReadPLCFileTreeViewData cPlcFilrTreeViewData)
        {
            cPlcFilrTreeViewData.szCpuName = SimulatedPlc.CpuName;
            cPlcFilrTreeViewData.FileList = new List<ReadPLCFileData>();
            return SimulatedPlc.Ok;
        }

        /// <summary>The files of a memory card list as the tree takes them.</summary>
        public virtual uint toReadPLCFileData(int iDriveNo, List<ST_FILELIST> stFileList, ref ReadPLCFileTreeViewData cPlcFilrTreeViewData)
        {
            cPlcFilrTreeViewData.szCpuName = SimulatedPlc.CpuName;
            cPlcFilrTreeViewData.FileList = new List<ReadPLCFileData>();
            // Each entry is copied field by field, except the drive type, which comes from
            // iDriveNo and not from the entry. A null stFileList throws when the foreach starts.
            foreach (ST_FILELIST file in stFileList)
            {
                cPlcFilrTreeViewData.FileList.Add(new ReadPLCFileData
                {
                    szFileName = file.szFileName,
                    usFileType = file.usFileType,
                    lFileSize = file.lFileSize,
                    lDriveType = iDriveNo,
                    szTitleData = file.szTitleData,
                    usLastTime = file.usLastTime,
                    usLastDay = file.usLastDay,
                });
            }
            return SimulatedPlc.Ok;
        }

        /// <summary>
        /// Always reports ErrFileNotFound, with both codes set to 0.
        /// </summary>
        public virtual uint GetIFCode(string szFileName, int nDriveNo, out ulong uiFBType, out ulong UllIFCode) { uiFBType = 0; UllIFCode = 0; return SimulatedPlc.ErrFileNotFound; }
        public virtual void SetRestoreStructFlag() { }
        /// <summary>
        /// Reports the fixed WriteDataVersion value and does not read the controller.
        /// </summary>
        public virtual int CheckWriteDataVersion() { return WriteDataVersion; }
        public virtual void UnCompileNotReadFiles() { }
        public virtual void SetRebuildInstance(bool bFbRebuildInstance) { }
        public virtual void ClearSlaveUnitItemDataList() { }
        public virtual int GetSlaveUnitSettingTotalSize(ushort usDriveNo, bool bSafety, ref bool bExistData) { bExistData = false; return 0; }
        public virtual uint UpdateSlaveUnitItemDataList(ushort usDriveNo, bool bSafety) { return SimulatedPlc.Ok; }
        public virtual uint GetSlaveUnitItemDataList(ref SlaveUnitSettingInfoList slaveUnitItemDataList, ushort usDriveNo, bool bSafety) { return SimulatedPlc.Ok; }
        public virtual void ChangeStateOfSlaveUnitItemDataList(ushort usDriveNo, List<int> numList, bool bSafety) { }
        /// <summary>
        /// Always succeeds and returns a new empty array, replacing whatever the caller passed in.
        /// </summary>
        public virtual bool GetExdUnitParamFileNamesOfKind(ushort usDriveNo, int iKind, ref IEnumerable<string> fileNameList) { fileNameList = new string[0]; return true; }
        public virtual uint CheckSecurityInfoRead(uint uiDriveNo, string szMemCardFolderPass, bool bIsOfflineMonitor, bool bIgnoreSecurityInfoFromProject, out ulong uiMsgFlg) { uiMsgFlg = 0; return SimulatedPlc.Ok; }
    }
}
