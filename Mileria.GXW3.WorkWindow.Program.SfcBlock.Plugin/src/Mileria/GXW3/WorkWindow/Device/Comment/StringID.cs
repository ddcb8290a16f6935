/*
 * Gathers integer identifiers for the comment editor's titles, menu entries, column headers,
 * dialog labels, undo titles and messages into one class of public static fields, grouped under
 * headings by screen area. Each group owns a numeric block, so the leading digits show the area
 * and the trailing digits count up inside it.
 */
namespace Mileria.GXW3.WorkWindow.Device.Comment
{
    /// <summary>
    /// The fields are static but neither const nor readonly, so any code can reassign a value at
    /// runtime, and none can serve as a switch case label or attribute argument, since both need
    /// compile-time constants.
    /// </summary>
    public class StringID
    {
        /// <summary>
        /// The main-frame title, at 1, is the only identifier below the 200001 block that the
        /// editor name and normal text color open.
        /// </summary>
        public static int IDS_MAINFRAME_COMMENT_TITLE               = 1;
        public static int IDS_COMMENT_EDITOR_NAME                   = 200001;
        public static int IDS_COMMENT_NORMAL_TEXT_GRAPHIC_COLOR     = 200002;

        // Project View
        public static int IDS_COMMENT_PROJECTVIEW_MENU_IMPORT_FROM_CSV          = 300001;
        /// <summary>
        /// Project-view CSV entries run 300001 to 300004, with the single import and export before
        /// their multi forms.
        /// </summary>
        public static int IDS_COMMENT_PROJECTVIEW_MENU_EXPORT_TO_CSV            = 300002;
        public static int IDS_COMMENT_PROJECTVIEW_MENU_MULTI_IMPORT_FROM_CSV    = 300003;
        public static int IDS_COMMENT_PROJECTVIEW_MENU_MULTI_EXPORT_TO_CSV      = 300004;

        // Commnet menu
        public static int IDS_MENU_EDIT_CLEAR                       = 400001;
        public static int IDS_MENU_EDIT_SELECT_ALL                  = 400002;
        public static int IDS_MENU_DETECT_INCOMPLETE                = 400003;
        public static int IDS_MENU_IMPORT_SAMPLE_COMMENT            = 400004;
        public static int IDS_MENU_DELETE_UNUSED_COMMENTS           = 400005;
        public static int IDS_MENU_CLEAR_ALLCOMMENTS                = 400006;
        public static int IDS_MENU_CLEAR_VIEWINGCOMMENTS            = 400007;
        public static int IDS_MENU_IMPORT_FROM_CSV                  = 400008;
        public static int IDS_MENU_EXPORT_TO_CSV                    = 400009;
        public static int IDS_MENU_HIDE_BITCOMMENT                  = 400010;
        public static int IDS_MENU_DISPLAY_BITCOMMENT               = 400011;
        public static int IDS_MENU_EDIT_CUT_HIDDEN_BIT              = 400012;
        public static int IDS_MENU_EDIT_COPY_HIDDEN_BIT             = 400013;
        public static int IDS_MENU_EDIT_PASTE_HIDDEN_BIT            = 400014;
        /// <summary>
        /// Comment-menu numbers jump from 400014 to 400021 here, so no field holds 400015 through
        /// 400020; a new menu entry can take one of them without moving the display-mode values.
        /// </summary>
        public static int IDS_MENU_COMMENT_DISPLAY_SINGLELINE       = 400021;
        public static int IDS_MENU_COMMENT_DISPLAY_MULTILINE        = 400022;

        //Comment view(Device name/Comment)
        public static int IDS_COMMENT_COLUMN_TITLE_DEVICENAME       = 2000001;
        /// <summary>
        /// Column titles open the seven-digit range at 2000001, one digit longer than the menu and
        /// project-view identifiers.
        /// </summary>
        public static int IDS_COMMENT_COLUMN_TITLE_VISIBLECOMMENT   = 2000002;

        //Condition dlg
        public static int IDS_COMMENT_CONDITIONS_BUTTON             = 2010001;
        /// <summary>
        /// Dialog blocks step by 10000: condition 2010001, multi-setting 2020001, incomplete
        /// comment 2030001, jump 2040001 and sample comment 2050001, each with room for 9999 values
        /// before reaching the next.
        /// </summary>
        public static int IDS_COMMENT_DEVICENAME_LABEL              = 2010002;
        public static int IDS_COMMENT_SHOW_REGISTERD_COMMENT_CHECK  = 2010003;
        public static int IDS_COMMENT_UNUSED_DEVICES_RADIO          = 2010004;
        public static int IDS_COMMENT_USED_DEVICES_RADIO            = 2010005;
        public static int IDS_COMMENT_ALL_DEVICE_RADIO              = 2010006;
        public static int IDS_COMMENT_SHOW_INCOMPLETE_COMMENT_CHECK = 2010007;
        public static int IDS_COMMENT_USEUNUSED_GROUP               = 2010008;
        public static int IDS_COMMENT_FILTER_GROUP                  = 2010009;

