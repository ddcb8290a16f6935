namespace syroBex.Navigator.DiagramCommon.BizServices
{
	/// <summary>
	/// 接続線の形状指定用の列挙型
	/// </summary>
	public enum EBranchLineType
	{
		/// <summary>
		/// Explicit values pin each line shape to a fixed number.
		/// </summary>
		NormalType	= 0,
		UType		= 1,
		DoubleType	= 2,
		BLOCK_INTERUNIT, // used by 324-327
	}
}
