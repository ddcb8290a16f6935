namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow.SyncFusion
{
    using System.Drawing;
    using Syncfusion.Windows.Forms.Diagram;

    /// <summary>
    /// Re-sizable Group-Control.
    /// </summary>
    internal abstract class ResizeGroupControl : Group
    {
        #region methods
        /// <summary>
        /// Re-position the node.
        /// </summary>
        /// <param name="x">X position.</param>
        /// <param name="y">Y position.</param>
        /// <param name="parentSize">Parent size.</param>
        public abstract void Reposition(float x, float y, SizeF parentSize);

        /// <summary>
        /// Set node size.
        /// </summary>
        /// <param name="node">Target node.</param>
        /// <param name="size">Size.</param>
        protected void SetNodeSize(Node node, SizeF size)
        {
            // Moving the pin point by half the size change keeps the node's top-left corner fixed
            // while its size changes; a width grown from 100 to 140 moves the pin right by 20.
            PointF pinPoint = node.PinPoint;
            SizeF orgSize = node.Size;
            float offsetW = (size.Width - orgSize.Width) / 2;
            float offsetH = (size.Height - orgSize.Height) / 2;
            pinPoint.X += offsetW;
            pinPoint.Y += offsetH;
            node.BoundsInfo.SetPinPoint(pinPoint, this.MeasurementUnit);
            node.BoundsInfo.SetSize(size, this.MeasurementUnit);
            // The group bounds are refreshed after each change, since the group's layout is
            // derived from its children.
            this.UpdateCompositeBounds();
        }

        /// <summary>
        /// Set node position offset.
        /// </summary>
        /// <param name="node">Target node.</param>
        /// <param name="offsetX">X position offset.</param>
        /// <param name="offsetY">Y position offset.</param>
        protected void SetNodePositionOffset(Node node, float offsetX, float offsetY)
        {
            // The pin point is read and written in the same unit, so the offset is applied in the
            // group's own measurement unit.
            PointF pinPoint = node.BoundsInfo.GetPinPoint(this.MeasurementUnit);
            pinPoint.X += offsetX;
            pinPoint.Y += offsetY;
            node.BoundsInfo.SetPinPoint(pinPoint, this.MeasurementUnit);
            this.UpdateCompositeBounds();
        }
        #endregion

        /// <summary>
        /// Gets the diagram rect bottom.
        /// </summary>
        public abstract float RectBottom { get; }
    }
}
