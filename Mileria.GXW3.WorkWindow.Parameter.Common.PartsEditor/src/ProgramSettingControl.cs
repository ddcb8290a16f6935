/*
 * Runs the program-setting editor: a C1FlexGrid with one row per program slot, plus Up, Down and
 * sort-by-core buttons, that shows and edits data held by a ProgramSettingController and its
 * ItemInfo. The control must already have a parent before InitializeControl runs. That call
 * creates the controller, builds the rows and cell styles, fills them, and subscribes through
 * EventTransfer to device-range, refresh-capacity, interrupt-priority and CPU advanced-setting
 * notifications. Every user edit (typing, paste, cut or Delete, dialog cells, row moves) is
 * written to ItemInfo, wrapped in EdittingData/OperationData and raised as RegistOperationData so
 * the host can replay it through RestoreEditOperation. UpdateForm repaints all data rows from
 * ItemInfo, and a nesting counter keeps the grid's BeginUpdate and EndUpdate calls paired.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// Editor control that the parameter host drives through IPartsEditorControl: it validates,
    /// registers, restores defaults, replays undo data and handles clipboard commands. The host's
    /// own undo and tree state are kept in step through events raised on EventTransfer.
    /// </summary>
    public class ProgramSettingControl : UserControl, IPartsEditorControl {
        #region Field
        /// <summary>
        /// Key passed with category 1 to GetSupportInfo. A result of 1 selects column pattern 1,
        /// where columns 7 and 8 are hidden. It also turns on the fixed-cycle interrupt handling in
        /// InitializeControl and ValidateEdit and the refresh in VisibleChanged.
        /// </summary>
        private const ulong m_SupportInfoProgramColType = 11000;

        /// <summary>
        /// Element ID that addresses every SetNotify subscription and every FireEvent call this
        /// control makes.
        /// </summary>
        private ulong m_llElementID;
        private string m_szChildElementName;
        private ushort m_wGroupID;
        private ushort m_wCategoryID;
        private ProgramSettingController m_ItemController;
        /// <summary>
        /// Button captions, read from the string table in InitializeResource and applied to the
        /// buttons by BuildForm.
        /// </summary>
        private string m_stringArray_ButtonGroup;
        private string m_stringArray_ButtonUp;
        private string m_stringArray_ButtonDown;
        private string m_stringArray_ButtonSortByExecutionCore;
        /// <summary>
        /// Header texts indexed by grid column for columns 0 and 2–9. Slot 10 holds the top header
        /// merged over columns 3 and 4. Slot 1 is never filled, so the safety column 1 gets no
        /// header text.
        /// </summary>
        private string[] m_stringArray_Grid;
        /// <summary>
        /// Ten device-range node IDs. InitializeControl subscribes to each one so that range
        /// changes reach the controller.
        /// </summary>
        private uint[] m_DeviceRangeNodeID;

        protected EventTransfer m_EventTransferInstance;
        /// <summary>
        /// Sibling SimpleParameterControl found under the same parent. It is looked up only when
        /// the support value is 1 and is null otherwise.
        /// </summary>
        protected IBaseEditorControl m_BaseEditorCtrl = null;

        /// <summary>
        /// True while InitializeControl runs. AfterSelChange checks it so that selections made
        /// while the grid is being built raise no guidance events.
        /// </summary>
        protected bool m_bInitialUpdate;
        /// <summary>
        /// Nesting depth of FlexGrid_BeginUpdate calls. Painting resumes only when it drops back
        /// from 1 to 0.
        /// </summary>
        protected int m_iSuspendCount;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer11;
        private System.Windows.Forms.GroupBox GroupBox;
        private System.Windows.Forms.Button Down;
        private System.Windows.Forms.Button Up;
        private System.Windows.Forms.Button SortByExecutionCore;
        /// <summary>
        /// Protected so that derived editors can reach the grid directly.
        /// </summary>
        protected C1FlexGridEx FlexGrid;
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// The constructor loads strings before InitializeComponent and sets
        /// ProgramColType.Pattern. That value is static, so it is shared by every instance, and
        /// BuildForm reads it later. No controller exists until InitializeControl is called.
        /// </summary>
        public ProgramSettingControl(EventTransfer EventTransferInstance) {
            m_EventTransferInstance = EventTransferInstance;
            m_llElementID = 0;
            m_szChildElementName = string.Empty;
            m_wGroupID = 0;
            m_wCategoryID = 0;
            m_ItemController = null;
            m_stringArray_Grid = new string[11];
            // Order matches the order of the InitializeControl subscriptions and has no other
            // meaning here.
            m_DeviceRangeNodeID = new uint[] { NID.DevRangeX, NID.DevRangeY, NID.DevRangeM, NID.DevRangeL, NID.DevRangeF, NID.DevRangeB, NID.DevRangeSB, NID.DevRangeD, NID.DevRangeW, NID.DevRangeSW };
            IHWInfoProvider hwinfo;
            (new ServiceProvider()).ProvideService<IHWInfoProvider>(out hwinfo);
            // The returned support value is stored as the column pattern. BuildForm hides columns
            // 7 and 8 when it is 1.
            ProgramColType.Pattern = hwinfo.GetSupportInfo(1, m_SupportInfoProgramColType);

            // Captions must be loaded before BuildForm copies them onto the controls.
            InitializeResource();

            InitializeComponent();
            // Applies the shared edit options to the grid after InitializeComponent has set its
            // own EditOptions.
            C1FlexGridEx.UpdateEditOptions(FlexGrid);
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Print
        /// </summary>
        /// <param name="stDispPatternInfo"></param>
        /// <param name="ParentControl"></param>
        /// <returns></returns>
        public virtual PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl) {
            // This editor has no linked print page, so it clears the flag and returns null.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// Print
        /// </summary>
        /// <param name="stDispPatternInfo"></param>
        /// <param name="ParentControl"></param>
        /// <returns></returns>
        public virtual PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl) {
            // Same as the linked case: there is no sub-editor print page, so the flag is cleared
            // and null is returned.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// Virtual factory called once per InitializeControl, so a derived class can return its own
        /// controller subclass.
        /// </summary>
        protected virtual ProgramSettingController CreateItemContoller() {
            return new ProgramSettingController(m_EventTransferInstance);
        }

        protected ProgramSettingController ItemController {
            get { return m_ItemController; }
        }

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="llElementID"></param>
        /// <param name="szChildElementName"></param>
        /// <param name="wGroupID"></param>
        /// <param name="wCategoryID"></param>
        /// <returns></returns>
        public bool InitializeControl(
            ulong llElementID,
            string szChildElementName,
            ushort wGroupID,
            ushort wCategoryID
        ) {
            // Suspends painting for the whole setup. The finally block below always clears
            // m_bInitialUpdate and ends the update, even when initialization returns false.
            FlexGrid_BeginUpdate();
            m_bInitialUpdate = true;
            try {
                m_llElementID = llElementID;
                m_szChildElementName = szChildElementName;
                m_wGroupID = wGroupID;
                m_wCategoryID = wCategoryID;
                // A new controller replaces any earlier one on each call, together with its
                // ItemInfo.
                m_ItemController = CreateItemContoller();

                IHWInfoProvider hwinfo;
                (new ServiceProvider()).ProvideService<IHWInfoProvider>(out hwinfo);
                int Is3025 = hwinfo.GetSupportInfo(1, m_SupportInfoProgramColType);
                // Only for support value 1: fills the shared ProgramFixedCycleInterrupt relation
                // list from the sibling parameter editor. This reads this.Parent.Controls, so the
                // control must already be added to a parent.
                if (1 == Is3025) {
                    m_BaseEditorCtrl = null;
                    // If several SimpleParameterControl siblings exist, the last one found is
                    // kept.
                    foreach (System.Windows.Forms.Control ctrl in this.Parent.Controls) {
                        if (ctrl.GetType() == typeof(SimpleParameterControl)) {
                            m_BaseEditorCtrl = ctrl as IBaseEditorControl;
                        }
                    }
                    if (null != m_BaseEditorCtrl) {
                        List<ParameterItemInfo> parameterItemInfoList_ref = new List<ParameterItemInfo>();
                        if (true == m_BaseEditorCtrl.GetParameterInfo(out parameterItemInfoList_ref)) {
                            // The relation list is static and shared. It is emptied before
                            // refilling, so only the items from this call remain.
                            ProgramFixedCycleInterrupt.m_RelationList.Clear();
                            foreach (ParameterItemInfo paramItem in parameterItemInfoList_ref) {
                                // Keeps only parameter items whose NodeID appears among the values
                                // of the FixedCycleInterrupt map.
                                if (true == ProgramFixedCycleInterrupt.FixedCycleInterrupt.ContainsValue(paramItem.NodeID)) {
                                    ProgramFixedCycleInterrupt.m_RelationList.Add(paramItem.NodeID, paramItem);
                                }
                            }
                        }
                    }
                }

                // On failure the method returns false before the grid is built or any notification
                // is subscribed. The finally block still restores the update state.
                if (!(m_ItemController.Initialize(llElementID, szChildElementName))) {
                    return false;
                }

                if (!(m_ItemController.BuildItemInfoArray())) {
                    return false;
                }

                // BuildForm creates the rows and base styles. UpdateForm then fills values from
                // ItemInfo, so it must come second, because it only walks rows that already exist.
                BuildForm();
                UpdateForm();

                // Columns 0, 2 and 5–9 are sized to their content. Columns 3 and 4 keep the widths
                // set in BuildForm, and column 1 is set next.
                FlexGrid.AutoSizeCol(0);
                FlexGrid.AutoSizeCol(2);
                FlexGrid.AutoSizeCol(5);
                FlexGrid.AutoSizeCol(6);
                FlexGrid.AutoSizeCol(7);
                FlexGrid.AutoSizeCol(8);
                FlexGrid.AutoSizeCol(9);
                FlexGrid.AutoSizeRows();
                // Runs after the autosizing so the fixed 15-pixel safety column is not resized.
                SetUpSafetyCol();

                // One subscription per device-range node. Each lambda captures its own nodeID, so
                // the handler knows which range changed.
                foreach (uint nodeID in m_DeviceRangeNodeID) {
                    SetNotifyUpDateDevRange(nodeID);
                }
                m_EventTransferInstance.SetNotify(m_llElementID, NID.PCDev_RefMemInfo_RDCapa, UpdateRefMemInfoRDCapa);
                m_EventTransferInstance.SetNotify(m_llElementID, NID.PCSys_PInterruptPriority_Setting, UpdatePriority);
                // The three multi-core settings share one handler, which rebuilds the
                // execution-core combo lists.
                SetNotifyCpuAdvancedSetting(NID.CpuAdvancedSetting_MultiCore_Ext1);
                SetNotifyCpuAdvancedSetting(NID.CpuAdvancedSetting_MultiCore_Ext2);
                SetNotifyCpuAdvancedSetting(NID.CpuAdvancedSetting_MultiCore_Ext3);
            }
            finally {
                m_bInitialUpdate = false;
                FlexGrid_EndUpdate();
            }

            return true;
        }

        /// <summary>
        /// Initialize Resource
        /// </summary>
        private void InitializeResource() {
            // Button captions come from the string table. The grid header texts follow.
            m_stringArray_ButtonGroup = StringResource.Instance.GetString(GXW3StringID.SID_ProgramSetting_0000);	// Change Execution Order
	        m_stringArray_ButtonUp = StringResource.Instance.GetString(GXW3StringID.SID_ProgramSetting_0001);// Up
            m_stringArray_ButtonDown = StringResource.Instance.GetString(GXW3StringID.SID_ProgramSetting_0002);	// Down
            m_stringArray_ButtonSortByExecutionCore = StringResource.Instance.GetString(GXW3StringID.SID_ProgramSetting_0033); //SortByExecutionCore

            // Array slots follow grid columns. Slots 3 and 4 are the row-1 sub-headers under the
            // slot-10 text.
            m_stringArray_Grid[0] = StringResource.Instance.GetString(GXW3StringID.SID_ProgramSetting_0003);		//Execution Order	
            m_stringArray_Grid[2] = StringResource.Instance.GetString(GXW3StringID.SID_ProgramSetting_0004);	//Program Name
            m_stringArray_Grid[3] = StringResource.Instance.GetString(GXW3StringID.SID_ProgramSetting_0005);//Type
            m_stringArray_Grid[4] = StringResource.Instance.GetString(GXW3StringID.SID_ProgramSetting_0006);//Device Label Names
            m_stringArray_Grid[5] = StringResource.Instance.GetString(GXW3StringID.SID_ProgramSetting_0028);//Priority/Sync pattern A
            m_stringArray_Grid[6] = StringResource.Instance.GetString(GXW3StringID.SID_ProgramSetting_0027);//Scan/Execution Core
            m_stringArray_Grid[7] = StringResource.Instance.GetString(GXW3StringID.SID_ProgramSetting_0007);//Data Communication
            m_stringArray_Grid[8] = StringResource.Instance.GetString(GXW3StringID.SID_ProgramSetting_0008);//Annotations
            m_stringArray_Grid[10] = StringResource.Instance.GetString(GXW3StringID.SID_ProgramSetting_0009);//Common Parameter
            m_stringArray_Grid[9] = StringResource.Instance.GetString(GXW3StringID.SID_ProgramSetting_0025);//Execution Type
        }

        /// <summary>
        /// Restore Defalut Value
        /// </summary>
        /// <param name="operation"></param>
        /// <returns></returns>
        public bool RestoreDefaultValue(ref OperationData operation) {
            // The controller resets the values and records the change in operation. EditorControl
            // is set so that undo returns to this control. Errors are cleared before the repaint
            // so no stale error colours remain.
            m_ItemController.RestoreDefaultValue(ref operation);
            operation.EditorControl = this;
            m_ItemController.ItemInfo.SetError(false, null);
            UpdateForm();

            return true;
        }

        /// <summary>
        /// Apply Edit Value
        /// </summary>
        /// <returns></returns>
        public bool ApplyEditValue() {
            // Repaints only when the controller accepted the values. A false result leaves the
            // grid as it was.
            if (!(m_ItemController.ApplyEditValue())) {
                return false;
            }
            UpdateForm();
            return true;
        }

        /// <summary>
        /// Check Edit Value
        /// bCheckOnly == false => error message is show.
        /// </summary>
        /// <param name="bCheckOnly">false:Error Message</param>
        /// <returns>check Result</returns>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker) {
            bool bResult = true;
            // With bCheckOnly, values are only checked and the error colours repainted. Otherwise
            // they are checked and registered, then OnChangedEndEdit is raised so the host reacts
            // to the finished edit.
            if (bCheckOnly) {
                bResult = m_ItemController.CheckEditValue(Checker, false, true);
                UpdateForm();
            } else {
                bResult = m_ItemController.CheckAndRegistEditValue();
                UpdateForm();
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.OnChangedEndEdit, 0);
            }
            return bResult;
        }

        /// <summary>
        /// RegistEditValue function called "IParameterControl.RegistEditValue"
        /// </summary>
        /// <returns>true:OK,false:NG</returns>
        /// <seealso cref="IParameterControl.RegistEditValue"/>
        public bool RegistEditValue(CheckerAccessor Checker) {
            // Checker is not used. Registration is delegated to the controller.
            return m_ItemController.RegistNodeEdittingValue();
        }

        /// <summary>
        /// IsDefaultValue Check
        /// </summary>
        /// <returns></returns>
        public bool IsDefaultValue(bool bSubWnd = false) {
            // bSubWnd is ignored. The result covers the whole program list.
            return m_ItemController.IsDefaultValue();
        }

        /// <summary>
        /// Is there modification
        /// </summary>
        /// <returns></returns>
        public bool IsModified() {
            return m_ItemController.IsModified();
        }

        /// <summary>
        /// Active Param
        /// </summary>
        /// <param name="args"></param>
        public void ActiveParameter(ParamEventArgs args) {
            // dwParam2 carries a register index, and a negative row means it is not shown. The +2
            // skips the two header rows: a converted row of 3 selects grid row 5. The column comes
            // from GetErrorPosition on dwParam3.
            int iSelectRow = m_ItemController.ItemInfo.ConvRegistIndexToRowIndex((int)args.dwParam2);
            if (0 <= iSelectRow) {
                FlexGrid.Select(iSelectRow + 2, m_ItemController.GetErrorPosition(args.dwParam3));
                FlexGrid.Focus();
            }
            // A JumpCheck jump also rechecks the values, repaints and signals the end of editing.
            if (ParamEventArgs.JumpTypes.JumpCheck == args.JumpType) {
                m_ItemController.CheckEditValue();
                UpdateForm();
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.OnChangedEndEdit, 0);
            }

            // Raised on every jump so the host switches to this editor's category.
            m_EventTransferInstance.FireEvent<ushort>(m_llElementID, EventType.SetCategory, m_wCategoryID);
        }

        /// <summary>
        /// Error Check
        /// </summary>
        /// <returns></returns>
        public ushort CheckDataStatus(bool bSubWnd = false) {
            return m_ItemController.CheckDataStatus();
        }

        /// <summary>
        /// is include Node IDes
        /// </summary>
        /// <param name="dwNodeID"></param>
        /// <returns></returns>
        public bool IsIncludeNodeID(uint dwNodeID) {
            return m_ItemController.IsIncludeNodeID(dwNodeID);
        }

        /// <summary>
        /// show Sub Window
        /// </summary>
        /// <param name="ParentControl"></param>
        public void ShowSubWindow(Control ParentControl) {
        }

        /// <summary>
        /// RestoreEditOperation
        /// </summary>
        /// <param name="operation"></param>
        public void RestoreEditOperation(OperationData operation) {
            // Replays undo or redo data into ItemInfo, repaints, then puts the cursor on the last
            // cell the operation touched.
            m_ItemController.ItemInfo.RestoreEditOperation(operation);
            UpdateForm();
            // Select Range
            if (0 < operation.Count) {
                FlexGrid.Select(operation[operation.Count - 1].Row, operation[operation.Count - 1].Col);
                FlexGrid.Focus();
            }
            // Lets the host refresh its tree error and modified marks after the replay.
            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);
        }

        /// <summary>
        /// Can Copy
        /// </summary>
        /// <returns></returns>
        public bool CanCopy() {
            // Clipboard commands are offered only while the grid has focus, so they do not act on
            // a selection the user cannot see.
            return FlexGrid.Focused;
        }

        /// <summary>
        /// Copy
        /// </summary>
        public void Copy() {
            // Guard repeated here because Cut and external command routing call Copy directly.
            if (!CanCopy()) {
                return;
            }
            string clipBoardString = string.Empty;
            CellRange cellRange = FlexGrid.Selection;
            // Rows end with "\r" and visible cells are joined by tabs, and hidden columns are
            // skipped. For example, columns 2–4 over rows 2–3 give "a\tb\tc\rd\te\tf\r".
            for (int row = cellRange.r1; row <= cellRange.r2; row++) {
                for (int col = cellRange.c1; col <= cellRange.c2; col++) {
                    if (FlexGrid.Cols[col].Visible) {
                        clipBoardString += m_ItemController.ItemInfo.GetClipString(row, col);
                        if (cellRange.c2 != col) {
                            clipBoardString += "\t";
                        }
                    }
                }
                clipBoardString += "\r";
            }
            // Copy to the clip board.
            try {
                // SetDataObject throws ExternalException when another process holds the clipboard.
                // In that case the copy is silently dropped.
                Clipboard.SetDataObject(clipBoardString);
            }
            catch (System.Runtime.InteropServices.ExternalException) {
            }
        }

        /// <summary>
        /// Can Cut
        /// </summary>
        /// <returns></returns>
        public bool CanCut() {
            return FlexGrid.Focused;
        }

        /// <summary>
        /// Cut
        /// </summary>
        public void Cut() {
            if (!CanCut()) {
                return;
            }
            // Cut is a copy followed by restoring defaults over the same selection, which is
            // registered as one undoable operation.
            Copy();
            RestoreDefaultCellRange();
        }

        /// <summary>
        /// Cen Paste
        /// </summary>
        /// <returns></returns>
        public bool CanPaste() {
            return FlexGrid.Focused;
        }

        /// <summary>
        /// Paste
        /// </summary>
        public void Paste() {
            if (!CanPaste()) {
                return;
            }
            string clipBoardString = string.Empty;
            try {
                // Non-text clipboard content and clipboard access failures both end the paste with
                // no change.
                if (!ClipBoard.ContainsText()) {
                    return;
                }
                clipBoardString = ClipBoard.GetText();
            }
            catch (System.Runtime.InteropServices.ExternalException) {
                return;
            }
            // Removes "\n" so that "\r\n" line endings become the "\r" separator that Copy writes.
            clipBoardString = clipBoardString.Replace("\n", string.Empty);
            OperationData operation = new OperationData();
            operation.EditorControl = this;

            List<PasteData> PasteDataList = new List<PasteData>();
            // Point.X holds the column and Point.Y the row. CalcPasteRange uses the selection
            // corners to spread the text into cell entries.
            Point Startpoint = new Point(FlexGrid.Selection.c1, FlexGrid.Selection.r1);
            Point Endpoint = new Point(FlexGrid.Selection.c2, FlexGrid.Selection.r2);
            CommonFunction.CalcPasteRange(clipBoardString, Startpoint, Endpoint, ref PasteDataList);
            SelectRange_Paste(ref PasteDataList, ref operation);

            // Nothing is registered or refreshed when no pasted cell actually changed.
            if (0 < operation.Count) {
                UpdateForm();
                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);
            }
        }

        /// <summary>
        /// Applies each paste entry in order, collecting the changed cells in operation.
        /// ErrorCounter is reset first so that the controller's paste checks count errors for this
        /// paste only.
        /// </summary>
        private void SelectRange_Paste(ref List<PasteData> PasteDataList, ref OperationData operation) {
            m_ItemController.ErrorCounter = 0;
            // correct is the column shift caused by hidden columns skipped so far in the current
            // row. It resets to 0 whenever the row changes.
            int correct = 0;
            int CurrRow = PasteDataList[0].Row;

            foreach (PasteData PasteData in PasteDataList) {
                // Entries are assumed to be in row order. The first entry past the last grid row
                // ends the whole paste, and later entries are dropped.
                if (FlexGrid.Rows.Count <= PasteData.Row) { // Judge Over Row
                    return;
                }
                if (CurrRow != PasteData.Row) {
                    correct = 0;
                    CurrRow = PasteData.Row;
                }

                if (true == CheckAllowPaste(PasteData, ref correct)) {
                    EdittingData edittingData;
                    // Pasting the default program name into column 2 restores the row's defaults
                    // (column -1) instead of setting the text, the same rule ValidateEdit applies
                    // to typed input.
                    if (2 == (PasteData.Col + correct) && m_ItemController.ItemInfo.DefaultValue.szProgramName == PasteData.PasteString) {
                        edittingData = m_ItemController.ItemInfo.RestoreDefaultValue(PasteData.Row, -1);
                    }
                    else {
                        edittingData = m_ItemController.ItemInfo.SetValueString(PasteData.Row, PasteData.Col + correct, PasteData.PasteString);
                    }

                    // The value is written first and checked afterwards. If CheckPasteString
                    // rejects it, the write is undone by replaying its EdittingData, and nothing
                    // is added to operation.
                    if (true != m_ItemController.CheckPasteString(PasteData.Row, PasteData.Col + correct, PasteData.PasteString)) {
                        OperationData operationold = new OperationData();
                        operationold.EditorControl = this;
                        operationold.AddData(edittingData);
                        m_ItemController.ItemInfo.RestoreEditOperation(operationold);
                    }
                    else {
                        PasteValueString(edittingData, ref operation);
                    }
                }
            }
        }

        /// <summary>
        /// A target is allowed when it is a data row (2 or more), not column 0, inside the grid,
        /// not read-only, and its ComboList is not the button-only "..." (columns 4 and 8). A
        /// hidden target increments col_correct and retries the next column. Example: a paste into
        /// hidden column 1 sets the shift to 1 and checks column 2. Recursion stops when the column
        /// passes Cols.Count, which returns false.
        /// </summary>
        private bool CheckAllowPaste(PasteData PasteData, ref int col_correct) {
            bool bAllow = false;
            if (2 <= PasteData.Row && PasteData.Row < FlexGrid.Rows.Count
                && 1 <= PasteData.Col + col_correct && PasteData.Col + col_correct < FlexGrid.Cols.Count) {
                if (false == m_ItemController.ItemInfo.IsReadOnlyCol(PasteData.Row, PasteData.Col + col_correct)
                    && "..." != FlexGrid.GetCellStyle(PasteData.Row, PasteData.Col + col_correct).ComboList) {
                    bAllow = true;
                }
                // Skip hidden column
                if (!FlexGrid.Cols[PasteData.Col + col_correct].Visible) {
                    col_correct = col_correct + 1;
                    bAllow = CheckAllowPaste(PasteData, ref col_correct);
                }
            }
            return bAllow;
        }

        /// <summary>
        /// Only cells whose value actually changed are recorded for undo.
        /// </summary>
        private void PasteValueString(EdittingData EditData, ref OperationData operation) {
            if (EditData.IsEditting()) {
                operation.AddData(EditData);
            }
        }

        /// <summary>
        /// PasteData binary
        /// </summary>
        /// <param name="binary"></param>
        /// <param name="dwBinarySize"></param>
        public void SetBinaryData(ref byte[] binary, uint dwBinarySize) {
        }

        /// <summary>
        /// Update Window
        /// </summary>
        /// <param name="args"></param>
        public void UpdateWindow(ParamEventArgs args) {
            // Only iParam1 == 1 triggers a repaint. All other values are ignored.
            if (1 == args.iParam1) {
                UpdateForm();
            }
        }

        /// <summary>
        /// Each subscription captures nodeID in the lambda, so one shared handler can serve all ten
        /// range nodes.
        /// </summary>
        public void SetNotifyUpDateDevRange(uint nodeID) {
            m_EventTransferInstance.SetNotify(m_llElementID, nodeID, (ParamEventArgs arg) => {
                UpdateDeviceRange(nodeID, arg);
            });
        }

        public void UpdateDeviceRange(
            uint nodeID,
            ParamEventArgs args
        ) {
            // Passes the new range value straight to the controller. The grid is not repainted
            // here.
            m_ItemController.UpdateDeviceSettingsDeviceRange(nodeID, args.IntParam);
        }

        public void UpdateRefMemInfoRDCapa(
            ParamEventArgs args
        ) {
            m_ItemController.UpdateDeviceSettingsUInteger(NID.PCDev_RefMemInfo_RDCapa, args.IntParam);
        }

        public void UpdatePriority(
            ParamEventArgs args
        ) {
            bool isUpdate = false;
            // iParam1 4 carries fixed-cycle priorities as a name-to-value dictionary. iParam1 5
            // carries the unit interrupt list. Other codes do nothing. The "as" casts give null
            // when the object has another type, and the controller then receives null.
            switch (args.iParam1) {
                case 4:
                    isUpdate = m_ItemController.UpdatePriorityFixedCycle(args.Object as Dictionary<string, uint>);
                    break;

                case 5:
                    isUpdate = m_ItemController.UpdatePriorityFromUnit(args.Object as List<ST_PARAM_INTERRUPT>);
                    break;
            }
            // Repaints only when the controller reports that a priority changed.
            if (isUpdate) {
                UpdateForm();
            }
        }

        public void SetNotifyCpuAdvancedSetting(uint nodeID) {
            m_EventTransferInstance.SetNotify(m_llElementID, nodeID, (ParamEventArgs arg) => {
                UpdateCpuAdvancedSetting(arg);
            });
        }

        public void UpdateCpuAdvancedSetting(
            ParamEventArgs args
        ) {
            // ItemInfo is updated first so that the combo list built next reflects the new core
            // options.
            m_ItemController.ItemInfo.UpdateCpuAdvancedSetting(args);

            string executionCoreComboList = m_ItemController.ItemInfo.GetExecutionCoreComboList();
            // Restyles column 6 in every data row, starting after the fixed rows. The new list is
            // passed in so that the style key includes it and no older cached style is reused.
            for (int row = this.FlexGrid.Rows.Fixed; FlexGrid.Rows.Count > row; row++) {
                ushort wCellType = GetCellType(m_ItemController.ItemInfo, row, 6);
                SetCellStyle(m_ItemController.ItemInfo, row, 6, wCellType, executionCoreComboList);
            }

            // The controller gets the node and value after the grid styles are refreshed.
            m_ItemController.UpdateCpuAdvancedSetting(args.NodeID, args.IntParam);
        }

        #endregion

        #region EventHandler

        /// <summary>
        /// When the control becomes visible and the support value is 1, the grid is repainted from
        /// ItemInfo. Focus moves to the grid on every visibility change.
        /// </summary>
        private void ProgramSettingControl_VisibleChanged(object sender, EventArgs e) {
            IHWInfoProvider hwinfo;
            (new ServiceProvider()).ProvideService<IHWInfoProvider>(out hwinfo);
            if ((1 == hwinfo.GetSupportInfo(1, m_SupportInfoProgramColType)) && true == this.Visible) {
                UpdateForm();
            }
            FlexGrid.Focus();
        }

        // StartEditのデリゲート
        private void FlexGrid_StartEdit(object sender, RowColEventArgs e) {
            // Header cells are left to the grid. Read-only data cells cancel the edit before an
            // editor opens.
            if (true == IsFixedCell(e.Row, e.Col)) {
                return;
            }
            if (false == CheckAllowItem(e)) {
                e.Cancel = true;
                return;
            }
            if (null != FlexGrid.Editor) {
                // An empty context menu replaces the editor's default menu.
                FlexGrid.Editor.ContextMenu = new ContextMenu();
            }
            // While editing, Enter moves down. ValidateEdit switches this to None after rejecting
            // input so the cursor stays on the bad cell.
            this.FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveDown;
        }

        protected bool IsFixedCell(int iRow, int iCol) {
            // True for any cell in the two fixed rows or the two fixed columns.
            return (iCol < FlexGrid.Cols.Fixed) || (iRow < FlexGrid.Rows.Fixed);
        }

        // CheckAllowItemのデリゲート
        private bool CheckAllowItem(RowColEventArgs e) {
            // The only rule is the ItemInfo read-only flag for that cell.
            bool ret = true;
            if (true == m_ItemController.ItemInfo.IsReadOnlyCol(e.Row, e.Col)) {
                ret = false;
            }
            return ret;
        }

        // ValidateEditのデリゲート
        private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e) {
            // Validation is skipped while the control is hidden.
            if (!this.Visible) {
                return;
            }
            if (true == IsFixedCell(e.Row, e.Col)) {
                return;
            }
            // The editor text is read before the grid commits it. ItemInfo, not the grid cell, is
            // then updated from this text.
            string strValue = FlexGrid.Editor.Text;

            IHWInfoProvider hwinfo;
            (new ServiceProvider()).ProvideService<IHWInfoProvider>(out hwinfo);
            // Support value, checked again per edit. When it is 1, the fixed-cycle defaults are
            // refreshed after a valid edit.
            int Is3025 = hwinfo.GetSupportInfo(1, m_SupportInfoProgramColType);
            EdittingData editdata;
            // Typing the default program name into column 2 restores the whole row (column -1)
            // instead of storing the name.
            if (2 == e.Col && strValue == m_ItemController.ItemInfo.DefaultValue.szProgramName) {
                editdata = m_ItemController.ItemInfo.RestoreDefaultValue(e.Row, -1);
            }
            else {
                editdata = m_ItemController.ItemInfo.SetValueString(e.Row, e.Col, strValue);
            }

            // Column 6 (execution core) bypasses CheckInputString. Empty text cancels the edit and
            // closes the editor. A changed value is registered immediately and followed by
            // NotifyChange.
            if (6 == e.Col) {
                if (string.IsNullOrEmpty(strValue)) {
                    e.Cancel = true;
                    FlexGrid.FinishEditing(true);
                    return;
                }
                if (editdata.IsEditting()) {
                    OperationData operation = new OperationData();
                    operation.EditorControl = this;
                    operation.AddData(editdata);
                    m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);
                    m_ItemController.ItemInfo.NotifyChange();
                }
                return;
            }
            // UserData holds the ItemInfo.ItemID stored on each row in BuildForm.
            uint ItemID = (uint)FlexGrid.Rows[e.Row].UserData;
            // On rejection the value already written to ItemInfo is rolled back by replaying its
            // EdittingData. No operation is registered.
            if (false == m_ItemController.CheckInputString(ItemID, e.Row, e.Col, ref strValue)) {
                // Restore Edit Data.
                OperationData operationold = new OperationData();
                operationold.EditorControl = this;
                operationold.AddData(editdata);
                m_ItemController.ItemInfo.RestoreEditOperation(operationold);
                // Set KeyActionEnter
                this.FlexGrid.KeyActionEnterEx = KeyActionEnum.None;
                return;
            }

            // Done only after the input has passed CheckInputString.
            if (1 == Is3025) {
                m_ItemController.ItemInfo.SetDefaultFixedCycleInfo(e.Row, e.Col);
            }
            // Unchanged values are not registered, so typing the same text adds no undo step.
            if (editdata.IsEditting()) {
                OperationData operation = new OperationData();
                operation.EditorControl = this;
                operation.AddData(editdata);
                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);
            }
        }

        /// <summary>
        /// Nest-safe BeginUpdate: the first call suspends painting and sets the count to 1, and
        /// nested calls only increment. Example: the sort button (1) calls RegistOperationData,
        /// whose UpdateForm takes it to 2 and back to 1. Painting resumes once, when the button
        /// handler ends.
        /// </summary>
        protected void FlexGrid_BeginUpdate() {
            if (0 >= m_iSuspendCount) {
                FlexGrid.BeginUpdate();
                m_iSuspendCount = 1;
            } else {
                m_iSuspendCount++;
            }
        }

        /// <summary>
        /// Decrements while nested. At depth 1 or below it resets to 0 and resumes painting, so an
        /// extra call cannot leave a negative count.
        /// </summary>
        protected void FlexGrid_EndUpdate() {
            if (1 < m_iSuspendCount) {
                m_iSuspendCount--;
            }
            else {
                m_iSuspendCount = 0;
                FlexGrid.EndUpdate();
            }
        }

        // フィールドAfterEditイベントハンドラ
        private void FlexGrid_AfterEdit(object sender, RowColEventArgs e) {
            // Fixed cells need no refresh. For data cells the whole grid is repainted so that
            // colours derived from other cells stay current.
            if (true == IsFixedCell(e.Row, e.Col)) {
                return;
            }
            UpdateForm();
            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);
        }

        // LeaveEdit
        private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e) {
            // Leaving the editor uses the same refresh as a finished edit.
            FlexGrid_AfterEdit(sender, e);
        }

        // AFTER_SEL_CHANGEのデリゲート
        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e) {
            // Out-of-range ranges and selections made while building the grid are ignored.
            if (false == FlexGrid_CheckCallValidity(e) || m_bInitialUpdate) {
                // 不正な呼出
                return;
            }

            // The row header of the new top row is shown in bold italic. BeforeSelChange sets the
            // old one back to regular.
            if (0 < e.NewRange.TopRow) {
                FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
            }

            // Guidance is sent only for a single-row selection.
            if (false == FlexGrid_CheckDoCellEvent(e)) {
                return;
            }

            // イベント発行により、コメントを表示する。
            m_EventTransferInstance.FireEvent<string>(m_llElementID, EventType.UpdateGuidance, m_ItemController.ItemInfo.Description);
        }

        /// <summary>
        /// Before Sel Change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e) {
            // Range check applied before the previous row's header font is reset.
            if (false == FlexGrid_CheckCallValidity(e)) {
                // 不正な呼出
                return;
            }

            // Undoes the bold italic set by AfterSelChange on the row being left.
            if (0 < e.OldRange.TopRow) {
                FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Both the column and the row of the new range must lie inside the grid.
        /// </summary>
        private bool FlexGrid_CheckCallValidity(RangeEventArgs e) {
            if (false == FlexGrid_CheckCallValidityCol(e)) {
                return false;
            }
            if (false == FlexGrid_CheckCallValidityRow(e)) {
                return false;
            }
            return true;
        }

        private bool FlexGrid_CheckCallValidityCol(RangeEventArgs e) {
            // LeftCol must lie in [0, Cols.Count).
            return (0 <= e.NewRange.LeftCol) && (e.NewRange.LeftCol < FlexGrid.Cols.Count);
        }

        private bool FlexGrid_CheckCallValidityRow(RangeEventArgs e) {
            // TopRow must lie in [0, Rows.Count).
            return (0 <= e.NewRange.TopRow) && (e.NewRange.TopRow < FlexGrid.Rows.Count);
        }

        private bool FlexGrid_CheckDoCellEvent(RangeEventArgs e) {
            // Range指定ではイベント発行しない。
            if (e.NewRange.TopRow != e.NewRange.BottomRow) {
                // A selection spanning several rows sends no guidance.
                return false;
            }
            return true;
        }

        // KEY_UPのデリゲート
        private void FlexGrid_KeyUp(object sender, KeyEventArgs e) {
            // Delete on release restores defaults over the selection. KeyDown below marks the key
            // handled so the grid's own Delete handling does not also run.
            if (Keys.Delete == e.KeyCode) {
                // 範囲指定デフォルトに戻す。
                RestoreDefaultCellRange();
            }
            // The context-menu key places the menu at the bottom-left corner of the current cell,
            // converted to screen coordinates.
            if (Keys.Apps == e.KeyCode) {
                // イベント発行し、メニューを表示する。
                Rectangle rect = FlexGrid.GetCellRect(FlexGrid.Row, FlexGrid.Col, true);
                rect = FlexGrid.RectangleToScreen(rect);
                Point CursolPosition = new Point(rect.Left, rect.Bottom);
                m_EventTransferInstance.FireEvent<Point>(m_llElementID, EventType.ShowContextMenu, CursolPosition);
            }
        }

        // KEY_DOWNのデリゲート
        private void FlexGrid_KeyDown(object sender, KeyEventArgs e) {
            // Only marks Delete as handled. The actual restore happens in KeyUp.
            if (Keys.Delete == e.KeyCode) {
                e.Handled = true;
            }
        }

        // MOUSE_UPのデリゲート
        private void FlexGrid_MouseUp(object sender, MouseEventArgs e) {
            // A right click on any row below row 0 shows the host's context menu at the pointer.
            // Clicks on row 0 or outside the rows are ignored.
            if (MouseButtons.Right == e.Button) {
                HitTestInfo hit = FlexGrid.HitTest(e.X, e.Y);
                if (0 < hit.Row) {
                    Point CursolPosition = FlexGrid.PointToScreen(new Point(e.X, e.Y));
                    m_EventTransferInstance.FireEvent<Point>(m_llElementID, EventType.ShowContextMenu, CursolPosition);
                }
            }
        }

        /// <summary>
        /// Handles the "..." cell buttons. The whole program list is snapshotted before and after
        /// the dialog, so one EdittingData can undo any change the dialog makes.
        /// </summary>
        private void FlexGrid_CellButtonClick(object sender, RowColEventArgs e) {
            if (true == IsFixedCell(e.Row, e.Col)) {
                return;
            }

            if (false == CheckAllowItem(e)) {
                return;
            }

            OperationData operation = new OperationData();
            operation.EditorControl = this;
            EdittingData edittingData = new EdittingData();

            edittingData.BeforeListData = new List<object>();
            // A separate list object is handed to the dialog. ItemInfo changes only through
            // SetValueString after OK.
            List<ST_PARAM_PROGRAMSETTING> programsettingList = new List<ST_PARAM_PROGRAMSETTING>(m_ItemController.ItemInfo.GetValueString());
            ((List<object>)edittingData.BeforeListData).Add(m_ItemController.ItemInfo.GetValueString());

            // Cancel leaves ItemInfo untouched and registers nothing.
            if (DialogResult.OK == m_ItemController.ShowWindow(e.Row, e.Col, ref programsettingList)) {
                // Change PriorityColor
                if (4 == e.Col) {
                    // Column 4 edits also update the priority edit state in the list before it is
                    // stored.
                    m_ItemController.SetmEditEventTypePriority(e.Row, ref programsettingList);
                }

                // If the list cannot be stored, nothing is registered and the grid is not
                // repainted.
                if (false == m_ItemController.ItemInfo.SetValueString(programsettingList)) {
                    return;
                }

                // Row and Col tell the undo replay where to put the cursor.
                edittingData.Row = e.Row;
                edittingData.Col = e.Col;

                edittingData.AfterListData = new List<object>();
                ((List<object>)edittingData.AfterListData).Add(m_ItemController.ItemInfo.GetValueString());

                operation.AddData(edittingData);
                UpdateForm();
                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);
            }
        }

        // GOT_FOCUSのデリゲート
        private void FlexGrid_GotFocus(object sender, System.EventArgs e) {
            m_EventTransferInstance.FireEvent<string>(m_llElementID, EventType.UpdateGuidance, m_ItemController.ItemInfo.Description);
        }

        /// <summary>
        /// Left double-click opens the same dialogs as the cell buttons, but only for columns 4 and
        /// 8. The before-snapshot is taken first and is discarded when the click is ignored.
        /// </summary>
        private void FlexGrid_MouseDoubleClick(object sender, MouseEventArgs e) {
            OperationData operation = new OperationData();
            operation.EditorControl = this;
            EdittingData edittingData = new EdittingData();

            edittingData.BeforeListData = new List<object>();
            List<ST_PARAM_PROGRAMSETTING> programsettingList = new List<ST_PARAM_PROGRAMSETTING>(m_ItemController.ItemInfo.GetValueString());
            ((List<object>)edittingData.BeforeListData).Add(m_ItemController.ItemInfo.GetValueString());

            if (MouseButtons.Left == e.Button) {
                HitTestInfo hit = FlexGrid.HitTest(e.X, e.Y);
                // Header cells and read-only cells never open a dialog.
                if (true == IsFixedCell(hit.Row, hit.Column)) {
                    return;
                }
                if (true == m_ItemController.ItemInfo.IsReadOnlyCol(hit.Row, hit.Column)) {
                    return;
                }
                if (hit.Column == 4
                    || hit.Column == 8) {
                    if (DialogResult.OK == m_ItemController.ShowWindow(hit.Row, hit.Column, ref programsettingList)) {
                        // Change PriorityColor
                        if (hit.Column == 4) {
                            // As with the cell button, column 4 also updates the priority edit
                            // state before storing.
                            m_ItemController.SetmEditEventTypePriority(hit.Row, ref programsettingList);
                        }

                        if (false == m_ItemController.ItemInfo.SetValueString(programsettingList)) {
                            return;
                        }

                        edittingData.Row = hit.Row;
                        edittingData.Col = hit.Column;

                        edittingData.AfterListData = new List<object>();
                        ((List<object>)edittingData.AfterListData).Add(m_ItemController.ItemInfo.GetValueString());

                        operation.AddData(edittingData);
                        UpdateForm();
                        m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);
                        m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Moves the first selected row up one place. Before and after snapshots of the whole list
        /// make the move one undo step. Col 2 marks the program-name column for the cursor on undo.
        /// </summary>
        private void Up_Click(object sender, EventArgs e) {
            EdittingData edittingData = new EdittingData();
            // Change Execution Order
            edittingData.Row = FlexGrid.Selection.r1;
            edittingData.Col = 2;
            edittingData.BeforeListData = new List<object>();

            ((List<object>)edittingData.BeforeListData).Add(m_ItemController.ItemInfo.GetValueString());
            int RegistIndex;
            // RegistIndex returns the row's new position, which is used directly as the grid row
            // to select. The selected column span is kept.
            if (true == m_ItemController.MoveUp(FlexGrid.Selection.r1, out RegistIndex)) {
                edittingData.AfterListData = new List<object>();
                ((List<object>)edittingData.AfterListData).Add(m_ItemController.ItemInfo.GetValueString());
                RegistOperationData(edittingData);
                // Select Range
                CellRange Select = new CellRange();
                Select.r1 = RegistIndex;
                Select.r2 = RegistIndex;
                Select.c1 = FlexGrid.Selection.c1;
                Select.c2 = FlexGrid.Selection.c2;
                FlexGrid.Select(Select);
            }
        }

        /// <summary>
        /// Mirror of Up_Click: the same snapshots and selection handling, but using MoveDown.
        /// </summary>
        private void Down_Click(object sender, EventArgs e) {
            EdittingData edittingData = new EdittingData();
            // Change Execution Order
            edittingData.Row = FlexGrid.Selection.r1;
            edittingData.Col = 2;
            edittingData.BeforeListData = new List<object>();

            ((List<object>)edittingData.BeforeListData).Add(m_ItemController.ItemInfo.GetValueString());
            int RegistIndex;
            // A false result (for example, already at the last row) registers nothing and leaves
            // the selection unchanged.
            if (true == m_ItemController.MoveDown(FlexGrid.Selection.r1, out RegistIndex)) {
                edittingData.AfterListData = new List<object>();
                ((List<object>)edittingData.AfterListData).Add(m_ItemController.ItemInfo.GetValueString());
                RegistOperationData(edittingData);
                // Select Range
                CellRange Select = new CellRange();
                Select.r1 = RegistIndex;
                Select.r2 = RegistIndex;
                Select.c1 = FlexGrid.Selection.c1;
                Select.c2 = FlexGrid.Selection.c2;
                FlexGrid.Select(Select);
            }
        }

        /// <summary>
        /// Sorting reorders all rows, so painting is suspended across the sort and the repaint
        /// inside RegistOperationData. Row and Col are not set on this EdittingData.
        /// </summary>
        private void SortByExecutionCore_Click(object sender, EventArgs e) {
            FlexGrid_BeginUpdate();
            try {
                EdittingData edittingData = new EdittingData();
                // Change Execution Order
                edittingData.BeforeListData = new List<object>();

                ((List<object>)edittingData.BeforeListData).Add(m_ItemController.ItemInfo.GetValueString());
                // Registers only when the controller reports that the order changed.
                if (true == m_ItemController.SortByExecutionCore()) {
                    edittingData.AfterListData = new List<object>();
                    ((List<object>)edittingData.AfterListData).Add(m_ItemController.ItemInfo.GetValueString());
                    RegistOperationData(edittingData);
                }
            }
            finally {
                FlexGrid_EndUpdate();
            }
        }

        #endregion

        #region View
        /// <summary>
        /// Builds the grid skeleton: captions, empty context menus, two fixed header rows and two
        /// fixed columns, ten columns and one row per program slot. Values are filled in later by
        /// UpdateForm.
        /// </summary>
        private void BuildForm() {
            FlexGrid_BeginUpdate();
            try {
                // Text Setting
                this.GroupBox.Text = this.m_stringArray_ButtonGroup;
                this.Up.Text = this.m_stringArray_ButtonUp;
                this.Down.Text = this.m_stringArray_ButtonDown;
                this.SortByExecutionCore.Text = this.m_stringArray_ButtonSortByExecutionCore;
                this.ContextMenu = new ContextMenu();
                FlexGrid.ContextMenu = new ContextMenu();

                /* FlexGrid Columns*/
                FlexGrid.Rows.Count = 2;
                // Rows 0 and 1 are headers. Data starts at row 2, which is the +2 offset used in
                // ActiveParameter and the row check in CheckAllowPaste.
                FlexGrid.Rows.Fixed = 2;
                FlexGrid.Cols.Count = 10;
                FlexGrid.Cols.Fixed = 2;
                FlexGrid.AllowMerging = AllowMergingEnum.Custom;
                // Merge Header
                FlexGridMergeHeader(0, 0, 1, 0, TextAlignEnum.CenterCenter);
                FlexGridMergeHeader(0, 2, 1, 2, TextAlignEnum.CenterCenter);
                FlexGridMergeHeader(0, 3, 0, 4, TextAlignEnum.CenterCenter);
                FlexGridMergeHeader(0, 5, 1, 5, TextAlignEnum.CenterCenter);
                FlexGridMergeHeader(0, 6, 1, 6, TextAlignEnum.CenterCenter);
                FlexGridMergeHeader(0, 7, 1, 7, TextAlignEnum.CenterCenter);
                FlexGridMergeHeader(0, 8, 1, 8, TextAlignEnum.CenterCenter);
                FlexGridMergeHeader(0, 9, 1, 9, TextAlignEnum.CenterCenter);

                FlexGrid.GetCellRange(1, 3).StyleDisplay.TextAlign = TextAlignEnum.CenterCenter;
                FlexGrid.GetCellRange(1, 4).StyleDisplay.TextAlign = TextAlignEnum.CenterCenter;
                // Set Header
                FlexGrid[0, 0] = m_stringArray_Grid[0];
                FlexGrid[0, 2] = m_stringArray_Grid[2];
                // Top caption over columns 3 and 4. Row 1 below it holds the Type and Device Label
                // sub-headers.
                FlexGrid[0, 3] = m_stringArray_Grid[10];
                FlexGrid[1, 3] = m_stringArray_Grid[3];
                FlexGrid[1, 4] = m_stringArray_Grid[4];
                FlexGrid[0, 5] = m_stringArray_Grid[5];
                FlexGrid[0, 6] = m_stringArray_Grid[6];
                FlexGrid[0, 7] = m_stringArray_Grid[7];
                FlexGrid[0, 8] = m_stringArray_Grid[8];
                FlexGrid[0, 9] = m_stringArray_Grid[9];

                //Program Max Numb
                for (int i = 0; i < m_ItemController.ItemInfo.ProgramSettingMaxNum; i++) {
                    // Row 0 shows the 1-based slot number. UserData stores the ItemID that
                    // ValidateEdit reads back.
                    Row row = FlexGrid.AddItem(m_ItemController.ItemInfo.ItemName);
                    row[0] = (i + 1).ToString();
                    row.UserData = m_ItemController.ItemInfo.ItemID;
                    // Header Color
                    row.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                    row.StyleFixedNew.Border.Direction = BorderDirEnum.Vertical;
                    row.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;

                    // Sets each cell's starting style. UpdateForm replaces it with the style for
                    // the real cell state.
                    BuildFlexGridRow(row.Index);
                }
                FlexGrid.Cols[0].AllowEditing = false;
                // Set Col Width
                FlexGrid.Cols[0].Width = 50;
                FlexGrid.Cols[3].Width = 90;
                FlexGrid.Cols[4].Width = 180;
                // The last visible column stretches to fill the remaining grid width.
                FlexGrid.ExtendLastCol = true;
                // PLC or the other category
                if (1 == ProgramColType.Pattern) {
                    //PLC
                    FlexGrid.Cols[8].Visible = false;
                    // With column pattern 1, columns 7 and 8 are hidden, so Copy and paste skip
                    // them.
                    FlexGrid.Cols[7].Visible = false;
                }

                // Columns 9, 5 and 6 are shown only when ItemInfo reports the matching capability.
                FlexGrid.Cols[9].Visible = m_ItemController.ItemInfo.CanBothExec;
                FlexGrid.Cols[5].Visible = m_ItemController.ItemInfo.CanPriority;
                FlexGrid.Cols[6].Visible = m_ItemController.ItemInfo.CanExecutionCore;
                // The sort button sits to the right of Up and Down, so the group box is widened to
                // 450 to show it.
                if (m_ItemController.ItemInfo.CanExecutionCore == true) {
                    SortByExecutionCore.Visible = true;
                    GroupBox.Size = new Size(450, 73);
                }
                // Starts with the cursor on the first data row, in the program-name column.
                FlexGrid.Select(2, 2);
            }
            finally {
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// The safety column is fixed at 15 pixels, cannot be edited or resized, and is shown only
        /// in safety project mode. Its header merges rows 0 and 1.
        /// </summary>
        private void SetUpSafetyCol() {
            FlexGrid.Cols[1].AllowEditing = false;
            // set column size.
            FlexGrid.Cols[1].AllowResizing = false;
            FlexGrid.Cols[1].Width = 15;
            // set visible
            FlexGrid.Cols[1].Visible = false;
            if (EntityAccessor.IsSafetyProjectMode()) {
                FlexGrid.Cols[1].Visible = true;
            }
            FlexGridMergeHeader(0, 1, 1, 1, TextAlignEnum.CenterCenter);
        }
        /// <summary>
        /// Registers a custom merged range. The alignment is set on the range's own style so that
        /// it applies to the whole merged cell.
        /// </summary>
        private void FlexGridMergeHeader(int iRow1, int iCol1, int iRow2, int iCol2, TextAlignEnum textAlign) {
            CellRange pt = FlexGrid.GetCellRange(iRow1, iCol1, iRow2, iCol2);
            this.FlexGrid.MergedRanges.Add(pt);
            pt.StyleNew.TextAlign = textAlign;
        }

        /// <summary>
        /// Column 0 gets the header style and column 1 the read-only style. All other columns start
        /// as Default until UpdateForm recomputes them.
        /// </summary>
        private void BuildFlexGridRow(int iRow) {
            SetCellStyle(m_ItemController.ItemInfo, iRow, 0, (ushort)CellType.Header, string.Empty);
            SetCellStyle(m_ItemController.ItemInfo, iRow, 1, (ushort)CellType.Readonly, string.Empty);

            SetCellStyle(m_ItemController.ItemInfo, iRow, 2, (ushort)CellType.Default, string.Empty);
            SetCellStyle(m_ItemController.ItemInfo, iRow, 3, (ushort)CellType.Default, string.Empty);
            SetCellStyle(m_ItemController.ItemInfo, iRow, 4, (ushort)CellType.Default, string.Empty);
            SetCellStyle(m_ItemController.ItemInfo, iRow, 5, (ushort)CellType.Default, string.Empty);
            SetCellStyle(m_ItemController.ItemInfo, iRow, 6, (ushort)CellType.Default, string.Empty);
            SetCellStyle(m_ItemController.ItemInfo, iRow, 7, (ushort)CellType.Default, string.Empty);
            SetCellStyle(m_ItemController.ItemInfo, iRow, 8, (ushort)CellType.Default, string.Empty);
            SetCellStyle(m_ItemController.ItemInfo, iRow, 9, (ushort)CellType.Default, string.Empty);
        }

        #endregion

        #region Control Data

        /// <summary>
        /// View Update
        /// </summary>
        private void UpdateForm() {
            // Repaints every data row, skipping header rows 0 and 1, then notifies ItemInfo
            // listeners once after the whole repaint.
            FlexGrid_BeginUpdate();
            try {
                foreach (Row row in FlexGrid.Rows) {
                    if ((0 != row.Index) && (1 != row.Index)) {
                        UpdateFlexGridCell(row.Index);
                    }
                }
                m_ItemController.ItemInfo.NotifyChange();
            }
            finally {
                FlexGrid_EndUpdate();
            }
        }

        private void UpdateFlexGridCell(int iRow) {
            // do nothing.
            if (0 == iRow || 1 == iRow) {
                return;
            }
            // Column 1 is updated before column 3 because GetCellType for column 1 can write
            // column 3's value into ItemInfo. Updating column 3 afterwards shows that value in the
            // same pass.
            UpdateFlexGridCell(iRow, 2);
            UpdateFlexGridCell(iRow, 1);
            UpdateFlexGridCell(iRow, 3);
            UpdateFlexGridCell(iRow, 4);
            UpdateFlexGridCell(iRow, 5);
            UpdateFlexGridCell(iRow, 6);
            UpdateFlexGridCell(iRow, 7);
            UpdateFlexGridCell(iRow, 8);
            UpdateFlexGridCell(iRow, 9);
        }

        private void UpdateFlexGridCell(int iRow, int iCol) {
            // Main strValue
            ProgramSettingItemInfo itemInfo = m_ItemController.ItemInfo;
            // The style is applied before the value, and a cell that cannot show data gets an
            // empty string.
            ushort wCellType = GetCellType(itemInfo, iRow, iCol);
            SetCellStyle(itemInfo, iRow, iCol, wCellType, string.Empty);
            string strValue = string.Empty;
            if (true == itemInfo.CanDisplayData(iRow, iCol)) {
                itemInfo.GetValueString(iRow, iCol, ref strValue);
            }
            FlexGrid[iRow, iCol] = strValue;
        }

        /// <summary>
        /// An explicit comboList wins. Otherwise columns 3, 6, 7 and 9 build their list from
        /// ItemInfo, and other columns use an empty suffix.
        /// </summary>
        private void SetCellStyle(
            ProgramSettingItemInfo itemInfo,
            int iRow,
            int iCol,
            ushort wCellType,
            string comboList
            ) {
            string suffix = comboList;
            if (string.IsNullOrEmpty(suffix)) {
                switch (iCol) {
                    case 3:
                        suffix = itemInfo.GetExecTypeComboList();
                        break;
                    case 6:
                        suffix = itemInfo.GetExecutionCoreComboList();
                        break;
                    case 7:
                        suffix = itemInfo.GetDataCommComboList();
                        break;
                    case 9:
                        suffix = itemInfo.GetBothExecComboList();
                        break;
                }
            }
            // The style name joins column, cell type and combo list with tabs, so each distinct
            // combination is built once and then shared by every cell that needs it. For example,
            // column 6 as an error cell with a core list gives "6\tError\t<list>". If a new
            // property is added to the style, it must also be added to this key, or cells will
            // reuse a style built for other settings.
            string strStyle = iCol.ToString() + "\t" + ((CellType)wCellType).ToString() + "\t" + suffix;
            // Already array exist
            if (FlexGrid.Styles.Contains(strStyle)) {
                // Reuses the cached style and returns without changing it.
                FlexGrid.SetCellStyle(iRow, iCol, FlexGrid.Styles[strStyle]);
                return;
            }

            // No array exist
            CellStyle cs = FlexGrid.Styles.Add(strStyle);
            // Per-column editor setup. "|..." makes column 2 editable text with a button. "..."
            // makes columns 4 and 8 button-only, which is why CheckAllowPaste rejects them.
            // Columns 3, 6, 7 and 9 get drop-down lists.
            switch (iCol) {
                case 0:
                    cs.DataType = typeof(string);
                    cs.ComboList = string.Empty;
                    cs.TextAlign = TextAlignEnum.CenterCenter;
                    break;
                case 1:
                    cs.DataType = typeof(string);
                    cs.ComboList = string.Empty;
                    break;
                case 2:
                    cs.DataType = typeof(string);
                    cs.ComboList = "|...";
                    cs.TextAlign = TextAlignEnum.LeftCenter;
                    break;
                // Type
                case 3:
                    cs.DataType = typeof(string);
                    cs.ComboList = suffix;
                    cs.TextAlign = TextAlignEnum.LeftCenter;
                    break;
                // Device Label Names
                case 4:
                    cs = FlexGrid.Styles.Add(strStyle);
                    cs.DataType = typeof(string);
                    cs.ComboList = "...";
                    cs.TextAlign = TextAlignEnum.LeftCenter;
                    break;
                // Priority/Sync pattern A
                case 5:
                    cs = FlexGrid.Styles.Add(strStyle);
                    cs.DataType = typeof(string);
                    cs.ComboList = string.Empty;
                    cs.TextAlign = TextAlignEnum.LeftCenter;
                    break;
                case 6:
                    cs = FlexGrid.Styles.Add(strStyle);
                    cs.DataType = typeof(string);
                    cs.ComboList = suffix;
                    cs.TextAlign = TextAlignEnum.LeftCenter;
                    break;
                // Data Communication
                case 7:
                    cs.DataType = typeof(string);
                    cs.ComboList = suffix;
                    cs.TextAlign = TextAlignEnum.LeftCenter;
                    break;
                // Annotations
                case 8:
                    cs.DataType = typeof(string);
                    cs.ComboList = "...";
                    cs.TextAlign = TextAlignEnum.LeftCenter;
                    break;
                // Execution Type
                case 9:
                    cs.DataType = typeof(string);
                    cs.ComboList = suffix;
                    cs.TextAlign = TextAlignEnum.LeftCenter;
                    break;
            }
            // Colours follow the cell type. Readonly and SafetyMark set only the back colour and
            // keep the default fore colour.
            switch (wCellType) {
                case (ushort)CellType.Normal:
                    cs.ForeColor = ColorDefine.ForeColor_Black;
                    cs.BackColor = ColorDefine.BackColor_Default;
                    break;
                case (ushort)CellType.Default:
                    cs.ForeColor = ColorDefine.ForeColor_Default;
                    cs.BackColor = ColorDefine.BackColor_Default;
                    break;
                case (ushort)CellType.Mask:
                    cs.ForeColor = ColorDefine.ForeColor_Black;
                    cs.BackColor = ColorDefine.BackColor_Mask;
                    break;
                case (ushort)CellType.Error:
                    cs.ForeColor = ColorDefine.ForeColor_Error;
                    cs.BackColor = ColorDefine.BackColor_Error;
                    break;
                case (ushort)CellType.Playback:
                    cs.ForeColor = ColorDefine.ForeColor_Black;
                    cs.BackColor = ColorDefine.BackColor_Mask;
                    break;
                case (ushort)CellType.Readonly:
                    cs.BackColor = ColorDefine.BackColor_Control;
                    break;
                case (ushort)CellType.SafetyMark:
                    cs.BackColor = ColorDefine.BackColor_Safety;
                    break;
            }
            FlexGrid.SetCellStyle(iRow, iCol, cs);
        }

        /// <summary>
        /// Priority order: an error wins, then the column-1 safety check, then read-only (Mask),
        /// then default value (Default), otherwise Normal. For column 1, a safety program name in
        /// column 2 gives SafetyMark and also writes the SID_ProgramSetting_0020 text into column 3
        /// of ItemInfo.
        /// </summary>
        private ushort GetCellType(ProgramSettingItemInfo ItemInfo, int iRow, int iCol) {
            ushort wCellType = (ushort)CellType.Normal;
            if (true == ItemInfo.IsError(iRow, iCol)) {
                wCellType = (ushort)CellType.Error;
            } else if (1 == iCol) {
                //safety project
                wCellType = (ushort)CellType.Readonly;
                string szProgramName = string.Empty;
                m_ItemController.ItemInfo.GetValueString(iRow, 2, ref szProgramName);
                if (EntityAccessor.IsSafetyProgramMode(szProgramName, false)) {
                    wCellType = (ushort)CellType.SafetyMark;
                    m_ItemController.ItemInfo.SetValueString(iRow, 3, StringResource.Instance.GetString(GXW3StringID.SID_ProgramSetting_0020));
                }
            } else if (ItemInfo.IsReadOnlyCol(iRow, iCol)) {
                wCellType = (ushort)CellType.Mask;
            } else if (true == ItemInfo.IsDefaultValue(iRow, iCol)) {
                wCellType = (ushort)CellType.Default;
            }
            return wCellType;
        }

        /// <summary>
        /// For each selected row, restores defaults column by column from left to right, skipping
        /// read-only cells. The loop stops after column 2. So columns 2–5 restore only column 2,
        /// while columns 3–5 restore each of them.
        /// </summary>
        private void RestoreDefaultCellRange() {
            OperationData operation = new OperationData();
            operation.EditorControl = this;
            CellRange cellRange = FlexGrid.Selection;
            for (int Row = cellRange.r1; Row <= cellRange.r2; Row++) {
                EdittingData edittingData = null;
                EdittingData edittingDataMin = null;
                for (int Col = cellRange.c1; Col <= cellRange.c2; Col++) {
                    if (false == m_ItemController.ItemInfo.IsReadOnlyCol(Row, Col)) {
                        EdittingData edittingData_temp = m_ItemController.ItemInfo.RestoreDefaultValue(Row, Col);
                        if (edittingData_temp.IsEditting()) {
                            if (null == edittingData) {
                                edittingData = edittingData_temp;
                            }
                            edittingDataMin = edittingData_temp;
                        }
                        // Program Name
                        if (2 == Col) {
                            break;
                        }
                    }
                }
                // Merges the row's changes into one undo entry: the last changed cell's data, with
                // the BeforeListData of the first changed cell.
                if (null != edittingData) {
                    edittingDataMin.BeforeListData = edittingData.BeforeListData;
                    operation.AddData(edittingDataMin);
                }
            }
            // Nothing is registered when no cell in the selection changed.
            if (0 < operation.Count) {
                UpdateForm();
                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);
            }
        }

        /// <summary>
        /// Wraps one edit in an operation, repaints, registers it for undo, then refreshes the host
        /// tree.
        /// </summary>
        private void RegistOperationData(EdittingData edittingData) {
            OperationData operation = new OperationData();
            operation.EditorControl = this;
            operation.AddData(edittingData);
            UpdateForm();
            m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);
            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);
        }

        #endregion



        /// <summary>
        /// Besides the designer components, the controller's device file dialog is released. A
        /// controller that was never created is skipped.
        /// </summary>
        protected override void Dispose(Boolean disposing) {
            if (disposing && components != null)
                components.Dispose();
            if (disposing && null != m_ItemController)
                m_ItemController.DeleteDeviceFileDialog();
            base.Dispose(disposing);
        }

        #region ComponentCreate
        /// <summary>
        /// Lays out a split container with a fixed 79-pixel top panel holding the button group and
        /// the grid filling the bottom panel. All grid and button event handlers are wired here.
        /// The grid starts with one row, which BuildForm replaces.
        /// </summary>
        private void InitializeComponent() {
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Name = "ProgramSettingControl";
            this.Size = new System.Drawing.Size(584, 445);
            this.VisibleChanged += ProgramSettingControl_VisibleChanged;
            this.FlexGrid = new Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx();

            this.splitContainer11 = new System.Windows.Forms.SplitContainer();

            //splitContainer11
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).BeginInit();
            this.splitContainer11.Panel1.SuspendLayout();
            this.splitContainer11.Panel2.SuspendLayout();
            this.splitContainer11.SuspendLayout();
            this.GroupBox = new System.Windows.Forms.GroupBox();
            this.Up = new System.Windows.Forms.Button();
            this.Down = new System.Windows.Forms.Button();
            this.SortByExecutionCore = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.splitContainer11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer11.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer11.IsSplitterFixed = true;
            this.splitContainer11.Location = new System.Drawing.Point(0, 0);
            this.splitContainer11.Name = "splitContainer11";
            this.splitContainer11.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            // splitContainer11.Panel1
            //
            this.splitContainer11.Panel1.Controls.Add(this.GroupBox);
            //
            // splitContainer11.Panel2
            //
            this.splitContainer11.Panel2.Controls.Add(this.FlexGrid);
            this.splitContainer11.Size = new System.Drawing.Size(281, 261);
            this.splitContainer11.SplitterDistance = 79;
            this.splitContainer11.SplitterWidth = 1;
            this.splitContainer11.TabIndex = 0;
            this.splitContainer11.TabStop = false;

            //
            // GroupBox
            //
            this.GroupBox.Controls.Add(this.Down);
            this.GroupBox.Controls.Add(this.Up);
            this.GroupBox.Controls.Add(this.SortByExecutionCore);
            this.GroupBox.Location = new System.Drawing.Point(3, 3);
            this.GroupBox.Name = "GroupBox";
            this.GroupBox.Size = new System.Drawing.Size(181, 73);
            this.GroupBox.TabIndex = 0;
            this.GroupBox.TabStop = false;
            this.GroupBox.Text = "Change Execution Order";
            //
            // Up
            //
            this.Up.Location = new System.Drawing.Point(41, 15);
            this.Up.Name = "Up";
            this.Up.Size = new System.Drawing.Size(115, 23);
            this.Up.TabIndex = 0;
            this.Up.Text = "&Up";
            this.Up.UseVisualStyleBackColor = true;
            this.Up.Click += new System.EventHandler(this.Up_Click);
            //
            // Down
            //
            this.Down.Location = new System.Drawing.Point(41, 44);
            this.Down.Name = "Down";
            this.Down.Size = new System.Drawing.Size(115, 23);
            this.Down.TabIndex = 1;
            this.Down.Text = "&Down";
            this.Down.UseVisualStyleBackColor = true;
            this.Down.Click += new System.EventHandler(this.Down_Click);
            //
            // SortByExecutionCore
            //
            this.SortByExecutionCore.Location = new System.Drawing.Point(160, 15);
            this.SortByExecutionCore.Name = "SortByExecutionCore";
            this.SortByExecutionCore.Size = new System.Drawing.Size(250, 23);
            this.SortByExecutionCore.TabIndex = 2;
            this.SortByExecutionCore.Text = "&SortByExecutionCore";
            this.SortByExecutionCore.UseVisualStyleBackColor = true;
            this.SortByExecutionCore.Click += new System.EventHandler(this.SortByExecutionCore_Click);
            this.SortByExecutionCore.Visible = false;

            //
            // FlexGrid
            //
            this.FlexGrid.AllowDragging = AllowDraggingEnum.None;
            this.FlexGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoClipboard = true;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "10,2,0,0,0,90,Columns:";
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.DrawMode = DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = C1.Win.C1FlexGrid.EditFlags.MultiCheck | C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.UseMnemonic | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys | C1.Win.C1FlexGrid.EditFlags.EditOnRequest;
            this.FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;
            this.FlexGrid.Location = new System.Drawing.Point(4, 104);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 1;
            this.FlexGrid.Rows.DefaultSize = 2;
            this.FlexGrid.Rows.Fixed = 1;
            this.FlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(576, 289);
            this.FlexGrid.TabIndex = 1;

            this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.GotFocus += new System.EventHandler(this.FlexGrid_GotFocus);
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_CellButtonClick);
            this.FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            this.FlexGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyDown);
            this.FlexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseUp);
            this.FlexGrid.AutoResize = true;
            this.FlexGrid.MouseDoubleClick += FlexGrid_MouseDoubleClick;
            this.Controls.Add(this.splitContainer11);
            this.splitContainer11.Panel1.ResumeLayout(false);
            this.splitContainer11.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).EndInit();
            this.splitContainer11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.ResumeLayout(true);
        }
#endregion
    }
}
