/*
 * Plain data classes describe a CC-Link IE slave and the units and link devices of the CPU
 * configuration screen, and static code sets give numeric values for private mode, execution type,
 * project mode and PC series. None of the classes has methods: every field is public and there are
 * no constructors, so each string, array and nested object stays null until the caller assigns it.
 * ST_MUC_CCIE_SLAVE_INFO holds the fixed numeric block plus an array of PDO mappings, each with
 * its own array of entries. ST_MUC_CCIE_LINKDEVICE_INFO pairs one unit's parameters with a wrapper
 * around an array of link devices.
 */
using System.Diagnostics;



namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
  /// <summary>
  /// CPU構成[トップ]情報
  /// </summary>
  public class ST_MUC_CCIE_SLAVE_FIXED
  {
    /// <summary>ユニットの機能サポート有無(メカシーケンスサポート等) </summary>
    public bool bEnableMotionFunction;
    /// <summary>CC-Link IE フィールド準拠通信の対応有無</summary>
    public bool isCanOpenCompatible;
    /// <summary>ネットワークラベルによる変数定義の作成可否</summary>
    public bool bEnableNetworkLabel;
    /// <summary>接続機器タイプ</summary>
    public uint ulType;
    /// <summary>ベンダーコードタイプ(ベンダーコード文字の桁数を表す)</summary>
    public uint ulVendorCodeType;
    /// <summary>ベンダーコード</summary>
    public uint ulVendorCode;
    /// <summary>機種コード</summary>
    public ushort wModelCode;
    /// <summary>ユニット数</summary>
    public uint ulUnitCount;
    /// <summary>局番</summary>
    public uint ulStationNumber;
    /// <summary>RXポイント数</summary>
    public uint ulRXPoint;
    /// <summary>RX先頭アドレス</summary>
    public uint ulRXFirstAddress;
    /// <summary>RX末端アドレス</summary>
    public uint ulRXEndAddress;
    /// <summary>RYポイント数</summary>
    public uint ulRYPoint;
    /// <summary>RY先頭アドレス</summary>
    public uint ulRYFirstAddress;
    /// <summary>RY末端アドレス</summary>
    public uint ulRYEndAddress;
    /// <summary>RWwポイント数</summary>
    public uint ulRWwPoint;
    /// <summary>RWw先頭アドレス</summary>
    public uint ulRWwFirstAddress;
    /// <summary>RWw末端アドレス</summary>
    public uint ulRWwEndAddress;
    /// <summary>RWrポイント数</summary>
    public uint ulRWrPoint;
    /// <summary>RWr先頭アドレス</summary>
    public uint ulRWrFirstAddress;
    /// <summary>RWr末端アドレス</summary>
    public uint ulRWrEndAddress;
    /// <summary>LBポイント数 </summary>
    public uint ulLBPoint;
    /// <summary>LB先頭アドレス</summary>
    public uint ulLBFirstAddress;
    /// <summary>LB末端アドレス</summary>
    public uint ulLBEndAddress;
    /// <summary>LWポイント数</summary>
    public uint ulLWPoint;
    /// <summary>LW先頭アドレス</summary>
    public uint ulLWFirstAddress;
    /// <summary>LW末端アドレス</summary>
    public uint ulLWEndAddress;
    /// <summary>IPアドレス</summary>
    public uint ulIpAddress;
    /// <summary>局数</summary>
    public uint ulStationSpec;
    /// <summary>ネットワーク同期通信可否設定</summary>
    public uint ulNetworkSync;
    /// <summary>サブ局数占有値</summary>
    public uint ulStationSubID;
    /// <summary>標準PDOマッピングのプロファイル数</summary>
    public uint ulCanProfileNum;
  }

  /// <summary>
  /// CPU構成画面 ユニット個別パラメータ
  /// </summary>
  public class ST_MUC_CCIE_UNIT_INFO
  {
    /// <summary>ベンダーコードタイプ</summary>
    public uint       ulVendorCodeType;
    /// <summary>ベンダーコード</summary>
    public uint       ulVendorCode;
    /// <summary>ユニットフォーム名(ユニット名)</summary>
    public string     szUnitFormName;
    /// <summary>デバイス構成ファイルID</summary>
    public string     szDeviceConfigID;
    /// <summary>ユニットバージョン</summary>
    public string     szUnitVersion;
    /// <summary>CC-Link局モード</summary>
    public string     szCCLinkStationMode;
  }

  /// <summary>
  /// CPU構成取得 リンクデバイス情報構造体
  /// </summary>
  public class ST_MUC_CCIE_LINKDEVICE
  {
    /// <summary>ID</summary>
    public ushort     dwID;
    /// <summary>親ID</summary>
    public ushort     dwParentID;
    /// <summary>I/O区分(IOTYPE_* 参照)</summary>
    public ushort     dwIOType;
    /// <summary>割付アドレス</summary>
    public string     szAssignAddress;
    /// <summary>オフセット</summary>
    public string     szOffset;
    /// <summary>リンクデバイス情報(ラベル名.属性)</summary>
    public string     szLinkDeviceInfo;
    /// <summary>データ型</summary>
    public string     szDataType;
    /// <summary>リンクデバイスラベル</summary>
    public string     szLinkDeviceLabel;
  }

  /// <summary>
  /// CPU構成取得 リンクデバイス情報構造体(配列) テーブルサイズ可変
  /// </summary>
  public class ST_MUC_CCIE_LINKDEVICE_ARRAY
  {
    /// <summary>リンクデバイス配列データ</summary>
    public ST_MUC_CCIE_LINKDEVICE[] aryDevices;
  }

  /// <summary>
  /// CPU構成画面 唯リンクデバイス情報
  /// </summary>
  public class ST_MUC_CCIE_LINKDEVICE_INFO
  {
    /// <summary>ユニット個別パラメータ</summary>
    public ST_MUC_CCIE_UNIT_INFO            stUnitInfo;
    /// <summary>リンクデバイス情報列</summary>
    public ST_MUC_CCIE_LINKDEVICE_ARRAY     aryLinkDeviceInfo;
  }

  /// <summary>
  /// One mapped item of a PDO mapping: a 16-bit index with a one-byte sub-index and a one-byte data
  /// type code, so the sub-index and the data type code each range from 0 to 255.
  /// </summary>
  public class ST_MUC_CCIE_PDOMAPPING_ENTRY
  {
    public byte ucDataType;
    public byte ucSubIndex;
    public ushort wIndex;
  }

  /// <summary>
  /// One PDO mapping for an axis: the axis id, three 16-bit values for configuration, mapping and
  /// memory address, and the mapped items in stMappingEntry.
  /// </summary>
  public class ST_MUC_CCIE_PDOMAPPING
  {
    public byte ucAxisID;
    public ushort wPDOConfig;
    public ushort wPDOMapping;
    public ushort wMemoryAddress;
    /// <summary>
    /// Held in a byte, so 0 to 255; the class neither derives it from stMappingEntry.Length nor
    /// checks the two against each other.
    /// </summary>
    public byte ucDataCount;
    public ST_MUC_CCIE_PDOMAPPING_ENTRY[] stMappingEntry;
  }

  /// <summary>
  /// A whole slave record: the fixed numeric block in stFixedParam, descriptive strings such as the
  /// form, unit and object file names, and one ST_MUC_CCIE_PDOMAPPING per element of stPdoMapping;
  /// with no constructor, stFixedParam and stPdoMapping start null.
  /// </summary>
  public class ST_MUC_CCIE_SLAVE_INFO
  {
    /// <summary>CC-Link CPU構成画面_共通取得トッププロパティ情報</summary>
    public ST_MUC_CCIE_SLAVE_FIXED stFixedParam;
    /// <summary>フォーム名</summary>
    public string szFormName;
    /// <summary>ユニット名</summary>
    public string szUnitName;
    /// <summary>デバイス構成ファイル種別ID</summary>
    public string szDeviceConfigID;
    /// <summary>バージョン情報</summary>
    public string szUnitVersion;
    /// <summary>CCLinkステーションタイプ</summary>
    public string szCCLinkStationMode;
    /// <summary>オブジェクトファイル名</summary>
    public string szObjectFile;
    /// <summary>PDOマッピング情報</summary>
    public ST_MUC_CCIE_PDOMAPPING[] stPdoMapping;
  }

  /// <summary>
  /// プライベートモード定義
  /// </summary>
  public class PrivateMode
  {
    /// <summary>
    /// 指定なし
    /// </summary>
    public static uint None = 0;
    /// <summary>
    /// 内部アドレス、内部信号　活性化のアクティベイト
    /// </summary>
    public static uint ActivateIntarnalAddress = 1;
  }

  /// <summary>
  /// 実行型定数
  /// </summary>
  public class ExecuteType
  {
    /// <summary>
    /// 未登録
    /// </summary>
    public static int Unregistered = 0;
    /// <summary>
    /// 初期化
    /// </summary>
    public static int Initial = 1;
    /// <summary>
    /// スキャン
    /// </summary>
    public static int Scan = 2;
    /// <summary>
    /// スタンバイ
    /// </summary>
    public static int Standby = 3;
    /// <summary>
    /// 定周期
    /// </summary>
    public static int FixedScan = 4;
    /// <summary>
    /// イベント
    /// </summary>
    public static int Event = 5;
    /// <summary>
    /// 未設定
    /// </summary>
    public static int NoExecutionType = 6;
    /// <summary>
    /// 低速定周期
    /// </summary>
    public static int LowSpeed = 7;
  }

  /// <summary>
  /// Project modes laid out as bit flags: Normal sets no bit, Process bit 0, Safety bit 1 and
  /// Duplex bit 2, so a combined mode is the OR of its bits and one flag can be tested with a
  /// bitwise AND.
  /// </summary>
  public class ProjectMode
  {
    /// <summary>
    /// All 32 bits set (4294967295), so None differs from Normal (0) and from every OR of the three
    /// flag bits, which is at most 0x07.
    /// </summary>
    public static uint None = 0xFFFFFFFF;

    public static uint Normal = 0x00;

    public static uint Process = 0x01;

    public static uint Safety = 0x02;

    public static uint Duplex = 0x04;

    /// <summary>
    /// Safety 0x02 OR Process 0x01 gives 0x03.
    /// </summary>
    public static uint ProcessSafety = Safety | Process;

    /// <summary>
    /// Safety 0x02 OR Duplex 0x04 gives 0x06.
    /// </summary>
    public static uint SafetyDuplex = Safety | Duplex;
  };

  /// <summary>
  /// PcSeriesが増えたら、ここにも追加。
  /// </summary>
  public class PcSeries
  {
    /// <summary>
    /// The codes are not contiguous: NCSeries is 4 while the others run from 10 to 13, so a series
    /// is told apart by equality with each field, not by a range.
    /// </summary>
    public static int RSeries = 10;
    public static int FXVSeries = 11;
    public static int NCSeries = 4;
    public static int LHSeries  = 12;
    public static int M2GSeries = 13;
  }
}
