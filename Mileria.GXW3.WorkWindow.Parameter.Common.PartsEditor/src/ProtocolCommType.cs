namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 打合せプロトコルの方式を表す列挙型とその定義を持つクラス
    /// </summary>
    internal static class ProtocolCommType
    {
        /// <summary>送信専用</summary>
        public const int SendOnly = 0;

        /// <summary>受信専用</summary>
        public const int ReceiveOnly = 1;

        /// <summary>双方向</summary>
        public const int SendAndReceive = 2;

    }
}
