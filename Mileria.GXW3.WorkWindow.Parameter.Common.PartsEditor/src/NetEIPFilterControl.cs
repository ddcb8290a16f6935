/*
 * A Windows Forms user control that edits a table of IP filter entries and an access-mode choice.
 * The grid shows one row per entry: a range checkbox, a first address, a marker column, a second
 * address and an exclude-address list. InitializeControl creates a NetEIPFilterController whose
 * ItemInfo holds the data; the grid is a view that UpdateForm repaints from ItemInfo after
 * changes. Typing, paste, cut, delete, checkbox toggles and the sub window build OperationData
 * records and send them through the EventTransfer as RegistOperationData, then ItemChanged;
 * RestoreEditOperation replays those records. ItemInfo.CardinalNumber selects decimal or hex
 * display, and it drives formatting, key filtering and conversion before values are stored.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    using C1.Win.C1FlexGrid;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Standard.Managed;
    using Mileria.GXW3.Utility.Managed.Parameter;
    using Mileria.GXW3.WorkWindow.Parameter.Common;
    using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;

    /// <summary>
    /// Implements IPartsEditorControl for one IP filter element. The constructor must run first,
    /// and InitializeControl must succeed before any member that reads m_ItemController, because
    /// that field stays null until then.
    /// </summary>
    public class NetEIPFilterControl : UserControl, IPartsEditorControl
    {
        private string m_String_APPName;
        private string[] m_stringArray_Grid;
        /// <summary>
        /// Message texts indexed by DispErrMsg; slot 4 is the yes/no confirmation, and slots 0, 1,
        /// 2 and 5 are plain notices.
        /// </summary>
        private string[] m_stringArray_Msg;
        /// <summary>
        /// Slot 0 and slot 1 are the exact texts that Paste_SpecifyRange accepts for turning a
        /// row's range flag on and off.
        /// </summary>
        private string[] m_stringArray_SpecifyRange;
        private string m_string_AccessModehShut;
        /// <summary>
        /// Caption of combo index 0, which OnSelectedIndexChanged maps to AccessMode false.
        /// </summary>
        private string m_string_AccessModehTrough;
        protected EventTransfer m_EventTransferInstance;
        private NetEIPFilterController m_ItemController;
        /// <summary>
        /// Element, group and category identifiers given to InitializeControl; m_llElementID keys
        /// every EventTransfer registration and event fired here.
        /// </summary>
        private ulong m_llElementID;
        private ushort m_wGroupID;
        private ushort m_wCategoryID;
        /// <summary>
        /// Nesting depth of FlexGrid_BeginUpdate calls, so that only the outermost begin/end pair
        /// actually suspends and resumes grid drawing.
        /// </summary>
        protected int m_iSuspendCount;
        protected string m_string_AccessModeCaption;
        private string m_szChildElementName;
        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer11;
        /// <summary>
        /// Columns: 0 row number (fixed), 1 range checkbox, 2 first address, 3 marker text, 4
        /// second address, 5 exclude list with an ellipsis button.
        /// </summary>
        protected C1FlexGridEx FlexGrid;
        protected ComboBox comboBox_AccessMode;
        protected Label lab_Access;

        /// <summary>
        /// Only stores the transfer object and builds empty state; the grid has no data rows until
        /// InitializeControl calls BuildForm.
        /// </summary>
        public NetEIPFilterControl(EventTransfer EventTransferInstance)
        {
            m_EventTransferInstance = EventTransferInstance;
            m_llElementID = 0;
            m_szChildElementName = string.Empty;
            m_wGroupID = 0;
            m_wCategoryID = 0;
            m_ItemController = null;
            m_string_AccessModeCaption = string.Empty;
            m_string_AccessModehTrough = string.Empty;
            m_string_AccessModehShut = string.Empty;
            m_String_APPName = string.Empty;
            // The arrays are sized to the highest slot InitializeResource writes plus one; some
            // slots stay null.
            m_stringArray_Grid = new string[7];
            m_stringArray_Msg = new string[6];
            m_stringArray_SpecifyRange = new string[2];
            // Strings are loaded before the designer code runs, so every caption exists by the
            // time BuildForm reads it.
            InitializeResource();
            InitializeComponent();
            // Applied after InitializeComponent, because FlexGrid is created there.
            C1FlexGridEx.UpdateEditOptions(FlexGrid);
        }

        /// <summary>
        /// No linked print document: the flag tells the caller there is none and null is returned.
        /// </summary>
        public virtual PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// Same as the linked version: sub print document is reported absent and null is returned.
        /// </summary>
        public virtual PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// Set-up sequence after construction. A new controller is created on every call; if it
        /// cannot initialize or build its item array, false is returned before the grid is built
        /// and before any handler is registered. On success it builds rows, derives checkbox state,
        /// paints, and then registers menu handlers for the two display-base commands and change
        /// notifications.
        /// </summary>
        public bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
        {
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;
            m_wGroupID = wGroupID;
            m_wCategoryID = wCategoryID;
            m_ItemController = new NetEIPFilterController(m_EventTransferInstance);
            if (!m_ItemController.Initialize(llElementID, szChildElementName))
            {
                return false;
            }
            if (!m_ItemController.BuildItemInfoArray())
            {
                return false;
            }
            // Display always starts in decimal, matching the decimal editors that BuildFlexGridRow
            // installs.
            m_ItemController.ItemInfo.CardinalNumber = '\0';
            // The order matters: BuildForm creates the rows that InitializeSpecifyRangeChkBox
            // writes into, and UpdateForm then fills values and colours from the flags it set.
            BuildForm();
            InitializeSpecifyRangeChkBox();
            UpdateForm();
            // Each base command gets the control, an update callback that reports state through
            // dwParam1, and an action callback.
            m_EventTransferInstance.SetControl(m_llElementID, MenuType.NetIPFilter_IP_InputHexType10, (Control) this);
            m_EventTransferInstance.SetHandlerOnUpdate(m_llElementID, MenuType.NetIPFilter_IP_InputHexType10, new EventFuncParamArgs(OnUpdateInputIPAddrHexType10));
            m_EventTransferInstance.SetHandler(m_llElementID, MenuType.NetIPFilter_IP_InputHexType10, new EventFuncVoid(OnInputIPAddrHexType10));
            m_EventTransferInstance.SetControl(m_llElementID, MenuType.NetIPFilter_IP_InputHexType16, (Control) this);
            m_EventTransferInstance.SetHandlerOnUpdate(m_llElementID, MenuType.NetIPFilter_IP_InputHexType16, new EventFuncParamArgs(OnUpdateInputIPAddrHexType16));
            m_EventTransferInstance.SetHandler(m_llElementID, MenuType.NetIPFilter_IP_InputHexType16, new EventFuncVoid(OnInputIPAddrHexType16));
            // Keeps IPFilterValidity in step with the parent node's value.
            m_EventTransferInstance.SetNotify(m_llElementID, m_ItemController.ParentNodeID, new EventFuncParamArgs(UpdatedIPFilterValidity));
            // The extra notifications feed the controller's warning check only when the controller
            // says it supports one.
            if (m_ItemController.IsSupportWarningCheckUnit())
            {
                m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_Composition_Setting, new EventFuncParamArgs(UpdatedMNETCompositionSetting));
                m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_Port1_IpAddress, new EventFuncParamArgs(UpdatedIPAddress));
            }
            return true;
        }

        /// <summary>
        /// Derives each row's range flag from the stored data: grid row r is entry r-1, and the
        /// flag is on when column 4 holds a value. With a range, the marker text is shown and
        /// columns 4 and 5 get the normal style (type 0). Without one, columns 3 and 4 are blanked,
        /// column 4 gets type 2 and column 5 the masked type 4. Example: with three entries, rows 1
        /// to 3 are checked, and a row whose column 4 is empty gets SpecifyRange false.
        /// </summary>
        private void InitializeSpecifyRangeChkBox()
        {
            for (int row = 1; row < (1 + m_ItemController.ItemInfo.IPFilterSettingMaxNum); row++)
            {
                FlexGrid.GetCellRange(row, 1, row, 1);
                if (!m_ItemController.ItemInfo.IsEmpty(row, 4))
                {
                    m_ItemController.ItemInfo.SpecifyRange[row - 1] = true;
                    FlexGrid[row, 3] = m_stringArray_Grid[3];
                    ushort cellType = 0;
                    SetCellStyle(row, 4, cellType);
                    SetCellStyle(row, 5, cellType);
                }
                else
                {
                    m_ItemController.ItemInfo.SpecifyRange[row - 1] = false;
                    FlexGrid[row, 3] = string.Empty;
                    FlexGrid[row, 4] = string.Empty;
                    SetCellStyle(row, 4, 2);
                    SetCellStyle(row, 5, 4);
                }
            }
        }

        /// <summary>
        /// Loads captions once. Grid slots 0 to 2 are header texts, slot 3 is the marker shown in
        /// column 3 for ranged rows, and slot 5 heads column 5.
        /// </summary>
        private void InitializeResource()
        {
            m_string_AccessModeCaption = StringResource.Instance.GetString(GXW3StringID.Control_Name_AccessList);
            m_string_AccessModehTrough = StringResource.Instance.GetString(GXW3StringID.Control_Name_IPAccessListCkBox0);
            m_string_AccessModehShut = StringResource.Instance.GetString(GXW3StringID.Control_Name_IPAccessListCkBox1);
            m_String_APPName = StringResource.Instance.GetString(GXW3StringID.Parameter_Window_Caption);
            m_stringArray_Grid[0] = StringResource.Instance.GetString(GXW3StringID.Parameter_Grid_ColName_IPAccessList0);
            m_stringArray_Grid[1] = StringResource.Instance.GetString(GXW3StringID.Parameter_Grid_ColName_IPAccessList1);
            m_stringArray_Grid[2] = StringResource.Instance.GetString(GXW3StringID.Parameter_Grid_ColName_IPAccessList2);
            m_stringArray_Grid[3] = StringResource.Instance.GetString(GXW3StringID.Control_Name_IPAccessListAny);
            m_stringArray_Grid[5] = StringResource.Instance.GetString(GXW3StringID.Control_Name_Exclude);
            m_stringArray_Msg[0] = StringResource.Instance.GetString(GXW3StringID.Message_0x0a01_InputInvalidDataCondition);
            m_stringArray_Msg[1] = StringResource.Instance.GetString(GXW3StringID.Message_0xa444_4001_NetIPFilterInput1);
            m_stringArray_Msg[2] = StringResource.Instance.GetString(GXW3StringID.Message_0xa445_4002_NetIPFilterInput2);
            m_stringArray_Msg[4] = StringResource.Instance.GetString(GXW3StringID.Message_0xa447_4004_NetIFilterCancel);
            m_stringArray_Msg[5] = StringResource.Instance.GetString(GXW3StringID.Message_0x080a_ErrorFixed);
            m_stringArray_SpecifyRange[0] = StringResource.Instance.GetString(GXW3StringID.Control_Name_IPAccessList_RangeOn);
            m_stringArray_SpecifyRange[1] = StringResource.Instance.GetString(GXW3StringID.Control_Name_IPAccessList_RangeOff);
        }

        /// <summary>
        /// Sets the combo first, which may raise OnSelectedIndexChanged and change AccessMode. The
        /// controller then restores its data and fills the operation, and EditorControl is set to
        /// this control so any replay of the operation comes back here.
        /// </summary>
        public bool RestoreDefaultValue(ref OperationData operation)
        {
            // Index 0 corresponds to AccessMode false.
            comboBox_AccessMode.SelectedIndex = 0;
            m_ItemController.RestoreDefaultValue(ref operation);
            operation.EditorControl = this;
            UpdateForm();
            return true;
        }

        /// <summary>
        /// Returns false without repainting when the controller refuses, so the grid keeps showing
        /// the edited values.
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
        /// Two modes. With bCheckOnly, the controller only checks: failures are marked as error
        /// items and the first error cell is selected. Otherwise the controller checks and
        /// registers in one call, the first error cell is selected on failure, and the tree status
        /// is refreshed. Both modes repaint, so error colours from UpdateFlexGridCell appear at
        /// once.
        /// </summary>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor checker)
        {
            bool flag = true;
            if (bCheckOnly)
            {
                flag = m_ItemController.CheckEditValue(ref checker);
                if (!flag)
                {
                    m_ItemController.ChangeErrorItems(checker, true);
                    // GetFirstErrorPoint fills these only when it returns true; the zeros are
                    // never used for selection otherwise.
                    int iErrorRow = 0;
                    int iErrorCol = 0;
                    if (m_ItemController.ItemInfo.GetFirstErrorPoint(out iErrorRow, out iErrorCol))
                    {
                        FlexGrid.Select(iErrorRow, iErrorCol);
                    }
                }
                UpdateForm();
                return flag;
            }
            flag = m_ItemController.CheckAndRegistEditValue();
            if (!flag)
            {
                int num3 = 0;
                int num4 = 0;
                if (m_ItemController.ItemInfo.GetFirstErrorPoint(out num3, out num4))
                {
                    FlexGrid.Select(num3, num4);
                }
            }
            UpdateForm();
            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
            return flag;
        }

        public bool RegistEditValue(CheckerAccessor checker)
        {
            bool flag = m_ItemController.RegistEditValue(ref checker);
            UpdateForm();
            return flag;
        }

        public bool IsDefaultValue(bool bSubWnd = false)
        {
            return m_ItemController.IsDefaultValue();
        }

        public bool IsModified()
        {
            return m_ItemController.IsModified();
        }

        /// <summary>
        /// Jumps to a cell named by the event: dwParam2 is an entry index turned into a row, and
        /// dwParam3 an error position turned into a column, where -1 means no match. For error
        /// jumps the data is rechecked and repainted so the colours match. The category event fires
        /// even when no cell matched.
        /// </summary>
        public void ActiveParameter(ParamEventArgs args)
        {
            int row = m_ItemController.ItemInfo.ConvIndexToRow((int) args.dwParam2);
            int iCol = m_ItemController.ItemInfo.ConvErrorPosToCol(args.dwParam3);
            if ((-1 != row) && (-1 != iCol))
            {
                FlexGrid.Select(row, iCol);
                FlexGrid.Focus();
                if (args.JumpType == ParamEventArgs.JumpTypes.Error)
                {
                    m_ItemController.CheckEditValue();
                    UpdateForm();
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
                }
            }
            m_EventTransferInstance.FireEvent<ushort>(m_llElementID, EventType.SetCategory, m_wCategoryID);
        }

        public ushort CheckDataStatus(bool bSubWnd = false)
        {
            return m_ItemController.CheckDataStatus();
        }

        public bool IsIncludeNodeID(uint dwNodeID)
        {
            return m_ItemController.IsIncludeNodeID(dwNodeID);
        }

        public void ShowSubWindow(Control parentControl)
        {
        }

        /// <summary>
        /// Replays undo or redo. For undo the record list is reversed so later edits are reverted
        /// first, and reversed back at the end so the same object serves for redo. Records that
        /// carry before and after lists hold either a bool range flag or a whole-table snapshot
        /// from the sub window. Column 5 records carry a ';'-separated exclude list, and any other
        /// record carries one address. Each value is read through GetPasteList or GetPasteString
        /// with operation.IsUndo.
        /// </summary>
        public void RestoreEditOperation(OperationData operation)
        {
            if (operation.IsUndo)
            {
                operation.Reverse();
            }
            foreach (EdittingData data in operation)
            {
                if ((data.AfterListData != null) && (data.BeforeListData != null))
                {
                    foreach (object obj2 in data.AfterListData)
                    {
                        // A bool entry restores a row's range flag; data.Row - 1 converts the grid
                        // row to the entry index.
                        if (obj2.GetType() == typeof(bool))
                        {
                            m_ItemController.ItemInfo.SpecifyRange[data.Row - 1] = (bool) data.GetPasteList(operation.IsUndo)[0];
                            continue;
                        }
                        // A list entry replaces the whole table, as recorded by ShowSubWindow.
                        if (obj2.GetType() == typeof(List<ST_PARAM_IPFILTER_SETTING>))
                        {
                            List<ST_PARAM_IPFILTER_SETTING> newList = (List<ST_PARAM_IPFILTER_SETTING>) data.GetPasteList(operation.IsUndo)[0];
                            m_ItemController.ItemInfo.SetValueList(newList);
                        }
                    }
                    continue;
                }
                if (data.Col == 5)
                {
                    List<IPAddress> lstIp = new List<IPAddress>();
                    // The list is applied only when every part converts; otherwise this record
                    // changes nothing.
                    if (ConvExcludeIPAddressPasteDataList(data.GetPasteString(operation.IsUndo), ref lstIp))
                    {
                        m_ItemController.ItemInfo.SetExcludeIPValue(data.Row, data.Col, lstIp);
                    }
                    continue;
                }
                IPAddress newIP = IPAddress.Parse(data.GetPasteString(operation.IsUndo));
                m_ItemController.ItemInfo.SetValue(data.Row, data.Col, newIP);
            }
            if (operation.IsUndo)
            {
                operation.Reverse();
            }
            UpdateForm();
            // The cursor lands on the cell of the last record in list order.
            if (0 < operation.Count)
            {
                FlexGrid.Select(operation[operation.Count - 1].Row, operation[operation.Count - 1].Col);
            }
            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.ItemChanged, EventParam.None);
        }

        /// <summary>
        /// Copy, cut and paste are offered only while the grid has focus; the combo box takes no
        /// part in them.
        /// </summary>
        public bool CanCopy()
        {
            return FlexGrid.Focused;
        }

        /// <summary>
        /// Builds clipboard text from ItemInfo rather than from the grid, so the values do not
        /// depend on the display base. Columns are joined with tabs and every row, the last one
        /// included, ends with '\r'. Example: rows 1 to 2 and columns 2 to 4 give
        /// "a\tb\tc\rd\te\tf\r". An ExternalException, raised when the clipboard cannot be opened,
        /// is ignored, so the copy silently does nothing.
        /// </summary>
        public void Copy()
        {
            if (CanCopy())
            {
                string text = string.Empty;
                CellRange selection = FlexGrid.Selection;
                for (int row = selection.r1; row <= selection.r2; row++)
                {
                    for (int col = selection.c1; col <= selection.c2; col++)
                    {
                        text = text + m_ItemController.ItemInfo.GetClipString(row, col);
                        if (selection.c2 != col)
                        {
                            text = text + '\t';
                        }
                    }
                    text = text + '\r';
                }
                try
                {
                    Clipboard.SetDataObject(text);
                }
                catch (ExternalException)
                {
                }
            }
        }

        public bool CanCut()
        {
            return FlexGrid.Focused;
        }

        /// <summary>
        /// Cut copies only after IsAbleToRestoreDefault agrees, which may ask the user. Declining
        /// leaves both the clipboard and the data untouched.
        /// </summary>
        public void Cut()
        {
            if (CanCut() && IsAbleToRestoreDefault())
            {
                Copy();
                RestoreDefault(FlexGrid.Selection);
            }
        }

        public bool CanPaste()
        {
            return FlexGrid.Focused;
        }

        /// <summary>
        /// Reads clipboard text, drops '\n' so that "\r\n" row breaks become the single '\r' that
        /// Copy writes, and spreads the text over cells from the selection corners. Points are
        /// built as (column, row). When IsAbleToPaste declines, nothing is pasted, and no event
        /// fires unless at least one cell actually changed.
        /// </summary>
        public void Paste()
        {
            if (CanPaste())
            {
                string pasteString = string.Empty;
                try
                {
                    if (!Mileria.GXW3.Standard.Managed.ClipBoard.ContainsText())
                    {
                        return;
                    }
                    pasteString = Mileria.GXW3.Standard.Managed.ClipBoard.GetText();
                }
                catch (ExternalException)
                {
                    return;
                }
                pasteString = pasteString.Replace("\n", string.Empty);
                OperationData operation = new OperationData {
                    EditorControl = this
                };
                List<PasteData> pasteDataList = new List<PasteData>();
                Point startPoint = new Point(FlexGrid.Selection.c1, FlexGrid.Selection.r1);
                Point endPoint = new Point(FlexGrid.Selection.c2, FlexGrid.Selection.r2);
                CommonFunction.CalcPasteRange(pasteString, startPoint, endPoint, ref pasteDataList);
                if (IsAbleToPaste(pasteDataList))
                {
                    SelectRange_Paste(ref pasteDataList, ref operation);
                }
                if (0 < operation.Count)
                {
                    UpdateForm();
                    m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.ItemChanged, EventParam.None);
                }
            }
        }

        /// <summary>
        /// Walks the cells in list order and stops at the first cell whose row is outside the grid.
        /// Cells whose column fails IsValidCol are skipped, and columns 0 and 3 fall through the
        /// switch unchanged. Failed cells do not stop the loop; one message (slot 5) is shown after
        /// all cells when any failed.
        /// </summary>
        private void SelectRange_Paste(ref List<PasteData> pasteDataList, ref OperationData operation)
        {
            m_ItemController.ErrorCounter = 0;
            bool flag = false;
            foreach (PasteData data in pasteDataList)
            {
                if (!IsValidRow(data))
                {
                    break;
                }
                if (IsValidCol(data))
                {
                    bool flag2 = true;
                    switch (data.Col)
                    {
                        case 1:
                            flag2 = Paste_SpecifyRange(data, ref operation);
                            break;

                        case 2:
                        case 4:
                            flag2 = Paste_IPAddress(data, ref operation);
                            break;

                        case 5:
                            flag2 = Paste_ExcludeIPAddress(data, ref operation);
                            break;
                    }
                    if (!flag2)
                    {
                        flag = true;
                    }
                }
            }
            if (flag)
            {
                DispErrMsg(5);
            }
        }

        /// <summary>
        /// Pasted text must equal one of the two range captions exactly; anything else counts as a
        /// failure, and the flag is left as it was.
        /// </summary>
        private bool Paste_SpecifyRange(PasteData PasteData, ref OperationData operation)
        {
            if (m_stringArray_SpecifyRange[0] == PasteData.PasteString)
            {
                SetSpecifyRangeCell(PasteData.Row, PasteData.Col, ref operation);
                return true;
            }
            if (m_stringArray_SpecifyRange[1] == PasteData.PasteString)
            {
                RestoreDefaultCell(PasteData.Row, PasteData.Col, ref operation);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The whole ';' list must convert before the cell is written; a partly valid list changes
        /// nothing.
        /// </summary>
        private bool Paste_ExcludeIPAddress(PasteData PasteData, ref OperationData operation)
        {
            List<IPAddress> lstIp = new List<IPAddress>();
            if (!ConvExcludeIPAddressPasteDataList(PasteData.PasteString, ref lstIp))
            {
                return false;
            }
            EdittingData editData = m_ItemController.ItemInfo.SetExcludeIPValue(PasteData.Row, PasteData.Col, lstIp);
            AddEditData(editData, ref operation);
            return true;
        }

        private bool Paste_IPAddress(PasteData PasteData, ref OperationData operation)
        {
            string inputString = PasteData.PasteString;
            int cutIndex = PasteData.PasteString.IndexOf(";");
            if (0 <= cutIndex)
            {
                inputString = PasteData.PasteString.Remove(cutIndex);
            }
            int errorCode = -1;
            if (!m_ItemController.CheckInputString(inputString, ref errorCode))
            {
                return false;
            }
            IPAddress newValue = IPAddress.Parse(inputString);
            EdittingData editData = m_ItemController.ItemInfo.SetValue(PasteData.Row, PasteData.Col, newValue);
            AddEditData(editData, ref operation);
            return true;
        }

        /// <summary>
        /// Returns true with an empty list for null or empty text. Otherwise the text is split on
        /// ';', and each part is parsed, then validated in its formatted form. The loop stops at
        /// the first invalid part, which makes the result false, although addresses added before it
        /// stay in the list.
        /// </summary>
        private bool ConvExcludeIPAddressPasteDataList(string pasteData, ref List<IPAddress> IpAddressList)
        {
            bool flag = true;
            if (!string.IsNullOrEmpty(pasteData))
            {
                string[] strArray = pasteData.Split(new char[] { ';' });
                foreach (string str in strArray)
                {
                    IPAddress address = IPAddress.Parse(str);
                    int errorCode = -1;
                    if (!m_ItemController.CheckInputString(address.ToString(), ref errorCode))
                    {
                        flag = false;
                        break;
                    }
                    IpAddressList.Add(address);
                }
            }
            return flag;
        }

        /// <summary>
        /// Rejects rows at or past the grid's row count, so text that runs below the last entry is
        /// ignored.
        /// </summary>
        private bool IsValidRow(PasteData pasteData)
        {
            if (((FlexGrid.Rows.Count <= pasteData.Row) || (Top == pasteData.Row)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Columns 4 and above accept input only on rows whose range flag is on. Example: if row 2
        /// is unchecked, a pasted value for (2,5) is skipped without counting as a failure.
        /// </summary>
        private bool IsValidCol(PasteData pasteData)
        {
            if ((4 <= pasteData.Col) && !m_ItemController.ItemInfo.GetValueSpecifyRange(pasteData.Row))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Unchanged cells produce records that report no editing; leaving them out keeps empty
        /// steps out of the undo history.
        /// </summary>
        private void AddEditData(EdittingData editData, ref OperationData operation)
        {
            if (editData.IsEditting())
            {
                operation.AddData(editData);
            }
        }

        public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
        {
        }

        public void UpdateWindow(ParamEventArgs args)
        {
        }

        /// <summary>
        /// Ignores events with a different parameter type or a failed read, keeping the previous
        /// validity.
        /// </summary>
        public void UpdatedIPFilterValidity(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_Bool llElementIDParam = args.IntParam as CGCParam_IntermediateParam_Bool;
            if (llElementIDParam != null)
            {
                bool filterValidity = false;
                if (ParamErr.Success == llElementIDParam.GetCondition(ref filterValidity))
                {
                    m_ItemController.IPFilterValidity = filterValidity;
                }
            }
        }

        /// <summary>
        /// Copies the composition list from the event and hands it to the controller; other
        /// parameter types are ignored.
        /// </summary>
        public void UpdatedMNETCompositionSetting(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_NetCComposition nilElementIDParam = args.IntParam as CGCParam_IntermediateParam_NetCComposition;
            if (nilElementIDParam != null)
            {
                List<ST_PARAM_NETCCOMPOSITION> lstData = new List<ST_PARAM_NETCCOMPOSITION>();
                nilElementIDParam.CopyList(ref lstData);
                m_ItemController.UpdatedMNETCompositionSetting(lstData);
            }
        }

        /// <summary>
        /// Text equal to the fixed literal is always read as decimal. Any other text is read in hex
        /// when CardinalNumber is 1 and in decimal otherwise.
        /// </summary>
        public void UpdatedIPAddress(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_Text nilElementIDParam = args.IntParam as CGCParam_IntermediateParam_Text;
            if (nilElementIDParam != null)
            {
                string s = "";
                nilElementIDParam.GetText(ref s);
                if ("192 . 168 .   3 . 253".Equals(s))
                {
                    m_ItemController.UpdatedIPAddress(IPAddress.ToValue("192 . 168 .   3 . 253", BaseNumber.Decimal));
                }
                else
                {
                    BaseNumber baseNumber = BaseNumber.Decimal;
                    if (1 == m_ItemController.ItemInfo.CardinalNumber)
                    {
                        baseNumber = BaseNumber.Hex;
                    }
                    m_ItemController.UpdatedIPAddress(IPAddress.ToValue(s, baseNumber));
                }
            }
        }

        /// <summary>
        /// dwParam1 always has bit 1 set; bit 2 is added while decimal is the current base.
        /// Example: in decimal this reports 3, and the hex variant reports 1.
        /// </summary>
        public void OnUpdateInputIPAddrHexType10(ParamEventArgs arg)
        {
            int num = 1;
            num |= (m_ItemController.ItemInfo.CardinalNumber == 0) ? 2 : 0;
            arg.dwParam1 = (uint) num;
        }

        /// <summary>
        /// Mirror of the decimal variant: bit 2 is set only while CardinalNumber is 1.
        /// </summary>
        public void OnUpdateInputIPAddrHexType16(ParamEventArgs arg)
        {
            int num = 1;
            num |= (1 == m_ItemController.ItemInfo.CardinalNumber) ? 2 : 0;
            arg.dwParam1 = (uint) num;
        }

        /// <summary>
        /// Does nothing if decimal is already current. Otherwise it switches the base, converts
        /// what the grid shows, and repaints from ItemInfo.
        /// </summary>
        public void OnInputIPAddrHexType10()
        {
            if (m_ItemController.ItemInfo.CardinalNumber != 0)
            {
                m_ItemController.ItemInfo.CardinalNumber = '\0';
                ChangeIPAddrHexType();
                UpdateForm();
            }
        }

        /// <summary>
        /// Does nothing if hex is already current; otherwise it switches and converts like the
        /// decimal variant.
        /// </summary>
        public void OnInputIPAddrHexType16()
        {
            if (1 != m_ItemController.ItemInfo.CardinalNumber)
            {
                m_ItemController.ItemInfo.CardinalNumber = '\u0001';
                ChangeIPAddrHexType();
                UpdateForm();
            }
        }

        /// <summary>
        /// The old base is always the opposite of the new one, because there are only two. Columns
        /// 2 and 4 of every data row are reparsed from the old base, written in the new one, and
        /// given an editor for the new base. Column 5 is not touched here; the UpdateForm call that
        /// follows rebuilds it from ItemInfo.
        /// </summary>
        private void ChangeIPAddrHexType()
        {
            BaseNumber newBaseNumber = (m_ItemController.ItemInfo.CardinalNumber == 0) ? BaseNumber.Decimal : BaseNumber.Hex;
            BaseNumber oldBaseNumber = (newBaseNumber == BaseNumber.Decimal) ? BaseNumber.Hex : BaseNumber.Decimal;
            for (int row = 1; row < FlexGrid.Rows.Count; row++)
            {
                string text = ChangeIPAddressString(FlexGrid[row, 2], newBaseNumber, oldBaseNumber);
                FlexGrid.SetCellStyle(row, 2, ChangeIPAddrHexType(FlexGrid.GetCellStyle(row, 2), newBaseNumber, oldBaseNumber));
                FlexGrid[row, 2] = text;
                text = ChangeIPAddressString(FlexGrid[row, 4], newBaseNumber, oldBaseNumber);
                FlexGrid.SetCellStyle(row, 4, ChangeIPAddrHexType(FlexGrid.GetCellStyle(row, 4), newBaseNumber, oldBaseNumber));
                FlexGrid[row, 4] = text;
            }
        }

        /// <summary>
        /// The old editor is disposed before a new one for the new base is attached.
        /// </summary>
        private CellStyle ChangeIPAddrHexType(CellStyle cellStyle, BaseNumber newBaseNumber, BaseNumber oldBaseNumber)
        {
            cellStyle.Editor.Dispose();
            cellStyle.Editor = null;
            cellStyle.Editor = new IPAddressControl(IPAddress.TypeNomal, newBaseNumber);
            return cellStyle;
        }

        /// <summary>
        /// Null or empty data gives an empty string, so blank cells stay blank; other text is
        /// parsed in the old base and formatted in the new one.
        /// </summary>
        private string ChangeIPAddressString(object data, BaseNumber newBaseNumber, BaseNumber oldBaseNumber)
        {
            string result = string.Empty;
            if ((data != null) && !string.IsNullOrEmpty(data.ToString()))
            {
                result = IPAddress.Parse(data.ToString(), oldBaseNumber).ToString(newBaseNumber);
            }
            return result;
        }

        /// <summary>
        /// Puts focus on the combo whenever the control's visibility changes.
        /// </summary>
        private void ProgramSettingControl_VisibleChanged(object sender, EventArgs e)
        {
            comboBox_AccessMode.Select();
        }

        /// <summary>
        /// Fixed cells are left alone, and read-only cells cancel the edit. Address columns get a
        /// new editor in the current base, because the base may have changed since the style was
        /// built. The editor gets an empty context menu, and Enter moves across while editing.
        /// </summary>
        private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            if (!IsFixedCell(e.Row, e.Col))
            {
                if (!CheckAllowItem(e.Row, e.Col))
                {
                    e.Cancel = true;
                }
                else
                {
                    if ((2 == e.Col) || (4 == e.Col))
                    {
                        BaseNumber baseNumber = (m_ItemController.ItemInfo.CardinalNumber == 0) ? BaseNumber.Decimal : BaseNumber.Hex;
                        CellStyle style = FlexGrid.GetCellStyle(e.Row, e.Col);
                        style.Editor = new IPAddressControl(IPAddress.TypeNomal, baseNumber);
                        FlexGrid.SetCellStyle(e.Row, e.Col, style);
                    }
                    if (FlexGrid.Editor != null)
                    {
                        FlexGrid.Editor.ContextMenu = new ContextMenu();
                    }
                    FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;
                }
            }
        }

        /// <summary>
        /// Handles every editable column except the checkbox column 1. Hex text is turned into
        /// decimal before checking and parsing, since both calls here take decimal input. A valid
        /// value is stored, and a record is registered when it changed. Invalid input shows the
        /// message chosen by the error code and sets the Enter key action to None.
        /// </summary>
        private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            if (base.Visible && (!IsFixedCell(e.Row, e.Col) && (1 != e.Col)))
            {
                string data = FlexGrid.Editor.Text;
                if (1 == m_ItemController.ItemInfo.CardinalNumber)
                {
                    data = ChangeIPAddressString(data, BaseNumber.Decimal, BaseNumber.Hex);
                }
                int errorCode = -1;
                if (m_ItemController.CheckInputString(data, ref errorCode))
                {
                    IPAddress newValue = IPAddress.Parse(data);
                    EdittingData editData = m_ItemController.ItemInfo.SetValue(e.Row, e.Col, newValue);
                    if (editData.IsEditting())
                    {
                        OperationData operation = new OperationData {
                            EditorControl = this
                        };
                        operation.AddData(editData);
                        m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);
                    }
                }
                else
                {
                    DispErrMsg(errorCode);
                    FlexGrid.KeyActionEnterEx = KeyActionEnum.None;
                }
            }
        }

        /// <summary>
        /// With a count of zero or less, drawing is suspended and the count set to 1; nested calls
        /// only increase it. Example: two begins give 2, the first end gives 1, and the second end
        /// resumes drawing.
        /// </summary>
        protected void FlexGrid_BeginUpdate()
        {
            if (0 >= m_iSuspendCount)
            {
                FlexGrid.BeginUpdate();
                m_iSuspendCount = 1;
            }
            else
            {
                m_iSuspendCount++;
            }
        }

        /// <summary>
        /// Resumes drawing only when the outermost call ends; the count is clamped back to zero.
        /// </summary>
        protected void FlexGrid_EndUpdate()
        {
            if (1 >= m_iSuspendCount)
            {
                m_iSuspendCount = 0;
                FlexGrid.EndUpdate();
            }
            else
            {
                m_iSuspendCount--;
            }
        }

        /// <summary>
        /// Every finished edit of a data cell repaints the whole grid and reports a change,
        /// including edits that ValidateEdit rejected.
        /// </summary>
        private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            if (!IsFixedCell(e.Row, e.Col))
            {
                UpdateForm();
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.ItemChanged, EventParam.None);
            }
        }

        /// <summary>
        /// Leaving an edit is handled the same way as finishing one.
        /// </summary>
        private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
            FlexGrid_AfterEdit(sender, e);
        }

        /// <summary>
        /// The fixed cell of the row being left goes back to a regular font; header row 0 is
        /// excluded by the TopRow &gt; 0 test.
        /// </summary>
        private void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            if (FlexGrid_CheckCallValidity(e))
            {
                int num = 0;
                CellRange oldRange = e.OldRange;
                if (num < oldRange.TopRow)
                {
                    oldRange = e.OldRange;
                    FlexGrid.Rows[oldRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Marks the new row's fixed cell bold italic. Guidance text is sent only when the
        /// selection covers a single row, using its top-left cell.
        /// </summary>
        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            if (FlexGrid_CheckCallValidity(e))
            {
                int num = 0;
                CellRange newRange = e.NewRange;
                if (num < newRange.TopRow)
                {
                    newRange = e.NewRange;
                    FlexGrid.Rows[newRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Italic | FontStyle.Bold);
                }
                if (FlexGrid_CheckDoCellEvent(e))
                {
                    EventTransfer transfer = m_EventTransferInstance;
                    ulong num2 = m_llElementID;
                    EventType showGuide = EventType.UpdateGuidance;
                    NetEIPFilterItemInfo itemInfo = m_ItemController.ItemInfo;
                    newRange = e.NewRange;
                    int topRow = newRange.TopRow;
                    newRange = e.NewRange;
                    transfer.FireEvent<string>(num2, showGuide, itemInfo.GetDescription(topRow, newRange.LeftCol));
                }
            }
        }

        /// <summary>
        /// Both the column and the row of the new range must lie within the grid for the selection
        /// handlers to act.
        /// </summary>
        private bool FlexGrid_CheckCallValidity(RangeEventArgs e)
        {
            if (!FlexGrid_CheckCallValidityCol(e))
            {
                return false;
            }
            if (!FlexGrid_CheckCallValidityRow(e))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Valid when 0 &lt;= LeftCol &lt; column count.
        /// </summary>
        private bool FlexGrid_CheckCallValidityCol(RangeEventArgs e)
        {
            int num = 0;
            CellRange newRange = e.NewRange;
            if (num <= newRange.LeftCol)
            {
                newRange = e.NewRange;
                return (newRange.LeftCol < FlexGrid.Cols.Count);
            }
            return false;
        }

        /// <summary>
        /// Valid when 0 &lt;= TopRow &lt; row count.
        /// </summary>
        private bool FlexGrid_CheckCallValidityRow(RangeEventArgs e)
        {
            int num = 0;
            CellRange newRange = e.NewRange;
            if (num <= newRange.TopRow)
            {
                newRange = e.NewRange;
                return (newRange.TopRow < FlexGrid.Rows.Count);
            }
            return false;
        }

        /// <summary>
        /// True only for a one-row selection, so dragging over several rows does not update
        /// guidance.
        /// </summary>
        private bool FlexGrid_CheckDoCellEvent(RangeEventArgs e)
        {
            CellRange newRange = e.NewRange;
            int topRow = newRange.TopRow;
            newRange = e.NewRange;
            if (topRow != newRange.BottomRow)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Backspace, Enter and '.' always pass. Other characters must be 0-9 in decimal, or 0-9,
        /// A-F or a-f in hex; anything else is swallowed by setting Handled.
        /// </summary>
        private void FlexGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            if (IsControlKey(e.KeyChar))
            {
                return;
            }
            if (!IsNumberKey(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Delete is consumed on key down, and the work is done in FlexGrid_KeyUp.
        /// </summary>
        private void FlexGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Delete == e.KeyCode)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Delete restores defaults over the selection once IsAbleToRestoreDefault allows it. The
        /// Apps key asks for a context menu at the bottom-left corner of the current cell, in
        /// screen coordinates.
        /// </summary>
        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            if ((Keys.Delete == e.KeyCode) && IsAbleToRestoreDefault())
            {
                RestoreDefault(FlexGrid.Selection);
            }
            if (Keys.Apps == e.KeyCode)
            {
                Rectangle cellRect = FlexGrid.GetCellRect(FlexGrid.Row, FlexGrid.Col, true);
                cellRect = FlexGrid.RectangleToScreen(cellRect);
                Point position = new Point(cellRect.Left, cellRect.Bottom);
                m_EventTransferInstance.FireEvent<Point>(m_llElementID, EventType.ShowContextMenu, position);
            }
        }

        /// <summary>
        /// A right click asks for a context menu only over a data row; header row 0 and misses (row
        /// -1) are ignored.
        /// </summary>
        private void FlexGrid_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Right == e.Button)
            {
                HitTestInfo info = FlexGrid.HitTest(e.X, e.Y);
                if (0 < info.Row)
                {
                    Point pos = FlexGrid.PointToScreen(new Point(e.X, e.Y));
                    m_EventTransferInstance.FireEvent<Point>(m_llElementID, EventType.ShowContextMenu, pos);
                }
            }
        }

        /// <summary>
        /// Raised by the ellipsis button that the "..." ComboList puts on column 5.
        /// </summary>
        private void FlexGrid_CellButtonClick(object sender, RowColEventArgs e)
        {
            ShowSubWindow(e.Row, e.Col);
        }

        /// <summary>
        /// Runs after the checkbox cell has already toggled; ReverseChecked reads the new state.
        /// </summary>
        private void FlexGrid_CellChecked(object sender, RowColEventArgs e)
        {
            ReverseChecked();
        }

        /// <summary>
        /// Double-clicking column 5 opens the same sub window as its button.
        /// </summary>
        private void FlexGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
            {
                HitTestInfo info = FlexGrid.HitTest(e.X, e.Y);
                if (5 == info.Column)
                {
                    ShowSubWindow(info.Row, info.Column);
                }
            }
        }

        /// <summary>
        /// Edits one entry in the controller's dialog. A copy of the whole table is taken, together
        /// with a deep copy of the row's entry (row r is entry r-1, so row 1 is index 0). The
        /// change is applied only when the dialog returns OK and CheckSameValue finds a difference.
        /// In that case the table is replaced, and a single record with whole-table before and
        /// after snapshots is registered, which RestoreEditOperation replays.
        /// </summary>
        private void ShowSubWindow(int iRow, int iCol)
        {
            if (!IsFixedCell(iRow, iCol))
            {
                if (!CheckAllowItem(iRow, iCol))
                {
                    return;
                }
                OperationData operation = new OperationData {
                    EditorControl = this
                };
                EdittingData data = new EdittingData {
                    Row = iRow,
                    Col = iCol,
                    BeforeListData = new List<object>()
                };
                List<ST_PARAM_IPFILTER_SETTING> list = new List<ST_PARAM_IPFILTER_SETTING>(m_ItemController.ItemInfo.GetAllValue());
                data.BeforeListData.Add(m_ItemController.ItemInfo.GetAllValue());
                int index = iRow - 1;
                ST_PARAM_IPFILTER_SETTING values = list[index];
                // The deep copy keeps the entry's contents from before the dialog so they can be
                // compared afterwards.
                ST_PARAM_IPFILTER_SETTING st_param_ipfilter_setting2 = m_ItemController.ItemInfo.IPFilterSettingDeepCopy(list[index]);
                if ((DialogResult.OK == m_ItemController.ShowWindow(values)) && !m_ItemController.ItemInfo.CheckSameValue(values, st_param_ipfilter_setting2))
                {
                    list[index] = values;
                    m_ItemController.ItemInfo.SetValueList(list);
                    data.AfterListData = new List<object>();
                    data.AfterListData.Add(m_ItemController.ItemInfo.GetAllValue());
                    operation.AddData(data);
                    UpdateForm();
                    m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.ItemChanged, EventParam.None);
                    FlexGrid.AutoSizeCol(5);
                }
            }
        }

        /// <summary>
        /// Shows guidance for the cursor cell whenever the grid receives focus.
        /// </summary>
        private void FlexGrid_OnGotFocus(object sender, EventArgs e)
        {
            m_EventTransferInstance.FireEvent<string>(m_llElementID, EventType.UpdateGuidance, m_ItemController.ItemInfo.GetDescription(FlexGrid.CursorCell.TopRow, FlexGrid.CursorCell.LeftCol));
        }

        /// <summary>
        /// Builds the layout once per InitializeControl. It creates a header row and six columns,
        /// merges header cells 2 to 4 under one caption, and adds one numbered row per possible
        /// entry (IPFilterSettingMaxNum rows) with its own styles. It also sets widths and editing
        /// flags and places the combo box 10 pixels to the right of the label. All of this runs
        /// inside a begin/end update pair, so the grid draws once at the end.
        /// </summary>
        private void BuildForm()
        {
            FlexGrid_BeginUpdate();
            try
            {
                lab_Access.Text = m_string_AccessModeCaption;
                comboBox_AccessMode.Items.AddRange(new object[] { m_string_AccessModehTrough, m_string_AccessModehShut });
                // The index mirrors AccessMode, so the SelectedIndexChanged handler finds no
                // difference and does not mark the data modified.
                comboBox_AccessMode.SelectedIndex = m_ItemController.ItemInfo.AccessMode ? 1 : 0;
                ContextMenu = new ContextMenu();
                FlexGrid.ContextMenu = new ContextMenu();
                FlexGrid.Rows.Count = 1;
                FlexGrid.Rows.Fixed = 1;
                FlexGrid.Cols.Count = 6;
                FlexGrid.Cols.Fixed = 1;
                FlexGrid.AllowMerging = AllowMergingEnum.Custom;
                FlexGridMergeHeader(0, 2, 0, 4, TextAlignEnum.CenterCenter);
                FlexGrid[0, 0] = m_stringArray_Grid[0];
                FlexGrid[0, 1] = m_stringArray_Grid[1];
                FlexGrid[0, 2] = m_stringArray_Grid[2];
                FlexGrid[0, 5] = m_stringArray_Grid[5];
                FlexGrid.Cols[0].StyleFixedNew.TextAlign = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[1].StyleFixedNew.TextAlign = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[2].StyleFixedNew.TextAlign = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[5].StyleFixedNew.TextAlign = TextAlignEnum.CenterCenter;
                FlexGrid.AutoSizeRow(0);
                for (int i = 0; i < m_ItemController.ItemInfo.IPFilterSettingMaxNum; i++)
                {
                    Row row = FlexGrid.AddItem(m_ItemController.ItemInfo.ItemName);
                    int num2 = i + 1;
                    // Row numbers shown in column 0 start at 1, matching grid row indexes, since
                    // row 0 is the header.
                    row[0] = num2.ToString();
                    row.UserData = m_ItemController.ItemInfo.ItemID;
                    row.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                    row.StyleFixedNew.Border.Direction = BorderDirEnum.Horizontal;
                    row.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;
                    BuildFlexGridRow(row.Index);
                }
                FlexGrid.AutoSizeCol(0);
                FlexGrid.AutoSizeCol(1);
                FlexGrid.AutoSizeCol(5);
                // Both address columns are fixed at 0x87 (135) pixels and the marker column at 25;
                // columns 0, 1 and 5 are sized to their content.
                FlexGrid.Cols[2].Width = 0x87;
                FlexGrid.Cols[3].Width = 0x19;
                FlexGrid.Cols[4].Width = 0x87;
                FlexGrid.Cols[0].AllowEditing = false;
                FlexGrid.Cols[3].AllowEditing = false;
                FlexGrid.ExtendLastCol = true;
                comboBox_AccessMode.Select();
                // The label is auto-sized, so its right edge plus 10 gives the combo's x position
                // at run time.
                int x = lab_Access.Location.X + lab_Access.Size.Width + 10;
                comboBox_AccessMode.Location = new Point(x, 0x15);
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// Merges a block of cells into one range with the given alignment; this only works because
        /// AllowMerging is set to Custom.
        /// </summary>
        private void FlexGridMergeHeader(int iRow1, int iCol1, int iRow2, int iCol2, TextAlignEnum textAlign)
        {
            CellRange item = FlexGrid.GetCellRange(iRow1, iCol1, iRow2, iCol2);
            item.StyleNew.TextAlign = textAlign;
            FlexGrid.MergedRanges.Add(item);
        }

        /// <summary>
        /// Each cell gets its own new style, so the colour changes made later by SetCellStyle
        /// affect only that cell. Column 1 is typed bool to show a checkbox, the address columns
        /// start with decimal editors, and the "..." ComboList on column 5 gives the ellipsis
        /// button that raises CellButtonClick.
        /// </summary>
        private void BuildFlexGridRow(int iRow)
        {
            CellStyle style = FlexGrid.Styles.Add(string.Empty);
            style.ComboList = string.Empty;
            style.DataType = typeof(string);
            style.TextAlign = TextAlignEnum.CenterCenter;
            style.BackColor = ColorDefine.BackColor_Control;
            FlexGrid.SetCellStyle(iRow, 0, style);
            CellStyle style2 = FlexGrid.Styles.Add(string.Empty);
            style2.DataType = typeof(bool);
            style2.ImageAlign = ImageAlignEnum.CenterCenter;
            FlexGrid.SetCellStyle(iRow, 1, style2);
            CellStyle style3 = FlexGrid.Styles.Add(string.Empty);
            style3.DataType = typeof(string);
            style3.TextAlign = TextAlignEnum.LeftCenter;
            style3.Editor = new IPAddressControl(1u, BaseNumber.Decimal);
            style3.Border.Direction = BorderDirEnum.Horizontal;
            FlexGrid.SetCellStyle(iRow, 2, style3);
            CellStyle style4 = FlexGrid.Styles.Add(string.Empty);
            style4.DataType = typeof(string);
            style4.TextAlign = TextAlignEnum.CenterCenter;
            style4.Border.Direction = BorderDirEnum.Horizontal;
            FlexGrid.SetCellStyle(iRow, 3, style4);
            CellStyle style5 = FlexGrid.Styles.Add(string.Empty);
            style5.DataType = typeof(string);
            style5.TextAlign = TextAlignEnum.LeftCenter;
            style5.Editor = new IPAddressControl(1u, BaseNumber.Decimal);
            FlexGrid.SetCellStyle(iRow, 4, style5);
            CellStyle style6 = FlexGrid.Styles.Add(string.Empty);
            style6.ComboList = "...";
            style6.DataType = typeof(string);
            style6.TextAlign = TextAlignEnum.LeftCenter;
            FlexGrid.SetCellStyle(iRow, 5, style6);
        }

        /// <summary>
        /// Repaints every data row from ItemInfo inside a begin/end update pair; the header row is
        /// skipped.
        /// </summary>
        private void UpdateForm()
        {
            FlexGrid_BeginUpdate();
            try
            {
                foreach (Row row in (IEnumerable) FlexGrid.Rows)
                {
                    if ((row.Index != 0) && (row.Index != 0))
                    {
                        UpdateFlexGridCell(row.Index);
                    }
                }
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// Sets the checkbox and marker from the row's range flag before refreshing columns 2, 4
        /// and 5. The order matters, because the later calls read the checkbox to decide what is
        /// read-only.
        /// </summary>
        private void UpdateFlexGridCell(int iRow)
        {
            if ((iRow != 0) && (iRow != 0))
            {
                CheckEnum enum2 = m_ItemController.ItemInfo.SpecifyRange[iRow - 1] ? CheckEnum.Checked : CheckEnum.Unchecked;
                FlexGrid.SetCellCheck(iRow, 1, enum2);
                if (m_ItemController.ItemInfo.SpecifyRange[iRow - 1])
                {
                    FlexGrid[iRow, 3] = m_stringArray_Grid[3];
                }
                else
                {
                    FlexGrid[iRow, 3] = string.Empty;
                }
                UpdateFlexGridCell(iRow, 2);
                UpdateFlexGridCell(iRow, 4);
                UpdateFlexGridCell(iRow, 5);
            }
        }

        /// <summary>
        /// The colour type is chosen by priority: error (3), then read-only (2 for column 4, 4 for
        /// the others), then default value (1), then normal (0). Read-only cells get empty text.
        /// Editable cells get the stored text; in hex, each ';'-separated part is converted, and
        /// spaces are removed for column 5.
        /// </summary>
        private void UpdateFlexGridCell(int iRow, int iCol)
        {
            NetEIPFilterItemInfo itemInfo = m_ItemController.ItemInfo;
            ushort cellType = 0;
            if (itemInfo.IsError(iRow, iCol))
            {
                cellType = 3;
            }
            else if (itemInfo.IsReadOnlyCol(iRow, iCol, FlexGrid.GetCellCheck(iRow, 1)))
            {
                if (4 == iCol)
                {
                    cellType = 2;
                }
                else
                {
                    cellType = 4;
                }
            }
            else if (itemInfo.IsDefaultValue(iRow, iCol))
            {
                cellType = 1;
            }
            SetCellStyle(iRow, iCol, cellType);
            string result = string.Empty;
            if (!itemInfo.IsReadOnlyCol(iRow, iCol, FlexGrid.GetCellCheck(iRow, 1)))
            {
                itemInfo.GetValueString(iRow, iCol, ref result);
                if (1 == m_ItemController.ItemInfo.CardinalNumber)
                {
                    string[] strArray = result.Split(";".ToCharArray());
                    result = string.Empty;
                    for (int i = 0; i < strArray.Length; i++)
                    {
                        result = result + ChangeIPAddressString(strArray[i], BaseNumber.Hex, BaseNumber.Decimal);
                        result = result + ((i < (strArray.Length - 1)) ? ";" : "");
                    }
                    if (5 == iCol)
                    {
                        result = result.Replace(" ", "");
                    }
                }
            }
            FlexGrid[iRow, iCol] = result;
        }

        /// <summary>
        /// Applies the colour pair for a cell type: 0 normal, 1 default-value fore colour, 2 black
        /// on default, 3 error colours, 4 masked background. Other values leave the colours as they
        /// were, and a cell without a style is skipped.
        /// </summary>
        private void SetCellStyle(int iRow, int iCol, ushort wCellType)
        {
            CellStyle cellStyle = FlexGrid.GetCellStyle(iRow, iCol);
            if (cellStyle != null)
            {
                switch (wCellType)
                {
                    case 0:
                        cellStyle.ForeColor = ColorDefine.ForeColor_Black;
                        cellStyle.BackColor = ColorDefine.BackColor_Default;
                        break;

                    case 1:
                        cellStyle.ForeColor = ColorDefine.ForeColor_Default;
                        cellStyle.BackColor = ColorDefine.BackColor_Default;
                        break;

                    case 2:
                        cellStyle.ForeColor = ColorDefine.ForeColor_Black;
                        cellStyle.BackColor = ColorDefine.BackColor_Default;
                        break;

                    case 3:
                        cellStyle.ForeColor = ColorDefine.ForeColor_Error;
                        cellStyle.BackColor = ColorDefine.BackColor_Error;
                        break;

                    case 4:
                        cellStyle.ForeColor = ColorDefine.ForeColor_Black;
                        cellStyle.BackColor = ColorDefine.BackColor_Mask;
                        break;
                }
                FlexGrid.SetCellStyle(iRow, iCol, cellStyle);
            }
        }

        /// <summary>
        /// The type indexes m_stringArray_Msg, so it must be 0 to 5. Type 4 asks Yes/No with No as
        /// default and returns true only for Yes; every other type shows an OK box and returns
        /// true.
        /// </summary>
        private bool DispErrMsg(int itype)
        {
            bool flag = true;
            if (4 == itype)
            {
                if (DialogResult.Yes != MessageBox.Show(m_stringArray_Msg[itype], m_String_APPName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2))
                {
                    flag = false;
                }
                return flag;
            }
            MessageBox.Show(m_stringArray_Msg[itype], m_String_APPName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return flag;
        }

        /// <summary>
        /// Characters that always pass the edit key filter, whatever the display base.
        /// </summary>
        private bool IsControlKey(char KeyCode)
        {
            bool flag = true;
            switch (KeyCode)
            {
                case '\b':
                case '\r':
                case '.':
                    return flag;
            }
            return false;
        }

        /// <summary>
        /// Allowed value characters depend on the base: decimal digits when CardinalNumber is 0,
        /// and hex digits in either case otherwise.
        /// </summary>
        private bool IsNumberKey(char keyCode)
        {
            bool flag = false;
            if (m_ItemController.ItemInfo.CardinalNumber == 0)
            {
                if (('0' <= keyCode) && (keyCode <= '9'))
                {
                    flag = true;
                }
            }
            else if ((('0' <= keyCode) && (keyCode <= '9')) || ((('A' <= keyCode) && (keyCode <= 'F')) || (('a' <= keyCode) && (keyCode <= 'f'))))
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Acts on the cursor cell only when it is in column 1. A newly checked box turns the range
        /// on. A newly unchecked box resets the range and the row's column 4 and 5 data, after
        /// confirmation when those columns hold values. Changes are registered as one operation.
        /// </summary>
        private void ReverseChecked()
        {
            OperationData operation = new OperationData {
                EditorControl = this
            };
            if (1 == FlexGrid.Col)
            {
                if (CheckEnum.Checked == FlexGrid.GetCellCheck(FlexGrid.Row, 1))
                {
                    SetSpecifyRangeCell(FlexGrid.Row, FlexGrid.Col, ref operation);
                }
                else if (IsAbleToRestoreDefault(FlexGrid.Row, FlexGrid.Col))
                {
                    RestoreDefaultCell(FlexGrid.Row, FlexGrid.Col, ref operation);
                }
            }
            if (0 < operation.Count)
            {
                UpdateForm();
                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.ItemChanged, EventParam.None);
            }
        }

        /// <summary>
        /// Resets every cell in the range into a single operation, so one undo step reverts the
        /// whole delete or cut.
        /// </summary>
        private void RestoreDefault(CellRange cellRange)
        {
            OperationData operation = new OperationData {
                EditorControl = this
            };
            RestoreDefaultCellRange(cellRange, ref operation);
            if (0 < operation.Count)
            {
                UpdateForm();
                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.ItemChanged, EventParam.None);
            }
        }

        private void RestoreDefaultCellRange(CellRange cellRange, ref OperationData operation)
        {
            for (int iRow = cellRange.TopRow; iRow <= cellRange.BottomRow; iRow++)
            {
                for (int iCol = cellRange.LeftCol; iCol <= cellRange.RightCol; iCol++)
                {
                    RestoreDefaultCell(iRow, iCol, ref operation);
                }
            }
        }

        /// <summary>
        /// For column 1, the range flag and the row's columns 4 and 5 are reset, each as a separate
        /// record; the marker is cleared and those columns are masked. For other columns, only
        /// editable cells are reset, and read-only ones are skipped.
        /// </summary>
        private void RestoreDefaultCell(int iRow, int iCol, ref OperationData operation)
        {
            EdittingData editData = new EdittingData();
            if (1 == iCol)
            {
                editData = m_ItemController.ItemInfo.RestoreDefaultValueSpecifyRange(iRow, iCol);
                AddEditData(editData, ref operation);
                editData = m_ItemController.ItemInfo.RestoreDefaultValue(iRow, 4);
                AddEditData(editData, ref operation);
                editData = m_ItemController.ItemInfo.RestoreDefaultValue(iRow, 5);
                AddEditData(editData, ref operation);
                FlexGrid[iRow, 3] = string.Empty;
                SetCellStyle(iRow, 4, 2);
                SetCellStyle(iRow, 5, 4);
            }
            else if (!m_ItemController.ItemInfo.IsReadOnlyCol(iRow, iCol, FlexGrid.GetCellCheck(iRow, 1)))
            {
                editData = m_ItemController.ItemInfo.RestoreDefaultValue(iRow, iCol);
                AddEditData(editData, ref operation);
            }
        }

        /// <summary>
        /// Only column 1 is acted on: the range flag is turned on, the marker shown, and columns 4
        /// and 5 restyled as normal.
        /// </summary>
        private void SetSpecifyRangeCell(int iRow, int iCol, ref OperationData operation)
        {
            if (1 == iCol)
            {
                EdittingData editData = m_ItemController.ItemInfo.SetValueSpecifyRange(iRow, true);
                AddEditData(editData, ref operation);
                FlexGrid[iRow, 3] = m_stringArray_Grid[3];
                ushort cellType = 0;
                SetCellStyle(iRow, 4, cellType);
                SetCellStyle(iRow, 5, cellType);
            }
        }

        /// <summary>
        /// Asks for confirmation only when a selected checked row would lose address data that lies
        /// outside the selection; otherwise it allows the reset without asking.
        /// </summary>
        private bool IsAbleToRestoreDefault()
        {
            if (ContainsChecked())
            {
                if (MessageType.Yes == ShowWarningMessageToRestoreDefault())
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Per-cell form: asks when the cell is a checked column 1 whose row holds a non-default
        /// value in column 4 or 5.
        /// </summary>
        private bool IsAbleToRestoreDefault(int iRow, int iCol)
        {
            if (ContainsChecked(iRow, iCol))
            {
                if (MessageType.Yes == ShowWarningMessageToRestoreDefault())
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks the cells that would turn a range off. The first such cell whose row holds data
        /// outside the pasted area triggers one prompt, and the answer decides the whole paste.
        /// </summary>
        private bool IsAbleToPaste(List<PasteData> PasteDataList)
        {
            CellRange selectedRange = GetCellRange(PasteDataList);
            foreach (PasteData data in PasteDataList)
            {
                if ((IsValidRow(data) && (1 == data.Col)) && ((m_stringArray_SpecifyRange[1].CompareTo(data.PasteString) == 0) && ContainsChecked(data.Row, data.Col, selectedRange)))
                {
                    if (MessageType.Yes == ShowWarningMessageToRestoreDefault())
                    {
                        return true;
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Bounding box of the cells with valid rows, seeded with the cursor cell. Example: cursor
        /// (2,1) with cells at rows 2 and 3, columns 1 and 2, gives rows 2 to 3 and columns 1 to 2.
        /// </summary>
        private CellRange GetCellRange(List<PasteData> PasteDataList)
        {
            CellRange range = default(CellRange);
            range.c1 = range.c2 = FlexGrid.Col;
            range.r1 = range.r2 = FlexGrid.Row;
            foreach (PasteData data in PasteDataList)
            {
                if (IsValidRow(data))
                {
                    if (range.c1 > data.Col)
                    {
                        range.c1 = data.Col;
                    }
                    if (range.c2 < data.Col)
                    {
                        range.c2 = data.Col;
                    }
                    if (range.r1 > data.Row)
                    {
                        range.r1 = data.Row;
                    }
                    if (range.r2 < data.Row)
                    {
                        range.r2 = data.Row;
                    }
                }
            }
            return range;
        }

        /// <summary>
        /// True only for column 1 on a row whose stored range flag is on.
        /// </summary>
        private bool IsChecked(int iRow, int iCol)
        {
            if ((1 == iCol) && m_ItemController.ItemInfo.GetValueSpecifyRange(iRow))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Scans the selected rows only when the selection includes column 1, and stops at the
        /// first row that needs confirmation.
        /// </summary>
        private bool ContainsChecked()
        {
            CellRange selection = FlexGrid.Selection;
            if (selection.ContainsCol(1))
            {
                for (int i = selection.TopRow; i <= selection.BottomRow; i++)
                {
                    if (IsChecked(i, 1) && ContainsIPAddressOutOfCellRange(i, selection))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private bool ContainsChecked(int iRow, int iCol)
        {
            if (IsChecked(iRow, iCol) && ContainsIPAddress(iRow))
            {
                return true;
            }
            return false;
        }

        private bool ContainsChecked(int iRow, int iCol, CellRange selection)
        {
            if (IsChecked(iRow, iCol) && ContainsIPAddressOutOfCellRange(iRow, selection))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A row has address data when column 5 or column 4 differs from its default.
        /// </summary>
        private bool ContainsIPAddress(int iRow)
        {
            if (!m_ItemController.ItemInfo.IsDefaultValue(iRow, 5))
            {
                return true;
            }
            if (!m_ItemController.ItemInfo.IsDefaultValue(iRow, 4))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Like ContainsIPAddress, but columns inside the selection are ignored because they are
        /// being reset anyway.
        /// </summary>
        private bool ContainsIPAddressOutOfCellRange(int iRow, CellRange selection)
        {
            if (!selection.ContainsCol(5) && !m_ItemController.ItemInfo.IsDefaultValue(iRow, 5))
            {
                return true;
            }
            if (!selection.ContainsCol(4) && !m_ItemController.ItemInfo.IsDefaultValue(iRow, 4))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Header row 0 and row-number column 0 are fixed.
        /// </summary>
        private bool IsFixedCell(int iRow, int iCol)
        {
            return ((iCol < FlexGrid.Cols.Fixed) || (iRow < FlexGrid.Rows.Fixed));
        }

        /// <summary>
        /// A cell is editable when ItemInfo does not report it read-only for the row's current
        /// checkbox state.
        /// </summary>
        private bool CheckAllowItem(int iRow, int iCol)
        {
            return !m_ItemController.ItemInfo.IsReadOnlyCol(iRow, iCol, FlexGrid.GetCellCheck(iRow, 1));
        }

        /// <summary>
        /// Turns the yes/no prompt result into MessageType.
        /// </summary>
        private MessageType ShowWarningMessageToRestoreDefault()
        {
            if (DispErrMsg(4))
            {
                return MessageType.Yes;
            }
            return MessageType.No;
        }

        /// <summary>
        /// Index 0 means AccessMode false and any other index true. Only a real change marks the
        /// data modified and fires ItemChanged, so setting the same index again stays silent.
        /// </summary>
        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            bool accessMode = comboBox_AccessMode.SelectedIndex != 0;
            if (m_ItemController.ItemInfo.AccessMode != accessMode)
            {
                m_ItemController.ItemInfo.AccessMode = accessMode;
                m_ItemController.ItemInfo.Modified = true;
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.ItemChanged, EventParam.None);
            }
        }

        /// <summary>
        /// Shows the access-mode guidance when the combo gets focus.
        /// </summary>
        private void comboBox_OnGotFocus(object sender, EventArgs e)
        {
            m_EventTransferInstance.FireEvent<string>(m_llElementID, EventType.UpdateGuidance, m_ItemController.ItemInfo.GetAccessModeDescription());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a fixed horizontal split holds the label and combo on top and the grid
        /// below. The grid gets editing, clipboard and scrolling options, and all grid events are
        /// wired to the handlers in this class.
        /// </summary>
        private void InitializeComponent()
        {
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.AutoScroll = true;
            base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            base.Name = "ProgramSettingControl";
            base.Size = new Size(0x248, 0x1bd);
            this.lab_Access = new Label();
            this.comboBox_AccessMode = new ComboBox();
            this.FlexGrid = new C1FlexGridEx();
            ((ISupportInitialize) this.FlexGrid).BeginInit();
            this.splitContainer11 = new SplitContainer();
            ((ISupportInitialize) this.splitContainer11).BeginInit();
            this.splitContainer11.Panel1.SuspendLayout();
            this.splitContainer11.Panel2.SuspendLayout();
            this.splitContainer11.SuspendLayout();
            base.SuspendLayout();
            base.VisibleChanged += new EventHandler(this.ProgramSettingControl_VisibleChanged);
            this.splitContainer11.Dock = DockStyle.Fill;
            this.splitContainer11.FixedPanel = FixedPanel.Panel1;
            this.splitContainer11.IsSplitterFixed = true;
            this.splitContainer11.Location = new Point(0, 0);
            this.splitContainer11.Name = "splitContainer11";
            this.splitContainer11.Orientation = Orientation.Horizontal;
            this.splitContainer11.Size = new Size(0x119, 0x105);
            this.splitContainer11.SplitterDistance = 0x48;
            this.splitContainer11.SplitterWidth = 1;
            this.splitContainer11.TabIndex = 0;
            this.splitContainer11.TabStop = false;
            this.splitContainer11.Panel1.Controls.Add(this.comboBox_AccessMode);
            this.splitContainer11.Panel1.Controls.Add(this.lab_Access);
            this.splitContainer11.Panel1.TabIndex = 1;
            this.splitContainer11.Panel1.TabStop = false;
            this.splitContainer11.Panel2.Controls.Add(this.FlexGrid);
            this.splitContainer11.Panel2.TabIndex = 2;
            this.splitContainer11.Panel2.TabStop = false;
            this.lab_Access.AutoSize = true;
            this.lab_Access.Location = new Point(0x11, 0x19);
            this.lab_Access.Name = "lab_Access";
            this.lab_Access.Size = new Size(0x9e, 12);
            this.lab_Access.TabIndex = 3;
            this.lab_Access.TabStop = false;
            this.comboBox_AccessMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_AccessMode.FormattingEnabled = true;
            this.comboBox_AccessMode.Location = new Point(0xc5, 0x15);
            this.comboBox_AccessMode.Name = "comboBox_AccessMode";
            this.comboBox_AccessMode.Size = new Size(0x6e, 20);
            this.comboBox_AccessMode.TabIndex = 4;
            this.comboBox_AccessMode.TabStop = true;
            this.comboBox_AccessMode.SelectedIndexChanged += new EventHandler(this.OnSelectedIndexChanged);
            this.comboBox_AccessMode.GotFocus += new EventHandler(this.comboBox_OnGotFocus);
            this.FlexGrid.AllowDragging = AllowDraggingEnum.None;
            this.FlexGrid.AllowMerging = AllowMergingEnum.Custom;
            this.FlexGrid.AllowSorting = AllowSortingEnum.None;
            this.FlexGrid.AutoClipboard = true;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "10,2,0,0,0,90,Columns:";
            this.FlexGrid.Dock = DockStyle.Fill;
            this.FlexGrid.DrawMode = DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = EditFlags.CycleOnDoubleClick | EditFlags.ExitOnLeftRightKeys | EditFlags.UseNumericEditor | EditFlags.DelayedCommit;
            this.FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveDown;
            this.FlexGrid.Location = new Point(4, 0x68);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 1;
            this.FlexGrid.Rows.DefaultSize = 2;
            this.FlexGrid.Rows.Fixed = 1;
            this.FlexGrid.ScrollOptions = ScrollFlags.AlwaysVisible;
            this.FlexGrid.ShowSortPosition = ShowSortPositionEnum.None;
            this.FlexGrid.Size = new Size(576, 0x121);
            this.FlexGrid.TabIndex = 5;
            this.FlexGrid.TabStop = true;
            this.FlexGrid.BeforeSelChange += new RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.StartEdit += new RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.AfterEdit += new RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid.CellButtonClick += new RowColEventHandler(this.FlexGrid_CellButtonClick);
            this.FlexGrid.CellChecked += new RowColEventHandler(this.FlexGrid_CellChecked);
            this.FlexGrid.ValidateEdit += new ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid.KeyPressEdit += new KeyPressEditEventHandler(this.FlexGrid_KeyPressEdit);
            this.FlexGrid.KeyUp += new KeyEventHandler(this.FlexGrid_KeyUp);
            this.FlexGrid.KeyDown += new KeyEventHandler(this.FlexGrid_KeyDown);
            this.FlexGrid.MouseUp += new MouseEventHandler(this.FlexGrid_MouseUp);
            this.FlexGrid.MouseDoubleClick += new MouseEventHandler(this.FlexGrid_MouseDoubleClick);
            this.FlexGrid.AutoResize = true;
            this.FlexGrid.GotFocus += new EventHandler(this.FlexGrid_OnGotFocus);
            base.Controls.Add(this.splitContainer11);
            this.splitContainer11.Panel1.ResumeLayout(false);
            this.splitContainer11.Panel2.ResumeLayout(false);
            ((ISupportInitialize) this.splitContainer11).EndInit();
            this.splitContainer11.ResumeLayout(false);
            ((ISupportInitialize) this.FlexGrid).EndInit();
            base.ResumeLayout(true);
        }

        /// <summary>
        /// Result of a confirmation prompt; ShowWarningMessageToRestoreDefault returns only Yes or
        /// No.
        /// </summary>
        public enum MessageType
        {
            None,
            Yes,
            No
        }
    }
}
