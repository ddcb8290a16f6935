/*
 * Builds a fixed-layout group for an extension: its icon at (x, y), with a labelled box to the
 * right filling the remaining extension width. Child positions are absolute, so the group does not
 * reposition the icon or box. Selection is disabled, and hit testing is padded by the route line
 * width. When the group renders, it first paints the fill color behind the icon, then draws its
 * children.
 */
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    internal class ExtensionBlock : Group
    {
        private IExtensionData m_extensionData;

        private BitmapNode m_icon;

        public IExtensionData ExtensionData
        {
            get
            {
                return m_extensionData;
            }
        }

        public ExtensionBlock(float x, float y, IExtensionData extentionData, DataFlowDispProperty dispProperty)
        {
            base.GroupNodePosition = GroupNodePositions.Absolute;
            base.EditStyle.AllowSelect = false;
            base.LineHitTestPadding = BlockConstants.VariableRouteLineWidth;
            m_extensionData = extentionData;
            // The icon is kept in m_icon because Render needs its bounds to paint the background.
            m_icon = new DataFlowBitmapNode(m_extensionData.Icon, new RectangleF(x, y, BlockConstants.ExtentionIconSize.Width, BlockConstants.ExtentionIconSize.Height));
            m_icon.LineStyle.LineColor = BlockConstants.VariableLineColor;
            m_icon.LineStyle.LineWidth = BlockConstants.VariableLineWidth;
            base.AppendChild(m_icon);
            // The label box starts where the icon ends. With an extension width of 100 and an icon
            // width of 20, the box is 80 wide at x + 20 and as tall as the icon.
            Syncfusion.Windows.Forms.Diagram.Rectangle rectangle = new Syncfusion.Windows.Forms.Diagram.Rectangle(x + BlockConstants.ExtentionIconSize.Width, y, BlockConstants.ExtensionSize.Width - BlockConstants.ExtentionIconSize.Width, BlockConstants.ExtentionIconSize.Height);
            rectangle.FillStyle.Color = BlockConstants.VariableFillColor;
            rectangle.LineStyle.LineColor = BlockConstants.VariableLineColor;
            rectangle.LineStyle.LineWidth = BlockConstants.VariableLineWidth;
            rectangle.LineHitTestPadding = BlockConstants.VariableRouteLineWidth;
            float num = BlockConstants.VariableLineWidth;
            // The label width leaves one line width clear on each side of the box border.
            DataFlowLabel dataFlowLabel = new DataFlowLabel(rectangle, m_extensionData.Label, rectangle.BoundingRectangle.Width - num * 2f, PointF.Empty, BlockConstants.FontName, BlockConstants.ExtensionFontSize);
            dataFlowLabel.FontColorStyle.Color = m_extensionData.LabelColor;
            dataFlowLabel.WrapText = false;
            dataFlowLabel.Size = new SizeF(rectangle.BoundingRectangle.Width - num * 2f, dataFlowLabel.OneStrHeight);
            // This centres the single text line vertically within the icon height. With an icon 20
            // high and a line height of 12, the label moves down by (20 - 12) / 2 = 4, and right
            // by one line width.
            dataFlowLabel.DrawPosition = new PointF(dataFlowLabel.DrawPosition.X + num, dataFlowLabel.DrawPosition.Y + (BlockConstants.ExtentionIconSize.Height - dataFlowLabel.OneStrHeight) / 2f);
            dataFlowLabel.HorizontalAlignment = StringAlignment.Center;
            dataFlowLabel.VerticalAlignment = StringAlignment.Center;
            rectangle.Labels.Add(dataFlowLabel);
            base.AppendChild(rectangle);
        }

        /// <summary>
        /// The background rectangle is filled before base.Render, so the icon is drawn on top of
        /// the fill color rather than beneath it.
        /// </summary>
        protected override void Render(Graphics gfx)
        {
            using (Brush brush = new SolidBrush(BlockConstants.VariableFillColor))
            {
                gfx.FillRectangle(brush, m_icon.BoundingRectangle);
            }
            base.Render(gfx);
        }
    }
}
