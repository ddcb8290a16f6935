/*
 * Dialog proxy over a PLCProgressDialogManager whose cleanup follows the dispose pattern, choosing
 * between managed and native release by the fDisposing flag.
 */
using System;
using System.Runtime.ExceptionServices;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Standard;
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed
{
	public partial class PLCOverWriteDiagProxy : IPLCOverWrite, IDialogProviderProxy, IDisposable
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
				this.ReleaseNative();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			// Skips finalization after explicit disposal, so the object is not cleaned up a second
			// time through the fDisposing false branch.
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
