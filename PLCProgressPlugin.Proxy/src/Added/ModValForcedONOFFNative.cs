// The native dialog manager the forced ON/OFF proxy holds (m_native), not in the first commit:
// it creates the dialog (part 251) with its manager control, fills it and shows it, modeless over
// the parent window or modally.
using System;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.ModValForcedONOFF.Managed
{
	public class ModValForcedONOFFNative : IDisposable
	{
		private ModValForcedONOFF m_dialog = new ModValForcedONOFF();

		public DialogResult DoModal()
		{
			return m_dialog.Initialize(new ModValForcedONOFFControl()) ? m_dialog.ShowDialog() : DialogResult.Cancel;
		}

		public bool DoModeless(IntPtr Parent)
		{
			if (!m_dialog.Initialize(new ModValForcedONOFFControl()))
			{
				return false;
			}
			m_dialog.Show(Control.FromHandle(Parent));
			return true;
		}

		public void Dispose()
		{
			if (m_dialog != null)
			{
				m_dialog.Dispose();
				m_dialog = null;
			}
		}
	}
}
