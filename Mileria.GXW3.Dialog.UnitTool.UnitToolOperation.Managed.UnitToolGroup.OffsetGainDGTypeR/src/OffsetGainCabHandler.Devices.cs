// The device numbers the DG offset/gain cab handler names that its file does not hold. The I/O
// signals and buffer memory words that the R-type offset/gain handler (261) uses for the same
// steps carry its numbers (relative to the unit's start I/O; buffer words in the R layout and the
// Q-compatible layout). The DG-only ones (confirm request, interrupt area, reload value, the two
// system information tables) have no counterpart in the first commit: their numbers are chosen.
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainDGTypeR
{
    enum OFFSETGAIN_COMMON_INTERFACE_DEVICE
    {
        OFFSETGAIN_COMMON_INTERFACE_DEVICE_X_RESPONSE = 0,
        OFFSETGAIN_COMMON_INTERFACE_DEVICE_X_REQUEST = 9,
        OFFSETGAIN_COMMON_INTERFACE_DEVICE_Y_REQUEST = 9,
        OFFSETGAIN_COMMON_INTERFACE_DEVICE_X_READMODE = 10,
        OFFSETGAIN_COMMON_INTERFACE_DEVICE_X_REGIST_START_REQUEST = 10,
        OFFSETGAIN_COMMON_INTERFACE_DEVICE_X_REGIST_RESULT = 10,
        OFFSETGAIN_COMMON_INTERFACE_DEVICE_Y_REGIST_START_REQUEST = 10,
        OFFSETGAIN_COMMON_INTERFACE_DEVICE_X_CH_SETTING_START_REQUEST = 11,
        OFFSETGAIN_COMMON_INTERFACE_DEVICE_Y_CH_SETTING_START_REQUEST = 11,
        OFFSETGAIN_COMMON_INTERFACE_DEVICE_X_CONFIRM_REQUEST = 12,
        OFFSETGAIN_COMMON_INTERFACE_DEVICE_Y_CONFIRM_REQUEST = 12,
        OFFSETGAIN_COMMON_INTERFACE_DEVICE_X_RESULT_ERROR_OCCURRED = 15,
        OFFSETGAIN_COMMON_INTERFACE_DEVICE_Y_ERROR_CLEAR = 15,
    }

    /// <summary>Buffer memory words in the R layout.</summary>
    enum OFFSETGAIN_BUFFER_DEVICE
    {
        OFFSETGAIN_DEVICE_U_DA_ERRORCODE = 0,
        OFFSETGAIN_DEVICE_MONITOR_OPERATION_MODE = 0x3C,
        OFFSETGAIN_DEVICE_U_DA_CNTLDATA1 = 0x128,
        OFFSETGAIN_DEVICE_U_DA_CNTLDATA2 = 0x129,
        OFFSETGAIN_DEVICE_U_RNGMODE_READ = 430,
        OFFSETGAIN_DEVICE_U_DA_CONV_PERMIT = 500,
        OFFSETGAIN_DEVICE_U_DA_OFFSET_CH1 = 0x1024,
        OFFSETGAIN_DEVICE_U_DA_GAIN_CH1 = 0x1025,
        OFFSETGAIN_DEVICE_U_DA_RNGSEL_CH1 = 0x1044,
    }

    /// <summary>Buffer memory words in the Q-compatible layout.</summary>
    enum OFFSETGAIN_BUFFER_DEVICE_Q
    {
        OFFSETGAIN_DEVICE_U_DA_CONV_PERMIT = 0,
        OFFSETGAIN_DEVICE_U_DA_ERRORCODE = 0x13,
        OFFSETGAIN_DEVICE_U_DA_RNGMODE_READ = 0x14,
        OFFSETGAIN_DEVICE_U_DA_RNGMODE_READ_2 = 0x15,
        OFFSETGAIN_DEVICE_U_DA_OFFSET = 0x16,
        OFFSETGAIN_DEVICE_U_DA_GAIN = 0x17,
        OFFSETGAIN_DEVICE_U_DA_RNGSEL_REQ = 0x1A,
        OFFSETGAIN_DEVICE_U_DA_CNTLDATA1 = 0x9E,
        OFFSETGAIN_DEVICE_U_DA_CNTLDATA2 = 0x9F,
    }

    /// <summary>The value the refresh writes to every channel's offset and gain word.</summary>
    enum OFFSETGAIN_UNIT_DATA
    {
        OFFSETGAIN_UNIT_DATA_RELOAD_CHANGE_VAL = 0,
    }

    /// <summary>The interrupt area: pointer word, execution request word, send-complete word.</summary>
    enum OFFSETGAIN_INTERRUPT_DEV
    {
        OFFSETGAIN_INTERRUPT_DEV_IDD = 0x1050,
        OFFSETGAIN_INTERRUPT_DEV_FAD = 0x1051,
        OFFSETGAIN_INTERRUPT_REQUEST_COMPLETE = 0x1052,
    }

    enum OFFSETGAIN_INTERRUPT_DEVICE_REQUEST
    {
        OFFSETGAIN_INTERRUPT_SEND_REQUEST = 1,
    }

    /// <summary>The system information tables read per slot: the same two tables the R-type
    /// handler reads as its switch information and function version (same chosen numbers).</summary>
    enum SYSMON_INFO1 : ushort
    {
        INFO_SYSTEM_STATE_SWITCH = 0x0702,
        INFO_SYSTEM_STATE_USER_SERVICE = 0x0703,
    }
}
