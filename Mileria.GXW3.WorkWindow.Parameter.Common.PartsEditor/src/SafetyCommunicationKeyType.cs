namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// キータイプ
    /// </summary>
    internal static class SafetyCommunicationKeyType
    {
        /// <summary>Delete文字</summary>
        public const char Delete = '\x07';

        /// <summary>BackSpace文字</summary>
        public const char BackSpace = '\x08';

        /// <summary>Ctrl文字</summary>
        public const char Ctrl = '\x0D';
    }
}
