namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ネットワークの割込み設定のデバイスの種類
    /// </summary>
    internal static class NetInterruptDevType
    {
        /// <summary>ビット</summary>
        public const ushort Bit = 0;

        /// <summary>ワード</summary>
        public const ushort Word = 1;

        /// <summary>チャンネル</summary>
        public const ushort Chanel = 2;

    }
}
