namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// パケットタイプ
    /// </summary>
    internal static class ST_PARAM_SIM_DEV_COMM_PACKET_TYPE
    {
        /// <summary>送信パケット使用</summary>
        /// <remarks>
        /// ST_PARAM_SIM_DEV_COMM_OP_USE_SEND_PACKET に対応
        /// </remarks>
        public const int PACKET_TYPE_SEND = 0;

        /// <summary>受信パケット使用</summary>
        /// <remarks>
        /// ST_PARAM_SIM_DEV_COMM_OP_USE_RECV_PACKET
        /// </remarks>
        public const int PACKET_TYPE_RECEIVE = 1;
    }
}
