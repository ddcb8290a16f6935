using System;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.BuiltInMonitorTypeL;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using DG = Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainDGTypeR;
using TypeL = Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainTypeL;
using TypeR = Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainTypeR;
using TempTurningFXV = Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV;
using UnitTypeFXV = Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainUnitTypeFXV;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Proxy
{
	// The offset/gain dialogs (R type: 261, L type: 057, DG: 262, FXV unit type: 265), the built-in monitor (012) and the FXV temperature tuning (313) as the main
	// window opens them (ChildFrame "UnitToolOperation I<Name>"): each selects its unit and checks
	// its mode in Initialize first; when that fails the screen closes. The offset/gain names carry
	// their type, since both families hold an OffsetGainDADlg.

	public class OffsetGainADDlgTypeRProxy : TypeR.OffsetGainADDlg, IDialogProviderProxy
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

	public class OffsetGainDADlgTypeRProxy : TypeR.OffsetGainDADlg, IDialogProviderProxy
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

	public class OffsetGainTIDlgTypeRProxy : TypeR.OffsetGainTIDlg, IDialogProviderProxy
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

	public class OffsetGainADADlgTypeLProxy : TypeL.OffsetGainADADlg, IDialogProviderProxy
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

	public class OffsetGainDADlgTypeLProxy : TypeL.OffsetGainDADlg, IDialogProviderProxy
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

	public class BuiltInMonitorDlgProxy : BuiltInMonitorDlg, IDialogProviderProxy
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

	public class OffsetGainDGDlgProxy : DG.OffsetGainDGDlg, IDialogProviderProxy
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

	public class OffsetGainADDlgUnitTypeFXVProxy : UnitTypeFXV.OffsetGainADDlg, IDialogProviderProxy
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

	public class OffsetGainDADlgUnitTypeFXVProxy : UnitTypeFXV.OffsetGainDADlg, IDialogProviderProxy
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

	public class TempTurningDlgTypeFXVProxy : TempTurningFXV.TempTurningDlg, IDialogProviderProxy
	{
		protected override void OnLoad(EventArgs e)
		{
			// The dialog reads its unit's input ranges from the open project's unit profile; with
			// no project open the range list stays empty and Initialize stops on it: the screen
			// then closes as after a failed Initialize, instead of taking the main window down.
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
