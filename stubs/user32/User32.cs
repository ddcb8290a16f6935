// Stand-in for user32 under Mono, whose Windows Forms has no user32: Install maps every user32
// import of the process to libuser32.so (user32.c, built beside this assembly), whose entries
// call Dispatch. Posted and sent messages go through Mono's own message queue and window
// procedures (its internal XplatUI), so the receiving window handles them and a sent message
// returns what that window answers. Handle zero, which Mono's Process.MainWindowHandle reports,
// stands for the process's main window (its first open form). gdi32's CreateRectRgn and
// DeleteObject, which libgdiplus (Mono's gdi32) lacks, are mapped there too: a region is its
// rectangle, kept by its handle until deleted.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.APIs;
using System.Windows.Forms;

namespace User32
{
    public static class User32Bridge
    {
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate IntPtr DispatchFn(int entry, IntPtr a, IntPtr b, IntPtr c, IntPtr d);

        static readonly DispatchFn Dispatcher = Dispatch;
        static readonly Type XplatUI = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
        static readonly Type Msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");

        [DllImport("__Internal")]
        static extern void mono_dllmap_insert(IntPtr assembly, string dll, string func, string tdll, string tfunc);

        [DllImport("libuser32.so")]
        static extern void User32SetDispatch(DispatchFn fn);

        /// <summary>Under Mono, before any part calls user32; Windows keeps its own user32.</summary>
        public static void Install()
        {
            if (Type.GetType("Mono.Runtime") == null)
            {
                return;
            }
            string bridge = Path.Combine(Path.GetDirectoryName(typeof(User32Bridge).Assembly.Location), "libuser32.so");
            mono_dllmap_insert(IntPtr.Zero, "i:user32.dll", null, bridge, null);
            mono_dllmap_insert(IntPtr.Zero, "i:gdi32.dll", "CreateRectRgn", bridge, "CreateRectRgn");
            mono_dllmap_insert(IntPtr.Zero, "i:gdi32.dll", "DeleteObject", bridge, "DeleteObject");
            User32SetDispatch(Dispatcher);
        }

