/*
 * Binds names to fixed GXW3StringID values, each made by casting an integer literal, and groups
 * them under commented section headings. The class holds no state and has no methods, and it has
 * no access modifier, so it is internal and only code in this assembly can use these constants.
 * Because every member is const, each value is copied into the referencing code at compile time,
 * so a changed number takes effect only when that code is rebuilt. All values here are distinct,
 * and most sections share a leading prefix, for example 2000xxx for the WF window and 2010xxx for
 * the PT entry dialog.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

// メモ:ファイル名と同名クラスとする
namespace Mileria.GXW3.WorkWindow.Parameter.MakeWaveformTypeFXV
{
    /// <summary>
    /// 文字列ID一覧
    /// </summary>
    class StringID
    {
        // *******< 1.本モジュール >*******

        // *******< 1-2.WFウインドウ >*******
        // ダイアログタイトル
        public const GXW3StringID IDS_WF_DIALOG_TITLE = (GXW3StringID)2000001;

        // ボタン
        public const GXW3StringID IDS_WF_BUTTON_OK = (GXW3StringID)2000101;
        /// <summary>
        /// Cancel takes the next value after OK, 2000102. The WF button IDs stay inside the 20001xx
        /// block, so they cannot overlap the text IDs that start at 2000302.
        /// </summary>
        public const GXW3StringID IDS_WF_BUTTON_CANCEL = (GXW3StringID)2000102;

        // テキストボックス
        public const GXW3StringID IDS_WF_TEXT_PT_ENTRY_TITLE = (GXW3StringID)2000302;
        public const GXW3StringID IDS_WF_TEXT_PT_ENTRY_GUIDE = (GXW3StringID)2000303;
        public const GXW3StringID IDS_WF_TEXT_OUTPUT_SETTING_TITLE = (GXW3StringID)2000304;
        public const GXW3StringID IDS_WF_TEXT_OUTPUT_SETTING_GUIDE = (GXW3StringID)2000305;
        /// <summary>
        /// Values in a block need not be consecutive. This block runs 2000302–2000305 and then
        /// 2000310–2000314, and each constant keeps its own literal.
        /// </summary>
        public const GXW3StringID IDS_WF_TEXT_DATA_COUNT = (GXW3StringID)2000310;
        public const GXW3StringID IDS_WF_TEXT_FREE_COUNT = (GXW3StringID)2000311;
        public const GXW3StringID IDS_WF_TEXT_UP_LIMIT_OVER = (GXW3StringID)2000312;
        public const GXW3StringID IDS_WF_TEXT_MAX_FREE_COUNT = (GXW3StringID)2000313;
        public const GXW3StringID IDS_WF_TEXT_MIN_DATA_COUNT = (GXW3StringID)2000314;

        // Gridコントロールヘッダ文字列
        public const GXW3StringID IDS_WF_GRIDA_NO = (GXW3StringID)2000401;
        /// <summary>
        /// The grid A header IDs are consecutive from 2000401 (NO) to 2000406 (COMMENT) and follow
        /// declaration order. For example, RANGE is 2000401 + 3 = 2000404.
        /// </summary>
        public const GXW3StringID IDS_WF_GRIDA_GRAPH = (GXW3StringID)2000402;
        public const GXW3StringID IDS_WF_GRIDA_NAME = (GXW3StringID)2000403;
        public const GXW3StringID IDS_WF_GRIDA_RANGE = (GXW3StringID)2000404;
        public const GXW3StringID IDS_WF_GRIDA_COUNT = (GXW3StringID)2000405;
        public const GXW3StringID IDS_WF_GRIDA_COMMENT = (GXW3StringID)2000406;

        /// <summary>
        /// The second grid's headers use the next hundred block, 2000501–2000508. Its eight values
        /// therefore stay clear of grid A's 20004xx range.
        /// </summary>
        public const GXW3StringID IDS_WF_GRIDB_NO = (GXW3StringID)2000501;
        public const GXW3StringID IDS_WF_GRIDB_STOPPING_MODE = (GXW3StringID)2000502;
        public const GXW3StringID IDS_WF_GRIDB_STOPPING_SETTINGDATA = (GXW3StringID)2000503;
        public const GXW3StringID IDS_WF_GRIDB_STARTADDRESS = (GXW3StringID)2000504;
        public const GXW3StringID IDS_WF_GRIDB_SIZE = (GXW3StringID)2000505;
        public const GXW3StringID IDS_WF_GRIDB_REPETITION_COUNT = (GXW3StringID)2000506;
        public const GXW3StringID IDS_WF_GRIDB_CONV_CYCLE_CONSTANT = (GXW3StringID)2000507;
        public const GXW3StringID IDS_WF_GRIDB_CHANNEL_STRING = (GXW3StringID)2000508;

        // コンボボックスデータ
        public const GXW3StringID IDS_WF_COMBO_OUTPUT_ZERO = (GXW3StringID)2000601;
        /// <summary>
        /// The output combo items are consecutive: ZERO is 2000601, OFFSET is 2000602 and
        /// SETTINGDATA is 2000603.
        /// </summary>
        public const GXW3StringID IDS_WF_COMBO_OUTPUT_OFFSET = (GXW3StringID)2000602;
        public const GXW3StringID IDS_WF_COMBO_OUTPUT_SETTINGDATA = (GXW3StringID)2000603;

        /// <summary>
        /// GUIDANCE_NO is 2000701, and the rest start at 2000703. That run, 2000703–2000708, has
        /// names that match grid B's columns from STOPPING_MODE to CONV_CYCLE_CONSTANT.
        /// </summary>
        public const GXW3StringID IDS_WF_GUIDANCE_NO = (GXW3StringID)2000701;
        public const GXW3StringID IDS_WF_GUIDANCE_STOPPING_MODE = (GXW3StringID)2000703;
        public const GXW3StringID IDS_WF_GUIDANCE_STOPPING_SETTINGDATA = (GXW3StringID)2000704;
        public const GXW3StringID IDS_WF_GUIDANCE_STARTADDRESS = (GXW3StringID)2000705;
        public const GXW3StringID IDS_WF_GUIDANCE_SIZE = (GXW3StringID)2000706;
        public const GXW3StringID IDS_WF_GUIDANCE_REPETITION_COUNT = (GXW3StringID)2000707;
        public const GXW3StringID IDS_WF_GUIDANCE_CONV_CYCLE_CONSTANT = (GXW3StringID)2000708;

        // コンボボックスデータ
        public const GXW3StringID IDS_WF_COMBO_UNITTYPE_00 = (GXW3StringID)2000801;
        /// <summary>
        /// The unit-type suffix equals the value minus 2000801: _00 is 2000801 and _01 is 2000802.
        /// </summary>
        public const GXW3StringID IDS_WF_COMBO_UNITTYPE_01 = (GXW3StringID)2000802;

        /// <summary>
        /// DATA_NON is the only constant in the 20009xx block.
        /// </summary>
        public const GXW3StringID IDS_WF_DATA_NON = (GXW3StringID)2000901;

        // メッセージ
        public const GXW3StringID IDS_WF_MESSAGE_LOAD_WF_DATA_COMPATIBILITY = (GXW3StringID)2001002;
        public const GXW3StringID IDS_WF_MESSAGE_DEL_ISOLATED_WAVE_PTN_INFO = (GXW3StringID)2001003;
        public const GXW3StringID IDS_WF_MESSAGE_DEL_ASSIGNED_WAVE_PTN_INFO = (GXW3StringID)2001004;
        /// <summary>
        /// The WF message IDs lie in 20010xx, in the same hundred block as the error IDs that
        /// follow from 2001009. A new message or error here must choose a value not yet taken in
        /// that block.
        /// </summary>
        public const GXW3StringID IDS_WF_MESSAGE_UNIT_TYPE_NO_MATCH = (GXW3StringID)2001006;

        // エラー
        public const GXW3StringID IDS_WF_ERROR_PT_NO_DATA = (GXW3StringID)2001009;
        /// <summary>
        /// The errors run without a break from 2001009 to 2001016, ending with the two
        /// INPUT_*_INVALID entries at 2001015 and 2001016.
        /// </summary>
        public const GXW3StringID IDS_WF_ERROR_PT_COUNT_OVER = (GXW3StringID)2001010;
        public const GXW3StringID IDS_WF_ERROR_STOPPING_SETTING_DATA = (GXW3StringID)2001011;
        public const GXW3StringID IDS_WF_ERROR_PT_START_ADDRESS = (GXW3StringID)2001012;
        public const GXW3StringID IDS_WF_ERROR_PT_REPETITION_COUNT = (GXW3StringID)2001013;
        public const GXW3StringID IDS_WF_ERROR_PT_CONV_CYCLE_CONSTANT = (GXW3StringID)2001014;
        public const GXW3StringID IDS_WF_ERROR_INPUT_PT_NO_INVALID = (GXW3StringID)2001015;
        public const GXW3StringID IDS_WF_ERROR_INPUT_DATA_INVALID = (GXW3StringID)2001016;

        /// <summary>
        /// The file errors open the 20011xx block at 2001101. Together with the two messages after
        /// them, they make 2001108 the highest value in the WF window section.
        /// </summary>
        public const GXW3StringID IDS_WF_ERROR_EMPTY_FILE = (GXW3StringID)2001101;
        public const GXW3StringID IDS_WF_ERROR_DATA_WDA = (GXW3StringID)2001102;
        public const GXW3StringID IDS_WF_ERROR_FILE_OPEN = (GXW3StringID)2001105;

        public const GXW3StringID IDS_WF_MESSAGE_DATA_CHANGE_CANCEL = (GXW3StringID)2001106;
        public const GXW3StringID IDS_WF_MESSAGE_DATA_INFOMATION_OK = (GXW3StringID)2001108;

        // *******< 1-3.PTエントリダイアログ >*******
        // ダイアログタイトル
        public const GXW3StringID IDS_PT_DIALOG_TITLE  = (GXW3StringID)2010001;

        // ボタン
        public const GXW3StringID IDS_PT_BUTTON_RESET_MAGNIFY = (GXW3StringID)2010101;
        /// <summary>
        /// The PT entry dialog buttons run 2010101–2010109. The whole section lies between 2010001
        /// and 2011412, under the 201xxxx prefix.
        /// </summary>
        public const GXW3StringID IDS_PT_BUTTON_DISPLAY_VALUE = (GXW3StringID)2010102;
        public const GXW3StringID IDS_PT_BUTTON_INIT_GRAPH = (GXW3StringID)2010103;
        public const GXW3StringID IDS_PT_BUTTON_OPEN_PT = (GXW3StringID)2010104;
        public const GXW3StringID IDS_PT_BUTTON_SAVE_PT = (GXW3StringID)2010105;
        public const GXW3StringID IDS_PT_BUTTON_OK = (GXW3StringID)2010106;
        public const GXW3StringID IDS_PT_BUTTON_CANCEL = (GXW3StringID)2010107;
        public const GXW3StringID IDS_PT_BUTTON_READ_CSV = (GXW3StringID)2010108;
        public const GXW3StringID IDS_PT_BUTTON_WRITE_CSV = (GXW3StringID)2010109;
        
        // グループボックスのタイトル
        public const GXW3StringID IDS_PT_GROUP_INFO = (GXW3StringID)2010201;
        /// <summary>
        /// The group box titles are consecutive in 20102xx: INFO is 2010201 and DETAIL is 2010205.
        /// </summary>
        public const GXW3StringID IDS_PT_GROUP_MAGNIFY = (GXW3StringID)2010202;
        public const GXW3StringID IDS_PT_GROUP_DIGITAL = (GXW3StringID)2010203;
        public const GXW3StringID IDS_PT_GROUP_GRAPH = (GXW3StringID)2010204;
        public const GXW3StringID IDS_PT_GROUP_DETAIL = (GXW3StringID)2010205;

        // テキスト
        public const GXW3StringID IDS_PT_TEXT_DIALOG_GUIDE = (GXW3StringID)2010301;
        public const GXW3StringID IDS_PT_TEXT_INFO_GUIDE = (GXW3StringID)2010302;

        /// <summary>
        /// The magnify titles are 2010303 and 2010304. VPERCENT follows at 2010306, and GRAPH_GUIDE
        /// at 2010307.
        /// </summary>
        public const GXW3StringID IDS_PT_TEXT_HMAGNIFY_TITLE = (GXW3StringID)2010303;
        public const GXW3StringID IDS_PT_TEXT_VMAGNIFY_TITLE = (GXW3StringID)2010304;
        public const GXW3StringID IDS_PT_TEXT_VPERCENT = (GXW3StringID)2010306;
        public const GXW3StringID IDS_PT_TEXT_GRAPH_GUIDE = (GXW3StringID)2010307;

        public const GXW3StringID IDS_PT_TEXT_DIGITAL_VALUE = (GXW3StringID)2010308;
        public const GXW3StringID IDS_PT_TEXT_DATA_COUNT = (GXW3StringID)2010309;

        public const GXW3StringID IDS_PT_TEXT_DETAIL_GUIDE = (GXW3StringID)2010310;
        public const GXW3StringID IDS_PT_TEXT_COORDINATES = (GXW3StringID)2010311;
        /// <summary>
        /// The gauge labels form one run. VGAGE1–3 are 2010312–2010314, and HGAGE1–5 follow at
        /// 2010315–2010319. For example, HGAGE4 is 2010315 + 3 = 2010318.
        /// </summary>
        public const GXW3StringID IDS_PT_TEXT_VGAGE1 = (GXW3StringID)2010312;
        public const GXW3StringID IDS_PT_TEXT_VGAGE2 = (GXW3StringID)2010313;
        public const GXW3StringID IDS_PT_TEXT_VGAGE3 = (GXW3StringID)2010314;
        public const GXW3StringID IDS_PT_TEXT_HGAGE1 = (GXW3StringID)2010315;
        public const GXW3StringID IDS_PT_TEXT_HGAGE2 = (GXW3StringID)2010316;
        public const GXW3StringID IDS_PT_TEXT_HGAGE3 = (GXW3StringID)2010317;
        public const GXW3StringID IDS_PT_TEXT_HGAGE4 = (GXW3StringID)2010318;
        public const GXW3StringID IDS_PT_TEXT_HGAGE5 = (GXW3StringID)2010319;

        // コンボボックスデータ
        public const GXW3StringID IDS_PT_COMBO_RANGE_ALL = (GXW3StringID)2010401;
        /// <summary>
        /// The range combo items are ALL at 2010401 and HALF at 2010402, so they are the only
        /// members of the 20104xx block.
        /// </summary>
        public const GXW3StringID IDS_PT_COMBO_RANGE_HALF = (GXW3StringID)2010402;
        /// <summary>
        /// The wave-curve combo items occupy 2010501–2010508 in the order NOP, STR, CRC, EXP, LOG,
        /// SIN, COS, SSH.
        /// </summary>
        public const GXW3StringID IDS_PT_COMBO_WAVECURVE_NOP = (GXW3StringID)2010501;
        public const GXW3StringID IDS_PT_COMBO_WAVECURVE_STR = (GXW3StringID)2010502;
        public const GXW3StringID IDS_PT_COMBO_WAVECURVE_CRC = (GXW3StringID)2010503;
        public const GXW3StringID IDS_PT_COMBO_WAVECURVE_EXP = (GXW3StringID)2010504;
        public const GXW3StringID IDS_PT_COMBO_WAVECURVE_LOG = (GXW3StringID)2010505;
        public const GXW3StringID IDS_PT_COMBO_WAVECURVE_SIN = (GXW3StringID)2010506;
        public const GXW3StringID IDS_PT_COMBO_WAVECURVE_COS = (GXW3StringID)2010507;
        public const GXW3StringID IDS_PT_COMBO_WAVECURVE_SSH = (GXW3StringID)2010508;

        // コントロールのツールチップ
        public const GXW3StringID IDS_PT_TOOLTIP_WDNOPEN = (GXW3StringID)2010510;
        /// <summary>
        /// The tooltips share the 20105xx block with the curve items, taking 2010510–2010513. An
        /// added curve item would have to use 2010509 or a value outside 2010510–2010513 to avoid a
        /// clash.
        /// </summary>
        public const GXW3StringID IDS_PT_TOOLTIP_WDNSAVE = (GXW3StringID)2010511;
        public const GXW3StringID IDS_PT_TOOLTIP_CSVOPEN = (GXW3StringID)2010512;
        public const GXW3StringID IDS_PT_TOOLTIP_CSVSAVE = (GXW3StringID)2010513;
            
        // 数値入力コントロール（表）ヘッダ文字列
        public const GXW3StringID IDS_PT_GRIDA_NO = (GXW3StringID)2010601;
        /// <summary>
        /// The PT grid A headers are five consecutive values, 2010601–2010605. Unlike WF grid A,
        /// this list has no GRAPH column.
        /// </summary>
        public const GXW3StringID IDS_PT_GRIDA_NAME = (GXW3StringID)2010602;
        public const GXW3StringID IDS_PT_GRIDA_RANGE = (GXW3StringID)2010603;
        public const GXW3StringID IDS_PT_GRIDA_COUNT = (GXW3StringID)2010604;
        public const GXW3StringID IDS_PT_GRIDA_COMMENT = (GXW3StringID)2010605;

        // 数値入力コントロール（表）ヘッダ文字列
        public const GXW3StringID IDS_PT_GRIDB_NO = (GXW3StringID)2010701;
        /// <summary>
        /// The PT grid B headers run 2010701–2010708, one per column from NO to PHASE.
        /// </summary>
        public const GXW3StringID IDS_PT_GRIDB_START = (GXW3StringID)2010702;
        public const GXW3StringID IDS_PT_GRIDB_END = (GXW3StringID)2010703;
        public const GXW3StringID IDS_PT_GRIDB_STROKE = (GXW3StringID)2010704;
        public const GXW3StringID IDS_PT_GRIDB_CURVE = (GXW3StringID)2010705;
        public const GXW3StringID IDS_PT_GRIDB_UPDOWN = (GXW3StringID)2010706;
        public const GXW3StringID IDS_PT_GRIDB_MINMAX = (GXW3StringID)2010707;
        public const GXW3StringID IDS_PT_GRIDB_PHASE = (GXW3StringID)2010708;

        // 数値入力コントロール用コンボボックスアイテム
        public const GXW3StringID IDS_PT_COMBO_UPDWON_UP = (GXW3StringID)2010801;
        /// <summary>
        /// UP/DOWN and the phase items use separate blocks. UP is 2010801 and DOWN is 2010802,
        /// while ZERO is 2010901 and ONEEIGHTY is 2010902.
        /// </summary>
        public const GXW3StringID IDS_PT_COMBO_UPDOWN_DOWN = (GXW3StringID)2010802;
        public const GXW3StringID IDS_PT_COMBO_PHASE_ZERO = (GXW3StringID)2010901;
        public const GXW3StringID IDS_PT_COMBO_PHASE_ONEEIGHTY = (GXW3StringID)2010902;

        // メッセージ
        public const GXW3StringID IDS_PT_MESSAGE_CHANGE_DIGITAL_RANGE  = (GXW3StringID)2011101;

        // 警告
        public const GXW3StringID IDS_PT_WARNING_WFPTSIZE_OVER = (GXW3StringID)2011103;
        /// <summary>
        /// The warnings and the IDS_PT_ERROR_* input errors share the 20111xx block,
        /// 2011103–2011112. This block follows the single message at 2011101.
        /// </summary>
        public const GXW3StringID IDS_PT_WARNING_WAVE_INIT_GRAPH_AREA = (GXW3StringID)2011104;
        public const GXW3StringID IDS_PT_WARNING_WAVE_DATA_ABORT = (GXW3StringID)2011105;
        public const GXW3StringID IDS_PT_ERROR_INPUT_RANGE_OVER = (GXW3StringID)2011106;
        public const GXW3StringID IDS_PT_ERROR_WAVE_PATTERN_NAME_LENGTH_OVER  = (GXW3StringID)2011107;
        public const GXW3StringID IDS_PT_ERROR_DATA_COUNT_INPUT_RANGE_OVER  = (GXW3StringID)2011108;
        public const GXW3StringID IDS_PT_ERROR_WAVE_PATTERN_COMMENT_LENGTH_OVER = (GXW3StringID)2011109;
        public const GXW3StringID IDS_PT_ERROR_POINTS_OVER = (GXW3StringID)2011110;
        public const GXW3StringID IDS_PT_ERRPR_UPDATE_DIGITAL_VALUE_OF_SIN_COS = (GXW3StringID)2011111;
        public const GXW3StringID IDS_PT_ERROR_INPUT_DATA_INVALID = (GXW3StringID)2011112;

        /// <summary>
        /// The file and data errors use 2011201–2011206, with no constant at 2011204.
        /// </summary>
        public const GXW3StringID IDS_PT_ERROR_DATA_WDN = (GXW3StringID)2011201;
        public const GXW3StringID IDS_PT_ERROR_NEW_VERSION_HEADER = (GXW3StringID)2011202;
        public const GXW3StringID IDS_PT_ERROR_SET_WF_NOT_SAME_DIGITAL_VALUE = (GXW3StringID)2011203;
        public const GXW3StringID IDS_PT_ERROR_FILE_OPEN_CSV  = (GXW3StringID)2011205;
        public const GXW3StringID IDS_PT_ERROR_DATA_CSV  = (GXW3StringID)2011206;

        // 数値入力コントロール用コンボボックスアイテム
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_01 = (GXW3StringID)2011301;
        /// <summary>
        /// The magnify combo suffix equals the value minus 2011300. For example, _07 is 2011300 + 7
        /// = 2011307.
        /// </summary>
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_02 = (GXW3StringID)2011302;
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_03 = (GXW3StringID)2011303;
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_04 = (GXW3StringID)2011304;
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_05 = (GXW3StringID)2011305;
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_06 = (GXW3StringID)2011306;
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_07 = (GXW3StringID)2011307;
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_08 = (GXW3StringID)2011308;
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_09 = (GXW3StringID)2011309;
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_10 = (GXW3StringID)2011310;

        /// <summary>
        /// The menu IDs run 2011401–2011412. Their curve order is NOP, CRC, STR, SSH, EXP, LOG,
        /// SIN, COS, which differs from the combo order, so no fixed offset converts one to the
        /// other. For example, NOP is 2011402 − 2010501 = 900901 apart, while CRC is 2011403 −
        /// 2010503 = 900900 apart.
        /// </summary>
        public const GXW3StringID IDS_PT_MENU_DEL_TERM = (GXW3StringID)2011401;
        public const GXW3StringID IDS_PT_MENU_NOP = (GXW3StringID)2011402;
        public const GXW3StringID IDS_PT_MENU_CRC = (GXW3StringID)2011403;
        public const GXW3StringID IDS_PT_MENU_STR = (GXW3StringID)2011404;
        public const GXW3StringID IDS_PT_MENU_SSH = (GXW3StringID)2011405;
        public const GXW3StringID IDS_PT_MENU_EXP = (GXW3StringID)2011406;
        public const GXW3StringID IDS_PT_MENU_LOG = (GXW3StringID)2011407;
        public const GXW3StringID IDS_PT_MENU_SIN = (GXW3StringID)2011408;
        public const GXW3StringID IDS_PT_MENU_COS = (GXW3StringID)2011409;
        public const GXW3StringID IDS_PT_MENU_ADD_TERM = (GXW3StringID)2011410;
        public const GXW3StringID IDS_PT_MENU_INS_LINE = (GXW3StringID)2011411;
        public const GXW3StringID IDS_PT_MENU_DEL_LINE = (GXW3StringID)2011412;

        // *******< 1-4.PTデジタル値参照ダイアログ >*******
        // ダイアログタイトル
        public const GXW3StringID IDS_DIGIVAL_DIALOG_TITLE = (GXW3StringID)2020001;

        // ボタン
        public const GXW3StringID IDS_DIGIVAL_BUTTON_CLOSE = (GXW3StringID)2020101;
        /// <summary>
        /// CLOSE at 2020101 and GUIDE at 2020201 sit in separate hundred blocks of the 202xxxx
        /// section.
        /// </summary>
        public const GXW3StringID IDS_DIGIVAL_BUTTON_GUIDE = (GXW3StringID)2020201;
        
        // 数値入力コントロール（表）ヘッダ文字列
        public const GXW3StringID IDS_DIGIVAL_GRID_NO = (GXW3StringID)2020301;
        /// <summary>
        /// The digital value grid headers are NO at 2020301, VALUE at 2020302 and POINT at 2020303.
        /// </summary>
        public const GXW3StringID IDS_DIGIVAL_GRID_VALUE = (GXW3StringID)2020302;
        public const GXW3StringID IDS_DIGIVAL_GRID_POINT = (GXW3StringID)2020303;

        // *******< 1-6.エラー >*******
        public const GXW3StringID IDS_DEVW_ERROR_MAKE_DATA_SIZE_OVER  = (GXW3StringID)2030308;
        /// <summary>
        /// These two errors take the 203xxxx prefix, at 2030308 and 2030310.
        /// </summary>
        public const GXW3StringID IDS_DEVW_ERROR_FILEPATHCHECK_RESERVED = (GXW3StringID)2030310;

        // *******< 2. 波形データ変換ウインドウ関係 >*******
        public const GXW3StringID IDS_CARDW_ERROR_IMPORT_EXPORT_FILE_CREATE_FAIL = (GXW3StringID)2040102;
        /// <summary>
        /// The file errors here run 2040102–2040108 with no constant at 2040105. FORMAT_BK_FILENAME
        /// stands apart at 2040204 in the next hundred block.
        /// </summary>
        public const GXW3StringID IDS_CARDW_ERROR_IMPORT_EXPORT_FILE_SAVE_FAIL = (GXW3StringID)2040103;
        public const GXW3StringID IDS_CARDW_ERROR_FILENAME_EXIST = (GXW3StringID)2040104;
        public const GXW3StringID IDS_CARDW_ERROR_FILEPATHCHECK_MAXPATH_OVER = (GXW3StringID)2040106;
        public const GXW3StringID IDS_CARDW_ERROR_FILENAMECHECK_MAXPATH_OVER = (GXW3StringID)2040107;
        public const GXW3StringID IDS_ERROR_FILEPATHCHECK_INVALID = (GXW3StringID)2040108;
        public const GXW3StringID IDS_FORMAT_BK_FILENAME = (GXW3StringID)2040204;

        // *******< 3.デジタル値テーブルリーダ >*******
        public const GXW3StringID IDS_DEVR_ERROR_READ = (GXW3StringID)2050303;

        // *******< 4.PT定義ファイルライター >*******
        public const GXW3StringID IDS_CARDR_ERROR_FILE_OPEN_CSV  = (GXW3StringID)2060102;
        /// <summary>
        /// The CSV open and data errors for this section take the 206xxxx prefix, at 2060102 and
        /// 2060103, separate from the PT dialog's own CSV errors at 2011205 and 2011206.
        /// </summary>
        public const GXW3StringID IDS_CARDR_ERROR_DATA_CSV  = (GXW3StringID)2060103;

        // *******< 5.PT定義ファイルセーブダイアログ（PTの保存） >*******
        // ダイアログタイトル
        public const GXW3StringID IDS_PTSAVE_DIALOG_TITLE = (GXW3StringID)2080001;

        // メッセージ
        public const GXW3StringID IDS_PTSAVE_SAVE_END = (GXW3StringID)2080101;

        // *******< 6.PT定義ファイルロードダイアログ（PT読み込み） >*******
        // ダイアログタイトル
        public const GXW3StringID IDS_PTLOAD_DIALOG_TITLE = (GXW3StringID)2100001;

        // メッセージ
        public const GXW3StringID IDS_PTLOAD_MESSAGE_LOAD_START = (GXW3StringID)2100101;

        // *******< 任意波形CSVセーブダイアログ（PTの保存） >*******
        // ダイアログタイトル
        public const GXW3StringID IDS_CSVSAVE_DIALOG_TITLE = (GXW3StringID)2101001;

        // メッセージ
        public const GXW3StringID IDS_CSVSAVE_SAVE_END = (GXW3StringID)2101002;

        // *******< 任意波形CSVロードダイアログ（PT読み込み） >*******
        // ダイアログタイトル
        public const GXW3StringID IDS_CSVLOAD_DIALOG_TITLE = (GXW3StringID)2102001;

        /// <summary>
        /// These are listed under the CSV load dialog heading but use the 211xxxx prefix. They also
        /// mix IDS_PT_ and IDS_WF_ names, so the section headings do not line up with the numeric
        /// prefixes from here on.
        /// </summary>
        public const GXW3StringID IDS_PT_WARNING_OK_NO_CONTENT = (GXW3StringID)2110002;
        public const GXW3StringID IDS_PT_WARNING_OK_UNREFLECTED = (GXW3StringID)2110003;
        public const GXW3StringID IDS_PT_WARNING_PT_POINT_OVER = (GXW3StringID)2110004;

        /// <summary>
        /// IDS_WF_WARNING_OK_UNUSED_ADD is 2110008, while IDS_WF_WARNING_OK_UNUSED is 2110507. The
        /// two similar names carry unrelated values.
        /// </summary>
        public const GXW3StringID IDS_WF_WARNING_OK_UNUSED_ADD = (GXW3StringID)2110008;


        /// <summary>
        /// The WDN and CSV range warnings are adjacent, at 2110505 and 2110506.
        /// </summary>
        public const GXW3StringID IDS_PT_WARNING_PT_RANGE_OVER_WDN  = (GXW3StringID)2110505;
        public const GXW3StringID IDS_PT_WARNING_PT_RANGE_OVER_CSV  = (GXW3StringID)2110506;

        public const GXW3StringID IDS_WF_WARNING_OK_UNUSED = (GXW3StringID)2110507;

        /// <summary>
        /// The CSV comment IDs open the 2111xxx range at 2111001 and 2111002. The font size
        /// constant after them, at 9000000, is the only value outside the 20xxxxx range.
        /// </summary>
        public const GXW3StringID IDS_CSV_TOP_COMMENT = (GXW3StringID)2111001;
        public const GXW3StringID IDS_CSV_RANGE_DATA_COMMENT = (GXW3StringID)2111002;

        // *******< 共通 >*******
        // フォントサイズ
        public const GXW3StringID IDS_PMCOMMON_FONTSIZE = (GXW3StringID)9000000;
    }
}
