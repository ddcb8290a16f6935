namespace Mileria.SOLNORIA.Protocol.EIP.ParamDefine
{
    #region class MILALIALargeForwardOpen
    /// <summary>
    /// MILALIALargeForwardOpen
    /// </summary>
    static class MILALIALargeForwardOpen
    {
        /// <summary>
        /// Large_Forward_OpenAUTOUSE
        /// </summary>
        public static readonly ushort AUTO_USE = MILALIAConnectionDetailRangeDefine.DATA_SIZE_4.MIN;

        /// <summary>
        /// Large_Forward_OpenALWAYSUSE
        /// </summary>
        public static readonly ushort ALWAYS_USE = MILALIAConnectionDetailRangeDefine.DATA_SIZE_4.MAX;
    }
    #endregion
}
