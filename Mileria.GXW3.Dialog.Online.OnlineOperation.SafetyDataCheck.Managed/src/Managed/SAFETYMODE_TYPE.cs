namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyDataCheck.Managed
{
	/// <summary>
	/// Safety mode type.
	/// </summary>
	public enum SAFETYMODE_TYPE
	{
		/// <summary>Safety mode.</summary>
		SAFETYMODE_TYPE_SAFETYMODE = 0,

		/// <summary>Test mode.</summary>
		SAFETYMODE_TYPE_TESTMODE,

		/// <summary>Disabled mode.</summary>
		SAFETYMODE_TYPE_DISABLE,
	}

	/// <summary>
	/// Connection information for the safety data check.
	/// </summary>
	public struct ST_SAFETYCHK_CON_INFO
	{
		/// <summary>Connection type.</summary>
		public string szConType;

		/// <summary>
		/// CPU name.
		/// </summary>
		public string szCPUName;

		/// <summary>
		/// Header string.
		/// </summary>
		public string szHeadStr;

		/// <summary>
		/// Safety mode.
		/// </summary>
		public string szSafetyMode;
	}
}
