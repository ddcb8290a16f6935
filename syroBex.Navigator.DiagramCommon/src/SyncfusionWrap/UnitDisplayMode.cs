namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
	public enum UnitDisplayMode
	{
		/// <summary>
		/// UnKnown is zero, so an unset mode is not a valid display mode.
		/// </summary>
		UnKnown,		// 不明
		FigureMode,		// 図表示
		TextMode		// 文字表示
	}
}
