namespace syroBex.Navigator.Config.Utility
{
  using System;
  using System.Runtime.InteropServices;

  /// <summary>動作種別</summary>
  public enum ActionType
  {
    /// <summary>種別エラー</summary>
    TypeError = -1,
    /// <summary>動作なし</summary>
    Nothing = 0,
    /// <summary>プロジェクト起動</summary>
    RunProject = 1000,
    /// <summary>プロジェクト作成</summary>
    CreateProject = 1001,
    /// <summary>ユニット情報設定を開く</summary>
    OpenUnitConfig = 1002,
    /// <summary>プロジェクト選択</summary>
    SelectProject = 1003,
    /// <summary>リンクファイル起動</summary>
    RunLinkFile = 1004,
    /// <summary>詳細プロジェクト起動</summary>
    RunDetailProject = 1005,
    /// <summary>処理選択</summary>
    SelectProcess = 1006,
    /// <summary>FX Configurator起動</summary>
    RunFXConfigurator = 1007,
    /// <summary>FX Configurator起動エラー</summary>
    RunFXConfiguratorError = 1008,
    /// <summary>ユニットパラメータを開く</summary>
    OpenUnitParameter = 1009,
    /// <summary>FX詳細設定更新起動</summary>
    RunFXUpdateSettingDetailed = 1010,
    /// <summary>関連付けファイル起動</summary>
    RunAssociateFile = 1011,
    /// <summary>リンクファイルダイアログを開く</summary>
    OpenLinkFileDialog = 2000,
    /// <summary>画像挿入ダイアログを開く</summary>
    OpenInsertImageDialog = 2001,
    /// <summary>パラメータ設定メッセージボックス</summary>
    SetParameterMessageBox = 2002,
    /// <summary>ユニット情報設定位置の設定</summary>
    SetUnitConfigPosition = 2003,
    /// <summary>FX Configurator設定ファイルのコピー</summary>
    CopyFXConfiguratorSettingFile = 2004,
    /// <summary>汎用ユニット割付メッセージボックス</summary>
    AllocationGeneralUnitMessageBox = 2005,
    /// <summary>ユニット情報設定削除の警告</summary>
    AlertDeleteUnitConfig = 3000,
    /// <summary>RnENCPUメッセージボックスを開く</summary>
    OpenRnENCPUMessageBox = 3001,
    /// <summary>プロジェクト割付起動</summary>
    RunAssignProject = 3002,
    ACTION_BELOW_PIC_INSERT = 3003, // used by 324-327
    ACTION_DIALOG_NEW_GOT, // used by 324-327
    ACTION_EXTENAL_APP, // used by 324-327
    ACTION_MAKE_PROJECT, // used by 324-327
    ACTION_NONE, // used by 324-327
    ACTION_SETTING, // used by 324-327
    ACTION_UNDEFINE, // used by 324-327
    ACTTYPE_LINK, // used by 324-327
    ACTTYPE_MODULE_BITMAP_DATA, // used by 324-327
    ACTTYPE_NEWUNIT_MSG, // used by 324-327
    ACTTYPE_NONE, // used by 324-327
    ADD_LINKFILE, // used by 324-327
    AVAILABLE_DATA_INSERT, // used by 324-327
    Abnormal, // used by 324-327
    ActiveProject, // used by 324-327
    AddGOT, // used by 324-327
    AddGU, // used by 324-327
    AddGeneralUnit, // used by 324-327
    AddLink, // used by 324-327
    CHECK_PROJECT_CHANGE, // used by 324-327
    CPU_UNIT_NEW_PROJECT, // used by 324-327
    CommandExecution, // used by 324-327
    CreateCCLinkWireSaving, // used by 324-327
    DISPLAY_DETAIL_OBJECT, // used by 324-327
    DISPLAY_DETAIL_OBJECT_WITHOUT_CLOSE, // used by 324-327
    DOUBLECLICKEDACTION_NONE, // used by 324-327
    DOUBLECLICKEDACTION_OPEN_TARGETSETTING, // used by 324-327
    DOUBLECLICK_CANTOPENPROJECT, // used by 324-327
    DOUBLECLICK_GOT, // used by 324-327
    DOUBLECLICK_HELP, // used by 324-327
    DOUBLECLICK_UNKNOWN, // used by 324-327
    DROPGENERALUNIT, // used by 324-327
    DROPGOT, // used by 324-327
    DROPIMAGEFILE, // used by 324-327
    DROPLINKFILE, // used by 324-327
    DoNONE, // used by 324-327
    EDIT_CPUFUNC, // used by 324-327
    ENABLED_INLINE_EDITOR, // used by 324-327
    ERROR, // used by 324-327
    EXEC_LINKFILE, // used by 324-327
    EXEC_PROJECT_OPEN, // used by 324-327
    ExecuteApplication, // used by 324-327
    FIG_ACT_NONE, // used by 324-327
    GOT2000, // used by 324-327
    GOT2000Graphic, // used by 324-327
    GTD3_EXEC, // used by 324-327
    GTD3_NEW, // used by 324-327
    INSERTMODE_CONFIRM_GOT, // used by 324-327
    INSERTMODE_GET, // used by 324-327
    INSERTMODE_UNKNOWN, // used by 324-327
    INSERT_LINK_FILE, // used by 324-327
    IllegalState, // used by 324-327
    ImageView, // used by 324-327
    InsertUnitOnDropGeneralFunction, // used by 324-327
    InsertUnitOnDropImageFile, // used by 324-327
    InsertUnitOnDropLink, // used by 324-327
    InsertUnitOnDropRnENCPU, // used by 324-327
    InsertUnitOnDropWork, // used by 324-327
    MsgBoxOK, // used by 324-327
    NONE, // used by 324-327
    NoAction, // used by 324-327
    NoCancelAndExecuteNewProfilDialog, // used by 324-327
    NoProcess, // used by 324-327
    None, // used by 324-327
    NotDoubleclick, // used by 324-327
    Nullable, // used by 324-327
    OPEN_MILSEETING_WINDOW, // used by 324-327
    OPEN_SWLIB_PARAMETER, // used by 324-327
    OpenCSVFile, // used by 324-327
    OpenModalWindow, // used by 324-327
    OpenProject, // used by 324-327
    OpenProjectSelectDialog, // used by 324-327
    OpenUnitConfigWindow, // used by 324-327
    PartsImage, // used by 324-327
    PartsLinkFile, // used by 324-327
    PartsLinkFileOpen, // used by 324-327
    PlcParameter, // used by 324-327
    ProfileDialog, // used by 324-327
    PropertySetting, // used by 324-327
    RESERVED1002, // used by 324-327
    RESERVED3002, // used by 324-327
    SHORTCUT_EDIT_PARAMETER, // used by 324-327
    SHORTCUT_NEW_COMMONGOT, // used by 324-327
    START_ACTION_APP, // used by 324-327
    START_ACTION_URL, // used by 324-327
    StartCCLink, // used by 324-327
    StartPackege, // used by 324-327
    UNDEFINE, // used by 324-327
    UNKNOWN, // used by 324-327
    UNKNOWN_EVENT, // used by 324-327
    Undefined, // used by 324-327
    UtilityDialog, // used by 324-327
    _INVALID, // used by 324-327
    _UNKNOWN, // used by 324-327
    launchError, // used by 324-327
    linkFile, // used by 324-327
    openAssignedProject, // used by 324-327
    openPackageProject, // used by 324-327
    openProject, // used by 324-327
  }

