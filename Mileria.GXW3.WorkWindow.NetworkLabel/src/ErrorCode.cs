namespace Mileria.GXW3.WorkWindow.NetworkLabel
{
    /// <summary>
    /// エラー定義
    /// </summary>
	public enum ErrorCode : int	{
		/// <summary>
        /// 成功
        /// </summary>
		CODE_SUCCESS				= 0,
		
        /// <summary>
        /// メモリ不足が発生
        /// </summary>
		CODE_OUT_OF_MEMORY,

        /// <summary>
        /// 実行例外エラー
        /// </summary>
		CODE_EXCEPTION,
	};
}
