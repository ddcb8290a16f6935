/*
 * Business logic for unit parts shown as bitmaps. InitializeNode enables attaching, applies
 * padding, font orientation and font colour from the unit info, and copies the slot occupation
 * from the shared unit info. It also queues the node on the model's update collection and stores
 * the ZOrder. Tooltip, shortcut-menu and config-info answers depend on whether a base unit is
 * linked and which network the unit is connected to. GetColorIndexes and GetConnectPointType
 * derive per-port colours and types from the connection-point property when present. Recovery
 * copies only the previous and next link IDs back.
 */
using System;
using System.Text;

using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using System.Collections.Generic;

using myDiagram = syroBex.Navigator.DiagramCommon.SyncfusionWrap;


namespace syroBex.Navigator.DiagramCommon.BizServices
{
/// <summary>
/// 配置ビットマップのBizです。
/// </summary>
	[Serializable()]
	public class BasePartsUnit : BasePartsBizService
	{
		#region BasePOUInstanceコンストラクタ
		/// <summary>
		/// デフォルトコンストラクタです。<br/>
		/// パーツのNameを決定するのはUnitManager.GetPartsNo()なので、イベントハンドラは登録していません。<br/>
		/// </summary>
		public BasePartsUnit() : base()
		{
		}

		public BasePartsUnit(BasePartsUnit src)
			: base(src)
		{

		}

		protected BasePartsUnit(System.Runtime.Serialization.SerializationInfo info,
				System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		#endregion

		#region オーバーライド、オーバーロードメソッド
		/// <summary>
		/// オブジェクトのコピーを作成します
		/// </summary>
		/// <returns>オブジェクトのコピー</returns>
		public override object Clone()
		{
			return new BasePartsUnit(this);
		}

		/// <summary>
		/// 指定したNodeの描画を更新する
		/// </summary>
		/// <param name="isReLoad">パーツ名称を再生成（変更）するのであればtrue</param>
		public override void InitializeNode(bool isReLoad)
		{
			// The base initialization runs before any unit-specific settings.
			base.InitializeNode(isReLoad);
			
			//CanAttachをtrueに
			if(this.ShapeNode is BaseBitmap)
			{
				((BaseBitmap)this.ShapeNode).CanAttach = true;
			}

			// Both values come from as-casts; the display settings are applied only when the shape
			// is a BaseBitmapImage and the unit info is a UnitInfo.
			UnitInfo unitInfo = this.PartsAttributes.SpecificUnitInfo as UnitInfo;
			BaseBitmapImage uniNode = this.ShapeNode as BaseBitmapImage;
			if (null != uniNode && null != unitInfo)
			{
				uniNode.SetDisplayInfo(unitInfo.UnitDispPadding,
					unitInfo.UnitDispFontOrientation, unitInfo.UnitDispFontColor);
			}
			
			// Shared unit info is read through the shape's biz service. Nothing is done when it is
			// absent or not a SharedUnitListAllInfo.
			SharedUnitListAllInfo sharedUnitListAllInfo
				= ((IBaseShapeIF)this.ShapeNode).BizService.PartsAttributes.SharedUnitInfo as SharedUnitListAllInfo;

			if (null != sharedUnitListAllInfo)
			{
				(((IBaseShapeIF)this.ShapeNode).BizService.PartsAttributes.GetObject() as SCUnit).SlotOccupation
					= (uint)(sharedUnitListAllInfo.OccupationSlotCount);
				// The node is queued for update only when it is already attached to a model root.
				if (null != this.ShapeNode.Root)
				{
					((BaseModel)this.ShapeNode.Root).UpdateNodeCollection.Add(this.ShapeNode);
				}
			}

			//SCObjectにZOrderをセット
			((IBaseShapeIF)this.ShapeNode).BizService.PartsAttributes.GetObject().DrawOrder = this.ShapeNode.ZOrder;
		}

		/// <summary>
		/// 電流値をいい感じに変換する
		/// </summary>
		/// <param name="uintCurrent">値</param>
		/// <returns>uintCurrentを1000で割った値</returns>
		public string GetCurrentUintToString(uint uintCurrent)
		{
			// Divides by 1000 in float. Example: 2500 gives "2.5" and 1000 gives "1". ToString
			// uses the current culture, so the decimal separator can vary.
			return((float)uintCurrent / 1000f).ToString();
		}


		/// <summary>
		/// ツールチップ表示するヒント文字列を返します
		/// </summary>
		/// <returns></returns>
		public override string GetToolTipHint()
		{
			StringBuilder toolTipHint = new StringBuilder();

			// A base unit ID of zero puts the two error lines at the top of the tooltip.
			if((this.PartsAttributes.GetObject() as SCUnit).ObjectIDOfBaseUnit == 0)
			{
				toolTipHint.Append(MSGResources.IDS_TOOLTIP_JOINT_ERROR);
				toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
				toolTipHint.Append(MSGResources.IDS_TOOLTIP_CPU_JOINT_ERROR);
				toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
			}

			AbstractUnitInfo unitInfo = this.PartsAttributes.SpecificUnitInfo;
			// An ObjectSubInfo of 10 selects the unit-kind heading instead of the type-name
			// heading; the value shown after it is UnitTypeName either way.
			if(10 == unitInfo.ObjectSubInfo)
			{
				//インタフェースユニット

				//ユニット種別_パラグラフ
				toolTipHint.Append(MSGResources.IDS_TOOLTIP_UNITKIND);
			}
			else
			{
				//種別名称_パラグラフ
				toolTipHint.Append(MSGResources.IDS_TOOLTIP_TYPENAME);
			}
			toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
			toolTipHint.Append(this.PartsAttributes.UnitTypeName);
			toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
			//トルチ
			toolTipHint.Append(MSGResources.IDS_TOOLTIP_OBJECTNAME);
			toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
			toolTipHint.Append(this.PartsAttributes.GetObject().ObjectName);
			toolTipHint.Append(this.GetObjectID());
			toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);

			// The string ends with a paragraph, which is not stripped here.
			return toolTipHint.ToString();
		}