  /// <summary>ツールボックスの各状態を保持するEnum</summary>
  public enum ActiveToolStatus
  {
    /// <summary>選択状態なし</summary>
    Nothing ,
    /// <summary>テキストボックス</summary>
    TextBox ,
    /// <summary>線</summary>
    Line,
    /// <summary>楕円</summary>
    Ellipse,
    /// <summary>ネットワーク名</summary>
    NameNetworkO,
    /// <summary>ネットワーク名</summary>
    NameNetwork,
    /// <summary>RS-232</summary>
    SerialO,
    /// <summary>RS-232</summary>
    Serial,
    /// <summary>USB</summary>
    USBO,
    /// <summary>USB</summary>
    USB,
    /// <summary>四角</summary>
    Rectangle,
    /// <summary>BUS</summary>
    BUSO,
    /// <summary>BUS</summary>
    BUS,
    NetworkCableO = 13, // used by 324-327
    _NONE_, // used by 324-327
  }

  /// <summary>リンクファイル貼付け時のリサイズ方法</summary>
  public enum AspectRatioType
  {
    /// <summary>リサイズしない</summary>
    None,
    /// <summary>縦横比を維持</summary>
    Diagonal,
    /// <summary>縦横比無視</summary>
    All,
    Corner = 3, // used by 324-327
    Free, // used by 324-327
    Keep, // used by 324-327
  }

  /// <summary>ベースコントロールの種類</summary>
  public enum BaseControlTyep
  {
    /// <summary>なし</summary>
    NONE,
    /// <summary>コネクトポロント</summary>
    Connect,
    /// <summary>Highlight</summary>
    Highlight,
    BASECPU = 3, // used by 324-327
    CHECKER, // used by 324-327
    CPY, // used by 324-327
    ConfigDiagram, // used by 324-327
    MOVE, // used by 324-327
    NEW, // used by 324-327
    UnitConfig, // used by 324-327
    VALUE__BASECONTROL, // used by 324-327
  }
  
  /// <summary>ユニット情報詳細設定タイプ</summary>
  public enum CONFIGDETAILINFO
  {
    /// <summary>設定なし</summary>
    NONE = 0,
    /// <summary>Ethernetユニット用</summary>
    EETHERNET = 0x13,
    /// <summary>MELSECNET/Hユニット用</summary>
    EMELSECNET_H = 0x14,
    /// <summary>CC-IE(C-Net対応)ユニット用</summary>
    ECC_IE_CONTROL = 0x15,
    /// <summary>CC-IE(Field)ユニット用</summary>
    ECC_IE_FIELD = 0x16,
    /// <summary>CC-Linkユニット用</summary>
    ECC_LINK = 0x17,
    /// <summary>Ethernet組込みユニット用</summary>
    ETHERNET_CPU = 0x18,
    /// <summary>CC-IE TSN</summary>
    ECC_IE_NEXUS = 0x19,
    /// <summary>CC-IE TSNユニット用</summary>
    ECC_IE_NEXUS_ETHERNET = 0x1A,
  }

  /// <summary>カラーインデックス値</summary>
  public enum ColorIndex
  {
    /// <summary>なし</summary>
    None = 0,
    /// <summary>画面の背景色(グリッドを除く)</summary>
    Grid,
    /// <summary>オブジェクトに設定する文字色</summary>
    ObjectChar,
    /// <summary>BUS部品の色</summary>
    Bus,
    /// <summary>Ethernet部品の色</summary>
    Ethernet,
    /// <summary>MELSECNET_H部品の色</summary>
    MelsecnetH,
    /// <summary>CCIE_CONTROL部品の色</summary>
    CCIEControl,
    /// <summary>Coaxial部品の色</summary>
    MelsecnetCoaxial,
    /// <summary>Serial部品の色</summary>
    Serial,
    /// <summary>画面の背景色</summary>
    Page,
    /// <summary>選択時揺らめき点線の色</summary>
    SelectRect,
    /// <summary>概要ビューの白い部分</summary>
    Overview,
    /// <summary>PCループ線の色</summary>
    MelsecnetPC,
    /// <summary>PCバス線の色</summary>
    MelsecnetBus,
    /// <summary>USB部品の色</summary>
    Usb,
    /// <summary>未接続の色</summary>
    NotConnect,
    /// <summary>追従線の色</summary>
    TrackingCable,
    /// <summary>MELSECNET/H捻線の色</summary>
    MelsecnetTwistedBus,
    /// <summary>背景色</summary>
    BackClor,
    /// <summary>CC-Link</summary>
    CCLINK,
    /// <summary>ロボットREALNET</summary>
    Robot,
    /// <summary>CC-IE Field</summary>
    CCIEField,
    /// <summary>AS-i</summary>
    ASLINK,
    /// <summary>CC-Link_IE_TSN</summary>
    CCLinkIETSN,
    /// <summary>Ethernet部品の色（CC-Link_IE_TSN）</summary>
    Ether,
    ASLINKProfileInfo = 25, // used by 324-327
    Aqua, // used by 324-327
    BASIC, // used by 324-327
    BATCH_NAME, // used by 324-327
    BLACK, // used by 324-327
    BLOCK_DIAGRAM_BACK, // used by 324-327
    BUS_CABLE_AS_HIT, // used by 324-327
    BUS_CABLE_MN_BOTH_CONNECT, // used by 324-327
    BUS_CABLE_MN_ONLY_ONE_CONNECT, // used by 324-327
    BaseCol, // used by 324-327
    Blue, // used by 324-327
    Branching, // used by 324-327
    Burlywood, // used by 324-327
    BusCable, // used by 324-327
    C0021, // used by 324-327
    CCIECtrl, // used by 324-327
    CCIEFBasicLineColor, // used by 324-327
    CCIESync, // used by 324-327
    CCLINK2, // used by 324-327
    CCLINKIEC_MODE, // used by 324-327
    CCLINKIETSN_LINK, // used by 324-327
    CCLINK_BUS, // used by 324-327
    CCLINK_IE_FIELD_NMETAL, // used by 324-327
    CCLINK_IE_TSN_NMETAL, // used by 324-327
    CCLINK_TSN_BEHIND, // used by 324-327
    CCLinkIEControlProfileInfo, // used by 324-327
    CCLinkIEFieldProfileInfo, // used by 324-327
    CCLinkIETSNProfileInfo, // used by 324-327
    CCLinkProfileInfo, // used by 324-327
    CC_IE, // used by 324-327
    CH0, // used by 324-327
    CMODE_BACNET, // used by 324-327
    CMODE_EIP, // used by 324-327
    CMODE_MELSEC, // used by 324-327
    COLOR_BLACK, // used by 324-327
    COLOR_CN_F, // used by 324-327
    COLOR_LON_STAR, // used by 324-327
    COMPILE_WARNING, // used by 324-327
    Connection, // used by 324-327
    ContactProfileInfo, // used by 324-327
    DEFAULT_NETWORK, // used by 324-327
    DEVICENET, // used by 324-327
    DefLink, // used by 324-327
    DeviceLink, // used by 324-327
    DrawingBackGroundColor, // used by 324-327
    E, // used by 324-327
    EXTENSION, // used by 324-327
    Error1, // used by 324-327
    EtherCol, // used by 324-327
    EthernetLineColor, // used by 324-327
    EthernetProfileInfo, // used by 324-327
    ExCol, // used by 324-327
    FILECH, // used by 324-327
    FL_WIRING_DET, // used by 324-327
    GOT, // used by 324-327
    GRAY, // used by 324-327
    GT10, // used by 324-327
    GT11, // used by 324-327
    GT12, // used by 324-327
    GT16CableType, // used by 324-327
    GTSS, // used by 324-327
    Gray1, // used by 324-327
    GreenYellow, // used by 324-327
    GridColor, // used by 324-327
    H1000Coaxial, // used by 324-327
    H1000H1000Connect, // used by 324-327
    INFO, // used by 324-327
    IOLine, // used by 324-327
    IONETWORK, // used by 324-327
    IndianRed, // used by 324-327
    IngressOnlyProfileInfo, // used by 324-327
    InvalidIndex, // used by 324-327
    LINE, // used by 324-327
    MELSECNETHLineColor, // used by 324-327
    MELSECNET_H_COAX, // used by 324-327
    MELSECNET_H_OPTICAL, // used by 324-327
    MELSECNET_H_TWIST, // used by 324-327
    MISSION_NETWORK, // used by 324-327
    MODBUS, // used by 324-327
    Max, // used by 324-327
    MultiDrop, // used by 324-327
    MultiDropET, // used by 324-327
    MultiDropYT, // used by 324-327
    NETHCoaxProfileInfo, // used by 324-327
    NETHOpticProfileInfo, // used by 324-327
    NETHTwistProfileInfo, // used by 324-327
    NET_COMMENT, // used by 324-327
    NONEIMAGE_EX, // used by 324-327
    NO_CONNECTION, // used by 324-327
    NO_CONNECT_LINE_COLOR, // used by 324-327
    NetworkCunstomer, // used by 324-327
    NetworkNormal, // used by 324-327
    NetworkOption, // used by 324-327
    NetworkType2, // used by 324-327
    NetworkType_CCLink, // used by 324-327
    No1, // used by 324-327
    OPTIC, // used by 324-327
    OpenEndProfileInfo, // used by 324-327
    Option, // used by 324-327
    Orange, // used by 324-327
    OtherColor, // used by 324-327
    OtherProfileInfo, // used by 324-327
    PLS_MODE_SIGNAL_5V, // used by 324-327
    Pink, // used by 324-327
    QnXMesen, // used by 324-327
    RED, // used by 324-327
    RedLight, // used by 324-327
    ResourceText, // used by 324-327
    RobotCPUProfileInfo, // used by 324-327
    SELECT_DRAW_HANDLE_COLOR, // used by 324-327
    SYSTEM, // used by 324-327
    SelectHandle, // used by 324-327
    SelectNetwork, // used by 324-327
    SelectSpecColor, // used by 324-327
    SelectedShapeHandle, // used by 324-327
    SocketProfileInfo, // used by 324-327
    Standard, // used by 324-327
    Status3, // used by 324-327
    TEMP, // used by 324-327
    UNKNOWN_OBJ, // used by 324-327
    UnconnectedColor, // used by 324-327
    UnconnectedLine, // used by 324-327
    WINDOW_GLAY_1, // used by 324-327
    WIRING_SPECIFIC, // used by 324-327
    White, // used by 324-327
    Yellow, // used by 324-327
    YellowGreen, // used by 324-327
    icCCIEFieldLine, // used by 324-327
    icCCLinkLine, // used by 324-327
    icEthernetLine, // used by 324-327
    icHardConfigLine, // used by 324-327
    icMaxColor, // used by 324-327
    icNetworkMelSecNet, // used by 324-327
    icNetworkOtherCompany, // used by 324-327
    icSetProperty, // used by 324-327
  }

