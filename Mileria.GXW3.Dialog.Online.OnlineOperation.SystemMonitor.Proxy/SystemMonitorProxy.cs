// The system monitor dialog as the main window and 042's event history open it (plug-in
// "SystemMonitor", interface "ISystemMonitor"): the first commit holds the dialog and its control
// (308) but not the plug-in's proxy. It makes the control and opens the dialog through the
// control's own modeless open, over the system monitor controller the service bus provides.
using System;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Proxy
{
	public class SystemMonitorProxy : ISystemMonitor, IDialogProviderProxy
	{
		SystemMonitorControl m_control;

		public bool DoModeless( IntPtr Parent )
		{
			if( null == m_control )
			{
				m_control = new SystemMonitorControl();
			}
			return m_control.DoModeless();
		}

		public DialogResult DoModal()
		{
			return DialogResult.None;
		}

		public void Dispose()
		{
			if( null != m_control )
			{
				m_control.Close();
				m_control = null;
			}
		}
	}
}
