using System;
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// The view of the program structure diagram: scrolls so that a block, or a row of a block,
    /// comes into sight.
    /// </summary>
    internal class ProgramStructureView : View
    {
        private readonly ProgramStructureDiagram m_diagram;

        public ProgramStructureView(ProgramStructureDiagram diagram)
        {
            m_diagram = diagram;
            Initialize(diagram);
        }

        /// <summary>
        /// Scrolls so that <paramref name="node"/> is shown; with <paramref name="child"/> (a row of the
        /// block) both are shown when they fit, else the row.
        /// </summary>
        public void ScrollToNode(Node node, Node child)
        {
            if (node == null)
            {
                return;
            }
            RectangleF bounds = node.BoundingRectangle;
            if (child != null)
            {
                SizeF visible = VisibleModelSize();
                if (bounds.Width > visible.Width || bounds.Height > visible.Height)
                {
                    bounds = child.BoundingRectangle;
                }
            }
            ScrollToLocation(bounds);
        }

        /// <summary>Moves the origin the least that brings <paramref name="bounds"/> (model coordinates) into sight.</summary>
        public void ScrollToLocation(RectangleF bounds)
        {
            SizeF visible = VisibleModelSize();
            PointF origin = Origin;
            if (bounds.Right > origin.X + visible.Width)
            {
                origin.X = bounds.Right - visible.Width;
            }
            if (bounds.Left < origin.X)
            {
                origin.X = bounds.Left;
            }
            if (bounds.Bottom > origin.Y + visible.Height)
            {
                origin.Y = bounds.Bottom - visible.Height;
            }
            if (bounds.Top < origin.Y)
            {
                origin.Y = bounds.Top;
            }
            Origin = new PointF(Math.Max(0f, origin.X), Math.Max(0f, origin.Y));
            if (m_diagram != null)
            {
                m_diagram.Invalidate();
            }
        }

        private SizeF VisibleModelSize()
        {
            float scale = Magnification / 100f;
            System.Drawing.Rectangle client = m_diagram != null ? m_diagram.InsideScrollBounds : System.Drawing.Rectangle.Empty;
            return new SizeF(client.Width / scale, client.Height / scale);
        }
    }
}
