/*
 * Keeps a straight-line diagram part and its Syncfusion line node in step. Initialization first
 * checks the attribute object and node types. It then either applies default styling or copies
 * color, width and dash style from the stored line property. After that, and again after each move
 * or vertex edit, the node's pin point, size and tail/head locations are copied into the
 * straight-line attribute object. When the node has a model root, moved or edited nodes are queued
 * in that root's update collection.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;

using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
	/// <summary>
	/// 直線パーツ
	/// </summary>
	[Serializable]
	public class PartsLine : BasePartsFigure
	{
		// 線の色の初期値格納変数
		private Color DEFAULT_LINECOLOR = Color.Black;

		#region 初期化処理
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PartsLine()
			:base()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="src">コピー元</param>
		public PartsLine(PartsLine src) : base(src) {}

		/// <summary>
		/// デシリアライズ時に使用される
		/// </summary>
		/// <param name="info">シリアライズされたオブジェクトデータ</param>
		/// <param name="context">ソース情報</param>
		protected PartsLine(SerializationInfo info, StreamingContext context) : base(info, context) { }

		/// <summary>
		/// クローンの生成・取得
		/// </summary>
		/// <returns>このインスタンスのクローン</returns>
		public override object Clone()
		{
			// The copy goes through the copy constructor, so base-class state is carried over by
			// base(src).
			return new PartsLine(this);
		}

		/// <summary>
		/// BaseShapeNodeに初期値をセットする
		/// ○初期値が与えられている場合は、それを反映する
		/// </summary>
		public override void InitializeNode(bool isReLoad)
		{
			// Base initialization runs first, and the type checks below depend on the node and
			// attributes it prepares.
			base.InitializeNode(isReLoad);

			// BaseNodeの初期化
			if ( PartsAttributes.GetObject() is SCStraightLine == false || ShapeNode is BaseLine == false)
			{
				// Thrown when either type check fails; the casts further down rely on both types.
				throw new System.InvalidOperationException();
			}

			//
			// Node
			//
			Line line = ShapeNode as Line;
			line.EditStyle.AllowRotate = true;

			//
			// 初期化
			//
			if (PartsAttributes.GetObject().PropertyInfoArray.Count == 0)
			{
				line.LineStyle.LineColor = DEFAULT_LINECOLOR;
				line.LineStyle.LineWidth = 1;
				line.LineStyle.DashStyle = DashStyle.Solid;
			}
			else
			{
				//
				// PropertyInfoから抜き出し
				//							
				ChangeProperty();
			}

			// アプリケーション管理オブジェクトに設定
			SCStraightLine asl = PartsAttributes.GetObject() as SCStraightLine;
			// Geometry is copied after styling, so the attribute object mirrors the node's final
			// position and end points.
			asl.ObjectPoint = line.PinPoint;
			asl.ObjectSize = line.Size;
			asl.Point1 = line.TailEndPoint.Location;
			asl.Point2 = line.HeadEndPoint.Location;

			// Zオーダーをパーツのz順設定用に引き継ぐ
			((IBaseShapeIF)ShapeNode).BizService.PartsAttributes.GetObject().DrawOrder = ShapeNode.ZOrder;

		}

		// パーツ移動処理
		public override void EventSink_PinPointChanged(PinPointChangedEventArgs evtArgs)
		{
			// This is the same geometry copy as in initialization, repeated on every move.
			Line line = ShapeNode as Line;
			SCStraightLine asl = PartsAttributes.GetObject() as SCStraightLine;
			asl.ObjectPoint = line.PinPoint;
			asl.ObjectSize = line.Size;
			asl.Point1 = line.TailEndPoint.Location;
			asl.Point2 = line.HeadEndPoint.Location;
			// Only nodes attached to a model root are queued for update.
			if(ShapeNode.Root!=null)
				((BaseModel)ShapeNode.Root).UpdateNodeCollection.Add(ShapeNode);

		}
		/// <summary>
		/// プロパティデータをSyncfusionに適用する
		/// </summary>
		public override void ChangeProperty()
		{
			Node line = (Node)(ShapeNode as BaseLine);
			SCPropertyLine ipl = PartsAttributes.GetObject().GetPropertyInfo(PropertyType.EPROPERTYLINE) as SCPropertyLine;
			if( ipl == null)
			{
				// A missing line property entry stops initialization here.
				throw new System.NullReferenceException();
			}

			line.LineStyle.LineColor = ipl.LineColor;
			// The width is assigned while the unit is Display, so LineSize is taken in display
			// units before the data set's unit is restored.
			line.MeasurementUnit = Syncfusion.Windows.Forms.Diagram.MeasureUnits.Display;
			line.LineStyle.LineWidth = ipl.LineSize;
			line.MeasurementUnit = PartsAttributes.DataManager.DataSet.MeasureUnit;
			line.LineStyle.DashStyle = ipl.LineStyle;
		}

		public override void UpdateNodeBySCObject()
		{
			ChangeProperty();
		}
		#endregion

		#region イベント処理
		/// <summary>
		/// 頂点が変更されたときのイベントハンドラ
		/// </summary>
		/// <param name="evtArgs"></param>
		public override void EventSink_VertexChanged(VertexChangedEventArgs evtArgs)
		{
			if (evtArgs == null)
			{
				// 安全対策コード
				throw new System.ArgumentNullException();
			}

			SCStraightLine asl = (SCStraightLine)PartsAttributes.GetObject() as SCStraightLine;
			// Geometry comes from the event's affected node, while queueing below uses ShapeNode.
			Line line = (Line)evtArgs.NodeAffected;

			asl.ObjectPoint = line.PinPoint;
			asl.ObjectSize = line.Size;
			asl.Point1 = line.TailEndPoint.Location;
			asl.Point2 = line.HeadEndPoint.Location;

			if (ShapeNode.Root != null)
				((BaseModel)ShapeNode.Root).UpdateNodeCollection.Add(ShapeNode);

			// The base handler runs only after the attribute object already holds the new vertex
			// positions.
			base.EventSink_VertexChanged(evtArgs);
		}
		#endregion
	}
}
