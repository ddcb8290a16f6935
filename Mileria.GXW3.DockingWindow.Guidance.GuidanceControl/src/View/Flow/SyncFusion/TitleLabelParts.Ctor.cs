using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow.SyncFusion
{
    internal partial class TitleLabelParts
    {
        /// <summary>
        /// A title placed over <paramref name="parent"/>: its label shows <paramref name="labelText"/>
        /// (shortened with "..." to <paramref name="maxWidth"/>) in <paramref name="labelColor"/>, or in
        /// the plain label colour when none is given.
        /// </summary>
        public TitleLabelParts(GuideFlowRectangle parent, float maxWidth, string labelText, Color? labelColor)
            : base(parent.BoundingRectangle.X, parent.BoundingRectangle.Y, maxWidth, parent.BoundingRectangle.Height, parent.MeasurementUnit)
        {
            this.fullText = labelText;
            this.FillStyle.Color = Color.Transparent;
            this.LineStyle.LineColor = Color.Transparent;
            this.m_label = new Label(this, labelText);
            this.m_label.FontStyle.Family = LayoutConstants.FontName;
            this.m_label.FontStyle.Size = LayoutConstants.ProcedureLabelFontSize;
            this.m_label.FontColorStyle.Color = labelColor ?? LayoutConstants.LabelColor;
            this.Labels.Add(this.m_label);
            SizeF size = CalcTitleLabelSize(maxWidth);
            SetNodeSize(this, new SizeF(size.Width, parent.BoundingRectangle.Height));
        }
    }
}
