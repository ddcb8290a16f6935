using System;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using TypeR = Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Proxy
{
	// The R type waveform maker (093) as the main window opens it (ChildFrame "UnitToolOperation
	// IMakeWaveformDlgTypeR"): Initialize builds the dialog; when it fails the screen closes.
	public class MakeWaveformDlgTypeRProxy : TypeR.MakeWaveformDlg, IDialogProviderProxy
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
