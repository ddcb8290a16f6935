/*
 * Builds a printable CC-Link IE Field network configuration table from the unit-configuration data
 * held by the base control. GetSubEditorPrintDocument copies the current refresh settings into the
 * parameter block and obtains header and data rows from a unit-config proxy. Each data row is then
 * expanded into one printed row per refresh setting that overlaps the row's RX, RY, RWw or RWr
 * range. The expanded rows fill a C1FlexGridEx that SetFlexGridLayout shapes and
 * InitializeFlexGridState sizes, and that grid's PrintDocument is returned. The refresh device
 * list read in the constructor supplies the device codes, radix and lot sizes used in the range
 * arithmetic.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    using C1.Win.C1FlexGrid;
    using Mileria.GXW3.Dialog.UnitConfig.Managed;
    using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
    using Mileria.GXW3.Utility.Managed.Parameter;
    using Mileria.GXW3.WorkWindow.Parameter.Common;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;

    public class NetCCLinkIEFieldControlPrint : NetCCLinkIEFieldControl
    {
        
        private const int CCIE_COLUMN_IMAGE = 0;
        private const int CCIE_COLUMN_UNITCOUNT = 1;
        private const int CCIE_COLUMN_FORMNAME = 2;
        private const int CCIE_COLUMN_SPOTNO = 3;
        private const int CCIE_COLUMN_ETYPE = 4;
        private const int CCIE_COLUMN_RXRY_SPOT = 5;
        private const int CCIE_COLUMN_RXRY_START = 6;
        private const int CCIE_COLUMN_RXRY_END = 7;
        private const int CCIE_COLUMN_RWWRWR_SPOT = 8;
        private const int CCIE_COLUMN_RWWRWR_START = 9;
        private const int CCIE_COLUMN_RWWRWR_END = 10;
        private const int CCIE_COLUMN_REFLESH_RX = 11;
        private const int CCIE_COLUMN_REFLESH_RY = 12;
        private const int CCIE_COLUMN_REFLESH_RWW = 13;
        private const int CCIE_COLUMN_REFLESH_RWR = 14;
        private const int CCIE_COLUMN_RESERVE_ERR_STATION = 15;
        private const int CCIE_COLUMN_PAIRING = 16;
        private const int CCIE_COLUMN_UNIT_SYNC = 17;
        private const int CCIE_COLUMN_ALIAS = 18;
        private const int CCIE_COLUMN_COMMENT = 19;
        private const int CCIE_COLUMN_STATION_MODE = 20;
        
        private const int CCIE_HEADER_ROW = 2;      /* ヘッダ行(固定行)                         */
        private const int CCIE_HEADER_COL = 3;      /* ヘッダ列(固定列)                         */
        private const int CCIE_FROZEN_COL = 2;

        /* ----- ﾓｼﾞｭｰﾙ変数定義      -----                                                      */
        private List<ST_PARAM_WNDINFO_DEVINFO> m_refreshDeviceList = null;
        /// <summary>
        /// Grid behind the returned PrintDocument; it is replaced on every
        /// GetSubEditorPrintDocument call and disposed with the control, so a document from an
        /// earlier call must not be used after that.
        /// </summary>
        private C1FlexGridEx flexGridPrint;
        /// <summary>
        /// Each tuple holds a link device name, the row columns with its start and end numbers, and
        /// the column that receives its refresh text; the constructor fills it.
        /// </summary>
        private List<Tuple<string, int, int, int>> linkDeviceInfoList = new List<Tuple<string, int, int, int>>();

        public NetCCLinkIEFieldControlPrint(EventTransfer EventTransferInstance) : base(EventTransferInstance)
        {
            //リフレッシュデバイス情報取得
            ParameterDataAccessor parameterData = new ParameterDataAccessor();
            // The refresh device list is read once here, so device codes, radix and lot sizes stay
            // fixed for the life of the control.
            parameterData.ConnectParameterData(m_llElementID);
            m_refreshDeviceList = new List<ST_PARAM_WNDINFO_DEVINFO>();
            parameterData.GetRefreshDeviceInfo(m_refreshDeviceList, "");

            linkDeviceInfoList = new List<Tuple<string, int, int, int>>();
            // RX and RY both take their range from the RX/RY start and end columns (6 and 7),
            // while RWw and RWr use columns 9 and 10; only the output column differs within each
            // pair.
            linkDeviceInfoList.Add(Tuple.Create<string, int, int, int>("RX", 6, 7, CCIE_COLUMN_REFLESH_RX));
            linkDeviceInfoList.Add(Tuple.Create<string, int, int, int>("RY", 6, 7, CCIE_COLUMN_REFLESH_RY));
            linkDeviceInfoList.Add(Tuple.Create<string, int, int, int>("RWw", 9, CCIE_COLUMN_RWWRWR_END, CCIE_COLUMN_REFLESH_RWW));
            linkDeviceInfoList.Add(Tuple.Create<string, int, int, int>("RWr", 9, CCIE_COLUMN_RWWRWR_END, CCIE_COLUMN_REFLESH_RWR));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (flexGridPrint != null))
            {
                flexGridPrint.Dispose();
                flexGridPrint = null;
            }
            base.Dispose(disposing);
        }

        public override PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            List<List<string>> outTableItem = new List<List<string>>();
            List<string> outTableCtrl = new List<string>();
            bool displayRefleshDevice = false;

            // The proxy reads refresh settings from m_stMsfParam, so the list is rebuilt from
            // m_RefreshSettingMap before every print to reflect current edits.
            m_stMsfParam.stLinkRefreshList.Clear();
            foreach (var refreshSetting in m_RefreshSettingMap)
            {
                m_stMsfParam.stLinkRefreshList.Add(refreshSetting.Value);
            }

            // データ取得
            if (GetConfigDataForPrint(out outTableCtrl, out outTableItem, out displayRefleshDevice) == false)
            {
                // On failure the caller receives null and the flag tells it that no sub-document
                // exists.
                stDispPatternInfo.bGetSubPrintDocument = false;
                return null;
            }

            // 印刷ドキュメント取得設定
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);
            foreach (string str in outTableCtrl)
            {
                stDispPatternInfo.szOptionList.Add(str);
            }

            // フレックスグリッド作成
            if (flexGridPrint != null)
            {
                flexGridPrint.Dispose();
                flexGridPrint = null;
            }
            flexGridPrint = new C1FlexGridEx();
            // The column count comes from the first row, which is a header row, so the proxy must
            // return at least one row. Every row must be as wide as that first row, because the
            // fill loop below writes cells by position.
            this.SetFlexGridLayout(ref flexGridPrint, outTableItem.Count, outTableItem[0].Count, displayRefleshDevice);
            int iRow = 0;
            foreach (List<string> rowData in outTableItem)
            {
                int iCol = 0;
                foreach (string colData in rowData)
                {
                    flexGridPrint[iRow, iCol] = colData;
                    iCol++;
                }
                iRow++;
            }
            this.InitializeFlexGridState(ref flexGridPrint);

            // 印刷設定
            stDispPatternInfo.bGetSubPrintDocument = false;
            // The flag is cleared on success as well; the document belongs to flexGridPrint and
            // stays valid only until the grid is replaced or disposed.
            return flexGridPrint.PrintParameters.PrintDocument;
        }

        private bool GetConfigDataForPrint(out List<string> outTableCtrl, out List<List<string>> outTableItem, out bool bDisplayRefleshDevice)
        {
            CCLinkIEFieldUnitConfigProxy c = new CCLinkIEFieldUnitConfigProxy();

            if (!c.GetConfigDataForPrint(m_stMsfParam, PictureData, out outTableCtrl, out outTableItem, out bDisplayRefleshDevice))
            {
                return false;
            }

            List<List<string>> newOutTableItem = new List<List<string>>();
            foreach (var dataRow in outTableItem)
            {
                // The first two rows are the headers that become the grid's two fixed rows, so
                // they are copied unchanged. Only rows after them are expanded by refresh setting.
                if (newOutTableItem.Count < 2)
                {
                    newOutTableItem.Add(dataRow);
                    continue;
                }
                GetRefreshDevicePrintData(dataRow, ref newOutTableItem);
            }

            outTableItem = newOutTableItem;

            return true;
        }

        private void GetRefreshDevicePrintData(List<string> PrintData, ref List<List<string>> newPrintDataList)
        {
            var newPrintDataSubList = new List<List<string>>();
            int printDataListCount = 0;

            foreach (var linkDeviceInfo in linkDeviceInfoList)
            {
                var refreshDeviceStringList = new List<string>();
                // Item2 and Item3 are column indices into the row; an empty start or end cell
                // means that device kind has no range in this row.
                string devStartString = PrintData[linkDeviceInfo.Item2];
                string devEndString = PrintData[linkDeviceInfo.Item3];

                //デバイス名となるデバイスすべてに対してリフレッシュデバイスが設定されていない場合、リスト追加しない。
                if (devStartString.Length == 0 || devEndString.Length == 0)
                {
                    continue;
                }
                GetRefreshDevicePrintList(linkDeviceInfo.Item1, devStartString, devEndString, refreshDeviceStringList);

                // The sub-row list grows to the largest refresh count seen so far. For example,
                // two RX strings followed by three RY strings give three rows, and the third row's
                // RX cell stays blank.
                if (printDataListCount < refreshDeviceStringList.Count)
                {
                    var addCount = refreshDeviceStringList.Count - printDataListCount;
                    for (int i = 0; i < addCount; i++)
                    {
                        // New rows copy every column of the original row and clear all four
                        // refresh columns, so a device kind with fewer entries leaves empty cells
                        // rather than the original text.
                        var newPrintData = new List<string>(PrintData);
                        foreach (var deviceInfo in linkDeviceInfoList)
                        {
                            newPrintData[deviceInfo.Item4] = "";
                        }

                        newPrintDataSubList.Add(newPrintData);
                    }
                    printDataListCount = refreshDeviceStringList.Count;
                }

                for (int i = 0; i < refreshDeviceStringList.Count; i++)
                {
                    newPrintDataSubList[i][linkDeviceInfo.Item4] = refreshDeviceStringList[i];
                }
            }

            if (printDataListCount != 0)
            {
                newPrintDataList.AddRange(newPrintDataSubList);
            }
            else
            {
                // If no device kind produced any refresh text, the row is kept as it came from the
                // proxy, with its refresh columns untouched.
                newPrintDataList.Add(PrintData);
            }
            return;
        }

        private void GetRefreshDevicePrintList(string devName, string devStartString,  string devEndString, List<string> refreshDeviceStringList)
        {
            var linkDeviceInfo = m_refreshDeviceList.Find(x => devName.CompareTo(x.szDevName) == 0);
            // Hex ranges accept surrounding whitespace only. With any other radix,
            // NumberStyles.Integer parses decimal text with optional whitespace and sign, and a
            // parse failure throws.
            NumberStyles digit = (linkDeviceInfo.wRadix == 16) ? (NumberStyles.AllowHexSpecifier | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite) : (NumberStyles.Integer);
            UInt32 devStart = UInt32.Parse(devStartString, digit);
            UInt32 devEnd = UInt32.Parse(devEndString, digit);

            // A setting is kept when its device code matches and its span [dwDevNo, dwDevNo +
            // dwSendPoint*16/wLot - 1] overlaps [devStart, devEnd]. For example, with wLot 1,
            // dwSendPoint 2 and dwDevNo 0x20, the span is 0x20–0x3F, which overlaps a 0x30–0x4F
            // range. Results are ordered by start number.
            var linkRefresh = m_RefreshSettingMap
                                        .Where(refreshSetting => (linkDeviceInfo.dwDevCode == refreshSetting.Value.stUnitDevice.ucDevCode)
                                                                    && (refreshSetting.Value.stUnitDevice.dwDevNo <= devEnd)
                                                                    && (devStart <= refreshSetting.Value.stUnitDevice.dwDevNo + (refreshSetting.Value.dwSendPoint * 16 / linkDeviceInfo.wLot) - 1))
                                        .OrderBy(refreshSetting => refreshSetting.Value.stUnitDevice.dwDevNo)
                                        .Select(refreshSetting => refreshSetting.Value)
                                        .ToList();

            foreach (var refreshSetting in linkRefresh)
            {
                refreshDeviceStringList.Add(GetRefreshDeviceString(linkDeviceInfo.dwDevCode, devStart, devEnd, refreshSetting));
            }
        }

        private string GetRefreshDeviceString(uint devCode, uint devStart, uint devEnd, ST_PARAM_LINKREFLESH_SETTING refreshSetting)
        {
            byte ucDeviceCode;
            byte iDigit;
            CDeviceAnalyzerProxy daProxy = new CDeviceAnalyzerProxy();
            var linkDeviceInfo = m_refreshDeviceList.Find(x => devCode == x.dwDevCode);
            var refreshDevNo = refreshSetting.stUnitDevice.dwDevNo;
            // The span length is computed the same way as in the overlap filter of
            // GetRefreshDevicePrintList, so both agree on where a setting ends.
            var refreshCount = refreshSetting.dwSendPoint * 16 / linkDeviceInfo.wLot;
            var refreshEndNo = refreshSetting.stUnitDevice.dwDevNo + refreshCount - 1;
            uint refreshHeadCount = 0;

            // The comparisons guard the unsigned subtractions: the head count is only the part of
            // the span before devStart, and the tail count only the part after devEnd.
            if (refreshDevNo < devStart)
            {
                refreshHeadCount = devStart - refreshDevNo;
            }
            uint refreshTailCount = 0;
            if (devEnd < refreshEndNo)
            {
                refreshTailCount = refreshEndNo - devEnd;
            }

            // The CPU-side device is identified from the label text, and its lot size is used to
            // convert link points into CPU device units.
            daProxy.GetDeviceCode(refreshSetting.szCpuLabel, out ucDeviceCode, out iDigit);
            var tarLinkDevInfo = m_refreshDeviceList.Find(x => ucDeviceCode == x.dwDevCode);
            string incDevNoStr;
            uint incDevNoNum = 0;
            // Worked example: the link lot is 1, the span is 0x20–0x3F (32 points) and the range
            // is 0x30–0x4F, so head = 16 and tail = 0. With a CPU lot of 16, the start moves by
            // 16*1/16 = 1 and the count is (32-16)*1/16 = 1. Integer division truncates any
            // remainder.
            incDevNoStr = daProxy.IncreaseDeviceNo(refreshSetting.szCpuLabel, refreshHeadCount * linkDeviceInfo.wLot / tarLinkDevInfo.wLot);
            incDevNoNum = (refreshCount - (refreshHeadCount + refreshTailCount)) * linkDeviceInfo.wLot / tarLinkDevInfo.wLot;

            // The string-table entry is formatted with the shifted CPU start device as argument 0
            // and the overlapping point count as argument 1.
            return string.Format(Mileria.GXW3.Resource.StringTable.Managed.StringResource.Instance.GetString((GXW3StringID)84026), incDevNoStr, incDevNoNum);
        }



        /// <summary>
        ///  フレックスグリッドレイアウト作成
        /// </summary>
        /// <param name="flexGrid">フレックスグリッド</param>
        /// <param name="iRow">行数</param>
        /// <param name="iCol">列数</param>
        protected void SetFlexGridLayout(ref C1FlexGridEx flexGrid, int iRow, int iCol, bool bDisplayRefleshDevice)
        {
            // Column indices up to CCIE_COLUMN_STATION_MODE (20) are addressed below, so the data
            // must supply at least 21 columns.
            flexGrid.Rows.Count = iRow;
            flexGrid.Cols.Count = iCol;

            // 標準スタイルの設定

            foreach (CellStyle cStyle in flexGrid.Styles)
            {
                // Every cell is treated as text, because the proxy's rows are strings; the columns
                // set afterwards override the left alignment.
                cStyle.DataType = typeof(String);
                cStyle.TextAlign = TextAlignEnum.LeftCenter;
            }
            flexGrid.Styles.Frozen.BackColor = Color.White;

            foreach (Column c in flexGrid.Cols)
            {
                c.TextAlign = TextAlignEnum.LeftCenter;
            }

            foreach (Column c in flexGrid.Cols)
            {
                c.TextAlignFixed = TextAlignEnum.CenterCenter;
            }
            flexGrid.Cols[0].TextAlign = TextAlignEnum.CenterCenter;
            flexGrid.Cols[1].TextAlign = TextAlignEnum.CenterCenter;
            flexGrid.Cols[3].TextAlign = TextAlignEnum.CenterCenter;
            // Columns 5 to 10 hold station numbers and range numbers, which are right-aligned.
            flexGrid.Cols[5].TextAlign = TextAlignEnum.RightCenter;
            flexGrid.Cols[6].TextAlign = TextAlignEnum.RightCenter;
            flexGrid.Cols[7].TextAlign = TextAlignEnum.RightCenter;
            flexGrid.Cols[8].TextAlign = TextAlignEnum.RightCenter;
            flexGrid.Cols[9].TextAlign = TextAlignEnum.RightCenter;
            flexGrid.Cols[CCIE_COLUMN_RWWRWR_END].TextAlign = TextAlignEnum.RightCenter;

            flexGrid.Cols.Fixed = 1;
            // Two fixed rows match the two header rows passed through unchanged by
            // GetConfigDataForPrint.
            flexGrid.Rows.Fixed = 2;
            flexGrid.Cols.Frozen = CCIE_FROZEN_COL;

            // Merging is limited to fixed cells, so identical header texts in the flagged columns
            // and across row 0 can print as a single cell.
            flexGrid.AllowMergingFixed = AllowMergingEnum.FixedOnly;
            flexGrid.Cols[0].AllowMerging = true;
            flexGrid.Rows[0].AllowMerging = true;
            flexGrid.Cols[1].AllowMerging = true;
            flexGrid.Cols[2].AllowMerging = true;
            flexGrid.Cols[3].AllowMerging = true;
            flexGrid.Cols[4].AllowMerging = true;
            flexGrid.Cols[CCIE_COLUMN_RESERVE_ERR_STATION].AllowMerging = true;
            flexGrid.Cols[16].AllowMerging = true;
            flexGrid.Cols[CCIE_COLUMN_UNIT_SYNC].AllowMerging = true;
            flexGrid.Cols[CCIE_COLUMN_ALIAS].AllowMerging = true;
            flexGrid.Cols[CCIE_COLUMN_COMMENT].AllowMerging = true;
            flexGrid.Cols[CCIE_COLUMN_STATION_MODE].AllowMerging = true;
            flexGrid.Cols[5].AllowMerging = true;
            flexGrid.Cols[6].AllowMerging = true;
            flexGrid.Cols[7].AllowMerging = true;
            flexGrid.Cols[8].AllowMerging = true;
            flexGrid.Cols[9].AllowMerging = true;
            flexGrid.Cols[CCIE_COLUMN_RWWRWR_END].AllowMerging = true;
            flexGrid.Cols[CCIE_COLUMN_REFLESH_RX].AllowMerging = true;
            flexGrid.Cols[CCIE_COLUMN_REFLESH_RY].AllowMerging = true;
            flexGrid.Cols[CCIE_COLUMN_REFLESH_RWW].AllowMerging = true;
            flexGrid.Cols[CCIE_COLUMN_REFLESH_RWR].AllowMerging = true;
            // When the proxy reports no refresh devices to display, the four refresh columns are
            // hidden but keep their indices.
            if (!bDisplayRefleshDevice)
            {
                flexGrid.Cols[CCIE_COLUMN_REFLESH_RX].Visible = false;
                flexGrid.Cols[CCIE_COLUMN_REFLESH_RY].Visible = false;
                flexGrid.Cols[CCIE_COLUMN_REFLESH_RWW].Visible = false;
                flexGrid.Cols[CCIE_COLUMN_REFLESH_RWR].Visible = false;
            }

        
            // The image column is hidden in every case.
            flexGrid.Cols[CCIE_COLUMN_IMAGE].Visible = false;
        }

        /// <summary>
        /// フレックスグリッドの初期状態作成
        /// </summary>
        /// <param name="flexGrid"></param>
        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            flexGrid.PrintParameters.PrintGridFlags = C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth;
            Dictionary<int, string> autoSizeColsIgnoreColumns = new Dictionary<int, string>();
            // These columns carry row-0 headings that span several columns; blanking them during
            // AutoSizeCols keeps those headings from widening single columns. The text is restored
            // afterwards, and the array's indices must stay unique because Dictionary.Add rejects
            // duplicates.
            int[] refreshColExpandsColumnsList = new int[] { 5, 6, 7, 8, 9, CCIE_COLUMN_RWWRWR_END, CCIE_COLUMN_REFLESH_RX, CCIE_COLUMN_REFLESH_RY, CCIE_COLUMN_REFLESH_RWW, CCIE_COLUMN_REFLESH_RWR };
            foreach (int colIndex in refreshColExpandsColumnsList)
            {
                autoSizeColsIgnoreColumns.Add(colIndex, (string)flexGrid[0, colIndex]);
                flexGrid[0, colIndex] = "";
            }

            // 印刷ページレイアウト仕様によりフレックスグリッドの用紙印刷時の列幅設定を初期化
            flexGrid.AutoSizeCols();
            foreach (int colIndex in refreshColExpandsColumnsList)
            {
                flexGrid[0, colIndex] = autoSizeColsIgnoreColumns[colIndex];
            }

            // The default row height becomes 18 before AutoSizeRows grows rows whose text needs
            // more space.
            flexGrid.Rows.DefaultSize = CCIE_COLUMN_ALIAS;
            flexGrid.AutoSizeRows();

            // The selection moves to the top-left cell before printing.
            flexGrid.Select(0, 0);

            flexGrid.PrintParameters.Footer = "";

        }
    }
}
