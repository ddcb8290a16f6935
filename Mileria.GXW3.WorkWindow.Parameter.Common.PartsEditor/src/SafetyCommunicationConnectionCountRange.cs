namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 接続数
    /// </summary>
    internal static class SafetyCommunicationConnectionCountRange
    {
        /// <summary>接続数最小値</summary>
        public const uint ConnectionCountMinVal = 1;

        /// <summary>接続数最大値</summary>
        public const uint ConnectionCountMaxVal = 3;
    }
}
