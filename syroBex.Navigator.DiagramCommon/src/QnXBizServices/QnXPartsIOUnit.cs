/*
 * Represents an I/O module on the diagram. InitializeNode builds the label, image, port layout and
 * port colours in that order, then attaches connection-point parameters by offset. ChangeColor
 * gives each port the colour at its own index, and fills it only when a fully attached branch line
 * is wired to it. The tooltip adds current and I/O lines to the base text, taken from the profile
 * property for standalone profiles and from the config profile info otherwise. Deletion and
 * refresh extend the base behaviour for attached part shapes and connection-point parameters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using syroBex.Navigator.DiagramCommon;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
	/// <summary>
	/// Shape for an I/O module; current draw and I/O points come from the profile property when
	/// standalone, or from the unit info otherwise.
	/// </summary>
	[Serializable]
	public class QnXPartsIOUnit : QnXPartsUnit
	{
		public QnXPartsIOUnit()
		{
		}
		public QnXPartsIOUnit(QnXPartsIOUnit src)
			: base(src)
		{
		}
		public override object Clone()
		{
			return new QnXPartsIOUnit(this);
		}
		public override void InitializeNode(bool isReLoad)
		{
			base.InitializeNode(isReLoad);
			// This check runs before any drawing work; later steps cast ShapeNode to QnXBitmap
			// without checking it again.
			if (!(PartsAttributes.GetObject() is SCUnit) || !(ShapeNode is QnXBitmap)) {
				throw new InvalidOperationException();
			}
			// Layout must exist before ChangeColor, because colouring walks ShapeNode.Ports.
			CreateUnitLabelstring();
			ShapeNode.DrawPorts = true;
			SetImage();
			CreateConnectionPointLayout();
			ChangeColor();
			QnXBitmap qnXBitmap = ShapeNode as QnXBitmap;
			// Parameters are attached only when the base call produced a
			// ConnectionPointPropertyArray; otherwise the ports carry no parameter info.
			if (CreateConnectionPoint()) {
				qnXBitmap.SetParameterInfoByOffset(ConnectionPointPropertyArray);
			}
		}
		public override ActionType GetDoubleClickAction(ref string strProjectName, ref uint uiPackageType)
		{
			ActionType result = ActionType.UNDEFINE;
			SCObject sCObject = PartsAttributes.GetObject();
			SCPropertyProfile sCPropertyProfile = PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
			// Standalone I/O profiles return UNDEFINE, the same value every other path returns.
			if (sCPropertyProfile != null && (ProfileCondition.IO_ALONE == sCPropertyProfile.ProfileCondition || ProfileCondition.SP_UNIT_IO_ALONE == sCPropertyProfile.ProfileCondition)) {
				return ActionType.UNDEFINE;
			}
			return result;
		}
		public override string GetToolTipHint()
		{
			StringBuilder stringBuilder = new StringBuilder();
			AbstractUnitInfo unitInfo = PartsAttributes.SpecificUnitInfo;
			ProfileQnXConfigUnitInfo profileQnXConfigUnitInfo = PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
			uint num = 0u;
			uint num2 = 0u;
			// The base tooltip comes first, and the current and I/O lines are added after it.
			stringBuilder.Append(base.GetToolTipHint());
			SCPropertyProfile sCPropertyProfile = PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
			// Assumes a profile property is present; a null value throws here.
			if (ProfileCondition.IO_ALONE == sCPropertyProfile.ProfileCondition || ProfileCondition.SP_UNIT_IO_ALONE == sCPropertyProfile.ProfileCondition) {
				num = sCPropertyProfile.CurrentConsumption;
				num2 = sCPropertyProfile.NumOfIO;
			} else {
				// When the profile is not standalone, GetProfileInfo must return a
				// ProfileQnXConfigUnitInfo, because a null from the as-cast is dereferenced here.
				num = profileQnXConfigUnitInfo.ConsumptionCurrent;
				num2 = profileQnXConfigUnitInfo.NumOfIO;
			}
			// A value of zero leaves the current line out. For example, a standalone profile with
			// CurrentConsumption 0 shows only the I/O line, if any.
			if (num > 0) {
				stringBuilder.Append(MSGResources.IDS_TOOLTIP_CURRENT_CONSUMPTION);
				stringBuilder.Append(MSGResources.IDS_ALL_PARAGRAPH);
				stringBuilder.Append(GetCurrentUintToString(num));
				stringBuilder.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_CU1);
				stringBuilder.Append(MSGResources.IDS_ALL_PARAGRAPH);
			}
			if (num2 > 0) {
				stringBuilder.Append(MSGResources.IDS_TOOLTIP_IO_POINT);
				stringBuilder.Append(MSGResources.IDS_ALL_PARAGRAPH);
				// The raw point count is appended as a number, followed by the I/O suffix
				// resource.
				stringBuilder.Append(num2);
				stringBuilder.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_IO1);
				stringBuilder.Append(MSGResources.IDS_ALL_PARAGRAPH);
			}
			stringBuilder.Append(GetToolTipHintComment());
			return DeleteEndOfLineParagraph(stringBuilder.ToString());
		}
		/// <summary>
		/// Wraps the base CreateConnectionPoint and reports success only when
		/// ConnectionPointPropertyArray is non-null after the call.
		/// </summary>
		private bool CreateConnectionPoint()
		{
			bool result = false;
			base.CreateConnectionPoint();
			if (ConnectionPointPropertyArray != null) {
				result = true;
			}
			return result;
		}
		public override void ChangeColor() {
			int num = 0;
			ColorInfo colorInfo;
			bool flag = false;
			IList<ColorInfo> colorIndexes = GetColorIndexes();
			int key = 0;
			// colorIndexes must hold at least as many entries as there are ports.
			foreach (ConnectionPoint port in ShapeNode.Ports) {
				key = ShapeNode.Ports.IndexOf(port);
				// Colours are matched by port position, so the third port takes colorIndexes[2].
				colorInfo = colorIndexes[key];
				port.LineStyle.LineColor = colorInfo.Color;
				if (port.Connections.Count > 0) {
					// num is always 0, so only the first connection is checked.
					Node container = port.Connections[num].Container;
					// The fill matches the line colour only for a branch line with both head and
					// tail attached. Any other connection, or no connection, gets the empty-port
					// fill below.
					if (container != null && ((IBaseShapeIF)container).BizService is AbstractQnXPartsBranchLine && ((ConnectorBase)container).TailEndPoint != null && ((ConnectorBase)container).HeadEndPoint != null) {
						port.FillStyle.ForeColor = colorInfo.Color;
						flag = true;
					}
				}
				if (!flag) {
					port.FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
				}
				// The flag is reset so the next port is judged on its own.
				flag = false;
			}
		}
		public override NodeCollection GetDeleteNodes()
		{
			AbstractUnitInfo unitInfo = PartsAttributes.SpecificUnitInfo;
			NodeCollection deleteNodes = base.GetDeleteNodes();
			// With labels on, attached part shapes and their pairs are deleted together with the
			// unit.
			if (unitInfo.LabelFlag) {
				foreach (Node item in GetConnectionNodes()) {
					IBasePartsShapeIF shape = item as IBasePartsShapeIF;
					if (shape != null) {
						deleteNodes.Add(item);
					}
					if (shape != null && shape.Pair != null) {
						deleteNodes.Add(shape.Pair);
					}
				}
			}
			return deleteNodes;
		}
		public override void UpdateNodeBySCObject()
		{
			// Properties are refreshed first, then connection-point parameters are reapplied as in
			// InitializeNode. Port layout and colours are not rebuilt here.
			ChangeProperty();
			if (CreateConnectionPoint()) {
				(ShapeNode as QnXBitmap).SetParameterInfoByOffset(ConnectionPointPropertyArray);
			}
		}
	}
}
