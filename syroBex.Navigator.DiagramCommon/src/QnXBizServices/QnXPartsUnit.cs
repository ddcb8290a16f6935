/*
 * Builds and maintains the diagram node for one unit placed in a QnX configuration diagram. The
 * class reads profile data, shared unit-list data and the backing SCUnit and SC object properties,
 * and writes slot occupation, draw order, images, port colours and connection point layouts to the
 * shape node and the SCUnit. InitializeNode sets up the SCUnit fields first and then calls
 * SetImage and CreateUnitLabelstring, so the node and the SCUnit stay in step. ChangeProperty and
 * UpdateNodeBySCObject only rebuild the label. GetShortCutMenu and the Is… predicates read the
 * same profile, parameter and property data to decide which menus are enabled.
 */
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.QnXData;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Utility = syroBex.Navigator.Config.Utility;
using ColorIndex = syroBex.Navigator.Config.Utility.ColorIndex;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
	/// <summary>
	///  QnXの個別ユニット部品クラス
	/// </summary>
	[Serializable]
	public class QnXPartsUnit : AbstractQnXPartsUnit
	{
		/// <summary>
		///  QnXの個別ユニット部品クラスコンストラクタ
		/// </summary>
		public QnXPartsUnit() : base()
		{
		}

		/// <summary>
		/// Copy constructor that Clone relies on, so that a clone keeps the concrete QnXPartsUnit
		/// type; copying of state is left entirely to the base constructor.
		/// </summary>
		public QnXPartsUnit(QnXPartsUnit src) : base(src)
		{
		}

		/// <summary>
		/// Returns a new QnXPartsUnit built with the copy constructor from this instance.
		/// </summary>
		public override object Clone()
		{
			return new QnXPartsUnit(this);
		}

		/// <summary>
		/// ノードの設定処理を行う
		/// </summary>
		/// <param name="isReLoad">再読み込みフラグ</param>
		public override void InitializeNode(bool isReLoad)
		{
			// The base setup runs first, because the code below reads ShapeNode and
			// PartsAttributes and expects both to be in place.
			base.InitializeNode(isReLoad);

			// QnXビットマップの場合は割付可能にする
			if (this.ShapeNode is QnXBitmap)
			{
				((QnXBitmap)this.ShapeNode).CanAllocate = true;
			}

			// プロファイル情報を取得
			uint slotOccupation = 1;
			// Slot occupation comes from the first source that exists: the profile's
			// NumOccupiedSlots, then the shared unit list's OccupationSlotCount, then the SCUnit's
			// own SlotOccupation, with 1 only as the initial value; GetNumOccupiedSlots uses the
			// same order.
			ProfileQnXConfigUnitInfo profileInfo = (ProfileQnXConfigUnitInfo)this.PartsAttributes.GetProfileInfo();
			if (profileInfo != null)
			{
				slotOccupation = profileInfo.NumOccupiedSlots;
			}
			else
			{
				SharedUnitListAllInfo shareInfo = (SharedUnitListAllInfo)this.PartsAttributes.SharedUnitInfo;
				if (shareInfo != null)
				{
					slotOccupation = shareInfo.OccupationSlotCount;
				}
				else
				{
					slotOccupation = ((SCUnit)this.PartsAttributes.GetObject()).SlotOccupation;
				}
			}

			SCUnit scUnit = (SCUnit)this.PartsAttributes.SCObject;

			// The SCUnit's SlotOccupation is overwritten only when it has no profile property, or
			// when its profile condition is neither NOT_PROFILE nor PROFILE_NOT_PUBLISH;
			// unregistered or unpublished units keep their stored value.
			SCPropertyProfile profile = scUnit.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
			if (profile != null)
			{
				if (ProfileCondition.NOT_PROFILE != profile.ProfileCondition && ProfileCondition.PROFILE_NOT_PUBLISH != profile.ProfileCondition)
				{
					scUnit.SlotOccupation = slotOccupation;
				}
			}
			else
			{
				scUnit.SlotOccupation = slotOccupation;
			}

			// The IO number is reset to 0 on every initialization, reloads included.
			scUnit.IONumber = 0;

			// 所属するModelがnull の場合は Synfusionウィンドウが生成されていないと判断し、
			// 以後の処理(位置情報の更新)を行わない。（リストの追加、ソートを行わない）
			if (this.ShapeNode.Root != null)
			{
				((QnXModel)this.ShapeNode.Root).UpdateNodeCollection.Add(this.ShapeNode);
			}

			// ノードの文字表示情報を設定
			QnXUnitInfo specificInfo = this.PartsAttributes.SpecificUnitInfo as QnXUnitInfo;
			// Padding, font orientation and font colour are applied only when the node is a
			// BaseBitmapImage and the unit has QnXUnitInfo; otherwise the display settings stay as
			// they were.
			BaseBitmapImage bitmap = this.ShapeNode as BaseBitmapImage;
			if (bitmap != null && specificInfo != null)
			{
				bitmap.SetDisplayInfo(specificInfo.UnitDispPadding, specificInfo.UnitDispFontOrientation, specificInfo.UnitDispFontColor);
			}

			// ZオーダをSCObjectに設定
			scUnit.DrawOrder = this.ShapeNode.ZOrder;

			// ノードに表示する画像を設定
			this.SetImage();

			// ユニットラベル文字列を作成
			this.CreateUnitLabelstring();
		}

		/// <summary>
		/// プロパティが変わった時の処理を行う
		/// </summary>
		public override void ChangeProperty()
		{
			// A property change only rebuilds the unit label; the image, slot occupation and ports
			// are not refreshed here.
			this.CreateUnitLabelstring();
		}

		/// <summary>
		/// ツールチップ文字列を取得
		/// </summary>
		/// <returns>ツールチップ文字列</returns>
		public override string GetToolTipHint()
		{
			// The tooltip is built in a fixed order: profile status lines, a joint error when one
			// applies, the unit type name, and the object name followed by the object ID; each
			// block ends with IDS_ALL_PARAGRAPH.
			StringBuilder toolTipStr = new StringBuilder();
			SCUnit scUnit = (this.PartsAttributes.GetObject()) as SCUnit;
			if (scUnit == null)
			{
				throw new NullReferenceException();
			}

			// Status lines are added only for unregistered (status 1) or unpublished (status 2)
			// profiles; a registered unit, or one without a profile property, gets none.
			SCPropertyProfile profile = this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
			if (profile != null)
			{
				if (ProfileCondition.NOT_PROFILE == profile.ProfileCondition)
				{
					toolTipStr.Append(MSGResources.IDS_TOOLTIP_NOTPROFLIE);
					toolTipStr.Append(MSGResources.IDS_ALL_PARAGRAPH);
					toolTipStr.Append(MSGResources.IDS_TOOLTIP_NOTPROFLIE_STATUS1);
					toolTipStr.Append(MSGResources.IDS_ALL_PARAGRAPH);
				}
				else if (ProfileCondition.PROFILE_NOT_PUBLISH == profile.ProfileCondition)
				{
					toolTipStr.Append(MSGResources.IDS_TOOLTIP_NOTPROFLIE);
					toolTipStr.Append(MSGResources.IDS_ALL_PARAGRAPH);
					toolTipStr.Append(MSGResources.IDS_TOOLTIP_NOTPROFLIE_STATUS2);
					toolTipStr.Append(MSGResources.IDS_ALL_PARAGRAPH);
				}
			}

			// ジョイントエラーの場合
			string errMessage = scUnit.ErrMessage;
			// The joint error is shown only when the unit has no base unit (ObjectIDOfBaseUnit is
			// 0) and its error message is not empty.
			if (0 == scUnit.ObjectIDOfBaseUnit && !string.IsNullOrEmpty(errMessage))
			{
				toolTipStr.Append(MSGResources.IDS_TOOLTIP_JOINT_ERROR);
				toolTipStr.Append(MSGResources.IDS_ALL_PARAGRAPH);
				toolTipStr.Append(errMessage);
				toolTipStr.Append(MSGResources.IDS_ALL_PARAGRAPH);
			}

			// ユニット型名
			toolTipStr.Append(MSGResources.IDS_TOOLTIP_TYPENAME);
			toolTipStr.Append(MSGResources.IDS_ALL_PARAGRAPH);
			// With a profile present, an empty type name falls back to the profile's FormName, and
			// an unregistered or unpublished unit always shows FormName through the
			// IDS_TOOLTIP_NOTPROFLIE_NAME format, replacing whatever name was found.
			string unitTypeName = this.PartsAttributes.UnitTypeName;
			if (profile != null)
			{
				if (string.Empty == unitTypeName)
				{
					unitTypeName = profile.FormName;
				}

				if (ProfileCondition.NOT_PROFILE == profile.ProfileCondition || ProfileCondition.PROFILE_NOT_PUBLISH == profile.ProfileCondition)
				{
					unitTypeName = string.Format(MSGResources.IDS_TOOLTIP_NOTPROFLIE_NAME, profile.FormName);
				}
			}

			toolTipStr.Append(unitTypeName);
			toolTipStr.Append(MSGResources.IDS_ALL_PARAGRAPH);

			// オブジェクト指示名
			string cID = this.GetObjectID();
			toolTipStr.Append(MSGResources.IDS_TOOLTIP_OBJECTNAME);
			toolTipStr.Append(MSGResources.IDS_ALL_PARAGRAPH);
			toolTipStr.Append(scUnit.ObjectName);
			toolTipStr.Append(cID);
			toolTipStr.Append(MSGResources.IDS_ALL_PARAGRAPH);

			// ブランクカバーの場合、コメントを付加する
			ProfileQnXConfigUnitParameter profileParam = (ProfileQnXConfigUnitParameter)this.PartsAttributes.GetConfigUnitParameter();
			// ModuleType 255 is the same value IsBlankCover checks; only in that case is the extra
			// comment appended and the text passed through DeleteEndOfLineParagraph before it is
			// returned.
			if (profileParam != null && 255 == profileParam.ModuleType)
			{
				toolTipStr.Append(this.GetToolTipHintComment());
				return DeleteEndOfLineParagraph(toolTipStr.ToString());
			}
			else
			{
				return toolTipStr.ToString();
			}
		}

		/// <summary>
		/// ForwardingObject(SCObject)を更新する
		/// </summary>
		public override void UpdateNodeBySCObject()
		{
			this.ChangeProperty();
		}

		/// <summary>
		/// ノードに表示する画像を設定する
		/// </summary>
		public override void SetImage()
		{
			// Both images come from GetUnitBitmap; the node switches between them according to
			// IsTextMode.
			Bitmap figureModeImage = null;
			Bitmap textModeImage = null;
			BaseBitmapImage bitmap = this.ShapeNode as BaseBitmapImage;
			AbstractDataManager dataManager = this.PartsAttributes.DataManager;

			// A node that is not a BaseBitmapImage, or a missing data manager, is reported with
			// NullReferenceException, and so is a missing image after the lookup.
			if (bitmap == null || dataManager == null)
			{
				throw new NullReferenceException();
			}

			this.GetUnitBitmap(out figureModeImage, out textModeImage);

			if (figureModeImage == null || textModeImage == null)
			{
				throw new NullReferenceException();
			}

			bitmap.FigureModeImage = figureModeImage;
			bitmap.TextModeImage = textModeImage;
			// Text mode follows the data manager's CanUnitDispay flag; the frame is then reset to
			// a 1-pixel black line.
			bitmap.IsTextMode = dataManager.CanUnitDispay;


			bitmap.LineStyle.LineWidth = 1f;
			bitmap.LineStyle.LineColor = BizDefine.FRAME_COLOR_BLACK;
		}

		/// <summary>
		/// コネクションの色を設定する
		/// </summary>
		public override void ChangeColor()
		{
			// index counts only the ports that received colour information and addresses the port
			// whose fill is set; colorIndex is the port's position in Ports and selects its entry
			// from GetColorIndexes.
			int index = 0;
			int colorIndex = 0;

			List<ColorInfo> colorIndexes = this.GetColorIndexes();
			foreach (Syncfusion.Windows.Forms.Diagram.ConnectionPoint con in ShapeNode.Ports)
			{
				colorIndex = ShapeNode.Ports.IndexOf(con);
				// GetColorIndexes returns one ColorInfo per connection type, in port order, so
				// this lookup expects that list to be at least as long as Ports.
				ColorInfo colorInfo = colorIndexes[colorIndex];

				if (colorInfo != null)
				{
					con.LineStyle.LineColor = colorInfo.Color;

					bool branchLineConnection = false;

					// The port fill takes the connection colour only when its first connection
					// belongs to a branch line connector whose head and tail are both attached;
					// every other port gets COLOR_EMPTY_PORT.
					if (con.Connections.Count > 0)
					{
						Syncfusion.Windows.Forms.Diagram.Node targetNode = con.Connections[0].Container;
						if (targetNode != null)
						{
							if (((IBaseShapeIF)targetNode).BizService is AbstractQnXPartsBranchLine)
							{
								if (((Syncfusion.Windows.Forms.Diagram.ConnectorBase)targetNode).TailEndPoint != null && ((Syncfusion.Windows.Forms.Diagram.ConnectorBase)targetNode).HeadEndPoint != null)
								{
									this.ShapeNode.Ports[index].FillStyle.ForeColor = colorInfo.Color;
									branchLineConnection = true;
								}
							}
						}
					}

					if (!branchLineConnection)
					{
						this.ShapeNode.Ports[index].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
					}
					branchLineConnection = false;
					index++;
				}
			}
		}

		/// <summary>
		/// Reports whether the first CCLink or CCLinkIEField connection point that has a unit
		/// parameter is linked to another object; the search stops at that parameter even if its
		/// RelatioinObjectID is 0.
		/// </summary>
		protected bool HasCCLinkUnit()
		{
			bool isCCUnit = false;
			SCPropertyConnectionPoint conInfoProp = this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
			if (conInfoProp == null)
			{
				return false;
			}

			uint ccObjectID = 0;
			for (int conIndex = 0; conIndex < conInfoProp.ConnectionTypeArray.Count; conIndex++)
			{
				if (ConnectPointType.CCLink == conInfoProp.ConnectionTypeArray[conIndex]
					|| ConnectPointType.CCLinkIEField == conInfoProp.ConnectionTypeArray[conIndex]
					)
				{
					SCParameterUnit paramUnit = this.PartsAttributes.GetObject().GetParameterInfo(ParameterType.EPARAMETERUNIT, conIndex) as SCParameterUnit;
					if (paramUnit != null)
					{
						ccObjectID = paramUnit.RelatioinObjectID;
						break;
					}
				}
			}
			// A non-zero relation ID means the port is linked; 0 covers both "no matching port"
			// and "matching port not linked".
			if (ccObjectID != 0)
			{
				isCCUnit = true;
			}

			return isCCUnit;
		}

		/// <summary>
		/// ポートに関連付く色情報インデックスのリストを返す
		/// </summary>
		/// <returns>インデックスリスト</returns>
		protected List<ColorInfo> GetColorIndexes()
		{
			// Produces one colour entry per connection type: from the connectable network types
			// when the object has no connection point property, otherwise from
			// ConnectionTypeArray; any type not listed maps to ColorIndex.SYSTEM.
			List<ColorInfo> colIndexes = new List<ColorInfo>();
			SCPropertyConnectionPoint conInfoProp = this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
			ColorIndex colIndex = ColorIndex.SYSTEM;

			// Without a connection point property, only the first network type of each list picks
			// the colour, and empty lists add no entry.
			if (conInfoProp == null)
			{
				foreach (List<NetworkType> networkType in this.PartsAttributes.GetConnectableNetworkTypes())
				{
					if (networkType.Count > 0)
					{
						switch (networkType[0])
						{
							case NetworkType.EETHERNET:
								colIndex = ColorIndex.Ethernet;
								break;
							case NetworkType.CCLINK_FIELD:
								colIndex = ColorIndex.CCLINK;
								break;
							case NetworkType.CCIEB_FIELD:
							case NetworkType.ECC_IE_FIELD:
								colIndex = ColorIndex.CCIEField;
								break;
							case NetworkType.EMELSECNET_H:
								colIndex = ColorIndex.MelsecnetH;
								break;
							case NetworkType.RS232C:
								colIndex = ColorIndex.Serial;
								break;
							case NetworkType.CCIEB_FIELD_NMETAL:
								colIndex = ColorIndex.CCLINK_IE_FIELD_NMETAL;
								break;
							case NetworkType.NETH_COAX:
								colIndex = ColorIndex.MELSECNET_H_COAX;
								break;
							case NetworkType.NETH_OPTICAL:
								colIndex = ColorIndex.MELSECNET_H_OPTICAL;
								break;
							case NetworkType.NETH_TWIST:
								colIndex = ColorIndex.MELSECNET_H_TWIST;
								break;
							case NetworkType.CCIEB_CONTROL:
							case NetworkType.ECC_IE_CONTROL:
								colIndex = ColorIndex.CCIEControl;
								break;
							case NetworkType.CCLINK_IETSN_NMETAL:
								colIndex = ColorIndex.CCLINK_IE_TSN_NMETAL;
								break;
							case NetworkType.ECC_IE_NEXUS:
								colIndex = ColorIndex.CCLinkIETSN;
								break;
							default:
								colIndex = ColorIndex.SYSTEM;
								break;
						}

						colIndexes.Add(this.PartsAttributes.DataManager.GetColorInfo(colIndex));
					}
				}
			}
			else
			{
				// Each connection type in ConnectionTypeArray adds exactly one entry, so the
				// result has as many entries as that array.
				foreach (ConnectPointType conType in conInfoProp.ConnectionTypeArray)
				{
					switch (conType)
					{
						case ConnectPointType.Ethernet:
							colIndex = ColorIndex.Ethernet;
							break;
						case ConnectPointType.CCLink:
							colIndex = ColorIndex.CCLINK;
							break;
						case ConnectPointType.CCLinkIEField:
							colIndex = ColorIndex.CCIEField;
							break;
						case ConnectPointType.MELSECNET_H:
							colIndex = ColorIndex.MelsecnetH;
							break;
						case ConnectPointType.SerialPort:
							colIndex = ColorIndex.Serial;
							break;
						case ConnectPointType.CCLinkIEFieldNMetal:
							colIndex = ColorIndex.CCLINK_IE_FIELD_NMETAL;
							break;
						case ConnectPointType.NETHcoax:
							colIndex = ColorIndex.MELSECNET_H_COAX;
							break;
						case ConnectPointType.NETHoptic:
							colIndex = ColorIndex.MELSECNET_H_OPTICAL;
							break;
						case ConnectPointType.NETHtwist:
							colIndex = ColorIndex.MELSECNET_H_TWIST;
							break;
						case ConnectPointType.DeviceNet:
							colIndex = ColorIndex.DEVICENET;
							break;
						case ConnectPointType.CCLinkBus:
							colIndex = ColorIndex.CCLINK_BUS;
							break;
						case ConnectPointType.CCLinkIEControl:
						case ConnectPointType.CCLinkIEControlMetal:
							colIndex = ColorIndex.CCIEControl;
							break;
						case ConnectPointType.CCLinkIETSNNMetal:
							colIndex = ColorIndex.CCLINK_IE_TSN_NMETAL;
							break;
						case ConnectPointType.CCLinkIETSN:
							colIndex = ColorIndex.CCLinkIETSN;
							break;
						default:
							colIndex = ColorIndex.SYSTEM;
							break;
					}

					colIndexes.Add(this.PartsAttributes.DataManager.GetColorInfo(colIndex));
				}
			}

			return colIndexes;
		}

		/// <summary>
		/// ConnectionPointLayoutを生成します
		/// </summary>
		protected override void CreateConnectionPointLayout()
		{
			// Nothing is built unless the node is a QnXBitmap, because CreateConnections belongs
			// to that type.
			QnXBitmap ShCon = this.ShapeNode as QnXBitmap;
			if (ShCon != null)
			{
				// 仕様コンフィグ情報
				QnXUnitInfo gunit = this.PartsAttributes.SpecificUnitInfo as QnXUnitInfo;
				ProfileQnXConfigUnitInfo profileInfo = this.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;

				// The first network interface string holds '&'-separated interface names; an
				// "ASLINK" unit gets no ports, and a "Robot_CPU" unit gets none until its
				// ConnectedProfileName is set.
				if (profileInfo != null && 0 != profileInfo.NetworkIFArray.Count)
				{
					char[] spChar = { '&' };
					// プロファイル情報取得
					string[] iFArray = profileInfo.NetworkIFArray[0][0].Split(spChar, StringSplitOptions.RemoveEmptyEntries);

					if (iFArray != null && 0 < iFArray.Length)
					{
						foreach (string sw in iFArray)
						{
							// CSPユニットは接続ポイントは作らない
							if ("ASLINK" == sw)
							{
								return;
							}
							// CPUユニットの場合、母回線を決定するまでポートを生成しない
							else if ("Robot_CPU" == sw && string.Empty == gunit.ConnectedProfileName)
							{
								return;
							}
						}
					}
				}

				List<ConnectionPointLayout> pointsList = new List<ConnectionPointLayout>();
				/// Profile情報を取得
				SCPropertyProfile profileCon = this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
				// For unregistered or unpublished profiles the port count is the number of
				// connection points in the SC object (0 without that property); otherwise it is
				// the number of profile network interfaces.
				int connectPointCount = 0;

				if (ProfileCondition.NOT_PROFILE == profileCon.ProfileCondition || ProfileCondition.PROFILE_NOT_PUBLISH == profileCon.ProfileCondition)
				{
					// 未登録・非公開の場合は、接続ポイント情報の数をコネクションポイント数とする
					SCPropertyConnectionPoint conInfoProp = this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
					if (conInfoProp != null)
					{
						connectPointCount = conInfoProp.ConnectionPointArray.Count;
					}
				}
				else
				{
					// 接続ポイントの数をコネクションポイント数とする
					connectPointCount = profileInfo.NetworkIFArray.Count;
				}

				// showableBranch becomes false when the first port's type (from the connection
				// point property, or else the first profile interface name) is one of the six
				// control, field or NETH types; the second port is then skipped in the loop below.
				bool showableBranch = true;
				SCPropertyConnectionPoint connectionPointProp = this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
				if (null != connectionPointProp)
				{
					if (0 < connectionPointProp.ConnectionPointArray.Count)
					{
						ConnectPointType cnctType = connectionPointProp.ConnectionTypeArray[0];
						if( ConnectPointType.CCLinkIEControl == cnctType || ConnectPointType.CCLinkIEControlMetal == cnctType || ConnectPointType.CCLinkIEField == cnctType || ConnectPointType.NETHoptic == cnctType || ConnectPointType.NETHcoax == cnctType || ConnectPointType.NETHtwist == cnctType)
						{
							showableBranch = false;
						}
					}
				}
				else
				{
					if (ProfileCondition.NOT_PROFILE != profileCon.ProfileCondition && ProfileCondition.PROFILE_NOT_PUBLISH != profileCon.ProfileCondition && 0 < profileInfo.NetworkIFArray.Count
							&& 0 < profileInfo.NetworkIFArray[0].Count)
					{
						char[] spChar = { '&' };
						string[] iFArray = profileInfo.NetworkIFArray[0][0].Split(spChar, StringSplitOptions.RemoveEmptyEntries);
						if (iFArray != null && 0 < iFArray.Length)
						{
							foreach (string sw in iFArray)
							{
								// 分岐ポートを作らない回線の場合
								if ( "CCLinkIEControl" == sw || "CCLinkIEControlMetal" == sw || "CCLinkIEField" == sw
									|| "NETHoptic" == sw || "NETHcoax" == sw || "NETHtwist" == sw )
								{
									showableBranch = false;
									break;
								}
							}
						}
					}
				}

				// Two ports are kept only when both have the same type or form an allowed pair:
				// Ethernet followed by CCLinkIEField, CCLinkIEControlMetal or CCLinkIETSN, or
				// CCLinkIETSN followed by Ethernet; any other mix sets the count to 0, so no ports
				// are created.
				if (2 == connectPointCount)
				{
					SCPropertyConnectionPoint conInfoProp = this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
					if (conInfoProp != null)
					{
						connectPointCount = conInfoProp.ConnectionPointArray.Count;

						// With a connection point property, its ConnectionPointArray count
						// replaces the profile count before the type pair is checked.
						if (2 == conInfoProp.ConnectionPointArray.Count)
						{
							ConnectPointType type0 = conInfoProp.ConnectionTypeArray[0];
							ConnectPointType type1 = conInfoProp.ConnectionTypeArray[1];

							if (type0 != type1)
							{
								if (ConnectPointType.Ethernet == type0)
								{
									if( ConnectPointType.CCLinkIEField != type1 && ConnectPointType.CCLinkIEControlMetal != type1 && ConnectPointType.CCLinkIETSN != type1)
									{
										connectPointCount = 0;
									}
								}
								else if (ConnectPointType.CCLinkIETSN == type0)
								{
									if (ConnectPointType.Ethernet != type1)
									{
										connectPointCount = 0;
									}
								}
								else
								{
									connectPointCount = 0;
								}
							}
						}
					}
					else
					{
						char[] spChar = { '&' };
						// Without that property, every interface name of the first entry is
						// compared with every name of the second; for example "CCLinkIETSN"
						// against "CCLinkIEField" breaks the allowed pairs and sets the count to
						// 0.
						string[] firstInterfaceArray = profileInfo.NetworkIFArray[0][0].Split(spChar, StringSplitOptions.RemoveEmptyEntries);
						string[] secondInterfaceArray = profileInfo.NetworkIFArray[1][0].Split(spChar, StringSplitOptions.RemoveEmptyEntries);

						if (firstInterfaceArray != null && 0 < firstInterfaceArray.Length && secondInterfaceArray != null && 0 < secondInterfaceArray.Length)
						{
							bool bConnectDiffrent = false;
							foreach (string firstInterface in firstInterfaceArray)
							{
								foreach (string secondInterface in secondInterfaceArray)
								{
									if (firstInterface != secondInterface)
									{
										if ("Ethernet" == firstInterface)
										{
											if (!("CCLinkIEControlMetal" == secondInterface || "CCLinkIEField" == secondInterface || "CCLinkIETSN" == secondInterface))
											{
												bConnectDiffrent = true;
											}
										}
										else if ("CCLinkIETSN" == firstInterface)
										{
											if (!("Ethernet" == secondInterface))
											{
												bConnectDiffrent = true;
											}
										}
										else
										{
											bConnectDiffrent = true;
										}
									}
									if (bConnectDiffrent)
									{
										connectPointCount = 0;
									}
								}
								if (bConnectDiffrent)
								{
									break;
								}
							}
						}
					}
				}

				// Each port reads its interface names from NetworkIFArray[i]; the secondary names
				// come from NetworkIF2ndArray only when that array has an entry for i.
				for (int i = 0; connectPointCount > i; i++)
				{
					ConnectionPointLayout point = new ConnectionPointLayout();

					char[] spChar = { '&' };
					string[] iFArray = profileInfo.NetworkIFArray[i][0].Split(spChar, StringSplitOptions.RemoveEmptyEntries);
					string[] iF2Array = new string[]{ string.Empty };

					if (i < profileInfo.NetworkIF2ndArray.Count)
					{
						iF2Array = profileInfo.NetworkIF2ndArray[i][0].Split(spChar, StringSplitOptions.RemoveEmptyEntries);
					}

					// 配線可能位置情報を作成する
					if (i == 0)
					{
						// The first port sits 8 pixels in from the right edge and 8 pixels below
						// the top, or 8 pixels above the bottom when one of its interfaces is
						// "Robot_CPU".
						point.PositionType = Syncfusion.Windows.Forms.Diagram.Position.Custom;
						float x = this.ShapeNode.BoundingRectangle.Size.Width - 8f;
						float y = 8f;

						if (iFArray != null && 0 < iFArray.Length)
						{
							foreach (string sw in iFArray)
							{
								// CPUポートは右下にする
								if ("Robot_CPU" == sw)
								{
									y = this.ShapeNode.BoundingRectangle.Size.Height - 8f;
									break;
								}
							}
						}
						point.Offset = new SizeF(x, y);
					}
					else
					{
						// Skipping index 1 leaves its slot empty while later ports keep their
						// positions based on i.
						if (1 == i && showableBranch == false)
						{
							continue;
						}
						point.PositionType = Syncfusion.Windows.Forms.Diagram.Position.Custom;
						float x = this.ShapeNode.BoundingRectangle.Size.Width - 8f;
						// Ports after the first are spaced 32 pixels apart: y is
						// 2*(8+(i-1)*16)+24, which gives 40 for i=1, 72 for i=2 and 104 for i=3.
						int run = 8 + ((i - 1) * 16);
						float y = (2 * run) + 16 + 8;
						point.Offset = new SizeF(x, y);
					}

					// The connection limit is the number of primary interface names plus the
					// number of secondary names when the first secondary name is not empty; for
					// example "Ethernet&CCLinkIEField" with no secondary names gives 2, and type
					// names are recorded only when the limit is above 1.
					point.ConnectionsLimit = iFArray.Length;
					if (0 < iF2Array.Length && string.Empty != iF2Array[0])
					{
						point.ConnectionsLimit += iF2Array.Length;
					}
					if (1 < point.ConnectionsLimit)
					{
						foreach (string unitIF in iFArray)
						{
							point.ConnectTypeInfo.Add(unitIF);
						}
						foreach (string unitIF2 in iF2Array)
						{
							point.ConnectTypeInfo.Add(unitIF2);
						}
					}

					pointsList.Add(point);
				}

				if (pointsList.Count > 0)
				{
					ShCon.CreateConnections(pointsList);
				}
			}
		}
		/// <summary>
		/// インスタンスのConfig情報(SystemConfigInfo or DefaultConfigInfo ) を取得する。
		/// </summary>
		/// <returns>Config情報</returns>
		public override ConfigInfo GetConfigInfo()
		{
			ConfigInfo configInfo = null;
			SCObject scObject = this.PartsAttributes.GetObject();
			ObjectType getObjectType = ObjectType.Unknown;
			int getNtwType = 0;

			// Returns null when ConnectedDiagram reports no connection; a ConfigInfo is created
			// only for a network unit whose network type is CCLINK_FIELD, ECC_IE_FIELD or
			// ECC_IE_NEXUS, each built the same way from the unit config ID and the reference ID.
			if (!ConnectedDiagram(out getObjectType, out getNtwType))
			{
				return configInfo;
			}

			// 配線先の回線がCCLink、CCLinkIEField、CCLinkIETSNの場合にConfig情報を作成する
			if (ObjectType.ENETWORKUNIT == getObjectType && (int)NetworkType.CCLINK_FIELD == getNtwType)
			{
				configInfo = new ConfigInfo(scObject.UnitConfigID, (uint)scObject.ObjectReferenceID);
			}
			if (ObjectType.ENETWORKUNIT == getObjectType && (int)NetworkType.ECC_IE_FIELD == getNtwType)
			{
				configInfo = new ConfigInfo(scObject.UnitConfigID, (uint)scObject.ObjectReferenceID);
			}
			if (ObjectType.ENETWORKUNIT == getObjectType && (int)NetworkType.ECC_IE_NEXUS == getNtwType)
			{
				configInfo = new ConfigInfo(scObject.UnitConfigID, (uint)scObject.ObjectReferenceID);
			}

			return configInfo;
		}

		/// <summary>
		/// ショートカットメニューの状態を取得する
		/// 機能概要：親クラスの共通処理にて管理せず、個別で取得する場合はこちらにて判定
		/// </summary>
		/// <param name="menuID"></param>
		/// <returns></returns>
		public override MenuStatus GetShortCutMenu(Utility.MenuKind menuID)
		{
			// メニューの値チェック
			if (!Enum.IsDefined(typeof(Utility.MenuKind), menuID))
			{
				// Menu values outside the MenuKind enum throw ArgumentOutOfRangeException before
				// any state is read.
				throw new ArgumentOutOfRangeException();
			}

			// メニューの状態初期化
			MenuStatus res = MenuStatus.Disable;

			switch (menuID)
			{
				case Utility.MenuKind.ModuleParameter:
					// 電源ユニットは無効
					if (this.IsPowerUnit())
					{
						res = MenuStatus.Disable;
					}
					else
					{
						res = MenuStatus.Enable;
					}
					break;
				// I/O assignment is disabled for units that IsGeneralUnitForBase reports
				// (UnknownUnit or EBASEUNIT), for power units and for blank covers.
				case Utility.MenuKind.IOAssignment:
					if (this.IsGeneralUnitForBase())
					{
						res = MenuStatus.Disable;
					}
					else
					{
						if (!this.IsPowerUnit())
						{
							res = MenuStatus.Enable;
						}
						else
						{
							res = MenuStatus.Disable;
						}

						// ブランクカバーは無効
						if (MenuStatus.Enable == res && this.IsBlankCover())
						{
							res = MenuStatus.Disable;
						}
					}
					break;
				case Utility.MenuKind.Conf:
					if (this.IsOpenConfigUnit(menuID))
					{
						// The first port is checked unless there are at least two connection
						// points and the first port has neither relation set, in which case the
						// second port is checked.
						int portIndex = 0;
						SCPropertyConnectionPoint conInfoProp = this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
						if (conInfoProp != null && conInfoProp.ConnectionPointArray.Count > 1)
						{
							// 1つ目のポートが未接続の場合は2つ目のポートを対象とする
							SCParameterUnit firstParam = this.PartsAttributes.GetObject().GetParameterInfo(ParameterType.EPARAMETERUNIT, portIndex) as SCParameterUnit;
							if (firstParam != null && firstParam.RelatioinObjectID == 0 && firstParam.RelatioinObjectID2 == 0)
							{
								portIndex = 1;
							}
						}

						SCParameterUnit paramUnit = this.PartsAttributes.GetObject().GetParameterInfo(ParameterType.EPARAMETERUNIT, portIndex) as SCParameterUnit;
						if (paramUnit == null)
						{
							res = MenuStatus.Disable;
						}
						else
						{
							// Each linked relation asks the diagram for the type of the related
							// system config; when both relations are set, the second result
							// overrides the first, and with neither set the result stays Disable.
							if (paramUnit.RelatioinObjectID != 0)
							{
								SystemConfigTypeEventArgs args = new SystemConfigTypeEventArgs();
								args.SystemConfigID = paramUnit.RelationUnitConfigID;
								((BaseModel)this.ShapeNode.Root).UserControlDiagram.GetSystemConfigType(args);
								if (args.ObjectType == ObjectType.SystemConfigNetwork)
								{
									res = MenuStatus.Enable;
								}
								else
								{
									res = MenuStatus.Disable;
								}
							}

							if (paramUnit.RelatioinObjectID2 != 0)
							{
								SystemConfigTypeEventArgs args2 = new SystemConfigTypeEventArgs();
								args2.SystemConfigID = paramUnit.RelationUnitConfigID2;
								((BaseModel)this.ShapeNode.Root).UserControlDiagram.GetSystemConfigType(args2);
								if (args2.ObjectType == ObjectType.SystemConfigNetwork)
								{
									res = MenuStatus.Enable;
								}
								else
								{
									res = MenuStatus.Disable;
								}
							}
						}
					}
					else
					{
						res = MenuStatus.Disable;
					}
					break;
				case Utility.MenuKind.ConfigJudgement:
				case Utility.MenuKind.ConfigSetting:
				case Utility.MenuKind.ConfigCheck:
					// These config menus always check the first port and are enabled only when the
					// related config is a SystemConfigUnit; otherwise the result keeps its initial
					// Disable.
					if (this.IsOpenConfigUnit(menuID))
					{
						int portIndex = 0;
						SCParameterUnit paramUnit = this.PartsAttributes.GetObject().GetParameterInfo(ParameterType.EPARAMETERUNIT, portIndex) as SCParameterUnit;
						if (paramUnit == null)
						{
							res = MenuStatus.Disable;
						}
						else
						{
							if (paramUnit.RelatioinObjectID != 0)
							{
								SystemConfigTypeEventArgs args = new SystemConfigTypeEventArgs();
								args.SystemConfigID = paramUnit.RelationUnitConfigID;
								((BaseModel)this.ShapeNode.Root).UserControlDiagram.GetSystemConfigType(args);
								if (args.ObjectType == ObjectType.SystemConfigUnit)
								{
									res = MenuStatus.Enable;
								}
								else
								{
									res = MenuStatus.Disable;
								}
							}

							if (paramUnit.RelatioinObjectID2 != 0)
							{
								SystemConfigTypeEventArgs args2 = new SystemConfigTypeEventArgs();
								args2.SystemConfigID = paramUnit.RelationUnitConfigID2;
								((BaseModel)this.ShapeNode.Root).UserControlDiagram.GetSystemConfigType(args2);
								if (args2.ObjectType == ObjectType.SystemConfigUnit)
								{
									res = MenuStatus.Enable;
								}
								else
								{
									res = MenuStatus.Disable;
								}
							}
						}
					}
					break;
				default:
					// All other menu kinds are left to the common handling in the base class.
					res = base.GetShortCutMenu(menuID);
					break;
			}

			return res;
		}

		/// <summary>
		/// 予約設定されているかどうかを返す
		/// 入力：なし
		/// 出力：bool
		/// </summary>
		public bool IsReserved()
		{
			// Reads the unit parameter without a port index; a missing parameter counts as not
			// reserved.
			SCParameterUnit param = ((SCUnit)this.PartsAttributes.SCObject).GetParameterInfo(ParameterType.EPARAMETERUNIT) as SCParameterUnit;
			return param != null && param.ReservationSetting;
		}

		/// <summary>
		/// Power_Unitかどうかを判定
		/// </summary>
		/// 入力：なし
		/// 出力：結果(bool)
		/// <returns></returns>
		public bool IsPowerUnit()
		{
			SCUnit scUnit = (SCUnit)this.PartsAttributes.SCObject;
			QnXUnitInfo qnxunit = (QnXUnitInfo)this.PartsAttributes.SpecificUnitInfo;
			ProfileQnXConfigUnitInfo profileInfo = this.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
			if (profileInfo == null)
			{
				return false;
			}
			// Reports true only for an EUNIT object whose profile has QnXConfigUnitType 1; a unit
			// without profile info is never treated as one.
			return scUnit.ObjectType == ObjectType.EUNIT && profileInfo.QnXConfigUnitType == 1;
		}

		/// <summary>
		/// CPUユニットかを判定
		/// 入力：なし
		/// 出力：結果(bool)
		/// </summary>
		public bool IsCPUUnit()
		{
			SCUnit scUnit = (SCUnit)this.PartsAttributes.SCObject;
			if (scUnit == null)
			{
				throw new ArgumentNullException();
			}

			bool res = false;

			// ECPUUNIT and Redundant_Cpu always count; UnknownUnit counts only when its UnitType
			// is 1 or 2.
			switch (scUnit.ObjectType)
			{
				case ObjectType.ECPUUNIT:
				case ObjectType.Redundant_Cpu:
					res = true;
					break;
				case ObjectType.UnknownUnit:
					if (scUnit.UnitType == 1 || scUnit.UnitType == 2)
					{
						res = true;
					}
					break;

			}
			return res;
		}

		/// <summary>
		/// ベース上の汎用ユニットかどうかを判定する
		/// 入力：なし
		/// 出力：結果(bool)
		/// </summary>
		public bool IsGeneralUnitForBase()
		{
			SCUnit qnxunit = (SCUnit)this.PartsAttributes.SCObject;
			if(qnxunit == null)
			{
				throw new ArgumentNullException();
			}

			bool res = false;

			// Only UnknownUnit and EBASEUNIT object types return true.
			ObjectType cloneResult = qnxunit.ObjectType;

			switch (cloneResult)
			{
				case ObjectType.UnknownUnit:
				case ObjectType.EBASEUNIT:
					res = true;
					break;
			}

			return res;
		}

		/// <summary>
		/// ブランクカバーかどうかを判定する
		/// 入力：なし
		/// 出力：結果(bool)
		/// </summary>
		public bool IsBlankCover()
		{
			bool result = false;
			// Profile parameters take precedence: with them, ModuleType 255 decides; without them,
			// the SC unit parameter's EPARAMETER_UNIT_TYPE_EMPTY type decides.
			ProfileQnXConfigUnitParameter profileParam = (ProfileQnXConfigUnitParameter)this.PartsAttributes.GetConfigUnitParameter();
			if (profileParam != null)
			{
				if (255 == profileParam.ModuleType)
				{
					result = true;
				}
			}
			else
			{
				SCParameterUnit qnxSCParamUnit = this.PartsAttributes.SCObject.GetParameterInfo(ParameterType.EPARAMETERUNIT) as SCParameterUnit;
				if (qnxSCParamUnit != null && qnxSCParamUnit.UnitType == ParameterUnitType.EPARAMETER_UNIT_TYPE_EMPTY)
				{
					result = true;
				}
			}

			return result;
		}

		/// <summary>
		/// Unregistered or unpublished units return the CommIFTypeID stored with the SC profile
		/// property; registered ones return the profile's value and throw NullReferenceException
		/// when no profile info exists.
		/// </summary>
		public virtual string GetUnitCommIFTypeID()
		{
			ProfileQnXConfigUnitInfo profileInfo = this.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
			string result = string.Empty;

			SCPropertyProfile profileCon = this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
			if (ProfileCondition.NOT_PROFILE == profileCon.ProfileCondition || ProfileCondition.PROFILE_NOT_PUBLISH == profileCon.ProfileCondition)
			{
				// 未登録・非公開の場合はユーザ登録時の値で更新する
				result = profileCon.CommIFTypeID;
			}
			else
			{
				if (profileInfo == null)
				{
					throw new NullReferenceException();
				}

				result = profileInfo.CommIFTypeID;
			}

			return result;
		}

		/// <summary>
		/// 自局かどうかを判定する
		/// 渡しパラメータ：なし
		/// 戻り値：判定内容
		/// </summary>
		public bool IsOwn()
		{
			SCUnit scSCUnit = (SCUnit)this.PartsAttributes.SCObject;
			// A missing SCUnit reads as "not own".
			return scSCUnit != null && scSCUnit.Own;
		}
		/// <summary>
		/// 専有スロットをintで返す
		/// 渡しパラメータ：なし
		/// 戻り値：専有スロット数
		/// </summary>
		public int GetNumOccupiedSlots()
		{
			int slotNum = 0;
			// Follows the same three-source order as InitializeNode and converts the unsigned
			// counts to int.
			ProfileQnXConfigUnitInfo profileInfo = (ProfileQnXConfigUnitInfo)this.PartsAttributes.GetProfileInfo();

			// プロファイル情報取得
			if (profileInfo != null)
			{
				slotNum = (int)profileInfo.NumOccupiedSlots;
			}
			else
			{
				SharedUnitListAllInfo shareInfo = (SharedUnitListAllInfo)this.PartsAttributes.SharedUnitInfo;
				if (shareInfo != null)
				{
					slotNum = shareInfo.OccupationSlotCount;
				}
				else
				{
					// This fallback uses the object's slot occupation, as InitializeNode does.
					slotNum = (int)(this.PartsAttributes.SCObject as SCUnit).SlotOccupation;
				}
			}

			return slotNum;
		}

		/// <summary>
		/// Config詳細設定ウィンドウを開けるかどうかの判定を行う
		/// 戻り値、判定結果（Bool値）
		/// </summary>
		public bool IsOpenConfigUnit(Utility.MenuKind menuID)
		{
			return false;
		}

		/// <summary>
		/// ポート別に回線名を持つようにする
		/// </summary>
		protected virtual void CreateConnectionPoint()
		{
			// Builds one station-number label per port that IsParameterDisplayUnit accepts, and
			// replaces ConnectionPointPropertyArray with the list.
			List<ConnectionPointProperty> conPoints = new List<ConnectionPointProperty>();
			if (this.ShapeNode.Ports.Count > 0)
			{
				List<ConnectionPointProperty> orgConPoints = this.PartsAttributes.SpecificUnitInfo.ConnectionPointProperties;

				if (orgConPoints != null)
				{
					// index advances only for accepted ports, so the n-th accepted port takes the
					// label offset of the n-th original connection point property.
					int index = 0;
					for (int i = 0; this.ShapeNode.Ports.Count > i; i++)
					{
						if (false == this.IsParameterDisplayUnit(true, i))
						{
							continue;
						}

						ConnectionPointProperty conProp = new ConnectionPointProperty();
						SCParameterUnit param = this.PartsAttributes.SCObject.GetParameterInfo(ParameterType.EPARAMETERUNIT, i) as SCParameterUnit;
						// A port without a unit parameter is labelled as station 1.
						uint stationNo = 1;

						if (param != null)
						{
							stationNo = param.StationNo;
						}

						// 局番側を生成
						StringBuilder stationStr = new StringBuilder();
						// The label is the station prefix, a paragraph break and the station
						// number, for example prefix, break and "3" for station 3.
						stationStr.Append(MSGResources.IDS_PREFIX_STATION_NO);
						stationStr.Append(MSGResources.IDS_ALL_PARAGRAPH);
						stationStr.Append(stationNo.ToString());

						conProp = new ConnectionPointProperty();
						conProp.PointType = PointType.Station;
						conProp.PointIndex = 1;
						conProp.LabelOffset = orgConPoints[index].LabelOffset;
						index++;
						conProp.StationNoString = stationStr.ToString();
						conProp.Visible = this.OptionInfo.ShowParameterInfo;
						conPoints.Add(conProp);

						this.ConnectionPointPropertyArray = conPoints;
					}
				}
			}
		}

		/// <summary>
		/// 回線情報を有するかを判定する
		/// 戻り値、判定内容
		/// </summary>
		/// <returns></returns>
		public virtual bool IsParameterDisplayUnit(bool bPointCheck, int iIndex = 0)
		{
			// Returns true when a connection type qualifies: CCLink only if HasCCLinkUnit is true,
			// and any other type except MELSECNET_H and the two NMetal types; with no connection
			// point property, the first network type of each list is tested in the same way.
			bool bSave = false;
			SCPropertyConnectionPoint conInfoProp = this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;

			int index = 0;
			if (conInfoProp == null)
			{
				List<List<NetworkType>> networkTypes = this.PartsAttributes.GetConnectableNetworkTypes();
				if (0 == networkTypes.Count)
				{
					return bSave;
				}

				foreach (List<NetworkType> networkType in networkTypes)
				{
					// With bPointCheck, entries before iIndex are skipped and the loop stops after
					// the entry at iIndex, so only that port is judged; for example [MELSECNET_H,
					// Ethernet] gives false for index 0 and true for index 1.
					if (bPointCheck)
					{
						if (index < iIndex)
						{
							index++;
							continue;
						}
						else if (index == iIndex)
						{
							index++;
						}
						else if (index > iIndex)
						{
							break;
						}
					}

					// Empty network type lists are passed over without affecting the result.
					if (networkType.Count > 0)
					{
						if (NetworkType.CCLINK_FIELD == networkType[0])
						{
							if (false == this.HasCCLinkUnit())
							{
								continue;
							}
							bSave = true;
							break;
						}
						else if (NetworkType.EMELSECNET_H != networkType[0] && NetworkType.CCIEB_FIELD_NMETAL != networkType[0] && NetworkType.CCLINK_IETSN_NMETAL != networkType[0])
						{
							bSave = true;
							break;
						}
					}
				}
			}
			else
			{
				if (0 == conInfoProp.ConnectionTypeArray.Count)
				{
					return bSave;
				}

				foreach (ConnectPointType cnctType in conInfoProp.ConnectionTypeArray)
				{
					if (bPointCheck)
					{
						if (index < iIndex)
						{
							index++;
							continue;
						}
						else if (index == iIndex)
						{
							index++;
						}
						else if (index > iIndex)
						{
							break;
						}
					}

					// An unlinked CCLink entry does not end the search, so in the whole-list mode
					// a later entry can still return true.
					if (ConnectPointType.CCLink == cnctType)
					{
						if (false == this.HasCCLinkUnit())
						{
							continue;
						}
						bSave = true;
						break;
					}
					else if (ConnectPointType.MELSECNET_H != cnctType
							  && ConnectPointType.CCLinkIEFieldNMetal != cnctType
							  && ConnectPointType.CCLinkIETSNNMetal != cnctType
					)
					{
						bSave = true;
						break;
					}
				}
			}

			return bSave;
		}
	}
}
