namespace Mileria.SOLNORIA.Protocol.EIP.ParamDefine
{
    /// <summary>
    /// ConnectionTreeNodeType
    /// </summary>
    public enum ConnectionTreeNodeType
    {
        /// <summary>
        /// MASTERSTATION
        /// </summary>
        MASTERSTATION,
        /// <summary>
        /// ADAPTER
        /// </summary>
        ADAPTER,
        /// <summary>
        /// TAG
        /// </summary>
        TAG,
        /// <summary>
        /// SCANNER
        /// </summary>
        SCANNER,
        /// <summary>
        /// LOCALSTAION
        /// </summary>
        LOCALSTAION,
        /// <summary>
        /// Module
        /// </summary>
        MODULE,
        /// <summary>
        /// CONNECTION
        /// </summary>
        CONNECTION
    }
}
