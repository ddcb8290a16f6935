/*
 * Shows and edits the SIL2 variant of the safety communication table in a FlexGrid dialog,
 * building on SafetyCommunicationDialog and overriding its grid layout, cell refresh, editing, key
 * filtering, CSV export and selection steps. A caller first passes the row data, network settings,
 * default net composition list and unit name to SetData. SetData keeps the last two in fields and
 * hands the rest to the base overload. Each data row holds a SafetyCommunicationSIL2ItemInfo in
 * its UserData, and that item's DispRow points back to the row, so edits go from grid cell to item
 * and refreshes go from item back to cell. Choosing a communication target opens a selection
 * dialog; each pick either updates a row with the same station, base and slot numbers or is added
 * as a new row, with at most 32 rows per station.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using C1.Win.C1FlexGrid;
    using Mileria.GXW3.Controller.Settings.Managed;
    using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Utility.Managed.Parameter;
    using Mileria.GXW3.Domain.Managed.Parameter;
    using Mileria.GXW3.HardwareInfo.Managed;

    /// <summary>
    /// 安全通信設定ダイアログ（SIL2機能用対応）
    /// </summary>
    public class SafetyCommunicationSIL2Dialog : SafetyCommunicationDialog
	{
        /// <summary>
        /// CCIE安全規格シーケンス参照ネットコンポジット情報のデフォルト値
        /// </summary>
        private List<ST_PARAM_WNDINFO_NETCCOMPOSITION> m_defaultNetCComposition = null;

        /// <summary>
        /// ユニット名
        /// </summary>
        private string m_unitName = null;


        /// <summary>
        /// 安全通信設定ダイアログクラス
        /// </summary>
        public SafetyCommunicationSIL2Dialog()
            : base()
		{
            // 柔軟な対応を行うため、安全プロトコルバージョンを表示する列を追加する
            // この追加した列を非表示にすれば、非対応の画面となる
            FlexGrid.Cols.Add(2);
        }

        /// <summary>
        /// ダイアログ情報設定
        /// </summary>
        /// <param name="itemInfoList"> 安全通信リスト情報配列</param>
        /// <param name="stWndInfo"> 安全通信ウィンドウ情報</param>
        /// <param name="deviceRangeList">デバイスレンジリスト</param>
        /// <param name="CCIEF">CCIEF情報</param>
        /// <param name="remoteIOSettingList"> リモートI/O設定リスト</param>
        /// <param name="checker"> チェッカークラス</param>
        /// <param name="paramDefaultNetCComposition"> CCIEF安全規格シーケンス参照ネットコンポジット情報のデフォルト値</param>
        /// <param name="unitName">ユニット名 (CCIEF設定のとき "0" に固定)</param>
        /// <returns>処理状態</returns>
        public bool SetData(List<Common.PartsEditor.SafetyCommunicationItemInfo> itemInfoList, ST_PARAM_WNDINFO_SAFETYCOMMUNICATION stWndInfo, Dictionary<uint, Tuple<uint, uint>> deviceRangeList, ST_CCIEF_MSF_PARAM CCIEF, List<ST_PARAM_REMOTEIO_SLAVESTATION_SETTING> remoteIOSettingList, SafetyCommunicationDialog.ICheck checker, List<ST_PARAM_WNDINFO_NETCCOMPOSITION> paramDefaultNetCComposition, string unitName)
        {
            // Both values are stored because CreateSafetyCommunicationDialog reads them later. It
            // compares the default list with the current net composition list by count, and it
            // hands the unit name to the selection dialog.
            this.m_defaultNetCComposition = paramDefaultNetCComposition;
            this.m_unitName = unitName;
            // The base overload gets false and a new, empty St_Msf_Servicemgr_Cclinkief_Safetyinfo
            // list as its last two arguments. Its result is passed through unchanged, so a false
            // from the base makes this overload return false, with the two fields above already
            // set.
            if (false == this.SetData(itemInfoList, stWndInfo, deviceRangeList, CCIEF, remoteIOSettingList, checker, false, new List<St_Msf_Servicemgr_Cclinkief_Safetyinfo>()))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 設定値を画面に初期反映
        /// </summary>
        /// <param name="itemInfoList"> 安全通信リスト情報配列</param>
        protected override void Initialize( List<Common.PartsEditor.SafetyCommunicationItemInfo> itemInfoList)
        {
            // Column sizing runs after the base initialization, so the fixed widths set for
            // columns 1 and 8 replace whatever AutoSizeCols chose for those two columns.
            base.Initialize(itemInfoList);
            FlexGrid.AutoSizeCols();
            FlexGrid.Cols[1].Width = 100;
            FlexGrid.Cols[8].Width = 90;

            Screen screen = Screen.FromControl(this);          // ダイアログを描画した時にスクリーンになっているディスプレイ
            // The dialog is narrowed to the width of the display it sits on only when it is wider
            // than that display. For example, a 1600-pixel dialog on a 1366-pixel screen becomes
            // 1366 wide, and a narrower dialog keeps its width. Height is not adjusted.
            if (screen.Bounds.Width < this.Width)
            {
                this.Width = screen.Bounds.Width;
            }
        }

        /// <summary>
        /// 項目名を作成する
        /// </summary>
        protected override void BuildFixedGridHeader()
        {
            // コンテキストメニューを作成する
            this.ContextMenu = new System.Windows.Forms.ContextMenu();

            // With Custom merging the grid merges only the ranges that are set explicitly, so the
            // header layout depends entirely on the FlexGridMergeHeader calls that follow.
            FlexGrid.AllowMerging = AllowMergingEnum.Custom;

            // The calls cover header rows 0 to 2 and columns 0 to 21. Columns 0, 1 and 9 to 11 are
            // each passed with rows 0 to 2. Groups 2–4, 5–8 and 12–21 are passed with row 0 alone,
            // and their members with rows 1 to 2. Inside 12–21, sub-groups 12–16 and 17–21 are
            // passed with row 1 alone, and columns 14–16 and 18–20 with row 2 alone. Group spans
            // use top alignment; single columns are centered.
            FlexGridMergeHeader(0, 0, 2, 0, TextAlignEnum.CenterCenter);
            FlexGridMergeHeader(0, 1, 2, 1, TextAlignEnum.CenterCenter);
            FlexGridMergeHeader(0, 2, 0, 4, TextAlignEnum.CenterTop);
            FlexGridMergeHeader(1, 2, 2, 2, TextAlignEnum.CenterCenter);
            FlexGridMergeHeader(1, 3, 2, 3, TextAlignEnum.CenterCenter);
            FlexGridMergeHeader(1, 4, 2, 4, TextAlignEnum.CenterCenter);
            FlexGridMergeHeader(0, 5, 0, 8, TextAlignEnum.CenterTop);
            FlexGridMergeHeader(1, 5, 2, 5, TextAlignEnum.CenterCenter);
            FlexGridMergeHeader(1, 6, 2, 6, TextAlignEnum.CenterCenter);
            FlexGridMergeHeader(1, 7, 2, 7, TextAlignEnum.CenterCenter);
            FlexGridMergeHeader(1, 8, 2, 8, TextAlignEnum.CenterCenter);
            FlexGridMergeHeader(0, 9, 2, 9, TextAlignEnum.CenterCenter);
            FlexGridMergeHeader(0, 10, 2, 10, TextAlignEnum.CenterCenter);
            FlexGridMergeHeader(0, 11, 2, 11, TextAlignEnum.CenterCenter);
            FlexGridMergeHeader(0, 12, 0, 21, TextAlignEnum.CenterTop);
            FlexGridMergeHeader(1, 12, 1, 16, TextAlignEnum.CenterTop);
            FlexGridMergeHeader(2, 14, 2, 14, TextAlignEnum.CenterTop);
            FlexGridMergeHeader(2, 15, 2, 15, TextAlignEnum.CenterTop);
            FlexGridMergeHeader(2, 16, 2, 16, TextAlignEnum.CenterTop);
            FlexGridMergeHeader(1, 17, 1, 21, TextAlignEnum.CenterTop);
            FlexGridMergeHeader(2, 18, 2, 18, TextAlignEnum.CenterTop);
            FlexGridMergeHeader(2, 19, 2, 19, TextAlignEnum.CenterTop);
            FlexGridMergeHeader(2, 20, 2, 20, TextAlignEnum.CenterTop);

            // The header labels are written by the override below, after the merge layout has been
            // registered.
            InitializeFlexGridFixedRowString();
        }

        /// <summary>
        /// フレックスグリッドヘッダー文字列を初期化する
        /// </summary>
        protected override void InitializeFlexGridFixedRowString()
        {
            // Row 0 holds the top-level titles, row 1 the group and sub-group titles, and row 2
            // the titles under the receive and send sub-groups. String IDs ID_71023 to ID_71026
            // are written to both columns 13–16 and columns 17–20, so the two sub-groups show the
            // same four labels. Column 21 gets no header text here.
            FlexGrid[0, 0] = "No.";
            FlexGrid[0, 1] = StringResource.Instance.GetString(GXW3StringID.ID_71010);
            FlexGrid[0, 2] = StringResource.Instance.GetString(GXW3StringID.ID_71011);
            FlexGrid[1, 2] = StringResource.Instance.GetString(GXW3StringID.ID_71012);
            FlexGrid[1, 3] = StringResource.Instance.GetString(GXW3StringID.ID_71013);
            FlexGrid[1, 4] = StringResource.Instance.GetString(GXW3StringID.ID_71014);
            FlexGrid[0, 5] = StringResource.Instance.GetString(GXW3StringID.ID_71015);
            FlexGrid[1, 5] = StringResource.Instance.GetString(GXW3StringID.ID_71111);
            FlexGrid[1, 6] = StringResource.Instance.GetString(GXW3StringID.ID_71112);
            FlexGrid[1, 7] = StringResource.Instance.GetString(GXW3StringID.ID_71016);
            FlexGrid[1, 8] = StringResource.Instance.GetString(GXW3StringID.ID_71110);
            FlexGrid[0, 9] = StringResource.Instance.GetString(GXW3StringID.ID_71017);
            FlexGrid[0, 10] = StringResource.Instance.GetString(GXW3StringID.ID_71018);
            FlexGrid[0, 11] = StringResource.Instance.GetString(GXW3StringID.ID_71019);
            FlexGrid[0, 12] = StringResource.Instance.GetString(GXW3StringID.ID_71020);
            FlexGrid[1, 12] = StringResource.Instance.GetString(GXW3StringID.ID_71021);
            FlexGrid[1, 17] = StringResource.Instance.GetString(GXW3StringID.ID_71022);
            FlexGrid[2, 13] = StringResource.Instance.GetString(GXW3StringID.ID_71023);
            FlexGrid[2, 14] = StringResource.Instance.GetString(GXW3StringID.ID_71024);
            FlexGrid[2, 15] = StringResource.Instance.GetString(GXW3StringID.ID_71025);
            FlexGrid[2, 16] = StringResource.Instance.GetString(GXW3StringID.ID_71026);
            FlexGrid[2, 17] = StringResource.Instance.GetString(GXW3StringID.ID_71023);
            FlexGrid[2, 18] = StringResource.Instance.GetString(GXW3StringID.ID_71024);
            FlexGrid[2, 19] = StringResource.Instance.GetString(GXW3StringID.ID_71025);
            FlexGrid[2, 20] = StringResource.Instance.GetString(GXW3StringID.ID_71026);
        }

        /// <summary>
        /// フレックスグリッドの初期設定を行う
        /// </summary>
        protected override void SetupFlexGrid()
        {
            // New, empty context menus are assigned to both the dialog and the grid.
            // BuildFixedGridHeader, called below, assigns another new one to the dialog.
            this.ContextMenu = new System.Windows.Forms.ContextMenu();
            FlexGrid.ContextMenu = new System.Windows.Forms.ContextMenu();

            //セル内ボタンの表示
            FlexGrid.ShowButtons = ShowButtonsEnum.Always;

            //ヘッダの作成
            this.BuildFixedGridHeader();

            // One data row is appended per allowed entry, up to m_wndInfo.dwRegistMaxCount, so
            // every slot gets a row whether or not it holds data yet. With a maximum of 0, no data
            // rows are added here.
            for (int i = 0; i < this.m_wndInfo.dwRegistMaxCount; i++)
            {
                // 行追加
                Row row = FlexGrid.AddItem("");

                //データ登録＆設定
                SafetyCommunicationSIL2ItemInfo itemInfo = new SafetyCommunicationSIL2ItemInfo(m_wndInfo, m_deviceRangeDictionary, m_CCIEF);
                // DispRow records the grid row index so that later refreshes find the cells that
                // belong to this item. UserData links the row back to the item, and
                // EdittingDataUpdate, FlexGrid_KeyPressEdit and CreateCsvData all read it from
                // there.
                itemInfo.DispRow = row.Index;
                row.UserData = itemInfo;

                //セルスタイルなどの設定
                for (int j = 0; j <= 22; j++)
                {
                    //セル内に表示するコンボボックスの設定
                    CellStyle cellStyle = FlexGrid.Styles.Add("");
                    // Each of the 23 columns, 0 to 22, gets its own new style object, chosen by
                    // the item's input type for that column. Combo cells get the item's selection
                    // list, number cells are right aligned, and text cells are left aligned; all
                    // of them hold string data.
                    switch (itemInfo.GetInputType((int)j))
                    {
                        case (int)SafetyCommunicationInputType.Combo:
                            {
                                //コンボボックスをセットする
                                cellStyle.ComboList = itemInfo.GetComboSelection(j);
                                cellStyle.DataType = typeof(string);
                                cellStyle.TextAlign = TextAlignEnum.LeftTop;
                                break;
                            }

                        case (int)SafetyCommunicationInputType.Number:
                            {
                                //コンボボックスをセットしない
                                cellStyle.DataType = typeof(string);
                                cellStyle.TextAlign = TextAlignEnum.RightTop;
                                break;
                            }

                        case (int)SafetyCommunicationInputType.String:
                            {
                                cellStyle.DataType = typeof(string);
                                cellStyle.TextAlign = TextAlignEnum.LeftTop;
                                break;
                            }

                        // Header and any unrecognized input type make the whole column read-only,
                        // not just this cell, and the cell is then passed to SetupHeader for its
                        // fixed text. The column flag is set again for every row, with the same
                        // result.
                        case (int)SafetyCommunicationInputType.Header:
                        default:
                            {
                                // 編集不可とし、ヘッダを設定する
                                FlexGrid.Cols[j].AllowEditing = false;
                                SetupHeader(i, itemInfo, j, cellStyle);
                                break;
                            }
                    }
                    // Styles are attached cell by cell, so each row keeps the combo list its own
                    // item returned for that column.
                    FlexGrid.SetCellStyle(row.Index, j, cellStyle);
                }

                // 固定文字列のスタイルを変更を行う
                row.StyleNew.Border.Direction = BorderDirEnum.Both;
                // Every data row gets borders in both directions, drawn in the fixed-text border
                // colour.
                row.StyleNew.Border.Color = Mileria.GXW3.WorkWindow.Parameter.Common.ColorDefine.Boder_Color_Fixed;
            }
        }

        /// <summary>
        /// ヘッダを作成する
        /// </summary>
        /// <param name="index">行番号</param>
        /// <param name="itemInfo">安全通信リスト設定情報</param>
        /// <param name="iCol">カラムインデックス</param>
        /// <param name="cellStyle">セルスタイル</param>
        protected override void SetupHeader(int index, SafetyCommunicationItemInfo itemInfo, int iCol, CellStyle cellStyle)
        {
            // Only columns 0, 12 and 21 receive text; every other header-type column is blanked.
            // All cases store string data with centered-top alignment.
            switch (iCol)
            {
                // No.列
                case 0:
                    {
                        cellStyle.DataType = typeof(string);
                        cellStyle.TextAlign = TextAlignEnum.CenterTop;
                        // Only the number column gets the control background colour.
                        cellStyle.BackColor = Mileria.GXW3.WorkWindow.Parameter.Common.ColorDefine.BackColor_Control;
                        string rowNum = (index + 1).ToString();
                        // The number comes from the loop index plus one, so index 0 shows "1" and
                        // index 4 shows "5". It is written at the item's DispRow, so numbering
                        // starts at 1 however many fixed rows sit above the data rows.
                        FlexGrid[itemInfo.DispRow, iCol] = rowNum;
                        break;
                    }
                // ->受信
                case 12:
                    {
                        cellStyle.DataType = typeof(string);
                        cellStyle.TextAlign = TextAlignEnum.CenterTop;
                        // Column 12 shows the ID_71027 label with an arrow after it; column 21
                        // below shows the same label with the arrow in front.
                        FlexGrid[itemInfo.DispRow, iCol] = (StringResource.Instance.GetString(GXW3StringID.ID_71027)) + "->";
                        break;
                    }
                // 送信->
                case 21:
                    {
                        cellStyle.DataType = typeof(string);
                        cellStyle.TextAlign = TextAlignEnum.CenterTop;
                        FlexGrid[itemInfo.DispRow, iCol] = "->" + (StringResource.Instance.GetString(GXW3StringID.ID_71027));
                        break;
                    }
                // 上記以外の列
                default:
                    {
                        cellStyle.DataType = typeof(string);
                        cellStyle.TextAlign = TextAlignEnum.CenterTop;
                        FlexGrid[itemInfo.DispRow, iCol] = "";
                        break;
                    }
            }
        }

        /// <summary>
        /// 安全通信リスト設定情報をフレックスグリッドへ表示する
        /// </summary>
        /// <param name="itemInfo">安全通信リスト設定情報</param>
        protected override void UpdateFlexGridRow(SafetyCommunicationItemInfo itemInfo)
        {
            // 通信先
            UpdateCommunicationTarget(itemInfo);
            // ネットワーク番号
            UpdateNetworkNo(itemInfo);
            // 局番
            UpdateStationNo(itemInfo);
            // 局種類
            UpdateStaionType(itemInfo);
            // リモートI/Oユニットの場合のみ反映
            UpdateUnitName(itemInfo);
            // 通信先機器
            UpdateCommunicationDestination(itemInfo);
            // オープン方式
            UpdateOpenType(itemInfo);
            // 伝送間隔監視時間
            UpdateTransmissionIntervalMonitoringTime(itemInfo);
            // 安全リフレッシュの監視時間
            UpdateSafetyRefreshMonitoringTime(itemInfo);
            // 受信側ユニットのデバイス
            UpdateReceiveUnitDevice(itemInfo);
            // 受信側ユニットのデバイスの先頭軸番号
            UpdateReceivePoint(itemInfo);
            // 受信側ユニットのユニット番号
            UpdateReceiveUnitIONo(itemInfo);
            // 受信側ユニットのユニット終端No.
            UpdateReceiveEndIONo(itemInfo);
            // 送信側ユニットのデバイス
            UpdateSendUnitDevice(itemInfo);
            // 送信側ユニットのデバイスの先頭軸番号
            UpdateSendPoint(itemInfo);
            // 送信側ユニットのユニット番号
            UpdateSendUnitIONo(itemInfo);
            // 送信側ユニットのユニット終端No.
            UpdateSendEndIONo(itemInfo);
            // ヘッダー
            UpdateHeader(itemInfo);

            //SILオープン属性
            SafetyCommunicationSIL2ItemInfo itemInfoSIL2 = itemInfo as SafetyCommunicationSIL2ItemInfo;
            // UpdateCommunicationTarget, UpdateNetworkNo, UpdateStationNo and UpdateStaionType
            // above are not overridden in this class, while the remaining calls use
            // SafetyCommunicationSIL2ColType positions. Base and slot numbers exist only on SIL2
            // items, so a plain SafetyCommunicationItemInfo stops here and those two cells are
            // left as they were.
            if (null == itemInfoSIL2)
            {
                return;
            }
            UpdateBaseNo(itemInfoSIL2);
            UpdateSlotNo(itemInfoSIL2);
        }

        /// <summary>
        /// ベースNoセル更新
        /// </summary>
        /// <param name="itemInfo">
        /// 入力情報
        /// </param>
        private void UpdateBaseNo(Common.PartsEditor.SafetyCommunicationSIL2ItemInfo itemInfo)
        {
            // Every cell refresh follows the same order. UpdateFlexGridCell runs for the column
            // first, then the item writes its text into a buffer that starts empty, and that text
            // replaces the cell value at the item's DispRow. If the getter leaves the buffer
            // untouched, the cell is cleared to an empty string.
            UpdateFlexGridCell(itemInfo, SafetyCommunicationSIL2ColType.BaseNo);
            string buffer = "";
            itemInfo.GetBaseNo(ref buffer);
            FlexGrid[itemInfo.DispRow, SafetyCommunicationSIL2ColType.BaseNo] = buffer;
        }
        /// <summary>
        /// スロットNoセル更新
        /// </summary>
        /// <param name="itemInfo">情報</param>
        private void UpdateSlotNo(Common.PartsEditor.SafetyCommunicationSIL2ItemInfo itemInfo)
        {
            // This uses the same order as UpdateBaseNo, but for the slot column.
            UpdateFlexGridCell(itemInfo, SafetyCommunicationSIL2ColType.SlotNo);
            string buffer = "";
            itemInfo.GetSlotNo(ref buffer);
            FlexGrid[itemInfo.DispRow, (int)SafetyCommunicationSIL2ColType.SlotNo] = buffer;
        }
        /// <summary>
        /// ユニット名を表示する
        /// </summary>
        /// <param name="itemInfo">情報</param>
        protected override void UpdateUnitName(SafetyCommunicationItemInfo itemInfo)
        {
            // This override writes the unit name into the SIL2 column position. The overrides that
            // follow, down to UpdateSendEndIONo, work the same way and differ only in the column
            // constant and the getter they use.
            this.UpdateFlexGridCell(itemInfo, SafetyCommunicationSIL2ColType.UnitName);
            string buffer = "";
            itemInfo.GetUnitName(ref buffer);
            FlexGrid[itemInfo.DispRow, SafetyCommunicationSIL2ColType.UnitName] = buffer;
        }

        /// <summary>
        /// 通信先機器を表示する
        /// </summary>
        /// <param name="itemInfo">情報</param>
        protected override void UpdateCommunicationDestination(SafetyCommunicationItemInfo itemInfo)
        {
            this.UpdateFlexGridCell(itemInfo, SafetyCommunicationSIL2ColType.CommunicationDestination);
            string buffer = "";
            itemInfo.GetCommunicationDestination(ref buffer);
            FlexGrid[itemInfo.DispRow, SafetyCommunicationSIL2ColType.CommunicationDestination] = buffer;
        }

        /// <summary>
        /// オープン方式を表示する
        /// </summary>
        /// <param name="itemInfo">情報</param>
        protected override void UpdateOpenType(SafetyCommunicationItemInfo itemInfo)
        {
            this.UpdateFlexGridCell(itemInfo, SafetyCommunicationSIL2ColType.OpenType);
            string buffer = "";
            itemInfo.GetOpenType(ref buffer);
            FlexGrid[itemInfo.DispRow, SafetyCommunicationSIL2ColType.OpenType] = buffer;
        }

        /// <summary>
        /// 伝送間隔監視時間
        /// </summary>
        /// <param name="itemInfo">情報</param>
        protected override void UpdateTransmissionIntervalMonitoringTime(SafetyCommunicationItemInfo itemInfo)
        {
            // The transmission interval text is stored exactly as the item formats it, because the
            // cell style for this column holds string data.
            this.UpdateFlexGridCell(itemInfo, SafetyCommunicationSIL2ColType.TransmissionIntervalMonitoringTime);
            string buffer = "";
            itemInfo.GetTransmissionIntervalMonitoringTime(ref buffer);
            FlexGrid[itemInfo.DispRow, SafetyCommunicationSIL2ColType.TransmissionIntervalMonitoringTime] = buffer;
        }

        /// <summary>
        /// 安全リフレッシュ監視時間を表示する
        /// </summary>
        /// <param name="itemInfo">情報</param>
        protected override void UpdateSafetyRefreshMonitoringTime(SafetyCommunicationItemInfo itemInfo)
        {
            // In this column, FlexGrid_KeyPressEdit lets digits and '.' through when the user
            // types.
            this.UpdateFlexGridCell(itemInfo, SafetyCommunicationSIL2ColType.SafetyRefreshMonitoringTime);
            string buffer = "";
            itemInfo.GetSafetyRefreshMonitoringTime(ref buffer);
            FlexGrid[itemInfo.DispRow, SafetyCommunicationSIL2ColType.SafetyRefreshMonitoringTime] = buffer;
        }

        /// <summary>
        /// 受信側ユニットのデバイスを表示する
        /// </summary>
        /// <param name="itemInfo">情報</param>
        protected override void UpdateReceiveUnitDevice(SafetyCommunicationItemInfo itemInfo)
        {
            // Receive-side refreshes fill the columns under the receive group; the send-side
            // methods further down do the same under the send group.
            this.UpdateFlexGridCell(itemInfo, SafetyCommunicationSIL2ColType.ReceiveUnitDevice);
            string buffer = "";
            itemInfo.GetReceiveUnitDevice(ref buffer);
            FlexGrid[itemInfo.DispRow, SafetyCommunicationSIL2ColType.ReceiveUnitDevice] = buffer;
        }

        /// <summary>
        /// 受信側ユニットのデバイスの先頭軸番号を表示する
        /// </summary>
        /// <param name="itemInfo">情報</param>
        protected override void UpdateReceivePoint(SafetyCommunicationItemInfo itemInfo)
        {
            // FlexGrid_KeyPressEdit limits typing in this column to digits, carriage return,
            // backspace and '\a'.
            this.UpdateFlexGridCell(itemInfo, SafetyCommunicationSIL2ColType.ReceivePoint);
            string buffer = "";
            itemInfo.GetReceivePoint(ref buffer);
            FlexGrid[itemInfo.DispRow, SafetyCommunicationSIL2ColType.ReceivePoint] = buffer;
        }

        /// <summary>
        /// 受信側ユニットのユニット番号を表示する
        /// </summary>
        /// <param name="itemInfo">情報</param>
        protected override void UpdateReceiveUnitIONo(SafetyCommunicationItemInfo itemInfo)
        {
            // Unit number text may be hexadecimal. FlexGrid_KeyPressEdit asks GetRadix for this
            // column to decide whether a–f and A–F are accepted.
            this.UpdateFlexGridCell(itemInfo, SafetyCommunicationSIL2ColType.ReceiveUnitIONo);
            string buffer = "";
            itemInfo.GetReceiveUnitIONo(ref buffer);
            FlexGrid[itemInfo.DispRow, SafetyCommunicationSIL2ColType.ReceiveUnitIONo] = buffer;
        }

        /// <summary>
        /// 受信側ユニットのユニット終端No.を表示する
        /// </summary>
        /// <param name="itemInfo">情報</param>
        protected override void UpdateReceiveEndIONo(SafetyCommunicationItemInfo itemInfo)
        {
            // The end number column uses the same radix-dependent key filter as the unit number
            // column.
            this.UpdateFlexGridCell(itemInfo, SafetyCommunicationSIL2ColType.ReceiveEndIONo);
            string buffer = "";
            itemInfo.GetReceiveEndIONo(ref buffer);
            FlexGrid[itemInfo.DispRow, SafetyCommunicationSIL2ColType.ReceiveEndIONo] = buffer;
        }

        /// <summary>
        /// 送信側ユニットのデバイスを表示する
        /// </summary>
        /// <param name="itemInfo">情報</param>
        protected override void UpdateSendUnitDevice(SafetyCommunicationItemInfo itemInfo)
        {
            this.UpdateFlexGridCell(itemInfo, SafetyCommunicationSIL2ColType.SendUnitDevice);
            string buffer = "";
            itemInfo.GetSendUnitDevice(ref buffer);
            FlexGrid[itemInfo.DispRow, SafetyCommunicationSIL2ColType.SendUnitDevice] = buffer;
        }

        /// <summary>
        /// 送信側ユニットのデバイスの先頭軸番号を表示する
        /// </summary>
        /// <param name="itemInfo">情報</param>
        protected override void UpdateSendPoint(SafetyCommunicationItemInfo itemInfo)
        {
            // As on the receive side, the send point column accepts only digits and the control
            // keys when typed into.
            this.UpdateFlexGridCell(itemInfo, SafetyCommunicationSIL2ColType.SendPoint);
            string buffer = "";
            itemInfo.GetSendPoint(ref buffer);
            FlexGrid[itemInfo.DispRow, SafetyCommunicationSIL2ColType.SendPoint] = buffer;
        }

        /// <summary>
        /// 送信側ユニットのユニット番号を表示する
        /// </summary>
        /// <param name="itemInfo">情報</param>
        protected override void UpdateSendUnitIONo(SafetyCommunicationItemInfo itemInfo)
        {
            // The send unit number also follows the row's radix when keys are filtered.
            this.UpdateFlexGridCell(itemInfo, SafetyCommunicationSIL2ColType.SendUnitIONo);
            string buffer = "";
            itemInfo.GetSendUnitIONo(ref buffer);
            FlexGrid[itemInfo.DispRow, SafetyCommunicationSIL2ColType.SendUnitIONo] = buffer;
        }

        /// <summary>
        /// 送信側ユニットのユニット終端No.を表示する
        /// </summary>
        /// <param name="itemInfo">情報</param>
        protected override void UpdateSendEndIONo(SafetyCommunicationItemInfo itemInfo)
        {
            this.UpdateFlexGridCell(itemInfo, SafetyCommunicationSIL2ColType.SendEndIONo);
            string buffer = "";
            itemInfo.GetSendEndIONo(ref buffer);
            FlexGrid[itemInfo.DispRow, SafetyCommunicationSIL2ColType.SendEndIONo] = buffer;
        }

        /// <summary>
        /// ヘッダを表示する
        /// </summary>
        /// <param name="itemInfo">情報</param>
        protected override void UpdateHeader(SafetyCommunicationItemInfo itemInfo)
        {
            // Both arrow columns only go through UpdateFlexGridCell. Their text is the fixed label
            // written by SetupHeader and is not fetched from the item again.
            this.UpdateFlexGridCell(itemInfo, SafetyCommunicationSIL2ColType.ReceiveTarget);
            this.UpdateFlexGridCell(itemInfo, SafetyCommunicationSIL2ColType.SendTarget);
        }

        /// <summary>
        /// グリッド値変更時にデータ更新する
        /// </summary>
        /// <param name="row">グリッド値</param>
        /// <param name="col">グリッド列</param>
        /// <param name="edittingData">変更値</param>
        /// <returns>常にtrueを返却する。</returns> 
        protected override bool EdittingDataUpdate(int row, int col, string edittingData)
        {
            //Rowがなかったらnew
            SafetyCommunicationSIL2ItemInfo itemInfo = (SafetyCommunicationSIL2ItemInfo)FlexGrid.Rows[row].UserData;
            // The explicit cast expects UserData to be either null or a SIL2 item, which
            // SetupFlexGrid arranges for data rows. A row without an item gets a new one bound to
            // it, so the edit below has an item to store into.
            if (null == itemInfo)
            {
                itemInfo = new SafetyCommunicationSIL2ItemInfo(m_wndInfo, m_deviceRangeDictionary, m_CCIEF);
                itemInfo.DispRow = row;
                FlexGrid.Rows[row].UserData = itemInfo;
            }
            // The edited text goes to the item setter for that column. Columns outside these cases
            // are ignored, and the method returns true for every column either way. The point and
            // unit number setters also receive m_inputPoint.
            switch(col)
            {
                case SafetyCommunicationSIL2ColType.CommunicationTarget:
                    // 通信先
                    if (itemInfo.SetCommunicationTarget(edittingData, m_CCIEF.dwNetworkNo))
                    {
                        // The selection dialog opens for this row only when
                        // SetCommunicationTarget, given the text and the CCIEF network number,
                        // returns true.
                        ShowSafetyCommunicationDialog(itemInfo.DispRow);
                    }
                    break;
                case SafetyCommunicationSIL2ColType.NetworkNo:
                    // ネットワーク番号
                    itemInfo.SetNetworksNo(edittingData);
                    break;
                case SafetyCommunicationSIL2ColType.StationNo:
                    // 局番
                    itemInfo.SetStationNo(edittingData);
                    break;
                case SafetyCommunicationSIL2ColType.StationType:
                    // 局種類
                    itemInfo.SetStationType(edittingData);
                    break;
                // Base and slot numbers are set through SIL2-only setters, which is why the item
                // is typed as SafetyCommunicationSIL2ItemInfo.
                case SafetyCommunicationSIL2ColType.BaseNo:
                    // ベースNo
                    itemInfo.SetBaseNo(edittingData);
                    break;
                case SafetyCommunicationSIL2ColType.SlotNo:
                    // スロットNo
                    (itemInfo).SetSlotNo(edittingData);
                    break;
                case SafetyCommunicationSIL2ColType.UnitName:
                    // リモートI/Oユニットのみ使用
                    itemInfo.SetUnitName(edittingData);
                    break;
                case SafetyCommunicationSIL2ColType.CommunicationDestination:
                    // 通信先機器
                    itemInfo.SetCommunicationDestination(edittingData);
                    break;
                case SafetyCommunicationSIL2ColType.OpenType:
                    // オープン方式
                    itemInfo.SetOpenType(edittingData);
                    break;
                case SafetyCommunicationSIL2ColType.TransmissionIntervalMonitoringTime:
                    // 伝送間隔監視時間
                    itemInfo.SetTransmissionIntervalMonitoringTime(edittingData);
                    break;
                case SafetyCommunicationSIL2ColType.SafetyRefreshMonitoringTime:
                    // 安全リフレッシュ監視時間
                    itemInfo.SetSafetyRefreshMonitoringTime(edittingData);
                    break;
                case SafetyCommunicationSIL2ColType.ReceiveUnitDevice:
                    // 受信側ユニットのデバイス
                    itemInfo.SetReceiveUnitDevice(edittingData);
                    break;
                case SafetyCommunicationSIL2ColType.ReceivePoint:
                    // 受信側ユニットの先頭軸番号
                    itemInfo.SetReceivePoint(edittingData, m_inputPoint);
                    break;
                case SafetyCommunicationSIL2ColType.ReceiveUnitIONo:
                    // 受信側ユニットのユニット番号
                    itemInfo.SetReceiveUnitIONo(edittingData, m_inputPoint);
                    break;
                case SafetyCommunicationSIL2ColType.ReceiveEndIONo:
                    // 受信側ユニットのユニット終端No
                    itemInfo.SetReceiveEndIONo(edittingData, m_inputPoint);
                    break;
                case SafetyCommunicationSIL2ColType.SendUnitDevice:
                    // 送信側ユニットのデバイス
                    itemInfo.SetSendUnitDevice(edittingData);
                    break;
                case SafetyCommunicationSIL2ColType.SendPoint:
                    // 送信側ユニットの先頭軸番号
                    itemInfo.SetSendPoint(edittingData, m_inputPoint);
                    break;
                case SafetyCommunicationSIL2ColType.SendUnitIONo:
                    // 送信側ユニットのユニット番号
                    itemInfo.SetSendUnitIONo(edittingData, m_inputPoint);
                    break;
                case SafetyCommunicationSIL2ColType.SendEndIONo:
                    // 送信側ユニットのユニット終端No
                    itemInfo.SetSendEndIONo(edittingData, m_inputPoint);
                    break;
            }
            return true;
        }

        /// <summary>
        /// キー押下編集時のイベント
        /// </summary>
        /// <param name="sender">
        /// 呼び出し元
        /// </param>
        /// <param name="e">
        /// パラメーター
        /// </param>
        protected override void FlexGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // Returning early leaves the key to the editor, while reaching the end sets Handled,
            // which discards the key. A column that no case lists therefore rejects every key
            // typed into it.
            switch (e.Col)
            {
                case SafetyCommunicationSIL2ColType.NetworkNo:
                case SafetyCommunicationSIL2ColType.StationNo:
                case SafetyCommunicationSIL2ColType.TransmissionIntervalMonitoringTime:
                case SafetyCommunicationSIL2ColType.SafetyRefreshMonitoringTime:
                case SafetyCommunicationSIL2ColType.ReceivePoint:
                case SafetyCommunicationSIL2ColType.SendPoint:
                    {
                        // These numeric columns accept '\a', carriage return, backspace and the
                        // digits 0 to 9. For example, typing '-' or 'A' into the station number
                        // falls through to the break and is discarded.
                        if ('\a' == e.KeyChar
                            || '\r' == e.KeyChar
                            || '\b' == e.KeyChar
                            || ('0' <= e.KeyChar && '9' >= e.KeyChar))
                        {
                            return;
                        }

                        //監視時間の場合は「.」を許可する。
                        if (SafetyCommunicationSIL2ColType.TransmissionIntervalMonitoringTime == e.Col
                            || SafetyCommunicationSIL2ColType.SafetyRefreshMonitoringTime == e.Col)
                        {
                            // '.' passes only in the two monitoring time columns; in the network,
                            // station and point columns it is discarded.
                            if ('.' == e.KeyChar)
                            {
                                return;
                            }
                        }
                        break;
                    }
                case SafetyCommunicationSIL2ColType.ReceiveUnitIONo:
                case SafetyCommunicationSIL2ColType.ReceiveEndIONo:
                case SafetyCommunicationSIL2ColType.SendUnitIONo:
                case SafetyCommunicationSIL2ColType.SendEndIONo:
                    {
                        SafetyCommunicationItemInfo itemInfo = (SafetyCommunicationItemInfo)FlexGrid.Rows[e.Row].UserData;
                        // The radix is looked up per row and column, so different rows can accept
                        // different keys in the same column. With radix "X", a–f and A–F pass as
                        // well, so "1F" can be typed; with any other radix, 'F' is discarded.
                        if ("X" == itemInfo.GetRadix(e.Col))
                        {
                            if ('\a' == e.KeyChar
                                || '\r' == e.KeyChar
                                || '\b' == e.KeyChar
                                || ('0' <= e.KeyChar && '9' >= e.KeyChar)
                                || ('a' <= e.KeyChar && 'f' >= e.KeyChar)
                                || ('A' <= e.KeyChar && 'F' >= e.KeyChar))
                            {
                                return;
                            }
                        }
                        else
                        {
                            if ('\a' == e.KeyChar
                                || '\r' == e.KeyChar
                                || '\b' == e.KeyChar
                                || ('0' <= e.KeyChar && '9' >= e.KeyChar))
                            {
                                return;
                            }
                        }

                        break;
                    }
            }

            e.Handled = true;
        }

        /// <summary>
        /// CSV出力データ作成
        /// </summary>
        /// <param name="CsvData">出力データ</param>
        protected override void CreateCsvData(ref List<List<string>> CsvData)
        {
            // The list is cleared first, so the output holds only this export. The first line
            // holds just the project name formatted into ID_71092, the second line holds the 22
            // column titles, and each line after that holds one SIL2 row.
            CsvData.Clear();

            // プロジェクト名
            List<string> header = new List<string>();
            header.Add(string.Format(StringResource.Instance.GetString(GXW3StringID.ID_71092), EntityAccessor.GetProjectName()));
            CsvData.Add(header);

            // ヘッダ
            //ヘッダ情報
            List<string> headerline = new List<string>
            {
                "No.",
                StringResource.Instance.GetString(GXW3StringID.ID_72036),//通信先
                StringResource.Instance.GetString(GXW3StringID.ID_72037),//ネットワーク番号
                StringResource.Instance.GetString(GXW3StringID.ID_72038),//局番
                StringResource.Instance.GetString(GXW3StringID.ID_72040),//局
                StringResource.Instance.GetString(GXW3StringID.ID_72041),//リモートI/O局のみ使用
                StringResource.Instance.GetString(GXW3StringID.ID_72042),//ベースNo
                StringResource.Instance.GetString(GXW3StringID.ID_72043),//スロットNo
                StringResource.Instance.GetString(GXW3StringID.ID_72044),//リモートI/Oユニットのみ使用
                StringResource.Instance.GetString(GXW3StringID.ID_72046),//通信先機器
                StringResource.Instance.GetString(GXW3StringID.ID_72047),//オープン方式
                StringResource.Instance.GetString(GXW3StringID.ID_72048),//伝送間隔監視時間
                StringResource.Instance.GetString(GXW3StringID.ID_72049),//受信
               StringResource.Instance.GetString(GXW3StringID.ID_72049) + ":" + StringResource.Instance.GetString(GXW3StringID.ID_72051),//デバイス
                StringResource.Instance.GetString(GXW3StringID.ID_72049) + ":" + StringResource.Instance.GetString(GXW3StringID.ID_72052),//先頭軸番号
                StringResource.Instance.GetString(GXW3StringID.ID_72049) + ":" + StringResource.Instance.GetString(GXW3StringID.ID_72053),//ユニットIONo
                StringResource.Instance.GetString(GXW3StringID.ID_72049) + ":" + StringResource.Instance.GetString(GXW3StringID.ID_72054),//ユニット終端No
                StringResource.Instance.GetString(GXW3StringID.ID_72050) + ":" + StringResource.Instance.GetString(GXW3StringID.ID_72051),//デバイス
                StringResource.Instance.GetString(GXW3StringID.ID_72050) + ":" + StringResource.Instance.GetString(GXW3StringID.ID_72052),//先頭軸番号
                StringResource.Instance.GetString(GXW3StringID.ID_72050) + ":" + StringResource.Instance.GetString(GXW3StringID.ID_72053),//ユニットIONo
                StringResource.Instance.GetString(GXW3StringID.ID_72050) + ":" + StringResource.Instance.GetString(GXW3StringID.ID_72054), //ユニット終端No 
                StringResource.Instance.GetString(GXW3StringID.ID_72050) //送信
            };

            //改行コード削除
            List<string> tempHeaderLine = new List<string>(headerline);
            // Line breaks are removed from each title because a CR or LF inside a field would
            // split the title line across CSV lines. For example, "A\r\nB" becomes "AB". The
            // titles are copied, the list is cleared, and the cleaned titles are added back in
            // their original order.
            headerline.Clear();
            foreach (string value in tempHeaderLine)
            {
                string header_work = value.Replace("\r", "");
                header_work = header_work.Replace("\n", "");
                headerline.Add(header_work);
            }

            CsvData.Add(headerline);

            // Rows are visited in grid order. A row whose UserData is null or not a SIL2 item adds
            // no line; every other row adds the fields its item produces in GetFieldTextData.
            foreach (Row row in FlexGrid.Rows)
            {
                if (null != row.UserData)
                {
                    SafetyCommunicationSIL2ItemInfo list = row.UserData as SafetyCommunicationSIL2ItemInfo;
                    if (null != list)
                    {
                        List<string> line = new List<string>();
                        list.GetFieldTextData(ref line);

                        CsvData.Add(line);
                    }
                }
            }
        }

        /// <summary>
        /// 安全通信設定（SIL2機能対応版）を表示する
        /// </summary>
        /// <param name="row">行番号</param>
        protected override void ShowSafetyCommunicationDialog(int row)
        {
            // The variable starts as null so that the finally block can tell whether a dialog was
            // created and needs disposing.
            SafetyCommunicationSIL2SelectDialog dialog = null;

            try
            {
                // 安全通信設定その２ダイアログを生成する
                if (false == CreateSafetyCommunicationDialog(out dialog))
                {
                    // When creation fails, nothing is shown. CreateSafetyCommunicationDialog may
                    // already have displayed a message.
                    return;
                }

                // 安全通信設定その２ダイアログを表示する
                if (DialogResult.Cancel == dialog.ShowDialog())
                {
                    // Cancel leaves the table unchanged. Any other result goes on to read the
                    // selection.
                    return;
                }

                // 選択した情報リストを取得
                List<SafetyCommunicationSelectItemInfo> selectItemList = new List<SafetyCommunicationSelectItemInfo>();
                dialog.GetSelectItemInfo(ref selectItemList);

                // 選択した情報が0件ならば終了
                if (0 == selectItemList.Count)
                {
                    // An empty selection returns without calling UpdateForm, so the grid is not
                    // refreshed.
                    return;
                }

                // 現在設定されている情報リストを取得
                List<SafetyCommunicationItemInfo> itemList = new List<SafetyCommunicationItemInfo>();
                // This snapshot is taken once and is used to find existing rows that a pick should
                // update.
                GetData(ref itemList);

                // 選択した情報の数分繰り返す
                foreach (SafetyCommunicationSelectItemInfo selectItem in selectItemList)
                {
                    bool isUpdate = false;

                    // 現在設定されてる情報リストの数分繰り返す
                    foreach (SafetyCommunicationItemInfo targetItem in itemList)
                    {
                        // SIL2用
                        SafetyCommunicationSIL2SelectItemInfo selectSILItem = selectItem as SafetyCommunicationSIL2SelectItemInfo;
                        SafetyCommunicationSIL2ItemInfo targetSILItem = targetItem as SafetyCommunicationSIL2ItemInfo;
                        // A non-SIL2 entry on either side ends the whole method here without
                        // calling UpdateForm. Updates already made for earlier picks stay in their
                        // items, and the finally block still disposes the dialog.
                        if ((null == selectSILItem) || (null == targetSILItem))
                        {
                            return;
                        }

                        // SIL2用
                        if (selectSILItem.m_StationNo == targetSILItem.m_dwStationNo &&
                            selectSILItem.m_BaseNo == targetSILItem.m_wBaseNo &&
                            selectSILItem.m_BaseSlotNo == targetSILItem.m_wSlotNo)
                        {
                            // 現在設定されている情報に、選択した情報を反映する
                            targetItem.UpdateSelectedData(selectItem);
                            // A row matches when its station, base and slot numbers all equal the
                            // pick's. For example, a pick with station 3, base 0, slot 2 updates a
                            // row holding 3, 0, 2 but not one holding 3, 0, 1. The break stops at
                            // the first match, so only one row is updated per pick.
                            isUpdate = true;
                            break;
                        }

                    }

                    // 情報リストに選択した情報を反映できなかったならば、追加する
                    if (false == isUpdate)
                    {
                        // 選択した情報を追加しようとしている局が
                        // すでに32個 CCLINKIEFマスタ局が使用されていないかを求める
                        int lineCount = 0;

                        // 現在設定されている情報リストを取得
                        List<SafetyCommunicationItemInfo> currentItemList = new List<SafetyCommunicationItemInfo>();
                        // The table is read again here instead of reusing the snapshot, so rows
                        // added for earlier picks in this same loop are counted too. Rows sharing
                        // the pick's station number are counted regardless of their base and slot.
                        GetData(ref currentItemList);

                        foreach (SafetyCommunicationItemInfo currentItem in currentItemList)
                        {
                            SafetyCommunicationSIL2SelectItemInfo selectSILItem = selectItem as SafetyCommunicationSIL2SelectItemInfo;
                            SafetyCommunicationSIL2ItemInfo currentSILItem = currentItem as SafetyCommunicationSIL2ItemInfo;
                            if (selectSILItem.m_StationNo == currentSILItem.m_dwStationNo)
                            {
                                lineCount++;
                            }
                        }

                        // For example, with 31 rows already for station 5, the pick is added,
                        // making 32, and the next new pick for station 5 is refused. On refusal
                        // the message is shown, the form is refreshed, and the remaining picks are
                        // dropped.
                        if (32 <= lineCount)
                        {
                            MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.ID_71048),
                                                                                StringResource.Instance.GetString(GXW3StringID.ID_10000),
                                                                                MessageBoxButtons.OK,
                                                                                MessageBoxIcon.Information);
                            UpdateForm();
                            return;
                        }

                        // 選択した情報を追加しようとしている局が
                        // CCLINKIEFマスタ局図使用されていないかを求める
                        if (false == CreateSelectedData(row, selectItem))
                        {
                            // When CreateSelectedData, given the row the dialog was opened from
                            // and the pick, returns false, the message shows the pick's station
                            // number. As with the limit, the form is refreshed and the remaining
                            // picks are dropped.
                            MessageBox.Show(string.Format(StringResource.Instance.GetString(GXW3StringID.ID_71044), selectItem.m_StationNo.ToString()),
                                                                                StringResource.Instance.GetString(GXW3StringID.ID_10000),
                                                                                MessageBoxButtons.OK,
                                                                                MessageBoxIcon.Information);
                            UpdateForm();
                            return;
                        }
                    }
                }
                // This line is reached only when every pick was applied, so the grid is refreshed
                // once for all of them.
                UpdateForm();
            }
            finally
            {
                // 例外処理またはreturnを経由した場合の処理
                if (null != dialog)
                {
                    // This runs on every exit, including the early returns and exceptions, so the
                    // modal dialog is released whether or not any pick was applied.
                    dialog.Dispose();
                }
            }
        }

        /// <summary>
        /// ダイアログを生成する
        /// </summary>
        /// <param name="dialog">生成するダイアログ</param>
        /// <returns>処理の成否</returns>
        private bool CreateSafetyCommunicationDialog(out SafetyCommunicationSIL2SelectDialog dialog)
        {
            // Precondition: SetData must have run first, since both fields read in this method
            // come from it. When the CCIEF net composition list holds exactly as many entries as
            // the stored defaults, message ID_71043 is shown and no dialog is created. For
            // example, 4 defaults against 4 current entries stop here, while 4 against 5 continue.
            if (m_defaultNetCComposition.Count == m_CCIEF.stNetCompositionList.Count)
            {
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.ID_71043),
                                                                StringResource.Instance.GetString(GXW3StringID.ID_10000),
                                                                MessageBoxButtons.OK,
                                                                MessageBoxIcon.Information);
                dialog = null;
                return false;
            }

            // 選択情報リストを作成
            List<SafetyCommunicationSelectItemInfo> selectItemList = new List<SafetyCommunicationSelectItemInfo>();

            // ダイアログを生成する
            dialog = new SafetyCommunicationSIL2SelectDialog();
            if (null == dialog)
            {
                return false;
            }

            // ダイアログに対して情報リストとCCLINKIEFを保持させる
            if (false == dialog.Initialize(selectItemList, m_CCIEF))
            {
                // The selection list handed to Initialize is new and empty. If Initialize fails,
                // false is returned with the dialog already assigned to the out parameter, so the
                // caller's finally block still disposes it.
                return false;
            }

            // ユニット名を設定する
            dialog.UnitName = m_unitName;

            // The unit name from SetData reaches the dialog only after Initialize has succeeded.
            return true;
        }

        /// <summary>
        /// 安全プロトコルバージョンの列を操作するメソッドである
        /// </summary>
        protected override void SetupSafetyProtocolVersionCol()
        {
            // The column is both hidden and given zero width, so it neither shows nor takes up
            // space in the grid layout.
            FlexGrid.Cols[SafetyCommunicationSIL2ColType.SafetyProtocolVersion].Visible = false;
            FlexGrid.Cols[SafetyCommunicationSIL2ColType.SafetyProtocolVersion].Width = 0;
        }
    }
}
