/*
 * Fixed values for simple device communication: port numbers 1 and 2, four element type bytes,
 * per-port start offsets, spacing constants, and the "G" and "." strings.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    internal static class SimpleDevComm {
        public const uint PORT1 = 1;
        public const uint PORT2 = 2;
        public const string RJ71EN71_EE = "RJ71EN71(E+E)";
        public const byte ELEMENT_TYPE_0x41 = 0x41;
        public const byte ELEMENT_TYPE_0x49 = 0x49;
        public const byte ELEMENT_TYPE_0x51 = 0x51;
        public const byte ELEMENT_TYPE_0x59 = 0x59;
        /// <summary>
        /// PORT2_PROTCOL_START is exactly 2,000,000 above this port 1 value.
        /// </summary>
        public const uint PORT1_PROTCOL_START = 1249348;
        public const uint PORT2_PROTCOL_START = 3249348;
        public const uint DEVICE_INTERVAL = 1198;
        public const uint STARTREQ_ENDDO_ERR_INTERVAL = 32;
        public const uint BIT_POINT = 16;
        public const string DEVICE_G = "G";
        public const string POINT = ".";
    }
}
