/*
 * Maps symbolic names to GXW3StringID values for this monitor's windows, toolbar, context menu,
 * grid columns, message boxes and dialogs, so that callers can pick a resource string by name.
 * Apart from the application name, which takes its value from the shared enum member, every entry
 * is an integer literal cast to GXW3StringID. C# accepts that cast whether or not the enum
 * declares the value. Each group named in the comment above it has its own numeric range, and no
 * two constants in the class share a value. Because the members are const, their values are
 * compiled into each caller.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
    /// <summary>
    /// This is internal, so the names are visible only inside this assembly; it holds no state or
    /// behaviour, only const members.
    /// </summary>
    internal class StringID
    {
        // The suite's common application name (the callers name it through this class).
        public const GXW3StringID IDS_COMMON_APPNAME = GXW3StringID.IDS_COMMON_APPNAME;

        #region DeviceMonitor固有
        // Common 
        public const GXW3StringID IDS_MAINFRAME_MEMORY_TITLE            = (GXW3StringID)10001;
        // TabText
        public const GXW3StringID IDS_MAINFRAME_MEMORY_TITLE2           = (GXW3StringID)10002;
        // Toolbar
        public const GXW3StringID IDS_MEMORY_TOOLBAR_DISP_TYPE          = (GXW3StringID)100101;
        /// <summary>
        /// Toolbar values go up by one from 100101 to 100113 in the order they are listed.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_TOOLBAR_DATA_TYPE          = (GXW3StringID)100102;
        public const GXW3StringID IDS_MEMORY_TOOLBAR_HEX_TYPE           = (GXW3StringID)100103;
        public const GXW3StringID IDS_MEMORY_TOOLBAR_REAL64             = (GXW3StringID)100104;
        public const GXW3StringID IDS_MEMORY_TOOLBAR_BIT                = (GXW3StringID)100105;
        public const GXW3StringID IDS_MEMORY_TOOLBAR_TEXT_TYPE          = (GXW3StringID)100106;
        /// <summary>
        /// Each signed width is followed by its unsigned form one higher: 100107/100108 for 16 bit,
        /// 100109/100110 for 32 bit and 100111/100112 for 64 bit.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_TOOLBAR_16BIT              = (GXW3StringID)100107;
        public const GXW3StringID IDS_MEMORY_TOOLBAR_U16BIT             = (GXW3StringID)100108;
        public const GXW3StringID IDS_MEMORY_TOOLBAR_32BIT              = (GXW3StringID)100109;
        public const GXW3StringID IDS_MEMORY_TOOLBAR_U32BIT             = (GXW3StringID)100110;
        public const GXW3StringID IDS_MEMORY_TOOLBAR_64BIT              = (GXW3StringID)100111;
        public const GXW3StringID IDS_MEMORY_TOOLBAR_U64BIT             = (GXW3StringID)100112;
        /// <summary>
        /// 100113 ends the toolbar run; the next group starts at 200001, so the two ranges cannot
        /// meet.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_TOOLBAR_DISPLAYTYPEDIALOG  = (GXW3StringID)100113;
        // Window
        public const GXW3StringID IDS_MEMORY_EDITOR_NAME                = (GXW3StringID)200001;
        public const GXW3StringID IDS_MEMORY_NORMAL_TEXT_GRAPHIC_COLOR  = (GXW3StringID)200002;
        // ContextMenu
        public const GXW3StringID IDS_MEMORY_SHOW_DISPLAYTYPE_DIALOG    = (GXW3StringID)400001;
        /// <summary>
        /// The context-menu pair 400001–400002 sits above the Window pair 200001–200002, and no
        /// constant here uses the 300000 block.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_EDIT_CLEAR					= (GXW3StringID)400002;
        // Column
        public const GXW3StringID IDS_MEMORY_COLUMN_TITLE_DEVICENAME    = (GXW3StringID)2000001;
        /// <summary>
        /// Column titles open the seven-digit ranges. Most later groups begin one past a round base
        /// (2010001, 2020001, 2040001, 2050001). The MessageBox group begins at 2015002, and the
        /// shortcut entry is 2060000 itself.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_COLUMN_TITLE_TEXT          = (GXW3StringID)2000002;
        public const GXW3StringID IDS_MEMORY_COLUMN_TITLE_COMMENT       = (GXW3StringID)2000003;
        public const GXW3StringID IDS_MEMORY_COLUMN_TITLE_VALUE         = (GXW3StringID)2000004;
        /// <summary>
        /// IDS_MEMORY_TITLE_RUN takes the fifth column value, 2000005, and belongs to the column
        /// titles by value, although its name has no COLUMN part.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_TITLE_RUN                  = (GXW3StringID)2000005;
        // MonitorWindow
        public const GXW3StringID IDS_MEMORY_CONDITIONS_BUTTON          = (GXW3StringID)2010001;
        /// <summary>
        /// MonitorWindow strings run without a gap from 2010001 to 2010024, in the order they are
        /// listed.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DEVICENAME_LABEL           = (GXW3StringID)2010002;
        public const GXW3StringID IDS_MEMORY_PROGRAMREF                 = (GXW3StringID)2010003;
        public const GXW3StringID IDS_MEMORY_PROGRAMREF_BTN             = (GXW3StringID)2010004;
        public const GXW3StringID IDS_MEMORY_DEVICECOMMENT              = (GXW3StringID)2010005;
        public const GXW3StringID IDS_MEMORY_FILTER_GROUP               = (GXW3StringID)2010006;
        public const GXW3StringID IDS_MEMORY_DEVICECOMMENT_NONE         = (GXW3StringID)2010007;
        public const GXW3StringID IDS_MEMORY_DEVICECOMMENT_SET          = (GXW3StringID)2010008;
        public const GXW3StringID IDS_MEMORY_MONITOR_RUN                = (GXW3StringID)2010009;
        public const GXW3StringID IDS_MEMORY_MONITOR_STOP               = (GXW3StringID)2010010;
        public const GXW3StringID IDS_MEMORY_MONITOR_START_BTN          = (GXW3StringID)2010011;
        public const GXW3StringID IDS_MEMORY_MONITOR_STOP_BTN           = (GXW3StringID)2010012;
        public const GXW3StringID IDS_MEMORY_TCDEVICE_CONTACT           = (GXW3StringID)2010013;
        public const GXW3StringID IDS_MEMORY_TCDEVICE_COIL              = (GXW3StringID)2010014;
        public const GXW3StringID IDS_MEMORY_TCDEVICE_SETVAL            = (GXW3StringID)2010015;
        public const GXW3StringID IDS_MEMORY_TCDEVICE_VALUE             = (GXW3StringID)2010016;
        public const GXW3StringID IDS_MEMORY_BUFFERNAME_LABEL           = (GXW3StringID)2010017;
        public const GXW3StringID IDS_MEMORY_UNITTOP_LABEL              = (GXW3StringID)2010018;
        public const GXW3StringID IDS_MEMORY_HEX_LABEL                  = (GXW3StringID)2010019;
        public const GXW3StringID IDS_MEMORY_ADDRESS_LABEL              = (GXW3StringID)2010020;
        public const GXW3StringID IDS_MEMORY_ITEM_DECIMAL               = (GXW3StringID)2010021;
        public const GXW3StringID IDS_MEMORY_ITEM_HEX                   = (GXW3StringID)2010022;
        public const GXW3StringID IDS_MEMORY_INTELLIUNIT_LABEL			= (GXW3StringID)2010023;
        /// <summary>
        /// 2010024 ends the MonitorWindow run; the MessageBox group starts at 2015002, halfway
        /// between the 2010000 and 2020000 blocks.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_GLOBALDEVICECOMMENT_SET	= (GXW3StringID)2010024;
        // MessageBox
        public const GXW3StringID IDS_MEMORY_MSG_INAPPOSITE_EX_DEVICE_NO                = (GXW3StringID)2015002;
        /// <summary>
        /// MessageBox values are not contiguous. The list begins at 2015002 and has no entries for
        /// 2015013, 2015018 through 2015022, or 2015024, so none of those numbers is taken by a
        /// name in this class.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_MSG_ADDRESS_EMPTY                          = (GXW3StringID)2015003;
        public const GXW3StringID IDS_MEMORY_MSG_INAPPOSITE_ADDRESS                     = (GXW3StringID)2015004;
        public const GXW3StringID IDS_MEMORY_MSG_INAPPOSITE_DEVICE                      = (GXW3StringID)2015005;
        public const GXW3StringID IDS_MEMORY_MSG_INAPPOSITE_DEVICE_NO                   = (GXW3StringID)2015006;
        public const GXW3StringID IDS_MEMORY_MSG_MANY_WINDOW                            = (GXW3StringID)2015007;
        public const GXW3StringID IDS_MEMORY_MSG_NOINPUT_DEVICE                         = (GXW3StringID)2015008;
        public const GXW3StringID IDS_MEMORY_MSG_INAPPOSITE_MONITOR_DEVICE              = (GXW3StringID)2015009;
        public const GXW3StringID IDS_MEMORY_MSG_MANY_MONITOR                           = (GXW3StringID)2015010;
        public const GXW3StringID IDS_MEMORY_MSG_NOINPUT_TCDEVICE                       = (GXW3StringID)2015011;
        public const GXW3StringID IDS_MEMORY_MSG_NOVALUE_CHANGE_DEVICE                  = (GXW3StringID)2015012;
        /// <summary>
        /// The sequence steps from 2015012 straight to 2015014.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_MSG_DEVICE_RANGE                           = (GXW3StringID)2015014;
        public const GXW3StringID IDS_MEMORY_MSG_NOT_COMPILE_PROGRAM                    = (GXW3StringID)2015015;
        public const GXW3StringID IDS_MEMORY_MSG_NODISP_BIT                             = (GXW3StringID)2015016;
        public const GXW3StringID IDS_MEMORY_MSG_INAPPOSITE_MONITOR_ITEM                = (GXW3StringID)2015017;
        /// <summary>
        /// 2015023 directly follows 2015017 in the listing, the widest step in the MessageBox
        /// group.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_MSG_LOCAL_DEVICE                           = (GXW3StringID)2015023;
        public const GXW3StringID IDS_MEMORY_MSG_NODISP_BIT_WORD						= (GXW3StringID)2015025;
        public const GXW3StringID IDS_MEMORY_MSG_NODISP_16BIT							= (GXW3StringID)2015026;
		public const GXW3StringID IDS_MEMORY_MSG_FINISH_CHANGE_TO_TESTMODE				= (GXW3StringID)2015027;
        public const GXW3StringID IDS_MEMORY_MSG_INAPPOSITE_DEVICE_NO_WHITOUT_PARAMETER = (GXW3StringID)2015028;
        public const GXW3StringID IDS_MEMORY_MSG_REDUNDANT_NG_MONITOR                   = (GXW3StringID)2015029;
        /// <summary>
        /// 2015030 closes the MessageBox range. Its name shares the SPECIFIED_PROGRAMMONITOR part
        /// with entries near 2050009, but its value sits in the message block.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_SPECIFIED_PROGRAMMONITOR_406DERROR         = (GXW3StringID)2015030;
        // DisplayTypeDialog
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TITLE					= (GXW3StringID)2020001;
        /// <summary>
        /// DisplayTypeDialog strings cover 2020001 through 2020037 with no gap; with 37 entries it
        /// is the largest group here.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_DISP_TYPE				= (GXW3StringID)2020002;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_WORD				= (GXW3StringID)2020003;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_BITS				= (GXW3StringID)2020004;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_BIT_WORD			= (GXW3StringID)2020005;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_SINGLE_BIT			= (GXW3StringID)2020006;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_DATA_TYPE			= (GXW3StringID)2020007;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_64_REAL				= (GXW3StringID)2020008;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_32_REAL				= (GXW3StringID)2020009;
        /// <summary>
        /// The 64-, 32- and 16-bit pairs run here from widest to narrowest, signed first, over
        /// 2020010 to 2020015. The toolbar lists the same widths narrowest first, from 100107.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_64BIT				= (GXW3StringID)2020010;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_U64BIT				= (GXW3StringID)2020011;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_32BIT				= (GXW3StringID)2020012;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_U32BIT				= (GXW3StringID)2020013;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_16BIT				= (GXW3StringID)2020014;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_U16BIT				= (GXW3StringID)2020015;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_HEX_TYPE					= (GXW3StringID)2020016;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_HEX_TYPE_16				= (GXW3StringID)2020017;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_HEX_TYPE_10				= (GXW3StringID)2020018;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_BIT_ORDER				= (GXW3StringID)2020019;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_F0					= (GXW3StringID)2020020;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_0F					= (GXW3StringID)2020021;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS					= (GXW3StringID)2020022;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_WORD_DEV			= (GXW3StringID)2020023;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_WORD_MULTI_10		= (GXW3StringID)2020024;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_WORD_MULTI_8		= (GXW3StringID)2020025;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_BIT_DEV			= (GXW3StringID)2020026;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_BIT_WORD_16		= (GXW3StringID)2020027;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_BIT_WORD_10		= (GXW3StringID)2020028;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_POINT_COUNT				= (GXW3StringID)2020029;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_SAMPLE					= (GXW3StringID)2020030;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_LOAD_DISPLAY_TYPE		= (GXW3StringID)2020031;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_SAVE_DISPLAY_TYPE		= (GXW3StringID)2020032;
        /// <summary>
        /// 2020033 to 2020035 hold the TEXT_TYPE labels.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TEXT_TYPE				= (GXW3StringID)2020033;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TEXT_TYPE_UNICODE		= (GXW3StringID)2020034;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TEXT_TYPE_STRING			= (GXW3StringID)2020035;
        /// <summary>
        /// 2020036 and 2020037 are POINTS labels listed after the TEXT_TYPE entries because the
        /// listing follows numeric order, not name. This splits the POINTS family between
        /// 2020022–2020028 and these two.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_BIT_WORD_8		= (GXW3StringID)2020036;
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_WORD_MULTI_1		= (GXW3StringID)2020037;
        // InputTextDialog
        public const GXW3StringID IDS_MEMORY_INPUTTEXT_TITLE							= (GXW3StringID)2040001;
        /// <summary>
        /// InputTextDialog uses only 2040001 and 2040002; no constant here uses the 2030000 block.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_INPUTTEXT_VALUE_NOTTEXTVALUE				= (GXW3StringID)2040002;
        // ProgramRefSettingDialog
        public const GXW3StringID IDS_MEMORY_PROGREF_TITLE								= (GXW3StringID)2050001;
        /// <summary>
        /// ProgramRefSettingDialog values start at 2050001 and run without a gap to 2050009.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_PROGREF_REF_SELECT							= (GXW3StringID)2050002;
        public const GXW3StringID IDS_MEMORY_PROGREF_SELECT_PROJECT						= (GXW3StringID)2050003;
        public const GXW3StringID IDS_MEMORY_PROGREF_SELECT_USERLIB						= (GXW3StringID)2050004;
        public const GXW3StringID IDS_MEMORY_PROGREF_LIST_POU							= (GXW3StringID)2050005;
        public const GXW3StringID IDS_MEMORY_PROGREF_NO_SETTING							= (GXW3StringID)2050006;
        public const GXW3StringID IDS_MEMORY_PROGREF_OK									= (GXW3StringID)2050007;
        public const GXW3StringID IDS_MEMORY_PROGREF_CANCEL								= (GXW3StringID)2050008;
        public const GXW3StringID IDS_MEMORY_MONITOR_SPECIFIED_PROGRAMMONITOR			= (GXW3StringID)2050009;
        /// <summary>
        /// After 2050009 the group resumes at 2050011, so 2050010 has no name here. Values 2050011
        /// to 2050013 carry the use and non-use choices and the title for the
        /// SPECIFIED_PROGRAMMONITOR setting.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_PROGREF_USE_SPECIFIED_PROGRAMMONITOR		= (GXW3StringID)2050011;
        public const GXW3StringID IDS_MEMORY_PROGREF_NONUSE_SPECIFIED_PROGRAMMONITOR	= (GXW3StringID)2050012;
        /// <summary>
        /// 2050013 ends the ProgramRef group. The single shortcut tooltip after it uses 2060000,
        /// the only value on a round base and the largest in the class.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_PROGREF_TITLE_SPECIFIED_PROGRAMMONITOR		= (GXW3StringID)2050013;
        // Short Cut ToolTip
        public const GXW3StringID IDS_MEMORY_SHORTCUT_ITEM_CURRENT_VALUE_CHANGE			= (GXW3StringID)2060000;
        #endregion

    }
}
