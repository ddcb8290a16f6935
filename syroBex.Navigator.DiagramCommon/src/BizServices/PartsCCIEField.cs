using System;
using System.Drawing;
using System.Text;
using Syncfusion.Windows.Forms.Diagram;
using System.Runtime.Serialization;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.Data;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
    /// <summary>
    /// Defines the diagram part for a CC-Link IE Field bus drawn as a BaseBusLine. Initialization
    /// builds a label from the object name, the object ID and the network number. The label is
    /// placed at a stored offset if one exists; otherwise it goes to the default position and the
    /// resulting pin-point offset is recorded. Initialization then enables port drawing, applies
    /// line properties and stores the Z-order as the draw order. Property changes and SC object
    /// updates both rebuild the label through ChangeProperty. When the pin point moves, the bus
    /// line's connection-point margin and start number are copied into the network object before
    /// the base handler runs. Every port is reported as CCIELine.
    /// </summary>
    [Serializable]
    public class PartsCCIEField : BasePartsNetwork
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public PartsCCIEField()
        {
            //特に追加はない。
        }

        /// <summary>
        /// 複製用コンストラクタ
        /// </summary>
        /// <param name="src">PartsCCIEField</param>
        public PartsCCIEField( PartsCCIEField src )
            : base( src )
        {
            //特に追加はない。
        }

        /// <summary>
        /// Deserialize用コンストラクタ
        /// </summary>
        /// <param name="info">シリアライズ化したデータを保持するオブジェクト</param>
        /// <param name="context">シリアライズ化の際の入出力先などの情報</param>
        protected PartsCCIEField( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
            //特に追加はない。
        }

        /// <summary>
        /// オブジェクトを複製する
        /// </summary>
        /// <returns>複製されたNetwork</returns>
        public override object Clone()
        {
            // Delegates to the copy constructor, which adds nothing beyond the base copy.
            return new PartsCCIEField( this );
        }

        /// <summary>
        /// ノードの初期化を行う。
        /// </summary>
        public override void InitializeNode( bool isReLoad )
        {
            // The shape type is checked before base initialization, so nothing is initialized for
            // a wrong shape.
            if ( !( ShapeNode is BaseBusLine ) )
            {
                throw new InvalidOperationException();
            }

            base.InitializeNode( isReLoad );

            IBasePartsShapeIF iBasePartsShape = ShapeNode as IBasePartsShapeIF;

            string labelString = CreateLabelstring();

            // A label offset of negative infinity on both axes means that no label position was
            // saved. Any other value is used as the saved offset.
            PointF defaultPoint = new PointF( float.NegativeInfinity, float.NegativeInfinity );
            SizeF labelOffset = new SizeF( PartsAttributes.GetObject().LabelOffset );

            if ( PartsAttributes.GetObject().LabelOffset != defaultPoint )
            {
                //ラベルの座標が保持されている場合
                iBasePartsShape.SetDisplayName( labelString, labelOffset, 0 );
            }
            else
            {
                //ラベルの座標が保持されていない場合
                iBasePartsShape.SetDisplayName( labelString );

                //ラベルオフセット（ピンポイントからのオフセット）を保持する。
                SetPinPointOffset( iBasePartsShape.Offset.ToPointF() );
            }

            // Turns on port drawing so that the bus connection points are visible.
            ShapeNode.DrawPorts = true;

            //線属性を変更
            ChangeColor();

            //初期配置のZ-Orderを保持する。
            (ShapeNode as IBaseShapeIF).BizService.PartsAttributes.GetObject().DrawOrder = ShapeNode.ZOrder;


        }

        /// <summary>
        /// ラベル文字列を組み立てる
        /// </summary>
        /// <returns>ラベル文字列</returns>
        public string CreateLabelstring()
        {
            StringBuilder labelString = new StringBuilder();
            // The cast requires the object to be an SCNetworkBase; any other object throws
            // InvalidCastException.
            SCNetworkBase netWork = (SCNetworkBase)PartsAttributes.GetObject();		// Wciメソッドにより返ってくるSCAbstructはNetworkの可能性がある。

            // The name, the object ID and the formatted network number are concatenated in that
            // order. No separator is added here.
            labelString.Append( netWork.ObjectName );
            labelString.Append( GetObjectID() );
            labelString.Append( String.Format( MSGResources.IDS_LABELSTRING_NETWORKNO, netWork.NetworkNumber ) );

            return labelString.ToString();
        }


        /// <summary>
        /// プロパティによりノードを更新する。
        /// </summary>
        public override void UpdateNodeBySCObject()
        {
            // Delegates to ChangeProperty, so SC object updates and property edits produce the
            // same label.
            ChangeProperty();
        }

        /// <summary>
        /// ツールチップのヒント文字列を取得する
        /// </summary>
        /// <returns>文字列</returns>
        public override string GetToolTipHint()
        {
            StringBuilder toolTipHint = new StringBuilder();
            SCNetworkBase network = ( SCNetworkBase )PartsAttributes.GetObject();

            // Each heading and each value is followed by a paragraph resource: network type,
            // CC-Link IE Field, object name, name with ID, then the comment. The trailing break is
            // removed before the text is returned.
            toolTipHint.Append( MSGResources.IDS_TOOLTIP_NETWORKTYPE );
            toolTipHint.Append( MSGResources.IDS_ALL_PARAGRAPH );
            toolTipHint.Append( MSGResources.IDS_MAINLINEKIND_CCIEFIELD );
            toolTipHint.Append( MSGResources.IDS_ALL_PARAGRAPH );
            toolTipHint.Append( MSGResources.IDS_TOOLTIP_OBJECTNAME );
            toolTipHint.Append( MSGResources.IDS_ALL_PARAGRAPH );
            toolTipHint.Append( PartsAttributes.GetObject().ObjectName);
            toolTipHint.Append( GetObjectID() );
            toolTipHint.Append( MSGResources.IDS_ALL_PARAGRAPH );
            toolTipHint.Append( GetToolTipHintComment() );

            return DeleteEndOfLineParagraph( toolTipHint.ToString() );
        }

        /// <summary>
        /// プロパティを変更する
        /// </summary>
        public override void ChangeProperty()
        {
            string labelString = CreateLabelstring();
            // LabelString is updated together with the displayed name, so code that reads the
            // property sees the new text.
            LabelString = labelString;
            ( ShapeNode as IBasePartsShapeIF ).SetDisplayName( labelString );
        }

        /// <summary>
        /// 線色を変更する
        /// </summary>
        public override void ChangeColor()
        {
            // The colour change applies the line properties directly.
            SetLineProperties();
        }

        public override void EventSink_PinPointChanged( PinPointChangedEventArgs evtArgs )
        {
            if ( evtArgs == null )
            {
                throw new ArgumentNullException();
            }

            // The margin and the start number are copied from the bus line so that the stored
            // object follows the moved shape. This code relies on the shape being a BaseBusLine,
            // which InitializeNode enforces.
            SCNetworkBase obj = (SCNetworkBase)PartsAttributes.GetObject();
            BaseBusLine line = ShapeNode as BaseBusLine;

            obj.ConnectionPointMargin = line.ConnectionPointMargin;
            obj.StartIndexNo = line.StartNo;

            base.EventSink_PinPointChanged( evtArgs );
        }

        /// <summary>
        /// ポートの種別を返します
        /// </summary>
        /// <param name="port">対象のポート(IBaseConnectPoint)</param>
        /// <returns>ポートの種別</returns>
        public override ConnectPointType GetConnectPointType( BaseConnectionPoint port )
        {
            // The base result is discarded. Every port of this part is reported as CCIELine.
            base.GetConnectPointType( port );

            return ConnectPointType.CCIELine;
        }
    }
}
