namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 安全通信デバイスの種類
    /// </summary>
    internal static class SafetyCommunicationDevType
    {
        /// <summary>ビット</summary>
        public const ushort Bit = 0;

        /// <summary>ワード</summary>
        public const ushort Word = 1;
    }
}