        static IntPtr Dispatch(int entry, IntPtr a, IntPtr b, IntPtr c, IntPtr d)
        {
            try
            {
                switch (entry)
                {
                    case 0: // PostMessage
                    case 1: // SendMessage
                        IntPtr hWnd = Window(a);
                        if (hWnd == IntPtr.Zero)
                        {
                            return IntPtr.Zero;
                        }
                        var args = new object[] { hWnd, Enum.ToObject(Msg, (int)b), c, d };
                        if (entry == 0)
                        {
                            return (bool)Invoke("PostMessage", args) ? (IntPtr)1 : IntPtr.Zero;
                        }
                        // EM_POSFROMCHAR, which Mono's edit controls leave unanswered: the character's
                        // position in the box, x in the low word and y in the high word.
                        if ((int)b == 0xD6 && Control.FromHandle(hWnd) is TextBoxBase edit)
                        {
                            var at = edit.GetPositionFromCharIndex((int)c);
                            return (IntPtr)((at.Y << 16) | (at.X & 0xFFFF));
                        }
                        return (IntPtr)Invoke("SendMessage", args);
                    case 2: // GetWindowRect
                        var rect = new APIsStructs.RECT();
                        if (!APIsUser32.GetWindowRect(Window(a), ref rect))
                        {
                            return IntPtr.Zero;
                        }
                        Marshal.StructureToPtr(rect, b, false);
                        return (IntPtr)1;
                    case 3: // GetActiveWindow, GetForegroundWindow
                        return Form.ActiveForm != null ? Form.ActiveForm.Handle : IntPtr.Zero;
                    case 4: // IsWindowEnabled
                        Control enabled = Control.FromHandle(a);
                        return enabled != null && enabled.Enabled ? (IntPtr)1 : IntPtr.Zero;
                    case 5: // EnableWindow
                        return PrintOnlyAPIsUser32.EnableWindow(a, b != IntPtr.Zero) ? (IntPtr)1 : IntPtr.Zero;
                    case 6: // GetFocus
                        return (IntPtr)Invoke("GetFocus", new object[0]);
                    case 7: // SetFocus
                        IntPtr previous = (IntPtr)Invoke("GetFocus", new object[0]);
                        Control.FromHandle(a)?.Focus();
                        return previous;
                    case 8: // ClientToScreen
                        Control client = Control.FromHandle(a);
                        if (client == null)
                        {
                            return IntPtr.Zero;
                        }
                        var point = client.PointToScreen(new System.Drawing.Point(Marshal.ReadInt32(b), Marshal.ReadInt32(b, 4)));
                        Marshal.WriteInt32(b, point.X);
                        Marshal.WriteInt32(b, 4, point.Y);
                        return (IntPtr)1;
                    case 9: // GetParent
                        return APIsUser32.GetParent(a);
                    case 10: // IsWindowVisible
                        Control visible = Control.FromHandle(a);
                        return visible != null && visible.Visible ? (IntPtr)1 : IntPtr.Zero;
                    case 11: // SetForegroundWindow
                        Form form = Control.FromHandle(a) as Form;
                        form?.Activate();
                        return form != null ? (IntPtr)1 : IntPtr.Zero;
                    case 12: // IsIconic
                        Form iconic = Control.FromHandle(a) as Form;
                        return iconic != null && iconic.WindowState == FormWindowState.Minimized ? (IntPtr)1 : IntPtr.Zero;
                    case 13: // GetWindow: GW_HWNDFIRST (0) and GW_HWNDNEXT (2) over the siblings, top of the Z-order first
                        Control sibling = Control.FromHandle(a);
                        if (sibling == null || sibling.Parent == null)
                        {
                            // A top-level window: the stand-in keeps no Z-order of the desktop, so it comes first alone.
                            return sibling != null && (int)b == 0 ? a : IntPtr.Zero;
                        }
                        Control.ControlCollection siblings = sibling.Parent.Controls;
                        int next = (int)b == 0 ? 0 : (int)b == 2 ? siblings.GetChildIndex(sibling) + 1 : siblings.Count;
                        return next < siblings.Count ? siblings[next].Handle : IntPtr.Zero;
                    case 14: // GetWindowLong: GWL_STYLE (-16) and GWL_EXSTYLE (-20), the window's creation parameters
                        Control styled = Control.FromHandle(a);
                        if (styled == null)
                        {
                            return IntPtr.Zero;
                        }
                        var cp = (CreateParams)typeof(Control).GetProperty("CreateParams", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(styled, null);
                        return (IntPtr)((int)b == -16 ? cp.Style : (int)b == -20 ? cp.ExStyle : 0);
                    case 15: // GetWindowRgn: no window here keeps a GDI region, so ERROR (0) and callers use its rectangle
                        return IntPtr.Zero;
                    case 16: // CreateRectRgn
                        IntPtr region = (IntPtr)(++lastRegion);
                        Regions[region] = System.Drawing.Rectangle.FromLTRB((int)a, (int)b, (int)c, (int)d);
                        return region;
                    case 17: // DeleteObject
                        return Regions.Remove(a) ? (IntPtr)1 : IntPtr.Zero;
                }
            }
            catch (Exception e)
            {
                // An exception must not unwind through the native frame: user32 fails instead.
                Console.Error.WriteLine("user32 " + entry + ": " + e.Message);
            }
            return IntPtr.Zero;
        }

        /// <summary>The rectangles CreateRectRgn made regions of, by their handles, until DeleteObject.</summary>
        static readonly System.Collections.Generic.Dictionary<IntPtr, System.Drawing.Rectangle> Regions = new System.Collections.Generic.Dictionary<IntPtr, System.Drawing.Rectangle>();
        static int lastRegion;

        /// <summary>A window of this process, zero standing for the main window; zero when there is none.</summary>
        static IntPtr Window(IntPtr hWnd)
        {
            if (hWnd == IntPtr.Zero)
            {
                return Application.OpenForms.Count > 0 && Application.OpenForms[0].IsHandleCreated ? Application.OpenForms[0].Handle : IntPtr.Zero;
            }
            return Control.FromHandle(hWnd) != null || NativeWindow.FromHandle(hWnd) != null ? hWnd : IntPtr.Zero;
        }

        static object Invoke(string name, object[] args)
        {
            foreach (MethodInfo m in XplatUI.GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
            {
                if (m.Name == name && m.GetParameters().Length == args.Length && (args.Length == 0 || m.GetParameters()[1].ParameterType == Msg))
                {
                    return m.Invoke(null, args);
                }
            }
            throw new MissingMethodException("XplatUI", name);
        }
    }
}
