/*
 * Defines custom window message numbers above WM_APP (0x8000) for modeless-dialog and
 * monitor-change notifications.
 */
namespace Mileria.GXW3
{
	internal class MessageID
	{
		private const uint WM_APP = 0x8000U;

		//WPARAM:NULL	LPARAM:NULL
		public const uint WM_MODELESS_DIALOG_DEACTIVE_MESSAGE = (WM_APP + 1292U);
		public const uint WM_DIAGNOSTICS_MONITOR_CHANGE = (WM_MODELESS_DIALOG_DEACTIVE_MESSAGE + 1U);
	}
}
