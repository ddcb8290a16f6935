/*
 * Hosts a text editor for one structured-text program body and connects it to a ProgramSource
 * document, an IntellisenseAnalyzer, a MonitorController and an auto-complete controller.
 * EditorMode flags drive how the view looks: the Mode setter works out which flags changed with an
 * XOR, and ChangeEditorMode passes each changed flag to its handler. InitializeEditor runs the
 * setup in a fixed order: culture and config, fonts, SetStBodyId (document and analyzer events),
 * InitializeView (POU lookup, modes, options, subscriptions), then reparse, restore, monitoring
 * and auto-complete registration. In inline ST mode the reparse and the monitoring start are held
 * back until ReparseNow and RestartMonitoring, and the public flags make each of them run only
 * once. The IAutoCompleteCallback members work on the token before the caret: QueryShow decides
 * whether to show the list, QueryFilter builds the filter and data type from the last separator,
 * and Decided writes the chosen item back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.DockingWindow;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Entity.Managed.Base.User.Functions;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.TextEditCtrl;
using Mileria.GXW3.WorkWindow.Program.ST.Model;
using Mileria.GXW3.WorkWindow.Program.ST.Monitor;

namespace Mileria.GXW3.WorkWindow.Program.ST.View
{
    #region StEditorControl
    /// <summary>
    /// <para>StEditorControl.</para>
    /// </summary>
    public partial class StEditorControl : UserControl, IAutoCompleteCallback
    {
        #region Private member variables
        /// <summary>
        /// Created with the control, so Analyzer never returns null; it still needs Initialize from
        /// InitializeView before label lookups, instance paths or suffix checks mean anything.
        /// </summary>
        private Mileria.GXW3.WorkWindow.Program.ST.Model.IntellisenseAnalyzer m_analyzer = new Mileria.GXW3.WorkWindow.Program.ST.Model.IntellisenseAnalyzer();
        /// <summary>
        /// Set only by the constructor; when true, the constructor replaces m_option with an
        /// OptionPrint.
        /// </summary>
        protected bool m_bPrint = false;

        /// <summary>
        /// Null until SetStBodyId runs, and replaced and closed on every later call;
        /// InitializeEditor and ReparseNow read the document from it.
        /// </summary>
        internal Mileria.GXW3.WorkWindow.Program.ST.Model.ProgramSource m_programSource = null;

        private Mileria.GXW3.WorkWindow.Program.ST.Model.Option m_option = new Mileria.GXW3.WorkWindow.Program.ST.Model.Option();
        private bool m_active;
        /// <summary>
        /// This ID and the two below stay zero until SetStBodyId and InitializeView have run.
        /// </summary>
        private ulong m_stBodyID = 0;
        private ulong m_pouID = 0;
        private ulong m_treeViewID = 0;
        private ColorFont m_colorFont;
        private IAutoCompleteController m_autoCompleteIF;

        /// <summary>
        /// Monitor Controller
        /// </summary>
        private Mileria.GXW3.WorkWindow.Program.ST.Monitor.MonitorController m_monitorCtrl = null;
        /// <summary>
        /// Start offset of the token that the auto-complete list was opened for, or -1 when there
        /// was none; QueryShow compares the current token with it while the list is visible, and
        /// QueryFilter records it.
        /// </summary>
        private int m_autoCompleteFilterPos = -1;
        private ulong m_idUpdatedZoomInfo = 0;
        /// <summary>
        /// Hold the values returned by Connect in InitializeView for the parts-selection and user
        /// mainframe slots.
        /// </summary>
        private ulong m_idUpdatedPartsSelect = 0;
        private ulong m_idUserFunctionsmainframe = 0;
        private SignalHandler m_signalHandler = new SignalHandler();
        private IProject m_project = null;
        private ILocalLabel m_localLabel = null;
        private IStatusBarInfo m_statusBarInfo = null;
        private IZoomInfo m_zoomInfo = null;
        private IPartsSelection m_partsSelection = null;
        /// <summary>
        /// Found once in InitializeView; the null check there keeps a repeated InitializeView from
        /// connecting a second slot.
        /// </summary>
        private IMainframe m_UserFunctionsMainframe = null;
        private MemoryStream m_stream = null;
        private DataType m_undefineLabelDataType = DataType.VarType_Bool;
        private Color m_backColor = Color.Empty;
        private bool m_bRegisterWatch;
        /// <summary>
        /// Built by GetDropTargetMap the first time Value is read, not at construction.
        /// </summary>
        private readonly Lazy<Dictionary<string, List<ulong>>> dropTargetMap;

        /// <summary>
        /// Both flags are reset to false by InitializeEditor in inline ST mode; ReparseNow and
        /// RestartMonitoring then set them so that each deferred step runs only once.
        /// </summary>
        public bool m_bISTReparseNowExecuted;
        public bool m_bISTMonitorStarted;

        public const string specialRelay = "SM";
        public const string specialRegister = "SD";
        private const int WM_USER = 0x0400;
        // WM_APP + 1: under Mono, WM_USER + 1 is the mouse-enter message every control receives.
        private const int WM_SHOW_JUMP_DESTNOTFOUND = 0x8000 + 1;
        #endregion

        #region Designer member variables
        private System.ComponentModel.IContainer components;
        private Mileria.TextEditCtrl.TextEditCtrl textEditCtrl;
        private DelayProcessingTimer caretMoveAutoProcessTimer;
        private DelayProcessingTimer resumeUpdateMonitorTimer;
        private DelayProcessingTimer fbPropertyWindowTimer;
        private DelayProcessingTimer labelCommentWindowTimer;
        /// <summary>
        /// Drives OnIstMonitorTimerElapsed while the monitor is in transition; as a
        /// System.Timers.Timer, its Elapsed event is raised on a thread-pool thread unless a
        /// SynchronizingObject is set.
        /// </summary>
        private System.Timers.Timer istMonitorTimer;
        #endregion

        #region Native methods
        /// <summary>
        /// QueryPosition treats a non-zero result from ClientToScreen as success.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "ClientToScreen")]
        private static extern long ClientToScreen(IntPtr hWnd, ref Point point);

        [DllImport("User32.dll", EntryPoint = "GetParent", CharSet = CharSet.Unicode)]
        private static extern IntPtr GetParent(IntPtr hWnd);

        [DllImport("User32.dll", EntryPoint = "GetClassName", CharSet = CharSet.Unicode)]
        private static extern int GetClassName(IntPtr hWnd, StringBuilder className, int nMaxCount);

        [DllImport("User32.dll", EntryPoint = "BringWindowToTop")]
        private static extern int BringWindowToTop(IntPtr hWnd);

        [DllImport("User32.dll", EntryPoint = "IsChild")]
        private static extern bool IsChild(IntPtr hWndParent, IntPtr hWnd);

        [DllImport("User32.dll", EntryPoint = "PostMessage", CharSet = CharSet.Unicode)]
        private static extern int PostMessage(IntPtr wnd, int msg, IntPtr wparam, IntPtr lparam);
        #endregion

        /// <summary>
        /// Gives other classes in the assembly the inner editor, for example for mode-specific
        /// calls.
        /// </summary>
        internal Mileria.TextEditCtrl.TextEditCtrl TextEditCtrl { get { return this.textEditCtrl; } }

        internal IntellisenseAnalyzer Analyzer { get { return m_analyzer; } }

        public bool IsActiveWindow
        {
            get { return m_active; }
            set { m_active = value; }
        }

        public ulong StBodyID
        {
            get { return m_stBodyID; }
        }

        public ulong PouID
        {
            get { return m_pouID; }
        }

        internal ulong TreeViewID
        {
            get { return m_treeViewID; }
        }

        public Option Option
        {
            get { return m_option; }
        }

        /// <summary>
        /// Created in the constructor, initialized in InitializeView, then kept current by the
        /// monitoring and read-only handlers and by UpdateInstancePath.
        /// </summary>
        public WindowTitle WindowTitle { get; protected set; }

        #region EditorMode
        /// <summary>
        /// Display scale in percent; 100 means the configured font size.
        /// </summary>
        private int _dispScale = 100;
        /// <summary>
        /// The getter takes the ReadOnly bit from IsReadOnly() and not from _mode. The setter first
        /// copies that adjusted value into _mode, so a read-only state forced by the control is
        /// part of the comparison. The XOR then yields only the changed flags. Example: _mode is
        /// Normal, the control is not read-only, and Monitoring is added; changed is Monitoring, so
        /// only ChangeEditorModeForMonitoring(true) runs.
        /// </summary>
        public EditorMode Mode
        {
            get { return !IsReadOnly() ? _mode & ~EditorMode.ReadOnly : _mode | EditorMode.ReadOnly; }
            set
            {
                _mode = Mode;
                if (_mode != value)
                {
                    EditorMode changed = _mode ^ value;
                    _mode = value;
                    ChangeEditorMode(changed);
                }
            }
        }

        /// <summary>
        /// Goes through the Mode setter so the change handlers fire. Handlers call SetMode
        /// themselves, and those nested calls see the new _mode because the setter stores it before
        /// dispatching.
        /// </summary>
        public void SetMode(EditorMode mode, bool on)
        {
            if (on)
            {
                Mode |= mode;
            }
            else
            {
                Mode &= ~(mode);
            }
        }

        /// <summary>
        /// Reads the stored _mode and not the Mode getter, so ReadOnly here is the stored bit; when
        /// several flags are passed, every one of them must be set.
        /// </summary>
        public bool OnMode(EditorMode mode)
        {
            return (_mode & mode) == mode;
        }

        /// <summary>
        /// Setting the same value does nothing. Otherwise the font is resized from the base size
        /// under a wait cursor; for example, a font size of 10 at scale 150 gives 10 * 150 / 100 =
        /// 15.
        /// </summary>
        public int DispScale
        {
            get { return _dispScale; }
            set
            {
                if (value != _dispScale)
                {
                    using (new WaitCursor())
                    {
                        _dispScale = value;
                        ResizeFont(m_colorFont.FontSize * _dispScale / 100);
                        SkipUpdateMonitorValue();
                    }
                }
            }
        }

        public bool IsDynamicArrayMonitoringSupported { get; set; }

        /// <summary>
        /// A handler runs only when every bit of its key is in changed, and it receives the flag's
        /// current state; flags without an entry, such as Offline, only change _mode.
        /// </summary>
        protected void ChangeEditorMode(EditorMode changed)
        {
            Dictionary<EditorMode, Action<bool>> actions = new Dictionary<EditorMode, Action<bool>>(){
                { EditorMode.Monitoring, ChangeEditorModeForMonitoring },
                { EditorMode.ReadOnly, ChangeEditorModeForReadOnly },
                { EditorMode.InlineSt, ChangeEditorModeForInlineSt },
            };
            foreach (KeyValuePair<EditorMode, Action<bool>> kv in actions)
            {
                if ((int)kv.Key == ((int)changed & (int)kv.Key))
                    kv.Value(OnMode(kv.Key));
            }
        }

        /// <summary>
        /// Entering monitoring forces read-only outside inline ST, turns on the dual view (turned
        /// off again in bit-monitor mode) and disables outline, tooltips, double-click expand and
        /// incremental search on the right view. It adds the monitor layer on the left, sets the
        /// title from the Offline flag, and for FB POUs takes the instance path from the monitor
        /// controller. Leaving monitoring reverses the layer, view, title and read-only steps.
        /// </summary>
        private void ChangeEditorModeForMonitoring(bool on)
        {
            if (on)  // Monitoring mode
            {
                if (!OnMode(EditorMode.InlineSt))
                    SetMode(EditorMode.ReadOnly, true);

                textEditCtrl.SetSyncDocumentLines(true, ViewColumn.Right);
                textEditCtrl.SetDualViewMode(true);
                if (GetBitMonitorMode())
                    textEditCtrl.SetDualViewMode(false);

                textEditCtrl.SetShowOutline(false, ViewColumn.Right);
                textEditCtrl.SetOutlineCollapseTooltipVisible(false, ViewColumn.Right);
                textEditCtrl.SetOutlineExpandWhenDoubleClick(false, ViewColumn.Right);
                textEditCtrl.CreateLayer(m_monitorLayerKey, 50, ViewColumn.Left);

                if (OnMode(StEditorControl.EditorMode.Offline))
                    this.WindowTitle.Monitoring = Monitoring.OfflineRunning;
                else
                    this.WindowTitle.Monitoring = Monitoring.Running;

                using (ElementFinder finder = new ElementFinder())
                {
                    IPou pou = finder.FindPouElement(m_pouID);
                    if (finder.Provider.IsDerived(pou.Type, Entity.Managed.Base.ProjectInfo.Project.Types.FbPou) == true)
                        UpdateInstancePath(m_monitorCtrl.GetFbInstancePath());
                }

                textEditCtrl.SetIncrementalSearchEnable(false, ViewColumn.Right);
            }
            else  // Program mode
            {
                textEditCtrl.RemoveLayer(m_monitorLayerKey, ViewColumn.Left);
                if (!GetBitMonitorMode())
                    textEditCtrl.SetDualViewMode(false);

                this.WindowTitle.Monitoring = Monitoring.Stop;

                if (!OnMode(EditorMode.InlineSt))
                    SetMode(EditorMode.ReadOnly, false);
            }
        }

        /// <summary>
        /// Outside inline ST, a request to turn read-only off is overridden to on if the POU has
        /// read-only data access, monitoring is active, or the user mainframe is read-only. In
        /// inline ST the requested value is applied unchanged, both to the editor and to the window
        /// title.
        /// </summary>
        private void ChangeEditorModeForReadOnly(bool on)
        {
            if (!OnMode(EditorMode.InlineSt))
            {
                using (ElementFinder finder = new ElementFinder())
                {
                    IPou pou = finder.FindPouElement(PouID);
                    if (PrjAccessPermission.DataAccessReadOnly == pou.GetDataAccessType())
                        on = true;
                    else if (OnMode(EditorMode.Monitoring))
                        on = true;
                    else
                    {
                        using (EntityProvider provider = new EntityProvider())
                        {
                            IRoot userRoot = provider.FindRoot("User");
                            if (userRoot != null)
                            {
                                IMainframe mainframe = userRoot.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.User.Functions.Types.Mainframe) as IMainframe;
                                if (mainframe != null)
                                {
                                    if (mainframe.IsReadonly())
                                        on = true;
                                }
                            }
                        }
                    }
                }
            }

            textEditCtrl.SetReadOnly(on);
            this.WindowTitle.ReadOnly = on;
        }

        /// <summary>
        /// Removing the handler before adding it keeps repeated activations from subscribing it
        /// twice. Leaving inline ST only removes it, restores split view and wheel scrolling of
        /// unfocused views, and reconnects zoom info.
        /// </summary>
        private void ChangeEditorModeForInlineSt(bool on)
        {
            if (on)
            {
                textEditCtrl.SetVerticalSplitMode(false);
                textEditCtrl.SetCanPointerWheelScrollUnfocusedViews(false);
                textEditCtrl.ExceedLimitCharacters -= InlineStExceedLimitCharacters;
                textEditCtrl.ExceedLimitCharacters += InlineStExceedLimitCharacters;
                m_monitorCtrl.SyncEditorMode = false;
                DisconnectZoomInfo();
            }
            else
            {
                textEditCtrl.SetVerticalSplitMode(true);
                textEditCtrl.SetCanPointerWheelScrollUnfocusedViews(true);
                textEditCtrl.ExceedLimitCharacters -= InlineStExceedLimitCharacters;
                m_monitorCtrl.SyncEditorMode = true;
                ConnectZoomInfo();
            }
        }

        /// <summary>
        /// Shown when inline ST text goes over the character limit; the limit from the event is
        /// passed as the message parameter.
        /// </summary>
        private void InlineStExceedLimitCharacters(object sender, ExceedLimitCharactersEventArgs e)
        {
            object[] param = { e.LimitCharacters };
            MessageBox.Show(Singleton<ResourceAdapter>.Instance.GetMessage((GXW3StringID)52000, param),
                Singleton<ResourceAdapter>.Instance.GetGXW3Title(), MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Backing store for Mode; starts as Normal, so InitializeEditorMode first applies the
        /// "off" state of every handled flag.
        /// </summary>
        EditorMode _mode = EditorMode.Normal;
        #endregion

        #region Initialize

        /// <summary>
        /// Non-print editor.
        /// </summary>
        public StEditorControl()
            : this(false)
        {
        }

        /// <summary>
        ///  Constructor of class
        /// </summary>
        public StEditorControl(bool bPrint)
        {
            // OutOfMemoryException is rethrown. Any other failure shows an error message and
            // returns normally, so WindowTitle or m_monitorCtrl stay null if the failure came
            // before they were assigned.
            m_bPrint = bPrint;
            if (m_bPrint)
                m_option = new OptionPrint();

            // Deferred so the drop target map is built only when first used.
            dropTargetMap = new Lazy<Dictionary<string, List<ulong>>>(GetDropTargetMap);

            try
            {
                InitializeComponent();

                this.WindowTitle = new WindowTitle();

                m_monitorCtrl = new MonitorController(this);
            }
            catch (System.OutOfMemoryException)
            {
                throw;
            }
            catch (System.Exception)
            {
                ShowErrorMessage();
                return;
            }
        }

        /// <summary>
        /// Finalizer path; Dispose(false) is the standard pattern call for when managed members
        /// must not be touched.
        /// </summary>
        ~StEditorControl()
        {
            Dispose(false);
        }

        /// <summary>
        /// The upper-casing and comparison delegates use the application's culture, so case
        /// handling in the right view follows the GXW3 locale and not the thread culture.
        /// </summary>
        public virtual bool InitializeEditor(ulong elementID)
        {
            ResourceAdapter adapter = Mileria.GXW3.Standard.Managed.Singleton<ResourceAdapter>.Instance;

            adapter.SetCultureStringToTextEditCtrl();

            textEditCtrl.SetConfigFile(adapter.MonitorLanguageAssemblyName,
                                        (string target) => { return target.ToUpper(GXW3CultureInfo.CurrentCulture); },
                                        (string fsttext, string sndtext, bool ignore) => { return String.Compare(fsttext, sndtext, ignore, GXW3CultureInfo.CurrentCulture); },
                                        ViewColumn.Right);

            SetFontInfo();
            // Must run before InitializeView and the reparse below, because it creates
            // m_programSource and attaches its document to the editor.
            SetStBodyId(elementID);

            InitializeView(elementID);

            // Depends on InitializeView, which assigns m_project.
            this.IsDynamicArrayMonitoringSupported = m_analyzer.GetDynamicArrayMonitoringSupported(m_project.PCType);

            // Outside inline ST the document is parsed and restored at once; in inline ST the flag
            // is cleared so a later ReparseNow does the work.
            if (!OnMode(EditorMode.InlineSt))
            {
                DocumentHolder docHolder = m_programSource.GetDocument();
                if (null != docHolder)
                {
                    docHolder.LexicalParsingEnabled = true;
                    TextEditParserService.ReparseNow(docHolder);
                }
                RestoreEditor(false);
            }
            else
                m_bISTReparseNowExecuted = false;

            // Monitoring follows the same split: it starts now, or it waits for RestartMonitoring
            // in inline ST.
            if (!OnMode(EditorMode.InlineSt))
                m_monitorCtrl.RestartMonitoring();
            else
                m_bISTMonitorStarted = false;

            // On the first initialization RegistAutoComplete has already run once from
            // InitializeDeviceSuffix, so it runs twice then.
            RegistAutoComplete();

            return true;
        }

        /// <summary>
        /// The flag is set only when a document exists, but RestoreEditor runs either way; with no
        /// document, a later call tries the reparse and the restore again.
        /// </summary>
        public void ReparseNow()
        {
            if (!m_bISTReparseNowExecuted)
            {
                DocumentHolder docHolder = m_programSource.GetDocument();
                if (null != docHolder)
                {
                    m_bISTReparseNowExecuted = true;
                    docHolder.LexicalParsingEnabled = true;
                    TextEditParserService.ReparseNow(docHolder);
                }
                RestoreEditor(OnMode(EditorMode.InlineSt));
            }
        }

        /// <summary>
        /// Polls until the monitor leaves InTransition, then stops the timer and restarts
        /// monitoring, so a restart request is never sent during a transition.
        /// </summary>
        protected virtual void OnIstMonitorTimerElapsed(object sender, ElapsedEventArgs e)
        {
            if(MonitorController.MonitorProcessStatusType.InTransition != m_monitorCtrl.MonitorProcessStatus)
            {
                istMonitorTimer.Stop();
                m_monitorCtrl.RestartMonitoring();
            }
        }

        /// <summary>
        /// Runs once per reset of m_bISTMonitorStarted; during a transition the restart is handed
        /// to istMonitorTimer instead of being dropped.
        /// </summary>
        public void RestartMonitoring()
        {
            if (!m_bISTMonitorStarted)
            {
                m_bISTMonitorStarted = true;
                if(MonitorController.MonitorProcessStatusType.InTransition == m_monitorCtrl.MonitorProcessStatus)
                {
                    istMonitorTimer.Start();
                }
                else
                {
                    m_monitorCtrl.RestartMonitoring();
                }
            }
        }

        public void ConvertDataClear()
        {
            if (m_monitorCtrl != null)
                m_monitorCtrl.ConvertDataClear();
        }

        /// <summary>
        /// Resolves the owning POU and the tree-view entry from the body element, then initializes
        /// the analyzer before reading ILocalLabel from it. It applies options, colors for every
        /// ColorTargetType value, device suffixes and templates, connects to parts selection and
        /// the user mainframe only on the first call, and re-subscribes the caret and focus
        /// handlers without duplicating them.
        /// </summary>
        public bool InitializeView(ulong elementID)
        {
            using (ElementFinder finder = new ElementFinder())
            {
                IPou pou = finder.FindPouElement(elementID);
                m_pouID = pou.Id;
                m_treeViewID = finder.FindTreeViewElementId(finder.FindBodyElement(elementID).Id);
            }

            m_analyzer.Initialize(PouID, elementID);

            // get project, LocalLabel
            m_project = GetProject();
            m_localLabel = m_analyzer.ILocalLabel;

            // initialize WindowTitle
            this.WindowTitle.Initialize(elementID);
            
            InitializeEditorMode();

            SetEditorOption();
            _InitializeViewSub_TextEditCtrl_SetShowOutline(m_option.IsOptionEffective(Option.Type.OutLine));

            EventHandler method = (s, e) => { SetEditorOption(); };

            m_option.Changed -= method;
            m_option.Changed += method;

            // Enum.GetValues returns the enum's own array type; the cast to int[] works because
            // the runtime allows it for int-based enums.
            SetFontColorInfo(false, (int[])Enum.GetValues(typeof(ColorTargetType)));
            InitializeDeviceSuffix();
            LocalizeTemplate();

            if (m_partsSelection == null || m_UserFunctionsMainframe == null)
            {
                using (ElementFinder finder = new ElementFinder())
                {
                    if (m_partsSelection == null)
                    {
                        m_partsSelection = finder.FindUniqueElement(ElementFinder.RootName.ProjectInfo, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.DockingWindow.Types.PartsSelection) as IPartsSelection;
                        m_idUpdatedPartsSelect = m_partsSelection.Connect(m_signalHandler.CreateSlot(new CallBack(PartsSelected), Mileria.GXW3.Entity.Managed.Events.Updated, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling));
                    }

                    if (m_UserFunctionsMainframe == null)
                    {
                        m_UserFunctionsMainframe = finder.FindUniqueElement(ElementFinder.RootName.User, Mileria.GXW3.Entity.Managed.Base.User.Functions.Types.Mainframe) as IMainframe;
                        m_idUserFunctionsmainframe = m_UserFunctionsMainframe.Connect(m_signalHandler.CreateSlot(new CallBack(ChangedUserFunctionsmainframe), Mileria.GXW3.Entity.Managed.Events.Updated, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling));
                    }
                }
            }

            textEditCtrl.CaretMoved -= stEditCtrl_CaretMoved;
            textEditCtrl.CaretMoved += stEditCtrl_CaretMoved;
            textEditCtrl.GotFocus -= stEditCtrl_GotFocus;
            textEditCtrl.GotFocus += stEditCtrl_GotFocus;

            return true;
        }

        /// <summary>
        /// Unhooks the previous analyzer's query events and closes the old source before switching
        /// bodies. The new analyzer is read from the editor only after the new document is
        /// attached, so it belongs to that document; Owner lets its callbacks reach this control.
        /// </summary>
        public void SetStBodyId(ulong stBodyID)
        {
            IAnalyzer oldAnalyzer = textEditCtrl.GetAnalyzer();
            if (oldAnalyzer != null)
            {
                oldAnalyzer.QueryErrorMessage -= language_QueryErrorMessage;
                oldAnalyzer.QueryTooltipHint -= language_QueryTooltipHint;
                oldAnalyzer.QueryTemplate -= language_QueryTemplate;
                oldAnalyzer.QueryParameterInfo -= language_QueryParameterInfo;
            }

            if (m_programSource != null)
            {
                m_programSource.Close();
                m_programSource = null;
            }

            m_stBodyID = stBodyID;
            m_programSource = new Mileria.GXW3.WorkWindow.Program.ST.Model.ProgramSource(stBodyID);
            textEditCtrl.SetDocumentHolder(m_programSource.GetDocument(), ViewColumn.Left);

            IAnalyzer newAnalyzer = textEditCtrl.GetAnalyzer();
            newAnalyzer.Owner = this;
            newAnalyzer.QueryErrorMessage += language_QueryErrorMessage;
            newAnalyzer.QueryTooltipHint += language_QueryTooltipHint;
            newAnalyzer.QueryTemplate += language_QueryTemplate;
            newAnalyzer.QueryParameterInfo += language_QueryParameterInfo;
        }

        /// <summary>
        /// Gets the auto-complete controller from the service provider only while none is held,
        /// then registers this callback with it.
        /// </summary>
        private void InitializeDeviceSuffix()
        {
            if (null == m_autoCompleteIF)
            {
                new ServiceProvider().ProvideService<IAutoCompleteController>(out m_autoCompleteIF);

                RegistAutoComplete();
            }
        }

        /// <summary>
        /// ORing every EditorMode value marks all flags as changed, so each handler runs once with
        /// the current state. With _mode still Normal, monitoring, read-only and inline handlers
        /// all take their "off" path.
        /// </summary>
        private void InitializeEditorMode()
        {
            EditorMode mode = EditorMode.Normal;
            foreach (EditorMode m in Enum.GetValues(typeof(EditorMode)))
                mode |= m;
            ChangeEditorMode(mode);
        }

        /// <summary>
        /// The title and the analyzer must agree on the instance path, because the analyzer
        /// resolves FB members through it.
        /// </summary>
        public void UpdateInstancePath(string instancePath)
        {
            this.WindowTitle.FbInstanceName = instancePath;

            this.Analyzer.FbPouInstancePath = instancePath;
        }
        #endregion

        #region IAutoCompleteCallback member

        /// <summary>
        /// Replaces the token before the caret with the chosen item. For ':' the text before the
        /// colon is kept: "D0:U" becomes "D0" + ItemName. For '@' (only when both comment options
        /// are on and the item is flagged) the text up to and including '@' is kept: "X@ab" becomes
        /// "X@" + ItemName. With no separator the whole token is replaced, and with no token the
        /// item is inserted at the caret.
        /// </summary>
        public void Decided(string ItemName, string ItemComment, bool ItemAtSign)
        {
            bool visibleComment = m_option.IsOptionEffective(Option.Type.AutoCompleteVisibleComment);
            bool commentInSb = m_option.IsOptionEffective(Option.Type.AutoCompleteCommentAssignedDevice);

            if (textEditCtrl.IsReadOnly()  || textEditCtrl.IsIncrementalSearchActive())
                return;

            string filter = "";
            var pos = 0;

            if (GetSelectedTokenForAutoComplete(false, ref filter, ref pos, true/*IncludeCaretPos*/))
            {
                int sepClassPos = -1;
                if (visibleComment && commentInSb && ItemAtSign)
                    sepClassPos = filter.LastIndexOfAny(new char[] { ':', '@' });
                else
                    sepClassPos = filter.LastIndexOfAny(new char[] { ':' });

                if (-1 != sepClassPos)
                {
                    if (':' == filter[sepClassPos])
                    {
                        string tmpFilter = (sepClassPos == 0) ? "" : filter.Substring(0, sepClassPos);
                        tmpFilter += ItemName;

                        textEditCtrl.ReplaceText(pos, filter.Length, tmpFilter);
                    }
                    else if ('@' == filter[sepClassPos])
                    {
                        string tmpFilter = filter.Substring(0, sepClassPos + 1);
                        tmpFilter += ItemName;

                        textEditCtrl.ReplaceText(pos, filter.Length, tmpFilter);
                    }
                }
                else
                {
                    textEditCtrl.ReplaceText(pos, filter.Length, ItemName);
                }
            }
            else
            {
                textEditCtrl.Insert(ItemName);
            }
        }

        private bool m_bAutoCompleteDataCreated = false;

        /// <summary>
        /// Returns false unless the editor is editable, the caret is visible, no incremental search
        /// is active and the lexer is in its default state. The last separator in the token picks
        /// the query. ':' keeps the colon in Filter ("D0:U" gives ":U"). '.' filters on the text
        /// after the dot and needs the prefix to resolve to an element ("fb1.Ou" gives prefix "fb1"
        /// and filter "Ou"; an ID of 0 means false). '@' uses the whole token with the body ID as
        /// context. No separator uses the whole token.
        /// </summary>
        public bool QueryFilter(bool AllData, ref string Filter, ref int DataType, ref Dictionary<int, int> SubTypes, ref object Context)
        {
            if (textEditCtrl.IsReadOnly() || !textEditCtrl.IsCaretVisible() || textEditCtrl.IsIncrementalSearchActive())
                return false;

            string defaultStateKey = "DefaultState";
            string currentState = textEditCtrl.GetCurrentState();
            if (defaultStateKey != currentState)
                return false;

            bool visibleComment = m_option.IsOptionEffective(Option.Type.AutoCompleteVisibleComment);
            bool commentInSb = m_option.IsOptionEffective(Option.Type.AutoCompleteCommentAssignedDevice);

            bool isFun = false, isFb = false;
            using (var finder = new EntityProvider())
            {
                var element = finder.FindElement(this.PouID);
                isFun = finder.IsDerived(element.Type, Entity.Managed.Base.ProjectInfo.Project.Types.FunPou);
                isFb = finder.IsDerived(element.Type, Entity.Managed.Base.ProjectInfo.Project.Types.FbPou);
            }

            string filter = "";
            var pos = 0;
            if (GetSelectedTokenForAutoComplete(true, ref filter, ref pos, true/*IncludeCaretPos*/))
            {
                int sepClassPos = -1;
                if (visibleComment && commentInSb)
                    sepClassPos = filter.LastIndexOfAny(new char[] { '.', ':', '@' });
                else
                    sepClassPos = filter.LastIndexOfAny(new char[] { '.', ':' });

                if (-1 != sepClassPos)
                {
                    if (':' == filter[sepClassPos])
                    {
                        DataType = 1;
                        Context = null;

                        Filter = filter.Substring(sepClassPos);
                        m_autoCompleteFilterPos = pos;
                    }
                    else if ('.' == filter[sepClassPos])
                    {
                        Filter = filter.Substring(sepClassPos + 1);
                        m_autoCompleteFilterPos = pos;

                        bool isLocalLabel = m_option.IsOptionEffective(Option.Type.AutoCompleteLocalLabel);
                        bool isGlobalLabel = m_option.IsOptionEffective(Option.Type.AutoCompleteGlobalLabel);
                        bool isModuleLabel = m_option.IsOptionEffective(Option.Type.AutoCompleteUnitLabel);
                        ulong elementId = m_analyzer.GetFbFunElementId(filter.Substring(0, sepClassPos), true, isLocalLabel, isGlobalLabel, isModuleLabel);
                        if (0 != elementId)
                        {
                            DataType = 2;
                            Context = elementId;
                        }
                        else
                            return false;
                    }
                    else if ('@' == filter[sepClassPos])
                    {
                        DataType = 0x0400;
                        SubTypes[0x0400] = (isFb || isFun) ? 0 : -1;

                        Filter = filter;
                        Context = Tuple.Create(StBodyID, filter);
                        m_autoCompleteFilterPos = pos;
                    }
                }
                else
                {
                    // The extra bit is added for every POU kind except functions; the AllData
                    // branch below does the same.
                    DataType = 0x201300;
                    if (!isFun)
                        DataType |= 0x010000;

                    Filter = filter;
                    Context = null;
                    m_autoCompleteFilterPos = pos;
                }
            }
            else if (AllData)
            {
                DataType = 0x201300;
                if (!isFun)
                    DataType |= 0x010000;
                Filter = "";
                Context = null;
            }
            else
                return false;

            // The data is created once per control, on the first successful query, with the 0x0200
            // SubTypes entry set to 0 for function and FB POUs and to -1 otherwise.
            if (false == m_bAutoCompleteDataCreated)
            {
                SubTypes[0x0200] = (isFb || isFun) ? 0 : -1;    // POU
                m_autoCompleteIF.CreateData(0x211301,
                                            SubTypes,
                                            StBodyID);
                m_bAutoCompleteDataCreated = true;
            }

            return true;
        }

        /// <summary>
        /// Places the list one row below the caret in screen coordinates. Example: caret (40, 100)
        /// with row height 16 gives rowHeight 18 and client point (40, 118), which is then
        /// converted. Returns false when the focused view has no handle or the conversion fails.
        /// </summary>
        public bool QueryPosition(ref Point Position, ref int RowHeight)
        {
            int CaretX = 0;
            int CaretY = 0;
            IntPtr EditorWnd = textEditCtrl.GetCtrlHandle(textEditCtrl.FocusedViewColumn);
            if (IntPtr.Zero == EditorWnd)
                return false;

            textEditCtrl.GetCaretPos(ref CaretX, ref CaretY);

            int rowHeight = textEditCtrl.GetRowHeight() + 2;  //Inflate offset

            Point EditorPoint = new Point(CaretX, CaretY + rowHeight);
            if (0 != ClientToScreen(EditorWnd, ref EditorPoint))
            {
                Position = EditorPoint;
                RowHeight = rowHeight;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Uses the same guards as QueryFilter, then decides by separator: ':' only for a suffix
        /// device the analyzer recognizes, '.' only with a non-empty prefix (".x" is rejected), '@'
        /// always, and no separator always. filterPos stays -1 when there is no token.
        /// </summary>
        public bool QueryShow()
        {
            bool isShow = false;
            if (textEditCtrl.IsIncrementalSearchActive())
                return false;

            string defaultStateKey = "DefaultState";
            string currentState = textEditCtrl.GetCurrentState();
            if (defaultStateKey != currentState)
                return false;

            if (textEditCtrl.IsReadOnly() || !textEditCtrl.IsCaretVisible())
                return false;

            bool visibleComment = m_option.IsOptionEffective(Option.Type.AutoCompleteVisibleComment);
            bool commentInSb = m_option.IsOptionEffective(Option.Type.AutoCompleteCommentAssignedDevice);

            var filterPos = -1;
            string filter = "";
            var pos = 0;

            if (GetSelectedTokenForAutoComplete(true, ref filter, ref pos, true/*IncludeCaretPos*/))
            {
                int sepClassPos = -1;
                if (visibleComment && commentInSb)
                    sepClassPos = filter.LastIndexOfAny(new char[] { '.', ':', '@' });
                else
                    sepClassPos = filter.LastIndexOfAny(new char[] { '.', ':' });

                if (-1 != sepClassPos)
                {
                    if (':' == filter[sepClassPos])
                    {
                        if (m_analyzer.IsSuffixDevice(filter))
                        {
                            isShow = true;
                            filterPos = pos;
                        }
                    }
                    else if ('.' == filter[sepClassPos])
                    {
                        if (!string.IsNullOrEmpty(filter.Substring(0, sepClassPos)))
                        {
                            isShow = true;
                            filterPos = pos;
                        }
                    }
                    else if ('@' == filter[sepClassPos])
                    {
                        isShow = true;
                        filterPos = pos;
                    }
                }
                else
                {
                    isShow = true;
                    filterPos = pos;
                }
            }

            // If the list is already open with m_autoCompleteFilterPos 12 and the caret's token
            // now starts at 20, this returns false; when the list is hidden, the new position is
            // just stored.
            if (m_autoCompleteIF.IsVisible())
                isShow = isShow && (m_autoCompleteFilterPos == filterPos);      // AutoComplete List Visible and Filter Position == Caret Position => update
            else
                m_autoCompleteFilterPos = filterPos;                                     //                                                => set
            return isShow;
        }

        public bool QueryOption()
        {
            return m_option.IsOptionEffective(Option.Type.AutoCompleteSettingEnabled);
        }

        /// <summary>
        /// Always the left view's handle, while QueryPosition uses whichever view has focus.
        /// </summary>
        public IntPtr EditorHandle
        {
            get
            {
                return textEditCtrl.GetCtrlHandle(ViewColumn.Left);
            }
        }

        /// <summary>
        /// Reports success without filling dataTable, so callers get their table back unchanged.
        /// </summary>
        public bool GetAutoCompleteList(int dataType, ref DataTable dataTable)
        {
            return true;
        }
        #endregion
    }
    #endregion

}
