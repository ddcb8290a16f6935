/*
 * Maps readable names to keys of the string-table enum GXW3StringID, reached through the PLATFORM
 * alias, so the event history dialog can refer to its texts by name. Most keys are integer
 * literals cast to the enum, with numbers between 2000001 and 2000103 or between 3000001 and
 * 3000019. The rest copy a named member of the same enum, and the last one is converted to int.
 * Every member is const, so each reference is replaced by its number when the referring code is
 * compiled. The class holds no state and needs no order of calls.
 */
using PLATFORM = Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.EventHistory
{
    /// <summary>
    /// Internal, so only code in this assembly can read these keys. Const members are implicitly
    /// static and are read as StringID.Name without an instance. Declaration order carries no
    /// meaning, because the numbers are not ascending: 2000056 sits between 2000013 and 2000014,
    /// and 3000019 appears before 2000051. A new key's number therefore has to be checked against
    /// the whole list rather than taken from its neighbour. Among the integer-cast keys no two
    /// share a number. The cast itself does not check that a number is a real table entry, because
    /// a C# enum accepts any value of its underlying type.
    /// </summary>
    internal class StringID
    {
        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_DEFAULTTITLE
        /// イベント履歴のデフォルトタイトル
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_DEFAULTTITLE = (PLATFORM.GXW3StringID)2000001;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_TAB_ERROR
        /// エラータブ
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_TAB_ERROR = (PLATFORM.GXW3StringID)2000007;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_TAB_UNITLIST
        /// ユニットリストタブ
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_TAB_UNITLIST = (PLATFORM.GXW3StringID)2000008;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_JUMPBTN
        /// 移動ボタン文字列設定
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_JUMPBTN = (PLATFORM.GXW3StringID)2000009;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_ERROR_RESET
        /// エラーリセットボタン文字列設定
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_ERROR_RESET = (PLATFORM.GXW3StringID)2000010;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_HISTORY_UPDATE
        /// イベント履歴更新ボタン文字列設定
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_HISTORY_UPDATE = (PLATFORM.GXW3StringID)2000011;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_NO
        /// 個数カラム文字列設定
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_NO = (PLATFORM.GXW3StringID)2000012;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_OCCUR
        /// 発生日時カラム文字列設定
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_OCCUR = (PLATFORM.GXW3StringID)2000013;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_EVENTTYPE
        /// イベント種別カラム文字列設定
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_EVENTTYPE = (PLATFORM.GXW3StringID)2000056;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_STATUS
        /// 状態カラム文字列設定
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_STATUS = (PLATFORM.GXW3StringID)2000014;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_STATUS_STRING
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_STATUS_STRING = (PLATFORM.GXW3StringID)2000057;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_ERRORCODE
        /// エラーコードカラム文字列設定
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_ERRORCODE = (PLATFORM.GXW3StringID)2000015;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_OUTPUT
        /// 出力カラム文字列設定
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_OUTPUT = (PLATFORM.GXW3StringID)2000016;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_ERRORCODE_HEX
        /// エラーコード(16進数)カラム文字列設定
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_ERRORCODE_HEX = (PLATFORM.GXW3StringID)2000017;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_DETAILBTN
        /// 詳細表示ボタン文字列設定
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_DETAILBTN = (PLATFORM.GXW3StringID)2000018;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_RESULT
        /// 実行結果文字列設定
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_RESULT = (PLATFORM.GXW3StringID)2000019;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_CSVBTN
        /// CSV出力ボタン文字列設定
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_CSVBTN = (PLATFORM.GXW3StringID)2000020;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_CLOSEBTN
        /// 閉じるボタン文字列設定
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_CLOSEBTN = (PLATFORM.GXW3StringID)2000021;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_UNITORG
        /// ユニットオーガニゼーション表示文字列設定
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_UNITORG = (PLATFORM.GXW3StringID)2000022;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_IO
        /// IOグループ
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_IO = (PLATFORM.GXW3StringID)2000023;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_IODATA
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_IODATA = (PLATFORM.GXW3StringID)2000058;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_EVENTNUM
        /// イベント個数
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_EVENTNUM = (PLATFORM.GXW3StringID)2000024;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_UPDATE
        /// 更新
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_UPDATE = (PLATFORM.GXW3StringID)2000025;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_CONDITION
        /// 抽出条件
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_CONDITION = (PLATFORM.GXW3StringID)2000026;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_CONDITION_INCLUDE
        /// 含む
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_CONDITION_INCLUDE = (PLATFORM.GXW3StringID)2000027;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_CONDITION_NOT_INCLUDE
        /// 含まない
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_CONDITION_NOT_INCLUDE = (PLATFORM.GXW3StringID)2000028;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_CONDITION_MATCH
        /// 一致
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_CONDITION_MATCH = (PLATFORM.GXW3StringID)2000029;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_CONDITION_START
        /// 最初から
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_CONDITION_START = (PLATFORM.GXW3StringID)2000030;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_CONDITION_END
        /// 最後から
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_CONDITION_END = (PLATFORM.GXW3StringID)2000031;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_TIMECONDITION_MATCH
        /// 以降
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_TIMECONDITION_MATCH = (PLATFORM.GXW3StringID)2000032;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_TIMECONDITION_START
        /// 最初から
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_TIMECONDITION_START = (PLATFORM.GXW3StringID)2000033;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_TIMECONDITION_END
        /// 最後から
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_TIMECONDITION_END = (PLATFORM.GXW3StringID)2000034;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MAIN_ICON_STRING
        /// タイプ文字列生成
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MAIN_ICON_STRING = (PLATFORM.GXW3StringID)2000035;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MAIN_ICON_HEAVY
        /// 重故障文字列生成
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MAIN_ICON_HEAVY = (PLATFORM.GXW3StringID)2000036;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MAIN_ICON_MIDDLE
        /// 中故障文字列生成
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MAIN_ICON_MIDDLE = (PLATFORM.GXW3StringID)2000037;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MAIN_ICON_LIGHT
        /// 軽故障文字列生成
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MAIN_ICON_LIGHT = (PLATFORM.GXW3StringID)2000038;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MAIN_ICON_WARNING
        /// 警告文字列生成
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MAIN_ICON_WARNING = (PLATFORM.GXW3StringID)2000039;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MAIN_ICON_INfO
        /// 情報文字列生成
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MAIN_ICON_INfO = (PLATFORM.GXW3StringID)2000040;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MAIN_EVENTTYPE_SYSTEM
        /// システム文字列生成
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MAIN_EVENTTYPE_SYSTEM = (PLATFORM.GXW3StringID)2000041;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MAIN_EVENTTYPE_SECURITY
        /// セキュリティ文字列生成
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MAIN_EVENTTYPE_SECURITY = (PLATFORM.GXW3StringID)2000042;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MAIN_EVENTTYPE_OPERATION
        /// 操作文字列生成
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MAIN_EVENTTYPE_OPERATION = (PLATFORM.GXW3StringID)2000043;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MAIN_EVENTTYPE_ERACE
        /// 消去文字列生成
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MAIN_EVENTTYPE_ERACE = (PLATFORM.GXW3StringID)2000044;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MAIN_CONDITION_OPERATION_START
        /// 操作文字列生成(開始)
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MAIN_CONDITION_OPERATION_START = (PLATFORM.GXW3StringID)2000045;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MAIN_CONDITION_OPERATION_DELETE
        /// 操作文字列生成(削除)
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MAIN_CONDITION_OPERATION_DELETE = (PLATFORM.GXW3StringID)2000046;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MAIN_DETAIL_TITLE
        /// 詳細表示詳細情報タイトル文字列生成
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MAIN_DETAIL_TITLE = (PLATFORM.GXW3StringID)2000047;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MAIN_DETAIL_CAUSE
        /// 詳細表示原因文字列生成
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MAIN_DETAIL_CAUSE = (PLATFORM.GXW3StringID)2000048;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MAIN_DETAIL_SOLUTION
        /// 詳細表示対策文字列生成
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MAIN_DETAIL_SOLUTION = (PLATFORM.GXW3StringID)2000049;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MAIN_ERACE_DISP
        /// エラー消去ダメッセージ表示文字列生成
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MAIN_ERACE_DISP = (PLATFORM.GXW3StringID)2000050;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MAIN_ERACE_CAUSE
        /// エラー消去ダメッセージ原因文字列生成
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MAIN_ERACE_CAUSE = (PLATFORM.GXW3StringID)3000019;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_CSV_HEADER
        /// エラー一覧CSVヘッダ文字列生成
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_CSV_HEADER = (PLATFORM.GXW3StringID)2000051;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MAIN_RADIO_ALLMATCH
        /// AND抽出一致文字列生成
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MAIN_RADIO_ALLMATCH = (PLATFORM.GXW3StringID)2000052;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MAIN_RADIO_ORMATCH
        /// OR抽出一致文字列生成
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MAIN_RADIO_ORMATCH = (PLATFORM.GXW3StringID)2000053;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MAIN_ERRORJMP
        /// エラーページへ移動文字列生成
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MAIN_ERRORJMP = (PLATFORM.GXW3StringID)2000054;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MAIN_ERRORCLEAR
        /// １個ずつ消去文字列生成
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MAIN_ERRORCLEAR = (PLATFORM.GXW3StringID)2000055;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_DATA_STATE
        /// 詳細表示にイベントが存在しない場合文字列
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_DATA_STATE = (PLATFORM.GXW3StringID)2000066;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MESSAGE_CPU_NOT_DUPLEX_ERR
        /// CPU非2重化エラーメッセージ
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MESSAGE_CPU_NOT_DUPLEX_ERR = (PLATFORM.GXW3StringID)3000007;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MESSAGE_CPU_DUPLEX_ERR
        /// CPU2重化エラーメッセージ
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MESSAGE_CPU_DUPLEX_ERR = (PLATFORM.GXW3StringID)3000008;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MESSAGE_DUPLEXSTATUS_DIFFERENCE
        /// DuplexCPU状態差異検知メッセージ
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MESSAGE_DUPLEXSTATUS_DIFFERENCE = (PLATFORM.GXW3StringID)3000009;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MESSAGE_NARROWING
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MESSAGE_NARROWING = (PLATFORM.GXW3StringID)3000010;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MESSAGE_NARROWING_DELETE
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MESSAGE_NARROWING_DELETE = (PLATFORM.GXW3StringID)3000011;

        /// <summary>
        ///IDs_ONLINE_EVENTHISTORY_PARTS_DISP_DETAILINFO
        ///「パーツ表示－詳細情報」
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_DISP_PART_DETAIL = (PLATFORM.GXW3StringID)2000067;

        /// <summary>
        ///IDs_ONLINE_EVENTHISTORY_PARTS_DISP_CAUSE
        ///「パーツ表示－原因」
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_DISP_PART_CAUSE = (PLATFORM.GXW3StringID)2000068;

        /// <summary>
        ///IDs_ONLINE_EVENTHISTORY_PARTS_DISP_DO
        ///「パーツ表示－対処」
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_DISP_PART_DO = (PLATFORM.GXW3StringID)2000069;

        /// <summary>
        ///IDS_ONLINE_EVENTHISTORY_PARTS_JUMP_STEP
        ///「部品ジャンプ-ステップ」
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_JUMP_PART_STEP = (PLATFORM.GXW3StringID)2000070;

        /// <summary>
        ///IDS_ONLINE_EVENTHISTORY_PARTS_JUMP_IO
        ///「部品ジャンプ-IO」
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_JUMP_PART_IO = (PLATFORM.GXW3StringID)2000071;

        /// <summary>
        ///IDS_ONLINE_EVENTHISTORY_PARTS_JUMP_PARAMNO
        ///「部品ジャンプ-パラメータ番号」
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_JUMP_PART_PARAMNO = (PLATFORM.GXW3StringID)2000072;

        /// <summary>
        ///IDS_ONLINE_EVENTHISTORY_PARTS_JUMP_PARAM
        ///「部品ジャンプ-パラメータ名称」
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_JUMP_PART_PARAM = (PLATFORM.GXW3StringID)2000073;

        /// <summary>
        ///IDS_ONLINE_EVENTHISTORY_PARTS_JUMP_PARAMCOUNT
        ///「部品ジャンプ-パラメータ個数」
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_JUMP_PART_PARAMCOUNT = (PLATFORM.GXW3StringID)2000074;

        /// <summary>
        ///IDS_ONLINE_EVENTHISTORY_PARTS_JUMP_BLOCKNO
        ///「部品ジャンプ-ブロック番号」
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_JUMP_PART_BLOCKNO = (PLATFORM.GXW3StringID)2000086;

        /// <summary>
        ///IDS_ONLINE_EVENTHISTORY_PARTS_JUMP_SFC_STEPNO
        ///「部品ジャンプ-SFCステップ番号」
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_JUMP_PART_SFC_STEPNO = (PLATFORM.GXW3StringID)2000087;

        /// <summary>
        ///IDS_ONLINE_EVENTHISTORY_PARTS_JUMP_SFC_TRANSITIONNO
        ///「部品ジャンプ-SFC遷移番号」
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_JUMP_PART_SFC_TRANSITIONNO = (PLATFORM.GXW3StringID)2000088;

        /// <summary>
        /// IDs_ONLINE_EVENTHISTORY_NARROWING_GROUPBOX
        /// 絞込条件GroupBoxコントロールの文字列
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_GROUPBOX_NARROWING = (PLATFORM.GXW3StringID)2000075;

        /// <summary>
        ///IDS_ONLINE_EVENTHISTORY_TITLE_CPU
        ///「CPUパラメータ設定　各ユニットのトグルボタンのタイトル」
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_TITLE_CPU = (PLATFORM.GXW3StringID)2000076;

        /// <summary>
        ///IDS_ONLINE_EVENTHISTORY_TITLE_DUPLEXCPU
        ///「2重化CPU設定　各ユニットのトグルボタンのタイトル」
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_TITLE_DUPLEXCPU = (PLATFORM.GXW3StringID)2000089;

        /// <summary>
        ///IDS_ONLINE_EVENTHISTORY_TITLE_LHCPU
        ///「LHCPU設定　各ユニットのトグルボタンのタイトル」
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_TITLE_LHCPU = (PLATFORM.GXW3StringID)2000099;

        /// <summary>
        ///IDs_ONLINE_EVENTHISTORY_CSV_CSVFILTER
        /// 保存先指定ファイルダイアログのフィルタ文字
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_CSV_CSVFILTER = (PLATFORM.GXW3StringID)2000077;

        /// <summary>
        /// IDs_ONLINE_EVENTHISTORY_REFER_UNIT_MANUAL
        /// 「ユニットマニュアル 2.1.2.6」
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_REFER_UNIT_MANUAL = (PLATFORM.GXW3StringID)2000078;

        /// <summary>
        ///IDs_ONLINE_EVENTHISTORY_TABLE_OCCUR_NOEVENT
        ///「オカレンスリストに表示するデータがありません」
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_TABLE_OCCUR_NOEVENT = (PLATFORM.GXW3StringID)2000079;

        /// <summary>
        ///IDs_ONLINE_EVENTHISTORY_DATETIME_FORMAT
        ///「年月日書式」
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_DATETIME_FORMAT = (PLATFORM.GXW3StringID)2000080;

        /// <summary>
        ///IDs_ONLINE_EVENTHISTORY_POSTIONNO
        ///「ポジション番号書式」
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_POSTIONNO = (PLATFORM.GXW3StringID)2000081;

        /// <summary>
        ///IDs_ONLINE_EVENTHISTORY_CPU_UNIT
        ///「ユニット」
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_CPU_UNIT = (PLATFORM.GXW3StringID)2000082;

        /// <summary>
        ///IDs_ONLINE_EVENTHISTORY_EXTENDED_BOARD
        ///「拡張ボード」
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_EXTENDED_BOARD = (PLATFORM.GXW3StringID)2000083;

        /// <summary>
        ///IDs_ONLINE_EVENTHISTORY_ADAPTER
        ///「アダプタ」
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_ADAPTER = (PLATFORM.GXW3StringID)2000084;

        /// <summary>
        ///IDs_ONLINE_EVENTHISTORY_CSV_HEADER_FXV
        ///「エラー一覧CSVヘッダ文字(FX-V)生成」
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_CSV_HEADER_FXV = (PLATFORM.GXW3StringID)2000085;

        /// <summary>
        ///IDS_ONLINE_EVENTHISTORY_MESSAGE_DELETE
        ///DeleteCheckメッセージ
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MESSAGE_DELETECHECK = (PLATFORM.GXW3StringID)3000001;

        /// <summary>
        ///IDS_ONLINE_EVENTHISTORY_MESSAGE_TITLE
        ///メッセージダイアログ表示用のタイトルメッセージ
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MESSAGE_TITLE = (PLATFORM.GXW3StringID)3000002;

        /// <summary>
        ///IDS_ONLINE_EVENTHISTORY_MESSAGE_CANNOT_JUMP
        ///ダウンロード,パラメータ不一致などジャンプできないときのメッセージ
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MESSAGE_CANNOT_JUMP = (PLATFORM.GXW3StringID)3000003;

        /// <summary>
        ///IDS_ONLINE_EVENTHISTORY_MESSAGE_CSV_OTHER_PROCESS
        ///「ユーザプログラムファイルが使用中」
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MESSAGE_CSV_OTHER_PROCESS = (PLATFORM.GXW3StringID)3000004;

        /// <summary>
        ///IDS_ONLINE_EVENTHISTORY_MESSAGE_JUMP_NODATA
        ///ジャンプする項目がないメッセージ文字列
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MESSAGE_JUMP_NODATA = (PLATFORM.GXW3StringID)3000005;

        /// <summary>
        ///IDS_ONLINE_EVENTHISTORY_MESSAGE_JUMP_NOSELECT
        ///ジャンプする項目が選択されていないメッセージ文字列
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MESSAGE_JUMP_NOSELECT = (PLATFORM.GXW3StringID)3000006;

        /// <summary>
        ///IDS_ONLINE_EVENTHISTORY_MESSAGE_JUMP_FILENAME_SIZEOVER
        ///部品ジャンプ時のファイル名サイズ長エラーメッセージ文字列
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MESSAGE_JUMP_FILENAME_SIZEOVER = (PLATFORM.GXW3StringID)3000013;

        /// <summary>
        ///IDS_ONLINE_EVENTHISTORY_MESSAGE_JUMP_OTHER_FILES
        ///部品ジャンプ時のファイルタイプがKW10,MW10以外エラーメッセージ文字列
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MESSAGE_JUMP_OTHER_FILES = (PLATFORM.GXW3StringID)3000014;

        /// <summary>
        ///IDS_ONLINE_EVENTHISTORY_MESSAGE_PROGRAM_FILE
        ///プログラムファイルが存在しないメッセージ文字列
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MESSAGE_PROGRAM_FILE = (PLATFORM.GXW3StringID)3000015;

        /// <summary>
        ///IDS_ONLINE_EVENTHISTORY_MESSAGE_FB_FILE
        ///ファンクションブロックファイルが存在しないメッセージ文字列
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MESSAGE_FB_FILE = (PLATFORM.GXW3StringID)3000016;

        /// <summary>
        ///IDS_ONLINE_EVENTHISTORY_MESSAGE_FUN_FILE
        ///ファンクションファイルが存在しないメッセージ文字列
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MESSAGE_FUN_FILE = (PLATFORM.GXW3StringID)3000017;

        /// <summary>
        ///IDS_ONLINE_EVENTHISTORY_MESSAGE_UNSUPPORT_FILE_VERSION
        ///バージョン不整合の時のメッセージ文字列
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MESSAGE_UNSUPPORT_FILE_VERSION = (PLATFORM.GXW3StringID)3000018;

        /// <summary>
        ///IDs_ONLINE_EVENTHISTORY_MESSAGE_EVENTHISTORY_ALLCLER
        ///「イベント履歴の全消去」
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MESSAGE_EVENTHISTORY_ALLCLER = (PLATFORM.GXW3StringID)3000012;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MAIN_PREV
        /// 前へ：一覧表示
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MAIN_PREV = (PLATFORM.GXW3StringID)2000064;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_MAIN_NEXT
        /// 次へ：一覧表示
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_MAIN_NEXT = (PLATFORM.GXW3StringID)2000065;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_CSV_HEADER_DETAILINFO5
        /// 詳細情報５
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_CSV_HEADER_DETAILINFO5 = (PLATFORM.GXW3StringID)2000100;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_PROGRESS_TITLE
        /// プログレスダイアログタイトル
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_PROGRESS_TITLE = (PLATFORM.GXW3StringID)2000059;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_PROGRESS_MAINLABEL
        /// プログレスダイアログメインラベル
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_PROGRESS_MAINLABEL = (PLATFORM.GXW3StringID)2000060;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_PROGRESS_SUBLABEL
        /// プログレスダイアログサブラベル
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_PROGRESS_SUBLABEL = (PLATFORM.GXW3StringID)2000061;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_PROGRESS_SUBLABEL_COMPACT
        /// プログレスダイアログサブラベル
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_PROGRESS_SUBLABEL_COMPACT = (PLATFORM.GXW3StringID)2000093;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_PROGRESS_CSV_TITLE
        /// 保存ダイアログタイトル
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_PROGRESS_CSV_TITLE = (PLATFORM.GXW3StringID)2000062;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_PROGRESS_CSV_MAINLABEL
        /// 保存ダイアログメインラベル
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_PROGRESS_CSV_MAINLABEL = (PLATFORM.GXW3StringID)2000063;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_DUPLEXCPU_SYSTEM_UNKNOWN
        /// 不明
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_DUPLEXCPU_SYSTEM_UNKNOWN = (PLATFORM.GXW3StringID)2000090;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_DUPLEXCPU_SYSTEM_A
        /// 系統
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_DUPLEXCPU_SYSTEM_A = (PLATFORM.GXW3StringID)2000091;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_DUPLEXCPU_SYSTEM_B
        /// 系統
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_DUPLEXCPU_SYSTEM_B = (PLATFORM.GXW3StringID)2000092;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_DUPLEXCPU_MODE_BACKUP
        /// バックアップ運転中
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_DUPLEXCPU_MODE_BACKUP = (PLATFORM.GXW3StringID)2000094;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_DUPLEXCPU_MODE_SEPARATE
        /// 分離運転中
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_DUPLEXCPU_MODE_SEPARATE = (PLATFORM.GXW3StringID)2000095;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_DUPLEXCPU_ACT_UNKNOWN
        /// ----------
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_DUPLEXCPU_ACT_UNKNOWN = (PLATFORM.GXW3StringID)2000096;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_DUPLEXCPU_ACT_CONTROL
        /// 制御中
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_DUPLEXCPU_ACT_CONTROL = (PLATFORM.GXW3StringID)2000097;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_DUPLEXCPU_ACT_STANDBY
        /// 予備系
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_DUPLEXCPU_ACT_STANDBY = (PLATFORM.GXW3StringID)2000098;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_RADIO_CONTROLLER
        /// 抽出対象(コントローラ)
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_RADIO_CONTROLLER = (PLATFORM.GXW3StringID)2000101;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_RADIO_MOTION
        /// 抽出対象(モーション)
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_RADIO_MOTION = (PLATFORM.GXW3StringID)2000102;

        /// <summary>
        /// IDS_ONLINE_EVENTHISTORY_RADIO_GROUP
        /// 抽出対象(グループ)
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_ONLINE_EVENTHISTORY_RADIO_GROUP = (PLATFORM.GXW3StringID)2000103;

            // Shared string table keys this dialog also reads (the suite's numbers).
        public const PLATFORM.GXW3StringID IDS_EVENTHISTORY_CSV_COL_ALM_HIS_RESPONSE = PLATFORM.GXW3StringID.IDS_EVENTHISTORY_CSV_COL_ALM_HIS_RESPONSE;
        /// <summary>
        /// Takes its value from the platform enum member of the same name rather than from a
        /// literal. If that member's number changes, this key follows it at the next build of this
        /// assembly. Until then the compiled code keeps the old number, since a const is copied
        /// into its users.
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_EVENTHISTORY_MULTICPU = PLATFORM.GXW3StringID.IDS_EVENTHISTORY_MULTICPU;
        /// <summary>
        /// Like its neighbours, this key keeps the platform's own name, without the ONLINE_ segment
        /// that the locally numbered keys use. Both kinds have the GXW3StringID type, so callers
        /// can pass either kind to the same parameter.
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_EVENTHISTORY_FBCPU_UNRECOGNITION = PLATFORM.GXW3StringID.IDS_EVENTHISTORY_FBCPU_UNRECOGNITION;
        /// <summary>
        /// No cast is needed here because the right-hand side is already a const enum member,
        /// unlike the integer-literal keys. The compiler rejects the line if the platform enum
        /// lacks this member, so a renamed or removed key fails the build instead of reaching run
        /// time.
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_EVENTHISTORY_FBCPU_MODETYPE_NONE = PLATFORM.GXW3StringID.IDS_EVENTHISTORY_FBCPU_MODETYPE_NONE;
        /// <summary>
        /// Writing the platform member by name keeps its number defined in one place. A literal
        /// cast here would silently diverge if the platform value were renumbered.
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_EVENTHISTORY_MCP_TITLE_FB = PLATFORM.GXW3StringID.IDS_EVENTHISTORY_MCP_TITLE_FB;
        /// <summary>
        /// The number behind this key is defined only by the platform enum. To trace which table
        /// entry a caller reads, look up that member, since this constant equals it exactly.
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_EVENTHISTORY_MCP_TITLE_LH_C = PLATFORM.GXW3StringID.IDS_EVENTHISTORY_MCP_TITLE_LH_C;
        /// <summary>
        /// Follows the same pattern as the two title keys above it. The three are independent
        /// constants, each equal to its platform counterpart, so renumbering one in the platform
        /// enum leaves the others unchanged.
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_EVENTHISTORY_MCP_TITLE = PLATFORM.GXW3StringID.IDS_EVENTHISTORY_MCP_TITLE;
        /// <summary>
        /// As an alias, this key may carry the same number as one of the integer-cast keys above.
        /// The distinct-number property that holds for the literal keys cannot be checked for
        /// aliased ones from this class. If two StringID constants used as case labels in one
        /// switch evaluated to the same value, that switch would fail to compile.
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_EVENTHISTORY_DEVICE = PLATFORM.GXW3StringID.IDS_EVENTHISTORY_DEVICE;
        /// <summary>
        /// This is a separate constant from IDS_ONLINE_EVENTHISTORY_MAIN_ERRORCLEAR (2000055) and
        /// IDS_ONLINE_EVENTHISTORY_ERROR_RESET (2000010) despite the similar names. Each takes its
        /// value from its own source, so pick by the exact name, and changing one leaves the others
        /// as they are.
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_EVENTHISTORY_ERRCLEAR = PLATFORM.GXW3StringID.IDS_EVENTHISTORY_ERRCLEAR;
        /// <summary>
        /// Comes from the COMMON_ group of the platform enum rather than an EVENTHISTORY_ one.
        /// Re-declaring it here lets code reach it as StringID.IDS_COMMON_WIN_LOGOFF, alongside the
        /// dialog's own keys.
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_COMMON_WIN_LOGOFF = PLATFORM.GXW3StringID.IDS_COMMON_WIN_LOGOFF;
        /// <summary>
        /// Also a COMMON_ key. Its value is whatever the platform enum gives IDS_COMMON_APPNAME,
        /// fixed into this assembly when it is built.
        /// </summary>
        public const PLATFORM.GXW3StringID IDS_COMMON_APPNAME = PLATFORM.GXW3StringID.IDS_COMMON_APPNAME;
        /// <summary>
        /// Unlike every other member, this one is an int. C# requires the explicit conversion here
        /// because no implicit conversion exists from an enum to int. Code using it gets a plain
        /// number, so passing it where a GXW3StringID is expected needs a cast back, as in
        /// (PLATFORM.GXW3StringID)StringID.IDS_OPT_CHILD_SFC_EDITOR_MELSAP_L_INSTRUCTION. The
        /// conversion is still a constant expression, so the const declaration is allowed.
        /// </summary>
        public const int IDS_OPT_CHILD_SFC_EDITOR_MELSAP_L_INSTRUCTION = (int)PLATFORM.GXW3StringID.IDS_OPT_CHILD_SFC_EDITOR_MELSAP_L_INSTRUCTION;
    }
}
