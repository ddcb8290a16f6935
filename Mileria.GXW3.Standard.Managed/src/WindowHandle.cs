namespace Mileria.GXW3.Standard.Managed
{
    using System;
    using System.Windows.Forms;

    /// <summary>A native window handle as an owner for Show/ShowDialog.</summary>
    public class WindowHandle : IWin32Window
    {
        public WindowHandle(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }
}
