using System;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeR;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Proxy
{
	/// <summary>
	/// The positioning monitor as the main window opens it (ChildFrame "UnitToolOperation
	/// IPositioningMonitorDlg"): the unit is selected first; without one the screen closes.
	/// </summary>
	public class PositioningMonitorDlgProxy : PositioningMonitorDlg, IDialogProviderProxy
	{
		protected override void OnLoad(EventArgs e)
		{
			if (!Initialize())
			{
				BeginInvoke(new Action(Close));
				return;
			}
			base.OnLoad(e);
		}
	}

	/// <summary>
	/// The positioning test as the main window opens it (ChildFrame "UnitToolOperation
	/// IPositioningTestDlg"): the unit is selected first; without one the screen closes.
	/// </summary>
	public class PositioningTestDlgProxy : PositioningTestDlg, IDialogProviderProxy
	{
		protected override void OnLoad(EventArgs e)
		{
			if (!Initialize())
			{
				BeginInvoke(new Action(Close));
				return;
			}
			base.OnLoad(e);
		}
	}
}
