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
		AV = 5, // used by 324-327
		B, // used by 324-327
		C, // used by 324-327
		CONTROLLER_SLOT, // used by 324-327
		D, // used by 324-327
		EXTERN, // used by 324-327
		ExSlotSlot, // used by 324-327
		FIXED, // used by 324-327
		GENERAL_SLOT, // used by 324-327
		GSlot, // used by 324-327
		MEMORY_CARD, // used by 324-327
		NOMAL, // used by 324-327
		POWER, // used by 324-327
		POWER_SLOT, // used by 324-327
		PowerSlot, // used by 324-327
		SlotSlot, // used by 324-327
	}
}
