namespace Mileria.SOLNORIA.Protocol.EIP {
  using System;
  using Mileria.SOLNORIA.Common;

  /// <summary>
  /// Message identifiers are hexadecimal numbers whose digits read like the decimal ranges listed
  /// below, so MSGID_00030001 is 0x00030001. A new value must keep the same hex digits as its name
  /// and fall inside its manager's range.
  /// </summary>
  public class MILALIAMessageID : SOLNORIAMessageID {
    // UnitCommunicationManager  00001XXX - 00099999
    // UnitCatalogManager        00010XXX - 00019999
    // FileManager               00020XXX - 00029999
    // UnitManager               00030XXX - 00039999
    // NetworkConfMain           00040XXX - 00049999
    // MacroToolManager          00050XXX - 00059999
    // UnitHistory               00060XXX - 00069999

    // MILALIAUnitCatalogManager 00010XXX - 00019999
    // FileManager : 00020XXX - 00021999

    // ユニット一覧
    public static readonly UInt32 MSGID_00030001 = 0x00030001;  // ユニット検索失敗
    /// <summary>
    /// The name gives no hint of the cause; the comments after these values carry the meaning the
    /// UI shows.
    /// </summary>
    public static readonly UInt32 MSGID_00030002 = 0x00030002;  // 機能なし（UNIT側EDSが無い）
    public static readonly UInt32 MSGID_00030003 = 0x00030003;  // 機能なし（ユニットアイコン取得失敗）

    // NetworkConfMain NetworkAddressControl.cs 61#
    public static readonly UInt32 MSGID_00040003 = 0x00040003;  // ユーザネットIP一覧保存通信失敗
    // NetworkConfMain NetworkAddressControl.cs 65#
    public static readonly UInt32 MSGID_00040004 = 0x00040004;  // リモートIP一覧保存通信失敗
    // NetworkConfMain NetworkAddressControl.cs 92#
    public static readonly UInt32 MSGID_00040007 = 0x00040007;  // ユーザネットIP一覧読込通信失敗

    // NetworkConfMain UnitParameterControl.cs 66#
    public static readonly UInt32 MSGID_00040010 = 0x00040010;  // 機器情報取得失敗
    // NetworkConfMain UnitParameterControl.cs 111#
    public static readonly UInt32 MSGID_00040011 = 0x00040011;  // ガイドメッセージ取得失敗
    // NetworkConfMain UnitParameterControl.cs 325#
    public static readonly UInt32 MSGID_00040012 = 0x00040012;  // 機器情報要求失敗
    /// <summary>
    /// No source location is noted for this one; it follows MSGID_00040012 in the same control.
    /// </summary>
    public static readonly UInt32 MSGID_00040013 = 0x00040013;  // ガイドメッセージ表示
    // NetworkConfMain UnitParameterControl.cs 368#
    public static readonly UInt32 MSGID_00040014 = 0x00040014;  // Idxエリア先頭アドレス入力不正
    // NetworkConfMain UnitParameterControl.cs 385#
    public static readonly UInt32 MSGID_00040015 = 0x00040015;  // Idxエリア先頭アドレス重複
    // NetworkConfMain UnitParameterControl.cs 435#
    public static readonly UInt32 MSGID_00040016 = 0x00040016;  // Idxエリア内デバイス不正
    // NetworkConfMain UnitParameterControl.cs 472#
    public static readonly UInt32 MSGID_00040017 = 0x00040017;  // AUX先頭アドレス入力不正
    // NetworkConfMain UnitParameterControl.cs 489#
    public static readonly UInt32 MSGID_00040018 = 0x00040018;  // AUX先頭アドレス重複
    // NetworkConfMain UnitParameterControl.cs 756#
    public static readonly UInt32 MSGID_00040019 = 0x00040019;  // 保存エラー
    // NetworkConfMain UnitParameterControl.cs 830#
    public static readonly UInt32 MSGID_00040020 = 0x00040020;  // Idxエリア内アドレス不正
    // NetworkConfMain UnitParameterControl.cs 854#
    public static readonly UInt32 MSGID_00040021 = 0x00040021;  // AUX先頭アドレス入力不正
    // NetworkConfMain UnitParameterControl.cs 955#
    public static readonly UInt32 MSGID_00040022 = 0x00040022;  // IDXエリアェック異常
    // NetworkConfMain UnitParameterControl.cs 277#
    public static readonly UInt32 MSGID_00040023 = 0x00040023;  // カード未装着
    /// <summary>
    /// No source location is noted for this one; it sits among the UnitParameterControl values.
    /// </summary>
    public static readonly UInt32 MSGID_00040024 = 0x00040024;  // パラメータサイズ超過
    // NetworkConfMain UnitParameterControl.cs 945#
    public static readonly UInt32 MSGID_00040025 = 0x00040025;  // 通信接続設定エリア内デバイス不正
    // NetworkConfMain UnitParameterControl.cs 419#
    public static readonly UInt32 MSGID_00040026 = 0x00040026;  // カード未対応（UNIT側ConfigAssembyが無い）
	// NetworkConfMain UnitParameterControl.cs 
	public static readonly UInt32 MSGID_00040027 = 0x00040027;	// ドキュメントファイルなし
	// NetworkConfMain UnitParameterControl.cs 
	public static readonly UInt32 MSGID_00040028 = 0x00040028;	// IDFileの不備（Change to WARNING)

