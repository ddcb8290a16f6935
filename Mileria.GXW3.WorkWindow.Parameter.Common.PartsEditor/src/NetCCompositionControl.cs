/*
 * Edits a per-station composition table in a grid with four fixed header rows and 43 columns,
 * together with a station-count box, a view selector and, in station-specific mode, a
 * reference-project group. InitializeControl creates a NetCCompositionItemController, and edits,
 * pastes, undo steps and batch results are written through that controller's item infos.
 * UpdateForm then repaints cell values and cell styles from those item infos. Grid row r always
 * maps to data row r minus FIRST_DISPLAY_CELL, and every conversion in either direction depends on
 * that same offset. Changes are grouped as EdittingData entries in an OperationData and posted
 * through the shared EventTransfer, which also delivers the notifications and menu commands bound
 * in RegistEvent. Redraw is paused through the counted FlexGrid_BeginUpdate and FlexGrid_EndUpdate
 * pair, and two flags mute guidance text while the grid is built or rebuilt.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditorBridge;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Implements IPartsEditorControl for the composition parameter. Most members dereference
    /// m_ItemController, which the constructor leaves null, so the control is usable only after
    /// InitializeControl has succeeded.
    /// </summary>
    public class NetCCompositionControl : UserControl, IPartsEditorControl
    {
        /// <summary>
        /// Number of fixed header rows, so data row 0 is grid row 4. It must stay equal to
        /// FlexGrid.Rows.Fixed set in InitializeComponent, and BuildForm repeats the same value as
        /// a literal 4.
        /// </summary>
        private const int FIRST_DISPLAY_CELL = 4;
        /// <summary>
        /// First column that GetCellStyle folds into shared style keys. It is also the first column
        /// that RestoreDefaultCellRange may reset, which leaves columns 0 and 1 untouched by Delete
        /// and Cut.
        /// </summary>
        private const int TYPE_COLUMN_INDEX = 2;
        /// <summary>
        /// Base for the shared-group column. This class uses it only as STARTCOLUMN_SHAREDGROUP +
        /// 1, which gives column 42, the last of the 43 grid columns; the cell button in that
        /// column opens SharedGroupDialog.
        /// </summary>
        private const int STARTCOLUMN_SHAREDGROUP = 41;
        /// <summary>
        /// Bit flags that the OnUpdate menu callbacks return through ParamEventArgs.dwParam1, so
        /// the menu framework can read enabled and checked states from one value.
        /// </summary>
        private const int MENU_ENABLE = 1;
        private const int MENU_CHECKED = 2;

        /// <summary>
        /// Key under which every EventTransfer registration and FireEvent call of this editor is
        /// made. Two editors with different element IDs therefore do not receive each other's
        /// notifications.
        /// </summary>
        private ulong m_llElementID;
        private string m_szChildName;
        private ushort m_wGroupID;
        private ushort m_wCategoryID;
        /// <summary>
        /// Owns the parameter data for this element. A new instance is created on each
        /// InitializeControl call; the grid only mirrors its item infos.
        /// </summary>
        private NetCCompositionItemController m_ItemController;
        /// <summary>
        /// Filled by BuildItemInfoArray. Each entry becomes one merged header cell in
        /// BuildFixedGrid.
        /// </summary>
        private List<ST_PARAM_WNDINFO_NETCCOMPOSITION_TITLE_ITEM> m_stNetCCompositionTitleInfo;
        protected Mileria.GXW3.WorkWindow.Parameter.Common.EventTransfer m_EventTransferInstance;
        protected bool m_bInitialUpdate;
        /// <summary>
        /// Cleared for the span of operations that rebuild rows, so that AfterSelChange does not
        /// post guidance for the selection jumps they cause. Every place that clears it sets it
        /// back in a finally block.
        /// </summary>
        protected bool m_bCanUpdateGuidanceWithCursorMoveEvent = true;
        /// <summary>
        /// Nesting depth for FlexGrid_BeginUpdate and FlexGrid_EndUpdate. A value of 0 means redraw
        /// is active.
        /// </summary>
        protected int m_iSuspendCount;
        /// <summary>
        /// Filled by BuildItemInfoArray. Together with m_wCategoryID, it decides through
        /// NetCCompositionCompareKind which layout, menus and notifications this editor uses.
        /// </summary>
        private ushort m_wModuleFuncKindValue;
        /// <summary>
        /// Last master-station combo index that passed CheckRefNetCComposition. It starts at 0, the
        /// "No setting" entry, and is put back when a later choice is rejected.
        /// </summary>
        private int m_MasterComboCurIndex;
        /// <summary>
        /// Colour pair for each CellType state. InitialCellStyle builds it and SetCellStyleObject
        /// reads it, so it stays null until CreateCellStyle has run.
        /// </summary>
        private Dictionary<CellType, CellStyleDef> m_CellStyleDef;
        /// <summary>
        /// Loaded from the entity during InitializeControl and replaced by the link-point-extend
        /// notification. Each change is copied to the controller and is also passed to the batch
        /// dialog.
        /// </summary>
        private bool m_bLinkPointExtend;

        private System.ComponentModel.IContainer components;
        protected Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx FlexGrid;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panel1;
        private Mileria.GXW3.Standard.Managed.ButtonEx packageSetupButton;
        protected System.Windows.Forms.ComboBox dispItemChangeCombo;
        protected System.Windows.Forms.Label staCountStatic;
        protected System.Windows.Forms.Label dispItemChangeStatic;
        /// <summary>
        /// Holds the total station count. Typed changes are committed on Enter or on validation
        /// through CheckAndUpdateRowCount, and UpdateEditBoxCtrl writes stored values back into it.
        /// </summary>
        private StaCountTextBox staCountTextBox;
        private System.Windows.Forms.GroupBox referenceGroup;
        private Mileria.GXW3.Standard.Managed.ButtonEx referenceButton;
        private System.Windows.Forms.TextBox projectNameTextBox;
        private System.Windows.Forms.ComboBox masterStaCombo;
        private System.Windows.Forms.Label projectNameStatic;
        private System.Windows.Forms.Label masterStaStatic;

        /// <summary>
        /// Stores the event hub first, then builds the designer controls and applies the shared
        /// grid edit options before anything else touches the grid. The remaining fields are reset
        /// to empty values. The cell-style table and the controller stay unset until
        /// InitializeControl runs.
        /// </summary>
        public NetCCompositionControl(Mileria.GXW3.WorkWindow.Parameter.Common.EventTransfer EventTransferInstance)
        {
            m_EventTransferInstance = EventTransferInstance;
			
			InitializeComponent();

            Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx.UpdateEditOptions(FlexGrid);
			
            m_llElementID = 0;
            m_wGroupID = 0;
            m_wCategoryID = 0;
            m_szChildName = "";
            m_ItemController = null;
            m_stNetCCompositionTitleInfo = new System.Collections.Generic.List<ST_PARAM_WNDINFO_NETCCOMPOSITION_TITLE_ITEM>();
            m_bLinkPointExtend = false;
        }

        /// <summary>
        /// Maps each of the three CellType states to its fore and back colours. Each call builds a
        /// new dictionary, so calling it again replaces the table instead of failing on duplicate
        /// keys.
        /// </summary>
        private void InitialCellStyle() 
        {
            m_CellStyleDef = new System.Collections.Generic.Dictionary<CellType, CellStyleDef>()
            {
                {CellType.Default,new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Default)},
                {CellType.Readonly,new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Mask)},
                {CellType.Error,new CellStyleDef(ColorDefine.ForeColor_Error, ColorDefine.BackColor_Error)}
            };
        }
        
        /// <summary>
        /// Produces no print document. It sets bGetSubPrintDocument to false to report that no sub
        /// document follows, and it returns null.
        /// </summary>
        public virtual PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            stDispPatternInfo.bGetSubPrintDocument = false;
			
            return null; 
        }

        /// <summary>
        /// Follows the same contract as GetLinkEditorPrintDocument for the sub editor: no document,
        /// and bGetSubPrintDocument is set to false.
        /// </summary>
        public virtual PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            stDispPatternInfo.bGetSubPrintDocument = false;
			
            return null; 
        }

        /// <summary>
        /// Selects a view by combo index and reapplies column visibility inside one redraw pause.
        /// When the index actually changes, the assignment also raises the view combo's
        /// SelectedIndexChanged handler, which runs the same visibility pass in a nested pause.
        /// Both passes therefore stay off screen until the outer end.
        /// </summary>
        protected void UpdateColDspStatus(int iDispIndex)
        {
            FlexGrid_BeginUpdate();
            try
            {
                dispItemChangeCombo.SelectedIndex = iDispIndex;
                UpdateColDspStatus();
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// Returns the raw text of the station-count box, which may not yet have been validated or
        /// stored in the controller.
        /// </summary>
        protected string staCountTextBoxText
        {
            get
            {
                return this.staCountTextBox.Text;
            }
        }

        protected ushort CategoryID
        {
            get
            {
                return m_wCategoryID;
            }
        }

        protected ushort ModuleFuncKindValue
        {
            get
            {
                return m_wModuleFuncKindValue;
            }
        }

        /// <summary>
        /// Menu-state callback for the Last assign command. The item is always enabled, and it is
        /// checked while the controller's AssignMethod is true.
        /// </summary>
        public void OnUpdateDevAssignMethodLast(Mileria.GXW3.WorkWindow.Parameter.Common.ParamEventArgs arg)
        {
            int MenuInfo = MENU_ENABLE;

            // The menu state packs MENU_ENABLE (bit 0) with MENU_CHECKED (bit 1). For example, the
            // "Last" item reads 3 when AssignMethod is true.
            MenuInfo |= m_ItemController.AssignMethod ? MENU_CHECKED : 0;
            arg.dwParam1 = (uint)MenuInfo;
        }

        /// <summary>
        /// Switches to the Last method and restyles the cells at once. GetSelAssignMethod derives
        /// the editable column group from AssignMethod, so the styles would otherwise show the old
        /// group. Only the styles change here; cell values stay as they are.
        /// </summary>
        public void OnDevAssignMethodLast()
        {
            m_ItemController.AssignMethod = true;
            UpdateAssignMaskStatus();
        }

        /// <summary>
        /// Mirror of OnUpdateDevAssignMethodLast: enabled always and checked while AssignMethod is
        /// false. Exactly one of the two menu items is therefore shown as checked.
        /// </summary>
        public void OnUpdateDevAssignMethodPoint(Mileria.GXW3.WorkWindow.Parameter.Common.ParamEventArgs arg)
        {
            int MenuInfo = MENU_ENABLE;

            MenuInfo |= m_ItemController.AssignMethod ? 0 : MENU_CHECKED;
            arg.dwParam1 = (uint)MenuInfo;
        }

        /// <summary>
        /// Selects the Point method. UpdateAssignMaskStatus then gives BIT_COL columns the default
        /// look and shows WORD_COL columns as read-only, unless a cell is in error.
        /// </summary>
        public void OnDevAssignMethodPoint()
        {
            m_ItemController.AssignMethod = false;
            UpdateAssignMaskStatus();
        }

        /// <summary>
        /// Sets up the editor for one element. It stores the identifiers, creates the controller
        /// and runs its three set-up steps, lays out, fills and styles the grid, and finally
        /// subscribes to events. It returns false as soon as one controller step fails; in that
        /// case the grid is not built and no events are registered, and the finally block still
        /// ends the redraw pause.
        /// </summary>
        public bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
        {
            FlexGrid_BeginUpdate();
            // m_bInitialUpdate suppresses selection-change guidance while the grid is being built.
            // It is cleared in the finally block even when a step fails.
            m_bInitialUpdate = true;
            
            try
            {
                m_llElementID = llElementID;
                m_szChildName = szChildElementName;
                m_wGroupID = wGroupID;
                m_wCategoryID = wCategoryID;

                m_ItemController = new NetCCompositionItemController(m_EventTransferInstance);
                if (!m_ItemController.Initialize(llElementID, szChildElementName, wCategoryID))
                {
                    return false;
                }

                // BuildItemInfoArray fills the header title list and the module function kind. The
                // layout step below and RegistEvent branch on that function kind, so this step has
                // to succeed before either of them runs.
                if (!m_ItemController.BuildItemInfoArray(ref m_stNetCCompositionTitleInfo, ref m_wModuleFuncKindValue))
                {
                    return false;
                }

                if (!m_ItemController.InitializeRefNetCComposition())
                {
                    return false;
                }

                // The layout for station-specific settings has to be applied before the grid is
                // built, and styles have to exist before BuildForm assigns them to cells.
                BuildFormForStationInherentSet();
                CreateCellStyle();
                BuildForm();
                // UpdateForm writes the values and styles into the rows that BuildForm created.
                // MakeFixedDspItem then fills the view combo and selects the default view, which
                // sets column visibility.
                UpdateForm();
                MakeFixedDspItem();
                SetupMasterStaComboBox();
                // Columns are sized after the values, visibility and header titles are in place,
                // so that each width fits the loaded content.
                for (int i = 0; i < FlexGrid.Cols.Count; ++i)
                {
                    FlexGrid.AutoSizeCol(i);
                }

                // The stored link-point flag is read and copied to the controller before events
                // are registered, so a later notification can replace it.
                EntityAccessor.LoadLinkPointExtend(m_llElementID, m_szChildName, ref m_bLinkPointExtend);
                m_ItemController.LinkPointExtend = m_bLinkPointExtend;

                RegistEvent();
            }
            finally
            {
                m_bInitialUpdate = false;
                FlexGrid_EndUpdate();
            }

            return true;
        }

        /// <summary>
        /// Subscribes this editor to EventTransfer under m_llElementID. The station-unit and
        /// station-number notifications are bound in every mode, and the station-number-node
        /// notification is bound only when that node exists. Composition mode also binds the
        /// NetComposition assign-method menu items and the link-point-extend notification. The
        /// other modes bind the station-specific menu items, plus the notifications for total
        /// station count and composition settings.
        /// </summary>
        private void RegistEvent()
        {
            // uint.MaxValue marks the absence of a station-number node, so nothing is subscribed
            // for it.
            if (m_ItemController.StaNoNodeID != uint.MaxValue)
            {
                m_EventTransferInstance.SetNotify(m_llElementID, m_ItemController.StaNoNodeID, new EventFuncParamArgs(UpdateStaNo));
            }
            m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_StaUnitSecure, new EventFuncParamArgs(UpdateStaUnitSecure));
            m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_StationNo, new EventFuncParamArgs(UpdateStationNo));

            if (NetCCompositionCompareKind.IsNetCComposition(m_wModuleFuncKindValue, m_wCategoryID))
            {
                m_EventTransferInstance.SetControl(m_llElementID, MenuType.NetCompositionDevAssignType_Last, this);
                m_EventTransferInstance.SetControl(m_llElementID, MenuType.NetCompositionDevAssignType_Point, this);
                m_EventTransferInstance.SetHandlerOnUpdate(m_llElementID, MenuType.NetCompositionDevAssignType_Last, new EventFuncParamArgs(OnUpdateDevAssignMethodLast));
                m_EventTransferInstance.SetHandlerOnUpdate(m_llElementID, MenuType.NetCompositionDevAssignType_Point, new EventFuncParamArgs(OnUpdateDevAssignMethodPoint));
                m_EventTransferInstance.SetHandler(m_llElementID, MenuType.NetCompositionDevAssignType_Last, new EventFuncVoid(OnDevAssignMethodLast));
                m_EventTransferInstance.SetHandler(m_llElementID, MenuType.NetCompositionDevAssignType_Point, new EventFuncVoid(OnDevAssignMethodPoint));

                m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_LinkPointExtend, new EventFuncParamArgs(UpdateLinkPointExtend));
            }
            else
            {
                m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_TotalSlaveNum, new EventFuncParamArgs(UpdateTotalStationCount));
                m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_Composition_Setting, new EventFuncParamArgs(UpdateReferenceNetCComposition));
                // Two handlers are registered for the same notification: the reference update
                // (when bParam1 is false) and the grid refresh (when bParam1 is true).
                m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_Composition_Setting, new EventFuncParamArgs(UpdateGridData));
                m_EventTransferInstance.SetControl(m_llElementID, MenuType.StaInherentSetDevAssignType_Last, this);
                m_EventTransferInstance.SetControl(m_llElementID, MenuType.StaInherentSetDevAssignType_Point, this);
                m_EventTransferInstance.SetHandlerOnUpdate(m_llElementID, MenuType.StaInherentSetDevAssignType_Last, new EventFuncParamArgs(OnUpdateDevAssignMethodLast));
                m_EventTransferInstance.SetHandlerOnUpdate(m_llElementID, MenuType.StaInherentSetDevAssignType_Point, new EventFuncParamArgs(OnUpdateDevAssignMethodPoint));
                m_EventTransferInstance.SetHandler(m_llElementID, MenuType.StaInherentSetDevAssignType_Last, new EventFuncVoid(OnDevAssignMethodLast));
                m_EventTransferInstance.SetHandler(m_llElementID, MenuType.StaInherentSetDevAssignType_Point, new EventFuncVoid(OnDevAssignMethodPoint));
            }
        }

        /// <summary>
        /// Removes the six menu bindings (control, update handler and command handler for Last and
        /// Point) of whichever branch RegistEvent took. Dispose calls it.
        /// </summary>
        private void ClearEvent()
        {
            // This must take the same branch as RegistEvent, so that the menu handlers registered
            // there are the ones removed.
            if (NetCCompositionCompareKind.IsNetCComposition(m_wModuleFuncKindValue, m_wCategoryID))
            {
                m_EventTransferInstance.ResetControl(m_llElementID, MenuType.NetCompositionDevAssignType_Last);
                m_EventTransferInstance.ResetControl(m_llElementID, MenuType.NetCompositionDevAssignType_Point);
                m_EventTransferInstance.ResetHandlerOnUpdate(m_llElementID, MenuType.NetCompositionDevAssignType_Last);
                m_EventTransferInstance.ResetHandlerOnUpdate(m_llElementID, MenuType.NetCompositionDevAssignType_Point);
                m_EventTransferInstance.ResetHandler(m_llElementID, MenuType.NetCompositionDevAssignType_Last);
                m_EventTransferInstance.ResetHandler(m_llElementID, MenuType.NetCompositionDevAssignType_Point);
            }
            else
            {
                m_EventTransferInstance.ResetControl(m_llElementID, MenuType.StaInherentSetDevAssignType_Last);
                m_EventTransferInstance.ResetControl(m_llElementID, MenuType.StaInherentSetDevAssignType_Point);
                m_EventTransferInstance.ResetHandlerOnUpdate(m_llElementID, MenuType.StaInherentSetDevAssignType_Last);
                m_EventTransferInstance.ResetHandlerOnUpdate(m_llElementID, MenuType.StaInherentSetDevAssignType_Point);
                m_EventTransferInstance.ResetHandler(m_llElementID, MenuType.StaInherentSetDevAssignType_Last);
                m_EventTransferInstance.ResetHandler(m_llElementID, MenuType.StaInherentSetDevAssignType_Point);
            }
        }

        /// <summary>
        /// Resets every value through the controller and then clears OperationData, so the caller
        /// receives it empty. BuildForm rereads the row count from the controller before UpdateForm
        /// repaints, and the parameter tree is asked to refresh. The method returns true in every
        /// case that does not throw.
        /// </summary>
        public bool RestoreDefaultValue(ref OperationData OperationData)
        {
            // Guidance from cursor moves is suppressed while the grid rebuilds, so the status bar
            // does not follow the selection jumps this causes.
            m_bCanUpdateGuidanceWithCursorMoveEvent = false;
            try
            {
                m_ItemController.RestoreDefaultValue(ref OperationData);
                BuildForm();
                UpdateForm();
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateParameterTree, (Mileria.GXW3.WorkWindow.Parameter.Common.EventParam)(0));
                OperationData.Clear();
            }
            finally
            {
                m_bCanUpdateGuidanceWithCursorMoveEvent = true;
            }
            
            return true;
        }

        /// <summary>
        /// Commits pending edits through the controller and repaints only when that succeeds. When
        /// the commit fails, the grid is left as it was and false is returned.
        /// </summary>
        public bool ApplyEditValue()
        {
            if (!m_ItemController.ApplyEditValue())
            {
                return false;
            }

            UpdateForm();

            return true;
        }

        /// <summary>
        /// With bCheckOnly, the supplied checker validates the values and nothing more is raised.
        /// Otherwise the controller checks all values itself and UpdateData is raised so that other
        /// views see the result. The grid is repainted in both branches so that error styles match
        /// the outcome.
        /// </summary>
        public bool CheckEditValue(bool bCheckOnly, Mileria.GXW3.WorkWindow.Parameter.Common.CheckerAccessor Checker)
        {
            bool bRet = true;

            if (bCheckOnly)
            {
                bRet = m_ItemController.CheckOnlyAllEditValue(Checker);
                UpdateForm();
            }
            else
            {
                bRet = m_ItemController.CheckAllEditValue();
                UpdateForm();
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateData, (Mileria.GXW3.WorkWindow.Parameter.Common.EventParam)(0));
            }

            return bRet;
        }

        public bool RegistEditValue(Mileria.GXW3.WorkWindow.Parameter.Common.CheckerAccessor Checker)
        {
            return m_ItemController.RegistNodeEdittingValue(Checker);
        }

        public bool IsDefaultValue(bool bSubWnd=false)
        {
            return m_ItemController.IsDefaultValue();
        }

        public bool IsModified()
        {
            return m_ItemController.IsModified();
        }

        /// <summary>
        /// Jumps to a cell named by an error or search result. args.iParam1 carries the error kind,
        /// dwParam2 the data row and dwParam3 the column. The method picks the view that shows that
        /// column, selects and focuses the cell and posts its guidance. For a check jump it also
        /// re-runs validation and raises UpdateData. SetCategory is raised last in every path that
        /// does not throw.
        /// </summary>
        public void ActiveParameter(ParamEventArgs args)
        {
            FlexGrid_BeginUpdate();
            try
            {
                NetCCompositionItemInfoComboBox Item = (NetCCompositionItemInfoComboBox)m_ItemController.GetItemInfo(NID.MNET_TYPE_DISPLAYINFO);
                int row = (int)args.dwParam2;
                int col = (int)args.dwParam3;
                // ComboBoxItem is indexed with the current view's combo index, so a view must be
                // selected; an index of -1 throws here. id starts as the current view's item ID
                // and is passed by reference to the converters below, which may replace it.
                int id = (int)Item.ComboBoxItem[dispItemChangeCombo.SelectedIndex].dwItemID;

                /*
                 * I-f4480
                 * An error occured in a assign area, except communication error
                 */
                if (!m_ItemController.IsLocalErrorCheckType(args.iParam1))
                {
                    // For assignment-area errors, the target column and display view come from the
                    // error code. For communication errors, only the view is derived from the
                    // reported column.
                    col = NetCCompositionErrorConvert.GetErrorCol(args.iParam1, args.dwParam3, m_wModuleFuncKindValue, m_wCategoryID, ref id);
                }
                // I-f4480 ( Communication error )
                else
                {
                    NetCCompositionErrorConvert.GetDspItemComboIndex(col, m_wModuleFuncKindValue, m_wCategoryID, ref id);
                }

                // The display combo is switched before selecting, so the target column is visible
                // when it gets focus.
                dispItemChangeCombo.SelectedIndex = Item.ItemIDToComboIndex(id);
                UpdateColDspStatus();
                NetCCompositionItemInfo ItemNetCC = m_ItemController.GetItemInfo(NID.MNET_COMPOSITION_INFO_SET);
                // A negative row means the error is not tied to a station, so the first data row
                // is selected.
                if (row < 0)
                {
                    FlexGrid.Select(FIRST_DISPLAY_CELL, col, true);
                }
                else
                {
                    // A non-negative row is a data row and is shifted past the header. For
                    // example, data row 2 becomes grid row 6.
                    FlexGrid.Select(row + FIRST_DISPLAY_CELL, col, true);
                }
                FlexGrid.Focus();

                // Guidance uses the resolved column rather than the column in args, because
                // GetErrorCol may have replaced it.
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateGuidance, ItemNetCC.GetDescription(col));

                if (ParamEventArgs.JumpTypes.JumpCheck == args.JumpType)
                {
                    m_ItemController.CheckEditValue();
                }

                // The grid is repainted when the caller asks for it through bParam1, or after the
                // check above, since that check can change which cells are in error.
                if (args.bParam1 || (ParamEventArgs.JumpTypes.JumpCheck == args.JumpType))
                {
                    UpdateForm();
                }

                if (ParamEventArgs.JumpTypes.JumpCheck == args.JumpType)
                {
                    m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateData, (Mileria.GXW3.WorkWindow.Parameter.Common.EventParam)(0));
                }

                m_EventTransferInstance.FireEvent(m_llElementID, EventType.SetCategory, m_wCategoryID);
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        public ushort CheckDataStatus(bool bSubWnd=false)
        {
            return m_ItemController.CheckDataStatus();
        }

        public bool IsIncludeNodeID(uint dwNodeID)
        {
            return m_ItemController.IsIncludeNodeID(dwNodeID);
        }

        public void ShowSubWindow(Control ParentControl)
        {
        }

        /// <summary>
        /// Applies one undo or redo step. Each recorded cell is written back with its old or new
        /// text, then the grid repaints, grid items are told about the update and the tree status
        /// refreshes. The values are written directly, so no new OperationData is posted for this
        /// step.
        /// </summary>
        public void RestoreEditOperation(OperationData OperationData)
        {
            // An empty operation does nothing.
            if (0 >= OperationData.Count)
            {
                return;
            }

            NetCCompositionItemInfo ItemInfo = m_ItemController.GetItemInfo(NID.MNET_COMPOSITION_INFO_SET);

            foreach (EdittingData data in OperationData)
            {
                // Data rows are grid rows minus the header offset. GetPasteString picks the old or
                // new value depending on whether this is an undo.
                ItemInfo.SetValueString(data.GetPasteString(OperationData.IsUndo), data.Row - FIRST_DISPLAY_CELL, data.Col);
            }

            UpdateForm();

            NetCCompositionItemInfoGrid ItemInfoGrid = ItemInfo as NetCCompositionItemInfoGrid;
            if (null != ItemInfoGrid)
            {
                ItemInfoGrid.NotifyUpdate();
            }

            // Selection moves to the last recorded cell that still exists; rows may have been
            // removed since that edit.
            for (int i = OperationData.Count-1; i >=0 ; i--)
            {
                if(OperationData[i].Row < FlexGrid.Rows.Count)
                {
                    FlexGrid.Select(OperationData[i].Row, OperationData[i].Col);
                    break;
                }
            
            }
        
            FlexGrid.Focus();
            m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, (Mileria.GXW3.WorkWindow.Parameter.Common.EventParam)(0));
        }

        /// <summary>
        /// Copy, cut and paste are offered only while the grid control itself has focus.
        /// </summary>
        public bool CanCopy()
        {
            return FlexGrid.Focused;
        }

        /// <summary>
        /// Builds clipboard text from the selection. Each selected row becomes one line ending in a
        /// carriage return, hidden columns are skipped, and values come from GetClipString rather
        /// than the displayed cell text. For example, rows 4 and 5 with columns 2 to 4 selected and
        /// column 3 hidden produce "a\tc\rd\tf\r".
        /// </summary>
        public void Copy()
        {
            if(!CanCopy())
            {
                return;
            }

            string szCopyString ="";
            CellRange range= FlexGrid.Selection;
            NetCCompositionItemInfo CompositionItem = m_ItemController.GetItemInfo(NID.MNET_COMPOSITION_INFO_SET);

            for(int i=range.r1;i<=range.r2;++i)
            {
                for (int j=range.c1;j<=range.c2;j++)
                {
                    if(FlexGrid.Cols[j].Visible == true)
                    {
                        szCopyString += CompositionItem.GetClipString(i-FIRST_DISPLAY_CELL, j);

                        // Cells are separated by tabs, but no tab follows the final visible
                        // column, so each row ends with "\r".
                        if (!(j == range.c2) && (false == IsLastCol(j)))
                        {
                            szCopyString += "\t";
                        }
                    }
                }
                szCopyString += "\r";
            }

            // A clipboard failure is ignored without a message, so Copy does not report it to the
            // user.
            try
            {
                System.Windows.Forms.Clipboard.SetDataObject(szCopyString);
            }
            catch
            {
            }
        }

        public bool CanCut()
        {
            return FlexGrid.Focused;
        }
        
        /// <summary>
        /// Copies the selection, then resets it to defaults, so the cells end up holding default
        /// values rather than being empty. RestoreDefaultCellRange posts the reset as its own undo
        /// step.
        /// </summary>
        public void Cut()
        {
            if (!CanCut())
            {
                return;
            }

            Copy();
            RestoreDefaultCellRange();
        }
        
        public bool CanPaste()
        {
            return FlexGrid.Focused;
        }
        /// <summary>
        /// Spreads clipboard text over the selection using CommonFunction.CalcPasteRange. A cell is
        /// written only if it accepts input under the current assign method and passes both the
        /// type check and the controller check. All accepted changes form one OperationData, so a
        /// paste is undone as a single step. Nothing is posted when no cell changed.
        /// </summary>
        public void Paste()
        {
            if (!CanPaste())
            {
                return;
            }

            string pasteText = "";
            try
            {
                // Any exception while reading the clipboard ends the paste with no change.
                if (!(ClipBoard.ContainsText()))
                {
                    return;
                }

                pasteText = ClipBoard.GetText();
            }
            catch
            {
                return;
            }

            NetCCompositionItemInfo CompositionItem = m_ItemController.GetItemInfo(NID.MNET_COMPOSITION_INFO_SET);

            OperationData operation = new OperationData();
            operation.EditorControl = this;

            List<PasteData> pasteDataList = new List<PasteData>();
            // The points hold (column, row), so X is the left column and Y is the top row of the
            // selection.
            Point pntCellRangeTL = new Point(FlexGrid.Selection.c1, FlexGrid.Selection.r1);
            Point pntCellRangeBR = new Point(FlexGrid.Selection.c2, FlexGrid.Selection.r2);

            CommonFunction.CalcPasteRange(pasteText, pntCellRangeTL, pntCellRangeBR, ref pasteDataList);

            // The assign method is read once, so every cell in this paste is judged against the
            // same BIT_COL or WORD_COL group.
            int MaskFlg = GetSelAssignMethod();
            
            foreach (PasteData data in pasteDataList)
            {
                // ConvertPasteCol turns the piece's column into a real grid column, taking into
                // account the hidden columns from the selection's left edge onward. A result of -1
                // means no such column exists, and the piece is dropped.
                int iColNo = ConvertPasteCol(pntCellRangeTL.X, data.Col);
                if (iColNo < 0)
                {
                    continue;
                }

                // A column whose mask is 0 never accepts input. A BIT_COL or WORD_COL column is
                // skipped unless it matches the current assign method; FlexGrid_StartEdit applies
                // the same rule to typing.
                int iMaskFlg = (int)(DevAssignMethod.ALL_COL);
                CompositionItem.GetNetCCompositionColMaskPattern(iColNo, ref iMaskFlg);
                if (0 == iMaskFlg)
                {
                    continue;
                }

                /*
                 * I-f2942
                 */
                if((((int)DevAssignMethod.BIT_COL) == iMaskFlg) && (iMaskFlg != MaskFlg))
                {
                    continue;
                }

                if ((((int)DevAssignMethod.WORD_COL) == iMaskFlg) && (iMaskFlg != MaskFlg))
                {
                    continue;
                }

                // Pasted data that extends past the last row or column is dropped. Only cells
                // whose value really changed go into the undo operation.
                if ((FlexGrid.Rows.Count > data.Row) && (FlexGrid.Cols.Count > iColNo) && (!CompositionItem.IsReadOnlyCol(data.Row - FIRST_DISPLAY_CELL, iColNo)))
                {
                    string pasteString = data.PasteString;
                    // CheckPasteTypeString may rewrite pasteString by reference to fit the column
                    // type. A false result skips only this cell.
                    if (false == CompositionItem.CheckPasteTypeString(iColNo, ref pasteString))
                    {
                        continue;
                    }

                    // checkString starts as the type-checked text and may be replaced by the
                    // controller's value for this data row and column. The replaced text is what
                    // gets stored.
                    string checkString = pasteString;
                    if(false == m_ItemController.CheckPasteString(data.Row - FIRST_DISPLAY_CELL, iColNo, pasteString, ref checkString))
                    {
                        continue;
                    }

                    EdittingData editData = CompositionItem.SetValueString(checkString, data.Row - FIRST_DISPLAY_CELL, iColNo);
                    if (editData.IsEditting())
                    {
                        operation.AddData(editData);
                    }
                }
            }

            // After a paste that changed something, the grid repaints once, grid items are
            // notified, and the operation is posted for undo before the tree status refreshes.
            if (0 < operation.Count)
            {
                UpdateForm();

                NetCCompositionItemInfoGrid ItemInfoGrid = CompositionItem as NetCCompositionItemInfoGrid;
                if (null != ItemInfoGrid)
                {
                    ItemInfoGrid.NotifyUpdate();
                }

                m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operation);
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, (Mileria.GXW3.WorkWindow.Parameter.Common.EventParam)(0));
            }
        }
        

        public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
        {
        }

        public void UpdateWindow(ParamEventArgs args)
        {
        }

        /// <summary>
        /// Returns true when no visible column lies to the right of col, including when col is the
        /// last grid column. Copy uses it to avoid adding a tab after the last visible column.
        /// </summary>
        private bool IsLastCol(int col)
        {
            for (int i = col + 1; i < FlexGrid.Cols.Count; ++i)
            {
                if (FlexGrid.Cols[i].Visible == true)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Walks right from startPos and counts hidden columns. It returns the first column i for
        /// which i minus that count equals col. For example, with startPos 2, column 3 hidden and
        /// col 4: i=4 gives 4-1=3 and i=5 gives 5-1=4, so the result is 5. When every column has
        /// been passed without a match, the result is -1.
        /// </summary>
        private int ConvertPasteCol(int startPos, int col)
        {
            int nResult = -1;
            int invisibleColCount = 0;

            for (int i = startPos; i < FlexGrid.Cols.Count; ++i)
            {
                if (FlexGrid.Cols[i].Visible == false)
                {
                    ++invisibleColCount;
                }
                // This maps the paste offset, which counts only visible columns, back to a real
                // grid column index. For example, with startPos 2, column 3 hidden and col offset
                // 2, the method returns column 5. It returns -1 when the offset runs past the last
                // column.
                if (col == i - invisibleColCount)
                {
                    nResult = i;
                    break;
                }
            }

            return nResult;
        }

        /// <summary>
        /// Recreates the data rows to match the controller's current station count. The count is
        /// pushed back to the controller, the grid is cut back to its header, the merged header is
        /// rebuilt, and each new row gets base styles chosen by column mask. Values are not written
        /// here, so UpdateForm must follow to fill them. A count of 0 leaves only the header rows.
        /// </summary>
        private void BuildForm()
        {
            FlexGrid_BeginUpdate();

            try
            {
                /*
                 * Deal with NET/CC combination count
                 */
                int NetCCSetCount = m_ItemController.GetNetCCompositionCount();
                m_ItemController.SetTotalStaCountForGrid((uint)NetCCSetCount);
                // Cutting the grid back to its header rows drops every data row before the rows
                // are re-added, so calling this more than once never duplicates rows.
                this.FlexGrid.Rows.Count = FIRST_DISPLAY_CELL;
                // Cell buttons are shown on every cell that has one, so combo and ellipsis columns
                // show their button without entering edit mode first.
                FlexGrid.ShowButtons = ShowButtonsEnum.Always;
                BuildFixedGrid();

                NetCCompositionItemInfo CompositionItem = m_ItemController.GetItemInfo(NID.MNET_COMPOSITION_INFO_SET);

                for (int iRowCount = 0; iRowCount < NetCCSetCount; iRowCount++)
                {
                    // The literal 4 equals FIRST_DISPLAY_CELL, the number of fixed header rows.
                    int row = iRowCount + 4;
                    FlexGrid.AddItem("", row);

                    // The count of 43 must match FlexGrid.Cols.Count, which is set in
                    // BuildFixedGrid.
                    for (int iColCount = 0; iColCount < 43; iColCount++)
                    {
                        int type = -1;
                        int maxDigitNum = 1;
                        CompositionItem.GetNetCCompositionColTypeInfo(iColCount, ref type, ref maxDigitNum);

                        CellStyle style;
                        // The starting mask is ALL_COL, which is the value that remains if
                        // GetNetCCompositionColMaskPattern does not assign one.
                        int iMask = (int)(DevAssignMethod.ALL_COL);
                        CompositionItem.GetNetCCompositionColMaskPattern(iColCount, ref iMask);
                        // BIT_COL and WORD_COL cells get no style here; UpdateAssignMaskStatus
                        // styles them later according to the current assign method.
                        switch (iMask)
                        {
                            case ((int)DevAssignMethod.BIT_COL): break;
                            case ((int)DevAssignMethod.WORD_COL): break;
                            case ((int)DevAssignMethod.ALL_COL):
                                {
                                    style = GetCellStyle(iColCount, CellType.Default);
                                    FlexGrid.SetCellStyle(row, iColCount, style);
                                    break;
                                }

                            case 0:
                                style = GetCellStyle(iColCount, CellType.Readonly);
                                FlexGrid.SetCellStyle(row, iColCount, style);
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// Registers named grid styles before any cell uses them. First, the item names of each
        /// combo column are collected; then one style is added for each column group and state.
        /// Each key is a NetCCompositionStyleColumn value followed by a CellType name, the same
        /// shape that GetCellStyle builds from a column or base index. The read-only and error
        /// styles reuse the combo lists, so their drop-downs still show names.
        /// </summary>
        private void CreateCellStyle()
        {
            CellStyle cell = null;
            string strCellStyleKey = "";

            InitialCellStyle();

            Dictionary<int, string> dic = new Dictionary<int, string>();
            NetCCompositionItemInfo item = m_ItemController.GetItemInfo(NID.MNET_COMPOSITION_INFO_SET);

            for (int i = 0; i < 43; ++i)
            {
                int types = -1;
                int digitNum = 1;

                item.GetNetCCompositionColTypeInfo(i, ref types, ref digitNum);
                if (types == (int)PT.COMBOBOX)
                {
                    List<ST_PARAM_WNDINFO_COMBO> comboItemList = new List<ST_PARAM_WNDINFO_COMBO>();
                    item.GetComboBoxInfo(i, ref comboItemList);
                    string items = "";
                    for (int j = 0; j < comboItemList.Count; j++)
                    {
                        items += comboItemList[j].szItemName;
                        items += '|';
                    }
                    dic[i] = items;
                }
            }

            // This first key is built from the numeric CellType.Default value, not from a column
            // value. Its cells use the control colour for both background and border.
            strCellStyleKey = ((int)(Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Default)).ToString() + Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Default.ToString();
            cell = FlexGrid.Styles.Add(strCellStyleKey);
            cell.DataType = typeof(String);
            cell.TextAlign = TextAlignEnum.RightCenter;
            cell.BackColor = ColorDefine.BackColor_Control;
            cell.Border.Color = ColorDefine.BackColor_Control;

            // The station column's default style has the same control-coloured look as the first
            // style but is left-aligned.
            strCellStyleKey = ((int)(NetCCompositionStyleColumn.CellSta)).ToString() + Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Default.ToString();
            cell = FlexGrid.Styles.Add(strCellStyleKey);
            cell.DataType = typeof(String);
            cell.TextAlign = TextAlignEnum.LeftCenter;
            cell.BackColor = ColorDefine.BackColor_Control;
            cell.Border.Color = ColorDefine.BackColor_Control;

            strCellStyleKey = ((int)(NetCCompositionStyleColumn.CellStationType)).ToString() + Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Default.ToString();
            cell = FlexGrid.Styles.Add(strCellStyleKey);
            cell.DataType = typeof(String);
            cell.TextAlign = TextAlignEnum.RightCenter;
            // SetCellStyleObject overwrites the colours from m_CellStyleDef, which
            // InitialCellStyle filled at the top of this method.
            SetCellStyleObject(CellType.Default, ref cell);

            strCellStyleKey = ((int)(NetCCompositionStyleColumn.CellModuleType)).ToString() + Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Default.ToString();
            cell = FlexGrid.Styles.Add(strCellStyleKey);
            cell.DataType = typeof(String);
            SetCellStyleComboList((int)NetCCompositionStyleColumn.CellModuleType, ref cell, dic);
            cell.TextAlign = TextAlignEnum.LeftCenter;
            SetCellStyleObject(CellType.Default, ref cell);

            strCellStyleKey = ((int)(NetCCompositionStyleColumn.CellPointAssignMethod)).ToString() + Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Default.ToString();
            cell = FlexGrid.Styles.Add(strCellStyleKey);
            cell.DataType = typeof(String);
            SetCellStyleComboList((int)NetCCompositionStyleColumn.CellPointAssignMethod, ref cell, dic);
            cell.TextAlign = TextAlignEnum.LeftCenter;
            SetCellStyleObject(CellType.Default, ref cell);

            strCellStyleKey = ((int)(NetCCompositionStyleColumn.CellUnitSecureAssignMethod)).ToString() + Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Default.ToString();
            cell = FlexGrid.Styles.Add(strCellStyleKey);
            cell.DataType = typeof(String);
            SetCellStyleComboList((int)NetCCompositionStyleColumn.CellUnitSecureAssignMethod, ref cell, dic);
            cell.TextAlign = TextAlignEnum.LeftCenter;
            SetCellStyleObject(CellType.Default, ref cell);

            strCellStyleKey = ((int)(NetCCompositionStyleColumn.CellNumberHexCreator)).ToString() + Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Default.ToString();
            cell = FlexGrid.Styles.Add(strCellStyleKey);
            cell.DataType = typeof(String);
            // A ComboList of "|..." gives these cells an ellipsis button while still allowing
            // typed text. Clicking the button raises CellButtonClick.
            cell.ComboList = "|...";
            cell.TextAlign = TextAlignEnum.LeftCenter;
            SetCellStyleObject(CellType.Default, ref cell);

            // Read-only variants follow for the same column keys, CellSta included. The error
            // group after them starts at CellStationType.
            strCellStyleKey = ((int)(NetCCompositionStyleColumn.CellSta)).ToString() + Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Readonly.ToString();
            cell = FlexGrid.Styles.Add(strCellStyleKey);
            cell.DataType = typeof(String);
            cell.TextAlign = TextAlignEnum.LeftCenter;
            SetCellStyleObject(CellType.Readonly, ref cell);

            strCellStyleKey = ((int)(NetCCompositionStyleColumn.CellStationType)).ToString() + Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Readonly.ToString();
            cell = FlexGrid.Styles.Add(strCellStyleKey);
            cell.DataType = typeof(String);
            cell.TextAlign = TextAlignEnum.RightCenter;
            SetCellStyleObject(CellType.Readonly, ref cell);

            strCellStyleKey = ((int)(NetCCompositionStyleColumn.CellModuleType)).ToString() + Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Readonly.ToString();
            cell = FlexGrid.Styles.Add(strCellStyleKey);
            cell.DataType = typeof(String);
            SetCellStyleComboList((int)NetCCompositionStyleColumn.CellModuleType, ref cell, dic);
            cell.TextAlign = TextAlignEnum.LeftCenter;
            SetCellStyleObject(CellType.Readonly, ref cell);

            strCellStyleKey = ((int)(NetCCompositionStyleColumn.CellPointAssignMethod)).ToString() + Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Readonly.ToString();
            cell = FlexGrid.Styles.Add(strCellStyleKey);
            cell.DataType = typeof(String);
            SetCellStyleComboList((int)NetCCompositionStyleColumn.CellPointAssignMethod, ref cell, dic);
            cell.TextAlign = TextAlignEnum.LeftCenter;
            SetCellStyleObject(CellType.Readonly, ref cell);

            strCellStyleKey = ((int)(NetCCompositionStyleColumn.CellUnitSecureAssignMethod)).ToString() + Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Readonly.ToString();
            cell = FlexGrid.Styles.Add(strCellStyleKey);
            cell.DataType = typeof(String);
            SetCellStyleComboList((int)NetCCompositionStyleColumn.CellUnitSecureAssignMethod, ref cell, dic);
            cell.TextAlign = TextAlignEnum.LeftCenter;
            SetCellStyleObject(CellType.Readonly, ref cell);

            strCellStyleKey = ((int)(NetCCompositionStyleColumn.CellNumberHexCreator)).ToString() + Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Readonly.ToString();
            cell = FlexGrid.Styles.Add(strCellStyleKey);
            cell.DataType = typeof(String);
            cell.ComboList = "|...";
            cell.TextAlign = TextAlignEnum.LeftCenter;
            SetCellStyleObject(CellType.Readonly, ref cell);

            strCellStyleKey = ((int)(NetCCompositionStyleColumn.CellStationType)).ToString() + Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Error.ToString();
            cell = FlexGrid.Styles.Add(strCellStyleKey);
            cell.DataType = typeof(String);
            cell.TextAlign = TextAlignEnum.RightCenter;
            SetCellStyleObject(CellType.Error, ref cell);

            strCellStyleKey = ((int)(NetCCompositionStyleColumn.CellModuleType)).ToString() + Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Error.ToString();
            cell = FlexGrid.Styles.Add(strCellStyleKey);
            cell.DataType = typeof(String);
            SetCellStyleComboList((int)NetCCompositionStyleColumn.CellModuleType, ref cell, dic);
            cell.TextAlign = TextAlignEnum.LeftCenter;
            SetCellStyleObject(CellType.Error, ref cell);

            strCellStyleKey = ((int)(NetCCompositionStyleColumn.CellPointAssignMethod)).ToString() + Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Error.ToString();
            cell = FlexGrid.Styles.Add(strCellStyleKey);
            cell.DataType = typeof(String);
            SetCellStyleComboList((int)NetCCompositionStyleColumn.CellPointAssignMethod, ref cell, dic);
            cell.TextAlign = TextAlignEnum.LeftCenter;
            SetCellStyleObject(CellType.Error, ref cell);

            strCellStyleKey = ((int)(NetCCompositionStyleColumn.CellUnitSecureAssignMethod)).ToString() + Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Error.ToString();
            cell = FlexGrid.Styles.Add(strCellStyleKey);
            cell.DataType = typeof(String);
            SetCellStyleComboList((int)NetCCompositionStyleColumn.CellUnitSecureAssignMethod, ref cell, dic);
            cell.TextAlign = TextAlignEnum.LeftCenter;
            SetCellStyleObject(CellType.Error, ref cell);

            strCellStyleKey = ((int)(NetCCompositionStyleColumn.CellNumberHexCreator)).ToString() + Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Error.ToString();
            cell = FlexGrid.Styles.Add(strCellStyleKey);
            cell.DataType = typeof(String);
            cell.ComboList = "|...";
            cell.TextAlign = TextAlignEnum.LeftCenter;
            SetCellStyleObject(CellType.Error, ref cell);
        }

        /// <summary>
        /// Copies the colour pair for cellType onto the style. A state missing from the table
        /// leaves the style's colours as they were.
        /// </summary>
        private void SetCellStyleObject(CellType cellType, ref CellStyle cellStyle)
        {
            CellStyleDef cellStyleDef;

            if (m_CellStyleDef.TryGetValue(cellType, out cellStyleDef))
            {
                cellStyle.ForeColor = cellStyleDef.ForeColor;
                cellStyle.BackColor = cellStyleDef.BackColor;
            }
        }

        /// <summary>
        /// Applies the collected item list stored for the given column key. A column without an
        /// entry keeps whatever ComboList the style already had.
        /// </summary>
        private void SetCellStyleComboList(int Dic_Key, ref CellStyle cellStyle, Dictionary<int, string> comboList)
        {
            string comboListString;

            if (comboList.TryGetValue(Dic_Key, out comboListString))
            {
                cellStyle.ComboList = comboListString;
            }
        }

        /// <summary>
        /// Returns the registered style for a column in a given state. For example, column 30 with
        /// CellType.Readonly resolves to base 2 and key "2Readonly", column 39 resolves to base 26,
        /// and column 40 keeps its own index and resolves to "40Readonly".
        /// </summary>
        private CellStyle GetCellStyle(int iColCount, CellType type)
        {
            int baseid = iColCount;

            // Columns TYPE_COLUMN_INDEX to +23 and +25 to +36 (2..25 and 27..38) share the style
            // registered under key 2; columns +24 and +37 (26 and 39) share key 26. Any other
            // column looks up a style keyed by its own index, so a style must exist under that key
            // or the lookup finds nothing.
            if (TYPE_COLUMN_INDEX <= iColCount && (TYPE_COLUMN_INDEX + 23) >= iColCount
                || (TYPE_COLUMN_INDEX + 25) <= iColCount && (TYPE_COLUMN_INDEX + 36) >= iColCount)
            {
                baseid = TYPE_COLUMN_INDEX;
            }
            else if (TYPE_COLUMN_INDEX + 24 == iColCount || TYPE_COLUMN_INDEX + 37 == iColCount)
            {
                baseid = TYPE_COLUMN_INDEX + 24;
            }

            // Style keys are the column (or base) index followed by the CellType name, for example
            // "2Readonly". They must match the keys CreateCellStyle builds from the numeric
            // CellType value plus the name.
            return FlexGrid.Styles[baseid.ToString() + type.ToString()];
        }

        /// <summary>
        /// Applies the station-specific layout, and only in that mode. It hides the station-count
        /// controls and the batch button, shows the reference group with localised labels, enlarges
        /// the top panel and moves the view selector to the top-left. The reference controls are
        /// enabled unless the module is a master station. In other modes nothing changes and the
        /// designer layout stays.
        /// </summary>
        private void BuildFormForStationInherentSet()
        {
            if (!NetCCompositionCompareKind.IsStationInherentSetting(m_wModuleFuncKindValue, m_wCategoryID))
            {
                return;
            }

            // The 80-pixel header row fits the reference-setting group, which is taller than the
            // default 47-pixel header.
            this.tableLayoutPanel.RowStyles[0] = new RowStyle(SizeType.Absolute, 80);

            //non-visible
            this.packageSetupButton.Visible = false;
            this.packageSetupButton.Enabled = false;
            this.staCountStatic.Visible = false;
            this.staCountStatic.Enabled = false;
            this.staCountTextBox.Visible = false;
            this.staCountTextBox.Enabled = false;

            //change text
            this.referenceButton.Text = StringResource.Instance.GetString(GXW3StringID.CMN_Btn_SharedGroup);
            this.referenceGroup.Text = StringResource.Instance.GetString(GXW3StringID.CMN_Label_ReferenceSetting);
            this.projectNameStatic.Text = StringResource.Instance.GetString(GXW3StringID.CMN_Label_ProjectName);
            this.masterStaStatic.Text = StringResource.Instance.GetString(GXW3StringID.CMN_Label_MasterStation);
            this.referenceGroup.Visible = true;
            this.referenceGroup.Enabled = true;
            this.referenceButton.Visible = true;
            this.referenceButton.Enabled = true;
            this.projectNameTextBox.Visible = true;
            this.projectNameTextBox.Enabled = true;
            this.masterStaCombo.Visible = true;
            this.masterStaCombo.Enabled = true;
            this.projectNameStatic.Visible = true;
            this.projectNameStatic.Enabled = true;
            this.masterStaStatic.Visible = true;
            this.masterStaStatic.Enabled = true;

            // The panel height matches the 80-pixel row set above. The view label and its combo
            // move to the top-left corner of the panel.
            this.panel1.Size = new System.Drawing.Size(764,80);
            this.dispItemChangeStatic.Location = new System.Drawing.Point(5, 5);
            this.dispItemChangeStatic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dispItemChangeCombo.Location = new System.Drawing.Point(100, 5);

            // Master stations cannot take a master from another project, so the reference controls
            // are disabled for them.
            if (NetCCompositionCompareKind.IsMasterStation(m_wModuleFuncKindValue))
            {
                this.referenceButton.Enabled = false;
                this.masterStaCombo.Enabled = false;
            }
            else
            {
                this.referenceButton.Enabled = true;
                this.masterStaCombo.Enabled = true;
            }
            // The project name starts empty and is filled only after a reference project has been
            // opened.
            this.projectNameTextBox.Text = string.Empty;

            // I-p857
            this.dispItemChangeCombo.Focus();
        }

        /// <summary>
        /// Resets the header part of the grid. It clears the merges, gives this control, the count
        /// box and the grid empty context menus, fixes the column count at 43, and merges each
        /// title range.
        /// </summary>
        private void BuildFixedGrid()
        {
            // Clearing the merges first stops repeated BuildForm calls from adding the same ranges
            // again.
            this.FlexGrid.MergedRanges.Clear();
            // The empty context menus replace the default ones. Right-click and the Apps key raise
            // ShowContextMenu through EventTransfer instead.
            this.ContextMenu = new System.Windows.Forms.ContextMenu();
            this.staCountTextBox.ContextMenu = new System.Windows.Forms.ContextMenu();
            this.FlexGrid.ContextMenu = new System.Windows.Forms.ContextMenu();
            // The loops in BuildForm, CreateCellStyle and UpdateAssignMaskStatus that run to the
            // literal 43 depend on this column count.
            this.FlexGrid.Cols.Count = 43;
            this.FlexGrid.AllowMerging = AllowMergingEnum.Custom;

            for (int i = 0; i < m_stNetCCompositionTitleInfo.Count; ++i)
            {
                CellRange range = FlexGrid.GetCellRange(m_stNetCCompositionTitleInfo[i].iTopRow, m_stNetCCompositionTitleInfo[i].iLeftCol, m_stNetCCompositionTitleInfo[i].iBottomRow, m_stNetCCompositionTitleInfo[i].iRightCol);
                // Setting Data on a range writes the title into its cells. Together with the merge
                // added below, the block shows the title once, and custom merging merges only the
                // ranges listed in MergedRanges.
                range.Data = m_stNetCCompositionTitleInfo[i].szTitle;
                // Each title entry defines one merged header cell spanning its top-left to
                // bottom-right corners in the fixed rows; the text is centred across the whole
                // span.
                range.StyleNew.TextAlign = TextAlignEnum.CenterCenter;

                FlexGrid.MergedRanges.Add(range);
            }
        }

        /// <summary>
        /// Repaints the grid from the controller. In composition mode the station-count box is
        /// refreshed first; then every cell value is written and the cell styles are reapplied.
        /// </summary>
        private void UpdateForm()
        {
            FlexGrid_BeginUpdate();
            try
            {
                if (NetCCompositionCompareKind.IsNetCComposition(m_wModuleFuncKindValue, m_wCategoryID))
                {
                    UpdateEditBoxCtrl();
                }

                UpdateFlexGridCell();
                UpdateAssignMaskStatus();
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// Restyles every data cell from scratch in three layers. The base state comes from the
        /// error status and the assign-method mask, ChangeCellStyle then applies per-cell error or
        /// read-only states, and finally the I/O master rows are styled. For example, with the
        /// Point method a WORD_COL cell without an error becomes Readonly, while a BIT_COL cell
        /// stays Default.
        /// </summary>
        private void UpdateAssignMaskStatus()
        {
            int iSelAssignMethod = 0;
            int iMask = 0;
         
            iSelAssignMethod = GetSelAssignMethod();

            CellStyle style;
            CellRange range;
            NetCCompositionItemInfo ItemInfo = m_ItemController.GetItemInfo(NID.MNET_COMPOSITION_INFO_SET);
            int count = m_ItemController.GetNetCCompositionCount();
            for (int iDataRowCount = 0; iDataRowCount < count; ++iDataRowCount)
            {
                int iFlexRowCount = FIRST_DISPLAY_CELL + iDataRowCount;
                for (int iColCount = 0; iColCount < 43; ++iColCount)
                {
                    ItemInfo.GetNetCCompositionColMaskPattern(iColCount, ref iMask);

                    CellType type = CellType.Default;
                    // An error takes precedence over the mask, so an error in a column of the
                    // group not in use still shows the error style.
                    if (ItemInfo.IsError(iDataRowCount, iColCount))
                    {
                        type = CellType.Error;
                    }
                    // I-f2942 ( Chg BitData_Disp )
                    else if ((iSelAssignMethod == iMask) || (((int)DevAssignMethod.ALL_COL) == iMask))
                    {
                        type = CellType.Default;
                    }
                    else if (((int)DevAssignMethod.INVALID_COL) == iMask)
                    {
                        type = CellType.Default;
                    }
                    else
                    {
                        type = CellType.Readonly;
                    }

                    style = GetCellStyle(iColCount, type);

                    range = FlexGrid.GetCellRange(iFlexRowCount, iColCount);
                    range.Style = style;

                    // ChangeCellStyle runs after the mask style so that per-cell error and
                    // read-only states override it.
                    ChangeCellStyle(ItemInfo, iFlexRowCount, iDataRowCount, iColCount);
                }
            }

            // I/O master rows are styled last so that their read-only look wins over everything
            // set above.
            UpdateIOMasterSetRow();
        }

        /// <summary>
        /// Overrides a cell's style only for error or read-only cells. Default, modified and
        /// deleted states keep the mask-based style already applied. Error is tested before
        /// read-only, so a read-only cell that has an error shows the error style.
        /// </summary>
        private void ChangeCellStyle(NetCCompositionItemInfo ItemInfo, int iFlexRow, int iDataRow, int iCol)
        {
            ushort usStatus = EditValueStatus.DEFAULT;
            if (ItemInfo.IsError(iDataRow, iCol))
            {
                usStatus = EditValueStatus.ERROR_VALUE;
            }
            else if (ItemInfo.IsReadOnlyCol(iDataRow, iCol))
            {
                usStatus = EditValueStatus.READ_ONLY;
            }

            CellStyle ItemStyle = null;

            switch (usStatus)
            {
                case EditValueStatus.DEFAULT:
                case EditValueStatus.MODIFY:
                case EditValueStatus.DEL_RIGIST:
                    break;
                case EditValueStatus.READ_ONLY:
                    ItemStyle = GetCellStyle(iCol, CellType.Readonly);
                    break;
                case EditValueStatus.ERROR_VALUE:
                    ItemStyle = GetCellStyle(iCol, CellType.Error);
                    break;
            }

            if (null == ItemStyle)
            {
                return;
            }

            FlexGrid.SetCellStyle(iFlexRow, iCol, ItemStyle);
        }

        /// <summary>
        /// Translates AssignMethod into the mask value of the column group that may be edited. True
        /// (Last) gives WORD_COL, and false (Point) gives BIT_COL. Callers judge columns with other
        /// masks separately.
        /// </summary>
        private int GetSelAssignMethod()
        {
            int iSelAssignMethod = (int)DevAssignMethod.WORD_COL;

            //Last
            if (m_ItemController.AssignMethod == true)
            {
                iSelAssignMethod = (int)DevAssignMethod.WORD_COL;
            }
            //Point
            else
            {
                iSelAssignMethod = (int)DevAssignMethod.BIT_COL;
            }

            return iSelAssignMethod;
        }

        /// <summary>
        /// Shows or hides each of the first COLUMN_MAX columns by ANDing the column's
        /// display-pattern bits with the bit of the selected view. For example, a column whose
        /// pattern includes the DISP_YB bit is shown in the YB view, and it is hidden in the XW
        /// view unless its pattern also includes the DISP_XW bit.
        /// </summary>
        private void UpdateColDspStatus()
        {
            int iSelDspItem = -1;
            int dwMask = -1;
            bool bDisp = false;

            iSelDspItem = GetSelDispItem();

            NetCCompositionItemInfo ItemInfo = m_ItemController.GetItemInfo(NID.MNET_COMPOSITION_INFO_SET);
            for (int i = 0; i < (int)CompositionColIndex.COLUMN_MAX; ++i)
            {
                ItemInfo.GetNetCCompositionColDspPattern(i, ref dwMask);
                // A column is visible only when its display-pattern bits share at least one bit
                // with the selected display item. When GetSelDispItem returns -1, every column
                // with a nonzero pattern stays visible.
                if ((dwMask & iSelDspItem) != 0)
                {
                    bDisp = true;
                }
                else
                {
                    bDisp = false;
                }
                FlexGrid.Cols[i].Visible = bDisp;
            }
        }

        /// <summary>
        /// Gets the display item of the selected item.
        /// </summary>
        /// <returns>-1:failed</returns>
        private int GetSelDispItem()
        {
            try
            {
                // An item ID that matches none of the four views also yields -1, the same value as
                // a failed lookup.
                int iSelDspItem = -1;

                // A combo index outside ComboBoxItem throws here and ends up as -1, which the
                // caller treats as "no view".
                switch (((NetCCompositionItemInfoComboBox)m_ItemController.GetItemInfo(NID.MNET_TYPE_DISPLAYINFO)).ComboBoxItem[dispItemChangeCombo.SelectedIndex].dwItemID)
                {
                    case (int)DispItem.INTERFACE_YB: iSelDspItem = (int)DevAssignMethod.DISP_YB; break;
                    case (int)DispItem.INTERFACE_XW: iSelDspItem = (int)DevAssignMethod.DISP_XW; break;
                    case (int)DispItem.COMMUNICATION_LXLY1: iSelDspItem = (int)DevAssignMethod.DISP_LXLY1; break;
                    case (int)DispItem.COMMUNICATION_LXLY2: iSelDspItem = (int)DevAssignMethod.DISP_LXLY2; break;
                }
                return iSelDspItem;
            }
            catch (System.Exception)
            {
                return -1;
            }
        }

        private void UpdateEditBoxCtrl()
        {
            NetCCompositionItemInfoEditBox Item = (NetCCompositionItemInfoEditBox)m_ItemController.GetItemInfo(NID.MNET_NETCC_SETCOUNT);

            string szEditValue = "";
            Item.GetValueString(ref szEditValue);
            // The Validated handler is detached while the text is set programmatically, so that a
            // later validation does not treat this refresh as a user edit and rebuild the rows
            // again.
            this.staCountTextBox.Validated -= new EventHandler(staCountTextBox_Validated);
            this.staCountTextBox.Text = szEditValue;
            this.staCountTextBox.Validated += new EventHandler(staCountTextBox_Validated);
        }

        /// <summary>
        /// Writes the text of each stored cell into the grid for the first COLUMN_MAX columns,
        /// putting data row i into grid row i + 4. It adds no rows, so BuildForm must already have
        /// created at least GetNetCCompositionCount data rows.
        /// </summary>
        private void UpdateFlexGridCell()
        {
            int iSetCount = 0;
            string szValue = "";

            iSetCount = m_ItemController.GetNetCCompositionCount();
            NetCCompositionItemInfo Item = m_ItemController.GetItemInfo(NID.MNET_COMPOSITION_INFO_SET);
            for (int i = 0; i < iSetCount; i++)
            {
                for (int j = 0; j < (int)CompositionColIndex.COLUMN_MAX; j++)
                {
                    Item.GetValueString(ref szValue, i, j);
                    this.FlexGrid[i + FIRST_DISPLAY_CELL, j] = szValue;
                }
            }
        }

        /// <summary>
        /// Show fixed contents
        /// </summary>
        private void MakeFixedDspItem()
        {
            // Deals with "Total No. of Stations"
            if (NetCCompositionCompareKind.CompareFuncKind(m_wModuleFuncKindValue, UnitFuncKindValue.NetCC_DataLink))
            {
                staCountStatic.Text = StringResource.Instance.GetString(GXW3StringID.CMN_Label_TotalNumberOfStations_For_MELSECNET_H);
            }
            else
            {
                staCountStatic.Text = StringResource.Instance.GetString(GXW3StringID.CMN_Label_TotalNumberOfStations);
            }

            dispItemChangeStatic.Text = StringResource.Instance.GetString(GXW3StringID.CMN_Label_SwichWindows);

            NetCCompositionItemInfoComboBox info = (NetCCompositionItemInfoComboBox)m_ItemController.GetItemInfo(NID.MNET_TYPE_DISPLAYINFO);
            // Combo entries are added in ComboBoxItem order, so a combo index equals an item
            // index. GetSelDispItem and ActiveParameter rely on this when they index ComboBoxItem
            // with SelectedIndex. Items are appended rather than replaced, and InitializeControl
            // is the only caller in this class.
            foreach (ST_PARAM_WNDINFO_COMBO item in info.ComboBoxItem)
            {
                dispItemChangeCombo.Items.Add(item.szItemName);
            }
            int defaultIndex = 0;
            // If the default value cannot be parsed, TryParse leaves defaultIndex at 0 and the
            // first view is selected.
            int.TryParse(info.DefaultValue, out defaultIndex);
            // When the index changes, this assignment raises the view handler, which already
            // applies column visibility. UpdateFlexGridColDspStatus below applies visibility again
            // together with the mask styles.
            dispItemChangeCombo.SelectedIndex = defaultIndex;

            this.packageSetupButton.Text = StringResource.Instance.GetString(GXW3StringID.CMN_Btn_BatchSetting);

            UpdateFlexGridColDspStatus();
            AdJustRestoreString();
        }

        /// <summary>
        /// Fills the master-station combo, in station-specific mode only. A master station gets an
        /// empty combo. Other stations get "No setting" followed by the given names, or only "No
        /// setting" when the list is null.
        /// </summary>
        private void SetupMasterStaComboBox(List<string> masterStationItemList=null)
        {
            if (!(NetCCompositionCompareKind.IsStationInherentSetting(m_wModuleFuncKindValue, m_wCategoryID)))
            {
                return;
            }

            this.masterStaCombo.Items.Clear();
            // The master-station combo is filled only for non-master stations; "No setting" always
            // comes first at index 0.
            if (!NetCCompositionCompareKind.IsMasterStation(m_wModuleFuncKindValue))
            {
                this.masterStaCombo.Items.Add(StringResource.Instance.GetString(GXW3StringID.CMN_Label_NoSetting));

                if (null != masterStationItemList)
                {
                    foreach (string item in masterStationItemList)
                    {
                        this.masterStaCombo.Items.Add(item);
                    }
                }
                // After Items.Clear there is no selection, so this assignment changes the index
                // and raises masterStaCombo_SelectIndexChanged. That handler applies the
                // no-reference choice and resets the row count to the default count.
                this.masterStaCombo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Hook for derived controls, called at the end of MakeFixedDspItem. The base
        /// implementation does nothing.
        /// </summary>
        virtual protected void AdJustRestoreString()
        {

        }

        /// <summary>
        /// Applies mask styles and column visibility together, for use wherever the view or the
        /// assign method may have changed.
        /// </summary>
        private void UpdateFlexGridColDspStatus()
        {
            UpdateAssignMaskStatus();
            UpdateColDspStatus();
        }

        /// <summary>
        /// Resets the selected cells to their defaults. It skips header rows, the station-number
        /// columns, columns with mask 0, the assign group not in use, read-only cells and hidden
        /// columns. Each real change goes into one undo step. When anything changed, the grid
        /// repaints, the step is posted, the tree status refreshes and grid items are notified.
        /// </summary>
        private void RestoreDefaultCellRange()
        {
            OperationData operation = new OperationData();
            operation.EditorControl = this;

            NetCCompositionItemInfo CompositionInfo = m_ItemController.GetItemInfo(NID.MNET_COMPOSITION_INFO_SET);
            NetCCompositionItemInfoGrid GridInfo = CompositionInfo as NetCCompositionItemInfoGrid;

            CellRange range = FlexGrid.Selection;
            for (int iRowCount = range.r1; iRowCount <= range.r2; iRowCount++)
            {
                if (iRowCount < FIRST_DISPLAY_CELL)
                {
                    continue;
                }
                /*
                 * Range start..from 0(STA Column Set)
                 */
                int iMaskFlg = GetSelAssignMethod();

                // Columns are walked from right to left, and columns left of TYPE_COLUMN_INDEX are
                // skipped, so the station-number columns are never reset.
                for (int iColCount = range.c2; range.c1 <= iColCount; iColCount--)
                {
                    if (iColCount < TYPE_COLUMN_INDEX)
                    {
                        continue;
                    }

                    int iType = (int)DevAssignMethod.ALL_COL;
                    CompositionInfo.GetNetCCompositionColMaskPattern(iColCount, ref iType);
                    if (0 == iType)
                    {
                        continue;
                    }

                    /*
                     * I-f2942 
                     */
                    if (((int)DevAssignMethod.BIT_COL) == iType && iType != iMaskFlg)
                    {
                        continue;
                    }

                    if (((int)DevAssignMethod.WORD_COL) == iType && iType != iMaskFlg)
                    {
                        continue;
                    }

                    if (CompositionInfo.IsReadOnlyCol(iRowCount - FIRST_DISPLAY_CELL, iColCount))
                    {
                        continue;
                    }

                    if (!FlexGrid.Cols[iColCount].Visible)
                    {
                        continue;
                    }

                    EdittingData data = CompositionInfo.RestoreDefaultValue(iRowCount - FIRST_DISPLAY_CELL, iColCount);
                    if (data.IsEditting())
                    {
                        operation.AddData(data);
                    }

                    if(null != GridInfo)
                    {
                        // Pairing data is adjusted after every visited cell, even when the reset
                        // changed nothing.
                        GridInfo.ChangePairingData(iRowCount - FIRST_DISPLAY_CELL, iColCount);
                    }
                }
            }

            if (0 < operation.Count)
            {
                UpdateForm();
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operation);
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, (Mileria.GXW3.WorkWindow.Parameter.Common.EventParam)(0));
                if (null != GridInfo)
                {
                    GridInfo.NotifyUpdate();
                }
            }
        }

        /// <summary>
        /// Styles the I/O master's row as read-only from the POINT column to the last LY column of
        /// the LX/LY1 group, and does the same separately for the LX/LY2 group. Each master value
        /// is a station number, with 0 meaning no master and no styling.
        /// </summary>
        private void UpdateIOMasterSetRow()
        {
            int lastCol = 0;
            uint updateRow = 0;
            CellStyle style;
            CellRange range;

            /*
             * LX/LY1 I/O Master is Set and Valid
             */
            NetCCompositionItemInfo info = m_ItemController.GetItemInfo(NID.MNET_COMPOSITION_INFO_SET);

            updateRow = info.GetIOMaster1Value();
            if (0 != updateRow)
            {
                int START_READ_ONLY_COL = (int)CompositionColIndex.COLUMN_LXLY1_POINT;
                lastCol = (int)CompositionColIndex.COLUMN_LY2;
                for (int iColCount = START_READ_ONLY_COL; iColCount <= lastCol; iColCount++)
                {
                    style = GetCellStyle(iColCount, CellType.Readonly);
                    // GetIOMaster1Value returns a 1-based station number, with 0 meaning no I/O
                    // master. Station 1 therefore lands on grid row 1 + 4 - 1 = 4, the first data
                    // row.
                    range = FlexGrid.GetCellRange((int)updateRow + FIRST_DISPLAY_CELL - 1, iColCount);
                    range.Style = style;
                }
            }

            updateRow = info.GetIOMaster2Value();
            if (0 != updateRow)
            {
                int START_READ_ONLY_COL = (int)CompositionColIndex.COLUMN_LXLY2_POINT;
                lastCol = (int)CompositionColIndex.COLUMN_LY4_2;

                for (int iColCount = START_READ_ONLY_COL; iColCount <= lastCol; iColCount++)
                {
                    style = GetCellStyle(iColCount, CellType.Readonly);
                    range = FlexGrid.GetCellRange((int)updateRow + FIRST_DISPLAY_CELL - 1, iColCount);
                    range.Style = style;
                }
            }
        }

        /// <summary>
        /// Recomputes the station-kind column in the data, then repaints so that the values and
        /// styles follow.
        /// </summary>
        private void UpdateStaKind()
        {
            m_ItemController.GetItemInfo(NID.MNET_COMPOSITION_INFO_SET).UpdateStaKindCol();
            UpdateForm();
        }

        /// <summary>
        /// Writes one numeric value into the grid item at a 0-based station row and column. The
        /// change is added to operation only if the value actually changed. A null operation leaves
        /// the data untouched. The item must be a grid item, because the cast at the top runs
        /// before anything else.
        /// </summary>
        private void RegistEdittingData(uint uiData, int iStaIndex, int iCol, ref OperationData operation)
        {
            NetCCompositionItemInfoGrid Grid = (NetCCompositionItemInfoGrid)m_ItemController.GetItemInfo(NID.MNET_COMPOSITION_INFO_SET);
            EdittingData Data = new EdittingData();

            if (null == operation)
            {
                return;
            }

            Data = Grid.SetValue(uiData, iStaIndex, iCol);
            if (Data.IsEditting())
            {
                operation.AddData(Data);
            }
        }

        /// <summary>
        /// Moves the range's left column to the first visible column at or to the right of it, and
        /// returns true. It returns false, leaving the range unchanged, when the left column is
        /// already visible or when every column from there onward is hidden.
        /// </summary>
        private bool CorrectCellRange(ref CellRange cellRange)
        {
            if (!FlexGrid.Cols[cellRange.LeftCol].Visible)
            {
                for (int i = cellRange.LeftCol; FlexGrid.Cols.Count > i; ++i)
                {
                    if (FlexGrid.Cols[i].Visible)
                    {
                        cellRange.c1 = i;
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Commits the typed station count when the box is validated, with guidance muted while the
        /// rows are rebuilt.
        /// </summary>
        private void staCountTextBox_Validated(object sender, EventArgs e)
        {
            m_bCanUpdateGuidanceWithCursorMoveEvent = false;
            try
            {
                CheckAndUpdateRowCount();
            }
            finally
            {
                m_bCanUpdateGuidanceWithCursorMoveEvent = true;
            }
        }

        /// <summary>
        /// Reapplies column visibility for the newly selected view inside a redraw pause.
        /// </summary>
        private void dispItemCombo_SelectIndexChanged(object sender, EventArgs e)
        {
            FlexGrid_BeginUpdate();
            try
            {
                UpdateColDspStatus();
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// Decides whether a cell may enter edit mode. Header cells pass through untouched. A data
        /// cell is refused when its mask is 0, when it belongs to the assign group not in use, when
        /// the data marks it read-only, or when it lies in the I/O master's read-only block of the
        /// current LX/LY view.
        /// </summary>
        private void FlexGrid_StartEdit(Object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (FlexGrid.Cols.Fixed > e.Col || FlexGrid.Rows.Fixed > e.Row)
            {
                return;
            }

            NetCCompositionItemInfo info = m_ItemController.GetItemInfo(NID.MNET_COMPOSITION_INFO_SET);

            //get Mask Flg
            int iMask = 1;
            info.GetNetCCompositionColMaskPattern(e.Col, ref iMask);

            //get Assign
            int iMaskFlg = 1;
            iMaskFlg = GetSelAssignMethod();

            // I-p563 Control.talordering
            if (0 == iMask ||
                ((((int)DevAssignMethod.BIT_COL) == iMask) && (iMask != iMaskFlg)) ||
                ((((int)DevAssignMethod.WORD_COL) == iMask) && (iMask != iMaskFlg)) ||
                (info.IsReadOnlyCol(e.Row - FIRST_DISPLAY_CELL, e.Col))
                )
            {
                e.Cancel = true;
                return;
            }

            //get DispChange
            int iDispItem = -1;
            iDispItem = GetSelDispItem();
            if ((int)DevAssignMethod.DISP_LXLY1 == iDispItem)
            {
                uint updateRow = info.GetIOMaster1Value();
                if (0 != updateRow)
                {
                    // This is the same 1-based-to-grid-row conversion UpdateIOMasterSetRow uses,
                    // so the read-only look and the edit block always cover the same row. For
                    // example, station 3 maps to row 6.
                    updateRow += (uint)FIRST_DISPLAY_CELL - 1;
                    if (updateRow == e.Row && (int)CompositionColIndex.COLUMN_LXLY1_POINT <= e.Col && (int)CompositionColIndex.COLUMN_LY2 >= e.Col)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            else if ((int)DevAssignMethod.DISP_LXLY2 == iDispItem)
            {
                uint updateRow = info.GetIOMaster2Value();
                if (0 != updateRow)
                {
                    updateRow += (uint)FIRST_DISPLAY_CELL - 1;
                    if (updateRow == e.Row && (int)CompositionColIndex.COLUMN_LXLY2_POINT <= e.Col && (int)CompositionColIndex.COLUMN_LY4_2 >= e.Col)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }

            if (null != FlexGrid.Editor)
            {
                // Replacing the editor's context menu with an empty one hides the default text-box
                // menu inside the cell editor.
                FlexGrid.Editor.ContextMenu = new ContextMenu();
            }

            // Enter is set back to moving across at each edit start, because ValidateEdit switches
            // it off after an input is rejected.
            FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;
        }

        /// <summary>
        /// Checks the editor text through the controller, which may rewrite it by reference, and
        /// stores the result for the matching data row. A change that is stored becomes its own
        /// one-cell undo step, and grid items are notified about it.
        /// </summary>
        private void FlexGrid_ValidateEdit(Object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            // Validation is skipped while the control is hidden.
            if (false == this.Visible)
            {
                return;
            }
            if (FlexGrid.Cols.Fixed > e.Col || FlexGrid.Rows.Fixed > e.Row)
            {
                return;
            }

            NetCCompositionItemInfo info = m_ItemController.GetItemInfo(NID.MNET_COMPOSITION_INFO_SET);

            string szInputString = FlexGrid.Editor.Text;
            if (!(m_ItemController.CheckInputString(e.Row - FIRST_DISPLAY_CELL, e.Col, ref szInputString)))
            {
                // When the check fails, the value is not stored, and Enter stops moving the cursor
                // so the user stays on the bad cell.
                FlexGrid.KeyActionEnterEx = KeyActionEnum.None;
                return;
            }

            // The stored text goes to data row e.Row minus 4. When the value is unchanged,
            // IsEditting is false and nothing is posted for undo.
            EdittingData data = info.SetValueString(szInputString, e.Row - FIRST_DISPLAY_CELL, e.Col);
            if (data.IsEditting())
            {
                OperationData operation = new OperationData();
                operation.EditorControl = this;
                operation.AddData(data);
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operation);

                NetCCompositionItemInfoGrid infoGrid = info as NetCCompositionItemInfoGrid;
                if (null != infoGrid)
                {
                    infoGrid.NotifyUpdate();
                }
            }
        }

        /// <summary>
        /// This is a nesting counter: only the outermost Begin and End pair reaches the grid.
        /// Nested callers such as UpdateForm inside BuildForm therefore never turn redraw back on
        /// too early. Every Begin needs a matching End in a finally block.
        /// </summary>
        protected void FlexGrid_BeginUpdate()
        {
            // A count of 0 or below starts a fresh pause. For example, Begin, Begin, End, End
            // moves the count through 1, 2, 1 and 0, and the grid redraws only at the last End.
            if (0 >= m_iSuspendCount)
            {
                this.FlexGrid.BeginUpdate();
                m_iSuspendCount = 1;
            }
            else
            {
                ++m_iSuspendCount;
            }
        }

        /// <summary>
        /// An End without a matching Begin still calls EndUpdate and leaves the count at 0.
        /// </summary>
        protected void FlexGrid_EndUpdate()
        {
            if (1 < m_iSuspendCount)
            {
                --m_iSuspendCount;
            }
            else
            {
                m_iSuspendCount = 0;
                this.FlexGrid.EndUpdate();
            }
        }

        /// <summary>
        /// Repaints after an edit so that dependent cells and styles follow the new value, then
        /// tells the tree that its status may have changed. Header cells are ignored.
        /// </summary>
        private void FlexGrid_AfterEdit(Object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (FlexGrid.Cols.Fixed > e.Col || FlexGrid.Rows.Fixed > e.Row)
            {
                return;
            }

            UpdateForm();
            m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, (Mileria.GXW3.WorkWindow.Parameter.Common.EventParam)(0));
        }

        /// <summary>
        /// Runs the same refresh when the editor closes, so leaving an edit repaints as well. One
        /// edit can therefore refresh once for AfterEdit and again here.
        /// </summary>
        private void FlexGrid_LeaveEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            FlexGrid_AfterEdit(sender, e);
        }

        /// <summary>
        /// Delete resets the selection to defaults, as Cut does but without copying. The Apps key
        /// opens the context menu at the bottom-left corner of the selection's top-left cell, in
        /// screen coordinates.
        /// </summary>
        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.Delete == e.KeyCode)
            {
                RestoreDefaultCellRange();
            }

            if (Keys.Apps == e.KeyCode)
            {
                Rectangle cellRect = FlexGrid.GetCellRect(FlexGrid.Selection.r1, FlexGrid.Selection.c1);
                Rectangle screenRect = FlexGrid.RectangleToScreen(cellRect);
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.ShowContextMenu, new Point(screenRect.Left, screenRect.Bottom));
            }
        }

        /// <summary>
        /// A right-click raises ShowContextMenu at the pointer's screen position. This handler does
        /// not move the selection to the clicked cell.
        /// </summary>
        private void FlexGrid_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Right == e.Button)
            {
                Point MenuPos = FlexGrid.PointToScreen(new Point(e.X, e.Y));

                m_EventTransferInstance.FireEvent(m_llElementID, EventType.ShowContextMenu, MenuPos);
            }
        }

        private void FlexGrid_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Selections outside the grid are ignored, and so is any selection made during
            // InitializeControl, so the initial layout does not emit status text.
            if (0 > e.NewRange.TopRow
                || 0 > e.NewRange.LeftCol
                || e.NewRange.TopRow + 1 > FlexGrid.Rows.Count
                || e.NewRange.LeftCol + 1 > FlexGrid.Cols.Count
                || m_bInitialUpdate)
            {
                /*
                 * NOP
                 */
                return;
            }

            // Only rows past index 1 get the bold-italic header marking. BeforeSelChange resets
            // the same row to regular before the selection moves.
            if (1 < e.NewRange.TopRow)
            {
                FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new System.Drawing.Font(DefaultFont, System.Drawing.FontStyle.Bold | FontStyle.Italic);
            }

            /*
             * Last Col is not Display Select All
             */
            CellRange range = FlexGrid.Selection;
            // If the selection starts on a hidden column, it is shifted to the next visible one,
            // so status text and edits target a column that is shown.
            if (CorrectCellRange(ref range))
            {
                FlexGrid.Select(range, false);
            }

            if (e.NewRange.TopRow != e.NewRange.BottomRow)
            {
                // Skip Status Text update
                return;
            }

            if (m_bCanUpdateGuidanceWithCursorMoveEvent)
            {
                string szDesp = "";
                // Guidance uses range.LeftCol after the hidden-column correction, not the column
                // in e.NewRange.
                szDesp = m_ItemController.GetItemInfo(NID.MNET_COMPOSITION_INFO_SET).GetDescription(range.LeftCol);
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateGuidance, szDesp);
            }
        }

        /// <summary>
        /// Resets the row-header marking on the row being left. It uses the same bounds test as
        /// AfterSelChange so that ranges outside the grid are ignored.
        /// </summary>
        private void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            if (0 > e.OldRange.TopRow
                || 0 > e.OldRange.LeftCol
                || e.OldRange.TopRow + 1 > FlexGrid.Rows.Count
                || e.OldRange.LeftCol + 1 > FlexGrid.Cols.Count)
            {
                /*
                 * NOP
                 */
                return;
            }

            if (1 < e.OldRange.TopRow)
            {
                FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new System.Drawing.Font(DefaultFont, System.Drawing.FontStyle.Regular);
            }
        }

        /// <summary>
        /// Filters keystrokes in the cell editor by column type. Digits and the three control
        /// characters tested first always pass. For other keys, STRING columns accept any key,
        /// HEXADECIMAL columns accept a to f and A to F, and decimal, combo and all other column
        /// types swallow the key.
        /// </summary>
        private void FlexGrid_KeyPressEdit(object sender, C1.Win.C1FlexGrid.KeyPressEditEventArgs e)
        {
            if (FlexGrid.Cols.Fixed > e.Col || FlexGrid.Rows.Fixed > e.Row)
            {
                return;
            }
            // BS Enter
            if (0x07 == e.KeyChar || 0x08 == e.KeyChar || '\r' == e.KeyChar)
            {
                return;
            }

            NetCCompositionItemInfo info = m_ItemController.GetItemInfo(NID.MNET_COMPOSITION_INFO_SET);
            int iType = -1;
            int iMax = 1;
            info.GetNetCCompositionColTypeInfo(e.Col, ref iType, ref iMax);

            int iCharKey = e.KeyChar;
            //ComboBox and Decimal
            if ((iCharKey < '0') || (iCharKey > '9'))
            {
                switch (iType)
                {
                    case (int)PT.STRING:
                    {
                        return;
                    }
                    case (int)PT.COMBOBOX:
                    {
                        // Combo columns swallow the key but keep going. Because nothing follows
                        // the switch, this acts the same as returning.
                        e.Handled = true;
                        break;
                    }
                    case (int)PT.DECIMAL:
                    case (int)PT.DECIMAL_POSITIVE:
                    {
                        e.Handled = true;
                        return;
                    }
                    case (int)PT.HEXADECIMAL:
                    {
                        if ((('a' <= e.KeyChar) && ('f' >= e.KeyChar)) ||
                            (('A' <= e.KeyChar) && ('F' >= e.KeyChar)))
                        {
                            break;
                        }
                        e.Handled = true;
                        return;
                    }
                    default:
                    {
                        e.Handled = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Enter commits the count at once, with the same muted guidance as validation. The
        /// Validated event may later run CheckAndUpdateRowCount again for the same text.
        /// </summary>
        private void staCountTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {
                m_bCanUpdateGuidanceWithCursorMoveEvent = false;
                try
                {
                    CheckAndUpdateRowCount();
                }
                finally
                {
                    m_bCanUpdateGuidanceWithCursorMoveEvent = true;
                }
            }
        }

        /// <summary>
        /// Posts the station-count description as guidance when the box gets focus.
        /// </summary>
        private void staCountTextBox_GotFocus(Object sender, EventArgs args)
        {
            string Description = "";

            Description = m_ItemController.GetItemInfo(NID.MNET_NETCC_SETCOUNT).GetDescription(0);
            m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateGuidance, Description);
        }

        /// <summary>
        /// Turns the typed station count into a new row count. Non-numeric text is ignored, a value
        /// outside SubInfo1 to SubInfo2 is reported and the box is restored, and an unchanged value
        /// does nothing. Lowering the count asks the user first, and if the answer is yes,
        /// ReleasePairing must succeed before the new count is stored. For example, with limits 1
        /// and 64 and a stored count of 10, typing 8 asks, typing 12 goes ahead without asking, and
        /// typing 200 shows the range message.
        /// </summary>
        private void CheckAndUpdateRowCount()
        {
            NetCCompositionItemInfoEditBox itemEbx = (NetCCompositionItemInfoEditBox)m_ItemController.GetItemInfo(NID.MNET_NETCC_SETCOUNT);
            NetCCompositionItemInfoGrid itemInfo = (NetCCompositionItemInfoGrid)m_ItemController.GetItemInfo(NID.MNET_COMPOSITION_INFO_SET);

            string editValue = staCountTextBox.Text;
            uint newValue = 0;
            // TryParse rejects empty text, signs and values beyond the uint range, so such input
            // leaves both the box and the data untouched.
            if (!uint.TryParse(editValue, out newValue))
            {
                return;
            }

            uint orgValue = 0;
            orgValue = itemEbx.GetValue();
            // The range check comes before the change check. An out-of-range value is reported,
            // and then the box is put back to the stored value.
            if (newValue < itemEbx.SubInfo1 || newValue > itemEbx.SubInfo2)
            {
                string caption = StringResource.Instance.GetString(GXW3StringID.CMN_MSG_HOST_NAME);
                MessageBox.Show(string.Format(StringResource.Instance.GetString(GXW3StringID.CMN_ErrMsg_ParamReadEditor_RangeIn_TotalNumberOf_StationCount), itemEbx.SubInfo1.ToString(), itemEbx.SubInfo2.ToString()), caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                itemEbx.SetValueString(orgValue.ToString());
                this.UpdateEditBoxCtrl();
                return;
            }

            if (!itemEbx.CheckChangeEdit(editValue))
            {
                return;
            }

            DialogResult result = DialogResult.Yes;
            //Down
            if (orgValue > newValue)
            {
                string caption = StringResource.Instance.GetString(GXW3StringID.CMN_MSG_HOST_NAME);
                result = MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.CMN_ErrMsg_ParamReadEditor_PairingCancel), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            }

            if (DialogResult.Yes == result)
            {
                if (itemInfo.ReleasePairing(orgValue, newValue))
                {
                    itemEbx.SetValueString(editValue);
                    itemInfo.UpdateNetCCompositionSetCount(editValue);
                    itemInfo.NotifyUpdate();
                    m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateParameterTree, (Mileria.GXW3.WorkWindow.Parameter.Common.EventParam)(0));
                }
            }

            // The grid is rebuilt even when the user declines or the release fails, so that the
            // rows match the stored count again.
            BuildForm();
            UpdateForm();
            UpdateAssignMaskStatus();
            UpdateFlexGridColDspStatus();
            // UpdateStaKind recomputes station kinds for the rebuilt rows and repaints once more.
            UpdateStaKind();
            m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, (Mileria.GXW3.WorkWindow.Parameter.Common.EventParam)(0));
        }

        /// <summary>
        /// Posts guidance for the selection's left column when the grid gets focus, so the
        /// description comes back when focus returns to the grid.
        /// </summary>
        private void FlexGrid_OnGotFocus(Object sender, EventArgs e)
        {
            CellRange cellRange = this.FlexGrid.Selection;
            string szDesp = m_ItemController.GetItemInfo(NID.MNET_COMPOSITION_INFO_SET).GetDescription(cellRange.LeftCol);
            m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateGuidance, szDesp);
        }

        /// <summary>
        /// Stores a new count text without a range check, pairing release or confirmation, then
        /// rebuilds and repaints the rows. It is used for counts that come from notifications or
        /// from a reference master.
        /// </summary>
        private void UpdateRowCount(string szEditValue)
        {
            ((NetCCompositionItemInfoEditBox)m_ItemController.GetItemInfo(NID.MNET_NETCC_SETCOUNT)).SetValueString(szEditValue);
			
            BuildForm();
            UpdateForm();
            UpdateFlexGridColDspStatus();
        }

        /// <summary>
        /// Lets the user browse for a project. If one is chosen, it is opened as a reference under
        /// a wait cursor, and the previous cursor is restored even if opening throws.
        /// </summary>
        private void referenceButton_Click(object sender, EventArgs e)
        {
            string szSelectProjectName;

            if (PartsEditorBridge.OpenParamReadProjectDlgBridge.BrowseProject(out szSelectProjectName))
            {
                System.Windows.Forms.Cursor oldCursor = Cursor.Current;
                try
                {
                    Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                    OpenReferenceProject(szSelectProjectName);
                }
                finally
                {
                    Cursor.Current = oldCursor;
                }
            }
        }

        /// <summary>
        /// Opens the chosen project under a fresh root id, shows the project's file name without
        /// folder or extension, fills the master combo with its master stations and repaints, then
        /// closes the reference again. Nothing changes if opening fails.
        /// </summary>
        private void OpenReferenceProject(string szProjectName)
        {
            string rootId = PrepareNewRootName("Project", "ParamReference_");
            MainframeBridge Mainframe = new MainframeBridge();

            if (Mainframe.OpenReferencedProject("Project", rootId, szProjectName, ""))
            {
                try
                {
                    // For example, a path ending in line1.prj shows as line1.
                    projectNameTextBox.Text = System.IO.Path.GetFileNameWithoutExtension(szProjectName);

                    List<string> mItemList;
                    this.m_ItemController.UpdateMasterStationComboItems(rootId, out mItemList);
                    // Refilling the combo selects "No setting", and its change handler resets the
                    // reference choice and the row count before the user picks a master.
                    SetupMasterStaComboBox(mItemList);
                    UpdateForm();
                }
                finally
                {
                    // The referenced project is closed whether or not reading its master stations
                    // succeeded.
                    if (!string.IsNullOrEmpty(rootId))
                    {
                        Mainframe.CloseReferencedProject(rootId);
                    }
                }
            }

        }

        /// <summary>
        /// Builds a root id that no open root uses yet. For example, rootName "Project" and prefix
        /// "ParamReference_" give ids such as "ProjectParamReference_4821". The entity provider is
        /// disposed when the search ends.
        /// </summary>
        private string PrepareNewRootName(string rootName, string prefix)
        {
            string rootId = "";
            Random rdm = new Random();
            using (EntityProvider provider = new EntityProvider())
            {
                string szRoot = rootName;

                szRoot += prefix;

                bool find;
                do
                {
                    rootId = szRoot;
                    // The identifier gets a random suffix from 0 to 65534, and the loop repeats
                    // until no root with that identifier exists, so the referenced project gets a
                    // root name that is not already in use.
                    rootId += rdm.Next(65535).ToString();
                    IRoot root = provider.FindRoot(rootId);

                    find = (root != null);

                } while (find);

            }

            return rootId;
        }

        /// <summary>
        /// Applies the chosen reference master. The controller checks the choice first. A rejected
        /// choice shows the message and returns to the last accepted index. An accepted choice
        /// updates the reference data and resizes the grid to the reference's station count, or to
        /// the default count for "No setting".
        /// </summary>
        private void masterStaCombo_SelectIndexChanged(object sender, EventArgs e)
        {
            FlexGrid_BeginUpdate();
            Cursor oldCursor = Cursor.Current;

            try
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // Combo index 0 is the "No setting" entry, so reference indices are shifted by one
                // and -1 means no reference master.
                int newIndex = masterStaCombo.SelectedIndex - 1;

                string msg = "";
                if (!this.m_ItemController.CheckRefNetCComposition(newIndex, out msg))
                {
                    string caption = StringResource.Instance.GetString(GXW3StringID.CMN_MSG_HOST_NAME);
                    MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Putting the previous index back fires this handler again. The earlier value
                    // is expected to pass the check, so the recursion ends.
                    masterStaCombo.SelectedIndex = m_MasterComboCurIndex;
                    return;
                }
                // The index is remembered only after the check has passed, so a rejected choice
                // never becomes the fallback index.
                m_MasterComboCurIndex = masterStaCombo.SelectedIndex;

                this.m_ItemController.UpdateRefNetCComposition(newIndex);

                int iCount;
                if (masterStaCombo.SelectedIndex == 0)
                {
                    // With no reference master, the row count falls back to the edit box's default
                    // value. If that value cannot be parsed, iCount stays 0.
                    int.TryParse(((NetCCompositionItemInfoEditBox)m_ItemController.GetItemInfo(NID.MNET_NETCC_SETCOUNT)).DefaultValue, out iCount);
                }
                else
                {
                    iCount = this.m_ItemController.GetRefNetCCompositionCount(newIndex);
                }

                // UpdateRowCount runs inside this handler's redraw pause, so its BuildForm and
                // UpdateForm nest, and the grid redraws once at the end.
                UpdateRowCount(iCount.ToString());
            }
            finally
            {
                Cursor.Current = oldCursor;
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// Opens the batch-setting dialog, which calls UpdateLinkDevice back with its results. The
        /// dialog receives the view kind, the total station count, the I/O master for the LX/LY
        /// views, the link-point flag and the display change type.
        /// </summary>
        private void packageSetupButton_Click(object sender, EventArgs e)
        {
            using (BatchSettingDialog dialog = new BatchSettingDialog())
            {
                dialog.ElementID = m_llElementID;
                dialog.EventFunc = new UpdateStationInfo(UpdateLinkDevice);

                dialog.LBLW = (GetSelDispItem() == (int)DevAssignMethod.DISP_YB ||
                    GetSelDispItem() == (int)DevAssignMethod.DISP_XW);
                dialog.LinkPointExtend = m_bLinkPointExtend;

                NetCCompositionItemInfo info = m_ItemController.GetItemInfo(NID.MNET_NETCC_SETCOUNT);
                string value = "";
                info.GetValueString(ref value);
                uint uiTotalSta = 0;
                uint.TryParse(value, out uiTotalSta);
                // A count that cannot be parsed is passed to the dialog as 0.
                dialog.TotalStaCount = uiTotalSta;

                NetCCompositionItemInfoGrid Grid = (NetCCompositionItemInfoGrid)m_ItemController.GetItemInfo(NID.MNET_COMPOSITION_INFO_SET);
                uint ioMasterStaNo = 0;
                if (GetSelDispItem() == (int)DevAssignMethod.DISP_LXLY1)
                {
                    // A view without an I/O master, or an unparsable master value, passes 0 to the
                    // dialog.
                    uint.TryParse(Grid.LXLY1IOMaster, out ioMasterStaNo);
                }
                if (GetSelDispItem() == (int)DevAssignMethod.DISP_LXLY2)
                {
                    uint.TryParse(Grid.LXLY2IOMaster, out ioMasterStaNo);
                }
                dialog.IOMasterStaNo = ioMasterStaNo;

                NetCCompositionItemInfoComboBox itemComb = (NetCCompositionItemInfoComboBox)m_ItemController.GetItemInfo(NID.MNET_TYPE_DISPLAYINFO);
                // The low-speed setting is offered only when the module lacks the slow-link
                // function kind, the display change type is 1 and the YB view is selected.
                dialog.LowSpeedSetting = (!NetCCompositionCompareKind.CompareFuncKind(m_wModuleFuncKindValue, UnitFuncKindValue.NetCC_SlowLinkSetting)) && 1 == itemComb.DispChangeType && GetSelDispItem() == (int)DevAssignMethod.DISP_YB;
                dialog.DispChangeType = itemComb.DispChangeType;
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Callback from the batch dialog. The current pairing status is attached to the input
        /// first; then GetCalcData fills one flag and one result list per condition. Each enabled
        /// condition writes point, start and end values per station into one shared OperationData,
        /// so the whole batch is undone as a single step. Afterwards only the cell texts are
        /// rewritten.
        /// </summary>
        private void UpdateLinkDevice(BatchSettingInputData BatchInData)
        {
            int iSelDspItem = GetSelDispItem();
            NetCCompositionItemInfoGrid itemInfo = (NetCCompositionItemInfoGrid)m_ItemController.GetItemInfo(NID.MNET_COMPOSITION_INFO_SET);

            List<PairingStatus> pairingData = new List<PairingStatus>();
            itemInfo.CreatePairingStatus(ref pairingData);
            BatchInData.PairingData = pairingData;

            // One flag and one empty list are created for each ConditionIndex value below
            // CONDITION_LIMIT, so every index used below exists even when GetCalcData adds nothing
            // for it.
            System.Collections.BitArray bitArray = new System.Collections.BitArray((int)ConditionIndex.CONDITION_LIMIT, false);
            List<List<ST_BATCH_CALC_DATA>> calcDataList = new List<List<ST_BATCH_CALC_DATA>>();
            for (int i = 0; i < (int)ConditionIndex.CONDITION_LIMIT; i++)
            {
                calcDataList.Add(new List<ST_BATCH_CALC_DATA>());
            }

            BatchInData.GetCalcData(ref bitArray, ref calcDataList);

            OperationData operation = new OperationData();
            operation.EditorControl = this;
            UpdateYBLinkDevice(bitArray.Get((int)ConditionIndex.CONDITION_YB), calcDataList[(int)ConditionIndex.CONDITION_YB], iSelDspItem, ref operation);
            UpdateXWLinkDevice(bitArray.Get((int)ConditionIndex.CONDITION_XW), calcDataList[(int)ConditionIndex.CONDITION_XW], iSelDspItem, ref operation);
            UpdateRtoMBLinkDevice(bitArray.Get((int)ConditionIndex.CONDITION_RToMBIT), calcDataList[(int)ConditionIndex.CONDITION_RToMBIT], ref operation);
            UpdateRtoMWLinkDevice(bitArray.Get((int)ConditionIndex.CONDITION_RToMWORD), calcDataList[(int)ConditionIndex.CONDITION_RToMWORD], ref operation);
            UpdateLowSpeedBLinkDevice(bitArray.Get((int)ConditionIndex.CONDITION_LSBIT), calcDataList[(int)ConditionIndex.CONDITION_LSBIT], ref operation);
            UpdateLowSpeedWLinkDevice(bitArray.Get((int)ConditionIndex.CONDITION_LSWORD), calcDataList[(int)ConditionIndex.CONDITION_LSWORD], ref operation);

            if (0 < operation.Count)
            {
                UpdateFlexGridCell();
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operation);
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, (Mileria.GXW3.WorkWindow.Parameter.Common.EventParam)(0));
                itemInfo.NotifyUpdate();
            }
        }

        /// <summary>
        /// Writes the YB condition's results into the columns of the current view: YB, XW, or one
        /// of the LX/LY views, where the start value is also copied into the LX column. An unknown
        /// view falls back to the YB columns. For example, station 3 lands in data row 2.
        /// </summary>
        private void UpdateYBLinkDevice(bool bValid, List<ST_BATCH_CALC_DATA> calcDataList, int iSelDispItem, ref OperationData operation)
        {
            if (true == bValid)
            {
                foreach (ST_BATCH_CALC_DATA calcDataitem in calcDataList)
                {
                    if (0 == calcDataitem.dwPoint)
                    {
                        continue;
                    }
                    switch (iSelDispItem)
                    {
                        case (int)DevAssignMethod.DISP_YB:
                        default:
                            {
                                // The station number in the batch data is 1-based, and grid data
                                // rows are 0-based.
                                RegistEdittingData(calcDataitem.dwPoint, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_YB_POINT, ref operation);
                                RegistEdittingData(calcDataitem.dwBegin, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_YB_START, ref operation);
                                // The end is begin + points - 1. For example, a begin of 0x100
                                // with 0x20 points ends at 0x11F. Entries with 0 points are
                                // skipped above, so the end never falls below the begin.
                                RegistEdittingData((calcDataitem.dwBegin + calcDataitem.dwPoint) - 1, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_YB_END, ref operation);
                            }
                            break;

                        case (int)DevAssignMethod.DISP_XW:
                            {
                                RegistEdittingData(calcDataitem.dwPoint, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_XW_POINT, ref operation);
                                RegistEdittingData(calcDataitem.dwBegin, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_XW_START, ref operation);
                                RegistEdittingData((calcDataitem.dwBegin + calcDataitem.dwPoint) - 1, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_XW_END, ref operation);
                            }
                            break;

                        case (int)DevAssignMethod.DISP_LXLY1:
                            {
                                RegistEdittingData(calcDataitem.dwPoint, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_LXLY1_POINT, ref operation);
                                RegistEdittingData(calcDataitem.dwBegin, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_LXLY1_START, ref operation);
                                RegistEdittingData((calcDataitem.dwBegin + calcDataitem.dwPoint) - 1, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_LXLY1_END, ref operation);
                                RegistEdittingData(calcDataitem.dwBegin, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_LX1, ref operation);
                            }
                            break;

                        case (int)DevAssignMethod.DISP_LXLY2:
                            {
                                RegistEdittingData(calcDataitem.dwPoint, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_LXLY2_POINT, ref operation);
                                RegistEdittingData(calcDataitem.dwBegin, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_LXLY2_START, ref operation);
                                RegistEdittingData((calcDataitem.dwBegin + calcDataitem.dwPoint) - 1, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_LXLY2_END, ref operation);
                                RegistEdittingData(calcDataitem.dwBegin, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_LX1_2, ref operation);
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the XW condition's results. In the YB view and in unknown views they go to the
        /// remote-to-master bit columns, or to the low-speed bit columns when the test below holds.
        /// The XW view uses the remote-to-master word columns. The LX/LY views use their word
        /// columns and copy the start value into the LY column.
        /// </summary>
        private void UpdateXWLinkDevice(bool bValid, List<ST_BATCH_CALC_DATA> calcDataList, int iSelDispItem, ref Mileria.GXW3.WorkWindow.Parameter.Common.OperationData operation)
        {
            if (true == bValid)
            {
                foreach (ST_BATCH_CALC_DATA calcDataitem in calcDataList)
                {
                    if (0 == calcDataitem.dwPoint)
                    {
                        continue;
                    }
                    switch (iSelDispItem)
                    {
                        case (int)DevAssignMethod.DISP_YB:
                        default:
                            {
                                NetCCompositionItemInfoComboBox Item = (NetCCompositionItemInfoComboBox)m_ItemController.GetItemInfo(NID.MNET_TYPE_DISPLAYINFO);
                                // The literal 1 is compared with GetSelDispItem's DevAssignMethod
                                // value. When the display change type is 2, that routes the XW
                                // batch data to the low-speed bit columns instead of the
                                // remote-to-master bit columns.
                                if (2 == Item.DispChangeType && 1 == GetSelDispItem())
                                {
                                    RegistEdittingData(calcDataitem.dwPoint, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_LSBIT_POINT, ref operation);
                                    RegistEdittingData(calcDataitem.dwBegin, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_LSBIT_START, ref operation);
                                    RegistEdittingData((calcDataitem.dwBegin + calcDataitem.dwPoint) - 1, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_LSBIT_END, ref operation);
                                }
                                else
                                {
                                    RegistEdittingData(calcDataitem.dwPoint, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_RTOMB_POINT, ref operation);
                                    RegistEdittingData(calcDataitem.dwBegin, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_RTOMB_START, ref operation);
                                    RegistEdittingData((calcDataitem.dwBegin + calcDataitem.dwPoint) - 1, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_RTOMB_END, ref operation);
                                }
                            }
                            break;

                        case (int)DevAssignMethod.DISP_XW:
                            {
                                RegistEdittingData(calcDataitem.dwPoint, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_RTOMW_POINT, ref operation);
                                RegistEdittingData(calcDataitem.dwBegin, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_RTOMW_START, ref operation);
                                RegistEdittingData((calcDataitem.dwBegin + calcDataitem.dwPoint) - 1, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_RTOMW_END, ref operation);
                            }
                            break;

                        case (int)DevAssignMethod.DISP_LXLY1:
                            {
                                RegistEdittingData(calcDataitem.dwPoint, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_LXLY1WORD_POINT, ref operation);
                                RegistEdittingData(calcDataitem.dwBegin, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_LXLY1WORD_START, ref operation);
                                RegistEdittingData((calcDataitem.dwBegin + calcDataitem.dwPoint) - 1, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_LXLY1WORD_END, ref operation);
                                RegistEdittingData(calcDataitem.dwBegin, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_LY1, ref operation);
                            }
                            break;

                        case (int)DevAssignMethod.DISP_LXLY2:
                            {
                                RegistEdittingData(calcDataitem.dwPoint, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_LXLY2WORD_POINT, ref operation);
                                RegistEdittingData(calcDataitem.dwBegin, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_LXLY2WORD_START, ref operation);
                                RegistEdittingData((calcDataitem.dwBegin + calcDataitem.dwPoint) - 1, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_LXLY2WORD_END, ref operation);
                                RegistEdittingData(calcDataitem.dwBegin, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_LY1_2, ref operation);
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the remote-to-master bit results for each station with a nonzero point count,
        /// whatever view is selected.
        /// </summary>
        private void UpdateRtoMBLinkDevice(bool bValid, List<ST_BATCH_CALC_DATA> calcDataList, ref OperationData operation)
        {
            if (true == bValid)
            {
                foreach (ST_BATCH_CALC_DATA calcDataitem in calcDataList)
                {
                    if (0 == calcDataitem.dwPoint)
                    {
                        continue;
                    }

                    RegistEdittingData(calcDataitem.dwPoint, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_RTOMB_POINT, ref operation);
                    RegistEdittingData(calcDataitem.dwBegin, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_RTOMB_START, ref operation);
                    RegistEdittingData((calcDataitem.dwBegin + calcDataitem.dwPoint) - 1, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_RTOMB_END, ref operation);
                }
            }
        }

        /// <summary>
        /// Writes the remote-to-master word results for each station with a nonzero point count,
        /// whatever view is selected.
        /// </summary>
        private void UpdateRtoMWLinkDevice(bool bValid, List<ST_BATCH_CALC_DATA> calcDataList, ref OperationData operation)
        {
            if (true == bValid)
            {
                foreach (ST_BATCH_CALC_DATA calcDataitem in calcDataList)
                {
                    if (0 == calcDataitem.dwPoint)
                    {
                        continue;
                    }

                    RegistEdittingData(calcDataitem.dwPoint, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_RTOMW_POINT, ref operation);
                    RegistEdittingData(calcDataitem.dwBegin, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_RTOMW_START, ref operation);
                    RegistEdittingData((calcDataitem.dwBegin + calcDataitem.dwPoint) - 1, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_RTOMW_END, ref operation);
                }
            }
        }

        /// <summary>
        /// Writes the low-speed bit results for each station with a nonzero point count, whatever
        /// view is selected.
        /// </summary>
        private void UpdateLowSpeedBLinkDevice(bool bValid, List<ST_BATCH_CALC_DATA> calcDataList, ref OperationData operation)
        {
            if (true == bValid)
            {
                foreach (ST_BATCH_CALC_DATA calcDataitem in calcDataList)
                {
                    if (0 == calcDataitem.dwPoint)
                    {
                        continue;
                    }

                    RegistEdittingData(calcDataitem.dwPoint, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_LSBIT_POINT, ref operation);
                    RegistEdittingData(calcDataitem.dwBegin, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_LSBIT_START, ref operation);
                    RegistEdittingData((calcDataitem.dwBegin + calcDataitem.dwPoint) - 1, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_LSBIT_END, ref operation);
                }
            }
        }

        /// <summary>
        /// Writes the low-speed word results for each station with a nonzero point count, whatever
        /// view is selected.
        /// </summary>
        private void UpdateLowSpeedWLinkDevice(bool bValid, List<ST_BATCH_CALC_DATA> calcDataList, ref OperationData operation)
        {
            if (true == bValid)
            {
                foreach (ST_BATCH_CALC_DATA calcDataitem in calcDataList)
                {
                    if (0 == calcDataitem.dwPoint)
                    {
                        continue;
                    }

                    RegistEdittingData(calcDataitem.dwPoint, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_LSWORD_POINT, ref operation);
                    RegistEdittingData(calcDataitem.dwBegin, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_LSWORD_START, ref operation);
                    RegistEdittingData((calcDataitem.dwBegin + calcDataitem.dwPoint) - 1, calcDataitem.iStationNo - 1, (int)CompositionColIndex.COLUMN_LSWORD_END, ref operation);
                }
            }
        }

        /// <summary>
        /// Handles cell-button clicks. Read-only cells are ignored. For the shared-group column, it
        /// collects each station's group number and pairing status, lets SharedGroupDialog edit
        /// them, and on OK writes back the changes as one undo step. Buttons in other columns do
        /// nothing here.
        /// </summary>
        private void FlexGrid_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            NetCCompositionItemInfoGrid Grid = (NetCCompositionItemInfoGrid)m_ItemController.GetItemInfo(NID.MNET_COMPOSITION_INFO_SET);

            /*
             * ReadOnly Cell
             */
            if (Grid.IsReadOnlyCol(e.Row - FIRST_DISPLAY_CELL, e.Col))
            {
                return;
            }

            // Only the shared-group column (STARTCOLUMN_SHAREDGROUP + 1, which is 42) opens the
            // dialog. pairingData must hold at least NetCCompositionSetCount entries.
            if (STARTCOLUMN_SHAREDGROUP + 1 == e.Col)
            {
                List<PairingStatus> pairingData = new List<PairingStatus>();
                Grid.CreatePairingStatus(ref pairingData);

                List<ST_SHAREDGROUP_DATA> SharedGroupSetData = new List<ST_SHAREDGROUP_DATA>();
                for (int i = 0; (i < Grid.NetCCompositionSetCount); ++i)
                {
                    ST_SHAREDGROUP_DATA data;
                    data = new ST_SHAREDGROUP_DATA();
                    // Data row i is paired with pairingData[i], and the stored value is narrowed
                    // to a uint group number.
                    data.dwGroupNo = (uint)Grid.GetValue(i, STARTCOLUMN_SHAREDGROUP + 1);
                    data.ePairingStatus = pairingData[i];
                    SharedGroupSetData.Add(data);
                }

                using (SharedGroupDialog dialog = new SharedGroupDialog())
                {
                    dialog.InOutData = SharedGroupSetData;
                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        OperationData operation = new OperationData();
                        operation.EditorControl = this;
                        for (int i = 0; i < dialog.InOutData.Count; i++)
                        {
                            // One edit is registered for each station the dialog returns.
                            // RegistEdittingData records only the values that actually changed.
                            RegistEdittingData(dialog.InOutData[i].dwGroupNo, i, STARTCOLUMN_SHAREDGROUP + 1, ref operation);
                        }

                        if (0 < operation.Count)
                        {
                            UpdateFlexGridCell();
                            m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operation);
                            m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, (Mileria.GXW3.WorkWindow.Parameter.Common.EventParam)(0));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Notification for this element's station-number node. The controller applies the change,
        /// then station kinds are recomputed and the grid is repainted.
        /// </summary>
        public void UpdateStaNo(Mileria.GXW3.WorkWindow.Parameter.Common.ParamEventArgs args)
        {
            m_ItemController.UpdateStaNo(args);
            UpdateStaKind();
        }

        /// <summary>
        /// Passed straight to the controller; the grid is not repainted here.
        /// </summary>
        private void UpdateStaUnitSecure(Mileria.GXW3.WorkWindow.Parameter.Common.ParamEventArgs args)
        {
            m_ItemController.UpdateStaUnitSecure(args);
        }

        /// <summary>
        /// Passed straight to the controller; the grid is not repainted here.
        /// </summary>
        private void UpdateStationNo(Mileria.GXW3.WorkWindow.Parameter.Common.ParamEventArgs args)
        {
            m_ItemController.UpdateStationNo(args);
        }

        /// <summary>
        /// Notification that carries a new total station count as text. The rows are rebuilt to
        /// that count first, then the reference data is cleared for it, with guidance muted
        /// throughout.
        /// </summary>
        public void UpdateTotalStationCount(Mileria.GXW3.WorkWindow.Parameter.Common.ParamEventArgs args)
        {
            m_bCanUpdateGuidanceWithCursorMoveEvent = false;
            try
            {
                UpdateRowCount(args.String);
                NetCCompositionItemInfoGrid Grid = (NetCCompositionItemInfoGrid)m_ItemController.GetItemInfo(NID.MNET_COMPOSITION_INFO_SET);

                int totalSta = 0;
                int.TryParse(args.String, out totalSta);
                // The shared reference data is cleared to match the new total station count. If
                // the text cannot be parsed, 0 is used.
                Grid.ClearRefNetCComposition(totalSta);
            }
            finally
            {
                m_bCanUpdateGuidanceWithCursorMoveEvent = true;
            }
        }

        /// <summary>
        /// Handles composition-setting notifications whose bParam1 is false. String, iParam1 and
        /// iParam2 describe a reference value, which is stored only if the controller accepts it.
        /// No repaint happens here.
        /// </summary>
        public void UpdateReferenceNetCComposition(Mileria.GXW3.WorkWindow.Parameter.Common.ParamEventArgs args)
        {
            if (false == args.bParam1)
            {
                if (m_ItemController.IsValidRefNetCCompositionData(args.String, args.iParam1, args.iParam2))
                {
                    m_ItemController.UpdateRefNetCCompositionEditValue(args.String, args.iParam1, args.iParam2);
                }
            }
        }

        /// <summary>
        /// Repaints for composition-setting notifications whose bParam1 is true. This is the second
        /// handler registered for that notification.
        /// </summary>
        public void UpdateGridData(Mileria.GXW3.WorkWindow.Parameter.Common.ParamEventArgs args)
        {
            if (args.bParam1)
            {
                UpdateForm();
            }
        }

        public void UpdateLinkPointExtend(Mileria.GXW3.WorkWindow.Parameter.Common.ParamEventArgs args)
        {
            CGCParam_IntermediateParam_Bool param = args.IntParam as CGCParam_IntermediateParam_Bool;
            if (null != param)
            {
                // The current value is kept when the notification carries no boolean parameter.
                param.GetCondition(ref m_bLinkPointExtend);
            }
            // The controller is updated even when the flag did not change.
            m_ItemController.LinkPointExtend = m_bLinkPointExtend;
        }

        /// <summary>
        /// On explicit disposal, removes the menu bindings from EventTransfer before the designer
        /// components are disposed. Finalizer-driven calls skip both steps.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ClearEvent();

                if (null != components)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a two-row table with the option panel on top and the grid filling the
        /// rest, with four fixed grid rows to match FIRST_DISPLAY_CELL. It also wires the grid,
        /// combo, button and text-box handlers of this class. The reference group and its controls
        /// start hidden, and BuildFormForStationInherentSet shows them.
        /// </summary>
        private void InitializeComponent()
        {
            this.FlexGrid = new Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.packageSetupButton = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.dispItemChangeCombo = new System.Windows.Forms.ComboBox();
            this.staCountStatic = new System.Windows.Forms.Label();
            this.dispItemChangeStatic = new System.Windows.Forms.Label();
            this.staCountTextBox = new StaCountTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.referenceGroup = new System.Windows.Forms.GroupBox();
            this.referenceButton = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.projectNameTextBox = new System.Windows.Forms.TextBox();
            this.masterStaCombo = new System.Windows.Forms.ComboBox();
            this.projectNameStatic = new System.Windows.Forms.Label();
            this.masterStaStatic = new System.Windows.Forms.Label();
            this.referenceGroup.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "44,1,0,0,0,90,Columns:";
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultiCheck | C1.Win.C1FlexGrid.EditFlags.UseMnemonic | C1.Win.C1FlexGrid.EditFlags.DelayedCommit | C1.Win.C1FlexGrid.EditFlags.EditOnRequest;
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.FlexGrid.Location = new System.Drawing.Point(4, 52);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 4;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.Rows.Fixed = 4;
            this.FlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ScrollByRowColumn;
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(764, 0);
            this.FlexGrid.TabIndex = 17;
            this.FlexGrid.Tree.Column = 0;
            this.FlexGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Simple;
            this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_CellButtonClick);
            this.FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.FlexGrid_KeyPressEdit);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            this.FlexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseUp);
            this.FlexGrid.GotFocus += new System.EventHandler(this.FlexGrid_OnGotFocus);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.FlexGrid, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(772, 217);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.packageSetupButton);
            this.panel1.Controls.Add(this.dispItemChangeCombo);
            this.panel1.Controls.Add(this.staCountStatic);
            this.panel1.Controls.Add(this.dispItemChangeStatic);
            this.panel1.Controls.Add(this.staCountTextBox);
            this.panel1.Controls.Add(this.referenceGroup);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(764, 41);
            this.panel1.TabIndex = 2;
            // 
            // packageSetupButton
            // 
            this.packageSetupButton.Location = new System.Drawing.Point(428, 9);
            this.packageSetupButton.Name = "packageSetupButton";
            this.packageSetupButton.Size = new System.Drawing.Size(126, 26);
            this.packageSetupButton.TabIndex = 9;
            this.packageSetupButton.Text = "Batch Setting(&G)";
            this.packageSetupButton.UseVisualStyleBackColor = true;
            this.packageSetupButton.Click += new System.EventHandler(this.packageSetupButton_Click);
            // 
            // dispItemChangeCombo
            // 
            this.dispItemChangeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dispItemChangeCombo.FormattingEnabled = true;
            this.dispItemChangeCombo.Location = new System.Drawing.Point(261, 11);
            this.dispItemChangeCombo.Name = "dispItemChangeCombo";
            this.dispItemChangeCombo.Size = new System.Drawing.Size(145, 20);
            this.dispItemChangeCombo.TabIndex = 6;
            this.dispItemChangeCombo.SelectedIndexChanged += new System.EventHandler(this.dispItemCombo_SelectIndexChanged);
            // 
            // staCountStatic
            // 
            this.staCountStatic.Location = new System.Drawing.Point(13, 3);
            this.staCountStatic.Name = "staCountStatic";
            this.staCountStatic.Size = new System.Drawing.Size(76, 37);
            this.staCountStatic.TabIndex = 3;
            this.staCountStatic.Text = "Total No. of Stations";
            this.staCountStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dispItemChangeStatic
            // 
            this.dispItemChangeStatic.Location = new System.Drawing.Point(136, 13);
            this.dispItemChangeStatic.Name = "dispItemChangeStatic";
            this.dispItemChangeStatic.Size = new System.Drawing.Size(119, 16);
            this.dispItemChangeStatic.TabIndex = 5;
            this.dispItemChangeStatic.Text = "&Switch Windows";
            this.dispItemChangeStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // staCountTextBox
            // 
            this.staCountTextBox.Location = new System.Drawing.Point(95, 12);
            this.staCountTextBox.MaxLength = 3;
            this.staCountTextBox.Name = "staCountTextBox";
            this.staCountTextBox.Size = new System.Drawing.Size(35, 19);
            this.staCountTextBox.TabIndex = 4;
            this.staCountTextBox.Text = "120";
            this.staCountTextBox.WordWrap = false;
            this.staCountTextBox.GotFocus += new System.EventHandler(this.staCountTextBox_GotFocus);
            this.staCountTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.staCountTextBox_KeyUp);
            this.staCountTextBox.Validated += new System.EventHandler(this.staCountTextBox_Validated);
            // 
            // referenceGroup
            // 
            this.referenceGroup.Controls.Add(this.referenceButton);
            this.referenceGroup.Controls.Add(this.projectNameTextBox);
            this.referenceGroup.Controls.Add(this.masterStaCombo);
            this.referenceGroup.Controls.Add(this.projectNameStatic);
            this.referenceGroup.Controls.Add(this.masterStaStatic);
            this.referenceGroup.Location = new System.Drawing.Point(250, 3);
            this.referenceGroup.Name = "referenceGroup";
            this.referenceGroup.Text = "referenceGroup";
            this.referenceGroup.Size = new System.Drawing.Size(340, 66);
            this.referenceGroup.TabIndex = 10;
            this.referenceGroup.Visible = false;
            // 
            // referenceButton
            // 
            this.referenceButton.Location = new System.Drawing.Point(297, 18);
            this.referenceButton.Name = "referenceButton";
            this.referenceButton.Size = new System.Drawing.Size(30, 20);
            this.referenceButton.TabIndex = 14;
            this.referenceButton.Text = "referenceButton";
            this.referenceButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.referenceButton.UseVisualStyleBackColor = true;
            this.referenceButton.Visible = false;
            this.referenceButton.Click += new System.EventHandler(this.referenceButton_Click);
            // 
            // projectNameTextBox
            // 
            this.projectNameTextBox.Location = new System.Drawing.Point(130, 18);
            this.projectNameTextBox.MaxLength = 3;
            this.projectNameTextBox.Name = "projectNameTextBox";
            this.projectNameTextBox.Size = new System.Drawing.Size(160, 20);
            this.projectNameTextBox.TabIndex = 13;
            this.projectNameTextBox.Text = "projectNameTextBox";
            this.projectNameTextBox.WordWrap = false;
            this.projectNameTextBox.ReadOnly = true;
            this.projectNameTextBox.Visible = false;
            // 
            // masterStaCombo
            // 
            this.masterStaCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.masterStaCombo.FormattingEnabled = true;
            this.masterStaCombo.Location = new System.Drawing.Point(130, 41);
            this.masterStaCombo.Name = "masterStaCombo";
            this.masterStaCombo.Size = new System.Drawing.Size(196, 20);
            this.masterStaCombo.TabIndex = 16;
            this.masterStaCombo.Visible = false;
            this.masterStaCombo.SelectedIndexChanged += new System.EventHandler(this.masterStaCombo_SelectIndexChanged);
            // 
            // projectNameStatic
            // 
            this.projectNameStatic.Location = new System.Drawing.Point(5, 18);
            this.projectNameStatic.Name = "projectNameStatic";
            this.projectNameStatic.Size = new System.Drawing.Size(120, 20);
            this.projectNameStatic.AutoSize = true;
            this.projectNameStatic.TabIndex = 12;
            this.projectNameStatic.Text = "projectNameStatic";
            this.projectNameStatic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.projectNameStatic.Visible = false;
            // 
            // masterStaStatic
            // 
            this.masterStaStatic.Location = new System.Drawing.Point(5, 41);
            this.masterStaStatic.Name = "dispItemChangeStatic";
            this.masterStaStatic.Size = new System.Drawing.Size(120, 20);
            this.masterStaStatic.AutoSize = true;
            this.masterStaStatic.TabIndex = 15;
            this.masterStaStatic.Text = "masterStaStatic";
            this.masterStaStatic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.masterStaStatic.Visible = false;
            // 
            // NetCCompositionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "NetCCompositionControl";
            this.Size = new System.Drawing.Size(772, 217);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.referenceGroup.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// This holds the fixed fore and back colours for one cell state. The values cannot change
        /// after construction.
        /// </summary>
        public class CellStyleDef
        {
            private Color foreColor;
            private Color backColor;
            public CellStyleDef(Color frColor, Color bkColor)
            {
                foreColor = frColor;
                backColor = bkColor;
            }

            public Color ForeColor
            {
                get
                {
                    return foreColor;
                }
            }
            public Color BackColor
            {
                get
                {
                    return backColor;
                }
            }
        }
    }
}
