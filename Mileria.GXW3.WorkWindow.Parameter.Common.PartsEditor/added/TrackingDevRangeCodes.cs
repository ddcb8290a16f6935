// Missing from this assembly's files: the codes the tracking device range editor's controller
// and item info compare, written from their callers. The checker reports a tracking area size
// error with the field in its second sub info; the controller maps that code to the grid column
// (TrackingDevRange_ErrorCode's positions) and the item info marks the same column's cell with
// the same code. A value that is not a checker code (the item info's own input conversion error)
// is the UI error for an out-of-range parameter (CheckerAccessor.MakeUIError's 13).
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class TrackingDevRangeController
    {
        /// <summary>Results of an input's conversion and of the checker's tracking area size checks.</summary>
        public enum ENDIAN_CHECK_RESULT : uint
        {
            ENDIAN_CHECK_RESULT_NORMAL = 0,
            TRACKING_SETTING_RESULT_INVALID_TOTAL_SIZE = 1,
            TRACKING_SETTING_RESULT_INVALID_GLOBALDEVICE_SIZE = 2,
            TRACKING_SETTING_RESULT_INVALID_GLOBALLABEL_SIZE = 3,
            TRACKING_SETTING_RESULT_INVALID_LOCALDEVICE_SIZE = 4,
            TRACKING_SETTING_RESULT_INVALID_LOCALLABEL_SIZE = 5,
            TRACKING_SETTING_RESULT_INVALID_REFLABEL_SIZE = 6,
        }

        /// <summary>The checker results the item info keeps (CheckResultMap keys 2 to 5, in check order).</summary>
        public enum DEVRANGE_RESULT_INDEX
        {
            RESULT_LOCAL = 2,
            RESULT_GLOBALLABEL = 3,
            RESULT_LOCALLABEL = 4,
            RESULT_REFLABEL = 5,
        }

        /// <summary>The editor's data status, as the item info's CheckDataStatus gives it.</summary>
        public enum DATA_STATUS : ushort
        {
            DATA_STATUS_NODIFF = TrackingDevRangeItemInfo.CellDataType.DEFAULT,
            DATA_STATUS_MODIFIED = TrackingDevRangeItemInfo.CellDataType.NOMAL,
            DATA_STATUS_ERROR = TrackingDevRangeItemInfo.CellDataType.ERROR,
        }

        /// <summary>Taking an element for a check (a save point) and giving it back as it was.</summary>
        public enum OperationOption : uint
        {
            OP_LOCK = EntityAccessor.ElementAccessType.SAVE_POINT,
            OP_UNLOCK = EntityAccessor.ElementAccessType.SAVE_RESTORE,
        }
    }

    public partial class TrackingDevRangeItemInfo
    {
        /// <summary>The item info's codes: its own conversion result and the checker's code per grid column.</summary>
        public enum ErrorCode : uint
        {
            NO_ERROR = TrackingDevRangeController.ENDIAN_CHECK_RESULT.ENDIAN_CHECK_RESULT_NORMAL,
            CELL_STRING_CONV = 13,
            TRADEV_NAME_ERROR = 7,
            TRADEV_FULL_ERROR = TrackingDevRangeController.ENDIAN_CHECK_RESULT.TRACKING_SETTING_RESULT_INVALID_GLOBALDEVICE_SIZE,
            TRADEV_NOTEXIST_LOCALDEVICE = TrackingDevRangeController.ENDIAN_CHECK_RESULT.TRACKING_SETTING_RESULT_INVALID_LOCALDEVICE_SIZE,
            TRADEV_NOTEXIST_COMMENT = TrackingDevRangeController.ENDIAN_CHECK_RESULT.TRACKING_SETTING_RESULT_INVALID_GLOBALLABEL_SIZE,
            TRADEV_NOTEXIST_RESERVE = TrackingDevRangeController.ENDIAN_CHECK_RESULT.TRACKING_SETTING_RESULT_INVALID_LOCALLABEL_SIZE,
            TRADEV_NOTEXIST_UNITLABELEX = TrackingDevRangeController.ENDIAN_CHECK_RESULT.TRACKING_SETTING_RESULT_INVALID_TOTAL_SIZE,
            TRADEV_NOTEXIST_EXTEND = TrackingDevRangeController.ENDIAN_CHECK_RESULT.TRACKING_SETTING_RESULT_INVALID_REFLABEL_SIZE,
        }

        /// <summary>0: default values, 1: changed without error, 2: error.</summary>
        public enum CellDataType : ushort
        {
            DEFAULT = 0,
            NOMAL = 1,
            ERROR = 2,
        }

        /// <summary>The checker result kinds, most urgent first.</summary>
        public enum CheckErrorCode
        {
            TYPE_CHECKER_ERROR = 1,
            TYPE_CHECKER_ATTENTION = 2,
            TYPE_CHECKER_WARNING = 3,
        }
    }
}
