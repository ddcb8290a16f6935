/*
 * Declares a fixed-size interop struct and a nested proxy class that holds a raw pointer to one
 * instance until detach clears it.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Exception.Managed;
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileDataList.Plugin
{
	/// <summary>
	/// The struct declares no fields, so this attribute alone fixes its unmanaged size at 317
	/// bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 317)]
	internal struct CGProfileDataListEditorPluginView
	{
		public class delegate_proxy_type
		{
			/// <summary>
			/// Nothing here dereferences this pointer; detach resets it to null.
			/// </summary>
			private unsafe CGProfileDataListEditorPluginView* m_p_native_target;
			public unsafe void detach() { m_p_native_target = null; }

			//-------------------------------------------------------------------------
			/// <summary>
			/// ctor
			/// </summary>
			/// <param name="pNativeTarget"></param>
			//-------------------------------------------------------------------------
			public unsafe delegate_proxy_type(CGProfileDataListEditorPluginView* pNativeTarget) { m_p_native_target = pNativeTarget; }
		}
	};
}
