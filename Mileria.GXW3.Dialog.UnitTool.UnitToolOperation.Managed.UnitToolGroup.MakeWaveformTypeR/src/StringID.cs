/*
 * Declares a fixed table of GXW3StringID constants, grouped into sections that each start on a
 * multiple of 10000 from 2000000 upward. Inside a section, blocks step by 100, and each entry is
 * its block base plus a one-based offset. For example, the WF buttons run from 2000101 to 2000107
 * and the WF text entries from 2000301 to 2000314. No base value itself is used by any entry.
 * Nothing here holds state or runs code, and every value is distinct. Two constants sharing a
 * number would compare equal and could not be told apart.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR
{
    /// <summary>
    /// With no access modifier, this top-level class is internal, so only this assembly can reach
    /// the constants. They are read through the type name, as in StringID.IDS_WF_BUTTON_FILE_OPEN,
    /// and no instance is needed. Being const, each value is copied into every use site at compile
    /// time, so a change only reaches callers when they are rebuilt.
    /// </summary>
    class StringID
    {
        // 波形ダイアログ
        public const GXW3StringID IDS_WF_DIALOG_TITLE = (GXW3StringID)2000000 + 1; 

        /// <summary>
        /// The cast binds tighter than the addition, so 2000100 becomes a GXW3StringID first and
        /// the int 1 is then added. Since a const field can only have a built-in or enum type,
        /// GXW3StringID is an enum. Enum plus integer yields the enum type, giving 2000101 here.
        /// The sum is a constant expression, so an overflow of the underlying type would be a
        /// compile error rather than a silent wrap.
        /// </summary>
        public const GXW3StringID IDS_WF_BUTTON_FILE_OPEN = (GXW3StringID)2000100 + 1;
        public const GXW3StringID IDS_WF_BUTTON_FILE_WRITE = (GXW3StringID)2000100 + 2;
        public const GXW3StringID IDS_WF_BUTTON_DEVICE_READ = (GXW3StringID)2000100 + 3;
        public const GXW3StringID IDS_WF_BUTTON_DEVICE_WRITE = (GXW3StringID)2000100 + 4;
        public const GXW3StringID IDS_WF_BUTTON_CARD_READ = (GXW3StringID)2000100 + 5;
        public const GXW3StringID IDS_WF_BUTTON_CARD_WRITE = (GXW3StringID)2000100 + 6;
        /// <summary>
        /// Offsets in a block are consecutive, so the next entry added here would take + 8, which
        /// is 2000108.
        /// </summary>
        public const GXW3StringID IDS_WF_BUTTON_CARD_CLOSE = (GXW3StringID)2000100 + 7;

        public const GXW3StringID IDS_WF_GROUP_CARD_READ = (GXW3StringID)2000200 + 1;
        public const GXW3StringID IDS_WF_GROUP_CARD_WRITE = (GXW3StringID)2000200 + 2;

        /// <summary>
        /// This is the second-longest block in the class, ending at + 14 (2000314). It can grow up
        /// to + 99 before it would run into the next block's base, 2000400.
        /// </summary>
        public const GXW3StringID IDS_WF_TEXT_UNIT_TYPE = (GXW3StringID)2000300 + 1;
        public const GXW3StringID IDS_WF_TEXT_PT_ENTRY_TITLE = (GXW3StringID)2000300 + 2;
        public const GXW3StringID IDS_WF_TEXT_PT_ENTRY_GUIDE = (GXW3StringID)2000300 + 3;
        public const GXW3StringID IDS_WF_TEXT_OUTPUT_SETTING_TITLE = (GXW3StringID)2000300 + 4;
        public const GXW3StringID IDS_WF_TEXT_OUTPUT_SETTING_GUIDE = (GXW3StringID)2000300 + 5;
        public const GXW3StringID IDS_WF_TEXT_FILE_INOUT_TITLE = (GXW3StringID)2000300 + 6;
        public const GXW3StringID IDS_WF_TEXT_FILE_INOUT_GUIDE = (GXW3StringID)2000300 + 7;
        public const GXW3StringID IDS_WF_TEXT_WRITE_GUIDE = (GXW3StringID)2000300 + 8;
        public const GXW3StringID IDS_WF_TEXT_READ_GUIDE = (GXW3StringID)2000300 + 9;
        public const GXW3StringID IDS_WF_TEXT_DATA_COUNT = (GXW3StringID)2000300 + 10;
        public const GXW3StringID IDS_WF_TEXT_FREE_COUNT = (GXW3StringID)2000300 + 11;
        public const GXW3StringID IDS_WF_TEXT_UP_LIMIT_OVER = (GXW3StringID)2000300 + 12;
        public const GXW3StringID IDS_WF_TEXT_MAX_FREE_COUNT = (GXW3StringID)2000300 + 13;
        public const GXW3StringID IDS_WF_TEXT_MIN_DATA_COUNT = (GXW3StringID)2000300 + 14;
        /// <summary>
        /// GRIDA and GRIDB each number their own entries from 1. So IDS_WF_GRIDA_NO is 2000401 and
        /// IDS_WF_GRIDB_NO is 2000501, and the two differ despite the matching suffix.
        /// </summary>
        public const GXW3StringID IDS_WF_GRIDA_NO = (GXW3StringID)2000400 + 1;
        public const GXW3StringID IDS_WF_GRIDA_GRAPH = (GXW3StringID)2000400 + 2;
        public const GXW3StringID IDS_WF_GRIDA_NAME = (GXW3StringID)2000400 + 3;
        public const GXW3StringID IDS_WF_GRIDA_RANGE = (GXW3StringID)2000400 + 4;
        public const GXW3StringID IDS_WF_GRIDA_COUNT = (GXW3StringID)2000400 + 5;
        public const GXW3StringID IDS_WF_GRIDA_COMMENT = (GXW3StringID)2000400 + 6;
        public const GXW3StringID IDS_WF_GRIDB_NO = (GXW3StringID)2000500 + 1;
        public const GXW3StringID IDS_WF_GRIDB_STOPPING_MODE = (GXW3StringID)2000500 + 2;
        public const GXW3StringID IDS_WF_GRIDB_STOPPING_SETTINGDATA = (GXW3StringID)2000500 + 3;
        public const GXW3StringID IDS_WF_GRIDB_STARTADDRESS = (GXW3StringID)2000500 + 4;
        public const GXW3StringID IDS_WF_GRIDB_SIZE = (GXW3StringID)2000500 + 5;
        public const GXW3StringID IDS_WF_GRIDB_REPETITION_COUNT = (GXW3StringID)2000500 + 6;
        public const GXW3StringID IDS_WF_GRIDB_CONV_CYCLE_CONSTANT = (GXW3StringID)2000500 + 7;
        public const GXW3StringID IDS_WF_GRIDB_CHANNEL_STRING = (GXW3StringID)2000500 + 8;
        /// <summary>
        /// The three output combo entries take 2000601 to 2000603.
        /// </summary>
        public const GXW3StringID IDS_WF_COMBO_OUTPUT_ZERO = (GXW3StringID)2000600 + 1;
        public const GXW3StringID IDS_WF_COMBO_OUTPUT_OFFSET = (GXW3StringID)2000600 + 2;
        public const GXW3StringID IDS_WF_COMBO_OUTPUT_SETTINGDATA = (GXW3StringID)2000600 + 3;
        /// <summary>
        /// The GUIDANCE names mostly mirror GRIDB, but the extra STDEMAND_OUTPUT entry at + 2
        /// pushes every later one back a place. IDS_WF_GRIDB_STOPPING_MODE is + 2, while
        /// IDS_WF_GUIDANCE_STOPPING_MODE is + 3. So a GRIDB value cannot be turned into its
        /// GUIDANCE partner by adding the 300 gap between the bases.
        /// </summary>
        public const GXW3StringID IDS_WF_GUIDANCE_NO = (GXW3StringID)2000700 + 1;
        public const GXW3StringID IDS_WF_GUIDANCE_STDEMAND_OUTPUT = (GXW3StringID)2000700 + 2;
        public const GXW3StringID IDS_WF_GUIDANCE_STOPPING_MODE = (GXW3StringID)2000700 + 3;
        public const GXW3StringID IDS_WF_GUIDANCE_STOPPING_SETTINGDATA = (GXW3StringID)2000700 + 4;
        public const GXW3StringID IDS_WF_GUIDANCE_STARTADDRESS = (GXW3StringID)2000700 + 5;
        public const GXW3StringID IDS_WF_GUIDANCE_SIZE = (GXW3StringID)2000700 + 6;
        public const GXW3StringID IDS_WF_GUIDANCE_REPETITION_COUNT = (GXW3StringID)2000700 + 7;
        public const GXW3StringID IDS_WF_GUIDANCE_CONV_CYCLE_CONSTANT = (GXW3StringID)2000700 + 8;
        /// <summary>
        /// The name suffix is zero-based but the offset is one-based. _00 is 2000801 and _01 is
        /// 2000802, so index i in this block corresponds to 2000801 + i.
        /// </summary>
        public const GXW3StringID IDS_WF_COMBO_UNITTYPE_00 = (GXW3StringID)2000800 + 1;
        public const GXW3StringID IDS_WF_COMBO_UNITTYPE_01 = (GXW3StringID)2000800 + 2;

        // put common tring
        public const GXW3StringID IDS_WF_DATA_NON = (GXW3StringID)2000900 + 1;

        /// <summary>
        /// Messages and errors of the WF section share the base 2001000. Messages take + 1 to + 8,
        /// and errors continue from + 9 to + 16 instead of restarting. A new message placed at + 9
        /// would equal IDS_WF_ERROR_PT_NO_DATA, so the next free offset in this block is + 17.
        /// </summary>
        public const GXW3StringID IDS_WF_MESSAGE_DATA_CHANGE = (GXW3StringID)2001000 + 1;
        public const GXW3StringID IDS_WF_MESSAGE_LOAD_WF_DATA_COMPATIBILITY = (GXW3StringID)2001000 + 2;
        public const GXW3StringID IDS_WF_MESSAGE_DEL_ISOLATED_WAVE_PTN_INFO = (GXW3StringID)2001000 + 3;
        public const GXW3StringID IDS_WF_MESSAGE_DEL_ASSIGNED_WAVE_PTN_INFO = (GXW3StringID)2001000 + 4;
        public const GXW3StringID IDS_WF_MESSAGE_UNIT_CHANGE_ANS = (GXW3StringID)2001000 + 5;
        public const GXW3StringID IDS_WF_MESSAGE_UNIT_TYPE_NO_MATCH = (GXW3StringID)2001000 + 6;
        public const GXW3StringID IDS_WF_MESSAGE_UNIT_TYPE_WARNING_WRITE = (GXW3StringID)2001000 + 7;
        public const GXW3StringID IDS_WF_MESSAGE_UNIT_TYPE_WARNING_READ = (GXW3StringID)2001000 + 8;

        public const GXW3StringID IDS_WF_ERROR_PT_NO_DATA = (GXW3StringID)2001000 + 9;
        public const GXW3StringID IDS_WF_ERROR_PT_COUNT_OVER = (GXW3StringID)2001000 + 10;
        public const GXW3StringID IDS_WF_ERROR_STOPPING_SETTING_DATA = (GXW3StringID)2001000 + 11;
        public const GXW3StringID IDS_WF_ERROR_PT_START_ADDRESS = (GXW3StringID)2001000 + 12;
        public const GXW3StringID IDS_WF_ERROR_PT_REPETITION_COUNT = (GXW3StringID)2001000 + 13;
        public const GXW3StringID IDS_WF_ERROR_PT_CONV_CYCLE_CONSTANT = (GXW3StringID)2001000 + 14;
        public const GXW3StringID IDS_WF_ERROR_INPUT_PT_NO_INVALID = (GXW3StringID)2001000 + 15;
        public const GXW3StringID IDS_WF_ERROR_INPUT_DATA_INVALID = (GXW3StringID)2001000 + 16;

        /// <summary>
        /// File errors have their own base and restart at + 1. IDS_WF_ERROR_EMPTY_FILE (2001101)
        /// and IDS_WF_MESSAGE_DATA_CHANGE (2001001) therefore share an offset but differ by 100.
        /// </summary>
        public const GXW3StringID IDS_WF_ERROR_EMPTY_FILE = (GXW3StringID)2001100 + 1;
        public const GXW3StringID IDS_WF_ERROR_DATA_WDA = (GXW3StringID)2001100 + 2;
        public const GXW3StringID IDS_WF_ERROR_NEW_VERSION_HEADER = (GXW3StringID)2001100 + 3;
        public const GXW3StringID IDS_WF_ERROR_WF_STOPPING_SETTINGDATA_L60AD2DA2 = (GXW3StringID)2001100 + 4;
        public const GXW3StringID IDS_WF_ERROR_FILE_OPEN = (GXW3StringID)2001100 + 5;

        // 点生成ダイアログ
        public const GXW3StringID IDS_PT_DIALOG_TITLE = (GXW3StringID)2010000 + 1;
        /// <summary>
        /// The PT buttons begin at 2010101, exactly 10000 above the WF buttons. The two sections
        /// hold different entries in matching blocks, though, so adding 10000 to a WF value does
        /// not yield its PT counterpart.
        /// </summary>
        public const GXW3StringID IDS_PT_BUTTON_RESET_MAGNIFY = (GXW3StringID)2010100 + 1;
        public const GXW3StringID IDS_PT_BUTTON_DISPLAY_VALUE = (GXW3StringID)2010100 + 2;
        public const GXW3StringID IDS_PT_BUTTON_INIT_GRAPH = (GXW3StringID)2010100 + 3;
        public const GXW3StringID IDS_PT_BUTTON_OPEN_PT = (GXW3StringID)2010100 + 4;
        public const GXW3StringID IDS_PT_BUTTON_SAVE_PT = (GXW3StringID)2010100 + 5;
        public const GXW3StringID IDS_PT_BUTTON_OK = (GXW3StringID)2010100 + 6;
        public const GXW3StringID IDS_PT_BUTTON_CANCEL = (GXW3StringID)2010100 + 7;

        public const GXW3StringID IDS_PT_GROUP_INFO = (GXW3StringID)2010200 + 1;
        public const GXW3StringID IDS_PT_GROUP_MAGNIFY = (GXW3StringID)2010200 + 2;
        public const GXW3StringID IDS_PT_GROUP_DIGITAL = (GXW3StringID)2010200 + 3;
        public const GXW3StringID IDS_PT_GROUP_GRAPH = (GXW3StringID)2010200 + 4;
        public const GXW3StringID IDS_PT_GROUP_DETAIL = (GXW3StringID)2010200 + 5;

        /// <summary>
        /// This block has the largest offsets in the class, running from 2010301 up to + 19 for
        /// IDS_PT_TEXT_HGAGE5 (2010319). The digits in the VGAGE and HGAGE names count within their
        /// own run, not the block. VGAGE1 is + 12 and HGAGE1 is + 15.
        /// </summary>
        public const GXW3StringID IDS_PT_TEXT_DIALOG_GUIDE = (GXW3StringID)2010300 + 1;
        public const GXW3StringID IDS_PT_TEXT_INFO_GUIDE = (GXW3StringID)2010300 + 2;
        public const GXW3StringID IDS_PT_TEXT_HMAGNIFY_TITLE = (GXW3StringID)2010300 + 3;
        public const GXW3StringID IDS_PT_TEXT_VMAGNIFY_TITLE = (GXW3StringID)2010300 + 4;
        public const GXW3StringID IDS_PT_TEXT_HPERCENT = (GXW3StringID)2010300 + 5;
        public const GXW3StringID IDS_PT_TEXT_VPERCENT = (GXW3StringID)2010300 + 6;
        public const GXW3StringID IDS_PT_TEXT_GRAPH_GUIDE = (GXW3StringID)2010300 + 7;
        public const GXW3StringID IDS_PT_TEXT_DIGITAL_VALUE = (GXW3StringID)2010300 + 8;
        public const GXW3StringID IDS_PT_TEXT_DATA_COUNT = (GXW3StringID)2010300 + 9;
        public const GXW3StringID IDS_PT_TEXT_DETAIL_GUIDE = (GXW3StringID)2010300 + 10;
        public const GXW3StringID IDS_PT_TEXT_COORDINATES = (GXW3StringID)2010300 + 11;
        public const GXW3StringID IDS_PT_TEXT_VGAGE1 = (GXW3StringID)2010300 + 12;
        public const GXW3StringID IDS_PT_TEXT_VGAGE2 = (GXW3StringID)2010300 + 13;
        public const GXW3StringID IDS_PT_TEXT_VGAGE3 = (GXW3StringID)2010300 + 14;
        public const GXW3StringID IDS_PT_TEXT_HGAGE1 = (GXW3StringID)2010300 + 15;
        public const GXW3StringID IDS_PT_TEXT_HGAGE2 = (GXW3StringID)2010300 + 16;
        public const GXW3StringID IDS_PT_TEXT_HGAGE3 = (GXW3StringID)2010300 + 17;
        public const GXW3StringID IDS_PT_TEXT_HGAGE4 = (GXW3StringID)2010300 + 18;
        public const GXW3StringID IDS_PT_TEXT_HGAGE5 = (GXW3StringID)2010300 + 19;

        /// <summary>
        /// The range combo and the curve combo have separate bases, 2010400 and 2010500, so each
        /// list starts at + 1.
        /// </summary>
        public const GXW3StringID IDS_PT_COMBO_RANGE_ALL = (GXW3StringID)2010400 + 1;
        public const GXW3StringID IDS_PT_COMBO_RANGE_HALF = (GXW3StringID)2010400 + 2;
        public const GXW3StringID IDS_PT_COMBO_WAVECURVE_NOP = (GXW3StringID)2010500 + 1;
        public const GXW3StringID IDS_PT_COMBO_WAVECURVE_STR = (GXW3StringID)2010500 + 2;
        public const GXW3StringID IDS_PT_COMBO_WAVECURVE_CRC = (GXW3StringID)2010500 + 3;
        public const GXW3StringID IDS_PT_COMBO_WAVECURVE_EXP = (GXW3StringID)2010500 + 4;
        public const GXW3StringID IDS_PT_COMBO_WAVECURVE_LOG = (GXW3StringID)2010500 + 5;
        public const GXW3StringID IDS_PT_COMBO_WAVECURVE_SIN = (GXW3StringID)2010500 + 6;
        public const GXW3StringID IDS_PT_COMBO_WAVECURVE_COS = (GXW3StringID)2010500 + 7;
        /// <summary>
        /// PT GRIDA has no GRAPH column, unlike WF GRIDA, so shared suffixes land on different
        /// offsets. IDS_PT_GRIDA_NAME is + 2 (2010602), while IDS_WF_GRIDA_NAME is + 3 (2000403).
        /// </summary>
        public const GXW3StringID IDS_PT_GRIDA_NO = (GXW3StringID)2010600 + 1;
        public const GXW3StringID IDS_PT_GRIDA_NAME = (GXW3StringID)2010600 + 2;
        public const GXW3StringID IDS_PT_GRIDA_RANGE = (GXW3StringID)2010600 + 3;
        public const GXW3StringID IDS_PT_GRIDA_COUNT = (GXW3StringID)2010600 + 4;
        public const GXW3StringID IDS_PT_GRIDA_COMMENT = (GXW3StringID)2010600 + 5;
        public const GXW3StringID IDS_PT_GRIDB_NO = (GXW3StringID)2010700 + 1;
        public const GXW3StringID IDS_PT_GRIDB_START = (GXW3StringID)2010700 + 2;
        public const GXW3StringID IDS_PT_GRIDB_END = (GXW3StringID)2010700 + 3;
        public const GXW3StringID IDS_PT_GRIDB_STROKE = (GXW3StringID)2010700 + 4;
        public const GXW3StringID IDS_PT_GRIDB_CURVE = (GXW3StringID)2010700 + 5;
        public const GXW3StringID IDS_PT_GRIDB_UPDOWN = (GXW3StringID)2010700 + 6;
        public const GXW3StringID IDS_PT_GRIDB_MINMAX = (GXW3StringID)2010700 + 7;
        public const GXW3StringID IDS_PT_GRIDB_PHASE = (GXW3StringID)2010700 + 8;
        /// <summary>
        /// The up/down pair (2010801, 2010802) and the phase pair (2010901, 2010902) each sit in
        /// their own block.
        /// </summary>
        public const GXW3StringID IDS_PT_COMBO_UPDWON_UP = (GXW3StringID)2010800 + 1;
        public const GXW3StringID IDS_PT_COMBO_UPDOWN_DOWN = (GXW3StringID)2010800 + 2;
        public const GXW3StringID IDS_PT_COMBO_PHASE_ZERO = (GXW3StringID)2010900 + 1;
        public const GXW3StringID IDS_PT_COMBO_PHASE_ONEEIGHTY = (GXW3StringID)2010900 + 2;

        // 点生成ダイアログ
        public const GXW3StringID IDS_PT_DATA_NON = (GXW3StringID)2011000 + 1;

        /// <summary>
        /// This block mixes messages, warnings and errors in one run from + 1 to + 12 (2011101 to
        /// 2011112). Any addition has to take + 13 or later to stay clear of the existing entries.
        /// </summary>
        public const GXW3StringID IDS_PT_MESSAGE_CHANGE_DIGITAL_RANGE = (GXW3StringID)2011100 + 1;
        public const GXW3StringID IDS_PT_WARNING_WAVE_CHANGE_DIGITAL_RANGE_L60AD2DA2 = (GXW3StringID)2011100 + 2;
        public const GXW3StringID IDS_PT_WARNING_WFPTSIZE_OVER = (GXW3StringID)2011100 + 3;
        public const GXW3StringID IDS_PT_WARNING_WAVE_INIT_GRAPH_AREA = (GXW3StringID)2011100 + 4;
        public const GXW3StringID IDS_PT_WARNING_WAVE_DATA_ABORT = (GXW3StringID)2011100 + 5;
        public const GXW3StringID IDS_PT_ERROR_INPUT_RANGE_OVER = (GXW3StringID)2011100 + 6;
        public const GXW3StringID IDS_PT_ERROR_WAVE_PATTERN_NAME_LENGTH_OVER = (GXW3StringID)2011100 + 7;
        public const GXW3StringID IDS_PT_ERROR_DATA_COUNT_INPUT_RANGE_OVER = (GXW3StringID)2011100 + 8;
        public const GXW3StringID IDS_PT_ERROR_WAVE_PATTERN_COMMENT_LENGTH_OVER = (GXW3StringID)2011100 + 9;
        public const GXW3StringID IDS_PT_ERROR_POINTS_OVER = (GXW3StringID)2011100 + 10;
        public const GXW3StringID IDS_PT_ERRPR_UPDATE_DIGITAL_VALUE_OF_SIN_COS = (GXW3StringID)2011100 + 11;
        public const GXW3StringID IDS_PT_ERROR_INPUT_DATA_INVALID = (GXW3StringID)2011100 + 12;

        /// <summary>
        /// File-level PT errors restart at + 1 under their own base: IDS_PT_ERROR_DATA_WDN is
        /// 2011201.
        /// </summary>
        public const GXW3StringID IDS_PT_ERROR_DATA_WDN = (GXW3StringID)2011200 + 1;
        public const GXW3StringID IDS_PT_ERROR_NEW_VERSION_HEADER = (GXW3StringID)2011200 + 2;
        public const GXW3StringID IDS_PT_ERROR_SET_WF_NOT_SAME_DIGITAL_VALUE = (GXW3StringID)2011200 + 3;
        public const GXW3StringID IDS_PT_ERROR_LAST_POINT_POS = (GXW3StringID)2011200 + 4;

        /// <summary>
        /// Here the two-digit suffix equals the offset, so IDS_PT_COMBO_MAGNIFY_07 is 2011307. This
        /// is unlike the zero-based UNITTYPE suffixes in the WF section.
        /// </summary>
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_01 = (GXW3StringID)2011300 + 1;
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_02 = (GXW3StringID)2011300 + 2;
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_03 = (GXW3StringID)2011300 + 3;
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_04 = (GXW3StringID)2011300 + 4;
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_05 = (GXW3StringID)2011300 + 5;
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_06 = (GXW3StringID)2011300 + 6;
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_07 = (GXW3StringID)2011300 + 7;
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_08 = (GXW3StringID)2011300 + 8;
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_09 = (GXW3StringID)2011300 + 9;
        public const GXW3StringID IDS_PT_COMBO_MAGNIFY_10 = (GXW3StringID)2011300 + 10;

        /// <summary>
        /// The curve names come in a different order than in the combo block at 2010500. There the
        /// order is NOP, STR, CRC, and here DEL_TERM comes first, then NOP, CRC, STR. So
        /// IDS_PT_COMBO_WAVECURVE_STR is + 2 but IDS_PT_MENU_STR is + 4, and a position in one list
        /// cannot be reused for the other.
        /// </summary>
        public const GXW3StringID IDS_PT_MENU_DEL_TERM = (GXW3StringID)2011400 + 1;
        public const GXW3StringID IDS_PT_MENU_NOP = (GXW3StringID)2011400 + 2;
        public const GXW3StringID IDS_PT_MENU_CRC = (GXW3StringID)2011400 + 3;
        public const GXW3StringID IDS_PT_MENU_STR = (GXW3StringID)2011400 + 4;
        public const GXW3StringID IDS_PT_MENU_EXP = (GXW3StringID)2011400 + 5;
        public const GXW3StringID IDS_PT_MENU_LOG = (GXW3StringID)2011400 + 6;
        public const GXW3StringID IDS_PT_MENU_SIN = (GXW3StringID)2011400 + 7;
        public const GXW3StringID IDS_PT_MENU_COS = (GXW3StringID)2011400 + 8;
        /// <summary>
        /// The add-term and line-editing entries follow the curve entries in the same block, at + 9
        /// to + 11.
        /// </summary>
        public const GXW3StringID IDS_PT_MENU_ADD_TERM = (GXW3StringID)2011400 + 9;
        public const GXW3StringID IDS_PT_MENU_INS_LINE = (GXW3StringID)2011400 + 10;
        public const GXW3StringID IDS_PT_MENU_DEL_LINE = (GXW3StringID)2011400 + 11;



        // 数字値表示ダイアログ
        public const GXW3StringID IDS_DIGIVAL_DIALOG_TITLE = (GXW3StringID)2020000 + 1;
        /// <summary>
        /// The DIGIVAL buttons are split across blocks rather than numbered in one: the close
        /// button is 2020101 and the guide is 2020201.
        /// </summary>
        public const GXW3StringID IDS_DIGIVAL_BUTTON_CLOSE = (GXW3StringID)2020100 + 1;
        public const GXW3StringID IDS_DIGIVAL_BUTTON_GUIDE = (GXW3StringID)2020200 + 1;
        /// <summary>
        /// The DIGIVAL grid columns take 2020301 to 2020303.
        /// </summary>
        public const GXW3StringID IDS_DIGIVAL_GRID_NO = (GXW3StringID)2020300 + 1;
        public const GXW3StringID IDS_DIGIVAL_GRID_VALUE = (GXW3StringID)2020300 + 2;
        public const GXW3StringID IDS_DIGIVAL_GRID_POINT = (GXW3StringID)2020300 + 3;

        // デバイスライト(名前付き保存)ダイアログ
        public const GXW3StringID IDS_DEVW_DIALOG_TITLE = (GXW3StringID)2030000 + 1;
        /// <summary>
        /// The DEVW buttons are 2030101 and 2030102, exactly 20000 below their DEVR counterparts at
        /// 2050101 and 2050102.
        /// </summary>
        public const GXW3StringID IDS_DEVW_BUTTON_OK = (GXW3StringID)2030100 + 1;
        public const GXW3StringID IDS_DEVW_BUTTON_CANCEL = (GXW3StringID)2030100 + 2;

        /// <summary>
        /// This block runs from + 1 to + 6. IDS_DEVW_TARGET at + 4 pushes IDS_DEVW_GUIDANCE to + 5,
        /// while the DEVR block without a TARGET entry puts its guidance at + 4.
        /// </summary>
        public const GXW3StringID IDS_DEVW_NAME = (GXW3StringID)2030200 + 1;
        public const GXW3StringID IDS_DEVW_START = (GXW3StringID)2030200 + 2;
        public const GXW3StringID IDS_DEVW_DEVIC = (GXW3StringID)2030200 + 3;
        public const GXW3StringID IDS_DEVW_TARGET = (GXW3StringID)2030200 + 4;
        public const GXW3StringID IDS_DEVW_GUIDANCE= (GXW3StringID)2030200 + 5;
        public const GXW3StringID IDS_DEVW_FORMAT_FILE_REG = (GXW3StringID)2030200 + 6;

        /// <summary>
        /// As in the WF section, messages (+ 1 to + 3) and errors (+ 4 to + 12) share one base. The
        /// next free offset is + 13 (2030313).
        /// </summary>
        public const GXW3StringID IDS_DEVW_MESSAGE_DATA_NAME_EXIST = (GXW3StringID)2030300 + 1;
        public const GXW3StringID IDS_DEVW_MESSAGE_NEW_DATA = (GXW3StringID)2030300 + 2;
        public const GXW3StringID IDS_DEVW_MESSAGE_OUTPUT_END = (GXW3StringID)2030300 + 3;

        public const GXW3StringID IDS_DEVW_ERROR_NO_NAME = (GXW3StringID)2030300 + 4;
        public const GXW3StringID IDS_DEVW_ERROR_LONG_NAME = (GXW3StringID)2030300 + 5;
        public const GXW3StringID IDS_DEVW_ERROR_INVALID = (GXW3StringID)2030300 + 6;
        public const GXW3StringID IDS_DEVW_ERROR_SIZE_OVER = (GXW3StringID)2030300 + 7;
        public const GXW3StringID IDS_DEVW_ERROR_MAKE_DATA_SIZE_OVER = (GXW3StringID)2030300 + 8;
        public const GXW3StringID IDS_DEVW_ERROR_ACCESS_FAILD = (GXW3StringID)2030300 + 9;
        public const GXW3StringID IDS_DEVW_ERROR_FILEPATHCHECK_RESERVED = (GXW3StringID)2030300 + 10;
        public const GXW3StringID IDS_DEVW_ERROR_FILEREGISTERMAXCHECK = (GXW3StringID)2030300 + 11;
        public const GXW3StringID IDS_DEVW_ERROR_EXTSRAM_STRING = (GXW3StringID)2030300 + 12;
        /// <summary>
        /// The name carries no DEVW prefix, but the value, 2030401, places it in the DEVW section's
        /// range.
        /// </summary>
        public const GXW3StringID IDS_ERROR_DEV_MEM_NO_NON_DATA = (GXW3StringID)2030400 + 1;


        // カードライト(名前付き保存)ダイアログ
        public const GXW3StringID IDS_CARDW_DIALOG_TITLE = (GXW3StringID)2040000 + 1;

        /// <summary>
        /// CARDW messages and errors share this base from + 1 to + 8.
        /// IDS_ERROR_FILEPATHCHECK_INVALID has no CARDW prefix but takes + 8 (2040108) in the same
        /// run.
        /// </summary>
        public const GXW3StringID IDS_CARDW_MESSAGE_SAVE_CSV_END = (GXW3StringID)2040100 + 1;
        public const GXW3StringID IDS_CARDW_ERROR_IMPORT_EXPORT_FILE_CREATE_FAIL = (GXW3StringID)2040100 + 2;
        public const GXW3StringID IDS_CARDW_ERROR_IMPORT_EXPORT_FILE_SAVE_FAIL = (GXW3StringID)2040100 + 3;
        
        public const GXW3StringID IDS_CARDW_ERROR_FILENAME_EXIST = (GXW3StringID)2040100 + 4;
        public const GXW3StringID IDS_CARDW_ERROR_FILEPATHCHECK_RESERVED = (GXW3StringID)2040100 + 5;
        public const GXW3StringID IDS_CARDW_ERROR_FILEPATHCHECK_MAXPATH_OVER = (GXW3StringID)2040100 + 6;
        public const GXW3StringID IDS_CARDW_ERROR_FILENAMECHECK_MAXPATH_OVER = (GXW3StringID)2040100 + 7;
        public const GXW3StringID IDS_ERROR_FILEPATHCHECK_INVALID = (GXW3StringID)2040100 + 8;

        /// <summary>
        /// This block mixes CARDW errors with IDS_FORMAT_BK_FILENAME and IDS_MSG_SAVE_CSV_ONLY_END,
        /// which take 2040204 and 2040205.
        /// </summary>
        public const GXW3StringID IDS_CARDW_ERROR_EMPTY_PATH = (GXW3StringID)2040200 + 1;
        public const GXW3StringID IDS_CARDW_ERROR_CURRENT_FOLDER = (GXW3StringID)2040200 + 2;
        public const GXW3StringID IDS_CARDW_ERROR_FILENAMEEXI_MULTI = (GXW3StringID)2040200 + 3;
        public const GXW3StringID IDS_FORMAT_BK_FILENAME = (GXW3StringID)2040200 + 4;
        public const GXW3StringID IDS_MSG_SAVE_CSV_ONLY_END = (GXW3StringID)2040200 + 5;

        // デバイスリード(名前付き読出)ダイアログ
        public const GXW3StringID IDS_DEVR_DIALOG_TITLE = (GXW3StringID)2050000 + 1;
        /// <summary>
        /// The DEVR buttons mirror the DEVW buttons in order and offset, 20000 higher.
        /// </summary>
        public const GXW3StringID IDS_DEVR_BUTTON_OK = (GXW3StringID)2050100 + 1;
        public const GXW3StringID IDS_DEVR_BUTTON_CANCEL = (GXW3StringID)2050100 + 2;

        /// <summary>
        /// The name, start and DEVIC entries match DEVW at + 1 to + 3. Guidance is + 4 here
        /// (2050204) against + 5 for DEVW, so the two blocks are not offset-aligned past + 3.
        /// </summary>
        public const GXW3StringID IDS_DEVR_NAME = (GXW3StringID)2050200 + 1;
        public const GXW3StringID IDS_DEVR_START = (GXW3StringID)2050200 + 2;
        public const GXW3StringID IDS_DEVR_DEVIC = (GXW3StringID)2050200 + 3;
        public const GXW3StringID IDS_DEVR_GUIDANCE = (GXW3StringID)2050200 + 4;


        /// <summary>
        /// The load-start message and three errors take 2050301 to 2050304.
        /// </summary>
        public const GXW3StringID IDS_DEVR_MESSAGE_LOAD_START = (GXW3StringID)2050300 + 1;
        public const GXW3StringID IDS_DEVR_ERROR_ACCESS_FAILD_READ = (GXW3StringID)2050300 + 2;
        public const GXW3StringID IDS_DEVR_ERROR_READ = (GXW3StringID)2050300 + 3;
        public const GXW3StringID IDS_DEVR_ERROR_LOAD_START_ADDRESS_FAILD = (GXW3StringID)2050300 + 4;
        /// <summary>
        /// The 2050400 block holds only this entry, at offset + 2, so its value is 2050402. It does
        /// not equal IDS_ERROR_DEV_MEM_NO_NON_DATA (2030401), despite the similar name.
        /// </summary>
        public const GXW3StringID IDS_DEVR_ERROR_NO_NON_DATA = (GXW3StringID)2050400 + 2;

        // カードリード(名前付き読出)ダイアログ
        public const GXW3StringID IDS_CARDR_DIALOG_TITLE = (GXW3StringID)2060000 + 1;

        /// <summary>
        /// CARDR messages and errors here take 2060101 to 2060103.
        /// </summary>
        public const GXW3StringID IDS_CARDR_MESSAGE_LOAD_CSV_START = (GXW3StringID)2060100 + 1;
        public const GXW3StringID IDS_CARDR_ERROR_FILE_OPEN_CSV = (GXW3StringID)2060100 + 2;
        public const GXW3StringID IDS_CARDR_ERROR_DATA_CSV = (GXW3StringID)2060100 + 3;

        /// <summary>
        /// These three share suffixes and offsets with the CARDW block at 2040200, so each differs
        /// from its CARDW partner by exactly 20000. IDS_CARDR_ERROR_EMPTY_PATH is 2060201 and
        /// IDS_CARDW_ERROR_EMPTY_PATH is 2040201.
        /// </summary>
        public const GXW3StringID IDS_CARDR_ERROR_EMPTY_PATH = (GXW3StringID)2060200 + 1;
        public const GXW3StringID IDS_CARDR_ERROR_CURRENT_FOLDER = (GXW3StringID)2060200 + 2;
        public const GXW3StringID IDS_CARDR_ERROR_FILENAMEEXI_MULTI = (GXW3StringID)2060200 + 3;

        // 波形ファイル保存ダイアログ
        public const GXW3StringID IDS_WFSAVE_DIALOG_TITLE = (GXW3StringID)2070000 + 1;

        /// <summary>
        /// The WFSAVE section's single message is 2070101.
        /// </summary>
        public const GXW3StringID IDS_WFSAVE_MESSAGE_SAVE_END = (GXW3StringID)2070100 + 1;

        // 点生成ファイル保存ダイアログ
        public const GXW3StringID IDS_PTSAVE_DIALOG_TITLE = (GXW3StringID)2080000 + 1;

        /// <summary>
        /// IDS_PTSAVE_SAVE_END is 2080101, one section step of 10000 above
        /// IDS_WFSAVE_MESSAGE_SAVE_END.
        /// </summary>
        public const GXW3StringID IDS_PTSAVE_SAVE_END = (GXW3StringID)2080100 + 1;

        // 波形ファイル読出ダイアログ
        public const GXW3StringID IDS_WFLOAD_DIALOG_TITLE = (GXW3StringID)2090000 + 1;

        /// <summary>
        /// The WFLOAD load-start message is 2090101.
        /// </summary>
        public const GXW3StringID IDS_WFLOAD_MESSAGE_LOAD_START = (GXW3StringID)2090100 + 1;
        
        // 点生成ファイル読出ダイアログ
        public const GXW3StringID IDS_PTLOAD_DIALOG_TITLE = (GXW3StringID)2100000 + 1;

        /// <summary>
        /// Section bases keep stepping by 10000 past 2099999, so PTLOAD starts at 2100000 and this
        /// message is 2100101. The section after it uses 2110000.
        /// </summary>
        public const GXW3StringID IDS_PTLOAD_MESSAGE_LOAD_START = (GXW3StringID)2100100 + 1;

        // IDS_WF_DIALOG_TITLE and IDS_PT_DIALOG_TITLE
        public const GXW3StringID IDS_COMMON_MESSAGE_LOAD_WF_DATA_COMPATIBILITY = (GXW3StringID)2110000 + 1;
    }
}
