namespace Mileria.SOLNORIA.MainFrm
{
	/// <summary>
	/// プロトコル定義
	/// </summary>
	internal static class SOLNORIAProtocol
	{
		/// <summary>
		/// EIP
		/// </summary>
		public static readonly string PROTOCOL_EIP					= "EIP";

		/// <summary>
		/// EIP_REFRESHCONFIG
		/// </summary>
		public static readonly string PROTOCOL_EIP_REFRESHCONFIG	= "EIP_REFRESHCONFIG";
	}

}
