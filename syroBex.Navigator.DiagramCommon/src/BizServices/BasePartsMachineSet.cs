/*
 * Base behaviour for device parts placed on the diagram. ChangeColor draws every port line in the
 * hardware-configuration colour. It fills a port only when that port's first connection belongs to
 * a branch line with both end points; every other port gets the empty-port colour. GetDeleteNodes
 * adds connected part shapes and their pair nodes to the base deletion set. SetLabelString places
 * the label at the default position or at the offset stored in the SCObject, depending on
 * IsReLoad. Recovery is empty, so no SCObject fields are restored here.
 */
using System;
using System.Drawing;
using System.ComponentModel;

using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

using myDiagram = syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
/// <summary>
/// パーツ設置デバイスのBaseクラスです。
/// </summary>
	[Serializable()]
	public abstract class BasePartsMachineSet : BasePartsBizService
	{
		#region パーツのName、表示Nameを再生成（変更）メンバ変数
		/// <summary>
		/// パーツ名称を再生成（変更）するかどうかのフラグ
		/// </summary>
		protected bool m_bIsReLoad = false;
		#endregion

		#region プロパティ
		/// <summary>
		/// パーツ名称を再生成（変更）するかどうかのフラグ(true=する、false=しない)
		/// </summary>
		protected bool IsReLoad
		{
			get { return this.m_bIsReLoad;}
			set { this.m_bIsReLoad = value;}
		}
		#endregion

		#region BasePOUInstanceコンストラクタ
		/// <summary>
		/// デフォルトコンストラクタです。<br/>
		/// パーツのNameを決定するのはUnitManager.GetPartsNo()なので、イベントハンドラは登録していません。<br/>
		/// </summary>
		public BasePartsMachineSet() : base()
		{
		}

		/// <summary>
		/// Copy constructor that leaves all copying to the base class. m_bIsReLoad is not copied
		/// here, so the new instance starts with its initializer value of false.
		/// </summary>
		public BasePartsMachineSet(BasePartsMachineSet src)
			: base(src)
		{

		}

		protected BasePartsMachineSet(System.Runtime.Serialization.SerializationInfo info,
				System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		#endregion

		#region オーバーライド、オーバーロードメソッド
		/// <summary>
		/// ハードウェア構成定義の色に
		/// </summary>
		public override void ChangeColor()
		{
			// Kept in step with the foreach, so Ports[i] is the same port as tPort.
			int i = 0;
			ColorInfo baseColor;
            bool isConnected = false;

			// MSFより取得するのは、SCColorInfo
			baseColor = this.PartsAttributes.DataManager.GetColorInfo(ColorIndex.icHardConfigLine);

			// コネクションポイントのオーナーのオーナーがLineNodeならば
			// 描画する色にする
			// ポートの色を設定
			foreach (ConnectionPoint tPort in this.ShapeNode.Ports)
			{
				tPort.LineStyle.LineColor = baseColor.Color;
				// ポートに結線があれば、色を変更する
				if (tPort.Connections.Count > 0)
				{
					// Only the first connection on a port is examined. Any further connections do
					// not affect the fill colour.
					Node tNode = tPort.Connections[0].Container;
					// A port counts as connected only when the container's biz service is a branch
					// line and its connector has both a tail and a head end point, so a half-drawn
					// line leaves the port looking empty. The casts assume the container
					// implements IBaseShapeIF and derives from ConnectorBase.
					if (null != tNode 
						&& ((IBaseShapeIF)tNode).BizService is BasePartsBranchLine
						&& null != ((ConnectorBase)tNode).TailEndPoint
						&& null != ((ConnectorBase)tNode).HeadEndPoint
						)
					{
						this.ShapeNode.Ports[i].FillStyle.ForeColor = baseColor.Color;
						isConnected = true;

					}
				}
				// 色塗りを行っていなければ、初期の色で色塗りを行っておく
				if (isConnected == false)
				{
					this.ShapeNode.Ports[i].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
				}

				// Reset for each port so that one connected port does not mark the ports after it.
				isConnected = false;
				i++;
			}
		}

		/// <summary>
		/// 削除対象のパーツを返します。<br />
		/// </summary>
		/// <returns>削除対象のパーツ</returns>
		public override NodeCollection GetDeleteNodes()
		{
			// Starts from the base class deletion set and adds to it.
			NodeCollection retObjects = base.GetDeleteNodes();
			foreach (Node tempNode in this.GetConnectionNodes())
			{
				// Connected nodes that are not part shapes are skipped, and so are any pairs they
				// have.
				IBasePartsShapeIF iBasePartsShapeIF = tempNode as IBasePartsShapeIF;
				if (iBasePartsShapeIF != null)
				{
					retObjects.Add(tempNode);
				}

				// The Pair node of each connected part is deleted along with it.
				if (iBasePartsShapeIF != null && iBasePartsShapeIF.Pair != null)
				{
					retObjects.Add(iBasePartsShapeIF.Pair);
				}
			}

			return retObjects;
		}

		/// <summary>
		/// ラベルの文字列を設定します。(初期表示用)
		/// </summary>
		/// <param name="labelString">ラベルに表示する文字列</param>
		protected void SetLabelString(string labelString)
		{
			// On reload the stored SCObject supplies the label offset. Negative infinity in either
			// coordinate marks an offset that was never set, and that also sends the label to the
			// default position.
			SCObject scObject = this.PartsAttributes.GetObject();

			//新規追加はもちろん、リロードの場合も、LabelOffsetがstatic Emptyならば、
			//デフォルトの位置にする。
			if ( !IsReLoad || (float.IsNegativeInfinity(scObject.LabelOffset.X)
				|| float.IsNegativeInfinity(scObject.LabelOffset.Y)))
			{
				((IBasePartsShapeIF)this.ShapeNode).SetDisplayName(labelString);
			}
			else
			{	//既にLabelOffsetがあるならば、その値を用いてラベルを表示する
				// Example: a stored offset of (12, -5) becomes SizeF(12, -5) and is passed with 0
				// as the third argument.
				SizeF offset = new SizeF(scObject.LabelOffset);
				((IBasePartsShapeIF)this.ShapeNode).SetDisplayName(labelString, offset, 0);
			}
		}
		#endregion

		/// <summary>
		/// 復元処理は行いません。
		/// </summary>
		/// <param name="recoveryObject">復元元のオブジェクト</param>
		protected override void Recovery(SCObject recoveryObject)
		{
		}



	}
}
