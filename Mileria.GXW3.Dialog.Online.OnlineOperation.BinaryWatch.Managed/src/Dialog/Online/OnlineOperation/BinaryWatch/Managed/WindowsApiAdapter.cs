/*
 * Declares the user32 PostMessage and GetWindowRect entry points, and a RECT laid out sequentially
 * to match the native rectangle. MainframeWrapper presents a raw window handle as an IWin32Window
 * for Forms APIs that take an owner.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    [ComVisible(false)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal class WindowsApiAdapter
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }


        [DllImport("user32.dll")]
        public static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern int GetWindowRect(IntPtr hwnd, ref RECT lpRect);

        /// <summary>
        /// Holding the handle does not own the window: Dispose(bool) is empty, so disposing or
        /// finalizing leaves the window untouched.
        /// </summary>
        public class MainframeWrapper : IWin32Window, IDisposable
        {
            public MainframeWrapper(IntPtr handle)
            {
                _hwnd = handle;
            }

            public IntPtr Handle
            {
                get
                {
                    return _hwnd;
                }
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            protected void Dispose(bool disposing)
            {
            }
            ~MainframeWrapper()
            {
                Dispose(false);
            }

            private IntPtr _hwnd;
        }

    }
}
