namespace Mileria.GXW3.Domain.Managed.Lang
{
	/// <summary>
	/// Values are spaced by 10, with -1 for invalid; new kinds can fit between existing values
	/// without renumbering.
	/// </summary>
	public enum Em_Msf_SystemLbl_AppType
	{
        /// <summary>invalid all</summary>  
		MSFDEF_SYSTEMLBL_APPTYPE_INVALID		= -1,		
        /// <summary>system label definition</summary>  
		MSFDEF_SYSTEMLBL_APPTYPE_DEFINITION	    =  0,		
        /// <summary>system label assign</summary>  
		MSFDEF_SYSTEMLBL_APPTYPE_ASSIGN		    = 10,		
        /// <summary>system label reference</summary>  
		MSFDEF_SYSTEMLBL_APPTYPE_REFERENCE		= 20,
        /// <summary>system label reference safety check</summary>  
		MSFDEF_SYSTEMLBL_APPTYPE_NOPROJECT		= 30,		
	}
}
