namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyDataCheck.Managed
{
	/// <summary>
	/// Return code for SafetyDataCheck.
	/// </summary>
	public enum ReturnType
	{
		/// <summary>Normal end.</summary>
		Success = 0,
		/// <summary>System error.</summary>
		SysErr,
		/// <summary>Connection destination error.</summary>
		CnctErr,
		/// <summary>Abnormal end.</summary>
		Fail,
		/// <summary>Error in return code.</summary>
		FailErrCode,
		/// <summary>User authentication cancelled.</summary>
		UserAuthCancel = 7
	}
}
