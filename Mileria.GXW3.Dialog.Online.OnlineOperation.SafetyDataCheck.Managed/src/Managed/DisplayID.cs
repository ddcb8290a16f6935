namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyDataCheck.Managed
{
	/// <summary>
	/// Display ID definition for Help.
	/// </summary>
	public enum DisplayID
	{
		/// <summary>Safety data check dialog.</summary>
		DISPID_SafetyDataCheckDialog,
		/// <summary>Safety data check detail dialog.</summary>
		DISPID_SafetyDataCheckDetailDialog,
		/// <summary>Safety project history detail dialog.</summary>
		DISPID_SafetyProjectHistoryDetailDialog,
	}
}
