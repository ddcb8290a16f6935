namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// EIPフィルタリング設定エラーパス
    /// </summary>
    internal static class NetEIPFilter_ErrorCode
    {
        /// <summary>開始IPアドレス</summary>
        public const uint ErrPos_StartIPAddress = 1;
        /// <summary>終了IPアドレス</summary>
        public const uint ErrPos_EndIPAddress = 2;
        /// <summary>除外IPアドレス</summary>
        public const uint ErrPos_ExcludeIPAddress = 3;
    }
}
