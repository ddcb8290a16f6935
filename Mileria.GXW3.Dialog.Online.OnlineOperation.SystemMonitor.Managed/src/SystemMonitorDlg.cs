/*
 * Builds and refreshes a system-monitor dialog that draws up to eight bases as pictures with link
 * labels, error icons, not-equipped labels and connection pictures, next to a unit grid and CPU
 * status panels. The constructor gathers the designer's numbered controls into index-aligned
 * arrays, tags each with its base index, attaches one shared set of mouse handlers per control
 * kind and prepares a five-second monitor timer. Display runs a full refresh: base names, image
 * lists loaded from files under the install path, base and connection images, error icons, unit
 * composition, then CPU, tracking and active/standby status. Data comes through
 * m_SystemMonitorCtl, which the constructor does not assign, so it has to be set before Display
 * runs. ErrorCountView picks each base's icon from the highest nonzero unit error value, lets a
 * base error override it, and in redundant display mode hides icons that do not belong to the
 * locally connected system.
 */
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Mileria.GXW3.Entity.Managed.Base;
    using Mileria.GXW3.Entity.Managed.Base.Product;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Standard.Managed;
    using Syncfusion.Windows.Forms.Grid;
    using Syncfusion.Windows.Forms;
    using Mileria.GXW3.Exception.Managed;
    using Mileria.GXW3.ServiceBus.Managed.Dialog;
    using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
    using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;


    /// <summary>
    /// ローカルシステム監視クラス
    /// </summary>
    public partial class SystemMonitorDlg : BaseDlg
    {
        /// <summary>
        /// ヘッダー幅
        /// </summary>
        public const int COL_WIDTH_HEADER = 90;

        /// <summary>
        /// 電源位置
        /// </summary>
        public const int COL_WIDTH_POWER = 100;

        /// <summary>
        /// ユニット幅
        /// </summary>
        public const int COL_WIDTH_UNIT = 55;

        /// <summary>
        /// IO No 幅
        /// </summary>
        public const int COL_HEIGHT_IO_NO = 40;

        /// <summary>
        /// ユニットポイント幅
        /// </summary>
        public const int COL_HEIGHT_UNIT_POINT = 40;

        /// <summary>
        /// ユニット名称幅
        /// </summary>
        public const int COL_HEIGHT_UNIT_NAME = 60;

        /// <summary>
        /// ユニットシリーズ　幅
        /// </summary>
        public const int COL_HEIGHT_UNIT_SERIES = 20;

        /// <summary>
        /// エラーステータス
        /// </summary>
        public const int COL_HEIGHT_ERROR_STATUS = 20;

        /// <summary>
        /// ユニット構成
        /// </summary>
        public const int COL_HEIGHT_UNIT_STRUCTURE = 168;

        /// <summary>
        /// 管理CPU
        /// </summary>
        public const int COL_HEIGHT_MANAGEMENT_CPU = 40;

        /// <summary>
        /// ネットワーク番号
        /// </summary>
        public const int COL_HEIGHT_NET_STAT_NO = 40;

        /// <summary>
        /// ネットワーク番号2：普通小局
        /// </summary>
        public const int COL_HEIGHT_NET_STAT_NO2 = 40;

        /// <summary>
        /// ネットワーク番号3：IoT通信モード実行時専用情報
        /// </summary>
        public const int COL_HEIGHT_NET_STAT_NO3 = 40;

        /// <summary>
        /// IPアドレスv4
        /// </summary>
        public const int COL_HEIGHT_IPADDRESS_v4 = 40;

        /// <summary>
        /// IPアドレスv6
        /// </summary>
        public const int COL_HEIGHT_IPADDRESS_v6 = 40;

        /// <summary>
        /// 予備系優先設定
        /// </summary>
        public const int COL_HEIGHT_SYNC_UNIT = 46;

        /// <summary>
        /// Header index
        /// </summary>
        public const int ROW_HEADER_INDEX = 0;

        /// <summary>
        /// IONo index
        /// </summary>
        public const int ROW_IONo_INDEX = 1;

        /// <summary>
        /// Point index
        /// </summary>
        public const int ROW_POINT_INDEX = 2;

        /// <summary>
        /// Name行 index
        /// </summary>
        public const int ROW_NAME_INDEX = 3;

        /// <summary>
        /// Error行 index
        /// </summary>
        public const int ROW_ERROR_INDEX = 4;

        /// <summary>
        /// STRUCTURE行 index
        /// </summary>
        public const int ROW_STRUCTURE_INDEX = 5;

        /// <summary>
        /// CPU状態幅(モーダス収集有り)
        /// </summary>
        public const int COL_WIDTH_CPU_STATUS_3COL = 213;

        /// <summary>
        /// CPU状態幅(モーダス収集無し)
        /// </summary>
        public const int COL_WIDTH_CPU_STATUS_1COL = 73;

        /// <summary>
        /// 4ビット分のブロック数を定義
        /// </summary>  
        public const int SERIES_BLOCKNUM_LH = 4;

        /// <summary>
        /// Lシリーズ形名：エンドカバー
        /// </summary>
        public const string Series_L_Unit_EndCover = "L6EC";

        /// <summary>
        /// Lシリーズ形名：エンドカバー(ET)
        /// </summary>
        public const string Series_L_Unit_EndCover_Err = "L6EC-ET";

        /// <summary>
        /// Lシリーズ形名：増設ユニット
        /// </summary>
        public const string Series_L_Unit_ExtUnit = "L6EXE";

        /// <summary>
        /// Lシリーズ形名：分岐ユニット
        /// </summary>
        public const string Series_L_Unit_BranchUnit = "L6EXB";
        /// <summary>
        /// シリーズ： A
        /// </summary>
        public const int Series_A = 0;

        /// <summary>
        /// シリーズ： QnA
        /// </summary>
        public const int Series_QnA = 1;

        /// <summary>
        /// シリーズ： QⅡ
        /// </summary>
        public const int Series_Qn = 2;

        /// <summary>
        /// シリーズ： QⅡX
        /// </summary>
        public const int Series_QnX = 3;

        /// <summary>
        /// シリーズ： L
        /// </summary>
        public const int Series_L = 4;

        /// <summary>
        /// シリーズ： IQL
        /// </summary>
        public const int Series_iQL = 6;

        /// <summary>
        /// シリーズ： 不明
        /// </summary>
        public const int Series_Unknown = 7;
        /// <summary>
        /// ProfileシリーズID：R
        /// </summary>
        public const int ProfileSeries_R = 121;
        /// <summary>
        /// ProfileシリーズID：Q
        /// </summary>
        public const int ProfileSeries_Q = 122;
        /// <summary>
        /// ProfileシリーズID：M2G
        /// </summary>
        public const int ProfileSeries_M2G = 127;
        /// <summary>
        /// ProfileシリーズID：IQL
        /// </summary>
        public const int ProfileSeries_iQL = 151;
        /// <summary>
        /// ProfileシリーズID：L
        /// </summary>
        public const int ProfileSeries_L = 152;
        /// <summary>
        /// ユニットタイプ：CPU
        /// </summary>
        private const int ModuleType_CPU = 0x90;

        private const ushort exArea2_Duplex       = 0x0281;
        private const ushort exArea2_Duplex_SIL2  = 0x0289;

        /// <summary>
        /// 二重化：増設０　基本数
        /// </summary>
        protected const int Duplex_Direct_BaseNum = 0;

        /// <summary>
        /// 二重化：増設１以降　基本数
        /// </summary>
        protected const int Duplex_Other_BaseNum = 1;

        /// <summary>
        /// 携帯端末では画像の使用不可のため、iconで代用しているが、iconは最大８ベースまでしか表示できない
        /// </summary>
        private const int SYSTEM_MONITOR_DISPLAY_BASE_MAX_NUM  = 8;

        /// <summary>
        /// 二重化:ベース数を参照するため+2をしている
        /// </summary>
        protected const int SYSTEM_MONITOR_DUPLEX_EXTENSION_BASE1_REFERENCE = 2;

        /// <summary>
        /// コントローラ
        /// </summary>
        /// <remarks>Bug 41461:[GX Works3] キャパオーバー状態でシステム監視ダイアログを開くとキャパ超過のことがいっさい表示されない</remarks>
        protected SystemMonitorControl m_SystemMonitorCtl;

        #region private変数
        /// <summary>
        ///   timer
        /// </summary>
        private Timer m_timerMonitor = new Timer();

        /// <summary>
        /// 選択したBase
        /// </summary>
        private int m_selectBaseNum;

        /// <summary>
        /// Set interval[millisecond]
        /// </summary>
        private readonly int m_iTimerInterval = 5000;

        /// <summary>
        /// 表示ユニットの数
        /// </summary>
        private ushort m_displayUnitCnt;

        /// <summary>
        /// 画像のパス
        /// </summary>
        private string m_imagePath;

        /// <summary>
        /// ベース画像のパス
        /// </summary>
        private readonly string m_imagePathBase = "/Recipe/Online/SystemMonitor/";

        /// <summary>
        /// Profile画像を格納
        /// </summary>
        private ProfileImageList m_profileImageList;

        /// <summary>
        /// ベース画像リスト
        /// </summary>
        private ImageList m_imageListBase;

        /// <summary>
        /// 透明ベース画像リスト
        /// </summary>
        private ImageList m_imageListTransparentBase;

        /// <summary>
        /// エラー画像リスト
        /// </summary>
        private ImageList m_imageListErrorStatus;

        /// <summary>
        /// ビュー切り替えボタン画像リスト
        /// </summary>
        private ImageList m_imageListViewChangeBtn;

        /// <summary>
        /// ベース画像のエラー表示インデックス
        /// </summary>
        private readonly int m_BaseErrImageIndex = 4;

        /// <summary>
        /// 監視ステータス設定変更状態
        /// </summary>
        private bool m_monitorFlg;

        /// <summary>
        /// マウスダウン
        /// </summary>
        private bool m_mauseDownFlg;

        /// <summary>
        /// ビュー切り替えフラグ
        /// </summary>
        private int m_ViewChangeFlg;

        /// <summary>
        /// ユニット構成表示
        /// </summary>
        private const int ViewChange_BaseUnit = 0;

        /// <summary>
        /// ベース表示
        /// </summary>
        private const int ViewChange_BaseOnly = 1;

        /// <summary>
        /// CtrolKey押下フラグ
        /// </summary>
        private bool m_contextflg;

        /// <summary>
        /// ユニット名行番号
        /// </summary>
        private int m_UnitNameRowIndex;

        /// <summary>
        /// ユニット構成行番号
        /// </summary>
        private int m_UnitStructureRowIndex;

        /// <summary>
        /// 待機系/動作系画像リスト
        /// </summary>
        private ImageList m_imageListAbStatus;
        /// <summary>
        /// Filled in the constructor from AbStatusPicture1 and AbStatusPicture2 and tagged 0 and 1;
        /// m_imageListAbStatus provides their images at index 0 (MonitorAbKind_A), 1
        /// (MonitorAbKind_B) and 2 (MonitorAbKindDisable).
        /// </summary>
        private System.Windows.Forms.PictureBox[] AbStatusPicture = new System.Windows.Forms.PictureBox[2];

        /// <summary>
        /// コネクトPictureBox配列
        /// </summary>
        private System.Windows.Forms.PictureBox[] BaseConnectPicture = new System.Windows.Forms.PictureBox[7];

        /// <summary>
        /// フォーム幅(初期値)
        /// </summary>
        private readonly int m_formWidth;

        /// <summary>
        /// スプリッタ幅(初期値)
        /// </summary>
        private readonly int m_splitWidth;

        /// <summary>
        /// 左パネル幅(初期値)
        /// </summary>
        private readonly int m_leftPanelWidth;

        /// <summary>
        /// 右パネル幅(初期値)
        /// </summary>
        private readonly int m_rigthPanelWidth;

        /// <summary>
        /// 有効フラグ
        /// </summary>
        private bool m_bEnable;

        /// <summary>
        /// 増設ユニットフラグ
        /// </summary>
        private bool m_extUnitFlg;

        /// <summary>
        /// 選択後のカレント列
        /// </summary>
        private int _iAfterCurrentCol;

        /// <summary>
        /// 選択後のカレント列の色
        /// </summary>
        private Color _iAfterCurrentColColor;

        /// <summary>
        /// 選択後のカレント列の文字色
        /// </summary>
        private Color _iAfterCurrentStringColor;

        /// <summary>
        /// 2スロットユニットの種別リスト
        /// </summary>
        private Dictionary<string, Tuple<int, int>> m_2SlotTypeList = new Dictionary<string, Tuple<int, int>>();

        /// <summary>
        /// スロット情報リスト
        /// </summary>
        private Dictionary<int, SystemMonitorDlg.MargeType> m_SlotInfoList = new Dictionary<int, SystemMonitorDlg.MargeType>();

        /// <summary>
        /// Profileユニット情報
        /// </summary>
        private List<ST_PROFILE_UNIT_INFO> m_ProfileUnitInfoArray = new List<ST_PROFILE_UNIT_INFO>();

        /// <summary>
        /// エラー情報リスト
        /// </summary>
        private List<SystemMonitorDlg.ST_ERROR_LIST_INFO> m_stErrorAllInfoList = new List<SystemMonitorDlg.ST_ERROR_LIST_INFO>();

        /// <summary>
        /// 前回のCPU状態
        /// </summary>
        private string m_BackupCpuStatus = string.Empty;

        /// <summary>
        /// 前回のCS状態
        /// </summary>
        private int m_BackupCsStatus = 3;

        /// <summary>
        /// 前回のAB状態
        /// </summary>
        private int m_BackupAbStatus = 3;

        /// <summary>
        /// 前回の運転状態
        /// </summary>
        private string m_BackupRunningStatus = string.Empty;

        /// <summary>
        /// 前回のABアイコン
        /// </summary>
        private int m_BackupAbIcon = 3;
        #endregion

        #region protected変数

        /// <summary>ベースBOX配列
        /// </summary>
        protected PictureBox[] basePictureBoxArray;

        /// <summary>ベースLinkLabel配列
        /// </summary>
        protected LinkLabel[] baseLinkLabelArray;

        /// <summary>未装備Label配列
        /// </summary>
        protected Label[] unEquipLabelArray;

        /// <summary>エラーPictureBox
        /// </summary>
        protected PictureBox[] ErrorPicture;

        /// <summary>
        /// 未装備Label
        /// </summary>
        protected Label[] UnEquipLabel;

        /// <summary>
        /// 前回取得したシステム情報
        /// </summary>
        protected STSYSMONITORDATA m_BackupSystemMonitorData;

        #endregion

        #region コントロール
        /// <summary>
        /// Designer-created fields are protected rather than private, so derived dialogs can reach
        /// the same controls.
        /// </summary>
        protected System.ComponentModel.IContainer components;
        protected System.Windows.Forms.SplitContainer splitContainer1;
        protected Syncfusion.Windows.Forms.Grid.GridControl gridControl;
        protected System.Windows.Forms.Panel panelLeft2;
        protected System.Windows.Forms.Panel panel3;
        protected System.Windows.Forms.Panel panel4;
        /// <summary>
        /// BaseConnectPicture1 to BaseConnectPicture7 go, in that order, into BaseConnectPicture[0]
        /// to [6]; there are seven of them against eight base pictures, which is why the
        /// constructor's tagging loop guards the index.
        /// </summary>
        protected System.Windows.Forms.PictureBox BaseConnectPicture7;
        protected System.Windows.Forms.PictureBox BaseConnectPicture6;
        protected System.Windows.Forms.PictureBox BaseConnectPicture5;
        protected System.Windows.Forms.PictureBox BaseConnectPicture4;
        protected System.Windows.Forms.PictureBox BaseConnectPicture3;
        protected System.Windows.Forms.PictureBox BaseConnectPicture2;
        protected System.Windows.Forms.PictureBox BaseConnectPicture1;
        /// <summary>
        /// Only pictureBox1 to pictureBox8 are collected into basePictureBoxArray, at indices 0 to
        /// 7; the other numbered picture boxes are not part of that array.
        /// </summary>
        protected System.Windows.Forms.PictureBox pictureBox11;
        protected System.Windows.Forms.PictureBox pictureBox14;
        protected System.Windows.Forms.PictureBox pictureBox8;
        protected System.Windows.Forms.PictureBox pictureBox7;
        protected System.Windows.Forms.PictureBox pictureBox3;
        protected System.Windows.Forms.PictureBox pictureBox6;
        protected System.Windows.Forms.PictureBox pictureBox5;
        protected System.Windows.Forms.PictureBox pictureBox4;
        protected System.Windows.Forms.PictureBox pictureBox2;
        protected System.Windows.Forms.PictureBox pictureBox1;
        protected System.Windows.Forms.Label ErrorStatusLabel;
        protected System.Windows.Forms.Label SelectBaseLabel;
        protected GuideMessageTextBox UnitSearchTextBox;
        protected ButtonEx ProductInfoBtn;
        protected ButtonEx EventHistoryBtn;
        protected ButtonEx DisplayConfigBtn;
        protected ButtonEx SearchBtn;
        protected ButtonEx MonitorStatusChangeBtn;
        /// <summary>
        /// Each of these eight labels is stored twice, at the same index in both unEquipLabelArray
        /// and UnEquipLabel.
        /// </summary>
        protected System.Windows.Forms.Label UnEquipLabel8;
        protected System.Windows.Forms.Label UnEquipLabel7;
        protected System.Windows.Forms.Label UnEquipLabel6;
        protected System.Windows.Forms.Label UnEquipLabel5;
        protected System.Windows.Forms.Label UnEquipLabel4;
        protected System.Windows.Forms.Label UnEquipLabel3;
        protected System.Windows.Forms.Label UnEquipLabel2;
        protected System.Windows.Forms.Label UnEquipLabel1;
        protected System.Windows.Forms.PictureBox AbStatusPicture1;
        protected System.Windows.Forms.PictureBox AbStatusPicture2;
        /// <summary>
        /// Collected into the ErrorPicture array at indices 0 to 7; ErrorCountView sets their
        /// image, size mode and visibility on every refresh.
        /// </summary>
        protected System.Windows.Forms.PictureBox ErrorPicture8;
        protected System.Windows.Forms.PictureBox ErrorPicture7;
        protected System.Windows.Forms.PictureBox ErrorPicture6;
        protected System.Windows.Forms.PictureBox ErrorPicture5;
        protected System.Windows.Forms.PictureBox ErrorPicture4;
        protected System.Windows.Forms.PictureBox ErrorPicture3;
        protected System.Windows.Forms.PictureBox ErrorPicture2;
        protected System.Windows.Forms.PictureBox ErrorPicture1;
        /// <summary>
        /// Collected into baseLinkLabelArray at indices 0 to 7, and each gets the same five mouse
        /// handlers in the constructor.
        /// </summary>
        protected System.Windows.Forms.LinkLabel BaseLinkLabel8;
        protected System.Windows.Forms.LinkLabel BaseLinkLabel7;
        protected System.Windows.Forms.LinkLabel BaseLinkLabel6;
        protected System.Windows.Forms.LinkLabel BaseLinkLabel5;
        protected System.Windows.Forms.LinkLabel BaseLinkLabel4;
        protected System.Windows.Forms.LinkLabel BaseLinkLabel3;
        protected System.Windows.Forms.LinkLabel BaseLinkLabel2;
        protected System.Windows.Forms.LinkLabel BaseLinkLabel1;
        protected ButtonEx CloseBtn;
        protected ButtonEx ViewChangeBtn;
        protected System.Windows.Forms.DataGridView CpuStatusGridView;
        protected System.Windows.Forms.Label CPUStatusLabel;
        protected System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        protected System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        protected System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        protected System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        protected ButtonEx CreateCSVBtn;
        protected System.Windows.Forms.Label MonitorStatusChangeLbl;
        protected System.Windows.Forms.ToolTip toolTip1;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.Label label5;
        protected System.Windows.Forms.PictureBox pictureBox13;
        protected System.Windows.Forms.Label label4;
        protected System.Windows.Forms.PictureBox pictureBox12;
        protected System.Windows.Forms.Label label3;
        protected System.Windows.Forms.PictureBox pictureBox10;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.PictureBox pictureBox9;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Label TrackingLabel;
        #endregion

        #region  定数
        /// <summary>
        /// I/O番号エラー
        /// </summary>
        private readonly long IONUMBER_ERROR = 0xFFFF0;

        /// <summary>
        /// ベースマルチ１
        /// </summary>
        private readonly long IONUMBER_MULTI1 = 0x3E00;

        /// <summary>
        /// ベースマルチ２
        /// </summary>
        private readonly long IONUMBER_MULTI2 = 0x3E10;

        /// <summary>
        /// ベースマルチ３
        /// </summary>
        private readonly long IONUMBER_MULTI3 = 0x3E20;

        /// <summary>
        /// ベースマルチ４
        /// </summary>
        private readonly long IONUMBER_MULTI4 = 0x3E30;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemMonitorDlg()
        {
            // Set before InitializeComponent, so a dialog closed without an explicit result
            // reports Cancel.
            this.DialogResult = DialogResult.Cancel;
            // Creates the designer controls; every statement below reads them, so it must come
            // first.
            this.InitializeComponent();


            // Sizes all five per-base arrays from the same count. The assignments below write
            // indices 0 to 7 and the loop runs to SYSTEM_MONITOR_DISPLAY_BASE_MAX_NUM, so the
            // count has to be at least eight.
            int count = this.GetBaseMaxNumber();
            this.basePictureBoxArray = new PictureBox[count];
            this.baseLinkLabelArray = new LinkLabel[count];
            this.unEquipLabelArray = new Label[count];
            this.ErrorPicture = new PictureBox[count];
            this.UnEquipLabel = new Label[count];

            // A static Syncfusion setting, so it holds for every Syncfusion scroll control in the
            // process, not only for this dialog's grid.
            ScrollControl.DiscardPaintMessagesAfterBeginUpdate = true;

            //----- 幅変更用の値を保存 -----
            this.m_formWidth   = this.Width;
            // These readonly fields can only be assigned in a constructor, so the designer sizes
            // are captured here, after InitializeComponent has applied them and before any
            // resizing.
            this.m_splitWidth  = splitContainer1.Width;
            this.m_leftPanelWidth  = this.panelLeft2.Width;
            this.m_rigthPanelWidth = this.panel3.Width;

            // ベース画像の設定
            this.basePictureBoxArray[0] = pictureBox1;
            this.basePictureBoxArray[1] = pictureBox2;
            this.basePictureBoxArray[2] = pictureBox3;
            this.basePictureBoxArray[3] = pictureBox4;
            this.basePictureBoxArray[4] = pictureBox5;
            this.basePictureBoxArray[5] = pictureBox6;
            this.basePictureBoxArray[6] = pictureBox7;
            this.basePictureBoxArray[7] = pictureBox8;

            // Array index equals the zero-based base number; the same position is used in all the
            // per-base arrays so one index reaches a base's picture, label, error icon and
            // not-equipped label.
            this.baseLinkLabelArray[0] = this.BaseLinkLabel1;
            this.baseLinkLabelArray[1] = this.BaseLinkLabel2;
            this.baseLinkLabelArray[2] = this.BaseLinkLabel3;
            this.baseLinkLabelArray[3] = this.BaseLinkLabel4;
            this.baseLinkLabelArray[4] = this.BaseLinkLabel5;
            this.baseLinkLabelArray[5] = this.BaseLinkLabel6;
            this.baseLinkLabelArray[6] = this.BaseLinkLabel7;
            this.baseLinkLabelArray[7] = this.BaseLinkLabel8;

            this.unEquipLabelArray[0] = this.UnEquipLabel1;
            this.unEquipLabelArray[1] = this.UnEquipLabel2;
            this.unEquipLabelArray[2] = this.UnEquipLabel3;
            this.unEquipLabelArray[3] = this.UnEquipLabel4;
            this.unEquipLabelArray[4] = this.UnEquipLabel5;
            this.unEquipLabelArray[5] = this.UnEquipLabel6;
            this.unEquipLabelArray[6] = this.UnEquipLabel7;
            this.unEquipLabelArray[7] = this.UnEquipLabel8;

            // ErrorCountView addresses these icons by the same index it uses for
            // systemMonitorData.BaseDetailArray.
            this.ErrorPicture[0] = this.ErrorPicture1;
            this.ErrorPicture[1] = this.ErrorPicture2;
            this.ErrorPicture[2] = this.ErrorPicture3;
            this.ErrorPicture[3] = this.ErrorPicture4;
            this.ErrorPicture[4] = this.ErrorPicture5;
            this.ErrorPicture[5] = this.ErrorPicture6;
            this.ErrorPicture[6] = this.ErrorPicture7;
            this.ErrorPicture[7] = this.ErrorPicture8;

            // Holds the same labels as unEquipLabelArray, so the loop below writes each label's
            // Tag twice with the same value.
            this.UnEquipLabel[0] = this.UnEquipLabel1;
            this.UnEquipLabel[1] = this.UnEquipLabel2;
            this.UnEquipLabel[2] = this.UnEquipLabel3;
            this.UnEquipLabel[3] = this.UnEquipLabel4;
            this.UnEquipLabel[4] = this.UnEquipLabel5;
            this.UnEquipLabel[5] = this.UnEquipLabel6;
            this.UnEquipLabel[6] = this.UnEquipLabel7;
            this.UnEquipLabel[7] = this.UnEquipLabel8;

            // Only seven slots exist, so index 7 is never assigned here.
            this.BaseConnectPicture[0] = this.BaseConnectPicture1; 
            this.BaseConnectPicture[1] = this.BaseConnectPicture2;
            this.BaseConnectPicture[2] = this.BaseConnectPicture3;
            this.BaseConnectPicture[3] = this.BaseConnectPicture4;
            this.BaseConnectPicture[4] = this.BaseConnectPicture5;
            this.BaseConnectPicture[5] = this.BaseConnectPicture6;
            this.BaseConnectPicture[6] = this.BaseConnectPicture7;

            // Runs over the fixed display maximum of eight, not over the count used to size the
            // arrays.
            for (int i = 0; i < SYSTEM_MONITOR_DISPLAY_BASE_MAX_NUM; i++)
            {
                // The Tag is the zero-based base index; since one handler instance is shared by
                // all eight controls of a kind, the sender's Tag is what tells them apart.
                this.basePictureBoxArray[i].Tag = i;
                this.baseLinkLabelArray[i].Tag = i;
                this.unEquipLabelArray[i].Tag = i;
                this.ErrorPicture[i].Tag = i;
                this.UnEquipLabel[i].Tag = i;

                // Skips i = 7, which would fall outside the seven-slot BaseConnectPicture array.
                if (7 > i)
                {
                    this.BaseConnectPicture[i].Tag = i;
                }

                // Subscriptions happen once per dialog instance here, so each control raises each
                // handler once per event.
                this.basePictureBoxArray[i].MouseClick += new MouseEventHandler(this.BasePictureBox_MouseClick);
                this.basePictureBoxArray[i].MouseDown += new MouseEventHandler(this.BasePictureBox_MouseDown);
                this.basePictureBoxArray[i].MouseUp += new MouseEventHandler(this.BasePictureBox_MouseUp);
                this.basePictureBoxArray[i].MouseMove += new MouseEventHandler(this.BasePictureBox_MouseMove);
                this.basePictureBoxArray[i].MouseLeave += new EventHandler(this.BasePictureBox_MouseLeave);

                // Link labels get their own handler set, separate from the picture boxes'
                // handlers, for the same five mouse events.
                this.baseLinkLabelArray[i].MouseClick += new MouseEventHandler(this.BaseLinkLabel_MouseClick);
                this.baseLinkLabelArray[i].MouseDown += new MouseEventHandler(this.BaseLinkLabel_MouseDown);
                this.baseLinkLabelArray[i].MouseUp += new MouseEventHandler(this.BaseLinkLabel_MouseUp);
                this.baseLinkLabelArray[i].MouseMove += new MouseEventHandler(this.BaseLinkLabel_MouseMove);
                this.baseLinkLabelArray[i].MouseLeave += new EventHandler(this.BaseLinkLabel_MouseLeave);

            }

            this.GetProfileUnitInfo();
            //--------------------------

            //監視タイマ設定
            m_timerMonitor.Interval = m_iTimerInterval;
            // Interval is in milliseconds, so ticks come every five seconds once the timer is
            // enabled; nothing in the constructor starts it.
            m_timerMonitor.Tick += new EventHandler(TimerEventMonitor);

            //--------------------------
            m_bEnable = true;
            // Filled after the per-base arrays; the Tags 0 and 1 distinguish the two pictures the
            // same way base indices do.
            this.AbStatusPicture[0] = this.AbStatusPicture1;
            this.AbStatusPicture[1] = this.AbStatusPicture2;

            this.AbStatusPicture[0].Tag = 0;
            this.AbStatusPicture[1].Tag = 1;
        }
        #endregion

        /// <summary>
        /// [API]Win32API PostMessage関数
        /// </summary>
        /// <param name="hWnd">hWnd</param>
        /// <param name="Msg">Msg</param>
        /// <param name="wParam">wParam</param>
        /// <param name="lParam">lParam</param>
        /// <returns>function result</returns>
        [DllImport("user32.dll")]
        public static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, int lParam);

        #region システム監視状態取得
        /// <summary>
        /// コントローラから取得したデータを元に表示情報を生成し表示
        /// </summary>
        /// <param name="systemMonitorData">コントローラから取得したシステム情報</param>
        /// <param name="bUnitCompositonView">Whether the unit structure.</param>
        private void Display(STSYSMONITORDATA systemMonitorData, bool bUnitCompositonView)
        {
            // Fetched before anything is drawn and handed unchanged to UnitCompositionView at the
            // end of the refresh.
            List<DisplayItemData> displayList = m_SystemMonitorCtl.GetDisplaySettingList();

            // ベース情報表示
            this.BaseNameView(systemMonitorData);
            // イメージリスト作成
            this.ImageListCreate(systemMonitorData);
            // ベース画像表示
            BaseImageView(systemMonitorData);

            // ベースコネクト画像表示
            if (true == m_SystemMonitorCtl.IsDuplexProject() && true == (SystemMonitorDispMode.REDUDANT == this.DispSystemMonitorMode))
            {
                //二重化・現系表示
                DuplexExtensionCableInfo localDuplexExtensionCableInfo = m_SystemMonitorCtl.GetLocalDuplexExtensionCableInfo();
                // The redundant-mode branch asks the controller for per-base display states by
                // index rather than reading them from systemMonitorData.
                int localBaseDispStateCount = this.m_SystemMonitorCtl.GetLocalBaseDispStateCount();
                // Sized to exactly the reported count, so a count of zero yields an empty array
                // that is still passed on.
                var localBaseDispStates = new BaseDispState[localBaseDispStateCount];
                // Indices 0 to count-1; for a count of 3 the array holds GetLocalBaseDispState(0),
                // (1) and (2) in that order.
                for(var i=0; i<localBaseDispStateCount; i++ )
                {
                  localBaseDispStates[i] = this.m_SystemMonitorCtl.GetLocalBaseDispState(i);
                }
                // Receives the local cable information together with the collected states; this
                // path replaces BaseConnectPictureView only in redundant display mode of a duplex
                // project.
                BaseConnectPictureViewForDuplex(localDuplexExtensionCableInfo, localBaseDispStates);
            }
            else
            {
                // Every other case, including a duplex project not shown in redundant mode, draws
                // connection pictures from the monitor data alone.
                BaseConnectPictureView(systemMonitorData);
            }

            // エラー数表示
            ErrorCountView(systemMonitorData);
            // ユニット構成画面表示
            UnitCompositionView(systemMonitorData, displayList, bUnitCompositonView);

            //----- CPU情報,各ベース情報 -----------
            // CPU情報画面表示
            CPUStatusView();

            // 追従状態表示
            TrackingStatusView();

            // AB情報表示(Cpu情報の下へ移動してあるため、順番的にはこの位置)
            AbStatusView();
        }
        #endregion

        #region 各情報初期表示
        /// <summary>
        /// 各情報初期表示
        /// </summary>
        /// <param name="systemMonitorData">コントローラから取得したシステム情報</param>
        private void ImageListCreate(STSYSMONITORDATA systemMonitorData)
        {
            // ベース形状取得
            var installpah = m_SystemMonitorCtl.GetInstallPath();
            // The install path has no trailing separator, because m_imagePathBase begins with a
            // separator. For example, "C:\App" becomes "C:\App/Recipe/Online/SystemMonitor/" (forward
            // slashes, which Windows and libgdiplus both take).
            m_imagePath = installpah + m_imagePathBase;

            //エラー画像のイメージリスト作成
            this.m_imageListErrorStatus = new ImageList();
            {
                // ColorDepth and ImageSize are set before the first Add, so every image added
                // afterwards is stored at 32 bits and 14 by 14 pixels.
                this.m_imageListErrorStatus.ColorDepth = ColorDepth.Depth32Bit;

                // Image.FromFile keeps the file open until the image is disposed. A missing file
                // throws here and stops the rest of the list from being built.
                Image img = Image.FromFile(m_imagePath + "sysmon_icon_param_err.bmp");
                // Add order fixes the indices: 0 param_err, 1 warning, 2 cpurun, 3 cpustop, 4
                // param_warning. m_BaseErrImageIndex (4) therefore selects the param_warning
                // image.
                this.m_imageListErrorStatus.ImageSize = new System.Drawing.Size(14, 14);
                this.m_imageListErrorStatus.Images.Add(img);

                img = Image.FromFile(m_imagePath + "sysmon_icon_warning.bmp");
                this.m_imageListErrorStatus.Images.Add(img);

                img = Image.FromFile(m_imagePath + "sysmon_icon_cpurun.bmp");
                this.m_imageListErrorStatus.Images.Add(img);
            
                img = Image.FromFile(m_imagePath + "sysmon_icon_cpustop.bmp");
                this.m_imageListErrorStatus.Images.Add(img);
            
                img = Image.FromFile(m_imagePath + "sysmon_icon_param_warning.bmp");
                this.m_imageListErrorStatus.Images.Add(img);
            }

            //既存イメージを開放する
            int baseNumMax = this.GetBaseMaxNumber();
            // Clears every base picture before the lists behind them are replaced; this only drops
            // the references shown by the picture boxes.
            for (int j = 0; j < baseNumMax; j++)
            {
                basePictureBoxArray[j].Image = null;
            }

            // イメージリスト作成
            this.m_imageListBase = new ImageList();
            // A new list on every refresh, so base images always come from the current
            // systemMonitorData.
            this.m_imageListBase.ColorDepth = ColorDepth.Depth24Bit;
            // Passed by ref, so BaseImageCreate may fill or replace the list stored in the field.
            this.BaseImageCreate(systemMonitorData, ref this.m_imageListBase ,1f);

            // イメージリスト作成
            this.m_imageListTransparentBase = new ImageList();
            this.m_imageListTransparentBase.ColorDepth = ColorDepth.Depth24Bit;
            // Built from the same data as the list above; the only difference in the call is the
            // 0.5f factor instead of 1f.
            this.BaseImageCreate(systemMonitorData, ref this.m_imageListTransparentBase, 0.5f);

            //ビュー切り替えボタン画像のイメージリスト作成
            this.m_imageListViewChangeBtn = new ImageList();
            {
                this.m_imageListViewChangeBtn.ColorDepth = ColorDepth.Depth32Bit;

                // Loaded with the Bitmap constructor rather than Image.FromFile so MakeTransparent
                // can be called on it.
                Bitmap bmp = new Bitmap(m_imagePath + "Left.bmp");
                // With no argument, MakeTransparent treats the color of the bitmap's lower-left
                // pixel as the transparent color.
                bmp.MakeTransparent();
                Image img = bmp;
                // Index 0 is Left.bmp and index 1 is Right.bmp, each scaled to 35 by 35 pixels.
                this.m_imageListViewChangeBtn.ImageSize = new System.Drawing.Size(35,35);
                this.m_imageListViewChangeBtn.Images.Add(img);

                bmp = new Bitmap(m_imagePath + "Right.bmp");
                bmp.MakeTransparent();
                img = bmp;
                this.m_imageListViewChangeBtn.Images.Add(img);
            }
            //待機系/動作系画像のイメージリスト作成
            this.m_imageListAbStatus = new ImageList();
            {
                this.m_imageListAbStatus.ColorDepth = ColorDepth.Depth32Bit;

                // Indices follow the Add order: 0 for A, 1 for B, 2 for the disabled image, each
                // at 15 by 15 pixels.
                Image img = Image.FromFile(m_imagePath + "MonitorAbKind_A.bmp");
                this.m_imageListAbStatus.ImageSize = new System.Drawing.Size(15, 15);
                this.m_imageListAbStatus.Images.Add(img);

                img = Image.FromFile(m_imagePath + "MonitorAbKind_B.bmp");
                this.m_imageListAbStatus.Images.Add(img);

                img = Image.FromFile(m_imagePath + "MonitorAbKindDisable.bmp");
                this.m_imageListAbStatus.Images.Add(img);
            }
        }

        /// <summary>
        /// エラー数表示
        /// </summary>
        /// <param name="systemMonitorData">コントローラから取得したシステム情報</param>
        private void ErrorCountView(STSYSMONITORDATA systemMonitorData)
        {
            // Becomes true only for a duplex project in redundant display mode; it turns on the
            // visibility filter at the end of each base's pass.
            bool local                      = false;

            // Defaults used when the redundant-mode filter does not apply; localConnectSystem then
            // stays Unused and displayStatus Unknown.
            ConnectSystem localConnectSystem = ConnectSystem.Unused;
            CsStatus      displayStatus      = CsStatus.Unknown;

            // ローカル表示だってことをチェック
            // ローカルだったら、 ローカルがどっち系か調べて、 相手系のステータスを見る。
            // リモートのシステム情報の 各ベースの使っているFirst IO をチェックして、
            // それがベース番号と同じだったら OK.
            // 表示非表示を設定

            //Bug 29271対策  FG1124は、CS未対応だが、CsStateは正常に返ってくるため、監視ダイアログのモード(二重化：現系モードかを)はパラメータなどで判別する
            if (true == m_SystemMonitorCtl.IsDuplexProject() && true == (SystemMonitorDispMode.REDUDANT == this.DispSystemMonitorMode))
            {
                local = true;
                // Only DirectBase and OtherBase are accepted below; any other value is turned into
                // Unknown.
                localConnectSystem = m_SystemMonitorCtl.GetLocalConnectSystem();

                // The left comparison casts both sides to ushort and the right compares enums
                // directly; both test the same numeric value.
                if ((ushort)ConnectSystem.DirectBase == (ushort)localConnectSystem || ConnectSystem.OtherBase == localConnectSystem)
                {
                    // The CS status of the local system is read once and reused for every
                    // non-foundation base in the loop.
                    displayStatus = (CsStatus)(ushort)m_SystemMonitorCtl.GetCsStatus((ushort)localConnectSystem); ;
                }
                else
                {
                    // Marks the connection as unusable; the filter below then hides the error icon
                    // of every base.
                    localConnectSystem = ConnectSystem.Unknown;
                    displayStatus = CsStatus.Unknown;
                }
            }

            // 各ベースのエラーの状態表示
            int count = GetBaseMaxNumber();
            // Walks the controller-defined base count; BaseDetailArray and ErrorPicture both need
            // at least that many entries.
            for (int iP = 0; iP < count; iP++)
            {
                // One detail record per base, indexed the same way as ErrorPicture.
                STBASEDETAIL detailData = systemMonitorData.BaseDetailArray[iP];
                
                //＜使用しているコンパイラのバージョンがC# 3.0であるため、受注生産分に解消にまで影響を及ぼさないように修正は行わない＞
                if (0 == detailData.usBaseErrorUnit)
                {
                    //エラーが無い場合
                    ErrorPicture[iP].Visible = false;
                }
                else
                {
                    //エラーがある場合
                    var index       = -1;

                    //エラーの状態によって、エラーイメージを変更する
                    //CPUユニット
                    if (true == detailData.stCpuSlotDetail.bUnitEquip)                  //CPUユニット
                    {
                        // The CPU slot counts only when a unit is equipped there.
                        var tmpIndex = GetErrorImageIndex(detailData.stCpuSlotDetail.wUnitErr, detailData.stCpuSlotDetail.bAllocateErr);
                        // index keeps the largest value seen, so the highest-numbered image wins.
                        // For example, a CPU error value of 1 and an I/O error value of 3 leave
                        // index 3.
                        if (index < tmpIndex)
                        {
                            index = tmpIndex;
                        }
                    }
                    //I/Oユニット
                    for (ushort i = 0; i < detailData.usBaseSlot; i++)
                    {
                        // The filter tests wUnitErrCode, but the image comes from wUnitErr, so a
                        // slot with a nonzero code and a zero wUnitErr adds nothing.
                        if (detailData.IoSlotDetailArray[i].wUnitErrCode != 0)      //IOユニットにエラーあり
                        {
                            // Only the first usBaseSlot entries of IoSlotDetailArray are read.
                            var tmpIndex = GetErrorImageIndex(detailData.IoSlotDetailArray[i].wUnitErr, detailData.IoSlotDetailArray[i].bAllocateErr);
                            if (index < tmpIndex)
                            {
                                index = tmpIndex;
                            }
                        }
                    }

                    //電源ユニット
                    if (true == SupportsPowerUnitRedundant())                          // 電源冗長回路対応であれば, 両方の表示内容を反映する
                    {
                        // Power unit errors affect the icon only when SupportsPowerUnitRedundant
                        // is true; otherwise neither power record is looked at.
                        if (detailData.stPowerInfo.wUnitErr != 0)
                        {
                            var tmpIndex = GetErrorImageIndex(detailData.stPowerInfo.wUnitErr, false);
                            if (index < tmpIndex)
                            {
                                index = tmpIndex;
                            }
                        }
                        // The second power record is checked independently, and its value wins if
                        // it is larger than the first.
                        if (detailData.stPower2Info.wUnitErr != 0)
                        {
                            var tmpIndex = GetErrorImageIndex(detailData.stPower2Info.wUnitErr, false);
                            if (index < tmpIndex)
                            {
                                index = tmpIndex;
                            }
                        }
                    }
                
                    // エラーか警告か無効か
                    if (-1 == index)
                    {
                        //エラーが無い場合
                        ErrorPicture[iP].Visible = false;
                    }
                    else
                    {
                        // Zoom scales the 14 by 14 image to the picture box while keeping its
                        // aspect ratio.
                        ErrorPicture[iP].SizeMode   = PictureBoxSizeMode.Zoom;
                        // index is a raw wUnitErr value, so it must lie within the five images
                        // added in ImageListCreate, 1 to 4 for a nonzero error.
                        ErrorPicture[iP].Image      = this.m_imageListErrorStatus.Images[index];        // エラーイメージを表示
                        ErrorPicture[iP].Visible    = true;
                    }
                }

                // ベースエラー（プロファイル）がある場合、強制的にベースエラーのイメージを表示する。
                if (0 != detailData.usBaseErr)
                {
                    //エラーがある場合
                    ErrorPicture[iP].SizeMode = PictureBoxSizeMode.Zoom;
                    // Applied after the unit-based choice, so a base error replaces any unit icon
                    // and shows even when usBaseErrorUnit is 0.
                    ErrorPicture[iP].Image = this.m_imageListErrorStatus.Images[this.m_BaseErrImageIndex]; // エラーイメージを表示
                    ErrorPicture[iP].Visible = true;
                }
        
                //二重化
                if (true == local)
                {
                    // In redundant mode an Unknown connection hides the icon of every base,
                    // whatever was chosen above.
                    if (ConnectSystem.Unknown == localConnectSystem)
                    {
                        ErrorPicture[iP].Visible = false;
                    }
                    else if (true == m_SystemMonitorCtl.IsFoundationBase(iP))
                    {
                        // A foundation base keeps its icon only when its index equals the numeric
                        // value of localConnectSystem.
                        if ((ushort)iP != (ushort)localConnectSystem)
                        {
                            ErrorPicture[iP].Visible = false;
                        }
                    }
                    else
                    {
                        // A non-foundation base keeps its icon only while the local system's CS
                        // status is Control.
                        if (CsStatus.Control != displayStatus)
                        {
                            ErrorPicture[iP].Visible = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// エラー画像のインデックスを取得します。
        /// </summary>
        /// <param name="wUnitErr">ユニットのエラー情報</param>
        /// <param name="bAllocateErr">アロケートエラーかどうか</param>
        /// <returns>画像のインデックス</returns>
        private int GetErrorImageIndex(ushort wUnitErr, bool bAllocateErr)
        {
            // -1 is the no-error value that ErrorCountView tests for; bAllocateErr is accepted but
            // does not change the result.
            var index = -1;

            if (wUnitErr != 0)
            {
                // The error value itself becomes the image index, so a wUnitErr of 2 selects the
                // third image added in ImageListCreate.
                index = wUnitErr;
            }

            // Returns -1 for zero and the unchanged error value otherwise; no range check is done
            // here.
            return index;
        }
        #endregion
    }
}
