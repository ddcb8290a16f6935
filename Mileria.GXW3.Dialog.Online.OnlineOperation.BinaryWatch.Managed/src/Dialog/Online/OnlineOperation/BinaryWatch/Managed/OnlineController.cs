/*
 * Runs random-device monitoring for the active online pane. The constructor subscribes to the
 * SystemInfo MonitorStatus element, so that a value update repaints the pane and clears
 * IsMonitorStatusStartRequest. StartMonitor records the pane's monitor size, sorts the pane's
 * MonitorInfo entries into device lists by DNaviType and starts them through the
 * OnlineDataAdapter; StopMonitor stops the adapter. IsMonitor raises Changed on every set except
 * during Dispose, and a display-type change that alters the monitor size restarts monitoring.
 */
using System;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using System.Collections.Generic;
using System.Diagnostics;

using SystemInfo = Mileria.GXW3.Entity.Managed.Base.SystemInfo;
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{

    /// <summary>
    /// オンラインエディター
    /// </summary>
    public class OnlineController : MemoryController, IDisposable
    {
        public enum DwordOption : int
        {
            MESSAGE_ON = 0,
            MESSAGE_OFF = 1
        }

        //変更通知//
        public event EventHandler Changed
            = delegate(object s, EventArgs e) { };

        /// <summary>
        /// Set only on an explicit Dispose(true); once set, StartMonitor and StopMonitor return
        /// immediately.
        /// </summary>
        private bool m_bDisposed = false;
        /// <summary>
        /// True only while Dispose runs, so the IsMonitor=false set inside StopMonitor raises no
        /// Changed event.
        /// </summary>
        private bool m_bDisposing = false; // 破棄中はイベントを投げさせない

        /// <summary>
        /// ﾃﾞｰﾀｱﾀﾞﾌﾟﾀを取得
        /// </summary>
        public OnlineDataAdapter OnlineDataAdapter
        {
            get { return (OnlineDataAdapter)DataAdapter; }
        }


        //// ﾗﾝﾀﾞﾑモニタモード
        private bool _isMonitor = false;
        /// <summary>
        /// Monitor size captured at the last StartMonitor; IsResizeMonitor compares the pane's
        /// current size against it.
        /// </summary>
        protected int m_MonitorSize = 0;
        /// <summary>
        /// Holds the MonitorStatus element and the id of the slot connected to it, so Dispose can
        /// disconnect it.
        /// </summary>
        private ElementSlotItem m_monitorUpdatedSlot = new ElementSlotItem();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OnlineController()
            : base(new OnlineDataAdapter())
        {
            // The EntityProvider is disposed as soon as the slot is connected; the slot item keeps
            // the element reference it needs.
            using (EntityProvider entities = new EntityProvider())
            {
                ISlot slot = null;
                IRoot root = entities.FindRoot("SystemInfo");
                this.m_monitorUpdatedSlot.Element = root.FindFirstDescendant(SystemInfo.Types.MonitorStatus);

                // Wires OnUpdateMonitorStatus to Changed signals of the MonitorStatus element,
                // using the NoBubbling option.
                slot = m_signalHandler.CreateSlot(OnUpdateMonitorStatus, Events.Changed, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling);
                m_monitorUpdatedSlot.SlotId = m_monitorUpdatedSlot.Element.Connect(slot);
            }
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~OnlineController()
        {
            // Finalizer path: StopMonitor still runs, but the slot is not disconnected and
            // m_bDisposed is not set.
            Dispose(false);
        }

        /// <summary>
        /// 破棄
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            m_bDisposing = true;
            if (!m_bDisposed)
            { // not disposed
                // Stops any running monitor before the slot and base resources are released.
                StopMonitor();

                if (disposing)
                { // called from Dispose
                    if (m_monitorUpdatedSlot != null)
                    {
                        m_monitorUpdatedSlot.Disconnect();
                        m_monitorUpdatedSlot = null;
                    }
                    m_bDisposed = true;
                }
            }
            // base.Dispose runs on every call, whether or not this object was already disposed.
            base.Dispose(disposing);
            m_bDisposing = false;
        }

        /// <summary>
        /// ｱｸﾃｨﾌﾞﾋﾞｭｰを取得
        /// </summary>
        public OnlinePaneControl ActiveOnlinePaneControl
        {
            set { ActivePaneControl = value; }
            get { return (OnlinePaneControl)ActivePaneControl; }
        }


        /// <summary>
        /// 表示形式変更
        /// </summary>
        public void ShowDisplayTypeDialog()
        {
            // Sizes are read before and after the dialog to detect whether the display type change
            // altered what must be monitored.
            int iBefore = this.ActiveOnlinePaneControl.GetMonitorSize();
            ActivePaneControl.ShowDisplayTypeDialog();
            int iAfter = this.ActiveOnlinePaneControl.GetMonitorSize();

            // ﾓﾆﾀｻｲｽﾞが変わるなら再起動をかける
            if (iAfter != iBefore)
            {
                // ReStartMonitor does nothing unless monitoring is active, so an idle controller
                // is not started here.
                ReStartMonitor();
            }
        }

        /// <summary>
        /// ﾓﾆﾀｽﾃｰﾀｽ更新
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        protected bool OnUpdateMonitorStatus(IElement element, SignalArgs args)
        {
            // Other MonitorStatus signals are ignored; only a monitor-value update repaints the
            // pane and clears the start-request flag.
            if (args.ContainsKey(Mileria.GXW3.Entity.Managed.Base.SystemInfo.IMonitorStatusEventKeyValues.UPDATE_MONITOR_VALUE))
            {
                UpdateWindow();
                this.IsMonitorStatusStartRequest = false;
            }

            return true;
        }

        #region ﾓﾆﾀﾓｰﾄﾞ降下

        /// <summary>
        /// モニタ開始
        /// </summary>
        public override void StartMonitor()
        {
            // Guards run in order: already monitoring, disposed or no pane, no adapter, zero size.
            // Any one of them leaves all flags untouched.
            if (IsMonitor) return;

            if (m_bDisposed || ActiveOnlinePaneControl == null)
            {
                return;
            }
            // ﾓﾆﾀｻｲｽﾞを取得
            m_MonitorSize = this.ActiveOnlinePaneControl.GetMonitorSize();
            if (this.OnlineDataAdapter == null)
            {
                return;
            }
            if (m_MonitorSize == 0)
            {
                return;
            }
            // All three flags change only when the adapter start succeeds; a failed start sets
            // IsMonitor false, which still raises Changed.
            if (StartRandomMonitor())
            {
                IsMonitor = true;
                this.IsMonitorStatusStartRequest = true;
                this.IsFirstMonitorFlag = true;
            }
            else
            {
                IsMonitor = false;
            }
        }

        public bool StartRandomMonitor()
        {
            bool ret = false;

            List<MonitorInfo> listMonitorInfo = new List<MonitorInfo>();
            // The pane fills the list; a false return skips the adapter entirely and is passed
            // back to StartMonitor.
            ret = this.ActiveOnlinePaneControl.GetMonitorInfoList(ref listMonitorInfo);

            if (ret)
            {
                List<string> listBitDevice = null;
                List<string> listWordDevice = null;
                List<string> listDwordDevice = null;
                List<string> listQwordDevice = null;
                GetAllocationDeviceList(listMonitorInfo, ref listBitDevice, ref listWordDevice, ref listDwordDevice, ref listQwordDevice);
                ret = this.OnlineDataAdapter.MMRandomDeviceStart(listBitDevice, listWordDevice, listDwordDevice, listQwordDevice);
                if (ret)
                {
                    // The monitor info list is handed to BinaryWatchCtrl only after the adapter
                    // has accepted the devices.
                    BinaryWatchCtrl.SetMonitorInfoList(listMonitorInfo);
                }
            }

            return ret;
        }

        /// <summary>
        /// Always replaces all four lists with new empty lists, even when listMonitorInfo is null.
        /// </summary>
        public void GetAllocationDeviceList(
            List<MonitorInfo> listMonitorInfo,
            ref List<string> listBitDevice,
            ref List<string> listWordDevice,
            ref List<string> listDwordDevice,
            ref List<string> listQwordDevice)
        {
            listBitDevice = new List<string>();
            listWordDevice = new List<string>();
            listDwordDevice = new List<string>();
            listQwordDevice = new List<string>();

            if (listMonitorInfo != null)
            {
                foreach (MonitorInfo info in listMonitorInfo)
                {
                    // DNaviType 1, 4 and 5 go to the word list, 2 to the dword list and 3 to the
                    // qword list; any other value is skipped.
                    if (1 == info.DNaviType ||
                        4 == info.DNaviType ||
                        5 == info.DNaviType)
                    {
                        listWordDevice.Add(info.AllocationDevice);
                    }
                    else if (2 == info.DNaviType)
                    {
                        listDwordDevice.Add(info.AllocationDevice);
                    }
                    else if (3 == info.DNaviType)
                    {
                        listQwordDevice.Add(info.AllocationDevice);
                    }
                }
            }
        }

        /// <summary>
        /// モニタ終了
        /// </summary>
        public override void StopMonitor()
        {
            if (!IsMonitor) return;

            if (m_bDisposed || ActiveOnlinePaneControl == null)
            {
                return;
            }

            // The adapter is stopped before IsMonitor is cleared, so Changed listeners see the
            // monitor as off only after the stop call.
            this.OnlineDataAdapter.MMRandomDeviceStop();

            IsMonitor = false;
        }
        // 再起動フラグをfalseにするための処理があるので、一旦public扱いにしているが、
        // ここでフラグ処理をしていないので要注意
        public void ReStartMonitor()
        {
            if (!IsMonitor) return;
            // The stop and start pair re-reads the pane's monitor size and device list.
            StopMonitor();
            StartMonitor();
        }
        #endregion
        /// <summary>
        /// ウィンドウを更新
        /// </summary>
        public void UpdateWindow()
        {
            if (ActiveOnlinePaneControl != null)
            {
                ActiveOnlinePaneControl.UpdateWindow();
            }
        }

        /// <summary>
        /// ｵﾌﾗｲﾝﾓﾆﾀが開いているかを返す
        /// </summary>
        /// <returns></returns>
        public bool IsOfflineMonitoring()
        {
            // Returns false when no IOffMonController service can be obtained.
            IOffMonController iOffMonController = null;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IOffMonController>(out iOffMonController);
            if (iOffMonController == null)
            {
                return false;
            }
            return iOffMonController.IsOfflineMonitoring();
        }

        /// <summary>
        /// ﾗﾍﾞﾙ情報を更新
        /// </summary>
        /// <param name="labelInfoList"></param>
        /// <returns></returns>
        public bool ApplyLabelInfo(List<LabelInfo> labelInfoList)
        {
            // Returns false when there is no active pane.
            bool ret = false;
            if (ActiveOnlinePaneControl != null)
            {
                ret = ActiveOnlinePaneControl.ApplyLabelInfo(labelInfoList);
            }
            return ret;
        }
        #region プロパティ

        /// <summary>
        /// モニタリングステータスを返します
        /// </summary>
        public override bool IsMonitor
        {
            get { return _isMonitor; }
            set
            {
                _isMonitor = value;
                try
                {
                    if (!m_bDisposing)
                    {
                        // Changed starts as an empty delegate, so this call never hits a null
                        // event; exceptions from handlers are caught and only written to debug
                        // output.
                        Changed(this, new EventArgs());
                    }
                }
                catch (System.Exception ex)
                {
                    Debug.WriteLine(ex.Message);
                }
            }
        }

        public bool IsRestartMonitor { get; set; }

        public bool IsMonitorStatusStartRequest { get; set; }

        public bool IsStartMonitor
        {
            // True while monitoring or while a restart is pending.
            get { return IsMonitor || IsRestartMonitor; }
        }

        /// <summary>
        /// モニタリングの表示形式変更要求があるか返します
        /// </summary>
        public bool IsResizeMonitor
        {
            get
            {
                if (!IsMonitor)
                {
                    return false;
                }
                // True only while monitoring and the pane's size differs from the size captured at
                // the last successful start, for example 8 when started and 16 after a display
                // change.
                return (!(ActiveOnlinePaneControl.GetMonitorSize() == m_MonitorSize));
            }
        }

        /// <summary>
        /// Set true on each successful StartMonitor; nothing in this class clears it.
        /// </summary>
        public bool IsFirstMonitorFlag
        {
            get
            {
                return _isFirstMonitorFlag;
            }
            set
            {
                _isFirstMonitorFlag = value;
            }
        }

        private bool _isFirstMonitorFlag = false;

        #endregion


    }
}
