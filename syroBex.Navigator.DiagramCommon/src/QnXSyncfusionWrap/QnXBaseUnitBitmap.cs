/*
 * Draws a base unit as a diagram node: a bitmap, with a 32‑unit strip along the top that holds the
 * slot labels and a row of slots beneath it. CreateSlots builds the slots left to right from
 * SlotInfo widths and from reservation settings in the parts attributes, and SetInitialText adds
 * one label per slot in the strip. CreateConnections turns layouts into ports, either adding them
 * or reconciling the existing ones through UpdateConnectionPoint. The selected‑slot index, set
 * through SetSelectedSlot and hit‑tested with GetSlotIndexAtPoint, also locks node movement.
 * Rendering draws the strip, the slot dividers and the bitmap, then either the reserved slots or
 * model‑driven highlights, depending on whether Root is set.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms;
using syroBex.Navigator.DiagramCommon.QnXBizServices;

using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.QnXData;

using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap
{
    #region QnXBaseUnitBitmapクラス

    /// <summary>
    /// [機能説明] QnXBaseUnitBitmap クラスは、ベースユニットを描画するクラスです。
    /// </summary>
    [Serializable]
    public class QnXBaseUnitBitmap : BaseBitmapImage, IBaseConnectableIF
    {
        #region フィールド
        #region 通常アクセス
        /// <summary>
        /// -1 is the "no slot selected" sentinel; the SelectedSlotIndex setter compares against it
        /// to decide whether the node may move.
        /// </summary>
        private int m_SelectedSlotIndex = -1;
        /// <summary>
        /// Plain storage for the previous selection, starting at the same -1 sentinel as the
        /// current one.
        /// </summary>
        private int m_OldSelectedSlotIndex = -1;
        #endregion
        #endregion
        #region プロパティ
        #region パブリックアクセス
        /// <summary>
        /// スロットコレクション
        /// </summary>
        private BaseSlotCollection m_Slots;
		/// <summary>
		/// スロットコレクション
		/// </summary>
		public new BaseSlotCollection Slots
        {
            get
            {
                // Lazy creation means this getter never returns null, so the loops over Slots
                // elsewhere need no null check; the collection is bound to this node as its owner.
                if (m_Slots == null)
                {
                    m_Slots = new BaseSlotCollection(this);
                }
                return (BaseSlotCollection)m_Slots;
            }
			// Assigning null is allowed; the next get then creates a fresh empty collection.
			set { m_Slots = (BaseSlotCollection)value; }
		}
        /// <summary>
        /// 以前に選択されているスロットのインデックス値
        /// </summary>
        public int OldSelectedSlotIndex
        {
            get
            {
                return m_OldSelectedSlotIndex;
            }
            set
            {
                m_OldSelectedSlotIndex = value;
            }
        }
        /// <summary>
        /// 選択されているスロットのインデックス値
        /// </summary>
        public int SelectedSlotIndex
        {
            get
            {
                return m_SelectedSlotIndex;
            }
            set
            {
                m_SelectedSlotIndex = value;
                // While any slot is selected the node cannot be moved in X or Y; setting -1 turns
                // both back on.
                if (m_SelectedSlotIndex == -1)
                {
                    EditStyle.AllowMoveX = true;
                    EditStyle.AllowMoveY = true;
                }
                else
                {
                    EditStyle.AllowMoveX = false;
                    EditStyle.AllowMoveY = false;
                }
            }
        }
        /// <summary>
        /// 選択されているスロット
        /// </summary>
        public BaseSlot SelectedSlot
        {
            get
            {
                BaseSlot slot = null;
                // Returns null when nothing is selected; SetSelectedSlot only stores indexes below
                // Slots.Count.
                if (SelectedSlotIndex != -1)
                    slot = Slots[SelectedSlotIndex];
                return slot;
            }
        }
        #endregion
        #endregion
        #region コンストラクタ
        #region パブリックアクセス
        public QnXBaseUnitBitmap(Bitmap srcbitmap) :
            base(srcbitmap)
        {
            if (srcbitmap == null)
                throw new System.ArgumentNullException();

            // The central port gets an Int16 tag of 0, the same tag type CreateConnections gives
            // every port it builds.
            CentralPort.Tag = (Int16)0;
        }
        /// <summary>
        /// The size is truncated to int, so 120.7 x 64.2 gives a blank 120 x 64 bitmap; a width or
        /// height below 1 makes the Bitmap constructor throw ArgumentException.
        /// </summary>
        public QnXBaseUnitBitmap(RectangleF rcBounds) : 
            this(new Bitmap((int)rcBounds.Width, (int)rcBounds.Height)) 
        { 
        }
        public QnXBaseUnitBitmap(QnXBaseUnitBitmap src) : base(src)
        {
            if (src == null)
                throw new System.ArgumentNullException();
            if (src.Slots != null)
            {
                // Each slot is cloned into a new collection owned by the copy, so the copy never
                // shares slot objects with the source.
                BaseSlotCollection slots = new BaseSlotCollection(this);
                foreach (BaseSlot slot in src.Slots)
                {
                    slots.Add((BaseSlot)slot.Clone());
                }
                Slots = slots;
            }
        }
        #endregion

        #region プロテクトアクセス
        protected QnXBaseUnitBitmap(SerializationInfo info, StreamingContext context) : 
            base(info, context)
        { 
        }
        #endregion
        #endregion
        #region パブリックメソッド
        /// <summary>
        /// Goes through the copy constructor, so the slots are cloned one by one.
        /// </summary>
        public override object Clone()
        {
            return new QnXBaseUnitBitmap(this);
        }
        protected override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
                throw new System.ArgumentNullException();

            base.GetObjectData(info, context);
        }
        /// <summary>
        /// 指定の座標をもとに、コネクタを描画するオブジェクトの方向を返します。
        /// </summary>
        /// <param name="connectionPoint">コネクタの座標</param>
        /// <returns></returns>
        public virtual Orientation GetConnectorLines(PointF connectionPoint)
        {
            // Any point with no negative coordinate yields Vertical; a negative X or Y throws.
            if (connectionPoint.X < 0 || connectionPoint.Y < 0)
                throw new ArgumentOutOfRangeException();

            return Orientation.Vertical;
        }
        public virtual void GetPortShortestDistanceToPoint(PointF point, out ConnectionPoint port, out float distanceShortest)
        {
            if (point.X < 0 || point.Y < 0)
                throw new ArgumentOutOfRangeException();

            RectangleF bounds = BoundingRect;
            // The point is made node‑local by subtracting the BoundingRect origin so it can be
            // compared with port offsets; with bounds at (100,50), the point (130,80) becomes
            // (30,30), and a port at offset (30,40) is then 10 away.
            PointF newPoint = new PointF(point.X - bounds.X, point.Y - bounds.Y);
            double distanceShortSquare = double.MaxValue;
            ConnectionPoint nearestPort = null;
            foreach (ConnectionPoint conPort in Ports)
            {
				if (conPort == null)
					continue;

                // Only ports passing the custom validation compete; if none qualify, port comes
                // out null and the distance is double.MaxValue cast to float, which is positive
                // infinity.
                if (!conPort.IsValidatedByCustom)
                    continue;

				double distance = Geometry.PointDistance(new PointF(conPort.OffsetX, conPort.OffsetY), newPoint);
				// Distances are rounded to one decimal first, e.g. 2.25 becomes 2.3; because the
				// test below is a strict <, a tie goes to the port that comes first in Ports.
				distance = Math.Round(distance, 1, MidpointRounding.AwayFromZero);

				if (distance < distanceShortSquare)
				{
					distanceShortSquare = distance;
					nearestPort = conPort;
				}
			}
			port = nearestPort;
            distanceShortest = (float)distanceShortSquare;
        }
        #endregion
        #region プロテクトメソッド
        protected override void Render(Graphics gfx)
        {
            if (gfx == null)
                return;
            base.Render(gfx);
        }
        protected override void DrawBorder(Graphics gfx)
        {
            if (gfx == null)
                return;

            using (Pen pen = LineStyle.CreatePen())
            {
                if (pen.Width > 0)
                {
                    gfx.DrawPath(pen, GraphicsPath);
                }
                // Fixed‑height nodes with a visible pen get the pen doubled in width (1.5 becomes
                // 3), an outer rectangle inset by 1, and a separator at y = 32 that marks the
                // label strip.
                if ((!EditStyle.AllowChangeHeight) && pen.Width != 0)
                {
                    pen.Width *= 2;
                    System.Drawing.Rectangle rect = new System.Drawing.Rectangle(1, 1, (int)Size.Width - 1, (int)Size.Height - 1);
                    gfx.DrawRectangle(pen, rect);
                    gfx.DrawLine(pen, new PointF(0, 32f), new PointF(rect.Width, 32f));
                }
            }
        }
        protected override void DrawInterior(Graphics gfx)
        {
			if (gfx == null)
                return;

            SizeF sizeConvertedPixel = MeasureUnitsConverter.ToPixels(Size, MeasurementUnit);
			RectangleF rectImage = new RectangleF(0, 0, sizeConvertedPixel.Width, sizeConvertedPixel.Height);

            float edge_width = 0;
            RectangleF rectLogicalLayer = new RectangleF(0, 0, 0, 0);
            float line_width = LineStyle.LineWidth;
            // The strip and image split happens only when both width and height are fixed and the
            // line width is positive; for 200 x 100 px with width 2, the strip is (2,2,198,32) and
            // the image is (2,32,198,66). Otherwise the strip stays empty and the image fills the
            // full pixel size.
            if ((!EditStyle.AllowChangeHeight) && (!EditStyle.AllowChangeWidth))
            {
                if(line_width > 0) 
                {
                    edge_width = (float)(line_width);
                    rectLogicalLayer = new RectangleF(edge_width, edge_width, sizeConvertedPixel.Width - edge_width, 32f);
                    rectImage = new RectangleF(edge_width, rectLogicalLayer.Height, sizeConvertedPixel.Width - edge_width, sizeConvertedPixel.Height - rectLogicalLayer.Height - edge_width);
                }
            }
            gfx.FillRectangle(Brushes.White, rectLogicalLayer);
            // The midline at half the strip height (16) lines up with the label OffsetY of 16 in
            // SetInitialText and with the slot dividers below.
            gfx.DrawLine(Pens.LightGray, new PointF(rectLogicalLayer.Left, rectLogicalLayer.Height / 2), new PointF(rectLogicalLayer.Right, rectLogicalLayer.Height / 2));

            foreach (BaseSlot slot in Slots)
            {
                // Each slot gets a divider at its right edge, in the lower half of the strip from
                // y 16 to 32.
                PointF startPoint = new PointF(slot.OffsetX + slot.Bounds.Width, 16f);
                PointF endPoint = new PointF(slot.OffsetX + slot.Bounds.Width, 32f);
                gfx.DrawLine(Pens.LightGray, startPoint, endPoint);
            }

            gfx.DrawImage(m_bitmap, rectImage);

            if (Root == null)
            {
                //パレットの場合
                foreach (BaseSlot slot in Slots)
                {
                    if (slot.Reserved)
                        slot.Draw(gfx);
                }
            }
            else
            {
                // Inside a diagram, model‑driven highlighting replaces the reserved‑slot drawing
                // used on the palette.
                HighlightUnit(gfx);
            }
        }
        private void HighlightUnit(Graphics gfx)
        {
            {
                // The cast requires BizService to be an AbstractQnXPartsBizService; any other type
                // throws InvalidCastException.
                QnXModel model = ((AbstractQnXPartsBizService)BizService).Model;

                if (!model.ActiveHighlightUnit)
                    return;

                // The graphics state is saved here and restored after the highlights, so these
                // fills and outlines leave the caller's state unchanged.
                GraphicsState gfxState = gfx.Save();

                foreach (BaseSlot slot in Slots)
                {
                    // Only slots listed in model.HighlightSlots are filled; the fill is inset by
                    // the line width on every side, so a 40‑wide slot with line width 2 gets a
                    // 36‑wide fill.
                    if (0 > model.HighlightSlots.IndexOf(slot))
                        continue;

                    PointF offset_point = slot.GetPosition();
                    float line_width = LineStyle.LineWidth;
                    RectangleF rectHighlight = new RectangleF(
                        offset_point.X + line_width, offset_point.Y + line_width,
                        slot.Bounds.Width - line_width * 2, slot.Bounds.Height - line_width * 2);

                    SolidBrush highlight_brush = new SolidBrush(ToolDefine.BASE_UNIT_HIGHLIGHT_COLOR);
                    gfx.FillRectangle(highlight_brush, rectHighlight);
                }

                if (model.EmphasisSlot != null && Slots.IndexOf(model.EmphasisSlot) >= 0)
                {
                    // With more than one moving node and a first node of type EUNIT, the list is
                    // sorted with SCObjectCompareUnit, so the element at index 0 below is the
                    // first in that order.
                    if (model.MoveUnitNodes != null && model.MoveUnitNodes.Count > 1 && (model.MoveUnitNodes[0] as QnXBitmap).UserObjectType == ObjectType.EUNIT)
                    {
                        System.Collections.IComparer comp = new SCObjectCompareUnit();
                        model.MoveUnitNodes.Sort(comp);
                    }
                    // This step needs MoveUnitNodes to be non-null and non-empty with a QnXBitmap
                    // at index 0; the outline takes its size from that node's bounds.
                    QnXBitmap unit = model.MoveUnitNodes[0] as QnXBitmap;
                    RectangleF highlightRect = unit.BoundingRectangle;
                    this.ChangeRedundantWidth(unit, ref highlightRect);
                    Pen highlightPen = new Pen(Color.Blue, 3);
                    // A 3 px blue outline is drawn at the emphasis slot offset plus 2, shrunk by 3
                    // and sized from the moving unit, with its width already doubled if
                    // ChangeRedundantWidth applied.
                    gfx.DrawRectangle(highlightPen, model.EmphasisSlot.OffsetX + 2, model.EmphasisSlot.OffsetY + 2, highlightRect.Width - 3, highlightRect.Height - 3);
                }
                gfx.Restore(gfxState);
            }
        }
        public virtual void CreateConnections(List<ConnectionPointLayout> layoutList)
        {
            if (layoutList == null)
                throw new ArgumentNullException();

            int size = layoutList.Count;

            ConnectionPointCollection points = new ConnectionPointCollection();
            for (int index = 0; index < size; ++index)
            {
                // Each layout becomes a port tagged with its list index; offsets are copied only
                // for Absolute positions, while other positions keep the defaults of a new port.
                ConnectionPointLayout cpl = layoutList[index];
                BaseConnectionPoint point = new BaseConnectionPoint();
                point.Position = cpl.PositionType;
                if (cpl.PositionType == Position.Absolute)
                {
                    point.OffsetX = cpl.Offset.Width;
                    point.OffsetY = cpl.Offset.Height;
                }
                point.ConnectionsLimit = cpl.ConnectionsLimit;
                point.FillStyle.Color = ToolDefine.CONNECTION_GROUNDBACK_COLOR;
                point.LineStyle.LineWidth = 3;
                point.Tag = (Int16)index;
                points.Add(point);
            }
            // The first call appends the new ports; later calls reuse the existing port objects
            // and copy the new settings onto them.
            if (Ports.Count <= 0)
            {
                Ports.AddRange(points);
            }
            else
            {
                UpdateConnectionPoint(points);
            }
        }
        public virtual void CreateSlots(List<SlotInfo> slots)
        {
            if (slots == null)
                return;

            // Slots start at y = 32, below the label strip, and X advances by each width: widths
            // 40, 60, 50 give X offsets 0, 40, 100. Each slot path sits at the origin with height
            // Size.Height - 32.
            PointF offset = new PointF(0, 32f);
            PointF base_offset = new PointF(0, 0);
            this.Slots.Clear();

			// When slots is non-empty the parts attributes must yield an SCBaseUnit, because its
			// members are read on every pass.
			SCBaseUnit scBaseUnit = BizService.PartsAttributes.GetObject() as SCBaseUnit;

			int slotIndex = 0;
			foreach (SlotInfo slot in slots)
            {
				GraphicsPath path = new GraphicsPath();
                path.AddRectangle(new RectangleF(base_offset, new SizeF(slot.Width, Size.Height - 32f)));
				BaseSlot newSlot = new BaseSlot(this, path);
                newSlot.OffsetX = offset.X;
                newSlot.OffsetY = offset.Y;
                newSlot.ConnectionsLimit = 1;

                // The slot's Selectable flag comes from SlotInfo.Selected.
                newSlot.Selectable = slot.Selected;

				// Leading extension and power slots are skipped, so with ExSlotSize 1 and
				// PowerSlotSize 1, slot 2 reads parameter 0; slots before or past the parameter
				// list are never reserved.
				int reserveIndex = slotIndex - scBaseUnit.ExSlotSize - scBaseUnit.PowerSlotSize;

				if(reserveIndex < 0 || reserveIndex >= scBaseUnit.ParameterInfoArray.Count)
				{
					newSlot.Reserved = false;
				}
				else
				{
					SCParameterUnit unitParam = scBaseUnit.GetParameterInfo(ParameterType.EPARAMETERUNIT, reserveIndex) as SCParameterUnit;
					if(unitParam == null)
					{
						newSlot.Reserved = false;
					}
					else
					{
						newSlot.Reserved = unitParam.ReservationSetting;
					}
				}

                Slots.Add(newSlot);

                //--------------------------------------------------------------
                //ラベル生成
                SetInitialText(slot, newSlot);
                //--------------------------------------------------------------

                offset += new SizeF(slot.Width, 0);
				++slotIndex;
            }
        }
		/// <summary>
		/// Adds one label per slot at the slot's X offset and y 16, the lower half of the strip;
		/// its initial‑text type key is what FindSlotLabelByName filters on.
		/// </summary>
		public virtual void SetInitialText(SlotInfo slot, BaseSlot baseSlot)
		{
			if ((slot == null) || (baseSlot == null))
				return;

			BaseLabel newLabel = new BaseLabel(this, slot.DisplayName);

			// A temporary collection is used only to initialize the label before it joins Labels.
			BaseLabelCollection blc = new BaseLabelCollection();
			blc.InitializeLabel(newLabel);
			newLabel.Visible = true;
			newLabel.OffsetBase = OffsetBaseType.LeftTop;
			newLabel.TypeKey = ToolDefine.LABELTYPE_INITIALTEXT;
			newLabel.OffsetX = baseSlot.OffsetX;
			newLabel.OffsetY = 16f;
			Labels.Add(newLabel);
		}
		/// <summary>
		/// Scans only initial‑text labels, uses an exact, case‑sensitive Equals on the text, and
		/// stops at the first match.
		/// </summary>
		private bool FindSlotLabelByName(string displayName)
		{
			bool result = false;

			foreach(BaseLabel label in Labels)
			{
				if(label.TypeKey != ToolDefine.LABELTYPE_INITIALTEXT)
					continue;

				if(label.Text.Equals(displayName))
				{
					result = true;
					break;
				}
			}

			return result;
		}

        /// <summary>
        /// Maps pt into node space by inverting the local, flip and parent transforms, then returns
        /// the first slot containing it, or -1.
        /// </summary>
        public int GetSlotIndexAtPoint(PointF pt, bool bSelectableOnly)
        {
            int result = -1;

			PointF[] points = { pt };
			Matrix matrix = GetTransformations();
			AppendFlipTransforms(matrix);
			matrix.Multiply(HandlesHitTesting.GetParentsTransformations(this), MatrixOrder.Append);
			matrix.Invert();
			matrix.TransformPoints(points);

			for (int i = 0; i < Slots.Count; ++i)
			{
				BaseSlot slot = Slots[i];
				RectangleF bounds = new RectangleF(slot.GetPosition(), slot.Bounds.Size);
				// The left edge is inclusive and the right edge exclusive, so a shared border
				// belongs to the right‑hand slot; top and bottom are both inclusive.
				if (points[0].X >= bounds.Left && points[0].X < bounds.Right && points[0].Y >= bounds.Top && points[0].Y <= bounds.Bottom)
				{
					// With bSelectableOnly, a non‑selectable slot under the point does not end the
					// scan; the loop goes on to later slots.
					if (bSelectableOnly)
					{
						if (slot.Selectable)
						{
							result = i;
							break;
						}
					}
					else
					{
						result = i;
						break;
					}
				}
			}

            return result;
        }

        public void ClearSelectedSlot()
        {
            // Deselects the old slot object before the index goes back to -1, which also lets the
            // node move again.
            if (SelectedSlotIndex != -1)
            {
                SelectedSlot.Selected = false;
                SelectedSlotIndex = -1;
            }
        }
        public void SetSelectedSlot(int iSlotIndex)
        {
            // Reselecting the current index is a no‑op, so the slot stays selected.
            if (iSlotIndex == SelectedSlotIndex)
                return;

            ClearSelectedSlot();
            // Any index other than -1 that is negative or not below Count leaves nothing selected;
            // with 3 slots, a request for 5 just clears the selection.
            if (iSlotIndex != -1 && iSlotIndex < Slots.Count)
            {
                SelectedSlotIndex = iSlotIndex;
                SelectedSlot.Selected = true;
            }
        }

        /// <summary>
        /// 自分自身が持つ冗長情報Labelの中でF方向に重なる情報に
        /// 冗長を設定する。
        /// </summary>
        /// <returns></returns>
        public virtual bool SetRedundantInfoByOffset()
        {
            // Delegates to the label collection, which does the overlap work.
            return Labels.SetRedundantInfoByOffset();
        }
        /// <summary>
        /// 自分自身が持つ冗長情報Labelを取得する
        /// </summary>
        /// <returns></returns>
        public virtual bool RemoveRedundantInfo()
        {
            return Labels.RemoveRedundantInfo();
        }
        #endregion
        #region プロテクトメソッド

        /// <summary>
        /// Resizes Ports to match points, appending default ports or removing from the end, then
        /// copies position, offsets, limit and tag index by index. For example, 4 ports and 2 new
        /// points leave the first two ports, updated.
        /// </summary>
        protected virtual void UpdateConnectionPoint(ConnectionPointCollection points)
        {
            int iSize = Ports.Count;
            if (points == null || iSize <= 0)
                return;

            int iNewSize = points.Count;
            if (iNewSize <= 0)
            {
                // When Ports is cleared here, the shrink branch below still runs, but its
                // Ports.Count > 0 guard stops it straight away.
                Ports.Clear();
            }

			if (iNewSize > iSize)
			{
				ConnectionPointCollection newPoints = new ConnectionPointCollection();
				for (int index = 0; index < iNewSize - iSize; ++index)
				{
					BaseConnectionPoint point = new BaseConnectionPoint();
					point.FillStyle.Color = ToolDefine.CONNECTION_GROUNDBACK_COLOR;
					point.LineStyle.LineWidth = 3;
					newPoints.Add(point);
				}
				Ports.AddRange(newPoints);
			}
			else if (iNewSize < iSize)
			{
				for (int index = 0; index < iSize - iNewSize && Ports.Count > 0; ++index)
				{
					Ports.RemoveAt(Ports.Count - 1);
				}
			}

            for (int index = 0; index < iNewSize; ++index)
            {
                BaseConnectionPoint port = (BaseConnectionPoint)Ports[index] as BaseConnectionPoint;
                BaseConnectionPoint newPort = (BaseConnectionPoint)points[index] as BaseConnectionPoint;

                port.Position = newPort.Position;
                // Offsets are copied only for Absolute positions; other positions keep the port's
                // current offsets.
                if (port.Position == Position.Absolute)
                {
                    port.OffsetX = newPort.OffsetX;
                    port.OffsetY = newPort.OffsetY;
                }
                port.ConnectionsLimit = newPort.ConnectionsLimit;
                port.Tag = newPort.Tag;
            }
        }
        protected override void RenderContiguousData(Graphics gfx)
        {
            if (gfx == null)
                return;

            foreach (BaseSlot slot in Slots)
            {
                // The slots are drawn before the base contiguous data.
                slot.Draw(gfx);
            }
            base.RenderContiguousData(gfx);
        }
        protected override void UpdateReferences(IServiceReferenceProvider provider)
        {
            if (provider == null)
                return;

            // Slots get their service references before the base node does.
            Slots.UpdateServiceReferences(provider);
            base.UpdateReferences(provider);
        }
        protected override void SetPinPoint(System.Drawing.PointF ptValue, Syncfusion.Windows.Forms.Diagram.MeasureUnits unit)
        {
            // A value outside MeasureUnits is ignored and the pin point stays unchanged.
            if (!Enum.IsDefined(typeof(MeasureUnits), unit))
                return;

            base.SetPinPoint(ptValue, unit);

            // Outside a diagram no attached nodes are moved.
            if (Root == null)
                return;

            foreach (BaseSlot slot in Slots)
            {
                if (slot.Connections.Count == 0)
                    continue;

                PointF newPoint = ConvertToModelCoordinates(slot.GetPosition());
                foreach (Node node in slot.Connections)
                {
                    // Each node connected to a slot is re-pinned at the slot position in model
                    // coordinates plus its own PinPointOffset, so attached units follow the base
                    // unit.
                    node.PinPoint = newPoint + node.PinPointOffset;
                }
            }
        }

        protected void ChangeRedundantWidth(QnXBitmap bitmap, ref RectangleF highlightRect)
        {
            //冗長化設定後のサイズへ変更
            if (bitmap.nodeLinkNode == null)
                return;

            // The width is doubled when the node has a link node, e.g. 80 becomes 160; otherwise
            // the rectangle is left unchanged.
            highlightRect.Width += highlightRect.Width;

        }

        #endregion
    }

    #endregion
}
