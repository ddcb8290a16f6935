namespace Mileria.GXW3.Utility.Managed.GIDProgramConverter
{
    /// <summary>
    /// ログ種別を表すenum型
    ///    ・Info    ：変換処理に関するログ
    ///    ・Warning ：変換時の注意ログ
    ///    ・Error   ：エラーログ
    ///    ・Status  ：進捗管理ログ
    /// </summary>
    public enum LogType
    {
        /// <summary>
        /// Status marks progress messages and is kept separate from the three severity kinds.
        /// </summary>
        Info,
        Warning,
        Error,
        Status,
        Message,
        NONE
    }
}
