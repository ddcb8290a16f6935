/*
 * Business service for a main-line bus shape carrying an Ethernet or serial network.
 * Initialization builds a label from the SCNetworkBase data and places it at the stored label
 * offset, or at the shape's default position, which it then records as the pin-point offset. It
 * also turns on ports and applies colours, and ChangeProperty rebuilds the label. When the pin
 * point moves, the port margin and start index are copied into the data object before the base
 * handler runs. CanConnectDiagram decides whether a dragged node may join by finding the unit
 * attached to the line's first cable.
 */
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;
using System;
using System.Drawing;
using System.Text;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>
    /// 幹線ビジネスクラスです。
    /// </summary>
    /// <remarks>
    /// <para>説明：</para>
    /// <para>1.幹線図形固有のドラッグ＆ドロップの可否を判断</para>
    /// <para>2.幹線図形固有のツールチップ表示文字列を設定</para>
    /// </remarks>
    [Serializable]
    public class FXVPartsMainLine : AbstractFXVPartsNetWork
    {
        #region コンストラクタ
        /// <summary>
        /// 既定のインスタンスを生成
        /// </summary>
        public FXVPartsMainLine() : base() 
        {
        }

        /// <summary>
        /// コピーしてインスタンスを生成
        /// </summary>
        /// <param name="src">コピー元</param>
        public FXVPartsMainLine(FXVPartsMainLine src) : base(src) 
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
            return new FXVPartsMainLine(this);
        }

        /// <summary>
        /// ビジネスインスタンスを初期化する
        /// </summary>
        /// <param name="isReLoad">再ロードフラグ</param>
        public override void InitializeNode(bool isReLoad)
        {
            base.InitializeNode(isReLoad);

            if (!(this.ShapeNode is BaseBusLine))
            {
                throw new InvalidOperationException();
            }

            IBasePartsShapeIF partsShape = this.ShapeNode as IBasePartsShapeIF;
            
            // ラベル表示
            string label = this.CreateLabelstring();
            // A point of negative infinity in both coordinates marks a label offset that was never
            // stored.
            PointF comparison = new PointF(float.NegativeInfinity, float.NegativeInfinity);
            SizeF offset = new SizeF(this.PartsAttributes.GetObject().LabelOffset);
            if (this.PartsAttributes.GetObject().LabelOffset != comparison)
            {
                // A stored offset places the label exactly there; the offset was converted to a
                // SizeF from the stored point beforehand.
                partsShape.SetDisplayName(label, offset, 0);
            }
            else
            {
                partsShape.SetDisplayName(label);
                // Without a stored offset, the shape's default label placement is used and its
                // resulting offset is recorded as the pin-point offset.
                base.SetPinPointOffset(partsShape.Offset.ToPointF());
            }

            // 接続点
            this.ShapeNode.DrawPorts = true;

            // プロパティ処理（色変更）
            this.ChangeColor();

            ((IBaseShapeIF)this.ShapeNode).BizService.PartsAttributes.GetObject().DrawOrder = this.ShapeNode.ZOrder;
        }

        /// <summary>
        /// 幹線略図部品のラベル文字列を作成します。
        /// </summary>
        /// <returns>オブジェクト名、オブジェクトID、ネットワーク番号(n)が返却される</returns>
        public string CreateLabelstring()
        {
            // Ethernet lines get the object name, the object ID and the formatted network number.
            // Serial lines get the serial prefix, the ID and the view name, plus the unit object
            // ID when ShowObjectID is on. Serial lines are labelled only while the shape has a
            // model root, and any other network type yields an empty string.
            StringBuilder labelstring = new StringBuilder();
            SCNetworkBase scNetworkBase = this.PartsAttributes.GetObject() as SCNetworkBase;
            uint unitObjectID = 0;
            string diagramName = string.Empty;

            // オブジェクト名(id,n)
            if (scNetworkBase.NetworkType == NetworkType.EETHERNET)
            {
                labelstring.Append(scNetworkBase.ObjectName);
                labelstring.Append(this.GetObjectID());
                labelstring.Append(string.Format(MSGResources.IDS_LABELSTRING_NETWORKNO, scNetworkBase.NetworkNumber));
            }
            else if (scNetworkBase.NetworkType == NetworkType.ESERIAL && this.ShapeNode.Root != null)
            {
                // 幹線種別(シリアル)(id,局n 取ビュー名 到)
                labelstring.Append(MSGResources.IDS_MAINLINEKIND_SERIAL_CABLE);       // シリアル(
                labelstring.Append(this.GetObjectID());                              // (id,
                labelstring.Append(" ");
                labelstring.Append(MSGResources.IDS_ALL_FROM_KAKKO);                 // 取 ビュー名 )
                ((BaseModel)this.ShapeNode.Root).UserControlDiagram.GetSerialMainLineInfo(scNetworkBase.ObjectID, out unitObjectID, out diagramName);
                labelstring.Append(diagramName);

                if (OptionInfo.ShowObjectID == true)
                {
                    labelstring.Append(MSGResources.IDS_ALL_PERIOD);                 // 。
                    labelstring.Append(unitObjectID.ToString());                     // n
                }

                labelstring.Append(MSGResources.IDS_ALL_TO_KAKKO);                   // 到
            }

            return labelstring.ToString();
        }

        #region 略図図形情報へ返します。
        /// <summary>
        /// ツールチップで表示する文字列を返します。
        /// </summary>
        /// <returns>文字列</returns>
        public override string GetToolTipHint()
        {
            // The tooltip lists the network header, then the type name (Ethernet or serial, with
            // no name for other types but still a paragraph break), then the base tooltip. The
            // final trailing break is removed.
            SCNetworkBase scNetworkBase = this.PartsAttributes.GetObject() as SCNetworkBase;

            StringBuilder hint = new StringBuilder();
            ///ネットワーク
            {
                hint.Append(MSGResources.IDS_TOOLTIP_NETWORKTYPE);                          /// "ネットワーク："
                hint.Append(MSGResources.IDS_ALL_PARAGRAPH);

                if (scNetworkBase.NetworkType == NetworkType.EETHERNET)
                {
                    hint.Append(MSGResources.IDS_MAINLINEKIND_ETHERNET);                        /// ｲｰｻﾞﾈｯﾄ
                }
                else if (scNetworkBase.NetworkType == NetworkType.ESERIAL)
                {
                    hint.Append(MSGResources.IDS_MAINLINEKIND_SERIAL_CABLE);                    /// "シリアル（取 ビュー名 到）
                }

                hint.Append(MSGResources.IDS_ALL_PARAGRAPH);

                hint.Append(base.GetToolTipHint());     /// オブジェクト名、オブジェクトID、型式
            }

            return DeleteEndOfLineParagraph(hint.ToString());
        }
        #endregion

        /// <summary>
        /// プロパティを変更します。
        /// </summary>
        public override void ChangeProperty()
        {
            string label = this.CreateLabelstring();
            // The label is stored in LabelString as well as shown, so both stay in step after a
            // property change.
            this.LabelString = label;
            (this.ShapeNode as IBasePartsShapeIF).SetDisplayName(label);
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

            SCNetworkBase nwBase = this.PartsAttributes.GetObject() as SCNetworkBase;
            BaseBusLine diagramLine = this.ShapeNode as BaseBusLine;

            //接続ポート情報・表示位置情報の更新
            if (diagramLine != null)
            {
                // The port margin and start index are copied only when the shape really is a
                // BaseBusLine; the base handler is called either way.
                nwBase.ConnectionPointMargin = diagramLine.ConnectionPointMargin;
                nwBase.StartIndexNo = diagramLine.StartNo;
            }

            base.EventSink_PinPointChanged(evtArgs);
        }

        /// <summary>
        /// 接続ポートの形状種別を返します。
        /// </summary>
        /// <param name="port">接続ポート</param>
        /// <returns>ConnectPointType</returns>
        public override ConnectPointType GetConnectPointType(BaseConnectionPoint port)
        {
            // The port shape depends only on the network type of the data object.
            SCNetworkBase scNetwork = (SCNetworkBase)this.PartsAttributes.SCObject;
            
            // ネットワーク種別から接続ポート形状を決定する。
            return this.ConvertToConnecPointType(scNetwork.NetworkType);
        }

        /// <summary>
        /// ドラッグ&ドロップ判定
        /// </summary>
        /// <param name="node">ドラッグをしたObject</param>
        /// <returns>受け入れ可能ならTrue</returns>
        public bool CanConnectDiagram(Node node)
        {
            // The first entry of ObjectArray is used, so the network object must hold at least one
            // entry. ConnectUnitObjectID is preferred over ConnectUnitObjectID2. When both are 0
            // the lookup is made with 0, and if it yields no object the line counts as unconnected
            // and joining is allowed. A found unit allows joining only if it is an SCGOTUnit or an
            // SCGeneralUnit.
            uint UnitObjectID = 0;
            SCObject ncObject;
            SCObject unitObject;
            bool canConnect = false;

            if (node == null)
            {
                throw new ArgumentNullException();
            }

            if ((IBaseShapeIF)node == null)
            {
                throw new ArgumentNullException();
            }

            // 当該オブジェクトの取得
            SCObject scObject = this.PartsAttributes.GetObject();
            SCNetworkBase scNetwork = (SCNetworkBase)scObject;
            // The connected object found for this ID is cast to SCNetworkCable below, so the first
            // entry must refer to a network cable.
            uint ncObjectID = scNetwork.ObjectArray[0];

            // 接続オブジェクトの取得
            this.Model.UserControlDiagram.GetConnectObject(ncObjectID, out ncObject);

            // ユニットオブジェクトIDが設定されているものを使用する。
            if (((SCNetworkCable)ncObject).ConnectUnitObjectID != 0)
            {
                UnitObjectID = ((SCNetworkCable)ncObject).ConnectUnitObjectID;
            }
            else if (((SCNetworkCable)ncObject).ConnectUnitObjectID2 != 0)
            {
                UnitObjectID = ((SCNetworkCable)ncObject).ConnectUnitObjectID2;
            }

            this.Model.UserControlDiagram.GetConnectObject(UnitObjectID, out unitObject);
            if (unitObject != null)
            {
                if (unitObject is SCGOTUnit || unitObject is SCGeneralUnit)
                {
                    // GOTとシリアルユニットの場合は、つなげられる。
                    canConnect = true;
                }
                else
                {
                    canConnect = false;
                }
            }
            else
            {
                // 未接続の場合は繋げられる
                canConnect = true;
            }
            return canConnect;
        }
        #endregion
    }
}
