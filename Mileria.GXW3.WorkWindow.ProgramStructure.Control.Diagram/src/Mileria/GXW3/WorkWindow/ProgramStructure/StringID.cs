/*
 * Maps each piece of text shown by the program structure window to a numeric key of type
 * GXW3StringID. That type must be an enum, since C# allows a const only of a built-in or enum
 * type. The numbers fall into bands by use: 400 for the title, the 10000s for toolbar items, the
 * 20000s for menu items, the 25000s and 30000 for context menu items, and the 40000s for messages.
 * Each constant holds only a number, and the using directive brings in the namespace that defines
 * the key type.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.ProgramStructure
{
    /// <summary>
    /// With no access modifier, the class is internal to its assembly. It holds only const fields,
    /// so its members are read through the type name and an instance would carry nothing. Each
    /// const value is copied into the code that uses it when that code is built, so a changed
    /// number reaches a reader only after the reader is rebuilt.
    /// </summary>
    class StringID
    {
        // [Strings] Prog structure title =400
        public const GXW3StringID IDS_PROG_STRUCT_TITLE =
        (GXW3StringID)400;

        //[ToolBar] Show Option
        public const GXW3StringID IDS_TOOLBAR_SHOW_OPTION =
        (GXW3StringID)10000;

        //[ToolBar] Update
        public const GXW3StringID IDS_TOOLBAR_PROG_STRUCT_UPDATE =
        (GXW3StringID)10001;

        //[ToolBar] Filter
        public const GXW3StringID IDS_TOOLBAR_EXEC_FILTER =
        (GXW3StringID)10002;

        //[ToolBar] Expand all / Collapse all
        public const GXW3StringID IDS_TOOLBAR_EXEC_ALL_EXPAND_COLLAPSE =
        (GXW3StringID)10003;

        //[ToolBar] Display mode
        public const GXW3StringID IDS_TOOLBAR_DISP_MODE =
        (GXW3StringID)10004;

        //[ToolBar] Add program block
        public const GXW3StringID IDS_TOOLBAR_ADD_BLOCK_PRG =
        (GXW3StringID)10005;

        //[ToolBar] Add FB block
        public const GXW3StringID IDS_TOOLBAR_ADD_BLOCK_FB =
        (GXW3StringID)10006;

        //[Menu] Update
        public const GXW3StringID IDS_MENU_PROG_STRUCT_UPDATE =
        (GXW3StringID)20000;

        //[Menu] Filter
        public const GXW3StringID IDS_MENU_EXEC_FILTER =
        (GXW3StringID)20001;

        //[Menu] Expand all / Collapse all
        public const GXW3StringID IDS_MENU_EXEC_ALL_EXPAND_COLLAPSE =
        (GXW3StringID)20002;

        //[Menu] Expand all
        public const GXW3StringID IDS_MENU_EXEC_ALL_EXPAND =
        (GXW3StringID)20003;

        //[Menu] Collapse all
        public const GXW3StringID IDS_MENU_EXEC_ALL_COLLAPSE =
        (GXW3StringID)20004;

        //[Menu] Show title
        public const GXW3StringID IDS_MENU_SHOW_TITLE =
        (GXW3StringID)20005;

        //[Menu] Show comment
        public const GXW3StringID IDS_MENU_SHOW_COMMENT =
        (GXW3StringID)20006;

        //[Menu] LabelSetting Dialog 
        public const GXW3StringID IDS_MENU_OPEN_LABEL_SETTING =
        (GXW3StringID)20007;
        //[Menu] Open in front
        public const GXW3StringID IDS_MENU_OPEN_IN_FRONT =
        (GXW3StringID)20008;
        //[Menu] Tile horizon
        public const GXW3StringID IDS_MENU_TILE_HORIZON =
        (GXW3StringID)20009;
        //[Menu] Delete
        public const GXW3StringID IDS_MENU_DELETE =
        (GXW3StringID)20010;
        //[Menu] Layout
        public const GXW3StringID IDS_MENU_LAYOUT =
        (GXW3StringID)20011;
        //[Menu] Insert row
        public const GXW3StringID IDS_MENU_INSERT_ROW =
        (GXW3StringID)20012;
        //[Menu] Remove row
        public const GXW3StringID IDS_MENU_REMOVE_ROW =
        (GXW3StringID)20013;
        //[Menu] Insert column
        public const GXW3StringID IDS_MENU_INSERT_COL =
        (GXW3StringID)20014;
        //[Menu] Remove column
        public const GXW3StringID IDS_MENU_REMOVE_COL =
        (GXW3StringID)20015;
        //[Menu] Add element
        public const GXW3StringID IDS_MENU_ELEMENT =
        (GXW3StringID)20016;
        //[Menu] Add program block
        public const GXW3StringID IDS_MENU_ADD_BLOCK_PRG=
        (GXW3StringID)20017;
        //[Menu] Display mode
        public const GXW3StringID IDS_MENU_DISP_MODE =
        (GXW3StringID)20018;
        //[Menu] Display mode view
        public const GXW3StringID IDS_MENU_DISP_MODE_VIEW =
        (GXW3StringID)20019;
        //[Menu] Display mode edit
        public const GXW3StringID IDS_MENU_DISP_MODE_EDIT =
        (GXW3StringID)20020;
        //[Menu] Add FB
        public const GXW3StringID IDS_MENU_ADD_BLOCK_FB =
        (GXW3StringID)20021;

        // [ContextMenu] Expand / Collapse
        public const GXW3StringID IDS_CONTEXTMENU_EXPAND_COLLAPSE =
        (GXW3StringID)25000;

        // [ContextMenu] editing
        public const GXW3StringID IDS_CONTEXTMENU_EDIT =
        (GXW3StringID)25001;

        // [ContextMenu] delete
        public const GXW3StringID IDS_CONTEXTMENU_DELETE =
        (GXW3StringID)25002;
        /// <summary>
        /// Stands alone at 30000, apart from the other context menu keys at 25000 to 25002. Its
        /// name is kept exactly as written because code refers to the constant by that name.
        /// </summary>
        public const GXW3StringID IDS_CONTEXTMENU_PROG_STRUCT_SERECT =
        (GXW3StringID)30000;
        //  [ERROR] Program Structure has no samp block
        public const GXW3StringID IDS_PROG_STRUCT_ERRMSG_MONITOR_HAS_NO_SAMEBLOCK =
        (GXW3StringID)40000;

        /// <summary>
        /// From here the message keys rise one by one above 40000. The cast accepts any int,
        /// whether or not the enum declares a member with that value.
        /// </summary>
        public const GXW3StringID IDS_MSG_ANALYZE_DATA_COUNT_MAX =
        (GXW3StringID)40001;

        public const GXW3StringID IDS_MSG_ANALYZE_DATA_HIERARCHICALLY_COUNT_MAX =
        (GXW3StringID)40002;

        public const GXW3StringID IDS_MSG_NOTIFICATION_AREA_DATA_CHANGE =
        (GXW3StringID)40003;

        public const GXW3StringID IDS_MSG_NOTIFICATION_AREA_ITEM_EMPTY =
        (GXW3StringID)40004;

        public const GXW3StringID IDS_PROG_STRUCT_ERRMSG_NOT_FIND_JUMPTO =
        (GXW3StringID)40005;

        public const GXW3StringID IDS_MSG_TOOLTIP_POU_COMMENT_TOO_LONG =
        (GXW3StringID)40006;

        public const GXW3StringID IDS_MSG_AUTO_CREATE_WARNING =
        (GXW3StringID)40007;

        public const GXW3StringID IDS_MSG_SWITCH_EDIT_MODE =
        (GXW3StringID)40008;

        public const GXW3StringID IDS_MSG_GLOBAL_LABEL_EDITED =
        (GXW3StringID)40009;

        public const GXW3StringID IDS_MSG_EDIT_DATA_HIERARCHY_COUNT_MAX =
        (GXW3StringID)40010;

        /// <summary>
        /// The rename keys run from 40012 to 40015; 40011 is not assigned anywhere in this class.
        /// </summary>
        public const GXW3StringID IDS_MSG_RENAME_EMPTY_CHAR =
        (GXW3StringID)40012;

        public const GXW3StringID IDS_MSG_RENAME_PROHIBITION_CHAR =
        (GXW3StringID)40013;

        public const GXW3StringID IDS_MSG_RENAME_DUPLICATE_NAME =
        (GXW3StringID)40014;

        public const GXW3StringID IDS_MSG_RENAME_LENGTH_OVER =
        (GXW3StringID)40015;

        /// <summary>
        /// 40016 is not assigned in this class, so this key follows the rename group at 40017.
        /// </summary>
        public const GXW3StringID IDS_MSG_DELETE_CONFIRM =
        (GXW3StringID)40017;

        public const GXW3StringID IDS_MSG_EDIT_DATA_COUNT_MAX =
        (GXW3StringID)40018;

        public const GXW3StringID IDS_MSG_COPY_INVALID_PARTS =
        (GXW3StringID)40019;

        public const GXW3StringID IDS_MSG_DELETE_PATRS_NOT_EXIST =
        (GXW3StringID)40020;

        public const GXW3StringID IDS_MSG_PASTED_DATA_CREATE_ERROR =
        (GXW3StringID)40021;

        public const GXW3StringID IDS_MSG_PASTED_DATA_INFO =
        (GXW3StringID)40022;

        /// <summary>
        /// 40023 and 40024 form adjacent item keys, the data name first and then the label name.
        /// </summary>
        public const GXW3StringID IDS_MSG_ITEM_DATA_NAME =
        (GXW3StringID)40023;

        public const GXW3StringID IDS_MSG_ITEM_LABEL_NAME =
        (GXW3StringID)40024;

        public const GXW3StringID IDS_MSG_CHECK_NOT_SHOW_DLG =
        (GXW3StringID)40025;

        /// <summary>
        /// This is the highest key in the message band. A new key needs a number not already used
        /// above, because the compiler accepts two constants with the same value without any
        /// warning.
        /// </summary>
        public const GXW3StringID IDS_MSG_EDIT_LABEL_CONFIRM =
        (GXW3StringID)40026;
    }
}
