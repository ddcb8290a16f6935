/*
 * Backs a GOT-series unit on the diagram. It turns the unit's SCGOTUnit and its SCParameterGOT
 * channel list into editor behaviour: the double-click action, shortcut-menu states, tooltip text,
 * port colours, port types and port placement. Whether ProjectName is empty decides both the
 * double-click action and the menu states. Channels are tied to ports by a 1-based
 * ConnectPointPos, so channel position N is ShapeNode.Ports[N - 1]. ChangeColor, RecoverySCObject
 * and GetConnectPointType index the ports that CreateConnectionPointLayout creates through
 * CreateConnections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using syroBex.Navigator.DiagramCommon;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using Syncfusion.Windows.Forms.Diagram;
namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
	[Serializable]
	public class QnXPartsGOTSeries : QnXPartsCommonGOT
	{
		public QnXPartsGOTSeries()
		{
		}
		/// <summary>
		/// The class declares no fields of its own, so all copying is left to the base constructor;
		/// Clone relies on this.
		/// </summary>
		public QnXPartsGOTSeries(QnXPartsGOTSeries src)
			: base(src)
		{
		}
		/// <summary>
		/// A non-empty ProjectName yields GTD3_EXEC and fills both ref outputs. An empty one yields
		/// GTD3_NEW and clears the project name. The direct cast requires the attributes object to
		/// be an SCGOTUnit.
		/// </summary>
		public override ActionType GetDoubleClickAction(ref string strProjectName, ref uint uiPackageType)
		{
			ActionType aT;
			SCGOTUnit sCGOTUnit = (SCGOTUnit)PartsAttributes.GetObject();
			string projectName = sCGOTUnit.ProjectName;
			if (!string.IsNullOrEmpty(projectName))
			{
				aT = ActionType.GTD3_EXEC;
				uiPackageType = DZDefAAB.APP_TYPE_ELVIVIA_GTD3;
				strProjectName = projectName;
			}
			else
			{
				// uiPackageType is not assigned on this branch, so the caller's value passes back
				// unchanged.
				aT = ActionType.GTD3_NEW;
				strProjectName = null;
			}
			return aT;
		}
		/// <summary>
		/// Builds the tooltip as label/value sections, each ended by IDS_ALL_PARAGRAPH. The project
		/// section appears only when a project name is set, and the current section only when
		/// ConsumptionCurrent is positive. The text then goes through DeleteEndOfLineParagraph.
		/// </summary>
		public override string GetToolTipHint()
		{
			StringBuilder stringBuilder = new StringBuilder();
			SCGOTUnit sCGOTUnit = PartsAttributes.GetObject() as SCGOTUnit;
			// Using an as-cast plus an explicit throw means a non-SCGOTUnit object surfaces as
			// NullReferenceException, not InvalidCastException.
			if (sCGOTUnit == null) {
				throw new NullReferenceException();
			}
			stringBuilder.Append(MSGResources.IDS_TOOLTIP_TYPENAME);
			stringBuilder.Append(MSGResources.IDS_ALL_PARAGRAPH);
			stringBuilder.Append(PartsAttributes.UnitTypeName);
			stringBuilder.Append(MSGResources.IDS_ALL_PARAGRAPH);
			stringBuilder.Append(MSGResources.IDS_TOOLTIP_OBJECTNAME);
			stringBuilder.Append(MSGResources.IDS_ALL_PARAGRAPH);
			stringBuilder.Append(sCGOTUnit.ObjectName);
			// The object ID is appended directly after the object name, with no separator.
			stringBuilder.Append(GetObjectID());
			stringBuilder.Append(MSGResources.IDS_ALL_PARAGRAPH);
			if (!string.IsNullOrEmpty(sCGOTUnit.ProjectName)) {
				stringBuilder.Append(MSGResources.IDS_TOOLTIP_PROJECT);
				stringBuilder.Append(MSGResources.IDS_ALL_PARAGRAPH);
				stringBuilder.Append(sCGOTUnit.ProjectName);
				stringBuilder.Append(MSGResources.IDS_ALL_PARAGRAPH);
			}
			SharedUnitListAllInfo sharedUnitListAllInfo = PartsAttributes.SharedUnitInfo as SharedUnitListAllInfo;
			if (sharedUnitListAllInfo == null) {
				throw new NullReferenceException();
			}
			// A zero or negative consumption leaves the whole current section out of the tooltip.
			if (sharedUnitListAllInfo.ConsumptionCurrent > 0) {
				stringBuilder.Append(MSGResources.IDS_TOOLTIP_CURRENT_CONSUMPTION);
				stringBuilder.Append(MSGResources.IDS_ALL_PARAGRAPH);
				stringBuilder.Append(GetCurrentUintToString(sharedUnitListAllInfo.ConsumptionCurrent));
				stringBuilder.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_CU1);
				stringBuilder.Append(MSGResources.IDS_ALL_PARAGRAPH);
			}
			stringBuilder.Append(GetToolTipHintComment());
			return DeleteEndOfLineParagraph(stringBuilder.ToString());
		}
		/// <summary>
		/// With channel data present, each channel whose IF is nonzero colours its port by network
		/// type. When that port's first connection is a branch line with both ends attached, the
		/// colour can come from the CPU unit at either end of the cable. Other connections get the
		/// empty-port fill. Without channel data, only port 0 is greyed.
		/// </summary>
		public override void ChangeColor() {
			NetworkType networkType = NetworkType.PPNUnknown;
			ColorIndex index = ColorIndex.NO_CONNECTION;
			if (PartsAttributes.GetObject().ParameterInfoArray.Count > 0) {
				SCParameterGOT sCParameterGOT = PartsAttributes.GetObject().GetParameterInfo(ParameterType.EPARAMETERGOT) as SCParameterGOT;
				if (sCParameterGOT == null) {
					// With no GOT parameter, no port is recoloured.
					return;
				}
				foreach (SCParameterCH item in sCParameterGOT.CHArray) {
					// Channels with IF 0 are skipped, leaving their ports as they were.
					if (item.IF != 0) {
						QnXCheckConnection qnXCheckConnection = new QnXCheckConnection();
						networkType = qnXCheckConnection.GetNetworkTypeByCSCParameterCH(item);
						ColorInfo colorInfo;
						// An unknown network type gets pure green built here rather than an entry
						// from DataManager.
						if (networkType == NetworkType.PPNUnknown) {
							colorInfo = new ColorInfo();
							colorInfo.Color = System.Drawing.Color.FromArgb(0, 255, 0);
						} else {
							index = GetColorIndexByNetworkType(networkType);
							colorInfo = PartsAttributes.DataManager.GetColorInfo(index);
						}
						// ConnectPointPos is 1-based; for example, ConnectPointPos 3 colours
						// Ports[2].
						ShapeNode.Ports[(int)(item.ConnectPointPos - 1)].LineStyle.LineColor = colorInfo.Color;
						// Only driver 8 with a ConnectPointPos2 of at least 1 colours a second
						// port.
						if (item.Driver == 8 && item.ConnectPointPos2 >= 1) {
							ShapeNode.Ports[(int)(item.ConnectPointPos2 - 1)].LineStyle.LineColor = colorInfo.Color;
						}
						// A port without connections keeps its new line colour and gets no fill
						// change.
						if (ShapeNode.Ports[(int)(item.ConnectPointPos - 1)].Connections.Count <= 0) {
							continue;
						}
						// Only the first connection of the port is examined.
						Node container = ShapeNode.Ports[(int)(item.ConnectPointPos - 1)].Connections[0].Container;
						if (((IBaseShapeIF)container).BizService is AbstractQnXPartsBranchLine && ((ConnectorBase)container).TailEndPoint != null && ((ConnectorBase)container).HeadEndPoint != null) {
							SCNetworkCable sCNetworkCable = ((IBaseShapeIF)container).BizService.PartsAttributes.SCObject as SCNetworkCable;
							// Both cable object IDs must be nonzero before the end nodes are
							// looked up. ObjectID1's end wins if both are ECPUUNIT. If neither is,
							// index keeps this channel's network-type value, or, when that type
							// was unknown, whatever an earlier channel left or the initial
							// NO_CONNECTION.
							if (sCNetworkCable.ObjectID1 != 0 && sCNetworkCable.ObjectID2 != 0) {
								Node nodeForID = null;
								Node nodeForID2 = null;
								((IBaseUserControlDiagram)Model.QnXControlDiagram).GetNodeForObjectID(sCNetworkCable.ObjectID1, out nodeForID);
								((IBaseUserControlDiagram)Model.QnXControlDiagram).GetNodeForObjectID(sCNetworkCable.ObjectID2, out nodeForID2);
								SCObject sCObject = ((IBaseShapeIF)nodeForID).BizService.PartsAttributes.SCObject;
								SCObject sCObject2 = ((IBaseShapeIF)nodeForID2).BizService.PartsAttributes.SCObject;
								if (sCObject.ObjectType == ObjectType.ECPUUNIT) {
									SCNetworkBase sCNetworkBase = sCObject as SCNetworkBase;
									index = GetColorIndexByNetworkType(sCNetworkBase.NetworkType);
								} else if (sCObject2.ObjectType == ObjectType.ECPUUNIT) {
									SCNetworkBase sCNetworkBase2 = sCObject2 as SCNetworkBase;
									index = GetColorIndexByNetworkType(sCNetworkBase2.NetworkType);
								}
								// This replaces any earlier colour, including the green fallback,
								// with the DataManager colour for index.
								colorInfo = PartsAttributes.DataManager.GetColorInfo(index);
							}
							// The second port gets a fill colour here; its line colour stays the
							// one set earlier.
							ShapeNode.Ports[(int)(item.ConnectPointPos - 1)].LineStyle.LineColor = colorInfo.Color;
							if (item.Driver == 8 && item.ConnectPointPos2 >= 1) {
								ShapeNode.Ports[(int)(item.ConnectPointPos2 - 1)].FillStyle.ForeColor = colorInfo.Color;
							}
						} else {
							// Any connection that is not a fully attached branch line marks the
							// port fill as empty, while the line keeps the network colour.
							ShapeNode.Ports[(int)(item.ConnectPointPos - 1)].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
							if (item.Driver == 8 && item.ConnectPointPos2 >= 1) {
								ShapeNode.Ports[(int)(item.ConnectPointPos2 - 1)].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
							}
						}
					}
				}
			} else if (ShapeNode.Ports.Count != 0) {
				// Only the first port is styled when the object has no parameters.
				ColorInfo colorInfo2 = PartsAttributes.DataManager.GetColorInfo(ColorIndex.GRAY);
				ShapeNode.Ports[0].LineStyle.LineColor = colorInfo2.Color;
				ShapeNode.Ports[0].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
			}
		}
		/// <summary>
		/// Writes each port's connected object ID back into the channel whose ConnectPointPos is
		/// the port index plus one. Unconnected ports and null containers write 0. For example,
		/// Ports[1] attached to a node whose object ID is 42 sets 42 on the channel at position 2.
		/// A port with no matching channel changes nothing.
		/// </summary>
		public override void RecoverySCObject()
		{
			int num = 0;
			uint connectionObjectID = 0u;
			SCParameterGOT sCParameterGOT = PartsAttributes.GetObject().GetParameterInfo(ParameterType.EPARAMETERGOT) as SCParameterGOT;
			if (sCParameterGOT == null) {
				return;
			}
			foreach (BaseConnectionPoint port in ShapeNode.Ports) {
				num = 0;
				connectionObjectID = 0u;
				// Only the first connection of a port counts.
				if (port.Connections.Count > 0) {
					Node container = port.Connections[0].Container;
					if (container == null) {
						num = ShapeNode.Ports.IndexOf(port);
						connectionObjectID = 0u;
					} else {
						num = ShapeNode.Ports.IndexOf(port);
						connectionObjectID = ((IBaseShapeIF)container).BizService.PartsAttributes.GetObject().ObjectID;
					}
				} else {
					num = ShapeNode.Ports.IndexOf(port);
					connectionObjectID = 0u;
				}
				foreach (SCParameterCH cH in sCParameterGOT.CHArray) {
					if (cH.ConnectPointPos == num + 1) {
						cH.ConnectionObjectID = connectionObjectID;
						// Only the first channel with that position is updated.
						break;
					}
				}
			}
		}
		public override object Clone()
		{
			return new QnXPartsGOTSeries(this);
		}
		/// <summary>
		/// Launching a new GT Designer3 project is always disabled, and opening one is enabled only
		/// with a project name. The listed display, front-ordering and wire-deletion items are
		/// enabled only without a project. sCGOTUnit is read only in those cases, so the default
		/// path never touches it.
		/// </summary>
		public override MenuStatus GetShortCutMenu(MenuKind menuID)
		{
			SCGOTUnit sCGOTUnit = PartsAttributes.GetObject() as SCGOTUnit;
			MenuStatus result = MenuStatus.Enable;
			switch (menuID) {
			case MenuKind.MENU_ID_LAUNCHE_IN_GT_DESIGNER3_NEW:
				result = MenuStatus.Disable;
				break;
			case MenuKind.MENU_ID_LAUNCHE_IN_GT_DESIGNER3_EXEC:
				if (string.IsNullOrEmpty(sCGOTUnit.ProjectName)) {
					result = MenuStatus.Disable;
				} else {
					result = MenuStatus.Enable;
				}
				break;
			case MenuKind.MENU_ID_LAST_DISPLAYED_GOT_SCREEN:
			case MenuKind.MENU_ID_FRONT_FIGURE:
			case MenuKind.MENU_ID_FRONT_IMAGE:
			case MenuKind.MENU_ID_FRONT_UNIT:
			case MenuKind.MENU_ID_FRONT_WIRE:
			case MenuKind.MENU_ID_DELETE_ALL_WIRES_CONNECT_TO_SELECTED_CONNECTOR:
				if (string.IsNullOrEmpty(sCGOTUnit.ProjectName)) {
					result = MenuStatus.Enable;
				} else {
					result = MenuStatus.Disable;
				}
				break;
			default:
				result = base.GetShortCutMenu(menuID);
				break;
			}
			return result;
		}
		/// <summary>
		/// Maps a port to its type by the driver code of the channel whose ConnectPointPos (or, for driver 2050, ConnectPointPos2) equals
		/// the port's 1-based index; a port with no channel or an unlisted driver stays
		/// UNKNOWN_TYPE.
		/// </summary>
		public override ConnectPointType GetConnectPointType(BaseConnectionPoint port)
		{
			int num = 0;
			// A null port throws ArgumentNullException, and a port not on this shape throws
			// ArgumentException.
			if (port == null) {
				throw new ArgumentNullException();
			}
			num = ShapeNode.Ports.IndexOf(port);
			if (num < 0) {
				throw new ArgumentException();
			}
			ConnectPointType result = ConnectPointType.UNKNOWN_TYPE;
			SCObject sCObject = PartsAttributes.SCObject;
			SCParameterGOT sCParameterGOT = sCObject.GetParameterInfo(ParameterType.EPARAMETERGOT) as SCParameterGOT;
			int iPointPos = num + 1;
			// Find returns the first match, and a channel of any driver matches on
			// ConnectPointPos.
			SCParameterCH sCParameterCH = sCParameterGOT.CHArray.Find(delegate(SCParameterCH paramCH)
			{
				return paramCH.ConnectPointPos == iPointPos || (paramCH.Driver == 2050 && paramCH.ConnectPointPos2 == iPointPos);
			});
			if (sCParameterCH != null) {
				switch (sCParameterCH.Driver) {
				case 17u:
				case 18u:
				case 2260u:
					result = ConnectPointType.COM;
					break;
				case 2053u:
				case 2069u:
					result = ConnectPointType.ST;
					break;
				case 2054u:
					result = ConnectPointType.RUN;
					break;
				case 2102u:
					result = ConnectPointType.ERR;
					break;
				case 2055u:
					result = ConnectPointType.MNT;
					break;
				case 8u:
					result = ConnectPointType.GND;
					break;
				case 2050u:
					// Example: ConnectPointPos 4 and ConnectPointPos2 2. Port index 1 gives
					// position 2, the minimum, so GND; port index 3 gives position 4, the maximum,
					// so FG.
					if (iPointPos == Math.Min(sCParameterCH.ConnectPointPos, sCParameterCH.ConnectPointPos2)) {
						result = ConnectPointType.GND;
					} else if (iPointPos == Math.Max(sCParameterCH.ConnectPointPos, sCParameterCH.ConnectPointPos2)) {
						result = ConnectPointType.FG;
					}
					break;
				case 0u:
					// Driver 0 yields FG7 only when IF is 128; otherwise the port stays
					// UNKNOWN_TYPE.
					if (sCParameterCH.IF == 128) {
						result = ConnectPointType.FG7;
					}
					break;
				}
			}
			return result;
		}
		/// <summary>
		/// Builds custom-offset connection points from the unit's GOTPortType: four points for
		/// 2-pin, 3-pin and 5-pin connectors, one for FG and FG7, and two for NO_CONNECTOR. Any
		/// other type throws. It returns without creating ports when the shape is not a QnXBitmap
		/// or there is no UnitInfo.
		/// </summary>
		protected override void CreateConnectionPointLayout()
		{
			QnXBitmap qnXBitmap = ShapeNode as QnXBitmap;
			UnitInfo unitInfo = PartsAttributes.SpecificUnitInfo as UnitInfo;
			if (qnXBitmap == null || unitInfo == null) {
				return;
			}
			GOTPortType gOTPortType = unitInfo.GOTPortType;
			List<ConnectionPointLayout> list = new List<ConnectionPointLayout>();
			float width = ShapeNode.BoundingRectangle.Size.Width;
			float height = ShapeNode.BoundingRectangle.Size.Height;
			ConnectionPointLayout connectionPointLayout = new ConnectionPointLayout();
			switch (gOTPortType) {
			case GOTPortType.CONNECTOR_2PIN:
			case GOTPortType.CONNECTOR_3PIN:
				// Even j sits at x 72 and odd j mirrors it from the right edge; j 0 and 1 are on
				// the top row. Example with width 200 and height 100: (72,8), (128,8), (72,92),
				// (128,92).
				for (int j = 0; j < 4; j++) {
					connectionPointLayout = new ConnectionPointLayout();
					float x = 0f;
					float y = 0f;
					connectionPointLayout.PositionType = Position.Custom;
					if (j % 2 == 0) {
						x = 72f;
					} else {
						x = width - 72f;
					}
					if (j / 2 < 1) {
						y = 8f;
					} else {
						y = height - 8f;
					}
					connectionPointLayout.Offset = new System.Drawing.SizeF(x, y);
					connectionPointLayout.ConnectionsLimit = 0;
					list.Add(connectionPointLayout);
				}
				break;
			case GOTPortType.CONNECTOR_5PIN:
				// Here k 0 and 1 sit at x 72 and k 2 and 3 at x 8, with even k at the top. Example
				// with height 100: (72,8), (72,92), (8,8), (8,92).
				for (int k = 0; k < 4; k++) {
					connectionPointLayout = new ConnectionPointLayout();
					float x2 = 0f;
					float y2 = 0f;
					connectionPointLayout.PositionType = Position.Custom;
					if (k / 2 < 1) {
						x2 = 72f;
					} else {
						x2 = 8f;
					}
					if (k % 2 == 0) {
						y2 = 8f;
					} else {
						y2 = height - 8f;
					}
					connectionPointLayout.Offset = new System.Drawing.SizeF(x2, y2);
					connectionPointLayout.ConnectionsLimit = 0;
					list.Add(connectionPointLayout);
				}
				break;
			case GOTPortType.FG_CONNECTOR:
			case GOTPortType.FG7_CONNECTOR:
				// A single point at (8,8).
				for (int i = 0; i < 1; i++) {
					connectionPointLayout = new ConnectionPointLayout();
					float x3 = 0f;
					float y3 = 0f;
					connectionPointLayout.PositionType = Position.Custom;
					x3 = 8f;
					y3 = 8f;
					connectionPointLayout.Offset = new System.Drawing.SizeF(x3, y3);
					connectionPointLayout.ConnectionsLimit = 0;
					list.Add(connectionPointLayout);
				}
				break;
			case GOTPortType.NO_CONNECTOR:
				// Two points on the left edge: (8,8) and (8, height - 8).
				for (int m = 0; m < 2; m++) {
					connectionPointLayout = new ConnectionPointLayout();
					float x4 = 0f;
					float y4 = 0f;
					connectionPointLayout.PositionType = Position.Custom;
					switch (m) {
					case 0:
						x4 = 8f;
						y4 = 8f;
						break;
					case 1:
						x4 = 8f;
						y4 = height - 8f;
						break;
					}
					connectionPointLayout.Offset = new System.Drawing.SizeF(x4, y4);
					connectionPointLayout.ConnectionsLimit = 0;
					list.Add(connectionPointLayout);
				}
				break;
			default:
				throw new InvalidEnumArgumentException();
			}
			// Every case that does not throw adds at least one point, so this check always holds
			// here.
			if (list.Count > 0) {
				qnXBitmap.CreateConnections(list);
			}
		}
	}
}
