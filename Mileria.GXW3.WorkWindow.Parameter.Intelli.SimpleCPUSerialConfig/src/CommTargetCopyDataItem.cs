namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
    /// <summary>
    /// 交信は2、3は0fffh、4、5はFFFFFFFFhで設定されている
    /// 転送は、1～5は交信と同様
    /// </summary>
    static class CommTargetCopyDataItem
    {
        /// <summary>
        /// チャンネルNo.
        /// </summary>
        public const uint ChannelNo = 0;

        /// <summary>
        /// エリアコード
        /// </summary>
        public const uint AreaCode = 1;

        /// <summary>
        /// 通信ユニット種類
        /// </summary>
        public const uint UnitKind = 2;

        /// <summary>
        /// 詳細1
        /// </summary>
        public const uint Option1 = 3;

        /// <summary>
        /// 詳細2
        /// </summary>
        public const uint Option2 = 4;

        /// <summary>
        /// コピーする要素数
        /// </summary>
        public const uint CopySize = 5;
    }
}
