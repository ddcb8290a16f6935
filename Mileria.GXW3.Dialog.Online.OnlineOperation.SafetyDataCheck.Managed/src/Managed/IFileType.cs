namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyDataCheck.Managed
{
	/// <summary>
	/// File type apply to SafetyDataCheck.
	/// </summary>
	public enum IFILETYPE
	{
		/// <summary>Unknown file type.</summary>
		ESDEF_FILETYPE_UNKNOWN = 0,
		/// <summary>Safety CPU parameter file.</summary>
		ESDEF_FILETYPE_SAFETYCPUPARA,
		/// <summary>Safety system parameter file.</summary>
		ESDEF_FILETYPE_SAFETYSYSPARA,
		/// <summary>Safety unit parameter file.</summary>
		ESDEF_FILETYPE_SAFETYUNITPARA,
		/// <summary>Safety unit parameter file except recalculation.</summary>
		ESDEF_FILETYPE_SAFETYUNITPARA_EX, 
		/// <summary>Safety program file.</summary>
		ESDEF_FILETYPE_SAFETYPROGRAM,
		/// <summary>Safety function block file.</summary>
		ESDEF_FILETYPE_SAFETYFB,
		/// <summary>Safety function file.</summary>
		ESDEF_FILETYPE_SAFETYFUN,
		/// <summary>Not a file.</summary>
		ESDEF_FILETYPE_NOTFILE = -1,
	}
}
