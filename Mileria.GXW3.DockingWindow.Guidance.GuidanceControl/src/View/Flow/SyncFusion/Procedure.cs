/*
 * Builds one procedure as a diagram group: a coloured sentence bar with a title or link label, an
 * outlined box below it, and one ProcedureDetail per detail item stacked inside the box. The
 * constructor lays out these children from x, y and the parent width, then stretches the box to
 * cover the last detail. Reposition moves the group by the change from the stored position and
 * repeats the same layout for a new width. prevX and prevY hold that stored position and also feed
 * RectBottom, which the enclosing group uses to place the next sibling. The top and bottom
 * connection points are hidden ports that are created on first use and recomputed from the current
 * rectangles.
 */
namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow.SyncFusion
{
    using System.Drawing;
    using Syncfusion.Windows.Forms.Diagram;
    using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model;
    using Mileria.GXW3.Resource.StringTable.Managed;

    /// <summary>
    /// Primitive of Procedure.
    /// </summary>
    internal class Procedure : ResizeGroupControl
    {
        #region fields
        /// <summary>
        /// procedure rect.
        /// </summary>
        private GuideFlowRectangle m_procedureRect;

        /// <summary>
        /// procedure sentence rect.
        /// </summary>
        private GuideFlowRectangle m_procedureSentenceRect;

        /// <summary>
        /// Label parts.
        /// </summary>
        private TitleLabelParts m_labelParts;

        /// <summary>
        /// Connection point as the top of this procedure.
        /// </summary>
        private Syncfusion.Windows.Forms.Diagram.ConnectionPoint m_srcConnectionPoint;

        /// <summary>
        /// Connection point as the bottom of this procedure.
        /// </summary>
        private Syncfusion.Windows.Forms.Diagram.ConnectionPoint m_dstConnectionPoint;

        /// <summary>
        /// Previous x position.
        /// </summary>
        private float prevX;

        /// <summary>
        /// Previous y position.
        /// </summary>
        private float prevY;
        #endregion

        #region accessor
        /// <summary>
        /// Gets a connection point of the top.
        /// </summary>
        public Syncfusion.Windows.Forms.Diagram.ConnectionPoint TopPointForConnection
        {
            // Recomputes the port before returning it, so a caller gets a point that matches the
            // sentence bar's current bounds rather than a stale one.
            get
            {
                this.UpdateTopPointForConnection();
                return this.m_srcConnectionPoint;
            }
        }

        /// <summary>
        /// Update the top point for connection.
        /// </summary>
        public void UpdateTopPointForConnection()
        {
            // The port is created only on the first call and reused afterwards, so repeated calls
            // do not add more top ports to Ports. The method needs the sentence rect, which exists
            // only when the constructor received non-null data.
            if (null == m_srcConnectionPoint)
            {
                this.m_srcConnectionPoint = new Syncfusion.Windows.Forms.Diagram.ConnectionPoint();
                // Hidden, so the port draws nothing and only anchors a connector end.
                this.m_srcConnectionPoint.Visible = false;
                Ports.Add(this.m_srcConnectionPoint);
            }

            // Custom position lets the offsets set below decide where the port sits.
            this.m_srcConnectionPoint.Position = Syncfusion.Windows.Forms.Diagram.Position.Custom;
            // X is a fixed distance right of the sentence bar's left edge. The bottom point uses
            // the same X, so a connector between two stacked procedures runs straight down.
            this.m_srcConnectionPoint.OffsetX = this.m_procedureSentenceRect.BoundingRectangle.Left + LayoutConstants.ConnectionPointOffsetX;
            // The top point sits ConnectionPointOffsetY above the bar's top edge.
            this.m_srcConnectionPoint.OffsetY = this.m_procedureSentenceRect.BoundingRectangle.Top
                                                - LayoutConstants.ConnectionPointOffsetY;
        }

        /// <summary>
        /// Gets a connection point of the bottom.
        /// </summary>
        public Syncfusion.Windows.Forms.Diagram.ConnectionPoint BottomPointForConnection
        {
            get
            {
                this.UpdateBottomPointForConnection();
                return this.m_dstConnectionPoint;
            }
        }

        /// <summary>
        /// Update the bottom point for connection.
        /// </summary>
        public void UpdateBottomPointForConnection()
        {
            // Created on first use and reused afterwards, like the top point.
            if (null == this.m_dstConnectionPoint)
            {
                this.m_dstConnectionPoint = new Syncfusion.Windows.Forms.Diagram.ConnectionPoint();
                this.m_dstConnectionPoint.Visible = false;
                Ports.Add(this.m_dstConnectionPoint);
            }

            this.m_dstConnectionPoint.Position = Syncfusion.Windows.Forms.Diagram.Position.Custom;
            this.m_dstConnectionPoint.OffsetX = this.m_procedureSentenceRect.BoundingRectangle.Left + LayoutConstants.ConnectionPointOffsetX;
            // The bottom point is measured from the detail box rather than from the bar, so it
            // follows the box height set after the details are laid out. ProcedureGroup joins this
            // point to the next procedure's top point.
            this.m_dstConnectionPoint.OffsetY = this.m_procedureRect.BoundingRectangle.Bottom
                                                + LayoutConstants.ConnectionPointOffsetY;
        }
        #endregion

        #region ctor
        /// <summary>
        /// Initializes a new instance of the Procedure class.
        /// </summary>
        /// <param name="x">X position.</param>
        /// <param name="y">Y position.</param>
        /// <param name="data">Procedure data.</param>
        /// <param name="parentSize">Parent size.</param>
        /// <param name="measureUnits">Measure units.</param>
        public Procedure(float x, float y, IProcedureData data, SizeF parentSize, MeasureUnits measureUnits)
        {
            // Stored before anything else because Reposition subtracts it from the new position to
            // get the move offset, and RectBottom starts from prevY.
            this.prevX = x;
            this.prevY = y;

            // With null data no children are created and every rectangle field stays null.
            if (null == data)
            {
                return;
            }

            this.GroupNodePosition = GroupNodePositions.BaseOnChildNodes;

            // Selection is turned off, so the user cannot pick the procedure as a diagram item.
            this.EditStyle.AllowSelect = false;
            this.MeasurementUnit = measureUnits;

            // Create procedure.
            this.m_procedureSentenceRect = new GuideFlowRectangle(
                x, 
                y, 
                parentSize.Width - (LayoutConstants.InitialProcedurePosition.X * 2), 
                LayoutConstants.SentenceRectSize.Height, 
                this.MeasurementUnit);

            // The bar is the parent width minus InitialProcedurePosition.X on each side, the same
            // inset ProcedureGroup uses as this node's x. For a parent 400 wide with an inset of
            // 10, the bar is 380. Fill and line share one colour, so the bar is drawn solid.
            this.m_procedureSentenceRect.FillStyle.Color = LayoutConstants.ProcedureColor;
            this.m_procedureSentenceRect.LineStyle.LineColor = LayoutConstants.ProcedureColor;
            this.AppendChild(this.m_procedureSentenceRect);

            // Without a function link a plain title label is used, with no colour argument. With a
            // link, LinkParts is stored in the same TitleLabelParts field, so Reposition resizes
            // either kind through CalcTitleLabelSize.
            if (null == data.FunctionLink)
            {
                m_labelParts = new TitleLabelParts(
                    this.m_procedureSentenceRect, 
                    this.m_procedureSentenceRect.BoundingRectangle.Width, 
                    data.Sentence,
                    null);
            }
            else
            {
                // Functional Link
                m_labelParts = new LinkParts(
                    this.m_procedureSentenceRect, 
                    this.m_procedureSentenceRect.BoundingRectangle.Width, 
                    data.FunctionLink, 
                    data.Sentence);
            }

            this.AppendChild(m_labelParts);

            // procedure detail
            this.m_procedureRect = new GuideFlowRectangle(
                LayoutConstants.GroupLineOffSetX,
                this.m_procedureSentenceRect.Size.Height,
                this.m_procedureSentenceRect.Size.Width - (LayoutConstants.GroupLineOffSetX * 2),
                LayoutConstants.ProcedureSize.Height,
                this.MeasurementUnit);

            // Transparent fill, so only the outline is drawn around the details. The box is
            // narrower than the bar by GroupLineOffSetX on each side: a 380-wide bar with an
            // offset of 5 gives 370.
            this.m_procedureRect.FillStyle.Color = Color.Transparent;
            this.m_procedureRect.LineStyle.LineWidth = LayoutConstants.ProcedureLineWidth;
            this.m_procedureRect.LineStyle.LineColor = LayoutConstants.ProcedureColor;
            this.AppendChild(this.m_procedureRect);

            // The first detail starts InitialProcedureDetailPosition.Y below the bar. The same Y
            // is added again after the loop as padding below the last detail.
            var procedureDetailX = LayoutConstants.InitialProcedureDetailPosition.X;
            var procedureDetailY = LayoutConstants.InitialProcedureDetailPosition.Y;
            var procedureDetailPosX = procedureDetailX;
            var procedureDetailPosY = this.m_procedureSentenceRect.BoundingRectangle.Height + procedureDetailY;

            ProcedureDetail procedureDetail = null;
            ProcedureDetail prevProcedureDetail = null;
            // Each detail after the first is placed VerticalDetailInterval below the previous
            // one's bounding bottom. Each detail receives the box size as its parent size, so its
            // width follows the box width.
            foreach (var detail in data.ProcedureDetailDatas)
            {
                if (null != prevProcedureDetail)
                {
                    procedureDetailPosY = prevProcedureDetail.BoundingRectangle.Bottom + LayoutConstants.VerticalDetailInterval;
                }

                procedureDetail = new ProcedureDetail(procedureDetailPosX, procedureDetailPosY, detail, this.m_procedureRect.Size, this.MeasurementUnit);
                this.AppendChild(procedureDetail);
                prevProcedureDetail = procedureDetail;
            }

            // Calc Par-Procedure size
            var procWidth = this.m_procedureRect.BoundingRectangle.Width;
            // This default height stays when the data has no detail items.
            var procHeight = LayoutConstants.ProcedureSize.Height;
            if (null != prevProcedureDetail)
            {
                // The box must reach past the last detail by the padding, measured from below the
                // bar. For example, a last bottom of 120, padding of 8 and bar height of 24 give a
                // height of 104.
                procHeight = prevProcedureDetail.BoundingRectangle.Bottom + procedureDetailY
                    - this.m_procedureSentenceRect.BoundingRectangle.Height;
            }

            var procSize = new SizeF(procWidth, procHeight);
            // SetNodeSize moves the pin point by half of the size change before resizing, then
            // refreshes the group bounds.
            this.SetNodeSize(this.m_procedureRect, procSize);
        }
        #endregion

        #region methods
        /// <summary>
        /// Re-position the node.
        /// </summary>
        /// <param name="x">X position.</param>
        /// <param name="y">Y position.</param>
        /// <param name="parentSize">Parent size.</param>
        public override void Reposition(float x, float y, SizeF parentSize)
        {
            // Re-position self node (procedure)
            var offsetX = x - this.prevX;
            // The offset is taken from the last stored position, and the new position is stored at
            // once. For example, moving from (10, 50) to (10, 80) shifts the group by (0, 30). A
            // second call with the same position moves it by zero.
            var offsetY = y - this.prevY;
            this.prevX = x;
            this.prevY = y;

            // Only this group's pin point is shifted here; the sizes are reset below.
            this.SetNodePositionOffset(this, offsetX, offsetY);

            // The bar width is recomputed from the new parent width with the constructor's
            // formula, and its height goes back to the fixed bar height.
            this.SetNodeSize(this.m_procedureSentenceRect, new SizeF(parentSize.Width - (LayoutConstants.InitialProcedurePosition.X * 2), LayoutConstants.SentenceRectSize.Height));

            // The label is resized to fit the new bar width.
            this.SetNodeSize(this.m_labelParts, m_labelParts.CalcTitleLabelSize(m_procedureSentenceRect.BoundingRectangle.Width));

            // The box returns to its default height; its real height is set after the details are
            // restacked.
            this.SetNodeSize(this.m_procedureRect, new SizeF(m_procedureSentenceRect.BoundingRectangle.Width - (LayoutConstants.GroupLineOffSetX * 2), LayoutConstants.ProcedureSize.Height));

            // Re-position child nodes
            var procedureDetailX = LayoutConstants.InitialProcedureDetailPosition.X;
            var procedureDetailY = LayoutConstants.InitialProcedureDetailPosition.Y;
            var procedureDetailPosX = procedureDetailX;
            var procedureDetailPosY = this.m_procedureSentenceRect.BoundingRectangle.Height + procedureDetailY;

            Node prevProcedureDetail = null;
            // Nodes are visited in child order, so details are restacked in the order they were
            // appended. The bar, label and box fail the type check and are skipped.
            foreach (Node child in this.Nodes)
            {
                if (child is ProcedureDetail)
                {
                    if (null != prevProcedureDetail)
                    {
                        // The next detail's y comes from the previous detail's RectBottom (its
                        // stored y plus its height). The constructor used BoundingRectangle.Bottom
                        // instead.
                        procedureDetailPosY = (prevProcedureDetail as ResizeGroupControl).RectBottom + LayoutConstants.VerticalDetailInterval;
                    }

                    (child as ResizeGroupControl).Reposition(procedureDetailPosX, procedureDetailPosY, this.m_procedureRect.BoundingRectangle.Size);
                    // Only ProcedureDetail children are tracked, so the height below is based on
                    // the last detail.
                    prevProcedureDetail = child;
                }
            }

            // Recalc size after re-position child node.
            var procWidth = this.m_procedureRect.BoundingRectangle.Width;
            var procHeight = LayoutConstants.ProcedureSize.Height;
            if (null != prevProcedureDetail)
            {
                // Same height formula as the constructor, using RectBottom of the last detail.
                procHeight = (prevProcedureDetail as ResizeGroupControl).RectBottom + procedureDetailY
                    - this.m_procedureSentenceRect.BoundingRectangle.Height;
            }

            var procSize = new SizeF(procWidth, procHeight);
            this.SetNodeSize(this.m_procedureRect, procSize);
        }

        /// <summary>
        /// Gets diagram rect bottom.
        /// </summary>
        public override float RectBottom
        {
            get
            {
                // Uses the constant bar height rather than the bar's current height. With prevY
                // 50, a bar of 24 and a box of 104, the result is 178; ProcedureGroup places the
                // next sibling below this value.
                return this.prevY + LayoutConstants.SentenceRectSize.Height + this.m_procedureRect.BoundingRectangle.Height;
            }
        }
        #endregion
    }
}
