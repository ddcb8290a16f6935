/*
 * Business logic for a main line drawn as a bus-line shape for an Ethernet or serial network.
 * InitializeNode runs the BasePartsNetwork type check and requires a BaseBusLine shape. It then
 * builds the label with CreateLabelstring, places it at the stored or the default offset, applies
 * the line colours and copies the ZOrder into the SCObject. ChangeProperty and
 * UpdateNodeBySCObject rebuild the label at the default position. A pin-point change copies the
 * bus line's margin and start number back into the SCObject. Every port reports a connect-point
 * type derived from the network type.
 */
using System;
using System.Text;
using System.Drawing;


using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

using myDiagram = syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
	/// <summary>
	/// MainLineのBizです。
	/// </summary>
	[Serializable()]
	public class BasePartsMainLine : BasePartsNetwork
	{
		#region コンストラクタ
		/// <summary>
		/// デフォルトコンストラクタです。<br/>
		/// </summary>
		public BasePartsMainLine() : base()
		{
		}

		public BasePartsMainLine(BasePartsMainLine src) 
			: base(src)
		{

		}

		protected BasePartsMainLine(System.Runtime.Serialization.SerializationInfo info,
				System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		#endregion

		#region オーバーライドメソッド

		/// <summary>
		/// オブジェクトのコピーを作成します
		/// </summary>
		/// <returns>オブジェクトのコピー</returns>
		public override object Clone()
		{
			return new BasePartsMainLine(this);
		}

		/// <summary>
		/// 指定したNodeの描画を更新する
		/// </summary>
		/// <param name="isReLoad">パーツ名称を再生成（変更）するのであればtrue</param>
		public override void InitializeNode(bool isReLoad)
		{
			// The base call runs first, so an SCObject of the wrong type throws before the shape
			// type is checked.
			base.InitializeNode(isReLoad);

			if(! (this.ShapeNode is BaseBusLine))
			{
				throw new InvalidOperationException();
			}

			myDiagram.IBasePartsShapeIF basePartsNode = ShapeNode as myDiagram.IBasePartsShapeIF;

			string strLabelDisplayName = CreateLabelstring();
			// (-inf, -inf) marks a label that has never been positioned. Here only an exact match
			// on both coordinates counts as unset; an offset with a single negative-infinity
			// coordinate still takes the stored branch.
			PointF nonPoint = new PointF(float.NegativeInfinity, float.NegativeInfinity);
			SizeF labelSize = new SizeF(this.PartsAttributes.GetObject().LabelOffset);

			//位置調整済みならば、その値を基に表示する。
			if(this.PartsAttributes.GetObject().LabelOffset != nonPoint)
			{
				basePartsNode.SetDisplayName(strLabelDisplayName, labelSize, 0);
			}
			//位置未調整ならば、デフォルトの位置に表示する。
			else
			{
				basePartsNode.SetDisplayName(strLabelDisplayName);
				// After default placement, the node's resulting offset is handed to
				// SetPinPointOffset.
				SetPinPointOffset(basePartsNode.Offset.ToPointF());
			}

			// Ports are switched on before ChangeColor styles them.
			this.ShapeNode.DrawPorts = true;

			//ハードウェア構成定義
			this.ChangeColor();

			//SCObjectにZOrderをセット
			((IBaseShapeIF)this.ShapeNode).BizService.PartsAttributes.GetObject().DrawOrder = this.ShapeNode.ZOrder;
		}

		/// <summary>
		/// ラベルストリングを生成する
		/// </summary>
		/// <returns>ラベルストリング</returns>
		public string CreateLabelstring()
		{
			// For Ethernet the label is the object name, the object ID and the formatted network
			// number. For serial it is the cable text, the object ID, a space, an opening bracket
			// and the tail point text, then a period and the connected network number when
			// OptionInfo.ShowObjectID is set, then a closing bracket. Any other network type, or a
			// serial line with no model root yet, yields an empty string.
			StringBuilder createString = new StringBuilder();

			//ネットワークタイプにより処理を分ける
			SCNetworkBase scNetworkBase = this.PartsAttributes.GetObject() as SCNetworkBase;
			uint connectedSerialNetwork = 0;
			string tailPointString = string.Empty;
			if(scNetworkBase.NetworkType == NetworkType.EETHERNET)
			{
				//ネットワーク名，NetworkNumber
				createString.Append(scNetworkBase.ObjectName);
				createString.Append(this.GetObjectID());
				createString.Append(
					string.Format(MSGResources.IDS_LABELSTRING_NETWORKNO,
					scNetworkBase.NetworkNumber));
			}
			else if(scNetworkBase.NetworkType == NetworkType.ESERIAL && null != this.ShapeNode.Root)
			{
				//メイン回線名としたから_ケーブル（
				createString.Append(MSGResources.IDS_MAINLINEKIND_SERIAL_CABLE);
				createString.Append(this.GetObjectID());
				createString.Append(" ");
				//（から
				createString.Append(MSGResources.IDS_ALL_FROM_KAKKO);
				//伝送路VerUPによる変更箇所。
				((BaseModel)this.ShapeNode.Root).UserControlDiagram.GetSerialMainLineInfo(
					scNetworkBase.ObjectID, out  connectedSerialNetwork, out tailPointString);
				// The tail point text and the connected serial network number come from the root
				// model's diagram control, looked up by this network's ObjectID. Example: tail
				// text "X", number 3 and ShowObjectID on give the cable text, the ID, " ", the
				// bracket, "X", the period, "3" and the closing bracket.
				createString.Append(tailPointString);
				if(OptionInfo.ShowObjectID)
				{
					//マルがら
					createString.Append(MSGResources.IDS_ALL_PERIOD);
					//番号
					createString.Append(connectedSerialNetwork.ToString());
				}
				//）まで
				createString.Append( MSGResources.IDS_ALL_TO_KAKKO);
			}

			return createString.ToString();
		}

		/// <summary>
		///  SCObjectの値の変更通知を受け取った際に
		///  CCObjectの値を合わせるための処理を実行します
		///  SCObjectの値をCCObjectに反映してください。
		/// </summary>
		public override void UpdateNodeBySCObject()
		{
			// For a main line, a change notification from the SCObject is handled entirely by
			// rebuilding the label.
			this.ChangeProperty();
		}

		/// <summary>
		/// ツールチップ表示するヒント文字列を返します
		/// </summary>
		/// <returns></returns>
		public override string GetToolTipHint()
		{
			SCNetworkBase scNetworkBase = ((IBaseShapeIF)this.ShapeNode).BizService.PartsAttributes.GetObject()
				as SCNetworkBase;
			StringBuilder createString = new StringBuilder();

			// Builds the tooltip as type heading, type name, object name heading, name plus ID,
			// and comment, each separated by a paragraph. A network type other than Ethernet or
			// serial leaves the type line empty.
			createString.Append(MSGResources.IDS_TOOLTIP_NETWORKTYPE);
			createString.Append(MSGResources.IDS_ALL_PARAGRAPH);

			if(scNetworkBase.NetworkType == NetworkType.EETHERNET)
			{
				createString.Append(MSGResources.IDS_MAINLINEKIND_ETHERNET);
			}
			else if(scNetworkBase.NetworkType == NetworkType.ESERIAL)
			{
				createString.Append(MSGResources.IDS_MAINLINEKIND_SERIAL_CABLE);
			}

			createString.Append(MSGResources.IDS_ALL_PARAGRAPH);
			createString.Append(MSGResources.IDS_TOOLTIP_OBJECTNAME);
			createString.Append(MSGResources.IDS_ALL_PARAGRAPH);
			createString.Append(PartsAttributes.GetObject().ObjectName);
			createString.Append(this.GetObjectID());
			createString.Append(MSGResources.IDS_ALL_PARAGRAPH);
			createString.Append(this.GetToolTipHintComment());
			// Any trailing paragraph is stripped before the tooltip is returned.
			return this.DeleteEndOfLineParagraph(createString.ToString());
		}

		/// <summary>
		/// MSFのObjectの値を再設定するメソッド
		/// </summary>
		public override void ChangeProperty()
		{
			// LabelString and the displayed text are kept identical. Unlike InitializeNode, this
			// always uses the default label position.
			string labelString = this.CreateLabelstring();
			this.LabelString = labelString;
			((IBasePartsShapeIF)this.ShapeNode).SetDisplayName(labelString);
		}

		/// <summary>
		/// パーツの色やサイズなどの見た目変更を行う
		/// </summary>
		//MainLineはLineだから
		public override void ChangeColor()
		{
			// Line styling is shared with the other network parts through SetLineProperties.
			this.SetLineProperties();
		}

		/// <summary>
		/// Shapeの描画が完了したイベント
		/// </summary>
		/// <param name="evtArgs"></param>
		public override void EventSink_PinPointChanged(PinPointChangedEventArgs evtArgs)
		{
			#region Validate arguments
			if(null == evtArgs)
			{
				throw new ArgumentNullException();
			}
			#endregion

			//SCObjectの値を最新化
			SCNetworkBase scNetworkBase = this.PartsAttributes.GetObject() as SCNetworkBase;
			// Shapes that are not bus lines skip the copy but still reach the base handler.
			myDiagram.BaseBusLine busLine = this.ShapeNode as myDiagram.BaseBusLine;
			if(null != busLine)
			{
				// Margin and start number are written to the SCObject before the base handler
				// runs.
				scNetworkBase.ConnectionPointMargin = busLine.ConnectionPointMargin;
				scNetworkBase.StartIndexNo = busLine.StartNo;
			}

			base.EventSink_PinPointChanged(evtArgs);

		}

		#region スロット管理

		/// <summary>
		/// 指定したポートが持つ端点情報を返す
		/// </summary>
		/// <param name="port">ポート</param>
		/// <returns>端点情報</returns>
		public override ConnectPointType GetConnectPointType(myDiagram.BaseConnectionPoint port)
		{
			// The base result is not used. Every port of a main line reports the type converted
			// from the network type, whichever port is passed.
			base.GetConnectPointType(port);
			SCNetworkBase netWorkBase = (SCNetworkBase)this.PartsAttributes.SCObject;
			return BasePartsBizService.ConvertToConnecPointType(netWorkBase.NetworkType);
		}
		#endregion
		#endregion
	}
}
