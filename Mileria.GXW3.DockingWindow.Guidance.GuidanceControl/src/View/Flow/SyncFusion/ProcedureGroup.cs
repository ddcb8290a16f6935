/*
 * Builds a group frame: a coloured sentence bar with a title label, an outlined box below it, and
 * a vertical stack of procedures inside. Each item becomes a SimplyProcedure or a Procedure
 * depending on its kind. Consecutive Procedure nodes are joined by a connector from the earlier
 * one's bottom port to the later one's top port; SimplyProcedure nodes get no connector and use a
 * different vertical gap. The constructor stretches the box to cover the last child. Reposition
 * moves the group by the change from the stored position, resizes the bar, label and box, restacks
 * the children in Nodes order, and refreshes the connector ports.
 */
namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow.SyncFusion
{
    using System.Drawing;
    using Syncfusion.Windows.Forms.Diagram;
    using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model;

    /// <summary>
    /// Primitive of ProcedureGroup.
    /// </summary>
    internal class ProcedureGroup : ResizeGroupControl
    {
        #region fields
        /// <summary>
        /// Procedure rect.
        /// </summary>
        private GuideFlowRectangle m_groupRect;

        /// <summary>
        /// Group sentence rect.
        /// </summary>
        private GuideFlowRectangle m_groupSentenceRect;

        /// <summary>
        /// Label parts.
        /// </summary>
        private TitleLabelParts m_labelParts;

        /// <summary>
        /// Previous x position.
        /// </summary>
        private float prevX;

        /// <summary>
        /// Previous y position.
        /// </summary>
        private float prevY;
        #endregion

        #region ctor
        /// <summary>
        /// Initializes a new instance of the ProcedureGroup class.
        /// </summary>
        /// <param name="x">X position.</param>
        /// <param name="y">Y position.</param>
        /// <param name="groupData">Procedure group data.</param>
        /// <param name="parentSize">Parent size.</param>
        /// <param name="measureUnits">Measure units.</param>
        public ProcedureGroup(float x, float y, IProcedureGroupData groupData, SizeF parentSize, MeasureUnits measureUnits)
        {
            // Kept for Reposition's move offset and for RectBottom.
            this.prevX = x;
            this.prevY = y;

            // Null data leaves the group empty with null rectangle fields.
            if (null == groupData)
            {
                return;
            }

            this.GroupNodePosition = GroupNodePositions.BaseOnChildNodes;

            this.EditStyle.AllowSelect = false;
            this.MeasurementUnit = measureUnits;

            // These defaults apply to Setting and to any other kind; only Prepare switches to its
            // own bar and label colours.
            Color labelColor = LayoutConstants.LabelColor;
            Color groupColor = LayoutConstants.GroupColor;
            if (GuidanceCommonDef.GroupKind.Prepare == groupData.Kind)
            {
                labelColor = LayoutConstants.PrepareGroupSentenceFontColor;
                groupColor = LayoutConstants.PrepareGroupColor;
            }
            else if (GuidanceCommonDef.GroupKind.Setting == groupData.Kind)
            {
                labelColor = LayoutConstants.LabelColor;
                groupColor = LayoutConstants.GroupColor;
            }

            // Create group.
            this.m_groupSentenceRect = new GuideFlowRectangle(
                x,
                y,
                parentSize.Width - (LayoutConstants.InitialPosition.X * 2),
                LayoutConstants.SentenceRectSize.Height,
                this.MeasurementUnit);

            // One colour for fill and line draws the bar solid; the box outline below uses the
            // same colour.
            this.m_groupSentenceRect.FillStyle.Color = groupColor;
            this.m_groupSentenceRect.LineStyle.LineColor = groupColor;
            this.AppendChild(this.m_groupSentenceRect);

            // labelColor is passed as the title label's colour argument.
            m_labelParts = new TitleLabelParts(
                this.m_groupSentenceRect,
                this.m_groupSentenceRect.BoundingRectangle.Width,
                groupData.Sentence,
                labelColor);

            this.AppendChild(m_labelParts);

            // procedure detail
            this.m_groupRect = new GuideFlowRectangle(
                LayoutConstants.GroupLineOffSetX,
                this.m_groupSentenceRect.BoundingRectangle.Height,
                this.m_groupSentenceRect.BoundingRectangle.Width - (LayoutConstants.GroupLineOffSetX * 2),
                LayoutConstants.GroupSize.Height,
                this.MeasurementUnit);

            // Transparent fill, so only the outline is drawn around the procedures.
            this.m_groupRect.FillStyle.Color = Color.Transparent;
            this.m_groupRect.LineStyle.LineWidth = LayoutConstants.GroupLineWidth;
            this.m_groupRect.LineStyle.LineColor = groupColor;
            this.AppendChild(this.m_groupRect);

            // Procedures start at InitialProcedurePosition.X and at bar height plus
            // InitialProcedurePosition.Y. That Y is reused after the loop as padding below the
            // last child.
            var procedureX = LayoutConstants.InitialProcedurePosition.X;
            var procedureY = LayoutConstants.InitialProcedurePosition.Y;
            var procedurePosX = procedureX;
            var procedurePosY = this.m_groupSentenceRect.BoundingRectangle.Height + procedureY;

            Procedure procedure = null;
            Procedure prevProcedure = null;
            SimplyProcedure simplyProcedure = null;
            Node prevProcedureNode = null;
            // Items of any kind other than Simply or Detail create no node.
            foreach (var proc in groupData.ProcedureDatas)
            {
                if (GuidanceCommonDef.ProcedureKind.Simply == proc.Kind)
                {
                    // In the constructor, the gap before a node depends on that node's own kind:
                    // VerticalSimplyProcedureInterval before a simple procedure.
                    if (null != prevProcedureNode)
                    {
                        procedurePosY = prevProcedureNode.BoundingRectangle.Bottom +
                                    LayoutConstants.VerticalSimplyProcedureInterval;
                    }

                    // Each child gets the box size as its parent size, so its width follows the
                    // box.
                    simplyProcedure = new SimplyProcedure(procedurePosX, procedurePosY, proc, this.m_groupRect.Size, this.MeasurementUnit);
                    this.AppendChild(simplyProcedure);
                    prevProcedureNode = simplyProcedure;
                }
                else if (GuidanceCommonDef.ProcedureKind.Detail == proc.Kind)
                {
                    if (null != prevProcedureNode)
                    {
                        // VerticalProcedureInterval is used before a detailed procedure.
                        procedurePosY = prevProcedureNode.BoundingRectangle.Bottom + LayoutConstants.VerticalProcedureInterval;
                    }

                    procedure = new Procedure(procedurePosX, procedurePosY, proc, this.m_groupRect.Size, this.MeasurementUnit);
                    this.AppendChild(procedure);

                    // prevProcedure changes only on Procedure nodes, so a connector joins
                    // consecutive detailed procedures even with simple ones between them. For P1,
                    // S, P2, one connector runs from P1 to P2.
                    if (null != prevProcedure)
                    {
                        GuideFlowOrgLineConnector connector = this.CreateConnector(prevProcedure, procedure);
                        // The connector is appended after its destination procedure, so in Nodes
                        // it comes after both of its ends.
                        this.AppendChild(connector);
                    }

                    prevProcedure = procedure;
                    prevProcedureNode = prevProcedure;
                }
            }

            // Calc Group size
            var groupWidth = this.m_groupRect.BoundingRectangle.Width;
            var groupHeight = LayoutConstants.GroupSize.Height;
            if (null != prevProcedureNode)
            {
                // The box reaches past the last child by the padding, measured from below the bar.
                // For example, a last bottom of 300, padding of 8 and bar height of 24 give 284.
                groupHeight = prevProcedureNode.BoundingRectangle.Bottom + procedureY
                    - this.m_groupSentenceRect.BoundingRectangle.Height;
            }

            var groupSize = new SizeF(groupWidth, groupHeight);
            this.SetNodeSize(this.m_groupRect, groupSize);
        }

        /// <summary>
        /// Create connector for Procedure.
        /// </summary>
        /// <param name="srcProc">Source procedure.</param>
        /// <param name="dstProc">Desination procedure.</param>
        /// <returns>Created connector.</returns>
        private GuideFlowOrgLineConnector CreateConnector(Procedure srcProc, Procedure dstProc)
        {
            // These getters create the ports on first use and place them at the procedures'
            // current rectangles.
            var srcPoint = srcProc.BottomPointForConnection;
            var dstPoint = dstProc.TopPointForConnection;

            // Establish connectivity to the end-points of connector
            var conn = new GuideFlowOrgLineConnector();
            // The connector's tail is bound to the source's bottom port and its head to the
            // destination's top port.
            srcPoint.TryConnect(conn.TailEndPoint);
            dstPoint.TryConnect(conn.HeadEndPoint);

            return conn;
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
            var offsetX = x - this.prevX;
            // The offset is taken from the stored position, which is replaced at once, so the same
            // position twice moves nothing the second time.
            var offsetY = y - this.prevY;
            this.prevX = x;
            this.prevY = y;

            // Re-position self node (group)
            this.SetNodePositionOffset(this, offsetX, offsetY);

            // The bar width is recomputed from the new parent width with the constructor's
            // InitialPosition.X insets.
            this.SetNodeSize(this.m_groupSentenceRect, new SizeF(parentSize.Width - (LayoutConstants.InitialPosition.X * 2), LayoutConstants.SentenceRectSize.Height));

            // The label is refitted to the new bar width.
            this.SetNodeSize(this.m_labelParts, m_labelParts.CalcTitleLabelSize(m_groupSentenceRect.BoundingRectangle.Width));

            // The box returns to its default height until the children have been restacked.
            this.SetNodeSize(this.m_groupRect, new SizeF(m_groupSentenceRect.BoundingRectangle.Width - (LayoutConstants.GroupLineOffSetX * 2), LayoutConstants.GroupSize.Height));

            // Re-position child nodes
            var procedureX = LayoutConstants.InitialProcedurePosition.X;
            var procedureY = LayoutConstants.InitialProcedurePosition.Y;
            var procedurePosX = procedureX;
            var procedurePosY = this.m_groupSentenceRect.BoundingRectangle.Height + procedureY;

            Node prevProcedureNode = null;
            foreach (Node child in this.Nodes)
            {
                // Both procedure types are restacked; the bar, label and box fail these checks and
                // are skipped.
                if (child is SimplyProcedure || child is Procedure)
                {
                    if (null != prevProcedureNode)
                    {
                        float spacing = 0;
                        // Here the gap is chosen by the previous node's kind, not by the kind of
                        // the node being placed.
                        if (prevProcedureNode is SimplyProcedure)
                        {
                            spacing = LayoutConstants.VerticalSimplyProcedureInterval;
                        }
                        else
                        {
                            spacing = LayoutConstants.VerticalProcedureInterval;
                        }

                        // The next y is the previous child's RectBottom plus the gap.
                        procedurePosY = (prevProcedureNode as ResizeGroupControl).RectBottom + spacing;
                    }

                    (child as ResizeGroupControl).Reposition(procedurePosX, procedurePosY, this.m_groupRect.BoundingRectangle.Size);
                    prevProcedureNode = child;
                }
                else if(child is GuideFlowOrgLineConnector)
                {
                    // A connector comes after both of its procedures in Nodes, so when it is
                    // reached both ends have already moved, and updating their ports gives the
                    // connector current positions. Both ends are cast to Procedure, which matches
                    // how CreateConnector builds them.
                    ConnectorBase conn = child as GuideFlowOrgLineConnector;
                    (conn.FromNode as Procedure).UpdateBottomPointForConnection();
                    (conn.ToNode as Procedure).UpdateTopPointForConnection();
                }
            }

            // Recalc size after re-position child node.
            var groupWidth = this.m_groupRect.BoundingRectangle.Width;
            var groupHeight = LayoutConstants.GroupSize.Height;
            if (null != prevProcedureNode)
            {
                // Same height formula as the constructor, using RectBottom of the last child.
                groupHeight = (prevProcedureNode as ResizeGroupControl).RectBottom + procedureY
                    - this.m_groupSentenceRect.BoundingRectangle.Height;
            }

            var groupSize = new SizeF(groupWidth, groupHeight);
            this.SetNodeSize(this.m_groupRect, groupSize);
        }

        /// <summary>
        /// Gets the Rect bottom.
        /// </summary>
        public override float RectBottom
        {
            get
            {
                // The stored y plus the constant bar height plus the box height; for 20, 24 and
                // 284 the result is 328.
                return this.prevY + LayoutConstants.SentenceRectSize.Height + this.m_groupRect.BoundingRectangle.Height;
            }
        }
        #endregion
    }
}
