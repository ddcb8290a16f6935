// Result and error codes the unit configuration controls return and log, and their message numbers.
// Values follow the numbers the callers note beside them; success codes are 0.
namespace syroBex.Navigator.QnXUnitConfig
{
    /// <summary>Codes the unit configuration controls use (NVConst).</summary>
    public static class NVConst
    {
        public const int RET_OK = 0;
        public const int RET_SYSTEM_ERROR = 1;
    }

    /// <summary>Codes the unit configuration controls use (QnXMessageID).</summary>
    public static class QnXMessageID
    {
        public const int DELETE_UNITS_OF_USE_DIVISION_LINE_AND_DUPLICATE_CCIEFBFUNC = 1;
        public const int DELETE_UNITS_OF_USE_DIVISION_LINE_AND_MAIN_ETHERNETPORT = 2;
        public const int DELETE_UNITS_OF_USE_DIVISION_LINE_AND_MAIN_ETHERNETPORT_AND_DUPLICATE_CCIEFBFUNC = 3;
        public const int DELETE_UNITS_OF_USE_DUPLICATE_CCIEFBFUNC = 4;
        public const int DELETE_UNITS_OF_USE_MAIN_ETHERNETPORT = 5;
        public const int DELETE_UNITS_OF_USE_MAIN_ETHERNETPORT_AND_DUPLICATE_CCIEFBFUNC = 6;
        public const int ESTIMATE_CONFIRM_5 = 7;
        public const int MAKECONFIG_DELETEINFO_FAILED = 8;
        public const int UNITCONFIG_GETOBJECT_FAILED = 9;
    }

    /// <summary>Codes the unit configuration controls use (UnitClass).</summary>
    public static class UnitClass
    {
        public const int CCIEControlCable = 1;
        public const int CCIEFieldCable = 2;
        public const int QSeriesCable = 3;
    }

    /// <summary>Codes the unit configuration controls use (MessageData).</summary>
    public static class MessageData
    {
        public enum RESULT
        {
            NORMAL = 0,
        }
    }

    /// <summary>Codes the unit configuration controls use (QnXLogicalCheckApi).</summary>
    public static class QnXLogicalCheckApi
    {
        public const int LC_ERR_NONE = 0;
    }

    /// <summary>Codes the unit configuration controls use (ConfigCommonUserErrorCode).</summary>
    public static class ConfigCommonUserErrorCode
    {
        public const int W_NONE = 0;
    }

    /// <summary>Codes the unit configuration controls use (Series).</summary>
    public static class Series
    {
        public const int IPMotionController = 1;
    }

    /// <summary>Codes the unit configuration controls use (UnitClassDetail).</summary>
    public static class UnitClassDetail
    {
        public const int Others = 1;
    }

}

namespace syroBex.Navigator.QnXUnitConfig.Data.Factory
{
    /// <summary>Codes the unit configuration controls use (DeviceCategory).</summary>
    public static class DeviceCategory
    {
        public const int MBASE = 1;
        public const int POWER = 2;
    }

    /// <summary>Codes the unit configuration controls use (ErrorID).</summary>
    public static class ErrorID
    {
        public const int ERR_ALLOCATED_UNIT_UNALLOCATED = 1;
    }
}

namespace syroBex.Navigator.QnXUnitConfig.Utility
{
    /// <summary>Codes the unit configuration controls use (MSFDefConnection).</summary>
    public static class MSFDefConnection
    {
        public const int IDS_ERR_ALLOCATION_BASE = 1;
        public const int IDS_ERR_ALLOCATION_COUNT = 2;
        public const int IDS_ERR_ALLOCATION_MAXASLINK = 3;
        public const int IDS_ERR_CONNECT_COMBINATION = 4;
        public const int IDS_ERR_CONNECT_COMBINATION_BASE = 5;
        public const int IDS_ERR_CONNECT_EXBASE = 6;
        public const int IDS_ERR_CONNECT_GENERALGOT_IN = 7;
        public const int IDS_ERR_CONNECT_GENERALGOT_OUT = 8;
        public const int IDS_ERR_CONNECT_GOT_NUM_OVER = 9;
        public const int IDS_ERR_CONNECT_IN_OUT = 10;
        public const int IDS_ERR_CONNECT_SAMEGOT = 11;
        public const int IDS_ERR_GENERAL_CPU_SET_MULTI_CPU_PARAMTER = 12;
        public const int IDS_ERR_MOVE_SELECTED_SLOT_IN_BASE_UNIT = 13;
    }

    /// <summary>Codes the unit configuration controls use (MSFDefUnitMgr); they share the error
    /// message table's keys with MSFDefConnection's, so they follow on from those.</summary>
    public static class MSFDefUnitMgr
    {
        public const int IDS_ERR_NOT_DELETED = 14;
        public const int IDS_ERR_NOT_DELETED_CWC = 15;
        public const int IDS_ERR_NOT_RESERVED = 16;
        public const int IDS_ERR_OPEN_PARAMETER = 17;
    }
}
