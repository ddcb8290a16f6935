namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
	/// <summary>
	/// Orientationクラスに定義された縦方向、横方向を参照できないので
	/// Orientation列挙値を保持する列挙子
	/// 自動接続できるポイントの上下左右を見るために取得している
	/// </summary>
	public enum OrientationType
	{
		/// <summary>
		/// Mirrors Orientation for checking the sides where auto-connection can happen.
		/// </summary>
		Horizontal,
		Vertical,
		None
	}
}
