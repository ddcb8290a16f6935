namespace Mileria.SOLNORIA.Protocol.EIP.ParamDefine
{
    #region class Port
    /// <summary>
    /// Port
    /// </summary>
    class MILALIAPort
    {
        /// <summary>
        /// UNUSE
        /// </summary>
        public static readonly byte UNUSE = 0x00;

        /// <summary>
         /// BACKPLANE
        /// </summary>
        public static readonly byte BACKPLANE = 0x01;
    }
    #endregion
}
