/*
 * Edits simple CPU communication settings in a grid with one row per item of
 * SimpleCPUCommunicationItemController, plus a start-wait-time box, a target filter and a
 * first-CPU checkbox above it. InitializeControl must run first: it loads the items, builds the
 * header and rows, sizes the columns and registers menu and notification handlers on the shared
 * EventTransfer under m_llElementID. Cell edits, paste, delete, cut, the destination dialog and
 * undo or redo all write into the item controller. UpdateForm then repaints the affected rows and
 * the changes are reported as OperationData. Row UserData holds the item index and each item's
 * DispRow holds its grid row.
 */
using C1.Win.C1FlexGrid;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class SimpleCPUCommunicationController : UserControl, IPartsEditorControl
    {
        /// <summary>グリッドの列数</summary>
        private const int EditCol_Count = 28;
        /// <summary>通信先種別の列</summary>
        private const int EditCol_DestinationType = 1;
        /// <summary>ホスト名の列</summary>
        private const int IO_DST_HOSTNAME = 4;
        /// <summary>IPアドレスの列</summary>
        private const int IO_SELDST_IPADDR = 6;
        /// <summary>通信オプションの列</summary>
        private const int EditCol_Option = 7;
        /// <summary>コメントの列</summary>
        private const int EditCol_Description = 27;

        // 入力タイプ
        private const ushort InputType_String = 0;
        /// <summary>
        /// Input type codes that ItemInfo.GetInputType returns for each column. SetCellStyle
        /// switches on them to choose the combo list, alignment and editor, and BuildForm uses them
        /// to decide which cells get an initial value.
        /// </summary>
        private const ushort InputType_Combobox = 1;
        private const ushort InputType_Numeric = 2;
        private const ushort InputType_IPAddress = 3;
        private const ushort InputType_ButtonCell = 4;
        /// <summary>
        /// The AutoSelect and list types all take a combo list from GetComboSelection, so their
        /// cells open a drop-down. IPAddress and HostName cells have no list and are typed into,
        /// and FlexGrid_KeyPressEdit limits their keys by radix.
        /// </summary>
        private const ushort InputType_AutoSelectIPAddressList = 5;
        private const ushort InputType_HostName = 6;
        private const ushort InputType_AutoSelectHostNameList = 7;
        private const ushort InputType_HwUnitList = 8;
        private const ushort InputType_CheckBox = 9;
        private const ushort InputType_BlockAddress = 10;
        /// <summary>
        /// BlockAddressControl is the only input type whose style gets its own editor control, and
        /// DisposeEditType disposes those editors.
        /// </summary>
        private const ushort InputType_BlockAddressControl = 11;

        // メニュー状態フラグ
        private const int MENU_UNCHECKED = 0;
        /// <summary>
        /// Menu state bits that the OnUpdate handlers write to ParamEventArgs.dwParam1. Enabled and
        /// checked gives 1 | 2 = 3, and enabled and unchecked gives 1 | 0 = 1.
        /// </summary>
        private const int MENU_ENABLED = 1;
        private const int MENU_CHECKED = 2;

        // エラーパラメータ番号
        private const long ERROR_PARAMETER_NO_CONFIG = 25;
        /// <summary>
        /// When args.iParam1 equals this value, ActiveParameter uses the error's row and column as
        /// given and skips the SimCPUCommDataErrorConvert mapping.
        /// </summary>
        private const long WYE_OBJECT_ID = 8258;

        /// <summary>
        /// Passed with every EventTransfer call, so the handlers and events of this control are
        /// tied to the element given to InitializeControl.
        /// </summary>
        protected ulong m_llElementID;
        private string m_szChildName;
        private ushort m_wGroupID;
        private ushort m_wCategoryID;
        /// <summary>
        /// Holds the item list and does all value checking and storing. This control reads it to
        /// fill cells and forwards every edit into it.
        /// </summary>
        private SimpleCPUCommunicationItemController m_ItemController;
        protected EventTransfer m_EventTransferInstance;
        /// <summary>
        /// True only while InitializeControl runs. FlexGrid_AfterSelChange checks it, so selection
        /// changes caused by building the grid neither bold a row header nor send guidance.
        /// </summary>
        protected bool m_bInitialUpdate;
        /// <summary>
        /// Nesting depth of FlexGrid_BeginUpdate calls. FlexGrid.BeginUpdate runs only when the
        /// depth goes from 0 to 1, and FlexGrid.EndUpdate only when it falls back to 0.
        /// </summary>
        protected int m_iSuspendCount; //!< 更新制御用カウンタ
        /// <summary>
        /// Last guidance text sent with UpdateGuidance. UpdataDescription compares against it so
        /// that an unchanged description is not sent again.
        /// </summary>
        private string m_szPreDescription = string.Empty;

        /// <summary>
        /// True between the filter combo's DropDown and DropDownClosed events, so that
        /// OnSelectionChangeCommitted leaves filtering to OnDropDownClosed.
        /// </summary>
        private bool m_bFilterComboDropDown;
        /// <summary>
        /// When false, DisPlayAll and the radix handlers skip their filter work.
        /// </summary>
        private bool m_bSupportFilter;

        public SimpleCPUCommunicationController(EventTransfer EventTransferInstance)
        {
            // The event transfer is stored and also handed to the item controller, so both use the
            // same instance. InitializeComponent must come before UpdateEditOptions because it
            // creates FlexGrid.
            m_EventTransferInstance = EventTransferInstance;

            InitializeComponent();

            C1FlexGridEx.UpdateEditOptions(FlexGrid);

            // The IDs stay zero until InitializeControl supplies the real ones.
            m_llElementID = 0;
            m_wGroupID = 0;
            m_wCategoryID = 0;
            m_szChildName = string.Empty;

            m_ItemController = new SimpleCPUCommunicationItemController(m_EventTransferInstance);
            m_bFilterComboDropDown = false;
        }

        #region IFileOutputControl メンバ
        /// <summary>リンクエディタのDetailの印刷プレビュー用のPrintDocumentを返します。</summary>
        /// <param name="stDispPatternInfo">リンクエディタから渡されたクラス</param>
        /// <param name="ParentControl">GXWから渡される親コントロール</param>
        public virtual System.Drawing.Printing.PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // No print document is produced. Along with the null return, bGetSubPrintDocument is
            // cleared in the caller's struct through the ref parameter.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }
        /// <summary>パラメータエディタのサブ画面の印刷プレビュー用のPrintDocumentを返します。</summary>
        /// <param name="stDispPatternInfo">パラメータエディタから渡されたクラス</param>
        /// <param name="ParentControl">GXWから渡される親コントロール</param>
        public virtual System.Drawing.Printing.PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // Same as the link editor case: the flag is cleared in the caller's struct and no
            // document is returned.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        #endregion

        #region Controlアーキテクチャ

        #region プロパティ
        /// <summary>
        /// 通信開始待ち時間の入力文字列
        /// </summary>
        protected string CommStartWaitTimeText
        {
            get
            {
                // Raw, unchecked text of the wait-time box. The checked value is kept by the item
                // controller through CheckAndSetCommStartWaitTime.
                return CommStartWaitTimeValue.Text;
            }
        }

        protected string FirstCommSetting
        {
            // The caption is looked up in the string resources on each read.
            get { return StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_FirstCommSetting); }
        }

        protected string FirstCommSettingCommunicate
        {
            get { return StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_StringPattern_FirstCommSetting); }
        }

        /// <summary>
        /// 先頭CPU設定チェックボックスの状態を文字列で取得する
        /// </summary>
        /// <returns></returns>
        protected string GetFirstCommSettingCheckStatus()
        {
            // Turns the checkbox state into the common Enable or Disable resource string.
            if (FirstCommSetting_CheckBox.Checked)
            {
                return StringResource.Instance.GetString(GXW3StringID.SID_GXW3_CommonString_Enable);
            }
            else
            {
                return StringResource.Instance.GetString(GXW3StringID.SID_GXW3_CommonString_Disable);
            }
        }

        /// <summary>
        /// 先頭CPU設定対象であるかを判断する
        /// </summary>
        /// <returns></returns>
        protected bool IsFirstCommSetting()
        {
            // True when SimCPUType is 0 and the element's CPU passes IsRnENRnCPU, or whenever
            // SimCPUType is 2. Short-circuit evaluation means the accessor is queried only in the
            // type 0 case.
            ParameterDataAccessor accessor = new ParameterDataAccessor();
            if ((0 == m_ItemController.SimCPUType && accessor.IsRnENRnCPU(m_llElementID)) || 2 == m_ItemController.SimCPUType)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// RnPCPUとイーサネットの組み合わせか
        /// </summary>
        /// <returns></returns>
        protected bool IsRnPCPUAndEthernet()
        {
            // Delegated to the item controller, whereas IsRnSFCPUAndEthernet checks the CPU here.
            return m_ItemController.IsRnPCPUAndEthernet();
        }

        /// <summary>
        /// RnSFCPUとイーサネットの組み合わせか
        /// </summary>
        /// <returns></returns>
        protected bool IsRnSFCPUAndEthernet()
        {
            // True only for SimCPUType 0 with a CPU that passes IsRnSFCPU. Any other type returns
            // false after the same type test.
            ParameterDataAccessor accessor = new ParameterDataAccessor();
            if (0 == m_ItemController.SimCPUType && accessor.IsRnSFCPU(m_llElementID))
            {
                return true;
            }
            return false;
        }

        #endregion

        #region 初期化＆パラメータ構築

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        /// <param name="llElementID">パラメータエディタのロード時にParameterServerから供給された画面のID</param>
        /// <param name="szChildElementName">Element中で選択された子供の名称(タブ等)</param>
        /// <param name="wGroupID">パラメータエディタのロード時にGXWから供給されたグループID</param>
        /// <param name="wCategoryID">パラメータエディタのロード時にGXWから供給されたカテゴリID</param>
        /// <returns></returns>
        public bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
        {
            // Grid updates stay suspended for the whole setup. BuildForm and UpdateForm nest their
            // own Begin and End calls, so the counter goes 1, 2, 1, 2, 1. Only the
            // FlexGrid_EndUpdate in the finally block brings it to 0 and repaints.
            FlexGrid_BeginUpdate();

            // Set before any grid work so that selection events raised while rows are added are
            // ignored. The finally block clears it even when the method returns false early.
            m_bInitialUpdate = true;
            try
            {
                m_llElementID = llElementID;
                m_szChildName = szChildElementName;
                m_wGroupID = wGroupID;
                m_wCategoryID = wCategoryID;

                // Loading the items and building their info must both succeed before any rows are
                // built. A false from either leaves the grid empty and makes InitializeControl
                // return false.
                if (!m_ItemController.Initialize(llElementID, szChildElementName, wCategoryID))
                {
                    return false;
                }

                if (!m_ItemController.BuildItemInfoArray())
                {
                    return false;
                }

                // BuildForm creates the rows and writes the first cells. UpdateForm then fills
                // every item column with its style and value. The wait-time text is read from the
                // controller only after the items are loaded.
                BuildForm();

                UpdateForm();

                CommStartWaitTimeValue.Text = m_ItemController.CommStartWaitTimeValue.ToString();

                m_bSupportFilter = true;
                if (!m_bSupportFilter)
                {
                    Filter_ComboBox.Visible = false;
                    Filter_GroupBox.Visible = false;
                    FilterType_CheckBox.Visible = false;
                }
                else
                {
                    // The filter list is built from the loaded targets. The combo starts on the
                    // all-entries item, so every row is shown.
                    InitializeFilterList();
                    Filter_ComboBox.SelectedItem = StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SDCLParameterEditor_Filter_All);
                }

                // If ConnectParameterData fails, the method returns false before the checkbox and
                // column setup below.
                ParameterDataAccessor accessor = new ParameterDataAccessor();
                if (!accessor.ConnectParameterData(m_llElementID))
                {
                    return false;
                }

                // Cases for the first-CPU checkbox. An eligible type other than 2 gets an editable
                // box showing the stored value, and so does the case where IsRnSFCPUAndEthernet is
                // true. When IsRnPCPUAndEthernet is true, or the type is 2, the box is shown
                // disabled with the stored value. Any other case hides the box and its group. Type
                // 2 always reaches the disabled case: IsFirstCommSetting is true for it, but the
                // first test excludes it.
                if (IsFirstCommSetting() && 2 != m_ItemController.SimCPUType)
                {
                    FirstCommSetting_CheckBox.Checked = m_ItemController.FirstCommSettingValue;
                }
                else
                {
                    //! SimpleCPUCommunication,SimpleCPULink設定に自局を含まない場合、かつEthernetでない場合はFirstCPUチェックボックスを表示しない。
                    //! SimpleCPUCommunication,SimpleCPULink設定に自局を含まない場合で、Ethernetの場合はFirstCPUチェックボックスを
                    //! Disableにかつ表示する。
                    if (IsRnSFCPUAndEthernet())
                    {
                        FirstCommSetting_CheckBox.Checked = m_ItemController.FirstCommSettingValue;
                    }
                    else if (IsRnPCPUAndEthernet() || (2 == m_ItemController.SimCPUType))
                    {
                        FirstCommSetting_CheckBox.Enabled = false;
                        FirstCommSetting_CheckBox.Checked = m_ItemController.FirstCommSettingValue;
                    }
                    else
                    {
                        // With the first-CPU group hidden, the other two group boxes move up to y
                        // = 10 side by side and the header row shrinks to fit them. With the
                        // designer sizes, GroupBox spans x 10 to 330 and y 10 to 54, so the filter
                        // group starts at x 340. If the filter group's height stays 44, both
                        // bottoms are 54 and the row height becomes 64 instead of 100.
                        FirstCommSetting_CheckBox.Visible = false;
                        FirstCommSetting_GroupBox.Visible = false;
                        GroupBox.Location = new Point(10, 10);
                        int Left = GroupBox.Right + 10;
                        Filter_GroupBox.Location = new Point(Left, 10);

                        float fHeight = (float)((GroupBox.Bottom > Filter_GroupBox.Bottom) ? GroupBox.Bottom : Filter_GroupBox.Bottom) + 10;
                        tableLayoutPanel.RowStyles[0] = new RowStyle(SizeType.Absolute, fHeight);
                    }
                }

                // 一時的に文字列を横にいっぱい表示して各カラムに最適な幅を取得
                for (int i = 0; i < FlexGrid.Cols.Count; i++)
                {
                    // AutoSizeCol first fits every column to its content, and the fixed widths
                    // below then override selected columns.
                    FlexGrid.AutoSizeCol(i);
                }
                // 特定のカラムに関しては大きめに幅をセットする
                FlexGrid.Cols[IO_DST_HOSTNAME].Width = 200;
                FlexGrid.Cols[IO_SELDST_IPADDR].Width = 200;
                FlexGrid.Cols[EditCol_Option].Width = 80;
                FlexGrid.Cols[EditCol_Description].Width = 200;

                // Columns 10, 11, 14, 15, 18, 19, 22 and 23 are the Execution and TitleCharacter
                // columns under the I/O and analog source and destination headings that
                // BuildFixedGrid sets.
                FlexGrid.Cols[10].Width = 150;
                FlexGrid.Cols[11].Width = 150;
                FlexGrid.Cols[14].Width = 150;
                FlexGrid.Cols[15].Width = 150;
                FlexGrid.Cols[18].Width = 150;
                FlexGrid.Cols[19].Width = 150;
                FlexGrid.Cols[22].Width = 150;
                FlexGrid.Cols[23].Width = 150;

                //イベントハンドラ登録
                m_EventTransferInstance.SetControl(m_llElementID, MenuType.LocalDevInputType_Last, this);
                // The two assignment-method entries, and the two IP radix entries below, are each
                // registered three ways for this element. Each gets the control, an update handler
                // that reports its state through dwParam1, and a click handler that changes the
                // setting.
                m_EventTransferInstance.SetControl(m_llElementID, MenuType.LocalDevInputType_Point, this);
                m_EventTransferInstance.SetHandlerOnUpdate(m_llElementID, MenuType.LocalDevInputType_Last, new EventFuncParamArgs(OnUpdateDevAssignMethodLast));
                m_EventTransferInstance.SetHandlerOnUpdate(m_llElementID, MenuType.LocalDevInputType_Point, new EventFuncParamArgs(OnUpdateDevAssignMethodPoint));
                m_EventTransferInstance.SetHandler(m_llElementID, MenuType.LocalDevInputType_Last, new EventFuncVoid(OnDevAssignMethodLast));
                m_EventTransferInstance.SetHandler(m_llElementID, MenuType.LocalDevInputType_Point, new EventFuncVoid(OnDevAssignMethodPoint));

                m_EventTransferInstance.SetControl(m_llElementID, MenuType.IpAddress_InputHexType10, this);
                m_EventTransferInstance.SetControl(m_llElementID, MenuType.IpAddress_InputHexType16, this);
                m_EventTransferInstance.SetHandlerOnUpdate(m_llElementID, MenuType.IpAddress_InputHexType10, new EventFuncParamArgs(OnUpdateInputIPAddrHexType10));
                m_EventTransferInstance.SetHandlerOnUpdate(m_llElementID, MenuType.IpAddress_InputHexType16, new EventFuncParamArgs(OnUpdateInputIPAddrHexType16));
                m_EventTransferInstance.SetHandler(m_llElementID, MenuType.IpAddress_InputHexType10, new EventFuncVoid(OnInputIPAddrHexType10));
                m_EventTransferInstance.SetHandler(m_llElementID, MenuType.IpAddress_InputHexType16, new EventFuncVoid(OnInputIPAddrHexType16));

                //デバイスアナライザからの通知受信設定
                m_EventTransferInstance.SetNotify(m_llElementID, NID.ENET_OwnNode_IpAddress, UpdateOwnNodeIpAddress);
                // These notifications reach the Update handlers near the end of the class. Only
                // UpdateOwnNodeIpAddress repaints rows; the others pass the data to the item
                // controller.
                m_EventTransferInstance.SetNotify(m_llElementID, NID.ENET_SystemB_IpAddress, UpdateOwnNodeIpAddressSystemB);
                m_EventTransferInstance.SetNotify(m_llElementID, NID.ENET_ControlUnit_IpAddress_Setting, UpdateControlUnitIpAddressSetting);
                m_EventTransferInstance.SetNotify(m_llElementID, NID.ENET_ControlUnit_IpAddress, UpdateControlUnitIpAddress);
                // The connection-setting notification is registered only for SimCPUType 1, and
                // UpdateConnectionSetting checks the type again before passing it on.
                if (1 == m_ItemController.SimCPUType)
                {
                    // Unit毎 ネットワーク番号 SRCNet
                    m_EventTransferInstance.SetNotify(m_llElementID, NID.ENET_ConnectionSetting, UpdateConnectionSetting);
                }
            }
            finally
            {
                // Runs on every exit, including the early false returns, so this method's update
                // suspension is always ended.
                m_bInitialUpdate = false;
                FlexGrid_EndUpdate();
            }

            return true;
        }

        /// <summary>
        /// フィルタリストを初期化する
        /// </summary>
        private void InitializeFilterList()
        {
            //! フィルタリストに重複する値が入らないようにUnitKind毎に追加して最後に辞書からフィルタリストに追記する
            Dictionary<uint, List<SimpleCPUCommunicateTarget>> tempDictionary = new Dictionary<uint, List<SimpleCPUCommunicateTarget>>();
            // Targets are grouped by UnitKind first. Rows whose UnitKind is 0 have no target and
            // get no filter entry.
            for (int i = 0; i < m_ItemController.Count; i++)
            {
                if (0 != m_ItemController[i].GetCommTarget.UnitKind)
                {
                    if (!tempDictionary.ContainsKey(m_ItemController[i].GetCommTarget.UnitKind))
                    {
                        tempDictionary[m_ItemController[i].GetCommTarget.UnitKind] = new List<SimpleCPUCommunicateTarget>();
                    }
                    tempDictionary[m_ItemController[i].GetCommTarget.UnitKind].Add(m_ItemController[i].GetCommTarget);
                }
            }

            // The all-entries item is added first, ahead of any target.
            Filter_ComboBox.Items.Clear();
            Filter_ComboBox.Items.Add(StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SDCLParameterEditor_Filter_All));

            // Entries follow the order of the target kinds in item 0's window info, matched to the
            // groups by dwTargetID. Within a kind they are sorted by IP address value. Item 0 is
            // indexed here, so the controller must hold at least one item.
            foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET tenTarget in m_ItemController[0].WndInfo.stCommTarget)
            {
                // 辞書に存在するものを入れている
                if (tempDictionary.ContainsKey(tenTarget.dwTargetID))
                {
                    // Sorting by the numeric IP value keeps the order independent of the display
                    // radix, so decimal and hexadecimal lists hold the targets in the same order.
                    tempDictionary[tenTarget.dwTargetID].Sort(
                        delegate(SimpleCPUCommunicateTarget src, SimpleCPUCommunicateTarget dst)
                        {
                            return src.IPAddressValue.CompareTo(dst.IPAddressValue);
                        });

                    foreach (SimpleCPUCommunicateTarget target in tempDictionary[tenTarget.dwTargetID])
                    {
                        // The entry text comes from the same ToString call that DoFilter uses,
                        // with item 0's radix and window info, and this is how a selection is
                        // matched to rows. Two rows with the same target text produce one entry.
                        string szTemp = target.ToString(m_ItemController[0].IPAddressRadix, m_ItemController[0].WndInfo);
                        if (!Filter_ComboBox.Items.Contains(szTemp))
                        {
                            Filter_ComboBox.Items.Add(szTemp);
                        }
                    }
                }
            }

            // 自動幅調整
            AutoSetFilterComboDropdownWidth();
        }

        ///<summary>
        /// フォームの構築
        /// </summary>
        private void BuildForm()
        {
            // Nested inside InitializeControl's suspension, so the grid is not repainted while
            // rows are added.
            FlexGrid_BeginUpdate();

            try
            {
                //C1FlexGridに登録されているイベントを取っ払うため、新規生成
                ContextMenu = new ContextMenu();
                // Both the control and the grid get an empty ContextMenu. Right-click and the Apps
                // key instead fire ShowContextMenu through the event transfer.
                FlexGrid.ContextMenu = new ContextMenu();

                // The columns, 0 to 27, must exist before BuildFixedGrid merges header ranges that
                // reach column 27.
                FlexGrid.Cols.Count = EditCol_Count;

                BuildFixedGrid();
                for (int i = 0; i < m_ItemController.Count; i++)
                {
                    // Rows are appended after the three fixed header rows in item order, so item i
                    // lands on grid row i + 3, which DoFilter relies on. UserData holds the item
                    // index and DispRow holds the grid row, linking the two in both directions.
                    Row NewRow = (Row)FlexGrid.AddItem(string.Empty);
                    NewRow.UserData = i;

                    SimpleCPUCommunicationItemInfo ItemInfo = m_ItemController[i];

                    ItemInfo.DispRow = NewRow.Index;

                    // 入力タイプに応じた設定
                    for (int iCol = 0; iCol < EditCol_Count; iCol++)
                    {
                        // Only String, BlockAddress and CheckBox cells get text here. Cells of
                        // other input types are filled by the UpdateForm call that follows
                        // BuildForm. Every cell except String and CheckBox cells starts with the
                        // Default cell type.
                        CellType wCellType = CellType.Default;

                        switch (ItemInfo.GetInputType(iCol))
                        {
                            case InputType_String:
                                {
                                    wCellType = CellType.TextBox;
                                    string szTemp = string.Empty;
                                    ItemInfo.GetValueString(ref szTemp, iCol);
                                    FlexGrid[ItemInfo.DispRow, iCol] = szTemp;
                                }
                                break;

                            case InputType_BlockAddress:
                                {
                                    string szTemp = string.Empty;
                                    ItemInfo.GetValueString(ref szTemp, iCol);
                                    FlexGrid[ItemInfo.DispRow, iCol] = szTemp;
                                }
                                break;

                            case InputType_CheckBox:
                                {
                                    // CheckBox input cells are shown as mask cells that hold the
                                    // common mask text instead of an editable value.
                                    wCellType = CellType.Mask;
                                    FlexGrid[ItemInfo.DispRow, iCol] = StringResource.Instance.GetString(GXW3StringID.SID_GXW3_CommonString_StringPatern_IOSettingMask);
                                }
                                break;

                            default:
                                break;
                        }
                        // The style is applied to every column, including cells that have no text
                        // yet, so each cell has its input-type style from the start.
                        SetCellStyle(ItemInfo, ItemInfo.DispRow, iCol, wCellType, string.Empty);
                    }

                    // Borders are set on the row's own style, in both directions, using the
                    // fixed-cell border colour.
                    NewRow.StyleNew.Border.Direction = BorderDirEnum.Both;
                    NewRow.StyleNew.Border.Color = ColorDefine.Boder_Color_Fixed;
                }
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// 固定列を設定する
        /// </summary>
        private void BuildFixedGrid()
        {
            // Custom merging makes only the ranges added by FlexGridMergeHeader merge. The
            // captions of the controls above the grid are also loaded here from the string
            // resources.
            FlexGrid.AllowMerging = AllowMergingEnum.Custom;
            GroupBox.Text = StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_CommStartWaitTime);
            CommStartWaitTime.Text = StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_CommStartWaitTime);
            CommStartWaitTimeRange.Text = StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommudicationSetting_CommStartWaitTimeRange);
            Filter_GroupBox.Text = StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_Filter);
            FilterType_CheckBox.Text = StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_FilterType);
            FirstCommSetting_CheckBox.Text = StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_StringPattern_FirstCommSetting);
            FirstCommSetting_GroupBox.Text = StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_FirstCommSetting);

            // The header fills fixed rows 0 to 2. A single heading covers rows 0 to 2 of its
            // column. Grouped headings span several columns on row 0 or row 1, with sub-headings
            // on row 2. For example, the I/O setting heading spans columns 8 to 15 on row 0, its
            // source group spans columns 9 to 11 on row 1, and row 2 names columns 9, 10 and 11.
            FlexGridMergeHeader(0, 0, 2, 0, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_Number));
            FlexGridMergeHeader(0, EditCol_DestinationType, 2, EditCol_DestinationType, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_DestinationType));
            FlexGridMergeHeader(0, 2, 2, 3, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_CommunicationTarget));
            // Columns 4 to 6 form one group: the heading covers rows 0 and 1, and row 2 holds the
            // source, mask and destination sub-headings.
            FlexGridMergeHeader(0, IO_DST_HOSTNAME, 1, IO_SELDST_IPADDR, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_Protection));
            FlexGridMergeHeader(2, IO_DST_HOSTNAME, 2, IO_DST_HOSTNAME, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_Source));
            FlexGridMergeHeader(2, 5, 2, 5, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_CommonString_StringPatern_IOSettingMask));
            FlexGridMergeHeader(2, IO_SELDST_IPADDR, 2, IO_SELDST_IPADDR, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_Destination));
            FlexGridMergeHeader(0, EditCol_Option, 2, EditCol_Option, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_CommOption));
            // Columns 8 to 15 and 16 to 23 share one layout: a presence column, a three-column
            // source group, a mask column and a three-column destination group.
            FlexGridMergeHeader(0, 8, 0, 15, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_IOSetting));
            FlexGridMergeHeader(1, 8, 2, 8, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_Presence));
            FlexGridMergeHeader(1, 9, 1, 11, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_Source));
            FlexGridMergeHeader(2, 9, 2, 9, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_Name));
            FlexGridMergeHeader(2, 10, 2, 10, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_Execution));
            FlexGridMergeHeader(2, 11, 2, 11, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_TitleCharacter));
            FlexGridMergeHeader(1, 12, 2, 12, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_CommonString_StringPatern_IOSettingMask));
            FlexGridMergeHeader(1, 13, 1, 15, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_Destination));
            FlexGridMergeHeader(2, 13, 2, 13, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_Name));
            FlexGridMergeHeader(2, 14, 2, 14, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_Execution));
            FlexGridMergeHeader(2, 15, 2, 15, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_TitleCharacter));
            FlexGridMergeHeader(0, 16, 0, 23, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_AnalogSetting));
            FlexGridMergeHeader(1, 16, 2, 16, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_Presence));
            FlexGridMergeHeader(1, 17, 1, 19, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_Source));
            FlexGridMergeHeader(2, 17, 2, 17, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_Name));
            FlexGridMergeHeader(2, 18, 2, 18, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_Execution));
            FlexGridMergeHeader(2, 19, 2, 19, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_TitleCharacter));
            FlexGridMergeHeader(1, 20, 2, 20, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_CommonString_StringPatern_IOSettingMask));
            FlexGridMergeHeader(1, 21, 1, 23, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_Destination));
            FlexGridMergeHeader(2, 21, 2, 21, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_Name));
            FlexGridMergeHeader(2, 22, 2, 22, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_Execution));
            FlexGridMergeHeader(2, 23, 2, 23, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_TitleCharacter));
            FlexGridMergeHeader(0, 24, 2, 24, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_HandshakeLow));
            FlexGridMergeHeader(0, 25, 2, 25, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_ReceiveMaxTime));
            FlexGridMergeHeader(0, 26, 2, 26, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_RetryCount));
            FlexGridMergeHeader(0, EditCol_Description, 2, EditCol_Description, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SimpleCPUCommunicationSetting_Comment));
        }

        /// <summary>
        /// グリッドのマージ＆テキスト設定
        /// </summary>
        /// <param name="iRow1">開始行</param>
        /// <param name="iCol1">開始列</param>
        /// <param name="iRow2">終了行</param>
        /// <param name="iCol2">終了列</param>
        /// <param name="textAlign">テキストの配置</param>
        /// <param name="szCaption">テキスト表示文字列</param>
        private void FlexGridMergeHeader(int iRow1, int iCol1, int iRow2, int iCol2, TextAlignEnum textAlign, string szCaption)
        {
            // The caption and alignment are set on the whole range. Because AllowMerging is
            // Custom, adding the range to MergedRanges makes its cells display as one.
            CellRange Range = FlexGrid.GetCellRange(iRow1, iCol1, iRow2, iCol2);
            Range.Data = szCaption;
            Range.StyleNew.TextAlign = textAlign;
            FlexGrid.MergedRanges.Add(Range);
        }

        #endregion

        #region 各種操作

        /// <summary>
        /// コントロールの各種コントロールの更新
        /// </summary>
        /// <param name="RowList">更新する行のリスト</param>
        private void UpdateForm(List<int> RowList = null)
        {
            //!< パフォーマンス向上のためにまとめておく
            FlexGrid_BeginUpdate();

            try
            {
                // RowList holds grid row indices, not item indices, and each matched row is
                // refreshed through the item index in its UserData. A null list refreshes every
                // item row. Header rows are skipped because their UserData is null.
                foreach (Row row in FlexGrid.Rows)
                {
                    if (null != row.UserData)
                    {
                        if (null == RowList)
                        {
                            UpdateFlexGridRow((int)row.UserData);
                        }
                        else
                        {
                            if (RowList.Contains(row.Index))
                            {
                                UpdateFlexGridRow((int)row.UserData);
                            }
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
        /// 1行分のセルを更新する
        /// </summary>
        /// <param name="iRowID"></param>
        private void UpdateFlexGridRow(int iRowID)
        {
            // Columns 0, 5, 12 and 20 are not refreshed here, so they keep what BuildForm wrote.
            SimpleCPUCommunicationItemInfo ItemInfo = m_ItemController[iRowID];

            UpdateFlexGridCell(ItemInfo, EditCol_DestinationType);
            UpdateFlexGridCell(ItemInfo, 2);
            UpdateFlexGridCell(ItemInfo, 3);
            UpdateFlexGridCell(ItemInfo, IO_DST_HOSTNAME);
            UpdateFlexGridCell(ItemInfo, IO_SELDST_IPADDR);
            UpdateFlexGridCell(ItemInfo, EditCol_Option);
            UpdateFlexGridCell(ItemInfo, 8);
            UpdateFlexGridCell(ItemInfo, 9);
            UpdateFlexGridCell(ItemInfo, 10);
            UpdateFlexGridCell(ItemInfo, 11);
            UpdateFlexGridCell(ItemInfo, 13);
            UpdateFlexGridCell(ItemInfo, 14);
            UpdateFlexGridCell(ItemInfo, 15);
            UpdateFlexGridCell(ItemInfo, 16);
            UpdateFlexGridCell(ItemInfo, 17);
            UpdateFlexGridCell(ItemInfo, 18);
            UpdateFlexGridCell(ItemInfo, 19);
            UpdateFlexGridCell(ItemInfo, 21);
            UpdateFlexGridCell(ItemInfo, 22);
            UpdateFlexGridCell(ItemInfo, 23);
            UpdateFlexGridCell(ItemInfo, 24);
            UpdateFlexGridCell(ItemInfo, 25);
            UpdateFlexGridCell(ItemInfo, 26);
            UpdateFlexGridCell(ItemInfo, EditCol_Description);
        }

        /// <summary>
        /// C1GridEditコントロールのDispose
        /// </summary>
        private void DisposeEditType()
        {
            // Only styles whose editor is a BlockAddressControl own an editor created by
            // SetCellStyle. Each such editor is disposed and detached from its style. Dispose
            // calls this only when disposing and only when the item controller exists.
            foreach (CellStyle Style in FlexGrid.Styles)
            {
                if (Style.Editor is BlockAddressControl)
                {
                    Style.Editor.Dispose();
                    Style.Editor = null;
                }
            }
        }

        /// <summary>
        /// FlexGridのセル内容を更新
        /// </summary>
        /// <param name="ItemInfo"></param>
        /// <param name="iCol"></param>
        private void UpdateFlexGridCell(SimpleCPUCommunicationItemInfo ItemInfo, int iCol)
        {
            // The cell type and style are set first, then the value. ChangeComboBoxCellStyle runs
            // last, so an override sees the final value and can replace the style that was just
            // set.
            CellType wCellType = GetCellType(ItemInfo, ItemInfo.DispRow, iCol);

            SetCellStyle(ItemInfo, ItemInfo.DispRow, iCol, wCellType, string.Empty);

            string szTemp = string.Empty;
            ItemInfo.GetValueString(ref szTemp, iCol);
            FlexGrid[ItemInfo.DispRow, iCol] = szTemp;

            ChangeComboBoxCellStyle(ref FlexGrid, ItemInfo.DispRow, iCol);
        }

        /// <summary>
        /// FlexGridのセルスタイルの設定
        /// </summary>
        /// <param name="info"></param>
        /// <param name="iRow"></param>
        /// <param name="iCol"></param>
        /// <param name="wCellType"></param>
        /// <param name="comboList"></param>
        private void SetCellStyle(SimpleCPUCommunicationItemInfo info, int iRow, int iCol, CellType wCellType, string comboList)
        {
            // Styles are cached in FlexGrid.Styles under a key made of the input type, the cell
            // type name and the combo list joined by tabs. For example, input type 1 with
            // CellType.Error and list A|B gives 1, tab, Error, tab, A|B. Cells with the same key
            // share one CellStyle object, and this method configures a style only when it first
            // creates it.
            ushort wInputType = info.GetInputType(iCol);
            string szComboList = comboList;
            // An empty comboList, which every call in this class passes, means the item's own
            // combo selection for the column is used.
            if (string.IsNullOrEmpty(szComboList))
            {
                szComboList = info.GetComboSelection(iCol);
            }

            string szCellStyleName = wInputType + "\t" + wCellType + "\t" + szComboList;

            if (FlexGrid.Styles.Contains(szCellStyleName))
            {
                FlexGrid.SetCellStyle(iRow, iCol, FlexGrid.Styles[szCellStyleName]);
                return;
            }

            // A new style first gets the settings for its input type, then the colours for its
            // cell type. The Mask cell type sets only the back colour.
            CellStyle cellStyle = FlexGrid.Styles.Add(szCellStyleName);

            switch (wInputType)
            {
                case InputType_Combobox:
                    {
                        cellStyle.ComboList = szComboList;
                        cellStyle.DataType = typeof(string);
                        cellStyle.TextAlign = TextAlignEnum.LeftCenter;
                    }
                    break;

                case InputType_Numeric:
                    {
                        cellStyle.ComboList = szComboList;
                        cellStyle.DataType = typeof(string);
                        cellStyle.TextAlign = TextAlignEnum.LeftCenter;
                    }
                    break;

                case InputType_IPAddress:
                    {
                        cellStyle.DataType = typeof(string);
                        cellStyle.TextAlign = TextAlignEnum.RightCenter;
                    }
                    break;

                case InputType_ButtonCell:
                    {
                        // The ellipsis combo list makes the cell show a button, and clicking it
                        // reaches FlexGrid_CellButtonClick.
                        cellStyle.ComboList = "...";
                        cellStyle.DataType = typeof(string);
                        cellStyle.TextAlign = TextAlignEnum.LeftCenter;
                    }
                    break;

                case InputType_AutoSelectIPAddressList:
                    {
                        cellStyle.ComboList = szComboList;
                        cellStyle.DataType = typeof(string);
                        cellStyle.TextAlign = TextAlignEnum.LeftCenter;
                    }
                    break;

                case InputType_HostName:
                    {
                        cellStyle.DataType = typeof(string);
                        cellStyle.TextAlign = TextAlignEnum.RightCenter;
                    }
                    break;

                case InputType_AutoSelectHostNameList:
                    {
                        cellStyle.ComboList = szComboList;
                        cellStyle.DataType = typeof(string);
                        cellStyle.TextAlign = TextAlignEnum.LeftCenter;
                    }
                    break;

                case InputType_HwUnitList:
                    {
                        cellStyle.ComboList = szComboList;
                        cellStyle.DataType = typeof(string);
                        cellStyle.TextAlign = TextAlignEnum.LeftCenter;
                    }
                    break;

                case InputType_CheckBox:
                    {
                        cellStyle.DataType = typeof(string);
                        cellStyle.TextAlign = TextAlignEnum.CenterCenter;
                        cellStyle.BackColor = ColorDefine.BackColor_Mask;
                    }
                    break;

                case InputType_BlockAddress:
                    {
                        cellStyle.DataType = typeof(string);
                        cellStyle.TextAlign = TextAlignEnum.LeftCenter;
                    }
                    break;

                case InputType_BlockAddressControl:
                    {
                        // Each new style key with this input type creates its own
                        // BlockAddressControl editor, shared by every cell that uses that style.
                        // DisposeEditType disposes these editors.
                        cellStyle.Editor = new BlockAddressControl(BaseNumber.Dec);
                        cellStyle.TextAlign = TextAlignEnum.LeftCenter;
                    }
                    break;

                // String and unknown input types get the same centred text style.
                case InputType_String:
                default:
                    {
                        cellStyle.DataType = typeof(string);
                        cellStyle.TextAlign = TextAlignEnum.CenterCenter;
                    }
                    break;
            }

            // The colour pairs follow the cell type from GetCellType. Readonly differs from Normal
            // only by its mask back colour.
            switch (wCellType)
            {
                case CellType.Normal:
                    {
                        cellStyle.ForeColor = ColorDefine.ForeColor_Black;
                        cellStyle.BackColor = ColorDefine.BackColor_Default;
                    }
                    break;

                case CellType.Default:
                    {
                        cellStyle.ForeColor = ColorDefine.ForeColor_Default;
                        cellStyle.BackColor = ColorDefine.BackColor_Default;
                    }
                    break;

                case CellType.Error:
                    {
                        cellStyle.ForeColor = ColorDefine.ForeColor_Error;
                        cellStyle.BackColor = ColorDefine.BackColor_Error;
                    }
                    break;

                case CellType.Readonly:
                    {
                        cellStyle.ForeColor = ColorDefine.ForeColor_Black;
                        cellStyle.BackColor = ColorDefine.BackColor_Mask;
                    }
                    break;

                case CellType.Mask:
                    {
                        cellStyle.BackColor = ColorDefine.BackColor_Mask;
                    }
                    break;

                default:
                    break;
            }

            FlexGrid.SetCellStyle(iRow, iCol, cellStyle);
        }

        /// <summary>
        /// FlexGridのセルの入力制限取得
        /// </summary>
        /// <param name="ItemInfo"></param>
        /// <param name="iRow"></param>
        /// <param name="iCol"></param>
        /// <returns></returns>
        private CellType GetCellType(SimpleCPUCommunicationItemInfo ItemInfo, int iRow, int iCol)
        {
            // Checks run in priority order. An error marks the cell Error even if it is read-only
            // or at its default, read-only wins over default, and the cell stays Normal only when
            // none of these apply.
            CellType wCellType = CellType.Normal;
            if (ItemInfo.IsError(iCol))
            {
                wCellType = CellType.Error;
            }
            else if (ItemInfo.IsReadOnlyCol(iCol))
            {
                wCellType = CellType.Readonly;
            }
            else if (ItemInfo.IsDefaultValue(iCol))
            {
                wCellType = CellType.Default;
            }

            return wCellType;
        }

        /// <summary>
        /// Comboboxに表示される項目で描画するセルスタイルを変えたい場合は、この関数をoverrideする。
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        protected virtual void ChangeComboBoxCellStyle(ref C1FlexGridEx flexGrid,int iRow, int iCol)
        {
            return;
        }

        /// <summary>
        /// グリッドの削除処理
        /// </summary>
        private void ClearCellRange()
        {
            // Only the selection's column range is reset, row by row, and only on visible rows.
            // Rows hidden by the filter are left as they are even when they fall inside the
            // selection.
            OperationData ChangeData = new OperationData();
            ChangeData.EditorControl = this;
            List<int> RowList = new List<int>();

            CellRange SelectedRange = FlexGrid.Selection;

            // 行単位でデータの書き換えを行う
            for (int Row = SelectedRange.r1; Row <= SelectedRange.r2; Row++)
            {
                if (FlexGrid.Rows[Row].Visible)
                {
                    foreach (EdittingData ItemChange in
                        m_ItemController[(int)(FlexGrid.Rows[Row].UserData)].RestoreDefaultValue_Range(SelectedRange.c1, SelectedRange.c2))
                    {
                        // Only real changes are collected. If every cell was already at its
                        // default, there is no refresh, no undo record and no tree update.
                        if (ItemChange.IsEditting())
                        {
                            ChangeData.AddData(ItemChange);
                        }
                    }
                    // The row is queued for refresh whether or not it changed. The refresh itself
                    // runs only when at least one change was collected.
                    RowList.Add(Row);
                }
            }

            // All the cleared cells are registered as one OperationData, so the delete undoes as a
            // single step.
            if (0 < ChangeData.Count)
            {
                // FlexGridの更新
                UpdateForm(RowList);

                //  GXW更新通知
                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, ChangeData);
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);

                // Guidance is then sent again for the cursor's item and column. UpdataDescription
                // skips sending if the text has not changed.
                UpdataDescription((int)(FlexGrid.Rows[FlexGrid.CursorCell.TopRow].UserData), FlexGrid.Col);
            }
        }

        /// <summary>
        /// 編集可能なセルの妥当性を調査する。
        /// </summary>
        /// <param name="iRow">対象行</param>
        /// <param name="iCol">対象列</param>
        /// <returns>編集可能かを判断する</returns>
        private bool IsValidityCell(int iRow, int iCol)
        {
            // A cell counts as editable only outside the fixed rows and columns and on a row whose
            // UserData holds an item index. Handlers call this before casting UserData to index
            // the item controller.
            if ((iCol < FlexGrid.Cols.Fixed) ||
                (iRow < FlexGrid.Rows.Fixed))
            {
                return false;
            }

            if (null == FlexGrid.Rows[iRow].UserData)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region イベント処理

        /// <summary>
        /// デバイス割付方法:後整列のメニュー状態更新
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        public void OnUpdateDevAssignMethodLast(ParamEventArgs arg)
        {
            // The entry is checked when AssignMethod is 1, so dwParam1 becomes 3; otherwise it is
            // 1. The entry is always reported enabled.
            int iMenuFlags = MENU_ENABLED;
            if (1 == m_ItemController.AssignMethod)
            {
                iMenuFlags |= MENU_CHECKED;
            }
            else
            {
                iMenuFlags |= MENU_UNCHECKED;
            }
            arg.dwParam1 = (uint)iMenuFlags;
        }

        /// <summary>
        /// デバイス割付方法:後整列状態変更イベント
        /// </summary>
        public void OnDevAssignMethodLast()
        {
            // After the method changes, only rows that are not at their default values are
            // repainted.
            m_ItemController.AssignMethod = 1;
            // 全行アップデート
            List<int> RowList = new List<int>();
            for (int i = 0; i < m_ItemController.Count; i++)
            {
                if (!m_ItemController[i].IsDefaultValue())
                {
                    RowList.Add(m_ItemController[i].DispRow);
                }
            }
            UpdateForm(RowList);
        }

        /// <summary>
        /// デバイス割付方法:指定方法のメニュー状態更新
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        public void OnUpdateDevAssignMethodPoint(ParamEventArgs arg)
        {
            // Mirrors OnUpdateDevAssignMethodLast: the entry is checked (3) when AssignMethod is
            // 0, otherwise dwParam1 is 1.
            int iMenuFlags = MENU_ENABLED;
            if (0 == m_ItemController.AssignMethod)
            {
                iMenuFlags |= MENU_CHECKED;
            }
            else
            {
                iMenuFlags |= MENU_UNCHECKED;
            }
            arg.dwParam1 = (uint)iMenuFlags;
        }


        /// <summary>
        /// デバイス割付方法:指定方法状態変更イベント
        /// </summary>
        public void OnDevAssignMethodPoint()
        {
            // Same refresh as OnDevAssignMethodLast, with AssignMethod set to 0.
            m_ItemController.AssignMethod = 0;
            // 全行アップデート
            List<int> RowList = new List<int>();
            for (int i = 0; i < m_ItemController.Count; i++)
            {
                if (!m_ItemController[i].IsDefaultValue())
                {
                    RowList.Add(m_ItemController[i].DispRow);
                }
            }
            UpdateForm(RowList);
        }

        /// <summary>
        /// IPAddress入力フォーマット10進のメニュー状態更新
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        public void OnUpdateInputIPAddrHexType10(ParamEventArgs arg)
        {
            int iMenuFlags = MENU_ENABLED;
            // The radix is read from item 0 only. The radix click handlers set it on every item,
            // so item 0 stands for all of them.
            iMenuFlags |= (BaseNumber.Dec == m_ItemController[0].IPAddressRadix) ? MENU_CHECKED : MENU_UNCHECKED;

            arg.dwParam1 = (uint)iMenuFlags;
        }

        /// <summary>
        /// IPAddress入力フォーマット10進入力
        /// </summary>
        public void OnInputIPAddrHexType10()
        {
            // Every item switches to decimal display, and rows that are not at their defaults are
            // queued for repaint.
            List<int> RowList = new List<int>();
            for (int i = 0; i < m_ItemController.Count; i++)
            {
                m_ItemController[i].IPAddressRadix = BaseNumber.Dec;
                if (!m_ItemController[i].IsDefaultValue())
                {
                    RowList.Add(m_ItemController[i].DispRow);
                }
            }

            // 表示値更新方法が変更された場合は、IP Filterの中身も更新し直す
            if (m_bSupportFilter)
            {
                // Filter entries are text in the current radix, so the list is rebuilt. The old
                // selection is restored by index; sorting by numeric IP value keeps the entries in
                // the same order in either radix. If nothing ends up selected, DoFilter selects
                // the all-entries item.
                int iIndex = Filter_ComboBox.SelectedIndex;
                InitializeFilterList();
                Filter_ComboBox.SelectedIndex = iIndex;

                if (Filter_ComboBox.SelectedItem == null &&
                    0 < Filter_ComboBox.Items.Count)
                {
                    DoFilter();
                }
            }

            // Rows are repainted after the filter update.
            UpdateForm(RowList);
        }

        /// <summary>
        /// IPAddress入力フォーマット16進のメニュー状態更新
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        public void OnUpdateInputIPAddrHexType16(ParamEventArgs arg)
        {
            int iMenuFlags = MENU_ENABLED;
            // The entry is checked (3) when item 0's radix is Hex, otherwise dwParam1 is 1.
            iMenuFlags |= (BaseNumber.Hex == m_ItemController[0].IPAddressRadix) ? MENU_CHECKED : MENU_UNCHECKED;

            arg.dwParam1 = (uint)iMenuFlags;
        }

        /// <summary>
        /// IPAddress入力フォーマット16進入力
        /// </summary>
        public void OnInputIPAddrHexType16()
        {
            // Hexadecimal version of OnInputIPAddrHexType10, with the same filter rebuild and
            // repaint.
            List<int> RowList = new List<int>();
            for (int i = 0; i < m_ItemController.Count; i++)
            {
                m_ItemController[i].IPAddressRadix = BaseNumber.Hex;
                if (!m_ItemController[i].IsDefaultValue())
                {
                    RowList.Add(m_ItemController[i].DispRow);
                }
            }

            // 表示値更新方法が変更された場合は、IP Filterの中身も更新し直す
            if (m_bSupportFilter)
            {
                int iIndex = Filter_ComboBox.SelectedIndex;
                InitializeFilterList();
                Filter_ComboBox.SelectedIndex = iIndex;

                if (Filter_ComboBox.SelectedItem == null &&
                    0 < Filter_ComboBox.Items.Count)
                {
                    DoFilter();
                }
            }

            UpdateForm(RowList);
        }

        #endregion

        #endregion

        #region IPartsEditorControl メンバ

        /// <summary>
        /// デフォルト値に戻す
        /// </summary>
        /// <param name="OperationData">出力用引数</param>
        /// <returns></returns>
        public bool RestoreDefaultValue(ref OperationData OperationData)
        {
            // The items are reset first and record their changes into OperationData. The wait time
            // is then reset by passing "0" through CheckAndSetCommStartWaitTime, which may rewrite
            // the text, and the box shows the result.
            m_ItemController.RestoreDefaultValue(ref OperationData);

            string szCommTimeValue = "0";
            m_ItemController.CheckAndSetCommStartWaitTime(ref szCommTimeValue);
            CommStartWaitTimeValue.Text = szCommTimeValue;

            // Clearing the filter-type box raises CheckedChanged, and so runs DoFilter, when the
            // box was checked. DisPlayAll then returns the combo to all entries.
            FilterType_CheckBox.Checked = false;
            DisPlayAll();

            // The default first-CPU value is true when IsRnPCPUAndEthernet is true or SimCPUType
            // is 2, and false otherwise. The checkbox and the controller are set separately
            // because the box's handler is wired to Click, which setting Checked in code does not
            // raise.
            if (IsRnPCPUAndEthernet() || (2 == m_ItemController.SimCPUType))
            {
                FirstCommSetting_CheckBox.Checked = true;
                m_ItemController.FirstCommSettingValue = true;
            }
            else
            {
                FirstCommSetting_CheckBox.Checked = false;
                m_ItemController.FirstCommSettingValue = false;
            }

            UpdateForm();

            // Guidance is sent again for the cursor's row. The UserData cast requires the cursor
            // to be on an item row.
            UpdataDescription((int)(FlexGrid.Rows[FlexGrid.CursorCell.TopRow].UserData), FlexGrid.Col);

            return true;
        }
        /// <summary>
        /// 設定値を適用する
        /// </summary>
        /// <returns></returns>
        public bool ApplyEditValue()
        {
            // The grid is repainted only after a successful apply; on failure the display is left
            // as it was.
            if (!m_ItemController.ApplyEditValue())
            {
                return false;
            }

            UpdateForm();

            return true;
        }
        /// <summary>
        /// 設定値をチェックする
        /// </summary>
        /// <param name="bCheckOnly">true:チェックのみ/false:チェックと同時に設定を反映する</param>
        /// <param name="Checker">入力エラー詳細格納クラス</param>
        /// <returns></returns>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            bool bRet = true;

            // With bCheckOnly the check reports into Checker and no NotifyCheckEditValueResult
            // event is fired. Otherwise the full check runs and that event follows. In both cases
            // the grid is repainted so that error colours from GetCellType appear.
            if (bCheckOnly)
            {
                bRet = m_ItemController.CheckOnlyAllEditValue(Checker);
                UpdateForm();
            }
            else
            {
                bRet = m_ItemController.CheckAllEditValue();
                UpdateForm();

                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.NotifyCheckEditValueResult, EventParam.None);
            }
            return bRet;
        }
        /// <summary>
        /// データ格納クラスにデータを格納する
        /// </summary>
        /// <param name="Checker">入力エラー詳細格納クラス</param>
        /// <returns></returns>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            // Storing is handed entirely to the item controller.
            return m_ItemController.RegistNodeEdittingValue(Checker);
        }
        /// <summary>
        /// 編集中のパラメータがデフォルト値と等しいか/異なるかを判定
        /// </summary>
        /// <returns></returns>
        public bool IsModified()
        {
            return m_ItemController.IsModified();
        }

        /// <summary>
        /// 指定されたパラメータの編集エディタを変更時に対象のアイテム内で全てデフォルトかの確認
        /// </summary>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            return m_ItemController.IsDefaultValue();
        }

        /// <summary>
        /// エラー行をアクティブにする
        /// </summary>
        /// <param name="args">エラー情報</param>
        public void ActiveParameter(ParamEventArgs args)
        {
            // The filter is cleared first so the target row is visible before it is selected.
            FlexGrid_BeginUpdate();

            try
            {
                DisPlayAll();

                //  configテーブルのパラメータの場合
                if (ERROR_PARAMETER_NO_CONFIG == args.iParam1)
                {
                    // Errors from the config table point at the wait-time box instead of a cell.
                    // The box gets focus, and its description is sent and recorded in
                    // m_szPreDescription.
                    CommStartWaitTimeValue.Select();
                    CommStartWaitTimeValue.Focus();

                    m_EventTransferInstance.FireEvent<string>(m_llElementID, EventType.UpdateGuidance, m_ItemController.CommStartWaitTimeDescription);
                    m_szPreDescription = m_ItemController.CommStartWaitTimeDescription;

                    if (ParamEventArgs.JumpTypes.JumpCheck == args.JumpType)
                    {
                        m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.NotifyCheckEditValueResult, EventParam.None);
                    }
                }
                else
                {
                    // dwParam2 and dwParam3 carry the row and column. For WYE_OBJECT_ID they are
                    // used directly as the item index and the grid column.
                    int row = (int)args.dwParam2;
                    int col = (int)args.dwParam3;

                    if (WYE_OBJECT_ID != args.iParam1)
                    {
                        // For other errors the column is mapped from the error parameter and its
                        // column, and GetDispItemIndex turns the row into a display index. Before
                        // that, every item runs CreateEntityData into a new struct that is then
                        // discarded, with the byte position starting at -1.
                        col = SimCPUCommDataErrorConvert.GetErrorCol(args.iParam1, args.dwParam3);

                        foreach (SimpleCPUCommunicationItemInfo Item in m_ItemController)
                        {
                            ST_PARAM_SIM_CPU_COMM_SETTING stNullSetting = new ST_PARAM_SIM_CPU_COMM_SETTING();
                            int iSC_DataBytePos = -1;
                            Item.CreateEntityData(ref stNullSetting, ref iSC_DataBytePos, m_ItemController.IONo);
                        }

                        row = (int)m_ItemController.GetDispItemIndex(args.dwParam2); //表示順に変換
                    }

                    // The row value indexes the item controller, and that item's DispRow is the
                    // grid row selected.
                    SimpleCPUCommunicationItemInfo info = m_ItemController[row];

                    FlexGrid.Select(info.DispRow, col, true);

                    FlexGrid.Focus();
                    // bParam1 requests a repaint of all rows after the jump.
                    if (args.bParam1)
                    {
                        UpdateForm();
                    }

                    //  jump。パラメータチェーック実行、修正リスト更新
                    if (ParamEventArgs.JumpTypes.JumpCheck == args.JumpType)
                    {
                        // For a check jump, the values are checked again, the grid is repainted
                        // and the check result event is fired, as in CheckEditValue's
                        // non-check-only path.
                        m_ItemController.CheckEditValue();
                        UpdateForm();

                        m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.NotifyCheckEditValueResult, EventParam.None);
                    }
                }

                // In both branches the category is reported last, while grid updates are still
                // suspended.
                m_EventTransferInstance.FireEvent<ushort>(m_llElementID, EventType.SetCategory, m_wCategoryID);
            }
            finally
            {
                FlexGrid_EndUpdate();
            }

        }

        /// <summary>
        /// 設定値の妥当性を調査してステータスを返す
        /// </summary>
        /// <returns>ステータス</returns>
        public ushort CheckDataStatus(bool bSubWnd = false)
        {
            return m_ItemController.CheckDataStatus();
        }

        /// <summary>
        /// 指定されたノードIDを含むか
        /// </summary>
        /// <param name="dwNodeID"></param>
        /// <returns></returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            return m_ItemController.IsIncludeNodeID(dwNodeID);
        }

        #region 編集操作

        /// <summary>
        /// 編集操作を元に戻す/やり直す.
        /// </summary>
        /// <param name="operation">編集操作用データリスト</param>
        public void RestoreEditOperation(OperationData operation)
        {
            // Any open cell editor is closed first, keeping its value, so the replay works on
            // committed values.
            if (null != FlexGrid.Editor)
            {
                FlexGrid.FinishEditing(true);  //!< 値を保持したまま、編集を終了
            }

            List<int> RowList = new List<int>();

            // Undo処理
            if (operation.IsUndo)
            {
                // Undo replays entries from last to first, so a cell changed twice ends at its
                // earliest value; redo replays from first to last. For example, edits A then B on
                // one cell are undone as B then A.
                for (var i = operation.Count - 1; i >= 0; i--)
                {
                    EdittingData EditInfo = operation[i];

                    DoRestoreEditOperation(operation, EditInfo);

                    RowList.Add(operation[i].Row);
                }
            }
            else
            {
                foreach (EdittingData EditInfo in operation)
                {
                    DoRestoreEditOperation(operation, EditInfo);

                    RowList.Add(EditInfo.Row);
                }
            }
            // RowList holds the grid rows recorded in the operation, which UpdateForm matches
            // against row indices.
            UpdateForm(RowList);

            if (0 < operation.Count)
            {
                // The selection spans from the first entry's cell to the last entry's cell,
                // whichever way the replay ran.
                FlexGrid.Select(operation[0].Row, operation[0].Col, operation[operation.Count - 1].Row, operation[operation.Count - 1].Col);
                FlexGrid.Focus();
                UpdataDescription((int)(FlexGrid.Rows[FlexGrid.CursorCell.TopRow].UserData), FlexGrid.Col);
            }

            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
        }

        public void DoRestoreEditOperation(OperationData operation, EdittingData EditInfo)
        {
            // EditInfo.Row is a grid row, and its UserData gives the item. Entries without list
            // data are plain cell values and are restored by column from the undo or redo string.
            SimpleCPUCommunicationItemInfo ItemInfo = m_ItemController[(int)FlexGrid.Rows[EditInfo.Row].UserData];

            // IPアドレスの列でなければデータをセットして次のイテレータへ
            if (null == EditInfo.BeforeListData)
            {
                ItemInfo.RestoreEditValue(EditInfo.GetPasteString(operation.IsUndo), EditInfo.Col);

                return;
            }

            // List data carries a communication target. Only a list holding exactly one
            // SimpleCPUCommunicateTarget is restored; any other content is skipped without a
            // message.
            List<object> ListData = EditInfo.GetPasteList(operation.IsUndo);
            SimpleCPUCommunicateTarget ResoreData = null;

            if (1 == ListData.Count)
            {
                ResoreData = ListData[0] as SimpleCPUCommunicateTarget;
            }
            else
            {
                return;
            }

            if (null == ResoreData)
            {
                return;
            }

            // The whole target is restored in one call, so the unit kind, IP address, protocol,
            // both ports and the option change together.
            ItemInfo.RestoreEditCommTarget(ResoreData.UnitKind,
                                           ResoreData.IPAddressValue,
                                           ResoreData.ProtocolType,
                                           ResoreData.PortNo,
                                           ResoreData.HostPortNo,
                                           ResoreData.Option);
        }

        #endregion

        #region Window操作

        /// <summary>
        /// サブウィンドウ表示
        /// </summary>
        /// <param name="ParentControl">親画面のコントロール</param>
        public void ShowSubWindow(Control ParentControl) { }
        /// <summary>
        /// コピー
        /// </summary>
        public void Copy()
        {
            // Text is built row by row over the visible rows of the selection: cells are joined by
            // tabs and each row ends with a carriage return. For two rows over columns 6 to 7 the
            // result is a, tab, b, CR, c, tab, d, CR.
            if (!CanCopy())
            {
                return;
            }
            string szValue = string.Empty;

            CellRange SelectedRange = FlexGrid.Selection;

            for (int row = SelectedRange.r1; row <= SelectedRange.r2; row++)
            {
                if (FlexGrid.Rows[row].Visible)
                {
                    for (int iCol = SelectedRange.c1; iCol <= SelectedRange.c2; iCol++)
                    {
                        SimpleCPUCommunicationItemInfo info = m_ItemController[(int)FlexGrid.Rows[row].UserData];
                        // The host name and IP columns both copy the full target string, so both
                        // give the same text for one row. Pasting that text back goes through
                        // ConvertCommTargetPasteString.
                        if (IO_SELDST_IPADDR == iCol ||
                            IO_DST_HOSTNAME == iCol)
                        {
                            // IPADDRESSの場合はCommunicateTargetクラスの文字列を用いて取得
                            szValue += info.GetCommTargetString();
                        }
                        else
                        {
                            // 異なる場合はそのまま
                            szValue += info.GetClipString(iCol);
                        }
                        if (SelectedRange.c2 != iCol)
                        {
                            szValue += "\t";
                        }
                    }
                    szValue += "\r";
                }
            }

            try
            {
                // Clipboard exceptions are caught and ignored, so a failed copy simply has no
                // effect.
                Clipboard.SetDataObject(szValue);    //クリップボードにセット
            }
            catch
            {
                // クリップボードの操作ミスとサードパーティの不具合によるCriticalError以外の例外をキャッチするため何もしない
            }
            return;
        }
        /// <summary>
        /// コピーできるか判定
        /// </summary>
        /// <returns>true:可能/false:不可</returns>
        public bool CanCopy()
        {
            // Copy, cut and paste are all enabled by grid focus alone.
            return FlexGrid.Focused;
        }
        /// <summary>
        /// 切り取り
        /// </summary>
        public void Cut()
        {
            // Cut is Copy followed by ClearCellRange on the same selection. The cut cells return
            // to their default values, recorded as one undo step.
            if (!CanCut())
            {
                return;
            }

            //コピー
            Copy();

            //削除
            ClearCellRange();
        }
        /// <summary>
        /// 切り取り出来るか判定
        /// </summary>
        /// <returns>true:可能/false:不可</returns>
        public bool CanCut()
        {
            return FlexGrid.Focused;
        }

        // クリップボードのデータ => セル のペースト処理
        /// <summary>
        /// ペースト
        /// </summary>
        public void Paste()
        {
            if (!CanPaste())
            {
                return;
            }

            string szClipText = string.Empty;

            //クリップボードのデータ取得
            try
            {
                // The text is read through ClipBoard, a different type from the Clipboard that
                // Copy writes to. Any exception while reading ends the paste with no change.
                if (!ClipBoard.ContainsText())
                {
                    return;
                }
                szClipText = ClipBoard.GetText();
            }
            catch
            {
                return;
            }

            OperationData ChangeDataList = new OperationData();
            ChangeDataList.EditorControl = this;

            Dictionary<int, int> RowDic = new Dictionary<int, int>();
            Dictionary<int, int> ReverseRowDic = new Dictionary<int, int>();

            // RowDic maps a visible-row ordinal to its grid row, and ReverseRowDic maps the other
            // way. Every visible row counts, header rows included. With rows 0 to 2 fixed, row 4
            // hidden and rows 3 and 5 visible, RowDic is {0:0, 1:1, 2:2, 3:3, 4:5}. Pasting from
            // row 5 then starts at ordinal 4, and the hidden row is skipped.
            int Count = 0;
            foreach (Row NewRow in FlexGrid.Rows)
            {
                if (NewRow.Visible)
                {
                    RowDic.Add(Count, NewRow.Index);
                    ReverseRowDic.Add(NewRow.Index, Count);
                    Count++;
                }
            }

            // The selection's rows are turned into ordinals so the paste range is laid out over
            // visible rows. A selected row that is not in the map keeps its grid index.
            int iRrow1 = FlexGrid.Selection.r1;
            if (ReverseRowDic.ContainsKey(iRrow1))
            {
                iRrow1 = ReverseRowDic[iRrow1];
            }
            int iRrow2 = FlexGrid.Selection.r2;
            if (ReverseRowDic.ContainsKey(iRrow2))
            {
                iRrow2 = ReverseRowDic[iRrow2];
            }

            List<PasteData> PasteList = new List<PasteData>();
            Point StartPosition = new Point(FlexGrid.Selection.c1, iRrow1);
            Point EndPosition = new Point(FlexGrid.Selection.c2, iRrow2);

            // Each PasteData gives a row ordinal, looked up through RowDic, and a grid column.
            CommonFunction.CalcPasteRange(szClipText, StartPosition, EndPosition, ref PasteList);

            bool bMsgDisplay = false;
            List<int> RowList = new List<int>();

            foreach (PasteData data in PasteList)
            {
                if (data.Row >= RowDic.Count) //!< 貼る行数が超えた場合は、ペーストを終了する。
                {
                    break;
                }

                // 編集不可なら次の行へ
                SimpleCPUCommunicationItemInfo ItemInfo = m_ItemController[(int)FlexGrid.Rows[RowDic[data.Row]].UserData];
                // Read-only cells are skipped one entry at a time, so other cells of the same row
                // can still be pasted.
                if (ItemInfo.IsReadOnlyCol(data.Col))
                {
                    continue;
                }

                // 候補には存在しないが有効なIPアドレスを指す文字列だったら転送先を設定する
                string szPaste = data.PasteString;
                List<EdittingData> ChangeList = new List<EdittingData>();
                // IPADDRESS/ HOSTNAMEの場合は特別に扱う
                if (IO_SELDST_IPADDR == data.Col ||
                    IO_DST_HOSTNAME == data.Col)
                {
                    // For the IP and host name columns the text is parsed into a whole target. If
                    // it cannot be parsed, the cell is skipped and the IP address error message is
                    // shown once after the loop.
                    uint UnitKind = 0;
                    uint dwIPAddrValue = 0;
                    uint ProtocolType = 0;
                    uint PortNo = 0;
                    uint HostPortNo = 0;
                    uint option = 0;
                    if (!m_ItemController.ConvertCommTargetPasteString(szPaste,
                                                                       (int)FlexGrid.Rows[RowDic[data.Row]].UserData,
                                                                       ref UnitKind,
                                                                       ref dwIPAddrValue,
                                                                       ref ProtocolType,
                                                                       ref PortNo,
                                                                       ref HostPortNo,
                                                                       ref option))
                    {
                        bMsgDisplay = true;
                        continue;
                    }

                    ChangeList = ItemInfo.SetCommTarget(UnitKind, dwIPAddrValue, ProtocolType, PortNo, HostPortNo, option);

                    RowList.Add(RowDic[data.Row]);
                }
                else
                {
                    //Pasteに不正な文字がないかの検証
                    if (!m_ItemController.CheckAndChangeInputString((int)FlexGrid.Rows[RowDic[data.Row]].UserData, data.Col, false, ref szPaste))
                    {
                        bMsgDisplay = true;
                        continue;
                    }

                    ChangeList = ItemInfo.SetValueString(szPaste, data.Col, m_ItemController.SimCPUType);

                    RowList.Add(RowDic[data.Row]);
                }
                // 編集があったデータをユーザーイベント変数に追加する
                foreach (EdittingData Change in ChangeList)
                {
                    if (Change.IsEditting())
                    {
                        ChangeDataList.AddData(Change);
                    }
                }
            }

            // One message covers every rejected cell and is shown after all accepted cells have
            // been stored.
            if (bMsgDisplay)
            {
                string szMsgTitle = StringResource.Instance.GetString(GXW3StringID.SID_GXW3_CommonString_ApplicationName);
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.SID_GXW3_CommonString_IPADDRERROR),
                                szMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // When anything changed, the rows are repainted and one OperationData is registered,
            // so the whole paste undoes as a single step.
            if (0 < ChangeDataList.Count)
            {
                // FlexGridの更新
                UpdateForm(RowList);

                UpdataDescription((int)(FlexGrid.Rows[FlexGrid.CursorCell.TopRow].UserData), FlexGrid.Col);

                //  GXW更新通知
                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, ChangeDataList);
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
            }

            return;
        }
        /// <summary>
        /// ペーストできるか判定
        /// </summary>
        /// <returns>true:可能/false:不可</returns>
        public bool CanPaste()
        {
            return FlexGrid.Focused;
        }

        /// <summary>
        /// IP Filterのフィルタリング操作を行う
        /// </summary>
        private void DoFilter()
        {
            // Rows whose target UnitKind is 0 have no target; they are hidden when the filter-type
            // box is checked and shown otherwise. With the all-entries item selected, every other
            // row is shown. With a target selected, a row is shown only when its target text in
            // item 0's radix equals the entry.
            bool bFilterType = FilterType_CheckBox.Checked;

            FlexGrid_BeginUpdate();

            try
            {
                string szDispAllString = StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SDCLParameterEditor_Filter_All);

                // With no selection but a non-empty list, the all-entries item is selected and
                // only rows without a target are updated before returning, so other rows keep
                // their visibility. With an empty list nothing is done.
                if (Filter_ComboBox.SelectedItem == null &&
                    0 < Filter_ComboBox.Items.Count)
                {
                    Filter_ComboBox.SelectedItem = szDispAllString;

                    // No.1は0 + 3 (デフォルトの表示行数)
                    for (int i = 0; i < m_ItemController.Count; i++)
                    {
                        if (0 == m_ItemController[i].GetCommTarget.UnitKind)
                        {
                            if (bFilterType)
                            {
                                FlexGrid.Rows[i + FlexGrid.Rows.Fixed].Visible = false;
                            }
                            else
                            {
                                FlexGrid.Rows[i + FlexGrid.Rows.Fixed].Visible = true;
                            }
                        }
                    }

                    return;
                }
                else if (Filter_ComboBox.SelectedItem == null)
                {
                    return;
                }

                string szFilter = Filter_ComboBox.SelectedItem.ToString();
                // For example, with target entry X selected and the box checked, a row whose
                // target is X is shown, a row with another target is hidden, and a row with
                // UnitKind 0 is hidden too.
                for (int i = 0; i < m_ItemController.Count; i++)
                {
                    if (szDispAllString == szFilter)
                    {
                        if (0 == m_ItemController[i].GetCommTarget.UnitKind)
                        {
                            if (bFilterType)
                            {
                                FlexGrid.Rows[i + FlexGrid.Rows.Fixed].Visible = false;
                            }
                            else
                            {
                                FlexGrid.Rows[i + FlexGrid.Rows.Fixed].Visible = true;
                            }
                        }
                        else
                        {
                            FlexGrid.Rows[i + FlexGrid.Rows.Fixed].Visible = true;
                        }
                    }
                    else if (0 == m_ItemController[i].GetCommTarget.UnitKind)
                    {
                        if (bFilterType)
                        {
                            FlexGrid.Rows[i + FlexGrid.Rows.Fixed].Visible = false;
                        }
                        else
                        {
                            FlexGrid.Rows[i + FlexGrid.Rows.Fixed].Visible = true;
                        }
                    }
                    else
                    {
                        // The text is built with item 0's radix and window info, as in
                        // InitializeFilterList, so it matches the combo entries exactly.
                        string szTest = m_ItemController[i].GetCommTarget.ToString(m_ItemController[0].IPAddressRadix,
                                                                                   m_ItemController[0].WndInfo);

                        if (szFilter == szTest)
                        {
                            FlexGrid.Rows[i + FlexGrid.Rows.Fixed].Visible = true;
                        }
                        else
                        {
                            FlexGrid.Rows[i + FlexGrid.Rows.Fixed].Visible = false;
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
        /// 全表示にする
        /// </summary>
        public void DisPlayAll()
        {
            // Nothing changes when filtering is off.
            if (!m_bSupportFilter)
            {
                return;
            }
            string szFilter = StringResource.Instance.GetString(GXW3StringID.SID_GXW3_SDCLParameterEditor_Filter_All);

            // Unchecking the filter-type box raises CheckedChanged, which runs DoFilter if the box
            // was checked. The combo is reset and the filter run again only when a target entry
            // was selected.
            FilterType_CheckBox.Checked = false;
            if (null != Filter_ComboBox.SelectedItem && szFilter != Filter_ComboBox.SelectedItem.ToString())
            {
                Filter_ComboBox.SelectedItem = szFilter;

                DoFilter();
            }
        }

        #endregion

        #endregion

        #region IContainer メンバ
        /// <summary>
        /// バイナリデータを文字データに変換する
        /// </summary>
        /// <param name="binary">バイナリデータの配列</param>
        /// <param name="dwBinarySize">バイナリデータのサイズ</param>
        public void SetBinaryData(ref byte[] binary, uint dwBinarySize) { }
        #endregion

        #region ElementInstance
        /// <summary>
        /// アイテムの増減
        /// </summary>
        /// <param name="args">アイテムの個数</param>
        public void UpdateWindow(ParamEventArgs args) { }
        /// <summary>
        /// 自IPアドレスのUpdateNotify
        /// </summary>
        /// <param name="args">通知情報</param>
        public void UpdateOwnNodeIpAddress(ParamEventArgs args)
        {
            // After the controller takes the new own-node address, rows that are not at their
            // defaults are repainted. The system B and control-unit handlers below pass their data
            // on without repainting.
            m_ItemController.UpdateOwnNodeIpAddress(args);

            // 全行リフレッシュ
            List<int> RowList = new List<int>();
            for (int i = 0; i < m_ItemController.Count; i++)
            {
                if (!m_ItemController[i].IsDefaultValue())
                {
                    RowList.Add(m_ItemController[i].DispRow);
                }
            }
            UpdateForm(RowList);
        }

        /// <summary>
        /// 自IPアドレス(系B)のUpdateNotify
        /// </summary>
        /// <param name="args">通知情報</param>
        public void UpdateOwnNodeIpAddressSystemB(ParamEventArgs args)
        {
            m_ItemController.UpdateOwnNodeIpAddressSystemB(args);
        }

        /// <summary>
        /// コントロールユニットIPアドレス設定のUpdateNotify
        /// </summary>
        /// <param name="args">通知情報</param>
        public void UpdateControlUnitIpAddressSetting(ParamEventArgs args)
        {
            m_ItemController.UpdateControlUnitIpAddressSetting(args);
        }

        /// <summary>
        ///ControlUnitIpAddressのUpdateNotify
        /// </summary>
        /// <param name="args">通知情報</param>
        public void UpdateControlUnitIpAddress(ParamEventArgs args)
        {
            m_ItemController.UpdateControlUnitIpAddress(args);
        }

        /// <summary>
        /// 接続機器設定のUpdateNotify
        /// </summary>
        /// <param name="args">通知情報</param>
        public void UpdateConnectionSetting(ParamEventArgs args)
        {
            // The type is checked again here, although the notification is registered only for
            // type 1.
            if (1 == m_ItemController.SimCPUType)
            {
                m_ItemController.UpdateConnectionSetting(args);
            }
        }

        /// <summary>
        /// 更新制御開始
        /// </summary>
        protected void FlexGrid_BeginUpdate()
        {
            // For example, Begin, Begin, End, End moves the count 0, 1, 2, 1, 0, calling
            // FlexGrid.BeginUpdate only on the first step and FlexGrid.EndUpdate only on the last.
            // A count at or below 0 is treated as not suspended.
            if (0 >= m_iSuspendCount)
            {
                // 更新停止
                FlexGrid.BeginUpdate();
                m_iSuspendCount = 1;
            }
            else
            {
                m_iSuspendCount++;
            }
        }
        /// <summary>
        /// 更新制御終了
        /// </summary>
        protected void FlexGrid_EndUpdate()
        {
            // Decrements while nested. At 1 or below it resets to 0 and lets the grid draw again.
            if (1 < m_iSuspendCount)
            {
                m_iSuspendCount--;
            }
            else
            {
                m_iSuspendCount = 0;
                // 更新再開
                FlexGrid.EndUpdate();
            }
        }

        #endregion

        #region FlexGridイベント
        /// <summary>
        /// CellButtonクリック時の処理
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">RowColEventArgs</param>
        private void FlexGrid_CellButtonClick(object sender, RowColEventArgs e)
        {
            // The ellipsis button of InputType_ButtonCell styles opens the same dialog as a double
            // click.
            ShowCommDestSettingDialog(e.Row, e.Col);
        }
        /// <summary>
        /// ダブルクリック時の処理
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">MouseEventArgs</param>
        private void FlexGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
            {
                // The clicked cell is found by hit test, and ShowCommDestSettingDialog decides
                // whether it qualifies.
                HitTestInfo hit = FlexGrid.HitTest(e.X, e.Y);

                ShowCommDestSettingDialog(hit.Row, hit.Column);
            }
        }

        /// <summary>
        /// 通信先設定ダイアログを開く
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="iCol"></param>
        private void ShowCommDestSettingDialog(int iRow, int iCol)
        {
            // The checks run in order: a header or non-item cell, then a read-only cell, then the
            // column. Only the host name and IP address columns open the dialog.
            if (!IsValidityCell(iRow, iCol))
            {
                return;
            }

            SimpleCPUCommunicationItemInfo ItemInfo = m_ItemController[(int)FlexGrid.Rows[iRow].UserData];
            if (ItemInfo.IsReadOnlyCol(iCol))
            {
                return;
            }

            // 対象列でなかったらreturn
            if ((IO_SELDST_IPADDR != iCol) && (IO_DST_HOSTNAME != iCol))
            {
                return;
            }

            // 設定確定
            using (ComDstSettingDialog newDialog = new ComDstSettingDialog(ItemInfo.GetCommTarget,
                                                                           ItemInfo.IPAddressRadix,
                                                                           ItemInfo.WndInfo,
                                                                           m_ItemController.SimCPUType))
            {
                //! ポート番号の有効範囲
                newDialog.CommTargetPortRange = ItemInfo.CommTargetPortRange;

                // The dialog starts from the item's current target, radix and window info, with
                // the port range taken from the item. OK stores the returned target on the item
                // and registers the changes; any other result leaves the item as it was.
                if (DialogResult.OK == newDialog.ShowDialog(this))
                {
                    SimpleCPUCommunicateTarget OutTarget = newDialog.GetCommTargetSetting;

                    List<EdittingData> ChangeList = ItemInfo.SetCommTarget(OutTarget.UnitKind,
                                                                           OutTarget.IPAddressValue,
                                                                           OutTarget.ProtocolType,
                                                                           OutTarget.PortNo,
                                                                           OutTarget.HostPortNo,
                                                                           OutTarget.Option);
                    OperationData ChangeData = new OperationData();
                    ChangeData.EditorControl = this;
                    foreach (EdittingData Change in ChangeList)
                    {
                        if (Change.IsEditting())
                        {
                            ChangeData.AddData(Change);
                        }
                    }

                    if (0 < ChangeData.Count)
                    {
                        // GXWに通知
                        m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, ChangeData);
                    }
                }
            }
            // The row is repainted and the tree status and guidance are refreshed whether or not
            // OK was pressed.
            List<int> RowList = new List<int>();
            RowList.Add(iRow);
            // セル内容更新
            UpdateForm(RowList);

            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);

            UpdataDescription((int)(FlexGrid.Rows[iRow].UserData), FlexGrid.Col);
        }

        /// <summary>
        /// FlexGridのコンテキストメニュー表示用のマウスクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the right button fires ShowContextMenu at the screen point of the click.
            if (MouseButtons.Right == e.Button)
            {
                Point BasePoint = FlexGrid.PointToScreen(new Point(e.X, e.Y));
                m_EventTransferInstance.FireEvent<Point>(m_llElementID, EventType.ShowContextMenu, BasePoint);
            }
        }
        /// <summary>
        /// セルの編集を開始した後
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">RowColEventArgs</param>
        private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // Header and non-item cells are left to the grid's default handling. Read-only item
            // cells have their edit cancelled.
            if (!IsValidityCell(e.Row, e.Col))
            {
                return;
            }

            SimpleCPUCommunicationItemInfo ItemInfo = m_ItemController[(int)(FlexGrid.Rows[e.Row].UserData)];
            if (ItemInfo.IsReadOnlyCol(e.Col))
            {
                e.Cancel = true;
                return;
            }
            {
                if (null != FlexGrid.Editor)
                {
                    // 編集コントロール時にコンテキストメニューを有効にしない
                    FlexGrid.Editor.ContextMenu = new ContextMenu();
                }
            }

            {
                // Enter is set back to move across at the start of each edit, undoing the None
                // that FlexGrid_ValidateEdit sets after a rejected value.
                FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;
            }
        }
        /// <summary>
        /// データの編集完了後の処理
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">RowColEventArgs</param>
        private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            // Repaints only the edited row. The value was already stored by FlexGrid_ValidateEdit.
            if (!IsValidityCell(e.Row, e.Col))
            {
                return;
            }

            // セル内容更新
            List<int> RowList = new List<int>();
            RowList.Add(e.Row);
            UpdateForm(RowList);

            // GXWに変更を通知
            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);

            // Guidance is sent again only for the destination type, IP and host name columns,
            // because GetDescription depends on the target's UnitKind.
            if ((EditCol_DestinationType == e.Col) ||
                (IO_SELDST_IPADDR == e.Col) ||
                (IO_DST_HOSTNAME == e.Col))
            {
                UpdataDescription((int)FlexGrid.Rows[e.Row].UserData, FlexGrid.Col);
            }
        }
        /// <summary>
        /// 編集モードを終了した後
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">RowColEventArgs</param>
        private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
            // LeaveEdit runs the same refresh as AfterEdit, so the row is repainted however
            // editing ends.
            FlexGrid_AfterEdit(sender, e);
        }

        /// <summary>
        /// 移動範囲変更前
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">RowColEventArgs</param>
        private void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            //テキストの表示があれば非表示にする
            if (0 <= e.OldRange.TopRow &&
                0 <= e.OldRange.LeftCol &&
                FlexGrid.Rows.Count >= e.OldRange.TopRow + 1 &&
                FlexGrid.Cols.Count >= e.OldRange.LeftCol + 1)
            {
                // The bounds test keeps OldRange inside the grid. Row 0 is excluded, and the
                // previous row's header font goes back to regular.
                if (0 < e.OldRange.TopRow)
                {
                    FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Regular);
                }
            }
        }
        /// <summary>
        /// 移動範囲変更後
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">RowColEventArgs</param>
        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            //テキストの表示
            if (0 <= e.NewRange.TopRow &&
                0 <= e.NewRange.LeftCol &&
                FlexGrid.Rows.Count >= e.NewRange.TopRow + 1 &&
                FlexGrid.Cols.Count >= e.NewRange.LeftCol + 1 &&
                !m_bInitialUpdate)
            {
                // The new top row's header turns bold italic to mark the current row, and
                // BeforeSelChange undoes it. Guidance is sent only when the selection stays within
                // one row that carries an item.
                if (0 < e.NewRange.TopRow)
                {
                    FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Italic | FontStyle.Bold);
                }

                // 選択が単一セルの場合
                if (e.NewRange.TopRow == e.NewRange.BottomRow)
                {
                    // ユーザーデータが無い場合は処理しない
                    if (null == FlexGrid.Rows[e.NewRange.TopRow].UserData)
                    {
                        return;
                    }

                    UpdataDescription((int)(FlexGrid.Rows[e.NewRange.TopRow].UserData), FlexGrid.Col);
                }
            }
        }

        /// <summary>
        /// コントロール説明文を更新する
        /// </summary>
        private void UpdataDescription(int iRow, int iCol)
        {
            // iRow is an item index, not a grid row. Indexes outside the item list are ignored.
            if (m_ItemController.Count <= iRow || 0 > iRow)
            {
                return;
            }

            SimpleCPUCommunicationItemInfo ItemInfo = m_ItemController[iRow];

            uint dwUnitKind = ItemInfo.GetCommTarget.UnitKind;
            // The description depends on the target kind as well as the column, and it is sent
            // only when it differs from the last one sent.
            string szDescription = ItemInfo.GetDescription(dwUnitKind, iCol);
            if (m_szPreDescription != szDescription)
            {
                m_EventTransferInstance.FireEvent<string>(m_llElementID, EventType.UpdateGuidance, szDescription);
                m_szPreDescription = szDescription;
            }
        }

        /// <summary>
        /// セル編集完了後のイベント処理
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">ValidateEditEventArgs</param>
        private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // Nothing is validated while the control is hidden.
            if (this.Visible == false)
            {
                return;
            }
            if (!IsValidityCell(e.Row, e.Col))
            {
                return;
            }

            SimpleCPUCommunicationItemInfo ItemInfo = m_ItemController[(int)(FlexGrid.Rows[e.Row].UserData)];
            // CheckAndChangeInputString checks the editor's text and may rewrite it. On rejection,
            // Enter is set to do nothing, so it does not move the cursor, and the value is not
            // stored.
            string szEditString = FlexGrid.Editor.Text;
            if (!m_ItemController.CheckAndChangeInputString((int)FlexGrid.Rows[e.Row].UserData, e.Col, true, ref szEditString))
            {
                FlexGrid.KeyActionEnterEx = KeyActionEnum.None;
                return;
            }

            //  INDEX:3037
            List<EdittingData> ChangeList = ItemInfo.SetValueString(szEditString, e.Col, m_ItemController.SimCPUType);

            // The changes from SetValueString are registered as one undo record, and AfterEdit
            // then repaints the row.
            OperationData ChangeData = new OperationData();
            ChangeData.EditorControl = this;
            foreach (EdittingData Change in ChangeList)
            {
                if (Change.IsEditting())
                {
                    ChangeData.AddData(Change);
                }
            }

            if (0 < ChangeData.Count)
            {
                // GXWに通知
                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, ChangeData);
            }
        }
        /// <summary>
        /// テキストボックスへのキー入力のイベント処理
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">KeyPressEditEventArgs</param>
        private void FlexGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // Only IP address and host name cells are filtered. BEL, backspace and Enter always
            // pass.
            if (!IsValidityCell(e.Row, e.Col))
            {
                return;
            }

            //BEL、BACKSPACE及びEnter
            if (7 == e.KeyChar || 8 == e.KeyChar || (Keys)e.KeyChar == Keys.Enter)
            {
                return;
            }

            SimpleCPUCommunicationItemInfo ItemInfo = m_ItemController[(int)(FlexGrid.Rows[e.Row].UserData)];
            if (InputType_IPAddress == ItemInfo.GetInputType(e.Col) ||
                InputType_HostName == ItemInfo.GetInputType(e.Col))
            {
                // The allowed keys depend on the radix: 10 allows 0 to 9, 8 allows 0 to 7, and any
                // other radix allows 0 to 9 plus a to f in either case. For example, with radix 8
                // the key 8 is rejected by setting Handled, and with radix 16 the key G is
                // rejected.
                if (10 == ItemInfo.GetRadix(e.Col))
                {
                    if ('0' > e.KeyChar || '9' < e.KeyChar)
                        e.Handled = true;
                }
                else if (8 == ItemInfo.GetRadix(e.Col))
                {
                    if ('0' > e.KeyChar || '7' < e.KeyChar)
                        e.Handled = true;
                }
                else if ('0' > e.KeyChar || '9' < e.KeyChar)
                {
                    if ('a' > e.KeyChar || 'f' < e.KeyChar)
                    {
                        if ('A' > e.KeyChar || 'F' < e.KeyChar)
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// キーアップイベント
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">KeyEventArgs</param>
        private void FlexGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //  Deleteキー処理
            if (Keys.Delete == e.KeyCode)
            {
                // Delete resets the selected cells to their defaults, as Cut does after copying.
                ClearCellRange();
            }
            else if (Keys.Apps == e.KeyCode)
            {
                // MenuKeyの場合は、Metricsを参考に表示
                Rectangle RectangeTemp = FlexGrid.GetCellRect(FlexGrid.Selection.r1,
                                                              FlexGrid.Selection.c1);
                // The Apps key opens the menu below the top-left selected cell, converted to
                // screen coordinates, since there is no mouse position.
                Rectangle ScreenRect = FlexGrid.RectangleToScreen(RectangeTemp);
                m_EventTransferInstance.FireEvent<Point>(m_llElementID, EventType.ShowContextMenu,
                                                          new Point(ScreenRect.Left, ScreenRect.Bottom));
            }
        }

        /// <summary>
        /// タイマーテキストにフォーカスが当たったときのイベント処理
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="args">EventArgs</param>
        private void CommStartWaitTimeTextBox_GotFocus(object sender, EventArgs args)
        {
            // Focusing the box sends its description and records it, so moving back to the grid
            // sends the grid's description again.
            m_EventTransferInstance.FireEvent<string>(m_llElementID, EventType.UpdateGuidance, m_ItemController.CommStartWaitTimeDescription);
            m_szPreDescription = m_ItemController.CommStartWaitTimeDescription;
        }
        /// <summary>
        /// タイマーテキストのキーアップ時のイベント処理
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">KeyEventArgs</param>
        private void CommStartWaitTimeTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {
                // Enter checks the text through CheckAndSetCommStartWaitTime, which may rewrite
                // it, and the box shows the result. The tree status is refreshed only when the
                // stored value changed.
                string szCommTimeValue = CommStartWaitTimeValue.Text;
                bool bChanged = m_ItemController.CheckAndSetCommStartWaitTime(ref szCommTimeValue);
                // The Validated handler is removed while the text is written back and reattached
                // afterwards, so it does not run for this write.
                CommStartWaitTimeValue.Validated -= CommStartWaitTimeTextBox_Validated;
                CommStartWaitTimeValue.Text = szCommTimeValue;
                CommStartWaitTimeValue.Validated += CommStartWaitTimeTextBox_Validated;

                if (bChanged)
                {
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
                }
            }
        }
        /// <summary>
        /// タイマーテキストの検証後のイベント処理
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">EventArgs</param>
        private void CommStartWaitTimeTextBox_Validated(object sender, EventArgs e)
        {
            // Runs the same check when focus leaves the box, so the value is stored whether the
            // user presses Enter or moves away.
            string szCommTimeValue = CommStartWaitTimeValue.Text;
            bool bChanged = m_ItemController.CheckAndSetCommStartWaitTime(ref szCommTimeValue);
            CommStartWaitTimeValue.Text = szCommTimeValue;

            if (bChanged)
            {
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
            }
        }

        /// <summary>
        /// コンボボックスがドロップダウンしたときのイベント処理
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">EventArgs</param>
        private void OnDropDown(object sender, System.EventArgs e)
        {
            // Marks the drop-down as open so that OnSelectionChangeCommitted leaves filtering to
            // OnDropDownClosed. The list is rebuilt from the current targets, and the previous
            // entry is selected again by its text.
            m_bFilterComboDropDown = true;

            // ドロップダウン終了する前にUpdateされたときかっこを避けるために現在のコンボの選択アイテムを保持する
            string szCurrentItem = string.Empty;
            if (null != Filter_ComboBox.SelectedItem)
            {
                szCurrentItem = Filter_ComboBox.SelectedItem.ToString();
            }

            InitializeFilterList();

            Filter_ComboBox.SelectedItem = szCurrentItem;
        }
        /// <summary>
        /// ドロップダウンが閉じた時のイベント処理
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">EventArgs</param>
        private void OnDropDownClosed(object sender, System.EventArgs e)
        {
            // Filtering happens here once, with the final choice.
            m_bFilterComboDropDown = false;
            DoFilter();
        }

        /// <summary>
        /// KeyDown Event
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">KeyEventArgs</param>
        private void OnComboKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // ドロップダウン終了する前にUpdateされたときかっこを避けるために現在のコンボの選択アイテムを保持する
            string szCurrentItem = string.Empty;
            // Any key rebuilds the list the same way opening the drop-down does, so keyboard
            // selection sees the current targets.
            if (null != Filter_ComboBox.SelectedItem)
            {
                szCurrentItem = Filter_ComboBox.SelectedItem.ToString();
            }
            InitializeFilterList();

            Filter_ComboBox.SelectedItem = szCurrentItem;
        }

        /// <summary>
        /// コンボボックスで値が選択された時のイベント処理
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">EventArgs</param>
        private void OnSelectionChangeCommitted(object sender, EventArgs e)
        {
            // 選択が完了するまでは絞込みを実行しない
            if (!m_bFilterComboDropDown)
            {
                // A choice made while the list is closed, such as with the keyboard, is filtered
                // at once.
                DoFilter();
            }
        }

        /// <summary>
        /// FlexGridにフォーカスが当たったとき
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">EventArgs</param>
        private void FlexGrid_GotFocus(object sender, System.EventArgs e)
        {
            // Sends guidance for the cursor's row and column. The cast requires the cursor row to
            // carry an item index.
            UpdataDescription((int)FlexGrid.Rows[FlexGrid.CursorCell.TopRow].UserData, FlexGrid.Col);
        }

        /// <summary>
        /// チェックボックスの状態が変わった時のイベント処理
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">EventArgs</param>
        private void OnButtonCheckedChanged(Object sender, EventArgs e)
        {
            // Toggling the filter-type box runs the filter again with the current combo entry.
            DoFilter();
        }

        /// <summary>
        /// Filterのコンボボックスのみ特別に自動幅計算を適用する(テキスト長が長くなるため)
        /// </summary>
        private void AutoSetFilterComboDropdownWidth()
        {
            // The drop-down width is the larger of the widest entry text and the combo width. With
            // the combo at 220 and entries measuring 150 and 300, it becomes 300.
            int dropDownWidth = Filter_ComboBox.Width;
            Font conboFont = Filter_ComboBox.Font;

            foreach (object item in Filter_ComboBox.Items)
            {
                int width = TextRenderer.MeasureText(item.ToString(), conboFont).Width;

                dropDownWidth = System.Math.Max(width, dropDownWidth);
            }
            Filter_ComboBox.DropDownWidth = dropDownWidth;
        }

        /// <summary>
        /// 先頭CPUチェックボックスの状態が変わった時のイベント処理
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">EventArgs</param>
        private void OnFirstCommSettingButtonCheckedChanged(object sender, EventArgs e)
        {
            // Wired to Click, so only user clicks reach this handler; the controller takes the
            // box's state and the tree status is refreshed. Code that sets Checked must update the
            // controller itself, as RestoreDefaultValue does.
            m_ItemController.UpdateFirstCommSetting(FirstCommSetting_CheckBox.Checked);

            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
        }
        #endregion
    }
}
