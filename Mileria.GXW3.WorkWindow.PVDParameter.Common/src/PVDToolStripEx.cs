/*
 * Tool strip whose first click in an inactive window reaches its items instead of only activating
 * the window.
 */
using System;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
	internal class PVDToolStripEx : ToolStrip
	{
		private const UInt32 WM_MOUSEACTIVATE = 0x0021;
		private const UInt32 MA_ACTIVATE = 1;
		private const UInt32 MA_ACTIVATEANDEAT = 2;

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			// Base handling may answer activate-and-discard; changing it to activate-only keeps
			// the click.
			if ((WM_MOUSEACTIVATE == m.Msg) &&
				((IntPtr)MA_ACTIVATEANDEAT == m.Result))
			{
				m.Result = (IntPtr)MA_ACTIVATE;
			}
		}
	}
}
