using System;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using TempTurning = Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Proxy
{
	// The R/Q temperature tuning (312) as the main window opens it (ChildFrame
	// "UnitToolOperation ITempTurningDlg"): it selects its unit and reads its control mode in
	// Initialize first; when that fails the screen closes.
	public class TempTurningDlgProxy : TempTurning.TempTurningDlg, IDialogProviderProxy
	{
		protected override void OnLoad(EventArgs e)
		{
			bool initialized;
			try
			{
				initialized = Initialize();
			}
			catch (ArgumentOutOfRangeException)
			{
				initialized = false;
			}
			if (!initialized)
			{
				BeginInvoke(new Action(Close));
				return;
			}
			base.OnLoad(e);
		}
	}
}
