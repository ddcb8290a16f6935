namespace syroBex.Navigator.DiagramCommon.BizServices
{
	/// <summary>
	/// オプションユニットタイプ：分類せず
	/// </summary>
	public enum DataUnitType
	{
		/// <summary>
		/// Explicit values; keep them when adding members, since callers may rely on the numbers.
		/// </summary>
		LJ71C24= 14,			// LJ71C24
		LJ71C24_R2= 15,			// LJ71C24(R2)
	}
}
