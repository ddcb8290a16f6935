namespace Mileria.GXW3
{
	/// <summary>
	/// JumpTypeDetail
	/// </summary>
	public enum JumpTypeDetail
	{
		/// <summary>詳細検索 単一ＹＣＦ条件 (ワイルドカード検索)</summary>
		JUMP_TD_SEARCH_ONE = 1				// 詳細検索 単一ＹＣＦ条件 (ワイルドカード検索)
	}
}