  /// <summary>GOTポート番号(ソフトGOT用)</summary>
  public enum GOTPortType
  {
    /// <summary>未設定</summary>
    None = 0,
    /// <summary>Ethernet経由でGOT固定IPアドレス</summary>
    Type1,
    /// <summary>ローカルドメイン通信</summary>
    Type2,
    /// <summary>GOT指定なし</summary>
    Type3,
    /// <summary>Type1</summary>
    Type4,
    /// <summary>Type2</summary>
    Type5,
    /// <summary>Type3</summary>
    Type6,
    /// <summary>GOTマルチ接続</summary>
    Type7,
    Back = 8, // used by 324-327
    Bottom, // used by 324-327
    CONNECTOR_2PIN, // used by 324-327
    CONNECTOR_3PIN, // used by 324-327
    CONNECTOR_5PIN, // used by 324-327
    FG7_CONNECTOR, // used by 324-327
    FG_CONNECTOR, // used by 324-327
    Front, // used by 324-327
    GOTPORT_11, // used by 324-327
    GOTPORT_4, // used by 324-327
    GOTPORT_7L, // used by 324-327
    GOTPORT_7S, // used by 324-327
    GOTPORT_8, // used by 324-327
    GOTPORT_ABCD, // used by 324-327
    GOTPORT_BOTTOM, // used by 324-327
    GOTPORT_CD, // used by 324-327
    GOTPORT_EFGH, // used by 324-327
    GOTPORT_GP2503S, // used by 324-327
    GOTPORT_MALE, // used by 324-327
    GOTPORT_NON, // used by 324-327
    GOTPORT_TOP, // used by 324-327
    Left, // used by 324-327
    NO_CONNECTOR, // used by 324-327
    RS, // used by 324-327
    Right, // used by 324-327
    Side, // used by 324-327
    Top, // used by 324-327
  }

  /// <summary>部品挿入のタイプ</summary>
  public enum InsertType
  {
    /// <summary>ユニット情報表示から追加</summary>
    UnitCatalog,
    /// <summary>ツールボックスからの追加</summary>
    ToolBox,
    /// <summary>ユニット情報設定ウィンドウからの追加</summary>
    CreateUnitConfig,
    /// <summary>貼付けからの追加</summary>
    Paste,
    /// <summary>自動結線からの追加</summary>
    AutoConnection,
    Actual = 5, // used by 324-327
    AfterAction, // used by 324-327
    BY_COPY, // used by 324-327
    BY_MOUSEMOVE, // used by 324-327
    BY_PLACE, // used by 324-327
    BY_SELECTION, // used by 324-327
    BY_SINGLE, // used by 324-327
    COPY, // used by 324-327
    Drag, // used by 324-327
    INSERT_CLONE, // used by 324-327
    INSERT_CONNECTOR, // used by 324-327
    INSERT_NORMAL, // used by 324-327
    INSERT_PASTE, // used by 324-327
    INSERT_TEXT_HELPER, // used by 324-327
    LOAD, // used by 324-327
    NEW, // used by 324-327
    New, // used by 324-327
    NewAdd, // used by 324-327
    REVIVAL, // used by 324-327
    SELECTION, // used by 324-327
    Standard, // used by 324-327
  }

