namespace Mileria.SOLNORIA.Protocol.EIP.ParamDefine
{
    #region class MILALIAConnectionType
    /// <summary>
    /// MILALIAConnectionType
    /// </summary>
    static class MILALIAConnectionType
    {
        /// <summary>
        /// MULTICAST
        /// </summary>
        public static readonly byte MULTICAST = 1;

        /// <summary>
        /// POINT_TO_POINT
        /// </summary>
        public static readonly byte POINT_TO_POINT = 2;
    }
    #endregion
}
