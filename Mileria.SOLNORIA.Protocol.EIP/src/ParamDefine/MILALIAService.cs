namespace Mileria.SOLNORIA.Protocol.EIP.ParamDefine
{
    #region class MILALIAService
    /// <summary>
    /// MILALIAService
    /// </summary>
    static class MILALIAService
    {
        /// <summary>
        /// none
        /// </summary>
        public static readonly ushort NONE = 0x0000;

        /// <summary>
        /// READ
        /// </summary>
        public static readonly ushort READ = 0x004C;

        /// <summary>
        /// WRITE
        /// </summary>
        public static readonly ushort WRITE = 0x004D;
    }
    #endregion
}
