using System;
using System.Collections.Generic;
using Mileria.GXW3.ServiceBus.Managed;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

// Stand-in for the system monitor controller, the native engine behind the system monitor
// window, which no class of the first commit implements. It opens no window here (the system
// monitor dialog is not built on it): its window handle is none, so the dialogs that put their
// messages over the system monitor put them over no owner. It keeps what its callers set (the
// dialogs registered as open over it, the transient and connection paths) and reads back no
// controller data: the monitor has no connection of its own.
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor
{
    public class SystemMonitorControllerProxy : ISystemMonitorController, IServiceProxy, IDisposable
    {
        /// <summary>The return code of a request the stand-in cannot carry out (no monitor, no connection).</summary>
        public const int NotOpen = 1;

        private IntPtr m_native;
        private readonly Dictionary<string, IntPtr> m_dialogs = new Dictionary<string, IntPtr>();
        private int m_transientPath;
        private int m_ioNumber;
        private int m_destinationIONumber;

        public virtual void SetNativeService(IntPtr impl) { m_native = impl; }
        public virtual bool IsEmpty() { return m_native == IntPtr.Zero; }
        public virtual Version InstanceVersion { get { return null; } }
        public virtual Version MinAppVersion { get { return null; } }
        public virtual Version MaxAppVersion { get { return null; } }
        public void Dispose() { m_native = IntPtr.Zero; }

        private static string Key(string plugin, string iface, int slot) { return plugin + "|" + iface + "|" + slot; }

        public virtual int Initialize(out int lplReturnCode) { lplReturnCode = 0; return 0; }
        public virtual int OpenSystemMonitorDialog(out int lplReturnCode) { lplReturnCode = NotOpen; return NotOpen; }
        public virtual bool StartMonitor() { return false; }
        public virtual bool StopMonitor() { return true; }
        public virtual bool OnInitDialog() { return false; }
        public virtual bool TimerEventHandler() { return false; }
        public virtual bool GetSystemMonitorData(STSYSMONITORDATA dzSysMonitorData, out int lplReturnCode) { lplReturnCode = NotOpen; return false; }
        public virtual int ShowNaviErrorMessage(out int lplReturnCode) { lplReturnCode = 0; return 0; }
        public virtual bool GetMultiCPUStatus(int lCpuCnt, List<ushort> lpwPlcStatusList) { return false; }
        public virtual bool IsCompositionError(int lCpuNo) { return false; }

        /// <summary>Whether a dialog registered itself as open over the monitor (SetModelessDialog) and is not closed.</summary>
        public virtual bool IsExist(string szpluginName, string szInterfaceName, int iSlotNo) { return m_dialogs.ContainsKey(Key(szpluginName, szInterfaceName, iSlotNo)); }
        public virtual bool SetModelessDialog(string szpluginName, string szInterfaceName, int iSlotNo, IntPtr IDialog) { m_dialogs[Key(szpluginName, szInterfaceName, iSlotNo)] = IDialog; return true; }
        public virtual bool Close(string szpluginName, string szInterfaceName, int iSlotNo) { return m_dialogs.Remove(Key(szpluginName, szInterfaceName, iSlotNo)); }
        public virtual bool DoActive(string szPluginName, string szInterfaceName, int iSlotNo) { return IsExist(szPluginName, szInterfaceName, iSlotNo); }

        // The diagnostics the monitor opens are its own windows, which are not here.
        public virtual bool OpenEtherDiag() { return false; }
        public virtual bool OpenControlDiag() { return false; }
        public virtual bool OpenControlMetalDiag() { return false; }
        public virtual bool OpenFieldDiag(int lDiagnoseTargetNo) { return false; }
        public virtual bool OpenFieldDiag() { return false; }
        public virtual bool OpenNetDiag() { return false; }
        public virtual bool OpenCCLinkDiag() { return false; }
        public virtual bool OpenCCIEFBasicDiag() { return false; }
        public virtual bool OpenSimpleCPUDialog() { return false; }
        public virtual bool ShowSDMemoryCardOperationForm(int iStartIoNo, IntPtr hWnd) { return false; }
        public virtual bool OpenUnitDiag(string szUnitName, int iSlotNo, string szIO) { return false; }
        public virtual bool OpenEventHistory() { return false; }
        public virtual bool OpenEventHistory(string szUnitName, int iSlotNo, string szIO) { return false; }

        public virtual bool GetEnableMainframe() { return true; }
        public virtual bool GetFbPouInfotInFbFile(string wsFbFileName, uint ulFbFileStepNo, int iFbNo, ref string wsFbPouName, ref uint ulFbPouStepNo) { return false; }

        /// <summary>The system monitor window: none is open.</summary>
        public virtual IntPtr GetWindowHandle() { return IntPtr.Zero; }

        public virtual void SetTransienPath(int lTransientPath) { m_transientPath = lTransientPath; }
        public virtual int GetTransientPath() { return m_transientPath; }
        public virtual void SetConnectionPath(int lIONumber, int lDestinationIONumber) { m_ioNumber = lIONumber; m_destinationIONumber = lDestinationIONumber; }
        public virtual void GetConnectionPath(out int lplIONumber, out int lplDestinationIONumber) { lplIONumber = m_ioNumber; lplDestinationIONumber = m_destinationIONumber; }
        public virtual uint GetWorkDevice(int lWorkDevNo, out ushort[] workDevdata) { workDevdata = new ushort[0]; return NotOpen; }
        public virtual uint ResetMMErrorFilter() { return 0; }
        public virtual bool GetDuplexRemoteHeadSystemStatus(ST_DUPLEXREMOTEHEAD_SYSTEMSTATUS lpstDuplexStatus, out int lplReturnCode) { lplReturnCode = NotOpen; return false; }
        private bool m_bMonitorStatusUnit;
        private readonly HashSet<string> m_monitoring = new HashSet<string>();
        private int m_lastError;

        public virtual bool GetMonitorStatusUnit() { return m_bMonitorStatusUnit; }
        public virtual void SetMonitorStatusUnit(bool bMonitorStatus) { m_bMonitorStatusUnit = bMonitorStatus; }
        /// <summary>Whether the dialog's monitoring was set on (SetMonitorStatusSpecifiedDialog).</summary>
        public virtual bool IsMonitor(string pluginName, string objectName, int iObjectNo) { return m_monitoring.Contains(Key(pluginName, objectName, iObjectNo)); }
        public virtual bool SetMonitorStatusSpecifiedDialog(string pluginName, string objectName, int iObjectNo, bool bMonitorStatus)
        {
            string key = Key(pluginName, objectName, iObjectNo);
            if (bMonitorStatus) m_monitoring.Add(key); else m_monitoring.Remove(key);
            return true;
        }
        public virtual void GetUnitInfo(string pluginName, string objectName, int iObjectNo, out string szUnitName, out uint uiIONo) { szUnitName = string.Empty; uiIONo = 0; }
        public virtual int GetEventHistoryDialogCount() { return 0; }
        public virtual bool IsSuportClearErrorOfIntelligent(int lStartIO, int lClearMode, out int lplReturnCode) { lplReturnCode = m_lastError = NotOpen; return false; }
        public virtual bool ClearErrorOfIntelligent(int lStartIO, int lClearMode, out int lplReturnCode) { lplReturnCode = m_lastError = NotOpen; return false; }
        public virtual void CloseDiagnosticDialog() { }
        public virtual int GetLastError() { return m_lastError; }
        public virtual bool GetConnectionRoute(out ushort lpwRoute1, out ushort lpwRoute2, out ushort lpwRoute3) { lpwRoute1 = lpwRoute2 = lpwRoute3 = 0; return false; }
        public virtual void SetExternalCallMode(bool bExternal) { }
    }
}
