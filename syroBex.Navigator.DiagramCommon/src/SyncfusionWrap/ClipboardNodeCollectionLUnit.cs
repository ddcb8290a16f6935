/*
 * Measures the drawn extent of the nodes in this clipboard collection and returns it as an offset
 * plus a size. GetBoundingRectRender joins one area per visible member: GetBoundingRectGroup for
 * groups, and GetBoundingRectSingleNode for the rest. GetBoundingRectSingleNode adds line width
 * and bitmap labels, and defers to GetBoundingRectLine for lines and to GetBoundingRectOrthogonal
 * for orthogonal connectors. The orthogonal rule measures each segment as a line and adds end
 * decorators through GetBoundingRectDecorator. Each helper is protected virtual and can be
 * overridden on its own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    /// <summary>
    /// クリップボードノード配列Ｌユニットクラス
    /// </summary>
    [Serializable]
    public class ClipboardNodeCollectionLUnit : ClipboardNodeCollection
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="srcGuid">準拠GUID</param>
        public ClipboardNodeCollectionLUnit(Guid srcGuid)
            : base(srcGuid) { }

        /// <summary>
        /// 復元コンストラクタ
        /// </summary>
        /// <param name="info">デシリアライズ化</param>
        /// <param name="context">ストリーム化</param>
        protected ClipboardNodeCollectionLUnit(
                System.Runtime.Serialization.SerializationInfo info,
                System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }

        #endregion

        #region 独自メソッド定義

        /// <summary>
        /// エリアの取得
        /// </summary>
        /// <returns>エリア</returns>
        public RectangleF GetBoundingRectRender()
        {
            // Two running unions: one over the areas the helpers compute, and one over the nodes'
            // plain BoundingRectangle, so the gap between their corners can be measured.
            RectangleF rectUnion = RectangleF.Empty;
            RectangleF rectBRect = RectangleF.Empty;
            Node node;

            List<RectangleF> vBoundings = new List<RectangleF>();
            List<float> vLineWidths = new List<float>();

            foreach (object obj in Members)
            {
                node = obj as Node;
                // Non-node members and hidden nodes are skipped.
                if (node != null && node.Visible)
                {
                    RectangleF rectBouning = RectangleF.Empty;
                    if (node is BaseGroup)
                    {
                        rectBouning = GetBoundingRectGroup(node as BaseGroup);
                    }
                    else
                    {
                        rectBouning = GetBoundingRectSingleNode(node);
                    }
                    // An area with zero or negative width or height counts as empty and is not
                    // joined.
                    if (!rectBouning.IsEmpty)
                    {
                        if (node.LineStyle.LineWidth > 1)
                        {
                            vBoundings.Add(rectBouning);
                            vLineWidths.Add(node.LineStyle.LineWidth);
                        }

                        // Seeding with the first area avoids a union with Empty, which would pull
                        // the corner to (0, 0).
                        if (rectUnion.Size.IsEmpty)
                        {
                            rectUnion = rectBouning;
                            rectBRect = node.BoundingRectangle;
                        }
                        else
                        {
                            rectUnion = RectangleF.Union(rectBouning, rectUnion);
                            rectBRect = RectangleF.Union(node.BoundingRectangle, rectBRect);
                        }
                    }
                }
            }

            float addWidth = 0;
            // Left overhang minus one: drawn X 98 against plain X 100 gives -3; equal X values
            // keep 0.
            if (rectUnion.X != rectBRect.X)
            {
                addWidth = rectUnion.X - rectBRect.X - 1;
            }

            float addHeight = 0;
            // The same for the top edge: drawn Y 47 against plain Y 50 gives -4.
            if (rectUnion.Y != rectBRect.Y)
            {
                addHeight = rectUnion.Y - rectBRect.Y - 1;
            }

            // X and Y carry the overhang, not a location, and the size gains 2; with no visible
            // members, the result is (0, 0, 2, 2).
            rectUnion = new RectangleF(addWidth, addHeight, rectUnion.Width + 2, rectUnion.Height + 2);

            return rectUnion;
        }

        /// <summary>
        /// 単独ノードのエリアの取得
        /// </summary>
        /// <param name="node">ノード</param>
        /// <returns>エリア</returns>
        protected virtual RectangleF GetBoundingRectSingleNode(Node node)
        {
            // Default result, kept for a LineBase that is neither a BaseOrthogonalConnector nor a
            // Line.
            RectangleF rect = node.BoundingRectangle;

            float nLineWidth = node.LineStyle.LineWidth;
            // Floor of half the width: width 5 gives 2, so the widened box moves out by 2 but
            // grows by 5.
            float nLineHalfWidth = (float)Math.Floor(nLineWidth / 2.0f);

            if (node is LineBase)
            {
                if (node is BaseOrthogonalConnector)
                {
                    BaseOrthogonalConnector connector = node as BaseOrthogonalConnector;
                    rect = GetBoundingRectOrthogonal(connector);
                }
                else if (node is Line)
                {
                    Line line = node as Line;
                    rect = GetBoundingRectLine(line);
                }
            }
            else
            {
                // Only widths above 1 enlarge a shape's box; width 2 shifts it by 1 and grows it
                // by 2.
                if (nLineWidth > 1)
                {
                    rect = new RectangleF(rect.X - nLineHalfWidth,
                            rect.Y - nLineHalfWidth,
                            rect.Width + nLineWidth,
                            rect.Height + nLineWidth);
                }

                BaseBitmap bitmap = node as BaseBitmap;
                // Labels count only on a bitmap that has some, and only when their area is not
                // empty.
                if (bitmap != null && bitmap.Labels.Count > 0)
                {
                    RectangleF rectLabels = bitmap.Labels.GetBoundingRectRender();
                    if (!rectLabels.IsEmpty)
                    {
                        rect = RectangleF.Union(rect, rectLabels);
                    }
                }
            }
            return rect;
        }

        /// <summary>
        /// グループ情報のエリア取得
        /// </summary>
        /// <param name="group">グループ情報</param>
        /// <returns>エリア</returns>
        protected virtual RectangleF GetBoundingRectGroup(BaseGroup group)
        {
            RectangleF rectInner = RectangleF.Empty;
            RectangleF rectGrp = group.BoundingRectangle;

            foreach (Node node in group.Nodes)
            {
                // Children are measured one level deep; a nested group uses its own box rather
                // than its children.
                RectangleF rectNode = GetBoundingRectSingleNode(node);
                // The first child seeds the union and later ones are joined; a group with no
                // children stays Empty, so its area has zero size and the caller skips it.
                rectInner = (rectInner == RectangleF.Empty) ? rectNode : RectangleF.Union(rectInner, rectNode);
            }
            // Keeps the children's extent but moves it to the group's corner: a children union of
            // (20, 30, 40, 10) in a group at (18, 28) gives (18, 28, 40, 10).
            rectInner = new RectangleF(rectGrp.X, rectGrp.Y, rectInner.Width, rectInner.Height);
            return rectInner;
        }

        /// <summary>
        /// ラインのエリア取得
        /// </summary>
        /// <param name="line">ライン</param>
        /// <returns>エリア</returns>
        protected virtual RectangleF GetBoundingRectLine(Line line)
        {
            RectangleF rect = line.BoundingRectangle;

            float nLineWidth = line.LineStyle.LineWidth;
            float halfLineWidth = (float)Math.Floor(nLineWidth / 2.0f);

            // Comparing the end points tells whether the line is vertical, horizontal or sloped,
            // and so which sides take the line width.
            PointF ptHead = line.HeadEndPoint.Location;
            PointF ptTail = line.TailEndPoint.Location;

            // 横幅ゼロ
            if (ptHead.X == ptTail.X && ptHead.Y != ptTail.Y)
            {
                // Vertical: width 3 (half 1) turns X 10 with width 0 into X 9 with width 3.
                rect = new RectangleF(
                        rect.X - halfLineWidth, rect.Y,
                        rect.Width + nLineWidth, rect.Height);
            }
            // 高さゼロ
            else if (ptHead.X != ptTail.X && ptHead.Y == ptTail.Y)
            {
                // Horizontal: the height grows by the full width, and Y moves up by the floored
                // half.
                rect = new RectangleF(
                        rect.X, rect.Y - halfLineWidth,
                        rect.Width, rect.Height + nLineWidth);
            }
            // 標準
            else if (ptHead.X != ptTail.X && ptHead.Y != ptTail.Y)
            {
                // Sloped: both axes widen; coinciding ends match no case and leave the box
                // unchanged.
                rect = new RectangleF(
                        rect.X - halfLineWidth, rect.Y - halfLineWidth,
                        rect.Width + nLineWidth, rect.Height + nLineWidth);
            }

            // UNIT図のバスラインの場合
            if (line is BaseBusLine && ((Node)line).Ports.Count > 0)
            {
                // For a bus line that has ports, a box reaching 7 units each way from PinPoint is
                // joined, 14 by 14 in all.
                float fWidth = 7;
                PointF center = ((Node)line).PinPoint;
                RectangleF busRect = new RectangleF(center.X - fWidth, center.Y - fWidth,
                                       fWidth * 2, fWidth * 2);
                rect = RectangleF.Union(rect, busRect);
            }

            return rect;
        }

        /// <summary>
        /// 回路レイアウト機のコネクタのエリア取得
        /// </summary>
        /// <param name="connector">コネクタ</param>
        /// <returns>エリア</returns>
        protected virtual RectangleF GetBoundingRectOrthogonal(BaseOrthogonalConnector connector)
        {
            // The connector's box is the base onto which the segment areas are joined.
            RectangleF rect = connector.BoundingRectangle;
            RectangleF rectConnector = connector.BoundingRectangle;

            foreach (LineSegment segment in connector.LineSegments)
            {
                // Segment points are stored relative to the connector's corner and are shifted to
                // absolute positions here: corner (40, 60) and point (15, 0) give (55, 60).
                PointF ptHead = new PointF(
                        rectConnector.X + segment.Point1.X,
                        rectConnector.Y + segment.Point1.Y);
                PointF ptTail = new PointF(
                        rectConnector.X + segment.Point2.X,
                        rectConnector.Y + segment.Point2.Y);
                // A throwaway BaseLine lets each segment reuse the line-width rules of
                // GetBoundingRectLine.
                BaseLine line = new BaseLine(ptHead, ptTail);

                // Set so that the segment is widened by the connector's width rather than by the
                // new line's own.
                line.LineStyle.LineWidth = connector.LineStyle.LineWidth;

                RectangleF rectLine = GetBoundingRectLine(line);
                rect = RectangleF.Union(rect, rectLine);
            }

            // コネクタの接続先デコレータ
            if (connector.HeadDecorator.DecoratorShape != DecoratorShape.None)
            {
                // Head and tail decorators are joined only when their shape is not None, each
                // centred on its end point.
                rect = GetBoundingRectDecorator(
                        connector.HeadDecorator, rect, connector.HeadEndPoint.Location);
            }

            if (connector.TailDecorator.DecoratorShape != DecoratorShape.None)
            {
                rect = GetBoundingRectDecorator(
                        connector.TailDecorator, rect, connector.TailEndPoint.Location);
            }
            return rect;
        }

        /// <summary>
        /// デコレータのエリア取得
        /// </summary>
        /// <param name="decorator">デコレータ</param>
        /// <param name="rectIn">エリア</param>
        /// <param name="ptDecorator">デコレータのセンター</param>
        /// <returns>エリア</returns>
        protected virtual RectangleF GetBoundingRectDecorator(Decorator decorator,
                RectangleF rectIn, PointF ptDecorator)
        {
            RectangleF rect = rectIn;
            // The decorator box is its size plus its line width, centred on the point: size 8 by 8
            // with width 1 at (0, 0) gives (-4.5, -4.5, 9, 9).
            SizeF SizeDecorator = new SizeF(
                    decorator.Size.Width + decorator.LineStyle.LineWidth,
                    decorator.Size.Height + decorator.LineStyle.LineWidth);
            RectangleF rectDecorator = new RectangleF(
                    ptDecorator.X - SizeDecorator.Width / 2,
                    ptDecorator.Y - SizeDecorator.Height / 2,
                    SizeDecorator.Width, SizeDecorator.Height);

            // When the incoming area is Empty, the decorator box replaces it, so the union does
            // not reach back to the origin.
            if (rect == RectangleF.Empty)
            {
                rect = rectDecorator;
            }
            else
            {
                rect = RectangleF.Union(rect, rectDecorator);
            }

            return rect;
        }
        #endregion
    }
}
