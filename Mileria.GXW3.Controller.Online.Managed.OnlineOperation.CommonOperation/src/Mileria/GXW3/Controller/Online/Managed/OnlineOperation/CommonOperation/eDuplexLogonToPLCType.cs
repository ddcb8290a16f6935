namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    /// <summary>
    /// The values are passed as the int lLogonType to ShowUserAuthLogonDlgToPLC, so they must stay
    /// stable.
    /// </summary>
    public enum eDuplexLogonToPLCType
    {
        /// <summary>
        /// 両方のCPUにログイン（常置・予備機どちらか片方、どちらか片方接続できなかった場合はエラー）
        /// </summary>
        Either = 0,

        /// <summary>
        /// 両方のCPUにログイン（常置・予備機どちらも接続できなかった場合はエラー
        /// </summary>
        Both = 1,

        /// <summary>
        /// 両方のCPUにログイン（状態に関係なく強制的にログイン。予備機側はリモートロックが掛かっていても強制的に）
        /// </summary>
        BothForce = 2,

        /// <summary>
        /// 指定が有効な方のCPUにログイン（常置・予備機どちらかが有効ならログイン
        /// </summary>
        EitherForce = 3,

		/// <summary>
		/// 強制ログイン可否チェック用（リモート操作の補足で使われる）
		/// </summary>
		CheckEnableBothForce =4
    }
}