  /// <summary>Node取得対象モード</summary>
  public enum KindMode
  {
    /// <summary>モード設定なし</summary>
    None,
    /// <summary>配置NodeのArrayを取得</summary>
    GetNodeCollection,
    /// <summary>選択した配置NodeのArrayが存在しているか</summary>
    IsExistNode,
    /// <summary>ObjectIdを設定</summary>
    SetObjectID,
    /// <summary>デフォルト配置に設定する</summary>
    SetDefault,
    /// <summary>インポート時のみ中心点を取得する場合</summary>
    SetCenterPoint,
    /// <summary>ユニット移動時にNode単位の移動があるかどうか</summary>
    MoveUnit,
    /// <summary>コピー＆貼付け</summary>
    Copy,
    /// <summary>指定のNodeが存在しているか</summary>
    IsExistList,
    /// <summary>インポートして且つ移動先にあるNodeのArrayを取得</summary>
    GetMoveNodeCollection,
    CHECK_NEWTRINITY = 10, // used by 324-327
    CHECK_TRINITY, // used by 324-327
    CopyTrinityObjects, // used by 324-327
    DELETE_ALL_DATA, // used by 324-327
    DER, // used by 324-327
    ExistTrinityInCollection, // used by 324-327
    GETHAZARDUNIT, // used by 324-327
    GetCandidateNetStart, // used by 324-327
    GetForceHorizontalNets, // used by 324-327
    GetRelateNodesOfTrinityObject, // used by 324-327
    GetTrinityObjectForMove, // used by 324-327
    InNode, // used by 324-327
    IsExistTrinityObjectInMultiSelectedNodes, // used by 324-327
    KIND_TRINITY, // used by 324-327
    KIND_TRINITY_CALCONNECTEDUNIT, // used by 324-327
    MODE_DATA, // used by 324-327
    MOVEUNIT_DRAGOVER, // used by 324-327
    MoveEquippingTrinity, // used by 324-327
    NODE_IN, // used by 324-327
    OutNode, // used by 324-327
    QNX_SERIES_UPDATE_OBJECTNAME, // used by 324-327
    QnX, // used by 324-327
    SEARCHLAN, // used by 324-327
    SETCONNECTEDUNIT, // used by 324-327
    SHIFT, // used by 324-327
    SearchOneStepNodes, // used by 324-327
    Selection, // used by 324-327
    SetJoint, // used by 324-327
    SetRelateObjectIDOfTrinityObject, // used by 324-327
    SetTrinityMidPoint, // used by 324-327
    TOGETORDER, // used by 324-327
    TORINITYFLAG, // used by 324-327
    TRUEDGECAR, // used by 324-327
    TRUNDEDGECAR, // used by 324-327
    TRUNED, // used by 324-327
    TrinityCommon, // used by 324-327
    UnitSelect, // used by 324-327
  }

  /// <summary>ラベルの基準位置 ()
  /// </summary>
  public  enum LabelBaseType
  {
    /// <summary>左上</summary>
    LeftTop,
    /// <summary>左下</summary>
    LeftBottom,
    /// <summary>右上</summary>
    RightTop,
    /// <summary>base at center. Label will not move caused by RightBottomPoint changed.</summary>
    Custom,
    BottomLeft = 4, // used by 324-327
    BottomRight, // used by 324-327
    LOWER, // used by 324-327
    Top, // used by 324-327
    TopLeft, // used by 324-327
    TopRight, // used by 324-327
    UPPER, // used by 324-327
  }

  /// <summary>ラベルの変更理由
  /// </summary>
  public  enum LabelChangeReason
  {
    /// <summary>ピンポイント変更</summary>
  ByPinpointChanged = 0,
    /// <summary> LabelSize changed.</summary>
    ByResize = 1,
    /// <summary>頂点変更</summary>
    ByVertexChanged = 2,
    /// <summary>パス座標変更</summary>
    ByPathPointsChanged = 3,
    FontSize = 4, // used by 324-327
    FromLineChange, // used by 324-327
    FromLineMove, // used by 324-327
    Initialize, // used by 324-327
    MOVE, // used by 324-327
    MoveDoubleBranchLine, // used by 324-327
    MoveUnit, // used by 324-327
    Offset, // used by 324-327
    PATH_POINTS_CHANGED, // used by 324-327
    PinPointUpdate, // used by 324-327
    VertexUpdate, // used by 324-327
  }

  /// <summary>メニューコントロールの種別</summary>
  public enum MenuDisplayType
  {
    /// <summary>不活性</summary>
    Disable,
    /// <summary>活性</summary>
    Enable,
    /// <summary>隠蔽</summary>
    Mask,
  }

