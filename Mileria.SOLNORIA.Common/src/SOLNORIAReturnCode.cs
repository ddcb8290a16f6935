/*
 * Numeric result codes that methods here return instead of throwing; SUCCESS is zero and each
 * failure has its own nonzero value.
 */
using System;

namespace Mileria.SOLNORIA.Common
{
    /// <summary>
    /// The fields are static readonly rather than const, so callers can compare them with == or !=
    /// but cannot use them as switch case labels.
    /// </summary>
    public static class SOLNORIAReturnCode
    {
        public static readonly UInt32 SUCCESS = 0x00000000;
        public static readonly UInt32 SYSTEM_ERROR = 0x00000001;
        public static readonly UInt32 INVALID_ARGS = 0x00000002;
        public static readonly UInt32 NOT_IMPLEMENTED = 0x00000003;
        public static readonly UInt32 UNSUPPORTED_PROJECT_DATA = 0x00000004;
        public static readonly UInt32 REGISTRY_IS_NOT_EXIST = 0x00000005;
        public static readonly UInt32 INVALID_ICON_SIZE = 0x00000006;
        public static readonly UInt32 CANCEL = 0x00000007;
        public static readonly UInt32 PROFILE_OPERTION_RUNNING = 0x00000008;
        public static readonly UInt32 UPPER_LIMIT_OVER = 0x00000009;
        public static readonly UInt32 UNITEXPARAM_FORMAT_ERROR = 0x0000000A;
        public static readonly UInt32 UNITEXPARAM_VERSION_ERROR = 0x0000000B;
        public static readonly UInt32 PARSE_ERROR = 0x0000000C;
        public static readonly UInt32 UNSUPPORTED_GXW3_OLD_VERSION = 0x0000000D;
        public static readonly UInt32 EASYSOCKET_CONNECTION_ERROR = 0x0000000E;
        public static readonly UInt32 EASYSOCKET_AUTHENTICATION_DISABLED = 0x0000000F;
        public static readonly UInt32 EASYSOCKET_AUTHENTICATION_NO_LOGON = 0x00000010;
    }
}
