namespace syroBex.Navigator.DiagramCommon.BizServices
{
	/// <summary>
	/// 表示コネクトの種類
	/// </summary>
	public enum ConnectInfo
	{
		/// <summary>
		/// Empty is the default value, meaning no connect info is shown.
		/// </summary>
		Empty,
		IFInfo,
		CHInfo
	}
}