  /// <summary>起動メニュー
  /// </summary>
  public enum MenuKind
  {
    /// <summary>切り取り</summary>
    Cut = 1,
    /// <summary>コピー</summary>
    Copy,
    /// <summary>貼り付け</summary>
    Paste,
    /// <summary>全体を選択</summary>
    AllSelect,
    /// <summary>削除</summary>
    Delete,
    /// <summary>最前面</summary>
    TopMost,
    /// <summary>最背面</summary>
    Bottom,
    /// <summary>ワークスペースパック保存</summary>
    WorkSpacePackSave,
    /// <summary>機器構成とプロジェクトの割り当て</summary>
    AllocationOfEquipmentAndProject,
    /// <summary>新規プロジェクトを開く</summary>
    NewProject,
    /// <summary>プロジェクトのエクスポート</summary>
    ExportProject,
    /// <summary>プロジェクトを開く</summary>
    OpenProject,
    /// <summary>プロジェクト選択</summary>
    SelectProject,
    /// <summary>マルチCPU間高速通信接続先更新</summary>
    ReturnNetworkConfig,
    /// <summary>システム構成図のチェック</summary>
    CheckSystemConfig,
    /// <summary>入出力点数の編集</summary>
    POWInOutPoint,
    /// <summary>PLCから読み</summary>
    ReadOnline,
    /// <summary>PLCへ書き</summary>
    WriteOnline,
    /// <summary>オンライン照合</summary>
    OnlineInquiry,
    /// <summary>プロトコル設定パラメータを反映</summary>
    RefrectParameter,
    /// <summary>プロトコル設定パラメータから反映</summary>
    InquiryParameter,
    /// <summary>プロトコル設定パラメータを詳細設定</summary>
    DetailSetting,
    /// <summary>プロトコル設定パラメータ参照</summary>
    ParameterWindow,
    /// <summary>表示位置の座標値指定を選択</summary>
    TopXYInput,
    /// <summary>デフォルト表示位置の設定を選択</summary>
    DefaultPointInput,
    /// <summary>Alt+Enter</summary>
    Property,
    /// <summary>ユニット情報の表示</summary>
    DisplayUnitInfo,
    /// <summary>元に戻す</summary>
    Undo,
    /// <summary>やり直す</summary>
    Redo,
    /// <summary>拡大率設定</summary>
    Zoom,
    /// <summary>本体内蔵インタフェースプロトコル設定</summary>
    OpenBuiltinIO,
    /// <summary>本体内蔵CC-Linkプロトコル設定</summary>
    OpenBuiltinCCLink,
    /// <summary>ユニット情報の表示</summary>
    OpenDisplayUnit,
    /// <summary>MELSECNET/Hブロック設定</summary>
    SettingEthernetBlock,
    /// <summary>CC-Linkプロトコル設定</summary>
    OpenCCLink,
    /// <summary>AS-Iプロトコル設定</summary>
    OpenASLINK,
    /// <summary>オンライン自動照合</summary>
    OnlineAutoInquiry,
    /// <summary>予約</summary>
    Reserve,
    /// <summary>CPU形名取得</summary>
    CPUParam,
    /// <summary>Ethernetプロトコル設定</summary>
    OpenEthernet,
    /// <summary>CC-IE Fieldプロトコル設定ダイアログするメニュー</summary>
    OpenCCIEField,
    /// <summary>ユニット差替え</summary>
    ReplaceUnit,
    /// <summary>ユニット変更</summary>
    ChangeUnit,
    /// <summary>本体内蔵I/O割付設定</summary>
    IOAssign,
    /// <summary>CC-IE制御ネットワークの本体内蔵I/O割付設定</summary>
    CCIEControlAssign,
    /// <summary>ファイルのパラメータ情報を利用</summary>
    ParmImport,
    /// <summary>システムユニット共通デバイス設定</summary>
    SysLblCmnDevice,
    /// <summary>ユニット同期</summary>
    SynchronousUnits,
    /// <summary>MELSECNET/H ネットワークの局番エントリアゲイン</summary>
    MelsecNetHAssign,
    /// <summary>表示開始座標設定</summary>
    DisplayStartXY,
    /// <summary>CC-IE Field Basicプロトコル設定ダイアログするメニュー</summary>
    OpenCCIEFBasic,
    /// <summary>プロジェクト情報保存</summary>
    ExportOneFileProject,
    /// <summary>ECADインポート</summary>
    ECADImport,
    /// <summary>ECADエクスポート</summary>
    ECADExport,
    /// <summary>ラベルEDITOR</summary>
    LabelEditor,
    /// <summary>デバイスラベル設定をコメント欄に反映</summary>
    LabelReflect,
    /// <summary>CC-Link IE TSNプロトコル設定</summary>
    OpenCCLinkIETSN,
    ALLOCATION_OF_CCIE_MASTER_REMOTE = 58, // used by 324-327
    AlignBottom, // used by 324-327
    AlignCenter, // used by 324-327
    AlignLeft, // used by 324-327
    AlignMiddle, // used by 324-327
    AlignRight, // used by 324-327
    AlignTop, // used by 324-327
    AllSame, // used by 324-327
    AppendProperty, // used by 324-327
    AppliedDeviceDispAssign, // used by 324-327
    AppliedDeviceDispUnAssign, // used by 324-327
    ApplyProject, // used by 324-327
    AslinkConfigWindow, // used by 324-327
    AutoConnect, // used by 324-327
    AutoVerifyMenu, // used by 324-327
    BACKGROUND, // used by 324-327
    BACKWARD, // used by 324-327
    BATCH_DATA, // used by 324-327
    BATCH_DATA_PROGRAM, // used by 324-327
    BRING_FORWARD, // used by 324-327
    BUILD_PROFILE, // used by 324-327
    BringForward, // used by 324-327
    BuiltInCclinkConfig, // used by 324-327
    BuiltInIoConfig, // used by 324-327
    CCIE_SETTING_AID, // used by 324-327
    CCLinkIeTsnSmartDeviceConfigWindow, // used by 324-327
    CHANGE_SIZE, // used by 324-327
    CMD_ALLOCATION_PROJ, // used by 324-327
    CMD_CHANGE_UNIT, // used by 324-327
    CMD_DETECT_RCONFIG_DATA, // used by 324-327
    CMD_DISPLAY_EDITOR, // used by 324-327
    CMD_EDIT_BOTTOM, // used by 324-327
    CMD_EDIT_CHK_PARAMETER, // used by 324-327
    CMD_EDIT_COPY, // used by 324-327
    CMD_EDIT_CUT, // used by 324-327
    CMD_EDIT_DEL, // used by 324-327
    CMD_EDIT_INP_AFTER, // used by 324-327
    CMD_EDIT_INP_BEFORE, // used by 324-327
    CMD_EDIT_REG_PARAMETER, // used by 324-327
    CMD_EDIT_RETNXTRN_SCHEMATIC, // used by 324-327
    CMD_EDIT_SYSTEM, // used by 324-327
    CMD_EDIT_SYSTEM_DETAILED, // used by 324-327
    CMD_EDIT_TOPMOST, // used by 324-327
    CMD_EDIT_UNIT_PROPERTY, // used by 324-327
    CMD_FILE_EXPORT, // used by 324-327
    CMD_FILE_NEWPROJECT, // used by 324-327
    CMD_FILE_OPEN, // used by 324-327
    CMD_REPLACE_UNIT, // used by 324-327
    CMD_SYSTEM_POWER_CHECK, // used by 324-327
    CMD_TOOL_CONFIG, // used by 324-327
    CMD_TOOL_READ, // used by 324-327
    CMD_TOOL_VERIFY, // used by 324-327
    CMD_TOOL_WRITE, // used by 324-327
    CMD_VIEW_CCLINK_IE, // used by 324-327
    CMD_VIEW_INTERNAL, // used by 324-327
    COPY_IMM_NEXT_UNIT, // used by 324-327
    CPUUNIT_OUTPUT_EQUIPMENT_CONFIG, // used by 324-327
    CREATE_PROJECT, // used by 324-327
    CUSTOM, // used by 324-327
    CUT_BASE_UNIT, // used by 324-327
    CableTest, // used by 324-327
    CcieBasicConfig, // used by 324-327
    CcieFieldConfig, // used by 324-327
    CclinkConfigWindow, // used by 324-327
    ChangeCode, // used by 324-327
    CheckConsumedPower, // used by 324-327
    CheckMapUnit, // used by 324-327
    CheckParameterWindow, // used by 324-327
    CheckResultCCLinkIE, // used by 324-327
    ClipCopy, // used by 324-327
    ComExpansionJointCondition, // used by 324-327
    ComRecoveryJointCondition, // used by 324-327
    Composition, // used by 324-327
    Conf, // used by 324-327
    ConfigCheck, // used by 324-327
    ConfigEthernet, // used by 324-327
    ConfigEthernetCCIE, // used by 324-327
    ConfigJudgement, // used by 324-327
    ConfigSetting, // used by 324-327
    Connect, // used by 324-327
    ConnectUnitCPUFXVSettings, // used by 324-327
    Connection, // used by 324-327
    ConnectionCheck, // used by 324-327
    ContextAsLink, // used by 324-327
    ContextAutoVerifing, // used by 324-327
    ContextCCIEFbasic, // used by 324-327
    ContextCCIEField, // used by 324-327
    ContextCCLink, // used by 324-327
    ContextEthernetLink, // used by 324-327
    ContextUnitInformation, // used by 324-327
    Convert, // used by 324-327
    ConvertOwnerMaster, // used by 324-327
    Cool, // used by 324-327
    CopyConCommunication, // used by 324-327
    CopyContains, // used by 324-327
    CorrespondinglNo, // used by 324-327
    CreateOneDiagramOnePrintSheet, // used by 324-327
    CreateOneDiagramTwoPrintSheet, // used by 324-327
    CreateProject, // used by 324-327
    CutConCommunication, // used by 324-327
    DEQUEUE_DEGROUP, // used by 324-327
    DESIGN_DRIVEN_WIRING, // used by 324-327
    DISPLAY_SETTINGS, // used by 324-327
    DataDiffDetect, // used by 324-327
    DelLogical, // used by 324-327
    DeleteLine, // used by 324-327
    DeleteP4tPropertyLink, // used by 324-327
    DeleteProject, // used by 324-327
    DeletePropertyLink, // used by 324-327
    DiagramDataSelectForPrint, // used by 324-327
    DiagramDataSelectForPrintOneDiagramOnePrintSheet, // used by 324-327
    DiagramDataSelectForPrintOneDiagramTwoPrintSheet, // used by 324-327
    DiagramLineSettingStandard, // used by 324-327
    DiagramLineSettingThin, // used by 324-327
    Disconnect, // used by 324-327
    Display, // used by 324-327
    DisplayUnitConfig, // used by 324-327
    DoubleClickProject, // used by 324-327
    EMC_EXPORT, // used by 324-327
    ETHERNET_COMPOSTION, // used by 324-327
    EXE_UNIT_ADD, // used by 324-327
    Edit, // used by 324-327
    EditAttachedFiles, // used by 324-327
    EditComponents, // used by 324-327
    EditCondition, // used by 324-327
    EditConnectionList, // used by 324-327
    EditDiagramA, // used by 324-327
    EditDiagramB, // used by 324-327
    EditDiagramC, // used by 324-327
    EditDiagramD, // used by 324-327
    EditFTDProjectList, // used by 324-327
    EditGOTScreenData, // used by 324-327
    EditModelDataList, // used by 324-327
    EditProjName, // used by 324-327
    EditType, // used by 324-327
    EditUnitExplanation, // used by 324-327
    EditWorkInstruction, // used by 324-327
    Erase, // used by 324-327
    EthernetConfig, // used by 324-327
    ExportImage, // used by 324-327
    ExportQDWBGX, // used by 324-327
    ExportTypeText, // used by 324-327
    FIXED_IO_MODULES_CONFIG, // used by 324-327
    FMEDSettingCCIEFieldNW, // used by 324-327
    FMEDSettingCCLinkNW, // used by 324-327
    FORWARD, // used by 324-327
    FRONT_DIAGRAM, // used by 324-327
    File, // used by 324-327
    ForGroupSame, // used by 324-327
    GetEachNetworkData, // used by 324-327
    GridAlignMove, // used by 324-327
    GridAlignSize, // used by 324-327
    GroupingUnit, // used by 324-327
    HIDE_BUS_CABLE, // used by 324-327
    Help, // used by 324-327
    INSTALLATION_AND_MODULE_ALLOCATION, // used by 324-327
    INVALID_ADDRESS_SETTING, // used by 324-327
    IOAssignment, // used by 324-327
    IO_ASSIGNMENT, // used by 324-327
    IPBackupSetting, // used by 324-327
    ImportP4tForGX, // used by 324-327
    ImportQDWBGX, // used by 324-327
    ImportTypeText, // used by 324-327
    Insert, // used by 324-327
    InsertLabel, // used by 324-327
    InsertLine, // used by 324-327
    IoAssignAllReset, // used by 324-327
    IoAssignAllSet, // used by 324-327
    IoAssignBatch, // used by 324-327
    IoAssignDefinition, // used by 324-327
    IoAssignDefinitionCheck, // used by 324-327
    IoAssignExport, // used by 324-327
    IoAssignImport, // used by 324-327
    IoAssignIndividual, // used by 324-327
    KIND_POPUPMENUITEM_GOT, // used by 324-327
    KIND_POPUPMENUITEM_GOT_PROJECTREFERENCE, // used by 324-327
    KIND_POPUPMENUITEM_GOT_WORNINGINFORMATION, // used by 324-327
    KIND_POPUPMENUITEM_GOT_WORNINGINFORMATION_COPY, // used by 324-327
    KIND_POPUPMENUITEM_GOT_WORNINGINFORMATION_CUT, // used by 324-327
    KIND_POPUPMENUITEM_GOT_WORNINGINFORMATION_DELETE, // used by 324-327
    KIND_POPUPMENUITEM_GOT_WORNINGINFORMATION_PASTE, // used by 324-327
    LOCK, // used by 324-327
    LayoutAutoSave, // used by 324-327
    LayoutManualSave, // used by 324-327
    LeftConvertOwnerMaster, // used by 324-327
    LeftOpenConfigObject, // used by 324-327
    LeftOpenDownCCLnkConfig, // used by 324-327
    LeftOpenEngineeringSetting, // used by 324-327
    LeftOpenEthernetConfig, // used by 324-327
    LeftRegistConvergenceEthernetSetting, // used by 324-327
    LinkFileOpen, // used by 324-327
    LinkFileSetting, // used by 324-327
    MASTERLOG, // used by 324-327
    MENU_CCIEFBASICPARAMCOPY, // used by 324-327
    MENU_CCIEFFIELDPARAMCOPY, // used by 324-327
    MENU_CPY, // used by 324-327
    MENU_DET, // used by 324-327
    MENU_ETHERNETPARAMCOPY, // used by 324-327
    MENU_FIL, // used by 324-327
    MENU_GUPT, // used by 324-327
    MENU_ID_DELETE_ALL_WIRES_CONNECT_TO_SELECTED_CONNECTOR, // used by 324-327
    MENU_ID_FRONT_FIGURE, // used by 324-327
    MENU_ID_FRONT_IMAGE, // used by 324-327
    MENU_ID_FRONT_UNIT, // used by 324-327
    MENU_ID_FRONT_WIRE, // used by 324-327
    MENU_ID_LAST_DISPLAYED_GOT_SCREEN, // used by 324-327
    MENU_ID_LAUNCHE_IN_GT_DESIGNER3_EXEC, // used by 324-327
    MENU_ID_LAUNCHE_IN_GT_DESIGNER3_NEW, // used by 324-327
    MENU_PARTS_CCLINK, // used by 324-327
    MENU_PROJASN, // used by 324-327
    MENU_PROJDEP, // used by 324-327
    MENU_PROJECT_CPUDETAIL, // used by 324-327
    MENU_PROJECT_EXTERNALPRJ, // used by 324-327
    MENU_PROJECT_GOTSELECT, // used by 324-327
    MENU_PROJECT_LOADPRJ, // used by 324-327
    MENU_PROJECT_NEWPROJECT, // used by 324-327
    MENU_PROJECT_UNCAPPIED, // used by 324-327
    MENU_PROJEXP, // used by 324-327
    MENU_PROJIMP, // used by 324-327
    MENU_PROJNEW, // used by 324-327
    MENU_PROJOPN, // used by 324-327
    MENU_PROJSAV, // used by 324-327
    MENU_SERCH_CONNECT_UNIT, // used by 324-327
    MNxAssignDeviceName, // used by 324-327
    MNxDeleteParts, // used by 324-327
    MNxExpSubProg, // used by 324-327
    MULTICPU_SET, // used by 324-327
    Management, // used by 324-327
    MelsecCommConf, // used by 324-327
    MembershipDesigner, // used by 324-327
    MenuAround_AroundCopy, // used by 324-327
    MenuAround_AroundCut, // used by 324-327
    MenuAround_AroundPasting, // used by 324-327
    MenuAround_PlacementPattern, // used by 324-327
    MenuBeforeChangeRanegeSelect, // used by 324-327
    MenuChange_AfterChange, // used by 324-327
    MenuChange_BeforeChange, // used by 324-327
    MenuChange_Change, // used by 324-327
    MenuDiagram_AddFlyout, // used by 324-327
    MenuDiagram_Arrangement, // used by 324-327
    MenuDiagram_ChangeCaption, // used by 324-327
    MenuDiagram_ChangeContent, // used by 324-327
    MenuDiagram_ColorChange, // used by 324-327
    MenuDiagram_DifferentAddressUnitPackageTypeChange, // used by 324-327
    MenuDiagram_EditFlyout, // used by 324-327
    MenuDiagram_FarthestAway, // used by 324-327
    MenuDiagram_Home, // used by 324-327
    MenuDiagram_LabelChange, // used by 324-327
    MenuDiagram_LogicalRetest, // used by 324-327
    MenuDiagram_MultipleParameterInput, // used by 324-327
    MenuDiagram_NextAppointedGuide, // used by 324-327
    MenuDiagram_Options, // used by 324-327
    MenuDiagram_OrderChange, // used by 324-327
    MenuDiagram_PackageTypeAlladdressSameChange, // used by 324-327
    MenuDiagram_ParameterIni, // used by 324-327
    MenuDiagram_ParameterInput, // used by 324-327
    MenuDiagram_ParameterSetValueChange, // used by 324-327
    MenuDiagram_PartsNote, // used by 324-327
    MenuDiagram_PropetyChange, // used by 324-327
    MenuDiagram_QJ0wS24AIsPackageTypeChange, // used by 324-327
    MenuDiagram_SameAddressUnitPackageTypeChange, // used by 324-327
    MenuDiagram_UpperLower, // used by 324-327
    MenuFile_AttentivePoint, // used by 324-327
    MenuFile_ConfigWEBPageCheck, // used by 324-327
    MenuFile_Information, // used by 324-327
    MenuFile_OpenWEBPage, // used by 324-327
    MenuFile_PartsInformation, // used by 324-327
    MenuHelp_Document, // used by 324-327
    MenuHelp_VersionInformation, // used by 324-327
    MenuPasting, // used by 324-327
    ModuleConfig, // used by 324-327
    ModuleParameter, // used by 324-327
    NAV_MENU_AJUST_TO_BG_SIZE, // used by 324-327
    NAV_MENU_ARRANGE_ADD_WORK, // used by 324-327
    NAV_MENU_ARRANGE_ADJUST, // used by 324-327
    NAV_MENU_ARRANGE_MOVE_BACK, // used by 324-327
    NAV_MENU_ARRANGE_MOVE_FRONT, // used by 324-327
    NAV_MENU_ARRANGMENT_DIFF_LAYER_COPY_SETTING, // used by 324-327
    NAV_MENU_ARRANGMENT_DIFF_LAYER_COPY_SETTING_RELEASE, // used by 324-327
    NAV_MENU_ARRANGMENT_DIFF_LAYER_SETTING, // used by 324-327
    NAV_MENU_ARRANGMENT_DIFF_LAYER_SETTING_RELEASE, // used by 324-327
    NAV_MENU_ARRANGMENT_LAYER, // used by 324-327
    NAV_MENU_LOAD_PARAM, // used by 324-327
    NAV_MENU_MOVE_MEASURE, // used by 324-327
    NAV_MENU_MOVE_ORDINARY, // used by 324-327
    NAV_MENU_PROPERTY_COMMENT, // used by 324-327
    NAV_MENU_PROPERTY_CPSETTING, // used by 324-327
    NAV_MENU_PROPERTY_IOMAP, // used by 324-327
    NAV_MENU_PROPERTY_LINKFILE, // used by 324-327
    NAV_MENU_PROPERTY_PARAMSET, // used by 324-327
    NAV_MENU_PROPERTY_REPLACEIMAGE, // used by 324-327
    NAV_MENU_REGISTER_SPROJECT, // used by 324-327
    NAV_MENU_REGISTER_UNIT, // used by 324-327
    NAV_MENU_RESIZE_AUTO, // used by 324-327
    NAV_MENU_RESIZE_FOR_BG, // used by 324-327
    NAV_MENU_RESIZE_MAX_BOTH, // used by 324-327
    NAV_MENU_RESIZE_MAX_HEIGHT, // used by 324-327
    NAV_MENU_RESIZE_MAX_WIDTH, // used by 324-327
    NAV_MENU_RESIZE_MIN, // used by 324-327
    NAV_MENU_RUN_CRELINKER, // used by 324-327
    NAV_MENU_RUN_HELP, // used by 324-327
    NAV_MENU_UUDECODE, // used by 324-327
    NAV_MENU_UUENCODE, // used by 324-327
    NAV_MENU_VENDOR_TO_PRJ, // used by 324-327
    NAV_MENU_VENDOR_TO_PRJ_ALL, // used by 324-327
    NETWORK, // used by 324-327
    NetworkSetting, // used by 324-327
    New, // used by 324-327
    ONEPARTS_CHANGE, // used by 324-327
    OPEN_ASLINK_UNIT_DIRECT_MODULES, // used by 324-327
    OPEN_CC_UNIT_DIRECT_MODULES, // used by 324-327
    OPEN_UNIT_DIRECT_MODULES, // used by 324-327
    OVERALL_OPINION, // used by 324-327
    ObjectProperty, // used by 324-327
    Open, // used by 324-327
    OpenCommunication, // used by 324-327
    OpenUnit, // used by 324-327
    OpenWindowTool, // used by 324-327
    Overwrite, // used by 324-327
    PARAMETER, // used by 324-327
    POPUP_SKIN, // used by 324-327
    PROGRAM, // used by 324-327
    PROJECT_EXPORT, // used by 324-327
    PaperNameA0, // used by 324-327
    PaperNameA1, // used by 324-327
    PaperNameA3, // used by 324-327
    PaperNameA4, // used by 324-327
    ParameterCopy, // used by 324-327
    ParameterImport, // used by 324-327
    ParameterSetting, // used by 324-327
    PartsConnectConditions, // used by 324-327
    PartsVConnectConditions, // used by 324-327
    PasteSpecial, // used by 324-327
    PlusOneCopy, // used by 324-327
    PreviewPrintList, // used by 324-327
    PreviewPrintOneDiagramOnePrintSheet, // used by 324-327
    PreviewPrintOneDiagramTwoPrintSheet, // used by 324-327
    PrintList, // used by 324-327
    PrintOneDiagramOnePrintSheet, // used by 324-327
    PrintOneDiagramTwoPrintSheet, // used by 324-327
    PrintSelection, // used by 324-327
    PrintSetting, // used by 324-327
    Profile, // used by 324-327
    ProjectExport, // used by 324-327
    ProjectOneFileExport, // used by 324-327
    ProjectOpen, // used by 324-327
    REMOTEYA1M_MODULE_CONFIG, // used by 324-327
    REPLACECOMPATIBLE_UNITS, // used by 324-327
    RESERVED41, // used by 324-327
    RESERVED57, // used by 324-327
    REUSE, // used by 324-327
    REWIRED_DIAGRAM, // used by 324-327
    ReadProfile, // used by 324-327
    ReadWindow, // used by 324-327
    RecentProjectA, // used by 324-327
    RecentProjectB, // used by 324-327
    RecentProjectC, // used by 324-327
    RecentProjectD, // used by 324-327
    RecentProjectE, // used by 324-327
    RecentProjectF, // used by 324-327
    ReconnectIPSetting, // used by 324-327
    RedoMenu, // used by 324-327
    RedoUnit, // used by 324-327
    RegistConvergenceEthernetSetting, // used by 324-327
    RegistIdentificationLang, // used by 324-327
    RegistInitializeSetting, // used by 324-327
    RegistProjName, // used by 324-327
    ReloadUnitConfigFXV, // used by 324-327
    RemoveProjName, // used by 324-327
    Rename, // used by 324-327
    ReplaceMainUnit, // used by 324-327
    ReplaceProjName, // used by 324-327
    SAFETY_DI_SAFETY_UNIT_CONFIG, // used by 324-327
    SELECTED_UNIT, // used by 324-327
    SEND_BACK, // used by 324-327
    SETTING_INFORMATION, // used by 324-327
    SHOWALL_BUSCABLE_GROUPS_22, // used by 324-327
    SHOWONLY_BUSCABLE_GROUPS11, // used by 324-327
    SHOWONLY_BUSCABLE_GROUPS16, // used by 324-327
    SHOWONLY_BUSCABLE_GROUPS22, // used by 324-327
    SHOW_O_M, // used by 324-327
    SR_EXPROJECT, // used by 324-327
    SR_FRONTOBJECT, // used by 324-327
    SR_NEXTOBJECT, // used by 324-327
    SR_OPENOUTPUTWND, // used by 324-327
    SameHeight, // used by 324-327
    SameSize, // used by 324-327
    SameWidth, // used by 324-327
    Search, // used by 324-327
    SelectFuncUnit, // used by 324-327
    SendBackward, // used by 324-327
    SetMMIC, // used by 324-327
    SetMelsecNetHAssign, // used by 324-327
    SetOwnerMaster, // used by 324-327
    SetParameterWindow, // used by 324-327
    Settings, // used by 324-327
    ShapeDesign, // used by 324-327
    ShowComment, // used by 324-327
    ShowLinkScanSetting, // used by 324-327
    ShowPropertyInProject, // used by 324-327
    SpaceAcross, // used by 324-327
    SpaceDown, // used by 324-327
    SpecConnection, // used by 324-327
    StartCCIEField, // used by 324-327
    StartCCLink, // used by 324-327
    StationConfig, // used by 324-327
    SubIoAssignDelete, // used by 324-327
    SystemConfig, // used by 324-327
    SystemParameterMenu, // used by 324-327
    SystemParameterWindow, // used by 324-327
    Tool, // used by 324-327
    ToolTipDisp, // used by 324-327
    Transaction, // used by 324-327
    TransmissionDelay, // used by 324-327
    TransparentShapeDesign, // used by 324-327
    Turn, // used by 324-327
    TurnBack, // used by 324-327
    UNHIDE_BUS_CABLE, // used by 324-327
    UNIT_ADD, // used by 324-327
    UNIT_ADJUST, // used by 324-327
    UNIT_REDUNDENT, // used by 324-327
    UNIT_RESERVE, // used by 324-327
    UNLOCK, // used by 324-327
    UP, // used by 324-327
    UPDATE_FROM_SUCCESS_MODEL, // used by 324-327
    UnGroupingUnit, // used by 324-327
    UndoMenu, // used by 324-327
    UndoUnit, // used by 324-327
    UnitBringToBack, // used by 324-327
    UnitBringToFront, // used by 324-327
    UnitCodeCollectionInput, // used by 324-327
    UnitCopy, // used by 324-327
    UnitDefaultPointCollectionInput, // used by 324-327
    UnitDelete, // used by 324-327
    UnitDetail, // used by 324-327
    UnitInformationWindow, // used by 324-327
    UnitProperty, // used by 324-327
    UserSetting, // used by 324-327
    VerifyWindow, // used by 324-327
    WIRING, // used by 324-327
    Window, // used by 324-327
    WriteWindow, // used by 324-327
    ZoomFit, // used by 324-327
    ZoomIn, // used by 324-327
    ZoomOut, // used by 324-327
    パーツ類の詳細情報, // used by 324-327
    プログラム名変更, // used by 324-327
    ベースユニットの一覧, // used by 324-327
    リンクファイル参照, // used by 324-327
    置換, // used by 324-327
    LabelInfoEdit = 508, // used by 324-327
  }

