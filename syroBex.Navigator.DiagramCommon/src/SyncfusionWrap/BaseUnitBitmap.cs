/*
 * Represents a unit drawn from a bitmap, with a 32-unit title band across its top and a row of
 * slots below into which other nodes are mounted. SetSlotInfo lays the slots out left to right and
 * adds one label per slot. CreateConnections and SetParameterInfo build the connection ports and
 * set their connection limits. The drawing overrides paint the title band, slot dividers, bitmap,
 * slots, ports and labels. SelectedSlotIndex links slot selection to whether the whole node may be
 * moved, and SetPinPoint keeps mounted nodes on their slots when the unit moves.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.QnXData;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    /// <summary>
    /// 基本ユニットクラス。
    /// </summary>
    [Serializable()]
    public class BaseUnitBitmap : BaseBitmapImage, IBaseConnectableIF
    {
        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public BaseUnitBitmap(System.Drawing.Bitmap srcbitmap)
            : base(srcbitmap)
        {
            if (srcbitmap == null)
            {
                throw new ArgumentNullException();
            }

            // Port tags hold the port index as a short. The central port is tagged 0, matching the
            // numbering CreateConnections gives to the first port.
            this.CentralPort.Tag = (short)0;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="rcBounds"></param>
        public BaseUnitBitmap(RectangleF rcBounds)
            : this(new Bitmap((int)rcBounds.Width, (int)rcBounds.Height))
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src"></param>
        public BaseUnitBitmap(BaseUnitBitmap src) : base(src)
        {
            if (src == null)
            {
                throw new ArgumentNullException();
            }

            if (src.Slots != null)
            {
                // The new collection is owned by this node, and every slot is cloned into it, so
                // the copy never shares slot objects with the source.
                BaseSlotCollection slots = new BaseSlotCollection(this);
                foreach (BaseSlot slot in src.Slots)
                {
                    slots.Add((BaseSlot)slot.Clone());
                }
                Slots = slots;
            }
        }

        /// <summary>
        /// デシリアライズ用コンストラクタ
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected BaseUnitBitmap(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

        #region シリアライズ・デシリアライズ
        /// <summary>
        /// オブジェクトを複製
        /// </summary>
        /// <returns>オブジェクト</returns>
        public override object Clone()
        {
            return new BaseUnitBitmap(this);
        }

        /// <summary>
        /// シリアライズ用
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // This override adds no entries of its own; the slots, the selection and the unit
            // links are not written by it.
            base.GetObjectData(info, context);
        }
        #endregion

        #region スロット
        /// <summary>
        /// Created lazily by the Slots getter, so reading Slots never returns null unless null was
        /// assigned through the setter.
        /// </summary>
        private BaseSlotCollection m_Slots;
        /// <summary>
        /// -1 means no slot is selected; any other value is used directly as an index into Slots.
        /// </summary>
        private int m_SelectedSlotIndex = -1;

        /// <summary>
        /// スロットリストを取得
        /// </summary>
        public BaseSlotCollection Slots
        {
            get
            {
                if (m_Slots == null)
                {
                    m_Slots = new BaseSlotCollection(this);
                }

                return m_Slots;
            }
            set
            {
                m_Slots = value;
            }
        }

        /// <summary>
        /// 選択中のスロットを取得・設定
        /// </summary>
        public int SelectedSlotIndex
        {
            get { return m_SelectedSlotIndex; }
            set
            {
                // Any value other than -1 locks moving in both X and Y. Setting the index back to
                // -1 is the only way to make the node movable again.
                m_SelectedSlotIndex = value;
                if (m_SelectedSlotIndex == -1)
                {
                    //選択中のスロットがない場合、ノード全体を移動可能
                    this.EditStyle.AllowMoveX = true;
                    this.EditStyle.AllowMoveY = true;
                }
                else
                {
                    //スロットが選択中の場合、ノード全体を移動不可
                    this.EditStyle.AllowMoveX = false;
                    this.EditStyle.AllowMoveY = false;
                }
            }
        }

        /// <summary>
        /// 選択中のスロットを取得
        /// </summary>
        public BaseSlot SelectedSlot
        {
            get
            {
                BaseSlot slot = null;

                // The index is used without a range check; the result for an index beyond the slot
                // count depends on the collection's indexer.
                if (this.SelectedSlotIndex != -1)
                {
                    slot = this.Slots[this.SelectedSlotIndex];
                }
                return slot;
            }
        }
        #endregion

        #region 新スロット
        /// <summary>
        /// 接頭部を取る
        /// </summary>
        public BaseUnitBitmap BasicBaseUnit
        {
            get
            {
                // The getter always returns this unit itself, whatever value was set.
                return this;
            }
            set
            {
                this.m_BasicBaseUnit = value;
            }
        }

        private BaseUnitBitmap m_BasicBaseUnit;

        /// <summary>
        /// 左のユニットを取る
        /// </summary>
        public BaseUnitBitmap PrevBaseUnit
        {
            get { return this.m_PrevBaseUnit; }
            // These are plain references: setting one unit's Prev does not set the other unit's
            // Next, so callers must keep both directions in step.
            set { this.m_PrevBaseUnit = value; }
        }

        private BaseUnitBitmap m_PrevBaseUnit;

        /// <summary>
        /// 右のユニットを取る
        /// </summary>
        public BaseUnitBitmap NextBaseUnit
        {
            get { return this.m_NextBaseUnit; }
            set { this.m_NextBaseUnit = value; }
        }

        private BaseUnitBitmap m_NextBaseUnit;
        #endregion

        /// <summary>
        /// 接続線の向きを取得
        /// </summary>
        /// <param name="connectionPoint"></param>
        /// <returns></returns>
        public virtual System.Windows.Forms.Orientation GetConnectorLines(PointF connectionPoint)
        {
            // Negative coordinates are rejected. Any other point gets Vertical, so subclasses that
            // need another orientation must override this.
            if (connectionPoint.X < 0.0 || connectionPoint.Y < 0.0)
            {
                throw new ArgumentOutOfRangeException();
            }

            return System.Windows.Forms.Orientation.Vertical;
        }

        /// <summary>
        /// 最短の接続子を決定
        /// </summary>
        /// <param name="point"></param>
        /// <param name="port"></param>
        /// <param name="distanceShortest"></param>
        public virtual void GetPortShortestDistanceToPoint(PointF point, out ConnectionPoint port, out float distanceShortest)
        {
            if (point.X < 0.0 || point.Y < 0.0)
            {
                throw new ArgumentOutOfRangeException();
            }

            RectangleF rectangle = base.BoundingRect;
            // The point is moved into node-local coordinates by subtracting the bounding
            // rectangle's origin, so it can be compared with port offsets.
            PointF localPoint = new PointF(point.X - rectangle.X, point.Y - rectangle.Y);
            double shortest = double.MaxValue;
            ConnectionPoint connection = null;
            foreach (ConnectionPoint port1 in base.Ports)
            {
                // The flag is set just before the test, so every non-null port is considered.
                port1.IsValidatedByCustom = true;
                if (port1 != null && port1.IsValidatedByCustom)
                {
                    // Only each port's X offset counts; its position is taken as lying on the top
                    // edge (y = 0).
                    double distance = Geometry.PointDistance(new PointF(port1.OffsetX, 0), localPoint);
                    // Distances are rounded to one decimal, and only a strictly smaller distance
                    // wins, so ties go to the earlier port. For ports at OffsetX 10 and 30 and a
                    // local point (20, 0), both distances are 10.0 and the first port is returned.
                    distance = Math.Round(distance, 1, MidpointRounding.AwayFromZero);
                    if (distance < shortest)
                    {
                        shortest = distance;
                        connection = port1;
                    }
                }
            }

            port = connection;
            // With no ports, port is null and double.MaxValue cast to float becomes positive
            // infinity.
            distanceShortest = (float)shortest;
        }
        #region 描画
        /// <summary>
        /// Renders the Diagram element 
        /// </summary>
        /// <param name="gfx"></param>
        protected override void Render(Graphics gfx)
        {
            base.Render(gfx);
        }

        /// <summary>
        /// Draws the border the node.
        /// </summary>
        /// <param name="gfx"></param>
        protected override void DrawBorder(Graphics gfx)
        {
            using (Pen pen1 = base.LineStyle.CreatePen())
            {
                if (pen1.Width > 0.0f)
                {
                    // The outline path is skipped for zero-width pens, but the heavier frame below
                    // can still draw for negative widths.
                    gfx.DrawPath(pen1, base.GraphicsPath);
                }

                if (!this.EditStyle.AllowChangeHeight && (pen1.Width != 0)) //受け側の場合の制御
                {
                    // A doubled pen draws a frame inset by one unit, plus a line at y = 32 that
                    // marks the bottom of the same title band laid out in DrawInterior and
                    // SetSlotInfo.
                    pen1.Width *= 2;
                    System.Drawing.Rectangle rect = new System.Drawing.Rectangle(1, 1, (int)Size.Width - 1, (int)Size.Height - 1);

                    gfx.DrawRectangle(pen1, rect);

                    gfx.DrawLine(pen1, new PointF(0, 32), new PointF(rect.Width, 32));
                }
            }
        }

        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="gfx"></param>
        protected override void DrawInterior(Graphics gfx)
        {
            SizeF size = MeasureUnitsConverter.ToPixels(Size, MeasurementUnit);
            RectangleF rectBitmap = new RectangleF(0, 0, size.Width, size.Height);

            //枠線のラインサイズを取得する
            float nPenWidth = LineStyle.LineWidth;

            //タイトルを除く描画エリアの計算
            RectangleF rectTitle = new RectangleF(0, 0, 0, 0);
            // The title band is laid out only when the node can be resized in neither direction
            // and has a visible frame. Otherwise rectTitle stays empty and the bitmap fills the
            // whole node.
            if (false == this.EditStyle.AllowChangeHeight
            && false == this.EditStyle.AllowChangeWidth)
            {
                if (nPenWidth > 0)
                {
                    // For a 200x100 node with pen width 2, the title becomes (2, 2, 198, 32) and
                    // the bitmap (2, 32, 198, 66). The bitmap's top is the title height alone, not
                    // the pen width plus the title height.
                    rectTitle = new RectangleF(nPenWidth, nPenWidth, size.Width - nPenWidth, 32);
                    rectBitmap = new RectangleF(nPenWidth, rectTitle.Height, size.Width - nPenWidth, size.Height - rectTitle.Height - nPenWidth);
                }
            }

            gfx.FillRectangle(System.Drawing.Brushes.White, rectTitle);
            // The light grey midline at half the title height (y = 16) splits the band, and
            // initial slot labels sit at this same y.
            gfx.DrawLine(System.Drawing.Pens.LightGray, new PointF(rectTitle.Left, rectTitle.Height / 2), new PointF(rectTitle.Right, rectTitle.Height / 2));

            foreach (BaseSlot slot in this.Slots)
            {
                // Each slot gets a divider at its right edge in the lower half of the title band,
                // from y 16 to 32. For slots of width 40 and 60, that places dividers at x 40 and
                // 100.
                PointF startPoint = new PointF(slot.OffsetX + slot.Bounds.Width, 16);
                PointF endPoint = new PointF(slot.OffsetX + slot.Bounds.Width, 32);
                gfx.DrawLine(System.Drawing.Pens.LightGray, startPoint, endPoint);
            }

            //画像の描画
            gfx.DrawImage(m_bitmap, rectBitmap);
        }
        #endregion

        /// <summary>
        /// サイド側の接続Node取得
        /// </summary>
        /// <param name="side"></param>
        /// <returns></returns>
        public virtual Node GetAttachedNode(UnitSide side)
        {
            // Any other side value leaves nNodeIndex at -1, which yields null.
            if (side == UnitSide.UnKnown)
            {
                throw new ArgumentOutOfRangeException();
            }

            Node node = null;

            Group group = base.Parent as Group;
            if (group == null)
            {
                return node;
            }

            // Neighbours are found by z-order inside the parent group, so this assumes the group's
            // children are ordered left to right. For example, ZOrder 0 with Left gives index -1
            // and returns null.
            int nSelfIndex = base.ZOrder;
            int nNodeIndex = -1;
            if (side == UnitSide.Left)
            {
                nNodeIndex = nSelfIndex - 1;
            }
            else if (side == UnitSide.Right)
            {
                nNodeIndex = nSelfIndex + 1;
            }

            if (nNodeIndex >= 0 && nNodeIndex < group.ChildCount)
            {
                node = group.GetChild(nNodeIndex);
            }

            return node;
        }

        /// <summary>
        /// ノードの接続点作成
        /// </summary>
        /// <param name="layoutList"></param>
        public virtual void CreateConnections(List<ConnectionPointLayout> layoutList)
        {
            if (layoutList == null)
            {
                throw new ArgumentNullException();
            }

            int count = layoutList.Count;
            ConnectionPointCollection points = new ConnectionPointCollection();

            for (int i = 0; i < count; i++)
            {
                ConnectionPointLayout pointLayout = layoutList[i];
                BaseConnectionPoint point = new BaseConnectionPoint();

                point.Position = pointLayout.PositionType;

                // Offsets are copied only for Custom positions; the other positions are placed by
                // the library from Position.
                if (pointLayout.PositionType == Position.Custom)
                {
                    point.OffsetX = pointLayout.Offset.Width;
                    point.OffsetY = pointLayout.Offset.Height;
                }

                point.ConnectionsLimit = pointLayout.ConnectionsLimit;
                point.FillStyle.Color = ToolDefine.CONNECTION_GROUNDBACK_COLOR;
                point.LineStyle.LineWidth = 3.0f;
                // Each port is tagged with its list index as a short, matching the 0 tag on the
                // central port.
                point.Tag = (short)i;

                points.Add(point);
            }

            // The first call adds the new ports directly. Later calls go through
            // UpdateConnectionPoint, which keeps the existing port objects and copies the new
            // settings onto them.
            if (this.Ports.Count <= 0)
            {
                this.Ports.AddRange(points);
            }
            else
            {
                UpdateConnectionPoint(points);
            }
        }

        /// <summary>
        /// Node接続パラメータ情報を設定
        /// </summary>
        /// <param name="infoList">connectionPointsNumber</param>
        public virtual void SetParameterInfo(List<ConnectionPointProperty> infoList)
        {
            if (infoList == null)
            {
                throw new ArgumentNullException();
            }

            int infoCount = infoList.Count;
            int portsCount = this.Ports.Count;
            // If there is more parameter info than ports, the whole call is ignored: labels and
            // connection limits stay unchanged.
            if (infoCount > portsCount)
            {
                return;
            }

            this.Labels.SetParameterInfo(infoList);

            int nPointCount = this.Ports.Count;
            // Every port is first reset to limit 0, so only ports named in infoList can accept
            // connections afterwards.
            for (int i = 0; i < nPointCount; i++)
            {
                this.Ports[i].ConnectionsLimit = 0;
            }

            for (int i = 0; i < infoCount; i++)
            {
                // PointIndex is 1-based. With 4 ports and infos for points 1 and 3, ports 0 and 2
                // get limit 1 and the others stay 0. Out-of-range indices and duplicates are
                // ignored.
                int nPointIndex = (int)infoList[i].PointIndex - 1;

                if (nPointCount > nPointIndex && nPointIndex >= 0)
                {
                    if (this.Ports[nPointIndex].ConnectionsLimit < 1)
                    {
                        this.Ports[nPointIndex].ConnectionsLimit = 1;
                    }
                }
            }
        }

        /// <summary>
        /// 未接続であることを示す任意の色を描画するかを判定
        /// </summary>
        /// <returns></returns>
        public virtual bool IsDrawUnAttachedColor()
        {
            // By default no unattached colour is drawn; subclasses override this to turn it on.
            return false;
        }

        /// <summary>
        /// 変更された接続プロパティに対応する新しい接続ポインタを追加
        /// </summary>
        /// <param name="points"></param>
        protected virtual void UpdateConnectionPoint(ConnectionPointCollection points)
        {
            int nCurrentPoints = this.Ports.Count;

            if (points == null)
            {
                return;
            }

            // Does nothing while the node has no ports; CreateConnections adds them directly in
            // that case.
            if (nCurrentPoints <= 0)
            {
                return;
            }

            int nNewPoints = points.Count;

            if (nNewPoints <= 0)
            {
                this.Ports.Clear();
            }
            else if (nNewPoints > nCurrentPoints)
            {
                // Extra ports are added as blank ports with only fill colour and line width set;
                // their position, limit and tag come from the copy loop below.
                ConnectionPointCollection newPoints = new ConnectionPointCollection();

                for (int i = 0; i < nNewPoints - nCurrentPoints; i++)
                {
                    BaseConnectionPoint port = new BaseConnectionPoint();
                    port.FillStyle.Color = ToolDefine.CONNECTION_GROUNDBACK_COLOR;
                    port.LineStyle.LineWidth = 3.0f;

                    newPoints.Add(port);
                }

                this.Ports.AddRange(newPoints);
            }
            else if (nNewPoints < nCurrentPoints)
            {
                // Surplus ports are removed from the end. For example, 5 current ports and 2 new
                // ones removes the last 3, leaving ports 0 and 1 to be updated.
                for (int i = 0; i < (nCurrentPoints - nNewPoints); i++)
                {
                    this.Ports.RemoveAt(this.Ports.Count - 1);
                }
            }

            // Only position, offsets (for Custom), limit and tag are copied. Fill colour and line
            // width on existing ports keep their earlier values.
            for (int i = 0; i < nNewPoints; i++)
            {
                BaseConnectionPoint currentPort = this.Ports[i] as BaseConnectionPoint;
                BaseConnectionPoint newPort = points[i] as BaseConnectionPoint;

                currentPort.Position = newPort.Position;
                if (currentPort.Position == Position.Custom)
                {
                    currentPort.OffsetX = newPort.OffsetX;
                    currentPort.OffsetY = newPort.OffsetY;
                }

                currentPort.ConnectionsLimit = newPort.ConnectionsLimit;
                currentPort.Tag = newPort.Tag;
            }
        }

        /// <summary>
        /// 初期ラベルテキストの設定
        /// </summary>
        /// <param name="slot"></param>
        /// <param name="baseSlot"></param>
        public virtual void SetInitialText(SlotInfo slot, BaseSlot baseSlot)
        {
            if (slot == null || baseSlot == null)
            {
                return;
            }

            // The label uses the slot's display name and sits at the slot's left X offset, on the
            // title band's midline at y 16.
            BaseLabel baseLabel = new BaseLabel(this, slot.DisplayName);
            baseLabel.Visible = true;
            baseLabel.OffsetBase = OffsetBaseType.LeftTop;
            baseLabel.TypeKey = ToolDefine.LABELTYPE_INITIALTEXT;
            baseLabel.OffsetX = baseSlot.OffsetX;
            baseLabel.OffsetY = 16f;
            Labels.Add(baseLabel);
        }

        /// <summary>
        /// スロット情報の設定
        /// </summary>
        /// <param name="slots"></param>
        public virtual void SetSlotInfo(List<SlotInfo> slots)
        {
            PointF PreSlotPoint = new PointF(0, 32f);
            PointF SlotPoint = new PointF(0, 0);
            float nFrame = LineStyle.LineWidth;

            // Slots and all labels are cleared, so labels added earlier, including any from
            // SetParameterInfo, are removed by this call.
            this.Slots.Clear();
            this.Labels.Clear();
            foreach (SlotInfo slot in slots)
            {
                System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
                // Each slot path starts at the local origin and fills the height below the title
                // band; its place on the node comes from OffsetX and OffsetY.
                graphicsPath.AddRectangle(new RectangleF(SlotPoint, new SizeF(slot.Width, Size.Height - 32f)));

                BaseSlot baseSlot = new BaseSlot(this, graphicsPath);
                baseSlot.OffsetX = PreSlotPoint.X;
                baseSlot.OffsetY = PreSlotPoint.Y;
                baseSlot.ConnectionsLimit = 1;
                baseSlot.Selectable = slot.Selected;

                Slots.Add(baseSlot);
                SetInitialText(slot, baseSlot);

                // Slots are placed left to right starting at y 32. Widths 40 and 60 give offsets x
                // 0 and x 40, and the next slot would start at x 100.
                PreSlotPoint += new SizeF(slot.Width, 0);
            }
        }

        /// <summary>
        /// スロットの描画
        /// </summary>
        /// <param name="gfx"></param>
        protected override void RenderContiguousData(Graphics gfx)
        {
            // Slots are always drawn. Ports and labels below are drawn only when the node belongs
            // to a root.
            foreach (object obj in this.Slots)
            {
                BaseSlot baseSlot = (BaseSlot)obj;
                baseSlot.Draw(gfx);
            }

            if (this.Root != null)
            {
                if (DrawPorts)
                {
                    foreach (object obj in this.Ports)
                    {
                        ConnectionPoint port = (ConnectionPoint)obj;
                        port.Draw(gfx);
                    }
                }

                foreach (object obj in this.Labels)
                {
                    BaseLabel label = (BaseLabel)obj;
                    label.Draw(gfx);
                }
            }
        }

        /// <summary>
        /// シリアライズ前に実行させるリファレンスの更新
        /// </summary>
        /// <param name="provider"></param>
        protected override void UpdateReferences(IServiceReferenceProvider provider)
        {
            // Slot references are updated before the base node's.
            this.Slots.UpdateServiceReferences(provider);

            base.UpdateReferences(provider);
        }

        /// <summary>
        /// スロットの上にノードの基準位置(Pinpoint)を設定
        /// </summary>
        /// <param name="ptValue"></param>
        /// <param name="unit"></param>
        protected override void SetPinPoint(PointF ptValue, MeasureUnits unit)
        {
            base.SetPinPoint(ptValue, unit);

            if (this.Root == null)
            {
                return;
            }

            // After the node moves, each node mounted in a slot is placed at the slot's model
            // position plus the node's own PinPointOffset, so mounted nodes move with the unit.
            foreach (BaseSlot slot in this.Slots)
            {
                if (slot.Connections.Count > 0)
                {
                    PointF slotPos = ConvertToModelCoordinates(slot.GetPosition());
                    foreach (Node node in slot.Connections)
                    {
                        node.PinPoint = slotPos + node.PinPointOffset;
                    }
                }
            }
        }

        /// <summary>
        /// スロットの位置を取得する
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public int GetSlotIndexAtPoint(PointF pt)
        {
            int index = -1;
            for (int i = 0; i < this.Slots.Count; i++)
            {
                BaseSlot slot = this.Slots[i];
                // The test uses the slot's GetPosition and bounds size, so pt must be in the same
                // coordinate space as GetPosition.
                RectangleF slotBound = new RectangleF(slot.GetPosition(), slot.Bounds.Size);

                // Edges count as inside and the first match wins. On the shared edge of slots
                // spanning x 0 to 40 and 40 to 100, x 40 returns index 0. A point outside every
                // slot returns -1.
                if (pt.X >= slotBound.Left && pt.X <= slotBound.Right && pt.Y >= slotBound.Top && pt.Y <= slotBound.Bottom)
                {
                    index = i;
                    break;
                }
            }

            return index;
        }
    }
}
