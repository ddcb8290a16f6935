// Codes and constants of the unit diagram checks and parts: the result and error codes the
// connection checks report, interface and driver kinds, and base unit kinds. Values follow the
// numbers the callers note beside them; success codes are 0.
namespace syroBex.Navigator.DiagramCommon.BizServices
{
    /// <summary>Codes and constants the unit diagram checks use (Const).</summary>
    public static class Const
    {
        public enum CheckConnectionErrorCodes
        {
            OK = 0,
            BaseConnectCable = 1,
            BaseToBasePort = 2,
            GOT2000ConnectedUnitConfig = 3,
            GOT2000NotConnected = 4,
            GOT2000NotConnectedUnitConfig = 5,
            NetworkNotConnected = 6,
            PortHasAlreadyConnected = 7,
            UnitConfigNGAll = 8,
            UnitConfigNoCCLinkFA = 9,
            UnitNGAll = 10,
            UnitNoCCLink = 11,
            UnitNoCCLinkFA = 12,
        }
    }

    /// <summary>Codes and constants the unit diagram checks use (CNDErr).</summary>
    public static class CNDErr
    {
        public const int NORMAL = 0;
        public const int C_NORMAL = 0;
        public const int C_SE_ERR_3001 = 3001;
        public const int C_SE_ERR_3002 = 3002;
        public const int C_SE_ERR_3008 = 3008;
        public const int C_SE_ERR_3009 = 3009;
        public const int C_SE_ERR_3011 = 3011;
        public const int C_SE_ERR_3016 = 3016;
        public const int C_SE_ERR_3101 = 3101;
        public const int C_SE_ERR_3401 = 3401;
        public const int C_SE_ERR_3402 = 3402;
    }

    /// <summary>Codes and constants the unit diagram checks use (MessageID).</summary>
    public static class MessageID
    {
        public const int ID0000 = 0;
        public const int NVCONFIG_MSG_0463 = 463;
        public const int NVCONFIG_MSG_0508 = 508;
        public const int NVCONFIG_MSG_1003 = 1003;
        public const int ID3001 = 3001;
    }

    /// <summary>Codes and constants the unit diagram checks use (ConstUnitConfig).</summary>
    public static class ConstUnitConfig
    {
        public const int CCLINK_FA_PART_TYPE = 1;
        public const int CCLINK_FA_TT_PART_TYPE = 2;
        public const int SINGLE_UNIT_ALONE_CARE_ADVANCED_PART_TYPE = 3;
        public const int SINGLE_UNIT_NG_PART_TYPE = 4;
        public const int SOFT_GOT_NG_PART_TYPE = 5;
        public const int UNIT_CHAIN_NG_PART_TYPE = 6;
        public const int UNIT_MOUNT_NG_PART_TYPE = 7;
    }

    /// <summary>Codes and constants the unit diagram checks use (CommErrCode).</summary>
    public static class CommErrCode
    {
        public const int ErrorPowerAmountOverView = 12292;
        public const int ErrorPowerUnitCableCombination = 12295;
        public const int ErrorInvalidConnectCombination = 12297;
        public const int ErrorEthernetConnectNum_CpuU_OneLevel = 13313;
        public const int ErrorPLCtoPLC_RemoteNum = 13571;
    }

    /// <summary>Codes and constants the unit diagram checks use (eLogicalCheckResult).</summary>
    public static class eLogicalCheckResult
    {
        public const int LOGICAL_CHECK_NO_ERROR = 0;
        public const int LOGICAL_CHECK_EXIST_ERROR = 1;
    }

    /// <summary>Codes and constants the unit diagram checks use (ExeType).</summary>
    public static class ExeType
    {
        public const int GENERAL_PURPOSE = 1;
    }

    /// <summary>Codes and constants the unit diagram checks use (CommonErrCode).</summary>
    public static class CommonErrCode
    {
        public const int ErrorCommon_LCheck = 8193;
    }

    /// <summary>Codes and constants the unit diagram checks use (DeviceType).</summary>
    public static class DeviceType
    {
        public const int FANUC_ETHER_NET = 1;
        public const int SIEMENS_LOGO = 2;
        public const int WELDAREX_DIRECT1 = 3;
        public const int WELDAREX_DIRECT2 = 4;
        public const int WELDAREX_MC_MUTIDROP = 5;
        public const int WELDAREX_MC_MUTIDROP_WITH_GROUP = 6;
        public const int WELDAREX_VIRTUAL_DEVICE1 = 7;
    }