		/// <summary>
		/// MSFのObjectの値を再設定するメソッド
		/// </summary>
		public override void ChangeProperty()
		{
			// The label is rebuilt by CreateUnitLabelstring. UpdateNodeBySCObject also routes
			// here.
			this.CreateUnitLabelstring();
		}

		/// <summary>
		///  SCObjectの値の変更通知を受け取った際に
		///  CCObjectの値を合わせるための処理を実行します
		///  SCObjectの値をCCObjectに反映してください。
		/// </summary>
		public override void UpdateNodeBySCObject()
		{
			this.ChangeProperty();
		}

		/// <summary>
		/// ショートカットメニューの表示情報
		/// </summary>
		/// <param name="menuID"></param>
		/// <returns></returns>
		public override MenuStatus GetShortCutMenu(MenuKind menuID)
		{
			// Only MNxAssignDeviceName gets special handling. List, Ladder, SFCS and Sketch main
			// types and sketchbook units hide it. Program sheets defer to the base class. The
			// remaining units hide it while no base unit is linked (ID 0) and show it as Normal
			// otherwise.
			MenuStatus menu;
			SCUnit unit = this.PartsAttributes.GetObject() as SCUnit;
			if ( menuID == MenuKind.MNxAssignDeviceName)
			{
				//リストとモードを省く
				if ((this.PartsAttributes.ObjectMainType == PartsMainType.List)
					|| (this.PartsAttributes.ObjectMainType == PartsMainType.Ladder)
					|| (this.PartsAttributes.ObjectMainType == PartsMainType.SFCS)
					|| (ObjectType.SketchBook == unit.ObjectType)
					|| (this.PartsAttributes.ObjectMainType == PartsMainType.Sketch)
					)
				{
					menu = MenuStatus.None;
				}
					//プログラムシートのみ
				else if (this.PartsAttributes.ObjectMainType == PartsMainType.Program)
				{
					menu = base.GetShortCutMenu(menuID);
				}
					//&& ベースユニットが未接続のみ
				else if (unit.ObjectIDOfBaseUnit == 0)
				{
					menu = MenuStatus.None;
				}
				else
				{
					//メニューの項目を
					menu = MenuStatus.Normal;
				}
			}
			else 
			{
				menu = base.GetShortCutMenu(menuID);
			}
			return menu;
		}