  /// <summary>ノードの変更種別</summary>
  public  enum NodeChangeType
  {
    /// <summary>初期値</summary>
    Empty = 0,                    // (initial value)
    /// <summary>単体移動</summary>
    MovingAlone = 1,              // Station(BaseUnit,CPU...) move alone
    /// <summary>ペア移動</summary>
    MovingPair = 2,               // Unit move with moving pair
    /// <summary>結線オブジェクト移動</summary>
    MovingConnectedObject = 3,    // n-connected pipes move with connected object
    /// <summary>複数オブジェクト移動</summary>
    MovingMulti = 4,              // multi object moving - move several object
    /// <summary>リサイズ</summary>
    Resizing = 5,                 // Resizing objects
    /// <summary>ハンドル移動</summary>
    HandleMoving = 6,             // handle moving - connection(or expansion) object's head(tail)
    /// <summary>線分移動</summary>
    LineMoving = 7,               // line moving - only object moved, NOT connectionObject and connectedHead,Tail.
    /// <summary>D&amp;Dによる追加</summary>
    AddedByDragDrop = 8,
    AttachGroup = 9, // used by 324-327
    Attached, // used by 324-327
    Delete, // used by 324-327
    DrawNode, // used by 324-327
    GroupMove, // used by 324-327
    Handle, // used by 324-327
    Move, // used by 324-327
    None, // used by 324-327
    Resize, // used by 324-327
  }

