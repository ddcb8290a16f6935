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
  }

  /// <summary>リンクファイル貼付け時のリサイズ方法</summary>
  public enum AspectRatioType
  {
    /// <summary>リサイズしない</summary>
    None,
    /// <summary>縦横比を維持</summary>
    Diagonal,
    /// <summary>縦横比無視</summary>
    All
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
    Type7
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
    SpaceUnit
  }

  /// <summary>シェルのファイル情報</summary>
  public struct SHFILEINFO
  {
    /// <summary>アイコンのハンドル</summary> 
    public IntPtr hIcon;  // icon handle
    /// <summary>アイコンリストのインデックス値を格納するバッファへのポインタ</summary>
    public IntPtr iIcon;  // icon index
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
    TraceLog, DebugLog
  };
}
