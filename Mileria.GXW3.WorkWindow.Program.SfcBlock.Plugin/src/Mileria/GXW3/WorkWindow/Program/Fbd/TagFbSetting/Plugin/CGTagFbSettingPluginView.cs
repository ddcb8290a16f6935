/*
 * Forwards a managed context-menu event to a fixed-size native struct: a proxy holds a raw pointer
 * to the struct and passes it, with both event arguments, to Module1.ccf, and refuses calls once
 * detach clears the pointer.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Plugin
{
    [StructLayout(LayoutKind.Sequential, Size = 292)]
    internal struct CGTagFbSettingPluginView
    {
        public class delegate_proxy_type
        {
            unsafe CGTagFbSettingPluginView* m_p_native_target;
            public unsafe delegate_proxy_type(CGTagFbSettingPluginView* pNativeTarget)
            {
                m_p_native_target = pNativeTarget;
            }
            public unsafe void detach()
            {
                m_p_native_target = null;
            }
            public unsafe void OnDelegateShowContextMenu(object arg0, Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor.ContextMenuEventArgs arg1)
            {
                CGTagFbSettingPluginView* pNative = m_p_native_target;
                // A null pointer means no target was attached or detach already ran, so the call
                // throws ArgumentNullException rather than forwarding null.
                if (pNative == null)
                    throw new System.ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL). Hint: see if native sink was destructed or not constructed properly");
                global::Module1.ccf(pNative, arg0, arg1);
                // Keeps the proxy reachable until the forwarded call returns.
                System.GC.KeepAlive(this);
            }
        }
    }
}
