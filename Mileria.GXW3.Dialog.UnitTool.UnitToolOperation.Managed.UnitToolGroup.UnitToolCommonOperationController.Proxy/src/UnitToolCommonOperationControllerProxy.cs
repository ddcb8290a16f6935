/*
 * Holds a native controller pointer and a module handle; Dispose, Destroy and both branches of
 * Dispose(bool) call ReleaseModule, and BoolConvert turns an int flag into a bool.
 */
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController
{
	using System;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	public partial class UnitToolCommonOperationControllerProxy : IUnitToolCommonOperationController, IDisposable
	{
		private unsafe global::Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup.UnitToolCommonOperationController.IUnitToolCommonOperationController* m_lpcNative;

		private unsafe global::HINSTANCE__* m_hModule;

		private int m_lDNaviFunctionGroupID;

		private int m_lDNaviFunctionCnctID;

		private int m_lErrorCode;

		private void Destroy()
		{
			this.ReleaseModule();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private unsafe bool IsCreateModule()
		{
			bool flag = false;
			bool flag2;
			// The module counts as created only when the handle is non-null.
			if (IntPtr.Zero != (IntPtr)this.m_hModule)
			{
				flag2 = true;
			}
			else
			{
				flag2 = flag;
			}
			flag = flag2;
			return flag;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool BoolConvert(int bBefore)
		{
			// Only exactly 1 gives true; 2 or -1 give false.
			bool flag = 1 == bBefore;
			return flag;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// Both branches call ReleaseModule, so cleanup does not depend on A_0.
			if (A_0)
			{
				this.ReleaseModule();
			}
			else
			{
				this.ReleaseModule();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
