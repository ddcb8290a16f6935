/*
 * Proxy holding a PLCProgressDialogManager, with a two-path Dispose: Dispose() releases managed
 * state and then the manager, while a false flag calls ReleaseNative only.
 */
using System;
using System.Runtime.ExceptionServices;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Standard;
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed
{
	public partial class PLCBackupPrgMemDiagProxy : IPLCBackupPrgMem, IDialogProviderProxy, IDisposable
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
				// With fDisposing false, m_native is left untouched and only ReleaseNative runs.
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
