/*
 * Draws the selection frame of the flow diagram and scrolls the view vertically to a node.
 * DrawHandles asks the controller for the GuideFlowSelectTool registered as "SelectTool" and
 * outlines only that tool's ActiveNode. Before drawing, it applies the transform of every
 * enclosing node, so the frame lands where the nested node is actually drawn. ScrollToNode changes
 * Origin inside a BeginUpdate/EndUpdate pair on the Model.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow.SyncFusion
{
    [Serializable]
    [ToolboxItem(false), TypeConverter(typeof(ViewConverter)), DesignerCategory("")]
    class GuideFlowDiagramView : Syncfusion.Windows.Forms.Diagram.View
    {
        private IGuideFlowUpdater m_GuideFlowUpdater;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="GuideFlowUpdater"></param>
        internal GuideFlowDiagramView(IGuideFlowUpdater GuideFlowUpdater)
            : base()
        {
            this.m_GuideFlowUpdater = GuideFlowUpdater;
        }

        /// <summary>
        /// Replaces the default handle drawing so that the frame follows the select tool's
        /// ActiveNode. Nothing is drawn when the controller is not a DiagramController, when the
        /// tool is not a GuideFlowSelectTool, or when no node is active.
        /// </summary>
        protected override void DrawHandles(Graphics grfx, NodeCollection nodesSelected)
        {
            DiagramController controller = this.Controller as DiagramController;
            if (controller == null)
            {
                return;
            }

            GuideFlowSelectTool selectTool = controller.GetTool("SelectTool") as GuideFlowSelectTool;

            // 選択中のアイテムがなければ枠を描画しない
            if ((null == selectTool) ||
                (null == selectTool.ActiveNode))
            {
                return;
            }

            // The state is saved before any transform is applied and restored on both exit paths,
            // so parent transforms, anti-aliasing and the pixel offset mode do not leak into later
            // drawing.
            System.Drawing.Drawing2D.GraphicsState graphicsState = grfx.Save();
            
            try 
	        {
                this.MultiplyTransformOfParentNode(grfx, selectTool.ActiveNode);
	        }
	        catch (System.InvalidOperationException)
	        {
                // A loop in the parent chain makes MultiplyTransformOfParentNode throw. The partly
                // applied transforms are discarded and no frame is drawn.
                grfx.Restore(graphicsState);
                return;
	        }
            RectangleF rect = selectTool.ActiveNode.GraphicsPath.GetBounds();
            // Example: bounds (10, 20, 100, 50) become (9, 19, 102, 52) and then (9.1, 19.1, 102,
            // 52), leaving a one-unit gap around the node's path.
            rect.Inflate(1, 1);
            rect.Offset(0.1f, 0.1f);
            // Rounded rectangle with corner value 4 in display units; its own transformation is
            // multiplied on top of the node chain before its path is stroked.
            RoundRect roundRect = new GuideFlowRoundRect(rect, 4, MeasureUnits.Display);
            grfx.MultiplyTransform(roundRect.GetTransformations());
            grfx.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            grfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (Pen blackPen = new Pen(LayoutConstants.SelectLineColor, 2f /*line width*/))
            {
                blackPen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                blackPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                // 破線を明示的に作ると、フォーカス取得中 と フォーカス未取得 で表示が変わってしまう
                grfx.DrawPath(blackPen, roundRect.GraphicsPath);
            }

            grfx.Restore(graphicsState);
        }

        /// <summary>
        /// 目的のNodeまでの各ネストのNodeの変換をすべて適用する
        /// </summary>
        /// <param name="grfx"></param>
        /// <param name="node"></param>
        private void MultiplyTransformOfParentNode(System.Drawing.Graphics grfx, Node node)
        {
            if (null == node)
            {
                return;
            }
            // The chain is collected from the node upward while each Parent is a Node. A node met
            // twice means the parent links loop, and the exception stops the walk instead of
            // looping forever.
            var chain = new System.Collections.Generic.List<Node>();
            var visited = new System.Collections.Generic.HashSet<Node>();
            for (Node current = node; current != null; current = current.Parent as Node)
            {
                if (!visited.Add(current))
                {
                    throw new System.InvalidOperationException();
                }
                chain.Add(current);
            }

            // 変換を適用
            for (int i = chain.Count - 1; i >= 0; i--)
            {
                // Applied root first: for node → group → outer group, the outer group's matrix is
                // multiplied in first and the node's last. Because MultiplyTransform prepends by
                // default, the node's own transform acts on points before its parents' transforms
                // do.
                Matrix mat = chain[i].GetTransformations();
                grfx.MultiplyTransform(mat);
            }
        }
        /// <summary>
        /// 指定したノード矩形が表示される様、DiagramViewをスクロールさせます。
        /// </summary>
        /// <param name="clientRect">
        ///   スクロールするにあたってクライアントが分け与えることのできる描画領域
        /// </param>
        /// <param name="nodeRect">
        ///   スクロールする割合計算に使用されるノード矩形
        /// </param>
        public void ScrollToNode(RectangleF clientRect, RectangleF nodeRect)
        {
            this.Model.BeginUpdate();

            // x座標は常に０(左端)
            float originX = 0F;

            // y座標は、clientRectの高さの半分だけ上に動かす
            float originY = nodeRect.Y - (clientRect.Height / 2);

            SizeF modelSize = this.Model.LogicalSize;

            // 校正後のOrigin座標が、OriginY座標 + clientRect.Height より大きくなってしまうので
            // OriginY座標の最大値が、viewの高さより Model.高さが小さくならない様、修正する。
            originY = Math.Min(nodeRect.Y, Math.Max(0F, Math.Min(originY, modelSize.Height - clientRect.Height)));

            // スクロール
            this.Origin = new PointF(originX, originY);

            this.Model.EndUpdate();
        }
    }
}
