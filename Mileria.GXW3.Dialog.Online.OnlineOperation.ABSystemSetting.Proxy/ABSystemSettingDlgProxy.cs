// The A/B system setting dialog as the main window opens it (ChildFrame "ABSystemSetting
// IABSystemSettingDlg"): the first commit holds the dialog (001) but nothing that opens it. Its
// control takes the redundant controller for the first connection (group 0, connection 0); when
// the service bus has none the dialog closes.
using System;
using Mileria.GXW3.Dialog.Online.OnlineOperation.ABSystemSetting.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.ABSystemSetting.Proxy
{
	public class ABSystemSettingDlgProxy : ABSystemSettingDlg, IDialogProviderProxy
	{
		protected override void OnLoad( EventArgs e )
		{
			ABSystemSettingControl control = new ABSystemSettingControl();
			bool bConnected = control.Initialize( 0, 0 );
			// The dialog takes its control either way, as closing it terminates the control.
			Initialize( control );
			base.OnLoad( e );
			if( !bConnected )
			{
				BeginInvoke( new Action( Close ) );
			}
		}
	}
}
