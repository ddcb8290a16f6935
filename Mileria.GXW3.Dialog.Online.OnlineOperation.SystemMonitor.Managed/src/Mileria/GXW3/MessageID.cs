namespace Mileria.GXW3
{
    /// <summary>
    /// Holds application-private message numbers; each must stay distinct from the others.
    /// </summary>
    internal class MessageID
    {
        /// <summary>
        /// 0x8000 is the Win32 WM_APP base; offsets above it avoid clashing with system-defined
        /// window messages.
        /// </summary>
        private const uint WM_APP = 0x8000;

        /// <summary>
        /// Posted to owner form when the modeless dialog deactivate, show mainframe form
        /// </summary>
        public const uint WM_MODELESS_DIALOG_DEACTIVE_MESSAGE = WM_APP + 1292;

        /// <summary>
        /// システム情報Viewerのﾓﾆﾀ変更通知メッセージ
        /// </summary>
        public const uint WM_DIAGNOSTICS_MONITOR_CHANGE = WM_APP + 1293;
    }
}
