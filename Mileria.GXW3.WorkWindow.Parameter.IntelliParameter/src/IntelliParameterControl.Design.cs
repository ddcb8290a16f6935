/*
 * Edits the parameters of an intelligent function unit in a grid, and adds an extra panel and
 * commands when the active group is the auto-refresh editor. The constructor reads hardware
 * support values, creates the shared parameter data and project access objects, and builds the
 * grid. Initialize then loads the data, creates the checker, builds the parameter data from the
 * recipe file, creates the auto-refresh command handler and its forms, and connects to element
 * change signals; Terminate disconnects them. Menu commands, RD device validation and the signal
 * handler all work on the same m_ParameterData, m_ProjectDataAccessIF and the base class's
 * m_stActiveGroup. The command handler and forms exist only after Initialize reaches
 * InitializeExtendCommandData, so the menu and RD methods depend on that order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.WorkWindow.Parameter.Common;


using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.ALSAZO.WorkWindow.Parameter.IntelliParameter;


namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    /// <summary>
    /// インテリジェント機能ユニットのパラメータ設定コントロールです。
    /// </summary>
    public partial class IntelliParameterControl : EditorControl
    {
        private const string ColClearBlue   = "CLEAR_BLUE";     //クリア可能文字色
        private const string ColClearBlack  = "CLEAR_BLACK";    //クリア可能文字色（ロックされた文字色）
        private const string ColRedRegular  = "RED_REGULAR";    //クリア不可能　　　文字色
        private const string ColGrayRegular = "GARY_REGULAR";   //　　グレー      　文字色自動更新エディタ起動不可

        /// <summary>
        /// 0
        /// </summary>
        private const string szDefine_String_0 = "0";

        /// <summary>
        /// 1
        /// </summary>
        private const string szDefine_String_1 = "1";

        /// <summary>
        /// .
        /// </summary>
        private const string szDefine_String_Comma = ".";

        /// <summary>
        /// .
        /// </summary>
        private const char szDefine_String_CommaChar = '.';

        /// <summary>
        /// 改行定義
        /// </summary>
        private const string szDefine_String_Profile_ChangeList = @"\n";

        /// <summary>
        /// 改行定義 for profile
        /// </summary>
        private const string szDefine_String_Profile_ChangeList2 = "\n";

        /// <summary>
        /// 変換元文字列リスト改行文字
        /// </summary>
        private const string szDefine_String_Profile_ChangeList3 = "\r\r\n";

        /// <summary>
        /// 改行定義 for profile
        /// </summary>
        private const char szDefine_Char_Profile_ChangeList2 = '\n';

        /// <summary>
        /// 改行定義 for Gxw3
        /// </summary>
        private const string szDefine_String_GXW3_ChangeList = "\r\n";

        //[SAFETY]安全通信対応
        /// <summary>
        /// STRING_FIX
        /// </summary>
        private const string szDefine_DataType_STRING_FIX = "STRING_FIX";
        /// <summary>
        /// STRING_FLEX
        /// </summary>
        private const string szDefine_DataType_STRING_FLEX = "STRING_FLEX";

        /// <summary>
        /// SwitchParameter
        /// </summary>
        private const string szDefine_PartName_SwitchParameter = "SwitchParameter";

        /// <summary>
        /// P_SelectSection
        /// </summary>
        private const string szDefine_SectionName_SelectSection = "P_SelectSection";

        //表示項目名でのNA定義値
        /// <summary>
        /// NA
        /// </summary>
        private const string szDefine_Default_NA = "NA";

        /// <summary>
        /// COMMON_
        /// </summary>
        private const string szDefine_LabelName_Common = "COMMON_";

        /// <summary>
        /// @"\Recipe\ProfileData\Icon\"
        /// </summary>
        private const string IntelliModuleIconPath = @"\Recipe\ProfileData\Icon\";

        /// <summary>
        /// プロファイルのPartType定義値「SEPARATE」
        /// </summary>
        private const string szProfile_PartType_Separate = "SEPARATE";

        /// <summary>
        /// P_CommentAll
        /// </summary>
        private const string szDefine_Profile_PComment = "P_CommentAll";

        /// <summary>
        /// DIALOG_
        /// </summary>
        private const string szDefine_Profile_Dialog = "DIALOG_";

        /// <summary>
        /// DataType CONST
        /// </summary>
        private const string szDefine_DataType_Const = "CONST";

        /// <summary>
        /// UnInputErrorMessage
        /// </summary>
        private const string szDefine_Profile_Error = "UnInputErrorMessage";

        private const int iDefine_FixesHeight = 9;

        //ノードの階層型定義
        private const int iDefine_NodeLevel_Top = 0;

        //ノードの階層型定義
        private const int iDefine_NodeLevel_Second = 1;

        //ノードのサイズ定義
        private const int iDefine_Nodesize_TreeNode = 30;

        //フィックスカラムの初期値
        private const int iDefine_FixColumn_Default = 80;

        /// <summary>
        /// デフォルトのフィッシング数サイズ
        /// </summary>
        private const int iDefile_ComboBoxMaxSize = 19;

        /// <summary>
        /// フィッシングなしの時の最大表示数サイズ
        /// </summary>
        private const int iDefile_ComboBoxShowMax = 15;

        /// <summary>
        /// 文字型のうち参照型の識別子
        /// </summary>
        private const int iDefine_StringType_Reference = 2;

        // Definition menu item
        private const int ExtendMenuRowInTable = 0;

        // Definition menu item
        private const int ExtendMenuColInTable = 0;

        /// <summary>
        /// Created in the constructor for this control; Initialize uses it to fetch the message and
        /// caption text shown when the recipe file name cannot be found.
        /// </summary>
        private StringTable m_ResourceManager;

        /// <summary>
        /// 文字色：青
        /// </summary>
        private const string clrBlue = "BlueCell";

        /// <summary>
        /// 設定種別種別：無効
        /// </summary>
        private const int EditorType_Invalid = -1;

        /// <summary>
        /// 管理クラス
        /// </summary>
        private IntelliParameterData m_ParameterData;

        /// <summary>
        /// Project-side access object shared with the tool control and the command handler.
        /// Initialize fills m_ParameterData through it and gets from it the code page, element IDs
        /// and the root element used for signal connection. It is protected, so derived controls
        /// can reach it.
        /// </summary>
        protected IntelliParameterProjectDataAccess m_ProjectDataAccessIF;

        private int m_iAddRange;

        /// <summary>
        /// Created only by InitializeExtendCommandData, so it stays null until Initialize gets that
        /// far. The command methods below dereference it directly and would throw before then.
        /// </summary>
        private CommandHandlerForAutoRef m_CommandHandlerForAutoRef;

        /// <summary>
        /// Panel placed in tableLayoutPanel1 while the auto-refresh editor is open. Its textChanged
        /// event drives RD device validation, and its m_RdDeviceBefore supplies the value before
        /// the edit.
        /// </summary>
        private ExtendSettingFormForAutoRef m_ExtendMenuForAutoRef;

        /// <summary>
        /// Panel placed in the same table cell whenever the auto-refresh editor is not the active
        /// group.
        /// </summary>
        private ExtendSettingFormForDefault m_ExtendMenuDefault;

        /// <summary>
        /// 自動リフレッシュエディタの自動デバイス設定フォーム
        /// </summary>
        private AutoDeviceSettingForm m_AutoDeviceSettingForm;

        /// <summary>
        /// ギア比計算フォーム
        /// </summary>
        private CalcGearForm m_calcGear;

        /// <summary>
        /// 軸コピーフォーム
        /// </summary>
        private AxisCopyForm m_axisCopy;

        /// <summary>
        /// Channelコピーフォーム
        /// </summary>
        private ChannelCopyForm m_channelCopy;

        /// <summary>
        /// 軸コピー範囲
        /// </summary>
        private C1.Win.C1FlexGrid.CellRange m_copyRange;

        /// <summary>
        /// 位置データ：条件付値設定有無
        /// </summary>
        private bool m_bPositionDataConditionSet = false;

        /// <summary>
        /// 共通パラメータ：最後に表示したのが共通パラメータか
        /// </summary>
        private bool m_bIsCommonParamLastDisplayed = false;

        /// <summary>
        /// 通常パラメータと拡張パラメータ混在かどうか
        /// </summary>
        private bool m_bIsNormalAndExtMixed = false;

        /// <summary>
        /// Left null by the constructor and built in Initialize once the project data access has
        /// given the code page.
        /// </summary>
        private ParameterChecker m_ParameterChecker;

        /// <summary>
        /// パラメータGrid
        /// </summary>
        public C1FlexGridEx ParameterGrid;

        /// <summary>
        /// 入力チェック用フラグ
        /// </summary>
        private bool m_IsValidate;

        /// <summary>
        /// コピー状態
        /// </summary>
        private CopyStatus m_copyStatus;

        /// <summary>
        /// 位置データコピー状態
        /// </summary>
        private bool m_bPosCopy;

        #region インテリジェント機能対応
        /// <summary>
        /// コネクト時のID
        /// </summary>
        private ulong m_ulConnectedId;

        /// <summary>
        /// 初期化完了フラグ
        /// </summary>
        private bool m_IsInitalize;

        /// <summary>
        /// 条件式の評価結果格納用
        /// </summary>
        private Dictionary<string, List<ConditionItem>> m_EmpConditionResultDic;

        /// <summary>
        /// スクロール情報
        /// </summary>
        private ST_SCROOLL_CONTROL_INFO m_stScroolPositionInfo;

        /// <summary>
        /// Both pattern fields are read once in the constructor from the hardware info provider,
        /// each with a fixed pair of arguments.
        /// </summary>
        private int m_iPattern;              // 機能サポートパターン

        private int m_iIntelliParamPattern;  // 機能サポートパターン(インテリパラム対応有無)

        private string[] numericTypeTbl = {
            "BOOL"      ,
            "BYTE"      ,
            "WORD"      ,
            "DWORD"     ,
            "BIT_STRING",
            "LREAL"     ,
            "REAL"      ,
            "INT"       ,
            "UINT"      ,
            "BCD"
        };
        #endregion インテリジェント機能対応

        #region インテリジェント機能対応
        /// <summary>
        /// Builds the slot that Initialize connects to the root element, so changes to intelligent
        /// function unit modules reach OnEffectedElementChanged.
        /// </summary>
        Entity.Managed.SignalHandler m_SignalHandler = new Mileria.GXW3.Entity.Managed.SignalHandler();
        #endregion

        #region メニュー制御
        /// <summary>
        /// Analogのメニュー制御
        /// </summary>
        private List<MenuItemEnable> m_menuItemEnableAnalog =
            new List<MenuItemEnable>()
            {
                new MenuItemEnable(IntelliEditor_Type.Type_Common, MenuItemKind.ChannelCopy)
            };

        /// <summary>
        /// Counterのメニュー制御
        /// </summary>
        private List<MenuItemEnable> m_menuItemEnableCounter =
            new List<MenuItemEnable>()
            {
                new MenuItemEnable(IntelliEditor_Type.Type_Common, MenuItemKind.ChannelCopy)
            };

        /// <summary>
        /// CommonParameterのメニューを制御
        /// </summary>
        private List<MenuItemEnable> m_menuItemEnableCommon =
            new List<MenuItemEnable>()
            {
                new MenuItemEnable(IntelliEditor_Type.Type_Common, MenuItemKind.ChannelCopy)
            };

        /// <summary>
        /// Positionのメニュー制御
        /// </summary>
        private List<MenuItemEnable> m_menuItemEnablePosition =
            new List<MenuItemEnable>()
            {
                new MenuItemEnable(IntelliEditor_Type.Type_Common      , MenuItemKind.SetMax),
                new MenuItemEnable(IntelliEditor_Type.Type_Common      , MenuItemKind.SetMin),
                new MenuItemEnable(IntelliEditor_Type.Type_Common      , MenuItemKind.CalcGear),
                new MenuItemEnable(IntelliEditor_Type.Type_Common      , MenuItemKind.AxisCopy),
                new MenuItemEnable(IntelliEditor_Type.Type_PositionData, MenuItemKind.AxisCopy),
                new MenuItemEnable(IntelliEditor_Type.Type_PositionData, MenuItemKind.PosCopy),
                new MenuItemEnable(IntelliEditor_Type.Type_PositionData, MenuItemKind.PosPaste),
                new MenuItemEnable(IntelliEditor_Type.Type_BlockData   , MenuItemKind.AxisCopy)
            };

        /// <summary>
        /// Temperatureのメニュー制御
        /// </summary>
        private List<MenuItemEnable> m_menuItemEnableTemperature =
            new List<MenuItemEnable>()
            {
                new MenuItemEnable(IntelliEditor_Type.Type_Common, MenuItemKind.ChannelCopy)
            };

        /// <summary>
        /// SerialCommunicationのメニュー制御
        /// </summary>
        private List<MenuItemEnable> m_menuItemEnableSerialCommunication =
            new List<MenuItemEnable>()
            {
                new MenuItemEnable(IntelliEditor_Type.Type_Common, MenuItemKind.ChannelCopy)
            };

        /// <summary>
        /// MultiInputのメニュー制御
        /// </summary>
        private List<MenuItemEnable> m_menuItemEnableMultiInput =
            new List<MenuItemEnable>()
            {
                new MenuItemEnable(IntelliEditor_Type.Type_Common, MenuItemKind.ChannelCopy)
            };

        /// <summary>
        /// EnergyMeasuringのメニュー制御
        /// </summary>
        private List<MenuItemEnable> m_menuItemEnableEnergyMeasuring =
            new List<MenuItemEnable>()
            {
                new MenuItemEnable(IntelliEditor_Type.Type_Common, MenuItemKind.ChannelCopy)
            };

        #endregion

        #region Tab skip control private members
        /// <summary>
        /// Tabスキップ対象外コントロール
        /// </summary>
        private List<string> m_szToolPartLabelArray = new List<string>();

        private Control m_TabSkipTarget = null;

        #endregion

        #region Form parts

        private Dictionary<string, List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliUnitData>> cache
            = new Dictionary<string, List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliUnitData>>();

        /// <summary>
        /// Standard Windows Forms container for components created by InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private TableLayoutPanel tableLayoutPanel1;

        private TableLayoutPanel tableLayoutPanel2;

        protected TextBox Intelli_Guidance;

        /// <summary>
        /// パラメータツールコントロール
        /// </summary>
        private ParameterToolControl m_ToolControl;

        #endregion

        /// <summary>
        /// コンテキストメニュー表示要求イベント
        /// </summary>
        public event EventHandler<ContextMenuEventArgs> IntelliShowContextMenuEventHandler = delegate { };

        /// <summary>
        /// グリッドサイズ情報
        /// </summary>
        private List<ST_GRID_SIZE> m_stGridInfo = new List<ST_GRID_SIZE>();

        /// <summary>
        /// グリッドサイズリスト
        /// </summary>
        private List<int> m_stGridSizeList = new List<int>();

        // @issueNo.046416 追加 2013.07.31
        #region Cellsそろばん制御フラグ

        /// <summary>
        /// CellsのUpdateDeviceBlockをプログラム内から直接呼び出したかどうか(単位ブロック形式で直接呼び出したかどうか)
        /// </summary>
        private bool m_bCellsExecUpdateDeviceBlockCalled = false;

        #endregion

        /// <summary>
        /// パラメータGridのマウスアップ
        /// </summary>
        private void ParameterGrid_MouseUp(object sender, MouseEventArgs e)
        {
            // 右クリック時はコンテキストメニューの表示を要求する
            if (e.Button == MouseButtons.Right) {
                // Converts the click point from grid coordinates to screen coordinates, so a
                // subscriber can open the menu at the cursor. The event starts with an empty
                // delegate, so raising it needs no null check.
                ContextMenuEventArgs args = new ContextMenuEventArgs();
                args.Point = this.ParameterGrid.PointToScreen(new Point(e.X, e.Y));
                IntelliShowContextMenuEventHandler(this, args);
            }
        }

        /// <summary>
        /// パラメータGridのマウスダウン前処理
        /// </summary>
        private void ParameterGrid_BeforeMouseDown(object sender, BeforeMouseDownEventArgs e)
        {
            // 左シングルクリック以外は処理しない
            if (e.Button != MouseButtons.Left || e.Clicks >= 2) {
                // Only a left single click goes on; right clicks and double clicks are left to the
                // grid's normal handling.
                return;
            }

            // Clicks on headers, scroll areas or empty space are ignored; only a hit on a cell can
            // trigger the adjustment below.
            HitTestInfo hitInfo = this.ParameterGrid.HitTest(e.X, e.Y);
            if (hitInfo.Type != HitTestTypeEnum.Cell) {
                return;
            }

            // 結合セル上のコンボボックスかどうかを確認する
            for (int iRange = 0; iRange < this.ParameterGrid.MergedRanges.Count; ++iRange) {
                CellRange range = this.ParameterGrid.MergedRanges[iRange];
                if (hitInfo.Row < range.TopRow || hitInfo.Row > range.BottomRow ||
                    hitInfo.Column < range.LeftCol || hitInfo.Column > range.RightCol) {
                    continue;
                }

                // The item data for the row is attached to column 1. If that cell holds none, the
                // search ends with no change.
                IntelliParameterItemData itemData = this.ParameterGrid.GetUserData(hitInfo.Row, 1) as IntelliParameterItemData;
                if (null == itemData) {
                    break;
                }

                // Stops unless channel 0 shows an editable combo box and the item has at least one
                // channel. Other merged cells fall through with no scroll change.
                InputFormat dwCellFormat = InputFormat.Format_NA;
                itemData.GetInputFormat(0, ref dwCellFormat);
                int iChannelCount = itemData.GetChannelDataCount();
                if (itemData.IsReadOnly(0) || iChannelCount == 0 ||
                    InputFormat.Format_NA == dwCellFormat || InputFormat.Format_ComboBox != dwCellFormat) {
                    break;
                }

                // Sets LeftCol to the column count, one past the last column index, to move the
                // horizontal scroll toward the right end. Returning here means only the first
                // matching merged range is handled.
                this.ParameterGrid.LeftCol = this.ParameterGrid.Cols.Count;
                return;
            }
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        public IntelliParameterControl()
            : this(EventTransfer.Instance)
        {
        }

        /// <summary>
        /// The public constructor passes the shared EventTransfer instance here. The order matters:
        /// InitializeComponent must run before anything touches ParameterGrid (edit options,
        /// ActiveControl, the tool control and cell styles).
        /// </summary>
        protected IntelliParameterControl(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            IHWInfoProvider ProviderIF;
            // Gets the hardware info provider from the service bus. Both support values are fixed
            // for the life of the control.
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider SP = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            SP.ProvideService<IHWInfoProvider>(out ProviderIF);
            m_iPattern = ProviderIF.GetSupportInfo(1ul, 11600ul);

            m_iIntelliParamPattern = ProviderIF.GetSupportInfo(1ul, 11500ul);

            // These two instances are the ones handed to the tool control below and to the command
            // handler later, so every part works on the same data.
            m_ParameterData = new IntelliParameterData();
            m_ProjectDataAccessIF = new IntelliParameterProjectDataAccess();

            this.InitializeComponent();
            // Applies the grid's edit options right after the designer code has created the grid.
            C1FlexGridEx.UpdateEditOptions(ParameterGrid);

            m_IsValidate = false;
            m_iAddRange = 0;
            m_ResourceManager = StringTable.CreateStringTable(this);
            m_ToolControl = new ParameterToolControl(this);
            m_EmpConditionResultDic = new Dictionary<string, List<ConditionItem>>();

            this.ActiveControl = this.ParameterGrid;
            // The tool control gets the shared data objects and an UpdateTreeView callback, so its
            // changes can refresh the parameter bar and group colours.
            this.m_ToolControl.Initialize(this.m_ParameterData, this.m_ProjectDataAccessIF,
                                          new UpdateTreeView(this.UpdateTreeView));
            m_ParameterChecker = null;

            //コピーペースト状態の初期化
            m_copyStatus = CopyStatus.ByNormalCopy;

            // Cell styles are created after the grid exists.
            this.CreateCellStyle();

            m_stScroolPositionInfo = new ST_SCROOLL_CONTROL_INFO();

            m_bCellsExecUpdateDeviceBlockCalled = false;
        }

        #region メニュー制御
        // mod - 2009.11.3
        /// <summary>
        /// Allデータコピー
        /// </summary>
        public void OnCommandEnableLabelAll()
        {
            // Runs through the command handler created in InitializeExtendCommandData. Callers
            // gate it with CanCommandEnableLabelAll.
            this.m_CommandHandlerForAutoRef.ExecEnableLabelAll();
        }

        /// <summary>
        /// Allデータコピーできるかどうか
        /// </summary>
        /// <returns></returns>
        public bool CanCommandEnableLabelAll()
        {
            // True only while the active group is the auto-refresh editor and the refresh type is
            // 1.
            return (IsOpenedAutoRefreshUI() && IsUsingUnitLabelMode());
        }

        /// <summary>
        /// Allデータクリア
        /// </summary>
        public void OnCommandDisableLabelAll()
        {
            // Same precondition as the enable command: the handler must already exist.
            this.m_CommandHandlerForAutoRef.ExecDisableLabelAll();
        }

        /// <summary>
        /// Allデータクリアできるかどうか
        /// </summary>
        /// <returns></returns>
        public bool CanCommandDisableLabelAll()
        {
            // Same gate as the label enable command: auto-refresh editor open and refresh type 1.
            return (IsOpenedAutoRefreshUI() && IsUsingUnitLabelMode());
        }

        /// <summary>
        /// 推奨ラベル設定
        /// </summary>
        public void OnCommandRecommendedLabelSetting()
        {
            // Executes through the auto-refresh command handler, which must already exist.
            this.m_CommandHandlerForAutoRef.ExecRecommendedLabelSetting();
        }

        /// <summary>
        /// 推奨ラベル設定できるかどうか
        /// </summary>
        /// <returns></returns>
        public bool CanCommandRecommendedLabelSetting()
        {
            // Uses the same gate as the other label commands.
            return (IsOpenedAutoRefreshUI() && IsUsingUnitLabelMode());
        }

        /// <summary>
        /// 自動デバイス設定できるかどうか
        /// </summary>
        /// <returns></returns>
        public bool CanAutoDeviceSetting()
        {
            // Refresh type 0, or any value other than 1 and 2, allows the auto device form while
            // the auto-refresh editor is open. Example: type 0 gives true, type 2 gives false.
            return ( IsOpenedAutoRefreshUI() && !IsUsingUnitLabelMode() && !IsUsingRdDeviceMode() );
        }

        /// <summary>
        /// 全ラッチ有効化
        /// </summary>
        public void OnCommandEnableLatchAll()
        {
            // 何もしない
        }
        /// <summary>
        /// ラッチ有効化（ラベル単位)
        /// </summary>
        public bool OnUnitLabelLatch(bool bLatchFlg)
        {
            // 何もしない
            return true;
        }
        /// <summary>
        /// 全ラッチ有効化できるかどうか
        /// </summary>
        /// <returns></returns>
        public bool CanCommandEnableLatchAll()
        {
            // 常にfalse
            return false;
        }

        /// <summary>
        /// 全ラッチ無効化
        /// </summary>
        public void OnCommandDisableLatchAll()
        {
            // 何もしない

        }

        /// <summary>
        /// 全ラッチ無効化できるかどうか
        /// </summary>
        /// <returns></returns>
        public bool CanCommandDisableLatchAll()
        {
            // 常にfalse
            return false;

        }

        /// <summary>
        /// ユニットラベル設定の展開状態判定
        /// </summary>
        /// <returns></returns>
        private bool IsOpenedAutoRefreshUI()
        {
            // 以下の場合は展開されていると見做す
            // m_stActiveGroup.dwEditorType -> INTELLI_EDITOR_TYPE_AUTO_REFRESH
            if ((uint)IntelliEditor_Type.Type_AutoRefresh == m_stActiveGroup.dwEditorType) {
                // The active group's editor type is stored as a uint, so the enum value is cast
                // before the comparison.
                return true;
            }
            // Every other editor type, such as position or block data, counts as not open.
            return false;
        }

        /// <summary>
        /// ユニットラベルモード？（ユニットラベル機能を使っているかどうか）
        /// </summary>
        /// <returns></returns>
        private bool IsUsingUnitLabelMode()
        {

            // The refresh type is read from the auto-refresh UI data on each call and never
            // cached, so the mode checks follow the current setting.
            if (1 == m_ParameterData.GetAutoRefreshUIData().GetRefreshType()) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// RDデバイスモード？（ＲＤデバイス機能を使っているかどうか）
        /// </summary>
        /// <returns></returns>
        private bool IsUsingRdDeviceMode()
        {
            // Refresh type 2 counts as RD device mode.
            if (2 == m_ParameterData.GetAutoRefreshUIData().GetRefreshType()) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// デバイスモード？（自動デバイス機能を使っているかどうか）
        /// </summary>
        /// <returns></returns>
        private bool IsUsingDeviceMode()
        {
            // Refresh type 0 counts as device mode; the three mode checks together cover values 0,
            // 1 and 2.
            if (0 == m_ParameterData.GetAutoRefreshUIData().GetRefreshType()) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 自動デバイス設定
        /// </summary>
        public void OnCommandAutoDeviceSetting()
        {
            // 呼び出したフォームを中央計算で開く
            m_AutoDeviceSettingForm.StartPosition = FormStartPosition.CenterParent;

            // Undo,Redo情報を生成して設定
            OperationData OpeData = new OperationData();
            // Ties the undo/redo entries made by the form to this control and the active group, so
            // undo can return to the right view.
            OpeData.EditorControl = this;
            OpeData.EditGroup = m_stActiveGroup.wGroupID;
            // Gives the form the shared undo controller before it is shown, so edits made in the
            // modal dialog are recorded.
            this.m_AutoDeviceSettingForm.SetUndoRedoController(m_UndoInfoCtrl, OpeData);

            // 自動デバイス設定フォームを表示
            DialogResult DRs = m_AutoDeviceSettingForm.ShowDialog();

            // ビューとパラメータバーの表示を更新する
            UpdateParameterView();
            // The view and tree refresh whether the dialog ends with OK or Cancel; only OK stamps
            // the modified date.
            UpdateTreeView();

            // OKが押された場合
            if (DialogResult.OK == DRs) {
                // エンティティデータベースに更新日時情報を反映させる
                m_ProjectDataAccessIF.UpdateModifiedDate();
            }
        }

        /// <summary>
        /// ツリービューの表示更新
        /// </summary>
        private void UpdateTreeView()
        {
            // パラメータバーへ通知して再描画
            this.UpdateParameterTreeStatus();

            // ボックス単位の未入力項目などを色を反映する
            UpDateAllParameterGroupColor();
        }

        /// <summary>
        /// オペレーションで編集されるパラメータについて、現在のアクティブグループ
        /// の表示ビューを更新する
        /// </summary>
        private void UpdateParameterView()
        {
            // Redraws the active group through the base class display routine.
            base.DisplayParameterData(m_stActiveGroup.wGroupID);
        }

        #endregion メニュー制御

        /// <summary>
        /// アクティブグループのUndo情報をクリアする
        /// </summary>
        private void UpdateUndoRedoList()
        {
            // シンプルUIのユニットラベルのUnDoをクリアする
            m_UndoInfoCtrl.ClearViewCtrlData(m_stActiveGroup.wGroupID);
        }

        /// <summary>
        /// 自動リフレッシュエディタ等、独自のUI / 機能を持った拡張パラメータの初期化処理
        /// </summary>
        private void InitializeExtendCommandData()
        {
            // Guard so the handler and forms are created only once. Later calls reuse the objects
            // bound to this grid and data on the first call.
            if (null == m_CommandHandlerForAutoRef) {
                // The delegates let the handler redraw the view, refresh the tree and colours,
                // restyle cells, write defaults and clear the group's undo data without knowing
                // this control.
                m_CommandHandlerForAutoRef = new CommandHandlerForAutoRef(this.ParameterGrid,
                                                                          m_ParameterData,
                                                                          m_ProjectDataAccessIF,
                                                                          new UpdateParameterView(this.UpdateParameterView),
                                                                          new UpdateTreeView(this.UpdateTreeView),
                                                                          new UpdateCellStyle(this.UpdateCellStyle),
                                                                          new SetDefaultValueForAll(this.SetDefaultValueForAll),
                                                                          new UpdateUndoRedoList(this.UpdateUndoRedoList));
                
                m_ExtendMenuDefault = new ExtendSettingFormForDefault();
                m_ExtendMenuForAutoRef = new ExtendSettingFormForAutoRef(this.m_CommandHandlerForAutoRef);
                // Because creation happens once, this handler is attached to textChanged only
                // once.
                this.m_ExtendMenuForAutoRef.textChanged += new System.ComponentModel.PropertyChangedEventHandler(this.textBoxRdDevice_Changed);
                m_AutoDeviceSettingForm = new AutoDeviceSettingForm(this.m_CommandHandlerForAutoRef);
                m_calcGear = new CalcGearForm();
                m_axisCopy = new AxisCopyForm();
                m_channelCopy = new ChannelCopyForm();
            }
        }

        /// <summary>
        /// RdDevice変更
        /// </summary>
        /// <remarks>RdDeviceのコンテキストメニュー</remarks>
        private void textBoxRdDevice_Changed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // デザイン時はスルー
            if (!Visible)
                return;

            // Stops re-entry while a validation is already running. The finally below clears the
            // flag even if validation throws.
            if (m_IsValidate) {
                return;
            }

            // After validation, the project access is told not to redraw other views in response
            // to this change.
            try {
                // 入力チェック用フラグON
                m_IsValidate = true;

                // 現在の値を取得する
                string strAfterText = (sender as TextBox).Text;

                // 直前の値のコピーを取得する
                string strBeforText = m_ExtendMenuForAutoRef.m_RdDeviceBefore;

                // Validate処理実行
                this.ValidateParameterRd(strBeforText, strAfterText);

                // ユニットラベル設定で、その他ビューの表示を更新した場合に再描画をしない状態にする
                m_ProjectDataAccessIF.FireEvent_UpdateOtherParameterView(false);
            }
            finally {
                // 入力チェック用フラグOFF
                m_IsValidate = false;
            }
        }

        /// <summary>
        /// Validate条件処理
        /// </summary>
        /// <param name="beforeText">変更前の値</param>
        /// <param name="afterText">変更後の値</param>
        // @note RDデバイス設定Validate
        private void ValidateParameterRd(string beforeText, string afterText)
        {
            // Finds the target row for the undo entry. It starts at the first non-fixed row and
            // column and moves down until the item's input format at index iTargetCol - 1 is Edit.
            // Example: with one fixed row and one fixed column it starts at row 1 and checks
            // format index 0. If no row matches, iTargetRow ends equal to Rows.Count.
            IntelliParameterItemData itemData = new IntelliParameterItemData();
            int iTargetRow = this.ParameterGrid.Rows.Fixed;
            int iTargetCol = this.ParameterGrid.Cols.Fixed;

            // 編集したパラメータ行を取得する
            for (; iTargetRow < this.ParameterGrid.Rows.Count; ++iTargetRow) {

                // 行にあるitemIDを取得する
                uint dwItemID = this.CreateItemIDForActiveCell(iTargetCol, iTargetRow);

                // アイテムを取得する
                this.m_ParameterData.GetIntelliParameterItemSelectItemID(ref itemData, dwItemID);

                // 対象行で一番左にあるテキストボックスセルを探す
                InputFormat dwCellFormat = InputFormat.Format_Edit;
                // The format starts as Edit, so a row whose item does not overwrite it is also
                // taken as the target.
                itemData.GetInputFormat(iTargetCol - 1, ref dwCellFormat);
                if (dwCellFormat == InputFormat.Format_Edit) {
                    break; // テキストボックスが出てきたら抜ける
                }
            }

            // パラメータ整合性確認
            string afterTextForItem = afterText;
            // Keeps the raw before and after values; the after value may be replaced by the
            // checked string below.
            string beforeTextForItem = beforeText;

            // データ整合性確認
            string retOtherData = "";
            // Checks the new RD device text. On success, retOtherData receives the string to store
            // for the device block and item.
            IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef result = m_CommandHandlerForAutoRef.ExecDeviceCheck(afterText, ref retOtherData );

            // Success path: store the checked string, update the database, then rebuild all blocks
            // for RD device mode. The text box, occupied points, undo entry and modified date
            // change only if that rebuild also succeeds.
            if (IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef.NoError == result) {

                // デバイスブロック、アイテムの情報をエンティティに書き込むための文字列を要求
                afterTextForItem = retOtherData;

                // データベースを更新
                this.m_ProjectDataAccessIF.UpdateEntityDatabase();

                // すべてのブロックの更新処理を行う
                IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef result2 = this.m_CommandHandlerForAutoRef.ExecSubUpdateBlockDataAtRdDeviceMode( afterTextForItem );
                // A failed block rebuild shows the handler's error for that code and restores the
                // text box to the value before the edit. No undo entry is added.
                if (IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef.NoError == result2) {

                    // デバイス確認の結果を画面にフィードバックする
                    this.m_ExtendMenuForAutoRef.SetTxtRdValue(retOtherData);
                    // 占有点数も更新
                    this.m_ExtendMenuForAutoRef.UpdateOccupiedPointsCtl(this.m_CommandHandlerForAutoRef.ExecGetOcupiedPoint(true));

                    // UnDoデータ追加
                    this.AddIntelliOperationData(iTargetRow, iTargetCol, beforeTextForItem, afterTextForItem);

                    // 変更された項目を保存する
                    this.m_ProjectDataAccessIF.UpdateModifiedDate();
                }
                else {
                    // RDデバイスのエラーを出す
                    this.m_CommandHandlerForAutoRef.ShowErrorMessageOnRDDevSetting(result2);

                    // 画面をもとに戻す
                    m_ExtendMenuForAutoRef.SetTxtRdValue(beforeTextForItem);
                }

            }
            // IntelliOperationDataに格納せず、ItemDataもそのままにする場合
            else if (afterTextForItem != "") {
                // A non-empty value that failed the check leaves the item data untouched and adds
                // no undo entry. The safety device code selects its own message; every other code
                // uses the combination error.
                GXW3StringID ErrID = GXW3StringID.STR_50017_E_1047_APP_UNIT_PARAM_DEVICE_ALLOC_INVALID_COMBINATION;

                if (IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef.SafetyDevice == result) { // 安全デバイス選択エラー
                    ErrID = GXW3StringID.STR_50083_APP_UNIT_PARAM_DEVICE_ALLOC_SAFETY_PRM_INVALID;
                }

                ShowDeviceErrorMessage( ErrID, null ); // 重複エラーを出す

                // 画面をもとに戻す
                m_ExtendMenuForAutoRef.SetTxtRdValue(beforeTextForItem);
            }
            // それ以外の場合（IntelliOperationDataに格納するが、ItemDataは空にして格納）
            else {
                // An empty value clears the device block with a blank item. The result is then
                // written to the entity so undo and redo can read it back. A failed write throws
                // instead of adding the undo entry.
                IntelliParameterItemData itemDataBlank = new IntelliParameterItemData();    // 空のアイテム
                this.m_CommandHandlerForAutoRef.ExecUpdateDeviceBlock(itemDataBlank, 1, 1, 0, afterTextForItem);      // データを空にしてプログラム内で更新する
                // UnDoとREDOの為にわざわざエンティティを参照させる
                if (!this.m_ProjectDataAccessIF.WriteItemDataForAutoRef())
                {
                    throw new IntelliModuleSystemException(5);
                }

                // 占有点数のラベル表示
                this.m_ExtendMenuForAutoRef.UpdateOccupiedPointsCtl(this.m_CommandHandlerForAutoRef.ExecGetOcupiedPoint(true));

                // Records the empty value as the after value, so undo restores the previous RD
                // device.
                this.AddIntelliOperationData(iTargetRow, iTargetCol, beforeTextForItem, afterTextForItem);
            }

            // 未入力項目などを色反映する
            UpDateAllParameterGroupColor();

            // パラメータバーへ通知して再描画
            this.UpdateParameterTreeStatus();
        }

        //機能固有メニューの切換
        private void UpdateExtendMenuForm()
        {
            // Removes whatever control holds the menu cell of the table. Adding the new panel
            // afterwards leaves exactly one extended menu in that cell.
            Control ctlToDel;
            ctlToDel = this.tableLayoutPanel1.GetControlFromPosition(ExtendMenuColInTable, ExtendMenuRowInTable);

            if (null != ctlToDel) {
                this.tableLayoutPanel1.Controls.Remove(ctlToDel);
            }

            // Needs InitializeExtendCommandData to have run, since both panels come from it.
            if ( this.IsOpenedAutoRefreshUI() ) { // 自動リフレッシュエディタを開いているなら
                // 自動リフレッシュエディタ用メニューを表示
                this.tableLayoutPanel1.Controls.Add(m_ExtendMenuForAutoRef, ExtendMenuColInTable , ExtendMenuRowInTable);
                // Tab stops are on in the auto-refresh panel only while it is shown, and are
                // turned off when the default panel takes the cell.
                m_ExtendMenuForAutoRef.EnableTabStopAtThisForm();
            }
            else { // 自動リフレッシュエディタを使っていないなら
                // デフォルトパターン用メニューを表示
                this.tableLayoutPanel1.Controls.Add(m_ExtendMenuDefault, ExtendMenuColInTable, ExtendMenuRowInTable);
                m_ExtendMenuForAutoRef.DisableTabStopAtThisForm();
            }

        }

        /// <summary>
        /// 管理データを組み込む
        /// </summary>
        /// <param name="llDataElementID">接続されているエレメントID</param>
        public override bool Initialize(ulong llDataElementID)
        {
            // Each failed step returns false right away and skips the later setup. Signal
            // connection happens only on full success.
            bool bRet = false;
            List<ST_PARAMETER_GROUP> ParameterGroup = new List<ST_PARAMETER_GROUP>();
            string strRecipeFileName = "";

            // Fills m_ParameterData by reference from the project element. Everything after this
            // depends on that data.
            bRet = m_ProjectDataAccessIF.Initialize(ref m_ParameterData, llDataElementID);
            if (!bRet)
            {
                return bRet;
            }

            int iCodePage = m_ProjectDataAccessIF.GetCodePage();
            // The checker needs the loaded data, the module element ID and the project's code
            // page.
            m_ParameterChecker = new ParameterChecker(m_ParameterData, m_ProjectDataAccessIF.GetllIntelliUnitModuleElementID, iCodePage);

            // レシピファイルのファイル名を取得する
            if (!GetRecipeFileName(llDataElementID, ref strRecipeFileName))
            {
                // A missing recipe file name is reported to the user before Initialize returns
                // false.
                MessageBox.Show(m_ResourceManager.GetString(GXW3StringID.STR_50079_E_1508_E_FILE_NOT_FOUND), m_ResourceManager.GetString(GXW3StringID.STR_10000_CAPTION_ERROR),
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // Any exception while building parameter data from the recipe is turned into a false
            // return, with no message.
            try
            {
                bRet = CreateParameterData(strRecipeFileName);
            }
            catch (System.Exception)
            {
                return false;
            }
            if (!bRet)
            {
                return false;
            }

            // 拡張コマンドデータ（自動リフレッシュエディタ等）の初期化
            this.InitializeExtendCommandData();

            // Reads all item data after the command handler exists.
            m_ProjectDataAccessIF.ReadAllItemData();

            // Elementシグナル受信設定
            ISlot OnElemetChangedFromIntelli = m_SignalHandler.CreateSlot(OnEffectedElementChanged, Mileria.GXW3.Entity.Managed.Events.Changed, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.IntelliUnitModule);
            // Keeps the connection ID so that Terminate can disconnect this slot.
            this.m_ulConnectedId = m_ProjectDataAccessIF.GetRootElementIF().Connect(OnElemetChangedFromIntelli);

            m_ParameterData.SetSynchroSettingStatus(m_ProjectDataAccessIF.GetSynchroSettingStatus());

            // Writes a fresh default into one refresh group item. With auto-refresh items present,
            // that is the AutoRefresh part's XY group item; otherwise it is DeviceInfo's
            // _RefreshGroup.
            foreach( IntelliParameterItemData itemData in m_ParameterData.GetIntelliParameterItemDataArray() ) {
                // ユニットラベル機能を使っているなら
                if ( m_ParameterData.IsHavingItemForAutoRef() ) {
                    // 「_RefreshGroupXY」
                    if ("AutoRefresh" == itemData.GetPartLabel() &&
                            IntelliUnitModuleDef.DeviceInfoTableInfo.LabelNameOfRefreshGroupXY() == itemData.GetLabelName()) {
                        // デフォルト値を書き込む
                        SetDefaultDataForRefreshGroupXY( itemData );
                    }
                }
                else { // ユニットラベル機能を使ってないなら
                    // 「_RefreshGroup」
                    if ("DeviceInfo" == itemData.GetPartLabel() &&
                            "_RefreshGroup" == itemData.GetLabelName()) {
                        // デフォルト値を書き込む
                        SetDefaultDataForRefreshGroup( itemData );
                    }
                }
            }

            //使用デバイスコレクションの生成
            m_CommandHandlerForAutoRef.ExecCreateUsedDeviceDic();
            // アイテムの更新、デバイス情報を含めた更新処理
            m_ParameterData.UpdateItemDataForRefreshGroup(false);

            // Surplus items filled in by ComplementVersionUpItem are handed to the project access
            // to be stored.
            if( 0 == m_ProjectDataAccessIF.GetParameterType() ) { // バージョンアップ時
                List<IntelliParameterItemData> listSurplusItem = new List<IntelliParameterItemData>();
                m_ParameterData.ComplementVersionUpItem( ref listSurplusItem ); // 追加アイテムの補充
                m_ProjectDataAccessIF.SetSurplusItemPF( listSurplusItem ); // 追加アイテムをプロジェクトファイル一時保存
            }

            return true;
        }


        /// <summary>
        /// Starts from channel 0's default value and sets it to 1 only when the synchro setting is
        /// on and the system mounting check returns true; otherwise it sets 0. That value is then
        /// copied to every channel. Example: four channels with both conditions true give 1 on all
        /// four. An item with no channels is left unchanged.
        /// </summary>
        private void SetDefaultDataForRefreshGroupXY( IntelliParameterItemData itemData )
        {
            UVALUE uvalue = new UVALUE();
            itemData.GetDefaultValue( 0, ref uvalue );

            if ( m_ParameterData.GetSynchroSettingStatus() && m_ProjectDataAccessIF.GetSystemMounting() ) {
                uvalue.Set( 1 ); // 「_RefreshGroupXY」を「1」
            } else {
                uvalue.Set( 0 ); // 「_RefreshGroupXY」を「0」
            }
            
            int items = itemData.GetChannelDataCount();
            for( int i=0; i<items; ++i ) {
                itemData.SetDefaultValue( i, uvalue );
            }
        }


        /// <summary>
        /// Takes channel 0's default value as the base, sets it to 0 in both branches, and writes
        /// it to every channel of the item.
        /// </summary>
        private void SetDefaultDataForRefreshGroup( IntelliParameterItemData itemData )
        {

            UVALUE uvalue = new UVALUE();
            itemData.GetDefaultValue( 0, ref uvalue );

            if ( m_ParameterData.GetSynchroSettingStatus() && m_ProjectDataAccessIF.GetSystemMounting() ) {
                uvalue.Set( 0 ); // 「_RefreshGroup」を「0」
            } else {
                uvalue.Set( 0 ); // 「_RefreshGroup」を「0」
            }

            int items = itemData.GetChannelDataCount();
            for( int i=0; i<items; ++i ) {
                itemData.SetDefaultValue( i, uvalue );
            }
        }


        /// <summary>
        /// 終了時の処理を行うメソッド
        /// </summary>
        /// <returns></returns>
        public override int Terminate()
        {
            // Uses the ID stored by Initialize. The method returns 1 unconditionally.
            m_ProjectDataAccessIF.GetRootElementIF().Disconnect(m_ulConnectedId);

            return 1;
        }

        /// <summary>
        /// 渡されたイベント引数に"NeedUpdateOtherView"が含まれて
        /// いるかどうかを確認し、含まれている場合ビューの更新が必要か確認します
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool IsNotifyNeedUpdateOtherView(SignalArgs e)
        {
            // Only the exact string "1" counts. A missing key or any other value, such as "0" or
            // "true", gives false.
            string szName = "NeedUpdateOtherView";
            string szValue = null;

            // "NeedUpdateOtherView"が含まれていない、もしくは"1"が
            // セットされていない場合はfalseを返す
            if (!e.TryGetValue(szName, out szValue)) {
                return false;
            }

            if (szValue != "1") {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 渡されたイベント引数に"NeedRedraw"が含まれて
        /// いるかどうかを確認し、含まれている場合ビュー全体の更新が必要か確認します
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool IsNotifyNeedRedraw(SignalArgs e)
        {
            // Same rule as NeedUpdateOtherView: only a present key with the exact value "1" asks
            // for a full redraw.
            string szName = "NeedRedraw";
            string szValue = null;

            // "NeedRedraw"が含まれていない、もしくは"NeedRedraw"に"1"が
            // セットされていない場合はfalseを返す
            if (!e.TryGetValue(szName, out szValue)) {
                return false;
            }

            if (szValue != "1") {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Signal handler for changed intelligent function unit modules. Most paths return true;
        /// false is returned only when a label named in the change info cannot be found.
        /// </summary>
        private bool OnEffectedElementChanged(IElement sender, SignalArgs e)
        {
            // A direct cast: a sender of another type throws here, and a null sender is caught by
            // the check below.
            IIntelliUnitModule Intelli = (IIntelliUnitModule)sender;
            if (null == Intelli)
            {
                return true;
            }

            // Signals that do not ask for other views to update are ignored.
            if (!IsNotifyNeedUpdateOtherView(e))
            {
                return true;
            }

            // 自動リフレッシュエディタ表示中、または安全情報を持つ
            // インテリジェント機能ユニットの場合は画面を更新する
            if (IsOpenedAutoRefreshUI() || !string.IsNullOrEmpty(this.m_ProjectDataAccessIF.GetSafetyProtocolVersion()))
            {
                // -----------------
                // 現在のスクロール位置を保存
                // -----------------
                this.m_stScroolPositionInfo.SetScroollPosition(this.ParameterGrid);
                // The scroll position is saved before the redisplay and restored after it, so the
                // user stays at the same place in the grid.
                this.UpdateParameterView();
                this.m_stScroolPositionInfo.MoveScroollPosition(this.ParameterGrid);
            }

            // ボックス単位の未入力項目などを色を反映する
            UpDateAllParameterGroupColor();

            // パラメータバーへ通知して再描画
            this.UpdateParameterTreeStatus();

            // 自身のエレメントから通知された場合は以下の処理を行わない
            if (((IElement)Intelli).Id == m_ProjectDataAccessIF.GetllIntelliUnitModuleElementID())
            {
                return true;
            }
            // 親エレメントが異なる場合も以下の処理を行わない
            else if (((IIntelliUnitModule)Intelli).GetParamentElementId() != m_ProjectDataAccessIF.GetParamentElementId())
            {
                return true;
            }

            // For a sibling module under the same parent, item data is read again from the project
            // before any redisplay.
            m_ProjectDataAccessIF.ReadAllItemData();

            // NeedRedraw rebuilds the whole editor for the active group and skips the per-item
            // update.
            if (IsNotifyNeedRedraw(e))
            {
                DisplayEditor(m_stActiveGroup.wGroupID);
                return true;
            }

            // シグナル情報格納用
            List<ST_UPDATE_EFFECT_ITEM_INFO> ListUpdateEffectItemInfo = new List<ST_UPDATE_EFFECT_ITEM_INFO>();
            // シグナルから変更内容取り出し
            m_ProjectDataAccessIF.ReadUpdateEffectItemInfoList(ref ListUpdateEffectItemInfo);

            IntelliParameterItemData itemData = new IntelliParameterItemData();
            List<IntelliParameterItemData> listItemData = new List<IntelliParameterItemData>();
            int iTargetChannel = 0;
            // For each change entry, writes the new value into the affecting item's channel and
            // collects the affected item. Any label that cannot be found stops the handler with
            // false.
            foreach (ST_UPDATE_EFFECT_ITEM_INFO stUpdateEffectItemInfo in ListUpdateEffectItemInfo)
            {
                iTargetChannel = stUpdateEffectItemInfo.affectTargetChannel;
                // 監視を追加したアイテムの値を更新
                if (!m_ParameterData.GetIntelliParameterItemSelectLabel(stUpdateEffectItemInfo.affectPartLabel,
                                                                        stUpdateEffectItemInfo.affectLabelName,
                                                                        ref itemData))
                {
                    return false;
                }
                itemData.SetParameterData(stUpdateEffectItemInfo.affectTargetChannel,
                                          stUpdateEffectItemInfo.affectParameterData);

                IntelliParameterItemData effectetItemData = new IntelliParameterItemData();
                if (!m_ParameterData.GetIntelliParameterItemSelectLabel(stUpdateEffectItemInfo.effectPartLabel,
                                                                        stUpdateEffectItemInfo.effectLabelName,
                                                                        ref effectetItemData))
                {
                    return false;
                }

                // After the loop, itemData and iTargetChannel hold the last entry's values. With
                // no entries they stay as the blank item and channel 0, and the affected list is
                // empty.
                listItemData.Add(effectetItemData);
            }

            // 影響を受ける場合のみ再表示
            UpdateEffectItems(iTargetChannel, itemData, listItemData);
            // The view is redisplayed only when the active group shows one of the affected items.
            if (m_ParameterData.IsHavingEffectItemView(m_stActiveGroup, ListUpdateEffectItemInfo))
            {
                this.UpdateParameterView();
            }

            return true;
        }

    }
}
