/*
 * Lets managed event callbacks reach a native view object. The struct only mirrors the native
 * layout, and its nested delegate_proxy_type holds a raw pointer to that object. The proxy
 * forwards each of three handlers (context menu, data name and window name) with both arguments to
 * a matching native function. The pointer is set by the constructor and cleared by detach; any
 * handler called while it is null throws ArgumentNullException instead of calling through.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.PVDParameter.Common;

namespace Mileria.GXW3.WorkWindow.PVDParameter.AxisGroup.Plugin
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 316)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal partial struct CGAxisGroupParameterEditorPluginView
    {
        public unsafe class delegate_proxy_type
        {

            /// <summary>
            /// Set by the constructor and nulled by detach; the proxy never frees the object it
            /// points to.
            /// </summary>
            private CGAxisGroupParameterEditorPluginView* m_p_native_target;

            public unsafe delegate_proxy_type(CGAxisGroupParameterEditorPluginView* pNativeTarget)
            {
                m_p_native_target = pNativeTarget; ;
            }

            public void detach()
            {
                // Only clears the pointer and leaves the native object as it is; handlers called
                // afterwards throw.
                m_p_native_target = null;
            }

            public void OnDelegateShowContextMenu(
                System.Object arg0
                , Mileria.GXW3.WorkWindow.PVDParameter.Common.ContextMenuEventArgs arg1
            )
            {
                // The field is read once into a local, so the null check and the native call use
                // the same pointer.
                CGAxisGroupParameterEditorPluginView* p_native_target = m_p_native_target;
                if (p_native_target == null)
                    throw new System.ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL). Hint: see if native sink was destructed or not constructed properly");
                CGAxisGroupParameterEditorPluginView_OnDelegateShowContextMenu(p_native_target
                    , arg0
                    , arg1
                );
                // Keeps the proxy reachable until the native call has returned, so it cannot be
                // collected partway through a forwarded call.
                System.GC.KeepAlive(this);
            }
            public void OnDelegateGetDataName(
                System.Object arg0
                , Mileria.GXW3.WorkWindow.PVDParameter.Common.ParamEventArgs arg1
            )
            {
                CGAxisGroupParameterEditorPluginView* p_native_target = m_p_native_target;
                if (p_native_target == null)
                    throw new System.ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL). Hint: see if native sink was destructed or not constructed properly");
                CGAxisGroupParameterEditorPluginView_OnDelegateGetDataName(p_native_target
                    , arg0
                    , arg1
                );
                System.GC.KeepAlive(this);
            }
            public void OnDelegateGetWindowName(
                System.Object arg0
                , Mileria.GXW3.WorkWindow.PVDParameter.Common.ParamEventArgs arg1
            )
            {
                CGAxisGroupParameterEditorPluginView* p_native_target = m_p_native_target;
                if (p_native_target == null)
                    throw new System.ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL). Hint: see if native sink was destructed or not constructed properly");
                CGAxisGroupParameterEditorPluginView_OnDelegateGetWindowName(p_native_target
                    , arg0
                    , arg1
                );
                System.GC.KeepAlive(this);
            }
        }
    }
}