		/// <summary>
		/// ConfigInfoを取得する
		/// </summary>
		/// <returns>ConfigInfo</returns>
		public override ConfigInfo GetConfigInfo()
		{
			// Returns null when the unit has no extended property, when ConnectedDiagram reports
			// no connection, or when the unit is not a link unit on CC-Link or CC-IE Field.
			// Otherwise the config ID and unit ID come from the matching network.
			ConfigInfo configInfo = null;

			SCPropertyExtend propertyExtend
				= this.PartsAttributes.GetObject().GetPropertyInfo(PropertyType.UnitExtendType)
				as SCPropertyExtend;
			if(null == propertyExtend)
			{
				return configInfo;
			}
			ObjectType objectType = 0;
			int networkType = 0;
			if (!this.ConnectedDiagram(out objectType, out networkType))
			{
				return configInfo;
			}
			
			if (objectType == ObjectType.LinkUnit && networkType == (int)NetworkType.ECC_LINK)
			{
				configInfo = new ConfigInfo(
								propertyExtend.GetCCLinkConfigID(), 
								propertyExtend.GetCCLinkUnitID());
			}
			else if(objectType == ObjectType.LinkUnit && networkType == (int)NetworkType.ECC_IE_FIELD)
			{
				configInfo = new ConfigInfo(
								propertyExtend.GetCCIEFieldConfigID(), 
								propertyExtend.GetCCIEFieldUnitID());
			}
			return configInfo;
		}

		/// <summary>
		/// CC-Linkを子に持っているかを返す
		/// 子供がいなければfalse
		/// </summary>
		/// <returns>CLinkUnitIDがDiagramにあるかどうか</returns>
		protected bool HasCCLinkUnit()
		{
			// True only when the extended property exists and its CC-Link unit ID is nonzero.
			// HasCCIEFieldUnit applies the same rule to the CC-IE Field unit ID.
			bool returnValue = false;
			SCPropertyExtend extendType 
				= this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.UnitExtendType)
				as SCPropertyExtend;

			if(null != extendType && 0 != extendType.GetCCLinkUnitID())
			{
				returnValue = true;
			}
			return returnValue;
		}

		/// <summary>
		/// CCIEFieldを子に持っているかを返す
		/// 子供がいなければfalse
		/// </summary>
		/// <returns>CCIEFieldUnitIDがDiagramにあるかどうか</returns>
		protected bool HasCCIEFieldUnit()
		{
			bool returnValue = false;
			SCPropertyExtend extendType 
				= this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.UnitExtendType)
				as SCPropertyExtend;

