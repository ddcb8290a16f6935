/*
 * Gives native code a managed object it can register as an event handler. The nested proxy holds a
 * raw pointer to a fixed-size native view struct and forwards each context-menu callback to a
 * static native method. Once the pointer is cleared, the proxy refuses the call.
 */
namespace Mileria.GXW3.WorkWindow.Device.Memory.Plugin

{
    using global::System;
    using Mileria.GXW3.WorkWindow.Device.Memory.Editor;
    using global::System.CodeDom.Compiler;
    using global::System.Runtime.InteropServices;
    using global::System.Security;
    using global::System.Security.Permissions;

    [StructLayout(LayoutKind.Sequential, Size=0x128)]
    internal struct CGMemoryEditorPluginView
    {
        public class delegate_proxy_type
        {
            /// <summary>
            /// The proxy never frees this pointer, and after construction only detach changes it.
            /// </summary>
            private unsafe CGMemoryEditorPluginView* m_p_native_target;
            public unsafe delegate_proxy_type(CGMemoryEditorPluginView* pNativeTarget)
            {
                this.m_p_native_target = pNativeTarget;
            }
            public unsafe void detach()
            {
                // After this, any later callback throws instead of reaching a native object that
                // may already be destroyed.
                this.m_p_native_target = (CGMemoryEditorPluginView*) 0;
            }
            
            public unsafe void OnDelegateShowContextMenu(object arg0, ContextMenuEventArgs arg1)
            {
                CGMemoryEditorPluginView* m_p_native_target = this.m_p_native_target;
                if (m_p_native_target == null)
                {
                    throw new ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL). Hint: see if native sink was destructed or not constructed properly");
                }
                CGMemoryEditorPluginViewNative.OnDelegateShowContextMenu(m_p_native_target, arg0, arg1);
                // Keeps the proxy reachable until the native call has returned.
                GC.KeepAlive(this);
            }
        }
    }
}
