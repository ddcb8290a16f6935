/*
 * Proxy wrapping a PLCProgressDialogManager, disposed through the standard pattern: the public
 * Dispose releases the manager and suppresses finalization, and the false-flag branch runs
 * ReleaseNative.
 */
using System;
using System.Runtime.ExceptionServices;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Standard;
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed
{
	public partial class SafetyModeProgressDiagProxy : ISafetyModeProgress, IDialogProviderProxy, IDisposable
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
					this.m_native.Dispose();
				}
			}
			else
			{
				// Only the native release runs here; m_native is not disposed on this branch.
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
