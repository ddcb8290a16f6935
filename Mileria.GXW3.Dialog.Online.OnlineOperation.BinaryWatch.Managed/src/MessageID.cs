namespace Mileria.GXW3
{
    /// <summary>
    /// allowmainuse:True
    /// </summary>
    class MessageID
    {

        /// <summary>
        /// WM_APP
        /// </summary>
        private const uint WM_APP = 0x8000;	// WM_APP は 0x8000



        /// <summary>
        /// モードレスダイアログ終了メッセージ
        /// </summary>
        public const uint WM_MODELESS_DIALOG_DEACTIVE_MESSAGE = (WM_APP + 1292);

        /// <summary>
        /// ウォッチリストのデータが更新したメッセージ
        /// </summary>
        public const uint WM_DIAGNOSTICS_MONITOR_CHANGE = (WM_APP + 1293);

    }
}
