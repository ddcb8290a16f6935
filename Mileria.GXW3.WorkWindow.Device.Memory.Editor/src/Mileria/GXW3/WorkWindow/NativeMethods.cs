/*
 * Declares the Win32 constants, structs and P/Invoke signatures used here. An IME context from
 * ImmGetContext is passed to the other Imm calls and must be handed back through ImmReleaseContext
 * with the same window handle. POINT and RECT use sequential layout so they nest inside
 * COMPOSITIONFORM as the native struct does.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Mileria.GXW3.WorkWindow
{
    /// <summary>
    /// The Win32 calls the device work windows make: the IME context of a cell editor (its pending
    /// composition string, where the composition window sits, cancelling it) and the messages sent
    /// to the grids and combo boxes.
    /// </summary>
    internal static class NativeMethods
    {
        internal const int WM_SETFOCUS = 0x0007;
        internal const int WM_KEYDOWN = 0x0100;

        internal static class GCS
        {
            internal const uint GCS_COMPSTR = 0x0008;
        }

        internal static class CFS
        {
            internal const uint CFS_POINT = 0x0002;
        }

        internal static class NI
        {
            internal const uint NI_COMPOSITIONSTR = 0x0015;
        }

        internal static class CPS
        {
            internal const uint CPS_CANCEL = 0x0004;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct POINT
        {
            public int x;
            public int y;

            public POINT(int x, int y)
            {
                this.x = x;
                this.y = y;
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// With dwStyle set to CFS_POINT, the IME places the composition window at ptCurrentPos and
        /// ignores rcArea.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct COMPOSITIONFORM
        {
            public uint dwStyle;
            public POINT ptCurrentPos;
            public RECT rcArea;
        }

        /// <summary>The low word is <paramref name="low"/>, the high word <paramref name="high"/>.</summary>
        internal static IntPtr MAKEWPARAM(int low, int high)
        {
            // Each half is masked to 16 bits before packing, so a low value of 0x12345 and a high
            // value of 1 give 0x2345 | 0x10000 = 0x12345.
            return new IntPtr((low & 0xFFFF) | ((high & 0xFFFF) << 16));
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("imm32.dll")]
        internal static extern IntPtr ImmGetContext(IntPtr hWnd);

        [DllImport("imm32.dll")]
        internal static extern bool ImmReleaseContext(IntPtr hWnd, IntPtr hIMC);

        /// <summary>
        /// This binds the Unicode entry point, so dwBufLen and the return value count bytes, two
        /// per character. A zero buffer length returns the size needed.
        /// </summary>
        [DllImport("imm32.dll", CharSet = CharSet.Unicode)]
        internal static extern int ImmGetCompositionString(IntPtr hIMC, uint dwIndex, StringBuilder lpBuf, uint dwBufLen);

        [DllImport("imm32.dll")]
        internal static extern bool ImmSetCompositionWindow(IntPtr hIMC, ref COMPOSITIONFORM lpCompForm);

        /// <summary>
        /// Passing NI_COMPOSITIONSTR with CPS_CANCEL discards the pending composition string.
        /// </summary>
        [DllImport("imm32.dll")]
        internal static extern bool ImmNotifyIME(IntPtr hIMC, uint dwAction, uint dwIndex, uint dwValue);
    }
}
