namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// IPアドレス
    /// </summary>
    internal static class SafetyCommunicationIPAddressRange 
    {
        /// <summary>IPアドレス最小値</summary>
        public const uint IPAddressMinVal = 1;

        /// <summary>IPアドレス最大値</summary>
        public const uint IPAddressMaxVal = 0xDFFFFFFE;
    }
}
