/*
 * Groups integer identifiers into one holder type whose members are all static, so callers read
 * them as StringID.Name without creating an instance. The values fall into numeric blocks that
 * follow the name families: 10001 and 10002, 1001xx for toolbar entries, 2000xx for editor
 * entries, 4000xx, 20000xx for column titles, 20100xx for labels and buttons, 20150xx for
 * messages, 20200xx for the display type dialog, 20400xx, 20500xx for program reference, and
 * 2060000 alone. Nothing here checks the values, so keeping each one distinct is up to whoever
 * adds a member.
 */
namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
    /// <summary>
    /// Every field is public static int but neither const nor readonly. The values are therefore
    /// read at run time and can be reassigned by any code. They also cannot serve as switch case
    /// labels or attribute arguments.
    /// </summary>
    public class StringID
    {
        /// <summary>
        /// The constructor does nothing, and an instance carries no state because there are no
        /// instance members.
        /// </summary>
        public StringID()
        {
        }
        /// <summary>
        /// The two title IDs are the only five-digit values here; the next block jumps to six
        /// digits at 100101.
        /// </summary>
        public static int IDS_MAINFRAME_MEMORY_TITLE = 10001;
        public static int IDS_MAINFRAME_MEMORY_TITLE2 = 10002;
        /// <summary>
        /// Toolbar IDs run from 100101 to 100113 with no gaps, so the next free value after this
        /// run is 100114.
        /// </summary>
        public static int IDS_MEMORY_TOOLBAR_DISP_TYPE = 100101;
        public static int IDS_MEMORY_TOOLBAR_DATA_TYPE = 100102;
        public static int IDS_MEMORY_TOOLBAR_HEX_TYPE = 100103;
        public static int IDS_MEMORY_TOOLBAR_REAL64 = 100104;
        public static int IDS_MEMORY_TOOLBAR_BIT = 100105;
        public static int IDS_MEMORY_TOOLBAR_TEXT_TYPE = 100106;
        public static int IDS_MEMORY_TOOLBAR_16BIT = 100107;
        public static int IDS_MEMORY_TOOLBAR_U16BIT = 100108;
        public static int IDS_MEMORY_TOOLBAR_32BIT = 100109;
        public static int IDS_MEMORY_TOOLBAR_U32BIT = 100110;
        public static int IDS_MEMORY_TOOLBAR_64BIT = 100111;
        public static int IDS_MEMORY_TOOLBAR_U64BIT = 100112;
        public static int IDS_MEMORY_TOOLBAR_DISPLAYTYPEDIALOG = 100113;
        /// <summary>
        /// Editor IDs use 2000xx, which is separate from the 20000xx column titles below. 200001
        /// and 2000001 differ by one zero, so a miscounted zero moves an ID into the other block.
        /// </summary>
        public static int IDS_MEMORY_EDITOR_NAME = 200001;
        public static int IDS_MEMORY_NORMAL_TEXT_GRAPHIC_COLOR = 200002;
        /// <summary>
        /// These two IDs sit at 400001 and 400002, outside every other block.
        /// </summary>
        public static int IDS_MEMORY_SHOW_DISPLAYTYPE_DIALOG = 400001;
        public static int IDS_MEMORY_EDIT_CLEAR = 400002;
        /// <summary>
        /// Column titles form the unbroken run 2000001 to 2000005.
        /// </summary>
        public static int IDS_MEMORY_COLUMN_TITLE_DEVICENAME = 2000001;
        public static int IDS_MEMORY_COLUMN_TITLE_TEXT = 2000002;
        public static int IDS_MEMORY_COLUMN_TITLE_COMMENT = 2000003;
        public static int IDS_MEMORY_COLUMN_TITLE_VALUE = 2000004;
        public static int IDS_MEMORY_TITLE_RUN = 2000005;
        /// <summary>
        /// Label, button and filter IDs run from 2010001 to 2010024 without gaps.
        /// </summary>
        public static int IDS_MEMORY_CONDITIONS_BUTTON = 2010001;
        public static int IDS_MEMORY_DEVICENAME_LABEL = 2010002;
        public static int IDS_MEMORY_PROGRAMREF = 2010003;
        public static int IDS_MEMORY_PROGRAMREF_BTN = 2010004;
        public static int IDS_MEMORY_DEVICECOMMENT = 2010005;
        public static int IDS_MEMORY_FILTER_GROUP = 2010006;
        public static int IDS_MEMORY_DEVICECOMMENT_NONE = 2010007;
        public static int IDS_MEMORY_DEVICECOMMENT_SET = 2010008;
        public static int IDS_MEMORY_MONITOR_RUN = 2010009;
        public static int IDS_MEMORY_MONITOR_STOP = 2010010;
        public static int IDS_MEMORY_MONITOR_START_BTN = 2010011;
        public static int IDS_MEMORY_MONITOR_STOP_BTN = 2010012;
        public static int IDS_MEMORY_TCDEVICE_CONTACT = 2010013;
        public static int IDS_MEMORY_TCDEVICE_COIL = 2010014;
        public static int IDS_MEMORY_TCDEVICE_SETVAL = 2010015;
        public static int IDS_MEMORY_TCDEVICE_VALUE = 2010016;
        public static int IDS_MEMORY_BUFFERNAME_LABEL = 2010017;
        public static int IDS_MEMORY_UNITTOP_LABEL = 2010018;
        public static int IDS_MEMORY_HEX_LABEL = 2010019;
        public static int IDS_MEMORY_ADDRESS_LABEL = 2010020;
        public static int IDS_MEMORY_ITEM_DECIMAL = 2010021;
        public static int IDS_MEMORY_ITEM_HEX = 2010022;
        public static int IDS_MEMORY_INTELLIUNIT_LABEL = 2010023;
        public static int IDS_MEMORY_GLOBALDEVICECOMMENT_SET = 2010024;
        /// <summary>
        /// Message IDs start at 2015002 rather than 2015001. They skip 2015013, 2015018 to 2015022,
        /// and 2015024, so the number of members does not equal the span of values.
        /// </summary>
        public static int IDS_MEMORY_MSG_INAPPOSITE_EX_DEVICE_NO = 2015002;
        public static int IDS_MEMORY_MSG_ADDRESS_EMPTY = 2015003;
        public static int IDS_MEMORY_MSG_INAPPOSITE_ADDRESS = 2015004;
        public static int IDS_MEMORY_MSG_INAPPOSITE_DEVICE = 2015005;
        public static int IDS_MEMORY_MSG_INAPPOSITE_DEVICE_NO = 2015006;
        public static int IDS_MEMORY_MSG_MANY_WINDOW = 2015007;
        public static int IDS_MEMORY_MSG_NOINPUT_DEVICE = 2015008;
        public static int IDS_MEMORY_MSG_INAPPOSITE_MONITOR_DEVICE = 2015009;
        public static int IDS_MEMORY_MSG_MANY_MONITOR = 2015010;
        public static int IDS_MEMORY_MSG_NOINPUT_TCDEVICE = 2015011;
        public static int IDS_MEMORY_MSG_NOVALUE_CHANGE_DEVICE = 2015012;
        public static int IDS_MEMORY_MSG_DEVICE_RANGE = 2015014;
        public static int IDS_MEMORY_MSG_NOT_COMPILE_PROGRAM = 2015015;
        public static int IDS_MEMORY_MSG_NODISP_BIT = 2015016;
        public static int IDS_MEMORY_MSG_INAPPOSITE_MONITOR_ITEM = 2015017;
        public static int IDS_MEMORY_MSG_LOCAL_DEVICE = 2015023;
        public static int IDS_MEMORY_MSG_NODISP_BIT_WORD = 2015025;
        public static int IDS_MEMORY_MSG_NODISP_16BIT = 2015026;
        public static int IDS_MEMORY_MSG_FINISH_CHANGE_TO_TESTMODE = 2015027;
        public static int IDS_MEMORY_MSG_INAPPOSITE_DEVICE_NO_WHITOUT_PARAMETER = 2015028;
        public static int IDS_MEMORY_MSG_REDUNDANT_NG_MONITOR = 2015029;
        public static int IDS_MEMORY_SPECIFIED_PROGRAMMONITOR_406DERROR = 2015030;
        /// <summary>
        /// Display type dialog IDs run from 2020001 to 2020037 without gaps. However, 2020036 and
        /// 2020037 are declared after 2020035 rather than beside the other POINTS entries, so
        /// declaration order is not numeric order within this block.
        /// </summary>
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TITLE = 2020001;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_DISP_TYPE = 2020002;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_WORD = 2020003;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_BITS = 2020004;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_BIT_WORD = 2020005;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_SINGLE_BIT = 2020006;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_DATA_TYPE = 2020007;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_64_REAL = 2020008;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_32_REAL = 2020009;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_64BIT = 2020010;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_U64BIT = 2020011;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_32BIT = 2020012;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_U32BIT = 2020013;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_16BIT = 2020014;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_U16BIT = 2020015;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_HEX_TYPE = 2020016;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_HEX_TYPE_16 = 2020017;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_HEX_TYPE_10 = 2020018;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_BIT_ORDER = 2020019;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_F0 = 2020020;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_0F = 2020021;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS = 2020022;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_WORD_DEV = 2020023;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_WORD_MULTI_10 = 2020024;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_WORD_MULTI_8 = 2020025;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_BIT_DEV = 2020026;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_BIT_WORD_16 = 2020027;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_BIT_WORD_10 = 2020028;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_POINT_COUNT = 2020029;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_SAMPLE = 2020030;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_LOAD_DISPLAY_TYPE = 2020031;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_SAVE_DISPLAY_TYPE = 2020032;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TEXT_TYPE = 2020033;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TEXT_TYPE_UNICODE = 2020034;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TEXT_TYPE_STRING = 2020035;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_BIT_WORD_8 = 2020036;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_WORD_MULTI_1 = 2020037;
        /// <summary>
        /// Text input IDs use only 2040001 and 2040002, and no 2030xxx block appears between them
        /// and the dialog block.
        /// </summary>
        public static int IDS_MEMORY_INPUTTEXT_TITLE = 2040001;
        public static int IDS_MEMORY_INPUTTEXT_VALUE_NOTTEXTVALUE = 2040002;
        /// <summary>
        /// Program reference IDs run from 2050001 to 2050013 but skip 2050010.
        /// </summary>
        public static int IDS_MEMORY_PROGREF_TITLE = 2050001;
        public static int IDS_MEMORY_PROGREF_REF_SELECT = 2050002;
        public static int IDS_MEMORY_PROGREF_SELECT_PROJECT = 2050003;
        public static int IDS_MEMORY_PROGREF_SELECT_USERLIB = 2050004;
        public static int IDS_MEMORY_PROGREF_LIST_POU = 2050005;
        public static int IDS_MEMORY_PROGREF_NO_SETTING = 2050006;
        public static int IDS_MEMORY_PROGREF_OK = 2050007;
        public static int IDS_MEMORY_PROGREF_CANCEL = 2050008;
        public static int IDS_MEMORY_MONITOR_SPECIFIED_PROGRAMMONITOR = 2050009;
        public static int IDS_MEMORY_PROGREF_USE_SPECIFIED_PROGRAMMONITOR = 2050011;
        public static int IDS_MEMORY_PROGREF_NONUSE_SPECIFIED_PROGRAMMONITOR = 2050012;
        public static int IDS_MEMORY_PROGREF_TITLE_SPECIFIED_PROGRAMMONITOR = 2050013;
        /// <summary>
        /// The single shortcut ID is 2060000, the only block whose first value ends in zero instead
        /// of 1 or 2.
        /// </summary>
        public static int IDS_MEMORY_SHORTCUT_ITEM_CURRENT_VALUE_CHANGE = 2060000;
    }
}
