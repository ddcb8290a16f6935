using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators
{
    /// <summary>Places a context menu at a screen point so that it stays on that point's screen.</summary>
    public static class ScreenPosition
    {
        /// <summary>The point moved left and up by as much as the menu would stand out of the screen's working area.</summary>
        public static Point Relocate(Point screenPoint, Control menu)
        {
            Rectangle area = Screen.FromPoint(screenPoint).WorkingArea;
            Size size = menu == null ? Size.Empty : menu.Size;
            int x = screenPoint.X + size.Width > area.Right ? area.Right - size.Width : screenPoint.X;
            int y = screenPoint.Y + size.Height > area.Bottom ? area.Bottom - size.Height : screenPoint.Y;
            return new Point(x < area.Left ? area.Left : x, y < area.Top ? area.Top : y);
        }
    }
}
