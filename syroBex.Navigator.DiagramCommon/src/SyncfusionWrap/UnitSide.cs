namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
	public enum UnitSide
	{
		/// <summary>
		/// UnKnown is zero, so it is the default side.
		/// </summary>
		UnKnown,	// 不明
		Left,		// 左
		Right		// 右
	}
}
