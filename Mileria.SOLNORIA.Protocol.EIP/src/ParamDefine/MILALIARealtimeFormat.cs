namespace Mileria.SOLNORIA.Protocol.EIP.ParamDefine
{
    #region class MILALIARealtimeFormat
    /// <summary>
    /// MILALIARealtimeFormat
    /// </summary>
    static class MILALIARealtimeFormat
    {
        /// <summary>
        /// MODELESS
        /// </summary>
        public static readonly byte MODELESS = 0x00;

        /// <summary>
        /// HEARTBEAT
        /// </summary>
        public static readonly byte HEARTBEAT = 0x01;

        /// <summary>
        /// - 32BIT_HEADER
        /// </summary>
        public static readonly byte BIT32_HEADER = 0x02;

        /// <summary>
        /// ZERO_DATA_FORMAT
        /// </summary>
        public static readonly byte ZERO_DATA_FORMAT = 0x03;
    }
    #endregion
}
