namespace Mileria.GXW3
{
	/// <summary>
	/// ジャンプ履歴の種別です
	/// </summary>
	public enum JumpHistoryType : int
	{
		/// <summary>
		/// Numbering starts at 1, not 0.
		/// </summary>
		JUMP_HISTORY_TYPE_ALL = 1,
	}

	/// <summary>
	/// ジャンプ位置の種別です
	/// </summary>
	public enum JumpPositionType : int
	{
		JUMP_POSITION_VIEW_POS = 0,
	}

	/// <summary>
	/// ジャンプ種別の詳細です
	/// </summary>
	public enum JumpTypeDetail : int
	{
		JUMP_TD_SEARCH_ONE = 1,
	}
}

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.ModValForcedONOFF.Managed
{
	/// <summary>
	/// 入出力状態強制 ON/OFF 指定ダイアログの結果です
	/// </summary>
	public enum result : int
	{
		/// <summary>
		/// Values are fixed explicitly, so SUCCESS stays 0 and CANCEL stays 1 for callers that
		/// compare or store the raw integer.
		/// </summary>
		SUCCESS = 0,
		CANCEL = 1,
	}
}
