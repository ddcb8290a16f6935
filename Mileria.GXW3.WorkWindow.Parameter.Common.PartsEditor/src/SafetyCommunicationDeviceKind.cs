namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// デバイス種別
    /// </summary>
    internal static class SafetyCommunicationDeviceKind
    {
        /// <summary>未指定</summary>
        public const int None = 0;

        /// <summary>内部M</summary>
        public const int M = 1;

        /// <summary>外部入力X</summary>
        public const int X = 0x10;

        /// <summary>外部出力Y</summary>
        public const int Y = 0x11;

        /// <summary>リンクBデバイス</summary>
        public const int B = 0x14;

        /// <summary>データレジスタD</summary>
        public const int D = 0x20;

        /// <summary>リンクWデバイス</summary>
        public const int W = 0x30;

        /// <summary>タイマー現在値</summary>
        public const int T = 0x42;

        /// <summary>カウンタ現在値</summary>
        public const int C = 0x46;

        /// <summary>積算タイマ現在値</summary>
        public const int ST = 0x4A;

        /// <summary>特殊入出力リレー</summary>
        public const int SA = 0xD3;
    }
}
