namespace Mileria.SOLNORIA.Protocol.EIP.ParamDefine
{
    #region class MILALIATriggerType
    /// <summary>
    /// MILALIATriggerType
    /// </summary>
    static class MILALIATriggerType
    {
        /// <summary>
        /// CYCLIC
        /// </summary>
        public static readonly ushort CYCLIC = 0x0000;

        /// <summary>
        /// CHANGE_OF_STATE
        /// </summary>
        public static readonly ushort CHANGE_OF_STATE = 0x0001;

        /// <summary>
        /// APPLICATION_TRIGGER
        /// </summary>
        public static readonly ushort APPLICATION_TRIGGER = 0x0002;
    }
    #endregion
}
