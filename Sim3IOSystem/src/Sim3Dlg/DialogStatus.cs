namespace Sim3Dlg
{
    /// <summary>
    /// ダイアログ状態
    /// </summary>    
    public enum DialogStatus : int
    {
        /// <summary>未使用</summary>
        STATUS_NOUSE = 0,
        /// <summary>起動</summary>
        STATUS_STANDBY = 1,
        /// <summary>起動OK</summary>
        STATUS_START_SUCCESS = 2,
        /// <summary>起動NG</summary>
        STATUS_START_FAILED = 3,
        /// <summary>終了</summary>
        STATUS_FIN = 4
    }
}
