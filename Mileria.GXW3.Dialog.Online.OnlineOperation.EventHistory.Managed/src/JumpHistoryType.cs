namespace Mileria.GXW3
{
	/// <summary>
	/// JumpHistoryType
	/// </summary>
	public enum JumpHistoryType
	{
		/// <summary>履歴 全て (ローカルデータ)</summary>
		JUMP_HISTORY_TYPE_ALL = 1			// 履歴 全て (ローカルデータ)
	}
}
