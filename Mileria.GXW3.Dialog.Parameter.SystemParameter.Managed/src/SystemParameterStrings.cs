namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    using Mileria.GXW3.Resource.StringTable.Managed;

    /// <summary>
    /// システムパラメータメッセージ 
    /// </summary>
    internal static class SystemParameterStrings
    {
        /// <summary>
        /// GXWORKS3.
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_APP_NAME = (GXW3StringID)(10000);

        /// <summary>
        /// OK
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_OK = (GXW3StringID)(10019);

        /// <summary>
        /// 前回の編集操作が破棄されます。NN作業を続けてもよろしいですか？
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_EDITTING_WARNING = (GXW3StringID)(20000 + 3);

        /// <summary>
        /// {WIN32}の値が設定可能範囲を超えています。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_OVERRANGE = (GXW3StringID)(20000 + 11);

        /// <summary>
        /// ペーストに失敗しました。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_PASTE = (GXW3StringID)(20000 + 12);

        /// <summary>
        /// （スロットなし）
        /// </summary>
        public const GXW3StringID IDS_UNIT_NAME_SLOT_EMPTY = (GXW3StringID)1500000002;

        /// <summary>
        /// メインベースユニット：指定されていません
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_BASE_SLOT_NONE = (GXW3StringID)62000;

        /// <summary>
        /// メインベースユニット：スロットのみ【{0}】
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_BASE_SLOT_EMPTY = (GXW3StringID)62001;

        /// <summary>
        /// メインベースユニットの電源ユニットと増設ケーブルユニットの組み合わせが不適切です
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_BASE_POWER_UNMATCH = (GXW3StringID)62002;

        /// <summary>
        /// Q6DB系列のベースユニットを選択されました。【Q5MB拡張ベースユニットの取り付け個数（Q5mB_Base_Extciom）と増設ケーブルユニットの取り付け個数（Extciom）】の設定は無視されます
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_BASE_QBASE_POSITION = (GXW3StringID)62003;

        /// <summary>
        /// ベースユニットリストに接続している増設ケーブルユニットと、増設ケーブルリストの増設ケーブルユニットが違います。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_BASE_CABLE_UNMATCH = (GXW3StringID)62004;

        /// <summary>
        /// 帰属CPUの増設スロット数が、32n＋{0}（スロット）を超えています。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SLOT_MULTICPU_OVER = (GXW3StringID)62005;

        /// <summary>
        /// スロット【{0}】：入出力No.が設定可能範囲を超えています。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SLOT_XYNO_RANGE_OVER = (GXW3StringID)62006;

        /// <summary>
        /// スロット【{0}】：入出力No.を指定できないスロットを使用しています。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SLOT_XYNO_BIND_ERROR = (GXW3StringID)62007;

        /// <summary>
        /// スロット【{0}】：入出力No.が重複しています。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SLOT_XYNO_DUPLICATE_ERROR = (GXW3StringID)62008;

        /// <summary>
        /// スロット【{0}】：スロット数が指定できる点数の範囲を超えています。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SLOT_IONUM_TOTAL_OVER = (GXW3StringID)62009;

        /// <summary>
        /// スロット【{0}】：スロット終端との中間に1スロット領域を確保できないユニットを使用しています。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SLOT_RESERVE_ERROR = (GXW3StringID)62010;

        /// <summary>
        /// スロット【{0}】：スロット数が指定されていません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SLOT_IONUM_NONE = (GXW3StringID)62011;

        /// <summary>
        /// スロット【{0}】:[拡張ベースユニットのCPUスロット]以降に、CPUユニットが挿入できません
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SLOT_CPU_UNIT_ERROR = (GXW3StringID)62012;

        /// <summary>
        /// 安全側の値がセットされました
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_DEFAULT_SET = (GXW3StringID)62013;

        /// <summary>
        /// 処理が成功しました
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SUCCESS = (GXW3StringID)62014;

        /// <summary>
        /// CPUを選択してください
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SELECT_CPU = (GXW3StringID)62015;

        /// <summary>
        /// 入出力割付の設定が未定義です
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SELECT_ITEM = (GXW3StringID)62016;

        /// <summary>
        /// 入出力点数：【{0}】を超えているユニットがあります
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_UNIT_IONUM_OVER = (GXW3StringID)62017;

        /// <summary>
        /// 入出力専有点数：32*mのスロット数がmの値を超えています
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_CPU_SLOT_OVER = (GXW3StringID)62018;

        /// <summary>
        /// 外部信号による切り替え
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_CHANGE_BASE_MODE = (GXW3StringID)62019;

        /// <summary>
        /// N
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_BASE_NO = (GXW3StringID)62020;

        /// <summary>
        /// ベース
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_BASE = (GXW3StringID)62021;

        /// <summary>
        /// ベースユニット
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_BASENAME_SELECT = (GXW3StringID)62022;

        /// <summary>
        /// スロット数
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_SLOTNUM = (GXW3StringID)62023;

        /// <summary>
        /// [拡張ベースユニットのCPUスロット]以降のスロット数を選択してください
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_SLOTNUM_SELECT = (GXW3StringID)62024;

        /// <summary>
        /// 主電源ユニット
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_POWER_UNIT = (GXW3StringID)62025;

        /// <summary>
        /// 主電源仕様のスロットを選択してください
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_POWER_UNIT_SELECT = (GXW3StringID)62026;

        /// <summary>
        /// 増設ケーブルユニット名
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_EX_CABLE = (GXW3StringID)62027;

        /// <summary>
        /// 増設ケーブルが必要な場合はユニット名を選択してください
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_EX_CABLE_SELECT = (GXW3StringID)62028;

        /// <summary>
        /// スロット0
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_SLOT = (GXW3StringID)62029;

        /// <summary>
        /// ユニット名
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_TYPE_NAME = (GXW3StringID)62030;

        /// <summary>
        /// スロットにユニット名を設定してください
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_TYPE_NAME_SET = (GXW3StringID)62031;

        /// <summary>
        /// 予約スロット設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_RESERVE_SETTING = (GXW3StringID)62032;

        /// <summary>
        /// スロットに予約スロット設定を設定してください
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_RESERVE_SETTING_SET = (GXW3StringID)62033;

        /// <summary>
        /// スロット数設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_SLOTNUM_SETTING = (GXW3StringID)62034;

        /// <summary>
        /// スロットにスロット数設定を設定してください
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_SLOTNUM_SETTING_SET = (GXW3StringID)62035;

        /// <summary>
        /// 入出力No.設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_XYNO_SETTING = (GXW3StringID)62036;

        /// <summary>
        /// 入出力No.を設定してください
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_XYNO_SETTING_SET = (GXW3StringID)62037;

        /// <summary>
        /// マスタCPU設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_MASTERCPU_SETTING = (GXW3StringID)62038;

        /// <summary>
        /// マスタCPUスロット設定を設定してください
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_MASTERCPU_SETTING_SET = (GXW3StringID)62039;

        /// <summary>
        /// エラー時動作設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_ERROR_MODE_SETTING = (GXW3StringID)62040;

        /// <summary>
        /// マルチCPUシステム設定のエラー時動作設定を設定してください
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_ERROR_MODE_SETTING_SET = (GXW3StringID)62041;

        /// <summary>
        /// 資料
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABLEL_ITEM = (GXW3StringID)62042;

        /// <summary>
        /// 資料
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABLEL_SETTING = (GXW3StringID)62043;

        /// <summary>
        /// メインベースユニット
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABLEL_BASE0 = (GXW3StringID)62044;
        
        /// <summary>
        /// 拡張ベースユニット1
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABLEL_BASE1 = (GXW3StringID)62045;

        /// <summary>
        /// 拡張ベースユニット2
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABLEL_BASE2 = (GXW3StringID)62046;

        /// <summary>
        /// 拡張ベースユニット3
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABLEL_BASE3 = (GXW3StringID)62047;

        /// <summary>
        /// 拡張ベースユニット4
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABLEL_BASE4 = (GXW3StringID)62048;

        /// <summary>
        /// 拡張ベースユニット5
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABLEL_BASE5 = (GXW3StringID)62049;
        
        /// <summary>
        /// 拡張ベースユニット6
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABLEL_BASE6 = (GXW3StringID)62050;

        /// <summary>
        /// 拡張ベースユニット7
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABLEL_BASE7 = (GXW3StringID)62051;

        /// <summary>
        /// 入出力割付設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABLEL_BASE_ALL = (GXW3StringID)62052;

        /// <summary>
        /// 空きスロット設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABLEL_EMPTYSLOT_SETTING = (GXW3StringID)62053;

        /// <summary>
        /// 資料
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_EMPTYSLOT_SETTING = (GXW3StringID)62054;

        /// <summary>
        /// スロット【{0}】
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABLEL_EMPTYSLOT = (GXW3StringID)62055;

        /// <summary>
        /// 一括セット
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_EMPTYSLOT_ALLSETTING = (GXW3StringID)62056;
        
        /// <summary>
        /// 増設ケーブルユニット{0}の設定が間違っています
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABLEL_EXTENSION_N = (GXW3StringID)62057;
        
        /// <summary>
        /// 帰属CPU
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABLEL_OWNCPU = (GXW3StringID)62058;

        /// <summary>
        /// 入出力ユニット汎用設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABLEL_GENERAL_IOUNIT = (GXW3StringID)62059;

        /// <summary>
        /// インテリジェントユニット汎用設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABLEL_GENERAL_INTELLI = (GXW3StringID)62060;
        
        /// <summary>
        /// 空きスロット
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_RESERVE = (GXW3StringID)62061;

        /// <summary>
        /// シーケンサ装置のスロットを専有する
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_OCCUPATION_SLOT = (GXW3StringID)62062;
        
        /// <summary>
        /// PCから読み出し
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_BUTTON_PCREAD = (GXW3StringID)62063;

        /// <summary>
        /// 現在の設定を表示
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_BUTTON_VIEW_SETTING = (GXW3StringID)62064;

        /// <summary>
        /// ↑
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_BUTTON_UP = (GXW3StringID)62065;

        /// <summary>
        /// ↓
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_BUTTON_DOWN = (GXW3StringID)62066;

        /// <summary>
        /// 未装着
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_IONUM_0 = (GXW3StringID)62067;

        /// <summary>
        /// 16
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_IONUM_16 = (GXW3StringID)62068;

        /// <summary>
        /// 32
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_IONUM_32 = (GXW3StringID)62069;

        /// <summary>
        /// 48
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_IONUM_48 = (GXW3StringID)62070;

        /// <summary>
        /// 64
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_IONUM_64 = (GXW3StringID)62071;

        /// <summary>
        /// 128
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_IONUM_128 = (GXW3StringID)62072;

        /// <summary>
        /// 256
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_IONUM_256 = (GXW3StringID)62073;

        /// <summary>
        /// 512
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_IONUM_512 = (GXW3StringID)62074;

        /// <summary>
        /// 1024
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_IONUM_1024 = (GXW3StringID)62075;

        /// <summary>
        /// 自動認識
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_AUTO = (GXW3StringID)62076;

        /// <summary>
        /// 詳細設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_DETAIL = (GXW3StringID)62077;

        /// <summary>
        /// 未装着
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_UNDISP = (GXW3StringID)62078;

        /// <summary>
        /// 取消
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_BUTTON_CANCEL = (GXW3StringID)62079;

        /// <summary>
        /// 入出力割付
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_IOASSIGN = (GXW3StringID)62080;

        /// <summary>
        /// 資料
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_COL_ITEM = (GXW3StringID)62081;

        /// <summary>
        /// 設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_DETAIL_SET = (GXW3StringID)62082;

        /// <summary>
        /// 自CPU以外のCPUが設定したスロットは、マイグレーション出来ません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_MASTERCPU_SET = (GXW3StringID)62083;

        /// <summary>
        /// 画面の拡張追加表示を行うベースユニット
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_EXVIEW_SET = (GXW3StringID)62084;

        /// <summary>
        /// ベースの動作モード
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_BASE_MODE = (GXW3StringID)62085;

        /// <summary>
        /// なし
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_RESERVE_NONE = (GXW3StringID)62086;

        /// <summary>
        /// シーケンサ装置のスロットを専有しない
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_RESERVE_INVALID = (GXW3StringID)62087;

        /// <summary>
        /// CPU-No.1
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_MULTICPU_1 = (GXW3StringID)62088;

        /// <summary>
        /// CPU-No.2
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_MULTICPU_2 = (GXW3StringID)62089;

        /// <summary>
        /// CPU-No.3
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_MULTICPU_3 = (GXW3StringID)62090;

        /// <summary>
        /// CPU-No.4
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_MULTICPU_4 = (GXW3StringID)62091;

        /// <summary>
        /// その他CPUは停止、自CPUは継続
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_ERRMODE_0 = (GXW3StringID)62092;

        /// <summary>
        /// 全CPUは継続
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_ERRMODE_1 = (GXW3StringID)62093;

        /// <summary>
        /// その他CPUは継続、自CPUは停止
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_ERRMODE_2 = (GXW3StringID)62094;

        /// <summary>
        /// 2進数
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_BIN = (GXW3StringID)62095;

        /// <summary>
        /// 10進数
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_DEX = (GXW3StringID)62096;

        /// <summary>
        /// 16進数
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_HEX = (GXW3StringID)62097;

        /// <summary>
        /// [拡張ベースユニットのCPUスロット]以降にも拡張ベースユニットを使用
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_EXBASE_UNIT = (GXW3StringID)62098;

        /// <summary>
        /// [拡張ベースユニットのCPUスロット]以降に基本ベースユニットを使用
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_BASICBASE_UNIT = (GXW3StringID)62099;

        /// <summary>
        /// [拡張ベースユニットのCPUスロット]以降にR-EX.I/Oユニットを使用
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_RQ_EXBASE_UNIT = (GXW3StringID)62100;

        /// <summary>
        /// R系列
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_R_SERIES = (GXW3StringID)62101;

        /// <summary>
        /// Q系列
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_Q_SERIES = (GXW3StringID)62102;

        /// <summary>
        /// ユニット名設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_TYPENAME_SELECT = (GXW3StringID)62103;

        /// <summary>
        /// ベースユニット設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_BASENAME_SELECT = (GXW3StringID)62104;

        /// <summary>
        /// PLCシリーズ
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_PC_SERIES = (GXW3StringID)62105;

        /// <summary>
        /// ベース区分
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_BASE_KIND = (GXW3StringID)62106;

        /// <summary>
        /// ベースユニット名
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_BASENAME = (GXW3StringID)62107;

        /// <summary>
        /// スロット数
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_SLOTNUM = (GXW3StringID)62108;

        /// <summary>
        /// 電源ユニット設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_POWERUNIT_SELECT = (GXW3StringID)62109;

        /// <summary>
        /// 電源ユニット区分
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_POWERUNIT_KIND = (GXW3StringID)62110;

        /// <summary>
        /// 電源ユニット名
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_POWERUNIT_NAME = (GXW3StringID)62111;

        /// <summary>
        /// 増設ケーブル設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_EX_CABLE_NAME_SELECT = (GXW3StringID)62112;

        /// <summary>
        /// 増設ケーブルユニット名
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_EX_CABLE_NAME = (GXW3StringID)62113;

        /// <summary>
        /// 入出力割付設定をシーケンサ本体から読み出します。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_PCREAD_START = (GXW3StringID)62114;

        /// <summary>
        /// スロットの入出力点数を入力(2~{0})
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_IONUM_N = (GXW3StringID)62115;

        /// <summary>
        /// 装着
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_DISP = (GXW3StringID)62116;

        /// <summary>
        /// 元に戻す
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MENU_UNDO = (GXW3StringID)62117;

        /// <summary>
        /// やり直す
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MENU_REDO = (GXW3StringID)62118;

        /// <summary>
        /// 切り取り
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MENU_CUT = (GXW3StringID)62119;

        /// <summary>
        /// コピー
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MENU_COPY = (GXW3StringID)62120;

        /// <summary>
        /// 貼り付け
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MENU_PASTE = (GXW3StringID)62121;

        /// <summary>
        /// マルチシステムの構成情報が変更されているので、ＰＣから読み出しボタンを押して入出力割付設定をシーケンサ本体から再読み込みしてください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_REFRESH_SETTING = (GXW3StringID)62122;

        /// <summary>
        /// 読込割付未設定ではパラメータへの書込ができません
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_NOT_IO_SETTING = (GXW3StringID)62123;

        /// <summary>
        /// 動作
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_UPDOWN = (GXW3StringID)62124;

        /// <summary>
        /// システム設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL = (GXW3StringID)62136;

        /// <summary>
        /// 入出力割付
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_TAB_IOASSIGNMENT = (GXW3StringID)62154;

        /// <summary>
        /// マルチCPU設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_TAB_MULTICPU = (GXW3StringID)62155;

        /// <summary>
        /// 同期設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_TAB_SYNCHRO = (GXW3StringID)62156;

        /// <summary>
        /// シーケンサ装置のスロットを専有する（資料）
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_OCCUPATION_STRING = (GXW3StringID)62157;

        /// <summary>
        /// パラメータの書込が完了しました。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_FINISH = (GXW3StringID)62158;

        /// <summary>
        /// ＣＰＵユニットが{0}ユニットと異なります。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_BASEUNIT_UNMATCH = (GXW3StringID)62160;

        /// <summary>
        /// ＣＰＵユニットとメイン基本ベースが{0}か下記以外の組み合わせです。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_BASE_SLOT_DEFAULT_UNMATCH = (GXW3StringID)62161;

        /// <summary>
        /// CPUとメイン基本ベースの組み合わせ情報のファイルオープンに失敗しました。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABLEL_GENERAL_CPU = (GXW3StringID)62169;

        /// <summary>
        /// シーケンサ装置の実際のシステム構成と設定が一致しません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_DIVERSION = (GXW3StringID)62170;

        /// <summary>
        /// セキュリティ設定が異なります
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_DIVERSION_LABEL = (GXW3StringID)62171;

        /// <summary>
        /// セキュリティの設定を合わせてください
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_DIVERSION_GUIDANCE = (GXW3StringID)62172;

        /// <summary>
        /// OK
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_DIVERSION_OKBUTTON = (GXW3StringID)62173;

        /// <summary>
        /// CPU種類
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_DIVERSION_CPU = (GXW3StringID)62174;

        /// <summary>
        /// ダイバージェンスチェック
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_DIVERSION = (GXW3StringID)62175;

        /// <summary>
        /// ダイバージェンスチェックでエラーが発生しました。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_DIVERSION_ERR = (GXW3StringID)62176;

        /// <summary>
        /// 同じスロットに二つの増設リモートI/Oユニットの設定をすることはできません
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SLOT_COMFIRM = (GXW3StringID)62177;

        /// <summary>
        /// シーケンサ装置のシステム構成と設定（システム名、ユニット、CPU種類）を確認してください
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_DIVERSION_GUIDANCE2 = (GXW3StringID)62178;

        /// <summary>
        /// Local変数の入出力No.に変更はありません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_IO_NO_CHANGE = (GXW3StringID)62179;

        /// <summary>
        /// スロット【{0}】：入出力No.(他ユニット)が重複しています。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SLOT_XYNO_DUPLICATE_OTHER_ERROR = (GXW3StringID)62180;

        /// <summary>
        /// 当該のCPUに登録するユニットが1つも設定されていません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_OWNCPU_NOTHING_ERROR = (GXW3StringID)62181;

        /// <summary>
        /// 当該のスロットに設定された帰属が解除されます。
        /// よろしいですか？
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_DELETE_MULTICPUINFO_DATA = (GXW3StringID)62183;

        /// <summary>
        /// 各種設定が可能な最大スロット数は{{0}}です。
        /// その他CPUのスロットに設定されている内容は保存されません。
        /// <BR>
        /// <BR>
        /// 変更後はその他のスロットに対してもシステム設定を行うことを推奨します。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_BASE_CAUTION = (GXW3StringID)62184;

        /// <summary>
        /// CPUの再設定によりメインスロット以降のユニットパラメータはすべて削除されます。
        /// {{0}}
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_DELETE_UNITPARAM_CONFIRM = (GXW3StringID)62185;

        /// <summary>
        /// 割込み
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_UNITKIND_INTERRUPT = (GXW3StringID)62186;

        /// <summary>
        /// 高速
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_UNITKIND_HIGHSPEED_INPUT = (GXW3StringID)62187;

        /// <summary>
        /// 入力
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_UNITKIND_INPUT = (GXW3StringID)62188;

        /// <summary>
        /// 出力
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_UNITKIND_OUTPUT = (GXW3StringID)62189;

        /// <summary>
        /// 混合
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_UNITKIND_INPUTOUTPUT_MIX = (GXW3StringID)62190;
        
        /// <summary>
        /// 入出力割付が未定義のスロットがあるのでX/Y番号の最適化ができません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MULTICPU_XYNO_SORT_CONFIRM = (GXW3StringID)62194;
        
        /// <summary>
        /// メインベースの動作モードが{0}ベースと違います。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_BASEMODE_UNMATCH1 = (GXW3StringID)62195;

        /// <summary>
        /// 拡張ベースの動作モードがメインベースと違います。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_BASEMODE_UNMATCH2 = (GXW3StringID)62196;

        /// <summary>
        /// 下位のスロットからⅠ/Ｏ番号を割り当てたユニットを挿入する場合は、1スロットをブランク(挿入したユニットのスロットで、"未装着"と表示されるユニット)にするとともに、入出力No.を、（最大入出力点数）×（ブランクにするスロット数）分だけ、大きくなるように変更してください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_2SLOTEMPTY_XYNO_ERROR = (GXW3StringID)62197;

        /// <summary>
        /// ポジション
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_SET_POSITION = (GXW3StringID)62198;

        /// <summary>
        /// ポジション
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_SET_POSITION_SET = (GXW3StringID)62199;
        
        /// <summary>
        /// ユニット形名設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_TYPE_NAME_FXV = (GXW3StringID)62200;

        /// <summary>
        /// スロットにユニット形名を設定してください
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_TYPE_NAME_SET_FXV = (GXW3StringID)62201;

        /// <summary>
        /// 予約ユニット設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_RESERVE_UNIT_SETTING = (GXW3StringID)62202;

        /// <summary>
        /// スロットに予約ユニット設定を設定してください
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_RESERVE_UNIT_SETTING_SET = (GXW3StringID)62203;

        /// <summary>
        /// 種類ユニット管理番号設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_INTRI_UNITNO = (GXW3StringID)62204;

        /// <summary>
        /// スロットに的を指定したユニット管理番号を設定してください
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_INTRI_UNITNO_SET = (GXW3StringID)62205;

        /// <summary>
        /// シリアルCH設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_SERIAL_CH = (GXW3StringID)62206;

        /// <summary>
        /// シリアルCH番号を入力してください
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_SERIAL_CH_SET = (GXW3StringID)62207;

        /// <summary>
        /// 占有スロット数設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_OCCUPY_NUM = (GXW3StringID)62208;

        /// <summary>
        /// 占有スロット数を入力してください
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_OCCUPY_NUM_SET = (GXW3StringID)62209;

        /// <summary>
        /// 両方搭載可能
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_FXVCPU_ALL = (GXW3StringID)62210;

        /// <summary>
        /// ポインタ用（32MRES専用）
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_FXVCPU_32MRES = (GXW3StringID)62211;

        /// <summary>
        /// ポインタ用（32MTES専用）
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_FXVCPU_32MTES = (GXW3StringID)62212;

        /// <summary>
        /// モーション用（32MTESS専用）
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_FXVCPU_32MTESS = (GXW3StringID)62213;

        /// <summary>
        /// なし
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_RESERVE_UNIT_NONE = (GXW3StringID)62214;

        /// <summary>
        /// 予約ユニット
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_RESERVE_UNIT = (GXW3StringID)62215;

        /// <summary>
        /// ユニット単位に設定する
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_SET_POSITION_UNIT = (GXW3StringID)62216;

        /// <summary>
        /// アダプタ単位に設定する
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_SET_POSITION_ADPT = (GXW3StringID)62217;

        /// <summary>
        /// マスタCPUが設定されていません
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MASTERCPU_NONE_ERROR = (GXW3StringID)62219;
        
        /// <summary>
        /// 入出力割付が未設定です
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_XY_NONE = (GXW3StringID)62220;

        /// <summary>
        /// 全CPUを継続
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_ERROR_MODE_SETTING_SET_SINGLE_CPU = (GXW3StringID)62221;

        /// <summary>
        /// 最大のスロット数を超えています
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SLOT_OVERBASE = (GXW3StringID)62222;

        /// <summary>
        /// マルチCPUの入出力割付は同期設定を行っているため、変更できません。
        /// <br/>入出力割付を変更する場合は同期設定部にある「同期設定を行う」チェックを外してください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_USESYNCHRO_CANTCHANGE_IOASSIGNMENT = (GXW3StringID)62223;

        /// <summary>
        /// ファイルが見つかりません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_FILE_NOT_FOUND = (GXW3StringID)62224;

        /// <summary>
        /// [拡張ベースユニットのCPUスロット]以降に割り付けられている電源ユニット、メイン/増設ケーブルユニットが無効になります。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_NOTE_DELETE_CPU = (GXW3StringID)62225;

        /// <summary>
        /// CPU(1スロット)
        /// </summary>
        public const GXW3StringID IDS_SYSTEM_GENERAL_CPU_1SLOT = (GXW3StringID)62226;

        /// <summary>
        /// CPU(2スロット)
        /// </summary>
        public const GXW3StringID IDS_SYSTEM_GENERAL_CPU_2SLOT = (GXW3StringID)62227;

        /// <summary>
        /// CPU(3スロット)
        /// </summary>
        public const GXW3StringID IDS_SYSTEM_GENERAL_CPU_3SLOT = (GXW3StringID)62228;

        /// <summary>
        /// IOユニット（1スロット占有）
        /// </summary>
        public const GXW3StringID IDS_SYSTEM_GENERAL_IO_1SLOT = (GXW3StringID)62229;

        /// <summary>
        /// IOユニット（2スロット占有）
        /// </summary>
        public const GXW3StringID IDS_SYSTEM_GENERAL_IO_2SLOT = (GXW3StringID)62230;

        /// <summary>
        /// IOユニット（3スロット占有）
        /// </summary>
        public const GXW3StringID IDS_SYSTEM_GENERAL_IO_3SLOT = (GXW3StringID)62231;

        /// <summary>
        /// インテリジェント（1スロット占有）
        /// </summary>
        public const GXW3StringID IDS_SYSTEM_GENERAL_INTELLI_1SLOT = (GXW3StringID)62232;

        /// <summary>
        /// インテリジェント（2スロット占有）
        /// </summary>
        public const GXW3StringID IDS_SYSTEM_GENERAL_INTELLI_2SLOT = (GXW3StringID)62233;

        /// <summary>
        /// インテリジェント（3スロット占有）
        /// </summary>
        public const GXW3StringID IDS_SYSTEM_GENERAL_INTELLI_3SLOT = (GXW3StringID)62234;

        /// <summary>
        /// スロットを選択してください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_IOASSIGNMENT_NODE = (GXW3StringID)62235;

        /// <summary>
        /// PLC1枚目のエンジニアリングツールから機種変更してください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_UNABLE_CHANGE_PLC1_CPU = (GXW3StringID)62236;

        /// <summary>
        /// パラメータに適正なスロットが設定されておりません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_NO_SLOT = (GXW3StringID)62237;
        
        /// <summary>
        /// ユニット形名が正しく設定されていません
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_CONFIG_FXV = (GXW3StringID)62238;

        /// <summary>
        /// 正しいユニット形名が入力されていません
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_CONFIG_SET_FXV = (GXW3StringID)62239;

        /// <summary>
        /// ユニットのチェックを行わない
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_CONFIG_FXV_NOT_CHECK = (GXW3StringID)62240;

        /// <summary>
        /// ユニットのチェックを行う
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_CONFIG_FXV_CHECK = (GXW3StringID)62241;

        /// <summary>
        /// スロット数を変更した結果、その他CPUのスロットに設定されている内容が破棄される恐れがあります。<br/>
        /// 変更後はその他のスロットに対してもシステム設定を行うことを推奨します。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SLOT_NUM_CHANGED =  (GXW3StringID)62242;

        /// <summary>
        /// CPUの機種を変更した結果、すべてのマルチCPUパラメータ、及び、再設定したCPUに設定したユニットパラメータ内容は初期化されます。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_CPU_NAME_CHANGED = (GXW3StringID)62243;

        /// <summary>
        /// 外部スロット設定の範囲外のCPUです。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_UNABLE_CHANGE_CPU_OUT_RANGE = (GXW3StringID)62244;

        /// <summary>
        /// CPUの機種と外部スロット設定のシステム構成が一致しないため設定できません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_UNABLE_CHANGE_CPU_RELATION = (GXW3StringID)62245;

        /// <summary>
        /// メインベースの{0}をメインベースに取り付けることはできません。拡張ベースをメインベースに取り付けてください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_BASE_UNIT_SERIES_UNMATCH = (GXW3StringID)62246;

        /// <summary>
        /// スロット【{0}】：接続できるベースユニット台数を、システム上最大設定可能　台数{1}を超えています。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_TOTAL_SLOT_COUNT_OVER = (GXW3StringID)62247;

        /// <summary>
        /// 増設CHを子に持っていない子{0}が設定されています。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SLOT_NO_EXT_CHILD_UNIT_ERROR = (GXW3StringID)62248;

        /// <summary>
        /// スロット【{1}】:{0}スロットを超えています。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SLOT_PAIR_UNIT_OUT_OF_BASE_ERROR = (GXW3StringID)62249;

        /// <summary>
        /// 増設CHに増設CHを子に持っていない親{0}が設定されています。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SLOT_NO_EXT_PARENT_UNIT_ERROR = (GXW3StringID)62250;

        /// <summary>
        /// 増設CHの子の帰属CPUがマスタCPUではありません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SLOT_EXT_CHILD_UNIT_MASTERCPU_ERROR = (GXW3StringID)62251;

        /// <summary>
        /// CPU
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_NAME_SLOT_CPU = (GXW3StringID)62252;

        /// <summary>
        /// スロット
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_NAME_SLOT = (GXW3StringID)62253;

        /// <summary>
        /// である。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SLOT_PAIR_UNIT_OUT_OF_BASE_ERROR_MAIN_BESE = (GXW3StringID)62254;

        /// <summary>
        /// スロット）を超えています。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SLOT_PAIR_UNIT_OUT_OF_BASE_ERROR_EXT_BESE = (GXW3StringID)62255;

        /// <summary>
        /// ）で親になることはできない。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SLOT_PAIR_UNIT_OUT_OF_BASE_ERROR2 = (GXW3StringID)62256;

        /// <summary>
        /// 入力ユニットのみのベース上に出力ユニットを設定することはできません
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_INPUTNUM = (GXW3StringID)62257;

        /// <summary>
        /// スロット数を入力してください(0～{0})
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_INPUTNUM = (GXW3StringID)62258;

        /// <summary>
        /// 出力ユニットのみのベース上に入力ユニット設定することはできません
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_OUTPUTNUM = (GXW3StringID)62259;

        /// <summary>
        /// スロット数を入力してください(0～{0})
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_OUTPUTNUM = (GXW3StringID)62260;

        /// <summary>
        /// プロジェクトに登録されているユニットのみが入力可能です
        /// </summary>
        public const GXW3StringID IDS_SYSTEM_MSG_PROJECTANDUNIT_CHECK = (GXW3StringID)62261;

        /// <summary>
        /// アダプタ
        /// </summary>
        public const GXW3StringID IDS_SYSTEM_GENERALUNIT_FXV_ADP = (GXW3StringID)62262;

        /// <summary>
        /// 入出力ユニット
        /// </summary>
        public const GXW3StringID IDS_SYSTEM_GENERALUNIT_FXV_IN_OUT_UNIT = (GXW3StringID)62263;

        /// <summary>
        /// 電源ユニット
        /// </summary>
        public const GXW3StringID IDS_SYSTEM_GENERALUNIT_FXV_POWER = (GXW3StringID)62264;

        /// <summary>
        /// インテリジェント機能ユニット
        /// </summary>
        public const GXW3StringID IDS_SYSTEM_GENERALUNIT_FXV_INTELLI_UNIT = (GXW3StringID)62265;

        /// <summary>
        /// PLC内CPUユニットとシステム設定のCPU機種が違います
        /// </summary>
        public const GXW3StringID IDS_ERROR_CPU_MISS_MATCH = (GXW3StringID)62269;

        /// <summary>
        /// 増設CHの子の帰属CPUが二重化されていないCPUです。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SLOT_NO_EXT_REDUNDANT_UNIT_ERROR = (GXW3StringID)62270;

        /// <summary>
        /// 二重化未対応のユニットが設定されています。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SLOT_NOT_SUPPORT_HEAD_UNIT_ERROR = (GXW3StringID)62271;
        
        /// <summary>
        /// メイン基本ベースユニットのユニット形名を設定してください
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_TYPE_NAME_SET_RH = (GXW3StringID)62272;
        
        /// <summary>
        /// スロットに帰属CPUを設定してください
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_MASTERCPU_SETTING_SET_RH = (GXW3StringID)62273;
        
        /// <summary>
        /// いずれかのCPUを継続
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_ERROR_MODE_SETTING_SET_RH = (GXW3StringID)62274;

        /// <summary>
        /// 2重化/3重化システムのエラー時動作設定を設定してください
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_ERROR_MODE_SETTING_RH = (GXW3StringID)62275;

        /// <summary>
        /// 自動認識の初期構成は16点毎のスロット数{{0}}スロットです。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_AUTO_SLOT_NUM_FORMAT = (GXW3StringID)62285;

        /// <summary>
        /// スロットの入出力点数を入力(2~{0})（ベースユニット上の最大スロット数{{1}}を超えました）
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_DETAILED_SLOT_NUM_FORMAT = (GXW3StringID)62287;

        /// <summary>
        /// 入出力ユニット汎用（{0}スロット占有）
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GENERICUNITNAME_SLOT = (GXW3StringID)62288;

        /// <summary>
        /// いずれかのCPUを継続
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_ERROR_MODE_SETTING_SET_BASELESS = (GXW3StringID)62289;
        
        /// <summary>
        /// メイン奇数電源ユニット
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_POWERUNIT1_PC_SERIES = (GXW3StringID)62300;

        /// <summary>
        /// 電源ユニット区分
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_POWERUNIT1_KIND = (GXW3StringID)62301;

        /// <summary>
        /// 電源ユニット名
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_POWERUNIT1_NAME = (GXW3StringID)62302;

        /// <summary>
        /// メイン偶数電源ユニット
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_POWERUNIT2_PC_SERIES = (GXW3StringID)62303;

        /// <summary>
        /// 電源ユニット区分
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_POWERUNIT2_KIND = (GXW3StringID)62304;

        /// <summary>
        /// 電源ユニット名
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_POWERUNIT2_NAME = (GXW3StringID)62305;

        /// <summary>
        /// 両方　
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_POWERUNIT_JOIN = (GXW3StringID)62306;

        /// <summary>
        /// 未設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_LABEL_POWERUNIT_NOTSET = (GXW3StringID)62307;

        /// <summary>
        /// 各CPU宛てに同じ入出力No.の設定を行わず、各CPUで専用のユニットが設定されていない場合、
        /// 設定する順序によって他CPUに設定した内容が無効になる場合があります。
        /// （下図参照）
        /// システム設定完了後「PLCから読込み」を実施してください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_FINISH_REDUNDANT = (GXW3StringID)62308;

        /// <summary>
        /// リモートI/Oの点数が変更されましたが、マスタ局側の設定を変更していません。
        /// マスタ局側の点数が変わっていないか、確認してください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_NUM_OF_REMOTE_IO_POINTS_CHG = (GXW3StringID)62309;

        /// <summary>
        /// 
        /// SIL 2 PLC用ユニットを設定する場合は、
        /// 「メインベースユニットが設定されていない」、および「ベース台数0台」の
        /// 設定が行われている場合、Qシリーズ モーションCPU、MPCから設定が行われた
        /// PLC用ユニットについてはチェック測定対象外となります。
        /// 
        /// (Qモーション/MPシリーズは「入出力No.が１つも設定されていないか」、
        /// 「CPUユニットのスロット以外のスロットで入出力No.が空白であるスロットが
        /// 存在したスロットがある」をチェックの基準としておりますため)
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SIL2_UNIT_BASE_EMPTY_ERROR = (GXW3StringID)62310;
        
        /// <summary>
        /// スロット【{0}】：接続できるベースユニット台数を、CPU{1}の{2}台まで設定可能な　台数{3}を超えています。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_IONUM_TOTAL_OVER = (GXW3StringID)62311;

        /// <summary>
        /// (ファイル読込などで)マルチCPUの間で同期設定を行っている場合、
        ///  入出力割付は変更できません。
        ///  入出力割付を変更する場合は同期設定部にある「同期設定を行う」
        ///  チェックを外してください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_CHANGE_SYNCHRO_DISABLE = (GXW3StringID)62312;

        /// <summary>
        /// インテリジェント機能ユニットの普通CR読込み間隔が終了タイミング以上のため、自CPUの高速リモートI/O制御を開始できません
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_FIXED_SCAN_INTERVAL_SETTING_ERROR = (GXW3StringID)62313;

        /// <summary>
        /// CPUユニットに内蔵の入力ユニット
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_BUILT_IN_OCCUPATION_SLOT = (GXW3StringID)62320;

        /// <summary>
        /// 冗長グループ設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_HEADERNAME_REDUNDANT_GROUP_SETTING = (GXW3StringID)69001;

        /// <summary>
        /// 入出力割付設定の「{0}」での冗長グループ設定をクリアする場合は「割付範囲」の設定を行ってください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_GUID_REDUNDANT_GROUP_SETTING = (GXW3StringID)69002;

        /// <summary>
        /// 冗長CPUが搭載しているユニット台数
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_HEADERNAME_REDUNDANT_UNIT_NUM = (GXW3StringID)69003;

        /// <summary>
        /// 入出力割付設定のパラメータ書込みによって冗長グループ設定のユニット台数に不整合が発生するためクリアされます。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_DELETE_REDUNDANTGROUPSETTING_FROM_UPDATEXYNO = (GXW3StringID)69004;

        /// <summary>
        /// 入出力ユニット数に変更があり、冗長グループ設定のユニット台数に不整合が発生するためクリアされます。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_DELETE_REDUNDANTGROUPSETTING_FROM_DELETEUNIT = (GXW3StringID)69005;

        /// <summary>
        /// しない
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_GROUPSETTING_OFF = (GXW3StringID)69006;

        /// <summary>
        /// する
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_ITEM_GROUPSETTING_ON = (GXW3StringID)69007;

        /// <summary>
        /// 入出力ユニット数に変更があり、冗長グループ設定の範囲不整合が発生するためクリアされます。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_DELETE_REDUNDANTGROUPSETTING_FROM_DELETESLOT = (GXW3StringID)69008;
        
        /// <summary>
        /// スロットに帰属CPU{0}を設定してください
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SLOT_MULTICPU_SET = (GXW3StringID)69100;

        #region 他コンポーネント利用文字列定義

        #region CommonOperation

        /// <summary>
        /// 異常終了しました
        /// </summary>
        public const GXW3StringID IDS_COMMON_MSG_EXCEPTION = (GXW3StringID)(1200000005);

        #endregion
        #region UnitProfileServiceProvider

        /// <summary>
        /// プロファイルの取得ができませんでした。
        /// </summary>
        public const GXW3StringID IDS_COMMON_NO_PROFILE_UNIT_MESSAGE = (GXW3StringID) 1200000068;

        /// <summary>
        /// 必要なファイルが見つかりませんでした。プロファイルファイルの読み込みに失敗しました。<br/>次のファイルが必要です。<br/>-<br/><br/>GX Works3を再インストールすることで解決する場合があります。
        /// </summary>
        public const GXW3StringID IDS_COMMON_NO_PROFILE_NOTFOUND_UNIT_MESSAGE = (GXW3StringID) 1200009108;

        /// <summary>
        /// 必要なファイルが見つかりませんでした。ファイルの読み込みに失敗しました。ファイルのパスと存在を確認してください<br/>-
        /// </summary>
        public const GXW3StringID IDS_COMMON_NO_PROFILE_NOTFOUND_UNIT_SYSPARA_MESSAGE = (GXW3StringID)1200009111;

        /// <summary>
        /// 必要なファイルが見つかりませんでした。ケーブルプロファイルファイルの読み込みに失敗しました。<br/>次のファイルが必要です。<br/>-<br/><br/>GX Works3を再インストールすることで解決する場合があります。
        /// </summary>
        public const GXW3StringID IDS_COMMON_NO_PROFILE_NOCABLE_MESSAGE = (GXW3StringID)1200009112;
        
        /// <summary>
        /// 選択されたベースユニットは[リモートI/O局用シーケンサ装置（RQ）]以下のマクロ専用ユニットです。<br/>外部装置用の入力ユニットとしては使用できません。<br/>外部装置用の入力ユニットの場合は「QI60」を選択してください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_EXBASE_UNUSABLE = (GXW3StringID)69009;

        /// <summary>
        /// この形名のユニットはLJ系列の二重化 CPUユニットと組み合わせて使用することはできません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SLOT_PAIR_UNIT_COMBINATION_ERROR = (GXW3StringID)69010;

        /// <summary>
        /// LJ系列の二重化 CPUユニットはペアで取り付ける必要があります。以下のスロットに「LJ72RD15（割り込み型RD81PD 電源ユニット）」を挿入してください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SLOT_PAIR_UNIT_DUPLICATE_ERROR = (GXW3StringID)69011;

        /// <summary>
        /// LJ系列の二重化 CPUユニットが設定されているため、設定を行えないスロットに下記のユニットが取り付けられています。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SLOT_DISABLED_UNIT_ON_MULTI_CPU_ERROR = (GXW3StringID)69012;

        /// <summary>
        /// 冗長グループ設定が行われていません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_NO_REDUNDANT_GROUP_SETTING = (GXW3StringID)69013;

        /// <summary>
        /// 直装置接続しているため増設ケーブルユニットを設定できません</br>選択したユニットは、直装置接続用アダプタに取り付けることができません
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_LINK_DIRECT_DEVICE = (GXW3StringID)69014;

        /// <summary>
        /// MNETHユニットが大規模ネットワークユニットと入れ替え可能な設定になっています。同時に使用はできません。ばらばらのスロット指定は無効となります。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_COEXISTENCE_MNETHUNIT = (GXW3StringID)69015;

        /// <summary>
        /// ・LJ72GF15-T2はLJ71GF11-T2の機能を全て包含します。本ユニットが設定された場合は、予約スロットに旧機種名の「-」が設定されますので、旧機種（LJ71GF11-T2）の設置・接続は行わないでください。
        /// </summary>
        public const GXW3StringID IDS_WARNING_MSG_RECORD_UNIT_DEVICELABEL_NOT_USE = (GXW3StringID)69016;

        /// <summary>
        /// DL.L指定の場合、変数割付情報にはローカルデバイスが含まれるため、
        /// 変数情報は不要となります。
        /// </summary>
        public const GXW3StringID IDS_WARNING_MSG_RECORD_UNIT_DEVICELABEL = (GXW3StringID)69017;

        /// <summary>
        /// デバイス名・ラベル名が、コンフィグレーションインタフェースに設定済みです。
        /// </summary>
        public const GXW3StringID IDS_WARNING_MSG_RECORD_UNIT_DEVICELABEL_IS_USED = (GXW3StringID)69018;

        /// <summary>
        /// 保存されているデバイス名・ラベル名が使用されます。
        /// </summary>
        public const GXW3StringID IDS_WARNING_MSG_RECORD_UNIT_DEVICELABEL_IS_SAVED = (GXW3StringID)69019;

        /// <summary>
        /// 二重化対応未対応の拡張ベースユニットを設定しようとしています。<br/>二重化対応の拡張ベースユニットを設定してください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_REDUNDANT_EXBASE_UNUSABLE = (GXW3StringID)69020;

        /// <summary>
        /// SIL2対応未対応の拡張スロットを設定しようとしています。<br/>SIL2対応の拡張ベースユニットを設定してください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_SIL2_EXBASE_UNUSABLE = (GXW3StringID)69021;

        /// <summary>
        /// どのCPUにも入出力割付が設定されていない二重化対応の拡張ベースユニットがあります。各CPUの冗長グループに入出力割付が設定されているか確認してください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_NOT_MOUNTED_REDUNDANT_EXBASE = (GXW3StringID)69022;

        /// <summary>
        /// 二重化/3重化システム構成の場合、拡張ベースユニットを混在させて使用することはできません。拡張ベースユニットは、二重化対応ユニットのみを使用してください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_EXBASE_MIXED = (GXW3StringID)69023;
        
        /// <summary>
        /// RQ拡張ベースユニットは使用できません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_RQ_EXBASE_UNUSABLE = (GXW3StringID)69024;
        
        /// <summary>
        /// 直結対応のMELSECNET/Hユニットの台数が最大台数を超えています。
        /// </summary>
        public const GXW3StringID IDS_PARAMETER_ERR_NETUNITCOUNT_OVER = (GXW3StringID)69025;
        
        /// <summary>
        /// 設定を行っているMELSECNET/Hリモート{0}-{1}までに直結対応でないユニットが設定されています。
        /// </summary>
        public const GXW3StringID IDS_PARAMETER_ERR_NETUNITCOUNT_OVER_2UNITS = (GXW3StringID)69026;

        #endregion

        #region InputDialog

        /// <summary>
        /// この機種及びバージョンのCPUはご使用できません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_CPU_UNIT_OVER_MAX_COUNT = (GXW3StringID)69027;

        /// <summary>
        /// 二重化/3重化システムで入出力割付を[{0}]で設定しているため、[インテリジェント機能ユニットの直接アクセス]を使用できません。<br/> 
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_DIVERSION_ERR_ADD_SECURITYMODE = (GXW3StringID)69028;

        /// <summary>
        /// 二重化/3重化システムで入出力割付を[{0}]で設定しているため、どのCPUにも直結対応用MELSECNET/Hリモートユニットが設定されていません。<br/>各CPUの冗長グループに直結対応用MELSECNET/Hリモートユニットが設定されているか確認してください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_LSERIES_SYSTEM_MSG_LINK_DIRECT_DEVICE = (GXW3StringID)69029;

        /// <summary>
        /// 選択されたスロットに設定を行っているH-PLCではリモートI/O局用シーケンサ用ユニット（RQ)を増設する事はできません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_RQ_EXBASE_UNSUPPORTED = (GXW3StringID)69030;

        /// <summary>
        /// 選択されたスロットに設定を行っているH-PLCでは設置/据付け環境仕様（Q）の拡張ベースユニットを増設する事はできません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_Q_EXBASE_UNSUPPORTED = (GXW3StringID)69031;

        /// <summary>
        /// 選択されたスロットに設定を行っているH-PLCではQ3DB、Q55B、Q68B、Q52B-S1・S2（Q系列専用基本ベースユニット）を使用する事はできません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_HT_MAINBASE_UNSUPPORTED = (GXW3StringID)69032;

        /// <summary>
        /// M2Gシリーズに定義されていない設定が行われています。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_M2G_PROJECT_UNSUPPORTED = (GXW3StringID)69033;

        /// <summary>
        /// マルチ切り替え設定はM2Gでは使用できません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_M2G_SLOT_MULTICPU_UNSUPPORTED = (GXW3StringID)69034;

        /// <summary>
        /// 選択されたスロットに設定を行っているM2G-PLCでは 設置・据付け環境仕様を使用できません。 
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_M2G_SLOT_Q_UNSUPPORTED = (GXW3StringID)69035;

        /// <summary>
        /// 二重化電源ベースは2枚同時に使用できません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEM_MSG_REDUNDANTPOWERBASE_UNSUPPORTED = (GXW3StringID)69036;

        #endregion

        #endregion
    }
}
