namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 相手局
    /// </summary>
    internal static class SafetyCommunicationCommunicationTarget
    {
        /// <summary>設定しない</summary>
        public const int None = 0;

        /// <summary>同一ネットワーク</summary>
        public const int SameNetwork = 1;
    }
}
