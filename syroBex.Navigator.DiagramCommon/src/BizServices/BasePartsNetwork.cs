/*
 * Common base for network parts. InitializeNode accepts only SCObjects that are SCNetworkBase or
 * SCUnitConfigAbstract before handing over to base initialization. The class also provides the
 * tooltip, removes two shortcut-menu entries and supplies SetLineProperties. SetLineProperties
 * picks a colour by network type through GetColorIndexFromUnitNetworkType, sets the line dash,
 * colour and width, fills connected ports and tints the paired text label. Recovery restores
 * nothing.
 */
using System;
using System.Text;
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
	/// ネットワークパーツのBaseクラスです。
	/// </summary>
	[Serializable()]
	public abstract class BasePartsNetwork : BasePartsBizService
	{
		#region BasePOUInstanceコンストラクタ
		/// <summary>
		/// デフォルトコンストラクタです。<br/>
		/// パーツのNameを決定するのはUnitManager.GetPartsNo()なので、イベントハンドラは登録していません。<br/>
		/// </summary>
		public BasePartsNetwork()
			: base()
		{
		}

		public BasePartsNetwork(BasePartsNetwork src)
			: base(src)
		{
		}

		protected BasePartsNetwork(System.Runtime.Serialization.SerializationInfo info,
				System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		#endregion

		/// <summary>
		/// Partsの初期化を行います。
		/// </summary>
		/// <param name="isReLoad">パーツ名称を再生成（変更）するのであればtrue</param>
		public override void InitializeNode(bool isReLoad)
		{
			//SCObjectがSCNetworkBase・SCUnitConfigAbstractかどうかをチェック
			if (!(this.PartsAttributes.GetObject() is SCNetworkBase
				|| this.PartsAttributes.GetObject() is SCUnitConfigAbstract)) 
			{
				// The check happens before base initialization, so nothing is set up for an
				// unexpected object type.
				throw new System.InvalidOperationException();
			}
			base.InitializeNode(isReLoad);
		}

		/// <summary>
		/// ツールチップ表示するヒント文字列を返します
		/// </summary>
		/// <returns></returns>
		public override string GetToolTipHint()
		{
			StringBuilder toolTipHint = new StringBuilder();

			// AS link units get the AS-link type heading; every other object type gets the
			// object-name heading.
			if(ObjectType.EASLINKUNIT != this.PartsAttributes.GetObject().ObjectType)
			{
				//名称_パラグラフ
				toolTipHint.Append(MSGResources.IDS_TOOLTIP_OBJECTNAME);
				toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
			}
			else
			{
				//Asリンクの型名_パラグラフ
				toolTipHint.Append(MSGResources.IDS_TOOLTIP_ASLINKTYPE);
				toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
			}

			toolTipHint.Append(this.PartsAttributes.GetObject().ObjectName);
			toolTipHint.Append(this.GetObjectID());

			toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
			toolTipHint.Append(GetToolTipHintComment());
			// Unlike the BasePartsMainLine override, any trailing paragraph is kept here.
			return toolTipHint.ToString();
		}

		/// <summary>
		/// ショートカットメニューにおけるメニュー種別を返す
		/// </summary>
		/// <param name="menuID">メニュー種別</param>
		/// <returns>メニュー状態</returns>
		public override MenuStatus GetShortCutMenu(MenuKind menuID)
		{
			MenuStatus menu;
			// Deleting the part and exporting a subprogram are hidden for every network part,
			// whatever the base class would answer.
			if (menuID == MenuKind.MNxDeleteParts ||
				menuID == MenuKind.MNxExpSubProg)
			{
				menu = MenuStatus.None;
			}
			else
			{
				menu = base.GetShortCutMenu(menuID);
			}
			return menu;
		}

		#region プロテクトメソッド
		/// <summary>
		/// ケーブルの色を設定する(ネットワーク、ユニット共通で使用)
		/// </summary>
		protected virtual void SetLineProperties()
		{
			int portIndex = 0;
			// connectorIndex never changes from 0, so only the first connection on each port is
			// checked.
			int connectorIndex = 0;
			ColorInfo baseColor = new ColorInfo();
			bool isConnected = false;

			// The SCObject is used as SCNetworkBase. Network types that have no mapping throw in
			// the colour lookup.
			SCNetworkBase scNetworkBase = this.PartsAttributes.GetObject() as SCNetworkBase;
			ColorIndex colorIndex = GetColorIndexFromUnitNetworkType(scNetworkBase.NetworkType);
			ColorInfo colorInfo = this.PartsAttributes.DataManager.GetColorInfo(colorIndex);
			this.ShapeNode.LineStyle.DashStyle = colorInfo.LineStyle;
			this.ShapeNode.LineStyle.LineColor = colorInfo.Color;
			// The width is fixed at 4 whatever the colour table holds.
			this.ShapeNode.LineStyle.LineWidth = 4;

			baseColor = colorInfo;

			foreach (ConnectionPoint tPort in this.ShapeNode.Ports)
			{
				tPort.LineStyle.LineColor = baseColor.Color;

				// ポートが結線済みならば処理を行う
				if (tPort.Connections.Count > 0)
				{
					Node tNode = tPort.Connections[connectorIndex].Container;
					// コネクションポイントのオーナーのオーナーがLineNodeならば
					if (null != tNode 
						&& ((IBaseShapeIF)tNode).BizService is BasePartsBranchLine
						&& null != ((ConnectorBase)tNode).TailEndPoint
						&& null != ((ConnectorBase)tNode).HeadEndPoint
						)
					{
						// 描画する色にする
						this.ShapeNode.Ports[portIndex].FillStyle.ForeColor = baseColor.Color;
						isConnected = true;
					}
				}
				// 色塗りを行っていなければ、初期の色で色塗りを行っておく
				if (isConnected == false)
				{
					this.ShapeNode.Ports[portIndex].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
				}

				isConnected = false;
				portIndex++;

			}

			// When the pair is a TextNode, it takes the line colour so that label and line match.
			TextNode pairTextLabel = ((IBasePartsShapeIF)this.ShapeNode).Pair as TextNode;
			if (null != pairTextLabel)
			{
				pairTextLabel.FontColorStyle.Color = colorInfo.Color;
			}
		}

		/// <summary>
		/// UnitNetworkType→ColorIndex変換処理
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		protected ColorIndex GetColorIndexFromUnitNetworkType(NetworkType mode)
		{
			// icMaxColor is only a starting value; every case either assigns a colour index or
			// throws.
			ColorIndex ret = ColorIndex.icMaxColor;

			switch (mode)
			{
				#region NetworkBaseMode
				case NetworkType.EETHERNET:
					ret = ColorIndex.icEthernetLine;
					break;
				case NetworkType.ESERIAL:
					ret = ColorIndex.icHardConfigLine;
					break;
				case NetworkType.ECC_LINK:
					ret = ColorIndex.icCCLinkLine;
					break;
				// CCLinkIE and ECC_IE_FIELD share the CC-IE Field colour.
				case NetworkType.CCLinkIE:
					ret = ColorIndex.icCCIEFieldLine;
					break;
				case NetworkType.ECC_IE_FIELD:
					ret = ColorIndex.icCCIEFieldLine;
					break;
				case NetworkType.Other:
					ret = ColorIndex.icNetworkOtherCompany;
					break;
				#endregion

				// Any other value, MelsecNet included, throws InvalidEnumArgumentException.
				default:
					throw new InvalidEnumArgumentException();
			}

			return ret;
		}
		#endregion

		/// <summary>
		/// 復元処理は行いません。
		/// </summary>
		/// <param name="recoveryObject">復元元のオブジェクト</param>
		protected override void Recovery(SCObject recoveryObject)
		{
			return;
		}

	}
}
