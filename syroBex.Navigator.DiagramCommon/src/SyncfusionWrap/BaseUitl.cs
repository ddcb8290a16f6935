/*
 * Comparers that order diagram ports, nodes and slots for sorting. Ports are ranked by their page
 * position rounded to one decimal, then by container ZOrder. Nodes are ranked by bounding
 * rectangle position or by ZOrder, with a node inside a group standing in for its group when the
 * other node has a different parent, or else by smallest object ID. Slots are ranked by container
 * ZOrder. Each comparer throws ArgumentNullException on a null argument.
 */
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Diagram;
using System;
using System.Drawing;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    /// <summary>
    /// Orders ports top to bottom, then left to right; ports at the same rounded position are
    /// ordered by container ZOrder, with the higher ZOrder first.
    /// </summary>
    public class PossiblePortOrder : IComparer<ConnectionPoint>
    {
        /// <summary>
        /// PortのY座標および、PortのZ OrderによってSortします。
        /// </summary>
        /// <param name="port1"></param>
        /// <param name="port2"></param>
        /// <returns></returns>
        public virtual int Compare(ConnectionPoint port1, ConnectionPoint port2)
        {
            if ((port1 == null) || (port2 == null))
            {
                throw new System.ArgumentNullException();
            }

            // PortのY軸座標の取得
            PointF ptPort1Postion = GetPortPosition(port1);
            PointF ptPort2Postion = GetPortPosition(port2);

            // PortのY軸座標を比べます
            float offset = ptPort1Postion.Y - ptPort2Postion.Y;

            // Y decides first, and only equal rounded Y values fall back to X.
            if (offset == 0)
            {
                offset = ptPort1Postion.X - ptPort2Postion.X;
            }

            int iOutResult = 0;

            // 結果
            if (offset > 0)
            {
                iOutResult = 1;
            }
            else if (offset < 0)
            {
                iOutResult = -1;
            }
            else
            {
                //同じY軸 座標なら、PortのContainerのZOrderを比べます
                if (iOutResult == 0)
                {
                    // Port2's ZOrder minus port1's puts the higher ZOrder first; for example,
                    // ZOrders 3 and 7 give 4, so port1 sorts after port2. Without containers on
                    // both ports, they compare equal.
                    if (port1.Container != null && port2.Container != null)
                    {
                        iOutResult = port2.Container.ZOrder - port1.Container.ZOrder;
                    }
                }
            }
            return iOutResult;
        }

        /// <summary>
        /// 指定したポートの座標位置を取得します。
        /// </summary>
        /// <param name="Port">ポート。</param>
        /// <returns>ポートの座標位置。</returns>
        protected virtual PointF GetPortPosition(ConnectionPoint Port)
        {
            if (Port == null)
            {
                throw new System.ArgumentNullException();
            }
            PointF[] pts = new PointF[] { Port.GetPosition() };
            // The position is mapped through all parent transformations, so ports inside groups
            // compare in page coordinates.
            HandlesHitTesting.GetParentsTransformations(Port.Container, true).TransformPoints(pts);

            // Syncfusionの演算誤差補正(コレクションの並び替え用なので)
            pts[0].X = (float)Math.Round((double)pts[0].X, 1, MidpointRounding.AwayFromZero);
            // Rounding to one decimal with midpoints away from zero makes values such as 20.04 and
            // 19.98 both 20.0, so they compare equal and fall through to the next key.
            pts[0].Y = (float)Math.Round((double)pts[0].Y, 1, MidpointRounding.AwayFromZero);

            return pts[0];
        }
    }

    /// <summary>
    /// Orders nodes left to right, then top to bottom, then by ZOrder. When the other node has a
    /// different parent, a node whose parent is a group is represented by the group's rectangle and
    /// ZOrder.
    /// </summary>
    public class ComparerParentNodeXCoordinateAsc : IComparer
    {
        public virtual int Compare(object x, object y)
        {
            if (x == null || y == null)
            {
                throw new System.ArgumentNullException();
            }

            Node Node1 = (Node)x;
            Node Node2 = (Node)y;

            float offset = 0;
            int iOutResult = 0;
            //Same Parent Node
            if (Node1.Parent.Equals(Node2.Parent))
            {
                // Nodes sharing a parent, including two nodes in the same group, compare by their
                // own rectangles and ZOrders.
                offset = Node1.BoundingRectangle.X - Node2.BoundingRectangle.X;
                if (offset == 0)
                {
                    offset = Node1.BoundingRectangle.Y - Node2.BoundingRectangle.Y;

                    if (offset == 0)
                    {
                        offset = Node1.ZOrder - Node2.ZOrder;
                    }
                }
            }
            //Node1のParentがGroup、Node2のParentがModel
            else if (Node1.Parent is BaseGroup && Node2.Parent is BaseModel)
            {
                offset = (Node1.Parent as BaseGroup).BoundingRectangle.X - Node2.BoundingRectangle.X;
                if (offset == 0)
                {
                    offset = (Node1.Parent as BaseGroup).BoundingRectangle.Y - Node2.BoundingRectangle.Y;

                    if (offset == 0)
                    {
                        offset = (Node1.Parent as BaseGroup).ZOrder - Node2.ZOrder;
                    }
                }
            }
            //Node1のParentがModel、Node2のParentがGroup
            else if (Node1.Parent is BaseModel && Node2.Parent is BaseGroup)
            {
                offset = Node1.BoundingRectangle.X - (Node2.Parent as BaseGroup).BoundingRectangle.X;
                if (offset == 0)
                {
                    offset = Node1.BoundingRectangle.Y - (Node2.Parent as BaseGroup).BoundingRectangle.Y;

                    if (offset == 0)
                    {
                        offset = Node1.ZOrder - (Node2.Parent as BaseGroup).ZOrder;
                    }
                }
            }
            //Node1のParentがGroup、Node2のParentがGroup
            else if (Node1.Parent is BaseGroup && Node2.Parent is BaseGroup)
            {
                offset = (Node1.Parent as BaseGroup).BoundingRectangle.X - (Node2.Parent as BaseGroup).BoundingRectangle.X;
                if (offset == 0)
                {
                    offset = (Node1.Parent as BaseGroup).BoundingRectangle.Y - (Node2.Parent as BaseGroup).BoundingRectangle.Y;

                    if (offset == 0)
                    {
                        offset = (Node1.Parent as BaseGroup).ZOrder - (Node2.Parent as BaseGroup).ZOrder;
                    }
                }
            }

            // Parent combinations not handled above, such as a parent that is neither a group nor
            // the model, leave offset at 0 and compare equal; only the sign of offset is returned.
            if (offset < 0)
            {
                iOutResult = -1;
            }
            else if (offset > 0)
            {
                iOutResult = 1;
            }
            return iOutResult;
        }
    }

    /// <summary>
    /// 親NodeのZOrderによってソートします。
    /// But,もし、親NodeはModelのなら、Nodeの順番を入れ替えません。
    /// </summary>
    public class ParentZOrderComparer : IComparer
    {
        /// <summary>
        /// Returns the raw ZOrder difference, not just its sign. Nodes with the same parent use
        /// their own ZOrders; a node in a group is ranked by the group's ZOrder against a node with
        /// another parent; other parent combinations return 0. A non-Node argument also raises
        /// ArgumentNullException.
        /// </summary>
        public int Compare(object x, object y)
        {
            if (x == null || y == null)
            {
                throw new System.ArgumentNullException();
            }
            if (!(x is Node) || !(y is Node))
            {
                throw new System.ArgumentNullException();
            }
            Node Node1 = x as Node;
            Node Node2 = y as Node;
            int offset = 0;

            //Same Parent Node
            if (Node1.Parent.Equals(Node2.Parent))
            {
                offset = Node1.ZOrder - Node2.ZOrder;
            }
            //Node1のParentがGroup、Node2のParentがGroup
            else if (Node1.Parent is BaseGroup && Node2.Parent is BaseGroup)
            {
                offset = (Node1.Parent as BaseGroup).ZOrder - (Node2.Parent as BaseGroup).ZOrder;
            }
            //Node1のParentがGroup、Node2のParentがModel
            else if (Node1.Parent is BaseGroup && Node2.Parent is BaseModel)
            {
                offset = (Node1.Parent as BaseGroup).ZOrder - Node2.ZOrder;
            }
            //Node1のParentがModel、Node2のParentがGroup
            else if (Node1.Parent is BaseModel && Node2.Parent is BaseGroup)
            {
                offset = Node1.ZOrder - (Node2.Parent as BaseGroup).ZOrder;
            }
            return offset;
        }
    }

    /// <summary>
    /// Sync用の比較ユニット作成
    /// </summary>
    public class SCObjectCompareUnit : IComparer
    {
        /// <summary>
        /// Ranks a node by its object ID and a group by the smallest ID among its children, then
        /// returns the difference cast to int. For example, a group with child IDs 7, 3 and 5 gets
        /// 3, and against a node with ID 9 the result is -6.
        /// </summary>
        public int Compare(object x, object y)
        {
            if (x == null || y == null)
            {
                throw new System.ArgumentNullException();
            }
            if (!(x is Node) || !(y is Node))
            {
                throw new System.ArgumentNullException();
            }
            Node Node1 = x as Node;
            Node Node2 = y as Node;
            uint offset = 0;
            uint offset1 = 0;

            //Node1がGroupの場合、SCオブジェクトの最小ObjectIDを取る
            if (Node1 is BaseGroup)
            {
                foreach (Node child in (Node1 as BaseGroup).Nodes)
                {
                    uint childobjectid = (child as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID;
                    // Zero marks that no ID has been taken yet, so the first child's ID is stored
                    // and later IDs replace it when smaller or equal; an empty group keeps 0.
                    if (offset1 == 0)
                    {
                        offset1 = childobjectid;
                    }
                    else
                    {
                        if (offset1 >= childobjectid)
                        {
                            offset1 = childobjectid;
                        }
                    }
                }
            }
            else
            {
                offset1 = (Node1 as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID;
            }

            //Node2がGroupの場合、SCオブジェクトの最小ObjectIDを取る
            if (Node2 is BaseGroup)
            {
                foreach (Node child in (Node2 as BaseGroup).Nodes)
                {
                    uint childobjectid = (child as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID;
                    if (offset == 0)
                    {
                        offset = childobjectid;
                    }
                    else
                    {
                        if (offset >= childobjectid)
                        {
                            offset = childobjectid;
                        }
                    }
                }
            }
            else
            {
                offset = (Node2 as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID;
            }
            return (int)(offset1 - offset);
        }
    }

    /// <summary>
    /// SlotContainerのZOrderによって、SlotをSortします
    /// </summary>
    public class SlotContainerZOrderComparer : IComparer<BaseSlot>
    {
        /// <summary>
        /// Orders slots by their containers' ZOrder, highest first.
        /// </summary>
        public int Compare(BaseSlot x, BaseSlot y)
        {
            //Input Check
            if (x == null || y == null)
            {
                throw new System.ArgumentNullException();
            }

            BaseSlot nodeX = x;
            BaseSlot nodeY = y;

            // For example, a container ZOrder of 2 for x and 5 for y gives 5 minus 2, which is 3,
            // so x sorts after y.
            int iSlotNodeXZOrder = nodeX.Container.ZOrder;

            //ESCN キューブのSlot並び替えを統一するため、Slot.Containerのzorderを昇順とする
            return nodeY.Container.ZOrder - iSlotNodeXZOrder;
        }
    }
}
