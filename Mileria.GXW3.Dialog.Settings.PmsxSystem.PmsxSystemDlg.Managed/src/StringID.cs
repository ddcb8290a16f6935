/*
 * Declares the string-resource IDs used by the DTV options dialog, each typed as GXW3StringID so
 * it can be looked up in the GXW3 string table. The IDs are numbered 1 to 29 in order: dialog
 * chrome first, then validation errors, then errors about reading the options.
 */
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Dialog.Settings.PmsxSystem.PmsxSystemDlg;
namespace Mileria.GXW3.Dialog.Settings.PmsxSystem.PmsxSystemDlg
{
    /// <summary>
    /// Holds only constants, so each value is baked in at compile time wherever it is used, and a
    /// string table entry must exist for every number here.
    /// </summary>
    class StringID
    {
        /// <summary>
        /// IDs 1 to 11 are caption and label texts: title, the two buttons, the two checkboxes, the
        /// four group boxes and the shared Start/End labels.
        /// </summary>
        public const GXW3StringID IDS_DTV_OPTIONS_TITLE = (GXW3StringID)1;
        public const GXW3StringID IDS_DTV_OPTIONS_BUTTON_OK = (GXW3StringID)2;
        public const GXW3StringID IDS_DTV_OPTIONS_BUTTON_CANCEL = (GXW3StringID)3;
        public const GXW3StringID IDS_DTV_OPTIONS_CHECKBOX_AUTO_GEN_DTV = (GXW3StringID)4;
        public const GXW3StringID IDS_DTV_OPTIONS_CHECKBOX_REASSIGN_ADDRESSES = (GXW3StringID)5;
        public const GXW3StringID IDS_DTV_OPTIONS_GROUPBOX_NUMERIC_INPUTS = (GXW3StringID)6;
        public const GXW3StringID IDS_DTV_OPTIONS_GROUPBOX_NUMERIC_OUTPUTS = (GXW3StringID)7;
        public const GXW3StringID IDS_DTV_OPTIONS_GROUPBOX_BINARY_INPUTS = (GXW3StringID)8;
        public const GXW3StringID IDS_DTV_OPTIONS_GROUPBOX_BINARY_OUTPUTS = (GXW3StringID)9;
        public const GXW3StringID IDS_DTV_OPTIONS_LABEL_START = (GXW3StringID)10;
        public const GXW3StringID IDS_DTV_OPTIONS_LABEL_END = (GXW3StringID)11;
        /// <summary>
        /// One end-lower-than-start message per group box; the NI/NO/BI/BO suffix picks which range
        /// failed.
        /// </summary>
        public const GXW3StringID IDS_DTV_ERROR_END_IS_LOWER_THAN_START_MESSAGE_NI = (GXW3StringID)12;
        public const GXW3StringID IDS_DTV_ERROR_END_IS_LOWER_THAN_START_MESSAGE_NO = (GXW3StringID)13;
        public const GXW3StringID IDS_DTV_ERROR_END_IS_LOWER_THAN_START_MESSAGE_BI = (GXW3StringID)14;
        public const GXW3StringID IDS_DTV_ERROR_END_IS_LOWER_THAN_START_MESSAGE_BO = (GXW3StringID)15;
        /// <summary>
        /// Overlap messages cover each of the six pairs that can be formed from the four ranges.
        /// </summary>
        public const GXW3StringID IDS_DTV_ERROR_DEVICE_RANGE_OVERLAP_NI_NO_MESSAGE = (GXW3StringID)16;
        public const GXW3StringID IDS_DTV_ERROR_DEVICE_RANGE_OVERLAP_BI_BO_MESSAGE = (GXW3StringID)17;
        public const GXW3StringID IDS_DTV_ERROR_DEVICE_RANGE_OVERLAP_NI_BI_MESSAGE = (GXW3StringID)18;
        public const GXW3StringID IDS_DTV_ERROR_DEVICE_RANGE_OVERLAP_NI_BO_MESSAGE = (GXW3StringID)19;
        public const GXW3StringID IDS_DTV_ERROR_DEVICE_RANGE_OVERLAP_NO_BO_MESSAGE = (GXW3StringID)20;
        public const GXW3StringID IDS_DTV_ERROR_DEVICE_RANGE_OVERLAP_NO_BI_MESSAGE = (GXW3StringID)21;
        public const GXW3StringID IDS_DTV_ERROR_DEVICE_DEVICES_NOT_SET_IN_CPU_PARAMETER = (GXW3StringID)22;
        public const GXW3StringID IDS_DTV_ERROR_CPU_PARAMETER_CHANGED = (GXW3StringID)23;
        /// <summary>
        /// IDs 24 to 27 report bad entries in a single field: empty, out of range, fractional, or
        /// with digit grouping.
        /// </summary>
        public const GXW3StringID IDS_DTV_ERROR_INVALID_EMPTY_VALUE = (GXW3StringID)24;
        public const GXW3StringID IDS_DTV_ERROR_OUT_OF_RANGE = (GXW3StringID)25;
        public const GXW3StringID IDS_DTV_ERROR_FLOATING_POINT_NUMBER = (GXW3StringID)26;
        public const GXW3StringID IDS_DTV_ERROR_DIGITAL_GROUPING = (GXW3StringID)27;
        public const GXW3StringID IDS_DTV_ERROR_READ_OPTIONS_FAILED = (GXW3StringID)28;
        public const GXW3StringID IDS_DTV_ERROR_OPTIONS_VERSION = (GXW3StringID)29;
    }
}
