namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// パターン
    /// </summary>
    internal static class PatternType
    {
        /// <summary>パターン</summary>
        public static int Pattern;

        /// <summary>デバイス設定パターン</summary>
        public static int iPatternDeviceSet;
        /// <summary>デバイスラッチパターン</summary>
        public static int iPatternDeviceLatch;
    }
}
