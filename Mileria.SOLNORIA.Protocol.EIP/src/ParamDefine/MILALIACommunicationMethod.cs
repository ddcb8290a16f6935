namespace Mileria.SOLNORIA.Protocol.EIP.ParamDefine
{
    #region class MILALIACommunicationMethod
    /// <summary>
    /// MILALIACommunicationMethod
    /// </summary>
    static class MILALIACommunicationMethod
    {
        /// <summary>
        /// INSTANCE
        /// </summary>
        public static readonly byte INSTANCE = 0;

        /// <summary>
        /// TAG
        /// </summary>
        public static readonly byte TAG = 1;
    }
    #endregion
}
