/*
 * Business service for a straight-line figure backed by an SCStraightLine data object. The data
 * object's pin point, size and two end points are copied from the diagram Line at initialization,
 * and again whenever the pin point moves or a vertex is dragged. After each of these events the
 * shape is queued on the model's update collection when it has a root. Colour, width and dash
 * style come from the line property record through ChangeProperty, or from fixed defaults when the
 * object has no property records at all.
 */
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>
    /// 線ビジネスクラスです。
    /// </summary>
    [Serializable]
    public class FXVPartsLine : AbstractFXVPartsFigure
    {
        #region メンバ変数
        /// <summary>
        /// デフォルト 線色
        /// </summary>
        private Color DEFAULT_LINECOLOR = Color.Black;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 既定のインスタンスを生成
        /// </summary>
        public FXVPartsLine() : base() 
        {
        }

        /// <summary>
        /// コピーしてインスタンスを生成
        /// </summary>
        /// <param name="src">コピー元</param>
        public FXVPartsLine(FXVPartsLine src) : base(src) 
        {
        }
        #endregion

        #region 外部インターフェース
        /// <summary>
        /// ビジネスサービスを複写します。
        /// </summary>
        /// <returns>Object</returns>
        public override object Clone()
        {
            return new FXVPartsLine(this);
        }

        /// <summary>
        /// ビジネスインスタンスを初期化する
        /// </summary>
        /// <param name="isReLoad">再ロードフラグ</param>
        public override void InitializeNode(bool isReLoad)
        {
            base.InitializeNode(isReLoad);

            // Both types are checked after base initialization, and a mismatch throws before any
            // line styling is done.
            if (!(this.PartsAttributes.GetObject() is SCStraightLine) || !(this.ShapeNode is BaseLine))
            {
                throw new InvalidOperationException();
            }

            Line diagramLine = this.ShapeNode as Line;
            // Rotation is allowed on every line shape.
            diagramLine.EditStyle.AllowRotate = true;
            // With no property records the line gets black, width 1 and solid. With any records,
            // ChangeProperty is called, and it throws a NullReferenceException when none of them
            // is a line property record.
            if (this.PartsAttributes.GetObject().PropertyInfoArray.Count == 0)
            {   //スペック
                diagramLine.LineStyle.LineColor = DEFAULT_LINECOLOR;
                diagramLine.LineStyle.LineWidth = 1;
                diagramLine.LineStyle.DashStyle = DashStyle.Solid;
            }
            else
            {
                this.ChangeProperty();
            }

            SCStraightLine line = this.PartsAttributes.GetObject() as SCStraightLine;
            line.ObjectPoint = diagramLine.PinPoint;
            line.ObjectSize = diagramLine.Size;
            // The tail end maps to Point1 and the head end to Point2. The same mapping is repeated
            // in both event handlers and must stay identical in all three places.
            line.Point1 = diagramLine.TailEndPoint.Location;
            line.Point2 = diagramLine.HeadEndPoint.Location;

            // DrawOrder follows the shape's Z order from initialization onward.
            this.PartsAttributes.GetObject().DrawOrder = this.ShapeNode.ZOrder;
        }

        /// <summary>
        /// PinPointが変更された時に発行されるEvent
        /// </summary>
        /// <param name="evtArgs">PinPointChangedEventArgs</param>
        public override void EventSink_PinPointChanged(PinPointChangedEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

            Line diagramLine = this.ShapeNode as Line;
            SCStraightLine line = this.PartsAttributes.GetObject() as SCStraightLine;
            line.ObjectPoint = diagramLine.PinPoint;
            line.ObjectSize = diagramLine.Size;
            line.Point1 = diagramLine.TailEndPoint.Location;
            line.Point2 = diagramLine.HeadEndPoint.Location;

            // The shape is queued for update only when it is attached to a model root; a detached
            // shape only has its data object updated.
            if (this.ShapeNode.Root != null)
            {
                ((BaseModel)this.ShapeNode.Root).UpdateNodeCollection.Add(this.ShapeNode);
            }
        }

        /// <summary>
        /// プロパティ設定ダイアログでＯＫしたときに呼ばれる関数。
        /// </summary>
        public override void ChangeProperty()
        {
            // 当該オブジェクトにプロパティ情報設定
            Node shapeLine = this.ShapeNode as BaseLine;
            // Looks up the record of type EPROPERTYLINE; the "as" cast makes a record of another
            // class read as null.
            SCPropertyLine prop = this.PartsAttributes.GetObject().GetPropertyInfo(PropertyType.EPROPERTYLINE)
                as SCPropertyLine;
            if (prop == null)
            {
                throw new NullReferenceException();
            }

            // 線色
            shapeLine.LineStyle.LineColor = prop.LineColor;

            // 線太さ
            //   線太さを設定する間、一旦単位をDisplayにする
            shapeLine.MeasurementUnit = MeasureUnits.Display;
            // The width is written while the unit is Display, so prop.LineSize is taken in display
            // units, for example 2 gives a 2-unit-wide line whatever the document unit is. The
            // next line restores the dataset's unit so that later geometry uses document units
            // again.
            shapeLine.LineStyle.LineWidth = prop.LineSize;
            shapeLine.MeasurementUnit = this.PartsAttributes.DataManager.DataSet.MeasureUnit;

            // 線種
            shapeLine.LineStyle.DashStyle = prop.LineStyle;
        }

        /// <summary>
        /// Nodeに対して、VertextをMoveしたことを、登録しているInstanceに通知。
        /// </summary>
        /// <param name="evtArgs">VertexChangedEventArgs</param>
        public override void EventSink_VertexChanged(VertexChangedEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

            SCStraightLine line = (SCStraightLine)this.PartsAttributes.GetObject();
            // The geometry is read from the node named in the event rather than from ShapeNode,
            // and the cast throws if that node is not a Line.
            Line diagramLine = (Line)evtArgs.NodeAffected;
            line.ObjectPoint = diagramLine.PinPoint;
            line.ObjectSize = diagramLine.Size;
            line.Point1 = diagramLine.TailEndPoint.Location;
            line.Point2 = diagramLine.HeadEndPoint.Location;

            if (this.ShapeNode.Root != null)
            {
                ((BaseModel)this.ShapeNode.Root).UpdateNodeCollection.Add(this.ShapeNode);
            }

            // The base handler runs only after the data object holds the new end points.
            base.EventSink_VertexChanged(evtArgs);
        }
        #endregion
    }
}
