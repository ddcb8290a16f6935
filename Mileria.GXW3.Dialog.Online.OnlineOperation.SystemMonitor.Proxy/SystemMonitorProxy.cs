// The system monitor dialog as the main window and 042's event history open it (plug-in
// "SystemMonitor", interface "ISystemMonitor"): the first commit holds the dialog and its control
// (308) but not the plug-in's proxy. The control reads the open project (duplex or not), so the
// proxy makes it only when a project is open (with none, the item opens nothing), and opens the
// dialog through the control's own modeless open, over the system monitor controller the service
// bus provides.
using System;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Proxy
{
	public class SystemMonitorProxy : ISystemMonitor, IDialogProviderProxy
	{
		SystemMonitorControl m_control;

		static bool IsProjectOpen()
		{
			using( EntityProvider provider = new EntityProvider() )
			{
				IRoot root = provider.FindRoot( "Project" );
				return null != root && 0 < root.FindDescendants( ProjectTypes.Project ).Length;
			}
		}

		public bool DoModeless( IntPtr Parent )
		{
			if( !IsProjectOpen() )
			{
				return false;
			}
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
