/*
 * Proxy that owns a PLCProgressDialogManager and releases it when disposed; Dispose(true) calls
 * ReleaseManaged first, then disposes the manager.
 */
using System;
using System.Runtime.ExceptionServices;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Standard;
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed
{
	public partial class PLCProgressDiagProxy : IPLCProgress, IDialogProviderProxy, IDisposable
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
					// The finally block keeps the manager's disposal from being skipped if
					// ReleaseManaged raises an exception.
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
