/*
 * Forwards two event callbacks, a context-menu request and a data-name request, from managed code
 * to methods on a native view struct reached through a raw pointer. The constructor sets the
 * pointer and detach clears it; after detach, either handler throws ArgumentNullException instead
 * of dereferencing.
 */
using Callback = Mileria.GXW3.WorkWindow.PVDParameter.Common;
namespace Mileria.GXW3.WorkWindow.PVDParameter.MotionSystemParameter.Plugin
{
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 300)]
[System.Runtime.CompilerServices.NativeCppClass]
internal partial struct CGMotionSystemParameterEditorPluginView
{
public class delegate_proxy_type
{
/// <summary>
/// Non-owning pointer into native memory; null once detach has run.
/// </summary>
private unsafe CGMotionSystemParameterEditorPluginView* m_p_native_target;

unsafe public delegate_proxy_type(CGMotionSystemParameterEditorPluginView* pNativeTarget)
{
m_p_native_target = pNativeTarget;
}

unsafe public void detach()
{
m_p_native_target = null;
}

unsafe public void OnDelegateShowContextMenu(object arg0, Callback::ContextMenuEventArgs arg1)
{
// Reading the field into a local once means the null check and the call use the same pointer
// value.
CGMotionSystemParameterEditorPluginView* p_this = m_p_native_target;
if (p_this == null)
{
throw new System.ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL). Hint: see if native sink was destructed or not constructed properly");
}
#region function invocation
(*p_this).OnDelegateShowContextMenu(
    arg0,
    arg1
    );
#endregion

// Keeps this proxy reachable until the native call has returned.
System.GC.KeepAlive(this);
return;
}

unsafe public void OnDelegateGetDataName(object arg0, Callback::ParamEventArgs arg1)
{
CGMotionSystemParameterEditorPluginView* p_this = m_p_native_target;
if (p_this == null)
{
throw new System.ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL). Hint: see if native sink was destructed or not constructed properly");
}
#region function invocation
(*p_this).OnDelegateGetDataName(
    arg0,
    arg1
    );
#endregion

// Same as in the context-menu handler: the proxy stays reachable through the native call.
System.GC.KeepAlive(this);
return;
}
};
};
}
