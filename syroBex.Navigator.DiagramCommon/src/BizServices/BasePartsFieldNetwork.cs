/*
 * Gives network parts on the diagram their label, port colours and text colour from the part's
 * stored object data. InitializeNode raises the IsReLoad flag around base initialization and label
 * setup, then clears it, so SetLabelString can tell a reload from a fresh creation. SetLabelString
 * either reapplies the stored label offset or lets the shape place the label and saves the
 * resulting offset back. SetLineProperties colours every port and the paired text node by network
 * type.
 */
using System;
using System.Windows.Forms;
using System.Text;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.MSFData;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using syroBex.Navigator.Config;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
    /// <summary>
    /// ネットワークオブジェクト生成クラス.
    /// </summary>
    [Serializable()]
    public abstract class BasePartsFieldNetwork : BasePartsNetwork
    {
        #region //##### フィールド #####

        /// <summary>
        /// 再生成.
        /// </summary>
        bool m_bIsReLoad = false;

        #endregion //フィールド

        #region //コントロールプロパティ
        /// <summary>
        /// True only while InitializeNode runs with isReLoad set; SetLabelString reads it to decide
        /// whether a network generator keeps its saved label offset.
        /// </summary>
        protected bool IsReLoad
        {
            get { return this.m_bIsReLoad; }
            set { this.m_bIsReLoad = value; }
        }
        #endregion //コントロールプロパティ

        #region //##### コンストラクタ #####

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public BasePartsFieldNetwork()
            : base()
        {
        }

        /// <summary>
        /// コピーコンストラクタ.
        /// </summary>
        /// <param name="src">コピー元</param>
        public BasePartsFieldNetwork(BasePartsFieldNetwork src)
            : base(src)
        {
        }

        /// <summary>
        /// シリアライズするためのコンストラクタ.
        /// </summary>
        /// <param name="info">シリアライズ情報</param>
        /// <param name="context">ストリーミングコンテキスト</param>
        protected BasePartsFieldNetwork(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion //コンストブラクタ

        #region //##### インスタンスメソッド #####

        /// <summary>
        /// コントロールの初期化処理.
        /// </summary>
        /// <param name="isReLoad">再生成か.</param>
        public override void InitializeNode(bool isReLoad)
        {
            // Set before base.InitializeNode and SetLabelString so both run with the reload state
            // visible through IsReLoad.
            this.IsReLoad = isReLoad;

            base.InitializeNode(isReLoad);
            this.SetLabelString();
            // Cleared once the label is set, so later SetLabelString calls treat the part as not
            // reloaded.
            this.IsReLoad = false;
        }

        /// <summary>
        /// ラベルのセット.
        /// </summary>
        protected virtual void SetLabelString()
        {
            // The label is the object name followed directly by the object ID, with no separator.
            StringBuilder sbText = new StringBuilder();
            SCObject scObject = this.PartsAttributes.GetObject();
            sbText.Append(scObject.ObjectName);

            sbText.Append(this.GetObjectID());

            PointF labelOffset = scObject.LabelOffset;

            IBasePartsShapeIF shape = this.ShapeNode as IBasePartsShapeIF;
            // A point with both coordinates at negative infinity is the marker compared against
            // the stored LabelOffset; any other stored offset is treated as a saved label
            // position.
            PointF zeroPointF = new PointF(float.NegativeInfinity, float.NegativeInfinity);
            //ネットワークジェネレータ
            if (ObjectType.NETWORK_GENERATOR == shape.BizService.PartsAttributes.SCObject.ObjectType)
            {
                // A network generator reuses its saved offset only on reload; on first creation
                // the shape places the label even if an offset is stored.
                if (PartsAttributes.GetObject().LabelOffset != zeroPointF && this.IsReLoad == true)
                {

                    shape.SetDisplayName(sbText.ToString(), new SizeF(this.PartsAttributes.SCObject.LabelOffset), 0);
                }
                else
                {
                    // The shape places the label itself, and its resulting Offset is written back
                    // through SetPinPointOffset so the stored offset matches what is shown.
                    shape.SetDisplayName(sbText.ToString());
                    //オフセットを再セットする
                    this.SetPinPointOffset(shape.Offset.ToPointF());
                }

            }
            else
            {
                // Other network types reuse any saved offset whatever IsReLoad says.
                if (PartsAttributes.GetObject().LabelOffset != zeroPointF)
                {
                    shape.SetDisplayName(sbText.ToString(), new SizeF(this.PartsAttributes.SCObject.LabelOffset), 0);
                }
                else
                {
                    shape.SetDisplayName(sbText.ToString());
                    //オフセットを再セットする
                    this.SetPinPointOffset(shape.Offset.ToPointF());
                }
            }
        }

        /// <summary>
        /// ピンポイント変更時イベント.
        /// </summary>
        /// <param name="evtArgs">PinPointChangedEventArgs.</param>
        public override void EventSink_PinPointChanged(PinPointChangedEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }
            base.EventSink_PinPointChanged(evtArgs);
        }

        /// <summary>
        /// ポートの属性(線種,色)を対応した分岐線や収納クラスにあわせる
        /// </summary>
        protected override void SetLineProperties()
        {
            // nPortCount walks Ports in step with the foreach so the same port can be addressed by
            // index; bLine records whether the current port leads to a finished branch line.
            int nPortCount = 0;
            bool bLine = false;
            SCNetworkBase scNetworkBase = PartsAttributes.GetObject() as SCNetworkBase;
            ColorIndex colorIndex = ColorIndex.Status3;
            // Objects that are not SCNetworkBase take the colour for NetworkType.Else.
            if (scNetworkBase != null)
            {
                //変更する色を取得する
                colorIndex = this.GetColorIndexFromUnitNetworkType(scNetworkBase.NetworkType);
            }
            else
            {
                colorIndex = this.GetColorIndexFromUnitNetworkType(NetworkType.Else);
            }
            ColorInfo colorInfo = this.PartsAttributes.DataManager.GetColorInfo(colorIndex);
            foreach (ConnectionPoint port in this.ShapeNode.Ports)
            {
                //色を変更する
                port.LineStyle.LineColor = colorInfo.Color;
                // Only a port's first connection is inspected; the port counts as connected when
                // that connection's container is a branch-line part whose head and tail end points
                // are both set.
                if (port.Connections.Count > 0)
                {
                    var node = port.Connections[0].Container;    //つながっているノード
                    if (node != null && ((IBaseShapeIF)node).BizService is BasePartsBranchLine)
                    {
                        if (((ConnectorBase)node).TailEndPoint != null && ((ConnectorBase)node).HeadEndPoint != null)
                        {
                            this.ShapeNode.Ports[nPortCount].FillStyle.ForeColor = colorInfo.Color;
                            bLine = true;
                        }
                    }
                }
                // Ports with no connection, a connection to something other than a branch line, or
                // a branch line missing an end point get the empty-port fill colour.
                if (!bLine)
                {
                    this.ShapeNode.Ports[nPortCount].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
                }
                bLine = false;
                nPortCount++;
            }

            #region //テキストオブジェクトの色を変更
            // A paired TextNode, if present, takes the same network colour for its font.
            TextNode textNode = (this.ShapeNode as IBasePartsShapeIF).Pair as TextNode;
            if (textNode != null)
            {
                textNode.FontColorStyle.Color = colorInfo.Color;
            }
            #endregion
        }
        #endregion //インスタンスメソッド
    }

}
