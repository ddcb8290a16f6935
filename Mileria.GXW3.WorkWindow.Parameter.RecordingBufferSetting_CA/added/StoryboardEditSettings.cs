// The dialog reads its texts under the StoryboardEditSettings names; the IDs stand in this
// part's StringID (RecordingBufferSetting_CA) under IDS_ names. These names point at them.
using Mileria.GXW3.Resource.StringTable.Managed;
using IDs = Mileria.GXW3.WorkWindow.Parameter.RecordingBufferSetting_CA.StringID;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// These are const fields, so callers compile the ID values into their own code. A changed ID
    /// in StringID reaches them only after they are rebuilt.
    /// </summary>
    internal static class StoryboardEditSettings
    {
        public const GXW3StringID ID_TEXT_TITLE = IDs.IDS_DIALOGTITLE;
        public const GXW3StringID ID_TEXT_LABEL_TOTAL_BUFFER = IDs.IDS_LABEL_TOTALBUFFER;
        public const GXW3StringID ID_TEXT_MESSAGE_GUIDANCE = IDs.IDS_LABEL_DESCRIPTION;
        public const GXW3StringID ID_TEXT_COLUMN_PARAMETER_NAME = IDs.IDS_GRIDLABEL_COLUMNITEMNAME;
        /// <summary>
        /// The size column reads the setting-name text and the base column reads the item text.
        /// Check these pairings before changing a column caption.
        /// </summary>
        public const GXW3StringID ID_TEXT_COLUMN_PARAMETER_SIZE = IDs.IDS_GRIDLABEL_COLUMNSETTINGNAME;
        public const GXW3StringID ID_TEXT_COLUMN_PARAMETER_BASE = IDs.IDS_GRIDLABEL_ITEM;
        public const GXW3StringID ID_TEXT_BUTTON_CHECK = IDs.IDS_CHECKBUTTONLABEL;
        public const GXW3StringID ID_TEXT_BUTTON_DEFAULT = IDs.IDS_RESETDEFAULTBUTTONLABEL;
        public const GXW3StringID ID_TEXT_BUTTON_OK = IDs.IDS_OKBUTTONLABEL;
        public const GXW3StringID ID_TEXT_BUTTON_CANCEL = IDs.IDS_CANCELBUTTONLABEL;
        /// <summary>
        /// The MB label reads the buffer unit text.
        /// </summary>
        public const GXW3StringID ID_TEXT_LABEL_MB = IDs.IDS_LABEL_BUFFERUNIT;
        /// <summary>
        /// The device-label grid, the camera grid and the master note each have their own ID.
        /// </summary>
        public const GXW3StringID ID_TEXT_LABEL_DEVICELABEL = IDs.IDS_LABEL_GRID_TITLE;
        public const GXW3StringID ID_TEXT_LABEL_CAMERA = IDs.IDS_LABEL_GRID_TITLE_CAM;
        public const GXW3StringID ID_TEXT_LABEL_DEVICELABELMASTER = IDs.IDS_LABEL_DEVICEMASTERANNOTATION;
        /// <summary>
        /// The three check results map to total-OK, per-buffer over-range and total-invalid texts.
        /// </summary>
        public const GXW3StringID ID_TEXT_MESSAGE_CHECK_NORMAL = IDs.IDS_PARAM_TOTALBUFFER_ERROR_OK;
        public const GXW3StringID ID_TEXT_MESSAGE_CHECK_RANGE_ERROR = IDs.IDS_PARAM_BUFFER_ERROR_OVER_RANGE;
        public const GXW3StringID ID_TEXT_MESSAGE_CHECK_SUMMARY_ERROR = IDs.IDS_PARAM_TOTALBUFFER_ERROR_INVALID;
        /// <summary>
        /// The confirm text shown before defaults are restored.
        /// </summary>
        public const GXW3StringID ID_TEXT_MESSAGE_DEFAULT_CONFIRM = IDs.IDS_PARAM_WORNING_DEFAULT_CHANGE;
        public const GXW3StringID ID_TEXT_MESSAGE_CLEAR_SLAVE_DATA = IDs.IDS_PARAM_INFO_SLAVE_DATACLEAR;
    }
}
