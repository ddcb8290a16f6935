// Stand-in for the native headers' constant sets that the unit diagnostics dialog (part 319) casts
// to numbers: only the members it names. The numbers are this stand-in's own (distinct within each
// set); they pass between the dialog and the communication/hardware stand-ins, which answer from
// their own memory, so nothing outside the process depends on them.

/// <summary>System information blocks read from the controller (GetSystemInformationData).</summary>
public enum ESysInfDataID : uint
{
    MELSEC_Q_MELVIRIX_DEVICE_INFORMATION = 1,
    MELSEC_Q_MELVIRIX_LEDANDSWITCH_INFORMATION = 2,
    MELSEC_Q_MELVIRIX_FILE_MANAGE_INFORMATION = 3,
    MELSEC_Q_MELVIRIX_UNITNOWSTC_INFORMATION = 4,
    MELSEC_Q_MELVIRIX_CPUERROR_INFORMATION = 5,
}

/// <summary>Bits of the system information block flag word: which items the unit holds.</summary>
public enum SYSTEM_INFORMATION_BLOCK
{
    FW_VER_INFO = 0x0001,
    HW_VER_INFO = 0x0002,
    BOOTER_VER_INFO = 0x0004,
    MAKE_NUM = 0x0008,
    TYPE_NAME = 0x0010,
}

/// <summary>Answers of the hardware catalogue's support query.</summary>
public enum RETURN_VALUE
{
    DISABLED = 0,
    ENABLED_IN_STANDARD = 1,
}

/// <summary>Support query items of a unit.</summary>
public enum UNIT_SUPPORT_INFO
{
    UNIT_SUPPORT_IF_FW_VER_INFO = 1,
}

/// <summary>Hardware IDs the support query takes.</summary>
public enum HARDWARE_ID : long
{
    HARDWARE_ID_QCPU_BASE = 1,
}

/// <summary>Support function kinds of the hardware catalogue.</summary>
public enum SupportFunction_HWInfo : ulong
{
    ProductType = 1,
}

/// <summary>Product types the support query answers for ProductType.</summary>
public enum ProductType : ulong
{
    LCPUS1 = 1,
    QCPUS2 = 2,
}

/// <summary>Message kinds of a diagnosis error (its severity).</summary>
public enum DIAG_MSG
{
    NORMAL = 0,
    WARNING = 1,
    ERROR = 2,
    SFC_ERROR = 3,
}

/// <summary>Status of an error entry.</summary>
public enum ERROR_STAT
{
    NORMAL = 0,
}

/// <summary>Error codes of the easy-operation communication layer.</summary>
public enum ERROR_CODE_ESOperationLite : uint
{
    DNAVIP_E_PCMONITOR_BUSY = 0x01802001,
}

/// <summary>Error codes of the communication engine.</summary>
public enum ErrInfo : uint
{
    errGE_BUSY_SYSTEM_MESSAGE_TARGETING = 0x01809001,
}

/// <summary>Parameter item IDs (middle class) an error's jump information names.</summary>
public enum ParameterIDMiddle
{
    CPU_ERROR = 0x1001,
    JUDGERESULT_STATUS = 0x1002,
    JUDGEINFO_TARGET = 0x1003,
    SCAN_MONI_CYCLE = 0x1004,
    CYCLIC_MONI_CYCLE = 0x1005,
    MULTI_CPU_COM = 0x1006,
    LINK_REFRESH = 0x1007,
    MULTI_DEV_AUTO_REFRESH = 0x1008,
    MULTI_DEV_REFRESH_END = 0x1009,
    MULTI_DEV_REFRESH_I45 = 0x100A,
}

/// <summary>The self-diagnosis API's jump kinds.</summary>
public static class GWSmdiagAPI
{
    public const int GWSMDIAG_JMPKIND_FILE_REGIST_SIZE = 0x2001;

    public enum GWSMDIAG_JMPKIND_OTHER_PARAM
    {
        GWSMDIAG_JMPKIND_OTHER_PARAM_DEVICE_CAPA = 0x2101,
        GWSMDIAG_JMPKIND_OTHER_PARAM_PROGRAM_WRITE_PROHIBITION = 0x2102,
    }

    public enum GWSMDIAG_JMPKIND_FILE_REGIST_SPACE
    {
        GWSMDIAG_JMPKIND_FILE_REGISTER = 0x2201,
    }

    public enum GWSMDIAG_JMPKIND_RASMODE
    {
        GWSMDIAG_JMPKIND_RASMODE_RUN_PERMIT_SETPRM = 0x2301,
    }

    public enum GWSMDIAG_JMPKIND_ENET_INFO
    {
        GWSMDIAG_JMPKIND_ENET_INFO_ROUTER = 0x2401,
    }
}