    /// <summary>Codes and constants the unit diagram checks use (Constants).</summary>
    public static class Constants
    {
        public const int NORMALEND = 0;
        public const int NUM_ZERO = 0;
    }

    /// <summary>Codes and constants the unit diagram checks use (CommIF_Type).</summary>
    public static class CommIF_Type
    {
        public const int No = 0;
        public const int CPU = 1;
        public const int Ethernet = 2;
    }
}

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>Codes and constants the unit diagram checks use (PrjConstValue).</summary>
    public static class PrjConstValue
    {
        public enum CALL_FLAG
        {
            OK = 0,
        }
        public static class ConnectDevice
        {
            public enum CREQUIREDTYPE_CCLMSTATION
            {
                CC_CHK = 1,
                ID_CHK = 2,
            }
            public enum CREQUIREDTYPE_GOT
            {
                CHK_SPECIAL_REQUIRE_CONNECTABLE_OBJECT_INFO = 1,
                CHK_WIZARD_INFO_CHK = 2,
                ETHER_CHK = 3,
                GOT2000_SERIES_CHK = 4,
                ID_CHK = 5,
                NET_CHK = 6,
            }
            public enum CREQUIREDTYPE_GOT_SOFT
            {
                CHK_WIZARD_INFO_CHK = 1,
                NET_CHK = 2,
            }
            public enum CREQUIREDTYPE_MAIN_UNIT
            {
                ID_CHK = 1,
            }
        }
        public enum OBJECT_NG
        {
            ALLOC = 1,
            AVAIL = 2,
        }
        public enum OBJECT_OK
        {
            ALLOC = 3,
            AVAIL = 4,
            USABLE = 5,
        }
    }

    /// <summary>Codes and constants the unit diagram checks use (PrjMessageID).</summary>
    public static class PrjMessageID
    {
        public enum ErrorType
        {
            ERRNO_BUSLINE_CONNECT = 1,
            ERRNO_CC_GOT_TO_1394_GOT = 2,
            ERRNO_CC_TO_GOT = 3,
            ERRNO_CONNECT_NETWORK_TYPE = 4,
            ERRNO_CONNECT_OBJNOT_AVAIL = 5,
            ERRNO_CONNECT_OBJNOT_ENABLED = 6,
            ERRNO_CONNECT_POINT_AVAIL = 7,
            ERRNO_CONNECT_POINT_CC_LINK = 8,
            ERRNO_CONNECT_POINT_UNMATCH = 9,
            ERRNO_GOT_CONNECT_NETWORK = 10,
            ERRNO_GOT_CONNECT_POINT_AVAIL = 11,
            ERRNO_UNITGOT_CONNECT_OBJNOT_AVAIL = 12,
            ERRNO_UNITGOT_CONNECT_SAMERANKUP_DIALOG_DISP_CANCEL = 13,
        }
        public enum MessageArg
        {
            ARG0 = 14,
            ARG1 = 15,
        }
    }

    /// <summary>Codes and constants the unit diagram checks use (InternalData).</summary>
    public static class InternalData
    {
        public const int bitFL_NetCompoBus = 1;
        public const int bitRS422 = 2;
        public const int driverEthernet_EIR = 3;
        public const int driverRS232C = 4;
        public const int driverRS422A = 5;
        public const int driverRS485 = 6;
        public enum DRIVER
        {
            NONE = 0,
            CC_LINK = 7,
            CC_LINK_PINNING = 8,
            DATALINK = 9,
        }
        public enum IF
        {
            NONE = 0,
        }
    }
}

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>Codes and constants the unit diagram checks use (MessageCommon).</summary>
    public static class MessageCommon
    {
        public enum MessageCode
        {
            E_OK = 0,
            E_ALREADY_CONNECTTED = 1,
            E_NOT_MATCHED_MESC_NETWORKTYPE_S0 = 2,
            E_NOT_MATCHED_NETWORKTYPE = 3,
            E_NOT_MATCHED_S0_NETWORKTYPE = 4,
            E_RETCODE_CONNECT_CINECT_BUS_ERR = 5,
            E_RETCODE_QNC_A_BRAB_BUS = 6,
            E_RETCODE_QNC_A_BRAB_MB_POINT_OVER_QCPU = 7,
            E_RETCODE_QNC_B_CINECT_BRAB = 8,
            E_RETCODE_QNC_B_CINECT_CNT_POINT_OVER = 9,
            E_RETCODE_QNC_CINECT_BUS_DATAKIND = 10,
            E_RETCODE_QNC_J_CINECT_MELSECNET = 11,
            E_RETCODE_QNC_LJ_SSCNET2 = 12,
            E_RETCODE_QNC_Q72DA_AI = 13,
            E_RETCODE_QNC_QD75MH_AnyWire = 14,
        }
    }

    /// <summary>Codes and constants the unit diagram checks use (ResultCodeForValidateCheck).</summary>
    public static class ResultCodeForValidateCheck
    {
        public const int Normal = 0;
        public const int CommandUnitNetworkTypeMisMatch = 1;
        public const int MechatrolinkUnitNetworkTypeMisMatch = 2;
        public const int NotSpecified = 3;
        public const int SlaveUnitNetworkTypeMisMatch = 4;
    }

    /// <summary>Codes and constants the unit diagram checks use (VALIDATE_RESULT).</summary>
    public static class VALIDATE_RESULT
    {
        public const int E_ALLOCATE_SERIAL_COMMUNICATION = 1;
        public const int E_ASSIGN_MULTI_STATION_COMPULSORY_OCCUPIED_CONTROL_CPU = 2;
        public const int E_MULTI_STATION_COMPULSORY_OCCUPIED_CONTROL_CPU = 3;
    }

    /// <summary>Codes and constants the unit diagram checks use (APSubtype).</summary>
    public static class APSubtype
    {
        public const int EXE = 1;
    }

    /// <summary>Codes and constants the unit diagram checks use (InterfaceType).</summary>
    public static class InterfaceType
    {
        public const int Ethernet_Net1 = 1;
        public const int Option = 2;
        public const int Serial_232C_Ch1 = 3;
        public const int USB_A = 4;
        public const int USB_B = 5;
    }

    /// <summary>Codes and constants the unit diagram checks use (ErrorInformation).</summary>
    public static class ErrorInformation
    {
        public const int ERR_ALLOCATION_COUNTOVER = 1;
        public const int ERR_ALOOCATION_ALLUNIT_COUNTOVER = 2;
    }

    /// <summary>Codes and constants the unit diagram checks use (SlotOccupation).</summary>
    public static class SlotOccupation
    {
        public const int DoubleWidth = 1;
    }

    /// <summary>Codes and constants the unit diagram checks use (UnitConfigType).</summary>
    public static class UnitConfigType
    {
        public const int PipingSubunit = 1;
    }

    /// <summary>Codes and constants the unit diagram checks use (SetMode).</summary>
    public static class SetMode
    {
        public const int Reset = 1;
    }

    /// <summary>Codes and constants the unit diagram checks use (BitmapNo).</summary>
    public static class BitmapNo
    {
        public const int U0168 = 168;
    }

    /// <summary>Codes and constants the unit diagram checks use (DiagramDefine).</summary>
    public static class DiagramDefine
    {
        public const int CPUUNIT_BASIC_BASEU = 0;
        public const int CPUUNIT_BASE_EXTENSION = 1;
        public const int CPUUNIT_QBASE_EXTENSION = 2;
    }
}

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    using syroBex.Navigator.Config.MSFData;

    /// <summary>Object kinds a unit input check accepts.</summary>
    public static class UnitKind
    {
        public const ObjectType UNIT_KIND_NORMAL_UNIT = ObjectType.EUNIT;
        public const ObjectType UNIT_KIND_POWER_UNIT = ObjectType.PowerUnit;
    }

    /// <summary>Check numbers handed to the unit configuration's connection check.</summary>
    public static class QnXControlDiagram
    {
        public enum ConnectType
        {
            UNIT_TYPE_CON_MB = 1,
            UNIT_TYPE_CON_A_BUS,
            UNIT_TYPE_CON_A_MB,
            UNIT_TYPE_CON_B_CINECT_CNT,
            UNIT_TYPE_CON_CINECT_IO,
            UNIT_TYPE_CON_J_CINECT,
            UNIT_TYPE_CON_LJ_SSCNET2,
            UNIT_TYPE_CON_QJ61BT11,
            UNIT_TYPE_CON_QJ71BR13,
        }
    }
}
