using System;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Proxy
{
	/// <summary>
	/// The axis trace as the main window opens it (ChildFrame "UnitToolOperation ITraceAxisDlg"):
	/// its manager shows the trace dialog for waveform data (trace type 4).
	/// </summary>
	public class TraceAxisDlgProxy : Form, IDialogProviderProxy
	{
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			BeginInvoke(new Action(() =>
			{
				TraceMng manager = new TraceMng();
				if (manager.Initialize())
				{
					manager.ShowIntalliTrace(4);
				}
				Close();
			}));
		}
	}
}
