namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 数値表示のフォーマット値
    /// </summary>
    internal static class SafetyCommunicationRadix
    {
        /// <summary>10進数 フォーマット文字値</summary>
        public const string Radix10="D";

        /// <summary>16進数 フォーマット文字値</summary>
        public const string Radix16 = "X";

        /// <summary>16進数 フォーマット文字値</summary>
        public const string Radix16Format = "X{0}";
    }
}
