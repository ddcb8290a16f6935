// The system monitor controller the online dialogs ask the service bus for (system monitor 308,
// unit diagnostics 319, event history 042, binary watch 010, forced ON/OFF 251, ...): no class of
// the first commit implements ISystemMonitorController. Like 153's proxies it keeps no CPU of its
// own: the configuration, work devices and statuses are the online engine stand-in's simulated CPU
// (SystemMonitorEngine). It keeps the monitoring state, the connection path and the dialogs opened
// through it (by plug-in, interface and slot); the diagnostics it offers open the dialog plug-ins
// the suite has (unit diagnostics, event history), the others are not in the build and answer false.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Controller.Online.Native.OnlineOperation.SystemMonitor;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor
{
    /// <summary>
    /// Keeps the system monitor's state for one instance. Initialize must succeed before
    /// OpenSystemMonitorDialog, StartMonitor or OnInitDialog report success. Monitoring and CPU
    /// data come from the static SystemMonitorEngine, while the connection path, the last error
    /// code and the dialog registry are stored here. The registry is keyed by plug-in, interface
    /// and slot.
    /// </summary>
    public class SystemMonitorControllerProxy : ISystemMonitorController, IServiceProxy, IDisposable
    {
        /// <summary>Return code: no CPU answers.</summary>
        public const int ErrNoCpu = 0x01800001;
        /// <summary>Return code: the call needs Initialize first.</summary>
        public const int ErrNotInitialized = 0x01800002;

        /// <summary>
        /// Registry entry for one modeless dialog. SetModelessDialog stores only the pointer, so
        /// UnitName stays empty and IONo stays 0 unless something else sets them.
        /// </summary>
        private class OpenDialog
        {
            public IntPtr Dialog;
            public bool Monitoring;
            public string UnitName = string.Empty;
            public uint IONo;
        }

        /// <summary>
        /// Native pointer from SetNativeService. IsEmpty tests it against zero, and Dispose sets it
        /// back to zero.
        /// </summary>
        private IntPtr m_native;
        /// <summary>
        /// Set only by a successful Initialize and never cleared, so a later failed Initialize
        /// keeps an earlier success.
        /// </summary>
        private bool m_initialized;
        private bool m_monitoring;
        private bool m_monitorStatusUnit;
        private bool m_externalCallMode;
        /// <summary>
        /// Last error code. Fail and GetWorkDevice set it; successful Initialize,
        /// OpenSystemMonitorDialog and GetSystemMonitorData reset it to 0.
        /// GetDuplexRemoteHeadSystemStatus leaves it unchanged on success.
        /// </summary>
        private int m_lastError;
        private int m_transientPath;
        /// <summary>
        /// Both I/O numbers read as 0xFFFF until SetConnectionPath replaces them.
        /// </summary>
        private int m_ioNumber = 0xFFFF;
        private int m_destinationIONumber = 0xFFFF;
        private readonly Dictionary<string, OpenDialog> m_dialogs = new Dictionary<string, OpenDialog>();
        /// <summary>
        /// Plug-in dialogs opened by OpenPlugin, kept until CloseDiagnosticDialog or Dispose. They
        /// are separate from m_dialogs.
        /// </summary>
        private readonly List<IDialog> m_openedPlugins = new List<IDialog>();

        private static string DialogKey(string plugin, string iface, int slot)
        {
            // Joins the three parts with '|'. For example, ("EventHistory", "IEventHistory", 2)
            // becomes "EventHistory|IEventHistory|2", and that prefix is what
            // GetEventHistoryDialogCount matches.
            return plugin + "|" + iface + "|" + slot;
        }

        private int Fail(int code, out int returnCode)
        {
            // Records the code as the last error and in the out parameter, then returns it.
            // Int-returning callers can return the result directly; bool callers discard it.
            m_lastError = code;
            returnCode = code;
            return code;
        }

        #region IServiceProxy
        public virtual void SetNativeService(IntPtr impl) { m_native = impl; }
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsEmpty() { return IntPtr.Zero == m_native; }
        /// <summary>
        /// Each property returns a new default Version rather than null.
        /// </summary>
        public virtual Version InstanceVersion { get { return new Version(); } }
        public virtual Version MinAppVersion { get { return new Version(); } }
        public virtual Version MaxAppVersion { get { return new Version(); } }
        #endregion

        #region start, monitoring and data
        public int Initialize(out int lplReturnCode)
        {
            // When the engine is not connected the call fails with ErrNoCpu and m_initialized
            // keeps its earlier value.
            if (!SystemMonitorEngine.Connected)
            {
                return Fail(ErrNoCpu, out lplReturnCode);
            }
            m_initialized = true;
            lplReturnCode = m_lastError = 0;
            return 0;
        }

        public int OpenSystemMonitorDialog(out int lplReturnCode)
        {
            if (!m_initialized)
            {
                return Fail(ErrNotInitialized, out lplReturnCode);
            }
            lplReturnCode = m_lastError = 0;
            return 0;
        }

        public bool StartMonitor()
        {
            // Monitoring starts only if Initialize has succeeded and the CPU is connected. A later
            // disconnect does not clear m_monitoring, but TimerEventHandler checks the connection
            // again on every pass.
            m_monitoring = m_initialized && SystemMonitorEngine.Connected;
            return m_monitoring;
        }

        public bool StopMonitor()
        {
            m_monitoring = false;
            return true;
        }

        public bool OnInitDialog() { return m_initialized; }

        /// <summary>One monitoring pass: false when not monitoring or the CPU no longer answers.</summary>
        public bool TimerEventHandler()
        {
            return m_monitoring && SystemMonitorEngine.Connected;
        }

        public bool GetSystemMonitorData([Out] STSYSMONITORDATA dzSysMonitorData, out int lplReturnCode)
        {
            // The engine fills the caller's structure. If the read fails, the error is recorded as
            // ErrNoCpu and false is returned.
            if (!SystemMonitorEngine.Read(dzSysMonitorData))
            {
                Fail(ErrNoCpu, out lplReturnCode);
                return false;
            }
            lplReturnCode = m_lastError = 0;
            return true;
        }

        public int ShowNaviErrorMessage(out int lplReturnCode)
        {
            // Returns the last recorded error in both the result and the out parameter; nothing is
            // displayed.
            lplReturnCode = m_lastError;
            return m_lastError;
        }

        public bool GetMultiCPUStatus(int lCpuCnt, List<ushort> lpwPlcStatusList)
        {
            // The list is left untouched when the CPU is not connected or the list is null.
            if (!SystemMonitorEngine.Connected || null == lpwPlcStatusList)
            {
                return false;
            }
            lpwPlcStatusList.Clear();
            // Pads with 0 past the statuses the engine knows. With lCpuCnt 4 and two known
            // statuses the list becomes [s0, s1, 0, 0]. A count of 0 or less leaves the list empty
            // and still returns true.
            for (int i = 0; i < lCpuCnt; i++)
            {
                lpwPlcStatusList.Add(i < SystemMonitorEngine.CpuStatuses.Count ? SystemMonitorEngine.CpuStatuses[i] : (ushort)0);
            }
            return true;
        }

        /// <summary>A CPU number outside the multiple CPU configuration the CPU reports.</summary>
        public bool IsCompositionError(int lCpuNo)
        {
            var data = SystemMonitorEngine.Configuration;
            // A reported CPU count of 0 is treated as 1. With a count of 2, CPU numbers 1 and 2
            // are valid and 3 is an error. With no configuration at all, nothing counts as an
            // error.
            return null != data && (lCpuNo < 1 || lCpuNo > Math.Max(1, (int)data.usMuttiCpuConct));
        }

        public uint GetWorkDevice(int lWorkDevNo, out UInt16[] workDevdata)
        {
            ushort[] block;
            if (!SystemMonitorEngine.WorkDevices.TryGetValue(lWorkDevNo, out block))
            {
                workDevdata = new ushort[0];
                m_lastError = ErrNoCpu;
                return (uint)ErrNoCpu;
            }
            // Returns a copy, so changes the caller makes do not reach the engine's block.
            workDevdata = (ushort[])block.Clone();
            return 0;
        }

        public uint ResetMMErrorFilter()
        {
            // Only counts the request in the engine; no error filter state is kept here.
            SystemMonitorEngine.ErrorFilterResets++;
            return 0;
        }

        public bool GetDuplexRemoteHeadSystemStatus([Out] ST_DUPLEXREMOTEHEAD_SYSTEMSTATUS lpstDuplexStatus, out int lplReturnCode)
        {
            var status = SystemMonitorEngine.RemoteHeadStatus;
            // A missing engine status or a null target both count as ErrNoCpu.
            if (null == status || null == lpstDuplexStatus)
            {
                Fail(ErrNoCpu, out lplReturnCode);
                return false;
            }
            // Fields are copied one by one into the caller's object, so the caller keeps its own
            // instance.
            lpstDuplexStatus.lSelfStatus = status.lSelfStatus;
            lpstDuplexStatus.lSelfNo = status.lSelfNo;
            lpstDuplexStatus.lOtherStatus = status.lOtherStatus;
            lpstDuplexStatus.lOtherNo = status.lOtherNo;
            lpstDuplexStatus.bIsDuplex = status.bIsDuplex;
            lplReturnCode = 0;
            return true;
        }

        public bool GetMonitorStatusUnit() { return m_monitorStatusUnit; }
        public void SetMonitorStatusUnit([MarshalAs(UnmanagedType.U1)] bool bMonitorStatus) { m_monitorStatusUnit = bMonitorStatus; }

        public bool IsSuportClearErrorOfIntelligent(int lStartIO, int lClearMode, out int lplReturnCode)
        {
            lplReturnCode = 0;
            // An error clear is supported when an equipped unit sits at that start I/O; the clear
            // mode is not examined.
            return null != FindSlot(lStartIO);
        }

        /// <summary>Clears the error of the intelligent unit at the start I/O in the simulated CPU.</summary>
        public bool ClearErrorOfIntelligent(int lStartIO, int lClearMode, out int lplReturnCode)
        {
            STIOSLOTDETAIL slot = FindSlot(lStartIO);
            if (null == slot)
            {
                Fail(ErrNoCpu, out lplReturnCode);
                return false;
            }
            // Changes the slot inside the shared configuration, so later reads of the
            // configuration show the unit's error and error code as 0.
            slot.wUnitErr = 0;
            slot.wUnitErrCode = 0;
            lplReturnCode = 0;
            return true;
        }

        private static STIOSLOTDETAIL FindSlot(int startIO)
        {
            var data = SystemMonitorEngine.Configuration;
            if (null == data)
            {
                return null;
            }
            // Bases are searched in order and the first match wins; null bases and bases with no
            // slot array are skipped.
            foreach (STBASEDETAIL b in data.BaseDetailArray)
            {
                if (null != b && null != b.IoSlotDetailArray)
                {
                    // Only slots that report a unit equipped can match, so an empty slot with the
                    // same I/O number is ignored.
                    STIOSLOTDETAIL slot = b.IoSlotDetailArray.Find(s => null != s && s.bUnitEquip && s.lIONo == startIO);
                    if (null != slot)
                    {
                        return slot;
                    }
                }
            }
            return null;
        }

        public int GetLastError() { return m_lastError; }

        public Boolean GetConnectionRoute(out UInt16 lpwRoute1, out UInt16 lpwRoute2, out UInt16 lpwRoute3)
        {
            // Each value is narrowed to 16 bits, so a transient path of 0x12345 reads back as
            // 0x2345. The return value is the connection state, not whether a path was set.
            lpwRoute1 = (ushort)m_ioNumber;
            lpwRoute2 = (ushort)m_destinationIONumber;
            lpwRoute3 = (ushort)m_transientPath;
            return SystemMonitorEngine.Connected;
        }
        #endregion

        #region connection path
        public void SetTransienPath(int lTransientPath) { m_transientPath = lTransientPath; }
        public int GetTransientPath() { return m_transientPath; }

        public void SetConnectionPath(int lIONumber, int lDestinationIONumber)
        {
            m_ioNumber = lIONumber;
            m_destinationIONumber = lDestinationIONumber;
        }

        public void GetConnectionPath(out int lplIONumber, out int lplDestinationIONumber)
        {
            lplIONumber = m_ioNumber;
            lplDestinationIONumber = m_destinationIONumber;
        }
        #endregion

        #region the dialogs opened through the controller
        public bool IsExist(String szpluginName, String szInterfaceName, int iSlotNo)
        {
            return m_dialogs.ContainsKey(DialogKey(szpluginName, szInterfaceName, iSlotNo));
        }

        public bool SetModelessDialog(String szpluginName, String szInterfaceName, int iSlotNo, IntPtr IDialog)
        {
            // Replaces any entry already under the key, so a re-registered dialog loses its
            // monitoring flag. Always returns true.
            m_dialogs[DialogKey(szpluginName, szInterfaceName, iSlotNo)] = new OpenDialog { Dialog = IDialog };
            return true;
        }

        public bool Close(String szpluginName, String szInterfaceName, int iSlotNo)
        {
            // Returns false when no dialog was registered under the key.
            return m_dialogs.Remove(DialogKey(szpluginName, szInterfaceName, iSlotNo));
        }

        public bool DoActive(String szPluginName, String szInterfaceName, int iSlotNo)
        {
            // Only reports whether the dialog is registered; no window is activated.
            return IsExist(szPluginName, szInterfaceName, iSlotNo);
        }

        public bool IsMonitor(String pluginName, String objectName, Int32 iObjectNo)
        {
            OpenDialog dialog;
            return m_dialogs.TryGetValue(DialogKey(pluginName, objectName, iObjectNo), out dialog) && dialog.Monitoring;
        }

        public bool SetMonitorStatusSpecifiedDialog(String pluginName, String objectName, Int32 iObjectNo, [MarshalAs(UnmanagedType.U1)] bool bMonitorStatus)
        {
            OpenDialog dialog;
            if (!m_dialogs.TryGetValue(DialogKey(pluginName, objectName, iObjectNo), out dialog))
            {
                return false;
            }
            dialog.Monitoring = bMonitorStatus;
            return true;
        }

        public void GetUnitInfo(String pluginName, String objectName, Int32 iObjectNo, out String szUnitName, out UInt32 uiIONo)
        {
            OpenDialog dialog;
            // For an unregistered key, dialog stays null and the outputs are an empty name and I/O
            // number 0.
            m_dialogs.TryGetValue(DialogKey(pluginName, objectName, iObjectNo), out dialog);
            szUnitName = null == dialog ? string.Empty : dialog.UnitName;
            uiIONo = null == dialog ? 0u : dialog.IONo;
        }

        public int GetEventHistoryDialogCount()
        {
            int count = 0;
            foreach (string key in m_dialogs.Keys)
            {
                // Counts only registry keys whose plug-in part is EventHistory. Dialogs opened
                // through OpenEventHistory go to m_openedPlugins and are not counted here.
                if (key.StartsWith("EventHistory|"))
                {
                    count++;
                }
            }
            return count;
        }

        public void CloseDiagnosticDialog()
        {
            // Disposes only the dialogs that implement IDisposable, then forgets all of them. The
            // m_dialogs registry is left untouched.
            foreach (IDialog dialog in m_openedPlugins)
            {
                var disposable = dialog as IDisposable;
                if (null != disposable)
                {
                    disposable.Dispose();
                }
            }
            m_openedPlugins.Clear();
        }

        public void SetExternalCallMode([MarshalAs(UnmanagedType.U1)] Boolean bExternalCallMode) { m_externalCallMode = bExternalCallMode; }

        /// <summary>The main frame's window; the suite's start registers none with the controller.</summary>
        public IntPtr GetWindowHandle() { return IntPtr.Zero; }

        /// <summary>
        /// The main frame counts as enabled unless external call mode has been set.
        /// </summary>
        public bool GetEnableMainframe() { return !m_externalCallMode; }
        #endregion

        #region diagnostics
        /// <summary>Opens a dialog plug-in of the suite modeless; false when the plug-in is not there or does not open.</summary>
        private bool OpenPlugin(string plugin, string iface)
        {
            // A new provider is created for each open. The dialog opens modeless with no owner
            // window and is kept only if DoModeless succeeds.
            IDialog dialog = new DialogProvider().ProvideDialog<IDialog>(plugin, iface);
            if (null == dialog || !dialog.DoModeless(IntPtr.Zero))
            {
                return false;
            }
            m_openedPlugins.Add(dialog);
            return true;
        }

        public bool OpenUnitDiag(string szUnitName, int iSlotNo, string szIO)
        {
            return OpenPlugin("Unitdiagnostics", "IUnitdiagnostics");
        }

        public bool OpenEventHistory() { return OpenPlugin("EventHistory", "IEventHistory"); }

        public bool OpenEventHistory(string szUnitName, int iSlotNo, string szIO)
        {
            return OpenPlugin("EventHistory", "IEventHistory");
        }

        /// <summary>
        /// These diagnostics, the SD memory card form and the FB POU lookup below always answer
        /// false and open nothing.
        /// </summary>
        public bool OpenEtherDiag() { return false; }
        public bool OpenControlDiag() { return false; }
        public bool OpenControlMetalDiag() { return false; }
        public bool OpenFieldDiag(int lDiagnoseTargetNo) { return false; }
        public bool OpenFieldDiag() { return false; }
        public bool OpenNetDiag() { return false; }
        public bool OpenCCLinkDiag() { return false; }
        public bool OpenCCIEFBasicDiag() { return false; }
        public bool OpenSimpleCPUDialog() { return false; }
        public bool ShowSDMemoryCardOperationForm(int iStartIoNo, IntPtr hWnd) { return false; }

        public bool GetFbPouInfotInFbFile(String wsFbFileName, UInt32 ulFbFileStepNo, Int32 iFbNo, ref String wsFbPouName, ref UInt32 ulFbPouStepNo)
        {
            return false;
        }
        #endregion

        public void Dispose()
        {
            // Disposes the opened plug-ins first, then forgets the registered dialog pointers
            // without touching them, and finally clears the native pointer so that IsEmpty reports
            // true.
            CloseDiagnosticDialog();
            m_dialogs.Clear();
            m_native = IntPtr.Zero;
        }
    }
}
