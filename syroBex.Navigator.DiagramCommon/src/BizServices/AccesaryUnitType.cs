namespace syroBex.Navigator.DiagramCommon.BizServices
{
	/// <summary>
	/// オプションユニットタイプ：分類せず
	/// </summary>
	public enum AccesaryUnitType
	{
		/// <summary>
		/// Explicit value; stored or compared numbers depend on it staying fixed.
		/// </summary>
		L6DSPU = 1,
	}
}
