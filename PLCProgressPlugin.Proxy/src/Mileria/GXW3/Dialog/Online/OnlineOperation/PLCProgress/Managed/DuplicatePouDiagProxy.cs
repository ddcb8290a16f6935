/*
 * Wraps a PLCProgressDialogManager as a dialog proxy and ties its lifetime to the IDisposable
 * pattern: explicit disposal releases the manager, while the false-flag branch takes the native
 * release path.
 */
using System;
using System.Runtime.ExceptionServices;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Standard;
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed
{
	public partial class DuplicatePouDiagProxy : IDuplicatePou, IDialogProviderProxy, IDisposable
	{
		private readonly PLCProgressDialogManager m_native;

		private void ReleaseManaged()
		{
		}

		#region IDisposable members
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool fDisposing)
		{
			if (fDisposing)
			{
				try
				{
					this.ReleaseManaged();
				}
				finally
				{
					// Runs in finally so the manager is disposed even when ReleaseManaged throws.
					this.m_native.Dispose();
				}
			}
			else
			{
				this.ReleaseNative();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
