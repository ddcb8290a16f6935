/*
 * Lays out and prepares a C1FlexGrid for printing the Ethernet adapter list, as a subclass of the
 * on-screen composition control. SetFlexGridLayout sizes the grid, makes all cells string-typed
 * and left-aligned, and builds three fixed header rows with merged headings. It also hides columns
 * according to the controller's connection-monitoring flag and the sensor-mode flag.
 * InitializeFlexGridState then fits column widths and row heights to the cell contents while
 * keeping some heading texts out of the measurement, and sets the print options. The layout call
 * must come first, because both methods index columns 0 to 18 and header rows 0 to 2.
 */
using System.Collections.Generic;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.Standard.Managed.Globalization;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// アダプタ一覧の印刷用Control
    /// </summary>
    public class NetECompositionControlPrint : NetECompositionControl
    {
        /// <summary>
        /// Constant value defined for Grid, Ether Column start
        /// </summary>
        private const int ETHER_COLUMN_IMAGE = 0;               // Image
        /// <summary>
        /// Indices run 0 to 18 without gaps, so a grid using this layout needs at least 19 columns;
        /// they are column positions in the grid and stay the same when columns are hidden.
        /// </summary>
        private const int ETHER_COLUMN_NUMBER = 1;              // No.
        private const int ETHER_COLUMN_FORMNAME = 2;            // Form Name
        private const int ETHER_COLUMN_CONTACT = 3;             // Contact
        private const int ETHER_COLUMN_PROTOCOL = 4;            // Protocol
        private const int ETHER_COLUMN_BYFFER_SETTING = 5;      // 通信電文バッファ
        private const int ETHER_COLUMN_SRC_IPADDRESS = 6;       // IP Address(Own Station)
        private const int ETHER_COLUMN_SRC_PORTNUMBER = 7;      // Port Number(Own Station)
        private const int ETHER_COLUMN_MAC_ADDRESS = 8;         // MAC Address
        private const int ETHER_COLUMN_HOST_NAME = 9;           // Host Name
        private const int ETHER_COLUMN_DST_IPADDRESS = 10;      // IP Address(Opposite Station)
        private const int ETHER_COLUMN_DST_PORTNUMBER = 11;     // Port Number(Opposite Station)
        private const int ETHER_COLUMN_DEFAULT_SUBNETMASK = 12; // Default Subnetmask
        private const int ETHER_COLUMN_DEFAULT_GATEWAY = 13;    // Default Gateway
        private const int ETHER_COLUMN_LIFE_CONFIRM = 14;       // Keep Alive Confirm
        private const int ETHER_COLUMN_SETTING = 15;            // Connection Monitoring Timer
        private const int ETHER_COLUMN_TIME = 16;               // Connect Monitoring timer
        private const int ETHER_COLUMN_UNIT = 17;               // Unit
        private const int ETHER_COLUMN_UNIT_STATUS = 18;        // Unit Status

        /// <summary>
        /// Constant value defined for Grid, Ether Header
        /// </summary>
        private const int ETHER_HEADER_ROW = 3;
        private const int ETHER_HEADER_COL = 3;
        /// <summary>
        /// Number of non-scrolling columns, counted after the one fixed column that
        /// SetFlexGridLayout sets.
        /// </summary>
        private const int ETHER_FROZEN_COL = 2;

        /// <summary>
        /// local bool variable for Sensormode
        /// </summary>
        private bool	m_bIsSensorMode = false;

        /// <summary>
        /// member for FlexGrid display
        /// </summary>
        private C1FlexGridEx flexGridPrint;

        /// <summary>
        /// Constructor
        /// </summary>
        public NetECompositionControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        /// <summary>
        /// dispose、destructor
        /// </summary>
        /// <param name="disposing">dispose処理時になんか処理行うとき用</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (flexGridPrint != null)
                {
                    flexGridPrint.Dispose();
                    // Nulling the field stops a second Dispose call from disposing the grid again.
                    flexGridPrint = null;
                }
            }
            // The base call comes last, so this class's grid is released before the base control
            // tears itself down.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is passed by ref but never replaced. iRow must be at least 3 because three
        /// header rows are fixed, and iCol at least 19 because Cols[18] is indexed below; for
        /// example, iCol = 19 gives exactly columns 0 to 18.
        /// </summary>
        protected void SetFlexGridLayout(ref C1FlexGridEx flexGrid, int iRow, int iCol)
        {
            // 行と列の設定
            flexGrid.Rows.Count = iRow;     // 行設定
            flexGrid.Cols.Count = iCol;     // 列設定

            // Set ColumnStyle
            foreach (C1.Win.C1FlexGrid.CellStyle style in flexGrid.Styles)
            {
                // Every style, including the fixed and frozen ones, gets string data and left
                // alignment as the base setting, and the column settings below override it.
                style.DataType = typeof(string);
                style.TextAlign = TextAlignEnum.LeftCenter;
            }
            flexGrid.Styles.Frozen.BackColor = System.Drawing.Color.White;
            // Align horizontal
            foreach (Column col in flexGrid.Cols)
            {
                col.TextAlign = TextAlignEnum.LeftCenter;
            }
            foreach (Column col in flexGrid.Cols)
            {
                // Header (fixed) text is centered in every column, while data cells stay
                // left-aligned except in the columns centered just below.
                col.TextAlignFixed = TextAlignEnum.CenterCenter;
            }
            flexGrid.Cols[ETHER_COLUMN_IMAGE].TextAlign = TextAlignEnum.CenterCenter;          // Image
            flexGrid.Cols[ETHER_COLUMN_NUMBER].TextAlign = TextAlignEnum.CenterCenter;         // No.
            flexGrid.Cols[ETHER_COLUMN_PROTOCOL].TextAlign = TextAlignEnum.CenterCenter;       // Protocol
            flexGrid.Cols[ETHER_COLUMN_SRC_PORTNUMBER].TextAlign = TextAlignEnum.CenterCenter;         // Port Number(Own Station)
            flexGrid.Cols[ETHER_COLUMN_SRC_IPADDRESS].TextAlign = TextAlignEnum.CenterCenter;          // IP Address(Own Satation)
            flexGrid.Cols[ETHER_COLUMN_MAC_ADDRESS].TextAlign = TextAlignEnum.CenterCenter;            // MAC Address
            flexGrid.Cols[ETHER_COLUMN_DST_IPADDRESS].TextAlign = TextAlignEnum.CenterCenter;          // IP Address(Oppsosite Station)
            flexGrid.Cols[ETHER_COLUMN_DST_PORTNUMBER].TextAlign = TextAlignEnum.CenterCenter;         // Port Number(Oppsosite Station)
            flexGrid.Cols[ETHER_COLUMN_DEFAULT_SUBNETMASK].TextAlign = TextAlignEnum.CenterCenter;     // Default Subnetmask
            flexGrid.Cols[ETHER_COLUMN_DEFAULT_GATEWAY].TextAlign = TextAlignEnum.CenterCenter;        // Default Gateway

            // 固定する行と列を決める
            flexGrid.Cols.Fixed = 1;        // 列固定
            // Rows 0 to 2 become headings, and column 0 (image) is the only fixed column.
            flexGrid.Rows.Fixed = ETHER_HEADER_ROW;      // 行固定
            flexGrid.Cols.Frozen = ETHER_FROZEN_COL;     // 列フローズン

            // マージ設定
            flexGrid.AllowMergingFixed = AllowMergingEnum.FixedOnly;
            // With AllowMergingFixed set to FixedOnly, these column and row-0 flags act only on
            // the three header rows, so equal neighbouring heading texts merge: across row 0 for a
            // shared group heading, and down a column for a heading that spans rows 0 to 2.
            flexGrid.Cols[ETHER_COLUMN_IMAGE].AllowMerging = true;
            flexGrid.Rows[0].AllowMerging = true;
            flexGrid.Cols[ETHER_COLUMN_NUMBER].AllowMerging = true;
            flexGrid.Cols[ETHER_COLUMN_FORMNAME].AllowMerging = true;
            flexGrid.Cols[ETHER_COLUMN_PROTOCOL].AllowMerging = true;
            flexGrid.Cols[ETHER_COLUMN_SRC_IPADDRESS].AllowMerging = true;
            flexGrid.Cols[ETHER_COLUMN_SRC_PORTNUMBER].AllowMerging = true;
            flexGrid.Cols[ETHER_COLUMN_MAC_ADDRESS].AllowMerging = true;
            flexGrid.Cols[ETHER_COLUMN_HOST_NAME].AllowMerging = true;
            flexGrid.Cols[ETHER_COLUMN_DST_IPADDRESS].AllowMerging = true;
            flexGrid.Cols[ETHER_COLUMN_DST_PORTNUMBER].AllowMerging = true;
            flexGrid.Cols[ETHER_COLUMN_DEFAULT_SUBNETMASK].AllowMerging = true;
            flexGrid.Cols[ETHER_COLUMN_DEFAULT_GATEWAY].AllowMerging = true;
            flexGrid.Cols[ETHER_COLUMN_SETTING].AllowMerging = true;
            flexGrid.Cols[ETHER_COLUMN_TIME].AllowMerging = true;
            flexGrid.Cols[ETHER_COLUMN_UNIT].AllowMerging = true;
            flexGrid.Cols[ETHER_COLUMN_UNIT_STATUS].AllowMerging = true;
            //フラグの値がSensorModeの場合
            if (m_bIsSensorMode)
            {
                flexGrid.Cols[ETHER_COLUMN_UNIT_STATUS].AllowMerging = true;
            }
            flexGrid.Cols[ETHER_COLUMN_CONTACT].AllowMerging = true;
            flexGrid.Cols[ETHER_COLUMN_BYFFER_SETTING].AllowMerging = true;
            flexGrid.Cols[ETHER_COLUMN_LIFE_CONFIRM].AllowMerging = true;

            //接続監視タイマーをサポートしていない場合と、複合ユニットの場合は、設定と時間と複合ユニット番号と複合ユニット状態を非表示にする
            if (!m_ItemController.IsConnMonitoringTimerVisible)
            {
                // This hides setting, time and unit; unit status is controlled only by the
                // sensor-mode flag below.
                flexGrid.Cols[ETHER_COLUMN_SETTING].Visible = false;
                flexGrid.Cols[ETHER_COLUMN_TIME].Visible = false;
                flexGrid.Cols[ETHER_COLUMN_UNIT].Visible = false;
            }

            //フラグの値がSensorModeではない場合
            if (!m_bIsSensorMode)
            {
                flexGrid.Cols[ETHER_COLUMN_UNIT_STATUS].Visible = false;
            }

            // The image column is hidden in every case, so the first visible column is the number
            // column.
            flexGrid.Cols[ETHER_COLUMN_IMAGE].Visible = false;
        }

        /// <summary>
        /// Call this after the cells are filled and after SetFlexGridLayout, because the auto-size
        /// calls measure whatever text is present at call time.
        /// </summary>
        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            // FitToPageWidth scales the printed grid so that all visible columns fit across one
            // page.
            flexGrid.PrintParameters.PrintGridFlags = PrintGridFlags.FitToPageWidth;
            Dictionary<int, string> oHeaderDic = new Dictionary<int, string>();
            // The row-0 text of these eight address columns is blanked during AutoSizeCols, so
            // their widths come from rows 1 onward; the saved text is put back afterwards. The
            // (string) cast needs these cells to hold strings or null.
            int[] iKeyArray = new int[] { ETHER_COLUMN_SRC_IPADDRESS, ETHER_COLUMN_SRC_PORTNUMBER, ETHER_COLUMN_MAC_ADDRESS, ETHER_COLUMN_HOST_NAME, ETHER_COLUMN_DST_IPADDRESS, ETHER_COLUMN_DST_PORTNUMBER, ETHER_COLUMN_DEFAULT_SUBNETMASK, ETHER_COLUMN_DEFAULT_GATEWAY };
            foreach (int iKey in iKeyArray)
            {
                oHeaderDic.Add(iKey, (string)flexGrid[0, iKey]);
                flexGrid[0, iKey] = "";
            }
            flexGrid.AutoSizeCols();
            foreach (int iKey in iKeyArray)
            {
                flexGrid[0, iKey] = oHeaderDic[iKey];
            }

            Dictionary<int, string> orgRowDic = new Dictionary<int, string>();
            Dictionary<int, string> heaRowDic = new Dictionary<int, string>();
            // The gateway column gets the same save, blank and restore for rows 1 and 2, so its
            // heading text does not set those rows' heights in AutoSizeRows.
            int[] iKeyArray2 = new int[] { ETHER_COLUMN_DEFAULT_GATEWAY };
            foreach (int iKey in iKeyArray2)
            {
                orgRowDic.Add(iKey, (string)flexGrid[1, iKey]);
                flexGrid[1, iKey] = "";
                heaRowDic.Add(iKey, (string)flexGrid[2, iKey]);
                flexGrid[2, iKey] = "";
            }
            // The default row height becomes 18, the value of ETHER_COLUMN_UNIT_STATUS, before
            // AutoSizeRows adjusts rows to their content.
            flexGrid.Rows.DefaultSize = ETHER_COLUMN_UNIT_STATUS;
            flexGrid.AutoSizeRows();
            foreach (int iKey in iKeyArray2)
            {
                flexGrid[1, iKey] = orgRowDic[iKey];
                flexGrid[2, iKey] = heaRowDic[iKey];
            }

            // This moves the cursor to the top-left cell, which lies in the fixed area.
            flexGrid.Select(0, 0);
            // An empty footer means no footer text is printed.
            flexGrid.PrintParameters.Footer = "";

            return;
        }

    }

}
