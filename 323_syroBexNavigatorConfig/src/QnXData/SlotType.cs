namespace syroBex.Navigator.Config.QnXData
{
	using syroBex.Navigator.Config.Utility ;

	/// <summary>スロットタイプ</summary>
	public enum SlotType
	{
		/// <summary>拡張スロット</summary>
		EX = 0 ,
		/// <summary>CPUスロット</summary>
		CPU = 1 ,
		/// <summary>電源スロット</summary>
		POW = 2 ,
		/// <summary>共用スロット</summary>
		Slot = 3 ,
		/// <summary>スロットなし</summary>
		None = 4 ,
	}
}
