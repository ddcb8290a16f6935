/*
 * Manages a handle to a loaded native library and unloads it through the kernel32 FreeLibrary
 * call. IsCreateModule reports whether a library is loaded by testing the handle. Dispose()
 * forwards to Dispose(true), which calls ReleaseModule.
 */
using System;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.DataOperationControllerTypeL
{
	public partial class DataOperationProxy : IDataOperationController, IDisposable
	{
		private IntPtr m_lpcNative;
		/// <summary>
		/// Handle of the loaded library. Zero means no library is loaded, and both IsCreateModule
		/// and FreeUnitToolCommOpeLibrary rely on that.
		/// </summary>
		private IntPtr m_hModule;

		[DllImport("kernel32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern bool FreeLibrary(IntPtr hModule);

		//---------------------------------------------------------------------------
		private void bbi()
		{
		}
		//---------------------------------------------------------------------------

		/// <summary>モジュールが作成されているかの判定</summary>
		/// <returns>true:成功 false:失敗</returns>
		/// <remarks>ライブラリのロードに成功しているかの判定を行います。</remarks>
		private bool IsCreateModule()
		{
			bool bRet = false;
			if (IntPtr.Zero != m_hModule)
			{
				bRet = true;
			}
			return bRet;
		}

		/// <summary>解放（ライブラリのアンロード）</summary>
		/// <returns>true:成功 false:失敗</returns>
		/// <remarks>ライブラリの解放を行います。</remarks>
		private bool FreeUnitToolCommOpeLibrary()
		{
			if (IntPtr.Zero != m_hModule)
			{
				FreeLibrary(m_hModule);
				// Zeroing the handle makes a repeated call skip FreeLibrary rather than free the
				// same handle twice.
				m_hModule = IntPtr.Zero;
			}
			// Returns true whether or not a handle was freed.
			return true;
		}


		/// <summary>破棄処理</summary>
		/// <param name="bManaged">マネージリソースを破棄するか。</param>
		/// <returns>なし。</returns>
		protected virtual void Dispose(bool bManaged)
		{
			ReleaseModule();
		}

		/// <summary>破棄処理を行う</summary>
		/// <returns>なし。</returns>
		public void Dispose()
		{
			this.Dispose(true);
			// Skips finalization because cleanup has already run here.
			GC.SuppressFinalize(this);
		}
	}
}
//---------------------------------------------------------------------------
