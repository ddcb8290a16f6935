using System;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Proxy
{
	/// <summary>
	/// The translation table as the main window opens it (ChildFrame "UnitToolOperation
	/// ITranslationTableDlg"): its control and grids are set up first; without them the screen
	/// closes.
	/// </summary>
	public class TranslationTableDlgProxy : TranslationTableDlg, IDialogProviderProxy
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
