namespace Mileria.SOLNORIA.Protocol.EIP.ParamDefine
{
    #region class MILALIAApplicationType
    /// <summary>
    /// MILALIAApplicationType
    /// </summary>
    static class MILALIAApplicationType
    {
        /// <summary>
        /// LISTEN_ONLY
        /// </summary>
        public static readonly byte LISTEN_ONLY = 0;

        /// <summary>
        /// INPUT_ONLY
        /// </summary>
        public static readonly byte INPUT_ONLY = 1;

        /// <summary>
        /// EXCLUSIVE_OWNER
        /// </summary>
        public static readonly byte EXCLUSIVE_OWNER = 2;
    }
    #endregion
}
