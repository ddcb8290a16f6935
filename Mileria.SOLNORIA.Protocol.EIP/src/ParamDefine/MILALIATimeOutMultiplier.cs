namespace Mileria.SOLNORIA.Protocol.EIP.ParamDefine
    {
    #region class MILALIATimeOutMultiplier
    /// <summary>
    /// MILALIATimeOutMultiplier
    /// </summary>
    static class MILALIATimeOutMultiplier
    {
        /// <summary>
        /// X_4
        /// </summary>
        public static readonly ushort X_4 = 0x0000;

        /// <summary>
        /// X_8
        /// </summary>
        public static readonly ushort X_8 = 0x0001;
        
        /// <summary>
        /// X_16
        /// </summary>
        public static readonly ushort X_16 = 0x0002;

        /// <summary>
        /// X_32
        /// </summary>
        public static readonly ushort X_32 = 0x0003;

        /// <summary>
        /// X_64
        /// </summary>
        public static readonly ushort X_64 = 0x0004;

        /// <summary>
        /// X_128
        /// </summary>
        public static readonly ushort X_128 = 0x0005;

        /// <summary>
        /// X_256
        /// </summary>
        public static readonly ushort X_256 = 0x0006;

        /// <summary>
        /// X_512
        /// </summary>
        public static readonly ushort X_512 = 0x0007;
    }
    #endregion
}
