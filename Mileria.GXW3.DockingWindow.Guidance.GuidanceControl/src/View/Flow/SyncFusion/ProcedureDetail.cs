/*
 * Draws one detail row: an outer filled rectangle, a small status badge at its left, and a
 * sentence label to the badge's right. The badge shows localized required or optional text, or
 * stays empty. The wrapped height of the sentence decides the row height. The constructor builds
 * the rectangles and label, then UpdateDetailControlSize counts wrapped lines and resizes the
 * label rect and outer rect to fit. Reposition moves the row by the change from the stored
 * position, restores widths for the new parent width, and measures again. RectBottom gives the
 * stored y plus the outer height, which Procedure uses to stack the next row.
 */
namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow.SyncFusion
{
    using System.Drawing;
    using Syncfusion.Windows.Forms.Diagram;
    using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model;
    using Mileria.GXW3.Resource.StringTable.Managed;

    /// <summary>
    /// Primitive of ProcedureDetail.
    /// </summary>
    internal class ProcedureDetail : ResizeGroupControl
    {
        #region fields
        /// <summary>
        /// Nedded detail rect.
        /// </summary>
        private GuideFlowRectangle m_detailRect;
        /// <summary>
        /// Sentence rect.
        /// </summary>
        private GuideFlowRectangle m_labelRect;
        /// <summary>
        /// Stats rect.
        /// </summary>
        private GuideFlowRectangle m_statusRect;
        /// <summary>
        /// Sentence label.
        /// </summary>
        private GuideFlowLabel m_label;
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
        /// Initializes a new instance of the ProcedureDetail class.
        /// </summary>
        /// <param name="x">X position.</param>
        /// <param name="y">Y position.</param>
        /// <param name="detailData">Detail data.</param>
        /// <param name="parentSize">Parent size.</param>
        /// <param name="measureUnits">Measure units.</param>
        public ProcedureDetail(float x, float y, IProcedureDetailData detailData, SizeF parentSize, MeasureUnits measureUnits)
        {
            // Kept as the reference for Reposition's move offset and as the top used by
            // RectBottom.
            this.prevX = x;
            this.prevY = y;

            // Null data leaves the row with no children and null rectangle fields.
            if (null == detailData)
            {
                return;
            }

            this.GroupNodePosition = GroupNodePositions.BaseOnChildNodes;

            this.EditStyle.AllowSelect = false;
            this.MeasurementUnit = measureUnits;

            // DetailRect
            var detailX = LayoutConstants.InitialPosition.X;
            // The outer width is the parent width minus InitialPosition.X on each side. Its
            // starting height of ProcedureSize.Height is replaced by the measured text height in
            // UpdateDetailControlSize.
            this.m_detailRect = new GuideFlowRectangle(x, y, parentSize.Width - (detailX * 2), LayoutConstants.ProcedureSize.Height
                , MeasurementUnit);
            this.m_detailRect.FillStyle.Color = LayoutConstants.DetailFillColor;
            this.m_detailRect.LineStyle.LineColor = LayoutConstants.ProcedureOuterLineColor;
            this.AppendChild(m_detailRect);

            // Create required/optional label
            this.m_statusRect = new GuideFlowRectangle(
                0,
                0,
                LayoutConstants.StatusRectSize.Width,
                LayoutConstants.StatusRectSize.Height, 
                this.MeasurementUnit);
            // The badge has a fixed size at the row's origin; its colours depend on the kind
            // below.
            this.m_statusRect.LineStyle.LineWidth = LayoutConstants.ProcedureLineWidth;

            // One centred label serves the badge, and it is attached only for the Required and
            // Optional kinds.
            var statusLabel = new Label();
            statusLabel.FontStyle.Family = LayoutConstants.FontName;
            statusLabel.FontStyle.Size = LayoutConstants.DetailLabelFontSize;
            statusLabel.HorizontalAlignment = StringAlignment.Center;
            statusLabel.VerticalAlignment = StringAlignment.Center;

            // The string table is created for this row and disposed when the block ends; it is
            // only needed for the two text lookups.
            using (var inst = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable(this))
            {
                // Required and Optional each get their own text and their own fill and line
                // colours. None and any unlisted kind make the badge fully transparent and leave
                // it without text.
                switch (detailData.Kind)
                {
                    case GuidanceCommonDef.DetailKind.Required:
                        statusLabel.Text = inst.GetString(GXW3StringID.String_Common1_014002);
                        statusLabel.FontColorStyle.Color = LayoutConstants.StatusFontColor;
                        this.m_statusRect.FillStyle.Color = LayoutConstants.StatusRequiredFillColor;
                        this.m_statusRect.LineStyle.LineColor = LayoutConstants.StatusRequiredLineColor;
                        this.m_statusRect.Labels.Add(statusLabel);
                        break;

                    case GuidanceCommonDef.DetailKind.Optional:
                        statusLabel.Text = inst.GetString(GXW3StringID.String_Common1_014001);
                        statusLabel.FontColorStyle.Color = LayoutConstants.StatusFontColor;
                        this.m_statusRect.FillStyle.Color = LayoutConstants.StatusOptionalFillColor;
                        this.m_statusRect.LineStyle.LineColor = LayoutConstants.StatusOptionalLineColor;
                        this.m_statusRect.Labels.Add(statusLabel);
                        break;

                    case GuidanceCommonDef.DetailKind.None:
                        this.m_statusRect.FillStyle.Color = Color.Transparent;
                        this.m_statusRect.LineStyle.LineColor = Color.Transparent;
                        break;

                    default:
                        this.m_statusRect.FillStyle.Color = Color.Transparent;
                        this.m_statusRect.LineStyle.LineColor = Color.Transparent;
                        break;
                }
            }

            // The badge is appended for every kind, so even a transparent badge keeps its width
            // and the sentences of all rows start at the same x.
            this.AppendChild(this.m_statusRect);

            // Create label rect
            this.m_labelRect = new GuideFlowRectangle(
                this.m_statusRect.Size.Width + LayoutConstants.HorizonStatusInterval,
                0.0F,
                this.m_detailRect.BoundingRectangle.Width - (this.m_statusRect.Size.Width + LayoutConstants.HorizonStatusInterval),
                LayoutConstants.SentenceRectSize.Height, 
                this.MeasurementUnit);
            // The label rect starts after the badge width plus HorizonStatusInterval, and its
            // width is the outer width minus that same amount, so it ends at the outer rect's
            // right edge. For an outer width of 360, a badge of 40 and a gap of 6, it starts at 46
            // and is 314 wide. Its fill matches the outer rect and its line is transparent, so
            // only the text stands out.
            this.m_labelRect.FillStyle.Color = LayoutConstants.DetailFillColor;
            this.m_labelRect.LineStyle.LineColor = Color.Transparent;
            this.m_labelRect.LineStyle.LineWidth = LayoutConstants.ProcedureLineWidth;

            // Create sentence label
            this.m_label = new GuideFlowLabel(
                this.m_labelRect,
                detailData.Sentence, 
                this.m_labelRect.BoundingRectangle.Width, 
                PointF.Empty, 
                LayoutConstants.FontName, 
                LayoutConstants.ProcedureLabelFontSize);
            // The sentence is a label of the label rect, and the rect is then appended to the
            // group.
            this.m_labelRect.Labels.Add(m_label);
            this.AppendChild(m_labelRect);

            // Must run after m_label and m_labelRect exist, because it reads both to set the row
            // height.
            UpdateDetailControlSize();
        }

        /// <summary>
        /// Update control size.
        /// </summary>
        private void UpdateDetailControlSize() 
        {
            // The line count is taken for the label rect's current width, so a caller must set
            // that width first.
            int line = 0;
            float calcHeight = 0;
            line = m_label.CalculateLineNumber(this.m_labelRect.BoundingRectangle.Width);
            // The height is the number of lines times one line's height; with 3 lines of 14 it is
            // 42. Zero lines or empty text give a height of 0.
            if ((line > 0) && string.Empty != this.m_label.Text)
            {
                calcHeight = line * this.m_label.OneStrHeight;
            }

            // Set label rect
            this.m_label.WrapText = true;
            // Wrapping is on, so the text breaks at the rect width used for the count.
            this.m_label.Size = new SizeF(this.m_labelRect.Size.Width, calcHeight);
            // The label rect and outer rect both take the measured height and keep their widths.
            // The badge keeps its fixed height, so the text alone sets the row height.
            this.SetNodeSize(this.m_labelRect, new SizeF(this.m_labelRect.Size.Width, calcHeight));

            // Set detail control rect
            this.SetNodeSize(this.m_detailRect, new SizeF(this.m_detailRect.Size.Width, calcHeight));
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
            // Re-position self node (procedure detail)
            var offsetX = x - this.prevX;
            // The offset is taken from the stored position, which is then replaced, so repeating
            // the same position moves nothing.
            var offsetY = y - this.prevY;
            this.prevX = x;
            this.prevY = y;

            // Shifts this group's pin point by the offset.
            this.SetNodePositionOffset(this, offsetX, offsetY);

            // re-calc and set size of self node
            float detailX = LayoutConstants.InitialPosition.X;
            // The outer width comes from the new parent width; the height reset here is replaced
            // by the measurement below.
            this.SetNodeSize(this.m_detailRect, new SizeF(parentSize.Width - (detailX * 2), LayoutConstants.ProcedureSize.Height));

            // The label rect width must be updated before measuring, because the line count
            // depends on it.
            this.SetNodeSize(this.m_labelRect, new SizeF(this.m_detailRect.BoundingRectangle.Width - (this.m_statusRect.Size.Width + LayoutConstants.HorizonStatusInterval), LayoutConstants.SentenceRectSize.Height));

            // re-calc label size
            this.UpdateDetailControlSize();
        }

        /// <summary>
        /// Gets diagram rect bottom.
        /// </summary>
        public override float RectBottom
        {
            get
            {
                // For example, y 70 and an outer height of 42 give 112.
                return this.prevY + this.m_detailRect.BoundingRectangle.Height;
            }
        }
        #endregion
    }
}
