namespace Mileria.SOLNORIA.Protocol.EIP.ParamDefine
{
    #region class MILALIADatatype
    /// <summary>
    /// MILALIADatatype
    /// </summary>
    static class MILALIADatatype
    {
        /// <summary>
        /// none
        /// </summary>
        public static readonly ushort NONE = 0x0000;

        /// <summary>
        /// INT
        /// </summary>
        public static readonly ushort INT_TYPE = 0x00C3;

        /// <summary>
        /// DINT
        /// </summary>
        public static readonly ushort DINT_TYPE = 0x00C4;
    }
    #endregion
}
