/*
 * Decides whether copied diagram nodes can be pasted and where they land, as part of the diagram
 * user control. TestPaste filters the nodes and calls TestPasteNodes. TestPasteNodes takes a base
 * point from GetPastePoint, snaps it to the grid and asks InDiagaram whether the result fits. The
 * offset from the nodes' current bounds to the paste location goes back to the caller.
 * GetSelectedBounds supplies every bounding box, using MinPoint and MaxPoint.
 * DataManager.CanUnitDispay is read at each step, so network-cable text nodes are left out of
 * layout whenever unit display is off.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using System.Drawing;

using syroBex.Navigator.Config.Interface;
using syroBex.Navigator.Config.Interface.Tool;

using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.ConfigBase.Interface;

namespace syroBex.Navigator.ConfigBase
{
    public abstract partial class BaseConfigControl: UserControl, IBaseUserControlDiagram, IBaseExternalNotify, IBaseMenuExternalNotify, IBaseEventExternalNotify
    {
        #region フィールド＆プロパティ
        /// <summary>
        /// 選択コピーの型です。
        /// </summary>
        protected enum ConnectType { Nochange, DisConnect, Connect };

        /// <summary>
        /// 貼り付け情報機能の型です。
        /// </summary>
        protected enum PasteType { Top, Mouse, Object };

        #endregion

        #region 機能部品
        /// <summary>
        /// 貼り付け可能判定。
        /// </summary>
        /// <param name="pasteNodes">貼り付けを行うノード</param>
        /// <param name="pasteType">貼り付け情報機能</param>
        /// <param name="offset">貼り付けオフセット</param>
        /// <returns>貼り付け処理判定</returns>
        protected bool TestPaste(NodeCollection pasteNodes, PasteType pasteType, out SizeF offset)
        {
            bool TestSuccess = true;
            offset = SizeF.Empty;

            if (pasteNodes == null)
            {
                throw new ArgumentNullException();
            }

            // A location of negative infinity tells TestPasteNodes that no target point exists
            // yet, so it asks GetPastePoint for one; the empty size is replaced there.
            RectangleF rect = new RectangleF(new PointF(float.NegativeInfinity, float.NegativeInfinity), SizeF.Empty);
            NodeCollection nodes = new NodeCollection();

            BaseText baseText = null;
            foreach (Node node in pasteNodes)
            {
                baseText = node as BaseText;
                // A node is kept unless it is a BaseText whose object is a network cable while
                // unit display is off; such texts do not take part in placement or snapping.
                if (baseText == null || DataManager.CanUnitDispay || (!IsEqualObjectType(baseText.BizService.PartsAttributes.SCObject, ObjectType.ENETWORKCABLE)))
                {
                    nodes.Add(node);
                }
            }

            // On return, rect holds the grid-adjusted paste location for the filtered nodes.
            TestSuccess = TestPasteNodes(nodes, pasteType, ref rect);

            if (TestSuccess)
            {
                RectangleF bounds = GetSelectedBounds(nodes, DataManager.CanUnitDispay);
                // The offset moves the filtered nodes' current top-left onto the paste location.
                // For example, bounds at (40,40) and rect at (96,100) give an offset of (56,60).
                offset = new SizeF(rect.X - bounds.X, rect.Y - bounds.Y);

                // Network-cable texts were excluded above, so with unit display off they are
                // positioned here instead.
                if (!DataManager.CanUnitDispay)
                {
                    foreach (Node node in pasteNodes)
                    {
                        baseText = node as BaseText;
                        if (baseText != null && IsEqualObjectType(baseText.BizService.PartsAttributes.SCObject, ObjectType.ENETWORKCABLE))
                        {
                            ((IBasePartsShapeIF)baseText.Pair).Offset = new SizeF(float.NegativeInfinity, float.NegativeInfinity);
                            // The pin point is set to the text's centre shifted back by the
                            // offset.
                            PointF p = new PointF((baseText.Size.Width / 2.0f) - offset.Width, (baseText.Size.Height / 2.0f) - offset.Height);
                            ((IUnitIndependent)baseText).SetPinPoint(p, default(MeasureUnits));
                        }
                    }
                }
            }
            // False when TestPasteNodes rejects the placement; offset then stays SizeF.Empty.
            return TestSuccess;
        }

        /// <summary>
        /// 貼り付け可能なオブジェクトか。
        /// </summary>
        /// <param name="nodes">貼り付けを行うノード</param>
        /// <param name="pasteType">貼り付け情報機能</param>
        /// <param name="rectNodes">貼り付けを行うノードの範囲</param>
        /// <returns>貼り付け可能判定</returns>
        private bool TestPasteNodes(NodeCollection nodes, PasteType pasteType, ref RectangleF rectNodes)
        {
            if (nodes == null)
            {
                throw new ArgumentNullException();
            }

            // The caller passes negative infinity here to request a computed paste point; any
            // other location is used as it stands.
            PointF point = rectNodes.Location;
            RectangleF bounds = GetSelectedBounds(nodes, DataManager.CanUnitDispay);
            bool moveGridgUnit = false;

            if (Single.IsNegativeInfinity(point.X) || Single.IsNegativeInfinity(point.Y))
            {
                point = GetPastePoint(pasteType);
                // The rectangle keeps the size of the nodes' bounds and starts at the base paste
                // point, before any grid adjustment.
                rectNodes = new RectangleF(point, bounds.Size);
            }

            // The loop looks for the first node that is not a BaseText and moves on the grid.
            // Groups always qualify; other shapes follow their MoveGridgUnit setting. Only that
            // node drives snapping, and the loop ends at the break.
            foreach (Node node in nodes)
            {
                if (!(node is BaseText))
                {
                    moveGridgUnit = true;
                    if (!(node is BaseGroup))
                    {
                        moveGridgUnit = ((IBaseShapeIF)node).BizService.PartsAttributes.SpecificUnitInfo.MoveGridgUnit;
                    }

                    if (moveGridgUnit)
                    {
                        SizeF ofs = node.PinPointOffset;
                        // This is where the node's pin point would land after pasting, shifted by
                        // its PinPointOffset to get a reference corner. With point (100,100),
                        // bounds X 40, PinPoint X 50 and offset width 10, p.X = 100 + 10 - 10 =
                        // 100.
                        PointF p = new PointF(point.X + (node.PinPoint.X - bounds.X), point.Y + (node.PinPoint.Y - bounds.Y));
                        p.X -= ofs.Width;
                        p.Y -= ofs.Height;

                        PointF target = GetNearestGridPoint(p, true, true);

                        // The whole paste location moves by the snap delta. If the snapped X in
                        // the example is 96, newPoint.X becomes 96.
                        PointF newPoint = point;
                        newPoint.X += target.X - p.X;
                        newPoint.Y += target.Y - p.Y;

                        // Only pastes at the top-left position are corrected for negative
                        // coordinates.
                        if (pasteType == PasteType.Top)
                        {
                            // マイナス値への補正
                            bool isX = true;
                            bool isY = true;

                            if (newPoint.X < 0) isX = false;
                            if (newPoint.Y < 0) isY = false;

                            if (!isX || !isY)
                            {
                                // The snap is repeated with the axis flag set to false for each
                                // axis that went negative, and newPoint is rebuilt from the
                                // unsnapped base point.
                                target = GetNearestGridPoint(p, isX, isY);
                                newPoint = point;
                                newPoint.X += target.X - p.X;
                                newPoint.Y += target.Y - p.Y;
                            }
                        }

                        rectNodes.Location = newPoint;

                        break;
                    }
                }
            }

            // The unsnapped base point and the snapped rectangle both go to InDiagaram, and its
            // answer is the result.
            return InDiagaram(point, rectNodes);
        }

        /// <summary>
        /// 貼り付け基準点
        /// </summary>
        /// <param name="type">貼り付け方法</param>
        /// <returns>貼り付け基準点</returns>
        protected PointF GetPastePoint(PasteType type)
        {
            PointF point = new PointF();
            RectangleF rectangleF = new RectangleF();

            switch (type)
            {
                case PasteType.Mouse:
                    // The mouse position is copied as given; no grid snapping or bounds are
                    // applied here.
                    point = new PointF(configDiagram.Controller.MouseLocation.X, configDiagram.Controller.MouseLocation.Y);
                    break;

                case PasteType.Object:
                    // With exactly one node selected, the paired node is added so the reference
                    // area covers both. With unit display on, any IBasePartsShapeIF adds its Pair;
                    // otherwise only a BaseText does.
                    if (configDiagram.Controller.SelectionList.Count == 1)
                    {
                        NodeCollection tmp = new NodeCollection();
                        Node node = configDiagram.Controller.SelectionList.First;
                        tmp.Add(node);
                        if (DataManager.CanUnitDispay && node is IBasePartsShapeIF)
                        {
                            tmp.Add(((IBasePartsShapeIF)node).Pair);
                        }
                        else if (node is BaseText)
                        {
                            tmp.Add(((BaseText)node).Pair);
                        }
                        rectangleF = GetSelectedBounds(tmp, DataManager.CanUnitDispay);
                    }
                    else
                    {
                        rectangleF = GetSelectedBounds(configDiagram.Controller.SelectionList, DataManager.CanUnitDispay);
                    }

                    // The paste lands 8 units right of and below the reference bounds, so a copy
                    // pasted onto its own source is visibly offset.
                    point = new PointF(rectangleF.X + 8f, rectangleF.Y + 8f);
                    break;

                default:
                    // The default case, used by PasteType.Top, starts at the diagram origin with
                    // each negative coordinate clamped to 0.
                    float x = configDiagram.Origin.X;
                    float y = configDiagram.Origin.Y;

                    if (configDiagram.Origin.X < 0)
                    {
                        x = 0;
                    }

                    if (configDiagram.Origin.Y < 0)
                    {
                        y = 0;
                    }

                    point = new PointF(x, y);
                    break;
            }

            return point;
        }

        /// <summary>
        /// 指定したノードコレクション枠(左上、右下)を行う
        /// </summary>
        /// <param name="nodes">矩形結果を出力するノードコレクション</param>
        /// <param name="bUnitDisplayFlag">ユニット表示フラグ</param>
        /// <returns>ノードコレクションの範囲</returns>
        private RectangleF GetSelectedBounds(NodeCollection nodes, bool bUnitDisplayFlag)
        {
            BaseGroup group = null;
            NodeCollection selected = new NodeCollection();

            // 仮順序(シーケンス番号)取得用
            SCObject scObj = null;

            // Groups are replaced by their child nodes, one level deep, so the bounds come from
            // actual shapes.
            foreach (Node node in nodes)
            {
                group = node as BaseGroup;
                if (group != null)
                {
                    selected.AddRange(group.Nodes);
                }
                else
                {
                    // ユニット非表示
                    if (bUnitDisplayFlag == false)
                    {
                        // With unit display off, network-cable texts are skipped, as in TestPaste.
                        if (node is BaseText)
                        {
                            scObj = ((BaseText)node).BizService.PartsAttributes.SCObject;
                            if (IsEqualObjectType(scObj, ObjectType.ENETWORKCABLE))
                            {
                                continue;
                            }
                        }
                    }

                    // ネットワークケーブル
                    if (node is BaseText)
                    {
                        // Network cables of the RisuType network type are skipped whatever the
                        // unit display flag is.
                        scObj = ((BaseText)node).BizService.PartsAttributes.SCObject;
                        if (IsEqualObjectType(scObj, ObjectType.ENETWORKCABLE))
                        {
                            SCNetworkCable objOfRisu = scObj as SCNetworkCable;

                            if (NetworkType.RisuType == objOfRisu.NetworkType)
                            {
                                continue;
                            }
                        }
                    }

                    selected.Add(node);
                }
            }

            PointF upperLeft = PointF.Empty;
            PointF lowerRight = PointF.Empty;
            PointF p1 = PointF.Empty;
            PointF p2 = PointF.Empty;
            bool first = true;

            // 矩形比較し最大範囲格納
            foreach (Node node in selected)
            {
                p1 = new PointF(node.BoundingRectangle.X, node.BoundingRectangle.Y);
                p2 = new PointF(node.BoundingRectangle.Right, node.BoundingRectangle.Bottom);

                if (node.Parent is BaseGroup)
                {
                    // Children of a group hold coordinates relative to the group, so both corners
                    // are converted to model coordinates before they are compared.
                    p1 = (node.Parent as BaseGroup).ConvertToModelCoordinates(p1);
                    p2 = (node.Parent as BaseGroup).ConvertToModelCoordinates(p2);
                }

                if (first)
                {
                    // The first node's top-left seeds both extremes, so the default Empty points
                    // do not pull the box toward the origin.
                    upperLeft = p1;
                    lowerRight = p1;
                    first = false;
                }

                // Both corners go through both MinPoint and MaxPoint, so the box stays correct
                // even if a rectangle's corners are reversed.
                upperLeft = MinPoint(p1, upperLeft);
                upperLeft = MinPoint(p2, upperLeft);

                lowerRight = MaxPoint(p1, lowerRight);
                lowerRight = MaxPoint(p2, lowerRight);
            }

            // 必要なサイズのみを返す
            float posX = (float)(Math.Round(upperLeft.X, MidpointRounding.AwayFromZero));
            float posY = (float)(Math.Round(upperLeft.Y, MidpointRounding.AwayFromZero));
            float width = (float)(Math.Round(lowerRight.X - upperLeft.X, MidpointRounding.AwayFromZero));
            float height = (float)(Math.Round(lowerRight.Y - upperLeft.Y, MidpointRounding.AwayFromZero));
            return new RectangleF(new PointF(posX, posY), new SizeF(width, height));
        }

        /// <summary>
        /// 指定した二つのポイントの最小値を返す
        /// </summary>
        /// <param name="point1">ポイント1</param>
        /// <param name="point2">ポイント2</param>
        /// <returns>最小値ポイント</returns>
        private PointF MinPoint(PointF point1, PointF point2)
        {
            float pointX = point1.X;
            float pointY = point1.Y;

            // The comparison is per axis, so the result can mix X from one point with Y from the
            // other.
            pointX = Math.Min(point1.X , point2.X);
            pointY = Math.Min(point1.Y, point2.Y);
 
            return new PointF(pointX, pointY);
        }

        /// <summary>
        /// 指定した二つのポイントの最大値を返す
        /// </summary>
        /// <param name="point1">ポイント1</param>
        /// <param name="point2">ポイント2</param>
        /// <returns>最大値ポイント</returns>
        private PointF MaxPoint(PointF point1, PointF point2)
        {
            float pointX = point1.X;
            float pointY = point1.Y;

            // The comparison is per axis, like MinPoint, so the result may be neither input point.
            pointX = Math.Max(point1.X, point2.X);
            pointY = Math.Max(point1.Y, point2.Y);

            return new PointF(pointX, pointY);
        }

        #endregion
    }
}
