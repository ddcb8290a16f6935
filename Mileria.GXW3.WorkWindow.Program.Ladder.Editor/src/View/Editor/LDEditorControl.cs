/*
 * Hosts the ladder editor: a Windows Forms user control that holds an LDEditorGridControl inside a
 * splitter and ties together the grid, its shared LDEditorGridModel and the platform adapter
 * reached through that model. The constructor registers the graphic, user-control and mode-combo
 * cell models, splitter handlers and three one-shot UI timers. After that, picking a mode in the
 * title-row combo is turned into a mode command. Monitoring start and stop keep three things in
 * step: the adapter's program mode, the grid state set by SetState and the Monitoring value. Each
 * of these decisions reads the combo index of m_currentmodestring, the text of the mode last
 * committed. FinalizeGridControl removes the grid handlers and disposes embedded editors when a
 * grid is torn down.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Specialized;
using Microsoft.VisualC.MFC;
using Syncfusion;
using Syncfusion.Windows.Forms.Grid;
using System.Threading;
using System.ComponentModel.Design;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using System.Windows.Interop;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// LDエディタのメインのUIです。
    /// </summary>
    public partial class LDEditorControl : System.Windows.Forms.UserControl, ICommandTarget
    {
        #region 定数

        private readonly int ScanTimeCorrectionValueBlockEnd = 1;
        private readonly int ScanTimeCorrectionValueZoomEnd = 1;

        private readonly int m_IntervalTime = 300;

        /// <summary>
        /// Keys into the grid's cell model tables; the constructor registers a model under each,
        /// and FinalizeGridControl looks up the combo model by Celltype_ModeSelection again, so the
        /// strings must stay in step.
        /// </summary>
        private readonly string CELLTYPE_GRAPHICS = "Cell";
        private readonly string CELLTYPE_USERCONTROL = "FB";    // ボタンセルのタイプ名
        private readonly string Celltype_ModeSelection = "Combo";

        /// <summary>
        /// In both pointer and step-number pairs the GRID-prefixed column constant is one less than
        /// its counterpart (3 and 2, 5 and 4).
        /// </summary>
        protected readonly int COL_POINTER_STATEMENT_CELL = 3;
        protected readonly int COL_GRID_POINTER_STATEMENT_CELL = 2;

        /// <summary>
        /// ブックマークセルの列番号
        /// </summary>
        protected readonly int COL_BOOKMARKCELL = 1;

        /// <summary>
        /// 非表示セルの列番号
        /// </summary>
        protected readonly int COL_HIDDEN_CELL = 2;

        /// <summary>
        /// ステップ番号セルの列番号
        /// </summary>
        protected readonly int COL_PISTATEMENTCELL = 5;

        /// <summary>
        /// ステップ番号セルの列番号
        /// </summary>
        protected readonly int COL_GRID_PISTATEMENTCELL = 4;

        /// <summary>
        /// スケールの上限の設定
        /// </summary>
        protected readonly int SCALE_MAX = 200;

        /// <summary>
        /// スケールの下限の設定
        /// </summary>
        protected readonly int SCALE_MIN = 10;

        /// <summary>
        /// Border colours are grouped by editor mode (write, read, monitor write, monitor read),
        /// then by selected or not and by top or bottom edge; monitor read also splits its top edge
        /// by highlight.
        /// </summary>
        protected readonly Color COLOR_WRITEMODE_NOTSELECTED_BORDER_BOTTOM = Color.FromArgb(101, 147, 207);
        protected readonly Color COLOR_WRITEMODE_SELECTED_BORDER_BOTTOM = Color.FromArgb(89, 148, 219);
        protected readonly Color COLOR_WRITEMODE_NOTSELECTED_BORDER_TOP = Color.FromArgb(197, 222, 255);
        protected readonly Color COLOR_WRITEMODE_SELECTED_BORDER_TOP = Color.FromArgb(161, 204, 255);

        protected readonly Color COLOR_READMODE_NOTSELECTED_BORDER_BOTTOM = Color.FromArgb(144, 145, 146);
        protected readonly Color COLOR_READMODE_SELECTED_BORDER_BOTTOM = Color.FromArgb(121, 147, 173);
        protected readonly Color COLOR_READMODE_NOTSELECTED_BORDER_TOP = Color.FromArgb(200, 201, 202);
        protected readonly Color COLOR_READMODE_SELECTED_BORDER_TOP = Color.FromArgb(163, 189, 215);

        protected readonly Color COLOR_MONITORWRITEMODE_NOTSELECTED_BORDER_BOTTOM = Color.FromArgb(122, 121, 153);
        protected readonly Color COLOR_MONITORWRITEMODE_SELECTED_BORDER_BOTTOM = Color.FromArgb(104, 129, 179);
        protected readonly Color COLOR_MONITORWRITEMODE_NOTSELECTED_BORDER_TOP = Color.FromArgb(89, 135, 214);
        protected readonly Color COLOR_MONITORWRITEMODE_SELECTED_BORDER_TOP = Color.FromArgb(80, 139, 224);

        protected readonly Color COLOR_MONITORREADMODE_NOTSELECTED_BORDER_BOTTOM = Color.FromArgb(44, 44, 44);
        protected readonly Color COLOR_MONITORREADMODE_SELECTED_BORDER_BOTTOM = Color.FromArgb(46, 71, 97);
        protected readonly Color COLOR_MONITORREADMODE_HIGHLIGHT_NOTSELECTED_BORDER_TOP = Color.FromArgb(255, 254, 235);
        protected readonly Color COLOR_MONITORREADMODE_HIGHLIGHT_SELECTED_BORDER_TOP = Color.FromArgb(204, 228, 240);
        protected readonly Color COLOR_MONITORREADMODE_NOTHIGHLIGHT_NOTSELECTED_BORDER_TOP = Color.FromArgb(89, 89, 89);
        protected readonly Color COLOR_MONITORREADMODE_NOTHIGHLIGHT_SELECTED_BORDER_TOP = Color.FromArgb(80, 105, 131);

        private readonly int ROW_MIN_HEIGHT = 17;

        /// <summary>
        /// The constructor places the current cell one column to the right of this, at row 1,
        /// column 5.
        /// </summary>
        private readonly int COL_STEPNO_CELL = 4;

        #endregion 定数

        #region フィールド

        /// <summary>
        /// Set once per instance, so every editor control gets its own identifier.
        /// </summary>
        private Guid m_editorControlId = Guid.NewGuid();

        private bool m_bIsConverterRunning = false;

        /// <summary>
        /// 全体監視中のグローバルラベル教善操作か示すフラグ
        /// </summary>
        private bool m_bIsAddGlobalLabelOperation = false;

        /// <summary>
        /// 検索情報格納用
        /// </summary>
        private LDEditorSearchInfo m_SearchInfo = new LDEditorSearchInfo();

        private bool m_active = false;

        /// <summary>
        /// スクロールロックのフラグ
        /// </summary>
        private bool m_bSyncLeftRight = false;

        /// <summary>
        ///  左右画面分割を解除するときのフラグ
        /// </summary>
        private bool m_bIsCancelSplitLeftRight = false;

        private bool m_isUnitFB = false;

        private Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.McMcrInfoForTitle _currentMcMcr = new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.McMcrInfoForTitle();

        /// <summary>
        /// 処理毎のCommandTargetを管理するクラス
        /// </summary>
        private ICommandSource m_cmdSrc;

        /// <summary>
        /// 編集モードのコンボのメニュー
        /// </summary>
        private StringCollection m_modeSelectionComboStringCollection;

        /// <summary>
        /// Text of the mode that is currently committed; its index in
        /// m_modeSelectionComboStringCollection drives every mode decision below, and a text not in
        /// the collection gives index -1.
        /// </summary>
        protected string m_currentmodestring;

        private readonly string MessageFromIndexer = "Message";

        private readonly string EVENT_VALUE_DELETE = "Delete";

        private readonly string EVENT_VALUE_Paste = "EntityPaste";

        private readonly string EVENT_KEY_TYPE = "Type";
        private readonly string EVENT_KEY_RENAME = "RenameElement";
        private readonly string EVENT_KEY_OLDNAME = "oldName";
        private readonly string EVENT_KEY_BEFORE_INSERTROW = "BeforeInsertRow";
        private readonly string EVENT_KEY_AFTER_INSERTROW = "AfterInsertRow";
        private readonly string EVENT_KEY_ROWID = "RowID";
        private readonly string EVENT_VALUE_CREATE = "Create";
        private readonly string EVENT_VALUE_UPDATE = "Update";
        private readonly string EVENT_KEY_MOVE_ELEMENT = "Move_Element";

        /// <summary>
        /// Combo indices: write is 0, read is 1 and both monitor modes start at 2; only write and
        /// the abort marker are readonly, so the others can be reassigned.
        /// </summary>
        private readonly int Write_Mode_Index = 0;
        /// <summary>
        /// Value CurrentCellShowingDropDown stores into m_abortmodeIndex; it matches what IndexOf
        /// returns for a text that is not in the collection.
        /// </summary>
        private readonly int Abort_Change_Mode = -1;
        private int Read_Mode_Index = 1;
        private int Monitor_Write_Mode_Index = 2;
        private int Monitor_Read_Mode_Index = 2;

        private const int DESABLE_MODE_INDEX = 2147483647;

        protected readonly int COL_TITLECELL;
        protected readonly int ROW_TITLECELL = 0;

        protected LDEditorGridControl m_editorGridControl;

        protected LDEditorSplitterControl m_splitterControl;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Created in the constructor and handed to each cell model factory; the monitoring methods
        /// reach the platform through its PlatformAdapter and LdBodyId.
        /// </summary>
        private LDEditorGridModel m_editorGridmodel;

        /// <summary>
        /// Starts as the Empty list rather than null.
        /// </summary>
        private Syncfusion.Windows.Forms.Grid.GridRangeInfoList m_lastSelectedRangeInfoList = Syncfusion.Windows.Forms.Grid.GridRangeInfoList.Empty;

        /// <summary>
        /// Combo index that ComboBoxTextChenged refuses by putting the committed text back. It
        /// starts at -1, returns to -1 whenever the title combo's drop-down opens, and becomes
        /// Monitor_Write_Mode_Index when a monitor-write switch did not commit. Until the drop-down
        /// opens again, choosing that mode is turned back right away.
        /// </summary>
        protected int m_abortmodeIndex = -1;

        private ulong m_programSlotId;

        private ulong m_ldbodyslotId;

        private ulong m_pouslotId;

        private ulong m_localLabelId;

        private ulong m_globalDeviceCommentId;

        /// <summary>
        /// These four maps start empty in the constructor.
        /// </summary>
        private Dictionary<ulong, ulong> m_GlobalLabelSlotIdDictionary;

        private Dictionary<ulong, ulong> m_funSlotIdDictionary;

        private Dictionary<ulong, ulong> m_fbSlotIdDictionary;

        private Dictionary<ulong, ulong> m_localDeviceCommentSlotIdDictionary;

        private ulong m_globalLabelAddedSlotId;

        private ulong m_globalLabelDeletedSlotId;

        private ulong m_funAddedSlotId;

        private ulong m_funDeletedSlotId;

        private ulong m_DeviceCommentAddedSlotId;

        private ulong m_DeviceCommentDeletedSlotId;

        private ulong m_colorfontSlotId;

        private ulong m_ZoomSlotId;

        private ulong m_ladderCommentslotId;

        private ulong m_stLineModificationslotId;

        private ulong m_deviceCommentOptionslotId;

        private ulong m_CommentRegOptionslotId;

        private ulong m_MultiCommentSettingId;

        private ulong m_MonitorStatusSlotId;

        private ulong m_UserFunctionsMainframeSlotId;

        private ulong m_ChgActiveWindowSlotId;

        private ulong m_ConvertDataSlotId;

        private ulong m_LabelRegOptionslotId;

        private bool m_isColWidthSetting = false;

        private bool m_rebuildWithHidden;

        Monitoring _monitoring;

        private string _fbInstanceName = string.Empty;

        internal bool m_RebuildViewInvoke = false;
        public int[] m_ChangedColHeaderWidth;
        public int[] m_BeforeColHeaderWidth;
        public bool m_bShowEllipsis = false;
        public bool m_bAdjustColFlg = false;

        /// <summary>
        /// The constructor makes each timer one-shot (AutoReset false) and starts it disabled. It
        /// also sets SynchronizingObject to this control, so Elapsed is marshalled onto the UI
        /// thread.
        /// </summary>
        public System.Timers.Timer m_DisplayStepNoTimer = new System.Timers.Timer();
        public System.Timers.Timer m_IstControlTimer = new System.Timers.Timer();
        public System.Timers.Timer m_FBPropertyWindowTimer = new System.Timers.Timer();

        #endregion

        #region プロパティ

        /// <summary>
        /// Starts with an empty delegate, so raising Changed needs no null check.
        /// </summary>
        public event System.EventHandler Changed = delegate { };

        /// <summary>
        /// 左右画面を同じスクロール量でスクロールするか取得、設定します。
        /// </summary>
        public bool IsLeftRightSynchronized
        {
            get { return m_bSyncLeftRight; }
            set { m_bSyncLeftRight = value; }
        }

        /// <summary>
        /// このLDエディタがアクティブ化を取得、設定します。
        /// </summary>
        public bool IsActiveWindow
        {
            get { return this.m_active; }
            set { this.m_active = value; }
        }

        private int UpdateMonitorGridControlsNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Starts at -1, which no grid row index equals.
        /// </summary>
        private int m_WachAutoRegist_LastRowIndex = -1;

        /// <summary>
        /// Starts at (int.MinValue, int.MinValue), so any real mouse position compares unequal to
        /// it.
        /// </summary>
        private System.Drawing.Point lastMousePos = new System.Drawing.Point(int.MinValue, int.MinValue);

        #endregion プロパティ

        #region インスタンス変数

        int m_iSelectedBlocks = 0;
        int m_iSelectedLines = 0;

        #endregion インスタンス変数

        #region パブリック関数

        /// <summary>
        /// 変換動作中かを確認する
        /// </summary>
        public bool IsConverterRunning()
        {
            return this.m_bIsConverterRunning;
        }

        #endregion パブリック関数

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// <see cref="LDEditorControl"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        public LDEditorControl()
        {
            // Must run first: every later step uses m_editorGridControl and m_splitterControl,
            // which have to exist by then.
            InitializeComponent();

            // Only OutOfMemoryException is caught; any other exception thrown here propagates out
            // of the constructor.
            try
            {
                // 未処理の例外をハンドルするイベントハンドラを登録
                System.Windows.Forms.Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(ThreadExceptionHandler);

                // The model is created before the cell models because each cell model factory
                // takes it as an argument.
                m_editorGridmodel = _CreateInstance_LDEditorGridModel();
                // With None the user cannot drag row heights; row heights come from the grid's own
                // height queries.
                m_editorGridControl.ResizeRowsBehavior =
                    Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.None;

                m_splitterControl.PaneCreated += new Syncfusion.Windows.Forms.SplitterPaneEventHandler(this.SplitterPaneCreated);
                m_splitterControl.PaneClosing += new Syncfusion.Windows.Forms.SplitterPaneEventHandler(SplitterPaneClosing);
                m_splitterControl.HSplitPosChanged += new EventHandler(m_splitterControl_HSplitPosChanged);
                // The graphic cell model goes into Model.CellModels, while the other two are
                // registered through the control's CellModels.
                m_editorGridControl.Model.CellModels[CELLTYPE_GRAPHICS] = this._CreateInstance_LDEditorGridStaticCellRenderer(m_editorGridControl.Model, m_editorGridmodel);
                m_editorGridControl.CellModels[CELLTYPE_USERCONTROL] = this._CreateInstance_LDEditorGridGenericControlCellModel(m_editorGridControl.Model, m_editorGridmodel);
                m_editorGridControl.CellModels[Celltype_ModeSelection] = this._CreateInstance_LDModeChangeComboCellModel(m_editorGridControl.Model, m_editorGridmodel);

                // Created empty, so until strings are added every IndexOf lookup returns -1.
                m_modeSelectionComboStringCollection = new StringCollection();

                m_splitterControl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnSpilitterDoubleClick);

                m_GlobalLabelSlotIdDictionary = new Dictionary<ulong, ulong>();
                m_localDeviceCommentSlotIdDictionary = new Dictionary<ulong, ulong>();

                m_funSlotIdDictionary = new Dictionary<ulong, ulong>();
                m_fbSlotIdDictionary = new Dictionary<ulong, ulong>();

                // Row 1 is the first row below title row 0; SetFocus also gives the grid keyboard
                // focus.
                this.m_editorGridControl.CurrentCell.MoveTo(1, this.COL_STEPNO_CELL + 1,
        								GridSetCurrentCellOptions.SetFocus
        								);

                this.ExceptInstAfterList = new List<string>() { "FOR", "NEXT" };

                this.ExceptInstBeforeList = new List<string>() { "STOP", "CJ", "SCJ", "GOEND", "JMP", "BREAK", "BREAKP", "FEND", "END", "CALL", "CALLP", "FCALL", "FCALLP", "ECALL", "ECALLP", "EFCALL", "EFCALLP", "XCALL", "RET", "IRET" };

                // Makes the grid the splitter's active control, so it is the pane that receives
                // input.
                m_splitterControl.ActiveControl = m_editorGridControl;

                // StepNo表示用タイマーを設定する

                m_DisplayStepNoTimer.AutoReset = false;
                m_DisplayStepNoTimer.Enabled = false;
                // Both the step-number and IstControl timers fire once, 500 ms after being
                // enabled.
                m_DisplayStepNoTimer.Interval = 500;
                m_DisplayStepNoTimer.SynchronizingObject = this;
                m_DisplayStepNoTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnDisplayStepNoTimerElapsed);

                // DisplayQueryControlTimerを設定する
                m_IstControlTimer.AutoReset = false;
                m_IstControlTimer.Enabled = false;
                m_IstControlTimer.Interval = 500;
                m_IstControlTimer.SynchronizingObject = this;
                m_IstControlTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnIstControlTimerElapsed);

                // FBのPropertyWindow表示用タイマーを設定する
                m_FBPropertyWindowTimer.AutoReset = false;
                m_FBPropertyWindowTimer.Enabled = false;
                // The FB property window timer uses a shorter 300 ms delay.
                m_FBPropertyWindowTimer.Interval = 300;
                m_FBPropertyWindowTimer.SynchronizingObject = this;
                m_FBPropertyWindowTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnFBPropertyWindowTimerElapsed);
            }
            catch (System.OutOfMemoryException ex)
            {
                // Construction continues after the message. Fields not yet set keep their
                // defaults: for example, if the failure comes before the combo collection is
                // created, ChangeStartMonitor and FinalizeMonitor later find it null and throw
                // OUT_OF_MEMORY_ERROR.
                LDEditorErrorMessage.ShowErrorMessage(ex);
            }
        }

        #endregion コンストラクタ・デストラクタ

        #region イベントハンドラ

        /// <summary>
        /// Handles ActiveTextChanged of the mode combo cell model; FinalizeGridControl detaches it.
        /// It maps the new text and the committed text to combo indices and stops if they match. It
        /// restores the committed text if the new index is the abort index, and otherwise runs the
        /// command for the chosen mode.
        /// </summary>
        private void ComboBoxTextChenged(object sender, GridCellEventArgs e)
        {

            string eventString = ((LDModeChangeComboCellModel)sender).GetActiveText(e.RowIndex, e.ColIndex);


            int writeModeIndex = m_modeSelectionComboStringCollection.IndexOf(eventString);

            int committedWriteModeIndex = m_modeSelectionComboStringCollection.IndexOf(m_currentmodestring);

            if (committedWriteModeIndex == writeModeIndex)
            {
                return;
            }

            // With m_abortmodeIndex at -1, a text that is not in the collection is also turned
            // back here, unless the committed text is missing too, which the check above already
            // returned for.
            if (writeModeIndex == m_abortmodeIndex)
            {
                ((LDModeChangeComboCellModel)sender).SetActiveText(e.RowIndex, e.ColIndex, m_currentmodestring);
                return;
            }

            // Leaving any mode other than monitor read for read discards the circuit being edited
            // before the command runs.
            if (writeModeIndex == Read_Mode_Index)
            {
                if (Monitor_Read_Mode_Index != committedWriteModeIndex)
                {
                    RollbackEditingCircuit();
                }
                DoCommand(COMMAND_TYPE.CHANGE_PRGREAD_MODE_COMMAND);
                return;
            }

            if (writeModeIndex == Write_Mode_Index)
            {
                DoCommand(COMMAND_TYPE.CHANGE_PRGWRITEMODE_COMMAND);
                return;
            }
            // After the command, the committed text is read again. Example: from read (1),
            // choosing monitor write (2) runs the command; if the committed text still maps to 1,
            // the combo goes back to the read text and m_abortmodeIndex becomes 2, so picking 2
            // again is refused until the drop-down reopens.
            if (writeModeIndex == Monitor_Write_Mode_Index)
            {
                DoCommand(COMMAND_TYPE.CHANGE_MONWRITE_MODE_COMMAND);
                int commitedmodeIndex = m_modeSelectionComboStringCollection.IndexOf(m_currentmodestring);
                if (Monitor_Write_Mode_Index != commitedmodeIndex)
                {
                    ((LDModeChangeComboCellModel)sender).SetActiveText(e.RowIndex, e.ColIndex, m_currentmodestring);
                    m_abortmodeIndex = Monitor_Write_Mode_Index;
                    return;
                }
            }
            else if (writeModeIndex == Monitor_Read_Mode_Index)
            {
                if (Read_Mode_Index != committedWriteModeIndex)
                {
                    RollbackEditingCircuit();
                }
                DoCommand(COMMAND_TYPE.CHANGE_MONREAD_MODE_COMMAND);
            }
        }

        /// <summary>
        /// Only for the combo in title row 0. Each item's text is measured in the list box font and
        /// the drop-down is widened to the widest one; with items of 80 and 120 pixels the width
        /// becomes 120 and the height stays. The abort index is reset so a refused mode can be
        /// picked again.
        /// </summary>
        private void CurrentCellShowingDropDown(object sender, GridCurrentCellShowingDropDownEventArgs e)
        {
            GridComboBoxCellRenderer renderer = this.GridControl.CurrentCell.Renderer as GridComboBoxCellRenderer;
            if (renderer != null && renderer.RowIndex == 0)
            {
                int maxWidth = 0;
                for (int i = 0; i < renderer.ListBoxPart.Items.Count; i++)
                {
                    Size textSize = TextRenderer.MeasureText(renderer.ListBoxPart.Items[i].ToString(), renderer.ListBoxPart.Font);
                    if (maxWidth < textSize.Width)
                    {
                        maxWidth = textSize.Width;
                    }
                }
                e.Size = new Size(maxWidth, e.Size.Height);
                m_abortmodeIndex = Abort_Change_Mode;
            }
        }

        private void ChangeStartMonitor()
        {
            // Fetched before any mode change; when it is null, the SetPrgMode calls below are
            // skipped.
            ILdBody ldBody = m_editorGridmodel.PlatformAdapter.GetLdBodyElement(m_editorGridmodel.LdBodyId);
            m_editorGridmodel.ClearRowHeightCash();
            m_editorGridmodel.Option.MonitorOption.IsMonitoringBody = true;
            if (m_modeSelectionComboStringCollection == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            // When program mode changes are allowed, a body that is not yet in a monitor mode is
            // only switched to monitor read and StartMonitor is not called. A body already
            // monitoring goes straight to StartMonitor.
            if (GetEnableChangePrgMode())
            {
                if (ldBody != null && ldBody.Mode != LD_MODE_TYPE.MONITOR_READ_MODE && ldBody.Mode != LD_MODE_TYPE.MONITOR_WRITE_MODE)
                {
                    m_editorGridmodel.PlatformAdapter.SetPrgMode(m_editorGridmodel.LdBodyId, LD_MODE_TYPE.MONITOR_READ_MODE);
                    return;
                }
                StartMonitor();
                return;
            }
            // Otherwise the body is moved to monitor write mode if needed. The grid state then
            // follows the committed combo text: read becomes monitor read, write becomes monitor
            // write, and any other index leaves the state unchanged.
            if (ldBody != null && ldBody.Mode != LD_MODE_TYPE.MONITOR_READ_MODE && ldBody.Mode != LD_MODE_TYPE.MONITOR_WRITE_MODE)
            {
                m_editorGridmodel.PlatformAdapter.SetPrgMode(m_editorGridmodel.LdBodyId, LD_MODE_TYPE.MONITOR_WRITE_MODE);
            }
            int modeIndex = m_modeSelectionComboStringCollection.IndexOf(m_currentmodestring);
            if (Read_Mode_Index == modeIndex)
            {
                SetState(m_editorGridControl, LD_MODE_TYPE.MONITOR_READ_MODE);
                return;
            }
            if (Write_Mode_Index == modeIndex)
            {
                SetState(m_editorGridControl, LD_MODE_TYPE.MONITOR_WRITE_MODE);
            }
        }

        /// <summary>
        /// Maps the committed monitor mode back to its plain mode, setting both the grid state and
        /// the platform program mode.
        /// </summary>
        private void FinalizeMonitor()
        {
            m_editorGridmodel.ClearRowHeightCash();
            if (m_modeSelectionComboStringCollection == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            int modeIndex = m_modeSelectionComboStringCollection.IndexOf(m_currentmodestring);
            if (Monitor_Write_Mode_Index == modeIndex)
            {
                SetState(m_editorGridControl, LD_MODE_TYPE.WRITE);
                m_editorGridmodel.PlatformAdapter.SetPrgMode(m_editorGridmodel.LdBodyId, LD_MODE_TYPE.WRITE);
            }
            if (Monitor_Read_Mode_Index == modeIndex)
            {
                SetState(m_editorGridControl, LD_MODE_TYPE.READ);
                m_editorGridmodel.PlatformAdapter.SetPrgMode(m_editorGridmodel.LdBodyId, LD_MODE_TYPE.READ);
            }
        }

        /// <summary>
        /// The body flag is cleared before either path runs. StopMonitor is used when program mode
        /// changes are allowed, and FinalizeMonitor otherwise.
        /// </summary>
        private void ChangeStopMonitor()
        {
            m_editorGridmodel.Option.MonitorOption.IsMonitoringBody = false;
            if (GetEnableChangePrgMode())
            {
                StopMonitor();
                return;
            }
            FinalizeMonitor();
        }

        /// <summary>
        /// Monitoring becomes Running only after the platform call returns. FB POUs also record the
        /// instance being monitored.
        /// </summary>
        private void StartMonitor()
        {
            if (m_editorGridmodel == null || m_editorGridmodel.PlatformAdapter == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            try
            {
                m_editorGridmodel.PlatformAdapter.StartMonitor(m_editorGridmodel.LdBodyId);
                this.Monitoring = Monitoring.Running;
                if (m_editorGridmodel.PlatformAdapter.IsFbPou(m_editorGridmodel.LdBodyId))
                {
                    FbInstanceName = m_editorGridmodel.PlatformAdapter.GetMonitoringInstanceName(m_editorGridmodel.LdBodyId);
                }
            }
            catch (LDApplicationException ex)
            {
                if (LDApplicationException.ErrorCode.CANT_START_MONITOR == ex.Code)
                {
                    m_editorGridmodel.PlatformAdapter.ShowNaviErrorMessage();
                }
                m_editorGridmodel.PlatformAdapter.StopMonitor(m_editorGridmodel.LdBodyId);
                this.Monitoring = Monitoring.Stop;
            }
        }

        /// <summary>
        /// The grid model stops before the platform adapter. The condition-device test is then
        /// reset and Refresh repaints with the stopped state.
        /// </summary>
        private void StopMonitor()
        {
            m_editorGridmodel.ClearRowHeightCash();
            if (m_editorGridmodel == null || m_editorGridmodel.PlatformAdapter == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            m_editorGridmodel.StopMonitor();
            m_editorGridmodel.PlatformAdapter.StopMonitor(m_editorGridmodel.LdBodyId);
            this.Monitoring = Monitoring.Stop;
            m_editorGridmodel.PlatformAdapter.InitializeCondDeviceTest();
            this.Refresh();
        }

        /// <summary>
        /// Registered on Application.ThreadException by the constructor. An LDSystemException is
        /// shown as is; LDApplicationException and LDNotImplementedException are both reported as
        /// PROGRAMMING_ERROR; any other exception type shows nothing.
        /// </summary>
        public static void ThreadExceptionHandler(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            try
            {
                if (e.Exception is LDSystemException)
                {
                    LDEditorErrorMessage.ShowErrorMessage(e.Exception as LDSystemException);
                }
                else if (e.Exception is LDApplicationException)
                {
                    LDEditorErrorMessage.ShowErrorMessage(new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR));
                }
                else if (e.Exception is LDNotImplementedException)
                {
                    LDEditorErrorMessage.ShowErrorMessage(new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR));
                }
            }
            catch (System.OutOfMemoryException ex)
            {
                LDEditorErrorMessage.ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// Each handler is removed with a new delegate of the same target and method; delegate
        /// equality makes that detach the original subscription.
        /// </summary>
        protected virtual void FinalizeGridControl(LDEditorGridControl gridControl)
        {
            gridControl.FinalizeEdiotor();
            gridControl.CellModels[Celltype_ModeSelection].ActiveTextChanged -= new Syncfusion.Windows.Forms.Grid.GridCellEventHandler(this.ComboBoxTextChenged);
            gridControl.ColWidthsChanging -= new GridRowColSizeChangingEventHandler(this.OnColWidthsChanging);
            gridControl.ColWidthsChanged -= new GridRowColSizeChangedEventHandler(this.OnColWidhtsChanged);
            gridControl.WindowScrolled -= new Syncfusion.Windows.Forms.ScrollWindowEventHandler(this.OnScrolled);
            gridControl.SelectionChanging -= new GridSelectionChangingEventHandler(this.OnSelectionChanging);
            gridControl.SelectionChanged -= new GridSelectionChangedEventHandler(this.OnSelectionChanged);
            gridControl.CurrentCellMoved -= new GridCurrentCellMovedEventHandler(this.CurrentCellMoved);
            gridControl.QueryColWidth -= new GridRowColSizeEventHandler(this.OnQueryColWidth);
            gridControl.QueryRowHeight -= new GridRowColSizeEventHandler(this.OnQueryRowHeight);
            gridControl.QueryCoveredRange -= new GridQueryCoveredRangeEventHandler(this.OnQueryCoveredRange);
            gridControl.QueryCellInfo -= new GridQueryCellInfoEventHandler(this.OnQueryCellInfo);
            gridControl.QueryRowCount -= new GridRowColCountEventHandler(this.OnQueryRowCount);
            gridControl.QueryColCount -= new GridRowColCountEventHandler(this.OnQueryColCount);

            gridControl.ActivateToolTip -= new GridActivateToolTipEventHandler(this.OnActivateToolTip);

            // ソフトウェア接点、定数のセルにあるIstControlを削除する
            for (int i = gridControl.Controls.Count - 1; 0 <= i; i--)
            {
                Control con = gridControl.Controls[i];
                if (con is LDIstEditorControl)
                {
                    (con as LDIstEditorControl).FinalizeEditor();
                    con.Dispose();
                }
            }
        }

        // ScrollBarを触ったときに呼び出される
        protected virtual void OnScrolled(object sender, Syncfusion.Windows.Forms.ScrollWindowEventArgs e)
        {

            // Stamps the local time of the scroll on this control and copies it to the grid that
            // scrolled.
            this.ScrollTime = DateTime.Now;

            if (sender is LDEditorGridControl)
            {
                ((LDEditorGridControl)sender).ScrollTime = this.ScrollTime;
            }
        }

        #endregion

    }
}
