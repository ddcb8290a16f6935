/*
 * Serves the write side of the PLC data operation dialog by writing into the static SimulatedPlc
 * state, which the read side of the dialog also uses. PLCWrite turns each checked item of the
 * write selection into a file record on its drive. SetStatus and SetBoot change the shared
 * operation status and boot flag, which GetCpuStatus, GetResetStatus and CheckBootRun read back.
 * Error text set by ShowNaviErrorMessage and the application error code set by PLCWrite are kept
 * per instance for GetErrorString and GetLastAppErrorCode. Most checks, such as area, label, CRC,
 * security and slave-unit checks, return fixed success values without looking at any stored state.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Controller.Online.Native.OnlineOperation.CommonOperation;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.ServiceBus.Managed;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

// The PLC data operation write controller the dialog (274) asks the service bus for: no class of
// the first commit implements IPLCDataOperationWriteController. It writes the dialog's write
// selection to the simulated controller (SimulatedPlc): each checked item becomes a file of its
// drive with its size; remote RUN/STOP set the controller's status. The controller's work device
// words (function support) read as none set, and it keeps no label, slave unit, CRC or security
// records, so those checks find nothing to report.
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation
{
    public class PLCDataOperationWriteControllerProxy : IPLCDataOperationWriteController, IServiceProxy, IDisposable
    {
        /// <summary>The remote operations SetStatus takes (RUN, STOP, PAUSE) as the operation status they leave.</summary>
        private static readonly int[] s_remoteStatus = { 0, 1, 2 };

        /// <summary>
        /// Engine handle from OnlineOperationEngine.Open; Dispose releases it and sets it back to
        /// 0.
        /// </summary>
        private uint m_handle;
        private IntPtr m_hWnd;
        /// <summary>
        /// Holds the last text formatted by ShowNaviErrorMessage and is returned by GetErrorString;
        /// it is empty until the first such call.
        /// </summary>
        private string m_szError = string.Empty;
        /// <summary>
        /// Set to 1 only when PLCWrite finds no write selection. No shown call resets it, so after
        /// one failed write GetLastAppErrorCode keeps reporting 1, even after later writes succeed.
        /// </summary>
        private ulong m_ulLastAppError;

        public virtual void SetNativeService(IntPtr impl) { m_handle = OnlineOperationEngine.Open(impl); }
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsEmpty() { return OnlineOperationEngine.Get(m_handle) == null; }
        public virtual Version InstanceVersion { get { return null; } }
        public virtual Version MinAppVersion { get { return null; } }
        public virtual Version MaxAppVersion { get { return null; } }

        public void Dispose()
        {
            OnlineOperationEngine.Release(m_handle);
            m_handle = 0;
        }

        public virtual void SetHWND(IntPtr hWnd) { m_hWnd = hWnd; }
        public virtual void SetRangeWriteFlg(bool bRangeWriteFlg) { }
        public virtual void SetSymbolicInfoWriteMode(int iSymbolicInfoWriteMode) { }
        public virtual void SetCPUSupportRunWriteBatch(bool bRunWriteBatchOverWrite) { }

        /// <summary>Writes the checked items of the dialog's write selection; 1 when there is none to write.</summary>
        public virtual uint PLCWrite(ref PLCWriteResult result)
        {
            // The argument true selects the write selection; the read proxy passes false. When the
            // result is null, result is left untouched and the call returns 1.
            PcReadWriteItemDataList selection = SimulatedPlc.Selection(true);
            if (selection == null)
            {
                m_ulLastAppError = 1;
                return 1;
            }
            bool sourceInfo = false;
            foreach (PcReadWriteItemData item in selection.ItemDataList)
            {
                // Unchecked items and items with an empty or null name are not written.
                if (item.Cheked && !string.IsNullOrEmpty(item.FileName))
                {
                    // The drive number and kind are narrowed to int and ushort before the file is
                    // recorded with the size the dialog reports for the item.
                    SimulatedPlc.Write((int)item.DriveNo, item.FileName, (ushort)item.Kind, item.FileSize);
                    // The flag turns true once any written name ends in .SRC, compared without
                    // regard to case, so both "MAIN.src" and "MAIN.SRC" set it. It then stays true
                    // for the rest of the loop.
                    sourceInfo |= item.FileName.EndsWith(".SRC", StringComparison.OrdinalIgnoreCase);
                }
            }
            // bWriteSourceInfo is assigned only on the success path. A selection with no checked
            // items therefore reports false and still returns Ok.
            result.bWriteSourceInfo = sourceInfo;
            return SimulatedPlc.Ok;
        }

        public virtual uint PLCWriteAreaCheck(int iDrive, int[] iAreaSize) { return SimulatedPlc.Ok; }
        public virtual uint PLCDriveMemoryArrange(int iDrive) { return SimulatedPlc.Ok; }
        public virtual uint PLCDriveDeleteFileGet(int iDrive, out int iResult) { iResult = 0; return SimulatedPlc.Ok; }

        /// <summary>
        /// Returns whatever status SetStatus last stored in SimulatedPlc.
        /// </summary>
        public virtual uint GetCpuStatus(out int lpnCPUStates) { lpnCPUStates = SimulatedPlc.OperationStatus; return SimulatedPlc.Ok; }

        /// <summary>A remote operation (0 RUN, 1 STOP, 2 PAUSE) sets the operation status; another is refused (1).</summary>
        public virtual uint SetStatus(int nSelectRmt)
        {
            // Remote operation codes index the table directly, so only 0, 1 and 2 are accepted.
            // For example, 3 or -1 returns 1 and leaves the status unchanged.
            if (nSelectRmt < 0 || nSelectRmt >= s_remoteStatus.Length)
            {
                return 1;
            }
            SimulatedPlc.OperationStatus = s_remoteStatus[nSelectRmt];
            return SimulatedPlc.Ok;
        }

        public virtual bool GetFileDataSize(int Kind, string szFileName, ulong ElementID, ref List<ulong> labelInitialDataList, int iCpuVerType, out ulong lFileSize, out ulong lProgramMemorySize)
        {
            SimulatedPlc.File file;
            // The lookup always uses drive 4, whatever the file's drive. An unknown or null name
            // gives a size of 0, and the method still returns true.
            lFileSize = SimulatedPlc.Files(4).TryGetValue(szFileName ?? "", out file) ? (ulong)file.Size : 0;
            lProgramMemorySize = 0;
            return true;
        }

        public virtual bool GetFileDataLabelSize(int Kind, string szFileName, ulong ElementID, out ulong lLabelSize, out ulong lLatchLabelSize) { lLabelSize = 0; lLatchLabelSize = 0; return true; }
        public virtual bool GetProgWriteStepFromProgramMidCode(ulong ElementID, out ulong ulProgWriteStep) { ulProgWriteStep = 0; return false; }
        public virtual bool StartRelatedfunction(int nFunctionNo) { return false; }
        public virtual bool GetCallCallerTree(bool bCheck, ushort usFileType, ulong ElementID, ref List<string> CallTreeList, ref bool bUseUnCompileStructure) { return false; }
        public virtual bool DeleteOtherFile() { return true; }
        public virtual void ClearConverDataFolder() { }

        public virtual uint GetNaviErrorMessage(uint uiErrorCode, out string szErrorMessage)
        {
            // The message is only the code written as eight uppercase hex digits, so 0x1F becomes
            // "0x0000001F". It does not change m_szError.
            szErrorMessage = string.Format("0x{0:X8}", uiErrorCode);
            return SimulatedPlc.Ok;
        }

        /// <summary>
        /// Stores the same hex text in m_szError for GetErrorString; nothing is shown.
        /// </summary>
        public virtual uint ShowNaviErrorMessage(uint uiErrorCode) { m_szError = string.Format("0x{0:X8}", uiErrorCode); return SimulatedPlc.Ok; }
        public virtual bool ReadBinaryFromProgramMidCode(ulong ElementID, int iCpuVerType, out ulong ulPrgSize, out ulong ulPrgOthreSize) { ulPrgSize = 0; ulPrgOthreSize = 0; return false; }
        public virtual bool ReadBinaryFromProgramMidCode(ulong ElementID, int iCpuVerType, out ulong ulPrgSizeHeader, out ulong ulPrgSize, out ulong ulPrgOthreSize, out ulong ulSrcInfoSize) { ulPrgSizeHeader = 0; ulPrgSize = 0; ulPrgOthreSize = 0; ulSrcInfoSize = 0; return false; }

        /// <summary>The controller's eight work device words (No.99): no function bit set.</summary>
        public virtual uint GetCpuSupportStatusForR(ref List<ushort> wWorkDeviceBuff)
        {
            // The caller's list is reused: it is cleared first, so its earlier contents are
            // dropped, and then refilled with exactly eight zero words.
            wWorkDeviceBuff.Clear();
            wWorkDeviceBuff.AddRange(new ushort[8]);
            return SimulatedPlc.Ok;
        }

        /// <summary>
        /// Both of these work-device reads leave the caller's list empty instead of filling it with
        /// zero words.
        /// </summary>
        public virtual uint GetCpuSupportStatusForREX(ref List<ushort> wWorkDeviceBuff) { wWorkDeviceBuff.Clear(); return SimulatedPlc.Ok; }
        public virtual uint GetWorkDevice107FromPLC(ref List<ushort> wWorkDeviceBuff) { wWorkDeviceBuff.Clear(); return SimulatedPlc.Ok; }
        public virtual string GetErrorString() { return m_szError; }
        /// <summary>
        /// Reads the boot flag that SetBoot writes.
        /// </summary>
        public virtual uint CheckBootRun(out bool bBootOn) { bBootOn = SimulatedPlc.BootRun; return SimulatedPlc.Ok; }
        public virtual void SetBoot(bool bBootOn) { SimulatedPlc.BootRun = bBootOn; }
        public virtual bool CreateCallerCalltreeFileSpecUpFlg(bool bSpecUpOn) { return true; }
        public virtual uint CheckDeviceLabelMemoryRange(out bool bCheck) { bCheck = true; return SimulatedPlc.Ok; }
        public virtual uint CheckDeviceLabelMemoryRange(out bool bCheck, out ulong ulParamNotExist) { bCheck = true; ulParamNotExist = 0; return SimulatedPlc.Ok; }
        public virtual bool GetPLCProgressAutoClose() { return true; }
        public virtual uint CheckBackupProgramCacheMemory() { return SimulatedPlc.Ok; }
        public virtual void InitializeFileDependInfo() { }
        public virtual uint GetProgressNum() { return 0; }
        public virtual bool GetSafetyParamterWriteCheck(out bool bCPU, out bool bUnit) { bCPU = false; bUnit = false; return true; }
        /// <summary>
        /// Reports the shared operation status, narrowed to ushort, as the reset status.
        /// </summary>
        public virtual uint GetResetStatus(out ushort usResetStatus) { usResetStatus = (ushort)SimulatedPlc.OperationStatus; return SimulatedPlc.Ok; }
        public virtual bool CompleteAllRequests() { return true; }
        public virtual uint CheckRunWriteBeforeCRC(ref CRCCheckFileDataList CRCFileList, out bool bCheck, out bool bUnitParamCheck) { bCheck = false; bUnitParamCheck = false; return SimulatedPlc.Ok; }
        public virtual ulong GetLastAppErrorCode() { return m_ulLastAppError; }
        public virtual uint CheckDuplicatePou(ref DuplicatePouDataList duplicatePouDataList, ref DuplicatePouCheckResultList checkResultList) { return SimulatedPlc.Ok; }
        public virtual bool RequestLabelInitialization(ushort usInitMode, out uint uiErrorCode) { uiErrorCode = 0; return true; }
        public virtual bool IsBackupProgramCacheMemory() { return false; }
        public virtual uint ShowUserAuthLogonDlgToPLC(bool bDuplexExeFlag, bool bForcingFlag) { return SimulatedPlc.Ok; }
        public virtual bool GetLabelInitExist(ref List<ulong> labelInitialDataList) { return true; }
        public virtual void UpdateDiffWriteChkBoxStatus(int iDiffWriteChkBoxStatus) { }
        public virtual void SaveProjectAfterPLCDataOperation() { }
        public virtual void CloseProgressDialog() { }
        public virtual uint GetSlaveUnitItemDataList(ref SlaveUnitSettingInfoList slaveUnitItemDataList, ushort usDriveNo, bool bSafety) { return SimulatedPlc.Ok; }
        public virtual void ClearSlaveUnitItemDataList() { }
        public virtual void ChangeStateOfSlaveUnitItemDataList(ushort usDriveNo, List<int> numList, bool bSafety) { }
        public virtual void SetSlaveUnitSettingData(ushort usDriveNo, bool bSafety) { }
        /// <summary>
        /// Always reports a CRC of 0 and echoes the given file type back as the ES file type.
        /// </summary>
        public virtual uint GetFileDataCRCSourceInfo(ushort usFileType, ushort usDriveType, string szFileName, ulong ulElementID, out ulong pullCrc64, out ushort pusESFileType) { pullCrc64 = 0; pusESFileType = usFileType; return SimulatedPlc.Ok; }
        public virtual void SetCabledCpuDuplexStatus(int iSystem) { }
        public virtual void SetConnectedCpuDuplexStatus(int iSystem) { }
        public virtual void SetUnitExtensionParamBaseKind(Dictionary<int, ushort> UnitExtensionParamBaseKindList) { }
        public virtual void ClearUnitExtensionParamBaseKind() { }
        public virtual bool CheckRecordingSetting(List<int> writeTargetSettingNoList, bool bSFCSupport) { return true; }
        public virtual bool CheckSecurityInfoWrite(uint uiDriveNo, string szMemCardFolderPass, bool bConfirmMessageOn, out bool bCanceled, out bool bNoMessage) { bCanceled = false; bNoMessage = true; return true; }
        public virtual bool CheckSecurityInfoUntargetFileWrite(uint uiDriveNo, string szMemCardFolderPass, bool bConfirmMessageOn, out bool bCanceled, out bool bNoMessage) { bCanceled = false; bNoMessage = true; return true; }
        public virtual uint StartDesignatedDriveFileAccessExclusive() { return SimulatedPlc.Ok; }
        public virtual uint EndDesignatedDriveFileAccessExclusive(int lExclusiveEndMode) { return SimulatedPlc.Ok; }
        public virtual void SetExecuteRunWriteBatchForRM2M(bool bExecuteRunWriteBatchForRM2M) { }
        public virtual bool GetExecuteRunWriteBatchForRM2M() { return false; }
        public virtual long GetCalculationProfileSize(ulong ElementID, string szFileName) { return 0; }
    }
}
