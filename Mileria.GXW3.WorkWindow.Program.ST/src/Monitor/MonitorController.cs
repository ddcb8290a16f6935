/*
 * Drives live value monitoring for one structured-text editor. It reacts to monitor-status signals
 * by queuing Start, Stop or Watch on the editor through BeginInvoke. Each Watch pass recomputes
 * the visible text ranges, builds VariableMonitor objects for indexed symbols inside them,
 * registers their addresses with the IMonitorController service grouped by value size, reads the
 * values back, and draws them as text in the right view and as span indicators in the left view.
 * Watch, UpdatedIndexingData and the clearing paths share the maps under m_Obj, and Watch skips
 * its pass rather than wait when another holder has it. Start must run first, because it opens the
 * service session whose function-id pair every later call uses, and Stop closes that session and
 * clears the cached variables.
 */
namespace Mileria.GXW3.WorkWindow.Program.ST.Monitor
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using Mileria.GXW3.Controller.DeviceComment;
    using Mileria.GXW3.Controller.Monitor;
    using Mileria.GXW3.Controller.Monitor.Managed;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.Platform.Managed;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.ServiceBus.Managed;
    using Mileria.GXW3.Standard.Managed;
    using Mileria.GXW3.Utility.Managed.Operation;
    using Mileria.GXW3.Utility.Managed.StaticConverter;
    using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary;
    using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;
    using Mileria.GXW3.WorkWindow.Program.ST.Model;
    using Mileria.GXW3.WorkWindow.Program.ST.View;
    using Mileria.TextEditCtrl;
    using DataType = Mileria.GXW3.Domain.Managed.Lang.DataType;
    using IProgramFile = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProgramFile;
    using DictionaryDataType = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType;
    using FrameworkTypes = Mileria.GXW3.Entity.Managed.Base.Types;
    using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
    using SystemInfoTypes = Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types;

    /// <summary>
    /// モニタ制御クラス
    /// </summary>
    public class MonitorController : IDisposable
    {
        #region Fields

        /// <summary>
        /// 自身が属するエディタコントロール
        /// </summary>
        private StEditorControl m_editor = null;

        /// <summary>
        /// モニタ開始の非同期処理結果
        /// </summary>
        private IAsyncResult m_asyncResultOfStart = null;

        /// <summary>
        /// モニタ中止の非同期処理結果
        /// </summary>
        private IAsyncResult m_asyncResultOfStop = null;

        /// <summary>
        /// モニタの非同期処理結果
        /// </summary>
        private IAsyncResult m_asyncResultOfWatch = null;

        /// <summary>
        /// モニタ情報
        /// </summary>
        private Tuple<int, int> m_dnaviFunctionId = null;

        /// <summary>
        /// 索引データ
        /// </summary>
        private Dictionary<ulong, Tuple<string, int, int, int, int>> m_indexingData = null;

        /// <summary>
        /// 索引付けの関連データ
        /// </summary>
        private Dictionary<ulong, Dictionary<string, List<ulong>>> m_relationData = null;

        /// <summary>
        /// 破棄済みフラグ
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// 同期用オブジェクト
        /// </summary>
        private readonly object m_Obj = new object();

        /// <summary>
        /// シグナルのハンドラ
        /// </summary>
        private SignalHandler m_signalHandler = new SignalHandler();

        /// <summary>
        /// モニタマップ（Key問合せ行・値（問合せ列）・変数情報）
        /// </summary>
        private Dictionary<int, SortedDictionary<int, VariableMonitor>> m_monitorMap = new Dictionary<int, SortedDictionary<int, VariableMonitor>>();

        /// <summary>
        /// 表示対象の変数リスト（Key表示範囲・値変数情報）
        /// </summary>
        private SortedDictionary<Mileria.TextEditCtrl.Range, VariableMonitor> m_displayVariableList = new SortedDictionary<Mileria.TextEditCtrl.Range, VariableMonitor>();

        /// <summary>
        /// プログラムNo
        /// </summary>
        private uint m_programNo = uint.MaxValue;

        /// <summary>
        /// モニタの状態
        /// </summary>
        private volatile MonitorProcessStatusType m_MonitorProcessStatus = MonitorProcessStatusType.Stopped;

        /// <summary>
        /// ビット変数リスト
        /// </summary>
        private List<VariableMonitor> m_bitMonitorList = new List<VariableMonitor>();

        /// <summary>
        /// ワード変数リスト
        /// </summary>
        private List<VariableMonitor> m_wordMonitorList = new List<VariableMonitor>();

        /// <summary>
        /// ダブルワード変数リスト
        /// </summary>
        private List<VariableMonitor> m_dwordMonitorList = new List<VariableMonitor>();

        /// <summary>
        /// クワッドワード変数リスト
        /// </summary>
        private List<VariableMonitor> m_qwordMonitorList = new List<VariableMonitor>();

        /// <summary>
        /// ビット変数リスト文字列
        /// </summary>
        private string m_bitMonitorString = string.Empty;

        /// <summary>
        /// ワード変数リスト文字列
        /// </summary>
        private string m_wordMonitorString = string.Empty;

        /// <summary>
        /// ダブルワード変数リスト文字列
        /// </summary>
        private string m_dwordMonitorString = string.Empty;

        /// <summary>
        /// クワッドワード変数リスト文字列
        /// </summary>
        private string m_qwordMonitorString = string.Empty;

        /// <summary>
        /// モニタ対象変更フラグ（true：モニタ対象変更があった場合）
        /// </summary>
        private bool m_targetDeviceChanged = true;

        /// <summary>
        /// 展開範囲
        /// </summary>
        private List<Mileria.TextEditCtrl.Range> displayedRanges = new List<Mileria.TextEditCtrl.Range>();

        /// <summary>
        /// プログラム部の折り畳み範囲
        /// </summary>
        private List<Mileria.TextEditCtrl.Range> prgCollapseRanges = new List<Mileria.TextEditCtrl.Range>();

        /// <summary>
        /// モニタ表示用の折り畳み範囲
        /// </summary>
        private List<Mileria.TextEditCtrl.Range> monCollapseRanges = new List<Mileria.TextEditCtrl.Range>();

        /// <summary>
        /// 囲み表示の折り畳み範囲
        /// </summary>
        private List<Mileria.TextEditCtrl.Range> displayedSinglelineCollapseRanges = new List<Mileria.TextEditCtrl.Range>();

        /// <summary>
        /// シグナルのスロットのID
        /// </summary>
        private ulong m_slotIdMonStatus = 0;

        /// <summary>
        /// シグナルのスロットのID:ConvertData
        /// </summary>
        private ulong m_slotIdConvertData = 0;

        /// <summary>
        /// CpuProgramSetting
        /// </summary>
        private IParameterCpuProgramSetting m_cpuProgramSetting;

        /// <summary>
        /// MonitorString(Bitの長さ)
        /// </summary>
        private uint m_inBitLength;

        /// <summary>
        /// MonitorString(Wordの長さ)
        /// </summary>
        private uint m_inWordLength;

        /// <summary>
        /// MonitorString(DWordの長さ)
        /// </summary>
        private uint m_inDWordLength;

        /// <summary>
        /// MonitorString(QWordの長さ)
        /// </summary>
        private uint m_inQWordLength;

        /// <summary>
        /// 一部実装オプションが変更されたらtrueにする
        /// </summary>
        private bool m_optionChanged;
        #endregion

        #region Properties

        /// <summary>
        /// エディタモード同期が有効になっているかどうかを取得する。
        /// </summary>
        public bool SyncEditorMode { get; set; }
        #endregion
        /// <summary>
        /// 外部がエディタへのアクセスなどをした際に一時的にモニタ機能を停止するために利用するフラグ
        /// 初期値は false(=一時停止は無効な状態)が設定されている
        /// </summary>
        public bool SuspendingUpdateMonitorValue { get; set; }

        /// <summary>
        /// Written by the signal handler and by the queued Start and Stop; the backing field is
        /// volatile, so a read from any thread sees the latest write.
        /// </summary>
        public MonitorProcessStatusType MonitorProcessStatus
        {
            get { return m_MonitorProcessStatus; }
        }

        /// <summary>
        /// Set by RegisterMonitor when building variables overran m_RegisterMonitorTimeOut. The
        /// next Watch then skips RegisterMonitor once and clears this flag, so that cycle works
        /// with the partial list from the earlier pass.
        /// </summary>
        bool m_bRegisterMonitorSkip = false;

        /// <summary>
        /// この時間以上かかったらスキップを試みる。
        /// </summary>
        readonly long m_RegisterMonitorTimeOut = 300;// 0.3sec
        /// <summary>
        /// Stays -1 until UpdateMonitorValue first reads the SFC block number from the analyzer. A
        /// change in it marks the targets as changed, and CalculationMonitorableAddressCore adds it
        /// to every address it builds.
        /// </summary>
        int m_sfcBlockNo = -1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="editor">自身が属するエディタコントロール</param>
        public MonitorController(StEditorControl editor)
        {
            // The editor is kept for the controller's whole life. Option changes clear the bit
            // indicators and force the address lists to be rebuilt on the next value update.
            m_editor = editor;
            m_editor.Option.Changed += Option_Changed;

            IMonitorStatus monitorStatus = null;
            using (ElementFinder finder = new ElementFinder())
            {
                // The monitor-status element is looked up only to subscribe to it. The CPU program
                // setting is kept for GetProgramNo, which returns uint.MaxValue when it is null.
                monitorStatus = finder.FindUniqueElement(ElementFinder.RootName.SystemInfo, SystemInfoTypes.MonitorStatus) as IMonitorStatus;
                m_cpuProgramSetting = finder.FindUniqueElement(ElementFinder.RootName.ProjectInfo, ProjectTypes.ParameterCpuProgramSetting) as IParameterCpuProgramSetting;
            }
            // The slot id is kept so Dispose can disconnect; Dispose treats a zero id as nothing
            // connected.
            m_slotIdMonStatus = ((IElement)monitorStatus).Connect(m_signalHandler.CreateSlot(new CallBack(ChangedMonitorStatus), Events.Changed, FrameworkTypes.NoBubbling));
        }

        /// <summary>
        /// オプション変更時の処理
        /// </summary>
        private void Option_Changed(object sender, EventArgs e)
        {
            // Only raises a flag. UpdateMonitorValue folds it into m_targetDeviceChanged on the
            // next Watch, so the new options take effect when the address lists are re-sent.
            m_optionChanged = true;
            // Bit values are drawn as span indicators on the monitor layer of the left view; they
            // are removed here and drawn again by the next UpdateMonitorView.
            m_editor.TextEditCtrl.RemoveAllSpanIndicator(StEditorControl.m_monitorLayerKey, ViewColumn.Left);
        }

        /// <summary>
        /// 変換データ変更時の処理
        /// </summary>
        private bool ConvertDataChanged(IElement sender, SignalArgs args)
        {
            // Runs on the signal's thread, so the shared maps are cleared under m_Obj and cannot
            // change in the middle of a Watch pass. Other signal keys are ignored, and the handler
            // returns true in every case.
            lock (m_Obj)
            {
                if (args.ContainsKey(ConvertDataEventKeys.cnstwsConvertCompletion))
                {
                    // Clearing both maps makes RegisterMonitor rebuild every VariableMonitor from
                    // fresh analyzer data once a conversion has completed.
                    m_monitorMap.Clear();
                    m_displayVariableList.Clear();
                    m_editor.TextEditCtrl.RemoveAllSpanIndicator(StEditorControl.m_monitorLayerKey, ViewColumn.Left);
                }
            }
            return true;
        }

        /// <summary>
        /// モニタを停止し、モニタ情報をクリアする。
        /// </summary>
        public void ConvertDataClear()
        {
            try
            {
                // The status goes to InTransition before Stop is queued, and Stop's finally block
                // later sets Stopped. An exception while queuing or clearing sets Error instead.
                m_MonitorProcessStatus = MonitorProcessStatusType.InTransition;
                // Stop is only queued on the editor, so it can run after the clearing below. The
                // IAsyncResult is kept so Dispose can end it.
                m_asyncResultOfStop = m_editor.BeginInvoke(new MethodInvoker(Stop));
                lock (m_Obj)
                {
                    m_monitorMap.Clear();
                    m_displayVariableList.Clear();
                    m_editor.TextEditCtrl.RemoveAllSpanIndicator(StEditorControl.m_monitorLayerKey, ViewColumn.Left);
                }
            }
            catch (Exception)
            {
                m_MonitorProcessStatus = MonitorProcessStatusType.Error;
            }
        }

        /// <summary>
        /// モニタ状態に合わせてモニタを再開または停止する。
        /// </summary>
        public void RestartMonitoring()
        {
            try
            {
                IMonitorStatus monitorStatus = null;
                using (ElementFinder finder = new ElementFinder())
                {
                    monitorStatus = finder.FindUniqueElement(ElementFinder.RootName.SystemInfo, SystemInfoTypes.MonitorStatus) as IMonitorStatus;
                }
                // Asks the monitor-status element whether this editor's tree-view id is monitored
                // as a work window, and queues Start or Stop to match that state.
                if (monitorStatus.IsMonitor(IMonitorStatusEventKeyValues.MONITOR_TYPE_WORK_WINDOW, m_editor.TreeViewID))
                {
                    m_MonitorProcessStatus = MonitorProcessStatusType.InTransition;
                    m_asyncResultOfStart = m_editor.BeginInvoke(new MethodInvoker(Start));
                }
                else
                {
                    m_MonitorProcessStatus = MonitorProcessStatusType.InTransition;
                    m_asyncResultOfStop = m_editor.BeginInvoke(new MethodInvoker(Stop));
                }
            }
            catch (Exception)
            {
                m_MonitorProcessStatus = MonitorProcessStatusType.Error;
            }
        }

        /// <summary>
        /// モニタ状態変更時の処理
        /// </summary>
        private bool ChangedMonitorStatus(IElement sender, SignalArgs args)
        {
            try
            {
                // The lock is taken on the editor object, not m_Obj, so this handler never waits
                // on a Watch pass. IsDisposed is checked inside the lock so a disposed editor gets
                // no BeginInvoke.
                lock (m_editor)
                {
                    if (m_editor.IsDisposed)
                    {
                        return true;
                    }

                    // Only the first key that matches, checked in the order status change, value
                    // update, FB-instance change, is handled for a signal.
                    if (args.ContainsKey(IMonitorStatusEventKeyValues.CHANGE_MONITOR_STATUS))
                    {
                        ulong treeViewId = m_editor.TreeViewID;
                        string status = null;
                        // Each window's status is stored under its tree-view id written as a
                        // decimal string, and a signal that does not list this window is ignored.
                        // Only the exact string "1" means started; any other value means stopped.
                        if (args.TryGetValue(treeViewId.ToString(), out status))
                        {
                            bool isStarted = "1" == status;
                            if (isStarted)
                            {
                                m_MonitorProcessStatus = MonitorProcessStatusType.InTransition;
                                m_asyncResultOfStart = m_editor.BeginInvoke(new MethodInvoker(Start));
                            }
                            else
                            {
                                m_MonitorProcessStatus = MonitorProcessStatusType.InTransition;
                                m_asyncResultOfStop = m_editor.BeginInvoke(new MethodInvoker(Stop));
                            }
                            // The editor's flag is set as soon as the request is queued, before
                            // Start or Stop has run.
                            m_editor.m_bISTMonitorStarted = isStarted;
                        }
                    }
                    else if (args.ContainsKey(IMonitorStatusEventKeyValues.UPDATE_MONITOR_VALUE))
                    {
                        // Value-update ticks are ignored unless the editor is in Monitoring mode.
                        if (m_editor.OnMode(StEditorControl.EditorMode.Monitoring))
                        {
                            if (m_asyncResultOfWatch != null)
                            {
                                // While the previously queued Watch has not completed, this tick
                                // is dropped, so at most one Watch is pending at a time. A
                                // completed one is ended with EndInvoke before the next is queued.
                                if (!m_asyncResultOfWatch.IsCompleted)
                                {
                                    return true;
                                }
                                m_editor.EndInvoke(m_asyncResultOfWatch);
                                m_asyncResultOfWatch = null;
                            }
                            // A window that cannot actually be seen gets no Watch, so nothing is
                            // registered or read for it.
                            if (WindowVisibility.IsWindowActuallyVisible(m_editor))
                            {
                                m_asyncResultOfWatch = m_editor.BeginInvoke(new MethodInvoker(Watch));
                            }
                        }
                    }
                    else if (args.ContainsKey(IMonitorStatusEventKeyValues.CHANGE_FB_INSTANCE))
                    {
                        ulong treeViewId = m_editor.TreeViewID;
                        string instancePath = null;
                        if (args.TryGetValue(treeViewId.ToString(), out instancePath))
                        {
                            // A new FB instance changes how labels resolve, so the cached
                            // VariableMonitor objects are dropped and RegisterMonitor recreates
                            // them on the next Watch.
                            m_editor.UpdateInstancePath(instancePath);
                            lock (m_Obj)
                            {
                                m_monitorMap.Clear();
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                // Any exception sets Error and returns false to the signal dispatcher; requests
                // that were already queued stay queued.
                m_MonitorProcessStatus = MonitorProcessStatusType.Error;
                return false;
            }
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~MonitorController()
        {
            // The finalizer passes false, so only the disposed flag is set. Slots, pending invokes
            // and the service session are handled only through Dispose().
            Dispose(false);
        }

        /// <summary>
        /// リソースを破棄する。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソースを破棄する。
        /// </summary>
        /// <param name="bDisposing">マネージリソースを破棄する場合はtrue</param>
        protected virtual void Dispose(bool bDisposing)
        {
            // A repeated call returns here, so the disconnect and Stop run once.
            if (m_bDisposed)
            {
                return;
            }

            if (bDisposing)
            {
                IMonitorStatus monitorStatus = null;
                using (ElementFinder finder = new ElementFinder())
                {
                    monitorStatus = finder.FindUniqueElement(ElementFinder.RootName.SystemInfo, SystemInfoTypes.MonitorStatus) as IMonitorStatus;
                }
                // Disconnecting first stops status signals from queuing more Start, Stop or Watch
                // calls during the teardown below.
                if (monitorStatus != null && m_slotIdMonStatus != 0)
                {
                    ((IElement)monitorStatus).Disconnect(m_slotIdMonStatus);
                    m_slotIdMonStatus = 0;
                }
                // EndInvoke waits for a queued Start or Stop to finish, so it does not overlap the
                // Stop call below.
                if (m_asyncResultOfStart != null)
                {
                    m_editor.EndInvoke(m_asyncResultOfStart);
                    m_asyncResultOfStart = null;
                }
                if (m_asyncResultOfStop != null)
                {
                    m_editor.EndInvoke(m_asyncResultOfStop);
                    m_asyncResultOfStop = null;
                }
                // Stop runs directly here and closes the service session and the indexing and
                // convert-data hooks before the signal handler is disposed.
                Stop();
                m_signalHandler.Dispose();
            }
            m_bDisposed = true;
        }

        /// <summary>
        /// モニタを開始する。
        /// </summary>
        public void Start()
        {
            try
            {
                // A non-null function-id pair means a session is already open, and it is reused. A
                // new pair is requested from the service and started at once with empty address
                // lists; StartMonitoringNewTarget sends the real lists later.
                if (m_dnaviFunctionId == null)
                {
                    ServiceProvider provider = new ServiceProvider();
                    IMonitorController monCtrl = null;
                    provider.ProvideService<IMonitorController>(out monCtrl);
                    int functionId = 0;
                    int subFunctionId = 0;
                    if (monCtrl.MMRandomDeviceGetNewFunctionId(ref functionId, ref subFunctionId))
                    {
                        m_dnaviFunctionId = Tuple.Create(functionId, subFunctionId);
                        // Start, Stop, StartMonitoringNewTarget and UpdateMonitorValue all choose
                        // the service API by IsDynamicArrayMonitoringSupported, so one session
                        // uses a single form throughout.
                        if (!m_editor.IsDynamicArrayMonitoringSupported)
                        {
                            List<string> emptyList = new List<string>();
                            monCtrl.MMRandomDeviceStart(m_dnaviFunctionId.Item1, m_dnaviFunctionId.Item2, emptyList, emptyList, emptyList, emptyList);
                        }
                        else
                        {
                            List<STDYNAMIC_LABEL_INFOEX> emptyList = new List<STDYNAMIC_LABEL_INFOEX>();
                            monCtrl.MMRandomDeviceStartEX(m_dnaviFunctionId.Item1, m_dnaviFunctionId.Item2, ref emptyList, ref emptyList, ref emptyList, ref emptyList);
                        }
                    }
                    else
                    {
                        // When no function id can be obtained, the service is told to stop
                        // monitoring this window. m_dnaviFunctionId stays null, so
                        // UpdateMonitorValue returns early until a later Start obtains one.
                        monCtrl.StopWorkWindow(new HashSet<ulong>() { m_editor.TreeViewID });
                    }
                }

                // Indexing data is loaded now and kept current through IndexingDataChanged; Stop
                // removes this handler again.
                UpdatedIndexingDataCore();
                m_editor.m_programSource.IndexingDataChanged += new IndexingDataChangedEventHandler(UpdatedIndexingData);

                // A zero slot id means the convert-data signal is not connected. Stop resets the
                // id to zero, so each Start after a Stop connects again.
                if (m_slotIdConvertData == 0)
                {
                    using (ElementFinder finder = new ElementFinder())
                    {
                        IConvertData convertData = finder.FindUniqueElement(ElementFinder.RootName.ProjectInfo, ProjectTypes.ConvertData) as IConvertData;
                        m_slotIdConvertData = ((IElement)convertData).Connect(m_signalHandler.CreateSlot(new CallBack(ConvertDataChanged), Events.Changed, FrameworkTypes.Element));
                    }
                }

                // Makes the first UpdateMonitorValue after Start send the address lists, and lifts
                // any suspension left over from earlier.
                m_targetDeviceChanged = true;
                SuspendingUpdateMonitorValue = false;
                if (SyncEditorMode)
                {
                    m_editor.SetMode(StEditorControl.EditorMode.Monitoring, true);
                }
            }
            finally
            {
                // Started is set in every case, including when an exception leaves the method.
                m_MonitorProcessStatus = MonitorProcessStatusType.Started;
            }
        }

        /// <summary>
        /// モニタを停止する。
        /// </summary>
        public void Stop()
        {
            try
            {
                // Undoes Start in reverse: leaves Monitoring mode, detaches the convert-data slot
                // and the indexing handler, ends any pending Watch, drops the cached variables and
                // stops the service session.
                if (SyncEditorMode)
                {
                    m_editor.SetMode(StEditorControl.EditorMode.Monitoring, false);
                }

                using (ElementFinder finder = new ElementFinder())
                {
                    IConvertData convertData = finder.FindUniqueElement(ElementFinder.RootName.ProjectInfo, ProjectTypes.ConvertData) as IConvertData;
                    ((IElement)convertData).Disconnect(m_slotIdConvertData);
                    m_slotIdConvertData = 0;
                }

                if (m_editor.m_programSource != null)
                {
                    m_editor.m_programSource.IndexingDataChanged -= new IndexingDataChangedEventHandler(UpdatedIndexingData);
                }

                // The pending Watch result is ended and forgotten before the session is stopped.
                if (m_asyncResultOfWatch != null)
                {
                    m_editor.EndInvoke(m_asyncResultOfWatch);
                    m_asyncResultOfWatch = null;
                }

                m_monitorMap.Clear();

                if (m_dnaviFunctionId != null)
                {
                    ServiceProvider provider = new ServiceProvider();
                    IMonitorController monCtrl = null;
                    provider.ProvideService<IMonitorController>(out monCtrl);
                    if (!m_editor.IsDynamicArrayMonitoringSupported)
                    {
                        monCtrl.MMRandomDeviceStop(m_dnaviFunctionId.Item1, m_dnaviFunctionId.Item2);
                    }
                    else
                    {
                        monCtrl.MMRandomDeviceStopEX(m_dnaviFunctionId.Item1, m_dnaviFunctionId.Item2);
                    }
                    // A null pair marks the session as closed, and the next Start requests a new
                    // one.
                    m_dnaviFunctionId = null;
                }
            }
            finally
            {
                m_MonitorProcessStatus = MonitorProcessStatusType.Stopped;
            }
        }

        /// <summary>
        /// モニタ値を取得し、表示を更新する。
        /// </summary>
        protected void Watch()
        {
            // TryEnter does not wait. When another thread holds m_Obj, for example a signal
            // handler clearing the maps or an indexing reload, this Watch returns and the next
            // value-update tick tries again.
            if (!System.Threading.Monitor.TryEnter(m_Obj))
            {
                return;
            }

            try
            {
                // Lets outside code pause updates while it works on the editor; Start sets it back
                // to false.
                if (SuspendingUpdateMonitorValue)
                {
                    return;
                }

                // In InlineSt mode, updates run only while the status is exactly Started, so a
                // Watch that runs during InTransition, Stopped or Error does nothing.
                if (m_editor.OnMode(StEditorControl.EditorMode.InlineSt) && MonitorProcessStatusType.Started != m_MonitorProcessStatus)
                {
                    return;
                }

                // The ranges must be recomputed first, because RegisterMonitor filters by
                // displayedRanges and UpdateMonitorView writes its rows.
                UpdateDisplayRange();

                // While the compiled source is being parsed, the displayed variables and the bit
                // indicators are cleared. With the list empty, the later steps show no values.
                if (m_editor.m_programSource.Compiled && TextEditParserService.IsInParse(m_editor.StBodyID.ToString()))
                {
                    m_displayVariableList.Clear();
                    m_editor.TextEditCtrl.RemoveAllSpanIndicator(StEditorControl.m_monitorLayerKey, ViewColumn.Left);
                }
                else if (m_bRegisterMonitorSkip)
                {
                    // After a RegisterMonitor pass that hit its time limit, this cycle keeps the
                    // partial display list and the next cycle continues building.
                    m_bRegisterMonitorSkip = false;
                }
                else
                {
                    RegisterMonitor();
                }

                // Values are read and drawn even when registration was skipped, using the lists
                // from the last registration.
                UpdateMonitorValue();
                UpdateMonitorView();
            }
            catch (Exception)
            {
            }
            finally
            {
                // The release sits in finally, so the early returns and the empty catch above
                // still free m_Obj.
                System.Threading.Monitor.Exit(m_Obj);
            }
        }

        /// <summary>
        /// ウォッチウィンドウでモニタ中かどうかを取得する。
        /// </summary>
        internal bool IsMonitoringOnWatchWindow()
        {
            // A new ServiceProvider is created on each call to reach the IMonitorController
            // service; the watch window is queried with id 0.
            ServiceProvider provider = new ServiceProvider();
            IMonitorController monCtrl = null;
            provider.ProvideService<IMonitorController>(out monCtrl);
            return monCtrl.IsMonitor(IMonitorStatusEventKeyValues.MONITOR_TYPE_WATCH, 0);
        }

        /// <summary>
        /// 自身のエディタがモニタ中かどうかを取得する。
        /// </summary>
        internal bool IsMonitoring()
        {
            return IsMonitoring(m_editor.TreeViewID);
        }

        /// <summary>
        /// 指定の作業ウィンドウがモニタ中かどうかを取得する。
        /// </summary>
        internal bool IsMonitoring(ulong treeViewId)
        {
            ServiceProvider provider = new ServiceProvider();
            IMonitorController monCtrl = null;
            provider.ProvideService<IMonitorController>(out monCtrl);
            return monCtrl.IsMonitor(IMonitorStatusEventKeyValues.MONITOR_TYPE_WORK_WINDOW, treeViewId);
        }

        /// <summary>
        /// 指定位置の変数情報を取得する。
        /// </summary>
        public VariableMonitor GetVariableMonitor(string variableName, Mileria.TextEditCtrl.Position position, bool IsSelectedRange = false)
        {
            // Looks up m_monitorMap by row, then by column. A variable found there is returned
            // only if its Name equals variableName; IsSelectedRange skips the name check. A
            // missing row or column gives null.
            VariableMonitor variable = null;
            SortedDictionary<int, VariableMonitor> columns;
            if (m_monitorMap.TryGetValue(position.Row, out columns) && columns.TryGetValue(position.Column, out variable) && variable.Name != variableName && !IsSelectedRange)
            {
                variable = null;
            }
            return variable;
        }

        /// <summary>
        /// 指定行のモニタ表示文字列を取得する。
        /// </summary>
        public string GetMonitorTextLine(int line, int col = int.MaxValue)
        {
            // Each visible single-line collapsed range that starts on this row adds a "..." marker
            // at its start column.
            var tokens = displayedSinglelineCollapseRanges
                .Where(dummy => dummy.Begin.Row == line)
                .Select(dummy => new { col = dummy.Begin.Column, text = "..." });

            SortedDictionary<int, VariableMonitor> columns = null;
            m_monitorMap.TryGetValue(line, out columns);
            if (columns != null)
            {
                // Only variables in the current display list whose text is not blank are shown,
                // each followed by "; ". Bit variables yield empty text and drop out here.
                tokens = tokens.Concat(
                    from colVal in columns
                    where m_displayVariableList.Values.Contains(colVal.Value)
                    let str = ConvertVariableMonitor(colVal.Value)
                    where !string.IsNullOrWhiteSpace(str)
                    select new { col = colVal.Key, text = str + "; " });
            }

            // Tokens are sorted by column so values and markers appear in source order. Example: a
            // value at column 2, a marker at column 10 and a value at column 15 give "<v2>;
            // ...<v15>; ".
            string text = string.Join(string.Empty, tokens.OrderBy(token => token.col).Select(token => token.text));
            // When a multi-line collapse ends on this row, a leading space is added before the
            // text.
            if (monCollapseRanges.Exists(r => r.End.Row == line))
            {
                text = text.Insert(0, " ");
            }
            return text;
        }

        /// <summary>
        /// 変数情報を表示文字列に変換する。
        /// </summary>
        private string ConvertVariableMonitor(VariableMonitor variableMonitor)
        {
            // Bit variables are shown through span indicators in the left view, so they have no
            // text in the right view; unmonitorable variables show nothing either.
            if (DataType.BIT == variableMonitor.DataType || !variableMonitor.CanMonitor)
            {
                return string.Empty;
            }

            string text = "";
            // For an address containing "TMP:", the value part of ToString's text, taken from two
            // characters after the first "=", is replaced with a localized resource string.
            if (-1 != variableMonitor.Address.IndexOf("TMP:"))
            {
                text = variableMonitor.ToString();
                int valueIndex = text.IndexOf("=") + 2;
                string value = text.Substring(valueIndex, text.Length - valueIndex);
                text = text.Replace(value, Singleton<ResourceAdapter>.Instance.GetString(GXW3StringID.IDS_ST_MONITOR_TEMPORARY_VALUE));
            }
            else
            {
                text = variableMonitor.ToString();
            }
            return text;
        }

        /// <summary>
        /// モニタ値を更新する。
        /// </summary>
        private void UpdateMonitorValue()
        {
            // Each of these checks ORs into m_targetDeviceChanged, so a change in the program
            // number, the SFC block number or the options since the last call rebuilds the address
            // lists. Example: the program number going from uint.MaxValue to 3 sets the flag, and
            // local addresses then get a "3" plus tab prefix.
            uint previousProgramNo = m_programNo;
            m_programNo = GetProgramNo();
            m_targetDeviceChanged |= previousProgramNo != m_programNo;

            int previousSfcBlockNo = m_sfcBlockNo;
            m_sfcBlockNo = m_editor.Analyzer.GetSfcBlockNo();
            m_targetDeviceChanged |= previousSfcBlockNo != m_sfcBlockNo;

            if (m_optionChanged)
            {
                m_targetDeviceChanged |= m_optionChanged;
                m_optionChanged = false;
            }

            // The tracked values above are updated even without a session, but nothing is sent or
            // read until Start has obtained a function id.
            if (m_dnaviFunctionId == null)
            {
                return;
            }

            ServiceProvider provider = new ServiceProvider();
            IMonitorController monCtrl = null;
            provider.ProvideService<IMonitorController>(out monCtrl);

            // The lists are re-sent and the flag cleared, so the next Watch sends again only after
            // another change.
            if (m_targetDeviceChanged)
            {
                StartMonitoringNewTarget(monCtrl);
                m_targetDeviceChanged = false;
            }

            bool succeeded = false;
            if (!m_editor.IsDynamicArrayMonitoringSupported)
            {
                succeeded = UpdateMonitorValueForNonDynamicArray(monCtrl);
            }
            else
            {
                succeeded = UpdateMonitorValueForDynamicArray(monCtrl);
            }

            // After a failed read, the service shows its navigation error message for this
            // session.
            if (!succeeded)
            {
                monCtrl.MMRandomDeviceShowNaviErrorMessage(m_dnaviFunctionId.Item1, m_dnaviFunctionId.Item2);
            }
        }

        /// <summary>
        /// 新しいモニタ対象でモニタを開始する。
        /// </summary>
        private bool StartMonitoringNewTarget(IMonitorController monCtrl)
        {
            // Rebuilds the four size groups from scratch. Lists, lengths and builders are reset,
            // then each monitorable display variable is added through UpdateMonitorList, as
            // NUL-separated strings, or UpdateMonitorListEx, as label-info entries. The order in
            // each list fixes which returned values each variable later gets.
            StringBuilder bitBuilder = new StringBuilder();
            StringBuilder wordBuilder = new StringBuilder();
            StringBuilder dwordBuilder = new StringBuilder();
            StringBuilder qwordBuilder = new StringBuilder();

            m_bitMonitorList.Clear();
            m_wordMonitorList.Clear();
            m_dwordMonitorList.Clear();
            m_qwordMonitorList.Clear();
            m_inBitLength = 0;
            m_inWordLength = 0;
            m_inDWordLength = 0;
            m_inQWordLength = 0;

            List<STDYNAMIC_LABEL_INFOEX> bitLabelInfo = new List<STDYNAMIC_LABEL_INFOEX>();
            List<STDYNAMIC_LABEL_INFOEX> wordLabelInfo = new List<STDYNAMIC_LABEL_INFOEX>();
            List<STDYNAMIC_LABEL_INFOEX> dwordLabelInfo = new List<STDYNAMIC_LABEL_INFOEX>();
            List<STDYNAMIC_LABEL_INFOEX> qwordLabelInfo = new List<STDYNAMIC_LABEL_INFOEX>();

            foreach (VariableMonitor variable in m_displayVariableList.Values)
            {
                if (!variable.CanMonitor)
                {
                    continue;
                }

                if (!m_editor.IsDynamicArrayMonitoringSupported)
                {
                    UpdateMonitorList(variable, ref bitBuilder, ref wordBuilder, ref dwordBuilder, ref qwordBuilder);
                }
                else
                {
                    UpdateMonitorListEx(variable, ref bitLabelInfo, ref wordLabelInfo, ref dwordLabelInfo, ref qwordLabelInfo);
                }
            }

            // The built strings are also kept in fields. A false return from either start call is
            // passed up and leaves the lists as built.
            if (!m_editor.IsDynamicArrayMonitoringSupported)
            {
                m_bitMonitorString = bitBuilder.ToString();
                m_wordMonitorString = wordBuilder.ToString();
                m_dwordMonitorString = dwordBuilder.ToString();
                m_qwordMonitorString = qwordBuilder.ToString();
                if (!monCtrl.MMRandomDeviceStart(m_dnaviFunctionId.Item1, m_dnaviFunctionId.Item2, m_inBitLength, m_inWordLength, m_inDWordLength, m_inQWordLength, m_bitMonitorString, m_wordMonitorString, m_dwordMonitorString, m_qwordMonitorString))
                {
                    return false;
                }
            }
            else if (!monCtrl.MMRandomDeviceStartEX(m_dnaviFunctionId.Item1, m_dnaviFunctionId.Item2, ref bitLabelInfo, ref wordLabelInfo, ref dwordLabelInfo, ref qwordLabelInfo))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 変数をデータサイズごとのモニタリストに登録する。
        /// </summary>
        private void UpdateMonitorList(VariableMonitor variableMonitor, ref StringBuilder bitBuilder, ref StringBuilder wordBuilder, ref StringBuilder dwordBuilder, ref StringBuilder qwordBuilder)
        {
            // CalcAddressLength runs before AddressLength is read. BIT is tested first; otherwise
            // a value size of 2, 4 or 8 bytes selects the word, double-word or quad-word group. A
            // variable of any other size joins no list and gets no value.
            variableMonitor.CalcAddressLength();
            if (DataType.BIT == variableMonitor.DataType)
            {
                m_bitMonitorList.Add(variableMonitor);
                m_inBitLength += variableMonitor.AddressLength;
                // Each variable adds its AddressLength addresses, joined and then ended by NUL,
                // and raises the group length by the same count, so the length always equals the
                // number of addresses in the string.
                bitBuilder.Append(CalculationMonitorableAddress(variableMonitor));
                bitBuilder.Append('\0');
                return;
            }
            if (2 == variableMonitor.GetValueSize())
            {
                m_wordMonitorList.Add(variableMonitor);
                m_inWordLength += variableMonitor.AddressLength;
                wordBuilder.Append(CalculationMonitorableAddress(variableMonitor));
                wordBuilder.Append('\0');
                return;
            }
            if (4 == variableMonitor.GetValueSize())
            {
                m_dwordMonitorList.Add(variableMonitor);
                m_inDWordLength += variableMonitor.AddressLength;
                dwordBuilder.Append(CalculationMonitorableAddress(variableMonitor));
                dwordBuilder.Append('\0');
                return;
            }
            if (8 == variableMonitor.GetValueSize())
            {
                m_qwordMonitorList.Add(variableMonitor);
                m_inQWordLength += variableMonitor.AddressLength;
                qwordBuilder.Append(CalculationMonitorableAddress(variableMonitor));
                qwordBuilder.Append('\0');
            }
        }

        /// <summary>
        /// 変数をデータサイズごとのモニタリストに登録する（動的配列対応）。
        /// </summary>
        private void UpdateMonitorListEx(VariableMonitor variableMonitor, ref List<STDYNAMIC_LABEL_INFOEX> lstBitDynamicLabelInfo, ref List<STDYNAMIC_LABEL_INFOEX> lstWordDynamicLabelInfo, ref List<STDYNAMIC_LABEL_INFOEX> lstDWordDynamicLabelInfo, ref List<STDYNAMIC_LABEL_INFOEX> lstQWordDynamicLabelInfo)
        {
            // Same grouping as UpdateMonitorList, but addresses go into label-info lists.
            // CalculationMonitorableAddressEx adds one entry per address, so each list's count
            // matches the length added here.
            variableMonitor.CalcAddressLength();
            if (DataType.BIT == variableMonitor.DataType)
            {
                m_bitMonitorList.Add(variableMonitor);
                m_inBitLength += variableMonitor.AddressLength;
                CalculationMonitorableAddressEx(variableMonitor, ref lstBitDynamicLabelInfo);
                return;
            }
            if (2 == variableMonitor.GetValueSize())
            {
                m_wordMonitorList.Add(variableMonitor);
                m_inWordLength += variableMonitor.AddressLength;
                CalculationMonitorableAddressEx(variableMonitor, ref lstWordDynamicLabelInfo);
                return;
            }
            if (4 == variableMonitor.GetValueSize())
            {
                m_dwordMonitorList.Add(variableMonitor);
                m_inDWordLength += variableMonitor.AddressLength;
                CalculationMonitorableAddressEx(variableMonitor, ref lstDWordDynamicLabelInfo);
                return;
            }
            if (8 == variableMonitor.GetValueSize())
            {
                m_qwordMonitorList.Add(variableMonitor);
                m_inQWordLength += variableMonitor.AddressLength;
                CalculationMonitorableAddressEx(variableMonitor, ref lstQWordDynamicLabelInfo);
            }
        }

        /// <summary>
        /// モニタ値を更新する（動的配列非対応）。
        /// </summary>
        private bool UpdateMonitorValueForNonDynamicArray(IMonitorController monCtrl)
        {
            // Both variants run UpdateMonitorValueCore and differ only in which service read
            // method is passed in as the delegate.
            return UpdateMonitorValueCore(monCtrl, new DelegateMMRandomDeviceGetValue(monCtrl.MMRandomDeviceGetValue));
        }

        /// <summary>
        /// モニタ値を更新する（動的配列対応）。
        /// </summary>
        private bool UpdateMonitorValueForDynamicArray(IMonitorController monCtrl)
        {
            return UpdateMonitorValueCore(monCtrl, new DelegateMMRandomDeviceGetValue(monCtrl.MMRandomDeviceGetValueEX));
        }

        /// <summary>
        /// モニタ値を取得し、各変数に設定する。
        /// </summary>
        private bool UpdateMonitorValueCore(IMonitorController monCtrl, DelegateMMRandomDeviceGetValue func)
        {
            // Arrays are sized from the lengths set by StartMonitoringNewTarget; the read call
            // gets both lengths and arrays by reference.
            ushort[] bitValues = new ushort[m_inBitLength];
            ushort[] wordValues = new ushort[m_inWordLength];
            uint[] dwordValues = new uint[m_inDWordLength];
            ulong[] qwordValues = new ulong[m_inQWordLength];

            bool succeeded = true;
            // A failed read is retried only while the error code equals lESMon_No_Get_Curvalue,
            // sleeping 100 ms each time. At 18000 attempts that adds up to as much as 1,800,000
            // ms, or 30 minutes, of sleep. Any other error code ends the loop with failure.
            for (int retry = 0; retry < 18000; retry++)
            {
                succeeded = func(m_dnaviFunctionId.Item1, m_dnaviFunctionId.Item2, ref m_inBitLength, ref m_inWordLength, ref m_inDWordLength, ref m_inQWordLength, ref bitValues, ref wordValues, ref dwordValues, ref qwordValues);
                if (succeeded)
                {
                    break;
                }

                uint errorCode = 0;
                monCtrl.MMRandomDeviceGetErrorCode(m_dnaviFunctionId.Item1, m_dnaviFunctionId.Item2, ref errorCode);
                if (CommunicationErrorDef.lESMon_No_Get_Curvalue != errorCode)
                {
                    break;
                }
                Thread.Sleep(100);
            }

            if (!succeeded)
            {
                return false;
            }

            // Each list is paired with its value array. A variable with AddressLength n takes the
            // next n values, so the list order must match the order in which its addresses were
            // sent.
            SetValueBinary(m_bitMonitorList, bitValues, value => BitConverter.GetBytes(value));
            SetValueBinary(m_wordMonitorList, wordValues, value => BitConverter.GetBytes(value));
            SetValueBinary(m_dwordMonitorList, dwordValues, value => BitConverter.GetBytes(value));
            SetValueBinary(m_qwordMonitorList, qwordValues, value => BitConverter.GetBytes(value));
            return true;
        }

        /// <summary>
        /// 取得した値を変数ごとのバイナリにまとめて設定する。
        /// </summary>
        private static void SetValueBinary<T>(List<VariableMonitor> monitorList, T[] values, Func<T, byte[]> toBytes)
        {
            // valueIndex runs across the whole list. Example: word list A (length 1) and B (length
            // 2) with values [10, 20, 30] gives A the 2 bytes of 10 and B the 4 bytes of 20 then
            // 30, in BitConverter's machine byte order.
            int valueIndex = 0;
            foreach (VariableMonitor variable in monitorList)
            {
                List<byte> binary = new List<byte>();
                for (uint i = 0; i < variable.AddressLength; i++)
                {
                    binary.AddRange(toBytes(values[valueIndex++]));
                }
                variable.SetValueBinary(binary.ToArray());
            }
        }

        /// <summary>
        /// モニタ表示を更新する。
        /// </summary>
        public void UpdateMonitorView()
        {
            // Both views are suspended so the row rewrites and indicator changes repaint once; the
            // finally block resumes them even after an exception.
            m_editor.TextEditCtrl.SuspendPainting(ViewColumn.Left);
            m_editor.TextEditCtrl.SuspendPainting(ViewColumn.Right);
            try
            {
                // nextRow stops a row shared by two consecutive ranges from being written twice.
                // Example: one piece ending on row 5 and the next starting on row 5, around a
                // single-line collapse, write row 5 once, and the second loop starts at row 6.
                int nextRow = -1;
                foreach (Mileria.TextEditCtrl.Range range in displayedRanges)
                {
                    for (int row = Math.Max(range.Begin.Row, nextRow); row <= range.End.Row; row++)
                    {
                        m_editor.TextEditCtrl.SetTextLine(row, GetMonitorTextLine(row, int.MaxValue), ViewColumn.Right);
                    }
                    nextRow = range.End.Row + 1;
                }

                // Multi-line collapses of the left view are applied to the right view so the
                // monitor text rows stay aligned with the program rows.
                m_editor.TextEditCtrl.ExclusiveCollapseRanges(monCollapseRanges, ViewColumn.Right);

                foreach (KeyValuePair<Mileria.TextEditCtrl.Range, VariableMonitor> pair in m_displayVariableList)
                {
                    // Bit values highlight the variable's range in the left view: the fill style
                    // when Value equals the boolean true, the plain style for any other value.
                    if (DataType.BIT == pair.Value.DataType && pair.Value.CanMonitor)
                    {
                        string style = true.Equals(pair.Value.Value) ? "MonitorValueFillStyle" : "MonitorValueStyle";
                        m_editor.TextEditCtrl.AddSpanIndicator(StEditorControl.m_monitorLayerKey, style, pair.Key, ViewColumn.Left);
                    }
                }
            }
            finally
            {
                m_editor.TextEditCtrl.ResumePainting(ViewColumn.Left);
                m_editor.TextEditCtrl.ResumePainting(ViewColumn.Right);
            }
        }

        /// <summary>
        /// 表示範囲内の変数をモニタ対象に登録する。
        /// </summary>
        public void RegisterMonitor()
        {
            // Nothing is registered until UpdatedIndexingDataCore has copied both the indexing
            // data and the relation data.
            if (m_indexingData == null || m_relationData == null)
            {
                return;
            }

            // Only symbol types 1, 3 and 2 are considered; CreateVariableMonitor would return null
            // for any other type.
            int[] variableTypes = new int[] { 1, 3, 2 };
            // The 64-bit key is split into its high and low 32 bits, which go to GetRange together
            // with Item5. For example, key 0x0000000500000003 passes 5 and 3. Entries starting
            // outside every displayed range are dropped. Priority puts type 1 first (1000), then
            // non-arguments (2000), then arguments (3000). OrderBy is stable, so equal priorities
            // keep the enumeration order of m_indexingData, and this order decides what is built
            // first when the time limit cuts a pass short.
            var targets =
                from value in m_indexingData
                where variableTypes.Contains(value.Value.Item2)
                let range = m_editor.TextEditCtrl.GetRange((int)(value.Key >> 32), (int)(value.Key & 0xFFFFFFFFUL), value.Value.Item5, ViewColumn.Left)
                where displayedRanges.Exists(r => r.Inner(range.Begin))
                let priority = value.Value.Item2 == 1 ? 1000 : !IsArgument(value.Key) ? 2000 : 3000
                orderby priority
                select new { indexingData = value, range };

            // The new display list is built separately and swapped in only at the end, so the old
            // list stays intact while this pass runs.
            SortedDictionary<Mileria.TextEditCtrl.Range, VariableMonitor> displayVariableList = new SortedDictionary<Mileria.TextEditCtrl.Range, VariableMonitor>();
            // Created for each pass from the current dictionaries; it tracks which subroutine call
            // each target sits in, so argument types and names can be resolved.
            SubroutineCallCache callCache = new SubroutineCallCache(this);
            // Measures the whole pass, but is checked only after a new VariableMonitor has been
            // created.
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            foreach (var target in targets)
            {
                callCache.Seek(target.indexingData.Key);

                VariableMonitor variable = null;
                SortedDictionary<int, VariableMonitor> columns = null;
                // m_monitorMap keeps VariableMonitor objects by row, then column, across passes,
                // so a position already built is reused and only new positions cost analyzer work.
                if (!m_monitorMap.TryGetValue(target.range.Begin.Row, out columns))
                {
                    columns = new SortedDictionary<int, VariableMonitor>();
                    m_monitorMap.Add(target.range.Begin.Row, columns);
                }

                if (!columns.TryGetValue(target.range.Begin.Column, out variable))
                {
                    // The argument's data type (Item2) is passed on so that a plain word device
                    // used as an argument can take the argument's type.
                    Tuple<string, string, string, string, int> argumentInfo = callCache.GetArgumentInfo();
                    string argumentDataType = argumentInfo != null ? argumentInfo.Item2 : null;
                    string variableName = callCache.AppendArgumentContext(target.indexingData.Value.Item1);
                    variable = CreateVariableMonitor(variableName, target.indexingData.Value.Item2, argumentDataType);
                    columns.Add(target.range.Begin.Column, variable);
                    // Once the pass has taken 300 ms, the skip flag is set. The current variable
                    // is still added, then the loop stops, and a later pass continues where cached
                    // variables are cheap to reuse.
                    if (m_RegisterMonitorTimeOut <= stopwatch.ElapsedMilliseconds)
                    {
                        m_bRegisterMonitorSkip = true;
                    }
                }

                displayVariableList.Add(target.range, variable);
                if (m_bRegisterMonitorSkip)
                {
                    break;
                }
            }
            stopwatch.Stop();

            // The values are compared in key order with SequenceEqual. Only a difference replaces
            // the list, which also marks the targets changed so UpdateMonitorValue re-sends the
            // address lists.
            if (!m_displayVariableList.Values.SequenceEqual(displayVariableList.Values))
            {
                m_displayVariableList = displayVariableList;
                m_targetDeviceChanged = true;
            }
        }

        /// <summary>
        /// ANY型のデータ型を基本データ型に変換する。
        /// </summary>
        private DataType ConvertDataTypeAnyToPrimitive(DataType anyDataType)
        {
            // Maps a generic or ANY-family type to one concrete type. Example: VarType_Any32_S
            // becomes VarType_Dint. Families with no single concrete type give VarType_Unknown,
            // and any type not listed is returned unchanged.
            switch (anyDataType)
            {
                case DataType.VarType_Any_Bool:
                case DataType.VarType_Any_Bitaddr:
                case DataType.VarType_Anybit_Array:
                    return DataType.BIT;
                case DataType.VarType_Any_Int:
                case DataType.VarType_Any16_S:
                case DataType.AnyInt16:
                case DataType.VarType_Any16_S_Array:
                    return DataType.VarType_Int;
                case DataType.VarType_Any32_S:
                case DataType.VarType_Any32_S_Array:
                    return DataType.VarType_Dint;
                case DataType.VarType_Any_Bit:
                case DataType.VarType_Any_Wordaddr:
                case DataType.VarType_Any16:
                case DataType.VarType_Any16_U:
                case DataType.AnyWord16:
                case DataType.VarType_Anyword_Array:
                case DataType.VarType_Any16_Array:
                case DataType.VarType_Any16_U_Array:
                case DataType.VarType_Wdevice:
                case DataType.VarType_Kbit16:
                case DataType.WordDeviceIndirect:
                    return DataType.VarType_Word;
                case DataType.AnyDWord:
                case DataType.VarType_Any32_U:
                case DataType.AnyDWordArray:
                case DataType.VarType_Any32_U_Array:
                    return DataType.VarType_Dword;
                case DataType.VarType_Any_Real:
                case DataType.VarType_Anyreal_32:
                case DataType.VarType_Any_Real_Array:
                case DataType.VarType_Any_Real_32_Array:
                    return DataType.VarType_Real;
                case DataType.VarType_Anyreal_64:
                case DataType.VarType_Any_Real_64_Array:
                    return DataType.VarType_Lreal;
                case DataType.VarType_Any_String:
                case DataType.VarType_Any_String_Array:
                case DataType.VarType_Anystring_Single_Array:
                    return DataType.VarType_String;
                case DataType.VarType_Anystring_Double:
                case DataType.VarType_Anystring_Double_Array:
                    return DataType.VarType_WString;
                case DataType.VarType_Any:
                case DataType.VarType_Any_Elementary:
                case DataType.VarType_Any_Derived:
                case DataType.VarType_Any_Magnitude:
                case DataType.VarType_Any_Num:
                case DataType.AnyIntegral:
                case DataType.VarType_Any32:
                case DataType.VarType_Any_Dt:
                case DataType.VarType_Any_Tm:
                case DataType.VarType_Any_Struct:
                case DataType.ANY_ARRAY:
                case DataType.ANY_DATE_ARRAY:
                case DataType.AnyTimeArray:
                case DataType.ANY_STRUCT_ARRAY:
                case DataType.ANY_POINTER:
                case DataType.DoubleWordDevice:
                    return DataType.VarType_Unknown;
                default:
                    return anyDataType;
            }
        }

        /// <summary>
        /// ワードデバイスと指定のデータ型が適合するかどうかを判定する。
        /// </summary>
        private bool IsMatchWdeviceAndDataType(string typeName)
        {
            // Enum.Parse throws for a name that is not a VariableType member;
            // CreateVariableMonitor catches this and treats it as no match.
            DictionaryDataType argumentType = DataTypeManager.ConvertSimpleType((VariableType)Enum.Parse(typeof(VariableType), typeName));
            DictionaryDataType wordDeviceType = DictionaryDataType.WDEVICE;
            // A fixed argument type asks its own selector whether WDEVICE is acceptable. Otherwise
            // the word-device type's selector is asked whether it accepts the argument type. A
            // non-null selection means the two match.
            if (argumentType.IsFixType())
            {
                return ((Selecter)argumentType.SelecterType).SelectDataType(wordDeviceType) != null;
            }
            return ((Selecter)wordDeviceType.SelecterType).SelectDataType(argumentType) != null;
        }

        /// <summary>
        /// 変数情報を生成する。
        /// </summary>
        public VariableMonitor CreateVariableMonitor(string variableName, int symbolTypes, string argumentDataType)
        {
            // The defaults describe an unmonitorable variable of unknown type with an empty
            // address; each branch fills in what it can resolve.
            DataType dataType = DataType.VarType_Unknown;
            bool canMonitor = false;
            string address = string.Empty;
            uint stringLength = 0;
            bool isLocal = 3 == symbolTypes;
            // Starts from an empty label info, so every VariableMonitor has one even when no
            // dynamic-array information is found.
            STDYNAMIC_LABEL_INFOEX dynamicLabelInfo = CreateDynamicLabelInfo(null);

            // Type 1 names are resolved through the analyzer's device methods. Locality is tested
            // only when the edited POU is a program POU; otherwise isLocal stays false.
            if (1 == symbolTypes)
            {
                if (ProjectTypes.PrgPou == m_editor.Analyzer.PouType)
                {
                    isLocal = m_editor.Analyzer.HasLocalDevice(variableName);
                }
                address = m_editor.Analyzer.RemoveSuffix(variableName);
                canMonitor = m_editor.Analyzer.CanMonitoring(variableName);
                dataType = m_editor.Analyzer.GetDeveiceDataType(variableName);

                // A plain word device, with no suffix, bit, digit or indirect specification, that
                // is passed as an argument takes the argument's concrete type. This requires the
                // types to match and the mapped type to be neither BIT nor VarType_Unknown.
                // Example: such a device passed to an argument whose type maps to VarType_Dint is
                // monitored as a Dint.
                if (!string.IsNullOrEmpty(argumentDataType)
                    && DataType.VarType_Word == dataType
                    && !m_editor.Analyzer.HasDeviceSuffix(variableName)
                    && !m_editor.Analyzer.IsDeviceBitSpecified(variableName)
                    && !m_editor.Analyzer.IsDeviceDigitSpecify(variableName)
                    && !m_editor.Analyzer.HasDeviceIndirect(variableName))
                {
                    bool isMatch = false;
                    try
                    {
                        isMatch = IsMatchWdeviceAndDataType(argumentDataType);
                    }
                    catch
                    {
                        isMatch = false;
                    }
                    DataType primitiveType = ConvertDataTypeAnyToPrimitive(IntellisenseAnalyzer.GetDataTypeId(argumentDataType));
                    if (DataType.BIT != primitiveType && DataType.VarType_Unknown != primitiveType && isMatch)
                    {
                        dataType = primitiveType;
                    }
                }
                // For type 1 the label info carries only the device address as its name.
                dynamicLabelInfo.szName = address;
            }
            else if (3 == symbolTypes || 2 == symbolTypes)
            {
                // Types 3 and 2 are resolved by GetAllocation, which can also change isLocal
                // through its ref parameter.
                isLocal = 3 == symbolTypes;
                address = m_editor.Analyzer.GetAllocation(variableName, ref isLocal);
                IntellisenseAnalyzer.LabelReference labelReference = m_editor.Analyzer.CreateLabelReference(variableName, 0);
                // With an allocation found, the address is adjusted for bit, digit and
                // system-structure specifications, and locality is recomputed from the final
                // address.
                if (!string.IsNullOrEmpty(address))
                {
                    dataType = m_editor.Analyzer.NormalizeDataType(labelReference.SimpleDataType);
                    stringLength = labelReference.StringLength;
                    address = m_editor.Analyzer.ConvertAllocationSpecify(address, labelReference);
                    address = m_editor.Analyzer.ConvertAllocationSystemStruct(address, labelReference);
                    isLocal = m_editor.Analyzer.HasLocalDevice(address);
                    canMonitor = m_editor.Analyzer.CanMonitoring(address);
                    dynamicLabelInfo.szName = address;
                }
                else if (m_editor.IsDynamicArrayMonitoringSupported && labelReference != null)
                {
                    // With no allocation, the label is tried as a dynamic array element when the
                    // editor supports that. If GetDynamicLabelInfo fails, the variable stays
                    // unmonitorable with an empty address.
                    DataType labelDataType = m_editor.Analyzer.NormalizeDataType(labelReference.SimpleDataType);
                    isLocal = 3 == symbolTypes;
                    if (GetDynamicLabelInfo(ref dynamicLabelInfo, variableName, isLocal, labelDataType, ref address))
                    {
                        dataType = labelDataType;
                        stringLength = labelReference.StringLength;
                        address = m_editor.Analyzer.ConvertAllocationSpecify(address, labelReference);
                        dynamicLabelInfo.szName = address;
                        isLocal = m_editor.Analyzer.HasLocalDevice(address);
                        canMonitor = m_editor.Analyzer.CanMonitoring(address);
                    }
                }
            }
            else
            {
                // Null is returned only for symbol types other than 1, 2 and 3.
                return null;
            }

            // IsBufferLinkMemory is computed from the final address, which is empty when nothing
            // resolved.
            return new VariableMonitor(m_editor.Option)
            {
                Name = variableName,
                Address = address,
                StringLength = stringLength,
                DataType = dataType,
                CanMonitor = canMonitor,
                IsLocal = isLocal,
                IsBufferLinkMemory = m_editor.Analyzer.IsBufferLinkMemory(address),
                DynamicLabelInfo = dynamicLabelInfo
            };
        }

        /// <summary>
        /// 動的配列モニタ用のラベル情報を取得する。
        /// </summary>
        private bool GetDynamicLabelInfo(ref STDYNAMIC_LABEL_INFOEX dynamicLabelInfo, string variableName, bool isLocal, DataType datatype, ref string address)
        {
            // Builds the nested element description that lets the service read one element of a
            // structure or array path. fullName gets the FB instance path as a prefix, and
            // instanceDepth counts how many leading parts of fullName belong to that instance.
            string fullName = variableName;
            int instanceDepth = 0;
            ulong instanceLabelId = 0;
            ulong relatedLabelId = 0;
            IPrgPou instancePou = null;

            try
            {
                // An exception during the instance lookup returns false and leaves
                // dynamicLabelInfo and address unchanged.
                Tuple<string, IPrgPou> instanceInfo = m_editor.Analyzer.GetInstanceInfo();
                if (!string.IsNullOrEmpty(instanceInfo.Item1))
                {
                    fullName = string.Format("{0}.{1}", instanceInfo.Item1, variableName);
                    instancePou = instanceInfo.Item2;
                    // The local-label element of the instance POU supplies the starting related
                    // label id for resolving the instance parts; it is 0 when there is no instance
                    // POU.
                    ulong localLabelId = instancePou == null ? 0 : ((IElement)m_editor.Analyzer.GetLocalLabelElement(((IElement)instanceInfo.Item2).Id)).Id;
                    instanceLabelId = localLabelId;
                    relatedLabelId = localLabelId;
                    instanceDepth = m_editor.Analyzer.GetStructureArrayName(instanceInfo.Item1).Count;
                }
            }
            catch
            {
                return false;
            }

            IntellisenseAnalyzer.LabelReference labelReference = m_editor.Analyzer.CreateLabelReference(variableName, 0);
            if (labelReference == null)
            {
                return false;
            }

            // The bit number is written in hexadecimal; for example, bit 10 becomes "a", which is
            // later appended to both the allocation and the path.
            string bitSpecify = !labelReference.BitSpecify.HasValue ? "" : Convert.ToString(labelReference.BitSpecify.Value, 16);
            bool isDigitSpecified = labelReference.DigitSpecify.HasValue;

            List<string> structureArrayNames = m_editor.Analyzer.GetStructureArrayName(fullName, bitSpecify);
            // A path that splits into more than six structure or array parts is rejected.
            if (6 < structureArrayNames.Count)
            {
                return false;
            }

            StringBuilder variablePath = new StringBuilder();
            StringBuilder instancePath = new StringBuilder();
            List<Tuple<STDEVICEELEMENT_INFO[], uint[], int[]>> elementInfoList = new List<Tuple<STDEVICEELEMENT_INFO[], uint[], int[]>>();

            for (int i = 0; i < structureArrayNames.Count; i++)
            {
                string faceName = m_editor.Analyzer.GetLabelFaceName(structureArrayNames[i]);
                IntellisenseAnalyzer.LabelReference elementReference = m_editor.Analyzer.CreateLabelReference(faceName, relatedLabelId);
                if (elementReference == null)
                {
                    return false;
                }

                // Parts inside the instance prefix use the previous related label id as their
                // parent, and later parts use 0. Each part's RelatedLabelID feeds the next lookup,
                // so only the last part may have none.
                ulong parentLabelId = instanceDepth <= i ? 0 : relatedLabelId;
                relatedLabelId = elementReference.RelatedLabelID;
                if (relatedLabelId == 0 && i != structureArrayNames.Count - 1)
                {
                    return false;
                }

                string[] subscriptVariables = m_editor.Analyzer.GetVariableNamesInSubScriptList(structureArrayNames[i]);
                List<IArrayData> arrayData = new List<IArrayData>();
                // Array data is passed only when the part has subscript variables; otherwise the
                // list stays empty and the part gets no subscript in the path.
                if (subscriptVariables.Length != 0)
                {
                    arrayData = elementReference.ArrayInfo;
                }

                Tuple<STDEVICEELEMENT_INFO[], uint[], int[]> elementInfo = m_editor.Analyzer.GetElementInfo(arrayData, subscriptVariables, parentLabelId, instancePath.ToString(), instancePou);
                if (elementInfo == null)
                {
                    return false;
                }

                // Instance parts extend instancePath and add element info only for local labels;
                // label parts extend variablePath and always add it.
                if (instanceDepth > i)
                {
                    UpdatePathWithSubscriptArrayTop(instancePath, faceName, arrayData);
                    if (isLocal)
                    {
                        elementInfoList.Add(elementInfo);
                    }
                }
                else
                {
                    UpdatePathWithSubscriptArrayTop(variablePath, faceName, arrayData);
                    elementInfoList.Add(elementInfo);
                }
            }

            // At least one element description is needed to build the label info.
            if (elementInfoList.Count == 0)
            {
                return false;
            }

            // System structures and multi-word types get one extra trailing element from the
            // analyzer, and multi-word data is then described as VarType_Int.
            if (IntellisenseAnalyzer.IsSystemStruct(datatype))
            {
                elementInfoList.Add(m_editor.Analyzer.GetElementInfoForSytemStruct());
            }
            else if (IntellisenseAnalyzer.IsMultiWordDataType(datatype))
            {
                elementInfoList.Add(m_editor.Analyzer.GetElementInfoForMultiWord());
                datatype = DataType.VarType_Int;
            }

            // The last element becomes the top-level label info; CreateNestElement turns the ones
            // before it into nest entries.
            dynamicLabelInfo = CreateDynamicLabelInfo(elementInfoList[elementInfoList.Count - 1]);

            string pathWithArrayTop = variablePath.ToString();
            // Local labels inside an instance are looked up by instancePath plus variablePath; all
            // others use variablePath alone.
            if (isLocal && instanceDepth != 0)
            {
                pathWithArrayTop = string.Format("{0}.{1}", instancePath.ToString(), pathWithArrayTop);
            }

            // The allocation is looked up for the path in which every array subscript is replaced
            // by its start index.
            string allocation = m_editor.Analyzer.GetAllocation(pathWithArrayTop, (IPou)instancePou);
            if (string.IsNullOrEmpty(allocation))
            {
                return false;
            }

            if (!string.IsNullOrEmpty(bitSpecify))
            {
                allocation = allocation + "." + bitSpecify;
                pathWithArrayTop = pathWithArrayTop + "." + bitSpecify;
            }
            else if (IntellisenseAnalyzer.IsSystemStruct(datatype))
            {
                // For a system structure without a bit number, ".N" is appended to the path before
                // CreateNestElement uses it for the offset lookup.
                pathWithArrayTop += ".N";
            }

            // System-structure conversion runs on the final allocation, after any bit number has
            // been appended.
            allocation = m_editor.Analyzer.ConvertAllocationSystemStruct(allocation, labelReference);
            address = allocation;
            dynamicLabelInfo.szName = allocation;
            // The data type and modifier codes come from the analyzer, and the modifier depends on
            // whether a bit number or a digit count was given.
            dynamicLabelInfo.ulDataType = m_editor.Analyzer.GetEasysocketDataType(datatype);
            dynamicLabelInfo.ucModify = m_editor.Analyzer.GetModify(!string.IsNullOrEmpty(bitSpecify), isDigitSpecified);

            List<STDEVICESTRUCTURE_INFO> nestElements = CreateNestElement(elementInfoList, pathWithArrayTop, instanceLabelId);
            if (nestElements == null)
            {
                return false;
            }
            // lNest is the number of nest entries, one fewer than the number of element
            // descriptions.
            dynamicLabelInfo.lNest = nestElements.Count;
            dynamicLabelInfo.stNestElement = nestElements;
            return true;
        }

        /// <summary>
        /// パスに配列先頭の添字付きで要素名を追加する。
        /// </summary>
        private void UpdatePathWithSubscriptArrayTop(StringBuilder path, string faceName, List<IArrayData> arrayData)
        {
            // Appends one part to a dotted path, with every array dimension at its start index.
            // Example: path "inst", part "arr" and start numbers 0 and 1 give "inst.arr[0,1]".
            if (path.Length != 0)
            {
                path.Append(".");
            }
            path.Append(faceName);
            if (arrayData.Count != 0)
            {
                path.Append("[");
                path.Append(arrayData[0].ArrayStartNo);
                for (int i = 1; i < arrayData.Count; i++)
                {
                    path.Append(",");
                    path.Append(arrayData[i].ArrayStartNo);
                }
                path.Append("]");
            }
        }

        /// <summary>
        /// 動的ラベル情報を生成する。
        /// </summary>
        private STDYNAMIC_LABEL_INFOEX CreateDynamicLabelInfo(Tuple<STDEVICEELEMENT_INFO[], uint[], int[]> elementInfo = null)
        {
            // Without element info, three empty elements with zero counts and tops are used. With
            // element info, the first three entries of each array are read, so each array must
            // hold at least three.
            if (elementInfo == null)
            {
                STDEVICEELEMENT_INFO[] elements = new STDEVICEELEMENT_INFO[]
                {
                    new STDEVICEELEMENT_INFO() { szName = string.Empty, ulDataType = 0 },
                    new STDEVICEELEMENT_INFO() { szName = string.Empty, ulDataType = 0 },
                    new STDEVICEELEMENT_INFO() { szName = string.Empty, ulDataType = 0 }
                };
                uint[] arrayCounts = new uint[3];
                int[] arrayTops = new int[3];
                elementInfo = new Tuple<STDEVICEELEMENT_INFO[], uint[], int[]>(elements, arrayCounts, arrayTops);
            }

            return new STDYNAMIC_LABEL_INFOEX()
            {
                szName = string.Empty,
                ulDataType = 0,
                ucModify = 0,
                stLabelElement1 = elementInfo.Item1[0],
                stLabelElement2 = elementInfo.Item1[1],
                stLabelElement3 = elementInfo.Item1[2],
                ulArrayCount1 = elementInfo.Item2[0],
                ulArrayCount2 = elementInfo.Item2[1],
                ulArrayCount3 = elementInfo.Item2[2],
                lArrayTop1 = elementInfo.Item3[0],
                lArrayTop2 = elementInfo.Item3[1],
                lArrayTop3 = elementInfo.Item3[2]
            };
        }

        /// <summary>
        /// ネスト要素情報を生成する。
        /// </summary>
        private List<STDEVICESTRUCTURE_INFO> CreateNestElement(List<Tuple<STDEVICEELEMENT_INFO[], uint[], int[]>> lstElementInfo, string variableNameWithSubscriptArrayTop, ulong elementID)
        {
            // Offsets are fetched only when there is more than one element description. With a
            // single one, the loop runs zero times and an empty list comes back.
            List<STDEVICESTRUCTURE_INFO> nestElements = new List<STDEVICESTRUCTURE_INFO>();
            List<uint> offsets = new List<uint>();
            if (1 < lstElementInfo.Count && !m_editor.Analyzer.GetInstanceDataOffset(elementID, variableNameWithSubscriptArrayTop, out offsets))
            {
                return null;
            }

            // Makes one nest entry for each element description except the last, each with
            // offsets[i]. Example: three descriptions give two entries using offsets[0] and
            // offsets[1].
            for (int i = 0; i < lstElementInfo.Count - 1; i++)
            {
                STDEVICESTRUCTURE_INFO nestElement = new STDEVICESTRUCTURE_INFO()
                {
                    ulDataOffset = offsets[i],
                    stLabelElement1 = lstElementInfo[i].Item1[0],
                    stLabelElement2 = lstElementInfo[i].Item1[1],
                    stLabelElement3 = lstElementInfo[i].Item1[2],
                    ulArrayCount1 = lstElementInfo[i].Item2[0],
                    ulArrayCount2 = lstElementInfo[i].Item2[1],
                    ulArrayCount3 = lstElementInfo[i].Item2[2],
                    lArrayTop1 = lstElementInfo[i].Item3[0],
                    lArrayTop2 = lstElementInfo[i].Item3[1],
                    lArrayTop3 = lstElementInfo[i].Item3[2]
                };
                nestElements.Add(nestElement);
            }
            return nestElements;
        }

        /// <summary>
        /// 表示範囲と折り畳み範囲を更新する。
        /// </summary>
        private void UpdateDisplayRange()
        {
            // Collects the visible range of each split pane. Overlapping panes are merged into one
            // range from the earlier begin to the later end, and the result is sorted.
            List<Mileria.TextEditCtrl.Range> displayRanges = new List<Mileria.TextEditCtrl.Range>();
            int splitRowCount = m_editor.TextEditCtrl.GetSplitRowCount();
            for (int i = 0; i < splitRowCount; i++)
            {
                Mileria.TextEditCtrl.Range range = m_editor.TextEditCtrl.GetDisplayRange(i == 0, ViewColumn.Left);
                Mileria.TextEditCtrl.Range overlapped = displayRanges.Find(r => r.IsOverlap(range));
                if (overlapped != null)
                {
                    Mileria.TextEditCtrl.Position begin = overlapped.Begin.CompareTo(range.Begin) < 0 ? overlapped.Begin : range.Begin;
                    Mileria.TextEditCtrl.Position end = 0 < overlapped.End.CompareTo(range.End) ? overlapped.End : range.End;
                    Mileria.TextEditCtrl.Range merged = m_editor.TextEditCtrl.GetRange(begin, end, ViewColumn.Right);
                    displayRanges.Remove(overlapped);
                    displayRanges.Add(merged);
                }
                else
                {
                    displayRanges.Add(range);
                }
            }
            displayRanges.Sort();

            // Multi-line collapsed blocks become right-view ranges from the end of their first row
            // to column 1 of their last row, so the monitor view hides the same rows. Single-line
            // blocks are kept only when visible, for the "..." markers.
            prgCollapseRanges = m_editor.TextEditCtrl.GetCollapseRange((Mileria.TextEditCtrl.Range)null, ViewColumn.Left);
            monCollapseRanges.Clear();
            displayedSinglelineCollapseRanges.Clear();
            foreach (Mileria.TextEditCtrl.Range collapseRange in prgCollapseRanges)
            {
                bool isDisplayed = displayRanges.Exists(r => r.IsOverlap(collapseRange));
                if (collapseRange.Begin.Row != collapseRange.End.Row)
                {
                    Mileria.TextEditCtrl.Position begin = new Mileria.TextEditCtrl.Position(collapseRange.Begin.Row, int.MaxValue);
                    Mileria.TextEditCtrl.Position end = new Mileria.TextEditCtrl.Position(collapseRange.End.Row, 1);
                    monCollapseRanges.Add(m_editor.TextEditCtrl.GetRange(begin, end, ViewColumn.Right));
                }
                else if (isDisplayed)
                {
                    displayedSinglelineCollapseRanges.Add(collapseRange);
                }
            }

            // Each visible range is cut around the collapsed blocks that overlap it. Example:
            // visible rows 1 to 20 with one collapse over rows 5 to 9 give one piece from the
            // visible begin to the collapse begin and one from the collapse end to row 20.
            displayedRanges.Clear();
            foreach (Mileria.TextEditCtrl.Range displayRange in displayRanges)
            {
                List<Mileria.TextEditCtrl.Range> collapsedRanges = prgCollapseRanges.FindAll(r => r.IsOverlap(displayRange));
                Mileria.TextEditCtrl.Position begin = displayRange.Begin;
                foreach (Mileria.TextEditCtrl.Range collapseRange in collapsedRanges)
                {
                    displayedRanges.Add(m_editor.TextEditCtrl.GetRange(begin, collapseRange.Begin, ViewColumn.Left));
                    begin = collapseRange.End;
                }
                displayedRanges.Add(m_editor.TextEditCtrl.GetRange(begin, displayRange.End, ViewColumn.Left));
            }
        }

        /// <summary>
        /// 編集中のPOUが属するプログラムファイルのプログラムNoを取得する。
        /// </summary>
        private uint GetProgramNo()
        {
            // uint.MaxValue means no program number: there is no CPU program setting, no enclosing
            // program file, or the setting does not know the file's name.
            uint programNo = uint.MaxValue;
            if (m_cpuProgramSetting == null)
            {
                return programNo;
            }

            IPou pou = null;
            using (ElementFinder finder = new ElementFinder())
            {
                pou = finder.FindPouElement(m_editor.PouID);
            }
            // For an FB POU, the POU of its current instance is used in its place.
            if (ProjectTypes.FbPou == ((IElement)pou).Type)
            {
                pou = m_editor.Analyzer.GetInstanceInfo().Item2;
            }

            IProgramFile programFile = null;
            using (EntityProvider provider = new EntityProvider())
            {
                // Walks up the parents, starting at the POU's parent, until an element derived
                // from ProgramFile is found. Reaching the Project or the root ends the walk with
                // no result.
                IElement element = pou;
                while (element != null)
                {
                    element = element.Parent;
                    if (element == null)
                    {
                        break;
                    }
                    if (provider.IsDerived(element.Type, ProjectTypes.ProgramFile))
                    {
                        programFile = (IProgramFile)element;
                        break;
                    }
                    if (ProjectTypes.Project == element.Type)
                    {
                        break;
                    }
                }
            }

            if (programFile != null)
            {
                string programName = ((IElement)programFile).Name;
                uint settingNo;
                if (m_cpuProgramSetting.GetProgramNo(programName, out settingNo)) programNo = settingNo;
            }
            return programNo;
        }

        /// <summary>
        /// モニタ可能なアドレスを計算し、動的ラベル情報リストに追加する。
        /// </summary>
        public void CalculationMonitorableAddressEx(VariableMonitor variable, ref List<STDYNAMIC_LABEL_INFOEX> lstDynamicLabelInfo)
        {
            // Adds one label-info entry per computed address. Each entry takes the variable's
            // label info with its name set to that address and every non-empty element name
            // converted to its monitorable form.
            List<string> addresses = CalculationMonitorableAddressCore(variable);
            for (int i = 0; addresses.Count > i; i++)
            {
                STDYNAMIC_LABEL_INFOEX labelInfo = variable.DynamicLabelInfo;
                if (labelInfo.stNestElement != null)
                {
                    labelInfo.stNestElement = new List<STDEVICESTRUCTURE_INFO>(labelInfo.stNestElement);
                }
                labelInfo.szName = addresses[i];
                labelInfo.stLabelElement1.szName = string.IsNullOrEmpty(labelInfo.stLabelElement1.szName) ? string.Empty : CalculationMonitorableAddress(labelInfo.stLabelElement1.szName, labelInfo.stLabelElement1.ulDataType);
                labelInfo.stLabelElement2.szName = string.IsNullOrEmpty(labelInfo.stLabelElement2.szName) ? string.Empty : CalculationMonitorableAddress(labelInfo.stLabelElement2.szName, labelInfo.stLabelElement2.ulDataType);
                labelInfo.stLabelElement3.szName = string.IsNullOrEmpty(labelInfo.stLabelElement3.szName) ? string.Empty : CalculationMonitorableAddress(labelInfo.stLabelElement3.szName, labelInfo.stLabelElement3.ulDataType);
                for (int nest = 0; labelInfo.lNest > nest; nest++)
                {
                    STDEVICESTRUCTURE_INFO nestElement = variable.DynamicLabelInfo.stNestElement[nest];
                    nestElement.stLabelElement1.szName = string.IsNullOrEmpty(nestElement.stLabelElement1.szName) ? string.Empty : CalculationMonitorableAddress(nestElement.stLabelElement1.szName, nestElement.stLabelElement1.ulDataType);
                    nestElement.stLabelElement2.szName = string.IsNullOrEmpty(nestElement.stLabelElement2.szName) ? string.Empty : CalculationMonitorableAddress(nestElement.stLabelElement2.szName, nestElement.stLabelElement2.ulDataType);
                    nestElement.stLabelElement3.szName = string.IsNullOrEmpty(nestElement.stLabelElement3.szName) ? string.Empty : CalculationMonitorableAddress(nestElement.stLabelElement3.szName, nestElement.stLabelElement3.ulDataType);
                    labelInfo.stNestElement[nest] = nestElement;
                }
                lstDynamicLabelInfo.Add(labelInfo);
            }
        }

        /// <summary>
        /// 指定アドレスのモニタ可能なアドレスを計算する。
        /// </summary>
        private string CalculationMonitorableAddress(string address, uint dataType)
        {
            // Element names go through a temporary VariableMonitor, so they get the same length,
            // SFC block number and program-number prefix handling as variable addresses.
            bool isLocal = m_editor.Analyzer.HasLocalDevice(address);
            VariableMonitor variable = new VariableMonitor(m_editor.Option) { Address = address, DataType = (DataType)dataType, IsLocal = isLocal };
            variable.CalcAddressLength();
            return CalculationMonitorableAddress(variable);
        }

        /// <summary>
        /// 変数のモニタ可能なアドレスを計算する。
        /// </summary>
        private string CalculationMonitorableAddress(VariableMonitor variable)
        {
            // Multiple addresses are joined with NUL, the same separator UpdateMonitorList puts
            // between variables.
            List<string> addresses = CalculationMonitorableAddressCore(variable);
            return string.Join("\0", addresses);
        }

        /// <summary>
        /// 変数のモニタ可能なアドレスをアドレス長分計算する。
        /// </summary>
        private List<string> CalculationMonitorableAddressCore(VariableMonitor variable)
        {
            // Successive addresses step by half the value size, at least 1: 2-byte values step 1,
            // 4-byte values step 2, 8-byte values step 4. Example: AddressLength 3 on a 4-byte
            // variable gives the base address and the addresses 2 and 4 further on.
            uint increment = Math.Max(1u, (uint)variable.GetValueSize() / 2u);
            List<string> addresses = new List<string>();
            string address = variable.Address;
            for (uint i = 0; i < variable.AddressLength; i++)
            {
                if (i != 0)
                {
                    address = m_editor.Analyzer.IncreaseAddress(address, increment);
                }
                string qualifiedAddress = m_editor.Analyzer.AppendSfcBlockNo(address, m_sfcBlockNo);
                // Local addresses get the program number and a tab as a prefix when that number is
                // known and non-zero; program 3, for example, gives "3", a tab, then the address.
                // All other addresses are sent as AppendSfcBlockNo returns them.
                if (variable.IsLocal && uint.MaxValue != m_programNo && m_programNo != 0)
                {
                    addresses.Add(m_programNo.ToString() + "\t" + qualifiedAddress);
                }
                else
                {
                    addresses.Add(qualifiedAddress);
                }
            }
            return addresses;
        }

        /// <summary>
        /// 索引データ更新時の処理
        /// </summary>
        private void UpdatedIndexingData(object sender, EventArgs args)
        {
            // The reload takes m_Obj so it cannot run in the middle of a Watch pass, and it is
            // skipped outside Monitoring mode.
            lock (m_Obj)
            {
                if (m_editor.OnMode(StEditorControl.EditorMode.Monitoring))
                {
                    UpdatedIndexingDataCore();
                }
            }
        }

        /// <summary>
        /// 索引データを取り込み直す。
        /// </summary>
        private void UpdatedIndexingDataCore()
        {
            // The bit indicators are removed even when no indexing data exists yet.
            m_editor.TextEditCtrl.RemoveAllSpanIndicator(StEditorControl.m_monitorLayerKey, ViewColumn.Left);
            ProgramSource programSource = m_editor.m_programSource;
            if (programSource.IndexingData == null)
            {
                return;
            }
            // Copies the top-level dictionaries so RegisterMonitor works on a snapshot.
            // m_monitorMap is cleared because its cached variables were built from the old index.
            m_indexingData = new Dictionary<ulong, Tuple<string, int, int, int, int>>(programSource.IndexingData);
            m_relationData = new Dictionary<ulong, Dictionary<string, List<ulong>>>(programSource.RelationData);
            m_monitorMap.Clear();
        }

        /// <summary>
        /// 指定の作業ウィンドウをモニタ状態にする。
        /// </summary>
        public void StartMonitorState(ulong treeViewId)
        {
            // Only forwards the request for the given window to the monitor service.
            ServiceProvider provider = new ServiceProvider();
            IMonitorController monCtrl = null;
            provider.ProvideService<IMonitorController>(out monCtrl);
            monCtrl.StartWorkWindow(new HashSet<ulong>() { treeViewId });
        }

        /// <summary>
        /// 指定の作業ウィンドウのモニタ状態を解除する。
        /// </summary>
        public void StopMonitorState(ulong treeViewId)
        {
            ServiceProvider provider = new ServiceProvider();
            IMonitorController monCtrl = null;
            provider.ProvideService<IMonitorController>(out monCtrl);
            monCtrl.StopWorkWindow(new HashSet<ulong>() { treeViewId });
        }

        /// <summary>
        /// FBインスタンスパスを取得する。
        /// </summary>
        public string GetFbInstancePath()
        {
            // The service fills instancePath for this editor's window; the empty string is
            // returned if the service leaves it unchanged.
            ServiceProvider provider = new ServiceProvider();
            IMonitorController monCtrl = null;
            provider.ProvideService<IMonitorController>(out monCtrl);
            string instancePath = string.Empty;
            monCtrl.GetFbInstance(m_editor.TreeViewID, ref instancePath);
            return instancePath;
        }

        /// <summary>
        /// FBインスタンスパスを設定する。
        /// </summary>
        public void SetFbInstancePath(ulong treeViewId, string instanceName, ulong bodyId)
        {
            ServiceProvider provider = new ServiceProvider();
            IMonitorController monCtrl = null;
            provider.ProvideService<IMonitorController>(out monCtrl);
            monCtrl.SetFbInstance(treeViewId, instanceName, bodyId);
        }

        /// <summary>
        /// 指定の索引が引数かどうかを判定する。
        /// </summary>
        public bool IsArgument(ulong indexKey)
        {
            Dictionary<string, List<ulong>> relation;
            // An index entry is an argument when its relation data has an "ArgumentOf" entry; an
            // entry without relation data is not one.
            m_relationData.TryGetValue(indexKey, out relation);
            if (relation != null && relation.ContainsKey("ArgumentOf"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// サブルーチン呼出し情報のキャッシュ
        /// </summary>
        internal class SubroutineCallCache
        {
            /// <summary>
            /// 所有するモニタ制御
            /// </summary>
            private MonitorController m_mon;

            /// <summary>
            /// 索引データ
            /// </summary>
            private Dictionary<ulong, Tuple<string, int, int, int, int>> m_indexingData;

            /// <summary>
            /// 索引付けの関連データ
            /// </summary>
            private Dictionary<ulong, Dictionary<string, List<ulong>>> m_relationData;

            /// <summary>
            /// 現在の索引キー
            /// </summary>
            private ulong m_currentIndexKey;

            /// <summary>
            /// 現在のサブルーチン情報
            /// </summary>
            private SubroutineInfo m_currentSubroutineInfo;

            /// <summary>
            /// 外側のサブルーチン情報
            /// </summary>
            private Stack<SubroutineInfo> m_subroutineInfoStack = new Stack<SubroutineInfo>();

            /// <summary>
            /// Shares the controller's current indexing and relation dictionaries; Seek(0) sets the
            /// starting position before the first target.
            /// </summary>
            internal SubroutineCallCache(MonitorController mon)
            {
                m_mon = mon;
                m_relationData = mon.m_relationData;
                m_indexingData = mon.m_indexingData;
                Seek(0);
            }

            /// <summary>
            /// 指定の索引位置に移動し、呼出し中のサブルーチン情報を更新する。
            /// </summary>
            internal void Seek(ulong indexKey)
            {
                // Moves the position to indexKey and updates the active call. Calls that do not
                // contain the key are popped until an enclosing one does. If the key is a
                // parameter or an argument, its first parent is the call to use. That call becomes
                // active if it has "CalledWith" data and differs from the active one, and the old
                // call is pushed as the outer call.
                m_currentIndexKey = indexKey;
                if (m_relationData == null)
                {
                    return;
                }

                // Example: an active call at key 100 with parameters up to 108 is popped when
                // seeking 120, and its pushed outer call is checked next.
                while (m_currentSubroutineInfo != null && !m_currentSubroutineInfo.Inner(indexKey))
                {
                    m_currentSubroutineInfo = 0 < m_subroutineInfoStack.Count ? m_subroutineInfoStack.Pop() : null;
                }

                Dictionary<string, List<ulong>> relation;
                m_relationData.TryGetValue(indexKey, out relation);
                List<ulong> parents;
                ulong subroutineKey = indexKey;
                if (relation != null)
                {
                    if (relation.TryGetValue("VariableParameterOf", out parents) || relation.TryGetValue("ExpressionParameterOf", out parents) || relation.TryGetValue("ArgumentOf", out parents))
                    {
                        // Only the first parent is used when an entry is linked to several calls.
                        subroutineKey = parents.First();
                        m_relationData.TryGetValue(subroutineKey, out relation);
                    }
                }

                if (relation != null && relation.ContainsKey("CalledWith"))
                {
                    if (m_currentSubroutineInfo == null || m_currentSubroutineInfo.IndexKey != subroutineKey)
                    {
                        Tuple<string, int, int, int, int> indexingValue;
                        // A call key missing from the indexing data leaves the active call
                        // unchanged.
                        if (m_indexingData.TryGetValue(subroutineKey, out indexingValue))
                        {
                            if (m_currentSubroutineInfo != null)
                            {
                                m_subroutineInfoStack.Push(m_currentSubroutineInfo);
                            }
                            m_currentSubroutineInfo = new SubroutineInfo(subroutineKey, indexingValue, relation, m_mon.m_editor.Analyzer);
                        }
                    }
                }
            }

            /// <summary>
            /// 現在位置の引数情報を取得する。
            /// </summary>
            internal Tuple<string, string, string, string, int> GetArgumentInfo()
            {
                // Argument info is found only for an entry that is a VariableParameterOf while a
                // call is active.
                Tuple<string, string, string, string, int> argumentInfo = null;
                Dictionary<string, List<ulong>> relation;
                List<ulong> parents;
                if (m_currentSubroutineInfo != null && m_relationData.TryGetValue(m_currentIndexKey, out relation) && relation.TryGetValue("VariableParameterOf", out parents))
                {
                    List<ulong> targets;
                    Tuple<string, int, int, int, int> targetValue;
                    // A parameter with a named target ("AssignTo" or "OutputOf") is matched by
                    // that target's name; any other parameter is matched by its position in the
                    // call's "CalledWith" list.
                    if ((relation.TryGetValue("AssignTo", out targets) || relation.TryGetValue("OutputOf", out targets))
                        && m_indexingData.TryGetValue(targets.First(), out targetValue))
                    {
                        argumentInfo = m_currentSubroutineInfo.GetArgumentInfo(targetValue.Item1);
                    }
                    else
                    {
                        argumentInfo = m_currentSubroutineInfo.GetArgumentInfo(m_currentIndexKey);
                    }
                }
                return argumentInfo;
            }

            /// <summary>
            /// 引数名に呼出し元のサブルーチン名を付加する。
            /// </summary>
            internal string AppendArgumentContext(string argumentName)
            {
                // An argument of the active call gets the call's name as a prefix, joined by "/"
                // for symbol type 4 and by "." otherwise. Example: call F with argument x gives
                // "F/x" or "F.x". Any other name is returned unchanged.
                string name = argumentName;
                Dictionary<string, List<ulong>> relation;
                List<ulong> parents;
                if (m_currentSubroutineInfo != null
                    && m_relationData.TryGetValue(m_currentIndexKey, out relation)
                    && relation.TryGetValue("ArgumentOf", out parents)
                    && parents.First() == m_currentSubroutineInfo.IndexKey)
                {
                    name = string.Format(4 == m_currentSubroutineInfo.SymbolType ? "{0}/{1}" : "{0}.{1}", m_currentSubroutineInfo.Name, argumentName);
                }
                return name;
            }

            /// <summary>
            /// サブルーチン情報
            /// </summary>
            internal class SubroutineInfo
            {
                /// <summary>
                /// 索引データの値
                /// </summary>
                private Tuple<string, int, int, int, int> m_indexingValue;

                /// <summary>
                /// 関連データの値
                /// </summary>
                private Dictionary<string, List<ulong>> m_relationValue;

                /// <summary>
                /// 引数リスト
                /// </summary>
                private Lazy<List<Tuple<string, string, string, string, int>>> m_argumentList;

                /// <summary>
                /// パラメータの索引キー
                /// </summary>
                private List<ulong> m_paramIndexData;

                /// <summary>
                /// Index key of the call entry itself, used by Inner as the lower bound.
                /// </summary>
                internal ulong IndexKey { get; private set; }

                /// <summary>
                /// Largest parameter key in "CalledWith", used by Inner as the upper bound; it
                /// stays 0 when there are no parameters.
                /// </summary>
                internal ulong MostOuterParameterIndexKey { get; private set; }

                internal string Name
                {
                    get { return m_indexingValue.Item1; }
                }

                internal int SymbolType
                {
                    get { return m_indexingValue.Item2; }
                }

                /// <summary>
                /// The argument list is loaded lazily, in a thread-safe way, and only when
                /// GetArgumentInfo first needs it. Symbol type 4 is looked up as a function POU
                /// with label id 0. Other types are looked up as a local label, using the label id
                /// of the call's name, or 0 when it has no label.
                /// </summary>
                internal SubroutineInfo(ulong indexKey, Tuple<string, int, int, int, int> indexingValue, Dictionary<string, List<ulong>> relationValue, IntellisenseAnalyzer analyzer)
                {
                    IndexKey = indexKey;
                    m_indexingValue = indexingValue;
                    m_relationValue = relationValue;
                    m_argumentList = new Lazy<List<Tuple<string, string, string, string, int>>>(() =>
                    {
                        uint pouType = ProjectTypes.FunPou;
                        ulong labelId = 0;
                        string unusedText;
                        ulong unusedId;
                        if (4 != SymbolType)
                        {
                            pouType = ProjectTypes.LocalLabel;
                            IntellisenseAnalyzer.LabelReference labelReference = analyzer.CreateLabelReference(Name, 0);
                            labelId = labelReference != null ? (ulong)labelReference.LabelId : 0UL;
                        }
                        unusedId = 0;
                        return analyzer.GetArgumentList(Name, pouType, labelId, false, out unusedText, out unusedId);
                    }, true);

                    if (m_relationValue.TryGetValue("CalledWith", out m_paramIndexData) && 0 < m_paramIndexData.Count)
                    {
                        MostOuterParameterIndexKey = m_paramIndexData.Max();
                    }
                }

                /// <summary>
                /// 指定の索引がこのサブルーチン呼出しの範囲内かどうかを判定する。
                /// </summary>
                internal bool Inner(ulong srcIndexKey)
                {
                    // Example: IndexKey 100 with parameters {103, 108, 105} covers 100 to 108, so
                    // 104 is inside and 109 is not. With no parameters the upper bound is 0, so
                    // only key 0 can be inside, and only when IndexKey is 0.
                    return IndexKey <= srcIndexKey && srcIndexKey <= MostOuterParameterIndexKey;
                }

                /// <summary>
                /// 引数番号から引数情報を取得する。
                /// </summary>
                internal Tuple<string, string, string, string, int> GetArgumentInfo(int argNo)
                {
                    // Returns null when the list could not be loaded or argNo is past its end.
                    if (m_argumentList.Value == null || argNo >= m_argumentList.Value.Count)
                    {
                        return null;
                    }
                    return m_argumentList.Value[argNo];
                }

                /// <summary>
                /// 引数名から引数情報を取得する。
                /// </summary>
                internal Tuple<string, string, string, string, int> GetArgumentInfo(string argName)
                {
                    if (m_argumentList.Value == null)
                    {
                        return null;
                    }
                    // Returns the first argument whose Item1 equals argName, or null.
                    return m_argumentList.Value.FirstOrDefault(arg => arg.Item1 == argName);
                }

                /// <summary>
                /// パラメータの索引キーから引数情報を取得する。
                /// </summary>
                internal Tuple<string, string, string, string, int> GetArgumentInfo(ulong indexKey)
                {
                    if (m_paramIndexData != null)
                    {
                        // A parameter's position in "CalledWith" is its argument number. Example:
                        // "CalledWith" [103, 105, 108] with key 105 gives argument 1, the second
                        // entry of the argument list.
                        int argNo = m_paramIndexData.IndexOf(indexKey);
                        if (argNo >= 0)
                        {
                            return GetArgumentInfo(argNo);
                        }
                        return null;
                    }
                    return null;
                }
            }
        }

        /// <summary>
        /// モニタ値取得関数のデリゲート
        /// </summary>
        private delegate bool DelegateMMRandomDeviceGetValue(int lFunctionId, int lSubFunctionId, ref uint ulBitLength, ref uint ulWordLength, ref uint ulDwordLength, ref uint ulQwordLength, ref ushort[] usBitValue, ref ushort[] usWordValue, ref uint[] ulDwordValue, ref ulong[] ullQwordValue);

        /// <summary>
        /// モニタの起動状態を表す列挙型
        /// </summary>
        public enum MonitorProcessStatusType
        {
            /// <summary>
            /// 何らかのモニタ処理でエラー発生
            /// </summary>
            Error,
            /// <summary>
            /// モニタ停止中
            /// </summary>
            Stopped,
            /// <summary>
            /// モニタ開始中
            /// </summary>
            Started,
            /// <summary>
            /// モニタ開始・停止処理中
            /// </summary>
            InTransition,
        }
    }
}
