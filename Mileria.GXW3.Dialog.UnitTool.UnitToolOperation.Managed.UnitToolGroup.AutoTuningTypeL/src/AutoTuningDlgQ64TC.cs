/*
 * Runs the auto tuning dialog for a four-channel temperature control unit. It lets the user pick
 * the unit, monitors the unit's X/Y devices and buffer memory, shows the values in a status grid
 * and a setting grid, and collects the settings the user edits for writing back. Initialize
 * chooses the unit and SetTargetUnit loads the input range table for its unit code.
 * SetMonitorDeviceList fixes the order of the monitored devices, and SetBufferMemoryData unpacks
 * the monitored values in that same order into m_astBufferMemoryDataAry. The Update methods render
 * that array into the grids, and grid edits set per-channel Edit fields and Modified flags.
 * GetModifiedDeviceList turns those flags into the device names and values to write.
 */
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.AutoTuningTypeL {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController;
    using Mileria.GXW3.Resource.Common;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Standard.Managed.Globalization;

    /// <summary>
    /// AutoTuningDlgQ64TC
    /// </summary>
    public class AutoTuningDlgQ64TC : AutoTuningDlg {
        /// <summary>
        /// Q64TCTT
        /// </summary>
        private const int Q64TCTT = 0x8540;
        /// <summary>
        /// Q64TCTTBW
        /// </summary>
        private const int Q64TCTTBW = 0x8541;
        /// <summary>
        /// Q64TCRT
        /// </summary>
        private const int Q64TCRT = 0x8542;
        /// <summary>
        /// Q64TCRTBW
        /// </summary>
        private const int Q64TCRTBW = 0x8543;

        /// <summary>
        /// FORMAT data string 0
        /// </summary>
        private const string FORMAT_TARGETVALUE_0 = "{0}";
        /// <summary>
        /// FORMAT data string 1
        /// </summary>
        private const string FORMAT_TARGETVALUE_1 = "{0:f1}";

        /// <summary>
        /// FORMAT LOOPDISCONJUDGETIME
        /// </summary>
        private const string FORMAT_LOOPDISCONJUDGETIME = "{0} s";

        /// <summary>
        /// FORMAT percent value
        /// </summary>
        private const string FORMAT_PERCENT_VALUE = "{0:f1} %";

        /// <summary>
        /// Buffer memory addresses for channel 1. For other channels, SetMonitorDeviceList and
        /// GetModifiedDeviceList add i for the measured value, manipulated value, cooling
        /// manipulated value and auto tuning mode. They add i * 32 for most other per-channel items
        /// and i * 16 for the cooling proportional band.
        /// </summary>
        private const int ADDR_MEASUREDVALUE = 9;
        private const int ADDR_MANIPULATEDVALUE = 13;
        /// <summary>
        /// A single word for the whole unit, not one per channel. SetBufferMemoryData takes bit 4 +
        /// n as channel n's write-complete flag and bit 12 + n as its write-failure flag.
        /// </summary>
        private const int ADDR_BACKUPFLAG = 31;
        private const int ADDR_INPUTRANGE = 32;
        private const int ADDR_SETVALUE = 34;
        private const int ADDR_PROPOTIONBELT = 35;
        private const int ADDR_INTEGRATIONTIME = 36;
        private const int ADDR_DIFFERENTIATIONTIME = 37;
        private const int ADDR_AUTOMANMODE = 50;
        private const int ADDR_ATBIAS = 53;
        private const int ADDR_LOOPDISCONNECTIONJUDGETIME = 59;
        /// <summary>
        /// A single word shared by all channels, where bit n holds channel n's setting. It is
        /// monitored only when m_bATLoopDisconnectionFunction is set. It is written as the bit
        /// device U…\G571.n rather than as a whole word.
        /// </summary>
        private const int ADDR_ATLOOPDISCONNECTION = 571;
        private const int ADDR_NOUSECHANNEL = 61;
        private const int ADDR_PIDLOADCOMMAND = 62;
        private const int ADDR_ATBACKUP = 63;
        private const int ADDR_AUTOTUNINGMODE = 184;
        private const string FUNC_VERSION_A = "A";
        private const int ADDR_COOLINGMANIPULATEDVALUE = 704;
        private const int ADDR_COOLINGPROPOTIONBELT = 720;
        /// <summary>
        /// A single word for the unit. SetBufferMemoryData copies it into every channel record, and
        /// AutoTuningStartCheck compares it with the control mode values below.
        /// </summary>
        private const int ADDR_CONTROLCHANGEMONITOR = 183;
        /// <summary>
        /// Zero-based channel indices, matching the indexing of m_astBufferMemoryDataAry.
        /// </summary>
        private const int CHANNEL1 = 0;
        private const int CHANNEL2 = 1;
        private const int CHANNEL3 = 2;
        private const int CHANNEL4 = 3;
        /// <summary>
        /// Control mode values as found in the word at ADDR_CONTROLCHANGEMONITOR.
        /// AutoTuningStartCheck compares the word with CTRL_MODE_TEMPINPUT and with the literals 1
        /// and 3, which equal CTRL_MODE_HEATCOOL_NOR and CTRL_MODE_MIX_NOR.
        /// </summary>
        private const int CTRL_MODE_STANDARD = 0;
        private const int CTRL_MODE_HEATCOOL_NOR = 1;
        private const int CTRL_MODE_HEATCOOL_EXP = 2;
        private const int CTRL_MODE_MIX_NOR = 3;
        private const int CTRL_MODE_MIX_EXP = 4;
        private const int CTRL_MODE_TEMPINPUT = 256;
        private const int CH_ADDR_COUNT = 46;

        /// <summary>
        /// First grid column of channel 1
        /// </summary>
        private const int COLUMN_CHANNEL_START = 2;

        /// <summary>
        /// Status grid rows
        /// </summary>
        private const int STATUS_ROW_MEASUREDVALUE = 2;
        /// <summary>
        /// Row numbers in the status grid. A channel's column is COLUMN_CHANNEL_START plus its
        /// index, so channel index 2 is shown in column 4.
        /// </summary>
        private const int STATUS_ROW_SETVALUE = 3;
        private const int STATUS_ROW_MANIPULATEDVALUE = 4;
        private const int STATUS_ROW_COOLINGMANIPULATEDVALUE = 5;
        private const int STATUS_ROW_PROPOTIONBELT = 7;
        private const int STATUS_ROW_COOLINGPROPOTIONBELT = 8;
        private const int STATUS_ROW_INTEGRATIONTIME = 9;
        private const int STATUS_ROW_DIFFERENTIATIONTIME = 10;
        private const int STATUS_ROW_LOOPDISCONNECTIONJUDGETIME = 11;
        private const int STATUS_ROW_MANUALBUTTON = 13;
        private const int STATUS_ROW_STARTBUTTON = 14;
        private const int STATUS_ROW_EXECUTESTATUS = 15;
        private const int STATUS_ROW_BACKUP = 16;

        /// <summary>
        /// Spread cell types and alignment
        /// </summary>
        private const int CELLTYPE_EDIT = 1;
        /// <summary>
        /// Cell type codes passed to SetCellType and compared with GetCellType in
        /// UpdateStatusSpreadValue. They must match the codes the spread itself reports, or the
        /// state checks there rebuild the cells on every refresh.
        /// </summary>
        private const int CELLTYPE_STATIC = 5;
        private const int CELLTYPE_BUTTON = 7;
        private const int CELLTYPE_COMBOBOX = 8;
        /// <summary>
        /// Horizontal alignment code used when a button cell is turned into static text.
        /// </summary>
        private const int HALIGN_RIGHT = 2;

        /// <summary>
        /// Text colors
        /// </summary>
        private const int COLOR_EXECUTING_TEXT = 0xFF0000;
        /// <summary>
        /// Execute status text colors. UpdateStatusSpreadValue applies COLOR_EXECUTING_TEXT while
        /// auto tuning runs and COLOR_NORMAL_TEXT otherwise.
        /// </summary>
        private const int COLOR_NORMAL_TEXT = 0;

        /// <summary>
        /// Bit 0 of the first two values this class monitors, X at I/O address + 2 and + 3.
        /// SetBufferMemoryData refreshes them on each monitor cycle.
        /// </summary>
        private ushort m_wWriteErrorFlag;
        private ushort m_wHWErrorFlag;
        /// <summary>
        /// Zero-based position of ADDR_BACKUPFLAG in the whole monitor list, counting the base
        /// class's devices too. SetBufferMemoryData indexes lpdwBuffer with it directly, not
        /// relative to iIndex.
        /// </summary>
        private int m_iRomWriteFlagIndex;
        /// <summary>
        /// Zero-based position of ADDR_CONTROLCHANGEMONITOR in the whole monitor list, used like
        /// m_iRomWriteFlagIndex.
        /// </summary>
        private int m_iCtrlMonitorIndex;
        /// <summary>
        /// Set by InitATLoopDisconnectionFunction. While it is false, ADDR_ATLOOPDISCONNECTION is
        /// neither monitored nor written, and UpdateSettingSpreadValue leaves its row untouched.
        /// </summary>
        private bool m_bATLoopDisconnectionFunction;
        /// <summary>
        /// Holds a real position only if m_bATLoopDisconnectionFunction was true while
        /// SetMonitorDeviceList ran. Otherwise it keeps its default of 0.
        /// </summary>
        private int m_iATLoopDisconnectionFunctionIndex;
        /// <summary>
        /// The constructor sets it to 0.
        /// </summary>
        protected long m_stProjectID;

        /// <summary>
        /// Rows of the setting grid
        /// </summary>
        public enum SettingGridRow {
            /// <summary>
            /// Row numbers of the setting grid, used as switch cases by LeaveCell,
            /// EditModeGridAutoTuningSetting and ComboCloseUpGridAutoTuningSetting.
            /// UpdateSettingSpreadValue treats the rows from SETTING_ROW_SETVALUE down to the
            /// grid's last row as one block.
            /// </summary>
            SETTING_ROW_AUTOTUNING = 1,
            SETTING_ROW_SETVALUE = 2,
            SETTING_ROW_ATBIAS = 3,
            /// <summary>
            /// Combo row whose item index is the bit written to ADDR_ATLOOPDISCONNECTION for the
            /// channel.
            /// </summary>
            SETTING_ROW_ATLOOPDISCONNECTIONFUNCTION = 4,
            SETTING_ROW_LOOPDISCONNECTIONJUDGETIME = 5,
            /// <summary>
            /// Combo row whose item index is written to ADDR_AUTOTUNINGMODE + channel index.
            /// </summary>
            SETTING_ROW_AUTOTUNINGMODE = 6,
            /// <summary>
            /// Combo row whose item index is written to ADDR_ATBACKUP + channel index * 32.
            /// </summary>
            SETTING_ROW_BACKUP = 7,
            /// <summary>
            /// One past the last setting row, which is SETTING_ROW_BACKUP = 7.
            /// </summary>
            COUNT = 8
        };

        /// <summary>
        /// Supported units
        /// </summary>
        private readonly ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] SUPPORT_CPUS_TYPE_L =
        {
            new ST_GD2COMUIINTELLITOOL_UNITCODETYPE(){wProperCode = Q64TCTT, wCorrProperCode = 0, wCPUSeries = 2},
            new ST_GD2COMUIINTELLITOOL_UNITCODETYPE(){wProperCode = Q64TCTTBW, wCorrProperCode = 0, wCPUSeries = 2},
            new ST_GD2COMUIINTELLITOOL_UNITCODETYPE(){wProperCode = Q64TCRT, wCorrProperCode = 0, wCPUSeries = 2},
            new ST_GD2COMUIINTELLITOOL_UNITCODETYPE(){wProperCode = Q64TCRTBW, wCorrProperCode = 0, wCPUSeries = 2}
        };

        /// <summary>
        /// stInputRangeInfosForQ64TCTT
        /// </summary>
        private STINPUTRANGEINFO[] stInputRangeInfosForQ64TCTT =
        {
            new STINPUTRANGEINFO(1, 0, 1700, 1, 0, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(11, 0, 500, 1, 0, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(12, 0, 800, 1, 0, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(2, 0, 1300, 1, 0, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(38, -2000, 4000, 10, 1, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(36, 0, 4000, 10, 1, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(40, 0, 5000, 10, 1, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(41, 0, 8000, 10, 1, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(49, -2000, 13000, 10, 1, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(13, 0, 500, 1, 0, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(14, 0, 800, 1, 0, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(3, 0, 1200, 1, 0, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(37, 0, 4000, 10, 1, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(42, 0, 5000, 10, 1, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(43, 0, 8000, 10, 1, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(50, -2000, 10000, 10, 1, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(4, -200, 400, 1, 0, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(21, -200, 200, 1, 0, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(19, 0, 200, 1, 0, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(20, 0, 400, 1, 0, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(39, -2000, 4000, 10, 1, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(45, 0, 4000, 10, 1, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(15, 0, 1700, 1, 0, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(16, 0, 1800, 1, 0, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(17, 0, 400, 1, 0, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(18, 0, 1000, 1, 0, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(44, 0, 7000, 10, 1, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(51, -2000, 10000, 10, 1, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(22, 0, 1300, 1, 0, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(52, 0, 10000, 10, 1, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(25, 0, 400, 1, 0, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(26, -200, 200, 1, 0, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(46, 0, 6000, 10, 1, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(27, 0, 400, 1, 0, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(28, 0, 900, 1, 0, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(47, 0, 4000, 10, 1, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(48, 0, 9000, 10, 1, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(23, 0, 1200, 1, 0, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(24, 0, 2300, 1, 0, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(201, 0, 4000, 1, 0, default(GXW3StringID), null),
            new STINPUTRANGEINFO(202, 0, 12000, 1, 0, default(GXW3StringID), null),
            new STINPUTRANGEINFO(203, 0, 16000, 1, 0, default(GXW3StringID), null),
            new STINPUTRANGEINFO(204, 0, 20000, 1, 0, default(GXW3StringID), null),
            new STINPUTRANGEINFO(205, 0, 32000, 1, 0, default(GXW3StringID), null),
            new STINPUTRANGEINFO(105, 0, 3000, 1, 0, GXW3StringID.IDS_2000083, null),
            new STINPUTRANGEINFO(100, 0, 1000, 1, 0, GXW3StringID.IDS_2000083, null),
            new STINPUTRANGEINFO(101, 0, 2400, 1, 0, GXW3StringID.IDS_2000083, null),
            new STINPUTRANGEINFO(130, 0, 10000, 10, 1, GXW3StringID.IDS_2000083, null),
            new STINPUTRANGEINFO(102, 0, 1000, 1, 0, GXW3StringID.IDS_2000083, null),
            new STINPUTRANGEINFO(103, 0, 1600, 1, 0, GXW3StringID.IDS_2000083, null),
            new STINPUTRANGEINFO(104, 0, 2100, 1, 0, GXW3StringID.IDS_2000083, null),
            new STINPUTRANGEINFO(131, 0, 10000, 10, 1, GXW3StringID.IDS_2000083, null),
            new STINPUTRANGEINFO(109, 0, 700, 1, 0, GXW3StringID.IDS_2000083, null),
            new STINPUTRANGEINFO(110, -300, 400, 1, 0, GXW3StringID.IDS_2000083, null),
            new STINPUTRANGEINFO(132, 0, 7000, 10, 1, GXW3StringID.IDS_2000083, null),
            new STINPUTRANGEINFO(106, 0, 3000, 1, 0, GXW3StringID.IDS_2000083, null),
            new STINPUTRANGEINFO(107, 0, 3000, 1, 0, GXW3StringID.IDS_2000083, null),
            new STINPUTRANGEINFO(108, 0, 1800, 1, 0, GXW3StringID.IDS_2000083, null),
            new STINPUTRANGEINFO(111, 0, 2300, 1, 0, GXW3StringID.IDS_2000083, null),
            new STINPUTRANGEINFO(114, 0, 700, 1, 0, GXW3StringID.IDS_2000083, null),
            new STINPUTRANGEINFO(115, -300, 400, 1, 0, GXW3StringID.IDS_2000083, null),
            new STINPUTRANGEINFO(116, 0, 800, 1, 0, GXW3StringID.IDS_2000083, null),
            new STINPUTRANGEINFO(117, 0, 1600, 1, 0, GXW3StringID.IDS_2000083, null),
            new STINPUTRANGEINFO(112, 0, 2300, 1, 0, GXW3StringID.IDS_2000083, null),
            new STINPUTRANGEINFO(113, 0, 3000, 1, 0, GXW3StringID.IDS_2000083, null)
        };
        
        /// <summary>
        /// stInputRangeInfosForQ64TCRT
        /// </summary>
        private STINPUTRANGEINFO[] stInputRangeInfosForQ64TCRT =
        {
            new STINPUTRANGEINFO(7, -2000, 6000, 10, 1, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(8, -2000, 2000, 10, 1, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(54, -2000, 8500, 10, 1, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(5, -2000, 5000, 10, 1, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(6, -2000, 2000, 10, 1, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(53, -2000, 6400, 10, 1, GXW3StringID.IDS_2000082, null),
            new STINPUTRANGEINFO(201, 0, 4000, 1, 0, default(GXW3StringID), null),
            new STINPUTRANGEINFO(202, 0, 12000, 1, 0, default(GXW3StringID), null),
            new STINPUTRANGEINFO(203, 0, 16000, 1, 0, default(GXW3StringID), null),
            new STINPUTRANGEINFO(204, 0, 20000, 1, 0, default(GXW3StringID), null),
            new STINPUTRANGEINFO(205, 0, 32000, 1, 0, default(GXW3StringID), null),
            new STINPUTRANGEINFO(141, -300, 1100, 1, 0, GXW3StringID.IDS_2000083, null),
            new STINPUTRANGEINFO(143, -3000, 3000, 10, 1, GXW3StringID.IDS_2000083, null),
            new STINPUTRANGEINFO(140, -300, 900, 1, 0, GXW3StringID.IDS_2000083, null),
            new STINPUTRANGEINFO(142, -3000, 3000, 10, 1, GXW3StringID.IDS_2000083, null)
        };
        
        /// <summary>
        /// GRID_DISPLAY_STRING_SET
        /// </summary>
        private readonly GRID_DISPLAY_STRING_TABLE[] GRID_DISPLAY_STRING_SET = 
        {
            new GRID_DISPLAY_STRING_TABLE(false,1,1,  1,  1, 15128015u, 9841424u, GXW3StringID.IDS_2000220, 0, true),
            new GRID_DISPLAY_STRING_TABLE(true,2,5,  1,  1, 15128015u, 9841424u, GXW3StringID.IDS_2000227, 0, true),
            new GRID_DISPLAY_STRING_TABLE(false,1,1,  2,  2, 16777215u, 0u, GXW3StringID.IDS_2000221, 1, true),
            new GRID_DISPLAY_STRING_TABLE(false,1,1,  3,  3, 16777215u, 0u, GXW3StringID.IDS_2000222, 1, true),
            new GRID_DISPLAY_STRING_TABLE(false,1,1,  4,  4, 16777215u, 0u, GXW3StringID.IDS_2000223, 1, true),
            new GRID_DISPLAY_STRING_TABLE(false,1,1,  5,  5, 16777215u, 0u, GXW3StringID.IDS_2000224, 1, true),
            new GRID_DISPLAY_STRING_TABLE(false,1,1,  6,  6, 16777215u, 0u, GXW3StringID.IDS_2000225, 1, true),
            new GRID_DISPLAY_STRING_TABLE(false,1,1,  7,  7, 16777215u, 0u, GXW3StringID.IDS_2000226, 1, true)
        };
        #region Precode

        /// <summary>
        /// Constructor
        /// </summary>
        public AutoTuningDlgQ64TC() {
            // The monitored error flags and the ROM write flag position stay 0 until
            // SetMonitorDeviceList and SetBufferMemoryData fill them.
            this.m_wWriteErrorFlag = 0;
            this.m_wHWErrorFlag = 0;
            this.m_iRomWriteFlagIndex = 0;

            // Four channels. The loops that build the monitor list, unpack the monitored values,
            // update the grids and collect modified data all run over this count.
            this.m_iChannelCount = 4;
            m_stProjectID = 0;
        }

        /// <summary>
        /// Selects the target unit
        /// </summary>
        /// <returns>true on success</returns>
        public override bool Initialize() {
            // Outputs of the unit selection dialog. szCpuFuncVer is passed on to SetTargetUnit
            // still empty, because nothing here fills it.
            int lIOAddress = 0;
            ushort wUnitCode = 0;
            string szUnitName = "";
            string szCpuFuncVer = "";
            // The base initialization runs before the selection dialog; the string table and the
            // data interface are used only after it.
            base.Initialize();

            string szTitle = this.m_stringTable.GetString(GXW3StringID.IDS_2000408);
            // The dialog offers only the four unit codes in SUPPORT_CPUS_TYPE_L. If it returns
            // false, Initialize returns false without setting a target unit or reading the profile
            // error list.
            if (!this.m_dataIF.ShowUnitSelectDlg(szTitle, SUPPORT_CPUS_TYPE_L, ref lIOAddress, ref wUnitCode, ref szUnitName)) {
                return false;
            }
            // SetTargetUnit loads the input range table for the chosen unit code before the
            // profile error list is read. Its return value is not checked here.
            this.SetTargetUnit(lIOAddress, wUnitCode, szUnitName, szCpuFuncVer);
            this.GetProfileErrorList();
            return true;
        }

        /// <summary>
        /// Dialog initialization
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        public override void OnInitDialog(object sender, EventArgs e) {
            int iHeaderHeight = 0;
            // Header height, cell height and first column width come from the string table. When a
            // string doesn't parse as an integer, TryParse leaves the value at 0.
            int.TryParse(this.m_stringTable.GetString(GXW3StringID.IDS_2000159), out iHeaderHeight);
            int iCellHeight = 0;
            int.TryParse(this.m_stringTable.GetString(GXW3StringID.IDS_2000160), out iCellHeight);
            int iFirstColumnWidth = 0;
            int.TryParse(this.m_stringTable.GetString(GXW3StringID.IDS_2000161), out iFirstColumnWidth);

            // Only the height is set: the grid ends 20 pixels above the set value change button.
            // Position and width keep the zero values of Rectangle.Empty.
            Rectangle rectSpread = Rectangle.Empty;
            rectSpread.Height = this.btnSetvalueChange.Location.Y - 20;
            // The setting grid is created on the auto tuning setting tab page.
            this.m_spreadSetting = new GCPrgSpread(6, 8, this.tabAutotuningSetting, rectSpread);
            // The selection, validation and value-changed callbacks are registered before
            // base.OnInitDialog runs, so they are in place for any events raised during the base
            // setup.
            this.m_spreadSetting.SetSelectionChangedMethod(new CSpreadSheet.SelectionChangedMethod(this.OnLeaveCell));
            this.m_spreadSetting.SetCellValidatingMethod(new CSpreadSheet.CellValidatingMethod(this.OnEditModeGridAutoTuningSetting));
            this.m_spreadSetting.SetCellValueChangedMethod(new CSpreadSheet.CellValueChangedMethod(this.OnComboCloseUpGridAutoTuningSetting));
            this.m_spreadSetting.SetHeaderHeight(iHeaderHeight);
            this.m_spreadSetting.SetCellHeight(iCellHeight);
            this.m_spreadSetting.SetHeaderForeColor(0u);
            this.m_spreadSetting.SetHeaderBackColor(COLOR_GREY);
            this.m_spreadSetting.SetLineColor(15128015u);
            this.m_spreadSetting.SetDefaultForeColor(COLOR_BLUE);
            this.m_spreadSetting.SetDefaultBackColor(COLOR_WHITE);
            // Column 1 holds the item titles and gets its width from the string table. Columns 2
            // to 5 are the four channel columns, with headers IDS_1000022 to IDS_1000025.
            this.m_spreadSetting.SetHeaderAttr(1, iFirstColumnWidth, this.m_stringTable.GetString(GXW3StringID.IDS_1000021));
            this.m_spreadSetting.SetHeaderAttr(2, this.m_stringTable.GetString(GXW3StringID.IDS_1000022));
            this.m_spreadSetting.SetHeaderAttr(3, this.m_stringTable.GetString(GXW3StringID.IDS_1000023));
            this.m_spreadSetting.SetHeaderAttr(4, this.m_stringTable.GetString(GXW3StringID.IDS_1000024));
            this.m_spreadSetting.SetHeaderAttr(5, this.m_stringTable.GetString(GXW3StringID.IDS_1000025));

            // The base dialog setup runs once the grid exists. The item titles from
            // GRID_DISPLAY_STRING_SET are written after it.
            base.OnInitDialog(sender, e);
            this.SetGridItemTitle(this.m_spreadSetting, GRID_DISPLAY_STRING_SET);
        }

        /// <summary>
        /// Sets the target unit
        /// </summary>
        /// <param name="lIOAddress">I/O address</param>
        /// <param name="wUnitCode">unit code</param>
        /// <param name="szUnitName">unit name</param>
        /// <param name="szCpuFuncVer">CPU function version</param>
        /// <returns>true on success</returns>
        protected override bool SetTargetUnit(int lIOAddress, ushort wUnitCode, string szUnitName, string szCpuFuncVer) {

            // When the base rejects the unit, no input range table is loaded and false is
            // returned.
            if (!base.SetTargetUnit(lIOAddress, wUnitCode, szUnitName, szCpuFuncVer))
            {
                return false;
            }

            // Starts from the Q64TCTT table, so an unexpected unit code falls back to that table
            // after the ASSERT.
            STINPUTRANGEINFO[] stInputRangeInfos = this.stInputRangeInfosForQ64TCTT;
            switch (wUnitCode) {
                case Q64TCTT:
                case Q64TCTTBW:
                    stInputRangeInfos = this.stInputRangeInfosForQ64TCTT;
                    break;
                case Q64TCRT:
                case Q64TCRTBW:
                    stInputRangeInfos = this.stInputRangeInfosForQ64TCRT;
                    break;
                default:
                    ASSERT(false);
                    break;
            }

            // Each entry is stored under its wInputRange key in m_mapInputRangeInfo, and a later
            // entry with the same key replaces an earlier one. The map isn't cleared here, so
            // entries loaded for a previous unit remain unless the same key is written again.
            for (int i = 0; i < stInputRangeInfos.Length; i++) {
                this.m_mapInputRangeInfo[stInputRangeInfos[i].wInputRange] = stInputRangeInfos[i]; //[input range] = range info
            }

            return true;
        }
        #endregion
        #region InitializeControler

        /// <summary>
        /// Spread initialization
        /// </summary>
        public override void SpreadInitialize() {
            // Sets the AT loop disconnection flag first. SetMonitorDeviceList reads the flag when
            // deciding whether to monitor ADDR_ATLOOPDISCONNECTION, and UpdateSettingSpreadValue
            // and GetModifiedDeviceList read it too.
            this.InitATLoopDisconnectionFunction();

            // Combo items are given as one tab-separated string. The item position is the stored
            // value, so IDS_2000043 stands for sAutoTuningMode 0 and IDS_2000044 for 1.
            string szComboString = string.Empty;
            szComboString += this.m_stringTable.GetString(GXW3StringID.IDS_2000043);
            szComboString += "\t";
            szComboString += this.m_stringTable.GetString(GXW3StringID.IDS_2000044);
            this.m_spreadSetting.SetRow((int)SettingGridRow.SETTING_ROW_AUTOTUNINGMODE);
            // Columns 2 to 5, the four channel columns.
            for (int colIndex = COLUMN_CHANNEL_START; colIndex < 6; ++colIndex) {
                this.m_spreadSetting.SetCol(colIndex);
                this.m_spreadSetting.SetCellType(CELLTYPE_COMBOBOX);
                this.m_spreadSetting.SetTypeComboBoxList(szComboString);
            }

            // Backup row items: position 0 is IDS_2000046 and position 1 is IDS_2000045. The
            // position is the sBackup value monitored from, and written to, ADDR_ATBACKUP.
            szComboString = string.Empty;
            szComboString += this.m_stringTable.GetString(GXW3StringID.IDS_2000046);
            szComboString += "\t";
            szComboString += this.m_stringTable.GetString(GXW3StringID.IDS_2000045);
            this.m_spreadSetting.SetRow((int)SettingGridRow.SETTING_ROW_BACKUP);
            // Runs from the first channel column over m_iChannelCount columns, which with four
            // channels is columns 2 to 5.
            for (int colIndex = COLUMN_CHANNEL_START; colIndex < COLUMN_CHANNEL_START + this.m_iChannelCount; ++colIndex) {
                this.m_spreadSetting.SetCol(colIndex);
                this.m_spreadSetting.SetCellType(CELLTYPE_COMBOBOX);
                this.m_spreadSetting.SetTypeComboBoxList(szComboString);
            }

            // The item position becomes sATLoopDisconnectionFunctionEdit through
            // ComboCloseUpGridAutoTuningSetting. UpdateSettingSpreadValue sets this row's combo
            // list again for each channel when the function flag is set.
            szComboString = string.Empty;
            szComboString += this.m_stringTable.GetString(GXW3StringID.IDS_2000163);
            szComboString += "\t";
            szComboString += this.m_stringTable.GetString(GXW3StringID.IDS_2000162);
            this.m_spreadSetting.SetRow((int)SettingGridRow.SETTING_ROW_ATLOOPDISCONNECTIONFUNCTION);
            for (int colIndex = COLUMN_CHANNEL_START; colIndex < 6; ++colIndex) {
                this.m_spreadSetting.SetCol(colIndex);
                this.m_spreadSetting.SetCellType(CELLTYPE_COMBOBOX);
                this.m_spreadSetting.SetTypeComboBoxList(szComboString);
            }

            // Redraw is turned on once all combo cells are in place.
            this.m_spreadSetting.SetReDraw(true);
        }

        /// <summary>
        /// Registers the monitored devices
        /// </summary>
        /// <param name="dwLength">device count</param>
        /// <param name="szDeviceList">device list</param>
        protected override void SetMonitorDeviceList(ref uint dwLength, ref string szDeviceList) {
            // The base class's devices come first, so every position saved below counts them as
            // well.
            base.SetMonitorDeviceList(ref dwLength, ref szDeviceList);

            string szNowValue;
            // Two unit-wide inputs, X at I/O address + 2 and + 3. SetBufferMemoryData reads them
            // first into m_wWriteErrorFlag and m_wHWErrorFlag.
            szNowValue = string.Format(DEVICE_HEX_FORMAT, DEVICE_X, 2 + this.m_lIOAddress);
            ++dwLength;
            szDeviceList += szNowValue + "\0";

            szNowValue = string.Format(DEVICE_HEX_FORMAT, DEVICE_X, 3 + this.m_lIOAddress);
            ++dwLength;
            szDeviceList += szNowValue + "\0";

            // Adds 21 entries per channel: five X/Y devices followed by 16 buffer memory words.
            // SetBufferMemoryData reads the same 21 values in the same order, so inserting,
            // removing or reordering an entry here needs the matching change there.
            for (int i = 0; i < this.m_iChannelCount; i++) {
                // The device offsets from the I/O address depend on the channel index. For index 1
                // they are 5 for the X device and 5, 9, 10 and 13 for the four K1Y groups.
                szNowValue = string.Format(DEVICE_HEX_FORMAT, DEVICE_X, 4 + i + this.m_lIOAddress);
                ++dwLength;
                szDeviceList += szNowValue + "\0";

                // SetBufferMemoryData keeps only bit 0 of the value read from each K1Y group. The
                // groups feed the auto tuning command, backup command, default registration
                // command and PID control stop fields, in that order.
                szNowValue = string.Format(DEVICE_HEX_FORMAT, "K1Y", 4 + i + this.m_lIOAddress);
                ++dwLength;
                szDeviceList += szNowValue + "\0";

                szNowValue = string.Format(DEVICE_HEX_FORMAT, "K1Y", 8 + i + this.m_lIOAddress);
                // Here the string is appended before dwLength is incremented, the reverse of the
                // entries above. Only the count matters, so the order of these two steps has no
                // effect.
                szDeviceList += szNowValue + "\0";
                ++dwLength;

                szNowValue = string.Format(DEVICE_HEX_FORMAT, "K1Y", 9 + i + this.m_lIOAddress);
                szDeviceList += szNowValue + "\0";
                ++dwLength;

                szNowValue = string.Format(DEVICE_HEX_FORMAT, "K1Y", 12 + i + this.m_lIOAddress);
                szDeviceList += szNowValue + "\0";
                ++dwLength;

                // These three addresses use a stride of 1. Channel index 2 reads the measured
                // value from 9 + 2 = 11 and the manipulated value from 13 + 2 = 15.
                szNowValue = string.Format(BUFFERMEMORY_FORMAT, ConfigToolDataIF.UDEVICENUM(m_lIOAddress), ADDR_MEASUREDVALUE + i);
                szDeviceList += szNowValue + "\0";
                ++dwLength;

                szNowValue = string.Format(BUFFERMEMORY_FORMAT, ConfigToolDataIF.UDEVICENUM(m_lIOAddress), ADDR_MANIPULATEDVALUE + i);
                szDeviceList += szNowValue + "\0";
                ++dwLength;

                szNowValue = string.Format(BUFFERMEMORY_FORMAT, ConfigToolDataIF.UDEVICENUM(m_lIOAddress), ADDR_COOLINGMANIPULATEDVALUE + i);
                szDeviceList += szNowValue + "\0";
                ++dwLength;

                // These addresses use a stride of 32. Channel index 2 reads the input range from
                // 32 + 64 = 96 and the set value from 34 + 64 = 98.
                szNowValue = string.Format(BUFFERMEMORY_FORMAT, ConfigToolDataIF.UDEVICENUM(m_lIOAddress), ADDR_INPUTRANGE + (i * 32));
                szDeviceList += szNowValue + "\0";
                ++dwLength;

                szNowValue = string.Format(BUFFERMEMORY_FORMAT, ConfigToolDataIF.UDEVICENUM(m_lIOAddress), ADDR_SETVALUE + (i * 32));
                szDeviceList += szNowValue + "\0";
                ++dwLength;

                szNowValue = string.Format(BUFFERMEMORY_FORMAT, ConfigToolDataIF.UDEVICENUM(m_lIOAddress), ADDR_PROPOTIONBELT + (i * 32));
                szDeviceList += szNowValue + "\0";
                ++dwLength;

                // The cooling proportional band uses a stride of 16, so channel index 3 reads 720
                // + 48 = 768.
                szNowValue = string.Format(BUFFERMEMORY_FORMAT, ConfigToolDataIF.UDEVICENUM(m_lIOAddress), ADDR_COOLINGPROPOTIONBELT + (i * 16));
                szDeviceList += szNowValue + "\0";
                ++dwLength;

                szNowValue = string.Format(BUFFERMEMORY_FORMAT, ConfigToolDataIF.UDEVICENUM(m_lIOAddress), ADDR_INTEGRATIONTIME + (i * 32));
                szDeviceList += szNowValue + "\0";
                ++dwLength;

                szNowValue = string.Format(BUFFERMEMORY_FORMAT, ConfigToolDataIF.UDEVICENUM(m_lIOAddress), ADDR_DIFFERENTIATIONTIME + (i * 32));
                szDeviceList += szNowValue + "\0";
                ++dwLength;

                szNowValue = string.Format(BUFFERMEMORY_FORMAT, ConfigToolDataIF.UDEVICENUM(m_lIOAddress), ADDR_AUTOMANMODE + (i * 32));
                szDeviceList += szNowValue + "\0";
                ++dwLength;

                szNowValue = string.Format(BUFFERMEMORY_FORMAT, ConfigToolDataIF.UDEVICENUM(m_lIOAddress), ADDR_ATBIAS + (i * 32));
                szDeviceList += szNowValue + "\0";
                ++dwLength;

                szNowValue = string.Format(BUFFERMEMORY_FORMAT, ConfigToolDataIF.UDEVICENUM(m_lIOAddress), ADDR_LOOPDISCONNECTIONJUDGETIME + (i * 32));
                szDeviceList += szNowValue + "\0";
                ++dwLength;

                // The value read here lands in wUnUse. AutoTuningStartCheck refuses to start a
                // channel whose value is 1.
                szNowValue = string.Format(BUFFERMEMORY_FORMAT, ConfigToolDataIF.UDEVICENUM(m_lIOAddress), ADDR_NOUSECHANNEL + (i * 32));
                szDeviceList += szNowValue + "\0";
                ++dwLength;

                szNowValue = string.Format(BUFFERMEMORY_FORMAT, ConfigToolDataIF.UDEVICENUM(m_lIOAddress), ADDR_PIDLOADCOMMAND + (i * 32));
                szDeviceList += szNowValue + "\0";
                ++dwLength;

                szNowValue = string.Format(BUFFERMEMORY_FORMAT, ConfigToolDataIF.UDEVICENUM(m_lIOAddress), ADDR_ATBACKUP + (i * 32));
                szDeviceList += szNowValue + "\0";
                ++dwLength;

                // The auto tuning mode uses a stride of 1, so the four channels read addresses 184
                // to 187.
                szNowValue = string.Format(BUFFERMEMORY_FORMAT, ConfigToolDataIF.UDEVICENUM(m_lIOAddress), ADDR_AUTOTUNINGMODE + i);
                szDeviceList += szNowValue + "\0";
                ++dwLength;
            }

            // Unit-wide words follow the channel block. Their positions are saved because
            // SetBufferMemoryData reads them by index rather than in sequence.
            szNowValue = string.Format(BUFFERMEMORY_FORMAT,ConfigToolDataIF.UDEVICENUM(m_lIOAddress), ADDR_BACKUPFLAG);
            szDeviceList += szNowValue + "\0";
            // dwLength before the increment is this entry's zero-based position. If the base adds
            // n devices, the position is n + 2 + 4 × 21 = n + 86.
            this.m_iRomWriteFlagIndex = (int)dwLength;
            ++dwLength;

            szNowValue = string.Format(BUFFERMEMORY_FORMAT, 
                ConfigToolDataIF.UDEVICENUM(m_lIOAddress),
                ADDR_CONTROLCHANGEMONITOR);
            szDeviceList += szNowValue + "\0";
            // Saved the same way. With n base devices the position is n + 87.
            this.m_iCtrlMonitorIndex = (int)dwLength;
            ++dwLength;

            // Added only when the function is enabled, at position n + 88. Leaving it out changes
            // only the total count, not the positions saved above.
            if (this.m_bATLoopDisconnectionFunction) {
                szNowValue = string.Format(BUFFERMEMORY_FORMAT,
                    ConfigToolDataIF.UDEVICENUM(m_lIOAddress),
                    ADDR_ATLOOPDISCONNECTION);
                szDeviceList += szNowValue + "\0";
                this.m_iATLoopDisconnectionFunctionIndex = (int)dwLength;
                ++dwLength;
            }

            // The total number of monitored entries, including the base class's, is stored for the
            // base monitoring code.
            this.m_dwMonitorDeviceSize = dwLength;
        }

        /// <summary>
        /// Stores the monitored buffer memory data
        /// </summary>
        /// <param name="lpdwBuffer">monitored values</param>
        /// <param name="iIndex">start index</param>
        public override void SetBufferMemoryData(uint[] lpdwBuffer, int iIndex) {
            // lpdwBuffer holds the monitored values in the order SetMonitorDeviceList built.
            // iIndex points at the first value of this class, right after the base's values, and
            // advances as values are consumed.
            VERIFY(lpdwBuffer);

            // Only bit 0 of each of the two unit-wide inputs is kept.
            this.m_wWriteErrorFlag = (ushort)(lpdwBuffer[iIndex++] & 1u);
            this.m_wHWErrorFlag = (ushort)(lpdwBuffer[iIndex++] & 1u);

            for (int iCount = 0; iCount < this.m_iChannelCount; iCount++) {
                // The channel record is copied into a local, filled in, and stored back at the end
                // of the iteration.
                STAUTOTUNINGBUFFERMEMORYDATA stChannel = this.m_astBufferMemoryDataAry[iCount];

                // The five X/Y values of the channel, keeping bit 0 of each.
                stChannel.wAutoTuningStatus = (ushort)(lpdwBuffer[iIndex++] & 1u);
                stChannel.wAutoTuningCommand = (ushort)(lpdwBuffer[iIndex++] & 1u);
                stChannel.wBackupCommand = (ushort)(lpdwBuffer[iIndex++] & 1u);
                stChannel.wDefaultRegistCommand = (ushort)(lpdwBuffer[iIndex++] & 1u);
                stChannel.wPIDControlStop = (ushort)(lpdwBuffer[iIndex++] & 1u);
                // Signed fields are reinterpreted with unchecked casts, which keep the low 16
                // bits. A monitored 0x0000FFCE therefore becomes -50.
                stChannel.sMeasuredValue = unchecked((short)lpdwBuffer[iIndex++]);
                stChannel.sManipulatedValue = unchecked((short)lpdwBuffer[iIndex++]);
                stChannel.sCoolingManipulatedValue = unchecked((short)lpdwBuffer[iIndex++]);
                // Unsigned fields keep the low 16 bits of the monitored value.
                stChannel.wInputRange = (ushort)lpdwBuffer[iIndex++];
                stChannel.sSetValue = unchecked((short)lpdwBuffer[iIndex++]);
                stChannel.wPropotionBelt = (ushort)lpdwBuffer[iIndex++];
                stChannel.wCoolingPropotionBelt = (ushort)lpdwBuffer[iIndex++];
                stChannel.wIntegrationTime = (ushort)lpdwBuffer[iIndex++];
                stChannel.wDifferentiationTime = (ushort)lpdwBuffer[iIndex++];
                stChannel.wAutoManMode = (ushort)lpdwBuffer[iIndex++];
                stChannel.sATBias = unchecked((short)lpdwBuffer[iIndex++]);
                stChannel.wLoopDisconnectionJudgeTime = (ushort)lpdwBuffer[iIndex++];
                stChannel.wUnUse = (ushort)lpdwBuffer[iIndex++];
                stChannel.wPIDLoadCommand = (ushort)lpdwBuffer[iIndex++];
                stChannel.sBackup = unchecked((short)lpdwBuffer[iIndex++]);
                stChannel.sAutoTuningMode = unchecked((short)lpdwBuffer[iIndex++]);
                // Read by absolute position, not through iIndex. Channel index n uses bit 4 + n
                // for write complete and bit 12 + n for write failure. For index 2 the masks are
                // 0x40 and 0x4000, shifted right by 6 and 14, which gives 0 or 1.
                stChannel.wWriteComplete = (ushort)(((ushort)(lpdwBuffer[this.m_iRomWriteFlagIndex]) & (0x10 << iCount)) >> (4 + iCount));
                stChannel.wWriteFail = (ushort)(((ushort)(lpdwBuffer[this.m_iRomWriteFlagIndex]) & (0x1000 << iCount)) >> (12 + iCount));
                // Every channel receives the same unit-wide control mode word.
                stChannel.wControlChangeMonitor = (ushort)lpdwBuffer[this.m_iCtrlMonitorIndex];
                if (this.m_bATLoopDisconnectionFunction) {
                    // Bit iCount of the shared word is turned into 0 or 1; for index 3 the mask is
                    // 8. When the function is off, the field keeps its previous value.
                    uint dwStatus = lpdwBuffer[this.m_iATLoopDisconnectionFunctionIndex] & (uint)(1 << iCount);
                    short sStatus = 0;
                    if (dwStatus != 0) {
                        sStatus = 1;
                    }
                    stChannel.sATLoopDisconnectionFunction = sStatus;
                }

                this.m_astBufferMemoryDataAry[iCount] = stChannel;
            }
        }
        #endregion
        #region CpmmonFunction

        /// <summary>
        /// Updates the status spread
        /// </summary>
        public override void UpdateStatusSpreadValue() {
            // Range values filled per channel by GetInputRangeInfo. They set the scaling, the
            // decimal count and the unit text of the measured and set values.
            short sMin = 0;
            short sMax = 0;
            int iDisplayNomartzeNum = 1;
            int wFloatingPointPosNum = 0;
            string szUnit = "";

            // Drawing is suspended during the update and turned back on at the end.
            this.m_spreadStatus.SetReDraw(false);

            int iRow = 0;
            string strDisp = null;
            int iTextColor = 0;
            for (int i = 0; i < this.m_iChannelCount; ++i) {
                this.GetInputRangeInfo(i, ref sMin, ref sMax, ref iDisplayNomartzeNum, ref wFloatingPointPosNum, ref szUnit);
                // Despite its name, iRow holds the channel's grid column. SetStatusGridText takes
                // that column first and then the status row.
                iRow = COLUMN_CHANNEL_START + i;
                double dValue;

                // Raw values are divided by the range's normalization number and formatted through
                // FORMAT_DECIMAL_VALUE for the range's decimal count. A measured value of 1234
                // with normalization 10 becomes 123.4 before formatting, followed by the unit.
                dValue = (double)this.m_astBufferMemoryDataAry[i].sMeasuredValue / (double)iDisplayNomartzeNum;
                strDisp = string.Format(NumberFormat.DefaultInfo, FORMAT_DECIMAL_VALUE(wFloatingPointPosNum), dValue);
                strDisp = strDisp + " " + szUnit;
                this.SetStatusGridText(iRow, STATUS_ROW_MEASUREDVALUE, strDisp);

                dValue = (double)this.m_astBufferMemoryDataAry[i].sSetValue / (double)iDisplayNomartzeNum;
                strDisp = string.Format(NumberFormat.DefaultInfo, FORMAT_DECIMAL_VALUE(wFloatingPointPosNum), dValue);
                strDisp = strDisp + " " + szUnit;
                this.SetStatusGridText(iRow, STATUS_ROW_SETVALUE, strDisp);

                // Manipulated values and proportional bands are in tenths of a percent, so 755 is
                // shown as "75.5 %".
                dValue = (double)this.m_astBufferMemoryDataAry[i].sManipulatedValue / 10;
                strDisp = string.Format(NumberFormat.DefaultInfo, FORMAT_PERCENT_VALUE, dValue);
                this.SetStatusGridText(iRow, STATUS_ROW_MANIPULATEDVALUE, strDisp);

                dValue = (double)this.m_astBufferMemoryDataAry[i].sCoolingManipulatedValue / 10;
                strDisp = string.Format(NumberFormat.DefaultInfo, FORMAT_PERCENT_VALUE, dValue);
                this.SetStatusGridText(iRow, STATUS_ROW_COOLINGMANIPULATEDVALUE, strDisp);

                dValue = (double)this.m_astBufferMemoryDataAry[i].wPropotionBelt / 10;
                strDisp = string.Format(NumberFormat.DefaultInfo, FORMAT_PERCENT_VALUE, dValue);
                this.SetStatusGridText(iRow, STATUS_ROW_PROPOTIONBELT, strDisp);

                dValue = (double)this.m_astBufferMemoryDataAry[i].wCoolingPropotionBelt / 10;
                strDisp = string.Format(NumberFormat.DefaultInfo, FORMAT_PERCENT_VALUE, dValue);
                this.SetStatusGridText(iRow, STATUS_ROW_COOLINGPROPOTIONBELT, strDisp);

                // Integration time, derivative time and loop disconnection judge time are shown
                // unscaled, with the seconds format.
                strDisp = string.Format(FORMAT_LOOPDISCONJUDGETIME, this.m_astBufferMemoryDataAry[i].wIntegrationTime);
                this.SetStatusGridText(iRow, STATUS_ROW_INTEGRATIONTIME, strDisp);

                strDisp = string.Format(FORMAT_LOOPDISCONJUDGETIME, this.m_astBufferMemoryDataAry[i].wDifferentiationTime);
                this.SetStatusGridText(iRow, STATUS_ROW_DIFFERENTIATIONTIME, strDisp);

                strDisp = string.Format(FORMAT_LOOPDISCONJUDGETIME, this.m_astBufferMemoryDataAry[i].wLoopDisconnectionJudgeTime);
                this.SetStatusGridText(iRow, STATUS_ROW_LOOPDISCONNECTIONJUDGETIME, strDisp);

                // The manual button cell is static grey text while auto tuning runs and a button
                // otherwise. The current cell type is checked first, so the cell is rebuilt only
                // when the state changes.
                this.m_spreadStatus.SetCol(iRow);
                this.m_spreadStatus.SetRow(STATUS_ROW_MANUALBUTTON);
                // GetCellType reads the cell selected by the SetCol and SetRow calls just above.
                int iCellType = this.m_spreadStatus.GetCellType();
                if (1 == this.m_astBufferMemoryDataAry[i].wAutoTuningStatus) {
                    if (CELLTYPE_STATIC != iCellType) {
                        VERIFY(strDisp = this.m_stringTable.GetString(GXW3StringID.IDS_2000101));

                        this.m_spreadStatus.SetButtonEnable(false);
                        this.m_spreadStatus.SetBackColor(iRow, STATUS_ROW_MANUALBUTTON, COLOR_GREY);
                        this.m_spreadStatus.SetForeColor(COLOR_DISABLE_TEXT);
                        this.m_spreadStatus.SetTypeHAlign(HALIGN_RIGHT);
                        this.m_spreadStatus.SetText(iRow, STATUS_ROW_MANUALBUTTON, strDisp, false);
                    }
                } else {
                    if (CELLTYPE_BUTTON != iCellType) {
                        VERIFY(strDisp = this.m_stringTable.GetString(GXW3StringID.IDS_2000101));

                        this.m_spreadStatus.SetButtonEnable(true);
                        this.m_spreadStatus.SetTypeButtonColor(COLOR_BUTTON);
                        this.m_spreadStatus.SetTypeButtonText(strDisp);
                    }
                }

                // The start button cell is a button while wAutoTuningStatus is 1 and static grey
                // text otherwise. As with the manual button, it is rebuilt only when its type
                // differs.
                this.m_spreadStatus.SetCol(iRow);
                this.m_spreadStatus.SetRow(STATUS_ROW_STARTBUTTON);
                iCellType = this.m_spreadStatus.GetCellType();
                if (1 == this.m_astBufferMemoryDataAry[i].wAutoTuningStatus) {
                    if (CELLTYPE_BUTTON != iCellType) {
                        this.m_spreadStatus.SetButtonEnable(true);
                        strDisp = this.m_stringTable.GetString(GXW3StringID.IDS_2000074);
                        this.m_spreadStatus.SetTypeButtonColor(COLOR_BUTTON);
                        this.m_spreadStatus.SetTypeButtonText(strDisp);
                    }
                } else {
                    if (CELLTYPE_STATIC != iCellType) {
                        this.m_spreadStatus.SetButtonEnable(false);
                        strDisp = this.m_stringTable.GetString(GXW3StringID.IDS_2000074);
                        this.m_spreadStatus.SetBackColor(iRow, STATUS_ROW_STARTBUTTON, COLOR_GREY);
                        this.m_spreadStatus.SetForeColor(COLOR_DISABLE_TEXT);
                        this.m_spreadStatus.SetTypeHAlign(HALIGN_RIGHT);
                        this.m_spreadStatus.SetText(iRow, STATUS_ROW_STARTBUTTON, strDisp, false);
                    }
                }

                // While auto tuning runs, the execute status shows IDS_2000075 in
                // COLOR_EXECUTING_TEXT. Otherwise it shows IDS_2000076 when the auto tuning
                // command bit is set, or IDS_2000108 when it isn't, both in COLOR_NORMAL_TEXT.
                if (1 == this.m_astBufferMemoryDataAry[i].wAutoTuningStatus) {
                    VERIFY(strDisp = this.m_stringTable.GetString(GXW3StringID.IDS_2000075));
                    iTextColor = COLOR_EXECUTING_TEXT;
                } else {
                    if (1 == this.m_astBufferMemoryDataAry[i].wAutoTuningCommand) {
                        VERIFY(strDisp = this.m_stringTable.GetString(GXW3StringID.IDS_2000076));
                    } else {
                        VERIFY(strDisp = this.m_stringTable.GetString(GXW3StringID.IDS_2000108));
                    }
                    iTextColor = COLOR_NORMAL_TEXT;
                }
                this.m_spreadStatus.SetCol(iRow);
                this.m_spreadStatus.SetRow(STATUS_ROW_EXECUTESTATUS);
                // The text color is changed only when it differs from the cell's current color.
                if (this.m_spreadStatus.GetForeColor() != (uint)iTextColor) {
                    this.m_spreadStatus.SetForeColor((uint)iTextColor);
                }
                this.SetStatusGridText(iRow, STATUS_ROW_EXECUTESTATUS, strDisp);

                // Backup result: a failure bit takes precedence over a completion bit, and
                // IDS_2000005 is shown when neither bit is set.
                if (1 == this.m_astBufferMemoryDataAry[i].wWriteFail) {
                    VERIFY(strDisp = this.m_stringTable.GetString(GXW3StringID.IDS_2000078));
                } else if (1 == this.m_astBufferMemoryDataAry[i].wWriteComplete) {
                    VERIFY(strDisp = this.m_stringTable.GetString(GXW3StringID.IDS_2000077));
                } else {
                    VERIFY(strDisp = this.m_stringTable.GetString(GXW3StringID.IDS_2000005));
                }
                this.SetStatusGridText(iRow, STATUS_ROW_BACKUP, strDisp);
            }

            this.m_spreadStatus.SetReDraw(true);
        }

        /// <summary>
        /// Updates the setting spread
        /// </summary>
        public override void UpdateSettingSpreadValue() {
            // Every channel cell from the set value row to the last row is reset to blue text
            // first. Edits later switch a cell's text to color 0 in EditModeGridAutoTuningSetting
            // and ComboCloseUpGridAutoTuningSetting, so the blue marks values not changed since
            // the last refresh.
            this.m_spreadSetting.SetReDraw(false);

            int iColNum = this.m_spreadSetting.GetMaxCols();
            int iRowNum = this.m_spreadSetting.GetMaxRows();
            this.m_spreadSetting.SetCol(COLUMN_CHANNEL_START);
            this.m_spreadSetting.SetCol2(iColNum);
            this.m_spreadSetting.SetRow((int)SettingGridRow.SETTING_ROW_SETVALUE);
            this.m_spreadSetting.SetRow2(iRowNum);
            this.m_spreadSetting.SetBlockMode(true);
            this.m_spreadSetting.SetForeColor(COLOR_BLUE);
            this.m_spreadSetting.SetBlockMode(false);

            short sMin = 0;
            short sMax = 0;
            int iDisplayNomartzeNum = 1;
            int wFloatingPointPosNum = 0;
            string szUnit = "";
            
            int iRow = 0;
            string strDisp = null;
            for (int i = 0; i < this.m_iChannelCount; ++i) {
                STAUTOTUNINGBUFFERMEMORYDATA stChannel = this.m_astBufferMemoryDataAry[i];

                // bLimitRange is true when no setting range is found for the channel. In that case
                // the set value and AT bias cells are made static on grey below.
                bool bLimitRange = ! this.GetSettingInputRangeInfo(i, ref sMin, ref sMax, ref iDisplayNomartzeNum, ref wFloatingPointPosNum, ref szUnit);

                iRow = COLUMN_CHANNEL_START + i;
                this.m_spreadSetting.SetCol(iRow);
                this.m_spreadSetting.SetCol2(iRow);
                this.m_spreadSetting.SetRow((int)SettingGridRow.SETTING_ROW_SETVALUE);
                this.m_spreadSetting.SetRow2(iRowNum);
                this.m_spreadSetting.SetBlockMode(true);
                // While the channel is auto tuning, every cell from the set value row to the last
                // row becomes static on grey. Otherwise they all become edit cells on white, and
                // the combo rows get their combo type back further down.
                if (1 == stChannel.wAutoTuningStatus) {
                    for (int irowIndex = (int)SettingGridRow.SETTING_ROW_SETVALUE; irowIndex <= iRowNum; ++irowIndex) {
                        this.m_spreadSetting.SetRow(irowIndex);
                        this.m_spreadSetting.SetCellType(CELLTYPE_STATIC);
                    }
                    this.m_spreadSetting.SetBackColor(iRow, (int)SettingGridRow.SETTING_ROW_SETVALUE, iRow, iRowNum, COLOR_GREY);
                } else {
                    for (int irowIndex = (int)SettingGridRow.SETTING_ROW_SETVALUE; irowIndex <= iRowNum; ++irowIndex) {
                        this.m_spreadSetting.SetRow(irowIndex);
                        this.m_spreadSetting.SetCellType(CELLTYPE_EDIT);
                    }
                    this.m_spreadSetting.SetBackColor(iRow, (int)SettingGridRow.SETTING_ROW_SETVALUE, iRow, iRowNum, COLOR_WHITE);
                }

                this.m_spreadSetting.SetBlockMode(false);

                // Overrides the edit type of the set value cell when the range is unknown, so it
                // can't be edited.
                if (bLimitRange) {
                    this.m_spreadSetting.SetCol(iRow);
                    this.m_spreadSetting.SetRow((int)SettingGridRow.SETTING_ROW_SETVALUE);
                    this.m_spreadSetting.SetCol2(iRow);
                    this.m_spreadSetting.SetRow2((int)SettingGridRow.SETTING_ROW_SETVALUE);
                    this.m_spreadSetting.SetCellType(CELLTYPE_STATIC);
                    this.m_spreadSetting.SetBackColor(iRow, (int)SettingGridRow.SETTING_ROW_SETVALUE, iRow, (int)SettingGridRow.SETTING_ROW_SETVALUE, COLOR_GREY);
                }

                // With one decimal place, the raw value is divided by the normalization number, so
                // 2505 with 10 is shown as 250.5. Otherwise the raw integer is shown unscaled.
                if (1 == wFloatingPointPosNum) {
                    double dValue = (double)this.m_astBufferMemoryDataAry[i].sSetValue / (double)iDisplayNomartzeNum;
                    strDisp = string.Format(NumberFormat.DefaultInfo, FORMAT_TARGETVALUE_1, dValue);
                } else {
                    strDisp = string.Format(FORMAT_TARGETVALUE_0, this.m_astBufferMemoryDataAry[i].sSetValue);
                }
                strDisp = strDisp + " " + szUnit;
                this.m_spreadSetting.SetText(iRow, (int)SettingGridRow.SETTING_ROW_SETVALUE, strDisp, false);

                // A refresh copies the monitored value into the edit field and clears the modified
                // flag. Any edit not yet written is therefore discarded.
                stChannel.sSetValueEdit = stChannel.sSetValue;
                stChannel.bSetValueModified = false;

                // The AT bias cell is locked the same way as the set value cell when no range is
                // found.
                if (bLimitRange) {
                    this.m_spreadSetting.SetCol(iRow);
                    this.m_spreadSetting.SetRow((int)SettingGridRow.SETTING_ROW_ATBIAS);
                    this.m_spreadSetting.SetCol2(iRow);
                    this.m_spreadSetting.SetRow2((int)SettingGridRow.SETTING_ROW_ATBIAS);
                    this.m_spreadSetting.SetCellType(CELLTYPE_STATIC);
                    this.m_spreadSetting.SetBackColor(iRow, (int)SettingGridRow.SETTING_ROW_ATBIAS, iRow, (int)SettingGridRow.SETTING_ROW_ATBIAS, COLOR_GREY);
                }

                // The bias uses the same scaling rule as the set value.
                if (1 == wFloatingPointPosNum) {
                    double dValue = (double)this.m_astBufferMemoryDataAry[i].sATBias / (double)iDisplayNomartzeNum;
                    strDisp = string.Format(NumberFormat.DefaultInfo, FORMAT_TARGETVALUE_1, dValue);
                } else {
                    strDisp = string.Format(FORMAT_TARGETVALUE_0, this.m_astBufferMemoryDataAry[i].sATBias);
                }
                strDisp = strDisp + " " + szUnit;
                this.m_spreadSetting.SetText(iRow, (int)SettingGridRow.SETTING_ROW_ATBIAS, strDisp, false);

                stChannel.sATBiasEdit = stChannel.sATBias;
                stChannel.bATBiasModified = false;

                // The loop disconnection judge time is shown in seconds, unscaled. Its edit field
                // and modified flag are reset like the others.
                strDisp = string.Format(FORMAT_LOOPDISCONJUDGETIME, this.m_astBufferMemoryDataAry[i].wLoopDisconnectionJudgeTime);
                this.m_spreadSetting.SetText(iRow, (int)SettingGridRow.SETTING_ROW_LOOPDISCONNECTIONJUDGETIME, strDisp, false);

                stChannel.wLoopDisconnectionJudgeTimeEdit = stChannel.wLoopDisconnectionJudgeTime;
                stChannel.bLoopDisconnectionJudgeTimeModified = false;

                // The combo's selected index is the 0 or 1 that SetBufferMemoryData took from the
                // shared bit word.
                if (this.m_bATLoopDisconnectionFunction) {
                    this.m_spreadSetting.SetRow((int)SettingGridRow.SETTING_ROW_ATLOOPDISCONNECTIONFUNCTION);
                    this.m_spreadSetting.SetCellType(CELLTYPE_COMBOBOX);

                    // szUnit is reused here as the buffer for the combo list.
                    szUnit = string.Empty;
                    szUnit += this.m_stringTable.GetString(GXW3StringID.IDS_2000162);
                    szUnit += "\t";
                    szUnit += this.m_stringTable.GetString(GXW3StringID.IDS_2000163);
                    this.m_spreadSetting.SetTypeComboBoxList(szUnit);
                    this.m_spreadSetting.SetTypeComboBoxCurSel(m_astBufferMemoryDataAry[i].sATLoopDisconnectionFunction);

                    stChannel.sATLoopDisconnectionFunctionEdit = stChannel.sATLoopDisconnectionFunction;
                    stChannel.bATLoopDisconnectionFunctionModified = false;

                    // While auto tuning runs, the combo becomes static text on grey.
                    if (1 == m_astBufferMemoryDataAry[i].wAutoTuningStatus) {
                        this.m_spreadSetting.SetCellType(CELLTYPE_STATIC);
                        this.m_spreadSetting.SetBackColor(iRow, (int)SettingGridRow.SETTING_ROW_ATLOOPDISCONNECTIONFUNCTION, iRow, (int)SettingGridRow.SETTING_ROW_ATLOOPDISCONNECTIONFUNCTION, COLOR_GREY);
                    }
                }

                // IsSupportAutoTuningMode returns true, so the combo branch runs. The other branch
                // would show IDS_2000043 as fixed text.
                this.m_spreadSetting.SetRow((int)SettingGridRow.SETTING_ROW_AUTOTUNINGMODE);
                if (false == IsSupportAutoTuningMode()) {
                    this.m_spreadSetting.SetCellType(CELLTYPE_STATIC);
                    this.m_spreadSetting.SetBackColor(iRow, (int)SettingGridRow.SETTING_ROW_LOOPDISCONNECTIONJUDGETIME, iRow, (int)SettingGridRow.SETTING_ROW_LOOPDISCONNECTIONJUDGETIME, COLOR_GREY);
                    this.m_spreadSetting.SetForeColor(COLOR_BLUE);
                    VERIFY(strDisp = this.m_stringTable.GetString(GXW3StringID.IDS_2000043));
                    this.m_spreadSetting.SetText(iRow, (int)SettingGridRow.SETTING_ROW_AUTOTUNINGMODE, strDisp, false);
                } else {
                    this.m_spreadSetting.SetCellType(CELLTYPE_COMBOBOX);

                    szUnit = string.Empty;
                    szUnit += this.m_stringTable.GetString(GXW3StringID.IDS_2000043);
                    szUnit += "\t";
                    szUnit += this.m_stringTable.GetString(GXW3StringID.IDS_2000044);
                    this.m_spreadSetting.SetTypeComboBoxList(szUnit);
                    // The stored mode value is used as the combo's item index.
                    this.m_spreadSetting.SetTypeComboBoxCurSel(stChannel.sAutoTuningMode);

                    stChannel.sAutoTuningModeEdit = stChannel.sAutoTuningMode;
                    stChannel.bAutoTuningModeModified = false;

                    // The record is stored back here as well. The write at the end of the loop
                    // stores it again, including the backup fields set in between.
                    m_astBufferMemoryDataAry[i] = stChannel;
                    if (1 == stChannel.wAutoTuningStatus) {
                        this.m_spreadSetting.SetCellType(CELLTYPE_STATIC);
                        this.m_spreadSetting.SetBackColor(iRow, (int)SettingGridRow.SETTING_ROW_AUTOTUNINGMODE, iRow, (int)SettingGridRow.SETTING_ROW_AUTOTUNINGMODE, COLOR_GREY);
                    }
                }

                // The backup combo is filled from sBackup, and its edit field and modified flag
                // are reset as above.
                this.m_spreadSetting.SetRow((int)SettingGridRow.SETTING_ROW_BACKUP);
                this.m_spreadSetting.SetCellType(CELLTYPE_COMBOBOX);
                szUnit = string.Empty;
                szUnit += this.m_stringTable.GetString(GXW3StringID.IDS_2000046);
                szUnit += "\t";
                szUnit += this.m_stringTable.GetString(GXW3StringID.IDS_2000045);
                this.m_spreadSetting.SetTypeComboBoxList(szUnit);
                this.m_spreadSetting.SetTypeComboBoxCurSel(stChannel.sBackup);

                stChannel.sBackupEdit = stChannel.sBackup;
                stChannel.bBakcupModifed = false;

                // While auto tuning runs, the backup cell is locked to static on grey.
                if (1 == m_astBufferMemoryDataAry[i].wAutoTuningStatus) {
                    this.m_spreadSetting.SetCellType(CELLTYPE_STATIC);
                    this.m_spreadSetting.SetBackColor(iRow, (int)SettingGridRow.SETTING_ROW_BACKUP, iRow, (int)SettingGridRow.SETTING_ROW_BACKUP, COLOR_GREY);
                }

                // Writes the channel record back, so the refreshed edit fields and cleared flags
                // take effect.
                this.m_astBufferMemoryDataAry[i] = stChannel;
            }
            this.m_spreadSetting.SetReDraw(true);
        }

        /// <summary>
        /// Shows the guidance for the newly selected cell
        /// </summary>
        /// <param name="NewCol">new column</param>
        /// <param name="NewRow">new row</param>
        protected override void LeaveCell(int NewCol, int NewRow) {
            // A column before the first channel column or past the last channel returns without
            // changing the guidance text.
            int iIndex = NewCol - COLUMN_CHANNEL_START;
            if ((iIndex < 0) || (this.m_astBufferMemoryDataAry.Count <= iIndex)) {
                return;
            }
            string szSpecStr, szMinVal, szMaxVal;
            switch (NewRow) {
                // The set value guidance shows the input range number, minimum, maximum and unit,
                // scaled like the displayed values. A range of -2000 to 4000 with normalization 10
                // becomes -200 to 400 before formatting. Without range info, IDS_2000113 is shown
                // instead.
                case (int)SettingGridRow.SETTING_ROW_SETVALUE:
                    ushort wInputRange = 0;
                    short sMin = 0;
                    short sMax = 0;
                    int iDisplayNomartzeNum = 1;
                    int wFloatingPointPosNum = 0;
                    string szUnit = "";
                    if (this.GetSettingInputRangeInfo(iIndex, ref sMin, ref sMax, ref iDisplayNomartzeNum, ref wFloatingPointPosNum, ref szUnit, ref wInputRange)) {
                        szMinVal = string.Format(NumberFormat.DefaultInfo, FORMAT_DECIMAL_VALUE(wFloatingPointPosNum), (double)sMin / (double)iDisplayNomartzeNum);
                        szMaxVal = string.Format(NumberFormat.DefaultInfo, FORMAT_DECIMAL_VALUE(wFloatingPointPosNum), (double)sMax / (double)iDisplayNomartzeNum);
                        szSpecStr = string.Format(this.m_stringTable.GetString(GXW3StringID.IDS_2000094), wInputRange, szMinVal, szMaxVal, szUnit);
                    } else {
                        VERIFY(szSpecStr = this.m_stringTable.GetString(GXW3StringID.IDS_2000113));
                    }
                    this.stGaitans.Text = string.Format(this.m_stringTable.GetString(GXW3StringID.IDS_2000059), szSpecStr);
                    break;
                case (int)SettingGridRow.SETTING_ROW_ATBIAS:
                    ushort wATInputRange = 0;
                    short sATMin = 0;
                    short sATMax = 0;
                    int iATDisplayNomartzeNum = 1;
                    int iATWFloatingPointPosNum = 0;
                    string szATUnit = "";

                    if (this.GetSettingInputRangeInfo(iIndex, ref sATMin, ref sATMax, ref iATDisplayNomartzeNum, ref iATWFloatingPointPosNum, ref szATUnit, ref wATInputRange)) {
                        // The AT bias limit is the width of the input range, applied on both sides
                        // of zero. For -2000 to 4000 with normalization 10, sBias is 6000 and the
                        // guidance shows -600 to 600 before formatting.
                        short sBias = (short)(sATMax - sATMin);
                        szMinVal = string.Format(NumberFormat.DefaultInfo, FORMAT_DECIMAL_VALUE(iATWFloatingPointPosNum), (double)(-sBias) / (double)iATDisplayNomartzeNum);
                        szMaxVal = string.Format(NumberFormat.DefaultInfo, FORMAT_DECIMAL_VALUE(iATWFloatingPointPosNum), (double)sBias / (double)iATDisplayNomartzeNum);
                        szSpecStr = string.Format(this.m_stringTable.GetString(GXW3StringID.IDS_2000094), wATInputRange, szMinVal, szMaxVal, szATUnit);
                    } else {
                        VERIFY(szSpecStr = this.m_stringTable.GetString(GXW3StringID.IDS_2000113));
                    }
                    this.stGaitans.Text = string.Format(this.m_stringTable.GetString(GXW3StringID.IDS_2000061), szSpecStr);
                    break;
                // Rows without a value range show fixed guidance text.
                case (int)SettingGridRow.SETTING_ROW_ATLOOPDISCONNECTIONFUNCTION:
                    this.stGaitans.Text = this.m_stringTable.GetString(GXW3StringID.IDS_2000200);
                    break;
                case (int)SettingGridRow.SETTING_ROW_LOOPDISCONNECTIONJUDGETIME:
                    this.stGaitans.Text = this.m_stringTable.GetString(GXW3StringID.IDS_2000063);
                    break;
                case (int)SettingGridRow.SETTING_ROW_AUTOTUNINGMODE:
                    this.stGaitans.Text = this.m_stringTable.GetString(GXW3StringID.IDS_2000064);
                    break;
                case (int)SettingGridRow.SETTING_ROW_BACKUP:
                    this.stGaitans.Text = this.m_stringTable.GetString(GXW3StringID.IDS_2000065);
                    break;
                // Any other row clears the guidance.
                default:  // SETTING_ROW_AUTOTUNING
                    this.stGaitans.Text = string.Empty;
                    break;
            }
            // Repaints the setting grid so the new guidance and selection show.
            this.m_spreadSetting.InvalidateRect(null, false);
        }

        /// <summary>
        /// Checks whether auto tuning may start
        /// </summary>
        /// <param name="lChannelNo">channel number</param>
        /// <returns>true if auto tuning may start</returns>
        public override bool AutoTuningStartCheck(int lChannelNo) {
            // lChannelNo is one-based: channel number 1 reads m_astBufferMemoryDataAry[0]. Numbers
            // above 4 return false without a message.
            if ((lChannelNo < 0) || (4 < lChannelNo)) {
                return false;   // abnormal error;
            }

            // The checks run in this order, and the first that fails shows its message and returns
            // false: unused channel, control mode, PID control stop, PID load command, unit mode,
            // auto/manual mode and a zero proportional band.
            if (1 == this.m_astBufferMemoryDataAry[lChannelNo - 1].wUnUse) {
                MessageBox.Show(this.m_stringTable.GetString(GXW3StringID.IDS_2000053), this.m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // wControlChangeMonitor is the unit-wide word, so every channel is checked against the
            // same value. CTRL_MODE_TEMPINPUT blocks all four channels.
            if (CTRL_MODE_TEMPINPUT == this.m_astBufferMemoryDataAry[lChannelNo - 1].wControlChangeMonitor) {
                MessageBox.Show(this.m_stringTable.GetString(GXW3StringID.IDS_2000145), this.m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // Mode 1 blocks channel numbers 3 and 4, which are indices 2 and 3.
            if (1 == this.m_astBufferMemoryDataAry[lChannelNo - 1].wControlChangeMonitor) {
                if ((2 == (lChannelNo - 1)) || (3 == (lChannelNo - 1))) {
                    MessageBox.Show(this.m_stringTable.GetString(GXW3StringID.IDS_2000145), this.m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }

            // Mode 3 blocks channel number 2, which is index 1.
            if (3 == this.m_astBufferMemoryDataAry[lChannelNo - 1].wControlChangeMonitor) {
                if (1 == (lChannelNo - 1)) {
                    MessageBox.Show(this.m_stringTable.GetString(GXW3StringID.IDS_2000145), this.m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }

            // Any nonzero PID control stop bit refuses the start.
            if (0 != this.m_astBufferMemoryDataAry[lChannelNo - 1].wPIDControlStop) {
                MessageBox.Show(this.m_stringTable.GetString(GXW3StringID.IDS_2000054), this.m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (1 == this.m_astBufferMemoryDataAry[lChannelNo - 1].wPIDLoadCommand) {
                MessageBox.Show(this.m_stringTable.GetString(GXW3StringID.IDS_2000055), this.m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // m_bUnitMode comes from the base class. When it is false, IDS_2000049 is shown and
            // the start is refused.
            if (false == this.m_bUnitMode) {
                MessageBox.Show(this.m_stringTable.GetString(GXW3StringID.IDS_2000049), this.m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (1 == this.m_astBufferMemoryDataAry[lChannelNo - 1].wAutoManMode) {
                MessageBox.Show(this.m_stringTable.GetString(GXW3StringID.IDS_2000052), this.m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // A proportional band of 0 refuses the start.
            if (0 == this.m_astBufferMemoryDataAry[lChannelNo - 1].wPropotionBelt) {
                MessageBox.Show(this.m_stringTable.GetString(GXW3StringID.IDS_2000051), this.m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        #endregion
        #region SendControlData

        /// <summary>
        /// Handles input in the setting spread
        /// </summary>
        /// <param name="lCol">column</param>
        /// <param name="lRow">row</param>
        /// <param name="sMode">0: data enter mode, 1: data display mode</param>
        /// <param name="bChangeMade">whether the value was changed</param>
        protected override void EditModeGridAutoTuningSetting(int lCol, int lRow, short sMode, bool bChangeMade) {
            // Columns outside the channel range assert and return without touching any channel.
            int iIndex = lCol - COLUMN_CHANNEL_START;
            if ((iIndex < 0) || (this.m_astBufferMemoryDataAry.Count <= iIndex)) {
                ASSERT(false);
                return;
            }

            // SetForeColor further down acts on this current cell.
            this.m_spreadSetting.SetCol(lCol);
            this.m_spreadSetting.SetRow(lRow);
            string szTemp;
            // sMode 0 handles a committed edit and shows the value with its unit. sMode 1 only
            // redraws the cell with the bare edit value.
            switch (sMode) {
                case 0:  // data enter mode
                    switch (lRow) {
                        case (int)SettingGridRow.SETTING_ROW_SETVALUE:
                            double dValue;
                            short sMin = 0;
                            short sMax = 0;
                            int iDisplayNomartzeNum = 1;
                            int wFloatingPointPosNum = 0;
                            string szUnit = "";
                            ASSERT(GetSettingInputRangeInfo(iIndex, ref sMin, ref sMax, ref iDisplayNomartzeNum, ref wFloatingPointPosNum, ref szUnit));
                            // Without a change, the cell is just redrawn from the stored edit
                            // value.
                            if (bChangeMade) {
                                szTemp = this.m_spreadSetting.GetText(lCol, lRow);

                                short sValue = 0;
                                // CheckDataStr checks the text against sMin and sMax for the
                                // range's decimal count and returns the value in sValue.
                                // DispErrMessage runs for any IS_GC2_ERR result, and the value is
                                // stored unless IS_GC2_LEVEL_ERROR holds.
                                uint dwRet = CheckDataStr(szTemp, sMin, sMax, wFloatingPointPosNum, ref sValue);
                                if (IS_GC2_ERR(dwRet)) {
                                    this.DispErrMessage(dwRet, wFloatingPointPosNum);
                                }

                                if (false == IS_GC2_LEVEL_ERROR(dwRet)) {
                                    // The edit value and the modified flag make
                                    // GetModifiedDeviceList include ADDR_SETVALUE for this
                                    // channel. Text color 0 sets the cell apart from the blue that
                                    // UpdateSettingSpreadValue gives unchanged cells.
                                    STAUTOTUNINGBUFFERMEMORYDATA stChannel = this.m_astBufferMemoryDataAry[iIndex];
                                    stChannel.sSetValueEdit = sValue;
                                    stChannel.bSetValueModified = true;
                                    this.m_astBufferMemoryDataAry[iIndex] = stChannel;

                                    this.m_spreadSetting.SetForeColor(0u);
                                }
                            }

                            // The cell is rewritten from sSetValueEdit, so rejected input is
                            // replaced by the last accepted value.
                            dValue = (double)this.m_astBufferMemoryDataAry[iIndex].sSetValueEdit / (double)iDisplayNomartzeNum;
#pragma warning disable 612,618
                            szTemp = string.Format(NumberFormat.DefaultInfo, FORMAT_DECIMAL_VALUE(wFloatingPointPosNum), dValue);
#pragma warning restore 612,618
                            szTemp = szTemp + " " + szUnit;
                            this.m_spreadSetting.SetText(lCol, lRow, szTemp, false);
                            break;
                        case (int)SettingGridRow.SETTING_ROW_ATBIAS:
                            double dATAray;
                            short sATMin = 0;
                            short sATMax = 0;
                            int iATDisplayNomartzeNum = 1;
                            int iATWFloatingPointPosNum = 0;
                            string szATUnit = "";
                            ASSERT(GetSettingInputRangeInfo(iIndex, ref sATMin, ref sATMax, ref iATDisplayNomartzeNum, ref iATWFloatingPointPosNum, ref szATUnit));
                            // Bias bounds are plus and minus (max − min), as in LeaveCell; a range
                            // of 0 to 1300 allows -1300 to 1300.
                            short sBias = (short)(sATMax - sATMin);
                            if (bChangeMade) {
                                szTemp = this.m_spreadSetting.GetText(lCol, lRow);

                                short sValue = 0;
                                // The unchecked negation keeps the short type for the lower bound.
                                // The ranges in the two tables give widths of at most 15000, which
                                // fit in a short.
                                uint dwRet = CheckDataStr(szTemp, unchecked((short)-sBias), sBias, iATWFloatingPointPosNum, ref sValue);
                                if (IS_GC2_ERR(dwRet)) {
                                    this.DispErrMessage(dwRet, iATWFloatingPointPosNum);
                                }

                                if (false == IS_GC2_LEVEL_ERROR(dwRet)) {
                                    STAUTOTUNINGBUFFERMEMORYDATA stChannel = this.m_astBufferMemoryDataAry[iIndex];
                                    stChannel.sATBiasEdit = sValue;
                                    stChannel.bATBiasModified = true;
                                    this.m_astBufferMemoryDataAry[iIndex] = stChannel;

                                    this.m_spreadSetting.SetForeColor(0u);
                                }
                            }

                            dATAray = (double)this.m_astBufferMemoryDataAry[iIndex].sATBiasEdit / (double)iATDisplayNomartzeNum;
#pragma warning disable 612,618
                            szTemp = string.Format(NumberFormat.DefaultInfo, FORMAT_DECIMAL_VALUE(iATWFloatingPointPosNum), dATAray);
#pragma warning restore 612,618
                            szTemp = szTemp + " " + szATUnit;
                            this.m_spreadSetting.SetText(lCol, lRow, szTemp, false);
                            break;
                        case (int)SettingGridRow.SETTING_ROW_LOOPDISCONNECTIONJUDGETIME:
                            if (bChangeMade) {
                                szTemp = this.m_spreadSetting.GetText(lCol, lRow);

                                short sValue = 0;
                                // The judge time accepts whole seconds from 0 to 7200.
                                uint dwRet = CheckDataStr(szTemp, (short)0, (short)7200, (short)0, ref sValue);
                                if (IS_GC2_ERR(dwRet)) {
                                    this.DispErrMessage(dwRet, 0);
                                }

                                if (false == IS_GC2_LEVEL_ERROR(dwRet)) {
                                    STAUTOTUNINGBUFFERMEMORYDATA stChannel = this.m_astBufferMemoryDataAry[iIndex];
                                    // The accepted short is stored as a ushort, which leaves any
                                    // value in 0 to 7200 unchanged.
                                    stChannel.wLoopDisconnectionJudgeTimeEdit = (ushort)sValue;
                                    stChannel.bLoopDisconnectionJudgeTimeModified = true;
                                    this.m_astBufferMemoryDataAry[iIndex] = stChannel;

                                    this.m_spreadSetting.SetForeColor(0u);
                                }
                            }
                            // Redrawn from the edit field with the seconds format, so rejected
                            // input reverts.
                            szTemp = string.Format(FORMAT_LOOPDISCONJUDGETIME, this.m_astBufferMemoryDataAry[iIndex].wLoopDisconnectionJudgeTimeEdit);
                            this.m_spreadSetting.SetText(lCol, lRow, szTemp, false);
                            break;
                    }
                    break;
                // Display mode writes the bare number without the unit and, for the judge time,
                // without the " s" suffix.
                case 1:  // data display mode
                    switch (lRow) {
                        case (int)SettingGridRow.SETTING_ROW_SETVALUE:
                            short sMin = 0;
                            short sMax = 0;
                            int iDisplayNomartzeNum = 1;
                            int wFloatingPointPosNum = 0;
                            string szUnit = "";
                            // The range lookup only supplies the scaling here; its result isn't
                            // checked.
                            GetSettingInputRangeInfo(iIndex, ref sMin, ref sMax, ref iDisplayNomartzeNum, ref wFloatingPointPosNum, ref szUnit);

                            double dValue = (double)this.m_astBufferMemoryDataAry[iIndex].sSetValueEdit / (double)iDisplayNomartzeNum;
#pragma warning disable 612,618
                            szTemp = string.Format(NumberFormat.DefaultInfo, FORMAT_DECIMAL_VALUE(wFloatingPointPosNum), dValue);
#pragma warning restore 612,618
                            this.m_spreadSetting.SetText(lCol, lRow, szTemp, false);
                            break;
                        case (int)SettingGridRow.SETTING_ROW_ATBIAS:
                            short sATMin = 0;
                            short sATMax = 0;
                            int iATDisplayNomartzeNum = 1;
                            int iATWFloatingPointPosNum = 0;
                            string szATUnit = "";
                            GetSettingInputRangeInfo(iIndex, ref sATMin, ref sATMax, ref iATDisplayNomartzeNum, ref iATWFloatingPointPosNum, ref szATUnit);

                            double dATValue = (double)this.m_astBufferMemoryDataAry[iIndex].sATBiasEdit / (double)iATDisplayNomartzeNum;
#pragma warning disable 612,618
                            szTemp = string.Format(NumberFormat.DefaultInfo, FORMAT_DECIMAL_VALUE(iATWFloatingPointPosNum), dATValue);
#pragma warning restore 612,618
                            this.m_spreadSetting.SetText(lCol, lRow, szTemp, false);

                            break;
                        case (int)SettingGridRow.SETTING_ROW_LOOPDISCONNECTIONJUDGETIME:
                            szTemp = string.Format(FORMAT_TARGETVALUE_0, this.m_astBufferMemoryDataAry[iIndex].wLoopDisconnectionJudgeTimeEdit);
                            this.m_spreadSetting.SetText(lCol, lRow, szTemp, false);
                            break;
                    }
                    break;
                // Any other mode asserts.
                default:
                    ASSERT(false);
                    break;
            }
        }

        /// <summary>
        /// Handles a combo box selection in the setting spread
        /// </summary>
        /// <param name="lCol">column</param>
        /// <param name="lRow">row</param>
        /// <param name="sSelChange">selected index</param>
        protected override void ComboCloseUpGridAutoTuningSetting(int lCol, int lRow, short sSelChange) {
            // Columns outside the channel range are ignored.
            int iIndex = lCol - COLUMN_CHANNEL_START;
            if ((iIndex < 0) || (this.m_astBufferMemoryDataAry.Count <= iIndex)) {
                return;
            }

            STAUTOTUNINGBUFFERMEMORYDATA stChannel = this.m_astBufferMemoryDataAry[iIndex];
            this.m_spreadSetting.SetCol(lCol);
            this.m_spreadSetting.SetRow(lRow);
            switch (lRow) {
                case (int)SettingGridRow.SETTING_ROW_ATLOOPDISCONNECTIONFUNCTION:
                    // A negative index means nothing was selected and leaves the edit value
                    // unchanged. Either way, the combo is then set back to the stored edit value.
                    if (0 <= sSelChange) {
                        stChannel.sATLoopDisconnectionFunctionEdit = sSelChange;
                        stChannel.bATLoopDisconnectionFunctionModified = true;
                        this.m_spreadSetting.SetForeColor(0u);
                    }
                    // The local copy is stored back before the combo reads the edit value from the
                    // array.
                    this.m_astBufferMemoryDataAry[iIndex] = stChannel;
                    this.m_spreadSetting.SetTypeComboBoxCurSel(this.m_astBufferMemoryDataAry[iIndex].sATLoopDisconnectionFunctionEdit);
                    break;
                case (int)SettingGridRow.SETTING_ROW_AUTOTUNINGMODE:
                    if (0 <= sSelChange) {
                        stChannel.sAutoTuningModeEdit = sSelChange;
                        stChannel.bAutoTuningModeModified = true;
                        this.m_spreadSetting.SetForeColor(0u);
                    }
                    this.m_astBufferMemoryDataAry[iIndex] = stChannel;
                    this.m_spreadSetting.SetTypeComboBoxCurSel(this.m_astBufferMemoryDataAry[iIndex].sAutoTuningModeEdit);
                    break;
                case (int)SettingGridRow.SETTING_ROW_BACKUP:
                    if (0 <= sSelChange) {
                        stChannel.sBackupEdit = sSelChange;
                        stChannel.bBakcupModifed = true;
                        this.m_spreadSetting.SetForeColor(0u);
                    }
                    this.m_astBufferMemoryDataAry[iIndex] = stChannel;
                    this.m_spreadSetting.SetTypeComboBoxCurSel(this.m_astBufferMemoryDataAry[iIndex].sBackupEdit);
                    break;
                // Any other row asserts; only the three combo rows reach this handler.
                default:
                    ASSERT(false);
                    break;
            }
        }

        /// <summary>
        /// Collects the modified data to be written
        /// </summary>
        /// <param name="szDeviceList">devices to write</param>
        /// <param name="dwValueAry">values to write</param>
        /// <param name="dwLength">device count</param>
        /// <returns>true if at least one device is to be written</returns>
        public override bool GetModifiedDeviceList(ref string szDeviceList, ref List<uint> dwValueAry,  ref uint dwLength) {
            // All three outputs are cleared first, so the result holds only the items currently
            // marked as modified.
            szDeviceList = string.Empty;
            dwValueAry.RemoveAll();
            dwLength = 0;
            string szTemp;
            // For each channel, modified items are added in the order set value, AT bias, AT loop
            // disconnection, judge time, auto tuning mode, backup. Each entry adds a
            // NUL-terminated device name to szDeviceList and its value at the same position in
            // dwValueAry.
            for (int i = 0; i < m_iChannelCount;++i) {

                if (m_astBufferMemoryDataAry[i].bSetValueModified) {
                    // Uses the same addresses as the monitor list, so channel index 1 writes the
                    // set value to 34 + 32 = 66.
                    szTemp = string.Format(BUFFERMEMORY_FORMAT, ConfigToolDataIF.UDEVICENUM(m_lIOAddress), ADDR_SETVALUE + (i * 32));
                    szDeviceList += szTemp + "\0";
                    // Negative shorts are sign-extended by the cast to uint, so -50 becomes
                    // 4294967246.
                    dwValueAry.Add((uint)(m_astBufferMemoryDataAry[i].sSetValueEdit));
                    ++dwLength;
                }

                if (m_astBufferMemoryDataAry[i].bATBiasModified) {
                    szTemp = string.Format(BUFFERMEMORY_FORMAT, ConfigToolDataIF.UDEVICENUM(m_lIOAddress), 
                        ADDR_ATBIAS + (i * 32));
                    szDeviceList += szTemp + "\0";
                    dwValueAry.Add((uint)(m_astBufferMemoryDataAry[i].sATBiasEdit));
                    ++dwLength;
                }
                // Written only while the function is enabled, even if the flag was set.
                if ((m_bATLoopDisconnectionFunction)
                    && (m_astBufferMemoryDataAry[i].bATLoopDisconnectionFunctionModified)
                    ) {
                    uint sStatus = (uint)m_astBufferMemoryDataAry[i].sATLoopDisconnectionFunctionEdit;
                    // Written as bit i of the shared word: channel index 2 becomes U…\G571.2, with
                    // value 0 or 1 taken from the combo.
                    szTemp = string.Format("U{0:X}\\G{1}.{2}",
                        ConfigToolDataIF.UDEVICENUM(m_lIOAddress),
                        ADDR_ATLOOPDISCONNECTION, i);
                    szDeviceList += szTemp + "\0";
                    dwValueAry.Add(sStatus);
                    ++dwLength;
                }
                if (m_astBufferMemoryDataAry[i].bLoopDisconnectionJudgeTimeModified) {
                    szTemp = string.Format(BUFFERMEMORY_FORMAT, ConfigToolDataIF.UDEVICENUM(m_lIOAddress), ADDR_LOOPDISCONNECTIONJUDGETIME + (i * 32));
                    szDeviceList += szTemp + "\0";
                    dwValueAry.Add((uint)(m_astBufferMemoryDataAry[i].wLoopDisconnectionJudgeTimeEdit));
                    ++dwLength;
                }
                if (m_astBufferMemoryDataAry[i].bAutoTuningModeModified) {
                    // The auto tuning mode uses a stride of 1, so channel index 3 writes to 187.
                    szTemp = string.Format(BUFFERMEMORY_FORMAT, ConfigToolDataIF.UDEVICENUM(m_lIOAddress), ADDR_AUTOTUNINGMODE + i);
                    szDeviceList += szTemp + "\0";
                    dwValueAry.Add((uint)(m_astBufferMemoryDataAry[i].sAutoTuningModeEdit));
                    ++dwLength;
                }
                // The modified flags aren't cleared here. UpdateSettingSpreadValue clears them
                // when the grid is next refreshed.
                if (m_astBufferMemoryDataAry[i].bBakcupModifed) {
                    szTemp = string.Format(BUFFERMEMORY_FORMAT, ConfigToolDataIF.UDEVICENUM(m_lIOAddress), ADDR_ATBACKUP + (i * 32));
                    szDeviceList += szTemp + "\0";
                    dwValueAry.Add((uint)(m_astBufferMemoryDataAry[i].sBackupEdit));
                    ++dwLength;
                }
            }
            // Returns true when at least one entry was added.
            return 0 < dwLength;
        }
        #endregion
        #region Private

        /// <summary>
        /// Whether the auto tuning mode can be set
        /// </summary>
        /// <returns>true if supported</returns>
        private bool IsSupportAutoTuningMode() {
            // Returns true, so the auto tuning mode row is a combo box, made static only while a
            // channel is tuning.
            return true;
        }

        /// <summary>
        /// Enables the AT loop disconnection detection function
        /// </summary>
        private void InitATLoopDisconnectionFunction() {
            // Called from SpreadInitialize. SetMonitorDeviceList adds ADDR_ATLOOPDISCONNECTION
            // only if this has already run.
            this.m_bATLoopDisconnectionFunction = true;
        }
        #endregion

    }
}
