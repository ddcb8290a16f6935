using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyModeChange.Managed
{
    /// <summary>  操作結果 </summary>
    public enum OpeResult : int
    {
        /// <summary>   成功. </summary>
        Ope_Success = 0,
        /// <summary>   キャンセル。 </summary>
        Ope_Cancel = 1,
        /// <summary>   ユーザ認証のキャンセル時。 </summary>
        Ope_UserAuthCancel = 7,
        /// <summary>   ReadOnlyエラー(モード変更)。 </summary>
        Ope_ReadOnly = 3000,
        /// <summary>   失敗. </summary>
        Ope_Fail = 3001,
    }

	/// <summary>
	/// 運転モード
	/// </summary>
	internal enum OpeMode
	{
		/// <summary>0:安全</summary>
		SafetyMode = 0,

		/// <summary>1:テスト</summary>
		TestMode = 1,

		/// <summary>2:不明</summary>
		Unknown = 2
	}
}
