namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyDataCheck.Managed
{
	/// <summary>
	/// Folder type apply to SafetyDataCheck.
	/// </summary>
	public enum IFOLDERTYPE
	{
		/// <summary>Parameter.</summary>
		FLDTYPE_PARAMETER = 0,
		/// <summary>Program.</summary>
		FLDTYPE_PROGRAM,
		/// <summary>Program item.</summary>
		FLDTYPE_PROGRAM_ITEM,
	}
}
