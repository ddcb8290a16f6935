using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics
{
    /// <summary>
    /// ストリングIDクラス
    /// </summary>
    /// <remarks>ストリングテーブルの定義IDをここで定義します。<br/>
    /// <b>ストリングIDクラスにコメントは必要ありません。</b></remarks>
	internal class StringID
	{
        #region ストリングの文言
        //ブロックの文言
           //IDS_ONLINE_UNITDIAGNOSTICS_DEFAULTTITLE: Diagnostics
        /// <summary>
        /// (MC) Diagnostics		1	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_DEFAULTTITLE = (GXW3StringID)2000001;
        //IDS_ONLINE_UNITDIAGNOSTICS_TITLE_CPU: Diagnostics
        /// <summary>
        /// (MC) Diagnostics		2	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_TITLE_CPU = (GXW3StringID)2000002;
        //IDS_ONLINE_UNITDIAGNOSTICS_MONITORSTATUS_MONITOR: Status Display
        /// <summary>
        /// (MC) Status Display		3	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MONITORSTATUS_MONITOR = (GXW3StringID)2000003;
        //IDS_ONLINE_UNITDIAGNOSTICS_MONITORSTATUS_MONITORSTOP: Status Display
        /// <summary>
        /// (MC) Status Display (Stopped)		4	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MONITORSTATUS_MONITORSTOP = (GXW3StringID)2000004;
        //IDS_ONLINE_UNITDIAGNOSTICS_MONITOR_START: Start Monitor
        /// <summary>
        /// (MC) Start Monitor		5	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MONITOR_START = (GXW3StringID)2000005;
        //IDS_ONLINE_UNITDIAGNOSTICS_MONITOR_STOP: Stop Monitor
        /// <summary>
        /// (MC) Stop Monitor		6	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MONITOR_STOP = (GXW3StringID)2000006;
        //IDS_ONLINE_UNITDIAGNOSTICS_TAB_ERROR: Error Information
        /// <summary>
        /// (MC) Error Information		7	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_TAB_ERROR = (GXW3StringID)2000007;
        //IDS_ONLINE_UNITDIAGNOSTICS_TAB_UNITLIST: Unit List
        /// <summary>
        /// (MC) Unit List		8	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_TAB_UNITLIST = (GXW3StringID)2000008;
        //IDS_ONLINE_UNITDIAGNOSTICS_JUMPBTN: Jump
        /// <summary>
        /// (MC) Jump		9	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_JUMPBTN = (GXW3StringID)2000009;
        //IDS_ONLINE_UNITDIAGNOSTICS_ERROR_RESET: Error Clear
        /// <summary>
        /// (MC) Error Clear		10	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_ERROR_RESET = (GXW3StringID)2000010;
        //IDS_ONLINE_UNITDIAGNOSTICS_HISTORY_UPDATE: Show History
        /// <summary>
        /// (MC) Show History		11	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_HISTORY_UPDATE = (GXW3StringID)2000011;
        //IDS_ONLINE_UNITDIAGNOSTICS_TABLE_TITLE_NO: No.
        /// <summary>
        /// (MC) No.		12	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_TABLE_TITLE_NO = (GXW3StringID)2000012;
        //IDS_ONLINE_UNITDIAGNOSTICS_TABLE_TITLE_OCCUR: Time
        /// <summary>
        /// (MC) Time		13	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_TABLE_TITLE_OCCUR = (GXW3StringID)2000013;
        //IDS_ONLINE_UNITDIAGNOSTICS_TABLE_TITLE_STATUS: Status
        /// <summary>
        /// (MC) Status		14	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_TABLE_TITLE_STATUS = (GXW3StringID)2000014;
        //IDS_ONLINE_UNITDIAGNOSTICS_TABLE_TITLE_ERRORCODE: Error Code
        /// <summary>
        /// (MC) Error Code		15	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_TABLE_TITLE_ERRORCODE = (GXW3StringID)2000015;
        //IDS_ONLINE_UNITDIAGNOSTICS_TABLE_TITLE_OUTPUT: Message
        /// <summary>
        /// (MC) Message		16	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_TABLE_TITLE_OUTPUT = (GXW3StringID)2000016;
        //IDS_ONLINE_UNITDIAGNOSTICS_TABLE_TITLE_ERRORCODE_HEX: Hexadecimal
        /// <summary>
        /// (MC) Hexadecimal		17	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_TABLE_TITLE_ERRORCODE_HEX = (GXW3StringID)2000017;
        //IDS_ONLINE_UNITDIAGNOSTICS_DETAILBTN: Details
        /// <summary>
        /// (MC) Details		18	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_DETAILBTN = (GXW3StringID)2000018;
        //IDS_ONLINE_UNITDIAGNOSTICS_RESULT: Result
        /// <summary>
        /// (MC) Result		19	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_RESULT = (GXW3StringID)2000019;
        //IDS_ONLINE_UNITDIAGNOSTICS_CSVBTN: Export CSV
        /// <summary>
        /// (MC) Export CSV		20	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_CSVBTN = (GXW3StringID)2000020;
        //IDS_ONLINE_UNITDIAGNOSTICS_CLOSEBTN: Close
        /// <summary>
        /// (MC) Close		21	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_CLOSEBTN = (GXW3StringID)2000021;
        //IDS_ONLINE_UNITDIAGNOSTICS_MAIN_TABLE_UNITNAME: Unit Name
        /// <summary>
        /// (MC) Unit Name		22	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MAIN_TABLE_UNITNAME = (GXW3StringID)2000022;
        //IDS_ONLINE_UNITDIAGNOSTICS_MAIN_TABLE_MAKENO: Serial No.
        /// <summary>
        /// (MC) Serial No.		23	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MAIN_TABLE_MAKENO = (GXW3StringID)2000023;
        //IDS_ONLINE_UNITDIAGNOSTICS_MAIN_TABLE_VERSION: Version
        /// <summary>
        /// (MC) Version		24	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MAIN_TABLE_VERSION = (GXW3StringID)2000024;
        //IDS_ONLINE_UNITDIAGNOSTICS_MAIN_TABLE_UNITLABEL: Unit Label
        /// <summary>
        /// (MC) Unit Label		25	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MAIN_TABLE_UNITLABEL = (GXW3StringID)2000025;
        //IDS_ONLINE_UNITDIAGNOSTICS_MAIN_ICON_STRING: Memory
        /// <summary>
        /// (MC) Memory		26	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MAIN_ICON_STRING = (GXW3StringID)2000026;
        //IDS_ONLINE_UNITDIAGNOSTICS_MAIN_ICON_HEAVY: -
        /// <summary>
        /// (MC) -		27	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MAIN_ICON_HEAVY = (GXW3StringID)2000027;
        //IDS_ONLINE_UNITDIAGNOSTICS_MAIN_ICON_MIDDLE: -
        /// <summary>
        /// (MC) -		28	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MAIN_ICON_MIDDLE = (GXW3StringID)2000028;
        //IDS_ONLINE_UNITDIAGNOSTICS_MAIN_ICON_LIGHT: -
        /// <summary>
        /// (MC) -		29	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MAIN_ICON_LIGHT = (GXW3StringID)2000029;
        //IDS_CSV_LOG_PRINTTIEM_HEADER: Date and Time : 
        /// <summary>
        /// (MC) Date and Time : 		30	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_CSV_LOG_PRINTTIEM_HEADER = (GXW3StringID)2000030;
        //IDS_CSV_LOG_CPUCONFIG_HEADER: Unit Configuration
        /// <summary>
        /// (MC) Unit Configuration		31	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_CSV_LOG_CPUCONFIG_HEADER = (GXW3StringID)2000031;
        //IDS_CSV_LOG_NOW_ERROR_HEADER: Current Error Information
        /// <summary>
        /// (MC) Current Error Information		32	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_CSV_LOG_NOW_ERROR_HEADER = (GXW3StringID)2000032;
        //IDS_ONLINE_UNITDIAGNOSTICS_MAIN_NOERROR: No current error found. 
        /// <summary>
        /// (MC) No current error found. 		33	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MAIN_NOERROR = (GXW3StringID)2000033;
        //IDS_ONLINE_UNITDIAGNOSTICS_TTITLE_UNIT: Unit Diagnostics
        /// <summary>
        /// (MC) Unit Diagnostics		34	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_TTITLE_UNIT = (GXW3StringID)2000034;
        //IDS_ONLINE_UNITDIAGNOSTICS_EVENTHISTORY_UPDATE: Show Abnormal History
        /// <summary>
        /// (MC) Show Abnormal History		35	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_EVENTHISTORY_UPDATE = (GXW3StringID)2000035;
        //IDS_ONLINE_UNITDIAGNOSTICS_ERRORESCAPE: Show numeric data from error code storage device unit - error code. The error code is fetched from the Simple APIs of the background processing (C language).
        /// <summary>
        /// (MC) Show numeric data from error code storage device unit - error code. The error code is fetched from the Simple APIs of the background processing (C language).		36	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_ERRORESCAPE = (GXW3StringID)2000036;
        //IDS_ONLINE_UNITDIAGNOSTICS_SUPPORT: Check if this system supports these functions at "Help" - "About" - "System Information"
        /// <summary>
        /// (MC) Check if this system supports these functions at "Help" - "About" - "System Information"		37	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_SUPPORT = (GXW3StringID)2000037;
        //IDS_ONLINE_UNITDIAGNOSTICS_CSVFILTER: CSV file (*.csv)|*.csv|All files (*.*)|*.*
        /// <summary>
        /// (MC) CSV file (*.csv)|*.csv|All files (*.*)|*.*		38	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_CSVFILTER = (GXW3StringID)2000038;
        //IDS_ONLINE_UNITDIAGNOSTICS_DISP_PART_DETAIL: [Error Information] (Left pane)
        /// <summary>
        /// (MC) [Error Information] (Left pane)		39	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_DISP_PART_DETAIL = (GXW3StringID)2000039;
        //IDS_ONLINE_UNITDIAGNOSTICS_DISP_PART_CAUSE: [Error Information] Cause (Bottom right pane)
        /// <summary>
        /// (MC) [Error Information] Cause (Bottom right pane)		40	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_DISP_PART_CAUSE = (GXW3StringID)2000040;
        //IDS_ONLINE_UNITDIAGNOSTICS_DISP_PART_DO: [Error Information] Corrective Action (Bottom right pane)
        /// <summary>
        /// (MC) [Error Information] Corrective Action (Bottom right pane)		41	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_DISP_PART_DO = (GXW3StringID)2000041;
        //IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_STEP: [Jump Destination] (Step Number column)
        /// <summary>
        /// (MC) [Jump Destination] (Step Number column)		42	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_STEP = (GXW3StringID)2000042;
        //IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_IO: [Jump Destination] (I/O Number column)
        /// <summary>
        /// (MC) [Jump Destination] (I/O Number column)		43	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_IO = (GXW3StringID)2000043;
        //IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_PARAMNO: [Jump Destination] (Number column)
        /// <summary>
        /// (MC) [Jump Destination] (Number column)		44	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_PARAMNO = (GXW3StringID)2000044;
        //IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_PARAM: [Jump Destination] (Parameter column)
        /// <summary>
        /// (MC) [Jump Destination] (Parameter column)		45	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_PARAM = (GXW3StringID)2000045;
        //IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_PARAMCOUNT: [Jump Destination] (Number of monitoring items)
        /// <summary>
        /// (MC) [Jump Destination] (Number of monitoring items)		46	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_PARAMCOUNT = (GXW3StringID)2000046;
        //IDS_ONLINE_UNITDIAGNOSTICS_TABLE_TITLE_FITTINGPOSNO: Fitting Position No.
        /// <summary>
        /// (MC) Fitting Position No.		47	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_TABLE_TITLE_FITTINGPOSNO = (GXW3StringID)2000047;
        //IDS_ONLINE_UNITDIAGNOSTICS_ITEM: Item
        /// <summary>
        /// (MC) Item		48	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_ITEM = (GXW3StringID)2000048;
        //IDS_ONLINE_UNITDIAGNOSTICS_CONTENT: Contents
        /// <summary>
        /// (MC) Contents		49	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_CONTENT = (GXW3StringID)2000049;
        //IDS_ONLINE_UNITDIAGNOSTICS_SUPPORT_FUNCTION: Unit Diagnostics
        /// <summary>
        /// (MC) Unit Diagnostics		50	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_SUPPORT_FUNCTION = (GXW3StringID)2000050;
        //IDS_ONLINE_UNITDIAGNOSTICS_DISP_NOERRORCODE: -
        /// <summary>
        /// (MC) -		51	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_DISP_NOERRORCODE = (GXW3StringID)2000051;
        //IDS_ONLINE_UNITDIAGNOSTICS_TITLE_PTN1: Diagnostics
        /// <summary>
        /// (MC) Diagnostics		52	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_TITLE_PTN1 = (GXW3StringID)2000052;
        //IDS_ONLINE_UNITDIAGNOSTICS_MAIN_UNITNAME: Unit Name
        /// <summary>
        /// (MC) Unit Name		53	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MAIN_UNITNAME = (GXW3StringID)2000053;
        //IDS_ONLINE_UNITDIAGNOSTICS_MAIN_MAKENO: Manufacturing No.
        /// <summary>
        /// (MC) Manufacturing No.		54	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MAIN_MAKENO = (GXW3StringID)2000054;
        //IDS_ONLINE_UNITDIAGNOSTICS_SUB_BOOTER_VERSION: Booter Operating System
        /// <summary>
        /// (MC) Booter Operating System		55	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_SUB_BOOTER_VERSION = (GXW3StringID)2000055;
        //IDS_ONLINE_UNITDIAGNOSTICS_SUB_HW_VERSION: Software Version
        /// <summary>
        /// (MC) Software Version		56	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_SUB_HW_VERSION = (GXW3StringID)2000056;
        //IDS_ONLINE_UNITDIAGNOSTICS_TITLE_LED_DIALOG: LED Check
        /// <summary>
        /// (MC) LED Check		57	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_TITLE_LED_DIALOG = (GXW3StringID)2000057;
        //IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_BLOCKNO: [Jump Destination] (Block No. column)
        /// <summary>
        /// (MC) [Jump Destination] (Block No. column)		58	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_BLOCKNO = (GXW3StringID)2000058;
        //IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_SFC_STEPNO: [Jump Destination] (Step No. column)
        /// <summary>
        /// (MC) [Jump Destination] (Step No. column)		59	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_SFC_STEPNO = (GXW3StringID)2000059;
        //IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_SFC_TRANSITIONNO: [Jump Destination] (Transition No. column)
        /// <summary>
        /// (MC) [Jump Destination] (Transition No. column)		60	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_SFC_TRANSITIONNO = (GXW3StringID)2000060;
        //IDS_ONLINE_UNITDIAGNOSTICS_TITLE_DUPLEXCPU: Dual System Diagnostics
        /// <summary>
        /// (MC) Dual System Diagnostics		61	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_TITLE_DUPLEXCPU = (GXW3StringID)2000061;
        //IDS_ONLINE_UNITDIAGNOSTICS_DUPLEXCPU_SYSTEM_UNKNOWN: ??
        /// <summary>
        /// (MC) ??		63	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_DUPLEXCPU_SYSTEM_UNKNOWN = (GXW3StringID)2000063;
        //IDS_ONLINE_UNITDIAGNOSTICS_DUPLEXCPU_SYSTEM_A: System A
        /// <summary>
        /// (MC) System A		64	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_DUPLEXCPU_SYSTEM_A = (GXW3StringID)2000064;
        //IDS_ONLINE_UNITDIAGNOSTICS_DUPLEXCPU_SYSTEM_B: System B
        /// <summary>
        /// (MC) System B		65	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_DUPLEXCPU_SYSTEM_B = (GXW3StringID)2000065;
        //IDS_ONLINE_UNITDIAGNOSTICS_DUPLEXCPU_MODE_BACKUP: Backup Mode
        /// <summary>
        /// (MC) Backup Mode		66	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_DUPLEXCPU_MODE_BACKUP = (GXW3StringID)2000066;
        //IDS_ONLINE_UNITDIAGNOSTICS_DUPLEXCPU_MODE_SEPARATE: Separate Mode
        /// <summary>
        /// (MC) Separate Mode		67	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_DUPLEXCPU_MODE_SEPARATE = (GXW3StringID)2000067;
        //IDS_ONLINE_UNITDIAGNOSTICS_DUPLEXCPU_ACT_UNKNOWN: I_am_??
        /// <summary>
        /// (MC) I_am_??		68	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_DUPLEXCPU_ACT_UNKNOWN = (GXW3StringID)2000068;
        //IDS_ONLINE_UNITDIAGNOSTICS_DUPLEXCPU_ACT_CONTROL: Control CPU
        /// <summary>
        /// (MC) Control CPU		69	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_DUPLEXCPU_ACT_CONTROL = (GXW3StringID)2000069;
        //IDS_ONLINE_UNITDIAGNOSTICS_DUPLEXCPU_ACT_STANDBY: Standby CPU
        /// <summary>
        /// (MC) Standby CPU		70	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_DUPLEXCPU_ACT_STANDBY = (GXW3StringID)2000070;
        //IDS_ONLINE_UNITDIAGNOSTICS_TTITLE_UNIT_FXV: Module Diagnostics
        /// <summary>
        /// (MC) Module Diagnostics		71	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_TTITLE_UNIT_FXV = (GXW3StringID)2000071;
        //IDS_ONLINE_UNITDIAGNOSTICS_TITLE_LHCPU: Motion Controller Diagnostics
        /// <summary>
        /// (MC) Motion Controller Diagnostics		72	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_TITLE_LHCPU = (GXW3StringID)2000072;
        //IDS_ONLINE_UNITDIAGNOSTICS_FBTREEERROR_UNSUPPORTCPU: CPU module does not enable to analyze FB call tree.
        /// <summary>
        /// (MC) CPU module does not enable to analyze FB call tree.		73	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_FBTREEERROR_UNSUPPORTCPU = (GXW3StringID)2000073;
        //IDS_ONLINE_UNITDIAGNOSTICS_FBTREEERROR_FAILCONNECT: Failed to connect to CPU module.
        /// <summary>
        /// (MC) Failed to connect to CPU module.		74	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_FBTREEERROR_FAILCONNECT = (GXW3StringID)2000074;
        //IDS_ONLINE_UNITDIAGNOSTICS_FBTREEERROR_GETFBINFO: FB calling tree could not be analyzed because it failed to get information from CPU module.
        /// <summary>
        /// (MC) FB calling tree could not be analyzed because it failed to get information from CPU module.		75	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_FBTREEERROR_GETFBINFO = (GXW3StringID)2000075;
        //IDS_ONLINE_UNITDIAGNOSTICS_FBTREEERROR_VERIFYCRC: This program has not been compiled yet. Compile the program and retry.
        /// <summary>
        /// (MC) This program has not been compiled yet. Compile the program and retry.		76	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_FBTREEERROR_VERIFYCRC = (GXW3StringID)2000076;
        //IDS_ONLINE_UNITDIAGNOSTICS_FBTREEERROR_BLOCKPASSWORD: Password-locked program blocks do not enable to analyze FB call tree.
        /// <summary>
        /// (MC) Password-locked program blocks do not enable to analyze FB call tree.		77	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_FBTREEERROR_BLOCKPASSWORD = (GXW3StringID)2000077;
        //IDS_ONLINE_UNITDIAGNOSTICS_FBTREEERROR_UNSUPPORTINFO: CPU module does not enable to analyze FB call tree.
        /// <summary>
        /// (MC) CPU module does not enable to analyze FB call tree.		78	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_FBTREEERROR_UNSUPPORTINFO = (GXW3StringID)2000078;
        //IDS_ONLINE_UNITDIAGNOSTICS_FBTREEERROR_SECURITYKEY: Failed to connect because a security key authentication has failed.
        /// <summary>
        /// (MC) Failed to connect because a security key authentication has failed.		79	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_FBTREEERROR_SECURITYKEY = (GXW3StringID)2000079;
        //IDS_ONLINE_UNITDIAGNOSTICS_GROUPBOX_DISPLAYMODE: Display Mode
        /// <summary>
        /// (MC) Display Mode		80	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_GROUPBOX_DISPLAYMODE = (GXW3StringID)2000080;
        //IDS_ONLINE_UNITDIAGNOSTICS_RADIO_ERRORDETAIL: Error Details
        /// <summary>
        /// (MC) Error Details		81	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_RADIO_ERRORDETAIL = (GXW3StringID)2000081;
        //IDS_ONLINE_UNITDIAGNOSTICS_RADIO_FBCALLTREE: FB Calling Tree
        /// <summary>
        /// (MC) FB Calling Tree		82	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_RADIO_FBCALLTREE = (GXW3StringID)2000082;
        //IDS_ONLINE_UNITDIAGNOSTICS_FBCALLTREEHEADER_JUMPTARGET: Jump Destination
        /// <summary>
        /// (MC) Jump Destination		83	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_FBCALLTREEHEADER_JUMPTARGET = (GXW3StringID)2000083;
        //IDS_ONLINE_UNITDIAGNOSTICS_FBCALLTREEHEADER_FBTREEPASS: Calling Path
        /// <summary>
        /// (MC) Calling Path		84	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_FBCALLTREEHEADER_FBTREEPASS = (GXW3StringID)2000084;
        //IDS_ONLINE_UNITDIAGNOSTICS_FBTREEERROR_NOINFO: No information available.
        /// <summary>
        /// (MC) No information available.		85	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_FBTREEERROR_NOINFO = (GXW3StringID)2000085;
        //IDS_ONLINE_UNITDIAGNOSTICS_SEFTY_UNIT_NOPROFILE: This module is not a safety module.		86	なし	-	なし
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_SEFTY_UNIT_NOPROFILE = (GXW3StringID)2000086;
        //IDS_ONLINE_UNITDIAGNOSTICS_FBTREEERROR_FAILETHERCONNECT: Failed to connect because the communication settings are invalid.		87	なし	-	なし
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_FBTREEERROR_FAILETHERCONNECT = (GXW3StringID)2000087;
        //IDS_ONLINE_UNITDIAGNOSTICS_SEFTY_EX_UNIT: R Extended Unit		88	なし	-	なし
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_SEFTY_EX_UNIT = (GXW3StringID)2000088;
        //IDS_ONLINE_UNITDIAGNOSTICS_ERRORCODE_FORMAT_GROUPBOX: Error Code Format
        /// <summary>
        /// (MC) Error Code Format		89	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_ERRORCODE_FORMAT_GROUPBOX = (GXW3StringID)2000089;
        //IDS_ONLINE_UNITDIAGNOSTICS_ERRORCODE_FORMAT_RADIOBTN_DEC: Decimal
        /// <summary>
        /// (MC) Decimal		90	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_ERRORCODE_FORMAT_RADIOBTN_DEC = (GXW3StringID)2000090;
        //IDS_ONLINE_UNITDIAGNOSTICS_ERRORCODE_FORMAT_RADIOBTN_HEX: Hexadecimal
        /// <summary>
        /// (MC) Hexadecimal		91	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_ERRORCODE_FORMAT_RADIOBTN_HEX = (GXW3StringID)2000091;
        //IDS_ONLINE_UNITDIAGNOSTICS_UNITLIST_COMM_HEADER: Model Name
        /// <summary>
        /// (MC) Model Name		92	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_UNITLIST_COMM_HEADER = (GXW3StringID)2000092;
        //IDS_ONLINE_UNITDIAGNOSTICS_UNITLIST_PORT_HEADER: Port
        /// <summary>
        /// (MC) Port		93	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_UNITLIST_PORT_HEADER = (GXW3StringID)2000093;
        //IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_PARAMETER: Parameter
        /// <summary>
        /// (MC) Parameter		94	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_PARAMETER = (GXW3StringID)2000094;
        //IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_STEPINFO: [Jump Destination] (Step No./DSFC Step No./Transition No. column)
        /// <summary>
        /// (MC) [Jump Destination] (Step No./DSFC Step No./Transition No. column)		95	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_STEPINFO = (GXW3StringID)2000095;
        //IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_FILENAME: [Jump Destination] (File Name column)
        /// <summary>
        /// (MC) [Jump Destination] (File Name column)		96	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_FILENAME = (GXW3StringID)2000096;
        //IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_POUNO: [Jump Destination] (POU No. column)
        /// <summary>
        /// (MC) [Jump Destination] (POU No. column)		97	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_POUNO = (GXW3StringID)2000097;
        //IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_MILVALUE: [Jump Destination] (MILIVALUE column)
        /// <summary>
        /// (MC) [Jump Destination] (MILIVALUE column)		98	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_MILVALUE = (GXW3StringID)2000098;
        //IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_FBNO: [Jump Destination] (FB No. column)
        /// <summary>
        /// (MC) [Jump Destination] (FB No. column)		99	なし	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_JUMP_PART_FBNO = (GXW3StringID)2000099;

        #endregion //ストリングの文言

        #region メッセージボックスの文言
        //メッセージボックスの文言
           //IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_DELETECHECK: All history information will be deleted.\n Do you want to proceed?
        /// <summary>
        /// (MC) All history information will be deleted.\n Do you want to proceed?		1	縮小	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_DELETECHECK = (GXW3StringID)3000001;
        //IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_TITLE: Unit Diagnostics
        /// <summary>
        /// (MC) Unit Diagnostics		2	縮小	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_TITLE = (GXW3StringID)3000002;
        //IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_CANNOT_JUMP: File information is not included in the error log file and jump destination display is not available.
        /// <summary>
        /// (MC) File information is not included in the error log file and jump destination display is not available.		3	縮小	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_CANNOT_JUMP = (GXW3StringID)3000003;
        //IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_CSV_OTHER_PROCESS: The dialog failed to create the specified csv file because it is opened by other applications. Please retry after closing the file.
        /// <summary>
        /// (MC) The dialog failed to create the specified csv file because it is opened by other applications. Please retry after closing the file.		4	縮小	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_CSV_OTHER_PROCESS = (GXW3StringID)3000004;
        //IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_JUMP_NODATA: Row data does not exist in jump destination.
        /// <summary>
        /// (MC) Row data does not exist in jump destination.		5	縮小	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_JUMP_NODATA = (GXW3StringID)3000005;
        //IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_JUMP_NOSELECT: The selected range is not within the jump destination.
        /// <summary>
        /// (MC) The selected range is not within the jump destination.		6	縮小	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_JUMP_NOSELECT = (GXW3StringID)3000006;
        //IDS_ONLINE_UNITDIAGNOSTICS_MESSAGEBOX_NOT_PROFILE: This unit does not have error management capabilities. 
/// Error information is managed only for the CPU module.
        /// <summary>
        /// (MC) This unit does not have error management capabilities. 
/// Error information is managed only for the CPU module.		7	縮小	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MESSAGEBOX_NOT_PROFILE = (GXW3StringID)3000007;
        //IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_CLEAR_NON_SUPPORT: Error clear is not supported for this unit.
        /// <summary>
        /// (MC) Error clear is not supported for this unit.		8	縮小	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_CLEAR_NON_SUPPORT = (GXW3StringID)3000008;
        //IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_JUMP_FILENAME_SIZEOVER: The file name specified as jump destination exceeds %1 characters. (File name: "%2", Jump destination: "%3")
        /// <summary>
        /// (MC) The file name specified as jump destination exceeds %1 characters. (File name: "%2", Jump destination: "%3")		9	縮小	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_JUMP_FILENAME_SIZEOVER = (GXW3StringID)3000009;
        //IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_JUMP_OTHER_FILES: A file other than text files [body programs (debug information ST program files) and FB instances for debugging] is specified in File name of Jump destination. (File name: "%s", Jump destination: "%s")
        /// <summary>
        /// (MC) A file other than text files [body programs (debug information ST program files) and FB instances for debugging] is specified in File name of Jump destination. (File name: "%s", Jump destination: "%s")		10	縮小	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_JUMP_OTHER_FILES = (GXW3StringID)3000010;
        //IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_PROGRAM_FILE: "%s" cannot be opened because it is read by other applications, and "%s" is the jump destination. Execute verification of the program, close the file, and try again.
        /// <summary>
        /// (MC) "%s" cannot be opened because it is read by other applications, and "%s" is the jump destination. Execute verification of the program, close the file, and try again.		11	縮小	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_PROGRAM_FILE = (GXW3StringID)3000011;
        //IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_FB_FILE: "%s" cannot be opened because it is read by other applications, and  "%s" is the jump destination.  Execute verification of the FB, close the file, and try again.
        /// <summary>
        /// (MC) "%s" cannot be opened because it is read by other applications, and  "%s" is the jump destination.  Execute verification of the FB, close the file, and try again.		12	縮小	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_FB_FILE = (GXW3StringID)3000012;
        //IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_FUN_FILE: "%s" cannot be opened because it is read by other applications, and  "%s" is the jump destination.  Execute verification of the FUN, close the file, and try again.
        /// <summary>
        /// (MC) "%s" cannot be opened because it is read by other applications, and  "%s" is the jump destination.  Execute verification of the FUN, close the file, and try again.		13	縮小	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_FUN_FILE = (GXW3StringID)3000013;
        //IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_CPU_NOT_DUPLEX_ERR: Current unit is not dual system CPU.
        /// <summary>
        /// (MC) Current unit is not dual system CPU.		14	縮小	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_CPU_NOT_DUPLEX_ERR = (GXW3StringID)3000014;
        //IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_CPU_DUPLEX_ERR: A communication error has occurred. Check the communication status between the other systems of CPU and retry connection.
        /// <summary>
        /// (MC) A communication error has occurred. Check the communication status between the other systems of CPU and retry connection.		15	縮小	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_CPU_DUPLEX_ERR = (GXW3StringID)3000015;
        //IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_PROFILE_NOMATCH: Profile information does not match. Launch the Profile Analyzer and update the missing information.
        /// <summary>
        /// (MC) Profile information does not match. Launch the Profile Analyzer and update the missing information.		16	縮小	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_PROFILE_NOMATCH = (GXW3StringID)3000016;
        //IDS_ONLINE_UNITDIAGNOSTICS_MESSAGEBOX_NOT_PROFILE_FXV: This unit does not have error management capabilities.
        /// <summary>
        /// (MC) This unit does not have error management capabilities.		17	縮小	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MESSAGEBOX_NOT_PROFILE_FXV = (GXW3StringID)3000017;
        //IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_ERRINFO_FAIL_ERR: Error information refresh failed. Please retry after confirming settings of communication path.
        /// <summary>
        /// (MC) Error information refresh failed. Please retry after confirming settings of communication path.		18	縮小	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_ERRINFO_FAIL_ERR = (GXW3StringID)3000018;
        //IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_FAIL_ERRORCLEAR: Error cleared failed. Please retry after confirming settings of communication path.
        /// <summary>
        /// (MC) Error cleared failed. Please retry after confirming settings of communication path.		19	縮小	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_FAIL_ERRORCLEAR = (GXW3StringID)3000019;
        //IDS_ONLINE_UNITDIAGNOSTICS_MESSAGEBOX_NOT_PROFILE_IQL: This unit does not have error management capabilities.
        /// <summary>
        /// (MC) This unit does not have error management capabilities.		20	縮小	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MESSAGEBOX_NOT_PROFILE_IQL = (GXW3StringID)3000020;
        //IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_ERROR_VERFYCRC: CRC match check for the programming language saved in the CPU module is failed. Execute Verify All Programs by selecting "Verify with User Program" and retry.
        /// <summary>
        /// (MC) CRC match check for the programming language saved in the CPU module is failed. Execute Verify All Programs by selecting "Verify with User Program" and retry.		21	縮小	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_ERROR_VERFYCRC = (GXW3StringID)3000021;
        //IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_ERROR_OTHERCPU: Duplex system CPU specification is different. Match the specifications of both systems.
        /// <summary>
        /// (MC) Duplex system CPU specification is different. Match the specifications of both systems.		22	縮小	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_ERROR_OTHERCPU = (GXW3StringID)3000022;
        //IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_UNIT_NOT_EQUIP: The specified unit is not mounted.
/// The table below shows the probable locations of the unit.
/// Check whether the I/O assignment settings in the CPU parameters match the mounted units.
        /// <summary>
        /// (MC) The specified unit is not mounted.
/// The table below shows the probable locations of the unit.
/// Check whether the I/O assignment settings in the CPU parameters match the mounted units.		23	縮小	-	なし
        /// </summary>
        public const GXW3StringID IDS_ONLINE_UNITDIAGNOSTICS_MESSAGE_UNIT_NOT_EQUIP = (GXW3StringID)3000023;
        #endregion //メッセージボックスの文言
	}
}
