// The window part of the native dialog managers behind the PLC progress proxies: when the managed
// dialog accepts a modeless open, the manager shows its window over the parent window.
using System;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed
{
	internal static class NativeDialogWindow
	{
		public static bool ShowModeless(Form dialog, bool accepted, IntPtr parent)
		{
			if (accepted && !dialog.Visible)
			{
				dialog.Show(Control.FromHandle(parent));
			}
			return accepted;
		}
	}
}
