using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Checker.Managed
{
    // process result
    /// <summary>
    /// define the code of process result.
    /// </summary>
    public class Results
    {
        /// <summary>
        /// success
        /// </summary>
        public const int Success = 0;
        /// <summary>
        /// operation failure
        /// </summary>
        public const int Failed = 1;
        /// <summary>
        /// bad_alloc
        /// </summary>
        public const int BadAlloc = 2;
        /// <summary>
        /// Structured Exception
        /// </summary>
        public const int StructuredException = 3;
        /// <summary>
        /// EntityException
        /// </summary>
        public const int EntityException = 4;
        /// <summary>
        /// std::exception
        /// </summary>
        public const int StdException = 5;
        /// <summary>
        /// Argument error
        /// </summary>
        public const int ArgumentError = 6;
        /// <summary>
        /// Unknown exception
        /// </summary>
        public const int UnknownException = 7;
    }
    /// <summary>
    /// define Keyword type
    /// </summary>
    public class KeywordType
    {
        /// <summary>
        /// All check
        /// </summary>
        public const int ALL = 0xffff;
        /// <summary>
        /// Prohibition
        /// </summary>
        public const int Prohibition = 0x0001;
        /// <summary>
        /// Windows Recommendation 
        /// </summary>
        public const int Windows = 0x0002;
        /// <summary>
        /// Data type check
        /// </summary>
        public const int DataTypeCheck = 0x0004;
        /// <summary>
        /// Converter Recommendation
        /// </summary>
        public const int Converter = 0x0008;
        /// <summary>
        /// IEC61131-3
        /// </summary>
        public const int IECKeyword = 0x0010;
        /// <summary>
        /// MELSEC character-based function block
        /// </summary>
        public const int MCFBKeyword = 0x0020;
        /// <summary>
        /// Motion Structure definition check
        /// </summary>
        public const int MotionStructKeyword = 0x0040;
        /// <summary>
        /// Motion Enum definition check
        /// </summary>
        public const int MotionEnumKeyword = 0x0080;
    }
    /// <summary>
    /// define prohibition type
    /// </summary>
    public class ProhibitionType
    {
        /// <summary>
        /// projectname
        /// </summary>
        public const int ProjectName = 0;
        /// <summary>
        /// dataname
        /// </summary>
        public const int DataName = 1;
        /// <summary>
        /// labelname
        /// </summary>
        public const int LabelName = 2;
        /// <summary>
        /// pathname
        /// </summary>
        public const int PathName = 3;
        /// <summary>
        /// libraryname
        /// </summary>
        public const int LibraryName = 4;
        /// <summary>
        /// functionname
        /// </summary>
        public const int FunctionName = 5;
        /// <summary>
        /// workspacename
        /// </summary>
        public const int WorkspaceName = 6;
        /// <summary>
        /// terminate
        /// </summary>
        public const int Terminate = 7;
    }
    /// <summary>
    /// define Attribute
    /// </summary>
    public class Attribute
    {
        /// <summary>
        /// none
        /// </summary>
        public const int None = 0;
        /// <summary>
        /// share
        /// </summary>
        public const int Share = 1;
        /// <summary>
        /// link
        /// </summary>
        public const int Link = 2;
        /// <summary>
        /// io
        /// </summary>
        public const int IO = 3;
    }
    /// <summary>
    /// define device kind
    /// </summary>
    public class DeviceKind
    {
        /// <summary>
        /// Unknown
        /// </summary>
        public const int Unknown = 0;
        /// <summary>
        /// Instruction
        /// </summary>
        public const int Instruction = 1;
        /// <summary>
        /// Device or Module access
        /// </summary>
        public const int Device = 2;
        /// <summary>
        /// Label or Function
        /// </summary>
        public const int Label = 3;
        /// <summary>
        /// Device(K) or Module label access
        /// </summary>
        public const int DeviceK = 4;
        /// <summary>
        /// Device(D) or Structure member access
        /// </summary>
        public const int DeviceD = 5;
        /// <summary>
        /// Comment
        /// </summary>
        public const int Comment = 6;
        /// <summary>
        /// Statement
        /// </summary>
        public const int Statement = 7;
        /// <summary>
        /// Other Device or Self Module access
        /// </summary>
        public const int OtherDevice = 8;
        /// <summary>
        /// Other Label or Self Function
        /// </summary>
        public const int OtherLabel = 9;
        /// <summary>
        /// Not Device number : Device
        /// </summary>
        public const int LackDevice = 10;
        /// <summary>
        /// Not Device number : Label
        /// </summary>
        public const int LackLabel = 11;
    }
    /// <summary>
    /// define symtem label connect error
    /// </summary>
    public class SystemLabelConnectError
    {
        /// <summary>
        /// Error-level
        /// </summary>
        public const int UnreachableConnectError = 1;
        /// <summary>
        /// Error-level
        /// </summary>
        public const int ReachingUnknownConnectError = 2;
        /// <summary>
        /// Warning-level
        /// </summary>
        public const int ReachableWarningConnectError = 3;
    }
    /// <summary>
    /// define flag for circuit check
    /// </summary>
    public class InstructionCheckActionModeSettings
    {
        /// <summary>
        /// CheckUsable
        /// </summary>
        public const int CheckDeviceUsable = 0;
        /// <summary>
        /// NotCheckUsable
        /// </summary>
        public const int NotCheckDeviceUsable = 1;
        /// <summary>
        /// CheckPublic
        /// </summary>
        public const int CheckPublicDevice = 0;
        /// <summary>
        /// CheckPrivate
        /// </summary>
        public const int CheckPrivateDevice = 4;
        /// <summary>
        /// NotCheckSpecial
        /// </summary>
        public const int NotCheckSpecialDeviceScope = 0;
        /// <summary>
        /// CheckSpecial
        /// </summary>
        public const int CheckSpecialDeviceScope = 8;
        /// <summary>
        /// CheckLocal
        /// </summary>
        public const int CheckLocalDevice = 0;
        /// <summary>
        /// NotCheckLocal
        /// </summary>
        public const int NotCheckLocalDevice = 16;
        /// <summary>
        /// CheckNormal
        /// </summary>
        public const int CheckNormalProgram = 0;
        /// <summary>
        /// CheckSafety
        /// </summary>
        public const int CheckSafetyProgram = 32;
        /// <summary>
        /// Circuit Mode
        /// </summary>
        public const int CircuitModeCheck = 0;
        /// <summary>
        /// List Mode
        /// </summary>
        public const int ListModeCheck = 128;
        /// <summary>
        /// Not SFC
        /// </summary>
        public const int NotSFCCheck = 0;
        /// <summary>
        /// Check SFC Action
        /// </summary>
        public const int CheckSFCAction = 256;
        /// <summary>
        /// Check SFC Transition
        /// </summary>
        public const int CheckSFCTransition = 512;
    }
    /// <summary>
    /// define instruction check mode
    /// </summary>
    public class InstructionCheckFunctionMode
    {
        /// <summary>
        /// check normal.
        /// </summary>
        public const int NormalMode = InstructionCheckActionModeSettings.ListModeCheck;
        /// <summary>
        /// check safety.
        /// </summary>
        public const int SafetyMode = InstructionCheckActionModeSettings.ListModeCheck | InstructionCheckActionModeSettings.CheckSafetyProgram;
        /// <summary>
        /// check sfc action.
        /// </summary>
        public const int SFCActionMode = InstructionCheckActionModeSettings.CheckSFCAction | InstructionCheckActionModeSettings.ListModeCheck;
        /// <summary>
        /// check sfc transition.
        /// </summary>
        public const int SFCTransitionMode = InstructionCheckActionModeSettings.CheckSFCTransition | InstructionCheckActionModeSettings.ListModeCheck;
    }
}
