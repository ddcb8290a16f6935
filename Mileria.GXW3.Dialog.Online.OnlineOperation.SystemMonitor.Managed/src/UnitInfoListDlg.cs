/*
 * Builds a read-only grid that lists each unit the system monitor reports, one row per power
 * supply, CPU, slot unit, extension memory, inserted block or duplex cable route, and can export
 * the grid as tab-separated text. Initialize must run first: it stores the SystemMonitorControl
 * and lets InitializeGrid assign grid columns through the nested UniInfoListColInfo table. On load
 * or UpdataDisplay, GetSystemMonitorData turns the monitor data into m_list through the Create
 * methods, and DisplayData writes each entry into a grid row through per-column display functions.
 * Support values read from the controller select the default, LH or FXV path, and each path has
 * its own rows and cell formats.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    /// <summary>Class implementing the unit info list dialog class</summary>
    public class UnitInfoListDlg : Mileria.GXW3.Standard.Managed.BaseDlg
    {
        #region Define
        /// <summary>
        /// Row categories stored on each UnitInfoListData entry. DisplayDataBase picks the
        /// row-header text from them, and DisplayDataIONo and DisplayDataUnitPoint show the stored
        /// I/O number and point text as such only for mounted UnitTypeUnit rows.
        /// </summary>
        public enum UnitType
        {
            UnitTypePower = 0,
            UnitTypeCPU,
            UnitTypeUnit,
            UnitTypeExRam,
            UnitTypeIntelliUnit,
            UnitTypeBlock,
            /// <summary>
            /// The two route values mark the duplex extension cable rows made by
            /// CreateDuplexExtensionCableInfo. Only the default header format has a case for them,
            /// where each shows its route label.
            /// </summary>
            RouteNumber1,
            RouteNumber2
        };
        /// <summary>
        /// Rows for the grid in display order. GetSystemMonitorData replaces the list on each call,
        /// and DisplayData sets the grid row count to its length, so grid row n shows entry n - 1.
        /// </summary>
        private List<UnitInfoListData> m_list;
        /// <summary>
        /// Source of all monitor data, strings, support values and settings. Initialize sets it,
        /// and the load handler, the Create methods and the display functions all read it, so the
        /// dialog cannot load before Initialize has run.
        /// </summary>
        private SystemMonitorControl m_systemMonitorCtl;
        /// <summary>
        /// Profile entries, read only in FXV mode by InitializeGrid. GetDisplayDataByIOPoint_FXV
        /// looks up point counts here by unit code.
        /// </summary>
        private List<ST_PROFILE_UNIT_INFO> m_ProfileUnitInfoArray;
        /// <summary>
        /// True makes GetDisplaySetting use the default item list with its items forced visible,
        /// and false uses the local user settings. With LH support, false also limits
        /// GetSystemMonitorData to the selected base.
        /// </summary>
        private bool m_bFullColumn;

        /// <summary>
        /// Unit names written into the extra rows that GetSystemMonitorData inserts on the LH path:
        /// end cover (normal or error), extension unit and branch unit. These rows carry no slot
        /// data of their own.
        /// </summary>
        public const string Series_L_Unit_EndCover = "L6EC"; // L06用
        public const string Series_L_Unit_EndCover_Err = "L6EC-ET";
        public const string Series_L_Unit_ExtUnit = "L6EXE";
        public const string Series_L_Unit_BranchUnit = "L6EXB";
        /// <summary>
        /// Fixed grid row numbers that the support-value-4 overrides in DisplayDataIONo,
        /// DisplayDataUnitName and DisplayDataUnitPoint compare against iRowNo. iRowNo counts from
        /// 1 because row 0 is the header.
        /// </summary>
        private const int m_M2GTSN = 3;
        private const int m_M2GEnpty = 4;

        /// <summary>
        /// Maps each display item kind to its grid column and width. The constructor builds it and
        /// InitializeGrid fills in the columns.
        /// </summary>
        private UniInfoListColInfo m_colInfo;
        /// <summary>
        /// CreateItemExSram compares each extension memory name against this value to choose the
        /// kind text.
        /// </summary>
        public const string BatterylessUnitName = "NZ1BLC";

        /// <summary>
        /// Placeholder for cells that have no value. The Create methods store it in entry fields,
        /// and the display functions also write it directly.
        /// </summary>
        private const string szBlankItem = "-";

        /// <summary>
        /// Row limits used only on the FXV path when the slot-limit support value is
        /// UNITINFOLIST_MAXSLOT_9. Main-base I/O slots stop after 9 units and ADP slots after 4.
        /// </summary>
        private const int UNITINFOLIST_MAXSLOT_UNIT_5UJ = 9;  // 5UJ 9スロットまで
        private const int UNITINFOLIST_MAXSLOT_ADP_5UJ = 4;  // 5UJ 先頭4スロットまで

        /// <summary>
        /// The four I/O numbers that CPU, block and zero-point rows keep. Any other I/O number on
        /// those rows is cleared to 0, and DisplayDataIONo shows only these four values for rows
        /// that are not unit rows.
        /// </summary>
        private readonly long IONUMBER_MULTI1 = 0x3E00;
        private readonly long IONUMBER_MULTI2 = 0x3E10;
        private readonly long IONUMBER_MULTI3 = 0x3E20;
        private readonly long IONUMBER_MULTI4 = 0x3E30;

        /// <summary>
        /// Series value for which CreatePowerUnit keeps the power unit's own name. Any other series
        /// shows a fixed resource text instead.
        /// </summary>
        private readonly int Series_QnX = 3;

        /// <summary>
        /// I/O number that DisplayDataStartXY_FXV treats as unreadable and shows as the blank item.
        /// </summary>
        private readonly int START_XY_ERROR = 0xffff;

        /// <summary>We need to store the row number of the grid cell prior to navigating to a new grid cell
        /// so that we can reset the prior row's color</summary>
        private int _iAfterCurrentRow = 0;
        /// <summary>
        /// Background and text colours of the highlighted row from before it was highlighted. They
        /// are saved from its column 1 and restored to all its columns when the highlight moves on.
        /// </summary>
        private Color _iAfterCurrentRowColor;
        private Color _iAfterCurrentStringColor;
        /// <summary>
        /// Signature shared by the per-column display functions that DisplayData looks up by item
        /// kind. Each function checks the cell position and writes one field of the row entry.
        /// </summary>
        private delegate void funcDisplayData(UnitInfoListData st, DisplayItemData itemData, int iRowNo, int iColNo);
        #endregion

        #region Constructor and Destructor
        /// <summary>Method setting up data and initializing the class</summary>
        /// <remarks>Required designer variable</remarks>
        public UnitInfoListDlg()
        {
            // Creates the grid, the buttons and the event hooks, so it must run before anything
            // touches gridControl1.
            InitializeComponent();

            // Syncfusionコントロールの再描画を抑止 (DllImportを呼び出しているため、使用時はパフォーマンス面と安定性を考慮すること)
            Syncfusion.Windows.Forms.ScrollControl.DiscardPaintMessagesAfterBeginUpdate = true;

            // The default column table is built here. InitializeGrid may later replace it with the
            // FXV table, so Initialize must come before any column lookup.
            m_colInfo = new UniInfoListColInfo();
            m_colInfo.Initialize();
        }
        #endregion

        #region InitializeGrid
        /// <summary>Method setting up the grid control</summary>
        /// <param name="displayItemDataList">List with the applicable display items</param>
        private void InitializeGrid(List<DisplayItemData> displayItemDataList)
        {
            // The FXV column table must replace the default one before any SetColIndex call,
            // because Initialize_FXV discards the stored indexes.
            if ((int)TypeSupportInfo.WITH_FXV == m_systemMonitorCtl.iSupportInfo)
            {
                m_colInfo.Initialize_FXV();
                // Loads the profile entries that GetDisplayDataByIOPoint_FXV searches. Outside FXV
                // mode the field is left unset.
                m_systemMonitorCtl.GetProfileUnitInfo(out m_ProfileUnitInfoArray);
            }

            // The MPN interface support value is read once for all items. It drives both the LH
            // visibility filter and the skip for value 3 in the loop below.
            int SupportInfo = m_systemMonitorCtl.GetSupportInfo((uint)GXW3EntitySupportGrade.MPN,(uint)GXW3EntitySupportInformation.MpnInterface);
            // ・グリッドコントロールの設定
            gridControl1.ColCount = displayItemDataList.Count;

            // Column 0 holds the row header written by DisplayDataBase, so item columns start at 1
            // and advance only for items that are shown. Example: with IONo shown, UnitPoint
            // hidden and UnitName shown, IONo gets column 1, UnitPoint -1 and UnitName column 2,
            // and ColCount ends at 2.
            int iColNo = 1;
            for (int i = 0; i < displayItemDataList.Count; i++)
            {
                DisplayItemData dispData = displayItemDataList[i];

                // With LH support, an item stays hidden unless IsLHSeriesDispItem accepts its
                // kind, whatever its Visble flag says. Other support values leave this flag true.
                bool LHSeriesDispKind = true;
                if ((int)TypeSupportInfo.WITH_LH == SupportInfo)
                {
                    if (!m_systemMonitorCtl.IsLHSeriesDispItem(dispData.Kind, 2))
                    {
                        LHSeriesDispKind = false;
                    }
                }
                // When the MPN support value is 3, items that are not M2G display items are
                // skipped entirely. Their column index stays -1 as set by Initialize, so they are
                // never drawn.
                if ((3 == SupportInfo) && (!m_systemMonitorCtl.IsM2GSeriesDispItem(dispData.Kind, 2)))
                {
                     continue;
                }

                // Hidden items get index -1, so DisplayData skips them through
                // CheckValidateGridColNo.
                if (dispData.Visble && (LHSeriesDispKind != false))
                {
                    // SetColIndex must come before the GetColIndex calls on the next lines,
                    // because the header text and the width are written at the index just stored.
                    m_colInfo.SetColIndex(dispData.Kind, iColNo);

                    gridControl1[0, m_colInfo.GetColIndex(dispData.Kind)].CellValue = m_systemMonitorCtl.GetItemDataKindString(dispData.Kind);

                    // In FXV mode, the I/O-number and point columns overwrite the header just
                    // written, because those columns show start XY and X/Y counts instead.
                    if ((int)TypeSupportInfo.WITH_FXV == m_systemMonitorCtl.iSupportInfo)
                    {
                        if (DisplayItemKind.IONo == dispData.Kind)
                        {
                            gridControl1[0, m_colInfo.GetColIndex(dispData.Kind)].CellValue = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2001028); // I/O番号 / 開始XY
                        }
                        if (DisplayItemKind.UnitPoint == dispData.Kind)
                        {
                            gridControl1[0, m_colInfo.GetColIndex(dispData.Kind)].CellValue = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2001030); // IO点数[X点/Y点]
                        }
                    }

                    // The width comes from the active column table, so FXV mode gets the widths
                    // defined in Initialize_FXV.
                    gridControl1.ColWidthEntries[m_colInfo.GetColIndex(dispData.Kind)].Width = m_colInfo.GetColWidth(dispData.Kind);
                    iColNo++;
                }
                else
                {
                    m_colInfo.SetColIndex(dispData.Kind, -1);
                }
            }
            // ColCount is first set to the full item count, so header cells can be written, and is
            // then shrunk to the visible columns.
            gridControl1.ColCount = iColNo - 1;

            // GridCurrentCellStartEditing cancels every edit, which keeps the grid read-only.
            gridControl1.CurrentCellStartEditing += new System.ComponentModel.CancelEventHandler(GridCurrentCellStartEditing);
        }
        #endregion

        #region Initialize
        /// <summary>SystemMonitorControl 初期化</summary>
        /// <param name="systemMonitorCtl">SystemMonitorControlクラス</param>
        /// <param name="bFullColumn">表示項目設定ダイアログで表示可能な項目の表示を許可するかのフラグ</param>
        public void Initialize(SystemMonitorControl systemMonitorCtl, bool bFullColumn = true)
        {
            // Both fields must be set before GetDisplaySetting runs, because it reads
            // m_bFullColumn and calls the controller.
            m_systemMonitorCtl = systemMonitorCtl;
            m_bFullColumn = bFullColumn;

            // Window and button texts come from the controller's string table, so they follow its
            // language.
            this.Text = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2000003); // ユニット情報一覧
            this.btnCSVCreate.Text = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2030001); // CSVを作成
            this.btnClose.Text = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2000011); // 閉じる

            // DisplayData builds this list again. Both calls must agree on which items are
            // visible, or the drawn columns would not match the headers made here.
            List<DisplayItemData> displayItemDataList = GetDisplaySetting();

            // Grid表示項目を作成
            this.InitializeGrid(displayItemDataList);

            // The font is applied last, after every control and text already exists.
            m_systemMonitorCtl.SetFont(this);
        }
        #endregion

        #region GetDisplaySetting
        /// <summary>
        /// 表示項目設定のリストを取得する。
        /// </summary>
        /// <returns>表示項目設定リスト</returns>
        private List<DisplayItemData> GetDisplaySetting()
        {
            List<DisplayItemData> displayItemDataList;
            if (m_bFullColumn)
            {
                // The default list is the source when all columns are allowed, as used for the
                // export.
                List<DisplayItemData> defaultList = m_systemMonitorCtl.GetDefaultDisplaySettingList();

                // エクスポート機能のため、デフォルトの項目を表示
                displayItemDataList = new List<DisplayItemData>();
                for (int i = 0; i < defaultList.Count; i++)
                {
                    DisplayItemData data = defaultList[i];
                    // In FXV mode, only items with SettingEnable are forced visible, and the rest
                    // keep the Visble value from the default list. Outside FXV mode, every default
                    // item is shown.
                    if ((int)TypeSupportInfo.WITH_FXV == m_systemMonitorCtl.iSupportInfo)
                    {
                        if (data.SettingEnable)
                        {
                            data.Visble = true;
                        }
                    }
                    else
                    {
                        data.Visble = true;
                    }
                    displayItemDataList.Add(data);
                }
            }
            else
            {
                // ユーザー設定
                displayItemDataList = m_systemMonitorCtl.GetLocalDisplaySettingList();
            }
            // The order of the source list is kept, and that order sets the left-to-right column
            // order in InitializeGrid.
            return displayItemDataList;
        }
        #endregion

        #region CreatePowerUnit
        /// <summary>電源ユニット情報をセットする</summary>
        /// <param name="iBaseNo">ベースNo</param>
        /// <param name="iSlotNo">スロットNo</param>
        /// <param name="bMultiCPU">マルチCPUかどうか。true：マルチCPU構成、false：単一CPU構成</param>
        /// <param name="stPowerUnitInfo">電源ユニット情報構造体データ</param>
        /// <returns>ユニット情報一覧表示用の電源ユニット情報</returns>
        private UnitInfoListData CreatePowerUnit(int iBaseNo, int iSlotNo, bool bMultiCPU, STPOWERINFO stPowerUnitInfo)
        {
            // A row is built for each counted power unit, mounted or not. The bPower flag only
            // swaps the texts for the blank item.
            UnitInfoListData st = new UnitInfoListData();
            st.Initialize(iBaseNo, iSlotNo);

            st.eUnitType = UnitType.UnitTypePower;
            // The kind text is set first and then replaced with the blank item below when no power
            // unit is mounted.
            st.szUnitKind = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2001001); // 電源

            // 実装有無チェック
            if (false == stPowerUnitInfo.bPower)
            {
                st.szUnitKind = szBlankItem;
            }

            // The series check below can replace the reported name, and the second mount check can
            // replace it again, so these steps must stay in this order. Example: an unmounted unit
            // of another series ends with the blank item, not the fixed series text.
            st.szUnitName = stPowerUnitInfo.szPowerName;

            // シリーズチェック
            if (Series_QnX != stPowerUnitInfo.wUnitSeries)
            {
                // QnX以外の場合は、Nosl Powerと表示する
                st.szUnitName = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UII2500300);  // Nosl Power
            }

            // エラー状態取得
            switch (stPowerUnitInfo.wUnitErr)
            {
                // Each known error state maps to a resource text, and any other value shows the
                // blank item.
                case (ushort)STPOWERUNITERR.NO_ERR:
                    st.szErrorStatus = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2010016); // 正常
                    break;
                case (ushort)STPOWERUNITERR.ERR:
                    st.szErrorStatus = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2010017); // エラー
                    break;
                case (ushort)STPOWERUNITERR.NONE_MOUNT:
                    st.szErrorStatus = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2010018); // 取付無し
                    break;
                default:
                    st.szErrorStatus = szBlankItem;
                    break;
            }

            // 実装有無チェック
            if (false == stPowerUnitInfo.bPower)
            {
                st.szUnitName = szBlankItem;
            }

            // ICカード情報
            if (string.Empty != stPowerUnitInfo.manufactureInformation)
            {
                // A non-empty text replaces the field. An empty text leaves the value that
                // Initialize set.
                st.szManufactureInfo = stPowerUnitInfo.manufactureInformation;
            }

            return st;
        }
        #endregion

        #region CreateItemCPU
        /// <summary>CPU情報をセットする</summary>
        /// <param name="iBaseNo">ベースNo</param>
        /// <param name="iSlotNo">スロットNo</param>
        /// <param name="bMultiCPU">マルチCPUかどうか。true：マルチCPU構成、false：単一CPU構成</param>
        /// <param name="stCPUInfo">CPU情報構造体データ</param>
        /// <param name="IoSlotDetailArray">I/Oスロット情報リスト</param>
        /// <returns>ユニット情報一覧表示用のCPU情報</returns>
        private UnitInfoListData CreateItemCPU(int iBaseNo, int iSlotNo, bool bMultiCPU, STCPUSLOTDETAIL stCPUInfo, List<STIOSLOTDETAIL> IoSlotDetailArray)
        {
            // When no CPU is mounted, the entry comes back with only the base and slot set.
            // GetSystemMonitorData calls this method only for mounted CPUs.
            UnitInfoListData st = new UnitInfoListData();
            st.Initialize(iBaseNo, iSlotNo);

            // 実装有無チェック
            if (false == stCPUInfo.bUnitEquip)
            {
                return st;
            }

            st.bUnitEquip = true;
            st.eUnitType = UnitType.UnitTypeCPU;
            // The MPN interface value chooses the kind text, the series text, and whether the M2G
            // handling of IP address 1 and network 3 applies.
            int SupportInfo_2 = m_systemMonitorCtl.GetSupportInfo((uint)GXW3EntitySupportGrade.MPN,(uint)GXW3EntitySupportInformation.MpnInterface);
            GXW3StringID id;
            // Value 1 selects the removable-CPU kind text, WITH_M2G the TSN CPU text, and every
            // other value the plain CPU text.
            if (1 == SupportInfo_2)
            {
                id = GXW3StringID.CSVM_IDS_UI2002020;//ユニットを取外し可能なCPU
            }
            else if ((int)TypeSupportInfo.WITH_M2G == SupportInfo_2)
            {
                id = GXW3StringID.CSVM_IDS_UI2500121;//npTSN CPU
            }
            else
            {
                id = GXW3StringID.CSVM_IDS_UI2001002;
            }
            st.szUnitKind = m_systemMonitorCtl.GetString(id);

            st.bMultiCPU = bMultiCPU;

            // シリーズ
            if ((int)TypeSupportInfo.WITH_M2G == SupportInfo_2)
            {
                st.szUnitSeries = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2050007);//TSN-Nosl Base
            }
            else
            {
                // Other support values convert the reported series through the same table that I/O
                // units use.
                st.szUnitSeries = GetDisplayDataByUnitSeries(stCPUInfo.wUnitSeries);
            }

            st.szUnitName = stCPUInfo.szUnitName;

            // IO点数
            st.szPoint = szBlankItem;

            // I/O番号
            st.iIONo = 0;
            // The CPU keeps its I/O number only when it is one of the four multi-CPU values.
            // Otherwise it stays 0 and the I/O-number cell shows the blank item.
            if ((IONUMBER_MULTI1 == stCPUInfo.lIONo) || (IONUMBER_MULTI2 == stCPUInfo.lIONo) || (IONUMBER_MULTI3 == stCPUInfo.lIONo) || (IONUMBER_MULTI4 == stCPUInfo.lIONo))
            {
                st.iIONo = stCPUInfo.lIONo;
            }

            // 管理CPU
            st.iManagemetCPU = 0;
            // CPU rows have no management CPU. DisplayDataManagementCPU writes these stored values
            // as they are.
            st.szManagemetCPU = szBlankItem;

            // エラー状態取得
            if ((0 != stCPUInfo.wUnitErr) ||
                (stCPUInfo.bAllocateErr))
            {
                // The error code is formatted as "H" followed by four hex digits. For example,
                // 0x1A2 becomes "H01A2".
                st.szErrorStatus = "H" + string.Format("{0:X4}", stCPUInfo.wUnitErrCode);
            }
            else
            {
                st.szErrorStatus = szBlankItem;
            }

            // 各情報一括設定
            st.szNetStatNo = m_systemMonitorCtl.GetItemDataIEGateway(stCPUInfo, (int)STNETWORKNO.NETWORK_1);
            st.szNetStatNo2 = m_systemMonitorCtl.GetItemDataIEGateway(stCPUInfo, (int)STNETWORKNO.NETWORK_2);

            if ((int)TypeSupportInfo.WITH_M2G == SupportInfo_2)
            {
                // With M2G support, the first IP address comes from the first I/O slot, not from
                // the CPU slot. IoSlotDetailArray must not be empty here.
                st.szIPAddress = m_systemMonitorCtl.GetItemDataIPAddress(IoSlotDetailArray[0], (int)STNETWORKNO.NETWORK_1, true, true);// (int)STNETWORKNO.NETWORK_1：V4指定, (int)STNETWORKNO.NETWORK_2：V6指定
            }
            else
            {
                st.szIPAddress = m_systemMonitorCtl.GetItemDataIPAddress(stCPUInfo, (int)STNETWORKNO.NETWORK_1, true);// (int)STNETWORKNO.NETWORK_1：V4指定, (int)STNETWORKNO.NETWORK_2：V6指定(OPENに使用しているのはIPアドレス１のみ)
            }
            // The IPv6 form of address 1 is always read from the CPU slot, even on the M2G path
            // where the IPv4 form came from the first I/O slot.
            st.szIPAddress_v6 = m_systemMonitorCtl.GetItemDataIPAddress(stCPUInfo, (int)STNETWORKNO.NETWORK_1, false);// (int)STNETWORKNO.NETWORK_1：V4指定, (int)STNETWORKNO.NETWORK_2：V6指定(OPENに使用しているのはIPアドレス１のみ)
            st.szIPAddress2 = m_systemMonitorCtl.GetItemDataIPAddress(stCPUInfo, (int)STNETWORKNO.NETWORK_2, true);
            st.szIPAddress2_v6 = m_systemMonitorCtl.GetItemDataIPAddress(stCPUInfo, (int)STNETWORKNO.NETWORK_2, false);
            st.szSyncUnit = m_systemMonitorCtl.GetItemDataSyncUnit(stCPUInfo);
            // The serial number is passed as the manufacture information. For the Q and QE series,
            // GetManufactureInformation inserts a hyphen before its last character.
            st.szManufactureInfo = GetManufactureInformation(stCPUInfo.szSerialNo, stCPUInfo.wUnitSeries);
            st.szFirmwareVersion = GetFirmwareVersion(stCPUInfo.szFirmwareVersion, stCPUInfo.szSerialNo, stCPUInfo.wUnitSeries);
            if ((int)TypeSupportInfo.WITH_M2G == SupportInfo_2)
            {
                // Network 3 values are filled only with M2G support. On other paths they keep what
                // Initialize set.
                st.szNetStatNo3 = m_systemMonitorCtl.GetItemDataIEGateway(stCPUInfo, (int)STNETWORKNO.NETWORK_3);
                st.szIPAddress3 = m_systemMonitorCtl.GetItemDataIPAddress(stCPUInfo, (int)STNETWORKNO.NETWORK_3, true);// (int)STNETWORKNO.NETWORK_3：V4指定, (int)STNETWORKNO.NETWORK_4：V6指定
            }
            return st;
        }
        #endregion

        #region CreateItemUnit
        /// <summary>I/Oユニット情報をセットする</summary>
        /// <param name="iBaseNo">ベースNo</param>
        /// <param name="iSlotNo">スロットNo</param>
        /// <param name="bMultiCPU">マルチCPUかどうか。true：マルチCPU構成、false：単一CPU構成</param>
        /// <param name="stUnitInfo">I/Oユニット情報構造体データ</param>
        /// <returns>ユニット情報一覧表示用のI/Oユニット情報</returns>
        private UnitInfoListData CreateItemUnit(int iBaseNo, int iSlotNo, bool bMultiCPU, STIOSLOTDETAIL stUnitInfo)
        {
            UnitInfoListData st = new UnitInfoListData();
            st.Initialize(iBaseNo, iSlotNo);

            // 実装有無チェック and ブロックユニットチェック
            if ((false == stUnitInfo.bUnitEquip) &&
                ((ushort)TP_UNIT_TYPE.TP_UNIT_NOT_UNIT != stUnitInfo.wUnitTypeAct) &&
                ((ushort)TP_UNIT_TYPE.EXP_EXTENSION_ERR != stUnitInfo.wUnitTypeAct))
            {
                // An unmounted slot whose type is neither TP_UNIT_NOT_UNIT nor EXP_EXTENSION_ERR
                // keeps its point text and I/O number while bUnitEquip stays false, so the display
                // shows the blank item for both, except on the support-value-4 row m_M2GTSN.
                // Unmounted slots of those two types continue below as if mounted.
                st.szPoint = GetDisplayDataByPoint(stUnitInfo.usPoint);
                st.iIONo = stUnitInfo.lIONo;
                return st;
            }

            st.bUnitEquip = true;
            st.bMultiCPU = bMultiCPU;
            // The type found here decides the branch below. A MAIN_UNIT slot starts as
            // UnitTypeCPU, the three extension and not-unit types as UnitTypeBlock, and everything
            // else as UnitTypeUnit.
            st.eUnitType = GetDisplayDataByUnitType(stUnitInfo.wUnitTypeAct);
            st.szUnitKind = GetDisplayDataByUnitKind(stUnitInfo.wUnitTypeAct);
            st.szUnitSeries = GetDisplayDataByUnitSeries(stUnitInfo.wUnitSeries);
            st.szUnitName = stUnitInfo.szUnitName;

            // RJ72GF15-T2 チェック
            ConvertUnitTypeString(st.szUnitName, ref st.szUnitKind);

            // Read only for the network 3 step at the end of this method.
            int SupportInfo = m_systemMonitorCtl.GetSupportInfo((uint)GXW3EntitySupportGrade.MPN, (uint)GXW3EntitySupportInformation.MpnInterface);

            // Non-unit types with zero points, and all block types, have no point count. They keep
            // an I/O number only if it is one of the four multi-CPU values 0x3E00 to 0x3E30.
            // Anything else with points is forced to the UnitTypeUnit type.
            if (((UnitType.UnitTypeUnit != st.eUnitType) && (0 == stUnitInfo.usPoint)) ||
                (UnitType.UnitTypeBlock == st.eUnitType))
            {
                st.szPoint = szBlankItem;
                st.iIONo = 0;
                if ((IONUMBER_MULTI1 == stUnitInfo.lIONo) || (IONUMBER_MULTI2 == stUnitInfo.lIONo) || (IONUMBER_MULTI3 == stUnitInfo.lIONo) || (IONUMBER_MULTI4 == stUnitInfo.lIONo))
                {
                    st.iIONo = stUnitInfo.lIONo;
                }
            }
            else
            {
                st.szPoint = GetDisplayDataByPoint(stUnitInfo.usPoint);
                st.iIONo = stUnitInfo.lIONo;
                // Example: a MAIN_UNIT slot with 32 points fails the test above, so it is listed
                // as UnitTypeUnit with its point text and I/O number. With 0 points, it stays
                // UnitTypeCPU with the blank point text.
                st.eUnitType = UnitType.UnitTypeUnit;
            }

            // ブロックユニットの場合は、ユニット情報無し
            if (UnitType.UnitTypeBlock == st.eUnitType)
            {
                // Block rows return before the management CPU, error state, sync unit and
                // second-network fields are set, so those keep their Initialize values.
                st.szNetStatNo = szBlankItem;
                st.szIPAddress = szBlankItem;
                st.szManufactureInfo = szBlankItem;
                st.szFirmwareVersion = szBlankItem;

                return st;
            }

            // 管理CPU
            st.iManagemetCPU = stUnitInfo.usManagementCpu;
            // The controller builds the management CPU text and receives the multi-CPU flag for
            // it.
            st.szManagemetCPU = m_systemMonitorCtl.GetItemDataManagementCPU(stUnitInfo, bMultiCPU);

            // エラー状態取得
            if ((((0 != stUnitInfo.wUnitErr) && (0 != stUnitInfo.wUnitErrCode)) ||
                 (stUnitInfo.bAllocateErr && (0 != stUnitInfo.wUnitErrCode)))
               )
            {
                // An error flag alone is not enough here: the code must also be non-zero. Example:
                // wUnitErr 1 with wUnitErrCode 0 shows the blank item, while code 0x2010 shows
                // "H2010". CreateItemCPU, by contrast, formats the code whenever a flag is set.
                st.szErrorStatus = "H" + string.Format("{0:X4}", stUnitInfo.wUnitErrCode);
            }
            else
            {
                st.szErrorStatus = szBlankItem;
            }

            // 各情報一括設定
            st.szNetStatNo = m_systemMonitorCtl.GetItemDataIEGateway(stUnitInfo, (int)STNETWORKNO.NETWORK_1);
            st.szNetStatNo2 = m_systemMonitorCtl.GetItemDataIEGateway(stUnitInfo, (int)STNETWORKNO.NETWORK_2);
            // Unit rows always read IP address 1 from their own slot, with false as the last
            // argument, unlike the M2G case of the CPU row.
            st.szIPAddress = m_systemMonitorCtl.GetItemDataIPAddress(stUnitInfo, (int)STNETWORKNO.NETWORK_1, true, false);// (int)STNETWORKNO.NETWORK_1：V4指定, (int)STNETWORKNO.NETWORK_2：V6指定(OPENに使用しているのはIPアドレス１のみ)
            st.szIPAddress_v6 = m_systemMonitorCtl.GetItemDataIPAddress(stUnitInfo, (int)STNETWORKNO.NETWORK_1, false, false);// (int)STNETWORKNO.NETWORK_1：V4指定, (int)STNETWORKNO.NETWORK_2：V6指定(OPENに使用しているのはIPアドレス１のみ)
            st.szIPAddress2 = m_systemMonitorCtl.GetItemDataIPAddress(stUnitInfo, (int)STNETWORKNO.NETWORK_2, true, false);
            st.szIPAddress2_v6 = m_systemMonitorCtl.GetItemDataIPAddress(stUnitInfo, (int)STNETWORKNO.NETWORK_2, false, false);
            st.szSyncUnit = m_systemMonitorCtl.GetItemDataSyncUnit(stUnitInfo);
            // Manufacture information and firmware version follow the same rules as on the CPU
            // row.
            st.szManufactureInfo = GetManufactureInformation(stUnitInfo.szSerialNo, stUnitInfo.wUnitSeries);
            st.szFirmwareVersion = GetFirmwareVersion(stUnitInfo.szFirmwareVersion, stUnitInfo.szSerialNo, stUnitInfo.wUnitSeries);
            if ((int)TypeSupportInfo.WITH_M2G == SupportInfo)
            {
                // Network 3 values are filled only with M2G support, as on the CPU row.
                st.szNetStatNo3 = m_systemMonitorCtl.GetItemDataIEGateway(stUnitInfo, (int)STNETWORKNO.NETWORK_3);
                st.szIPAddress3 = m_systemMonitorCtl.GetItemDataIPAddress(stUnitInfo, (int)STNETWORKNO.NETWORK_3, true, false);// (int)STNETWORKNO.NETWORK_3：V4指定, (int)STNETWORKNO.NETWORK_4：V6指定
            }
            return st;
        }
        #endregion

        #region CreateItemExSram
        /// <summary>EX_SRAM情報をセットする</summary>
        /// <param name="iBaseNo">ベースNo</param>
        /// <param name="iSlotNo">スロットNo</param>
        /// <param name="bMultiCPU">マルチCPUかどうか。true：マルチCPU構成、false：単一CPU構成</param>
        /// <param name="stExSram">EX_SRAM情報構造体データ</param>
        /// <returns>ユニット情報一覧表示用のEX_SRAM情報</returns>
        private UnitInfoListData CreateItemExSram(int iBaseNo, int iSlotNo, bool bMultiCPU, STEXSRAM stExSram)
        {
            // GetSystemMonitorData calls this for each memory entry whose bValid is set and whose
            // name is not empty, directly after its CPU or slot row.
            UnitInfoListData st = new UnitInfoListData();
            st.Initialize(iBaseNo, iSlotNo);

            // 実装有無チェック
            if (false == stExSram.bValid)
            {
                return st;
            }

            st.bUnitEquip = true;
            // Memory rows show no point count. I/O number 0 is none of the four multi-CPU values,
            // so DisplayDataIONo writes the blank item.
            st.szPoint = szBlankItem;
            st.iIONo = 0;
            st.eUnitType = UnitType.UnitTypeExRam;

            // Only the exact name equal to BatterylessUnitName selects the batteryless kind text.
            if (BatterylessUnitName == stExSram.szUnitName)
            {
                st.szUnitKind = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2001026);//EX_SRAM(バッテリレス)
            }
            else
            {
                st.szUnitKind = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2001024);//EX_SRAM
            }

            st.bMultiCPU = bMultiCPU;

            // The name is shown as reported, including the batteryless name checked above.
            st.szUnitName = stExSram.szUnitName;

            // Both strings must be non-null here. Their Length is read directly.
            if (0 != stExSram.szManufactureInformation.Length)
            {
                st.szManufactureInfo = stExSram.szManufactureInformation;
            }
            if (0 != stExSram.szFirmwareVersion.Length)
            {
                st.szFirmwareVersion = stExSram.szFirmwareVersion;
            }
            return st;
        }
        #endregion

        #region GetDisplayData
        /// <summary>表示用のユニット種別に変換</summary>
        /// <param name="wUnitTypeAct">実装中:ユニットタイプ</param>
        /// <returns>表示用のユニット種別</returns>
        private UnitType GetDisplayDataByUnitType(ushort wUnitTypeAct)
        {
            // The result starts as UnitTypeUnit, so any type not named below is listed as an
            // ordinary unit.
            UnitType ret = UnitType.UnitTypeUnit;
            if ((ushort)TP_UNIT_TYPE.TP_UNIT_MAIN_UNIT == wUnitTypeAct)
            {
                ret = UnitType.UnitTypeCPU;
            }
            // Both extension types and the not-unit type become block rows. Block rows show no
            // point count, and the default header format has no case for them.
            if (((ushort)TP_UNIT_TYPE.TP_UNIT_NOT_UNIT == wUnitTypeAct) ||
                ((ushort)TP_UNIT_TYPE.EXP_EXTENSION == wUnitTypeAct) ||
                ((ushort)TP_UNIT_TYPE.EXP_EXTENSION_ERR == wUnitTypeAct))
            {
                ret = UnitType.UnitTypeBlock;
            }

            return ret;
        }

        /// <summary>表示用のユニット種別に変換</summary>
        /// <param name="wUnitTypeAct">実装中:ユニットタイプ</param>
        /// <returns>表示用のユニット種別</returns>
        private string GetDisplayDataByUnitKind(ushort wUnitTypeAct)
        {
            GXW3StringID val;
            string syncUnit = "";
            // The controller's m_unitTypeActTable maps the type to a string ID. A type missing
            // from the table yields an empty string, not the blank item.
            if (m_systemMonitorCtl.m_unitTypeActTable.TryGetValue((UNIT_TYPE)wUnitTypeAct, out val))
            {
                syncUnit = m_systemMonitorCtl.GetString(val);
            }
            return syncUnit;
        }


        /// <summary>表示用の型式に変換</summary>
        /// <param name="wUnitSeries">シリーズ</param>
        /// <returns>表示用のユニット種別</returns>
        private string GetDisplayDataByUnitSeries(ushort wUnitSeries)
        {
            string dispData = "";

            // Each known series maps to its resource text. Two types show nothing, and any other
            // value gets the CSVM_IDS_UII2500108 text.
            switch (wUnitSeries)
            {
                case (ushort)TP_UNIT_TYPE.TP_UNIT_Q_ENABLE:
                    dispData = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2050003);
                    break;
                case (ushort)TP_UNIT_TYPE.TP_UNIT_A:
                    dispData = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2050004);
                    break;
                case (ushort)TP_UNIT_TYPE.TP_UNIT_Q:
                    dispData = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2050002);
                    break;
                case (ushort)TP_UNIT_TYPE.TP_UNIT_L:
                    dispData = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2050001);
                    break;
                case (ushort)TP_UNIT_TYPE.TP_UNIT_QE:
                    dispData = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2050006);
                    break;
                case (ushort)TP_UNIT_TYPE.TP_UNIT_QSeries:
                    dispData = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2050005);
                    break;

                case (ushort)TP_UNIT_TYPE.TP_UNIT_SIZE_64DOT_LCD_ADP:
                case (ushort)TP_UNIT_TYPE.TP_UNIT_F:
                    dispData = ""; // 表示しない
                    break;

                default:
                    dispData = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UII2500108);
                    break;
            }
            return dispData;
        }

        /// <summary>ICカード情報取得関数</summary>
        /// <param name="manufactureInformation">製造情報 </param>
        /// <param name="pcSeries">ユニットシリーズ</param>
        /// <returns>ICカード情報</returns>
        public string GetManufactureInformation(string manufactureInformation, ushort pcSeries)
        {
            string icCardDisplay;
            // Null or empty input yields the blank item, so this method never returns an empty
            // manufacture text.
            if (string.IsNullOrEmpty(manufactureInformation))
            {
                return szBlankItem;
            }

            icCardDisplay = manufactureInformation;

            // For the Q and QE series, a hyphen goes before the last character. For example,
            // "12345B" becomes "12345-B". Empty and null input return the blank item earlier.
            if (((ushort)TP_UNIT_TYPE.TP_UNIT_Q == pcSeries) || ((ushort)TP_UNIT_TYPE.TP_UNIT_QE == pcSeries))
            {
                if (1 <= icCardDisplay.Length)
                {
                    // 末尾の1文字の前にハイフンを挿入する
                    icCardDisplay = icCardDisplay.Insert(icCardDisplay.Length - 1, "-");
                }
            }

            // Any series other than Q and QE returns the text unchanged.
            return icCardDisplay;
        }

        /// <summary>ファームウェアバージョン情報取得関数</summary>
        /// <param name="firmwareVersion">ファームウェアバージョン情報 </param>
        /// <param name="manufactureInformation">製造情報 </param>
        /// <param name="pcSeries">ユニットシリーズ</param>
        /// <returns>ファームウェアバージョン情報</returns>
        public string GetFirmwareVersion(string firmwareVersion, string manufactureInformation, ushort pcSeries)
        {
            // Null or empty versions become the blank item, and any other version is returned
            // unchanged.
            if (string.IsNullOrEmpty(firmwareVersion))
            {
                return szBlankItem;
            }

            return firmwareVersion;
        }

        /// <summary>表示用のポイント数に変換</summary>
        /// <param name="usPoint">I/O点数</param>
        /// <returns>表示用のポイント数</returns>
        private string GetDisplayDataByPoint(long usPoint)
        {
            string dispData;
            // The count is inserted into the resource format CSVM_IDS_UI2500001. The same format
            // drives the zero-count check in DisplayDataIONo and each half of the FXV X/Y text.
            dispData = string.Format(m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2500001), usPoint);
            return dispData;
        }
        #region CreateItemCPU_FXV
        /// <summary>CPU情報をセットする</summary>
        /// <param name="iSlotNo">スロットNo</param>
        /// <param name="stCPUInfo">CPU情報構造体データ</param>
        /// <returns>ユニット情報一覧表示用のCPU情報</returns>
        private UnitInfoListData CreateItemCPU_FXV(int iSlotNo, STCPUSLOTDETAIL stCPUInfo)
        {
            UnitInfoListData st = new UnitInfoListData();
            // FXV main-base rows use base 0. DisplayDataBase reads this base number to choose the
            // row header.
            st.Initialize(0, iSlotNo);

            // 実装有無チェック
            if (false == stCPUInfo.bUnitEquip)
            {
                return st;
            }

            // The FXV CPU row always uses the plain CPU kind text, whatever the MPN support value.
            st.bUnitEquip = true;
            st.eUnitType = UnitType.UnitTypeCPU;
            st.szUnitKind = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2001002);
            st.szUnitName = stCPUInfo.szUnitName;

            // IO点数
            st.szPoint = GetDisplayDataByIOPoint_FXV(stCPUInfo.wUnitCode, stCPUInfo.lPoint);

            // I/O番号
            st.iIONo = stCPUInfo.lIONo;

            // エラー状態取得
            if ((0 != stCPUInfo.wUnitErr) && (0 != stCPUInfo.wUnitErrCode))
            {
                // The status is set only when both the flag and the code are non-zero. Otherwise
                // it keeps its value from Initialize.
                st.szErrorStatus = "H" + string.Format("{0:X4}", stCPUInfo.wUnitErrCode);
            }

            // 各情報一括設定
            st.szNetStatNo = m_systemMonitorCtl.GetItemDataIEGateway(stCPUInfo, (int)STNETWORKNO.NETWORK_1);
            st.szIPAddress = m_systemMonitorCtl.GetItemDataIPAddress(stCPUInfo, (int)STNETWORKNO.NETWORK_1, true);// (int)STNETWORKNO.NETWORK_1：V4指定, (int)STNETWORKNO.NETWORK_2：V6指定
            st.szIPAddress_v6 = m_systemMonitorCtl.GetItemDataIPAddress(stCPUInfo, (int)STNETWORKNO.NETWORK_1, false);// (int)STNETWORKNO.NETWORK_1：V4指定, (int)STNETWORKNO.NETWORK_2：V6指定
            st.szManufactureInfo = GetManufactureInformation(stCPUInfo.szSerialNo, stCPUInfo.wUnitSeries);
            st.szFirmwareVersion = GetFirmwareVersion(stCPUInfo.szFirmwareVersion, stCPUInfo.szSerialNo, stCPUInfo.wUnitSeries);

            return st;
        }
        #endregion

        #region CreateItemUnit_FXV
        /// <summary>I/Oユニット情報をセットする</summary>
        /// <param name="iSlotNo">スロットNo</param>
        /// <param name="stUnitInfo">I/Oユニット情報構造体データ</param>
        /// <returns>ユニット情報一覧表示用のI/Oユニット情報</returns>
        private UnitInfoListData CreateItemUnit_FXV(int iSlotNo, STIOSLOTDETAIL stUnitInfo)
        {
            UnitInfoListData st = new UnitInfoListData();
            // FXV slot rows also use base 0, and their slot number is the position counted by
            // GetSystemMonitorData.
            st.Initialize(0, iSlotNo);

            // 実装有無チェック
            if (false == stUnitInfo.bUnitEquip)
            {
                return st;
            }

            st.bUnitEquip = true;
            // The controller combines the reported type and unit code into one type value. That
            // value drives both the row type and the kind text.
            st.eUnitType = GetDisplayDataByUnitType_FXV(m_systemMonitorCtl.GetUnitTypeAct(stUnitInfo.wUnitTypeAct, stUnitInfo.wUnitCode));
            st.szUnitKind = GetDisplayDataByUnitKind((ushort)m_systemMonitorCtl.GetUnitTypeAct(stUnitInfo.wUnitTypeAct, stUnitInfo.wUnitCode));
            st.szUnitName = stUnitInfo.szUnitName;

            // IO点数
            st.szPoint = GetDisplayDataByIOPoint_FXV(stUnitInfo.wUnitCode, stUnitInfo.usPoint);

            // I/O番号
            st.iIONo = stUnitInfo.lIONo;

            // エラー状態取得

            if ((stUnitInfo.bUnitDiagnosticsFlg == true)
                 && (0 != stUnitInfo.wUnitErr) && (0 != stUnitInfo.wUnitErrCode))
            {
                // The diagnostics flag must be set as well as a non-zero error and code. Otherwise
                // the status keeps its Initialize value.
                st.szErrorStatus = "H" + string.Format("{0:X4}", stUnitInfo.wUnitErrCode);
            }

            // 各情報一括設定
            st.szNetStatNo = m_systemMonitorCtl.GetItemDataIEGateway(stUnitInfo, (int)STNETWORKNO.NETWORK_1);
            st.szIPAddress = m_systemMonitorCtl.GetItemDataIPAddress(stUnitInfo, (int)STNETWORKNO.NETWORK_1, true, false);// (int)STNETWORKNO.NETWORK_1：V4指定, (int)STNETWORKNO.NETWORK_2：V6指定
            st.szIPAddress_v6 = m_systemMonitorCtl.GetItemDataIPAddress(stUnitInfo, (int)STNETWORKNO.NETWORK_1, false, false);// (int)STNETWORKNO.NETWORK_1：V4指定, (int)STNETWORKNO.NETWORK_2：V6指定
            st.szManufactureInfo = GetManufactureInformation(stUnitInfo.szSerialNo, stUnitInfo.wUnitSeries);
            st.szFirmwareVersion = GetFirmwareVersion(stUnitInfo.szFirmwareVersion, stUnitInfo.szSerialNo, stUnitInfo.wUnitSeries);

            return st;
        }
        #endregion

        #region CreateItemAdp_FXV
        /// <summary>ADP情報をセットする</summary>
        /// <param name="iSlotNo">スロットNo</param>
        /// <param name="stAdpInfo">ADP情報構造体データ</param>
        /// <returns>ユニット情報一覧表示用のADP情報</returns>
        private UnitInfoListData CreateItemAdp_FXV(int iSlotNo, STIOSLOTDETAIL stAdpInfo)
        {
            UnitInfoListData st = new UnitInfoListData();
            // Base 1 marks the entry as an ADP row. DisplayDataBase then labels it with the ADP
            // text and the slot number plus one.
            st.Initialize(1, iSlotNo);

            // 実装有無チェック
            if (false == stAdpInfo.bUnitEquip)
            {
                return st;
            }

            st.bUnitEquip = true;
            st.eUnitType = GetDisplayDataByUnitType_FXV(m_systemMonitorCtl.GetUnitTypeAct(stAdpInfo.wUnitTypeAct, stAdpInfo.wUnitCode));
            st.szUnitKind = GetDisplayDataByUnitKind((ushort)m_systemMonitorCtl.GetUnitTypeAct(stAdpInfo.wUnitTypeAct, stAdpInfo.wUnitCode));
            st.szUnitName = stAdpInfo.szUnitName;

            // ADP rows carry only type, kind and name. Points, I/O number, status and network
            // fields keep their Initialize values.
            return st;
        }
        #endregion

        #region GetDisplayDataByUnitType_FXV
        /// <summary>表示用のユニット種別に変換</summary>
        /// <param name="UnitTypeAct">実装中:ユニットタイプ</param>
        /// <returns>表示用のユニット種別</returns>
        private UnitType GetDisplayDataByUnitType_FXV(UNIT_TYPE UnitTypeAct)
        {
            UnitType ret = UnitType.UnitTypeUnit;

            // Only TP_UNIT_FXV becomes UnitTypeIntelliUnit. That type makes DisplayDataStartXY_FXV
            // append the unit number to the row header.
            if (UNIT_TYPE.TP_UNIT_FXV == UnitTypeAct)
            {
                ret = UnitType.UnitTypeIntelliUnit;
            }

            return ret;
        }
        #endregion

        #region GetDisplayDataByIOPoint_FXV
        /// <summary>表示用のポイント数に変換</summary>
        /// <param name="wUnitCode">ユニットコード</param>
        /// <param name="lPoint">I/O点数</param>
        /// <returns>表示用のポイント数</returns>
        private string GetDisplayDataByIOPoint_FXV(ushort wUnitCode, long lPoint)
        {
            // lPoint packs the X count in its low 16 bits and the Y count in the next 16 bits. For
            // example, 0x00100020 gives X = 32 and Y = 16. A matching profile entry overrides both
            // values with fields 3 and 4 of its comma-separated szIOPoint.
            long X_Point = (lPoint & 0xffff);
            long Y_Point = ((lPoint >> 16) & 0xffff);

            // m_ProfileUnitInfoArray is filled only in InitializeGrid when the controller reports
            // FXV support. This method is reached only from the FXV create paths, so the grid must
            // be initialized before GetSystemMonitorData runs.
            foreach (ST_PROFILE_UNIT_INFO info in m_ProfileUnitInfoArray)
            {
                // The code is parsed again for each entry, and the first matching entry wins.
                ushort uCode = 0;
                // If szUnitCode does not parse, the code is left at 0. Such an entry then matches
                // only a unit whose wUnitCode is 0.
                ushort.TryParse(info.szUnitCode, out uCode);

                if (wUnitCode == uCode)
                {
                    // The entry must have at least five comma-separated fields. Indexes 3 and 4
                    // are read without a length check.
                    string[] szData = info.szIOPoint.Split(',');
                    long.TryParse(szData[3], out X_Point);
                    long.TryParse(szData[4], out Y_Point);
                    break;
                }
            }

            // Both counts use the same resource format and are joined with " / ". Example: X = 32
            // and Y = 16 give the formatted 32, then " / ", then the formatted 16.
            return string.Format(m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2500001), X_Point) + " / " + string.Format(m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2500001), Y_Point);
        }

        #endregion

        /// <summary>更新日時・表示ユニット情報を更新する</summary>
        public void UpdataDisplay()
        {
            // The data is read again before drawing, because DisplayData only renders m_list as it
            // stands.
            GetSystemMonitorData();
            DisplayData();
        }

        #region GetSystemMonitorData
        /// <summary>システムモニタデータ取得</summary>
        public void GetSystemMonitorData()
        {
            // Works on a snapshot from the controller. The rows built here appear only after a
            // later DisplayData call.
            STSYSMONITORDATA st = m_systemMonitorCtl.GetLocalSystemMonitorData();
            // A new list is made on each call, so rows never pile up across refreshes.
            m_list = new List<UnitInfoListData>();

            // iBaseNo counts every entry of BaseDetailArray, mounted or not, so inside the loop it
            // matches the array index of the current base.
            int iBaseNo = 0;
            int iSlotNo = 0;
            // Two different support values: SupportInfo_1 selects the LH handling, and
            // SupportInfo_2 the FXV slot limits.
            int SupportInfo_1 = m_systemMonitorCtl.GetSupportInfo((uint)GXW3EntitySupportGrade.MPN, (uint)GXW3EntitySupportInformation.MpnInterface);
            int SupportInfo_2 = m_systemMonitorCtl.GetSupportInfo((uint)GXW3EntitySupportGrade.MPN, (uint)GXW3EntitySupportInformation.UnitConnectionInfoColumn);
            // The cable info stays at its default unless the project is duplex and in redundant
            // mode. The cable rows below are added only under that same condition.
            DuplexExtensionCableInfo duplexExtensionCableInfo = new DuplexExtensionCableInfo();

            // 二重化ベース間延長ケーブルが存在する場合は、取得する
            if (m_systemMonitorCtl.IsDuplexProject()
             && (SystemMonitorDispMode.REDUDANT == m_systemMonitorCtl.GetSystemMonitorDispMode()))
            {
                duplexExtensionCableInfo = m_systemMonitorCtl.GetLocalDuplexExtensionCableInfo();
            }

            // ベースごとループ
            foreach (STBASEDETAIL stBase in st.BaseDetailArray)
            {
                // With LH support and the user column layout, only the selected base is listed.
                // iBaseNo still advances so the indexes stay aligned with BaseDetailArray.
                if (((int)TypeSupportInfo.WITH_LH == SupportInfo_1) && (false == m_bFullColumn) && (m_systemMonitorCtl.selectBaseNum != iBaseNo))
                {
                    iBaseNo++;
                    continue;
                }

                // ベース実装してある時
                if (stBase.bBaseEquip)
                {
                    // The slot number is reset for each equipped base. Only the LH path increments
                    // it.
                    iSlotNo = 0; // スロットNo初期化
                    // 5UJと他シリーズと対応方法違うため
                    if ((int)TypeSupportInfo.WITH_FXV != m_systemMonitorCtl.iSupportInfo)
                    {
                        // 電源ユニット情報
                        if (0 < stBase.usPowerCnt)
                        {
                            // Power rows use slot -1, so they carry no slot number. A second power
                            // row is added only when usPowerCnt exceeds 1.
                            m_list.Add(CreatePowerUnit(iBaseNo, -1, st.bMultiCpu, stBase.stPowerInfo));
                        }
                        if (1 < stBase.usPowerCnt)
                        {
                            m_list.Add(CreatePowerUnit(iBaseNo, -1, st.bMultiCpu, stBase.stPower2Info));
                        }
                    }
                    // スロット数のCPUスロット情報
                    int iUnitNo;
                    // On the FXV path, the CPU row gets slot -1 and base 0. The default path
                    // passes the base's I/O slot array, so the M2G case can read the first slot's
                    // address.
                    if (stBase.stCpuSlotDetail.bUnitEquip)
                    {
                        if ((int)TypeSupportInfo.WITH_FXV == m_systemMonitorCtl.iSupportInfo)
                        {
                            m_list.Add(CreateItemCPU_FXV(-1, stBase.stCpuSlotDetail));
                        }
                        else
                        {
                            m_list.Add(CreateItemCPU(iBaseNo, -1, st.bMultiCpu, stBase.stCpuSlotDetail, stBase.IoSlotDetailArray));
                            // Memory rows follow the CPU row directly, before any slot rows of
                            // this base.
                            foreach (STEXSRAM exSram in stBase.stCpuSlotDetail.exSramList)
                            {
                                if (exSram.bValid && "" != exSram.szUnitName)
                                {
                                    m_list.Add(CreateItemExSram(iBaseNo, -1, st.bMultiCpu, exSram));
                                }
                            }
                        }
                    }

                    // iUnitNo counts slot positions against usBaseSlot. It also supplies the slot
                    // number on the default and FXV paths.
                    iUnitNo = 0;

                    // L延長ベースの場合は、延長ユニット行追加
                    if ((int)TypeSupportInfo.WITH_LH == SupportInfo_1)
                    {
                        // The extension-unit row is added only when the extension slot equals the
                        // base index itself, not a slot number.
                        if ((true == st.BaseDetailArray[iBaseNo].bExtUnit) && (iBaseNo == st.BaseDetailArray[iBaseNo].wExtUnitSlot))
                        {
                            // The extension row is a block row with the QE series text, the
                            // extension kind text and a fixed name. Slot 0 is stored, but block
                            // headers show no number.
                            UnitInfoListData stUnitInfoListData = new UnitInfoListData();
                            stUnitInfoListData.Initialize(iBaseNo, 0);

                            stUnitInfoListData.eUnitType = UnitType.UnitTypeBlock;

                            // シリーズ
                            stUnitInfoListData.szUnitSeries = GetDisplayDataByUnitSeries((ushort)TP_UNIT_TYPE.TP_UNIT_QE);

                            // 型式
                            stUnitInfoListData.szUnitKind = GetDisplayDataByUnitKind((ushort)TP_UNIT_TYPE.EXP_EXTENSION);

                            // ユニット名
                            stUnitInfoListData.szUnitName = Series_L_Unit_ExtUnit;
                            m_list.Add(stUnitInfoListData);
                        }
                    }

                    // スロットごとループ
                    foreach (STIOSLOTDETAIL stSlot in stBase.IoSlotDetailArray)
                    {
                        // 最大スロットNoを超えている時は、ブレーク
                        if (iUnitNo >= stBase.usBaseSlot)
                        {
                            break;
                        }

                        if ((int)TypeSupportInfo.WITH_LH == SupportInfo_1)
                        {
                            // ベースからエンドカバーが見つかったら、エンドカバー表示
                            if ((true == st.BaseDetailArray[iBaseNo].bEndCover) && (iUnitNo == st.BaseDetailArray[iBaseNo].wEndCoverSlot))
                            {
                                // An end cover row ends the slot loop for this base, so the slot
                                // at wEndCoverSlot and every later one are not listed.
                                UnitInfoListData stUnitInfoListData1 = new UnitInfoListData();
                                stUnitInfoListData1.Initialize(iBaseNo, 0);

                                if ((int)TP_EXP_INFO.NORMAL_EXP == st.BaseDetailArray[iBaseNo].lEndCoverInfo)
                                {
                                    stUnitInfoListData1.szUnitName = Series_L_Unit_EndCover; // 正常
                                }
                                else
                                {
                                    stUnitInfoListData1.szUnitName = Series_L_Unit_EndCover_Err; // 他の値は全てエラー
                                }

                                stUnitInfoListData1.eUnitType = UnitType.UnitTypeBlock;

                                // シリーズ
                                stUnitInfoListData1.szUnitSeries = GetDisplayDataByUnitSeries((ushort)TP_UNIT_TYPE.TP_UNIT_QE);

                                // 型式
                                stUnitInfoListData1.szUnitKind = GetDisplayDataByUnitKind((ushort)TP_UNIT_TYPE.TP_UNIT_NOT_UNIT);

                                m_list.Add(stUnitInfoListData1);

                                break;
                            }
                            // ベースから分岐ユニットが見つかったら、分岐ユニット表示
                            else
                                if ((true == st.BaseDetailArray[iBaseNo].bBranchUnit) && (iUnitNo == st.BaseDetailArray[iBaseNo].wBranchSlot))
                                {
                                    UnitInfoListData stUnitInfoListData1 = new UnitInfoListData();
                                    stUnitInfoListData1.Initialize(iBaseNo, 0);
                                    stUnitInfoListData1.szUnitName = Series_L_Unit_BranchUnit;

                                    stUnitInfoListData1.eUnitType = UnitType.UnitTypeBlock;

                                    // シリーズ
                                    stUnitInfoListData1.szUnitSeries = GetDisplayDataByUnitSeries((ushort)TP_UNIT_TYPE.TP_UNIT_QE);

                                    // 型式
                                    stUnitInfoListData1.szUnitKind = GetDisplayDataByUnitKind((ushort)TP_UNIT_TYPE.EXP_EXTENSION_ERR);

                                    // A branch position that needs no branch unit still takes a slot
                                    // number but has no entry of its own, so only the row is left out.
                                    if ((int)TP_EXP_INFO.NO_BRANCH_UNIT != st.BaseDetailArray[iBaseNo].lBranchInfo) // 分岐ユニットが不要なCPUユニットの時は、表示しない
                                    {
                                        m_list.Add(stUnitInfoListData1);
                                    }

                                    // iUnitNo advances here for the branch position. If the slot
                                    // is also mounted, the unit row follows and iUnitNo advances
                                    // again at the end of the pass, so that slot uses two counts
                                    // against usBaseSlot.
                                    iUnitNo++;

                                    if (false == stSlot.bUnitEquip)
                                    {
                                        // An unmounted branch position adds no unit row, and
                                        // continue also skips the increment at the end of the
                                        // pass.
                                        continue;
                                    }
                                }
                        }

                        if ((int)TypeSupportInfo.WITH_FXV == m_systemMonitorCtl.iSupportInfo)
                        {
                            // In FXV mode, the 9-slot limit stops at UNITINFOLIST_MAXSLOT_UNIT_5UJ
                            // (9) units. The 4-slot value stops before the first I/O slot, so only
                            // the CPU row is listed from the main base.
                            if (((int)TypeSupportInfo.UNITINFOLIST_MAXSLOT_9 == SupportInfo_2) && (UNITINFOLIST_MAXSLOT_UNIT_5UJ <= iUnitNo))
                            {
                                break;
                            }
                            else if ((int)TypeSupportInfo.UNINFOLIST_MAXSLOT_4 == SupportInfo_2)
                            {
                                break;
                            }

                            // FXV slot rows are numbered by iUnitNo from 0, and DisplayDataBase
                            // shows them as iUnitNo + 1.
                            m_list.Add(CreateItemUnit_FXV(iUnitNo, stSlot));

                        }
                        else if ((int)TypeSupportInfo.WITH_LH == SupportInfo_1)
                        {
                            // LH rows use their own iSlotNo counter, not iUnitNo. Rows inserted
                            // for the extension, branch or end cover therefore do not shift the
                            // displayed slot numbers.
                            m_list.Add(CreateItemUnit(iBaseNo, iSlotNo, false, stSlot));
                            iSlotNo++;

                        }
                        else
                        {
                            // Multi-CPU is decided from the CPU count of the first base only, for
                            // every base.
                            bool bMultiCPU = ((1 < st.BaseDetailArray[0].usCpuCnt) ? true : false);

                            // Each position up to usBaseSlot gets a row, empty slots included,
                            // with iUnitNo as its slot number counted from 0. For an empty slot,
                            // CreateItemUnit returns a mostly empty entry.
                            m_list.Add(CreateItemUnit(iBaseNo, iUnitNo, bMultiCPU, stSlot));

                            foreach (STEXSRAM exSram in stSlot.exSramList)
                            {
                                if (exSram.bValid && "" != exSram.szUnitName)
                                {
                                    // Memory rows here use the global multi-CPU flag, not the
                                    // first-base count used for the slot row.
                                    m_list.Add(CreateItemExSram(iBaseNo, iUnitNo, st.bMultiCpu, exSram));
                                }
                            }
                        }
                        iUnitNo++;
                    }
                }

                // FXV mode processes only the first base. ADP rows are added after this loop ends.
                if ((int)TypeSupportInfo.WITH_FXV == m_systemMonitorCtl.iSupportInfo)
                {
                    break;
                }

                // 二重化ベースユニットを実装している・ベースユニットの場合は、二重化ベース間延長ケーブルの情報を表示
                if (m_systemMonitorCtl.IsDuplexProject()
                && (SystemMonitorDispMode.REDUDANT == m_systemMonitorCtl.GetSystemMonitorDispMode())
                && (0 < iBaseNo)
                && (iBaseNo < st.BaseDetailArray.Count - 1)
                && (st.BaseDetailArray[iBaseNo + 1].bBaseEquip)
                && ((ushort)TP_UNIT_TYPE.TP_UNIT_SIZE_SLIM_MBASE_ADP == st.BaseDetailArray[iBaseNo + 1].usBaseSeries6))
                {
                    // Route cable states are indexed from 0 for base 1, so base iBaseNo reads
                    // entry iBaseNo - 1, and the iBaseNo > 0 test above keeps the index from going
                    // negative. Both route rows follow all rows of the current base.
                    m_list.Add(CreateDuplexExtensionCableInfo(iBaseNo, UnitType.RouteNumber1, duplexExtensionCableInfo.Route1CableState[iBaseNo - 1].duplexExtensionCableState, duplexExtensionCableInfo.Route1CableState[iBaseNo - 1].duplexExtensionActiveState));
                    m_list.Add(CreateDuplexExtensionCableInfo(iBaseNo, UnitType.RouteNumber2, duplexExtensionCableInfo.Route2CableState[iBaseNo - 1].duplexExtensionCableState, duplexExtensionCableInfo.Route2CableState[iBaseNo - 1].duplexExtensionActiveState));
                }

                // The increment comes after the cable rows, which use the current index.
                iBaseNo++;
            }
            //ADPユニットを表示
            if ((int)TypeSupportInfo.WITH_FXV == m_systemMonitorCtl.iSupportInfo)
            {
                // ADP slots are numbered from 0 again, independent of the main-base positions.
                iSlotNo = 0;

                // In FXV mode, ADP units are always read from base index 1. BaseDetailArray must
                // therefore hold at least two entries.
                foreach (STIOSLOTDETAIL stSlot in st.BaseDetailArray[1].IoSlotDetailArray)
                {
                    // With the 9-slot limit, at most UNITINFOLIST_MAXSLOT_ADP_5UJ (4) ADP slots
                    // are listed. Any other support value lists every entry in the array.
                    if (((int)TypeSupportInfo.UNITINFOLIST_MAXSLOT_9 == SupportInfo_2) && (UNITINFOLIST_MAXSLOT_ADP_5UJ <= iSlotNo))
                    {
                        break;
                    }

                    // Each ADP row is inserted at the front of the list, so ADP rows appear above
                    // the main-base rows in reverse slot order. For example, slots 0 to 3 end up
                    // ordered 3, 2, 1, 0 at the top.
                    m_list.Insert(0, CreateItemAdp_FXV(iSlotNo, stSlot));
                    // Only the ADP counter advances here. It also drives the 4-slot limit above.
                    iSlotNo++;
                }
            }
        }//end GetSystemMonitorData()
        #endregion

        #region DisplayData
        /// <summary>グリッドのデータを表示する</summary>
        public void DisplayData()
        {
            // Kinds without an entry in this table are never drawn. In FXV mode, the replacement
            // table omits the series, management CPU and second and third address columns.
            Dictionary<DisplayItemKind, funcDisplayData> dic = new Dictionary<DisplayItemKind, funcDisplayData>()
            {                
                {DisplayItemKind.IONo, new funcDisplayData(DisplayDataIONo)},
                {DisplayItemKind.UnitName, new funcDisplayData(DisplayDataUnitName)},
                {DisplayItemKind.Series, new funcDisplayData(DisplayDataSeries)},
                {DisplayItemKind.ErrorStatus, new funcDisplayData(DisplayDataErrorStatus)},
                {DisplayItemKind.UnitStructure, new funcDisplayData(DisplayDataUnitStructure)},
                {DisplayItemKind.UnitPoint, new funcDisplayData(DisplayDataUnitPoint)},
                {DisplayItemKind.ManagementCPU, new funcDisplayData(DisplayDataManagementCPU)},
                {DisplayItemKind.NetStatNo, new funcDisplayData(DisplayDataNetStatNo)},
                {DisplayItemKind.NetStatNo2, new funcDisplayData(DisplayDataNetStatNo2)},
                {DisplayItemKind.NetStatNo3, new funcDisplayData(DisplayDataNetStatNo3)},
                {DisplayItemKind.IPAddressV4, new funcDisplayData(DisplayDataIPAddress_v4)},
                {DisplayItemKind.IPAddress2V4, new funcDisplayData(DisplayDataIPAddress2_v4)},
                {DisplayItemKind.IPAddress3V4, new funcDisplayData(DisplayDataIPAddress3_v4)},
                {DisplayItemKind.Synchronization, new funcDisplayData(DisplayDataSyncUnit)},
                {DisplayItemKind.FirmwareVersion, new funcDisplayData(DisplayDataFirmwareVersion)},
                {DisplayItemKind.ManufactureInfo, new funcDisplayData(DisplayDataManufactureNo)}
            };

            // The FXV table replaces the default one. Items that have a column but no FXV
            // function, such as the series or management CPU, keep empty cells.
            if ((int)TypeSupportInfo.WITH_FXV == m_systemMonitorCtl.iSupportInfo)
            {
                dic.Clear();
                dic = new Dictionary<DisplayItemKind, funcDisplayData>()
                {
                    {DisplayItemKind.IONo, new funcDisplayData(DisplayDataStartXY_FXV)},
                    {DisplayItemKind.UnitName, new funcDisplayData(DisplayDataUnitName)},
                    {DisplayItemKind.ErrorStatus, new funcDisplayData(DisplayDataErrorStatus)},
                    {DisplayItemKind.UnitStructure, new funcDisplayData(DisplayDataUnitStructure)},
                    {DisplayItemKind.UnitPoint, new funcDisplayData(DisplayDataUnitIOPoint_FXV)},
                    {DisplayItemKind.NetStatNo, new funcDisplayData(DisplayDataNetStatNo)},
                    {DisplayItemKind.IPAddressV4, new funcDisplayData(DisplayDataIPAddress_v4)},
                    {DisplayItemKind.FirmwareVersion, new funcDisplayData(DisplayDataFirmwareVersion)},
                    {DisplayItemKind.ManufactureInfo, new funcDisplayData(DisplayDataManufactureNo)}
                };
            }

            // 表示設定
            List<DisplayItemData> displayItemDataList = GetDisplaySetting();

            // Grid rows start at 1 because row 0 holds the column headers, and iRowNo is
            // incremented before use. Example: the third entry of m_list goes to grid row 3.
            int iRowNo = 0;
            int iColNo = 0;

            // ・グリッドコントロールに表示
            gridControl1.RowCount = m_list.Count;

            // ユニット情報
            foreach (UnitInfoListData st in m_list)
            {
                // Column 0 is rewritten on each pass for main-base and ADP rows, so a refresh does
                // not pile up the unit-number suffix that DisplayDataStartXY_FXV appends.
                iRowNo++;
                iColNo = 0;

                // グリッドに表示する行の位置合わせを（中央合わせ）する
                this.DisplayRowAlignment(iRowNo);

                // 基本設定
                this.DisplayDataBase(st, iRowNo);

                // 表示項目設定の内容 
                for (int dispItemNum = 0; dispItemNum < displayItemDataList.Count; dispItemNum++)
                {
                    // Visibility comes from the list just rebuilt, and the column index from
                    // InitializeGrid. An index of -1 or one beyond ColCount fails the check below,
                    // and the item is skipped.
                    if (displayItemDataList[dispItemNum].Visble)
                    {
                        iColNo = m_colInfo.GetColIndex(displayItemDataList[dispItemNum].Kind);

                        if (CheckValidateGridColNo(iColNo))
                        {
                            funcDisplayData func = null;
                            // Kinds without a function in the active table are skipped, and their
                            // cells are left as they were.
                            if (dic.TryGetValue(displayItemDataList[dispItemNum].Kind, out func))
                            {
                                // 設定した値のみ、ユニット情報一覧に表示する
                                func(st, displayItemDataList[dispItemNum], iRowNo, iColNo);
                            }
                        }
                    }

                }
            }
        }//end DisplayData()
        #endregion

        #region DisplayDataBase
        /// <summary>ユニット情報一覧で常に表示する項目の表示</summary>
        /// <param name="st">ユニット情報一覧データ</param>
        /// <param name="iRowNo">行No</param>
        /// <returns>処理が成功した場合true、そうでない場合はfalse</returns>
        private bool DisplayDataBase(UnitInfoListData st, int iRowNo)
        {
            string szBaseNo = "";

            // Rows outside 1 to RowCount are rejected before any cell is written.
            if (false == CheckValidateGridRowNo(iRowNo))
            {
                return false;
            }

            // 左端列
            int SupportInfo_1 = m_systemMonitorCtl.GetSupportInfo((uint)GXW3EntitySupportGrade.MPN, (uint)GXW3EntitySupportInformation.MpnInterface);
            // The row header always goes to column 0.
            int iColNo = 0;

            if ((int)TypeSupportInfo.WITH_FXV == m_systemMonitorCtl.iSupportInfo)
            {
                // In FXV mode, the base number identifies the main base or the ADP base. ADP rows
                // were created with base 1. Other values leave the row header empty.
                int iSlotNo = st.iBaseNo;
                switch (iSlotNo)
                {
                    case (int)BaseNo.BaseNo_Main:
                        if (UnitType.UnitTypeCPU == st.eUnitType)
                        {
                            gridControl1[iRowNo, iColNo].CellValue = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2001002); // CPU
                        }
                        else
                        {
                            // Example: slot 0 shows "1", and slot 5 shows "6".
                            gridControl1[iRowNo, iColNo].CellValue = (st.iSlotNo + 1).ToString(); // スロット番号(1開始)
                        }
                        break;
                    case (int)BaseNo.BaseNo_Expansion1:
                        // Example: ADP slot 2 shows the ADP label followed by "3".
                        gridControl1[iRowNo, iColNo].CellValue = (m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2001034) + (st.iSlotNo + 1).ToString()); // ADPスロット番号(1開始)
                        break;
                    default:
                        break;
                }

                // FXV rows return here, so the LH and default formats below never apply to them.
                return true;
            }
            else
            {
                // IsFoundationBase decides whether the row belongs to the main base. In redundant
                // duplex mode, the main-base label can add the system and the A/B side.
                if (m_systemMonitorCtl.IsFoundationBase(st.iBaseNo))
                {
                    // DuplexBaseMode
                    if (m_systemMonitorCtl.IsDuplexProject()
                    && (SystemMonitorDispMode.REDUDANT == m_systemMonitorCtl.GetSystemMonitorDispMode()))
                    {
                        string szAB = "";

                        // Side values other than A and B fall through to the not-connected text.
                        AbStatus abStatus = (AbStatus)m_systemMonitorCtl.GetAbStatus(st.iBaseNo);

                        if (AbStatus.A == abStatus)
                        {
                            szAB = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2002015); // A面
                        }
                        else if (AbStatus.B == abStatus)
                        {
                            szAB = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2002016); // B面
                        }
                        else
                        {
                            szAB = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2002024); // 未接続
                        }

                        // The side text is formatted into the system 1 or system 2 label. Any
                        // other control state shows the plain main-base label without the side.
                        CsStatus csStatus = (CsStatus)m_systemMonitorCtl.GetCsStatus(st.iBaseNo);

                        if (CsStatus.Control == csStatus)
                        {
                            szBaseNo = string.Format(m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2030012), szAB); // Main base(System1) + szAB面
                        }
                        else if (CsStatus.Standby == csStatus)
                        {
                            szBaseNo = string.Format(m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2030013), szAB); // Main base(System2) + szAB面
                        }
                        else
                        {
                            szBaseNo = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2030005); // Main base
                        }
                    }
                    else
                    {
                        szBaseNo = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2030005); // Main base
                    }
                }
                else
                {
                    if (m_systemMonitorCtl.IsDuplexProject()
                        && (SystemMonitorDispMode.REDUDANT == m_systemMonitorCtl.GetSystemMonitorDispMode()))
                    {
                        string szBase = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2030006); // Ext base.
                        // In redundant mode, extension bases are numbered from 0 after the main
                        // base. For example, base index 2 shows as extension 1.
                        int iBaseCount = st.iBaseNo - 1; // Main bseの分を減らす
                        szBaseNo = szBase + iBaseCount.ToString();
                    }
                    else
                    {
                        // Outside redundant mode, the base index is shown as it is. Example: base
                        // 1 shows the extension label followed by "1".
                        szBaseNo = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2030006) + st.iBaseNo.ToString(); // Ext base.
                    }
                }
            }

            // LH headers join the base label and the row text with a colon. Memory and route rows
            // have no LH case and leave column 0 unchanged.
            if ((int)TypeSupportInfo.WITH_LH == SupportInfo_1)
            {
                switch (st.eUnitType)
                {
                    case UnitType.UnitTypePower:
                        gridControl1[iRowNo, iColNo].CellValue = szBaseNo + ":" + m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2001001); // 電源
                        break;
                    case UnitType.UnitTypeCPU:
                        gridControl1[iRowNo, iColNo].CellValue = szBaseNo + ":" + m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2001002);// CPU
                        break;
                    case UnitType.UnitTypeUnit:
                        // LH slot numbers start at 0 and use ": " as the separator. The FXV path
                        // shows slots starting at 1.
                        gridControl1[iRowNo, iColNo].CellValue = szBaseNo + ": " + st.iSlotNo.ToString(); // スロット番号(0開始)
                        break;
                    case UnitType.UnitTypeBlock:
                        // Block rows show a dash in place of a slot number.
                        gridControl1[iRowNo, iColNo].CellValue = szBaseNo + ": -";
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Default headers join with a hyphen. Block rows have no case here, so their
                // header cell is left unchanged.
                switch (st.eUnitType)
                {
                    case UnitType.UnitTypePower:
                        gridControl1[iRowNo, iColNo].CellValue = szBaseNo + "-" + m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2001001); // 電源
                        break;
                    case UnitType.UnitTypeCPU:
                        gridControl1[iRowNo, iColNo].CellValue = szBaseNo + "-" + m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2001002);// CPU
                        break;
                    case UnitType.UnitTypeUnit:
                        // Example: a unit in slot 3 of the main base shows the main-base label, a
                        // hyphen, the slot text, a space and "3".
                        gridControl1[iRowNo, iColNo].CellValue = szBaseNo + "-" + m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2001003) + " " + st.iSlotNo.ToString(); // スロット番号
                        break;
                    case UnitType.UnitTypeExRam:
                        // Memory rows show only a tree mark under the preceding unit, so they must
                        // follow their CPU or slot row in m_list.
                        gridControl1[iRowNo, iColNo].CellValue = "       └";
                        break;
                    case UnitType.RouteNumber1:
                        // Route rows show only their route label, without the base label.
                        gridControl1[iRowNo, iColNo].CellValue = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2001036); //経路１
                        break;
                    case UnitType.RouteNumber2:
                        gridControl1[iRowNo, iColNo].CellValue = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2001037); //経路２
                        break;
                    default:
                        break;
                }
            }
            return true;
        }
        #endregion

        #region DisplayDataIONo
        /// <summary>グリッド1列目に表示する：I/O番号</summary>
        /// <param name="st">ユニット情報一覧データ</param>
        /// <param name="itemData">ユニット情報一覧データに含まれる表示項目設定構造体</param>
        /// <param name="iRowNo">行No</param>
        /// <param name="iColNo">列No</param>
        private void DisplayDataIONo(UnitInfoListData st, DisplayItemData itemData, int iRowNo, int iColNo)
        {
            if (false == CheckValidateGridRowCol(iRowNo, iColNo))
            {
                return;
            }

            // A unit whose point text equals the formatted zero count is treated as having no
            // known I/O number.
            string szUnknownIO = string.Format(m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2500001), 0); // 0000(H)

            // Rows that are not unit rows, and unmounted rows, show the blank item unless they are
            // mounted and carry one of the four multi-CPU I/O numbers. Example: a CPU row with
            // 0x3E10 shows "3E10".
            if ((UnitType.UnitTypeUnit != st.eUnitType) ||
                (false == st.bUnitEquip))
            {
                gridControl1[iRowNo, iColNo].CellValue = szBlankItem;

                if ((true == st.bUnitEquip) &&
                    ((IONUMBER_MULTI1 == st.iIONo) || (IONUMBER_MULTI2 == st.iIONo) || (IONUMBER_MULTI3 == st.iIONo) || (IONUMBER_MULTI4 == st.iIONo)))
                {
                    // The alignment part of the format is 0, so the value appears as at least four
                    // upper-case hex digits.
                    gridControl1[iRowNo, iColNo].CellValue = string.Format("{0,0:X4}", st.iIONo);
                }

                // In support mode 4, the fixed row m_M2GTSN (3) always shows its I/O number. This
                // depends on that row's position in m_list.
                if ((4 == m_systemMonitorCtl.iSupportInfo) && (m_M2GTSN == iRowNo))
                {
                    gridControl1[iRowNo, iColNo].CellValue = string.Format("{0,0:X4}", st.iIONo);
                }
            }
            else
            {
                // A unit row whose I/O number is 0xFFFF0, or whose point text equals the
                // zero-count text, shows the blank item. Other unit rows show the number in hex,
                // for example 0x20 as "0020".
                if ((st.iIONo == 0xFFFF0) ||
                    (st.szPoint == szUnknownIO))
                {
                    gridControl1[iRowNo, iColNo].CellValue = szBlankItem;
                    return;
                }
                else
                {
                    gridControl1[iRowNo, iColNo].CellValue = string.Format("{0,0:X4}", st.iIONo);
                }
            }
        }
        #endregion

        #region DisplayDataUnitName
        /// <summary>グリッド1列目に表示する：ユニット名</summary>
        /// <param name="st">ユニット情報一覧データ</param>
        /// <param name="itemData">ユニット情報一覧データに含まれる表示項目設定構造体</param>
        /// <param name="iRowNo">行No</param>
        /// <param name="iColNo">列No</param>
        private void DisplayDataUnitName(UnitInfoListData st, DisplayItemData itemData, int iRowNo, int iColNo)
        {
            if (false == CheckValidateGridRowCol(iRowNo, iColNo))
            {
                return;
            }
            // The stored name is written first and may then be replaced by the support-value-4
            // override.
            gridControl1[iRowNo, iColNo].CellValue = st.szUnitName;
            // In support mode 4, rows 3 and 4 are identified by position alone. Any change to the
            // row order in GetSystemMonitorData shifts which units these overrides hit.
            if (4 == m_systemMonitorCtl.iSupportInfo)
            {
                if ((m_M2GTSN == iRowNo) || (m_M2GEnpty == iRowNo))
                {
                    gridControl1[iRowNo, iColNo].CellValue = szBlankItem;
                }
            }
        }
        #endregion

        #region DisplayDataSeries
        /// <summary>グリッド1列目に表示する：シリーズ</summary>
        /// <param name="st">ユニット情報一覧データ</param>
        /// <param name="itemData">ユニット情報一覧データに含まれる表示項目設定構造体</param>
        /// <param name="iRowNo">行No</param>
        /// <param name="iColNo">列No</param>
        private void DisplayDataSeries(UnitInfoListData st, DisplayItemData itemData, int iRowNo, int iColNo)
        {
            if (false == CheckValidateGridRowCol(iRowNo, iColNo))
            {
                return;
            }

            // Shows the series text set by the Create methods. LH inserted rows carry the QE
            // series text.
            gridControl1[iRowNo, iColNo].CellValue = st.szUnitSeries;
        }
        #endregion

        #region DisplayDataErrorStatus
        /// <summary>グリッド1列目に表示する：エラー状態</summary>
        /// <param name="st">ユニット情報一覧データ</param>
        /// <param name="itemData">ユニット情報一覧データに含まれる表示項目設定構造体</param>
        /// <param name="iRowNo">行No</param>
        /// <param name="iColNo">列No</param>
        private void DisplayDataErrorStatus(UnitInfoListData st, DisplayItemData itemData, int iRowNo, int iColNo)
        {
            if (false == CheckValidateGridRowCol(iRowNo, iColNo))
            {
                return;
            }

            gridControl1[iRowNo, iColNo].CellValue = st.szErrorStatus;
            // Long status texts are cut with an ellipsis to fit the column width.
            gridControl1[iRowNo, iColNo].Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
        }
        #endregion

        #region DisplayDataUnitStructure
        /// <summary>グリッド1列目に表示する：型式</summary>
        /// <param name="st">ユニット情報一覧データ</param>
        /// <param name="itemData">ユニット情報一覧データに含まれる表示項目設定構造体</param>
        /// <param name="iRowNo">行No</param>
        /// <param name="iColNo">列No</param>
        private void DisplayDataUnitStructure(UnitInfoListData st, DisplayItemData itemData, int iRowNo, int iColNo)
        {
            if (false == CheckValidateGridRowCol(iRowNo, iColNo))
            {
                return;
            }
            // Shows the kind text, which ConvertUnitTypeString may already have changed for the
            // three removable-CPU names.
            gridControl1[iRowNo, iColNo].CellValue = st.szUnitKind;
        }
        #endregion

        #region DisplayDataUnitPoint
        /// <summary>グリッド1列目に表示する： I/O点数</summary>
        /// <param name="st">ユニット情報一覧データ</param>
        /// <param name="itemData">ユニット情報一覧データに含まれる表示項目設定構造体</param>
        /// <param name="iRowNo">行No</param>
        /// <param name="iColNo">列No</param>
        private void DisplayDataUnitPoint(UnitInfoListData st, DisplayItemData itemData, int iRowNo, int iColNo)
        {
            if (false == CheckValidateGridRowCol(iRowNo, iColNo))
            {
                return;
            }

            // Only mounted unit rows show the stored point text. CPU, memory, block, power and
            // route rows show the blank item.
            if ((UnitType.UnitTypeUnit != st.eUnitType) ||
                (false == st.bUnitEquip))
            {
                gridControl1[iRowNo, iColNo].CellValue = szBlankItem;
                if (4 == m_systemMonitorCtl.iSupportInfo)
                {
                    if (m_M2GTSN == iRowNo)
                    {
                        // Row m_M2GTSN shows whatever point text its entry holds, even when
                        // unmounted.
                        gridControl1[iRowNo, iColNo].CellValue = st.szPoint;
                    }
                    // Row m_M2GEnpty (4) shows a zero point count rather than the blank item.
                    if (m_M2GEnpty == iRowNo)
                    {
                        gridControl1[iRowNo, iColNo].CellValue = GetDisplayDataByPoint(0);//0x0000
                    }
                }
            }
            else
            {
                gridControl1[iRowNo, iColNo].CellValue = st.szPoint;
            }
        }
        #endregion

        #region DisplayDataManagementCPU
        /// <summary>グリッド1列目に表示する：管理CPU</summary>
        /// <param name="st">ユニット情報一覧データ</param>
        /// <param name="itemData">ユニット情報一覧データに含まれる表示項目設定構造体</param>
        /// <param name="iRowNo">行No</param>
        /// <param name="iColNo">列No</param>
        private void DisplayDataManagementCPU(UnitInfoListData st, DisplayItemData itemData, int iRowNo, int iColNo)
        {
            if (false == CheckValidateGridRowCol(iRowNo, iColNo))
            {
                return;
            }
            // CPU rows hold the blank item, and unit rows hold the text built by the controller.
            gridControl1[iRowNo, iColNo].CellValue = st.szManagemetCPU;
        }
        #endregion

        #region DisplayDataNetStatNo
        /// <summary>グリッド1列目に表示する：ネットワークNo</summary>
        /// <param name="st">ユニット情報一覧データ</param>
        /// <param name="itemData">ユニット情報一覧データに含まれる表示項目設定構造体</param>
        /// <param name="iRowNo">行No</param>
        /// <param name="iColNo">列No</param>
        private void DisplayDataNetStatNo(UnitInfoListData st, DisplayItemData itemData, int iRowNo, int iColNo)
        {
            if (false == CheckValidateGridRowCol(iRowNo, iColNo))
            {
                return;
            }
            // Network 1 number as built by the controller for CPU and unit rows.
            gridControl1[iRowNo, iColNo].CellValue = st.szNetStatNo;
        }
        #endregion

        #region DisplayDataNetStatNo2
        /// <summary>グリッド1列目に表示する：ネットワークNo</summary>
        /// <param name="st">ユニット情報一覧データ</param>
        /// <param name="itemData">ユニット情報一覧データに含まれる表示項目設定構造体</param>
        /// <param name="iRowNo">行No</param>
        /// <param name="iColNo">列No</param>
        private void DisplayDataNetStatNo2(UnitInfoListData st, DisplayItemData itemData, int iRowNo, int iColNo)
        {
            // マルチCPU時に表示する項目なので、表示可能なチェックは他の関数のチェックを使用

            if (false == CheckValidateGridRowCol(iRowNo, iColNo))
            {
                return;
            }

            // Network 2 number. Power, memory and ADP rows keep their Initialize value here.
            gridControl1[iRowNo, iColNo].CellValue = st.szNetStatNo2;
        }
        #endregion

        #region DisplayDataNetStatNo3
        /// <summary>グリッド1列目に表示する：ネットワークNo3</summary>
        /// <param name="st">ユニット情報一覧データ</param>
        /// <param name="itemData">ユニット情報一覧データに含まれる表示項目設定構造体</param>
        /// <param name="iRowNo">行No</param>
        /// <param name="iColNo">列No</param>
        private void DisplayDataNetStatNo3(UnitInfoListData st, DisplayItemData itemData, int iRowNo, int iColNo)
        {
            // マルチCPU時に表示する項目なので、表示可能なチェックは他の関数のチェックを使用

            if (false == CheckValidateGridRowCol(iRowNo, iColNo))
            {
                return;
            }

            // Filled only with M2G support. On other paths the field keeps its Initialize value.
            gridControl1[iRowNo, iColNo].CellValue = st.szNetStatNo3;
        }
        #endregion

        #region DisplayDataIPAddress_v4
        /// <summary>グリッド1列目に表示する：IPアドレス1 V4</summary>
        /// <param name="st">ユニット情報一覧データ</param>
        /// <param name="itemData">ユニット情報一覧データに含まれる表示項目設定構造体</param>
        /// <param name="iRowNo">行No</param>
        /// <param name="iColNo">列No</param>
        private void DisplayDataIPAddress_v4(UnitInfoListData st, DisplayItemData itemData, int iRowNo, int iColNo)
        {
            if (false == CheckValidateGridRowCol(iRowNo, iColNo))
            {
                return;
            }

            // Address 1 in IPv4 form. On the M2G CPU row it comes from the first I/O slot.
            gridControl1[iRowNo, iColNo].CellValue = st.szIPAddress;
        }
        #endregion

        #region DisplayDataIPAddress2_v4
        /// <summary>グリッド1列目に表示する：IPアドレス2 V4</summary>
        /// <param name="st">ユニット情報一覧データ</param>
        /// <param name="itemData">ユニット情報一覧データに含まれる表示項目設定構造体</param>
        /// <param name="iRowNo">行No</param>
        /// <param name="iColNo">列No</param>
        private void DisplayDataIPAddress2_v4(UnitInfoListData st, DisplayItemData itemData, int iRowNo, int iColNo)
        {
            // マルチCPU時に表示する項目なので、表示可能なチェックは他の関数のチェックを使用

            if (false == CheckValidateGridRowCol(iRowNo, iColNo))
            {
                return;
            }

            // Address 2 in IPv4 form, read from the row's own slot.
            gridControl1[iRowNo, iColNo].CellValue = st.szIPAddress2;
        }
        #endregion
        #region DisplayDataIPAddress3_v4
        /// <summary>グリッド1列目に表示する：IPアドレス3 V4</summary>
        /// <param name="st">ユニット情報一覧データ</param>
        /// <param name="itemData">ユニット情報一覧データに含まれる表示項目設定構造体</param>
        /// <param name="iRowNo">行No</param>
        /// <param name="iColNo">列No</param>
        private void DisplayDataIPAddress3_v4(UnitInfoListData st, DisplayItemData itemData, int iRowNo, int iColNo)
        {
            // マルチCPU時に表示する項目なので、表示可能なチェックは他の関数のチェックを使用

            if (false == CheckValidateGridRowCol(iRowNo, iColNo))
            {
                return;
            }
            // Address 3 exists only on the M2G path.
            gridControl1[iRowNo, iColNo].CellValue = st.szIPAddress3;
        }
        #endregion

        #region DisplayDataSyncUnit
        /// <summary>グリッド1列目に表示する：同期ユニット</summary>
        /// <param name="st">ユニット情報一覧データ</param>
        /// <param name="itemData">ユニット情報一覧データに含まれる表示項目設定構造体</param>
        /// <param name="iRowNo">行No</param>
        /// <param name="iColNo">列No</param>
        private void DisplayDataSyncUnit(UnitInfoListData st, DisplayItemData itemData, int iRowNo, int iColNo)
        {
            if (false == CheckValidateGridRowCol(iRowNo, iColNo))
            {
                return;
            }
            // Sync unit text that the controller produced for CPU and unit rows.
            gridControl1[iRowNo, iColNo].CellValue = st.szSyncUnit;
        }
        #endregion

        #region DisplayDataFirmwareVersion
        /// <summary>グリッド1列目に表示する: ファームウェアバージョン</summary>
        /// <param name="st">ユニット情報一覧データ</param>
        /// <param name="itemData">ユニット情報一覧データに含まれる表示項目設定構造体</param>
        /// <param name="iRowNo">行No</param>
        /// <param name="iColNo">列No</param>
        private void DisplayDataFirmwareVersion(UnitInfoListData st, DisplayItemData itemData, int iRowNo, int iColNo)
        {
            if (false == CheckValidateGridRowCol(iRowNo, iColNo))
            {
                return;
            }
            // For mounted CPU and unit rows, an empty version has already become the blank item.
            gridControl1[iRowNo, iColNo].CellValue = st.szFirmwareVersion;
        }
        #endregion

        #region DisplayDataManufactureNo
        /// <summary>グリッド1列目に表示する：ICカード情報</summary>
        /// <param name="st">ユニット情報一覧データ</param>
        /// <param name="itemData">ユニット情報一覧データに含まれる表示項目設定構造体</param>
        /// <param name="iRowNo">行No</param>
        /// <param name="iColNo">列No</param>
        private void DisplayDataManufactureNo(UnitInfoListData st, DisplayItemData itemData, int iRowNo, int iColNo)
        {
            if (false == CheckValidateGridRowCol(iRowNo, iColNo))
            {
                return;
            }
            // Manufacture text, with the hyphen already inserted for the Q and QE series.
            gridControl1[iRowNo, iColNo].CellValue = st.szManufactureInfo;
        }
        #endregion

        #region DisplayRowAlignment
        /// <summary>グリッドに表示する行の位置合わせ設定する</summary>
        /// <param name="iRowNo">行No</param>
        private void DisplayRowAlignment(int iRowNo)
        {
            // Only the row-header cell in column 0 is centred. Item columns keep the grid's
            // alignment.
            if (false == CheckValidateGridRowNo(iRowNo))
            {
                return;
            }

            // グリッドに表示する行の位置合わせを（中央合わせ）する
            gridControl1[iRowNo, 0].HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
        }
        #endregion

        #region CheckValidate
        /// <summary>行Noが正常か判断する</summary>
        /// <param name="iRowNo">行番号</param>
        /// <returns>指定値が正しかった場合True、誤っていた場合False</returns>
        private bool CheckValidateGridRowNo(int iRowNo)
        {
            // Valid rows run from 1 to RowCount inclusive, and row 0 (the header) is rejected.
            // Column validation works the same way.
            if ((0 >= iRowNo) ||
                (gridControl1.RowCount < iRowNo))
            {
                return false;
            }
            return true;
        }
        /// <summary>列Noが正常か判断する</summary>
        /// <param name="iColNo">列番号</param>
        /// <returns>指定値が正しかった場合True、誤っていた場合False</returns>
        private bool CheckValidateGridColNo(int iColNo)
        {
            // Column 0 holds the row header and is rejected, so no item function can overwrite it
            // through its column index.
            if ((0 >= iColNo) ||
                (gridControl1.ColCount < iColNo))
            {
                return false;
            }
            return true;
        }
        /// <summary>行No、列Noが正常か判断する</summary>
        /// <param name="iRowNo">行番号</param>
        /// <param name="iColNo">列番号</param>
        /// <returns>指定値が正しかった場合True、誤っていた場合False</returns>
        private bool CheckValidateGridRowCol(int iRowNo, int iColNo)
        {
            // Both checks must pass, and every display function calls this before writing.
            if ((false == CheckValidateGridRowNo(iRowNo)) ||
                (false == CheckValidateGridColNo(iColNo)))
            {
                return false;
            }
            return true;
        }
        #endregion
        #endregion

        #region ConvertUnitTypeString
        /// <summary>ユニット種別文字列を変更</summary>
        /// <param name="szUnitName">ユニット名</param>
        /// <param name="szUnitType">ユニット種別</param>
        private void ConvertUnitTypeString(string szUnitName, ref string szUnitType)
        {
            // An exact, case-sensitive match against three names. Any other name leaves the kind
            // text unchanged, and the ref parameter updates the entry's field in place.
            if (("RJ72GF15-T2" == szUnitName) || ("RJ72GF15-T2(SR)" == szUnitName) || ("RJ72GF15-T2(LR)" == szUnitName))
            {
                szUnitType = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2002020);//ユニットを取外し可能なCPU
            }
        }
        #endregion
        #region DisplayDataStartXY_FXV
        /// <summary>グリッド1列目に表示する：開始XY</summary>
        /// <param name="st">ユニット情報一覧データ</param>
        /// <param name="itemData">ユニット情報一覧データに含まれる表示項目設定構造体</param>
        /// <param name="iRowNo">行No</param>
        /// <param name="iColNo">列No</param>
        private void DisplayDataStartXY_FXV(UnitInfoListData st, DisplayItemData itemData, int iRowNo, int iColNo)
        {
            if (false == CheckValidateGridRowCol(iRowNo, iColNo))
            {
                return;
            }

            // Checks run in order: unmounted, intelligent unit, CPU, unreadable number, then
            // decode. An intelligent unit therefore gets its suffix even when its number equals
            // START_XY_ERROR.
            if (false == st.bUnitEquip) // 実装がない
            {
                gridControl1[iRowNo, iColNo].CellValue = szBlankItem;
            }
            else if (UnitType.UnitTypeIntelliUnit == st.eUnitType)
            {
                // This appends "[U<hex>]" to the row-header cell that DisplayDataBase already
                // filled. DisplayDataBase must therefore run before this display function for each
                // row, or the suffix would land on an empty cell.
                gridControl1[iRowNo, 0].CellValue += string.Format("[U{0:X}]", st.iIONo);
                gridControl1[iRowNo, iColNo].CellValue = szBlankItem;
            }
            else if (UnitType.UnitTypeCPU == st.eUnitType)
            {
                // CPU rows always start at X0 and Y0, whatever their stored number.
                gridControl1[iRowNo, iColNo].CellValue = "X0,Y0";
            }
            else if (START_XY_ERROR == st.iIONo) // 取得不可
            {
                gridControl1[iRowNo, iColNo].CellValue = szBlankItem;
            }
            else
            {
                // The low byte of iIONo gives the X start and the high byte the Y start, each
                // counted in blocks of eight points, and both are shown in octal. For example,
                // 0x0203 gives X = 3 * 8 = 24 and Y = 2 * 8 = 16, which display as "X30,Y20". If
                // both bytes are zero, the cell shows the blank item.
                int iXpoint = (st.iIONo & 0x00FF) * 8;
                // More examples: 0x0005 gives only X = 40, shown as "X50", and 0x0300 gives only Y
                // = 24, shown as "Y30".
                int iYpoint = ((st.iIONo & 0xFF00) >> 8) * 8;

                if ((0 != iXpoint) && (0 == iYpoint)) // X点
                {
                    // Convert.ToString with base 8 writes octal digits without leading zeros.
                    gridControl1[iRowNo, iColNo].CellValue = "X" + Convert.ToString(iXpoint, 8);
                }
                else if ((0 == iXpoint) && (0 != iYpoint)) // Y点
                {
                    gridControl1[iRowNo, iColNo].CellValue = "Y" + Convert.ToString(iYpoint, 8);
                }
                else if ((0 != iXpoint) && (0 != iYpoint)) // X/Y点
                {
                    gridControl1[iRowNo, iColNo].CellValue = "X" + Convert.ToString(iXpoint, 8) + ",Y" + Convert.ToString(iYpoint, 8);
                }
                else
                {
                    gridControl1[iRowNo, iColNo].CellValue = szBlankItem;
                }
            }
        }
        #endregion

        #region DisplayDataUnitIOPoint_FXV
        /// <summary>グリッド1列目に表示する：IO点数</summary>
        /// <param name="st">ユニット情報一覧データ</param>
        /// <param name="itemData">ユニット情報一覧データに含まれる表示項目設定構造体</param>
        /// <param name="iRowNo">行No</param>
        /// <param name="iColNo">列No</param>
        private void DisplayDataUnitIOPoint_FXV(UnitInfoListData st, DisplayItemData itemData, int iRowNo, int iColNo)
        {
            if (false == CheckValidateGridRowCol(iRowNo, iColNo))
            {
                return;
            }

            // Mounted rows of any type show the stored X/Y text. ADP rows never set it, so they
            // show their Initialize value.
            if (false == st.bUnitEquip)
            {
                gridControl1[iRowNo, iColNo].CellValue = szBlankItem;
            }
            else
            {
                gridControl1[iRowNo, iColNo].CellValue = st.szPoint;
            }
        }
        #endregion
        private void UnitInfoListDlg_Load(object sender, EventArgs e)
        {
            try
            {
                // Data is read and drawn before the current cell moves. The move raises
                // CurrentCellMoved, which highlights row 1. Any exception is shown through
                // SystemMonitorMessage, and the dialog stays open.
                GetSystemMonitorData();
                DisplayData();

                // Cell (1, 1) assumes at least one data row and one visible column.
                gridControl1.CurrentCell.MoveTo(1, 1);
            }
            catch (System.Exception ex)
            {
                SystemMonitorMessage.Instance.ShowMessage(ex);
            }
        }

        private void btnCSVCreate_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors that CreateCSVFile does not handle itself end up here and are shown as a
                // message.
                CreateCSVFile();
            }
            catch (System.Exception ex)
            {
                SystemMonitorMessage.Instance.ShowMessage(ex);
            }
        }

        #region CreateCSVFile(CSVを作成)

        /// <summary>
        /// CSVファイル作成ボタンのクリック
        /// </summary>
        public void CreateCSVFile()
        {
            // The file dialog is disposed when the block ends, on every return path.
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                // ユーザーに csv のファイルパスを選択させる
                saveFileDialog.DefaultExt = "csv";
                saveFileDialog.Filter = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2030003);
                // Cancelling the file dialog writes nothing.
                if (DialogResult.OK != saveFileDialog.ShowDialog())
                {
                    return;
                }

                string path = saveFileDialog.FileName;

                // CSV作成
                string szText = GetCSVFileData();

                // ファイル保出力処理
                StreamWriter sw = null;
                // Only opening the file is guarded: a failure shows the access message and returns
                // without writing. The "unicode" name gives UTF-16 little-endian, StreamWriter
                // writes its byte order mark first, and false overwrites any existing file.
                try
                {
                    // 今回Unicodecを採用
                    sw = new StreamWriter(path, false, Encoding.GetEncoding("unicode"));
                }
                catch (System.Exception)
                {
                    // ユーザが参照したディレクトリにアクセスできない場合、アクセス権を持つフォルダを選択するように促す
                    SystemMonitorMessage.Instance.ShowMessage(GXW3StringID.CSVM_IDS_UI3000006);
                    return;
                }
                // The whole text was built before the file was opened. Exceptions from writing are
                // not caught here and reach btnCSVCreate_Click.
                sw.Write(szText);
                sw.Close();
            }
        }

        /// <summary>CSVファイル作成データ生成</summary>
        /// <returns>作成したCSVファイルデータ</returns>
        private string GetCSVFileData()
        {
            // CSVファイルのデータを作成

            StringBuilder szData = new StringBuilder();

            // 設定情報を出力
            szData.Append(m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2030002));
            // A title line from the string table comes first. Every line ends with CR LF.
            szData.Append("\r\n");

            // The export includes header row 0 and column 0, and each bound is inclusive. Cells
            // are tab-separated and wrapped in brackets, and embedded line breaks are removed.
            for (int i = 0; i <= gridControl1.RowCount; i++)
            {
                for (int j = 0; j <= gridControl1.ColCount; j++)
                {
                    // Example: a row whose header is "CPU" and whose cells are "X" and empty
                    // becomes "[CPU]", tab, "[X]", tab, "[]".
                    if (0 < j)
                    {
                        szData.Append("\t");
                    }
                    string szPrintData = "";
                    // Null cells become empty text, written as "[]".
                    if (null != gridControl1[i, j].CellValue)
                    {
                        szPrintData = gridControl1[i, j].CellValue.ToString();
                    }
                    // In FXV mode, a space is appended to every first-column value.
                    if ((int)TypeSupportInfo.WITH_FXV == m_systemMonitorCtl.iSupportInfo && 0 == j)
                    {
                        szPrintData += " ";
                    }

                    // Only CR LF pairs are removed from cell text.
                    szPrintData = szPrintData.Replace("\r\n", "");
                    szData.Append("[").Append(szPrintData).Append("]");
                }
                szData.Append("\r\n");
            }
            return szData.ToString();
        }
        #endregion//end CreateCSVFile()

        //  button 関係
        #region buttonClick

        #region btnClose_Click(閉じる)
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing raises FormClosed, which notifies the controller.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (System.Exception ex)
            {
                SystemMonitorMessage.Instance.ShowMessage(ex);
            }
        }
        #endregion

        #endregion

        #region グリッドイベント・メソッド

        // セルアクティブ化
        #region gridControl1_CurrentCellMoved
        private void gridControl1_CurrentCellMoved(object sender, Syncfusion.Windows.Forms.Grid.GridCurrentCellMovedEventArgs e)
        {
            try
            {
                // Example: moving from row 2 to row 5 restores row 2 from the saved colours, saves
                // row 5's column 1 colours, paints row 5 with the highlight colours and records 5.
                int iCurrentRowIndex = gridControl1.CurrentCell.RowIndex;

                // グリッドの１行目の場合、行色は変えない
                if (0 >= iCurrentRowIndex)
                {
                    // Moving onto the header row leaves the current highlight in place.
                    return;
                }

                if (_iAfterCurrentRow == iCurrentRowIndex)
                {
                    // Moving within the same row changes nothing.
                    return;
                }

                // The saved colors are restored on the previous row before new colors are saved.
                // Row 0 never gets the highlight.
                if (0 < _iAfterCurrentRow)
                {
                    // 変えた色は元に戻す
                    for (int i = 1; i <= gridControl1.ColCount; i++)
                    {
                        // Every item column gets the colours saved from column 1, so any cell
                        // whose own colours differ is reset to those.
                        gridControl1[_iAfterCurrentRow, i].BackColor = _iAfterCurrentRowColor;
                        gridControl1[_iAfterCurrentRow, i].TextColor = _iAfterCurrentStringColor;
                    }
                }

                // 選択色に変更する前に今の色保存する
                _iAfterCurrentRowColor = gridControl1[iCurrentRowIndex, 1].BackColor;
                // The colours are saved before the highlight is painted, or the restore would
                // bring back the highlight colours.
                _iAfterCurrentStringColor = gridControl1[iCurrentRowIndex, 1].TextColor;
                for (int j = 1; j <= gridControl1.ColCount; j++)
                {
                    gridControl1[iCurrentRowIndex, j].BackColor = SystemColors.Highlight;
                    gridControl1[iCurrentRowIndex, j].TextColor = SystemColors.HighlightText;
                }

                // The first move has no previous row, because this field starts at 0 and the
                // restore step is skipped.
                _iAfterCurrentRow = iCurrentRowIndex;
            }
            catch (System.Exception ex)
            {
                SystemMonitorMessage.Instance.ShowMessage(ex);
            }
        }
        #endregion

        /// <summary>Method canceling the cell editing</summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Event data for this method</param>
        /// <remarks>This method is called prior to editing a cell</remarks>
        void GridCurrentCellStartEditing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // 編集モード起動を防止する
            e.Cancel = true;
        }

        #endregion
        #region UnitInfoListDlg_FormClosed
        private void UnitInfoListDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Tells the controller the dialog has closed. Errors are shown as a message and
                // not rethrown.
                m_systemMonitorCtl.UnitInfoListDlgClose();
            }
            catch (System.Exception ex)
            {
                SystemMonitorMessage.Instance.ShowMessage(ex);
            }
        }
        #endregion

        #region UnitInfoList_KeyDown
        /// <summary>
        /// ユニット情報画面上のすべてのコントロール操作で発生するKeyDown関数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UnitInfoList_KeyDown(object sender, KeyEventArgs e)
        {
            // The form sees keys first because KeyPreview is set. Escape clicks the cancel button,
            // which the designer sets to btnClose.
            if (Keys.Escape == e.KeyCode && this.CancelButton != null)
            {
                // キー設計書 6. L-O.CSS_* [閉じる]
                e.Handled = true;
                this.CancelButton.PerformClick();
            }
            else if (Keys.Tab == e.KeyCode)
            {
                // [TAB]キー、[TAB]+[Shift]
                e.Handled = true;
                // Tab moves forward and Shift+Tab backward through tab stops, wrapping at the
                // ends. Arrow keys and Return pass on to the grid, where gridControl1_KeyDown
                // swallows Return. Any other key without Alt is marked handled and ignored.
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
            else if (e.Alt)
            {
                // Alt + Key 入力
                SetAccessKey(e);
            }
            // Syncfusionグリッドコントロールのキーデータを取得するため、制限対象外
            else if (Keys.Up != e.KeyCode &&
                     Keys.Down != e.KeyCode &&
                     Keys.Right != e.KeyCode &&
                     Keys.Left != e.KeyCode &&
                     Keys.Return != e.KeyCode)
            {
                // 制御キー以外は無効とする
                e.Handled = true;
            }
        }
        #endregion

        #region gridControl1_KeyDown
        /// <summary>
        /// ユニット情報画面上のグリッドコントロールのキー操作で発生するKeyDown関数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridControl1_KeyDown(object sender, KeyEventArgs e)
        {
            // Swallows Return so the grid does not act on it. Other keys reach the grid as usual.
            if (Keys.Return == e.KeyCode)
            {
                // [Enter]キーを無効化する
                e.Handled = true;
            }
        }
        #endregion

        #region SetAccessKey
        /// <summary>
        /// AlterキーによるAccessKey設定
        /// </summary>
        /// <param name="e"></param>
        private void SetAccessKey(KeyEventArgs e)
        {
            // ■Alt + C[CSVを作成] 
            if (e.KeyCode == Keys.C)
            {
                // Alt+C focuses and clicks the CSV button. Other Alt combinations are not marked
                // handled.
                e.Handled = true;
                this.btnCSVCreate.Focus();
                this.btnCSVCreate.PerformClick();
            }
        }
        #endregion

        #region 二重化ユニット用

        #region CreateDuplexExtensionCableInfo
        /// <summary>Create DuplexExtensionCableInfo</summary>
        /// <param name="iBaseNo">ベースNo</param>
        /// <param name="RouteNumber">経路番号</param>
        /// <param name="duplexExtensionCableState">二重化ベース間延長ケーブル結線状態情報</param>
        /// <param name="duplexExtensionActiveState">二重化ベース間延長ケーブルACTIVE状態情報</param>
        /// <returns>ユニット情報一覧表示用の二重化ベース間延長ケーブル情報</returns>
        private UnitInfoListData CreateDuplexExtensionCableInfo(int iBaseNo, UnitType RouteNumber, DuplexExtensionCableState duplexExtensionCableState, DuplexExtensionActiveState duplexExtensionActiveState)
        {
            UnitInfoListData st = new UnitInfoListData();
            // Slot -1 means the row has no slot. Its header comes from the route type.
            st.Initialize(iBaseNo, -1);

            // Any other route type returns a default row. The type is left as power, so that row
            // shows a base power header.
            if ((UnitType.RouteNumber1 != RouteNumber) && (UnitType.RouteNumber2 != RouteNumber))
            {
                return st;
            }

            st.eUnitType = RouteNumber;
            // Kind, status and name start as the blank item and are replaced below where the cable
            // state allows.
            st.szUnitKind = szBlankItem;
            st.szErrorStatus = szBlankItem;
            st.szUnitName = szBlankItem;

            // 延長ケーブルが接続されている場合、ベースと装着している基板の種類を表示する
            if ((DuplexExtensionCableState.Connect == duplexExtensionCableState))
            {
                // メインベースと延長ベースの情報を表示可能か
                if (m_systemMonitorCtl.IsFoundationBase(iBaseNo))
                {
                    // On the main base, a connected cable shows the system and side of the base it
                    // reaches.
                    CreateDuplexExtensionCableInfo_MainBaseAndExtensionBase(RouteNumber, ref st);
                }
                // LRMであることは決まっているので、ACTIVEの状態を表示する
                else
                {
                    // ACTIVE or STANDBY or SEPARATE
                    if (DuplexExtensionActiveState.Active == duplexExtensionActiveState)
                    {
                        // On other bases, only the active state is shown: active, standby, or the
                        // blank item for any other state.
                        st.szUnitKind = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2030009);//ACTIVE
                    }
                    else if (DuplexExtensionActiveState.InActive == duplexExtensionActiveState)
                    {
                        st.szUnitKind = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2030010);//STANDBY
                    }
                    else
                    {
                        // 何かしらの強制切断取得エラーで切り離し状態になっている
                        st.szUnitKind = szBlankItem;
                    }
                }
            }
            else
            {
                // 延長ケーブルが確認できない場合は、エラー表示
                st.szErrorStatus = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2030011);
            }

            // A cable that is not connected keeps the blank kind and shows the cable error text as
            // its status.
            return st;
        }
        #endregion

        #region CreateDuplexExtensionCableInfo_MainBaseAndExtensionBase
        /// <summary>Create DuplexExtensionCableInfo_MainBaseAndExtensionBase</summary>
        /// <param name="RouteNumber">経路番号</param>
        /// <param name="stData">ユニット情報</param>
        private void CreateDuplexExtensionCableInfo_MainBaseAndExtensionBase(UnitType RouteNumber, ref UnitInfoListData stData)
        {
            // 初期値
            CsStatus csStatus = CsStatus.Unknown;
            AbStatus abStatus = AbStatus.Unknown;

            // 状態が接続されていることが確定しているので、接続されているベースをOSから取得する
            ConnectSystem connectSystem = ConnectSystem.Unknown;
            DuplexExtensionCableNumber duplexExtensionCableNumber;
            // Route 1 rows query cable route 1, and every other value queries route 2.
            // CreateDuplexExtensionCableInfo calls this only for the two route types.
            if (UnitType.RouteNumber1 == RouteNumber)
            {
                duplexExtensionCableNumber = DuplexExtensionCableNumber.Route1;
            }
            else
            {
                duplexExtensionCableNumber = DuplexExtensionCableNumber.Route2;
            }

            // The controller reports which base the cable reaches. An Unknown result leaves both
            // states Unknown, so the text ends as the blank item.
            connectSystem = m_systemMonitorCtl.GetExtensionCableConnectSystem(duplexExtensionCableNumber);

            if (ConnectSystem.DirectBase == connectSystem)
            {
                // メインベースに接続されている
                csStatus = (CsStatus)m_systemMonitorCtl.GetCsStatus((int)BaseNo.BaseNo_Main);
                abStatus = (AbStatus)m_systemMonitorCtl.GetAbStatus((int)BaseNo.BaseNo_Main);
            }
            else if (ConnectSystem.OtherBase == connectSystem)
            {
                // メインベース以外のベースに接続されている
                csStatus = (CsStatus)m_systemMonitorCtl.GetCsStatus((int)BaseNo.BaseNo_Expansion1);
                abStatus = (AbStatus)m_systemMonitorCtl.GetAbStatus((int)BaseNo.BaseNo_Expansion1);
            }

            // If either the CS state or the A/B state is unknown or disabled, the cell shows the
            // blank item and no system name is built.
            if ((CsStatus.Unknown == csStatus) || (CsStatus.Disable == csStatus)
             || (AbStatus.Unknown == abStatus) || (AbStatus.Disable == abStatus))
            {
                // 無効のCPUが装着している場合は、区別なし
                stData.szUnitKind = szBlankItem;
                return;
            }

            string szAB = "";
            string szCS = "";

            // 接続系表示文字列
            if (AbStatus.A == abStatus)
            {
                // Unknown and Disable were filtered out above, so any side other than A gets the B
                // text.
                szAB = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2002015); // A面
            }
            else
            {
                szAB = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2002016); // B面
            }

            // CS系表示文字列
            if (CsStatus.Control == csStatus)
            {
                // Example: a control state with side A formats the system text with the A text,
                // and standby with side B uses the standby text with the B text.
                szCS = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2030007);//ACTIVE-{0}
            }
            else
            {
                szCS = m_systemMonitorCtl.GetString(GXW3StringID.CSVM_IDS_UI2030008);//STANDBY-{0}
            }

            // 表示文字生成
            stData.szUnitKind = string.Format(szCS, szAB);
        }
        #endregion
        #endregion

        /// <summary>必要なデザイナー変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>使用が終了したリソースをクリーンアップします。</summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released first, then the base dialog's resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl1 = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.btnCSVCreate = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.btnClose = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.labelExplane = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.None;
            this.gridControl1.AllowSelection = Syncfusion.Windows.Forms.Grid.GridSelectionFlags.None;
            this.gridControl1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridControl1.ColCount = 16;
            this.gridControl1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 200),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 65)});
            this.gridControl1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            this.gridControl1.Location = new System.Drawing.Point(12, 24);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Properties.MarkColHeader = false;
            this.gridControl1.Properties.MarkRowHeader = false;
            this.gridControl1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 60)});
            this.gridControl1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.gridControl1.Size = new System.Drawing.Size(806, 335);
            this.gridControl1.SmartSizeBox = false;
            this.gridControl1.TabIndex = 0;
            this.gridControl1.Text = "gridControl1";
            this.gridControl1.UseRightToLeftCompatibleTextBox = true;
            this.gridControl1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.gridControl1.CurrentCellMoved += new Syncfusion.Windows.Forms.Grid.GridCurrentCellMovedEventHandler(this.gridControl1_CurrentCellMoved);
            this.gridControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridControl1_KeyDown);
            // 
            // btnCSVCreate
            // 
            this.btnCSVCreate.Location = new System.Drawing.Point(12, 380);
            this.btnCSVCreate.Name = "btnCSVCreate";
            this.btnCSVCreate.Size = new System.Drawing.Size(133, 29);
            this.btnCSVCreate.TabIndex = 2;
            this.btnCSVCreate.UseVisualStyleBackColor = true;
            this.btnCSVCreate.Click += new System.EventHandler(this.btnCSVCreate_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(733, 380);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(83, 29);
            this.btnClose.TabIndex = 3;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // labelExplane
            // 
            this.labelExplane.Location = new System.Drawing.Point(10, 365);
            this.labelExplane.Name = "labelExplane";
            this.labelExplane.Size = new System.Drawing.Size(400, 15);
            // 
            // UnitInfoListDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(834, 417);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCSVCreate);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.labelExplane);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UnitInfoListDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UnitInfoListDlg_FormClosed);
            this.Load += new System.EventHandler(this.UnitInfoListDlg_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UnitInfoList_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Row 0 holds the column headers and column 0 the row headers. Item data fills rows 1 to
        /// RowCount and columns 1 to ColCount.
        /// </summary>
        private Syncfusion.Windows.Forms.Grid.GridControl gridControl1;
        private Mileria.GXW3.Standard.Managed.ButtonEx btnCSVCreate;
        private Mileria.GXW3.Standard.Managed.ButtonEx btnClose;
        private System.Windows.Forms.Label labelExplane;

        #region Private Data Member
        /// <summary>Class implementing the unit info CSV dialog column information </summary>
        private class UniInfoListColInfo
        {
            #region Define
            /// <summary>
            /// One entry per display item kind. Column indexes start at -1 and are set by
            /// InitializeGrid, while widths are fixed in each table.
            /// </summary>
            private List<UnitInfoListColInfoData> m_listColInfo;

            /// <summary>カラム情報</summary>
            public struct UnitInfoListColInfoData
            {
                /// <summary>種別</summary>
                public DisplayItemKind eKind;
                /// <summary>カラム番号</summary>
                public int iColIndex;
                /// <summary>カラム幅</summary>
                public int iColWidth;

                /// <summary>カラム情報設定</summary>
                /// <param name="eKind">種別</param>
                /// <param name="iColIndex">カラム番号</param>
                /// <param name="iColWidth">カラム幅</param>
                public UnitInfoListColInfoData(DisplayItemKind eKind, int iColIndex, int iColWidth)
                {
                    // Stores the three values exactly as given, with no range checks.
                    this.eKind = eKind;
                    this.iColIndex = iColIndex;
                    this.iColWidth = iColWidth;
                }
            };
            #endregion

            #region Method
            /// <summary>Method initializing the class</summary>
            public void Initialize()
            {
                // Sixteen kinds, each with index -1, so no item is drawn until InitializeGrid
                // assigns it a column.
                m_listColInfo = new List<UnitInfoListColInfoData>() 
                {
                    new UnitInfoListColInfoData(DisplayItemKind.IONo,           -1, 70),  // I/O番号(IO点数 / 開始XY)
                    new UnitInfoListColInfoData(DisplayItemKind.UnitPoint,      -1, 75),  // IO点数(IO点数[X点/Y点])
                    new UnitInfoListColInfoData(DisplayItemKind.UnitName,       -1, 120), // ユニット名(あまり文字数は並べない。)
                    new UnitInfoListColInfoData(DisplayItemKind.Series,         -1, 100), // シリーズ
                    new UnitInfoListColInfoData(DisplayItemKind.ErrorStatus,    -1, 100), // エラー状態
                    new UnitInfoListColInfoData(DisplayItemKind.UnitStructure,  -1, 130), // 型式
                    new UnitInfoListColInfoData(DisplayItemKind.ManagementCPU,  -1, 50),  // 管理CPU
                    new UnitInfoListColInfoData(DisplayItemKind.NetStatNo,      -1, 80),  // ネットワークNo no-数字4桁
                    new UnitInfoListColInfoData(DisplayItemKind.NetStatNo2,     -1, 80),  // ネットワークNo2 no-数字4桁
                    new UnitInfoListColInfoData(DisplayItemKind.NetStatNo3,     -1, 80),  // ネットワークNo3 no-数字4桁
                    new UnitInfoListColInfoData(DisplayItemKind.IPAddressV4,           -1, 90),  // IPアドレス1 v4
                    new UnitInfoListColInfoData(DisplayItemKind.IPAddress2V4,          -1, 90),  // IPアドレス2 v4
                    new UnitInfoListColInfoData(DisplayItemKind.IPAddress3V4,          -1, 90),  // IPアドレス3 v4
                    new UnitInfoListColInfoData(DisplayItemKind.Synchronization,       -1, 70),  // 同期ユニット
                    new UnitInfoListColInfoData(DisplayItemKind.FirmwareVersion,        -1, 100), // ファームウェアバージョン
                    new UnitInfoListColInfoData(DisplayItemKind.ManufactureInfo,  -1, 130), // ICカード情報(製造情報)
                };
            }

            /// <summary>Method initializing the class (FXV)</summary>
            public void Initialize_FXV()
            {
                // The replacement table has fourteen kinds, with no NetStatNo3 or IPAddress3V4
                // entry, so lookups for those kinds return -1. Widths are larger for the I/O,
                // point, name and kind columns. Clear requires the list from Initialize, which the
                // constructor creates.
                m_listColInfo.Clear();

                m_listColInfo = new List<UnitInfoListColInfoData>()
                {
                    new UnitInfoListColInfoData(DisplayItemKind.IONo,           -1, 100), // I/O番号(IO点数 / 開始XY)
                    new UnitInfoListColInfoData(DisplayItemKind.UnitPoint,      -1, 140), // IO点数(IO点数[X点/Y点])
                    new UnitInfoListColInfoData(DisplayItemKind.UnitName,       -1, 150), // ユニット名(あまり文字数は並べない。)
                    new UnitInfoListColInfoData(DisplayItemKind.Series,         -1, 100), // シリーズ
                    new UnitInfoListColInfoData(DisplayItemKind.ErrorStatus,    -1, 100), // エラー状態
                    new UnitInfoListColInfoData(DisplayItemKind.UnitStructure,  -1, 145), // 型式
                    new UnitInfoListColInfoData(DisplayItemKind.ManagementCPU,  -1, 50),  // 管理CPU
                    new UnitInfoListColInfoData(DisplayItemKind.NetStatNo,      -1, 80),  // ネットワークNo no-数字4桁
                    new UnitInfoListColInfoData(DisplayItemKind.NetStatNo2,     -1, 80),  // ネットワークNo2 no-数字4桁
                    new UnitInfoListColInfoData(DisplayItemKind.IPAddressV4,          -1, 90),  // IPアドレス1 v4
                    new UnitInfoListColInfoData(DisplayItemKind.IPAddress2V4,         -1, 90),  // IPアドレス2 v4
                    new UnitInfoListColInfoData(DisplayItemKind.Synchronization,       -1, 70),  // 同期ユニット
                    new UnitInfoListColInfoData(DisplayItemKind.FirmwareVersion,        -1, 100), // ファームウェアバージョン
                    new UnitInfoListColInfoData(DisplayItemKind.ManufactureInfo,  -1, 130), // ICカード情報(製造情報)
                };
            }

            /// <summary>Method setting the column number corresponding to the kind 指定項目情報のカラム番号を設定</summary>
            /// <param name="eKind">Kind to set the column number</param>
            /// <param name="iColIndex">Column number to set</param>
            /// <remarks>This method copies the stored information to be retrieved, adjusts the information, and then replaces the original information</remarks>
            public void SetColIndex(DisplayItemKind eKind, int iColIndex)
            {
                // The items are structs, so each one is copied, changed and written back. Changing
                // only the copy would leave the list unchanged. An unknown kind changes nothing.
                for (int i = 0; i < m_listColInfo.Count; i++)
                {
                    UnitInfoListColInfoData data = m_listColInfo[i];
                    if (data.eKind == eKind)
                    {
                        data.iColIndex = iColIndex;
                        m_listColInfo[i] = data;
                        break;
                    }
                }
            }

            /// <summary>Method returning the column number corresponding to the kind</summary>
            /// <param name="eKind">Kind to obtain the column number</param>
            /// <returns>Column number</returns>
            /// <remarks>This method iterates through the stored information to retrieve</remarks>
            public int GetColIndex(DisplayItemKind eKind)
            {
                // Unknown kinds return -1, which the display code treats as not shown.
                int iIndex = -1;
                // Linear search in which the first entry with the kind wins.
                foreach (UnitInfoListColInfoData data in m_listColInfo)
                {
                    if (data.eKind == eKind)
                    {
                        iIndex = data.iColIndex;
                        break;
                    }
                }
                return iIndex;
            }

            /// <summary>Method returning the column width corresponding to the kind</summary>
            /// <param name="eKind">The kind to obtain column width</param>
            /// <returns>Column width</returns>
            /// <remarks>This method iterates through the stored information to retrieve</remarks>
            public int GetColWidth(DisplayItemKind eKind)
            {
                // Unknown kinds return a width of -1.
                int iWidth = -1;
                // Same search as GetColIndex, returning the fixed width instead of the index.
                foreach (UnitInfoListColInfoData data in m_listColInfo)
                {
                    if (data.eKind == eKind)
                    {
                        iWidth = data.iColWidth;
                        break;
                    }
                }
                return iWidth;
            }
            #endregion
        }
        #endregion

    }
}