        //Clear all comments dlg
        public static int IDS_COMMENT_CLEAR_VIEWING_COMMENTS        = 2010010;
        /// <summary>
        /// The clear-all dialog and the messages continue the condition dialog's count, 2010010 to
        /// 2010026, instead of opening a block of their own, so a new entry for any of these three
        /// groups takes the next number after 2010026.
        /// </summary>
        public static int IDS_COMMENT_CLEAR_ALL_COMMENTS            = 2010011;

        //Message
        public static int IDS_COMMENT_INAPPOSITE_DEVICE             = 2010012;
        public static int IDS_COMMENT_NOT_SELECT_RANGE              = 2010013;
        /// <summary>
        /// Undo titles are numbered among the messages, at 2010014 to 2010018, not in a separate
        /// block.
        /// </summary>
        public static int IDS_UNDOTITLE_COMMENT_CLEARVALUE          = 2010014;
        public static int IDS_UNDOTITLE_COMMENT_SETVALUE            = 2010015;
        public static int IDS_UNDOTITLE_COMMENT_PASTE               = 2010016;
        public static int IDS_UNDOTITLE_COMMENT_CLEARALLVALUE       = 2010017;
        public static int IDS_UNDOTITLE_COMMENT_CLEARVIEWINGCOMMENTS= 2010018;
        public static int IDS_COMMENT_CLEARALL_LOCAL                = 2010019;
        public static int IDS_COMMENT_OVER_RANGE_EDIT               = 2010020;
        public static int IDS_COMMENT_OVER_RANGE_PASTE              = 2010021;
        public static int IDS_COMMENT_DELETE_UNUSED_COMMENT_CONFIRM = 2010022;
        public static int IDS_COMMENT_DELETE_UNUSED_COMMENT_READONLY= 2010023;
        public static int IDS_COMMENT_TOO_MANY_DEVICE               = 2010024;
        public static int IDS_COMMENT_REPLACE_UNDOREDO_MESSEGE      = 2010025;
        public static int IDS_COMMENT_DELETE_UNDOREDO_MESSEGE       = 2010026;


        //MultiSetting dlg
        public static int IDS_COMMENT_TITLE_MULTISETTING            = 2020001;
        public static int IDS_COMMENT_ENABLE_MULTISETTING           = 2020002;
        public static int IDS_COMMENT_COLUMN_TITLE_COMMENTNO        = 2020003;
        public static int IDS_COMMENT_COLUMN_TITLE_VISIBLE          = 2020004;
        public static int IDS_COMMENT_COLUMN_TITLE_EDITABLE         = 2020005;
        public static int IDS_COMMENT_COLUMN_TITLE_COMMENTTITLE     = 2020006;
        public static int IDS_COMMENT_SHOW_VISIBLENO_UNEDITABLE     = 2020007;

        //Incomplete comment dlg
        public static int IDS_COMMENT_TITLE_DETECTFAIL              = 2030001;
        public static int IDS_COMMENT_DETECTFAIL_MESSAGE            = 2030002;
        public static int IDS_COMMENT_APPLY_BUTTON                  = 2030003;
        public static int IDS_COMMENT_CLOSE_BUTTON                  = 2030004;

        //Jump dlg
        public static int IDS_COMMENT_JUMPDLG_ERRMSG_NOT_FIND_JUMPTO = 2040001;
        /// <summary>
        /// The jump dialog block holds only two error messages, 2040001 and 2040002, leaving the
        /// rest of its 10000 range free.
        /// </summary>
        public static int IDS_COMMENT_JUMPDLG_ERRMSG_JUMP_TO_HIDDEN_CELL = 2040002;

        // Sample Comment Information
        public static int IDS_COMMENT_SAMPLE_TITLE              = 2050001;
        public static int IDS_COMMENT_SAMPLE_LANGUAGE_LABEL     = 2050002;
        public static int IDS_COMMENT_SAMPLE_COMMENT_GROUP      = 2050003;
        public static int IDS_COMMENT_SAMPLE_SM_SD_COMMENT      = 2050004;
        public static int IDS_COMMENT_SAMPLE_INTELLI_COMMENT    = 2050005;
        public static int IDS_COMMENT_SAMPLE_XY_ADDRESS         = 2050006;
        public static int IDS_COMMENT_SAMPLE_UNIT_TYPE          = 2050007;
        public static int IDS_COMMENT_SAMPLE_DESCRIPTION        = 2050008;
        public static int IDS_COMMENT_SAMPLE_CONFIRM            = 2050009;
        public static int IDS_COMMENT_SAMPLE_APPLY_EROR         = 2050010;
        public static int IDS_COMMENT_SAMPLE_SM_SD_COMMENT_P1   = 2050011;
        public static int IDS_COMMENT_SAMPLE_INTELLIUNIT_NO     = 2050012;
        public static int IDS_COMMENT_SAMPLE_GUIDANCE           = 2050013;
        public static int IDS_COMMENT_SAMPLE_NO_UNITS           = 2050014;
        /// <summary>
        /// No two fields share a value, so each number maps back to one field name; adding the next
        /// number in a block keeps that true.
        /// </summary>
        public static int IDS_COMMENT_SAMPLE_DISABLETITLE       = 2050015;
    }
}
