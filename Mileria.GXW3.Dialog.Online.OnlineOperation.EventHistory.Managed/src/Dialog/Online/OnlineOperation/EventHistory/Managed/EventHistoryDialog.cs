/*
 * Holds the state and constructor of a Windows Forms dialog that lists event history in one grid
 * and shows details in a second grid, with combo boxes, date pickers and buttons for narrowing the
 * list. Constants fix the numbers for the target, condition, occurrence-time and status filter
 * choices, the event-code ranges for each category and severity, the icon indexes and the
 * detail-row indexes. Row data sits in a DataTable, and fields keep the selected and newly chosen
 * row, a refresh counter and saved selection colours. The constructor builds the controls and then
 * turns on double buffering for the history grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using static Mileria.GXW3.Dialog.Online.OnlineOperation.EventHistory.Managed.EventHistoryModel;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.EventHistory.Managed
{
    // <summary>
    // 《Event History》窗口类。
    // </summary>
    public partial class EventHistoryDialog : Form
    {
        // <summary>
        // 列数-data3。DetailInfo3出力専用
        // </summary>
        private const int COLUMN_NUM_DETAILINFO3 = 4;
        /// <summary>
        /// With the DetailInfo3 column at 4, these give the next two detail columns the consecutive
        /// indexes 5 and 6.
        /// </summary>
        private const int COLUMN_NUM_DETAILINFO4 = 5;
        private const int COLUMN_NUM_DETAILINFO5 = 6;
        private const int DETAIL_INFO_TITLE_COLUMN_WIDTH = 147;

        /// <summary>
        /// This field has no initializer, so it stays null until something assigns it.
        /// </summary>
        private Mileria.GXW3.Dialog.Online.OnlineOperation.EventHistory.Managed.EventHistoryControl m_cEventHistoryCtl;

        // <summary>
        // 选择行的索引
        // </summary>
        private int m_iSelectRow;

        // <summary>
        // 新选择行的索引
        // </summary>
        private int m_iPoint;

        // <summary>
        // 刷新的计数器
        // </summary>
        private uint m_uiRefleshCounter;

        //选择范围的背景色备份
        private Color m_BackupSelectionBackColor;
        //选择范围的文字色备份
        private Color m_BackupSelectionForeColor;

        // <summary>Maximum value of character for each data grid view column</summary>
        private Size[] maxFontsSizeOfColumn = new Size[8];

        // <summary>
        // 储存从Historylog取得的数据的DataTable
        // </summary>
        private DataTable m_EventHistoryTable = new DataTable();

        private UInt16 m_usLostIO = 65520;

        #region------ 指定了条件的ID ------ 

        // <summary>
        // 「Target」选项号码
        // </summary>
        private const int m_iTargetConditionSpace = -1;
        /// <summary>
        /// The target options are numbered 1 to 8, and -1 stands for a blank choice; no target
        /// constant uses 0.
        /// </summary>
        private const int m_iNo = 1;
        private const int m_iTargetConditionOccur = 2;
        private const int m_iTargetConditionEventType = 3;
        private const int m_iTargetConditionStatus = 4;
        private const int m_iTargetConditionOutline = 5;
        private const int m_iTargetConditionErrorCode = 6;
        private const int m_iTargetConditionUnitOrg = 7;
        private const int m_iTargetConditionIO = 8;

        // <summary>
        // 「Condition」选项号码
        // </summary>
        private const int m_iConditionSpace = -1;
        /// <summary>
        /// The condition options run from 0 to 4, and -1 stands for a blank choice. That -1 is the
        /// same value ComboBox.SelectedIndex reports when no item is selected.
        /// </summary>
        private const int m_iConditionInclude = 0;
        private const int m_iConditionNotInclude = 1;
        private const int m_iConditionMatch = 2;
        private const int m_iConditionFirstMatch = 3;
        private const int m_iConditionLastMatch = 4;

        // <summary>
        // 発生期間「Occur」选项号码
        // </summary>
        private const int m_iConditionOccurSpace = -1;
        /// <summary>
        /// The occurrence-time options are 0 to 2, with -1 again standing for a blank choice.
        /// </summary>
        private const int m_iConditionOccurMatch = 0;
        private const int m_iConditionOccurBefore = 1;
        private const int m_iConditionOccurAfter = 2;

        //<summary>
        // 「Status」选项号码
        // </summary>
        private const int m_iConditionStatusSpace = -1;
        /// <summary>
        /// The status options are numbered 0 to 4, ordered from Major down to Information.
        /// </summary>
        private const int m_iConditionStatusMajor = 0;
        private const int m_iConditionStatusModerate = 1;
        private const int m_iConditionStatusMinor = 2;
        private const int m_iConditionStatusWarning = 3;
        private const int m_iConditionStatusInformation = 4;

        #endregion

        private bool m_bOldDetailFlag;
        private bool m_bOldCauseFlag;
        private bool m_bOldSolutionFlag;
        private bool m_bRowFirstFlag;
        private bool m_bFilterFlag;

        /// <summary>
        /// These display strings have no initializers, so each holds null until it is assigned.
        /// </summary>
        private string m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_NO;
        private string m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_OCCUR;
        private string m_szIDS_ONLINE_EVENTHISTORY_IODATA;
        private string m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_EVENTTYPE;
        private string m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_ERRORCODE_HEX;
        private string m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_OUTPUT;
        private string m_szIDS_ONLINE_EVENTHISTORY_REFER_UNIT_MANUAL;
        private string m_szIDS_ONLINE_EVENTHISTORY_UNITORG;
        private string m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_STATUS;

        // Status列Valueの表示用
        private string m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_STATUS_STRING;
        private string m_szIDS_ONLINE_EVENTHISTORY_MAIN_ERACE_DISP;
        private string m_szIDS_ONLINE_EVENTHISTORY_MAIN_ICON_INfO;
        private string m_szIDS_ONLINE_EVENTHISTORY_MAIN_ICON_WARNING;
        private string m_szIDS_ONLINE_EVENTHISTORY_MAIN_ICON_HEAVY;
        private string m_szIDS_ONLINE_EVENTHISTORY_MAIN_ICON_LIGHT;
        private string m_szIDS_ONLINE_EVENTHISTORY_MAIN_ICON_MIDDLE;

        // Event type显示方式
        private string m_szIDS_ONLINE_EVENTHISTORY_MAIN_EVENTTYPE_SYSTEM;
        private string m_szIDS_ONLINE_EVENTHISTORY_MAIN_EVENTTYPE_SECURITY;
        private string m_szIDS_ONLINE_EVENTHISTORY_MAIN_EVENTTYPE_OPERATION;
        private string m_szIDS_ONLINE_EVENTHISTORY_MAIN_EVENTTYPE_ERACE;

        // System Information:Min、Max
        public const ulong m_ulSystemInfoMin = 0UL;
        /// <summary>
        /// Each range is inclusive at both ends, and each minimum is one past the previous maximum:
        /// for example, 2047 + 1 = 2048 begins System Warning. System codes stop at 4095, and
        /// Security codes start at 65536. Within these constants, the codes 4096 through 65535 fall
        /// in no range.
        /// </summary>
        public const ulong m_ulSystemInfoMax = 2047UL;


        // System Warning:Min、Max값
        public const ulong m_ulSystemWarningMin = 2048UL;
        public const ulong m_ulSystemWarningMax = 4095UL;


        // Security Information:Min、Max값
        public const ulong m_ulSecurityInfoMin = 65536UL;
        /// <summary>
        /// Security Information covers 98303 - 65536 + 1 = 32768 codes.
        /// </summary>
        public const ulong m_ulSecurityInfoMax = 98303UL;


        // Security Warning:Min、Max값
        public const ulong m_ulSecurityWarningMin = 98304UL;
        /// <summary>
        /// Security Warning covers 114687 - 98304 + 1 = 16384 codes.
        /// </summary>
        public const ulong m_ulSecurityWarningMax = 114687UL;


        // Security Error:Min、Max값
        public const ulong m_ulSecurityErrMin = 114688UL;
        /// <summary>
        /// Security Error covers 16384 codes and ends at 131071, one below the first Operation
        /// code.
        /// </summary>
        public const ulong m_ulSecurityErrMax = 131071UL;


        // Operation Information:Min、Max값
        public const ulong m_ulOperationInfoMin = 131072UL;
        /// <summary>
        /// Operation Information repeats the Security widths, shifted up by 65536. For example,
        /// 65536 + 65536 = 131072.
        /// </summary>
        public const ulong m_ulOperationInfoMax = 163839UL;


        // Operation Warning:Min、Max값
        public const ulong m_ulOperationWarningMin = 163840UL;
        /// <summary>
        /// Operation Warning is 98304 + 65536 through 114687 + 65536, which is 163840 through
        /// 180223.
        /// </summary>
        public const ulong m_ulOperationWarningMax = 180223UL;


        // Operation Error:Min、Max값
        public const ulong m_ulOperationErrMin = 180224UL;
        /// <summary>
        /// Operation Error is 114688 + 65536 through 131071 + 65536, which is 180224 through
        /// 196607.
        /// </summary>
        public const ulong m_ulOperationErrMax = 196607UL;

        // ICON_INDEX
        private const int m_iIconInfo = 0;
        /// <summary>
        /// The icon indexes run from 0 to 5 without gaps. Information is 0, the three error levels
        /// go from light (1) to heavy (3), and Warning and Hyphen are 4 and 5.
        /// </summary>
        private const int m_iIconErrorLight = 1;
        private const int m_iIconErrorMiddle = 2;
        private const int m_iIconErrorHeavy = 3;
        private const int m_iIconWarning = 4;
        private const int m_iIconHyphen = 5;

        // For panic履歴
        private const int ROW_INDEX_DETAILINFO = 1;
        /// <summary>
        /// The detail, cause and solution rows are numbered 1 to 3; row index 0 is not among these
        /// constants.
        /// </summary>
        private const int ROW_INDEX_CAUSE = 2;
        private const int ROW_INDEX_SOLUTION = 3;
        /// <summary>ToolTipに表示する最大文字数</summary>
        private const int CHARA_LIMIT_TOOLTIP = 600;
        /// <summary>
        /// Error Code等で長い文字列を省略する場合に表示させる文字列
        /// </summary>
        private const string OMIT_DISP_CHARA = "...";


        /// <summary>フィルタ条件が変わった場合のみ更新するためのチェック用条件</summary>
        private string m_szOldTargetFilter = string.Empty;

        // <summary>
        /// 『Target』两个以上同时选择时的条件
        /// </summary>
        private List<String> m_altTargetMatchItems_occur = new List<string>();

        private int m_iIONo = 15872;

        private UInt32 m_uiYearCheck = 1900u;

        /// <summary>
        /// This field is internal rather than private, so other code in the same assembly can read
        /// or change it. It starts as true.
        /// </summary>
        internal bool m_bResumeMonitor = true;

        /// <summary>
        /// 指令系制御方式の表示文字列
        /// </summary>
        private Dictionary<DuplexCpuConnectionSystem, string> m_dicConnectionString = new Dictionary<DuplexCpuConnectionSystem, string>();

        /// <summary>
        /// D-CPUモードタイプの表示文字列
        /// </summary>
        private Dictionary<DuplexCpuModeType, string> m_dicModeTyepString = new Dictionary<DuplexCpuModeType, string>();

        /// <summary>
        /// D-CPUの冗長化方式の表示文字列
        /// </summary>
        private Dictionary<DuplexCpuRedundantType, string> m_dicRedundantTypeString = new Dictionary<DuplexCpuRedundantType, string>();

        /// <summary>
        /// These control fields are null until InitializeComponent creates them, so anything that
        /// touches a control has to run after that call.
        /// </summary>
        private IContainer components;
        private Button CSVBtn;
        private Button CloseBtn;
        private SaveFileDialog saveCSVFileDialog;
        private Button DeleteErrorBtn;
        private Button ErrorJumpBtn;
        private Button TreeBtn;
        private NewDataGridView dataGridViewDetail;
        private DataGridView dataGridViewHistory;
        private GroupBox groupBoxNarrowCondition;
        private RadioButton radioButtonEach;
        private RadioButton radioButtonAll;
        private ComboBox comboBoxTargetCondition3;
        private ComboBox comboBoxTargetCondition2;
        private ComboBox comboBoxTargetCondition1;
        private Button buttonUpdate;
        private Label labelEventNum;
        private Label labelDisp;
        private ImageList Button_Tree_imageList;
        private ComboBox comboBoxTargetData3;
        private ComboBox comboBoxTargetData2;
        private ComboBox comboBoxTargetData1;
        private ComboBox comboBoxTargetMatch3;
        private ComboBox comboBoxTargetMatch2;
        private ComboBox comboBoxTargetMatch1;
        private GroupBox groupBox_Ico;
        private PictureBox pictureBox_HeavyIco;
        private Label label_InfoIcoString;
        private PictureBox pictureBox_InfoIco;
        private Label label_WarningIcoString;
        private PictureBox pictureBox_WarningIco;
        private Label label_LightIcoString;
        private PictureBox pictureBox_LightIco;
        private Label label_MiddleIcoString;
        private PictureBox pictureBox_MiddleIco;
        private Label label_HeavyIcoString;
        private ImageList imageList_StatusICo;
        private Button button_MatchDelete;
        private Button button_MatchStart;
        private Label label_Condition1;
        private Label label_Condition3;
        private Label label_Conditon2;
        private DateTimePicker dateTimePicker_Condition1;
        private DateTimePicker dateTimePicker_Condition3;
        private DateTimePicker dateTimePicker_Condition2;
        private DataGridViewTextBoxColumn Title;
        private DataGridViewTextBoxColumn PosInfo;
        private DataGridViewTextBoxColumn TargetInfo;
        private DataGridViewTextBoxColumn basePos;
        private DataGridViewTextBoxColumn detailInfo4;
        private DataGridViewTextBoxColumn detailInfo5;
        private Timer FocusUpdateTimer;
        private GroupBox groupBox_TargetKind;
        private RadioButton radioButton_Motion;
        private RadioButton radioButton_Controller;

        /// <summary>
        /// user32 PostMessage puts a message in the target window's queue and returns without
        /// waiting for it to be handled. It returns false if the message could not be posted.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "PostMessage")]
        public static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, int lParam);

        // <summary>
        // 构造方法。
        // </summary>
        public EventHistoryDialog()
        {
            // The reflection call on the next line needs dataGridViewHistory to exist, so this
            // call has to come first. A null target for an instance property would make
            // PropertyInfo.SetValue throw. DoubleBuffered is a protected member of Control, so it
            // is reached through reflection with NonPublic and Instance. Only the history grid
            // gets double buffering; dataGridViewDetail is not changed here.
            InitializeComponent();

            // 双缓冲。每次更新时防止闪光。
            typeof(DataGridView).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(this.dataGridViewHistory, true, null);
        }
    }
}
