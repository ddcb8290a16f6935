namespace Mileria.SOLNORIA.Protocol.EIP.ParamDefine
{
    #region class MILALIAPriority
    /// <summary>
    /// MILALIAPriority
    /// </summary>
    static class MILALIAPriority
    {
        /// <summary>
        /// LOW
        /// </summary>
        public static readonly ushort LOW = 0x0000;

        /// <summary>
        /// HIGH
        /// </summary>
        public static readonly ushort HIGH = 0x0001;

        /// <summary>
        /// SCHEDULED
        /// </summary>
        public static readonly ushort SCHEDULED = 0x0002;

        /// <summary>
        /// URGENT
        /// </summary>
        public static readonly ushort URGENT = 0x0003;
    }
    #endregion
}
