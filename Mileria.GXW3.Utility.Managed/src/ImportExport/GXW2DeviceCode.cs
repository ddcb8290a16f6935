namespace Mileria.GXW3.Utility.Managed.ImportExport
{
    /// <summary>
    /// Device codes used by GXW2
    /// </summary>
    public class GXW2DeviceCode
    {
        /// <summary>
        /// Device code of M
        /// </summary>
        public const byte M = 0x90;

        /// <summary>
        /// Device code of L
        /// </summary>
        public const byte L = 0x92;

        /// <summary>
        /// Device code of F
        /// </summary>
        public const byte F = 0x93;

        /// <summary>
        /// Device code of V
        /// </summary>
        public const byte V = 0x94;

        /// <summary>
        /// Device code of S
        /// </summary>
        public const byte S = 0x98;

        /// <summary>
        /// Device code of X
        /// </summary>
        public const byte X = 0x9C;

        /// <summary>
        /// Device code of Y
        /// </summary>
        public const byte Y = 0x9D;

        /// <summary>
        /// Device code of B
        /// </summary>
        public const byte B = 0xA0;

        /// <summary>
        /// Device code of SB
        /// </summary>
        public const byte SB = 0xA1;

        /// <summary>
        /// Device code of D
        /// </summary>
        public const byte D = 0xA8;

        /// <summary>
        /// Device code of W
        /// </summary>
        public const byte W = 0xB4;

        /// <summary>
        /// Device code of SW
        /// </summary>
        public const byte SW = 0xB5;

        /// <summary>
        /// Device code of T
        /// </summary>
        public const byte T = 0xC2;

        /// <summary>
        /// Device code of C
        /// </summary>
        public const byte C = 0xC5;

        /// <summary>
        /// Device code of ST
        /// </summary>
        public const byte ST = 0xC8;

        /// <summary>
        /// Device code of Z
        /// </summary>
        public const byte Z = 0xCC;

        /// <summary>
        /// Device code of ZR
        /// </summary>
        public const byte ZR = 0xB0;
    }
}
