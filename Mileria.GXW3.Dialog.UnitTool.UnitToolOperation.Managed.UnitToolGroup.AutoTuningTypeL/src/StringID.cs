/*
 * Gives each piece of text the auto-tuning dialogs use a named constant that holds its
 * string-table ID, so callers look up text by name instead of by raw number. Each constant is a
 * fixed number cast to GXW3StringID, and that number is the key into the string table. The numbers
 * fall into two ranges: one starting at 1000000 for screen labels and one from 2000001 for shared
 * messages, prompts and row captions. The class is internal, and the values are compile-time
 * constants, so the number is written into each call site in this assembly when it is built.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.AutoTuningTypeL
{
    /// <summary>
    /// このアセンブリで利用する文字列リソースのIDを定義したクラスです。
    /// </summary>
    class StringID
    {
        /// <summary>
        /// Unlike the other constants, this one is typed int. Its value comes from the shared
        /// GXW3StringID table rather than from a local number, so it tracks whatever number that
        /// table assigns. Because the cast turns it into int, a caller that needs a GXW3StringID
        /// must cast it back.
        /// </summary>
        public const int IDS_COMMON_APPNAME = (int)GXW3StringID.IDS_COMMON_APPNAME;

        #region 画面系（1000000～、2000000～）
        /// <summary>オートチューニング</summary>
        public const GXW3StringID IDS_AUTO_TUNING_TITLE = (GXW3StringID)( 1000000 );
        /// <summary>接続ユニット</summary>
        public const GXW3StringID IDS_GRP_TARGET_UNIT = (GXW3StringID)( 1000004 );
        /// <summary>オートチューニング</summary>
        public const GXW3StringID IDS_ST_AUTOTUNING = (GXW3StringID)( 1000005 );
        /// <summary>ユニット名称</summary>
        public const GXW3StringID IDS_ST_TARGET_UNIT_NAME = (GXW3StringID)( 1000006 );
        /// <summary>ユニットモード</summary>
        public const GXW3StringID IDS_GRP_UNIT_MODE = (GXW3StringID)( 1000007 );
        /// <summary>ユニットモード変更(&M)</summary>
        public const GXW3StringID IDS_BTN_UNIT_MODE_CHANGE = (GXW3StringID)( 1000008 );
        /// <summary>エラーコード</summary>
        public const GXW3StringID IDS_GRP_ERROR_CODE = (GXW3StringID)( 1000009 );
        /// <summary>詳細(&E)</summary>
        public const GXW3StringID IDS_BTN_ERROR_DETAIL = (GXW3StringID)( 1000010 );
        /// <summary>エラークリア(&R)</summary>
        public const GXW3StringID IDS_BTN_ERROR_CLEAR = (GXW3StringID)( 1000011 );
        /// <summary>データ読出し(&B)</summary>
        public const GXW3StringID IDS_BTN_SETVALUE_CHANGE = (GXW3StringID)( 1000014 );
        /// <summary>ユニットのモードを制御ユニットモード／通常モードに変更してください。</summary>
        public const GXW3StringID IDS_ST_AUTOTUNING_MSG = (GXW3StringID)( 1000015 );
        /// <summary>閉じる(&C)</summary>
        public const GXW3StringID IDS_BTN_CANCEL = (GXW3StringID)( 1000020 );
        /// <summary>項目名</summary>
        public const GXW3StringID IDS_COL_HEADER_ITEM = (GXW3StringID)( 1000021 );
        /// <summary>CH1</summary>
        public const GXW3StringID IDS_COL_HEADER_CH1 = (GXW3StringID)( 1000022 );
        /// <summary>CH2</summary>
        public const GXW3StringID IDS_COL_HEADER_CH2 = (GXW3StringID)( 1000023 );
        /// <summary>CH3</summary>
        public const GXW3StringID IDS_COL_HEADER_CH3 = (GXW3StringID)( 1000024 );
        /// <summary>CH4</summary>
        public const GXW3StringID IDS_COL_HEADER_CH4 = (GXW3StringID)( 1000025 );
        #endregion



        #region 共通系（2000001～5999999）
        /// <summary>オートチューニング設定</summary>
        public const GXW3StringID IDS_GC2_AUTOTUNING_EXECUTE = (GXW3StringID)2000001;

        /// <summary>オートチューニング実行</summary>
        public const GXW3StringID IDS_GC2_AUTOTUNING_SETTING = (GXW3StringID)2000002;

        /// <summary>エラーなし</summary>
        public const GXW3StringID IDS_GC2_AUTOTUNING_NON_ERROR = (GXW3StringID)2000005;

        /// <summary>設定可能モード：制御中</summary>
        public const GXW3StringID IDS_GC2_AUTOTUNING_SETTING_MODE = (GXW3StringID)2000006;

        /// <summary>動作モード：プリセットデータ出力確認モード</summary>
        public const GXW3StringID IDS_GC2_AUTOTUNING_ACT_MODE = (GXW3StringID)2000007;

        /// <summary>プリセット開始中</summary>
        public const GXW3StringID IDS_GC2_PRESET_MES = (GXW3StringID)2000008;

        /// <summary>EEPROM内容確認</summary>
        public const GXW3StringID IDS_GC2_PRESET_MES_TIT = (GXW3StringID)2000009;

        /// <summary>CH</summary>
        public const GXW3StringID IDS_GC2_PRESET_LIST_CH = (GXW3StringID)2000010;

        /// <summary>検出回数</summary>
        public const GXW3StringID IDS_GC2_PRESET_LIST_COUNT = (GXW3StringID)2000011;

        /// <summary>検出値[℃]</summary>
        public const GXW3StringID IDS_GC2_PRESET_LIST_PRESENT = (GXW3StringID)2000012;

        /// <summary>検出値[℃](アンダーレンジ補正後)</summary>
        public const GXW3StringID IDS_GC2_PRESET_LIST_PRESENTA = (GXW3StringID)2000013;

        /// <summary>検出値[℃](オーバーレンジ補正後)</summary>
        public const GXW3StringID IDS_GC2_PRESET_LIST_PRESENTB = (GXW3StringID)2000014;

        /// <summary>検出値[℃](プリセット値)</summary>
        public const GXW3StringID IDS_GC2_PRESET_LIST_PRESET = (GXW3StringID)2000015;

        /// <summary>外部入力設定時検出値状態</summary>
        public const GXW3StringID IDS_GC2_PRESET_LIST_OUTSIDE = (GXW3StringID)2000016;

        /// <summary>正常</summary>
        public const GXW3StringID IDS_GC2_PRESET_LIST_COUNT_POS = (GXW3StringID)2000017;

        /// <summary>正常範囲外</summary>
        public const GXW3StringID IDS_GC2_PRESET_LIST_COUNT_IMPOS = (GXW3StringID)2000018;

        /// <summary>入力オン</summary>
        public const GXW3StringID IDS_GC2_PRESET_LIST_OUTSIDE_POS = (GXW3StringID)2000019;

        /// <summary>入力オフ</summary>
        public const GXW3StringID IDS_GC2_PRESET_LIST_OUTSIDE_IMPOS = (GXW3StringID)2000020;

        /// <summary>X0AFE</summary>
        public const GXW3StringID IDS_GC2_DEVICE_X = (GXW3StringID)2000021;

        /// <summary>Y0AFE</summary>
        public const GXW3StringID IDS_GC2_DEVICE_Y = (GXW3StringID)2000022;

        /// <summary>ループ用内部記憶メモリエラー</summary>
        public const GXW3StringID IDS_GC2_ERR_DETAIL_64TC_2 = (GXW3StringID)2000023;

        /// <summary>ループ用内部記憶メモリ初期動作中</summary>
        public const GXW3StringID IDS_GC2_ERR_DETAIL_64TC_3 = (GXW3StringID)2000024;

        /// <summary>オートチューニング未完了</summary>
        public const GXW3StringID IDS_GC2_ERR_DETAIL_64TC_4 = (GXW3StringID)2000025;

        /// <summary>オートチューニング中</summary>
        public const GXW3StringID IDS_GC2_ERR_DETAIL_64TC_5 = (GXW3StringID)2000026;

        /// <summary>データ書込み処理中</summary>
        public const GXW3StringID IDS_GC2_ERR_DETAIL_64TC_6 = (GXW3StringID)2000027;

        /// <summary>オートチューニング未完了</summary>
        public const GXW3StringID IDS_GC2_ERR_DETAIL_62HLC_3 = (GXW3StringID)2000028;

        /// <summary>オートチューニング中</summary>
        public const GXW3StringID IDS_GC2_ERR_DETAIL_62HLC_4 = (GXW3StringID)2000029;

        /// <summary>データ書込み中中</summary>
        public const GXW3StringID IDS_GC2_ERR_DETAIL_62HLC_5 = (GXW3StringID)2000030;

        /// <summary>ﾆｭｰﾛﾁｭｰﾌﾞIC不良</summary>
        public const GXW3StringID IDS_GC2_ERR_DETAIL_62HLC_6 = (GXW3StringID)2000031;

        /// <summary>スパンが設定範囲外</summary>
        public const GXW3StringID IDS_GC2_ERR_DETAIL_62HLC_001E = (GXW3StringID)2000032;

        /// <summary>スパンの桁数が超過している</summary>
        public const GXW3StringID IDS_GC2_ERR_DETAIL_62HLC_002E = (GXW3StringID)2000033;

        /// <summary>スパンの小数点位置が不正</summary>
        public const GXW3StringID IDS_GC2_ERR_DETAIL_62HLC_003E = (GXW3StringID)2000034;

        /// <summary>入出力仕様が変更された</summary>
        public const GXW3StringID IDS_GC2_ERR_DETAIL_62HLC_004E = (GXW3StringID)2000035;

        /// <summary>ゼロ調整データが範囲外</summary>
        public const GXW3StringID IDS_GC2_ERR_DETAIL_62HLC_005E = (GXW3StringID)2000036;

        /// <summary>ゼロ調整データが設定範囲外</summary>
        public const GXW3StringID IDS_GC2_ERR_DETAIL_62HLC_001F = (GXW3StringID)2000037;

        /// <summary>ゼロ調整データが設定桁数超過</summary>
        public const GXW3StringID IDS_GC2_ERR_DETAIL_62HLC_002F = (GXW3StringID)2000038;

        /// <summary>ゼロ調整データ桁下位1桁が丸め処理</summary>
        public const GXW3StringID IDS_GC2_ERR_DETAIL_62HLC_003F = (GXW3StringID)2000039;

        /// <summary>ループ断線判定時間</summary>
        public const GXW3StringID IDS_GC2_LOOPDISCONNECTIONJUDGETIME = (GXW3StringID)2000040;

        /// <summary>オートチューニングモード選択</summary>
        public const GXW3StringID IDS_GC2_AUTOTUNINGMODE_SELECT = (GXW3StringID)2000041;

        /// <summary>PIDオートチューニング</summary>
        public const GXW3StringID IDS_GC2_PID_AT_BACKUP = (GXW3StringID)2000042;

        /// <summary>標準モード</summary>
        public const GXW3StringID IDS_GC2_STANDARD_MODE = (GXW3StringID)2000043;

        /// <summary>高速応答モード</summary>
        public const GXW3StringID IDS_GC2_FAST_RESPONSE_MODE = (GXW3StringID)2000044;

        /// <summary>はい</summary>
        public const GXW3StringID IDS_GC2_YES = (GXW3StringID)2000045;

        /// <summary>いいえ</summary>
        public const GXW3StringID IDS_GC2_NO = (GXW3StringID)2000046;

        /// <summary>開始</summary>
        public const GXW3StringID IDS_GC2_AUTOTUNING_START = (GXW3StringID)2000047;

        /// <summary>中断</summary>
        public const GXW3StringID IDS_GC2_AUTOTUNING_STOP = (GXW3StringID)2000048;

        /// <summary>ユニットの制御モードを[設定値] </summary>
        public const GXW3StringID IDS_GC2_ERR_SETTING_MODE = (GXW3StringID)2000049;

        /// <summary>ユニットの制御モードを標準制御モード、スケーリング標準制御モード、キャスケード制御モード、位置比例制御モードのいずれかにして下さい。 </summary>
        public const GXW3StringID IDS_GC2_ERR_NOT_STD_CTRL_MODE = (GXW3StringID)2000050;

        /// <summary>ユニットのモード(運転スイッチ状態)をSTOP状態にして下さい。 </summary>
        public const GXW3StringID IDS_GC2_ERR_PROP0 = (GXW3StringID)2000051;

        /// <summary>ユニットの動作モードを通常モードにして下さい。 </summary>
        public const GXW3StringID IDS_GC2_ERR_MAN_MODE = (GXW3StringID)2000052;

        /// <summary>ユニットの使用チャンネル設定を完了にして下さい。 </summary>
        public const GXW3StringID IDS_GC2_ERR_OBJ_CH_NOT_USE = (GXW3StringID)2000053;

        /// <summary>ユニットのPID制御停止要求2オン(応答要求オン)</summary>
        public const GXW3StringID IDS_GC2_ERR_PID_CTRL_STOP_ON = (GXW3StringID)2000054;

        /// <summary>ユニットのEEPROMリードオン中</summary>
        public const GXW3StringID IDS_GC2_ERR_E2PROM_READ_ON = (GXW3StringID)2000055;

        /// <summary>ユニットのFERAMリードオン中</summary>
        public const GXW3StringID IDS_GC2_ERR_FERAM_READ_ON = (GXW3StringID)2000056;

        /// <summary>ユニット内HDD書込み中</summary>
        public const GXW3StringID IDS_GC2_ERR_HDD_WRITE = (GXW3StringID)2000057;

        /// <summary>ユニットのFERAMバックアップオン中</summary>
        public const GXW3StringID IDS_GC2_ERR_FERAM_BKUP_ON = (GXW3StringID)2000058;

        /// <summary>SV設定格納FLAG0チャンネル設定値を[設定値]</summary>
        public const GXW3StringID IDS_GAITANS_64TC_SV_SETTING = (GXW3StringID)2000059;

        /// <summary>ユニットのデフォルト値設定オン中</summary>
        public const GXW3StringID IDS_GC2_ERR_DFLT_SET_ON = (GXW3StringID)2000060;

        /// <summary>PIDオートチューニング動作出力値 FLAG3チャンネル設定値を[設定値]</summary>
        public const GXW3StringID IDS_GAITANS_64TC_AT_BIAS = (GXW3StringID)2000061;

        /// <summary>ループ断線判定FLAG5時間 チャンネル設定値を[設定値]</summary>
        public const GXW3StringID IDS_GAITANS_64TC_LOOP_DC_TIME = (GXW3StringID)2000063;

        /// <summary>PIDオートチューニング動作モード FLAG6チャンネル設定値を[設定値]</summary>
        public const GXW3StringID IDS_GAITANS_64TC_AT_MODE_SELECT = (GXW3StringID)2000064;

        /// <summary>PIDオートチューニングオートバックアップFLAG7チャンネル設定値を[設定値]</summary>
        public const GXW3StringID IDS_GAITANS_64TC_BACKUP = (GXW3StringID)2000065;

        /// <summary>SV設定格納FLAG0チャンネル設定値を[設定値]</summary>
        public const GXW3StringID IDS_GAITANS_62HLC_SV_SETTING = (GXW3StringID)2000066;

        /// <summary>PIDオートチューニング動作出力値 FLAG3チャンネル設定値を[設定値]</summary>
        public const GXW3StringID IDS_GAITANS_62HLC_AT_BIAS = (GXW3StringID)2000067;

        /// <summary>PIDオートチューニング冷却側戻し時間 FLAG4チャンネル設定値を[設定値]</summary>
        public const GXW3StringID IDS_GAITANS_62HLC_AT_SUKIMA_TIME = (GXW3StringID)2000068;

        /// <summary>PIDオートチューニング加熱側戻し時間 FLAG5チャンネル設定値を[設定値]</summary>
        public const GXW3StringID IDS_GAITANS_62HLC_AT_MUDA_TIME = (GXW3StringID)2000069;

        /// <summary>ループ断線判定FLAG6時間 チャンネル設定値を[設定値]</summary>
        public const GXW3StringID IDS_GAITANS_62HLC_LOOP_DC_TIME = (GXW3StringID)2000070;

        /// <summary>外部入力設定時</summary>
        public const GXW3StringID IDS_GC2_OUTSIDEPRESET_MES = (GXW3StringID)2000071;

        /// <summary>制御モード設定 FLAG10チャンネル設定値を[設定値]</summary>
        public const GXW3StringID IDS_GAITANS_62HLC_CTRL_MODE = (GXW3StringID)2000072;

        /// <summary>PIDオートチューニングオートバックアップFLAG14チャンネル設定値を[設定値]</summary>
        public const GXW3StringID IDS_GAITANS_62HLC_BACKUP = (GXW3StringID)2000073;

        /// <summary>停止</summary>
        public const GXW3StringID IDS_GC2_STOP = (GXW3StringID)2000074;

        /// <summary>処理中</summary>
        public const GXW3StringID IDS_GC2_PROCESSING = (GXW3StringID)2000075;

        /// <summary>チューニング終了</summary>
        public const GXW3StringID IDS_GC2_TUNING_END = (GXW3StringID)2000076;

        /// <summary>完了</summary>
        public const GXW3StringID IDS_GC2_COMPLETE = (GXW3StringID)2000077;

        /// <summary>異常終了、または書き込みできないため</summary>
        public const GXW3StringID IDS_GC2_WRITE_FAILED = (GXW3StringID)2000078;

        /// <summary>標準制御</summary>
        public const GXW3StringID IDS_GC2_STANDARD_CTRL_MODE = (GXW3StringID)2000079;

        /// <summary>手動制御</summary>
        public const GXW3StringID IDS_GC2_MANUAL_CTRL_MODE = (GXW3StringID)2000080;

        /// <summary>プログラム制御</summary>
        public const GXW3StringID IDS_GC2_PROGRAM_CTRL_MODE = (GXW3StringID)2000081;

        /// <summary>℃</summary>
        public const GXW3StringID IDS_GC2_CENTIGRADE_UNIT = (GXW3StringID)2000082;

        /// <summary>℉</summary>
        public const GXW3StringID IDS_GC2_FAHRENHEIT_UNIT = (GXW3StringID)2000083;

        /// <summary>動作モードが、[現在の設定値] の場合はオートチューニングでき# ません。[設定値] に変更しますか？</summary>
        public const GXW3StringID IDS_GC2_CHG_ACT_MODE = (GXW3StringID)2000084;

        /// <summary>オートチューニング設定モードに変更してよろしいですか？</summary>
        public const GXW3StringID IDS_GC2_CHG_SETTING_MODE = (GXW3StringID)2000085;

        /// <summary>この画面が閉じられるとき OK</summary>
        public const GXW3StringID IDS_GC2_WHEN_CLOSE_DLG = (GXW3StringID)2000086;

        /// <summary>変更してもよろしいですか？</summary>
        public const GXW3StringID IDS_GC2_MODVAL_CONFIRM = (GXW3StringID)2000087;

        /// <summary>ユニット(CPU Module)がリモートパスワードでロック中、もしくはCPUととの通信中にタイムアウトエラーが発生しました。</summary>
        public const GXW3StringID IDS_GC2_MODVAL_CONFIRM2 = (GXW3StringID)2000088;

        /// <summary>各プリセット出力範囲に正しい値を入力してください</summary>
        public const GXW3StringID IDS_GC2_INPUT_VALUE_FAULT = (GXW3StringID)2000089;

        /// <summary>"CH[CH]はプロフィール設定で、位置比例制御ベースアップ出力値に 0.01%単位で設定されています。" "プリセットを行うと、ユニットの位置比例制御ベースアップ出力値は 0.1%単位に丸め処理されます。 変更することでパスに同期書込みされるアドレスは次の通りです。 CH1=Un/G1764.b0～b15 CH2=Un/G1764.b16～b31 CH3=Un/G1765.b0～b15 CH4=Un/G1765.b16～b31 上記２点から、１０００パス同期書込み指令アドレスが差分表示されます。 このまま変更してよろしいですか？"</summary>
        public const GXW3StringID IDS_GC2_PRESET_VALUE_CH = (GXW3StringID)2000090;

        /// <summary>"アンダーレンジ上限値加減算時スパンをカット処理により CH[CH] スパン下限値(RL)に設定します。 オーバーレンジ下限値加減算時スパンをカット処理により CH[CH] スパン上限値(RH)に設定します。"</summary>
        public const GXW3StringID IDS_GC2_ERR_EFFECT_CUT = (GXW3StringID)2000091;

        /// <summary>
        /// Resource ID 2000092. It sits between the two cut-processing messages, 2000091 and
        /// 2000093. Because the value is cast to GXW3StringID, the number itself is the lookup key
        /// into the string table. Changing or reusing it makes every caller show whatever text is
        /// stored under the new number. Keep each number in this class unique so no two constants
        /// resolve to the same text by accident.
        /// </summary>
        public const GXW3StringID IDS_GC2_ERR_EFFECT_OVER_CUT = (GXW3StringID)2000092;

        /// <summary>プリセット値が [入力値] のため スパン設定範囲外になっています。 ユーザーレンジ上下限値の下限未満時はユーザーレンジ下限値にスパン値の上下限値はON&OFFされます。 要求入力で設定範囲外の値が入力された場合、満マーク(16383/65535)または零マーク(0/-65535)が格納されます。 上記のため正しいユーザーレンジ上下限値は設定されません。</summary>
        public const GXW3StringID IDS_GC2_PRESET_VALUE_OVER = (GXW3StringID)2000093;

        /// <summary>応答時間は可変です。</summary>
        public const GXW3StringID IDS_GC2_RANGE = (GXW3StringID)2000094;

        /// <summary>ガイダンス機能を使用したマスタースレーブ切換えの場合、動作モードをリモート操作モードに変更して下さい。</summary>
        public const GXW3StringID IDS_GC2_CHANGE_MODE_GAITANS = (GXW3StringID)2000095;

        /// <summary>プリセット時検出値状態設定デバイスの読み込みに失敗しました。</summary>
        public const GXW3StringID IDS_GC2_GETPRESETSETTING_ERROR = (GXW3StringID)2000096;

        /// <summary>プリセット時検出値状態デバイスへの書込みに失敗しました。</summary>
        public const GXW3StringID IDS_GC2_ONPRESET_ERROR = (GXW3StringID)2000097;

        /// <summary>入力オン</summary>
        public const GXW3StringID IDS_GC2_OUTSIDE_ON = (GXW3StringID)2000098;

        /// <summary>外部入力設定時検出値状態デバイスへの書込みに失敗しました。</summary>
        public const GXW3StringID IDS_GC2_ONOUTSIDE_ERROR = (GXW3StringID)2000099;

        /// <summary>プリセット入力値格納デバイスの書込みに失敗しました。</summary>
        public const GXW3StringID IDS_GC2_PRESETVALUE_ERROR = (GXW3StringID)2000100;

        /// <summary>開始</summary>
        public const GXW3StringID IDS_GC2_START = (GXW3StringID)2000101;

        /// <summary>ユニット(CPU Module)がリモートパスワードでロック中もしくはCPUととの通信中タイムアウトエラーが発生した為、 接続ユニットの変更に失敗しました。</summary>
        public const GXW3StringID IDS_GC2_UNIT_CHANGE_ERROR = (GXW3StringID)2000102;

        /// <summary>オートチューニング</summary>
        public const GXW3StringID IDS_GC2_AUTOTUNING = (GXW3StringID)2000103;

        /// <summary>プリセット</summary>
        public const GXW3StringID IDS_GC2_PRESET = (GXW3StringID)2000104;

        /// <summary>ユニットからの情報取得エラーのため、モニタを開始できません。</summary>
        public const GXW3StringID IDS_GC2_MONITOR_START_ERROR = (GXW3StringID)2000105;

        /// <summary>"自動バックアップ指令FERAMライトオン中 "</summary>
        public const GXW3StringID IDS_GC2_AUTOTUNING_AUTOBACKUPTOEEPROM = (GXW3StringID)2000106;

        /// <summary>"自動バックアップ指令FERAMライトオン中 "</summary>
        public const GXW3StringID IDS_GC2_AUTOTUNING_AUTOBACKUPTOFERAM = (GXW3StringID)2000107;

        /// <summary>PID制御している場合のみ実行する事ができます。</summary>
        public const GXW3StringID IDS_GC2_NO_EXECUTE = (GXW3StringID)2000108;

        /// <summary>[システム設定] ウインドウの [エラークリア] を実行して、確実にエラーをクリアしてください。
        /// ユニットのエラー履歴からエラーが削除されます。
        /// 要因を取り除いてもユニットにエラーが残っていた場合、再度このボタンを押してください。
        /// エラーが解除されます。
        /// それでもエラーが解除されない場合は、ユニットをリセットしてください。
        /// </summary>
        public const GXW3StringID IDS_GC2_ERROR_CLEAR_MSG = (GXW3StringID)2000109;

        /// <summary>ユニットのエラーを解除要求しました。</summary>
        public const GXW3StringID IDS_SYSMON_UNIT_ERROR_CLEAR_DONE = (GXW3StringID)2000110;

        /// <summary>ユニットのエラーを解除できませんでした。</summary>
        public const GXW3StringID IDS_SYSMON_UNIT_ERROR_CLEAR_ERR = (GXW3StringID)2000111;

        /// <summary>[プリセット値見出し文言]のため スパン設定範囲外になっています。
        /// ユーザーレンジ上下限値の下限未満時はユーザーレンジ下限値にスパン値の上下限値はON&OFFされます。
        /// 要求入力で設定範囲外の値が入力された場合、満マーク(16383/65535)または零マーク(0/-65535)が格納されます。
        /// 上記のため正しいユーザーレンジ上下限値は設定されません。</summary>
        public const GXW3StringID IDS_GC2_PRESET_VALUE_LIMIT = (GXW3StringID)2000112;

        /// <summary>ユニットのユーザーレンジ上下限値が入力範囲の範囲外です。</summary>
        public const GXW3StringID IDS_GC2_OUT_OF_INPUTRANGE_ERR = (GXW3StringID)2000113;

        /// <summary>変更を行った項目がありません。</summary>
        public const GXW3StringID IDS_GC2_NO_MODIFIED_ITEM = (GXW3StringID)2000114;

        /// <summary>応答時間は可変です。</summary>
        public const GXW3StringID IDS_GC2_RANGE_Q62HLC = (GXW3StringID)2000115;

        /// <summary>ユニットの分解能表示(前回転換前)は0.1または5-00となっています</summary>
        public const GXW3StringID IDS_GC2_Q62HLC_RESOLUTION = (GXW3StringID)2000116;

        /// <summary>現在の入力範囲が1-5Vのときに4mAは設定できません</summary>
        public const GXW3StringID IDS_GC2_SV_INPUTRANGE_10 = (GXW3StringID)2000117;

        /// <summary>現在の入力範囲が1-5Vのときに20mAは設定できません</summary>
        public const GXW3StringID IDS_GC2_SV_INPUTRANGE_11 = (GXW3StringID)2000118;

        /// <summary>現在の入力範囲が1-5Vのときに0.4Vは設定できません</summary>
        public const GXW3StringID IDS_GC2_SV_INPUTRANGE_12 = (GXW3StringID)2000119;

        /// <summary>現在の入力範囲が別のとき10mAより小さい値は設定できません</summary>
        public const GXW3StringID IDS_GC2_SV_INPUTRANGE_13 = (GXW3StringID)2000120;

        /// <summary>現在の入力範囲が10-50mAのときに10mAより小さい値は設定できません</summary>
        public const GXW3StringID IDS_GC2_SV_INPUTRANGE_14 = (GXW3StringID)2000121;

        /// <summary>現在の入力範囲が0-20mAのときに20mAは設定できません</summary>
        public const GXW3StringID IDS_GC2_SV_INPUTRANGE_15 = (GXW3StringID)2000122;

        /// <summary>現在の入力範囲が0-10Vのときに0.4Vは設定できません</summary>
        public const GXW3StringID IDS_GC2_SV_INPUTRANGE_16 = (GXW3StringID)2000123;

        /// <summary>現在の入力範囲が0-10Vのときに10Vは設定できません</summary>
        public const GXW3StringID IDS_GC2_SV_INPUTRANGE_17 = (GXW3StringID)2000124;

        /// <summary>現在の入力範囲が別のときに入力範囲より小さい値を設定できません</summary>
        public const GXW3StringID IDS_GC2_SV_INPUTRANGE_18 = (GXW3StringID)2000125;

        /// <summary>現在の入力範囲が0-10Vのときに0V以下の値は設定できません</summary>
        public const GXW3StringID IDS_GC2_SV_INPUTRANGE_19 = (GXW3StringID)2000126;

        /// <summary>現在の入力範囲が別のときにユニット名の入力桁数以下の値を設定できません</summary>
        public const GXW3StringID IDS_GC2_SV_INPUTRANGE_20 = (GXW3StringID)2000127;

        /// <summary>ユニット名の入力桁数以下の値を設定できません</summary>
        public const GXW3StringID IDS_GC2_SV_INPUTRANGE_21 = (GXW3StringID)2000128;

        /// <summary>現在の分解能が0.1のときにユニット名の小数点位置以下の値を設定できません</summary>
        public const GXW3StringID IDS_GC2_SV_INPUTRANGE_22 = (GXW3StringID)2000129;

        /// <summary>現在の入力範囲が1-5Vのときに4mAは設定できません</summary>
        public const GXW3StringID IDS_GC2_ATBIAS_INPUTRANGE_10 = (GXW3StringID)2000130;

        /// <summary>現在の入力範囲が1-5Vのときに20mAは設定できません</summary>
        public const GXW3StringID IDS_GC2_ATBIAS_INPUTRANGE_11 = (GXW3StringID)2000131;

        /// <summary>現在の入力範囲が1-5Vのときに0.4Vは設定できません</summary>
        public const GXW3StringID IDS_GC2_ATBIAS_INPUTRANGE_12 = (GXW3StringID)2000132;

        /// <summary>現在の入力範囲が別のとき10mAより小さい値は設定できません</summary>
        public const GXW3StringID IDS_GC2_ATBIAS_INPUTRANGE_13 = (GXW3StringID)2000133;

        /// <summary>現在の入力範囲が10-50mAのときに10mAより小さい値は設定できません</summary>
        public const GXW3StringID IDS_GC2_ATBIAS_INPUTRANGE_14 = (GXW3StringID)2000134;

        /// <summary>現在の入力範囲が0-20mAのときに20mAは設定できません</summary>
        public const GXW3StringID IDS_GC2_ATBIAS_INPUTRANGE_15 = (GXW3StringID)2000135;

        /// <summary>現在の入力範囲が0-10Vのときに0.4Vは設定できません</summary>
        public const GXW3StringID IDS_GC2_ATBIAS_INPUTRANGE_16 = (GXW3StringID)2000136;

        /// <summary>現在の入力範囲が0-10Vのときに10Vは設定できません</summary>
        public const GXW3StringID IDS_GC2_ATBIAS_INPUTRANGE_17 = (GXW3StringID)2000137;

        /// <summary>現在の入力範囲が別のときに入力範囲より小さい値を設定できません</summary>
        public const GXW3StringID IDS_GC2_ATBIAS_INPUTRANGE_18 = (GXW3StringID)2000138;

        /// <summary>現在の入力範囲が0-10Vのときに0V以下の値は設定できません</summary>
        public const GXW3StringID IDS_GC2_ATBIAS_INPUTRANGE_19 = (GXW3StringID)2000139;

        /// <summary>現在の入力範囲が別のときにユニット名の入力桁数以下の値を設定できません</summary>
        public const GXW3StringID IDS_GC2_ATBIAS_INPUTRANGE_20 = (GXW3StringID)2000140;

        /// <summary>ユニット名の入力桁数以下の値を設定できません</summary>
        public const GXW3StringID IDS_GC2_ATBIAS_INPUTRANGE_21 = (GXW3StringID)2000141;

        /// <summary>現在の分解能が0.1のときにユニット名の小数点位置以下の値を設定できません</summary>
        public const GXW3StringID IDS_GC2_ATBIAS_INPUTRANGE_22 = (GXW3StringID)2000142;

        /// <summary>ご使用のPC間では通信できません。</summary>
        public const GXW3StringID IDS_GC2_NO_MANAGEMENT_CPU = (GXW3StringID)2000143;

        /// <summary>制御ユニット(CPUモジュール)でエラーが発生しているため、自動チューニングを実行できません。</summary>
        public const GXW3StringID IDS_GC2_ERR_CPU_ERROR = (GXW3StringID)2000144;

        /// <summary>ユニットの制御モードを標準制御モード、スケーリング標準制御モード、 キャスケード制御モード、位置比例制御モードのいずれかにして下さい。</summary>
        public const GXW3StringID IDS_GC2_ERR_CONTROL_MODE = (GXW3StringID)2000145;

        /// <summary>248</summary>
        public const GXW3StringID IDS_GC2_PRESET_LIST_CH_WIDTH = (GXW3StringID)2000148;

        /// <summary>85</summary>
        public const GXW3StringID IDS_GC2_PRESET_LIST_COUNT_WIDTH = (GXW3StringID)2000149;

        /// <summary>85</summary>
        public const GXW3StringID IDS_GC2_PRESET_LIST_PRESENT_WIDTH = (GXW3StringID)2000150;

        /// <summary>85</summary>
        public const GXW3StringID IDS_GC2_PRESET_LIST_PRESENTA_WIDTH = (GXW3StringID)2000151;

        /// <summary>85</summary>
        public const GXW3StringID IDS_GC2_PRESET_LIST_PRESENTB_WIDTH = (GXW3StringID)2000152;

        /// <summary>75</summary>
        public const GXW3StringID IDS_GC2_PRESET_LIST_PRESET_WIDTH = (GXW3StringID)2000153;

        /// <summary>85</summary>
        public const GXW3StringID IDS_GC2_PRESET_LIST_PRESET_QD63_WIDTH = (GXW3StringID)2000154;

        /// <summary>150</summary>
        public const GXW3StringID IDS_GC2_PRESET_LIST_OUTSIDE_WIDTH = (GXW3StringID)2000155;

        /// <summary>入出力信号</summary>
        public const GXW3StringID IDS_GC2_MODULE_IO_WIDTH = (GXW3StringID)2000156;

        /// <summary>モジュール名称</summary>
        public const GXW3StringID IDS_GC2_MODULE_NAME_WIDTH = (GXW3StringID)2000157;

        /// <summary>QD77MSで制御するユニットで、接続ユニットがQD77GF16の場合、パフォーマンスが劣化します。 
        /// 作成しようとしているプロジェクトの接続ユニットの型名を変更してください。
        /// 型名を変更してもプログラムは壊れません。
        /// ネットワークモジュールに接続ユニットの型名を違う型名に変更した場合、
        /// その変更前にそのネットワークモジュードで使っていたIO設定が利用できなくなるだけです。
        /// それでIO設定の前の設定を利用したい場合、接続ユニットの型名をQD77GF16にしてください。
        /// このままダイアログを開きますか？</summary>
        public const GXW3StringID IDS_GC2_CNF_QD77GF16_MSG = (GXW3StringID)2000158;

        /// <summary>26</summary>
        public const GXW3StringID IDS_GC2_TABPAGE_HEADER_HEIGHT = (GXW3StringID)2000159;

        /// <summary>23</summary>
        public const GXW3StringID IDS_GC2_TABPAGE_CELL_HEIGHT = (GXW3StringID)2000160;

        /// <summary>150</summary>
        public const GXW3StringID IDS_GC2_TABPAGE_CELL_ITEM_WIDTH = (GXW3StringID)2000161;

        /// <summary>オートチューニング中はループ断線検知機能を使用しない。</summary>
        public const GXW3StringID IDS_GC2_ATLOOPDISCONNECTION_DISABLE = (GXW3StringID)2000162;

        /// <summary>オートチューニング中はループ断線検知機能を使用する。</summary>
        public const GXW3StringID IDS_GC2_ATLOOPDISCONNECTION_ENABLE = (GXW3StringID)2000163;

        /// <summary>[モニタ中]</summary>
        public const GXW3StringID IDS_TITLE_MONITORING = (GXW3StringID)2000164;

        /// <summary>[モニタ停止中]</summary>
        public const GXW3StringID IDS_TITLE_MONITORSTOP = (GXW3StringID)2000165;

        /// <summary>PIDオートチューニングループ断線検知</summary>
        public const GXW3StringID IDS_GAITANS_ATLOOPDISCONNECTION_L = (GXW3StringID)2000200;

        /// <summary>PID制御</summary>
        public const GXW3StringID IDS_STATUS_ROW_PID_CONTROL = (GXW3StringID)2000201;

        /// <summary>計測値(PV)</summary>
        public const GXW3StringID IDS_STATUS_ROW_MEASUREDVALUE = (GXW3StringID)2000202;

        /// <summary>設定値 (SV)</summary>
        public const GXW3StringID IDS_STATUS_ROW_SETVALUE = (GXW3StringID)2000203;

        /// <summary>操作量(MV)(位置比例制御※1時は0)※2</summary>
        public const GXW3StringID IDS_STATUS_ROW_MANIPULATEDVALUE = (GXW3StringID)2000204;

        /// <summary>冷却側操作量</summary>
        public const GXW3StringID IDS_STATUS_ROW_COOLINGMANIPULATEDVALUE = (GXW3StringID)2000205;

        /// <summary>PID定数</summary>
        public const GXW3StringID IDS_STATUS_ROW_PIDCONSTANT = (GXW3StringID)2000206;

        /// <summary>比例帯</summary>
        public const GXW3StringID IDS_STATUS_ROW_PROPOTIONBELT = (GXW3StringID)2000207;

        /// <summary>冷却側比例帯</summary>
        public const GXW3StringID IDS_STATUS_ROW_COOLINGPROPOTIONBELT = (GXW3StringID)2000208;

        /// <summary>積分時間</summary>
        public const GXW3StringID IDS_STATUS_ROW_INTEGRATIONTIME = (GXW3StringID)2000209;

        /// <summary>微分時間</summary>
        public const GXW3StringID IDS_STATUS_ROW_DIFFERENTIATIONTIME = (GXW3StringID)2000210;

        /// <summary>ループ断線 (制御結果) 判定時間</summary>
        public const GXW3StringID IDS_STATUS_ROW_LOOPDISCONNECTIONJUDGETIME = (GXW3StringID)2000211;

        /// <summary>PIDオートチューニング</summary>
        public const GXW3StringID IDS_STATUS_ROW_AUTOTUNINGEXECUTE = (GXW3StringID)2000212;

        /// <summary>オートチューニング開始</summary>
        public const GXW3StringID IDS_STATUS_ROW_AUTOTUNINGSTART = (GXW3StringID)2000213;

        /// <summary>オートチューニング強制中断</summary>
        public const GXW3StringID IDS_STATUS_ROW_AUTOTUNINGINTERRUPT = (GXW3StringID)2000214;

        /// <summary>オートチューニング状態</summary>
        public const GXW3StringID IDS_STATUS_ROW_AUTOTUNINGSTATUS = (GXW3StringID)2000215;

        /// <summary>バックアップ結果</summary>
        public const GXW3StringID IDS_STATUS_ROW_BACKUPRESULT = (GXW3StringID)2000216;

        /// <summary>(CH%d)</summary>
        public const GXW3StringID IDS_STATUS_ROW_PID_CONTROL_DATA = (GXW3StringID)2000217;

        /// <summary>(CH%d)</summary>
        public const GXW3StringID IDS_STATUS_ROW_PIDCONSTANT_DATA = (GXW3StringID)2000218;

        /// <summary>(CH%d)</summary>
        public const GXW3StringID IDS_STATUS_ROW_AUTOTUNINGEXECUTE_DATA = (GXW3StringID)2000219;

        /// <summary>オートチューニング (PIDオートチューニング) </summary>
        public const GXW3StringID IDS_SETTING_ROW_AUTOTUNING = (GXW3StringID)2000220;

        /// <summary>SV設定格納</summary>
        public const GXW3StringID IDS_SETTING_ROW_SETVALUE = (GXW3StringID)2000221;

        /// <summary>PIDオートチューニング動作出力値</summary>
        public const GXW3StringID IDS_SETTING_ROW_ATBIAS = (GXW3StringID)2000222;

        /// <summary>PIDオートチューニングループ断線検知機能</summary>
        public const GXW3StringID IDS_SETTING_ROW_ATLOOPDISCONNECTIONFUNCTION = (GXW3StringID)2000223;

        /// <summary>ループ断線 (制御連） 判定時間</summary>
        public const GXW3StringID IDS_SETTING_ROW_LOOPDISCONNECTIONJUDGETIME = (GXW3StringID)2000224;

        /// <summary>PIDオートチューニング動作モード</summary>
        public const GXW3StringID IDS_SETTING_ROW_AUTOTUNINGMODE = (GXW3StringID)2000225;

        /// <summary>PIDオートチューニングりオーバーバックアップ</summary>
        public const GXW3StringID IDS_SETTING_ROW_BACKUP = (GXW3StringID)2000226;

        /// <summary>(CH%d)</summary>
        public const GXW3StringID IDS_SETTING_ROW_AUTOTUNING_DATA = (GXW3StringID)2000227;

        /// <summary>ユニットの状態が不定です。</summary>
        public const GXW3StringID IDS_MONITOR_ERR_UNKNOWN_DESCRIPTION = (GXW3StringID)2000300;

        /// <summary>ユニットの状態取得に失敗した可能性があります。ユニットが正常であるか確認し、再度ユニット状態表示を実行して下さい。</summary>
        public const GXW3StringID IDS_MONITOR_ERR_UNKNOWN_SOLUTION = (GXW3StringID)2000301;

        /// <summary>エラー値：%s
        /// 内容：%s
        /// 処置：%s</summary>
        public const GXW3StringID IDS_INTELLIOFFSET_ERROR_INFO_DETAIL = (GXW3StringID)2000401;

        /// <summary>エラー値</summary>
        public const GXW3StringID IDS_INTELLIOFFSET_CODE = (GXW3StringID)2000402;

        /// <summary>内容</summary>
        public const GXW3StringID IDS_INTELLIOFFSET_CONTENT = (GXW3StringID)2000403;

        /// <summary>処置</summary>
        public const GXW3StringID IDS_INTELLIOFFSET_DISPOSAL = (GXW3StringID)2000404;

        /// <summary>SetErrorのダイアログを閉じる</summary>
        public const GXW3StringID IDS_INTELLIOFFSET_DIALOG_CLOSE = (GXW3StringID)2000405;

        /// <summary>「取得したエラーの情報が不明です。」</summary>
        public const GXW3StringID IDS_INTELLIOFFSET_TI_ERR_UNKNOWN_DESCRIPTION = (GXW3StringID)2000406;

        /// <summary>「ユニットの状態取得に失敗した可能性があります。ユニットが正常であるか確認し、再度ユニット状態表示を実行して下さい。」</summary>
        public const GXW3StringID IDS_INTELLIOFFSET_TI_ERR_UNKNOWN_SOLUTION = (GXW3StringID)2000407;

        /// <summary>"オートチューニング接続ユニット選択"</summary>
        public const GXW3StringID IDS_AUTO_TUNING_UNIT_SELECT_DLG_BAR = (GXW3StringID)2000408;
        #endregion
    }
}
