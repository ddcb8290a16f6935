namespace Mileria.SOLNORIA.Communication.Easysocket
{
    /// <summary>
    /// Easysocketエラーコードクラス
    /// </summary>
    public class EasysocketErrorCode
    {
        /// <summary>
        /// 成功
        /// </summary>
        public static readonly int SUCCESS = 0;
        /// <summary>
        /// エラー
        /// </summary>
        public static readonly int FAIL = 1;
        /// <summary>
        /// os1023171(SIM3) CPU数と files数不一致
        /// </summary>
        public static readonly int SIM3_NUM_NOT_MATCH = 268435543;
        /// <summary>
        /// os1022553(D-Bus) オブジェクトアクセスエラー
        /// </summary>
        public static readonly int OBJECT_ACCESS = 268435468;
        /// <summary>
        /// os1610748(SIM-Socket) ユーザー認証無効時エラー
        /// </summary>
        public static readonly int AUTHENTICATION_DISABLED_ERROR = 25174206;
        /// <summary>
        /// os1034816(SIM-Socket) 未ログイン時エラー
        /// </summary>
        public static readonly int AUTHENTICATION_NO_LOGON_ERROR = 17449728;
    }
}
