/*
 * Gives each piece of text used by the waveform-type tool and its related dialogs a fixed numeric
 * identifier, typed as GXW3StringID so callers can pass it wherever that type is expected. Every
 * value is a seven-digit number that reads as 2000000 + screen × 10000 + group × 100 + item. For
 * example, 2010503 is screen 01, group 05, item 03. Screens 00 through 10 each take their own
 * block, and 2110001 stands alone as screen 11. No two constants here share a value. Because the
 * members are const, C# copies each number into every compiled use site, so a changed value
 * reaches only code that is rebuilt.
 */
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeL {
    using Mileria.GXW3.Resource.StringTable.Managed;
    
    /// <summary>
    /// 文字列ID定義クラス。
    /// XMLファイルをもとに変換
    /// </summary>
    /// <remarks>
    /// 機能説明
    ///         UNIT TOOL文字列ID定義クラス
    /// </remarks>
    internal class StringID {
        
        /* ================================================ */
        /* ダイアログ名　             (200000xx) */
        /* ================================================ */
        public const GXW3StringID IDS_WF_DIALOG_TITLE = ((GXW3StringID)(2000001));
        
        /* ウェーブフォームタイプ画面 */
        /* ボタン             (2000101 - 2000199) */
        public const GXW3StringID IDS_WF_BUTTON_FILE_OPEN = ((GXW3StringID)(2000101));
        
        /// <summary>
        /// Buttons of screen 00 use group 01 and count up from item 01 without gaps. The next
        /// unused number in this run is 2000108, and the heading's range leaves room up to 2000199.
        /// </summary>
        public const GXW3StringID IDS_WF_BUTTON_FILE_WRITE = ((GXW3StringID)(2000102));
        
        /// <summary>
        /// These constants are built by casting plain integers, and a C# const of a non-primitive
        /// type like this can only be an enum. The compiler therefore accepts any number here,
        /// whether or not GXW3StringID declares a member for it, so only these literals tie each
        /// name to its identifier.
        /// </summary>
        public const GXW3StringID IDS_WF_BUTTON_DEVICE_READ = ((GXW3StringID)(2000103));
        
        public const GXW3StringID IDS_WF_BUTTON_DEVICE_WRITE = ((GXW3StringID)(2000104));
        
        public const GXW3StringID IDS_WF_BUTTON_CARD_READ = ((GXW3StringID)(2000105));
        
        public const GXW3StringID IDS_WF_BUTTON_CARD_WRITE = ((GXW3StringID)(2000106));
        
        public const GXW3StringID IDS_WF_BUTTON_CARD_CLOSE = ((GXW3StringID)(2000107));
        
        /* グループ             (2000201 - 2000299) */
        public const GXW3StringID IDS_WF_GROUP_CARD_READ = ((GXW3StringID)(2000201));
        
        /// <summary>
        /// Group 02 of screen 00 holds just these two items, 2000201 and 2000202. A new entry here
        /// would take 2000203.
        /// </summary>
        public const GXW3StringID IDS_WF_GROUP_CARD_WRITE = ((GXW3StringID)(2000202));
        
        /* テキスト             (2000301 - 2000399) */
        public const GXW3StringID IDS_WF_TEXT_UNIT_TYPE = ((GXW3StringID)(2000301));
        
        /// <summary>
        /// Text items of screen 00 run contiguously in group 03 from 2000301 to 2000314. Inserting
        /// an entry in the middle would shift nothing automatically, because every number is
        /// written out by hand.
        /// </summary>
        public const GXW3StringID IDS_WF_TEXT_PT_ENTRY_TITLE = ((GXW3StringID)(2000302));
        
        public const GXW3StringID IDS_WF_TEXT_PT_ENTRY_GUIDE = ((GXW3StringID)(2000303));
        
        public const GXW3StringID IDS_WF_TEXT_OUTPUT_SETTING_TITLE = ((GXW3StringID)(2000304));
        
        public const GXW3StringID IDS_WF_TEXT_OUTPUT_SETTING_GUIDE = ((GXW3StringID)(2000305));
        
        public const GXW3StringID IDS_WF_TEXT_FILE_INOUT_TITLE = ((GXW3StringID)(2000306));
        
        public const GXW3StringID IDS_WF_TEXT_FILE_INOUT_GUIDE = ((GXW3StringID)(2000307));
        
        public const GXW3StringID IDS_WF_TEXT_WRITE_GUIDE = ((GXW3StringID)(2000308));
        
        public const GXW3StringID IDS_WF_TEXT_READ_GUIDE = ((GXW3StringID)(2000309));
        
        public const GXW3StringID IDS_WF_TEXT_DATA_COUNT = ((GXW3StringID)(2000310));
        
        public const GXW3StringID IDS_WF_TEXT_FREE_COUNT = ((GXW3StringID)(2000311));
        
        public const GXW3StringID IDS_WF_TEXT_UP_LIMIT_OVER = ((GXW3StringID)(2000312));
        
        public const GXW3StringID IDS_WF_TEXT_MAX_FREE_COUNT = ((GXW3StringID)(2000313));
        
        public const GXW3StringID IDS_WF_TEXT_MIN_DATA_COUNT = ((GXW3StringID)(2000314));
        
        /* グリッド             (2000401 - 2000599) */
        public const GXW3StringID IDS_WF_GRIDA_NO = ((GXW3StringID)(2000401));
        
        /// <summary>
        /// The grid heading above spans 2000401 to 2000599 because it covers two groups: group 04
        /// for grid A, whose items end at 2000406, and group 05 for grid B.
        /// </summary>
        public const GXW3StringID IDS_WF_GRIDA_GRAPH = ((GXW3StringID)(2000402));
        
        public const GXW3StringID IDS_WF_GRIDA_NAME = ((GXW3StringID)(2000403));
        
        public const GXW3StringID IDS_WF_GRIDA_RANGE = ((GXW3StringID)(2000404));
        
        public const GXW3StringID IDS_WF_GRIDA_COUNT = ((GXW3StringID)(2000405));
        
        public const GXW3StringID IDS_WF_GRIDA_COMMENT = ((GXW3StringID)(2000406));
        
        /// <summary>
        /// Grid B restarts at item 01 of group 05 rather than continuing after 2000406. Each grid
        /// can therefore reach 99 items without its numbers running into the other's.
        /// </summary>
        public const GXW3StringID IDS_WF_GRIDB_NO = ((GXW3StringID)(2000501));
        
        public const GXW3StringID IDS_WF_GRIDB_STOPPING_MODE = ((GXW3StringID)(2000502));
        
        public const GXW3StringID IDS_WF_GRIDB_STOPPING_SETTINGDATA = ((GXW3StringID)(2000503));
        
        public const GXW3StringID IDS_WF_GRIDB_STARTADDRESS = ((GXW3StringID)(2000504));
        
        public const GXW3StringID IDS_WF_GRIDB_SIZE = ((GXW3StringID)(2000505));
        
        public const GXW3StringID IDS_WF_GRIDB_REPETITION_COUNT = ((GXW3StringID)(2000506));
        
        public const GXW3StringID IDS_WF_GRIDB_CONV_CYCLE_CONSTANT = ((GXW3StringID)(2000507));
        
        public const GXW3StringID IDS_WF_GRIDB_CHANNEL_STRING = ((GXW3StringID)(2000508));
        
        /* コンボボックス             (2000601 - 2000799) */
        public const GXW3StringID IDS_WF_COMBO_OUTPUT_ZERO = ((GXW3StringID)(2000601));
        
        /// <summary>
        /// The combo-box heading's range, 2000601 to 2000799, likewise covers two groups. Group 06
        /// holds these three output choices, and group 07 holds the guidance items declared next.
        /// </summary>
        public const GXW3StringID IDS_WF_COMBO_OUTPUT_OFFSET = ((GXW3StringID)(2000602));
        
        public const GXW3StringID IDS_WF_COMBO_OUTPUT_SETTINGDATA = ((GXW3StringID)(2000603));
        
        /// <summary>
        /// Guidance items start group 07 at item 01. Several of their names echo grid B headers,
        /// but their numbers do not follow from them: grid B STARTADDRESS is 2000504, while
        /// guidance STARTADDRESS is 2000705, so one cannot be derived from the other by a fixed
        /// offset.
        /// </summary>
        public const GXW3StringID IDS_WF_GUIDANCE_NO = ((GXW3StringID)(2000701));
        
        public const GXW3StringID IDS_WF_GUIDANCE_STDEMAND_OUTPUT = ((GXW3StringID)(2000702));
        
        public const GXW3StringID IDS_WF_GUIDANCE_STOPPING_MODE = ((GXW3StringID)(2000703));
        
        public const GXW3StringID IDS_WF_GUIDANCE_STOPPING_SETTINGDATA = ((GXW3StringID)(2000704));
        
        public const GXW3StringID IDS_WF_GUIDANCE_STARTADDRESS = ((GXW3StringID)(2000705));
        
        public const GXW3StringID IDS_WF_GUIDANCE_SIZE = ((GXW3StringID)(2000706));
        
        public const GXW3StringID IDS_WF_GUIDANCE_REPETITION_COUNT = ((GXW3StringID)(2000707));
        
        public const GXW3StringID IDS_WF_GUIDANCE_CONV_CYCLE_CONSTANT = ((GXW3StringID)(2000708));
        
        /* デバッグ用             (2000801 - 2000899) */
        public const GXW3StringID IDS_WF_COMBO_UNITTYPE_00 = ((GXW3StringID)(2000801));
        
        /// <summary>
        /// Group 08 of screen 00 holds only the two unit-type combo entries listed under the debug
        /// heading, 2000801 and 2000802.
        /// </summary>
        public const GXW3StringID IDS_WF_COMBO_UNITTYPE_01 = ((GXW3StringID)(2000802));
        
        /* データ無し時文言             (2000901 - 2000999) */
        public const GXW3StringID IDS_WF_DATA_NON = ((GXW3StringID)(2000901));
        
        /* メッセージ文            (2001001 - 2001399) */
        public const GXW3StringID IDS_WF_MESSAGE_DATA_CHANGE = ((GXW3StringID)(2001001));
        
        /// <summary>
        /// Messages and errors of screen 00 share group 10. Messages take items 01 to 08, ending at
        /// 2001008, and the errors under the next heading continue from item 09 in the same group.
        /// This shares the name's ending with IDS_COMMON_MESSAGE_LOAD_WF_DATA_COMPATIBILITY but is
        /// a distinct value; that one is 2110001.
        /// </summary>
        public const GXW3StringID IDS_WF_MESSAGE_LOAD_WF_DATA_COMPATIBILITY = ((GXW3StringID)(2001002));
        
        public const GXW3StringID IDS_WF_MESSAGE_DEL_ISOLATED_WAVE_PTN_INFO = ((GXW3StringID)(2001003));
        
        public const GXW3StringID IDS_WF_MESSAGE_DEL_ASSIGNED_WAVE_PTN_INFO = ((GXW3StringID)(2001004));
        
        public const GXW3StringID IDS_WF_MESSAGE_UNIT_CHANGE_ANS = ((GXW3StringID)(2001005));
        
        public const GXW3StringID IDS_WF_MESSAGE_UNIT_TYPE_NO_MATCH = ((GXW3StringID)(2001006));
        
        public const GXW3StringID IDS_WF_MESSAGE_UNIT_TYPE_WARNING_WRITE = ((GXW3StringID)(2001007));
        
        public const GXW3StringID IDS_WF_MESSAGE_UNIT_TYPE_WARNING_READ = ((GXW3StringID)(2001008));
        
        /* エラー文             (2001009 - 2001099) */
        public const GXW3StringID IDS_WF_ERROR_PT_NO_DATA = ((GXW3StringID)(2001009));
        
        public const GXW3StringID IDS_WF_ERROR_PT_COUNT_OVER = ((GXW3StringID)(2001010));
        
        public const GXW3StringID IDS_WF_ERROR_STOPPING_SETTING_DATA = ((GXW3StringID)(2001011));
        
        public const GXW3StringID IDS_WF_ERROR_PT_START_ADDRESS = ((GXW3StringID)(2001012));
        
        public const GXW3StringID IDS_WF_ERROR_PT_REPETITION_COUNT = ((GXW3StringID)(2001013));
        
        public const GXW3StringID IDS_WF_ERROR_PT_CONV_CYCLE_CONSTANT = ((GXW3StringID)(2001014));
        
        public const GXW3StringID IDS_WF_ERROR_INPUT_PT_NO_INVALID = ((GXW3StringID)(2001015));
        
        public const GXW3StringID IDS_WF_ERROR_INPUT_DATA_INVALID = ((GXW3StringID)(2001016));
        
        /// <summary>
        /// Numbering moves here from group 10 to group 11 and restarts at item 01. The five
        /// remaining errors of screen 00 run from 2001101 to 2001105.
        /// </summary>
        public const GXW3StringID IDS_WF_ERROR_EMPTY_FILE = ((GXW3StringID)(2001101));
        
        public const GXW3StringID IDS_WF_ERROR_DATA_WDA = ((GXW3StringID)(2001102));
        
        public const GXW3StringID IDS_WF_ERROR_NEW_VERSION_HEADER = ((GXW3StringID)(2001103));
        
        public const GXW3StringID IDS_WF_ERROR_WF_STOPPING_SETTINGDATA_L60AD2DA2 = ((GXW3StringID)(2001104));
        
        public const GXW3StringID IDS_WF_ERROR_FILE_OPEN = ((GXW3StringID)(2001105));
        
        /* ================================================ */
        /* ダイアログ名　             (201000xx) */
        /* ================================================ */
        public const GXW3StringID IDS_PT_DIALOG_TITLE = ((GXW3StringID)(2010001));
        
        /* ポイント入力画面 */
        /* ボタン             (2010101 - 2010199) */
        public const GXW3StringID IDS_PT_BUTTON_RESET_MAGNIFY = ((GXW3StringID)(2010101));
        
        /// <summary>
        /// Screen 01 has the same structure with screen index 01. For example, this button is
        /// 2000000 + 1 × 10000 + 1 × 100 + 2 = 2010102, and its dialog title above is 2010001
        /// against 2000001 for screen 00.
        /// </summary>
        public const GXW3StringID IDS_PT_BUTTON_DISPLAY_VALUE = ((GXW3StringID)(2010102));
        
        public const GXW3StringID IDS_PT_BUTTON_INIT_GRAPH = ((GXW3StringID)(2010103));
        
        public const GXW3StringID IDS_PT_BUTTON_OPEN_PT = ((GXW3StringID)(2010104));
        
        public const GXW3StringID IDS_PT_BUTTON_SAVE_PT = ((GXW3StringID)(2010105));
        
        public const GXW3StringID IDS_PT_BUTTON_OK = ((GXW3StringID)(2010106));
        
        public const GXW3StringID IDS_PT_BUTTON_CANCEL = ((GXW3StringID)(2010107));
        
        /* グループ             (2010201 - 2010299) */
        public const GXW3StringID IDS_PT_GROUP_INFO = ((GXW3StringID)(2010201));
        
        /// <summary>
        /// Group 02 of screen 01 has five items, 2010201 to 2010205, contiguous from item 01.
        /// </summary>
        public const GXW3StringID IDS_PT_GROUP_MAGNIFY = ((GXW3StringID)(2010202));
        
        public const GXW3StringID IDS_PT_GROUP_DIGITAL = ((GXW3StringID)(2010203));
        
        public const GXW3StringID IDS_PT_GROUP_GRAPH = ((GXW3StringID)(2010204));
        
        public const GXW3StringID IDS_PT_GROUP_DETAIL = ((GXW3StringID)(2010205));
        
        /* テキスト             (2010301 - 2010399) */
        public const GXW3StringID IDS_PT_TEXT_DIALOG_GUIDE = ((GXW3StringID)(2010301));
        
        /// <summary>
        /// Text group 03 of screen 01 runs without gaps from 2010301 to 2010319, the longest
        /// contiguous run in this class.
        /// </summary>
        public const GXW3StringID IDS_PT_TEXT_INFO_GUIDE = ((GXW3StringID)(2010302));
        
        public const GXW3StringID IDS_PT_TEXT_HMAGNIFY_TITLE = ((GXW3StringID)(2010303));
        
        public const GXW3StringID IDS_PT_TEXT_VMAGNIFY_TITLE = ((GXW3StringID)(2010304));
        
        public const GXW3StringID IDS_PT_TEXT_HPERCENT = ((GXW3StringID)(2010305));
        
        public const GXW3StringID IDS_PT_TEXT_VPERCENT = ((GXW3StringID)(2010306));
        
        public const GXW3StringID IDS_PT_TEXT_GRAPH_GUIDE = ((GXW3StringID)(2010307));
        
        public const GXW3StringID IDS_PT_TEXT_DIGITAL_VALUE = ((GXW3StringID)(2010308));
        
        public const GXW3StringID IDS_PT_TEXT_DATA_COUNT = ((GXW3StringID)(2010309));
        
        public const GXW3StringID IDS_PT_TEXT_DETAIL_GUIDE = ((GXW3StringID)(2010310));
        
        public const GXW3StringID IDS_PT_TEXT_COORDINATES = ((GXW3StringID)(2010311));
        
        /// <summary>
        /// Three vertical gauge texts take items 12 to 14, and the five horizontal gauge texts
        /// after them take items 15 to 19. The numeric suffix in each name is therefore not the
        /// item number; HGAGE1 is item 15, 2010315.
        /// </summary>
        public const GXW3StringID IDS_PT_TEXT_VGAGE1 = ((GXW3StringID)(2010312));
        
        public const GXW3StringID IDS_PT_TEXT_VGAGE2 = ((GXW3StringID)(2010313));
        
        public const GXW3StringID IDS_PT_TEXT_VGAGE3 = ((GXW3StringID)(2010314));
        
        public const GXW3StringID IDS_PT_TEXT_HGAGE1 = ((GXW3StringID)(2010315));
        
        public const GXW3StringID IDS_PT_TEXT_HGAGE2 = ((GXW3StringID)(2010316));
        
        public const GXW3StringID IDS_PT_TEXT_HGAGE3 = ((GXW3StringID)(2010317));
        
        public const GXW3StringID IDS_PT_TEXT_HGAGE4 = ((GXW3StringID)(2010318));
        
        public const GXW3StringID IDS_PT_TEXT_HGAGE5 = ((GXW3StringID)(2010319));
        
        /* コンボボックス             (2010401 - 2010599) */
        public const GXW3StringID IDS_PT_COMBO_RANGE_ALL = ((GXW3StringID)(2010401));
        
        /// <summary>
        /// The combo-box heading again spans two groups. Group 04 holds these two range choices,
        /// 2010401 and 2010402, and group 05 holds the seven curve choices from 2010501 to 2010507.
        /// </summary>
        public const GXW3StringID IDS_PT_COMBO_RANGE_HALF = ((GXW3StringID)(2010402));
        
        public const GXW3StringID IDS_PT_COMBO_WAVECURVE_NOP = ((GXW3StringID)(2010501));
        
        public const GXW3StringID IDS_PT_COMBO_WAVECURVE_STR = ((GXW3StringID)(2010502));
        
        public const GXW3StringID IDS_PT_COMBO_WAVECURVE_CRC = ((GXW3StringID)(2010503));
        
        public const GXW3StringID IDS_PT_COMBO_WAVECURVE_EXP = ((GXW3StringID)(2010504));
        
        public const GXW3StringID IDS_PT_COMBO_WAVECURVE_LOG = ((GXW3StringID)(2010505));
        
        public const GXW3StringID IDS_PT_COMBO_WAVECURVE_SIN = ((GXW3StringID)(2010506));
        
        public const GXW3StringID IDS_PT_COMBO_WAVECURVE_COS = ((GXW3StringID)(2010507));
        
        /// <summary>
        /// Grid headers of screen 01 come after the combo-box range under no heading of their own.
        /// Grid A uses group 06 (2010601 to 2010605) and grid B uses group 07 (2010701 to 2010708).
        /// </summary>
        public const GXW3StringID IDS_PT_GRIDA_NO = ((GXW3StringID)(2010601));
        
        public const GXW3StringID IDS_PT_GRIDA_NAME = ((GXW3StringID)(2010602));
        
        public const GXW3StringID IDS_PT_GRIDA_RANGE = ((GXW3StringID)(2010603));
        
        public const GXW3StringID IDS_PT_GRIDA_COUNT = ((GXW3StringID)(2010604));
        
        public const GXW3StringID IDS_PT_GRIDA_COMMENT = ((GXW3StringID)(2010605));
        
        public const GXW3StringID IDS_PT_GRIDB_NO = ((GXW3StringID)(2010701));
        
        public const GXW3StringID IDS_PT_GRIDB_START = ((GXW3StringID)(2010702));
        
        public const GXW3StringID IDS_PT_GRIDB_END = ((GXW3StringID)(2010703));
        
        public const GXW3StringID IDS_PT_GRIDB_STROKE = ((GXW3StringID)(2010704));
        
        public const GXW3StringID IDS_PT_GRIDB_CURVE = ((GXW3StringID)(2010705));
        
        public const GXW3StringID IDS_PT_GRIDB_UPDOWN = ((GXW3StringID)(2010706));
        
        public const GXW3StringID IDS_PT_GRIDB_MINMAX = ((GXW3StringID)(2010707));
        
        public const GXW3StringID IDS_PT_GRIDB_PHASE = ((GXW3StringID)(2010708));
        
        /// <summary>
        /// The up/down and phase choices take groups 08 and 09 with two items each. Each name must
        /// be used exactly as it is spelled here.
        /// </summary>
        public const GXW3StringID IDS_PT_COMBO_UPDWON_UP = ((GXW3StringID)(2010801));
        
        public const GXW3StringID IDS_PT_COMBO_UPDOWN_DOWN = ((GXW3StringID)(2010802));
        
        public const GXW3StringID IDS_PT_COMBO_PHASE_ZERO = ((GXW3StringID)(2010901));
        
        public const GXW3StringID IDS_PT_COMBO_PHASE_ONEEIGHTY = ((GXW3StringID)(2010902));
        
        /* データ無し時文言             (2011001 - 2011099) */
        public const GXW3StringID IDS_PT_DATA_NON = ((GXW3StringID)(2011001));
        
        /* メッセージボックスのメッセージ             (2011101 - 2011399) */
        public const GXW3StringID IDS_PT_MESSAGE_CHANGE_DIGITAL_RANGE = ((GXW3StringID)(2011101));
        
        /// <summary>
        /// Messages and errors of screen 01 share group 11, running contiguously from 2011101 to
        /// 2011112.
        /// </summary>
        public const GXW3StringID IDS_PT_WARNING_WAVE_CHANGE_DIGITAL_RANGE_L60AD2DA2 = ((GXW3StringID)(2011102));
        
        public const GXW3StringID IDS_PT_WARNING_WFPTSIZE_OVER = ((GXW3StringID)(2011103));
        
        public const GXW3StringID IDS_PT_WARNING_WAVE_INIT_GRAPH_AREA = ((GXW3StringID)(2011104));
        
        public const GXW3StringID IDS_PT_WARNING_WAVE_DATA_ABORT = ((GXW3StringID)(2011105));
        
        public const GXW3StringID IDS_PT_ERROR_INPUT_RANGE_OVER = ((GXW3StringID)(2011106));
        
        public const GXW3StringID IDS_PT_ERROR_WAVE_PATTERN_NAME_LENGTH_OVER = ((GXW3StringID)(2011107));
        
        public const GXW3StringID IDS_PT_ERROR_DATA_COUNT_INPUT_RANGE_OVER = ((GXW3StringID)(2011108));
        
        public const GXW3StringID IDS_PT_ERROR_WAVE_PATTERN_COMMENT_LENGTH_OVER = ((GXW3StringID)(2011109));
        
        public const GXW3StringID IDS_PT_ERROR_POINTS_OVER = ((GXW3StringID)(2011110));
        
        public const GXW3StringID IDS_PT_ERRPR_UPDATE_DIGITAL_VALUE_OF_SIN_COS = ((GXW3StringID)(2011111));
        
        public const GXW3StringID IDS_PT_ERROR_INPUT_DATA_INVALID = ((GXW3StringID)(2011112));
        
        /// <summary>
        /// Group 12 of screen 01 starts here with four further errors, 2011201 to 2011204.
        /// </summary>
        public const GXW3StringID IDS_PT_ERROR_DATA_WDN = ((GXW3StringID)(2011201));
        
        public const GXW3StringID IDS_PT_ERROR_NEW_VERSION_HEADER = ((GXW3StringID)(2011202));
        
        public const GXW3StringID IDS_PT_ERROR_SET_WF_NOT_SAME_DIGITAL_VALUE = ((GXW3StringID)(2011203));
        
        public const GXW3StringID IDS_PT_ERROR_LAST_POINT_POS = ((GXW3StringID)(2011204));
        
        /* ポイント入力画面 拡大率コンボボックス             (2011301 - 2011399) */
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_01 = ((GXW3StringID)(2011301));
        
        /// <summary>
        /// The suffix of each magnify entry equals its item number, so IDS_PT_COMBO_MAGNIFY_n is
        /// 2011300 + n. For example, MAGNIFY_07 is 2011307. This holds for all ten entries.
        /// </summary>
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_02 = ((GXW3StringID)(2011302));
        
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_03 = ((GXW3StringID)(2011303));
        
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_04 = ((GXW3StringID)(2011304));
        
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_05 = ((GXW3StringID)(2011305));
        
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_06 = ((GXW3StringID)(2011306));
        
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_07 = ((GXW3StringID)(2011307));
        
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_08 = ((GXW3StringID)(2011308));
        
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_09 = ((GXW3StringID)(2011309));
        
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_10 = ((GXW3StringID)(2011310));
        
        /* ポイントエントリ画面　LinesContextMenu　コンテキストメニュー             (2011401 - 2011411) */
        public const GXW3StringID IDS_PT_MENU_DEL_TERM = ((GXW3StringID)(2011401));
        
        /// <summary>
        /// The context-menu entries fill group 14 from 2011401 to 2011411, which is the whole range
        /// given in the heading. Their curve names match the curve combo entries, but in a
        /// different order: STR is 2010502 in the combo and 2011404 in the menu, while CRC is
        /// 2010503 and 2011403. A position in one list cannot be mapped to the other by adding a
        /// fixed offset.
        /// </summary>
        public const GXW3StringID IDS_PT_MENU_NOP = ((GXW3StringID)(2011402));
        
        public const GXW3StringID IDS_PT_MENU_CRC = ((GXW3StringID)(2011403));
        
        public const GXW3StringID IDS_PT_MENU_STR = ((GXW3StringID)(2011404));
        
        public const GXW3StringID IDS_PT_MENU_EXP = ((GXW3StringID)(2011405));
        
        public const GXW3StringID IDS_PT_MENU_LOG = ((GXW3StringID)(2011406));
        
        public const GXW3StringID IDS_PT_MENU_SIN = ((GXW3StringID)(2011407));
        
        public const GXW3StringID IDS_PT_MENU_COS = ((GXW3StringID)(2011408));
        
        public const GXW3StringID IDS_PT_MENU_ADD_TERM = ((GXW3StringID)(2011409));
        
        public const GXW3StringID IDS_PT_MENU_INS_LINE = ((GXW3StringID)(2011410));
        
        public const GXW3StringID IDS_PT_MENU_DEL_LINE = ((GXW3StringID)(2011411));
        
        /* ================================================ */
        /* ダイアログ名　             (202000xx) */
        /* ================================================ */
        public const GXW3StringID IDS_DIGIVAL_DIALOG_TITLE = ((GXW3StringID)(2020001));
        
        /* デジタル値表示画面 */
        /* ダイアログ名　             (202000xx) */
        /* ボタン             (2020101 - 2020199) */
        public const GXW3StringID IDS_DIGIVAL_BUTTON_CLOSE = ((GXW3StringID)(2020101));
        
        /// <summary>
        /// Screen 02 has one button, IDS_DIGIVAL_BUTTON_CLOSE at 2020101. This entry takes group 02
        /// item 01, 2020201, and the grid headers that follow use group 03.
        /// </summary>
        public const GXW3StringID IDS_DIGIVAL_BUTTON_GUIDE = ((GXW3StringID)(2020201));
        
        /* グリッド             (2020301 - 2020399) */
        public const GXW3StringID IDS_DIGIVAL_GRID_NO = ((GXW3StringID)(2020301));
        
        /// <summary>
        /// The three grid headers of screen 02 run from 2020301 to 2020303.
        /// </summary>
        public const GXW3StringID IDS_DIGIVAL_GRID_VALUE = ((GXW3StringID)(2020302));
        
        public const GXW3StringID IDS_DIGIVAL_GRID_POINT = ((GXW3StringID)(2020303));
        
        /* ================================================ */
        /* ダイアログ名　             (203000xx) */
        /* ================================================ */
        public const GXW3StringID IDS_DEVW_DIALOG_TITLE = ((GXW3StringID)(2030001));
        
        /* 機器書き込み画面 */
        /* ボタン             (2030101 - 2030199) */
        public const GXW3StringID IDS_DEVW_BUTTON_OK = ((GXW3StringID)(2030101));
        
        /// <summary>
        /// OK and Cancel here are items 01 and 02 of group 01 on screen 03. The same names on
        /// screen 05 keep those item numbers, so they differ only by the screen index: 2030101 and
        /// 2030102 here, 2050101 and 2050102 for IDS_DEVR_BUTTON_OK and IDS_DEVR_BUTTON_CANCEL.
        /// </summary>
        public const GXW3StringID IDS_DEVW_BUTTON_CANCEL = ((GXW3StringID)(2030102));
        
        /* テキスト             (2030201 - 2030299) */
        public const GXW3StringID IDS_DEVW_NAME = ((GXW3StringID)(2030201));
        
        public const GXW3StringID IDS_DEVW_START = ((GXW3StringID)(2030202));
        
        public const GXW3StringID IDS_DEVW_DEVIC = ((GXW3StringID)(2030203));
        
        public const GXW3StringID IDS_DEVW_TARGET = ((GXW3StringID)(2030204));
        
        public const GXW3StringID IDS_DEVW_GUIDANCE = ((GXW3StringID)(2030205));
        
        /// <summary>
        /// Text group 02 of screen 03 has six items, 2030201 to 2030206. The matching group on
        /// screen 05 stops at four items, 2050204.
        /// </summary>
        public const GXW3StringID IDS_DEVW_FORMAT_FILE_REG = ((GXW3StringID)(2030206));
        
        /* メッセージ             (2030301 - 2030399) */
        public const GXW3StringID IDS_DEVW_MESSAGE_DATA_NAME_EXIST = ((GXW3StringID)(2030301));
        
        /// <summary>
        /// Messages take items 01 to 03 of group 03. The errors under the next heading continue in
        /// the same group from item 04, so that group ends at 2030311.
        /// </summary>
        public const GXW3StringID IDS_DEVW_MESSAGE_NEW_DATA = ((GXW3StringID)(2030302));
        
        public const GXW3StringID IDS_DEVW_MESSAGE_OUTPUT_END = ((GXW3StringID)(2030303));
        
        /* エラー文 */
        public const GXW3StringID IDS_DEVW_ERROR_NO_NAME = ((GXW3StringID)(2030304));
        
        public const GXW3StringID IDS_DEVW_ERROR_LONG_NAME = ((GXW3StringID)(2030305));
        
        public const GXW3StringID IDS_DEVW_ERROR_INVALID = ((GXW3StringID)(2030306));
        
        public const GXW3StringID IDS_DEVW_ERROR_SIZE_OVER = ((GXW3StringID)(2030307));
        
        public const GXW3StringID IDS_DEVW_ERROR_MAKE_DATA_SIZE_OVER = ((GXW3StringID)(2030308));
        
        public const GXW3StringID IDS_DEVW_ERROR_ACCESS_FAILD = ((GXW3StringID)(2030309));
        
        public const GXW3StringID IDS_DEVW_ERROR_FILEPATHCHECK_RESERVED = ((GXW3StringID)(2030310));
        
        /// <summary>
        /// The last error in group 03 of screen 03 is item 11. Another error added to this group
        /// would take 2030312.
        /// </summary>
        public const GXW3StringID IDS_DEVW_ERROR_FILEREGISTERMAXCHECK = ((GXW3StringID)(2030311));
        
        /// <summary>
        /// Although its name has no DEVW prefix, this constant is numbered inside screen 03, as
        /// group 04 item 01. The similarly named IDS_DEVR_ERROR_NO_NON_DATA is a separate value,
        /// 2050402.
        /// </summary>
        public const GXW3StringID IDS_ERROR_DEV_MEM_NO_NON_DATA = ((GXW3StringID)(2030401));
        
        /* ================================================ */
        /* ダイアログ名　             (204000xx) */
        /* ================================================ */
        public const GXW3StringID IDS_CARDW_DIALOG_TITLE = ((GXW3StringID)(2040001));
        
        /* カード書き込み画面 */
        /* ボタン無し */
        /* エラー文 */
        public const GXW3StringID IDS_CARDW_ERROR_IMPORT_EXPORT_FILE_CREATE_FAIL = ((GXW3StringID)(2040102));
        
        /// <summary>
        /// Card-write errors on screen 04 start at group 01 item 02, 2040102. No constant in this
        /// class uses 2040101.
        /// </summary>
        public const GXW3StringID IDS_CARDW_ERROR_IMPORT_EXPORT_FILE_SAVE_FAIL = ((GXW3StringID)(2040103));
        
        public const GXW3StringID IDS_CARDW_ERROR_FILENAME_EXIST = ((GXW3StringID)(2040104));
        
        public const GXW3StringID IDS_CARDW_ERROR_FILEPATHCHECK_RESERVED = ((GXW3StringID)(2040105));
        
        public const GXW3StringID IDS_CARDW_ERROR_FILEPATHCHECK_MAXPATH_OVER = ((GXW3StringID)(2040106));
        
        public const GXW3StringID IDS_CARDW_ERROR_FILENAMECHECK_MAXPATH_OVER = ((GXW3StringID)(2040107));
        
        /// <summary>
        /// This name lacks the CARDW prefix, but the value places it inside screen 04, group 01,
        /// item 08. It is the last item of that group.
        /// </summary>
        public const GXW3StringID IDS_ERROR_FILEPATHCHECK_INVALID = ((GXW3StringID)(2040108));
        
        /// <summary>
        /// Group 02 of screen 04 lines up with group 02 of screen 06 for the empty-path,
        /// current-folder and multiple-name errors, which are items 01 to 03 in both. So 2040201
        /// corresponds to 2060201, and 2040203 to 2060203.
        /// </summary>
        public const GXW3StringID IDS_CARDW_ERROR_EMPTY_PATH = ((GXW3StringID)(2040201));
        
        public const GXW3StringID IDS_CARDW_ERROR_CURRENT_FOLDER = ((GXW3StringID)(2040202));
        
        public const GXW3StringID IDS_CARDW_ERROR_FILENAMEEXI_MULTI = ((GXW3StringID)(2040203));
        
        /// <summary>
        /// This and the next constant carry different prefixes but continue group 02 of screen 04
        /// as items 04 and 05, ending at 2040205.
        /// </summary>
        public const GXW3StringID IDS_FORMAT_BK_FILENAME = ((GXW3StringID)(2040204));
        
        public const GXW3StringID IDS_MSG_SAVE_CSV_ONLY_END = ((GXW3StringID)(2040205));
        
        /* ================================================ */
        /* ダイアログ名　             (205000xx) */
        /* ================================================ */
        public const GXW3StringID IDS_DEVR_DIALOG_TITLE = ((GXW3StringID)(2050001));
        
        /* 機器読み込み画面 */
        /* ボタン             (2050101 - 2050199) */
        public const GXW3StringID IDS_DEVR_BUTTON_OK = ((GXW3StringID)(2050101));
        
        /// <summary>
        /// Screen 05 numbers its buttons exactly as screen 03 does, as described at
        /// IDS_DEVW_BUTTON_OK.
        /// </summary>
        public const GXW3StringID IDS_DEVR_BUTTON_CANCEL = ((GXW3StringID)(2050102));
        
        /* テキスト             (2050201 - 2050299) */
        public const GXW3StringID IDS_DEVR_NAME = ((GXW3StringID)(2050201));
        
        public const GXW3StringID IDS_DEVR_START = ((GXW3StringID)(2050202));
        
        public const GXW3StringID IDS_DEVR_DEVIC = ((GXW3StringID)(2050203));
        
        /// <summary>
        /// Screen 05's text group stops at item 04. Its items line up with the first three and the
        /// fifth of screen 03's text items by name, so the item numbers do not match one for one
        /// after the third.
        /// </summary>
        public const GXW3StringID IDS_DEVR_GUIDANCE = ((GXW3StringID)(2050204));
        
        /* メッセージ             (2050301 - 2050399) */
        public const GXW3StringID IDS_DEVR_MESSAGE_LOAD_START = ((GXW3StringID)(2050301));
        
        /* エラー文 */
        public const GXW3StringID IDS_DEVR_ERROR_ACCESS_FAILD_READ = ((GXW3StringID)(2050302));
        
        /// <summary>
        /// The load-start message and the three read errors share group 03 of screen 05, items 01
        /// to 04.
        /// </summary>
        public const GXW3StringID IDS_DEVR_ERROR_READ = ((GXW3StringID)(2050303));
        
        public const GXW3StringID IDS_DEVR_ERROR_LOAD_START_ADDRESS_FAILD = ((GXW3StringID)(2050304));
        
        /// <summary>
        /// This entry sits in group 04 at item 02. No constant in this class uses 2050401.
        /// </summary>
        public const GXW3StringID IDS_DEVR_ERROR_NO_NON_DATA = ((GXW3StringID)(2050402));
        
        /* ================================================ */
        /* ダイアログ名　             (206000xx) */
        /* ================================================ */
        public const GXW3StringID IDS_CARDR_DIALOG_TITLE = ((GXW3StringID)(2060001));
        
        /* カード読み込み画面 */
        /* ボタン無し */
        /* メッセージ             (2060101 - 2060199) */
        public const GXW3StringID IDS_CARDR_MESSAGE_LOAD_CSV_START = ((GXW3StringID)(2060101));
        
        /* エラー文 */
        public const GXW3StringID IDS_CARDR_ERROR_FILE_OPEN_CSV = ((GXW3StringID)(2060102));
        
        /// <summary>
        /// Screen 06 declares no buttons. The load message and the two CSV errors take group 01,
        /// items 01 to 03.
        /// </summary>
        public const GXW3StringID IDS_CARDR_ERROR_DATA_CSV = ((GXW3StringID)(2060103));
        
        public const GXW3StringID IDS_CARDR_ERROR_EMPTY_PATH = ((GXW3StringID)(2060201));
        
        /// <summary>
        /// The remaining card-read errors use group 02, items 01 to 03, ending at 2060203. After
        /// this, screens 07 to 10 each declare only a title at 20S0001 and one message at 20S0101,
        /// where S is the screen index.
        /// </summary>
        public const GXW3StringID IDS_CARDR_ERROR_CURRENT_FOLDER = ((GXW3StringID)(2060202));
        
        public const GXW3StringID IDS_CARDR_ERROR_FILENAMEEXI_MULTI = ((GXW3StringID)(2060203));
        
        /* ================================================ */
        /* ダイアログ名　             (207000xx) */
        /* ================================================ */
        public const GXW3StringID IDS_WFSAVE_DIALOG_TITLE = ((GXW3StringID)(2070001));
        
        /* ウェーブフォーム保存画面 */
        /* メッセージ             (2070101 - 2070199) */
        public const GXW3StringID IDS_WFSAVE_MESSAGE_SAVE_END = ((GXW3StringID)(2070101));
        
        /* ================================================ */
        /* ダイアログ名　             (208000xx) */
        /* ================================================ */
        public const GXW3StringID IDS_PTSAVE_DIALOG_TITLE = ((GXW3StringID)(2080001));
        
        /* ポイントデータ保存画面 */
        /* メッセージ             (2080101 - 2080199) */
        public const GXW3StringID IDS_PTSAVE_SAVE_END = ((GXW3StringID)(2080101));
        
        /* ================================================ */
        /* ダイアログ名　             (209000xx) */
        /* ================================================ */
        public const GXW3StringID IDS_WFLOAD_DIALOG_TITLE = ((GXW3StringID)(2090001));
        
        /* ウェーブフォーム開く画面 */
        /* メッセージ             (2090101 - 2090199) */
        public const GXW3StringID IDS_WFLOAD_MESSAGE_LOAD_START = ((GXW3StringID)(2090101));
        
        /* ================================================ */
        /* ダイアログ名　             (210000xx) */
        /* ================================================ */
        public const GXW3StringID IDS_PTLOAD_DIALOG_TITLE = ((GXW3StringID)(2100001));
        
        /* ポイントデータ開く画面 */
        /* メッセージ             (2100101 - 2100199) */
        public const GXW3StringID IDS_PTLOAD_MESSAGE_LOAD_START = ((GXW3StringID)(2100101));
        
        /* ================================================ */
        /* 共通メッセージ             (2110001) */
        /* ================================================ */
        public const GXW3StringID IDS_COMMON_MESSAGE_LOAD_WF_DATA_COMPATIBILITY = ((GXW3StringID)(2110001));
    }
}
