using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow
{
    /// <summary>
    /// The window API imports the device comment editor's grid and row renderer call beside those
    /// of the device memory editor's NativeMethods (compiled in from 245): the input method's open
    /// state, its composition string and notices under the names the comment editor uses, the
    /// kill-focus message and a left click sent to a control at a point.
    /// </summary>
    internal static partial class NativeMethods
    {
        internal const int WM_KILLFOCUS = 0x0008;
        internal const int WM_LBUTTONDOWN = 0x0201;
        internal const int WM_LBUTTONUP = 0x0202;
        internal const int MK_LBUTTON = 0x0001;

        internal enum GCSFLAG : uint
        {
            GCS_COMPSTR = 0x0008,
        }

        internal enum ImmNotify : uint
        {
            NI_COMPOSITIONSTR = 0x0015,
        }

        [DllImport("imm32.dll")]
        internal static extern bool ImmSetOpenStatus(IntPtr hIMC, bool fOpen);

        [DllImport("imm32.dll", CharSet = CharSet.Unicode, EntryPoint = "ImmGetCompositionStringW")]
        internal static extern int ImmGetCompositionString(IntPtr hIMC, GCSFLAG dwIndex, StringBuilder lpBuf, int dwBufLen);

        [DllImport("imm32.dll")]
        internal static extern bool ImmNotifyIME(IntPtr hIMC, ImmNotify dwAction, int dwIndex, int dwValue);

        /// <summary>Sends a left button press and release to the control at <paramref name="pt"/> (client coordinates).</summary>
        internal static void FakeLeftMouseClick(Control control, Point pt)
        {
            IntPtr lParam = MAKEWPARAM(pt.X, pt.Y);
            SendMessage(control.Handle, WM_LBUTTONDOWN, new IntPtr(MK_LBUTTON), lParam);
            SendMessage(control.Handle, WM_LBUTTONUP, IntPtr.Zero, lParam);
        }
    }
}
