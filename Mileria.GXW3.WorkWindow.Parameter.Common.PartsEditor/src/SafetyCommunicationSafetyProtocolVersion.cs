namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 安全通信プロトコルバージョン
    /// </summary>
    internal static class SafetyCommunicationSafetyProtocolVersion
    {

        /// <summary>バージョン1</summary>
        public const byte Version1 = 0;

        /// <summary>バージョン2</summary>
        public const byte Version2 = 0x02;

        /// <summary>未指定</summary>
        public const byte None = 0xFF;
    }
}
