namespace Mileria.SOLNORIA.Protocol.EIP.ParamDefine
{
    #region class MILALIATransportClassType
    /// <summary>
    /// MILALIATransportClassType
    /// </summary>
    static class MILALIATransportClassType
    {
        /// <summary>
        /// NONE
        /// </summary>
        public static readonly byte NONE = 0x00;

        /// <summary>
        /// CLASS1
        /// </summary>
        public static readonly byte CLASS1 = 0x01;

        /// <summary>
        /// UCMM
        /// </summary>
        public static readonly byte UCMM = 0x02;

        /// <summary>
        /// CLASS3
        /// </summary>
        public static readonly byte CLASS3 = 0x03;
    }
    #endregion
}