  /// <summary>オブジェクトの種別</summary>
  public enum ObjectKind
  {
    /// <summary>無効</summary>
    INVALID = -1,
    /// <summary>CC-IE制御ネットワーク</summary>
    ECC_IE_CONTROL = 0,
    /// <summary>CC-IE(Field)ネットワーク</summary>
    ECC_IE_FIELD,
    /// <summary>CC-Linkネットワーク</summary>
    ECC_LINK,
    /// <summary>AS-iネットワーク</summary>
    EAS_LINK,
  }

  /// <summary>部品タイプ</summary>
  public enum PartsMainType
  {
    /// <summary>未定義</summary>
    UnKnown,
    /// <summary>CPU</summary>
    CPU,
    /// <summary>アダプタ</summary>
    Adapter,
    /// <summary>CPUエンド</summary>
    CPUEnd,
    /// <summary>電源</summary>
    Power,
    /// <summary>汎用ユニット</summary>
    Unit,
    /// <summary>GOT</summary>
    GOT,
    /// <summary>設定</summary>
    Config,
    /// <summary>四角、楕円等</summary>
    Graphic,
    /// <summary>枝線</summary>
    Branch,
    /// <summary>幹線</summary>
    MainLine,
    /// <summary>ディスプレイユニット</summary>
    DisplayUnit,
    /// <summary>空き</summary>
    SpaceUnit,
    D_WORK_OBJECT = 13, // used by 324-327
    Empty, // used by 324-327
    Hub, // used by 324-327
    Ladder, // used by 324-327
    Line, // used by 324-327
    List, // used by 324-327
    LocalControlStation, // used by 324-327
    MOTION, // used by 324-327
    NETWORK, // used by 324-327
    NONE, // used by 324-327
    None, // used by 324-327
    Program, // used by 324-327
    R4DA_CPU, // used by 324-327
    SFCS, // used by 324-327
    Sketch, // used by 324-327
  }

