namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ネットワークの割込み設定の数値表記
    /// </summary>
    internal static class NetInterruptRadix
    {
        /// <summary>10進数</summary>
        public const ushort Radix10 = 0;

        /// <summary>16進数</summary>
        public const ushort Radix16 = 1;

    }
}
