// Written from its callers (the ladder editor's instruction and device checks, 089's
// PlatformAdapter): the check library's function mode bits and the error codes its results carry.
// The function mode bits are chosen (the library is native and not in the first commit): they lie
// above the SFC action/transition modes (0x80-0x280) the function mode already carries. The error
// codes are the checker's own (ErrorCodes) where it has one; UnavailableInst takes the next free
// number of that family.
using System;
using Mileria.GXW3.Controller.Checker.Managed;

namespace Mileria.GXW3.Controller.Check.Managed
{
    public static class CheckLibrary
    {
        [Flags]
        public enum FunctionMode
        {
            /// <summary>The checked element belongs to the safety program.</summary>
            FUNCTIONTYPE_SAFETY = 0x1000,
            /// <summary>Check the relation between safety and standard devices.</summary>
            OPECHECKMODE_SAFETY_RELATION_CHECK_SAFETY = 0x2000,
        }

        public enum ErrorCode
        {
            /// <summary>The bit part of a device lies out of its range.</summary>
            BIT_OUT_OF_RANGE = ErrorCodes.BitSpecifyRangeError,
            /// <summary>The text names no instruction or device.</summary>
            INVALID_INSTRUCTION_OR_DEVICE_NAME = ErrorCodes.DeviceFraudError,
            /// <summary>The instruction is not defined.</summary>
            UndefinedInst = ErrorCodes.NotInstructionError,
            /// <summary>The instruction is defined but not usable on this CPU.</summary>
            UnavailableInst = 0x1211100F,
        }
    }
}
