/*
 * Decides whether a WinForms control can really be seen on screen, beyond its Visible flag, using
 * User32 and GDI calls. It starts from the control's client area in screen coordinates and walks
 * up the parent chain. At each level it cuts away visible, non-see-through siblings above in
 * z-order and clips to the current ancestor's shape. The control counts as hidden once a window in
 * the chain is minimized or the region becomes empty.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;

namespace Mileria.GXW3.Standard.Managed
{
  public class WindowVisibility {

    [StructLayout(LayoutKind.Sequential)]
    private struct RECT
    {
      public int left;
      public int top;
      public int right;
      public int bottom;
    }

    /// <summary>
    /// GetWindow commands: the topmost sibling in z-order, then each next lower one.
    /// </summary>
    private const uint GW_HWNDFIRST = 0x0;
    private const uint GW_HWNDNEXT = 0x2;

    private const int GWL_STYLE = (-16);
    private const int WS_CHILD = 0x40000000;

    private const int GWL_EXSTYLE = (-20);
    private const int WS_EX_TRANSPARENT = 0x00000020;
    private const int WS_EX_LAYERED = 0x00080000;

    /// <summary>
    /// GetWindowRgn results; ERROR also covers a window with no region set, so its whole rectangle
    /// is used.
    /// </summary>
    private const int ERROR = 0;
    private const int NULLREGION = 1;

    [DllImport("User32.dll")]
    private static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);

    [DllImport("User32.dll")]
    private static extern bool GetWindowRect(IntPtr hWnd, ref RECT rect);

    [DllImport("User32.dll")]
    private static extern bool IsWindowVisible(IntPtr hWnd);

    [DllImport("User32.dll")]
    private static extern IntPtr GetParent(IntPtr hWnd);

    [DllImport("User32.dll")]
    static extern int GetWindowLong(IntPtr hWnd, int nIndex);

    [DllImport("User32.dll")]
    private static extern bool IsIconic(IntPtr hWnd);

    [DllImport("User32.dll")]
    private static extern int GetWindowRgn(IntPtr hWnd, IntPtr hRgn);

    [DllImport("Gdi32.dll")]
    private static extern IntPtr CreateRectRgn(int nLeftRect, int nTopRect,
      int nRightRect, int nBottomRect);

    [DllImport("Gdi32.dll")]
    private static extern bool DeleteObject(IntPtr hObject);

    public static bool IsWindowActuallyVisible(System.Windows.Forms.Control c) {

      if (c.Visible == false) {
        return false;
      }
      using (Region sur = new Region(c.RectangleToScreen(c.ClientRectangle))) {
        using (Graphics g = c.CreateGraphics()) {
          IntPtr top = c.Handle;
          // IsWindowVisible also fails when an ancestor lacks the visible style, which ends the
          // check early.
          if (!IsWindowVisible(top)) {
            return false;
          }
          do {
            if (IsIconic(top)) {
              return false;
            }
            IntPtr z;
            // Walks siblings from the top of the z-order down. At the first level it stops before
            // the control itself, whose area is already the starting region. At higher levels it
            // reaches the current ancestor and breaks there.
            for (z = WindowVisibility.GetWindow(top, WindowVisibility.GW_HWNDFIRST);
            IntPtr.Zero != z && c.Handle != z;
            z = WindowVisibility.GetWindow(z, WindowVisibility.GW_HWNDNEXT)) {
              int exstyle = GetWindowLong(z, GWL_EXSTYLE);
              // Only a window with both the transparent and layered styles is treated as covering
              // nothing.
              bool notTransparent = !((WS_EX_TRANSPARENT | WS_EX_LAYERED) == (exstyle & (WS_EX_TRANSPARENT | WS_EX_LAYERED)));
              if (WindowVisibility.IsWindowVisible(z)
                && notTransparent) {

                IntPtr hrgn = CreateRectRgn(0, 0, 0, 0);
                try {
                  int ret = WindowVisibility.GetWindowRgn(z, hrgn);
                  switch (ret) {
                    case ERROR:
                      RECT r;
                      r = new RECT();
                      WindowVisibility.GetWindowRect(z, ref r);

                      // Siblings above cut their area away. The ancestor itself clips the region
                      // to its own bounds.
                      if (top != z) {
                        sur.Exclude(new Rectangle(
                          r.left, r.top,
                          r.right - r.left + 1, r.bottom - r.top + 1));
                      }
                      else {
                        sur.Intersect(new Rectangle(
                          r.left, r.top,
                          r.right - r.left + 1, r.bottom - r.top + 1));
                      }
                      break;
                    case NULLREGION:
                      break;
                    default:
                      RECT r1;
                      r1 = new RECT();
                      GetWindowRect(z, ref r1);
                      // The window region is relative to the window's top-left corner, so it is
                      // shifted by the rectangle's origin into screen coordinates.
                      Region reg2 = Region.FromHrgn(hrgn);
                      reg2.Translate(r1.left, r1.top);
                      if (top != z) {
                        sur.Exclude(reg2);
                      }
                      else {
                        sur.Intersect(reg2);
                      }
                      break;
                    }
                }
                finally {
                  // Frees the GDI region created above on every path, including exceptions.
                  DeleteObject(hrgn);
                }

              }
              if (top == z) {
                break;
              }
            }
            // Stops as soon as nothing of the client area remains uncovered at this level.
            if (sur.IsEmpty(g)) {
              return false;
            }

            // A child window moves up to its parent; a top-level window ends the walk.
            int wndStyle = GetWindowLong(top, GWL_STYLE);
            if (0 != (WS_CHILD & wndStyle)) {
              top = GetParent(top);
            }
            else {
              break;
            }
          }
          while (IntPtr.Zero != top);
        }
      }
      return true;
    }
  }
}