    // MacroToolManager 
    // MakroToolManager DialogConnectionControl.cs 
    // MakroToolManager DialogGensisDemoControl.cs 
    // MacroToolManager DialogGensisMainControl.cs 
    public static readonly UInt32 MSGID_00050001 = 0x00050001;  // リセット対象WDTの指定異常
    /// <summary>
    /// Number 0x00050003 and 0x00050004 are not defined here; a new ID must not reuse a defined
    /// number.
    /// </summary>
    public static readonly UInt32 MSGID_00050002 = 0x00050002;  // データ設定ユニット先頭アドレスの入力異常
    // MacroToolManager DialogInitialDataControl.cs 
    public static readonly UInt32 MSGID_00050005 = 0x00050005;  // 設定対象キーの指定異常
    /// <summary>
    /// Same text as MSGID_00050002, but a separate ID for the initial data dialog.
    /// </summary>
    public static readonly UInt32 MSGID_00050006 = 0x00050006;  // データ設定ユニット先頭アドレスの入力異常

    // UnitHistory
    public static readonly UInt32 MSGID_00060001 = 0x00060001;  // 履歴名変更確定確認文言
    /// <summary>
    /// The values 00060001 to 00060016 belong to UnitHistory; 00060005 is not defined here.
    /// </summary>
    public static readonly UInt32 MSGID_00060002 = 0x00060002;  // 履歴名重複文言
    public static readonly UInt32 MSGID_00060003 = 0x00060003;  // 履歴名変更情報取得失敗
    public static readonly UInt32 MSGID_00060004 = 0x00060004;  // 履歴作成失敗
    public static readonly UInt32 MSGID_00060006 = 0x00060006;  // 履歴作成時Config取得失敗
    public static readonly UInt32 MSGID_00060007 = 0x00060007;  // ユニット切替え確定確認文言
    public static readonly UInt32 MSGID_00060008 = 0x00060008;  // 履歴ユニット切替情報取得失敗
    public static readonly UInt32 MSGID_00060009 = 0x00060009;  // ユニット切替後Config取得失敗
    public static readonly UInt32 MSGID_00060010 = 0x00060010;  // 履歴削除確定確文言
    public static readonly UInt32 MSGID_00060011 = 0x00060011;  // 履歴削除情報取得失敗
    // SOLNORIAUnitHistoryParameterControl.cs 375#
    public static readonly UInt32 MSGID_00060012 = 0x00060012;  // 履歴作成保存エラー
    /// <summary>
    /// No source location is noted for this one.
    /// </summary>
    public static readonly UInt32 MSGID_00060013 = 0x00060013;  // 稼働ユニットID出力失敗
    // SOLNORIAUnitHistoryControl.cs 553#
    public static readonly UInt32 MSGID_00060014 = 0x00060014;  // 履歴削除情報取得失敗
    // SOLNORIAUnitHistoryParameterControl.cs 1292#
    public static readonly UInt32 MSGID_00060015 = 0x00060015;  // 上書き保存確認文言
    /// <summary>
    /// Highest UnitHistory ID defined here; the next free number in sequence is 0x00060017.
    /// </summary>
    public static readonly UInt32 MSGID_00060016 = 0x00060016;  // 履歴名上限オーバー文言

    /// <summary>
    /// The private constructor blocks instances; the class is used only for its static values.
    /// </summary>
    private MILALIAMessageID() {
    }
  }
}
