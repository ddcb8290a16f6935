using System;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.AutoTuningTypeL;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.FreeOpeFuncADTypeL;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PresetL;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ServiceAccountSetting;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Proxy
{
	/// <summary>
	/// The service account setting screen as the main window opens it (ChildFrame
	/// "UnitToolOperation IServiceAccountSettingDialog"): the unit and the security password are asked
	/// for first; without them the screen closes.
	/// </summary>
	public class ServiceAccountSettingDialogProxy : ServiceAccountSettingDialog, IDialogProviderProxy
	{
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (!Initialize())
			{
				BeginInvoke(new Action(Close));
			}
		}
	}

	/// <summary>
	/// The preset monitor as the main window opens it (ChildFrame "UnitToolOperation IPresetLDlg"):
	/// its manager asks for the unit and shows the monitor dialog.
	/// </summary>
	public class PresetLDlgProxy : Form, IDialogProviderProxy
	{
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			BeginInvoke(new Action(() =>
			{
				PresetLMgr manager = new PresetLMgr();
				if (manager.Initialize())
				{
					manager.ShowDialog();
				}
				Close();
			}));
		}
	}

	/// <summary>
	/// The free operation (AD) screen as the main window opens it (ChildFrame
	/// "UnitToolOperation IIntelliADFreeOpeFuncDlg"): its data manager is set up first; without it
	/// the screen closes.
	/// </summary>
	public class IntelliADFreeOpeFuncDlgProxy : IntelliADFreeOpeFuncDlg, IDialogProviderProxy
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
	/// The auto tuning monitor as the main window opens it (ChildFrame
	/// "UnitToolOperation IAutoTuningDlgQ64TC"): the target unit is selected first; without one the
	/// screen closes.
	/// </summary>
	public class AutoTuningDlgQ64TCProxy : AutoTuningDlgQ64TC, IDialogProviderProxy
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
