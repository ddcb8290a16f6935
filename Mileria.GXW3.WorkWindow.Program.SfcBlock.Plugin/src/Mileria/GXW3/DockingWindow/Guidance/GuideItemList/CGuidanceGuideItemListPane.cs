/*
 * Lets a .NET event reach a native pane struct: the proxy holds a raw pointer to that pane,
 * forwards each guide-item double-click to Module1.bua with the pointer and both event arguments,
 * and throws instead once detach has cleared the pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.DockingWindow.Guidance.GuideItemList
{
	[StructLayout(LayoutKind.Sequential, Size=528)]
	[System.Runtime.CompilerServices.NativeCppClass]
     unsafe struct CGuidanceGuideItemListPane
	{
		public class delegate_proxy_type
		{
			private unsafe CGuidanceGuideItemListPane* m_p_native_target;
			
			public unsafe delegate_proxy_type(CGuidanceGuideItemListPane* pNativeTarget)
			{
				m_p_native_target = pNativeTarget;
			}
			
			public unsafe void detach()
			{
				m_p_native_target = (CGuidanceGuideItemListPane*) 0;
			}
			
			public unsafe void OnGuideItemDoubleClicked(object arg0, Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.GuideItemListView.GuideItemNotifyEventArgs arg1)
			{
				CGuidanceGuideItemListPane* pNative = m_p_native_target;
				if (pNative != null)
				{
					Module1.bua(pNative, arg0, arg1);
					// Keeps the proxy reachable until the native call has returned, so it cannot
					// be collected while that call is still running.
					GC.KeepAlive(this);
				}
				else
				{
					throw new ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL). Hint: see if native sink was destructed or not constructed properly");
				}
			}
		}
	}
}
