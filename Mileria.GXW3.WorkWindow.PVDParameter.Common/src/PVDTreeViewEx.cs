/*
 * Tree view that swallows left-button double-clicks before base handling.
 */
using System;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
	public class PVDTreeViewEx : TreeView
	{
		private const int WM_LBUTTONDBLCLK = 0x0203;

		protected override void WndProc(ref Message m)
		{
			if (WM_LBUTTONDBLCLK == m.Msg)
			{
				// Marks the message handled, and base WndProc never sees it.
				m.Result = IntPtr.Zero;
				return;
			}

			base.WndProc(ref m);
		}
	}
}
