using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Mileria.GXW3.Controller.Online.Native.OnlineOperation.CommonOperation;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

// The redundant CPU controller the online dialogs ask the service bus for (A/B system setting 001,
// safety mode change 293, safety data check 292, memory operation 246, PLC data operation 274): no
// class of the first commit implements IRedundantController. Like the other proxies of this
// assembly it keeps its state in the native session (the simulated controller): whether the
// connected target is a redundant pair, the connected CPU's mode, system (0 A, 1 B) and unit number,
// whether the other CPU answers, the standby CPU's run status, the connected unit's LED states, and
// the connection switches. The
// engine's redundant file work (PLC write/delete, user data, label initialization, file list
// compares) is not simulated: those calls answer ErrNotSimulated.
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    public class RedundantControllerProxy : IRedundantController, IServiceProxy, IDisposable
    {
        /// <summary>Error: no native session.</summary>
        public const uint ErrSystem = 0xFFFFFFFF;
        /// <summary>Error: the connected target is no redundant CPU pair (or the other CPU does not answer).</summary>
        public const uint ErrNotDuplex = 0x0001;
        /// <summary>Error: an argument the controller does not know (a system other than A or B).</summary>
        public const uint ErrArgument = 0x0002;
        /// <summary>Error: redundant file work the simulated controller does not do.</summary>
        public const uint ErrNotSimulated = 0x0003;
        /// <summary>Error: the controller requires user authentication and no user is logged on.</summary>
        public const uint ErrNotAuthenticated = 0x0004;

        // The session's settings this controller reads and writes (OnlineSession.SetMode/GetMode).
        public const string KeyNonDuplex = "Redundant.NonDuplex";      // 0 redundant pair, 1 single CPU
        public const string KeyMode = "Redundant.Mode";
        public const string KeySystem = "Redundant.System";            // 0 system A, 1 system B
        public const string KeyAffiliate = "Redundant.Affiliate";
        public const string KeyOtherAbsent = "Redundant.OtherAbsent";  // 1 when the other CPU does not answer
        public const string KeyStandbyStatus = "Redundant.StandbyStatus";
        public const string KeyReplaced = "Redundant.Replaced";        // 1 while the connection is switched
        public const string KeyDuplexFlg = "Redundant.DuplexFlg";
        public const string KeyTarget = "Redundant.Target";
        public const string KeyTargetSystem = "Redundant.TargetSystem";
        public const string KeyUserAuth = "Redundant.UserAuthentication";  // 1 when the controller requires user authentication
        public const string KeyUserLoggedOn = "Redundant.UserLoggedOn";      // 1 once a user is logged on to the pair

        private readonly OperationInfoHolder m_lpcNative = new OperationInfoHolder();
        private string m_lastError = string.Empty;
        private bool m_supportDiffWrite;

        public virtual void SetNativeService(IntPtr impl) { m_lpcNative.Assign(impl); }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsEmpty() { return m_lpcNative.IsEmpty(); }
        public virtual Version InstanceVersion { get { return m_lpcNative.InstanceVersion; } }
        public virtual Version MinAppVersion { get { return m_lpcNative.MinAppVersion; } }
        public virtual Version MaxAppVersion { get { return m_lpcNative.MaxAppVersion; } }

        /// <summary>Runs call on the session; ErrSystem when none is attached. A nonzero result is kept for GetDuplexErrMsg.</summary>
        private uint Run(Func<OnlineSession, uint> call)
        {
            OnlineSession s = m_lpcNative.Session;
            uint result = s == null ? ErrSystem : call(s);
            m_lastError = result == 0 ? string.Empty : string.Format("0x{0:X8}", result);
            return result;
        }

        private static bool IsPair(OnlineSession s) { return s.ConnectionId >= 0 && s.GetMode(KeyNonDuplex) == 0; }

        public virtual void SetInitialParameter(int lGroupID, int lCnctID)
        {
            Run(s => (uint)s.Connect(lGroupID, lCnctID));
        }

        public virtual uint ChangeConnectCpu(int lTarget, int lSystem)
        {
            return Run(s =>
            {
                if (!IsPair(s)) return ErrNotDuplex;
                s.SetMode(KeyTarget, lTarget);
                s.SetMode(KeyTargetSystem, lSystem);
                return 0;
            });
        }

        public virtual uint GetDuplexCpuInfo(ref int lplMode, ref int lplSystem, ref int lplAffiliate)
        {
            int mode = 0, system = 0, affiliate = 0;
            uint ret = Run(s =>
            {
                if (!IsPair(s)) return ErrNotDuplex;
                mode = s.GetMode(KeyMode);
                system = s.GetMode(KeySystem);
                affiliate = s.GetMode(KeyAffiliate);
                return 0;
            });
            lplMode = mode;
            lplSystem = system;
            lplAffiliate = affiliate;
            return ret;
        }

        public virtual uint GetDuplexCpuInfoWhenRedundantCpu(ref int iMode, ref int iSystem, ref int iAffiliate)
        {
            return GetDuplexCpuInfo(ref iMode, ref iSystem, ref iAffiliate);
        }

        /// <summary>The CPU the cable reaches is the connected one in the simulated pair.</summary>
        public virtual uint GetCabledCpuInfo(ref int lplMode, ref int lplSystem, ref int lplAffiliate)
        {
            return GetDuplexCpuInfo(ref lplMode, ref lplSystem, ref lplAffiliate);
        }

        public virtual uint SetDuplexCpuSystem(int lSystem)
        {
            return Run(s =>
            {
                if (!IsPair(s)) return ErrNotDuplex;
                if (lSystem != 0 && lSystem != 1) return ErrArgument;
                s.SetMode(KeySystem, lSystem);
                return 0;
            });
        }

        /// <summary>The LED states the session keeps as the record "CpuLEDStatus" (a ushort[]); NotFound when it holds none.</summary>
        public virtual uint GetCpuLEDStatus(List<ushort> lpusLEDStatus)
        {
            return Run(s =>
            {
                object kept;
                if (!s.Records.TryGetValue("CpuLEDStatus", out kept) || !(kept is ushort[])) return (uint)OnlineSession.NotFound;
                lpusLEDStatus.AddRange((ushort[])kept);
                return 0;
            });
        }

        public virtual uint FolderOperation(int nDriveNo, string szCreateFolderPass, string szRemoveFolderPass, int nOperation)
        {
            return Run(s =>
            {
                List<string> files = s.Files(nDriveNo);
                if (!string.IsNullOrEmpty(szRemoveFolderPass)) files.RemoveAll(f => f.StartsWith(szRemoveFolderPass, StringComparison.OrdinalIgnoreCase));
                if (!string.IsNullOrEmpty(szCreateFolderPass) && !files.Contains(szCreateFolderPass)) files.Add(szCreateFolderPass);
                return 0;
            });
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CheckDuplexPrjCpu([MarshalAs(UnmanagedType.U1)] bool bMsgShow, ref int lplRet)
        {
            lplRet = IsDuplexProject() ? 0 : 1;
            return lplRet == 0;
        }

        /// <summary>lplRet 0 redundant pair, 1 single CPU, 2 no SetInitialParameter yet (or no session).</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsDuplex([MarshalAs(UnmanagedType.U1)] bool bMsgShow, ref int lplRet)
        {
            OnlineSession s = m_lpcNative.Session;
            lplRet = s == null || s.ConnectionId < 0 ? 2 : s.GetMode(KeyNonDuplex) == 0 ? 0 : 1;
            return lplRet == 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsDuplexProject()
        {
            OnlineSession s = m_lpcNative.Session;
            return s != null && s.GetMode(KeyNonDuplex) == 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ConnectOtherCPU()
        {
            OnlineSession s = m_lpcNative.Session;
            return s != null && IsPair(s) && s.GetMode(KeyOtherAbsent) == 0;
        }

        public virtual uint ChangeCabledCpu() { return Run(s => (uint)s.SetMode(KeyReplaced, 1)); }

        public virtual uint RestoreConnectCpu() { return Run(s => (uint)s.SetMode(KeyReplaced, 0)); }

        public virtual uint ReplaceConnectCpu([MarshalAs(UnmanagedType.U1)] bool bPushConnectionData)
        {
            return Run(s => (uint)s.SetMode(KeyReplaced, 1));
        }

        public virtual uint GetCpuStatusDuplex(ref ushort lpwMasterStatus, ref ushort lpwSubStatus)
        {
            ushort master = 0, sub = 0;
            uint ret = Run(s =>
            {
                if (!IsPair(s)) return ErrNotDuplex;
                master = s.RunStatus;
                sub = (ushort)s.GetMode(KeyStandbyStatus);
                return 0;
            });
            lpwMasterStatus = master;
            lpwSubStatus = sub;
            return ret;
        }

        /// <summary>lPathTarget 1: the control CPU's status, otherwise the standby CPU's.</summary>
        public virtual uint GetCpuStatusDuplexEither(ref ushort lpusRetStat, int lPathTarget)
        {
            ushort master = 0, sub = 0;
            uint ret = GetCpuStatusDuplex(ref master, ref sub);
            lpusRetStat = lPathTarget == 1 ? master : sub;
            return ret;
        }

        /// <summary>Remote RUN of the pair: both CPUs (wSelectRmt 0) or the connected one only (1) go to RUN (status 0).</summary>
        public virtual uint SetCpuStatusDuplex(ushort wSelectRmt, ref bool lpbDuplexExeFlag, ref int lplExeTarget)
        {
            bool exe = false;
            int target = lplExeTarget;
            uint ret = Run(s =>
            {
                if (!IsPair(s)) return ErrNotDuplex;
                s.RunStatus = 0;
                if (wSelectRmt == 0) s.SetMode(KeyStandbyStatus, 0);
                exe = true;
                target = wSelectRmt == 0 ? 0 : 1;
                return 0;
            });
            lpbDuplexExeFlag = exe;
            lplExeTarget = target;
            return ret;
        }

        public virtual void SetDuplexFlg([MarshalAs(UnmanagedType.U1)] bool bDuplexFlg)
        {
            Run(s => (uint)s.SetMode(KeyDuplexFlg, bDuplexFlg ? 1 : 0));
        }

        public virtual uint GetDuplexFlg(ref bool lpbDuplexFlg)
        {
            bool flag = false;
            uint ret = Run(s => { flag = s.GetMode(KeyDuplexFlg) != 0; return 0; });
            lpbDuplexFlg = flag;
            return ret;
        }

        /// <summary>The connection route is kept on the session as the record "RedundantConnection".</summary>
        public virtual uint GetConnectionData(ref ST_BACKUP_CNCTDATA stCnctData)
        {
            ST_BACKUP_CNCTDATA data = stCnctData;
            uint ret = Run(s =>
            {
                object kept;
                if (!s.Records.TryGetValue("RedundantConnection", out kept)) return (uint)OnlineSession.NotFound;
                data = (ST_BACKUP_CNCTDATA)kept;
                return 0;
            });
            stCnctData = data;
            return ret;
        }

        public virtual uint SetConnectionData(ref ST_BACKUP_CNCTDATA stCnctData)
        {
            ST_BACKUP_CNCTDATA data = stCnctData;
            return Run(s => { s.Records["RedundantConnection"] = data; return 0; });
        }

        /// <summary>The code of the last failed call; empty after a call that succeeded.</summary>
        public virtual string GetDuplexErrMsg() { return m_lastError; }

        public virtual uint PLCWrite(_stPLCWriteResult result) { return Run(s => ErrNotSimulated); }

        public virtual uint CheckCpuSupportLabelFmt(uint uiIndex, ushort usMask, ref bool bCpuSupport)
        {
            bool support = false;
            uint ret = Run(s => { support = (s.SupportStatus & usMask) != 0; return 0; });
            bCpuSupport = support;
            return ret;
        }

        public virtual uint RequestLabelInitialization(_stPLCWriteResult result) { return Run(s => ErrNotSimulated); }

        public virtual uint GetDuplexModeMsgPcWrite(ref _stDuplexModePrmPcUserWrite stDuplexModePrm) { return Run(s => IsPair(s) ? 0 : ErrNotDuplex); }

        public virtual uint IsRunWriteBatchRedundant(ref bool bRunWriteBatchOverWrite)
        {
            bool overwrite = false;
            uint ret = Run(s => { overwrite = IsPair(s) && s.RunStatus == 0 && !m_supportDiffWrite; return 0; });
            bRunWriteBatchOverWrite = overwrite;
            return ret;
        }

        public virtual void SetCpuSupportDiffWriteRedundant([MarshalAs(UnmanagedType.U1)] bool bSupportDiffWriteRedundant)
        {
            m_supportDiffWrite = bSupportDiffWriteRedundant;
        }

        /// <summary>Each I/O number's base kind as the session keeps it under "BaseKind.&lt;I/O number&gt;".</summary>
        public virtual uint GetMountBaseKind([MarshalAs(UnmanagedType.U1)] bool bMsgShow, List<int> iIONumberList, ref List<ushort> usUnitExtensionParamBaseKindList)
        {
            List<ushort> kinds = usUnitExtensionParamBaseKindList ?? new List<ushort>();
            uint ret = Run(s =>
            {
                foreach (int io in iIONumberList) kinds.Add((ushort)s.GetMode("BaseKind." + io));
                return 0;
            });
            usUnitExtensionParamBaseKindList = kinds;
            return ret;
        }

        public virtual uint PLCDelete() { return Run(s => ErrNotSimulated); }

        public virtual uint GetDuplexModeMsgPcDelete(ref _stDuplexModePrmPcUserDelete stDuplexModePrm) { return Run(s => IsPair(s) ? 0 : ErrNotDuplex); }

        public virtual uint CompareFileListPcDelete(List<_FileTreeItems> listConnect, List<_FileTreeItems> listStandby, List<_FileTreeItems> listSelected, ref string Msg, ref bool bCompareResult)
        {
            return Run(s => ErrNotSimulated);
        }

        public virtual string GetRemoteRunMsg() { return string.Empty; }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CheckRunWriteCpuConnect() { return ConnectOtherCPU(); }

        public virtual uint CompareFileListPcVerify(List<_FileTreeItems> listConnect, List<_FileTreeItems> listStandby, ref string Msg, ref bool bCompareResult)
        {
            return Run(s => ErrNotSimulated);
        }

        public virtual string GetConnectionButtonName() { return string.Empty; }

        public virtual string GetStandbyButtonName() { return string.Empty; }

        public virtual string GetSelectLabelText() { return string.Empty; }

        public virtual uint GetDuplexModeMsgMemOpeFormat([MarshalAs(UnmanagedType.U1)] bool bSdCard, ref _stDuplexModePrmMemFormat stDuplexModePrm) { return Run(s => IsPair(s) ? 0 : ErrNotDuplex); }

        public virtual uint GetDuplexModeMsgMemOpeClear([MarshalAs(UnmanagedType.U1)] bool bFileRegsterClear, [MarshalAs(UnmanagedType.U1)] bool bTarget, ref _stDuplexModePrmMsg2 stDuplexModePrm) { return Run(s => IsPair(s) ? 0 : ErrNotDuplex); }

        /// <summary>Formats the drive numbered lTargetInfo.</summary>
        public virtual int MemoryFormatExcute(int lTargetInfo) { return (int)Run(s => (uint)s.FormatDrive(lTargetInfo)); }

        /// <summary>Clears the device memory when asked to clear it.</summary>
        public virtual int MemoryClearExcute(int lTargetInfo, [MarshalAs(UnmanagedType.U1)] bool bDeviceMemoryAllClear, [MarshalAs(UnmanagedType.U1)] bool bFileRegisterAllClear, [MarshalAs(UnmanagedType.U1)] bool bLatchClear,
            int lFileRegisterClear, string szFileName, [MarshalAs(UnmanagedType.U1)] bool bNotLatch2Clear, [MarshalAs(UnmanagedType.U1)] bool bAllLatchClear)
        {
            return (int)Run(s => bDeviceMemoryAllClear ? (uint)s.ClearDevices() : 0);
        }

        public virtual uint GetDuplexModeMsgUserWrite(ref _stDuplexModePrmPcUserWrite stDuplexModePrm) { return Run(s => IsPair(s) ? 0 : ErrNotDuplex); }

        public virtual uint UserDataWrite() { return Run(s => ErrNotSimulated); }

        public virtual uint GetDuplexModeMsgUserDelete(ref _stDuplexModePrmPcUserDelete stDuplexModePrm) { return Run(s => IsPair(s) ? 0 : ErrNotDuplex); }

        public virtual uint CompareFileListUserDelete(List<_FileTreeItems> listConnect, List<_FileTreeItems> listStandby, List<_FileTreeItems> listSelected, ref string Msg, ref bool bCompareResult)
        {
            return Run(s => ErrNotSimulated);
        }

        public virtual uint UserDataDelete() { return Run(s => ErrNotSimulated); }

        public virtual uint CheckDuplicatePou(_stDuplicatePouDataList duplicatePouList, _stDuplicatePouCheckResultList checkResultList, ref bool bCancel)
        {
            return Run(s => ErrNotSimulated);
        }

        public virtual uint GetDuplexModeMsgSafetyModeChg([MarshalAs(UnmanagedType.U1)] bool bIsSafetyMode, ref _stDuplexModePrmMsg2 stDuplexPrm) { return Run(s => IsPair(s) ? 0 : ErrNotDuplex); }

        /// <summary>The pair's test/safety mode is kept under "Redundant.SafetyMode" (0 safety, 1 test); both CPUs change (uiWhoChangedMode 3).</summary>
        public virtual uint TryToTestModeDuplex(uint uiOption, ref bool bResult, ref uint uiWhoChangedMode)
        {
            return ChangeSafetyMode(1, ref bResult, ref uiWhoChangedMode);
        }

        public virtual uint TryToSafetyModeDuplex(uint uiOption, ref bool bResult, ref uint uiWhoChangedMode)
        {
            return ChangeSafetyMode(0, ref bResult, ref uiWhoChangedMode);
        }

        private uint ChangeSafetyMode(int mode, ref bool bResult, ref uint uiWhoChangedMode)
        {
            bool changed = false;
            uint who = 0;
            uint ret = Run(s =>
            {
                if (!IsPair(s)) return ErrNotDuplex;
                s.SetMode("Redundant.SafetyMode", mode);
                changed = true;
                who = s.GetMode(KeyOtherAbsent) == 0 ? 3u : 1u;
                return 0;
            });
            bResult = changed;
            uiWhoChangedMode = who;
            return ret;
        }

        /// <summary>The logon dialog is the engine's and is not in the build: no user logs on here, so a
        /// controller that requires user authentication stays refused.</summary>
        public virtual uint ShowUserAuthLogonDlgToPLC(int lLogonType) { return Run(UserAuthState); }

        /// <summary>A project is a safety project when the session holds the record "SafetyProject|&lt;name&gt;".</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsSafetyProject(string szProjectName)
        {
            OnlineSession s = m_lpcNative.Session;
            return s != null && s.Records.ContainsKey("SafetyProject|" + szProjectName);
        }

        public virtual uint CheckAlreadyUserAuthenticatedDuplex() { return Run(UserAuthState); }

        /// <summary>0 when the controller requires no user authentication or a user is logged on.</summary>
        private static uint UserAuthState(OnlineSession s)
        {
            return (s.GetMode(KeyUserAuth) != 0 && s.GetMode(KeyUserLoggedOn) == 0) ? ErrNotAuthenticated : 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsLogonDeisinationInBoth() { return ConnectOtherCPU(); }

        public virtual int ShowNaviErrorMessage(uint uiErrCode)
        {
            // The engine shows its message; the stand-in keeps the last code on the session.
            Run(s => (uint)s.SetMode("Redundant.LastNaviError", (int)uiErrCode));
            return (int)uiErrCode;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing) m_lpcNative.Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
