namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 安全コード
    /// </summary>
    internal static class SafetyCommunicationSafetyCode
    {
        /// <summary>安全コード最小値</summary>
        public const uint SafetyCodeMinVal = 0;

        /// <summary>安全コード最大値</summary>
        public const uint SafetyCodeMaxVal = 0xFFFFFFFF;
    }
}
