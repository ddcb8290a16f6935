/*
 * Represents a CC-Link IE field network part whose diagram shape must be a BaseBusLine, with its
 * settings held as an SCNetworkBase in PartsAttributes. InitializeNode checks the shape type, runs
 * base setup, then builds and places the label, shows ports, applies colour and copies the shape's
 * z-order into the attributes' DrawOrder. CreateLabelstring is shared by InitializeNode and
 * ChangeProperty, so both produce the same label text. When a pin point changes, the bus line's
 * margin and start number are written back into the attributes before the base handler runs.
 */
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Data;
using System.Drawing;
using System.Text;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
	/// <summary>
	/// QnX CC-Link IEフィールドネットワーク
	/// </summary>
	[System.Serializable]
	public class QnXPartsCCIEField : AbstractQnXPartsNetWork
	{
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public QnXPartsCCIEField()
            : base()
        { }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src"></param>
        public QnXPartsCCIEField(QnXPartsCCIEField src)
            : base(src) { }

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns></returns>
		public override object Clone()
		{ return new QnXPartsCCIEField(this); }

        /// <summary>
        /// ノード初期化
        /// </summary>
        public override void InitializeNode(bool isReLoad)
		{
			// Check Parameters
			if (!(this.ShapeNode is BaseBusLine))
				throw new System.InvalidOperationException();

			// The type check above runs first, so a shape that is not a BaseBusLine throws before
			// any base initialization happens.
			base.InitializeNode(isReLoad);
				
            // ラベル文字情報作成
			string label = this.CreateLabelstring();
			
            // ラベル文字情報を部品側に設定
            IBasePartsShapeIF shape = this.ShapeNode as IBasePartsShapeIF;
			// A point of negative infinity on both axes is the marker for no stored label offset;
			// any other value counts as an offset saved from an earlier placement.
			PointF emptyPouint = new PointF(float.NegativeInfinity, float.NegativeInfinity);
			// The stored offset is converted to a SizeF for SetDisplayName; this conversion runs
			// even when the offset is not used.
			SizeF sizeEmpty = new SizeF(PartsAttributes.GetObject().LabelOffset);
            
            // 初期配置でラベルオフセットが存在するか判定
			if (PartsAttributes.GetObject().LabelOffset != emptyPouint)
			{
				// A saved offset exists, so the label is reset to that stored position.
				shape.SetDisplayName(label, sizeEmpty, SetMode.Reset);
			}
			else
			{
				// No saved offset, so default placement is used, and the shape's resulting offset
				// is then recorded as the pin point offset.
				shape.SetDisplayName(label);
				this.SetPinPointOffset(shape.Offset.ToPointF());
			}
			
            // コネクションポイント表示指定
            this.ShapeNode.DrawPorts = true;
			
            // 色設定
            this.ChangeColor();
			
            // 詳細設定Bizserviceに表示順を設定する
            ((IBaseShapeIF)this.ShapeNode).BizService.PartsAttributes.GetObject().DrawOrder
                = this.ShapeNode.ZOrder;

		}

        /// <summary>
        /// ラベル文字情報作成
        /// </summary>
        /// <returns></returns>
        public string CreateLabelstring()
        {
            // The label is the object name, then the object ID, then the formatted network number,
            // appended with no separator between them.
            StringBuilder labelStr = new StringBuilder();
            // The cast throws InvalidCastException if the attributes object is not an
            // SCNetworkBase.
            SCNetworkBase netBase = (SCNetworkBase)this.PartsAttributes.GetObject();
            string name = netBase.ObjectName;
            labelStr.Append(name );

            string str = this.GetObjectID();
            labelStr.Append(str);

            string networkNo = string.Format(MSGResources.IDS_LABELSTRING_NETWORKNO, netBase.NetworkNumber);
            labelStr.Append(networkNo);

            return labelStr.ToString();
        }

        /// <summary>
        /// ツールチップ情報の取得
        /// </summary>
        /// <returns>ツールチップ文字列</returns>
        public override string GetToolTipHint()
        {
            StringBuilder hint = new StringBuilder();

            SCNetworkBase networkNase = (SCNetworkBase)this.PartsAttributes.GetObject();

            // ネットワークタイプ
            hint.Append(MSGResources.IDS_TOOLTIP_NETWORKTYPE);
            // Each heading and each value is followed by the paragraph resource, so the text ends
            // with one extra break.
            hint.Append(MSGResources.IDS_ALL_PARAGRAPH);

            // CCIEField
            hint.Append(MSGResources.IDS_MAINLINEKIND_CCIEFIELD);
            hint.Append(MSGResources.IDS_ALL_PARAGRAPH);

            // オブジェクト名（ID）
            hint.Append(MSGResources.IDS_TOOLTIP_OBJECTNAME);
            hint.Append(MSGResources.IDS_ALL_PARAGRAPH);
            string name = this.PartsAttributes.GetObject().ObjectName;
            string id = this.GetObjectID();
            hint.Append(name);
            hint.Append(id);
            hint.Append(MSGResources.IDS_ALL_PARAGRAPH);

            // 詳細情報
            hint.Append(this.GetToolTipHintComment());
            
            string sHint = hint.ToString();
            // The assembled hint, including that final paragraph break, is passed to
            // DeleteEndOfLineParagraph before it is returned.
            return DeleteEndOfLineParagraph(sHint);
        }

        /// <summary>
        /// プロパティの変更後、画面反映させる
        /// </summary>
        public override void ChangeProperty()
        {
            // ラベル文字情報作成
            string label = this.CreateLabelstring();
            // The label is kept in LabelString and also pushed to the shape, so the stored text
            // and the displayed text match.
            this.LabelString = label;

            // 部品にラベル情報設定
            IBasePartsShapeIF shape =  this.ShapeNode as IBasePartsShapeIF;
            shape.SetDisplayName(label);
        }


        /// <summary>
        /// ▲の位置がノードの中に収まるようにピンポイントのオフセットを設定
        /// メインラインではキャップと▲が干渉しないように、▲が収まる範囲にピンポイントのオフセット値を補正する
        /// </summary>
        public override void EventSink_PinPointChanged(PinPointChangedEventArgs evtArgs)
        {
            // The null check comes before the casts and before the base handler is called.
            if (evtArgs == null)
                throw new System.ArgumentNullException();

            SCNetworkBase networkBase = (SCNetworkBase)this.PartsAttributes.GetObject();
            BaseBusLine busLine = this.ShapeNode as BaseBusLine;

            // The bus line's current margin and start number are copied into the network
            // attributes before the base handler runs.
            networkBase.ConnectionPointMargin = busLine.ConnectionPointMargin;

            networkBase.StartIndexNo = busLine.StartNo;

            base.EventSink_PinPointChanged(evtArgs);
        }

        /// <summary>
        /// コネクションポイントごとのタイプ情報を返す
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public override ConnectPointType GetConnectPointType(BaseConnectionPoint port)
        {
            // Every connection point is reported as Inner, whatever port is passed.
            return ConnectPointType.Inner;
        }

	}
}
