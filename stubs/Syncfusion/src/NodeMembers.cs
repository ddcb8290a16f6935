// Stand-in for Syncfusion.Windows.Forms.Diagram: the overridable steps of node drawing, bounds,
// paths and connectors that derived shapes replace.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Diagram
{
    public partial class Node
    {
        /// <summary>Called after the node was put into another group (or taken out).</summary>
        protected virtual void OnParentChanged()
        {
        }

        /// <summary>Widens the area to repaint by what this node covers.</summary>
        protected virtual void AccumulateRefreshRect(ref RectangleF rcRefresh)
        {
            rcRefresh = rcRefresh.IsEmpty ? BoundingRectangle : RectangleF.Union(rcRefresh, BoundingRectangle);
        }

        /// <summary>Draws what lies outside the node's box (labels).</summary>
        protected virtual void RenderContiguousData(Graphics gfx)
        {
        }

        /// <summary>Lets the node find the services of the document it was added to.</summary>
        protected virtual void UpdateReferences(IServiceReferenceProvider provider)
        {
        }

        /// <summary>Recomputes the box from the node's geometry.</summary>
        protected virtual void UpdateBoundingRectangle()
        {
        }

        /// <summary>Outline of the node in its own coordinates.</summary>
        protected virtual GraphicsPath LogicalGraphicsPath
        {
            get
            {
                GraphicsPath path = new GraphicsPath();
                path.AddRectangle(new RectangleF(PointF.Empty, Size));
                return path;
            }
        }

        public virtual Matrix GetTransformations()
        {
            Matrix matrix = new Matrix();
            matrix.Translate(PinPoint.X, PinPoint.Y);
            return matrix;
        }
    }

    public partial class TextNode
    {
        /// <summary>Where the text is drawn.</summary>
        public virtual RectangleF GetTextBounds()
        {
            return BoundingRectangle;
        }
    }

    public partial class PathNode
    {
        protected virtual PointF[] GetPathPoints()
        {
            return Points.ToArray();
        }

        /// <summary>Replaces the points and recomputes the bounds.</summary>
        protected virtual void SetPointsInternal(PointF[] ptsPath)
        {
            if (!CanChangePoints(ptsPath))
            {
                return;
            }
            Points.Clear();
            Points.AddRange(ptsPath);
            UpdateBoundingRectangle();
        }

        protected virtual bool CanChangePoints(PointF[] pts)
        {
            return pts != null && pts.Length >= 2;
        }

        /// <summary>A path node's outline is its line: the path built from its points.</summary>
        protected override GraphicsPath LogicalGraphicsPath
        {
            get { return m_gpPath ?? PathFactory.CreateOrthogonalLine(GetPathPoints()); }
        }

        protected override void UpdateBoundingRectangle()
        {
            RectangleF bounds = GetNewBounds(Points.ToArray());
            base.SetPinPoint(bounds.Location, MeasureUnits.Pixel);
            Size = bounds.Size;
        }

        protected virtual RectangleF GetNewBounds(PointF[] pts)
        {
            if (pts == null || pts.Length == 0)
            {
                return RectangleF.Empty;
            }
            float left = float.MaxValue, top = float.MaxValue, right = float.MinValue, bottom = float.MinValue;
            foreach (PointF p in pts)
            {
                left = Math.Min(left, p.X);
                top = Math.Min(top, p.Y);
                right = Math.Max(right, p.X);
                bottom = Math.Max(bottom, p.Y);
            }
            return RectangleF.FromLTRB(left, top, right, bottom);
        }

        /// <summary>Drops points that repeat their predecessor.</summary>
        protected virtual void MergeControlPoints()
        {
            PointF[] pts = Points.ToArray();
            MergeControlPoints(ref pts);
            Points.Clear();
            Points.AddRange(pts);
        }

        protected virtual void MergeControlPoints(ref PointF[] ptsNew)
        {
            List<PointF> merged = new List<PointF>();
            foreach (PointF p in ptsNew)
            {
                if (merged.Count == 0 || merged[merged.Count - 1] != p)
                {
                    merged.Add(p);
                }
            }
            ptsNew = merged.ToArray();
        }

        public virtual bool CanDrawControlPoints()
        {
            return true;
        }

        public virtual bool CanEditControlPoint()
        {
            return true;
        }

        public virtual void DrawControlPoints(Graphics gfx)
        {
            foreach (PointF p in Points)
            {
                gfx.FillRectangle(Brushes.Black, p.X - 2, p.Y - 2, 4, 4);
            }
        }

        /// <summary>Moves segment i (points i and i + 1) by the offset.</summary>
        public virtual bool MoveLineSegment(int lineSegmentIndex, SizeF szOffset)
        {
            if (lineSegmentIndex < 0 || lineSegmentIndex + 1 >= Points.Count)
            {
                return false;
            }
            for (int i = lineSegmentIndex; i <= lineSegmentIndex + 1; i++)
            {
                Points[i] = new PointF(Points[i].X + szOffset.Width, Points[i].Y + szOffset.Height);
            }
            UpdateBoundingRectangle();
            return true;
        }

        protected virtual void DrawPath(Graphics gfx)
        {
            if (Points.Count > 1)
            {
                using (Pen pen = new Pen(LineStyle.LineColor, LineStyle.LineWidth) { DashStyle = LineStyle.DashStyle })
                {
                    gfx.DrawLines(pen, Points.ToArray());
                }
            }
        }

        protected virtual void DrawDecorators(Graphics gfx)
        {
        }

        protected virtual void UpdatePathNodeData()
        {
        }

        protected virtual void UpdateSegments()
        {
        }

        protected virtual Orientation GetFirstSegmentOrientation(PointF[] ptsPoints)
        {
            return ptsPoints.Length > 1 && Math.Abs(ptsPoints[1].X - ptsPoints[0].X) >= Math.Abs(ptsPoints[1].Y - ptsPoints[0].Y)
                ? Orientation.Horizontal : Orientation.Vertical;
        }
    }

    public partial class ConnectorBase
    {
        protected virtual Matrix GetHeadDecoratorTransformations()
        {
            Matrix matrix = new Matrix();
            matrix.Translate(HeadEndPoint.Position.X, HeadEndPoint.Position.Y);
            return matrix;
        }

        protected virtual Matrix GetTailDecoratorTransformations()
        {
            Matrix matrix = new Matrix();
            matrix.Translate(TailEndPoint.Position.X, TailEndPoint.Position.Y);
            return matrix;
        }

        /// <summary>Called after a handle (an end) of the connector was moved.</summary>
        protected virtual void UpdateConnectorState(IHandle handleMoved)
        {
            SetPointsInternal(new[] { TailEndPoint.Position, HeadEndPoint.Position });
        }

        /// <summary>Places both ends and the path between them.</summary>
        public void SetEndPoints(PointF ptTail, PointF ptHead)
        {
            TailEndPoint.Position = ptTail;
            HeadEndPoint.Position = ptHead;
            SetPointsInternal(new[] { ptTail, ptHead });
        }
    }
}
