// Stand-in for the maker's native checker engine behind the checker controller proxy (099's
// CheckerControllerProxy). A native service object handed to the proxy is registered under a
// handle. The engine checks label names by the naming rules (letters, digits and underscores, no
// leading digit, no reserved word), answers which names are reserved words and keeps the tag FB reference labels registered with it in
// memory. Its message table is not in the first commit: a parameter error's message is its code
// in words, as the string table shows an ID it holds no text for. It holds no CPU device memory
// setting and no instruction table: a device's range check and an instruction line's check pass,
// and a checked word is of no known kind. A parameter node's check runs on the node's value and
// item in the proxy (099's cs). Every other check of the real engine (other parameter checks,
// project data against the project database) is not in the stand-in: it answers the native
// "failed process".
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Checker.Native
{
    public static class CheckerEngine
    {
        /// <summary>The error codes the engine returns (the managed ErrorCodes' values).</summary>
        public const int NoError = 0;
        public const int ProhibitionCharLabelError = 0x050D0002;
        public const int DataTypeKeywordLabelError = 0x050D0031;
        public const int IECKeywordLabelError = 0x050D0041;

        /// <summary>The native "failed process" result of a check the engine does not hold.</summary>
        public const uint FailedProcess = 1u;

        private static readonly object s_lock = new object();
        private static readonly HashSet<uint> s_sessions = new HashSet<uint>();
        private static readonly HashSet<string> s_tagFbRefLabels = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private static uint s_lastHandle;

        private static readonly HashSet<string> s_iecKeywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "IF", "THEN", "ELSIF", "ELSE", "END_IF", "CASE", "OF", "END_CASE", "FOR", "TO", "BY", "DO",
            "END_FOR", "WHILE", "END_WHILE", "REPEAT", "UNTIL", "END_REPEAT", "EXIT", "RETURN", "AND",
            "OR", "XOR", "NOT", "MOD", "TRUE", "FALSE", "VAR", "VAR_INPUT", "VAR_OUTPUT", "VAR_IN_OUT",
            "VAR_GLOBAL", "VAR_CONSTANT", "END_VAR", "FUNCTION", "END_FUNCTION", "FUNCTION_BLOCK",
            "END_FUNCTION_BLOCK", "PROGRAM", "END_PROGRAM", "STRUCT", "END_STRUCT", "TYPE", "END_TYPE",
            "ARRAY", "CONSTANT", "RETAIN",
        };

        private static readonly HashSet<string> s_dataTypeKeywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "BOOL", "BYTE", "WORD", "DWORD", "LWORD", "SINT", "INT", "DINT", "LINT", "USINT", "UINT",
            "UDINT", "ULINT", "REAL", "LREAL", "STRING", "WSTRING", "TIME", "DATE", "TIME_OF_DAY",
            "DATE_AND_TIME", "TIMER", "COUNTER", "RETENTIVETIMER", "POINTER", "ANY",
        };

        /// <summary>Registers a native service object; 0 for a null one.</summary>
        public static uint Attach(IntPtr impl)
        {
            if (impl == IntPtr.Zero)
            {
                return 0;
            }
            lock (s_lock)
            {
                uint handle = ++s_lastHandle;
                s_sessions.Add(handle);
                return handle;
            }
        }

        public static bool IsAttached(uint handle)
        {
            lock (s_lock)
            {
                return s_sessions.Contains(handle);
            }
        }

        public static void Release(uint handle)
        {
            lock (s_lock)
            {
                s_sessions.Remove(handle);
            }
        }

        /// <summary>The error code of a label name: 0 when it may name a label.</summary>
        public static int CheckLabelName(string name)
        {
            if (string.IsNullOrEmpty(name) || char.IsDigit(name[0]))
            {
                return ProhibitionCharLabelError;
            }
            foreach (char c in name)
            {
                if (!(char.IsLetterOrDigit(c) || c == '_'))
                {
                    return ProhibitionCharLabelError;
                }
            }
            return KeywordError(name);
        }

        /// <summary>The error code of a name that is a reserved word: 0 when it is none.</summary>
        public static int KeywordError(string name)
        {
            if (s_iecKeywords.Contains(name ?? string.Empty))
            {
                return IECKeywordLabelError;
            }
            return s_dataTypeKeywords.Contains(name ?? string.Empty) ? DataTypeKeywordLabelError : NoError;
        }

        /// <summary>Registers a tag FB reference label under its name.</summary>
        public static void AddTagFbRefLabel(string name)
        {
            lock (s_lock)
            {
                s_tagFbRefLabels.Add(name);
            }
        }

        public static bool IsTagFbRefLabelName(string name)
        {
            lock (s_lock)
            {
                return name != null && s_tagFbRefLabels.Contains(name);
            }
        }

        public static bool ExistsTagFbRefLabel()
        {
            lock (s_lock)
            {
                return s_tagFbRefLabels.Count != 0;
            }
        }

        /// <summary>
        /// The error code of a device's range check: the engine holds no CPU device memory
        /// setting, so every device the translator made is in range (0).
        /// </summary>
        public static int DeviceError(string device)
        {
            return NoError;
        }

        /// <summary>
        /// The error code of an instruction line's check: the engine holds no instruction table of
        /// the CPU, so every line passes (0).
        /// </summary>
        public static int InstructionError(string line)
        {
            return NoError;
        }

        /// <summary>The kind of a checked text: without the instruction table, none (0).</summary>
        public static int InstructionKind(string line)
        {
            return 0;
        }

        /// <summary>The message of a parameter check's error code.</summary>
        public static string ParamErrMessage(int code)
        {
            return "Parameter error " + code;
        }
    }
}
