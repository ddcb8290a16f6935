/*
 * A 300-byte opaque struct stands in for a native view object. Its nested proxy class exposes
 * instance methods that can serve as managed event handlers. Each handler checks that the native
 * target pointer is still set, then forwards the sender and event arguments to the matching
 * NativeHandlers routine. Detach clears the pointer, after which any handler call throws
 * ArgumentNullException.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInUnit.Plugin
{
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 300)]
[NativeCppClass]
internal struct CGBuiltInUnitParameterEditorPluginView
{
	public class delegate_proxy_type
	{
		/// <summary>
		/// Holds the target without owning or freeing it, until detach sets it to null.
		/// </summary>
		private unsafe CGBuiltInUnitParameterEditorPluginView* m_p_native_target;
		public unsafe delegate_proxy_type(CGBuiltInUnitParameterEditorPluginView* pNativeTarget)
		{
			m_p_native_target = pNativeTarget;
		}
		public unsafe void detach() {
			m_p_native_target = null;
		}

		public unsafe void OnDelegateShowContextMenu(object arg0, Mileria.GXW3.WorkWindow.Parameter.Common.ContextMenuEventArgs arg1) {
			// Null means never attached or already detached, so the call fails before a null
			// pointer reaches NativeHandlers.
			if (m_p_native_target == null)
				throw new ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL)."
					+ " Hint: see if native sink was destructed or not constructed properly");
			NativeHandlers.OnDelegateShowContextMenu(m_p_native_target, arg0, arg1);
			// Keeps this proxy reachable until the native call returns.
			GC.KeepAlive(this);
		}
		public unsafe void OnDelegateGetDataName(object arg0, Mileria.GXW3.WorkWindow.Parameter.Common.ParamEventArgs arg1) {
			if (m_p_native_target == null)
				throw new ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL)."
					+ " Hint: see if native sink was destructed or not constructed properly");
			NativeHandlers.OnDelegateGetDataName(m_p_native_target, arg0, arg1);
			GC.KeepAlive(this);
		}
		public unsafe void OnOKButton(object arg0, Mileria.GXW3.WorkWindow.Parameter.Common.ApplyEventArgs arg1) {
			if (m_p_native_target == null)
				throw new ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL)."
					+ " Hint: see if native sink was destructed or not constructed properly");
			NativeHandlers.OnOKButton(m_p_native_target, arg0, arg1);
			GC.KeepAlive(this);
		}
	}
}
}
