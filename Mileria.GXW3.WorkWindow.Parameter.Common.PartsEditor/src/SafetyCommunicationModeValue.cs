namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 送信モード
    /// </summary>
    internal static class SafetyCommunicationModeValue
    {
        /// <summary>ユニキャストモード</summary>
        public const int UnicastMode = 0;
        
        /// <summary>マルチキャストモード</summary>
        public const int MulticastMode = 1;
    }
}
