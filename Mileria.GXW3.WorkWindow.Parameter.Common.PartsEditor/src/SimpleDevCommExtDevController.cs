/*
 * Hosts an editable grid of external-device communication settings, plus a latency text box and
 * import/export buttons, and passes edits to an item controller that holds the data.
 * InitializeControl must run first: it loads the items through the controller, builds twelve
 * columns under two merged header rows, adds one grid row per item and registers menu handlers and
 * notifications with the shared event transfer object. Each grid row keeps its item index in
 * UserData, and each item keeps its grid row in DispRow, so lookups work in both directions. Cell
 * edits, pastes, clears and dialog results are collected into OperationData and sent as
 * RegistOperationData, which is the input RestoreEditOperation later replays for undo or redo.
 * Grid redraw is batched through a nesting counter shared by FlexGrid_BeginUpdate and
 * FlexGrid_EndUpdate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 単純下位通信外部機器通信設定GUIコントローラー
    /// </summary>
    public partial class SimpleDevCommExtDevController : UserControl, IPartsEditorControl
    {
        /// <summary>
        /// エレメントID
        /// </summary>
        private ulong m_llElementID;
        /// <summary>
        /// 配置名
        /// </summary>
        private string m_szChildName;
        /// <summary>
        /// グループID
        /// </summary>
        private ushort m_wGroupID;
        /// <summary>
        /// 項目ID
        /// </summary>
        private ushort m_wCategoryID;

        /// <summary>
        /// 単純下位通信外部機器通信設定ItemController
        /// </summary>
        private SimpleDevCommExtDevItemController m_ItemController;
        /// <summary>
        /// カルチャID
        /// </summary>
        private string m_szCultureName = string.Empty;
        /// <summary>
        /// 画面初期化中（初期化後はfalse）
        /// </summary>
        protected bool m_bInitialUpdate = false;
        /// <summary>
        /// BeginUpdateに対するGridの更新抑止カウンタ
        /// </summary>
        protected int m_iSuspendCount = 0;
        /// <summary>
        /// イベント中継機器インスタンス
        /// </summary>
        protected EventTransfer m_EventTransferInstance;
        /// <summary>
        /// 単純下位通信機能情報
        /// </summary>
        private SimpleDevCommFunction m_Function;

        /// <summary>
        /// 単純下位通信外部機器通信設定GUIコントローラーコンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">
        /// パラメータ編集部品イベント中継インスタンス
        /// </param>
        public SimpleDevCommExtDevController(EventTransfer EventTransferInstance)
        {
            // The event transfer instance is stored before InitializeComponent and is also given
            // to the item controller created below, so this control and the controller fire their
            // events through the same object.
            m_EventTransferInstance = EventTransferInstance;

            // Creates the grid, group boxes and buttons and wires their events; at this point the
            // grid has only its two fixed header rows and no data rows, which are added by
            // InitializeControl.
            InitializeComponent();

            // The element identity fields start at zero or empty and get real values only in
            // InitializeControl, which has to run before the grid, the controller data or the
            // event registrations are usable.
            m_llElementID = 0;
            m_wGroupID = 0;
            m_wCategoryID = 0;
            m_szChildName = string.Empty;
            m_ItemController = new SimpleDevCommExtDevItemController(m_EventTransferInstance);
            m_szCultureName = string.Empty;

            // FlexGridの編集属性を更新
            C1FlexGridEx.UpdateEditOptions(FlexGrid);
        }

        /// <summary>
        /// 印刷ドキュメント生成（連動編集用）
        /// </summary>
        /// <param name="stDispPatternInfo">
        /// 印刷表示構成体の参照
        /// </param>
        /// <param name="ParentControl">
        /// 親コントロール
        /// </param>
        /// <returns>
        /// 印刷Doc
        /// </returns>
        public virtual System.Drawing.Printing.PrintDocument GetLinkEditorPrintDocument(
                    ref ST_DISP_PATTERNINFO stDispPatternInfo, System.Windows.Forms.Control ParentControl)
        {
            // Clearing the flag and returning null tells the caller that this editor provides no
            // linked print document.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// 印刷ドキュメント生成（サブウィンドウ編集用）
        /// </summary>
        /// <param name="stDispPatternInfo">
        /// 印刷表示構成体の参照
        /// </param>
        /// <param name="ParentControl">
        /// 親コントロール
        /// </param>
        /// <returns>
        /// 印刷Doc
        /// </returns>
        public virtual System.Drawing.Printing.PrintDocument GetSubEditorPrintDocument(
                                                ref ST_DISP_PATTERNINFO stDispPatternInfo,
                                                System.Windows.Forms.Control ParentControl)
        {
            // As with the linked variant, the flag is cleared and null returned, so the sub-window
            // path also gets no print document.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// 下位通信開始待ち時間テキスト取得
        /// </summary>
        protected string LatencyTimeText
        {
            get
            {
                // Returns the raw box text without checking it; CheckAndSetLatencyTime is the path
                // that validates the value and may rewrite it.
                return LatencyTimeValue.Text;
            }
        }

        /// <summary>
        /// FlexGridの更新を抑止する。
        /// </summary>
        protected void FlexGrid_BeginUpdate()
        {
            // The counter lets calls nest: only the first call, when the count is 0 or below,
            // suspends the grid, and later calls just count up. For example InitializeControl
            // takes the count to 1, the BuildForm call inside it to 2, and BuildForm's end brings
            // it back to 1, so no redraw happens until the outermost end.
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
        /// FlexGridの更新を抑止を解除する。
        /// </summary>
        protected void FlexGrid_EndUpdate()
        {
            // Mirrors FlexGrid_BeginUpdate: above 1 only the count drops. At 1, and also at 0 or
            // below on an unbalanced call, the count is reset to 0 and the grid's EndUpdate is
            // called, which is where the batched redraw takes place.
            if (1 < m_iSuspendCount)
            {
                m_iSuspendCount--;
            }
            else
            {
                m_iSuspendCount = 0;

                FlexGrid.EndUpdate();
            }
        }

        /// <summary>
        /// パラメータの読込（エレメント毎に連動）
        /// </summary>
        /// <param name="llElementID">
        /// レジスタID
        /// </param>
        /// <param name="szChildElementName">
        /// 配置名称
        /// </param>
        /// <param name="wGroupID">
        /// GroupID
        /// </param>
        /// <param name="wCategoryID">
        /// CategoryID
        /// </param>
        /// <returns>
        /// </returns>
        public bool InitializeControl(
                        ulong llElementID,
                        string szChildElementName,
                        ushort wGroupID,
                        ushort wCategoryID)
        {
            // Redraw is suspended and m_bInitialUpdate is raised for the whole load, so selection
            // changes caused while rows are built do not push guidance text. Both are undone in
            // the finally block, including when a step returns false or throws.
            FlexGrid_BeginUpdate();
            m_bInitialUpdate = true;

            try
            {
                // エレメント情報
                m_llElementID = llElementID;
                m_szChildName = szChildElementName;
                m_wGroupID = wGroupID;
                m_wCategoryID = wCategoryID;
                // A new function-information object is created for the element on each call; the
                // import handler later reads the protocol, packet and packet-data limits from it.
                m_Function = new SimpleDevCommFunction(llElementID);

                //カレントカルチャツールIDを取得
                GetCultureName();

                // The controller is initialised and its item list built before any grid work. If
                // either step fails, false is returned before BuildForm runs, and none of the menu
                // handlers or notifications below are registered for the element.
                if (!m_ItemController.Initialize(llElementID, szChildElementName, wCategoryID, m_szCultureName))
                {
                    return false;
                }

                if (!m_ItemController.BuildItemInfoArray())
                {
                    return false;
                }

                // フォーム初期化
                BuildForm();

                // フォーム更新
                UpdateForm();

                // The latency box shows the value the controller loaded; any later change to it
                // goes back through CheckAndSetLatencyTime.
                LatencyTimeValue.Text = m_ItemController.LatencyTimeValue.ToString();

                //FlexGridの列幅を自動的に調整
                ParameterDataAccessor ctrlAccessor = new ParameterDataAccessor();
                // Each of the twelve columns is first sized to its content, then SetColSize
                // overwrites columns 2 to 9 and 11 with fixed widths, so only columns 0, 1 and 10
                // keep their automatic width.
                for (int i = 0; 12 > i; i++)
                { 
                  FlexGrid.AutoSizeCol(i); 
                }
                SetColSize();

                // イベント登録
                m_EventTransferInstance.SetControl(m_llElementID, MenuType.IpAddress_InputHexType10, this);
                // Together with the line above, this control is registered for the decimal and
                // hexadecimal IP-address menu entries; the update handlers below decide each
                // entry's check mark, and the plain handlers switch the display base and redraw
                // the grid.
                m_EventTransferInstance.SetControl(m_llElementID, MenuType.IpAddress_InputHexType16, this);
                m_EventTransferInstance.SetHandlerOnUpdate(m_llElementID, MenuType.IpAddress_InputHexType10, new EventFuncParamArgs(OnUpdateInputIPAddrHexType10));
                m_EventTransferInstance.SetHandlerOnUpdate(m_llElementID, MenuType.IpAddress_InputHexType16, new EventFuncParamArgs(OnUpdateInputIPAddrHexType16));
                m_EventTransferInstance.SetHandler(m_llElementID, MenuType.IpAddress_InputHexType10, new EventFuncVoid(OnInputIPAddrHexType10));
                m_EventTransferInstance.SetHandler(m_llElementID, MenuType.IpAddress_InputHexType16, new EventFuncVoid(OnInputIPAddrHexType16));

                //CallBack登録
                m_EventTransferInstance.SetNotify(m_llElementID, NID.ENET_OwnNode_IpAddress, UpdateOwnNodeIpAddress);
                // With the line above, six notifications are subscribed. Five of the handlers hand
                // the arguments straight to the controller without touching the grid, while the
                // resource-setting handler can also add or remove grid rows.
                m_EventTransferInstance.SetNotify(m_llElementID, NID.ENET_SystemB_IpAddress, UpdateOwnNodeIpAddressSystemB);
                m_EventTransferInstance.SetNotify(m_llElementID, NID.ENET_ControlUnit_IpAddress_Setting, UpdateControlUnitIpAddressSetting);
                m_EventTransferInstance.SetNotify(m_llElementID, NID.ENET_ControlUnit_IpAddress, UpdateControlUnitIpAddress);
                m_EventTransferInstance.SetNotify(m_llElementID, NID.ENET_SimpleDevComm_Availability, UpdateSimpleDevCommAvailability);
                m_EventTransferInstance.SetNotify(m_llElementID, NID.ENET_SimpleDevComm_ResourceSetting, UpdateResourceSetting);
            }
            finally
            {
                // Runs on the early false returns too, so the nesting counter goes back to the
                // level it had before the call and the grid is redrawn.
                m_bInitialUpdate = false;
                FlexGrid_EndUpdate();
            }
            return true;
        }

        /// <summary>
        /// Has to run after the grid has its twelve columns, since it indexes columns up to 11.
        /// </summary>
        private void SetColSize()
        {
            FlexGrid.Cols[2].Width = 100;  //Prorocol
            FlexGrid.Cols[3].Width = 100;  //BandRate
            FlexGrid.Cols[4].Width = 100;  //DataLength
            FlexGrid.Cols[5].Width = 100;  //Parity
            FlexGrid.Cols[6].Width = 120;  //CommRetryCount
            FlexGrid.Cols[7].Width = 160;  //IPAddress
            FlexGrid.Cols[8].Width = 160;  //TCP
            FlexGrid.Cols[9].Width = 100;  //UDP
            FlexGrid.Cols[11].Width = 200; //ProtocolSetting
        }
        
        /// <summary>
        /// 画面構築
        /// </summary>
        private void BuildForm()
        {
            // Takes part in the same nesting counter, so when BuildForm is called from
            // InitializeControl the redraw is held until the outer end.
            FlexGrid_BeginUpdate();

            try
            {
                // Both the control and the grid get a new empty ContextMenu, replacing any
                // previous one; right-click and the Apps key instead ask the host to show its menu
                // through the ShowContextMenu event.
                ContextMenu = new ContextMenu();        // ControlのContextMenu清算
                FlexGrid.ContextMenu = new ContextMenu();  // ControlのContextMenu清算

                // Twelve columns and no fixed column, so grid column numbers equal the column
                // numbers passed to the item methods, and IsValidityCell's column test only
                // rejects negative columns.
                FlexGrid.Cols.Count = 12;
                FlexGrid.Cols.Fixed = 0;
                BuildFixedGrid();
                // Adds one grid row for each item, from item 0 up to Count - 1, below the two
                // header rows.
                AddRowForm(0, m_ItemController.Count);
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// 行追加
        /// </summary>
        /// <param name="iRowBefore">
        /// 追加前行
        /// </param>
        /// <param name="iRowAfter">
        /// 追加後行
        /// </param>
        private void AddRowForm(int iRowBefore, int iRowAfter)
        {
            // Rows are appended in item order, so item d lands on grid row d + 2 while the two
            // header rows are in place. UserData keeps the item index and DispRow keeps the grid
            // row, which lets handlers go from a clicked row to its item and redraw code go from
            // an item to its row.
            for (int index = iRowBefore; index < iRowAfter; index++)
            {
                Row newRow = FlexGrid.AddItem(string.Empty);
                newRow.UserData = index;        // unlink data
                SimpleDevCommExtDevItemInfo itemInfo = m_ItemController[index];

                itemInfo.DispRow = newRow.Index;

                for (int iCol = 0; 12 > iCol; iCol++)
                {
                    // A separate unnamed style is created for every cell, so later colour, combo
                    // list or editor changes made to one cell do not affect any other cell.
                    CellStyle cStyle = FlexGrid.Styles.Add(string.Empty);
                    // The item's input type for the column picks the cell's data type, alignment
                    // and editor. Only the hex-type and default branches write the current value
                    // here; the other cells get their text in the UpdateForm pass that follows in
                    // InitializeControl and UpdateResourceSetting.
                    switch (itemInfo.GetInputType(iCol))
                    {
                        case (ushort)EditControlType.Checkbox:
                            cStyle.DataType = typeof(bool);
                            cStyle.ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;
                            break;
                        case (ushort)EditControlType.Time:
                            cStyle.DataType = typeof(String);
                            cStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            break;
                        case (ushort)EditControlType.HexType10:
                            cStyle.DataType = typeof(String);
                            cStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            string szStr = string.Empty;
                            itemInfo.GetValueString(ref szStr, iCol);
                            FlexGrid[itemInfo.DispRow, iCol] = szStr;
                            break;
                        case (ushort)EditControlType.Combo:
                            cStyle.ComboList = itemInfo.GetComboSelection(iCol);
                            cStyle.DataType = typeof(String);
                            cStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            break;
                        case (ushort)EditControlType.DialogButtonWithText:
                            // A combo list of "..." makes the grid show an ellipsis button in the
                            // cell; clicking it raises CellButtonClick, which opens the protocol
                            // setting dialog when the column is 10.
                            cStyle.ComboList = "...";
                            cStyle.DataType = typeof(string);
                            cStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            break;
                        case (ushort)EditControlType.IPAddressType:
                            cStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            // The IP-address editor starts in decimal; StartEdit and
                            // UpdataIPAddrCellStyle later replace it with an editor in the base
                            // currently chosen in the controller.
                            cStyle.Editor = new IPAddressControl(IPAddress.TypeNomal, BaseNumber.Decimal);
                            break;
                        default:
                            cStyle.DataType = typeof(String);
                            cStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            string szString = string.Empty;
                            itemInfo.GetValueString(ref szString, iCol);
                            FlexGrid[itemInfo.DispRow, iCol] = szString;
                            break;
                    }
                    FlexGrid.SetCellStyle(newRow.Index, iCol, cStyle);
                }

                // Both border directions of the new row get the fixed border colour, so data rows
                // are outlined the same way as the header cells.
                newRow.StyleNew.Border.Direction = C1.Win.C1FlexGrid.BorderDirEnum.Both;
                newRow.StyleNew.Border.Color = ColorDefine.Boder_Color_Fixed;
            }
        }

        /// <summary>
        /// 行削除
        /// </summary>
        /// <param name="iRowAfter">
        /// 削除後行
        /// </param>
        /// <param name="iRowBefore">
        /// 削除前行
        /// </param>
        private void RemoveRowForm(int iRowAfter, int iRowBefore)
        {
            // Rows are removed from the bottom up, so the index of each row still to be removed
            // does not shift. Since grid row = item index + 2, shrinking from 8 to 5 items removes
            // grid rows 9, 8 and 7, which hold items 7, 6 and 5; with equal counts the loop
            // removes nothing.
            for (int index = iRowBefore + 1; index > iRowAfter + 1; index--)
            {
                FlexGrid.RemoveItem(index);
            }
        }

        /// <summary>
        /// 固定行構築
        /// </summary>
        private void BuildFixedGrid()
        {
            // Custom merging makes the grid merge only the ranges added to MergedRanges, which are
            // the header captions set below.
            FlexGrid.AllowMerging = AllowMergingEnum.Custom;

            //テキスト表示更新
            GroupBox.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CDST_L1_GROUPTITLE);
            // All captions are read from the string table each time BuildForm runs, before the
            // header ranges are merged.
            LatencyTime.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CDST_L1_GROUPTITLE);
            LatencyTimeRange.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CDST_L2_GROUPTITLE);
            Setting_Import_Export_GroupBox.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CDST_L3_GROUPTITLE);
            Setting_Export_Button.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CDST_L3_02);
            Setting_Import_Button.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CDST_L3_01);

            //設定項目結合表示
            FlexGridMergeHeader(0, 0, 1, 0, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.IDS_CDST_H1));
            // With the line above, columns 0 to 6 and 9 to 11 each have one caption spanning both
            // header rows, while columns 7 and 8 share a caption in row 0 and get separate
            // captions in row 1.
            FlexGridMergeHeader(0, 1, 1, 1, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.IDS_CDST_H2));
            FlexGridMergeHeader(0, 2, 1, 2, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.IDS_CDST_H3));
            FlexGridMergeHeader(0, 3, 1, 3, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.IDS_CDST_H4));
            FlexGridMergeHeader(0, 4, 1, 4, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.IDS_CDST_H5));
            FlexGridMergeHeader(0, 5, 1, 5, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.IDS_CDST_H6));
            FlexGridMergeHeader(0, 6, 1, 6, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.IDS_CDST_H7));
            FlexGridMergeHeader(0, 7, 0, 8, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.IDS_CDST_H8));
            FlexGridMergeHeader(1, 7, 1, 7, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.IDS_CDST_H9));
            FlexGridMergeHeader(1, 8, 1, 8, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.IDS_CDST_H10));
            FlexGridMergeHeader(0, 9, 1, 9, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.IDS_CDST_H11));
            FlexGridMergeHeader(0, 10, 1, 10, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.IDS_CDST_H12));
            FlexGridMergeHeader(0, 11, 1, 11, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.IDS_CDST_H14));
        }

        /// <summary>
        /// 固定行結合表示
        /// </summary>
        /// <param name="iRow1">
        /// 結合開始行
        /// </param>
        /// <param name="iCol1">
        /// 結合開始列
        /// </param>
        /// <param name="iRow2">
        /// 結合終了行
        /// </param>
        /// <param name="iCol2">
        /// 結合終了列
        /// </param>
        /// <param name="textAlign">
        /// テキスト整列
        /// </param>
        /// <param name="szCaption">
        /// キャプション
        /// </param>
        private void FlexGridMergeHeader(int iRow1, int iCol1, int iRow2, int iCol2,
                    C1.Win.C1FlexGrid.TextAlignEnum textAlign, string szCaption)
        {
            // The range covers the two given corners; its data and alignment are set on the whole
            // range before it is added as a merged range, so the merged cell shows the caption
            // once.
            CellRange rgGrid = FlexGrid.GetCellRange(iRow1, iCol1, iRow2, iCol2);
            rgGrid.Data = szCaption;
            rgGrid.StyleNew.TextAlign = textAlign;
            FlexGrid.MergedRanges.Add(rgGrid);
        }

        /// <summary>
        /// 画面更新
        /// </summary>
        /// <param name="RowList"> Listデータ </param>
        private void UpdateForm(List<int> RowList = null)
        {
            // With RowList null every data row is refreshed; otherwise only rows whose grid index
            // is in the list. Rows with no UserData, such as the two header rows, are skipped.
            // Note that RowList holds grid row indexes, while UpdateFlexGridRow is given the item
            // index taken from UserData.
            FlexGrid_BeginUpdate();
            try
            {
                foreach (Row row in FlexGrid.Rows)
                {
                    if (null != row.UserData)
                    {
                        if (null == RowList)
                        {
                            UpdateFlexGridRow((int)row.UserData);
                        }
                        else  if (RowList.Contains(row.Index))
                        {
                            UpdateFlexGridRow((int)row.UserData);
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
        /// 画面更新
        /// </summary>
        /// <param name="iRowID">
        /// 行番号
        /// </param>
        private void UpdateFlexGridRow(int iRowID)
        {
            // Styles first: UpdateCellStyle can Clear the styles of columns 3 to 5, which also
            // drops their colours, and the per-cell updates that follow set the colours again; in
            // the reverse order those cells would lose their status colours.
            SimpleDevCommExtDevItemInfo itemInfo = m_ItemController[iRowID];

            UpdateCellStyle(itemInfo);

            UpdateFlexGridCell(itemInfo, 0);
            UpdateFlexGridCell(itemInfo, 1);
            UpdateFlexGridCell(itemInfo, 2);
            UpdateFlexGridCell(itemInfo, 3);
            UpdateFlexGridCell(itemInfo, 4);
            UpdateFlexGridCell(itemInfo, 5);
            UpdateFlexGridCell(itemInfo, 6);
            UpdateFlexGridCell(itemInfo, 7);
            UpdateFlexGridCell(itemInfo, 8);
            UpdateFlexGridCell(itemInfo, 9);
            UpdateFlexGridCell(itemInfo, 10);
            UpdateFlexGridCell(itemInfo, 11);

            //Defaultの場合は
            UpdataDefaultIPAndProtocolSetting(itemInfo);
        }

        /// <summary>
        /// Runs after all cell texts are written and overrides two of them. When the whole row is
        /// at default, which IsDefaultValue reports for -1, column 10 is blanked and an IP
        /// placeholder in column 6 becomes an empty cell; otherwise column 10 shows the setting
        /// caption and an empty column 6 shows the placeholder.
        /// </summary>
        private void UpdataDefaultIPAndProtocolSetting(SimpleDevCommExtDevItemInfo ItemInfo)
        {

            //Defaultの場合は
            if (ItemInfo.IsDefaultValue(-1))
            {
                // TCP/UDP空白
                FlexGrid[ItemInfo.DispRow, 10] = string.Empty;
                // IPAddress __.__.__.__
                if (IPAddressControl.EmptyIPAddress == FlexGrid[ItemInfo.DispRow, 6].ToString())
                {
                    FlexGrid[ItemInfo.DispRow, 6] = string.Empty;
                }
            }
            else
            {
                // TCP/UDP[設定];
                FlexGrid[ItemInfo.DispRow, 10] = StringResource.Instance.GetString(GXW3StringID.IDS_CDST_47);
                // IPAddress __.__.__.__
                if (string.IsNullOrEmpty(FlexGrid[ItemInfo.DispRow, 6].ToString()))
                {
                    FlexGrid[ItemInfo.DispRow, 6] = IPAddressControl.EmptyIPAddress;
                }
            }
        }

        /// <summary>
        /// 画面更新（入力状態による色付け）
        /// </summary>
        /// <param name="ItemInfo">
        /// その行のItemInfo
        /// </param>
        private void UpdateCellStyle(SimpleDevCommExtDevItemInfo ItemInfo)
        {
            // Columns 3, 4 and 5 switch between plain text and a drop-down. When the item is not
            // set from a library the style is cleared, which removes its combo list along with any
            // colours, and rebuilt as left-aligned text; otherwise the combo list for that column
            // comes from the item. Cells without a style are left alone.
            CellStyle style;
            //接続機器
            {
                style = FlexGrid.GetCellStyle(ItemInfo.DispRow, 3);
                if (null != style)
                {
                    if (!ItemInfo.IsSelectFromLibrary)
                    {
                        style.Clear();
                        style.DataType = typeof(String);
                        style.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                    }
                    else
                    {
                        style.ComboList = ItemInfo.GetComboSelection(3);
                        style.DataType = typeof(String);
                        style.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                    }
                    FlexGrid.SetCellStyle(ItemInfo.DispRow, 3, style);
                }
            }
            
            //データ長
            {
                style = FlexGrid.GetCellStyle(ItemInfo.DispRow, 4);
                if (null != style)
                {
                    if (!ItemInfo.IsSelectFromLibrary)
                    {
                        style.Clear();
                        style.DataType = typeof(String);
                        style.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                    }
                    else
                    {
                        style.ComboList = ItemInfo.GetComboSelection(4);
                        style.DataType = typeof(String);
                        style.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                    }
                    FlexGrid.SetCellStyle(ItemInfo.DispRow, 4, style);
                }
            }
            
            //パリティビットの有無
            {
                style = FlexGrid.GetCellStyle(ItemInfo.DispRow, 5);
                if (null != style)
                {
                    if (!ItemInfo.IsSelectFromLibrary)
                    {
                        style.Clear();
                        style.DataType = typeof(String);
                        style.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                    }
                    else
                    {
                        style.ComboList = ItemInfo.GetComboSelection(5);
                        style.DataType = typeof(String);
                        style.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                    }
                    FlexGrid.SetCellStyle(ItemInfo.DispRow, 5, style);
                }
            }
        }

        /// <summary>
        /// 画面更新
        /// </summary>
        /// <param name="ItemInfo">
        /// その行のItemInfo
        /// </param>
        /// <param name="iCol">
        /// 更新列
        /// </param>
        private void UpdateFlexGridCell(SimpleDevCommExtDevItemInfo ItemInfo, int iCol)
        {
            // CellStyle設定
            ushort wStatus = (ushort)0;
            // The checks run in priority order: an error cell stays in error colours even when
            // read-only or at its default, and a read-only cell is masked even when at default.
            // Cells matching none of them keep code 0, the normal colours.
            if (ItemInfo.IsError(iCol))
            {
                // エラーセル
                wStatus = (ushort)3;    // エラーセル
            }
            else if (ItemInfo.IsReadOnlyCol(iCol))
            {
                // 参照入力セル
                wStatus = (ushort)4;    // 連動入力セル
            }
            else if (ItemInfo.IsDefaultValue(iCol))
            {
                // デフォルトセル
                wStatus = (ushort)1;    // デフォルトセル
            }

            // The codes map to colours in SetCellStyle: 0 normal, 1 default value, 3 error, 4
            // masked read-only.
            SetCellStyle(ItemInfo.DispRow, iCol, wStatus);

            // Cell更新
            String szValueString = string.Empty;
            ItemInfo.GetValueString(ref szValueString, iCol);
            // The text is written on every refresh, so it replaces any value placed in the cell by
            // AddRowForm.
            FlexGrid[ItemInfo.DispRow, iCol] = szValueString;

            //ComboBox CellStyle
            ChangeComboBoxCellStyle(ref this.FlexGrid, ItemInfo.DispRow, iCol);
        }

        /// <summary>
        /// セルスタイル設定
        /// </summary>
        /// <param name="iRow">
        /// 設定するセルの行番号
        /// </param>
        /// <param name="iCol">
        /// 設定するセルの列番号
        /// </param>
        /// <param name="wCellType">
        /// 設定するセルのタイプ
        /// </param>
        private void SetCellStyle(int iRow, int iCol, ushort wCellType)
        {
            // Cells without a style are left alone; a code other than 0, 1, 3 or 4 writes the
            // style back without changing its colours.
            CellStyle cStyle = FlexGrid.GetCellStyle(iRow, iCol);
            if (null == cStyle)
            {
                return;
            }
            switch (wCellType)
            {
                case 0:
                    // 一般セル
                    cStyle.ForeColor = ColorDefine.ForeColor_Black;
                    cStyle.BackColor = ColorDefine.BackColor_Default;
                    break;
                case 1:
                    // デフォルト値セル
                    cStyle.ForeColor = ColorDefine.ForeColor_Default;
                    cStyle.BackColor = ColorDefine.BackColor_Default;
                    break;
                case 3:
                    // エラーセル
                    cStyle.ForeColor = ColorDefine.ForeColor_Error;
                    cStyle.BackColor = ColorDefine.BackColor_Error;
                    break;
                case 4:
                    // 参照セル
                    cStyle.ForeColor = ColorDefine.ForeColor_Black;
                    cStyle.BackColor = ColorDefine.BackColor_Mask;
                    break;
                default:
                    break; 
            }
            FlexGrid.SetCellStyle(iRow, iCol, cStyle);
        }

        /// <summary>
        /// ComboBoxのセルスタイルを変更
        /// </summary>
        /// <param name="iRow">
        /// 行番号
        /// </param>
        /// <param name="iCol">
        /// 列番号
        /// </param>
        protected virtual void ChangeComboBoxCellStyle(ref C1FlexGridEx flexGrid, int iRow, int iCol)
        {
            //Nop
        }

        /// <summary>
        /// セルの範囲をクリア
        /// </summary>
        private void ClearCellRange()
        {
            //範囲のクリア
            OperationData operationData = new OperationData();
            // Only visible selected rows are cleared. For each of them the item restores defaults
            // over columns c1 to c2 and returns change records, and only records that report a
            // real edit go into the undo operation; the grid row is queued for redraw either way.
            operationData.EditorControl = this;
            List<int> RowList = new List<int>();
            CellRange FlexGridCellRange = FlexGrid.Selection;
            for (int iRow = FlexGridCellRange.r1; iRow <= FlexGridCellRange.r2; iRow++)
            {
                if (FlexGrid.Rows[iRow].Visible)
                {
                    foreach (EdittingData edittingData in m_ItemController[(int)FlexGrid.Rows[iRow].UserData].RestoreDefaultValue_Range(FlexGridCellRange.c1, FlexGridCellRange.c2, false))
                    {
                        if (edittingData.IsEditting())
                        {
                            operationData.AddData(edittingData);
                        }
                    }
                    RowList.Add(iRow);
                }
            }

            // When no cell changed, for example when the selection was already at its defaults,
            // nothing is redrawn or registered. Otherwise the rows are redrawn, the operation is
            // queued for undo, the tree status is refreshed and the controller notifies its
            // listeners.
            if (0 < operationData.Count)
            {
                UpdateForm(RowList);

                m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operationData);
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
                m_ItemController.NotifyChange();

            }
        }

        /// <summary>
        /// 説明文を更新
        /// </summary>
        /// <param name="iRow">
        /// 行番号
        /// </param>
        /// <param name="iCol">
        /// 列番号
        /// </param>
        private void UpdataDescription(int iRow, int iCol)
        {
            // iRow is an item index, not a grid row; values that are negative or at Count and
            // above are ignored and no guidance is sent.
            if (m_ItemController.Count <= iRow || 0 > iRow)
            {
                return;
            }
            string szDescription = m_ItemController[iRow].GetDescription(iCol);
            m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateGuidance, szDescription);
        }

        /// <summary>
        /// セルの妥当性チェック
        /// </summary>
        /// <param name="iRow">
        /// 判定する行
        /// </param>
        /// <param name="iCol">
        /// 判定する列 
        /// </param>
        /// <returns>
        /// true : 妥当性セル, false : 不正セル
        /// </returns>
        private bool IsValidityCell(int iRow, int iCol)
        {
            // Rejects header cells and negative positions; for example a double-click outside any
            // cell gives row or column -1 and returns false here.
            if ((FlexGrid.Cols.Fixed > iCol) || (FlexGrid.Rows.Fixed > iRow))    // 行・列のfixed値設定を使用する事で直値指定を回避
            {
                return false;
            }
            // A row with no item index in UserData is not a data row, so none of the item lookups
            // below may run for it.
            if (null == FlexGrid.Rows[iRow].UserData)   //行にデータ番号が設定されていない場合、つまり一般セル以外の時は下記の処理に入らない
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// デフォルト値へ戻す
        /// </summary>
        /// <param name="OperationData">
        /// 編集データ
        /// </param>
        /// <returns>
        /// Trueが成功プラグ。
        /// </returns>
        public bool RestoreDefaultValue(ref OperationData OperationData)
        {
            // The controller restores its defaults first; the latency value is then reset by
            // passing "0" through CheckAndSetLatencyTime, which may rewrite the string, and the
            // result is shown before listeners are notified and the grid is redrawn.
            m_ItemController.RestoreDefaultValue(ref OperationData);
            string LatencyTimeString = "0";
            m_ItemController.CheckAndSetLatencyTime(ref LatencyTimeString);
            LatencyTimeValue.Text = LatencyTimeString;
            m_ItemController.NotifyChange();
            UpdateForm();
            return true;
        }

        /// <summary>
        /// 編集中の値を確定
        /// </summary>
        public bool ApplyEditValue()
        {
            bool bRet;
            // The grid is redrawn only when the controller accepted the edit values; when it
            // returns false the grid is left as it is.
            bRet = m_ItemController.ApplyEditValue();
            if (false == bRet)
            {
                return false;
            }
            UpdateForm();
            return true;
        }

        /// <summary>
        /// 編集データ検証
        /// </summary>
        /// <param name="bCheckOnly">
        /// 検証のみ行うか
        /// </param>
        /// <param name="Checker">
        /// Check用CheckerAccessor
        /// </param>
        /// <returns>
        /// 検証結果
        /// </returns>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            bool bRet = true;

            // Check-only mode uses the given checker and only redraws. Full mode checks all
            // values, redraws so error colours appear, and then announces the result through
            // NotifyCheckEditValueResult.
            if (true == bCheckOnly)
            {
                bRet = m_ItemController.CheckOnlyAllEditValue(Checker);
                UpdateForm();
            }
            else
            {
                bRet = m_ItemController.CheckAllEditValue();
                UpdateForm();
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.NotifyCheckEditValueResult, EventParam.None);
            }

            return bRet;
        }

        /// <summary>
        /// 編集データ登録
        /// </summary>
        /// <param name="Checker">
        /// Check用CheckerAccessor
        /// </param>
        /// <returns>
        /// 登録結果
        /// </returns>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            // Saving is left to the controller; the grid is not redrawn here.
            bool bRet = m_ItemController.RegistNodeEdittingValue(Checker);
            return bRet;
        }

        /// <summary>
        /// パラメータ編集状態確認
        /// </summary>
        /// <returns>
        /// true:編集情報有り false:編集情報無し
        /// </returns>
        public bool IsModified()
        {
            // The modified state comes from the controller, so edits counted here are the ones
            // stored in items, including those from paste, clear and dialogs.
            return m_ItemController.IsModified(); 
        }

        /// <summary>
        /// パラメータ設定状態確認
        /// </summary>
        /// <returns>
        /// true:設定有り false:デフォルト値のみ(設定情報無し)
        /// </returns>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            // bSubWnd is not used; the answer comes only from the controller.
            return m_ItemController.IsDefaultValue();
        }

        /// <summary>
        /// パラメータの探索
        /// </summary>
        /// <param name="args">
        /// 探索アドレスのパラメータ
        /// </param>
        public void ActiveParameter(ParamEventArgs args)
        {
            // The whole jump runs with redraw suspended. Three cases are handled: an iParam1 of 20
            // moves focus to the latency box; 8258 takes the item from dwParam2 and the column
            // from dwParam3 as given; any other value converts iParam1 and dwParam3 into a column
            // and maps dwParam2 to an item index through the controller.
            FlexGrid_BeginUpdate();
            try
            {
                if (20 == args.iParam1)
                {
                    //下位通信開始待ち時間の場合
                    LatencyTimeValue.Select();
                    LatencyTimeValue.Focus();
                    m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateGuidance, m_ItemController.LatencyTimeDescription);

                    // For an error jump the check result is announced, so the host can show it
                    // next to the focused box.
                    if (ParamEventArgs.JumpTypes.Error == args.JumpType)
                    {
                        m_EventTransferInstance.FireEvent(m_llElementID, EventType.NotifyCheckEditValueResult, EventParam.None);
                    }
                }
                else
                {
                    // In both grid branches iRow ends up as an item index, and the grid row to
                    // select is read from that item's DispRow.
                    int iRow = (int)args.dwParam2;
                    int iCol;
                    if (8258 != args.iParam1)
                    {
                        //下位通信外部機器通信パケットの場合
                        iCol = ExternalDevDataErrorConvert.GetErrorCol(args.iParam1, args.dwParam3);

                        foreach (SimpleDevCommExtDevItemInfo extDevItemInfo in m_ItemController)
                        {
                            ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE ExtDevData = new ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE();
                            int iDatano = -1;
                            extDevItemInfo.CreateEntityData(ref ExtDevData, ref iDatano);
                        }

                        iRow = (int)m_ItemController.GetDispItemIndex(args.dwParam2);
                    }
                    else
                    {
                        //下位通信外部機器通信そのものの場合は、エラーのあるセル・CH番号により行・列を算出する
                        iCol = (int)args.dwParam3;
                    }

                    SimpleDevCommExtDevItemInfo ItemInfo = m_ItemController[iRow];
                    FlexGrid.Select(ItemInfo.DispRow, iCol, true);
                    FlexGrid.Focus();
  
                    // bParam1 asks for a full redraw after the cell is selected.
                    if (args.bParam1)
                    {
                        UpdateForm();
                    }

                    // For an error jump the controller checks the values again, the grid is
                    // redrawn to show the error colours and the result is announced.
                    if (ParamEventArgs.JumpTypes.Error == args.JumpType)
                    {
                        // エラー検証確認状態としても表示する
                        m_ItemController.CheckEditValue();
    
                        UpdateForm();
                        m_EventTransferInstance.FireEvent(m_llElementID, EventType.NotifyCheckEditValueResult, EventParam.None);
                    }
                }
                // グループの新しいページに表示を切り替える
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.SetCategory, m_wCategoryID);
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// パラメータのチェック
        /// </summary>
        /// <returns>
        /// アラームステータス
        /// </returns>
        public ushort CheckDataStatus(bool bSubWnd = false)
        {
            return m_ItemController.CheckDataStatus();
        }

        /// <summary>
        /// NodeID含有確認
        /// </summary>
        /// <param name="dwNodeID">
        /// NodeID
        /// </param>
        /// <returns>
        /// 含む：TRUE，含まない：FALSE
        /// </returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            return m_ItemController.IsIncludeNodeID(dwNodeID);
        }
        /// <summary>
        /// キャンセルの操作を行う
        /// </summary>
        /// <param name="operation">
        /// キャンセルの操作の情報
        /// </param>
        public void RestoreEditOperation(OperationData operation)
        {
            //編集している場合は編集を終了
            if (null != FlexGrid.Editor)
            {
                // An open cell editor is finished before any value is restored, so no editor is
                // left open over a cell whose value changes below.
                FlexGrid.FinishEditing(true);
            }

            List<int> RowList = new List<int>();
            // Undo replays records from last to first, so a cell edited twice ends at its oldest
            // value: edits A then B are undone as B then A. Redo replays them in recorded order.
            if (operation.IsUndo)
            {
                for (int iIndex = (operation.Count - 1); 0 <= iIndex; iIndex--)
                {
                    EdittingData edittingData = operation[iIndex];
                    DoRestoreEditOperation(operation, edittingData);
                    RowList.Add(operation[iIndex].Row);
                }
            }
            else
            {
                foreach (EdittingData edittingData in operation)
                {
                    DoRestoreEditOperation(operation, edittingData);
                    RowList.Add(edittingData.Row);
                }
            }

            // The Row stored in each record is a grid row, so the list can go straight to
            // UpdateForm.
            UpdateForm(RowList);

            if (0 < operation.Count)
            { 
                // Selects the span from the first record's cell to the last record's cell and
                // refreshes guidance for the top-left cell; skipped for an empty operation, while
                // the tree status below is refreshed in both cases.
                FlexGrid.Select(operation[0].Row, operation[0].Col
                              , operation[operation.Count - 1].Row, operation[operation.Count - 1].Col);
                FlexGrid.Focus();
                UpdataDescription((int)FlexGrid.Rows[FlexGrid.CursorCell.TopRow].UserData, operation[0].Col);

                m_ItemController.NotifyChange();
            }

            m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
        }

        /// <summary>
        /// Undo/Redoの操作を行う
        /// </summary>
        /// <param name="operation">
        /// Undo/Redoの操作の情報
        /// </param>
        public void DoRestoreEditOperation(OperationData operation, EdittingData EditInfo)
        {
            // EditInfo.Row is a grid row; its UserData gives the item whose value is restored.
            SimpleDevCommExtDevItemInfo itemInfo = m_ItemController[(int)FlexGrid.Rows[EditInfo.Row].UserData];

            //変更前が無い場合は
            //->IPアドレス、プロトコル以外
            if (null == EditInfo.BeforeListData)
            {
                // Records without a before-list hold a plain cell value and are restored as a
                // string for the column. Records with a list are treated as protocol settings:
                // exactly one list element is expected, holding the whole protocol list, and any
                // other count or element type leaves the item unchanged.
                itemInfo.RestoreEditValue(
                    EditInfo.GetPasteString(operation.IsUndo),
                    EditInfo.Col);
                return;
            }

            List<object> pasteList = EditInfo.GetPasteList(operation.IsUndo);

            List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> stProtocolSettings = null; 
            if (1 == pasteList.Count)
            {
                stProtocolSettings = pasteList[0] as List<ST_PARAM_SIM_DEV_COMM_PROTOCOL>;
            }
            else
            {
                return;
            }

            if (null == stProtocolSettings)
            {
                return;
            }
            itemInfo.RestoreEditProtocolSetting(stProtocolSettings);
        }

        /// <summary>
        /// サブウィンドウ表示
        /// </summary>
        /// <param name="ParentControl">
        /// 親コントロール
        /// </param>
        public void ShowSubWindow(Control ParentControl)
        {
            //nop
        }

        /// <summary>
        /// IPAddressの入力が変更された
        /// </summary>
        /// <param name="args">
        /// ParamEventArgsの参照
        /// </param>
        public void UpdateOwnNodeIpAddress(ParamEventArgs args)
        {
            // This and the next four notification handlers pass the arguments straight to the
            // controller and do not redraw the grid themselves.
            m_ItemController.UpdateOwnNodeIpAddress(args);
        }

        /// <summary>
        /// IPAddressの入力が変更された
        /// </summary>
        /// <param name="args">
        /// ParamEventArgsの参照
        /// </param>
        public void UpdateOwnNodeIpAddressSystemB(ParamEventArgs args)
        {
            m_ItemController.UpdateOwnNodeIpAddressSystemB(args);
        }

        /// <summary>
        /// IPAddressの入力が変更された
        /// </summary>
        /// <param name="args">
        /// ParamEventArgsの参照
        /// </param>
        public void UpdateControlUnitIpAddressSetting(ParamEventArgs args)
        {
            m_ItemController.UpdateControlUnitIpAddressSetting(args);
        }

        /// <summary>
        /// IPAddressの入力が変更された
        /// </summary>
        /// <param name="args">
        /// ParamEventArgsの参照
        /// </param>
        public void UpdateControlUnitIpAddress(ParamEventArgs args)
        {
            m_ItemController.UpdateControlUnitIpAddress(args);
        }

        /// <summary>
        /// IPAddressの入力が変更された
        /// </summary>
        /// <param name="args">
        /// ParamEventArgsの参照
        /// </param>
        public void UpdateSimpleDevCommAvailability(ParamEventArgs args)
        {
            m_ItemController.UpdateSimpleDevCommAvailability(args);
        }

        /// <summary>
        /// リソース選択が変更された
        /// </summary>
        /// <param name="args">
        /// ParamEventArgsの参照
        /// </param>
        public void UpdateResourceSetting(ParamEventArgs args)
        {
            // The old count is read before the controller updates, so the difference tells how
            // many rows to add or remove. Growing from 4 to 6 items appends items 4 and 5;
            // shrinking from 6 to 4 removes grid rows 7 and 6. The grid changes only when the
            // controller reports a change.
            int iOldRowCount = m_ItemController.Count;

            if (m_ItemController.UpdateResourceSetting(args))
            {
                if (iOldRowCount < m_ItemController.Count)
                {
                    AddRowForm(iOldRowCount, m_ItemController.Count);
                }
                else
                {
                    RemoveRowForm(m_ItemController.Count, iOldRowCount);
                }

                m_ItemController.NotifyChange();
                UpdateForm();
            }
        }

        /// <summary>
        /// セルの範囲内のコピー操作を行う
        /// </summary>
        public void Copy()
        {
            // Copy, cut and paste all act only while the grid has focus.
            if (!CanCopy())
            {
                return;
            }

            String szCopyString = string.Empty;
            CellRange FlexGridCellRange = FlexGrid.Selection;
            // Builds tab-separated text over the selection, skipping hidden rows and ending each
            // row with a carriage return. Column 10 adds an empty field. For two rows over columns
            // 2 to 3 the text has the form a, tab, b, CR, c, tab, d, CR.
            for (int iRow = FlexGridCellRange.r1; iRow <= FlexGridCellRange.r2; iRow++)
            {
                if (FlexGrid.Rows[iRow].Visible)
                {
                    for (int iCol = FlexGridCellRange.c1; iCol <= FlexGridCellRange.c2; iCol++)
                    {
                        SimpleDevCommExtDevItemInfo ItemInfo = m_ItemController[(int)FlexGrid.Rows[iRow].UserData];

                        if (10 == iCol) 
                        {
                            szCopyString += string.Empty;
                        }
                        else
                        {
                            szCopyString += ItemInfo.GetClipString(iCol);
                        }

                        if (FlexGridCellRange.c2 != iCol)
                        {
                            szCopyString += "\t";
                        }
                    }
                    szCopyString += "\r";
                }
            }
            try
            {
                // Any clipboard exception is swallowed, so a failed copy leaves the clipboard
                // unchanged without a message.
                Clipboard.SetDataObject(szCopyString);
            }
            catch
            {
            }
        }

        /// <summary>
        /// コピーできるか確認
        /// </summary>
        /// <returns>
        ///  true:コピー可能, false:コピー不可
        /// </returns>
        public bool CanCopy()
        {
            return FlexGrid.Focused;
        }

        /// <summary>
        /// セルの範囲内の切り取り操作を行う
        /// </summary>
        public void Cut()
        {
            if (!CanCut())
            {
                return;
            }

            // Cut is copy followed by resetting the selected cells to defaults; the reset
            // registers its own undo operation, so undo brings the values back.
            Copy();
            ClearCellRange();
        }

        /// <summary>
        /// 切り取りできるか確認
        /// </summary>
        /// <returns>
        ///  true:切り取り可能, false:切り取り不可
        /// </returns>
        public bool CanCut()
        {
            return FlexGrid.Focused;
        }

        /// <summary>
        /// 選択セルに貼り付ける
        /// </summary>
        public void Paste()
        {
            if (!CanPaste())
            {
                return;
            }

            //貼り付け内容の取得
            string szPaste = string.Empty;
            try
            {
                // Reading the clipboard can throw; an exception, or a clipboard without text, ends
                // the paste with no changes.
                if (!Mileria.GXW3.Standard.Managed.ClipBoard.ContainsText())
                {
                    return;
                }
                szPaste = Mileria.GXW3.Standard.Managed.ClipBoard.GetText();
            }
            catch
            {
                return;
            }

            //範囲のサイズ確認
            OperationData operationData = new OperationData();
            operationData.EditorControl = this;
            Dictionary<int, int> iVisibleToIndexList = new Dictionary<int, int>();
            Dictionary<int, int> iIndexToVisibleList = new Dictionary<int, int>();
            int iCount = 0;
	        // Paste positions count only visible rows. The two maps convert between grid row index
	        // and visible position; header rows are counted when visible, so with no hidden rows
	        // both numbers are equal, while with grid row 3 hidden grid row 4 gets position 3.
	        foreach (Row row in FlexGrid.Rows)
	        {
                if (row.Visible)
                {
                    iVisibleToIndexList.Add(iCount, row.Index);
                    iIndexToVisibleList.Add(row.Index, iCount);
                    iCount++;
                }
	        }

            // The selection's top and bottom rows become visible positions; a row missing from the
            // map keeps its grid index.
            int iTop = FlexGrid.Selection.r1;
            if (iIndexToVisibleList.ContainsKey(iTop))
            {
                iTop = iIndexToVisibleList[iTop];
            }

            int iBottom = FlexGrid.Selection.r2;
            if (iIndexToVisibleList.ContainsKey(iBottom))
            {
                iBottom = iIndexToVisibleList[iBottom];
            }
            
            List<PasteData> listPasteDatas = new List<PasteData>();
            System.Drawing.Point Start = new System.Drawing.Point(FlexGrid.Selection.c1, iTop);
            System.Drawing.Point End = new System.Drawing.Point(FlexGrid.Selection.c2, iBottom);

            //貼り付けサイズを取得
            CommonFunction.CalcPasteRange(szPaste, Start, End, ref listPasteDatas);

            // CalcPasteRange has split the text into PasteData cells, starting at the selection
            // and given in visible-row positions.
            bool bCheckError = false;
            List<int> RowList = new List<int>();
            List<EdittingData> OldEdittingDataList = new List<EdittingData>();

            //テーブル内へ貼り付け
            foreach (PasteData pasteData in listPasteDatas)
            {
                // Cells past the last visible row end the paste; cells in read-only columns and in
                // column 10 are skipped.
                if (iVisibleToIndexList.Count <= pasteData.Row)
                {
                    break;
                }

                SimpleDevCommExtDevItemInfo itemInfo = m_ItemController[(int)FlexGrid.Rows[iVisibleToIndexList[pasteData.Row]].UserData];

                if (!itemInfo.IsReadOnlyCol(pasteData.Col))
                {
                    if (null == pasteData.PasteString)
                    {
                        pasteData.PasteString = string.Empty;
                    }

                    //cellの型とあったものを設定するのでこちらへもどす
                    string szInputString = pasteData.PasteString;
                    
                    if (10 != pasteData.Col)
                    {
                        // The input is checked and may be rewritten in place. A rejected cell is
                        // skipped while the other cells are still pasted, and a single message
                        // follows the loop. Accepted cells merge their change records into one
                        // list and queue their grid row for redraw.
                        if (!m_ItemController.CheckInputString((int)FlexGrid.Rows[iVisibleToIndexList[pasteData.Row]].UserData, pasteData.Col, false, ref szInputString,true))
                        {
                            bCheckError = true;
                        }
                        else
                        {
                            EdittingDataUtility.MergeEdittingList(ref OldEdittingDataList, itemInfo.SetValueString(szInputString, pasteData.Col, true));
                            RowList.Add(iVisibleToIndexList[pasteData.Row]);
                        }
                    }
                }
            }

            //エラーがあったら表示
            if (bCheckError)
            {
                // Shown once however many cells were rejected; the accepted cells stay pasted.
                String szMessageBoxTitle = StringResource.Instance.GetString(GXW3StringID.IDS_LIBSIMEDIT_WARNING);
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.IDS_CST5004), szMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
           
            //結果全てでコマンド登録する
            foreach (EdittingData edittingData in OldEdittingDataList)
            {
                if (edittingData.IsEditting())
                {
                    operationData.AddData(edittingData);
                }
            }

            // Only real changes form the undo operation; when there are none nothing is redrawn,
            // registered or notified.
            if (0 < operationData.Count)
            {
                UpdateForm(RowList);
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operationData);
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
                m_ItemController.NotifyChange();
            }
        }

        /// <summary>
        /// 貼り付けできるか確認
        /// </summary>
        /// <returns>
        ///  true:貼り付け可能, false:貼り付け不可
        /// </returns>
        public bool CanPaste()
        {
            return FlexGrid.Focused;
        }

        /// <summary>
        /// Binary File
        /// </summary>
        /// <param name="binary">
        /// Binary Data
        /// </param>
        /// <param name="dwBinarySize">
        /// Data Size
        /// </param>
        public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
        {
            //nop
        }

        /// <summary>
        /// パラメータの全検索
        /// </summary>
        /// <param name="args">
        /// イベントに必要な引数
        /// </param>
        public void UpdateWindow(ParamEventArgs args)
        {
        }

        /// <summary>
        /// セルのクリック/ダブルクリックイベントハンドラ
        /// </summary>
        /// <param name="sender">
        /// C1FlexGridのインスタンス
        /// </param>
        /// <param name="e">
        /// イベントハンドラ引数の格納構造体
        /// </param>
        private void FlexGrid_CellButtonClick(object sender, RowColEventArgs e)
        {
            // The ellipsis button of a cell leads here; ShowProtocolSettingDialog ignores every
            // column other than 10.
            ShowProtocolSettingDialog(e.Row, e.Col);
        }

        /// <summary>
        /// セルダブルクリックイベントハンドラ
        /// </summary>
        /// <param name="sender">
        /// C1FlexGridのインスタンス
        /// </param>
        /// <param name="e">
        /// イベントハンドラ引数の格納構造体
        /// </param>
        private void FlexGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
            {
                // A left double-click goes to the same dialog for the cell under the pointer; a
                // point outside the cells gives -1 and is rejected by IsValidityCell.
                C1.Win.C1FlexGrid.HitTestInfo ht = FlexGrid.HitTest(e.X, e.Y);
                ShowProtocolSettingDialog(ht.Row, ht.Column);
            }
        }

        /// <summary>
        /// プロトコル設定詳細ダイアログ表示
        /// </summary>
        /// <param name="iRow">
        /// セルの行
        /// </param>
        /// <param name="iCol">
        /// セルの列
        /// </param>
        private void ShowProtocolSettingDialog(int iRow, int iCol)
        {
            // The dialog opens only for column 10 of a data row that is not read-only.
            if (10 != iCol)
            {
                return;
            }
            if (!IsValidityCell(iRow, iCol))
            {
                return;
            }

            SimpleDevCommExtDevItemInfo ItemInfo = m_ItemController[(int)FlexGrid.Rows[iRow].UserData];
            //読み込みのみの場合はダイアログ呼ばない
            if (ItemInfo.IsReadOnlyCol(iCol))
            {
                return;
            }

            //ItemInfoから必要なデータを収集する
            List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> stProtocols = ItemInfo.GetProtocolSetting;

            using (SimpleDevCommPrtclSettingDlg dlg = new SimpleDevCommPrtclSettingDlg())
            {
                String szProtocolSettingDef = ItemInfo.GetTargetLibrary();

                //自分以外のプロトコル数設定値
                UInt16 usOtherProtocolTotal = 0;
                UInt16 usOtherPacketTotal = 0;
                UInt32 usOtherPacketElementTotal = 0;

                // The controller sums the protocol, packet and packet element counts of every item
                // other than this one, and these sums go to the dialog along with the resource
                // setting and element ID.
                m_ItemController.CalcElseProtocolTotal(ItemInfo.DataIndex, out usOtherProtocolTotal, out usOtherPacketTotal, out usOtherPacketElementTotal);

                //ダイアログに渡すパラメータクラスの構築
                if (!dlg.SetData(stProtocols,
                                     m_szCultureName,
                                     szProtocolSettingDef,
                                     usOtherProtocolTotal,
                                     usOtherPacketTotal,
                                     usOtherPacketElementTotal, (int)m_ItemController.ResourceSetting, m_llElementID))
                {
                    // When the dialog does not accept the data it is disposed without being shown.
                    return;
                }

                //ダイアログの起動
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    // Only an OK result writes back: the item replaces its protocol list and
                    // returns change records, and the real changes become one undo operation for
                    // this row before the row is redrawn.
                    List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> stProtocolSettings = dlg.GetData();

                    List<EdittingData> edittingDataList  = ItemInfo.SetProtocolSettingData(stProtocolSettings);

                    OperationData operationData = new OperationData();
                    operationData.EditorControl = this;
                    foreach (EdittingData edittingData in edittingDataList)
                    {
                        if (edittingData.IsEditting())
                        {
                            operationData.AddData(edittingData);
                        }
                    }
                    if (0 < operationData.Count)
                    {
                        m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operationData);
                        List<int> RowList = new List<int>();
                        RowList.Add(iRow);
                        UpdateForm(RowList);
                        m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
                        m_ItemController.NotifyChange();
                    }
                }
            }
        }

        /// <summary>
        /// セルマウスアップイベントハンドラ
        /// </summary>
        /// <param name="sender">
        /// C1FlexGridのインスタンス
        /// </param>
        /// <param name="e">
        /// イベントハンドラ引数の格納構造体
        /// </param>
        private void FlexGrid_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Right == e.Button)
            {
                // Right-click asks the host to show its menu at the screen position of the click,
                // since the control's own menus were replaced with empty ones.
                System.Drawing.Point ptMenu = FlexGrid.PointToScreen(new System.Drawing.Point(e.X, e.Y));
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.ShowContextMenu, ptMenu);
            }
        }

        /// <summary>
        /// セル編集開始イベントハンドラ
        /// </summary>
        /// <param name="sender">
        /// C1FlexGridのインスタンス
        /// </param>
        /// <param name="e">
        /// イベントハンドラ引数の格納構造体
        /// </param>
        private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            if (!IsValidityCell(e.Row, e.Col))
            {
                return;
            }

            SimpleDevCommExtDevItemInfo itemInfo = m_ItemController[(int)FlexGrid.Rows[e.Row].UserData];
            if (itemInfo.IsReadOnlyCol(e.Col))
            {
                // Cancelling here keeps the editor from opening on read-only cells.
                e.Cancel = true;
                return;
            }

            // Column 6 gets a new IP editor in the base currently set in the controller, so a base
            // change takes effect at the next edit.
            if(6 == e.Col)
            {
                CellStyle cStyle = FlexGrid.GetCellStyle(e.Row,e.Col);
                cStyle.Editor = new IPAddressControl(IPAddress.TypeNomal, m_ItemController.BaseNumberIPAddress);
                FlexGrid.SetCellStyle(e.Row, e.Col, cStyle);
            }
            if (null != FlexGrid.Editor)
            {
                // The editor's own context menu is replaced with an empty one; after this, Enter
                // is set back to MoveAcross, undoing the None that ValidateEdit sets after a
                // rejected value.
                FlexGrid.Editor.ContextMenu = new System.Windows.Forms.ContextMenu();
            }

            // EnterキーでのFlexGridの挙動設定変更
            FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
        }

        /// <summary>
        /// セル編集完了イベントハンドラ
        /// </summary>
        /// <param name="sender">
        /// C1FlexGridのインスタンス
        /// </param>
        /// <param name="e">
        /// イベントハンドラ引数の格納構造体
        /// </param>
        private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            if (!IsValidityCell(e.Row, e.Col))
            {
                return;
            }

            // Only the edited row is redrawn; the value was stored earlier by ValidateEdit or
            // CellChecked, so this step rewrites the twelve cells of that row with their status
            // colours.
            List<int> RowList = new List<int>();
            RowList.Add(e.Row);

            m_ItemController.NotifyChange();
            UpdateForm(RowList);
            m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
        }

        /// <summary>
        /// セル編集完了イベント(強制抜け)ハンドラ
        /// </summary>
        /// <param name="sender">
        /// C1FlexGridのインスタンス
        /// </param>
        /// <param name="e">
        /// イベントハンドラ引数の格納構造体
        /// </param>
        private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
            // Leaving the editor is handled the same way as finishing an edit.
            FlexGrid_AfterEdit(sender, e);
        }

        /// <summary>
        /// セルフォーカス取得イベントハンドラ
        /// </summary>
        /// <param name="sender">
        /// C1FlexGridのインスタンス
        /// </param>
        /// <param name="e">
        /// イベントハンドラ引数の格納構造体
        /// </param>
        private void FlexGrid_GotFocus(object sender, EventArgs e)
        {
            // Guidance follows the cursor cell whenever the grid gains focus.
            UpdataDescription((int)FlexGrid.Rows[FlexGrid.CursorCell.TopRow].UserData, FlexGrid.CursorCell.LeftCol);
        }

        /// <summary>
        /// セル範囲選択変更イベントハンドラ
        /// </summary>
        /// <param name="sender">
        /// C1FlexGridのインスタンス
        /// </param>
        /// <param name="e">
        /// イベントハンドラ引数の格納構造体
        /// </param>
        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            //セルが変わりフォーカス取得の時だけ説明文を更新する
            if ((0 <= e.NewRange.TopRow) &&
                (0 <= e.NewRange.LeftCol) &&
                (e.NewRange.TopRow + 1 <= FlexGrid.Rows.Count) &&
                (e.NewRange.LeftCol + 1 <= FlexGrid.Cols.Count) &&
                (false == m_bInitialUpdate) &&
                (e.NewRange.TopRow == e.NewRange.BottomRow) &&
                (FlexGrid.Rows[e.NewRange.TopRow].UserData != null) &&
                (e.OldRange.LeftCol != e.NewRange.LeftCol))
            {
                // Guidance is updated only for a single-row selection on a data row inside the
                // grid, outside the initial load, and when the column changed; moving up or down
                // in the same column keeps the current text.
                UpdataDescription((int)FlexGrid.Rows[e.NewRange.TopRow].UserData, e.NewRange.LeftCol);
            }
        }

        /// <summary>
        /// セル編集終了/フォーカス移動イベントハンドラ
        /// </summary>
        /// <param name="sender">
        /// C1FlexGridのインスタンス
        /// </param>
        /// <param name="e">
        /// イベントハンドラ引数の格納構造体
        /// </param>
        private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // A hidden control skips validation entirely.
            if (!Visible)
            {
                return;
            }

            if (!IsValidityCell(e.Row, e.Col))
            {
                return;
            }
            SimpleDevCommExtDevItemInfo ItemInfo = m_ItemController[(int)FlexGrid.Rows[e.Row].UserData];
            string szString = string.Empty;
            //テキスト系
            if (0 != e.Col)
            {
                // Column 0 is the checkbox column handled by FlexGrid_CellChecked; every other
                // column is checked here using the editor text.
                szString = FlexGrid.Editor.Text;
                if (!m_ItemController.CheckInputString((int)FlexGrid.Rows[e.Row].UserData, e.Col, true, ref szString, false))
                {
                    // On rejection Enter stops moving to the next cell, and the value is not
                    // stored; StartEdit sets MoveAcross again at the next edit.
                    this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.None;
                    return;
                }
                else
                {
                    // Accepted text is stored in the item; only records with a real change are
                    // registered for undo and announced by the controller. The grid redraw for the
                    // row follows in FlexGrid_AfterEdit.
                    List<EdittingData> EdittingDataList = ItemInfo.SetValueString(szString, e.Col, false);

                    OperationData operationData = new OperationData();
                    operationData.EditorControl = this;
                    foreach (EdittingData edittingData in EdittingDataList)
                    {
                        if (edittingData.IsEditting())
                        {
                            operationData.AddData(edittingData);
                        }
                    }

                    if (0 < operationData.Count)
                    {
                        m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operationData);
                        m_ItemController.NotifyChange();
                    }
                    return;

                }
            }
        }

        /// <summary>
        /// チェックボックスセルのハンドラ
        /// </summary>
        /// <param name="sender">
        /// C1FlexGridのインスタンス
        /// </param>
        /// <param name="e">
        /// イベントハンドラ引数の格納構造体
        /// </param>
        private void FlexGrid_CellChecked(object sender, RowColEventArgs e)
        {
            //使用可否確認以外の場合
            if (0 != e.Col)
            {
                return;
            }
            //チェック状態確認
            bool bChecked = false;
            // The check state is stored as the text of the bool, "True" or "False", through the
            // same SetValueString path as text cells.
            if (CheckEnum.Checked == FlexGrid.GetCellCheck(FlexGrid.Row, 0))
            {
                bChecked = true;
            }
            else
            {
                bChecked = false;
            }
            //編集値セット
            List<EdittingData> EdittingDataList = m_ItemController[(int)FlexGrid.Rows[e.Row].UserData].SetValueString(bChecked.ToString(), e.Col, false);

            OperationData operationData = new OperationData();
            operationData.EditorControl = this;
            foreach (EdittingData edittingData in EdittingDataList)
            {
                if (edittingData.IsEditting())
                {
                    operationData.AddData(edittingData);
                }
            }

            if (0 < operationData.Count)
            {
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operationData);
                m_ItemController.NotifyChange();
            }
        }

        /// <summary>
        /// セルキーボード入力イベントハンドラ
        /// </summary>
        /// <param name="sender">
        /// C1FlexGridのインスタンス
        /// </param>
        /// <param name="e">
        /// イベントハンドラ引数の格納構造体
        /// </param>
        private void FlexGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            if (!IsValidityCell(e.Row, e.Col))
            {
                return;
            }
            // Bell, backspace and carriage return are let through before any type check.
            if ('\a' == e.KeyChar
                || '\b' == e.KeyChar
                || '\r' == e.KeyChar)
            {
                return;
            }
            SimpleDevCommExtDevItemInfo ItemInfo = m_ItemController[(int)FlexGrid.Rows[e.Row].UserData];
            // For columns whose input type code is 6, only the digits 0 to 9 are accepted; other
            // keys are marked handled and dropped.
            if (6 == ItemInfo.GetInputType(e.Col))
            {
                if (('0' > e.KeyChar) || ('9' < e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// KEYアップ
        /// </summary>
        /// <param name="sender">
        /// gridEdit
        /// </param>
        /// <param name="e">
        /// KeyEventArgs
        /// </param>
        private void FlexGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Delete resets the selection to defaults with an undo record; the Apps key opens the
            // host menu just below the top-left selected cell.
            if (Keys.Delete == e.KeyCode)
            {
                ClearCellRange();
            }
            else if (Keys.Apps == e.KeyCode)
            {
                Rectangle rectCell = FlexGrid.GetCellRect(FlexGrid.Selection.r1, FlexGrid.Selection.c1);
                Rectangle ptMenu = FlexGrid.RectangleToScreen(rectCell);
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.ShowContextMenu, new System.Drawing.Point(ptMenu.Left, ptMenu.Bottom));
            }
        }

        /// <summary>
        /// LatencyTimeテキストボックスGotFocus処理
        /// </summary>
        /// <param name="args">
        /// EventArgs  
        /// </param> 
        private void LatencyTimeTextBox_GotFocus(object sender, EventArgs args)
        {
            // Focusing the box replaces the guidance with the latency description from the
            // controller.
            m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateGuidance, m_ItemController.LatencyTimeDescription);
        }

        /// <summary>
        /// LatencyTimeテキストボックスKeyUp処理
        /// </summary>
        /// <param name="sender">
        /// テキストボックス
        /// </param>
        /// <param name="args">
        /// KeyEventArgs  
        /// </param> 
        private void LatencyTimeTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs args)
        {
            if (System.Windows.Forms.Keys.Return == args.KeyCode)
            { 
                // Enter checks the text and writes the string back, since the check may correct
                // it; the tree status is refreshed only when the value was accepted.
                string LatencyTimeString = LatencyTimeValue.Text;
                bool bResult = m_ItemController.CheckAndSetLatencyTime(ref LatencyTimeString);
                LatencyTime.Validated -= LatencyTimeTextBox_Validated;
                LatencyTimeValue.Text = LatencyTimeString;
                LatencyTime.Validated += LatencyTimeTextBox_Validated;
                if (bResult)
                {
                    m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
                }
            }
        }

        /// <summary>
        /// LatencyTimeテキストボックスValidated処理
        /// </summary>
        /// <param name="sender">
        /// テキストボックス
        /// </param>
        /// <param name="e">
        /// EventArgs  
        /// </param> 
        private void LatencyTimeTextBox_Validated(object sender, EventArgs e)
        {
            // The same check runs when the box is validated on leaving it.
            string LatencyTimeString = LatencyTimeValue.Text;
            bool bResult = m_ItemController.CheckAndSetLatencyTime(ref LatencyTimeString);
            LatencyTimeValue.Text = LatencyTimeString;
            if (bResult)
            {
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
            }
        }

        /// <summary>
        /// 数値表記方法設定[10進数]のUpdate処理
        /// </summary>
        /// <param name="arg">
        /// ParamEventArgs  
        /// </param>
        public void OnUpdateInputIPAddrHexType10(ParamEventArgs arg)
        {
            // The menu state is Normal, with Check added when the controller's base is decimal;
            // the hex handler below does the same for hex, so the checked entry follows the
            // current base.
            uint dwWork = (uint)EditMenuStatus.Normal;
            dwWork |= BaseNumber.Decimal == m_ItemController.BaseNumberIPAddress ? (uint)(EditMenuStatus.Check) : 0;
            arg.dwParam1 = dwWork;
        }

        /// <summary>
        /// 数値表記方法設定[10進数]のハンドラ
        /// </summary>
        public void OnInputIPAddrHexType10()
        {
            // The base is stored in the controller, every IP cell editor is replaced and the grid
            // is redrawn so the addresses are shown in the new base.
            m_ItemController.BaseNumberIPAddress = BaseNumber.Decimal;
            UpdataIPAddrCellStyle(BaseNumber.Decimal);
            UpdateForm();
        }

        /// <summary>
        /// 数値表記方法設定[16進数]のUpdate処理
        /// </summary>
        /// <param name="arg">
        /// ParamEventArgs  
        /// </param>
        public void OnUpdateInputIPAddrHexType16(ParamEventArgs arg)
        {
            // Same pattern as the decimal entry: Check is added only when the controller's base is
            // hex.
            uint dwWork = (uint)EditMenuStatus.Normal;
            dwWork |= BaseNumber.Hex == m_ItemController.BaseNumberIPAddress ? (uint)(EditMenuStatus.Check) : 0;
            arg.dwParam1 = dwWork;
        }

        /// <summary>
        /// 数値表記方法設定[16進数]のハンドラ
        /// </summary>
        public void OnInputIPAddrHexType16()
        {
            // Same three steps as the decimal handler, with the hex base.
            m_ItemController.BaseNumberIPAddress = BaseNumber.Hex;
            UpdataIPAddrCellStyle(BaseNumber.Hex);
            UpdateForm();
        }

        /// <summary>
        /// IPAddressTypeのCellStyleを更新
        /// </summary>
        /// <param name="baseNumber">
        /// 基数
        /// </param>
        private void UpdataIPAddrCellStyle(BaseNumber baseNumber)
        {
            // Starts at row 2, the first row after the two header rows, and replaces the column 6
            // editor in every data row.
            for (int i = 2; i < FlexGrid.Rows.Count; i++)
            {
                CellStyle cStyle = FlexGrid.GetCellStyle(i, 6);  //IPAdress
                cStyle.Editor = new IPAddressControl(IPAddress.TypeNomal, baseNumber);
                FlexGrid.SetCellStyle(i, 6, cStyle);
            }
        }

        /// <summary>
        /// Setting Import Buttonにクリックイベントハンドラ
        /// </summary>
        /// <param name="sender">
        /// Setting Import Button
        /// </param>
        /// <param name="e">
        /// EventArgs  
        /// </param> 
        private void OnSettingImportButtonClicked(object sender, EventArgs e)
        {
            // ファイルオブジェクト生成
            int iCount = 0;
            // byteRead starts as a one-byte array and is replaced by the file contents when
            // OpenFile reads a non-empty file.
            List<int> iProtocolCountList = new List<int>();
            List<int> iPacketCountList = new List<int>();
            List<int> iPacketElementCountList = new List<int>();
            int iResult = 0;
            byte[] byteRead = new byte[1];
            
            // ファイルを開いて、ファイルヘッダ部を読み込む
            iResult = OpenFile(
                        ref iCount,                                                         // 出力
                        ref iProtocolCountList,                                             // 出力
                        ref iPacketCountList,                                               // 出力
                        ref iPacketElementCountList,                                        // 出力
                        ref byteRead
                        );

            // -1 and -2 each show a message, and -3, a cancelled open, does nothing; only 0 goes
            // on to the import dialog, and any other code ends silently.
            if (-1 == iResult)
            {
                // ファイルが開けない
                String szMessageBoxTitle = StringResource.Instance.GetString(GXW3StringID.IDS_LIBSIMEDIT_WARNING);
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.IDS_CST5005), szMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (-2 == iResult)
            {
                // ファイル容量が不足
                String szMessageBoxTitle = StringResource.Instance.GetString(GXW3StringID.IDS_LIBSIMEDIT_WARNING);
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.IDS_CST5006), szMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (0 == iResult)
            {
                // ファイルを開いてダイアログのキャンセル(Cancel)が押下された場合以外
                using (ImportDialog dlg = new ImportDialog())       // 結果がエラー以外は、以下の処理を継続する
                {
                    // ダイアログに渡すパラメータクラスの構築
                    dlg.SetData((int)m_ItemController.ResourceSetting, iCount);

                    int iStartSettingNo = 0;
                    if (DialogResult.OK == dlg.ShowDialog())
                    {
                        // The chosen start number is read only after OK; a cancelled import dialog
                        // changes nothing.
                        dlg.GetData(ref iStartSettingNo);

                        int iProtocolCount = 0;
                        int iPacketCount = 0;
                        int iPacketElementCount = 0;

                        // Totals after the import are the imported counts plus the current counts
                        // of the items that stay unchanged.
                        GetImportDataCount(iCount, iStartSettingNo, iProtocolCountList, iPacketCountList, iPacketElementCountList, out iProtocolCount, out iPacketCount, out iPacketElementCount);

                        // CPUのリソース数で確認する
                        // CPUが対応するプロトコル数、パケット数、パケットエレメント数の取得
                        int iResourceSetting = 0;
                        // When the text does not parse, iResourceSetting stays 0 and the limits
                        // for 0 are used.
                        int.TryParse(m_ItemController.ResourceSetting.ToString(), out iResourceSetting);

                        // Limits for the current resource setting; if any of the three totals
                        // exceeds its limit, a message is shown and nothing is imported.
                        UInt16 usMaxProtocol    = m_Function.GetMaxProtocolNum(iResourceSetting);
                        UInt16 usMaxPacket      = m_Function.GetMaxPacketNum(iResourceSetting);
                        UInt32 uiMaxPacketData  = m_Function.GetMaxPacketDataByteSize(iResourceSetting);

                        // 確認
                        if ((usMaxProtocol < iProtocolCount)
                            || (usMaxPacket < iPacketCount)
                            || ((long)uiMaxPacketData < iPacketElementCount))
                        {
                            // エラーの場合
                            String szMessageBoxTitle = StringResource.Instance.GetString(GXW3StringID.IDS_LIBSIMEDIT_WARNING);
                            MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.IDS_CST5007), szMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            // BeginChangeData is sent through the static instance before the data
                            // is replaced. The write runs under a progress display that closes
                            // when the using block ends; then the grid is redrawn, the tree status
                            // refreshed and listeners notified.
                            EventTransfer.Instance.FireEvent<EventParam>(m_llElementID, EventType.BeginChangeData, EventParam.None);

                            //プログレス表示
                            using (new Progress(EPROGRESSTYPE.TYPE1, StringResource.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_PROGRESS_WAITE_MESSAGE)))
                            {
                                m_ItemController.SetByteArrayData(byteRead, iStartSettingNo, iCount);
                            }

                            UpdateForm();

                            EventTransfer.Instance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
                            m_ItemController.NotifyChange();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 貼り付け先の先頭からのインポートサイズを取得する
        /// </summary>
        /// <param name="iCommunicationDestinationCount">
        /// インポート対象設定数
        /// </param>
        /// <param name="iStartSettingNo">
        /// 貼り付け先の基点となるCH番号
        /// </param>
        /// <param name="iProtocolCountList">
        /// インポート対象の各設定のプロトコル数リスト
        /// </param>
        /// <param name="iPacketCountList">
        /// インポート対象の各設定のパケット数リスト
        /// </param>
        /// <param name="iPacketElementCountList">
        /// インポート対象の各設定の要素数リスト
        /// </param>
        /// <param name="iProtocolCount">
        /// (出力)
        /// インポート後のプロトコル数
        /// </param>
        /// <param name="iPacketCount">
        /// (出力)
        /// インポート後のパケット数
        /// </param>
        /// <param name="iPacketElementCount">
        /// (出力)
        /// インポート後のパケット要素数
        /// </param>
        private void GetImportDataCount(int iCommunicationDestinationCount,
                                                int iStartSettingNo,
                                                List<int> iProtocolCountList,
                                                List<int> iPacketCountList,
                                                List<int> iPacketElementCountList,                                                
                                                out int iProtocolCount,
                                                out int iPacketCount,
                                                out int iPacketElementCount)
        {
            // iStartSettingNo is counted from 1. The imported count is capped to the items from
            // that number to the end: with 64 items and start 60, at most 64 - 60 + 1 = 5 settings
            // are used.
            if (iCommunicationDestinationCount > (m_ItemController.Count - iStartSettingNo + 1))
            {
                iCommunicationDestinationCount = m_ItemController.Count - iStartSettingNo + 1;
            }

            iProtocolCount = 0;
            iPacketCount = 0;
            iPacketElementCount = 0;

            int iIndex = 0;

            // インポートのプロトコル数・パケット数・パケットエレメント数を加算
            foreach (int iProtocol in iProtocolCountList)
            {
                // Each of the three lists is summed over its first iCommunicationDestinationCount
                // entries only; a shorter list is summed whole.
                iProtocolCount += iProtocol;
                iIndex++;
                if (iIndex == iCommunicationDestinationCount)
                {
                    break;
                }
            }

            iIndex = 0;
            foreach (int iPacket in iPacketCountList)
            {
                iPacketCount += iPacket;
                iIndex++;
                if (iIndex == iCommunicationDestinationCount)
                {
                    break;
                }
            }

            iIndex = 0;
            foreach (int iPacketLength in iPacketElementCountList)
            {
                iPacketElementCount += iPacketLength;
                iIndex++;
                if (iIndex == iCommunicationDestinationCount)
                {
                    break;
                }
            }

            // 変更しない設定のプロトコル数・パケット数・パケットエレメント数
            UInt16 usProtocolCount = 0;
            UInt16 usPacketCount = 0;
            UInt32 usPacketElementCount = 0;

            // iImportEndNo is the zero-based index of the first overwritten item. Items outside
            // the overwritten span add their current counts from the controller: start 60 with 5
            // settings overwrites indexes 59 to 63, so only indexes 0 to 58 are summed here.
            int iImportEndNo = iStartSettingNo - 1;
            for (int i = 0; i < m_ItemController.Count; i++)
            {
                if (i < iImportEndNo || i > (iImportEndNo + iCommunicationDestinationCount - 1))
                {
                    usProtocolCount = 0;
                    usPacketCount = 0;
                    usPacketElementCount = 0;
                    m_ItemController.CalcProtocolTotal((uint)i, out usProtocolCount, out usPacketCount, out usPacketElementCount);

                    iProtocolCount += usProtocolCount;
                    iPacketCount += usPacketCount;
                    iPacketElementCount += (int)usPacketElementCount;
                }
            }
        }

        /// <summary>
        /// Setting Export Buttonにクリックイベントハンドラ
        /// </summary>
        /// <param name="sender">
        /// Setting Export Button
        /// </param>
        /// <param name="e">
        /// EventArgs  
        /// </param>
        private void OnSettingExportButtonClicked(object sender, EventArgs e)
        {
            // 未確定の編集データがある場合は、エクスポートしない
            if (IsModified())
            {
                // Export is refused while edits that are not yet confirmed exist, and a message
                // says so.
                String szMessageBoxTitle = StringResource.Instance.GetString(GXW3StringID.IDS_LIBSIMEDIT_WARNING);
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.IDS_CST5008), szMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            using (ExportDialog dlg = new ExportDialog())
            {
                // ダイアログに渡すパラメータクラスの構築
                dlg.SetData((int)m_ItemController.ResourceSetting);

                if (DialogResult.OK == dlg.ShowDialog())
                {
                    // ダイアログの起動
                    int startSettingNo=0;
                    int endSettingNo=0;
                    dlg.GetData(ref startSettingNo, ref endSettingNo);
                    // Only -4 shows a message; a cancelled save dialog returns 0 and nothing
                    // happens.
                    int iResult = ExportFile(startSettingNo, endSettingNo);

                    if (-4 == iResult)
                    {
                        String szMessageBoxTitle = StringResource.Instance.GetString(GXW3StringID.IDS_LIBSIMEDIT_WARNING);
                        MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.IDS_CST5009), szMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// ファイルへの保存
        /// </summary>
        /// <param name="iStartSettingNo">
        /// 保存範囲（先頭CH番号）
        /// </param>
        /// <param name="iEndSettingNo">
        /// 保存範囲（終端CH番号）
        /// </param>
        /// <returns>
        /// 0          : 成功
        /// -4(エラー) : ファイルへの保存に失敗
        /// </returns>
        private int ExportFile(int iStartSettingNo, int iEndSettingNo)
        {
            int iResult = 0;

            //ファイルオブジェクト生成
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                // データファイル(*.bin)を指定
                saveFileDialog.Filter = StringResource.Instance.GetString(GXW3StringID.IDS_CST9000);

                //画面の表示
                FileStream fStream = null;
                // Writing happens only for an OK result with a non-empty file name;
                // FileMode.Create replaces an existing file of that name.
                DialogResult mResult = saveFileDialog.ShowDialog();
                if (DialogResult.OK == mResult && 0 < saveFileDialog.FileName.Length)
                {
                    string szName = saveFileDialog.FileName.ToString();
                    try
                    {
                        fStream = new System.IO.FileStream(szName, System.IO.FileMode.Create, System.IO.FileAccess.Write);

                        if (null == fStream)
                        {
                            return -4;
                        }
                        byte[] byteWrite = new byte[0];
                        // The controller encodes the chosen setting range into bytes. Any
                        // exception while opening or writing returns -4, and the finally block
                        // closes the stream in every case.
                        m_ItemController.GetByteArrayData(iStartSettingNo, iEndSettingNo, out byteWrite);
                        fStream.Write(byteWrite, 0, byteWrite.Length);
                    }
                    catch
                    {
                        return -4;
                    }
                    finally
                    {
                        if (null != fStream)
                        {
                            fStream.Close();
                            fStream.Dispose();
                        }
                    }
                }
            }
            return iResult;
        }

        /// <summary>
        /// ファイルをオープンし、設定数と各設定のプロトコル数、パケット数、パケットエレメント数を取得する
        /// </summary>
        /// <param name="iCount">
        /// (出力) 設定数
        /// </param>
        /// <param name="iProtocolCountList">
        /// (出力) 各設定のプロトコル数リスト
        /// </param>
        /// <param name="iPacketCountList">
        /// (出力) 各設定のパケット数リスト
        /// </param>
        /// <param name="iPacketElementCountList">
        /// (出力) 各設定のパケットエレメント数リスト
        /// </param>
        /// <param name="byteRead">
        /// (出力) 読み込みデータ
        /// </param>
        /// <returns>
        /// 0          : 成功
        /// -1(エラー) : ファイルが開けない
        /// -2(エラー) : ファイル容量が不足
        /// -3(キャンセル): 中断された処理
        /// </returns>
        private int OpenFile(
                        ref int iCount,
                        ref List<int> iProtocolCountList,
                        ref List<int> iPacketCountList,
                        ref List<int> iPacketElementCountList,
                        ref byte[] byteRead)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                // データファイル(*.bin)を指定
                openFileDialog.Filter = StringResource.Instance.GetString(GXW3StringID.IDS_CST9000);

                FileStream fStream = null;
                int iResult = 0;

                //画面の表示
                DialogResult result = openFileDialog.ShowDialog();
                // Only an OK result with a file name reads anything. A zero-length file is opened
                // and closed but leaves the outputs untouched, and the method returns 0.
                if (DialogResult.OK == result && 0 < openFileDialog.FileName.Length)
                {
                    string szName = openFileDialog.FileName.ToString();
                    try
                    {
                        fStream = new FileStream(szName, FileMode.Open, FileAccess.Read);

                        if (null == fStream)
                        {
                            return -1;                          // ファイルが開けない
                        }

                        if (0 != fStream.Length)
                        {
                            byteRead = new byte[fStream.Length];
                            fStream.Read(byteRead, 0, byteRead.Length);

                            // GetFileInfo fills the count and the three per-setting lists; any
                            // non-zero result is returned to the caller as it is.
                            iResult = m_ItemController.GetFileInfo(byteRead, ref iCount, ref iProtocolCountList, ref iPacketCountList, ref iPacketElementCountList);
                            if (0 != iResult)
                            {
                                return iResult;             // ファイル容量が不足
                            }
                        }

                    }
                    catch
                    {
                        // Any exception while opening or reading is reported as -1.
                        return -1;                      // ファイルが開けない
                    }
                    finally
                    {
                        if (null != fStream)
                        {
                            fStream.Close();
                            fStream.Dispose();
                        }
                    }
                }

                // Cancel gives -3; other dialog results that did not open a file fall through to
                // 0.
                if (DialogResult.Cancel == result)
                {
                    return -3;                          // ファイルを開いて「取消し」が押下された場合
                }
            }
            return 0;
        }
    }
}
