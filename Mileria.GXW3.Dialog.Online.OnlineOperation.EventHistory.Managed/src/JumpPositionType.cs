namespace Mileria.GXW3
{
	/// <summary>
	/// JumpPositionType
	/// </summary>
	public enum JumpPositionType
	{
		/// <summary>ジャンプ　結果表示 JUMP_VIEW_POS</summary>
		JUMP_POSITION_VIEW_POS = 0			// ジャンプ　結果表示 JUMP_VIEW_POS
	}
}
