/*
 * Declares the same no-op assembly attribute in a second namespace and applies it, then gives a
 * dialog proxy the dispose pattern for releasing the native manager it wraps.
 */
using System;
using System.Windows.Forms;
using vc.cppcli.attributes.e;

[assembly: CppInlineNamespace("ElectricGearDialog")]

namespace vc.cppcli.attributes.e
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute(string name)
		{
		}
	}
}

namespace Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog
{
	public partial class ElectricGearDialogProxy : IElectricGearDialog, Mileria.GXW3.ServiceBus.Managed.Dialog.IDialogProviderProxy
	{
		private readonly Mileria.GXW3.Standard.ParameterDialogManager m_native;

		private void CleanupManaged()
		{
		}

		#region IDisposable members
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
		{
			if(disposing) {
				try {
					CleanupManaged();
				} finally {
					// Sits in finally so the native manager is released even when managed cleanup
					// throws.
					m_native.Dispose();
				}
			} else {
				// With disposing false, managed objects may already be collected, so only native
				// cleanup runs.
				CleanupNative();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			// Keeps the finalizer from repeating cleanup after explicit disposal.
			GC.SuppressFinalize(this);
		}
		#endregion

	}
}
