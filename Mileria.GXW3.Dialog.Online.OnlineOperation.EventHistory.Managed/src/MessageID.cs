/*
 * Defines two application-private window message numbers as fixed offsets from the WM_APP base.
 */
namespace Mileria.GXW3
{
    internal class MessageID
    {
        /// <summary>
        /// Equals Win32 WM_APP, so for example 0x8000 + 1292 = 0x850C.
        /// </summary>
        private const uint WM_APP = 0x8000;

        /// <summary>
        /// WM_MODELESS_DIALOG_DEACTIVE_MESSAGE
        /// </summary>
        public const uint WM_MODELESS_DIALOG_DEACTIVE_MESSAGE = WM_APP + 1292;

        /// <summary>
        /// [診断]-[システムモニタ]-[更新]メニューのチェック状態変更
        /// </summary>
        public const uint WM_DIAGNOSTICS_MONITOR_CHANGE = WM_APP + 1293;
    }
}
