/*
 * Turns one press and release into a width change of a program structure block. A press picks the
 * first block under the cursor and notes which edge is nearer; the release turns the horizontal
 * drag distance into a new width. The block is then rebuilt and shifted so that the undragged edge
 * stays put, snapped to the grid and cleared of collisions inside an update bracket, and the
 * change is reported to the host. The tool always aborts after the release.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// Resizes a block by its left or right edge: the block's width follows the drag, the other
    /// edge stays, the block is fitted to the grid and pushed clear of the others, and the size
    /// change is reported to the host.
    /// </summary>
    internal class ProgramStructureResizeTool : ResizeTool
    {
        private readonly IProgramStructureNotify m_programStructureNotify;
        private readonly IProgramStructureUpdater m_programStructureUpdater;
        private readonly ILayoutProvider m_layoutProvider;
        private readonly IDiagramAccessor m_diagramAccessor;

        /// <summary>
        /// Set in ProcessMouseDown and read on release; m_target is cleared after every release.
        /// </summary>
        private ProgramStructureBlock m_target;
        private bool m_fromLeft;
        private PointF m_startPoint;

        public ProgramStructureResizeTool(DiagramController controller, Tool toolPrevious, IProgramStructureNotify programStructureNotify,
            IProgramStructureUpdater programStructureUpdater, ILayoutProvider layoutProvider, IDiagramAccessor diagramAccessor)
            : base(controller, null, BoxPosition.MiddleRight, toolPrevious)
        {
            m_programStructureNotify = programStructureNotify;
            m_programStructureUpdater = programStructureUpdater;
            m_layoutProvider = layoutProvider;
            m_diagramAccessor = diagramAccessor;
        }

        public override Tool ProcessMouseDown(MouseEventArgs evtArgs)
        {
            m_startPoint = m_diagramAccessor.ConvertToModelCoordinates(evtArgs.Location);
            m_target = null;
            foreach (Node node in HandlesHitTesting.GetAllNodesAtPoint(Controller.Model, m_startPoint))
            {
                m_target = node as ProgramStructureBlock;
                if (m_target != null)
                {
                    break;
                }
            }
            if (m_target != null)
            {
                RectangleF r = m_target.GetLayoutRectangle();
                // Ties go to the left edge: a block spanning 100 to 200 pressed at 150 has
                // distances of 50 and 50, so m_fromLeft is true.
                m_fromLeft = Math.Abs(r.Left - m_startPoint.X) <= Math.Abs(r.Right - m_startPoint.X);
            }
            // With no block under the point, the release does nothing but abort.
            InAction = m_target != null;
            return this;
        }

        public override Tool ProcessMouseUp(MouseEventArgs evtArgs)
        {
            if (InAction && m_target != null)
            {
                PointF pt = m_diagramAccessor.ConvertToModelCoordinates(evtArgs.Location);
                // Only the horizontal distance is used; the height never changes.
                Resize(pt.X - m_startPoint.X);
            }
            InAction = false;
            m_target = null;
            return base.Abort();
        }

        private void Resize(float dx)
        {
            IProgramStructureBlockData data = m_target.GetProgramStructureBlockData();
            RectangleF before = m_target.GetLayoutRectangle();
            // Dragging the left edge by +30 narrows a width of 100 to 70. Dragging the right edge
            // by -150 would give -50, which is clamped to 1.
            float width = Math.Max(1f, m_fromLeft ? before.Width - dx : before.Width + dx);
            // With no data, or an unchanged width, nothing is updated or reported.
            if (data == null || width == before.Width)
            {
                return;
            }

            m_programStructureUpdater.BeginUpdateDiagram();
            try
            {
                data.Size = new SizeF(width, data.Size.Height);
                m_target.Rebuilding();

                // The edge not dragged stays where it was.
                RectangleF after = m_target.GetLayoutRectangle();
                // Example: with a left drag, if the rebuilt block's right edge lands at 170
                // instead of 200, the shift of 30 moves the pin point so the right edge returns to
                // 200.
                float shift = m_fromLeft ? before.Right - after.Right : before.Left - after.Left;
                if (shift != 0f)
                {
                    m_target.SetPinPoint(new PointF(m_target.PinPoint.X + shift, m_target.PinPoint.Y));
                }
                m_layoutProvider.FitToGrid(m_target);
                m_layoutProvider.CollisionLayout(new List<ILayoutableNode> { m_target });
            }
            finally
            {
                // In finally, so every BeginUpdateDiagram is paired with an end even if the layout
                // throws.
                m_programStructureUpdater.EndUpdateDiagram();
            }
            // A left-edge resize also moves the block, so Location is reported along with Size.
            m_programStructureNotify.OnNotifyProgramStructureDataChanged(
                m_fromLeft ? ProgramStructureDataEditType.Size | ProgramStructureDataEditType.Location : ProgramStructureDataEditType.Size, m_target);
        }
    }
}
