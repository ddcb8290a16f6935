/*
 * Connector that shows only its arrowhead in the connector colour: the line itself is transparent,
 * selection is disabled and hit-testing always misses it. Both ends start at the empty point, and
 * the head and tail headings are fixed at north and south.
 */
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow.SyncFusion
{
    class GuideFlowOrgLineConnector : OrgLineConnector
    {
        public GuideFlowOrgLineConnector()
            : base(PointF.Empty, PointF.Empty)
        {
            this.EditStyle.AllowSelect = false;
            this.HeadDecorator.DecoratorShape = DecoratorShape.Arrow;
            this.LineStyle.LineColor = LayoutConstants.ConnectorHiddenColor;
            this.LineStyle.LineWidth = LayoutConstants.ConnectorWidth;
            this.VerticalDistance = LayoutConstants.ConnectorHeight;
            this.HeadDecorator.FillStyle.Color = LayoutConstants.ConnectorLineColor;
            this.HeadDecorator.LineStyle.LineColor = LayoutConstants.ConnectorLineColor;
            this.HeadDecorator.LineStyle.LineWidth = LayoutConstants.ConnectorOutLineWidth;
            this.HeadDecorator.Size = new SizeF(14, 40);
            
            //Diagram.CompassHeadingの値にYを指定してやると、接続先のノード（詳細）とコネクタが結合を解除する（FirmBias.Head方向に動かす）
            //個別指定もDockingWindow側の動的生成により適切な指定が出来ない為、コネクタをコネクトして配置する共通処理を実施しない
            this.HeadingHead = CompassHeading.N;
            this.HeadingTail = CompassHeading.S;
        }

        /// <summary>
        /// 親クラスの該当メソッドを打ち消す為の処理
        /// </summary>
        public override bool ContainsPoint(PointF ptTest)
        {
            // Always false, so clicks pass through to the nodes beneath and the connector can
            // never be picked by hit testing.
            return false;
        }
	}
}
