/*
 * Holds eleven ushort input-kind codes, 0 through 10, each distinct and in declaration order.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
    internal static class SimpleCPUInputType
    {
        /// <summary>
        /// Since the codes run consecutively from 0, each one can index an eleven-entry table
        /// directly.
        /// </summary>
        public const ushort Header = 0;

        public const ushort ConnectPattern = 1;

        public const ushort CommSetting = 2;

        public const ushort Number = 3;

        public const ushort CommTarget = 4;

        public const ushort PLCNo = 5;

        public const ushort Device = 6;

        public const ushort BitDeviceType = 7;

        public const ushort WordDeviceType = 8;

        public const ushort Arrow = 9;

        public const ushort Comment = 10;
    }
}