			if(null != extendType && (0 != extendType.GetCCIEFieldUnitID()))
			{
				returnValue = true;
			}
			return returnValue;
		}

		/// <summary>
		/// ドットビットマップ用の色クラスにする
		/// </summary>
		/// <returns></returns>
		protected List<ColorInfo> GetColorIndexes()
		{
			// Builds one ColorInfo for each connection point. Without a connection-point property,
			// it uses the first type of each connectable-network list and skips empty lists.
			// Example: [[ECC_LINK, EETHERNET], [], [EETHERNET]] gives two entries, the CC-Link
			// colour and the Ethernet colour.
			List<ColorInfo> mColorInfoList = new List<ColorInfo>();
			#region 接続状況を見て、色の実態を決定する
			SCPropertyConnectionPoint propertyConnectionPoint
				= this.PartsAttributes.SCObject.GetPropertyInfo(
										PropertyType.ConnectPointType)
				as SCPropertyConnectionPoint;
			List<ConnectPointType> connectPointTypes = new List<ConnectPointType>();

			//色を考慮する必要があるコネクションポイントを集める
			ColorIndex index = ColorIndex.icSetProperty;
			if (null == propertyConnectionPoint)
			{
				List<List<NetworkType>> connertedTypeList
					= this.PartsAttributes.GetConnectableNetworkTypes();
				foreach(List<NetworkType> networkList in connertedTypeList)
				{
					if(networkList.Count > 0)
					{
						switch (networkList[0])
						{
							case NetworkType.EETHERNET:		//Ethernet
								index = ColorIndex.icEthernetLine;
								break;
							case NetworkType.ECC_LINK:		//CCLink
								index = ColorIndex.icCCLinkLine;
								break;
							case NetworkType.CCLinkIE:		//CCLinkIE
								index = ColorIndex.icCCIEFieldLine;
								break;
							case NetworkType.ESERIAL:	//Serial
								index = ColorIndex.icHardConfigLine;
								break;
							case NetworkType.MelsecNet: //MelsecNet
								index = ColorIndex.icNetworkMelSecNet;
								break;
							case NetworkType.Other:		//Other
								index = ColorIndex.icNetworkOtherCompany;
								break;
							// Network types not listed above, ECC_IE_FIELD among them, fall back
							// to icSetProperty.
							default:
								index = ColorIndex.icSetProperty;
								break;
						}

						mColorInfoList.Add(
							this.PartsAttributes.DataManager.GetColorInfo(index));
					}
				}
			}
			else
			{
				// With a connection-point property, each entry of ConnectionTypeArray yields
				// exactly one colour in the same order.
				foreach(ConnectPointType type in propertyConnectionPoint.ConnectionTypeArray)
				{
					switch (type)
					{
						case ConnectPointType.Ethernet:
							index = ColorIndex.icEthernetLine;
							break;
						case ConnectPointType.CCLink:
							index = ColorIndex.icCCLinkLine;
							break;
						case ConnectPointType.CCLinkIE:
							index = ColorIndex.icCCIEFieldLine;
							break;
						case ConnectPointType.MelsecNet:	
							index = ColorIndex.icNetworkMelSecNet;
							break;
						case ConnectPointType.ECONNECTPOINTTYPE_SERIAL:
							index = ColorIndex.icHardConfigLine;
							break;
						case ConnectPointType.Other:
							index = ColorIndex.icNetworkOtherCompany;
							break;
							//一応
						default:
							index = ColorIndex.icSetProperty;
							break;
					}
					mColorInfoList.Add(
						this.PartsAttributes.DataManager.GetColorInfo(index));
				}

			}
			#endregion
			return mColorInfoList;
		}


		/// <summary>
		/// 指定したポートが持つ端点情報を返す
		/// </summary>
		/// <param name="port">ポート</param>
		/// <returns>端点情報</returns>
		public override ConnectPointType GetConnectPointType(BaseConnectionPoint port)
		{
			// The base answer is the fallback. The port's position in its container's Ports
			// selects an entry from that container's connection-point property.
			ConnectPointType ret = base.GetConnectPointType(port);
			Node tempNode = port.Container;
			int index = tempNode.Ports.IndexOf(port);
			SCPropertyConnectionPoint propertyConnectionPoint
				= ((IBaseShapeIF)tempNode).BizService.PartsAttributes.SCObject.GetPropertyInfo(
				PropertyType.ConnectPointType) as SCPropertyConnectionPoint;
			// An index outside the array, or a missing property, keeps the base value. Example:
			// port index 2 with a two-entry array returns the base type.
			if (null != propertyConnectionPoint
				&& index >= 0 && index < propertyConnectionPoint.ConnectionTypeArray.Count)
			{
				ret = propertyConnectionPoint.ConnectionTypeArray[index];
			}
			return ret;
		}
		#endregion

		/// <summary>
		/// 復元するオブジェクトの連結情報をSCObjectにセットします。
		/// </summary>
		/// <param name="recoveryObject">復元元のオブジェクト</param>
		protected override void Recovery(SCObject recoveryObject)
		{
			//ここ以前に、PartsAttributeで値をセットしてしまっている。
			SCBaseless recoverySCObject = (SCBaseless)recoveryObject;
			// Both objects must be SCBaseless or the casts throw. Only the previous and next link
			// IDs are taken from the recovery object.
			SCBaseless orgSCObject = (SCBaseless)this.PartsAttributes.SCObject;
			//連結情報を戻す
			orgSCObject.PrevObjectID = recoverySCObject.PrevObjectID;
			orgSCObject.NextObjectID = recoverySCObject.NextObjectID;
		}
	}
}
