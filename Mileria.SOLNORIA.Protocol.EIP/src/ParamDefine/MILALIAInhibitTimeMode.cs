namespace Mileria.SOLNORIA.Protocol.EIP.ParamDefine
{
    /// <summary>
    /// MILALIAInhibitTimeMode
    /// </summary>
    internal enum MILALIAInhibitTimeMode
    {
        /// <summary>
        /// default mode
        /// </summary>
        DEFAULT_MODE = 0,

        /// <summary>
        /// Un-activated mode
        /// </summary>
        UN_ACTIVATED_MODE = 1,

        /// <summary>
        /// Custom mode
        /// </summary>
        CUSTOM_MODE = 2,
    }
}