  /// <summary>シェルのファイル情報</summary>
  public struct SHFILEINFO
  {
    /// <summary>アイコンのハンドル</summary> 
    public IntPtr hIcon;  // icon handle
    /// <summary>アイコンリストのインデックス値を格納するバッファへのポインタ</summary>
    public int iIcon;  // icon index
    /// <summary>ファイル属性</summary>
    public uint dwAttributes;  //Shell file attributes
    /// <summary>ファイルの表示名</summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
    public string szDisplayName;
    /// <summary>ファイルの種類を示す文字列</summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
    public string szTypeName;
  };

  /// <summary>
  /// The log kinds take values from their position: TraceLog is 0 and DebugLog is 1. TraceLog, the
  /// first member, is also what default(TraceType) gives, so a field or parameter that is never set
  /// counts as TraceLog. Inserting a member before DebugLog would change DebugLog's number, and any
  /// stored or compared value would no longer match.
  /// </summary>
  public enum TraceType {
    TraceLog, DebugLog,
    BLOCK = 2, // used by 324-327
    ERROR, // used by 324-327
    EXTERNALEXCEPTION, // used by 324-327
    EXTERNALNOTIFYERROR, // used by 324-327
    Error, // used by 324-327
    ErrorInformation, // used by 324-327
    ErrorMessage, // used by 324-327
    TEMP, // used by 324-327
    TRACE_ALL, // used by 324-327
    TRACE_ERROR, // used by 324-327
  };
}
