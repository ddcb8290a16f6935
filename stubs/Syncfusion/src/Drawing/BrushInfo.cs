// Stand-in for Syncfusion.Drawing.BrushInfo (Syncfusion shared drawing library, not served by NuGet):
// a solid or two-colour gradient fill that can paint a rectangle. Only what the suite's grids call.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Drawing
{
    public enum GradientStyle { None, Vertical, Horizontal, ForwardDiagonal, BackwardDiagonal }

    public class BrushInfo
    {
        public BrushInfo(Color color) { Style = GradientStyle.None; BackColor = color; ForeColor = color; }
        public BrushInfo(GradientStyle style, Color foreColor, Color backColor) { Style = style; ForeColor = foreColor; BackColor = backColor; }

        public GradientStyle Style { get; }
        public Color ForeColor { get; }
        public Color BackColor { get; }

        /// <summary>Fills the rectangle with this brush.</summary>
        public void Fill(Graphics g, Rectangle rect)
        {
            if (rect.Width <= 0 || rect.Height <= 0) return;
            if (Style == GradientStyle.None)
            {
                using (var b = new SolidBrush(BackColor)) g.FillRectangle(b, rect);
                return;
            }
            LinearGradientMode mode = Style == GradientStyle.Vertical ? LinearGradientMode.Vertical
                : Style == GradientStyle.Horizontal ? LinearGradientMode.Horizontal
                : Style == GradientStyle.ForwardDiagonal ? LinearGradientMode.ForwardDiagonal : LinearGradientMode.BackwardDiagonal;
            using (var b = new LinearGradientBrush(rect, ForeColor, BackColor, mode)) g.FillRectangle(b, rect);
        }
    }
}
