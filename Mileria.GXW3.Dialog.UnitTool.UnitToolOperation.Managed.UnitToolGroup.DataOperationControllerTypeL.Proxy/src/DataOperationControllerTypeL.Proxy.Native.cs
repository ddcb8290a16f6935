using System;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup.DataOperationControllerTypeL;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.DataOperationControllerTypeL
{
	/// <summary>The proxy's calls into the native data operation layer.</summary>
	public partial class DataOperationProxy
	{
		/// <summary>Loads the native library on first use.</summary>
		private bool CreateModule()
		{
			if (!IsCreateModule())
			{
				m_hModule = UnitToolNativeModule.LoadModule();
			}
			return IsCreateModule();
		}

		/// <summary>Releases the module CreateModule loaded.</summary>
		private void ReleaseModule()
		{
			m_hModule = IntPtr.Zero;
		}

		public bool CreateDeviceMemory(string szDevMemName)
		{
			return CreateModule() && DataOperation.CreateDeviceMemory(szDevMemName);
		}

		public int GetMaxDevMemCount()
		{
			return CreateModule() ? DataOperation.MaxDeviceMemoryCount : 0;
		}
	}
}
