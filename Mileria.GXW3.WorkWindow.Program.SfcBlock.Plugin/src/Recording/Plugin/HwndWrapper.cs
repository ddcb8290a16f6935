/*
 * Exposes a raw native window pointer as a Windows Forms IWin32Window, returning that same address
 * from Handle.
 */
using System;
using System.Windows.Forms;

namespace Recording.Plugin
{
	internal class HwndWrapper : IWin32Window, IDisposable
	{
		private IntPtr m_handle;

		public unsafe HwndWrapper(HWND__* hWnd)
		{
			// The pointer is copied once; nothing here checks or owns the window.
			m_handle = new IntPtr(hWnd);
		}

		public virtual IntPtr Handle => m_handle;

		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize((object)this);
		}
	}
}
