namespace Mileria.GXW3
{
    /// <summary>
    /// メッセージIDクラス
    /// </summary>
    internal class MessageID
    {
        /// <summary>
        /// これ以降のWindowsメッセージ番号を使用する
        /// </summary>
        private const uint WM_APP = 0x8000;

        /// <summary>
        /// [WM_APP+0x50C] モーダルレスDialogを非アクティブ化する
        /// </summary>
        public const uint WM_MODELESS_DIALOG_DEACTIVE_MESSAGE = WM_APP + 0x50C;

        /// <summary>
        /// [WM_APP+0x50D] 診断機能の監視状態の変更
        /// </summary>
        public const uint WM_DIAGNOSTICS_MONITOR_CHANGE = WM_APP + 0x50D;
    }
}
