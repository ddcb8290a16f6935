using System;
using System.Windows.Forms;

namespace Mileria.GXW3.ServiceBus.Managed.Dialog
{
	/// <summary>
	/// What every dialog the DialogProvider hands out offers its caller: show it modally and get how
	/// the user closed it, or show it modeless over the given parent window (true when it opened).
	/// </summary>
	public interface IDialog
	{
		DialogResult DoModal();

		bool DoModeless(IntPtr Parent);
	}
}
