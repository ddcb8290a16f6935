namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    /// <summary>
    /// 通信セッション情報
    /// </summary>
    public struct ST_SESSION_INFO_MANAGE
    {
        /// <summary>セッション番号</summary>
        public ushort wSessionNo;
        /// <summary>セッションID(16バイト)</summary>
        public byte[] ucSessionID;
    }
}
