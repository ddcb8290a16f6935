/*
 * Disposes the proxy's wrapped object through the standard dispose pattern and keeps it from being
 * finalized afterwards.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.NetDiag.Managed
{
	public partial class NetDiagProxy
		: INetDiag
		, global::Mileria.GXW3.ServiceBus.Managed.Dialog.IDialogProviderProxy
		, IDisposable
	{
		private readonly global::Mileria.GXW3.Standard.c m_native;

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// A true argument disposes the wrapped object and returns without calling dl; a false
			// argument only calls dl.
			if (disposing) {
				((IDisposable)m_native).Dispose();
				return;
			}

			dl();
		}

		public void Dispose()
		{
			Dispose(true);
			// Stops any finalizer from running for this object once it has been disposed.
			GC.SuppressFinalize(this);
		}
	}
}
