/*
 * Extends IDialog with one method that shows the dialog modally.
 */
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Dialog.Parameter.RemotePassword.Managed;

namespace Mileria.GXW3.Dialog.Parameter.RemotePassword.Managed
{
	public interface IRemotePasswordDialog : IDialog
	{
        /// <summary>
        /// Reports how the dialog was closed as a Windows Forms DialogResult.
        /// </summary>
        System.Windows.Forms.DialogResult DoModal();
	}
}
