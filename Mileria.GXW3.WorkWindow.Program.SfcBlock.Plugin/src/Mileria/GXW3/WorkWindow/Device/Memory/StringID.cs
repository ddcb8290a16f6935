/*
 * Holds the integer identifiers the memory editor uses for window titles, toolbar items, menus,
 * grid columns, dialogs, messages and print labels, with one public static field per item. Values
 * are grouped by their leading digits and numbered upward within each group, with a few skipped
 * numbers, and no two fields share a value. The fields are plain static ints rather than const, so
 * callers read the current value at run time, and any code could reassign one and every consumer
 * would then see the new number.
 */
using System;

namespace Mileria.GXW3.WorkWindow.Device.Memory
{
    /// <summary>
    /// Every member is static, but the class itself is not, so it can still be instantiated; an
    /// instance carries no data of its own.
    /// </summary>
    public class StringID
    {
        /// <summary>
        /// Frame and toolbar titles use the small 8001 to 8003 block, which is apart from the six-
        /// and seven-digit ranges below.
        /// </summary>
        public static int IDS_MAINFRAME_MEMORY_TITLE = 8001;
        public static int IDS_MEMORY_TOOLBAR_TITLE = 8002;
        public static int IDS_MAINFRAME_MEMORY_TITLE2= 8003;
        /// <summary>
        /// Toolbar items run from 100001 to 100018 without gaps, so the next free number in this
        /// block is 100019.
        /// </summary>
        public static int IDS_MEMORY_TOOLBAR_DISP_TYPE= 100001;
        public static int IDS_MEMORY_TOOLBAR_DATA_TYPE= 100002;
        public static int IDS_MEMORY_TOOLBAR_HEX_TYPE= 100003;	
        public static int IDS_MEMORY_TOOLBAR_REAL64= 100004;	
        public static int IDS_MEMORY_TOOLBAR_BIT= 100005;
        public static int IDS_MEMORY_TOOLBAR_TEXT_TYPE= 100006;
        public static int IDS_MEMORY_TOOLBAR_16BIT= 100007;
        public static int IDS_MEMORY_TOOLBAR_U16BIT= 100008;
        public static int IDS_MEMORY_TOOLBAR_32BIT= 100009;
        public static int IDS_MEMORY_TOOLBAR_U32BIT= 100010;	
        public static int IDS_MEMORY_TOOLBAR_64BIT= 100011;
        public static int IDS_MEMORY_TOOLBAR_U64BIT= 100012;	
        public static int IDS_MEMORY_TOOLBAR_SHOW_DISPLAYTYPE_DIALOG= 100013;
        public static int IDS_MEMORY_TOOLBAR_FILL= 100014;
        /// <summary>
        /// These PC and CSV read/write toolbar items have names similar to the menu entries 400007,
        /// 400008, 400014 and 400015, but the two sets have separate numbers, so changing one set
        /// leaves the other unchanged.
        /// </summary>
        public static int IDS_MEMORY_TOOLBAR_PC_READ= 100015;
        public static int IDS_MEMORY_TOOLBAR_PC_WRITE= 100016;
        public static int IDS_MEMORY_TOOLBAR_CSV_READ= 100017;
        public static int IDS_MEMORY_TOOLBAR_CSV_WRITE= 100018;
        /// <summary>
        /// The editor name and the normal text colour share the 200001 block.
        /// </summary>
        public static int IDS_MEMORY_EDITOR_NAME= 200001;
        public static int IDS_MEMORY_NORMAL_TEXT_GRAPHIC_COLOR= 200002;
        /// <summary>
        /// Project-view menu entries form their own 300001 block.
        /// </summary>
        public static int IDS_MEMORY_PROJECTVIEW_MENU_IMPORT_FROM_CSV= 300001;
        public static int IDS_MEMORY_PROJECTVIEW_MENU_EXPORT_TO_CSV= 300002;
        /// <summary>
        /// Menu entries start at 400001 and run to 400008. The numbers 400009 to 400013 and 400017
        /// to 400038 are not used here, so the block ends at 400039.
        /// </summary>
        public static int IDS_MENU_EDIT_CLEAR= 400001;
        public static int IDS_MENU_INPUT_STRING= 400002;
        public static int IDS_MENU_CLEAR_ALLMEMORYS= 400003;
        public static int IDS_MENU_CLEAR_VIEWINGMEMORYS= 400004;
        public static int IDS_MENU_FILL= 400005;
        public static int IDS_MENU_SHOW_DEVICEINITALVALU_DIALOG= 400006;
        public static int IDS_MENU_IMPORT_FROM_CSV= 400007;
        public static int IDS_MENU_EXPORT_TO_CSV= 400008;
        public static int IDS_MENU_IMPORT_FROM_PC= 400014;
        public static int IDS_MENU_EXPORT_TO_PC= 400015;
        public static int IDS_MENU_SHOW_DISPLAYTYPE_DIALOG= 400016;
        public static int IDS_MENU_DEVICE_MEMORY= 400039;
        /// <summary>
        /// From here on, every identifier has seven digits and the first three pick the group: 200
        /// columns, 201 editor labels and messages, 202 display type dialog, 203 fill, 204 text
        /// input, 205 initial value, 206 and 207 dump, 208 print, and 209 export dialog.
        /// </summary>
        public static int IDS_MEMORY_COLUMN_TITLE_DEVICENAME= 2000001;
        public static int IDS_MEMORY_COLUMN_TITLE_TEXT= 2000002;
        public static int IDS_MEMORY_COLUMN_TITLE_COMMENT= 2000003;
        /// <summary>
        /// Labels, filter controls and validation messages run from 2010001 to 2010036 without a
        /// gap.
        /// </summary>
        public static int IDS_MEMORY_CONDITIONS_BUTTON= 2010001;
        public static int IDS_MEMORY_DEVICENAME_LABEL= 2010002;
        public static int IDS_MEMORY_DEVICEINITIALVALUE= 2010003;
        public static int IDS_MEMORY_DEVICECOMMENT= 2010004;
        public static int IDS_MEMORY_FILTER_GROUP= 2010005;
        public static int IDS_MEMORY_CLEAR_VIEWING_MEMORYS= 2010006;
        public static int IDS_MEMORY_CLEAR_ALL_MEMORYS= 2010007;
        public static int IDS_MEMORY_INAPPOSITE_DEVICE= 2010008;
        public static int IDS_MEMORY_NOINPUT_DEVICE= 2010009;
        public static int IDS_MEMORY_DEVICEINITIALVALUE_NONE= 2010010;
        public static int IDS_MEMORY_DEVICEINITIALVALUE_SET= 2010011;
        public static int IDS_MEMORY_DEVICECOMMENT_NONE= 2010012;
        public static int IDS_MEMORY_DEVICECOMMENT_SET= 2010013;
        public static int IDS_MEMORY_OVER_RANGE_EDIT= 2010014;
        public static int IDS_MEMORY_OVERFLOW_VALUE= 2010015;
        public static int IDS_MEMORY_NOT_DECIMAL= 2010016;
        public static int IDS_MEMORY_NOT_HEXADECIMAL= 2010017;
        public static int IDS_MEMORY_CAN_NOT_DISP_TYPE_SINGLE_BIT= 2010018;
        public static int IDS_MEMORY_NOT_FLOAT= 2010019;
        public static int IDS_MEMORY_CONTROL_CHAR= 2010020;
        public static int IDS_MEMORY_CAN_NOT_DATA_TYPE_16_BIT= 2010021;
        public static int IDS_MEMORY_TOO_MANY_DEVICE= 2010022;
        public static int IDS_MEMORY_CONVERTED_RDEVICE= 2010023;
        public static int IDS_MEMORY_REPLACE_UNDOREDO_MESSEGE= 2010024;
        public static int IDS_MEMORY_DELETE_UNDOREDO_MESSEGE= 2010025;
        /// <summary>
        /// The RANGERW entries start at 2010026, but IDS_MEMORY_DEVMEMDATA takes 2010033 in the
        /// middle of them, so numeric order here is not grouped by name prefix.
        /// </summary>
        public static int IDS_MEMORY_RANGERW_SET_DISPLAYTYPE_WORD= 2010026;
        public static int IDS_MEMORY_RANGERW_DEVICE_INITIAL_VALUE_NOT_NONE= 2010027;
        public static int IDS_MEMORY_RANGERW_SELECTED_CELL_NOT_MEMORY_COL= 2010028;
        public static int IDS_MEMORY_RANGERW_SELECTED_DEVICE_READ_ONLY= 2010029;
        public static int IDS_MEMORY_RANGERW_CAN_NOT_READ_LINKMEMORY_AND_BUFFMEMORY= 2010030;
        public static int IDS_MEMORY_RANGERW_CAN_NOT_WRITE_LINKMEMORY_AND_BUFFMEMORY= 2010031;
        public static int IDS_MEMORY_RANGERW_FILE_REG_SETTNG_IS_NOTUSE= 2010032;
        public static int IDS_MEMORY_DEVMEMDATA= 2010033;
        public static int IDS_MEMORY_RANGERW_CAN_NOT_READ_EXT_FILE_REGISTER= 2010034;
        public static int IDS_MEMORY_RANGERW_CAN_NOT_WRITE_EXT_FILE_REGISTER= 2010035;
        public static int IDS_MEMORY_RANGERW_SELECTED_RANGE_CHANGED= 2010036;
        /// <summary>
        /// Display type dialog identifiers run from 2020001 to 2020029, skip 2020030 to 2020032,
        /// and continue at 2020033.
        /// </summary>
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TITLE= 2020001;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_DISP_TYPE= 2020002;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_WORD= 2020003;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_BITS= 2020004;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_BIT_WORD= 2020005;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_SINGLE_BIT= 2020006;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_DATA_TYPE= 2020007;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_64_REAL= 2020008;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_32_REAL= 2020009;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_64BIT= 2020010;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_U64BIT= 2020011;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_32BIT= 2020012;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_U32BIT= 2020013;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_16BIT= 2020014;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_U16BIT= 2020015;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_HEX_TYPE= 2020016;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_HEX_TYPE_16= 2020017;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_HEX_TYPE_10= 2020018;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_BIT_ORDER= 2020019;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_F0= 2020020;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_0F= 2020021;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS= 2020022;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_WORD_DEV= 2020023;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_WORD_MULTI_10= 2020024;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_WORD_MULTI_8= 2020025;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_BIT_DEV= 2020026;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_BIT_WORD_16= 2020027;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_BIT_WORD_10= 2020028;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_POINT_COUNT= 2020029;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TEXT_TYPE= 2020033;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TEXT_TYPE_UNICODE= 2020034;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_TEXT_TYPE_STRING= 2020035;
        /// <summary>
        /// These two add POINTS options at 2020036 and 2020037, after the text type values, rather
        /// than next to the other POINTS entries at 2020023 to 2020028.
        /// </summary>
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_BIT_WORD_8 = 2020036;
        public static int IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_WORD_MULTI_1 = 2020037;
        /// <summary>
        /// Fill messages use 2030001 to 2030006, while the fill dialog's labels restart at 2030101,
        /// so the hundreds digit separates messages from dialog controls.
        /// </summary>
        public static int IDS_MEMORY_FILL_FIRSTDEVICE_READONLY= 2030001;
        public static int IDS_MEMORY_FILL_LASTDEVICE_READONLY= 2030002;
        public static int IDS_MEMORY_FILL_DEVICETYPE= 2030003;
        public static int IDS_MEMORY_FILL_LASTDEVICE= 2030004;
        public static int IDS_MEMORY_FILL_VALUE= 2030005;
        public static int IDS_MEMORY_FILL_VALUE_RANGE= 2030006;
        public static int IDS_MEMORY_FILL_DIALOG_TITLE= 2030101;
        public static int IDS_MEMORY_FILL_DIALOG_HEX_TYPE_DECIMAL= 2030102;
        public static int IDS_MEMORY_FILL_DIALOG_HEX_TYPE_HEXADECIMAL= 2030103;
        public static int IDS_MEMORY_FILL_DIALOG_RANGE= 2030104;
        public static int IDS_MEMORY_FILL_DIALOG_SEPARATOR= 2030105;
        public static int IDS_MEMORY_FILL_DIALOG_VALUE= 2030106;
        /// <summary>
        /// Text input follows the same split: 2040001 for the message, and 2040101 onward for the
        /// dialog labels.
        /// </summary>
        public static int IDS_MEMORY_INPUTTEXT_VALUE_NOTTEXTVALUE= 2040001;
        public static int IDS_MEMORY_INPUTTEXT_DIALOG_TITLE= 2040101;
        public static int IDS_MEMORY_INPUTTEXT_DIALOG_READ= 2040102;
        /// <summary>
        /// This is the only entry in the 205 group.
        /// </summary>
        public static int IDS_MEMOY_INITIALVALUE_INFORMATION= 2050001;
        /// <summary>
        /// Dump entries use 2060001 to 2060005, skip 2060006 and 2060007, and continue from 2060008
        /// to 2060026.
        /// </summary>
        public static int IDS_MEMORY_DUMP_DEVICENAME_LABEL= 2060001;
        public static int IDS_MEMORY_DUMP_FILE_SELECT_BUTTON= 2060002;
        public static int IDS_MEMORY_DUMP_FILE_SELECT_FILTER= 2060003;
        public static int IDS_MEMORY_DUMP_INFOMATION_LABEL= 2060004;
        public static int IDS_MEMORY_DUMP_FILENAME_LABEL= 2060005;
        public static int IDS_MEMORY_DUMP_DIALOG_OPEN_BUTTON= 2060008;
        public static int IDS_MEMORY_DUMP_TITLE= 2060009;
        public static int IDS_MEMORY_DUMP_FILE_UNEXISTS= 2060010;
        public static int IDS_MEMORY_DUMP_FILE_ERROR= 2060011;
        public static int IDS_MEMORY_DUMP_DEVICE_NOTFOUND_ERROR= 2060012;
        public static int IDS_MEMORY_DUMP_FILE_READ_END= 2060013;
        public static int IDS_MEMORY_DUMP_FILE_SELECT_PROGRAM= 2060014;
        public static int IDS_MEMORY_DUMP_FILE_SELECT_FILEREGISTER= 2060015;
        public static int IDS_MEMORY_DUMP_FILE_NOTSETTING_ERROR= 2060016;
        public static int IDS_MEMORY_DUMP_FILE_INFO= 2060017;
        public static int IDS_MEMORY_DUMP_FILE_GETTING_DATETIME= 2060018;
        public static int IDS_MEMORY_DUMP_FILE_TRIGGER_FACTOR= 2060019;
        public static int IDS_MEMORY_DUMP_FILE_TRIGGER_INFO= 2060020;
        public static int IDS_MEMORY_DUMP_DEVICE_CONDITION= 2060021;
        public static int IDS_MEMORY_DUMP_ERROR_CONDITION= 2060022;
        public static int IDS_MEMORY_DUMP_INAPPOSITE_DEVICE = 2060023;
        public static int IDS_MEMORY_DUMP_CAN_NOT_DATA_TYPE_FOR_64BIT = 2060024;
        public static int IDS_MEMORY_DUMP_FILE_SELECT_ITEM_GLOBAL = 2060025;
        public static int IDS_MEMORY_DUMP_ERROR_OCCURS = 2060026;
        /// <summary>
        /// The dump file selection dialog has its own 207 group rather than sharing 206 with the
        /// other dump entries.
        /// </summary>
        public static int IDS_MEMORY_DUMP_DIALOG_FILESELECT_TITLE= 2070001;
        public static int IDS_MEMORY_DUMP_DIALOG_FILESELECT_FOLDER= 2070002;
        /// <summary>
        /// Print labels run from 2080001 to 2080015 and have names similar to the display type
        /// choices of the 202 group, but they are separate numbers, so renumbering one set does not
        /// move the other.
        /// </summary>
        public static int IDS_MEMORY_PRINT_FORMAT= 2080001;
        public static int IDS_MEMORY_PRINT_BITS= 2080002;
        public static int IDS_MEMORY_PRINT_WORD= 2080003;
        public static int IDS_MEMORY_PRINT_64_REAL= 2080004;
        public static int IDS_MEMORY_PRINT_32_REAL= 2080005;
        public static int IDS_MEMORY_PRINT_64BIT= 2080006;
        public static int IDS_MEMORY_PRINT_U64BIT= 2080007;
        public static int IDS_MEMORY_PRINT_32BIT= 2080008;
        public static int IDS_MEMORY_PRINT_U32BIT= 2080009;
        public static int IDS_MEMORY_PRINT_16BIT= 2080010;
        public static int IDS_MEMORY_PRINT_U16BIT= 2080011;
        public static int IDS_MEMORY_PRINT_STRING= 2080012;
        public static int IDS_MEMORY_PRINT_UNICODE= 2080013;
        public static int IDS_MEMORY_PRINT_HEX_TYPE_16= 2080014;
        public static int IDS_MEMORY_PRINT_HEX_TYPE_10= 2080015;
        /// <summary>
        /// The export dialog steps its values by tens: 2090001 for the title and message, 2090010
        /// for the target device, 2090020 for the range, 2090030 for detailed settings and 2090040
        /// for range warnings.
        /// </summary>
        public static int IDS_DIALOG_DEVMEMEXP_EXPORT_TITLE= 2090001;
        public static int IDS_DIALOG_DEVMEMEXP_MSG= 2090002;
        public static int IDS_DIALOG_DEVMEMEXP_TRG_DEV= 2090010;
        public static int IDS_DIALOG_DEVMEMEXP_DEV_NAME= 2090011;
        public static int IDS_DIALOG_DEVMEMEXP_DEV_SYMBOL= 2090012;
        public static int IDS_DIALOG_DEVMEMEXP_RANGE= 2090020;
        public static int IDS_DIALOG_DEVMEMEXP_ALLRANGE= 2090021;
        public static int IDS_DIALOG_DEVMEMEXP_RANGESELECT= 2090022;
        public static int IDS_DIALOG_DEVMEMEXP_SEPARATOR= 2090023;
        public static int IDS_DIALOG_DEVMEMEXP_DETAILEDSET= 2090030;
        public static int IDS_DIALOG_DEVMEMEXP_SET_DEV_ONLY= 2090031;
        public static int IDS_DIALOG_DEVMEMEXP_DEVICE_RANGE_WARNING= 2090040;
        public static int IDS_DIALOG_DEVMEMEXP_LASTDEVICE= 2090041;
        public static int IDS_DIALOG_DEVMEMEXP_DEVICE_RANGE_INPUT_ERR= 2090042;
        public static int IDS_DIALOG_DEVMEMEXP_WORD_DEVICE_BORDER= 2090043;
        /// <summary>
        /// OK and Cancel take 2090099 and 2090100, which leaves 2090044 to 2090098 free in this
        /// group.
        /// </summary>
        public static int IDS_DIALOG_DEVMEMEXP_OK= 2090099;
        public static int IDS_DIALOG_DEVMEMEXP_CANCEL= 2090100;
    }
}
