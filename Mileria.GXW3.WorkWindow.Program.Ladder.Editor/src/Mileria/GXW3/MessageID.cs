namespace Mileria.GXW3
{
	/// <summary>
	/// The class of MessageID.<br></br>
	/// </summary>
	internal class MessageID
	{
		/// <summary>
		/// Definition of user message<br></br>
		/// </summary>
		private const uint WM_APP = 0x8000;
		/// <summary>
		/// These numbers sit in the application range, so 0x8000 + 0x50C gives 0x850C, and the next
		/// gives 0x850D.
		/// </summary>
		public const uint WM_MODELESS_DIALOG_DEACTIVE_MESSAGE   = WM_APP + 0x50C; 
		public const uint WM_DIAGNOSTICS_MONITOR_CHANGE         = WM_APP + 0x50D; 
	}
}
