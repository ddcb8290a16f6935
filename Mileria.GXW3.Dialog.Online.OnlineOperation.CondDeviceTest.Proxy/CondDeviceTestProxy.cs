// The conditional device test list (confirm/modify) dialog as the main window opens it
// (ChildFrame "CondDeviceTest ICondDeviceTest"): the first commit holds the dialog (023) but
// nothing that opens it. Its control reads the open project when it is made, so the proxy makes
// it only when a project is open (with none, the item opens nothing), and opens the dialog
// through the control's own modeless open, over the conditional device test controller the
// service bus provides.
using System;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Online.OnlineOperation.CondDeviceTest.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.CondDeviceTest.Proxy
{
	public class CondDeviceTestProxy : ICondDeviceTest, IDialogProviderProxy
	{
		CondDeviceTestConfirmControl m_control;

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
			if( null == m_control && IsProjectOpen() )
			{
				m_control = new CondDeviceTestConfirmControl();
			}
			return null != m_control && m_control.DoModeless();
		}

		public DialogResult DoModal()
		{
			return DialogResult.None;
		}

		public void Dispose()
		{
			if( null != m_control )
			{
				m_control.Dispose();
				m_control = null;
			}
		}
	}
}
