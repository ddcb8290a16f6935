/*
 * Releases the proxy's native wrapper: the public Dispose calls the protected overload with true,
 * which disposes the wrapper, then suppresses finalization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using System.Windows.Forms;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Standard;
using Mileria.GXW3.Dialog.Online.OnlineOperation.ModValForcedONOFF;
using Mileria.GXW3.Dialog.Online.OnlineOperation.ModValForcedONOFF.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.ModValForcedONOFF.Managed
{
	public partial class ModValForcedONOFFProxy : IModValForcedONOFF, IDialogProviderProxy, IDisposable
	{
		/// <summary>
		/// Native wrapper that this proxy owns and disposes.
		/// </summary>
		private readonly ModValForcedONOFFNative m_native;

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// When called with false, nothing is released.
			if (disposing)
			{
				((IDisposable)m_native).Dispose();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// Finalization is skipped because the wrapper has already been released.
			GC.SuppressFinalize(this);
		}
	}
}
