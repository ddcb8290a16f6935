/*
 * Draws a Syncfusion diagram view with four jobs: a rounded outline around the select tool's
 * active node, scrolling to a node, zooming about the view centre or a given point, and printing
 * the visible nodes tiled over as many pages as they need. DrawHandles reads its state from the
 * controller's "SelectTool", then uses MultiplyTransformOfParentNode to walk the node's parent
 * chain so the outline lands where the node is drawn. ScrollToNode brackets its origin change with
 * the model's BeginUpdate/EndUpdate, and Zoom brackets its changes with the updater's begin/end
 * calls. PrintPage runs once per page: it reads the page index from the footer's CurrentPage,
 * advances it, and keeps the print bounds measured on page 0 in m_printArea for the pages after.
 * LayoutConstants holds the starting block position, the block spacing and the grid size.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    /// <summary>
    /// 描画を行うViewクラス
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ViewConverter))]
    [ToolboxItem(false)]
    [DesignerCategory("")]
    internal class DataFlowView : Syncfusion.Windows.Forms.Diagram.View
    {
        /// <summary>
        ///データ通信ビューの更新クラス
        /// </summary>
        private IDataFlowUpdater m_dataFlowUpdater = null;

        /// <summary>
        /// 印刷対象領域
        /// </summary>
        private RectangleF m_printArea = new RectangleF();

        /// <summary>
        /// DataFlowViewクラスのコンストラクタ
        /// </summary>
        /// <param name="dataFlowUpdater">データ通信ビューの更新クラス</param>
        internal DataFlowView(IDataFlowUpdater dataFlowUpdater)
        {
            // Only Zoom uses the updater, to bracket its magnification and origin changes.
            m_dataFlowUpdater = dataFlowUpdater;
        }

        /// <summary>
        /// 選択された Block のハンドルを描画する処理
        /// </summary>
        /// <param name="grfx">Graphicsオブジェクト</param>
        /// <param name="nodesSelected">選択されているノードのコレクション</param>
        protected override void DrawHandles(Graphics grfx, NodeCollection nodesSelected)
        {
            // If the controller is not a DiagramController, or it has no DataFlowSelectTool with
            // an active node, the method returns without drawing anything, and the base handle
            // drawing is never called either.
            var diagramController = Controller as DiagramController;
            if (diagramController == null)
            {
                return;
            }
            var selectTool = diagramController.GetTool("SelectTool") as DataFlowSelectTool;
            if (selectTool == null || selectTool.ActiveNode == null)
            {
                return;
            }

            // This state is restored at the end so that the transforms, pixel offset mode and
            // smoothing set below do not carry over into later drawing.
            GraphicsState currentState = grfx.Save();

            RoundRect tempRoundRect = null;
            if (selectTool.Dragging)
            {
                // While a drag is in progress the outline follows the tool's WorkRect, converted
                // to model coordinates, rather than the node's own path.
                RectangleF rect = new RectangleF(selectTool.WorkRect.X, selectTool.WorkRect.Y, selectTool.WorkRect.Width, selectTool.WorkRect.Height);
                rect = base.Controller.ConvertToModelCoordinates(rect);
                // An empty converted rectangle means there is nothing to outline.
                if (rect.IsEmpty)
                {
                    return;
                }
                try
                {
                    tempRoundRect = new RoundRect(rect, CursorConstants.CurveRadius, MeasureUnits.Pixel);
                }
                catch (ArgumentException)
                {
                    //カーソルの移動してタイミングで下記例外発生するが、表示に問題ないため無視する。
                    return;
                }
                // The round rect's own transformations place its path, so the Graphics needs no
                // parent chain in this branch.
                grfx.MultiplyTransform(tempRoundRect.GetTransformations());
            }
            else
            {
                //選択したノードの親をたどり、ノード位置を調整する
                try
                {
                    // The node's path is local to its parents, so their transforms are applied
                    // first. A cycle in the parent links throws InvalidOperationException, which
                    // is handled below.
                    this.MultiplyTransformOfParentNode(grfx, selectTool.ActiveNode);
                }
                catch (InvalidOperationException)
                {
                    //デストラクトされたノードを描画しようとした場合に無限ループに陥る可能性あるため例外キャッチし,最後にRestoreを行う
                    grfx.Restore(currentState);
                    return;
                }

                // These are path bounds in the node's local space; the parent transforms already
                // applied place them on screen.
                RectangleF selectRectangle = selectTool.ActiveNode.GraphicsPath.GetBounds();
                //モニタ領域の表示がオンの場合、モニタ領域を含めた範囲を選択状態とする
                if (!(selectTool.ActiveNode is ExtensionBlock) && selectTool.ActiveNode.Parent is VariableBlock)
                {
                    // For a node other than an ExtensionBlock whose parent VariableBlock shows its
                    // monitor area, the size comes from VariableBoundWithMonitorArea and the
                    // location stays that of the node's path.
                    var variableBlock = selectTool.ActiveNode.Parent as VariableBlock;
                    if (variableBlock.VisibleMonitorArea)
                    {
                        selectRectangle.Size = variableBlock.VariableBoundWithMonitorArea.Size;
                    }
                }
                // The outline is grown by 5 on each side, then nudged a quarter unit: bounds at
                // (10,10) sized 100x40 become (5.25,5.25) sized 110x50.
                selectRectangle.Inflate(5f, 5f);
                selectRectangle.Offset(0.25f, 0.25f);
                tempRoundRect = new DataFlowRoundRect(selectRectangle, CursorConstants.CurveRadius, MeasureUnits.Pixel);
                grfx.MultiplyTransform(tempRoundRect.GetTransformations());
            }
            // The outline is drawn high-quality and anti-aliased with a 3.5-wide solid pen with
            // round joins.
            grfx.PixelOffsetMode = PixelOffsetMode.HighQuality;
            grfx.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen pen = new Pen(CursorConstants.LineColor, 3.5f))
            {
                pen.LineJoin = LineJoin.Round;
                pen.DashStyle = DashStyle.Solid;
                grfx.DrawPath(pen, tempRoundRect.GraphicsPath);
            }
            grfx.Restore(currentState);
        }

        /// <summary>
        /// 親のTransform行列を掛け合わせる
        /// </summary>
        /// <param name="grfx">Graphicsオブジェクト</param>
        /// <param name="node">対象ノード</param>
        private void MultiplyTransformOfParentNode(Graphics grfx, Node node)
        {
            // A null node applies no transform.
            if (node == null)
            {
                return;
            }
            // The chain collects the node, then its parent, then the grandparent, and so on, until
            // a parent is not a Node.
            var chain = new List<Node>();
            var visited = new HashSet<Node>();
            for (Node current = node; current != null; current = current.Parent as Node)
            {
                // A node met a second time means the parent links loop. Throwing ends the walk,
                // which would otherwise never stop, and DrawHandles catches the exception.
                if (!visited.Add(current))
                {
                    throw new InvalidOperationException();
                }
                chain.Add(current);
            }
            // The chain is applied from the root first, so the matrices are multiplied outermost-first
            // and innermost-last. Reversing this order would place nested nodes wrongly.
            for (int i = chain.Count - 1; i >= 0; i--)
            {
                Matrix nodeMatrix = chain[i].GetTransformations();

                grfx.MultiplyTransform(nodeMatrix);
            }
        }

        /// <summary>
        /// ノードの位置まで原点を移動する。
        /// </summary>
        /// <param name="node">起点ノード</param>
        /// <param name="internalNode">diagram上で保持しているノード</param>
        public void ScrollToNode(Node node, Node internalNode)
        {
            // A null node leaves the view unchanged and does not begin a model update.
            if (node == null)
            {
                return;
            }
            Model.BeginUpdate();

            // The client size is converted to model coordinates so that it can be compared with
            // the pin point and the model's logical size.
            Size clientSize = base.Controller.ConvertToModelCoordinates(this.ClientRectangle.Size); // viewのsize
            PointF nodeLeftTop = node.GetPinPoint(base.Model.MeasurementUnits); // ノードのpos
            // The first aim puts the node's pin point at the centre of the view: a pin at
            // (800,600) in a 400x300 view gives (600,450).
            float scrollLeft = nodeLeftTop.X - (clientSize.Width / 2);
            float scrollTop = nodeLeftTop.Y - (clientSize.Height / 2);
            SizeF modelSize = Model.LogicalSize;// model.size

            // 可能な範囲をスクロールする。
            RectangleF nodeLIBoundingRect = node.GetBoundingRectangle(Model.MeasurementUnits, true);

            // The value is clamped three ways: no further than the model's far edge allows, never
            // below 0, and never past the node's bounding left or top, so its edge stays in view.
            // Example: model width 1000, view 400, aim 700: min(700,600)=600, max(0,600)=600,
            // min(750,600)=600. When the model is narrower than the view the inner value turns
            // negative and becomes 0.
            scrollLeft = Math.Min(nodeLIBoundingRect.X, Math.Max(0, Math.Min(scrollLeft, modelSize.Width - clientSize.Width)));
            scrollTop = Math.Min(nodeLIBoundingRect.Y, Math.Max(0, Math.Min(scrollTop, modelSize.Height - clientSize.Height)));

            // The internal node's bounding Y is added after clamping, so it moves the view down by
            // that amount with no limit.
            if (internalNode != null)
            {
                RectangleF internalNodeRect = internalNode.GetBoundingRectangle(Model.MeasurementUnits, false);
                scrollTop += internalNodeRect.Y;
            }
            this.Origin = new PointF(scrollLeft, scrollTop);
            Model.EndUpdate();
        }

        /// <summary>
        /// 指定した挙動でズームインする
        /// </summary>
        /// <param name="magnification">ズーム倍率</param>
        /// <param name="zoomMode">ズームモード</param>
        /// <param name="centerPos">中心の座標</param>
        public void Zoom(float magnification, ZoomMode zoomMode, PointF? centerPos = null)
        {
            // Magnification is a percentage, so 200 gives 2.0. scrollWidth and scrollHeight give
            // the client size in model units at the new zoom, while viewSize measures it at the
            // current zoom.
            float zoom = magnification / 100;
            float scrollWidth = this.ClientRectangle.Size.Width / zoom;
            float scrollHeight = this.ClientRectangle.Size.Height / zoom;
            Size viewSize = Controller.ConvertToModelCoordinates(this.ClientRectangle.Size);

            // Originを左上に設定
            float left = this.Origin.X;
            // In any other mode with no centerPos, the current top-left stays fixed.
            float top = this.Origin.Y;

            //表示中央を中心とする
            if (zoomMode == ZoomMode.ZOOMIN_OR_ZOOMOUT)
            {
                // The centre is kept: an 800-wide view at 100% with origin X 0 has its centre at
                // 400. At 200% the new width is 400, so left = 400 - 200 = 200.
                float viewCenterX = this.Origin.X + (viewSize.Width / 2);
                float viewCenterY = this.Origin.Y + (viewSize.Height / 2);
                left = viewCenterX - (scrollWidth / 2);
                top = viewCenterY - (scrollHeight / 2);
            }
            else if (centerPos != null)
            {//指定された位置
                // centerPos is taken in the same coordinates as Origin and becomes the centre of
                // the new view.
                left = centerPos.Value.X - (scrollWidth / 2);
                top = centerPos.Value.Y - (scrollHeight / 2);
            }

            // Magnification is set before Origin, and both are set inside the updater's begin/end
            // pair.
            m_dataFlowUpdater.BeginUpdateDiagram((BeginUpdateOptions)5);

            this.Magnification = magnification;

            this.Origin = new PointF(left, top);

            m_dataFlowUpdater.EndUpdateDiagram();
        }

        /// <summary>
        /// 印刷処理
        /// </summary>
        /// <param name="evtArgs">印刷イベントの引数</param>
        protected override void PrintPage(PrintPageEventArgs evtArgs)
        {
            // The page is cancelled when the border spaces take up the whole margin width or
            // height, since no area would be left to print into.
            if ((PrintConstants.PageBorderSpaceLeft + PrintConstants.PageBorderSpaceRight >= evtArgs.MarginBounds.Width) ||
                (PrintConstants.PageBorderSpaceTop + PrintConstants.PageBorderSpaceBottom >= evtArgs.MarginBounds.Height))
            {
                evtArgs.Cancel = true;
                return;
            }
            // A model with no nodes prints nothing.
            if (base.Model.Nodes.Count == 0)
            {
                evtArgs.Cancel = true;
                return;
            }
            Graphics grfx = evtArgs.Graphics;
            GraphicsState curState = grfx.Save();
            GraphicsUnit oldUnit = grfx.PageUnit;
            // For printer output the Display unit is 1/100 inch, the same unit as MarginBounds, so
            // the margin arithmetic below needs no conversion.
            grfx.PageUnit = GraphicsUnit.Display;
            try
            {
                // The footer's CurrentPage serves as the zero-based index of the page being
                // printed; 0 marks the first call of a print job.
                int currentPage = Model.HeaderFooterData.Footer.CurrentPage;
                if (currentPage == 0)
                {
                    // On the first page only, the bounds of the visible top-level nodes are
                    // measured in pixels and cached for the pages that follow.
                    NodeCollection nodes = new NodeCollection();
                    nodes.AddRange(Model.Nodes.OfType<Node>().Where(node => node.Visible).ToList());
                    this.m_printArea = base.Controller.GetBoundingRect(nodes, MeasureUnits.Pixel);
                }
                // The bounds are converted to hundredths of an inch to match MarginBounds; a width
                // of 10 inches becomes 1000.
                SizeF viewArea = new SizeF(
                    MeasureUnitsConverter.Convert(m_printArea.Width , m_document.MeasurementUnits, MeasureUnits.Inch) * 100,
                    MeasureUnitsConverter.Convert(m_printArea.Height , m_document.MeasurementUnits, MeasureUnits.Inch) * 100);
                // The printable area is the margin rectangle shrunk by the border space on each
                // side.
                var printArea = new RectangleF(
                    evtArgs.MarginBounds.X + PrintConstants.PageBorderSpaceLeft,
                    evtArgs.MarginBounds.Y + PrintConstants.PageBorderSpaceTop,
                    evtArgs.MarginBounds.Width - (PrintConstants.PageBorderSpaceLeft + PrintConstants.PageBorderSpaceRight),
                    evtArgs.MarginBounds.Height - (PrintConstants.PageBorderSpaceTop + PrintConstants.PageBorderSpaceBottom));

                float zoom = PrintConstants.Scale100Percent;
                // A fixed printing zoom percentage is used when one is set. Otherwise the zoom
                // fits the whole area onto one page and is then clamped between ScaleMin and
                // Scale100Percent.
                if (PrintZoom.UsePrintingZoom)
                {
                    zoom = prtZoom.PrintingZoom / 100.0f;
                }
                else
                {
                    // Example: a 700x1000 printable area and a 1400x1000 view give min(0.5, 1.0) =
                    // 0.5.
                    zoom = Math.Min(printArea.Width / viewArea.Width, printArea.Height / viewArea.Height);
                    if (zoom < PrintConstants.ScaleMin)
                    {
                        zoom = PrintConstants.ScaleMin;
                    }
                    else if (zoom > PrintConstants.Scale100Percent)
                    {
                        zoom = PrintConstants.Scale100Percent;
                    }
                }

                // Pages needed per direction equal the view size over the model span of one page:
                // 1400/(700/0.5) = 1 page, but at zoom 0.75 the result is 1400/933.3 = 1.5.
                float zoomPageCount_W = viewArea.Width / (printArea.Width / zoom);
                float zoomPageCount_H = viewArea.Height / (printArea.Height / zoom);
                // A fractional count is rounded up (1.5 becomes 2 columns), and a whole count is
                // kept as it is.
                int maxPageCountX = ((zoomPageCount_W % 1) == 0 ? (int)zoomPageCount_W : (int)Math.Ceiling(zoomPageCount_W));
                int maxPageCountY = ((zoomPageCount_H % 1) == 0 ? (int)zoomPageCount_H : (int)Math.Ceiling(zoomPageCount_H));
                int maxPageCount = (maxPageCountX) * (maxPageCountY);
                // Pages run row by row. With 2 columns, page index 3 gives row 1 (indX) and column
                // 1 (offsetX); indX then serves as the row offset.
                int indX = (int)Math.Floor((double)currentPage / maxPageCountX);
                int offsetX = currentPage - (indX * maxPageCountX);
                int offsetY = indX;
                // Header and footer both move to the next index, which is the index the next call
                // will read.
                base.Model.HeaderFooterData.Header.CurrentPage = base.Model.HeaderFooterData.Footer.CurrentPage = currentPage + 1;

                if (0 == currentPage)
                {
                    // The page total is set once, on the first page.
                    base.Model.HeaderFooterData.Header.TotalPages = base.Model.HeaderFooterData.Footer.TotalPages = maxPageCount;
                }

                // Clipping to the margin bounds stops this tile's drawing from spilling past the
                // page margins.
                grfx.SetClip(new RectangleF(evtArgs.MarginBounds.X, evtArgs.MarginBounds.Y, evtArgs.MarginBounds.Width, evtArgs.MarginBounds.Height));
                var posMatrix = new Matrix();

                // The matrix is built with Append, so the steps run in order: move the print
                // area's corner to 0, scale, then shift the tile for this column and row into the
                // printable area.
                posMatrix.Translate(-m_printArea.X, -m_printArea.Y, MatrixOrder.Append);

                // The zoom is turned into one scale from pixels to hundredths of an inch. For
                // example, zoom 0.5 at 96 DPI gives about 0.52. Every later division by zoom uses
                // this combined value.
                zoom = zoom / MeasureUnitsConverter.DpiX * 100;
                posMatrix.Scale(zoom, zoom, MatrixOrder.Append);
                posMatrix.Translate(-printArea.Width * offsetX + printArea.X, -printArea.Height * offsetY + printArea.Y, MatrixOrder.Append);
                grfx.Transform = posMatrix;

                // This rectangle is the model region this page covers, border strips included. It
                // is used both to skip nodes off the page and to place the border lines.
                var viewRect = new RectangleF(
                            m_printArea.X + (printArea.Width * offsetX - PrintConstants.PageBorderSpaceLeft) / zoom,
                            m_printArea.Y + (printArea.Height * offsetY - PrintConstants.PageBorderSpaceTop) / zoom,
                            (evtArgs.MarginBounds.Width / zoom),
                            (evtArgs.MarginBounds.Height / zoom));
                // Only the model's direct children are visited, and invisible ones or ones outside
                // this page are skipped.
                for (int i = 0; i < Model.ChildCount; i++)
                {
                    Node node = Model.GetChild(i);
                    if (!node.Visible)
                    {
                        continue;
                    }
                    if (!viewRect.IntersectsWith(node.BoundingRectangle))
                    {
                        continue;
                    }
                    // A node that implements IPrintNotify is told before and after its Draw call,
                    // so it can change how it draws while printing.
                    IPrintNotify notify = node as IPrintNotify;
                    if (notify != null)
                    {
                        //印刷開始を通知
                        notify.OnPrinting();
                    }
                    node.Draw(grfx);
                    if (notify != null)
                    {
                        //印刷終了を通知
                        notify.OnPrinted();
                    }
                }

                // Dashed border lines are drawn only on edges shared with a neighbouring tile:
                // left when not in the first column, right when not in the last, top when not in
                // the first row, bottom when not in the last. The outer edges of the whole print
                // get none.
                using (Pen pen = new Pen(PrintConstants.PageBorderColor, PrintConstants.PageBorderWidth))
                {
                    pen.DashPattern = PrintConstants.PageBorderDashPattern;
                    // The width is divided by the scale so that, once transformed, the line prints
                    // at PageBorderWidth.
                    pen.Width /= zoom;

                    //左側罫線の表示条件を満たす場合
                    if (offsetX != 0)
                    {
                        //ページ毎に、表示枠の左端から(印刷内枠の左端-左側罫線書き込み領域)までの長さで表示枠の左端に左側罫線を描く
                        grfx.DrawLine(pen, new PointF(viewRect.X + (PrintConstants.PageBorderSpaceLeft / zoom), viewRect.Y),
                                           new PointF(viewRect.X + (PrintConstants.PageBorderSpaceLeft / zoom), viewRect.Y + viewRect.Height));
                    }

                    //右側罫線の表示条件を満たす場合
                    if (maxPageCountX != offsetX + 1)
                    {
                        //ページ毎に、表示枠の「右端-右側罫線書き込み領域)」から表示枠の右端までの長さで表示枠の右端に右側罫線を描く
                        grfx.DrawLine(pen, new PointF((viewRect.X + viewRect.Width) - (PrintConstants.PageBorderSpaceRight / zoom), viewRect.Y),
                                           new PointF((viewRect.X + viewRect.Width) - (PrintConstants.PageBorderSpaceRight / zoom), viewRect.Y + viewRect.Height));
                    }

                    //上側罫線の表示条件を満たす場合
                    if (offsetY != 0)
                    {
                        //ページ毎に、表示枠の左端から表示枠の右端までの長さで表示枠の左端から上側罫線用空間の距離から罫線を描く
                        grfx.DrawLine(pen, new PointF(viewRect.X, viewRect.Y + (PrintConstants.PageBorderSpaceTop / zoom)),
                                           new PointF(viewRect.X + viewRect.Width, viewRect.Y + (PrintConstants.PageBorderSpaceTop / zoom)));
                    }


                    //下側罫線の表示条件を満たす場合
                    if (maxPageCountY != offsetY + 1)
                    {
                        //ページ毎に、表示枠の左端から表示枠の右端までの長さで表示枠の「下端-下側罫線書き込み領域)」に下側罫線を描く
                        grfx.DrawLine(pen, new PointF(viewRect.X, (viewRect.Y + viewRect.Height) - (PrintConstants.PageBorderSpaceBottom / zoom)),
                                           new PointF(viewRect.X + viewRect.Width, (viewRect.Y + viewRect.Height) - (PrintConstants.PageBorderSpaceBottom / zoom)));
                    }
                }

                // The job continues while the next index is below the page total.
                evtArgs.HasMorePages = ((++currentPage) < maxPageCount);
            }
            finally
            {
                // The graphics state is restored even when drawing throws.
                grfx.Restore(curState);
            }
        }
    }


    /// <summary>
    /// 表示に関する定数定義クラス
    /// </summary>
    public static class LayoutConstants
    {
        /// <summary>
        /// ブロック位置の初期値
        /// </summary>
        public static readonly PointF InitialPosition = new PointF(300.0f, 50.0f);

        /// <summary>
        /// ブロック横間隔
        /// </summary>
        public static readonly float HorizonalBlockInterval = 40f;

        /// <summary>
        /// ブロック縦間隔
        /// </summary>
        public static readonly float VerticalBlockInterval = BlockConstants.PouTopSpace //POU上部余白
                                                             + BlockConstants.PouBottomSpace //POU下部余白
                                                             + BlockConstants.PouBetweenSpace; //POU間余白

        /// <summary>
        /// グリッドの横幅
        /// </summary>
        public static float GridWidth = 10.0f;


        /// <summary>
        /// グリッドの縦幅
        /// </summary>
        public static float GridHeight = 10.0f;

    }
}
