namespace Mileria.SOLNORIA.Protocol.EIP.ParamDefine
{
    /// <summary>
    /// MILALIAScanListType
    /// </summary>
    internal enum MILALIAScanListType
    {
        /// <summary>
        /// SCANNER
        /// </summary>
        SCANNER = 0,

        /// <summary>
        /// ADAPTER
        /// </summary>
        ADAPTER = 1,

        /// <summary>
        /// TAG
        /// </summary>
        TAG = 2,
    }
}
