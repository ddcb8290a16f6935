// Result and error codes the unit configuration controls return and log, and their message numbers.
// Values follow the numbers the callers note beside them; success codes are 0.
namespace syroBex.Navigator.ConfigBase
{
    /// <summary>Codes the unit configuration controls use (NVConstants).</summary>
    public static class NVConstants
    {
        public const int NAVINET_SUCCESS = 0;
        public const int MPE_ALLOC_ERROR_CONFIG = 1;
        public const int NAVINET_ERROR_DEFAULT = 2;
    }

    /// <summary>Codes the unit configuration controls use (ErrCode).</summary>
    public static class ErrCode
    {
        public const int OK = 0;
        public const int NgExec = 1;
    }

    /// <summary>Codes the unit configuration controls use (ErrorCodeManager).</summary>
    public static class ErrorCodeManager
    {
        public const int IMC_SUCCESS = 0;
        public const int IMC_ERROR_NORMAL = 1;
        public const int IMC_EVENT_CANCEL = 2;
        public const int IMC_FALSE = 3;
        public const int IMC_NULL = 4;
    }

    /// <summary>Codes the unit configuration controls use (ErrCd).</summary>
    public static class ErrCd
    {
        public const int RETURN_OK = 0;
        public const int CANT_CONNECETION = 1;
        public const int CANT_SET = 2;
        public const int ERR_INTERNAL = 3;
        public const int FILE_NOTFIND = 4;
        public const int NOT_SUPPORT_FORMAT = 5;
        public const int SIZE_FAIL = 6;
        public const int UNKNOWN = 7;
        public const int USER_CANCEL = 8;
    }

    /// <summary>Codes the unit configuration controls use (ErrorCode).</summary>
    public static class ErrorCode
    {
        public const int NORMAL = 0;
        public const int ERROR_NONE = 0;
        public const int SYSA_ERROR_LINK_FILE_INVALID = 3;
        public const int SYSC_ERROR_ID_ENT = 4;
        public const int SYSC_ERROR_LOAD_LINK = 5;
        public const int SYSC_ERROR_RECURSIVE_LINK = 6;
        public const int SYSC_ERROR_SELECTALL = 7;
        public const int SYSC_ERROR_SET_ORDER = 8;
        public const int SYSC_ERROR_SHOW_PROPERTY = 9;
        public const int SYSC_ERROR_SU_FLG = 10;
        public const int SYSW_ERROR_LINK_FILE_NOTFOUND = 11;
    }

    /// <summary>Codes the unit configuration controls use (ConstantErrorCode).</summary>
    public static class ConstantErrorCode
    {
        public const int ErrorNone = 0;
        public const int ConfigErrorLevel = 1;
        public const int ConfigWarnLevel = 2;
        public const int ERR_24842 = 24842;
        public const int ERR_25347 = 25347;
        public const int ERR_25601 = 25601;
        public const int ERR_25602 = 25602;
        public const int ERR_25603 = 25603;
    }

    /// <summary>Codes the unit configuration controls use (ResultType).</summary>
    public static class ResultType
    {
        public const int SUCCESS = 0;
        public const int ERROR_MSF_MOD_CANCEL = 1;
        public const int ERROR_MSF_MOD_FAIL = 2;
        public const int FAIL = 3;
    }

    /// <summary>Codes the unit configuration controls use (MPEMessageConstants).</summary>
    public static class MPEMessageConstants
    {
        public const int MPE_ADD_UNIT_ERROR = 1;
        public const int MPE_CANCEL_TOOL = 2;
        public const int MPE_CHECK_ALLOCATION_ERROR = 3;
        public const int MPE_CHECK_CONNECTION_ERROR = 4;
        public const int MPE_CONNECT_SERIAL_PARENT_ID_ERROR = 5;
    }

    /// <summary>Codes the unit configuration controls use (ErrorResource).</summary>
    public static class ErrorResource
    {
        public const int Check_GoeUnitRange_Error = 1;
        public const int Check_Range_Error = 2;
        public const int External_AssignProject_Error = 3;
        public const int External_GetObject_Error = 4;
        public const int External_SetTool_Error = 5;
        public const int ImageSize_Over = 6;
    }

    /// <summary>Codes the unit configuration controls use (ConstUnitNwType).</summary>
    public static class ConstUnitNwType
    {
        public const int UNITTYPE_NW1UNIT = 1;
        public const int UNITTYPE_NW2UNIT = 2;
        public const int UNITTYPE_NW30UNIT = 3;
        public const int UNITTYPE_NW3UNIT = 4;
        public const int UNITTYPE_NW4UNIT = 5;
    }

    /// <summary>Codes the unit configuration controls use (UnitSubInfoType).</summary>
    public static class UnitSubInfoType
    {
        public const int FXCPUUnit = 1;
    }
}

namespace syroBex.Navigator.ConfigBase.UndoRedo.Handler
{
    /// <summary>Codes the unit configuration controls use (ExceptionHelper).</summary>
    public static class ExceptionHelper
    {
        public enum MessageCode
        {
            error24835 = 1,
            error24843 = 2,
            error24845 = 3,
            error24850 = 4,
            error24857 = 5,
            error24869 = 6,
            error24871 = 7,
        }
    }
}
