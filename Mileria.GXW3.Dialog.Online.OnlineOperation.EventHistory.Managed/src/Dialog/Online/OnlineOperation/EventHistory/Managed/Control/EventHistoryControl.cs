/*
 * Creates and owns an EventHistoryModel and passes nearly every dialog request straight to it, so
 * the dialog deals only with this class. Initialize marks the controller as live before it hands
 * itself to the model. Dispose checks that flag, so the model is terminated and disposed at most
 * once however often Dispose is called. GetDuplexCpuConnectionSystem reads the model's current
 * duplex fields directly instead of calling the model.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzerEventHistory;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.EventHistory.Managed
{
    /// <summary>
    /// Controller of the event history dialog: owns the model that reads the event history from
    /// the controller device and hands the dialog's requests to it.
    /// </summary>
    public class EventHistoryControl : IDisposable
    {
        private readonly EventHistoryModel m_cModel = new EventHistoryModel();
        private bool m_bInitialized;

        /// <summary>Connects to the controller and reads the event history once.</summary>
        public bool Initialize()
        {
            // The flag is set before the model's Initialize runs, so Dispose still tears the model
            // down when Initialize returns false.
            m_bInitialized = true;
            return m_cModel.Initialize(this);
        }

        public EventHistoryModel GetEventHistoryModel() { return m_cModel; }

        /// <summary>
        /// Strings come from the shared EventHistoryMessage instance, not from the model.
        /// </summary>
        public string GetString(GXW3StringID id) { return EventHistoryMessage.Instance.GetString(id); }

        public bool InitializeDNavi(bool bDataClearFlag) { return m_cModel.InitializeDNavi(bDataClearFlag); }

        public int GetSupportInfo(ulong ulDocId, ulong ulFuncId) { return m_cModel.GetSupportInfo(ulDocId, ulFuncId); }

        public bool IsDuplexProject() { return m_cModel.IsDuplexProject(); }

        public bool IsLHSeriesProject() { return m_cModel.IsLHSeriesProject(); }

        public bool IsLSeries(int iSeries) { return m_cModel.IsLSeries(iSeries); }

        public bool ChangeEventHistoryTarget() { return m_cModel.ChangeEventHistoryTarget(); }

        public bool UpdateEventHistoryDisp() { return m_cModel.UpdateEventHistoryDisp(); }

        public void ClearWorkDeviceNo99() { m_cModel.ClearWorkDeviceNo99(); }

        public bool GetEventNum(ref uint uiEventNum) { return m_cModel.GetEventNum(ref uiEventNum); }

        public bool GetDispEventInfo(ref List<stDispEventData> stDispData, bool bFilterFlag) { return m_cModel.GetDispEventInfo(ref stDispData, bFilterFlag); }

        public int GetDispTop() { return m_cModel.GetDispTop(); }

        public bool IsDeviceLabelValueChg(ulong ulEventCode) { return m_cModel.IsDeviceLabelValueChg(ulEventCode); }

        public int GetDetailInfoColumnNumber(ulong ulEventCode) { return m_cModel.GetDetailInfoColumnNumber(ulEventCode); }

        public bool GetErrorInfo(int iErrorCode, stDispEventData stEventData, ref ST_ERROR_INFO stErrorInfo, bool bJumpNeedFlag)
        {
            return m_cModel.GetErrorInfo(iErrorCode, stEventData, ref stErrorInfo, bJumpNeedFlag);
        }

        public void ProfileUnitInfoArrayClear() { m_cModel.ProfileUnitInfoArrayClear(); }

        public void SaveDuplexStatus() { m_cModel.SaveDuplexStatus(); }

        /// <summary>The connected duplex CPU's state; false when the system is no duplex CPU.</summary>
        public bool GetDuplexCpuConnectionSystem(out EventHistoryModel.DuplexCpuConnectionSystem connectionSys,
            out EventHistoryModel.DuplexCpuModeType mode, out EventHistoryModel.DuplexCpuRedundantType redundant)
        {
            // All three out values are copied from the model whatever the result. Callers should
            // check the return value before relying on them.
            connectionSys = m_cModel.m_currentDuplexCpuConnectionSystem;
            mode = m_cModel.m_currentDuplexCpuModeType;
            redundant = m_cModel.m_currentDuplexCpuRedundantType;
            return m_cModel.m_isDuplexCpuSystem;
        }

        /// <summary>Ends the reading once (the dialog's closing and the plug-in's release both call this).</summary>
        public void Dispose()
        {
            // A second call returns here, so both the dialog's FormClosing and a later release can
            // call Dispose safely. A controller that was never initialized never touches the
            // model.
            if (!m_bInitialized) return;
            m_bInitialized = false;
            // Terminate runs on the model before its Dispose.
            m_cModel.Terminate();
            m_cModel.Dispose();
        }
    }
}
