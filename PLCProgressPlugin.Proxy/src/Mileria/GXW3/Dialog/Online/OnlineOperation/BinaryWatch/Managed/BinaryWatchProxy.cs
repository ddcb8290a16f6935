/*
 * Wraps an online operation control manager behind dialog-provider interfaces; both display
 * methods report that nothing was shown, and disposing only forwards to the wrapped manager.
 */
using System;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Standard;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
	public partial class BinaryWatchProxy:
	IBinaryWatch,
	IDialogProviderProxy,
	IDisposable
	{
		private readonly OnlineOperationControlManager m_native;
		/// <summary>
		/// Returns None without showing any window.
		/// </summary>
		public virtual System.Windows.Forms.DialogResult DoModal()
		{
			return System.Windows.Forms.DialogResult.None;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool DoModeless(IntPtr Parent)
		{
			// False tells the caller no modeless window was created for Parent.
			return false;
		}
		[
		HandleProcessCorruptedStateExceptions
		]
		protected virtual void Dispose(
		[
		MarshalAs(UnmanagedType.U1)
		]
		bool disposing
		)
		{
			// With disposing false, nothing is released.
			if( disposing )
			{
				try
				{
				}
				finally
				{
					// Sitting in finally, this release still runs if the try block throws.
					m_native.Dispose();
				}
			}
		}
		public void Dispose()
		{
			this.Dispose( true );
			// Dispose(true) has already released the manager, so the garbage collector is told not
			// to finalize this object.
			GC.SuppressFinalize(this);
		}
	}
}
