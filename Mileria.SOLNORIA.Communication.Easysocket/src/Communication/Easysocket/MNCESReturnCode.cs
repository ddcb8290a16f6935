namespace Mileria.SOLNORIA.Communication.Easysocket
{
    /// <summary>
    /// Easysocket処理戻り値クラス
    /// </summary>
    public class MNCESReturnCode
    {
        /// <summary>
        /// 成功時の戻り値
        /// </summary>
        public static readonly int SUCCESS = 0;
        /// <summary>
        /// 内部エラー時の戻り値
        /// </summary>
        public static readonly int SYSTEM_ERROR = 1;
        /// <summary>
        /// Easysocketエラー時の戻り値
        /// </summary>
        public static readonly int EASYSOCKET_ERROR = 2;
        /// <summary>
        /// Easysocket認証OFF時の戻り値
        /// </summary>
        public static readonly int EASYSOCKET_AUTHENTICATION_DISABLED = 3;
        /// <summary>
        /// Easysocket未ログイン時の戻り値
        /// </summary>
        public static readonly int EASYSOCKET_AUTHENTICATION_NO_LOGON = 4;
    }
}
