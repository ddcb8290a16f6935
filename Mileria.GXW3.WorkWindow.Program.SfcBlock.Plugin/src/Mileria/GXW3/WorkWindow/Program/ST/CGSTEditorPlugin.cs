/*
 * Forwards a managed title-change event to a native editor object through a proxy that holds a raw
 * pointer to it. Once detach clears that pointer, later events throw instead of reaching the
 * native object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.WorkWindow.Program.ST
{
    [StructLayout(LayoutKind.Sequential, Size = 160)]
    [NativeCppClass]
    internal partial struct CGSTEditorPlugin
    {
        public class delegate_proxy_type
        {
            private unsafe CGSTEditorPlugin* m_p_native_target;

            public unsafe delegate_proxy_type(CGSTEditorPlugin* pNativeTarget)
            {
                m_p_native_target = pNativeTarget;
            }

            public unsafe void detach()
            {
                m_p_native_target = null;
            }

            public unsafe void OnChangedTitle(object arg0, EventArgs e)
            {
                CGSTEditorPlugin* pThis = m_p_native_target;
                // A null pointer means detach already ran or no target was ever set, so the call
                // fails with ArgumentNullException rather than dereferencing null.
                if (pThis == null)
                {
                    throw new ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL). Hint: see if native sink was destructed or not constructed properly");
                }
                pThis->OnChangedTitle(arg0 as Mileria.GXW3.WorkWindow.Program.ST.View.WindowTitle);
                // Keeps the proxy reachable until the native call has returned.
                GC.KeepAlive(this);
            }
        }
    }
}
