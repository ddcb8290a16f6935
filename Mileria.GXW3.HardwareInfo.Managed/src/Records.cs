using System.Collections.Generic;

namespace Mileria.GXW3.HardwareInfo.Managed
{
    /// <summary>A model's ID in the catalogue.</summary>
    public struct DbIdTable
    {
        public int iID;
        /// <summary>The name of what the id stands for (a model's, a device's), as the ladder editor (089) lists it.</summary>
        public string szName;
    }

    /// <summary>A model's capacities.</summary>
    public struct DbCpuRecord
    {
        /// <summary>Program capacity in K steps.</summary>
        public int lProgramCapacity;
    }

    /// <summary>The classes a model belongs to, and its series.</summary>
    public struct PcClass
    {
        public byte ucPcSeries;
        public bool R;
        public bool FX;
        public bool LH;
        public bool MX;
        public bool Process;
        public bool Safe;
    }

    /// <summary>A device of a model and its limits.</summary>
    public class DeviceRecord
    {
        public string szName;
        public byte ucCode;
        public byte ucExtCode;
        public uint lBitWidth;
        public uint ulMaxPoints;
        /// <summary>The device's first number (0 for most devices).</summary>
        public uint ulStartPoint;
        public bool bCommentAddition;
        /// <summary>The radix of the device's number: 16 (X, Y, B, W, ...) or 10.</summary>
        public uint lNumericalScale;
    }

    /// <summary>A built-in instruction of a model.</summary>
    public class stBuildinInstructionData
    {
        public int iInstructionID;
        public string szInstructionName;
        public string szTitle;
        /// <summary>The instruction's POU type (function, function block).</summary>
        public int iInstructionType;
        public int iPouKind;
        /// <summary>The instruction's class id in the catalogue (10001 for the generic FBs/FUNs the CSV import checks).</summary>
        public int iInstructionClass;
        public int iReturnValueTypeId;
        /// <summary>The kinds of program the instruction may be used in (a mask).</summary>
        public int iProgramEnableFlg;
        public bool bPulse;
    }

    /// <summary>A built-in instruction's basic information.</summary>
    public struct stInstructionInfo
    {
        public string szInstructionName;
        public string szTitle;
        public int iPouKind;
        public int iReturnValueTypeId;
        /// <summary>1 when the instruction has EN/ENO.</summary>
        public int lIsENENO;
        /// <summary>The most variable-length arguments; -1 when not limited.</summary>
        public int iCircuitSign;
    }

    /// <summary>An argument of a built-in instruction.</summary>
    public class DbInstructionArgList
    {
        public int iArgNumber;
        public int iClassID;
        public string szClassName;
        public int iDataKindID;
        public string szDataKind;
        public int iDataTypeID;
        public string szDataType;
        public string szComment;
        /// <summary>The devices the argument takes (their ids and names), as the ladder editor (089) lists them.</summary>
        public List<DbIdTable> stDBTable = new List<DbIdTable>();
        /// <summary>How the argument is passed, as the CSV import (220) reads it: even (0, 2, 4) an input,
        /// odd (1, 3, 5) an output, 3 and 5 the return value.</summary>
        public int iArgCtrlType;
        /// <summary>The argument's id (its name as the instruction declares it, EN/ENO for the special ones).</summary>
        public string szInstructionArgId;
    }

    /// <summary>A built-in instruction as the ladder editor's instruction list shows it.</summary>
    public class DbInstructionListWithCircuit
    {
        public int iInstructionID;
        public string szInstructionName;
        public string szInstructionTitle;
        public int iOperandCount;
        public bool bPulse;
        public int iInstructionClassID;
        public int iDetailClassID;
        public string szComment;
    }

    /// <summary>The arguments of a built-in function block.</summary>
    public class stBuildinFbArgData
    {
        public int iInstructionId;
        /// <summary>The instruction's name.</summary>
        public string szName;
        public List<DbInstructionArgList> stInstructionArgList;
    }

    /// <summary>The arguments of a built-in function.</summary>
    public class stBuildinFunArgData
    {
        public int iInstructionId;
        /// <summary>The instruction's name.</summary>
        public string szName;
        public List<DbInstructionArgList> stInstructionArgList;
    }

    /// <summary>The model families (values as the catalogue numbers them).</summary>
    public enum CPUKinds
    {
        iQLbEntityDriver = 1,
        FXv = 2,
    }

    /// <summary>Result values of GetSupportInfo.</summary>
    public enum HWINFO_RETURN
    {
        HW_RET_TRUE = 1,
    }

    /// <summary>The ways a device can be monitored (a mask).</summary>
    [System.Flags]
    public enum MonitorableFlag
    {
        DEVICE_MONITORABLE_PRG = 0x01,
        Device = 0x02,
        // Named by the ladder editor (089): monitorable as a register, monitorable at all; new bits.
        Register = 0x04,
        Monitorable = 0x08,
    }

    /// <summary>Results of CanSetDeviceMemory.</summary>
    public static class DeviceEditableFlag
    {
        public const int Unavailable = 0;
        public const int ReadOnly = 1;
        public const int ReadWrite = 2;
    }

    /// <summary>Program language IDs as the catalogue's instruction tables take them.</summary>
    public static class ProgramLanguageType
    {
        public const int Ladder = 0;
        public const int ST = 1;
        public const int FBD = 2;
        public const int SFC = 3;
        public const int SFC_Step_ST = 4;
        public const int SFC_Tran_ST = 5;
        public const int SFC_Step_FBD = 6;
        public const int SFC_Tran_FBD = 7;
    }

    /// <summary>Instruction kinds as the catalogue's instruction tables take them.</summary>
    public static class InstructionKind
    {
        public const int NoType = 0;
        public const int SLib = 1;
        public const int MLib = 2;
    }
}
