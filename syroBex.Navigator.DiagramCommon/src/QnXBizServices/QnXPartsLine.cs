/*
 * Keeps a straight-line diagram node and its SCStraightLine data object in step. InitializeNode
 * first styles the Line node, either with fixed defaults or through ChangeProperty from the stored
 * line property. It then copies the node's pin point, size and two end points into the data
 * object. The pin-point and vertex handlers repeat that same copy after every move or reshape, and
 * they queue the node in the root model's update collection. The data object must be an
 * SCStraightLine and the node a BaseLine, or initialization throws.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.Xml.Schema;

using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.QnXData;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.BizServices;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>
    /// QnX対象コンテナシリーズ: 直線クラスです
    /// </summary>
    [Serializable]
    public class QnXPartsLine : AbstractQnXPartsFigure
    {
        #region フィールド

        /// <summary>
        /// Used only when the data object has no property entries, so a new line starts out black.
        /// </summary>
        private Color DEFAULT_LINECOLOR = Color.Black;    
        
        #endregion

        #region プロパティ
        #endregion

        #region コンストラクタ/デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public QnXPartsLine()
            : base()
        {
        }

        ///<summary>
        /// コピーコンストラクタ
        ///</summary>
        ///<param name="src">コピー元インスタンス</param>
        public QnXPartsLine(QnXPartsLine src)
            : base(src)
        {
        }
        #endregion


        #region メソッド

        ///<summary>
        ///  コピーして同じ構造を作成します
        ///</summary>
        public override Object Clone()
        {
            return new QnXPartsLine(this);
        }


        /// <summary>
        /// 描画ノードの初期化イベント
        /// <param name="isReLoad">プロジェクト編集/クラスライブラリ編集初期化時のみ指定</param>
        /// </summary>
        public override void InitializeNode(bool isReLoad)
        {
            base.InitializeNode(isReLoad);

            #region Check
    
            // Both types are required; any other pairing throws InvalidOperationException before
            // the node is touched.
            if (!(PartsAttributes.GetObject() is SCStraightLine && ShapeNode is BaseLine))
            {
                throw new System.InvalidOperationException();
            }
            
            #endregion
               
            Line ln = ShapeNode as Line;
            ln.EditStyle.AllowRotate = true;

            // An empty property list gives a line of width 1, solid and black. Any entry present
            // makes ChangeProperty apply the stored line property instead, and that call throws if
            // the property is not an SCPropertyLine.
            if (PartsAttributes.GetObject().PropertyInfoArray.Count == 0)
            {
                // 直線プロパティが存在しない場合は生成する
                ln.LineStyle.LineColor = DEFAULT_LINECOLOR;
                ln.LineStyle.LineWidth = 1.0f;
                ln.LineStyle.DashStyle = DashStyle.Solid;
            }
            else
            {     
                // プロパティ情報に基づきノードを生成する
                // 条件：移設先のプロジェクトに存在する直線
                ChangeProperty();
            }
        
            SCStraightLine ds = PartsAttributes.GetObject() as SCStraightLine;
            // The tail end maps to Point1 and the head end to Point2. The same four assignments
            // appear in both event handlers, so a change to this mapping must be made in all three
            // places.
            ds.ObjectPoint = ln.PinPoint;
            ds.ObjectSize = ln.Size;
            ds.Point1 = ln.TailEndPoint.Location;
            ds.Point2 = ln.HeadEndPoint.Location;

            // The draw order is taken from the node's Z order at initialization.
            PartsAttributes.GetObject().DrawOrder = ShapeNode.ZOrder;
        }


        /// <summary>
        /// Line の ピンポイントが 変更 された場合に発生します
        /// </summary>
        /// <param name="evtArgs"></param>
        public override void EventSink_PinPointChanged(PinPointChangedEventArgs evtArgs)
        {
            if ( evtArgs == null ) throw new ArgumentNullException();
            
            Line ln = ShapeNode as Line;
            SCStraightLine ds = PartsAttributes.GetObject() as SCStraightLine;
            ds.ObjectPoint = ln.PinPoint;
            ds.ObjectSize = ln.Size;
            ds.Point1 = ln.TailEndPoint.Location;
            ds.Point2 = ln.HeadEndPoint.Location;

            // A node not yet attached to a model has no root and is not queued.
            if (ShapeNode.Root != null)
            {
                ((BaseModel)ShapeNode.Root).UpdateNodeCollection.Add(ShapeNode);
            }
        }


        /// <summary>
        /// 直線の配置先種類編集で呼びだされるプロパティ変更メソッド
        /// </summary>
        public override void ChangeProperty()
        {
            Node node = ShapeNode as BaseLine;

            SCPropertyLine propertyLine = (PartsAttributes.GetObject().GetPropertyInfo(PropertyType.EPROPERTYLINE)) as SCPropertyLine;
            if (propertyLine == null)
            {
                throw new System.NullReferenceException();
            }                     
  
            // 色
            node.LineStyle.LineColor = propertyLine.LineColor;
            // 線の太さ
            node.MeasurementUnit = MeasureUnits.Display;
            // The width is assigned while the node's unit is Display. The unit is switched to the
            // data set's measure unit only afterwards; reversing these steps would set the width
            // under the data set's unit instead.
            node.LineStyle.LineWidth = propertyLine.LineSize;
            node.MeasurementUnit = PartsAttributes.DataManager.DataSet.MeasureUnit;
            // 線種
            node.LineStyle.DashStyle = propertyLine.LineStyle;
        }


        /// <summary>
        /// VertexChanged イベント
        /// </summary>
        /// <param name="evtArgs"></param>
        public override void EventSink_VertexChanged(VertexChangedEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new System.ArgumentNullException();
            }

            SCStraightLine ds = (SCStraightLine)PartsAttributes.GetObject();

            // Geometry is read from the node named by the event, not from ShapeNode, and the cast
            // throws if that node is not a Line.
            Line ln = (Line)evtArgs.NodeAffected;
            ds.ObjectPoint = ln.PinPoint;
            ds.ObjectSize = ln.Size;
            ds.Point1 = ln.TailEndPoint.Location;
            ds.Point2 = ln.HeadEndPoint.Location;

            if (ShapeNode.Root != null)
            {
                ((BaseModel)ShapeNode.Root).UpdateNodeCollection.Add(ShapeNode);
            }

            // The base handler runs only after the data object and the update queue reflect the
            // new vertices.
            base.EventSink_VertexChanged(evtArgs);
        }
        #endregion

    }
}
