// Result and error codes the unit configuration controls return and log, and their message numbers.
// Values follow the numbers the callers note beside them; success codes are 0.
namespace syroBex.Navigator.FXVUnitConfig
{
    /// <summary>Codes the unit configuration controls use (MsfData).</summary>
    public static class MsfData
    {
        public const int MSF_OK = 0;
    }

    /// <summary>Codes the unit configuration controls use (MethodReturnCode).</summary>
    public static class MethodReturnCode
    {
        public const int Success = 0;
        public const int Fail = 1;
    }

    /// <summary>Codes the unit configuration controls use (SystemDefine).</summary>
    public static class SystemDefine
    {
        public const int ObjectID_No = 1;
    }

    /// <summary>Codes the unit configuration controls use (MessageBoxType).</summary>
    public static class MessageBoxType
    {
        public const int Ok = 1;
    }

    /// <summary>Codes the unit configuration controls use (ExceptionType).</summary>
    public static class ExceptionType
    {
        public const int EX_TYPE_CMN = 1;
        public const int EX_TYPE_CMN_NOREDRAW = 2;
    }

    /// <summary>Codes the unit configuration controls use (Define).</summary>
    public static class Define
    {
        public enum ERRORCODE
        {
            ERR_NV99_NO_SETUP_INFO = 1,
            ERR_NV99_NO_SETUP_INFO_SERVICE = 2,
        }
        public enum ERROR_MESSAGE
        {
            MSG_NV01_25602 = 3,
        }
    }

    /// <summary>Codes the unit configuration controls use (StartActionType).</summary>
    public static class StartActionType
    {
        public const int START_ACTION_NONE = 1;
    }

    /// <summary>Codes the unit configuration controls use (MessageType).</summary>
    public static class MessageType
    {
        public const int ERROR_MSG = 1;
    }
}

namespace syroBex.Navigator.FXVUnitConfig.Data
{
    /// <summary>Codes the unit configuration controls use (ParentBitmap).</summary>
    public static class ParentBitmap
    {
        public const int BitmpaNoDropDomainParent = 1;
        public const int BitmpaNoFmuJump = 2;
        public const int BitmpaNoJhModule = 3;
        public const int BitmpaNoManualPulseGenerator = 4;
        public const int BitmpaNoManualPulseGeneratorConnection = 5;
        public const int BitmpaNoManualPulseGeneratorConnectionCE = 6;
        public const int BitmpaNoMp3000G = 7;
        public const int BitmpaNoMp3010 = 8;
        public const int BitmpaNoMp3100 = 9;
        public const int BitmpaNoOpenNetCoLoaderParent = 10;
        public const int BitmpaNoOpenNetCoNeternetParent = 11;
        public const int BitmpaNoSmSercosModule = 12;
        public const int BitmpaNoSmSercosModuleCE = 13;
    }

    /// <summary>Codes the unit configuration controls use (PowerAloneType). The CPU, power, option slot
    /// and I/O connector kinds share the profile's one ConnectorType field, so their values differ.</summary>
    public static class PowerAloneType
    {
        public const int connectorTypeFixed = 3;
        public const int terminalBlockFixed = 4;
        public const int terminalBlockTemova = 5;
    }

    /// <summary>Codes the unit configuration controls use (IOTerminalConnectionType).</summary>
    public static class IOTerminalConnectionType
    {
        public const int Connector = 6;
        public const int TerminalBlock = 7;
        public const int TerminalBlockCE = 8;
    }

    /// <summary>Codes the unit configuration controls use (OptionSlotConnectType).</summary>
    public static class OptionSlotConnectType
    {
        public const int FrontSlot = 9;
        public const int Slot = 10;
    }

    /// <summary>Codes the unit configuration controls use (DeviceCategoryNo).</summary>
    public static class DeviceCategoryNo
    {
        public const int FX = 1;
        public const int FXProduction = 2;
        public const int FXV = 3;
        public const int I_O = 4;
        public const int Others = 5;
        public const int Power = 6;
    }

    /// <summary>Codes the unit configuration controls use (CPUConnectorType).</summary>
    public static class CPUConnectorType
    {
        public const int alone = 1;
        public const int terminalBlock = 2;
    }

    /// <summary>Codes the unit configuration controls use (OptionSlotModuleType).</summary>
    public static class OptionSlotModuleType
    {
        public const int sf = 1;
        public const int sf_pro = 2;
    }

    /// <summary>Codes the unit configuration controls use (ErrorTypes).</summary>
    public static class ErrorTypes
    {
        public const int NO_ERROR = 1;
    }
}

namespace syroBex.Navigator.FXVUnitConfig.Data.Factory
{
    /// <summary>Codes the unit configuration controls use (ConfigDef).</summary>
    public static class ConfigDef
    {
        public enum CableType
        {
            SerialCable = 1,
        }
        public enum ModuleType
        {
            CCLinkGeneralPurposeModule = 2,
            CCLinkPositionModule = 3,
            Ethernet = 4,
            FunctionExtensionModule = 5,
            InputModule = 6,
            NoConnectorModule = 7,
            OutputModule = 8,
            SerialcommincationModule = 9,
            SpecialFunctionModule = 10,
            SpecialFunctionModuleTypei = 11,
            StandardOutputExtensionUnit = 12,
            TempByteSTypeExtensionUnit = 13,
            TransistorModule = 14,
        }
    }

    /// <summary>Codes the unit configuration controls use (ConnectorType).</summary>
    public static class ConnectorType
    {
        public const int CCLinkGeneralPurposeModule = 1;
        public const int CCLinkPositionModule = 2;
        public const int Ethernet = 3;
        public const int FunctionExtensionModule = 4;
        public const int InputModule = 5;
        public const int NoConnectorModule = 6;
        public const int OutputModule = 7;
        public const int SerialcommincationModule = 8;
        public const int SpecialFunctionModule = 9;
        public const int SpecialFunctionModuleTypei = 10;
        public const int StandardOutputExtensionUnit = 11;
        public const int TempByteSTypeExtensionUnit = 12;
        public const int TransistorModule = 13;
    }
}
