/*
 * Wraps a pointer to a native 296-byte view in a managed proxy whose handler passes that pointer,
 * a sender and a ContextMenuEventArgs to Module1.dln. After detach clears the pointer, the handler
 * throws ArgumentNullException instead of passing null to native code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Plugin
{
	// CGCommentEditorPluginView
	[StructLayout(LayoutKind.Sequential, Size = 296)]
	[NativeCppClass]
	internal unsafe struct CGCommentEditorPluginView
	{
		// CGCommentEditorPluginView::delegate_proxy_type implementation
		public class delegate_proxy_type
		{
			private CGCommentEditorPluginView* m_p_native_target;

			public delegate_proxy_type(CGCommentEditorPluginView* pNativeTarget)
			{
				m_p_native_target = pNativeTarget;
			}

			public void detach()
			{
				m_p_native_target = null;
			}

			public void OnDelegateShowContextMenu(object arg0, global::Mileria.GXW3.WorkWindow.Device.Memory.Editor.ContextMenuEventArgs arg1)
			{
				CGCommentEditorPluginView* p_native_target = m_p_native_target;
				if (p_native_target == null)
					throw new ArgumentNullException(
						"Delegate call failed: Native sink was not attached or has already detached from " +
						"the managed proxy (m_p_native_target == NULL). Hint: see if native sink was " +
						"destructed or not constructed properly");

				// Call "OnDelegateShowContextMenu" in native sink.
				Module1.dln(p_native_target, arg0, arg1);
				// Keeps the proxy reachable until the native call has returned, so it cannot be
				// collected partway through the call.
				GC.KeepAlive(this);
			}
		}
	}
}
