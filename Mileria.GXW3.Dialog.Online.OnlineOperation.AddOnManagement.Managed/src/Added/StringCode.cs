// Written from its caller (AddOnManagementBase, the unit add-on list dialog): the dialog's texts under
// the names that dialog gives them. Each names the same text as this assembly's StringID under its
// own name (fields, not constants, so that the string table names each text by StringID's name);
// the five texts StringID has no entry for are numbered after StringID's dialog texts.
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement
{
    internal static class StringCode
    {
        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_DIALOG_TITLE = StringID.IDS_DLG_AOMANAGE_BASE_WINDOWTITLE;
        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_DIALOG_TEXT = StringID.IDS_DLG_AOMANAGE_BASE_DLGTEXT;
        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_UNINSTALL_BUTTON_TEXT = StringID.IDS_DLG_AOMANAGE_BASE_UNINSTBUTTON;
        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_FREE_SPACE_UNIT_TEXT = StringID.IDS_DLG_AOMANAGE_BASE_FREESPACETEXT;
        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_FREE_SPACE_VALUE_TEXT = StringID.IDS_DLG_AOMANAGE_BASE_FREESPACELABEL;
        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_VALID_BUTTON_TEXT = StringID.IDS_DLG_AOMANAGE_BASE_VALIDBUTTON;
        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_INSTALL_ADDON_BUTTON_TEXT = StringID.IDS_DLG_AOMANAGE_BASE_INSTBUTTON;
        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_EXPORT_DIAG_BUTTON_TEXT = StringID.IDS_DLG_AOMANAGE_BASE_EXPORTBUTTON;
        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_CLOSE_BUTTON_TEXT = StringID.IDS_DLG_AOMANAGE_BASE_CLOSEBUTTON;
        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_DESCRIPTION_OPTION_TEXT = StringID.IDS_DLG_AOMANAGE_BASE_DESCRIPGROUP;
        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_SAVE_FILE_DIALOG_TITLE = StringID.IDS_DLG_AOMANAGE_BASE_SAVEFILE_TITLE;
        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_DEFAULT_CSV_FILE_NAME = StringID.IDS_DLG_AOMANAGE_BASE_SAVEFILE_DEFAULT_NAME;
        public static readonly GXW3StringID IDS_COMMON_FILE_FORMAT_CSV = StringID.IDS_DLG_AOMANAGE_BASE_SAVEFILE_FILTER;

        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_SELECTED_COLUMN_NAME = StringID.IDS_DLG_AOMANAGE_BASE_GRIDHEADER_SELECT;
        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_SELECTED_COLUMN_WIDTH = StringID.IDS_DLG_AOMANAGE_BASE_GRIDWIDTH_SELECT;
        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_ADD_ON_NAME_COLUMN_NAME = StringID.IDS_DLG_AOMANAGE_BASE_GRIDHEADER_NAME;
        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_ADD_ON_NAME_COLUMN_WIDTH = StringID.IDS_DLG_AOMANAGE_BASE_GRIDWIDTH_NAME;
        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_VALID_COLUMN_NAME = StringID.IDS_DLG_AOMANAGE_BASE_GRIDHEADER_VALID;
        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_VALID_COLUMN_WIDTH = StringID.IDS_DLG_AOMANAGE_BASE_GRIDWIDTH_VALID;
        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_ADD_ON_VERSION_COLUMN_NAME = StringID.IDS_DLG_AOMANAGE_BASE_GRIDHEADER_VERSION;
        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_ADD_ON_VERSION_COLUMN_WIDTH = StringID.IDS_DLG_AOMANAGE_BASE_GRIDWIDTH_VERSION;
        /// <summary>The add-on's size column (its size in steps).</summary>
        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_ADD_ON_STEP_NUMBER_COLUMN_NAME = StringID.IDS_DLG_AOMANAGE_BASE_GRIDHEADER_SIZE;
        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_ADD_ON_STEP_NUMBER_COLUMN_WIDTH = StringID.IDS_DLG_AOMANAGE_BASE_GRIDWIDTH_SIZE;

        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_UNINSTALL_MESSAGE = StringID.IDS_MESSAGEBOX_AOMANAGE_UNIT_UNINSTALL_CONFILM;
        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_SUCCESS_MESSAGE = StringID.IDS_MESSAGEBOX_AOMANAGE_UNIT_UNINSTALL_FINISH;
        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_EXPORT_MESSAGE = StringID.IDS_MESSAGEBOX_AOMANAGE_EXPORT_FILE_FINISH;
        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_EXPORT_ERROR_MESSAGE_1 = StringID.IDS_MESSAGEBOX_AOMANAGE_EXPORT_FILE_PATH_TOO_LONG;
        public static readonly GXW3StringID IDS_ADD_ON_MANAGEMENT_EXPORT_ERROR_MESSAGE_2 = StringID.IDS_MESSAGEBOX_AOMANAGE_EXPORT_FILE_ERR;

        /// <summary>The product name shown before the dialog's name.</summary>
        public const GXW3StringID IDS_ADD_ON_MANAGEMENT_PPS_TITLE = (GXW3StringID)2000600;
        /// <summary>The note that a changed valid state takes effect after the unit restarts.</summary>
        public const GXW3StringID IDS_ADD_ON_MANAGEMENT_VALID_CHANGE_AFTER = (GXW3StringID)2000601;
        /// <summary>The message that the listed add-ons cannot be removed here; the names follow it.</summary>
        public const GXW3StringID IDS_ADD_ON_MANAGEMENT_SMPK_NO_SUPPORT_MESSAGE = (GXW3StringID)2000602;
        /// <summary>The uninstall failure message before and after the failed add-ons' names.</summary>
        public const GXW3StringID IDS_ADD_ON_MANAGEMENT_UNINSTALL_FAIL_MESSAGE_1 = (GXW3StringID)2000603;
        public const GXW3StringID IDS_ADD_ON_MANAGEMENT_UNINSTALL_FAIL_MESSAGE_2 = (GXW3StringID)2000604;
    }
}
