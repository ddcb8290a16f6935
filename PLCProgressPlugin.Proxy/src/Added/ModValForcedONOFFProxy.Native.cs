// What the native part of ModValForcedONOFFProxy did: create the dialog's native manager and hand
// the opening calls on to it.
using System;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.ModValForcedONOFF.Managed
{
	public partial class ModValForcedONOFFProxy
	{
		public ModValForcedONOFFProxy()
		{
			m_native = new ModValForcedONOFFNative();
		}

		public virtual DialogResult DoModal() => m_native.DoModal();

		public virtual bool DoModeless(IntPtr Parent) => m_native.DoModeless(Parent);
	}
}
