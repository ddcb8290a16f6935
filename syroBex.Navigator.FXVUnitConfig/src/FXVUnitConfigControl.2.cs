/*
 * Connects the diagram's input and model events to this control's handlers, then serves the
 * diagram through hit-testing, external notifications and project-assignment icons. Pasted nodes
 * have their project names and workspace-link import data cleared before project icons are
 * refreshed. Several operations raise events (join-unit check, other parameter values, rename,
 * system-config window update) and read results or error codes back from the event arguments that
 * listeners fill in. Project icons live on bitmap shapes as an icon plus an offset; one method
 * sets them from each unit's project name and another resets them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.Interface.Tool;

using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

using syroBex.Navigator.ConfigBase;

using syroBex.Navigator.FXVUnitConfig.Interface;
using syroBex.Navigator.FXVUnitConfig.Data;

namespace syroBex.Navigator.FXVUnitConfig
{
	/// <summary>
	/// FXVのユニット構成編集処理
	/// </summary>
	public partial class FXVUnitConfigControl : BaseUnitConfigControl,
												IFXVUserControlDiagram,
												IFXVMenuExternalNotify,
												IFXVEventExternalNotify
	{
		#region EventHandle登録
		/// <summary>
		/// BaseConfigControlで登録処理をした後に作られるインスタンスで
		/// 登録できないものを宣言する
		/// </summary>
		protected void AttachEventHandle()
		{
			// Subscribes the diagram's keyboard, drag-and-drop, mouse and wheel-zoom events, so
			// every such input on configDiagram reaches the FXVUnitConfig_ handlers.
			this.configDiagram.KeyDown += new KeyEventHandler(this.FXVUnitConfig_KeyDown);
			this.configDiagram.DragEnter += new DragEventHandler(this.FXVUnitConfig_DragEnter);
			this.configDiagram.DragDrop += new DragEventHandler(this.FXVUnitConfig_DragDrop);
			this.configDiagram.DragOver += new DragEventHandler(this.FXVUnitConfig_DragOver);
			this.configDiagram.DragLeave += new EventHandler(this.FXVUnitConfig_DragLeave);
			this.configDiagram.MouseDown += new MouseEventHandler(this.FXVUnitConfig_MouseDown);
			this.configDiagram.MouseUp += new MouseEventHandler(this.FXVUnitConfig_MouseUp);
			this.configDiagram.MouseMove += new MouseEventHandler(this.FXVUnitConfig_MouseMove);
			this.configDiagram.MouseWheelZoom += new Syncfusion.Windows.Forms.MouseWheelZoomEventHandler(this.FXVUnitConfig_MouseWheelZoom);
			// Model-level notifications (connections, vertices, pin points, properties, z-order,
			// size) come from Model.EventSink, while node collection changes and group changes use
			// their own sinks below.
			this.configDiagram.Model.EventSink.ConnectionsChanging += new CollectionExEventHandler(this.EventSink_ConnectionsChanging);
			this.configDiagram.Model.EventSink.ConnectionsChanged += new CollectionExEventHandler(this.EventSink_ConnectionsChanged);
			this.configDiagram.Model.EventSink.VertexChanging += new VertexChangingEventHandler(this.EventSink_VertexChanging);
			this.configDiagram.Model.EventSink.VertexChanged += new VertexChangedEventHandler(this.EventSink_VertexChanged);
			this.configDiagram.Model.EventSink.PinPointChanged += new PinPointChangedEventHandler(this.EventSink_PinPointChanged);
			this.configDiagram.Model.EventSink.PropertyChanged += new Syncfusion.Windows.Forms.Diagram.PropertyChangedEventHandler(this.EventSink_PropertyChanged);
			this.configDiagram.Model.EventSink.ZOrderChanging += new ZOrderChangingEventHandler(this.EventSink_ZOrderChanging);
			this.configDiagram.Model.EventSink.ZOrderChanged += new ZOrderChangedEventHandler(this.EventSink_ZOrderChanged);
			this.configDiagram.Model.EventSink.SizeChanged += new SizeChangedEventHandler(this.EventSink_SizeChanged);
			// NodeCollectionChanged is taken from the diagram's own EventSink, not the Model's,
			// unlike the subscriptions above.
			this.configDiagram.EventSink.NodeCollectionChanged += new CollectionExEventHandler(this.EventSink_NodeCollectionChanged);
			(this.configDiagram.Model.EventSink as BaseDocumentEventSink).GroupChanged += new GroupChangedEventHandler(this.EventSink_GroupChanged);
			(this.configDiagram.Controller.TextEditor as BaseTextEditor).EditEnd += new TextEditEventHandler(this.EventSink_TextEndEdit);
		}
		#endregion

		#region メソッドのオーバーライド
		/// <summary>
		/// Clears the project binding of a single node: GOT units and FX CPU units lose their
		/// project name, and any workspace-link file info is reset to not-imported with an empty
		/// path. Nodes without an SCObject are skipped.
		/// </summary>
		private void DeleteLinkImportData_Sub(Node node)
		{
			SCObject scObject = base.GetSCObject(node);
			if (scObject == null)
				return;

			SCGOTUnit gotUnit = scObject as SCGOTUnit;
			// Only a non-empty project name is reset, so a name that is already empty is never
			// reassigned.
			if ((gotUnit != null) && (gotUnit.ProjectName.Length != 0))
				gotUnit.ProjectName = String.Empty;

			SCFXCPUUnit fxvUnit = scObject as SCFXCPUUnit;
			if ((fxvUnit != null) && (fxvUnit.ProjectName.Length != 0))
				fxvUnit.ProjectName = String.Empty;

			// WSLINK情報を削除する
			SCPropertyLinkFileInfo linkFileInfo = (SCPropertyLinkFileInfo)scObject.GetPropertyInfo(PropertyType.PROPERTY_WSLINK_FILE_INFO);
			// Objects that carry no workspace-link property return null here and keep no link data
			// to clear.
			if (linkFileInfo != null)
			{
				linkFileInfo.ImportFlg = false;
				linkFileInfo.WsLinkFilePath = String.Empty;
			}
		}
		/// <summary>
		/// Strips project and link-import data from pasted nodes. For a group only its direct
		/// children are processed, not the group node itself and not deeper levels.
		/// </summary>
		protected void DeleteLinkImportData(NodeCollection pasteodes)
		{
			foreach (Node node in pasteodes)
			{
				if (node is BaseGroup)
				{
					BaseGroup group = node as BaseGroup;
					for (int i = 0; i < group.Nodes.Count; i++)
					{
						Node childNode = group.Nodes[i];
						this.DeleteLinkImportData_Sub(childNode);
					}
				}
				else
				{
					this.DeleteLinkImportData_Sub(node);
				}
			}
			// Refreshes project icons for the pasted nodes only when the project-assign option is
			// on and CanUnitDispay is false.
			if (this.DataManager.OptionInfo.ShowProjectAssign && !this.DataManager.CanUnitDispay)
			{
				this.SetShowProjectAssign(pasteodes);
			}
		}
		
		/// <summary>
		/// 他のモジュールのパラメータ設定を取得して、
		/// 除外のターゲット等以外の値を取得する
		/// </summary>
		/// <param name="scObject">パラメータ設定を持っているオブジェクト</param>
		/// <param name="uiExcludeFlg">パラメータのExclude_Targetの値</param>
		/// <returns>除外せずに、ユニット構成が持っているパラメータ値リスト</returns>
		private List<ParameterValue> GetParameterValue(SCObject scObject, uint uiExcludeFlg)
		{
			// Collects the parameter values of the given object from listeners: the event carries
			// the object ID and exclude flag, and the listener fills listParameterValue, which is
			// copied into a new list.
			List<ParameterValue> valueList = new List<ParameterValue>();

			GetOtherParameterValueEventArgs eventArgs = new GetOtherParameterValueEventArgs();
			eventArgs.uiObjectID = scObject.ObjectID;
			eventArgs.ExcludeFlg = uiExcludeFlg;
			this.OnGetOtherParameterValueEvent(eventArgs);

			valueList.AddRange(eventArgs.listParameterValue);

			return valueList;
		}
		#region IBaseUserControlDiagramのメソッドのオーバーライド

		/// <summary>
		/// Default returns an empty list; derived controls can override this and AfterPasteUnit to
		/// map pasted nodes back to their copy sources.
		/// </summary>
		protected virtual List<uint> GetCopySourceIdFromNode(NodeCollection pasteNodeCollention)
		{
			List<uint> objectIDList = new List<uint>();
			return objectIDList;
		}
		protected virtual void AfterPasteUnit(NodeCollection pasteNodeCollention, List<uint> copySourceIdList)
		{

		}

		/// <summary>
		/// Returns the topmost node under the point. When that node is a group, only a child under
		/// the point is returned; clicking a group's empty area yields null rather than the group.
		/// </summary>
		protected override Syncfusion.Windows.Forms.Diagram.Node GetNodesAtPoint(System.Drawing.PointF pt)
		{
			Node selectNode = null;
			NodeCollection nodes = Syncfusion.Windows.Forms.Diagram.HandlesHitTesting.GetAllNodesAtPoint(this.configModel, pt, true, true);
			if (0 < nodes.Count)
			{
				if (nodes.First is BaseGroup)
				{	//子ノードがクリックされたかを調べる
					BaseGroup group = nodes.First as BaseGroup;
					// Children are copied in their original order, so the index returned by
					// GetChildrenAtPoint also indexes group.Nodes.
					NodeCollection nd = new NodeCollection();
					nd.AddRange(group.Nodes);

					int i = group.GetChildrenAtPoint(nd, pt);
					if (i >= 0)
					{
						selectNode = group.Nodes[i];
					}
				}
				else
				{
					selectNode = nodes.First;
				}
			}
			return selectNode;
		}

		#endregion	//IBaseUserControlDiagram

		#region IFXUserControlDiagramのメソッドのオーバーライド

		protected virtual void ChangedParameter(List<List<SCObject>> scUpdateUnitList)
		{
		}
		#endregion	//IFXUserControlDiagram
		#endregion

		#region インターフェースの実装
		#region IBaseEventExternalNotifyの実装
		/// <summary>
		/// Asks a listener whether the source units may join the destination units and returns its
		/// error code. The out values keep false/0 unless the listener reports error code 0.
		/// </summary>
		public override int CheckJoinUnitForFX(List<UnitSpecificInfo> sourceUnitInfoList, List<UnitSpecificInfo> destUnitInfoList, out bool bCheckResult, out int iMaxCount, out int iIOScore)
		{
			// Starts at 1 so that a null argument or any other exception returns a non-zero error
			// code.
			int iError = 1;
			bCheckResult = false;
			iMaxCount = 0;
			iIOScore = 0;

			try
			{
				if ((sourceUnitInfoList == null) || (destUnitInfoList == null))
				{
					throw new ArgumentNullException();
				}

				CheckJoinUnitForFXEventArgs eventArgs = new CheckJoinUnitForFXEventArgs();
				eventArgs.SourceUnitInfoList = sourceUnitInfoList;
				eventArgs.TargetUnitInfoList = destUnitInfoList;
				this.OnCheckJoinUnitForFXVEvent(eventArgs);
				if (eventArgs.ErrorCode == 0)
				{
					bCheckResult = eventArgs.CheckRsult;
					iMaxCount = eventArgs.MaxCount;
					iIOScore = eventArgs.IOScore;
				}

				iError = eventArgs.ErrorCode;
			}
			catch (Exception e)
			{
				TraceLog.LogPrint(e);
				// The exception is logged and shown to the user with message id 25363 instead of
				// being rethrown.
				this.DataManager.ErrorMessageManager.ShowExceptionMessage(e, 25363, 0);
			}
			return iError;
		}
		#endregion

		#region IBaseUserControlDiagramの実装
		/// <summary>
		/// This control never treats a node as Trinity.
		/// </summary>
		public override bool IsTrinity(Node nodes)
		{
			return false;
		}
		#endregion

		#region IFXVMenuExternalNotifyの実装
		# region IBaseMenuExternalNotifyの実装
		/// <summary>
		/// Throws for a null node, an undefined ObjectType value or a node that is not an
		/// IBaseShapeIF. Returns false when the shape has no BizService; otherwise it compares the
		/// shape's SCObject.
		/// </summary>
		protected override bool IsEqualObjectType(Node node, ObjectType type)
		{
			bool equal = false;

			if (node == null)
			{
				throw new ArgumentNullException();
			}
			if (!Enum.IsDefined(typeof(ObjectType), type))
			{
				throw new ArgumentOutOfRangeException();
			}
			IBaseShapeIF baseShapeIF = node as IBaseShapeIF;
			if (baseShapeIF == null)
			{
				throw new NotSupportedException();
			}
			if (baseShapeIF.BizService != null)
			{
				equal = base.IsEqualObjectType(baseShapeIF.BizService.PartsAttributes.SCObject, type);
			}
			return equal;
		}
		#endregion	//IBaseExternalNotify

		/// <summary>
		/// Copies the unit key of the object's node (vendor code type, vendor code, unit
		/// configuration ID, form name) into the ref argument. The object must be present in
		/// configModel with FXVPartsAttributes, otherwise the lookup result or cast fails with an
		/// exception.
		/// </summary>
		public virtual void AddUnitSpecificInfoEx(SCObject scobject, ref UnitSpecificInfoEx unitspecifcInfoEx)
		{
			Node findNode = SCObjNodeCollection.SearchNode(this.configModel.Nodes, scobject.ObjectID);
			UnitKey unitkey = ((FXVPartsAttributes)((IBaseShapeIF)findNode).BizService.PartsAttributes).UnitKey;

			unitspecifcInfoEx.VendorCodeType = (uint)unitkey.VendorCodeType;
			unitspecifcInfoEx.VendorCode = (uint)unitkey.VendorCode;
			unitspecifcInfoEx.UnitConfigurationID = unitkey.UnitConfigurationID;
			unitspecifcInfoEx.FormName = unitkey.FormName;
		}
		#region IFXVEventExternalNotifyの実装
		// UnitConfigControlが所持する設定情報(FXVFrameDisplay)のInfomation_Display_Flagを返す
		public virtual bool GetUnitDisplayXYState()
		{
			// Returns DataManager.XYDisplay; if reading it throws, the exception is logged and
			// false is returned.
			bool bretXY = false;
			try
			{
				bretXY = DataManager.XYDisplay;

			}
			catch (Exception e)
			{
				TraceLog.LogPrint(e);
				return bretXY;
			}

			return bretXY;
		}
		#endregion
		/// <summary>
		/// Handles a unit rename. Nothing happens when the name is unchanged. A unit with a project
		/// gets its rename propagated through RenameObjectEvent, and the related units from the CPU
		/// parameters are sent to the system configuration window.
		/// </summary>
		protected override void ChangeObjectName(SCObject beforeSCObject, SCObject currentSCObject,
													IBaseShapeIF partsShape)
		{
			if ((beforeSCObject == null) || (currentSCObject == null))
			{
				throw new ArgumentNullException();
			}

			if (currentSCObject.ObjectName == beforeSCObject.ObjectName)
			{	//名称が変わっていないので、特に何もしない
				return;
			}

			string strProjectName = String.Empty;
			// The project name is read according to the object type; both TYPE_BASE_LESS_DBL and
			// TYPE_DOUBLE_ACPU_UNIT are read as SCBaselessCPUUnit, and other types keep an empty
			// name and skip the rename event.
			if (base.IsEqualObjectType(currentSCObject, ObjectType.TYPE_GOT_UNIT))
			{
				strProjectName = (currentSCObject as SCGOTUnit).ProjectName.ToString();
			}
			else if (base.IsEqualObjectType(currentSCObject, ObjectType.TYPE_BASE_LESS_DBL))
			{
				strProjectName = (currentSCObject as SCBaselessCPUUnit).ProjectName.ToString();
			}
			else if (base.IsEqualObjectType(currentSCObject, ObjectType.TYPE_DOUBLE_ACPU_UNIT))
			{
				strProjectName = (currentSCObject as SCBaselessCPUUnit).ProjectName.ToString();
			}
			else if (base.IsEqualObjectType(currentSCObject, ObjectType.TYPE_CPU_UNIT))
			{
				strProjectName = (currentSCObject as SCCPUUnit).ProjectName.ToString();
			}
			if (strProjectName != String.Empty)
			{	//プロジェクトが設定されている場合は、親伝搬処理も行う
				RenameObjectEventArgs eventArgs = new RenameObjectEventArgs();
				eventArgs.ObjectID = currentSCObject.ObjectID;
				this.OnRenameObjectEvent(eventArgs);
				// A non-zero listener error aborts the rename processing with an
				// ExternalNotifyException carrying message id 24839.
				if (eventArgs.ErrorCode != 0)
				{
					throw new ExternalNotifyException(eventArgs.ErrorCode, 24839);
				}
			}

			ObjectIdListEventArgs objectIDListArgs = new ObjectIdListEventArgs();
			SCPropertyConnectionPoint properConn_Point = partsShape.BizService.PartsAttributes.SCObject.GetPropertyInfo(
											PropertyType.EPROPERTYCONNECTIONPOINT)
											as SCPropertyConnectionPoint;
			if (properConn_Point != null)
			{
				// Each connection type index i selects the CPU parameter i. Both relation slots
				// are checked, and each non-zero relation adds its unit configuration ID. Example:
				// two connection types where parameter 0 has only RelatioinObjectID set and
				// parameter 1 has both set give three IDs.
				for (int i = 0; i < properConn_Point.ConnectionTypeArray.Count; i++)
				{
					SCParameterUnit parameterUnit = partsShape.BizService.PartsAttributes.GetObject().GetParameterInfo(ParameterType.PARAMETER_TYPE_CPU, i) as SCParameterUnit;
					if (parameterUnit != null)
					{
						if (parameterUnit.RelatioinObjectID != 0)
						{
							ConfigInfo chileconfigInfo = new ConfigInfo(parameterUnit.RelationUnitConfigID, parameterUnit.RelatioinObjectID);
							objectIDListArgs.IsClearBuffer = true;
							objectIDListArgs.ObjectIdList.Add(chileconfigInfo.UnitConfigID);
						}

						if (parameterUnit.RelatioinObjectID2 != 0)
						{
							ConfigInfo chileconfigInfo = new ConfigInfo(parameterUnit.RelationUnitConfigID2, parameterUnit.RelatioinObjectID2);
							objectIDListArgs.IsClearBuffer = true;
							objectIDListArgs.ObjectIdList.Add(chileconfigInfo.UnitConfigID);
						}
					}
				}

				// The update event is raised only when at least one related unit was found.
				if (0 < objectIDListArgs.ObjectIdList.Count)
				{
					this.OnUpdateSystemConfigWindowEvent(objectIDListArgs);
				}
			}
		}
		/// <summary>
		/// Managed components are disposed only on an explicit Dispose call, not from a finalizer,
		/// and base cleanup always runs after.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#endregion

		// プロジェクト表示ON・OFF
		public override void SetShowProjectAssign(NodeCollection nodes)
		{
			// Project icons are handled only in the NAVI application type and only when
			// ShowProjectAssign is available.
			if (MSFDefServiceMgr.APPTYPE_NAVI != this.AppType)
				return;
			if (null == this.ShowProjectAssign)
				return;
			foreach (Node node in nodes)
			{
				// Groups are processed recursively and text shapes are skipped.
				if (node is BaseGroup) {
					BaseGroup messageShape = (node as BaseGroup);
					SetShowProjectAssign(messageShape.Nodes);
				}
				else if (node is BaseText)
				{
					continue;
				}
				else
				{
					IBaseShapeIF shpapeIF = node as IBaseShapeIF;
					if (shpapeIF != null)
					{
						SCObject scObject = shpapeIF.BizService.PartsAttributes.GetObject();
						if (scObject != null)
						{
							string projectName = string.Empty;
							string paramName = string.Empty;
							ShowProjectAssignList showProjectList = null;
							SCPropertyProfileFXV profileFXV = scObject.GetPropertyInfo(PropertyType.PROPERTY_PROFILE_FXV) as SCPropertyProfileFXV;
							// Units with an FXV profile must be FX CPU units and look up their
							// icon settings by sub-series name. All others must be GOT units and
							// use the unit type name. Any other unit is skipped.
							if (profileFXV != null)
							{
								// FXVの場合は、FXVユニットかを調べる
								SCFXCPUUnit fxcpuUnit = scObject as SCFXCPUUnit;
								if (fxcpuUnit == null)
								{
									continue;
								}
								projectName = fxcpuUnit.ProjectName;
								paramName = profileFXV.SubSeriesName;

								showProjectList = ShowProjectAssign.GetShowProjectAssignSubSeriesFXV(paramName);
							}
							else
							{
								// FX・Qの場合は、GOT・CPUユニットかを調べる
								SCGOTUnit gotUnit = scObject as SCGOTUnit;
								if (gotUnit == null)
								{
									continue;
								}
								projectName = gotUnit.ProjectName;
								paramName = shpapeIF.BizService.PartsAttributes.UnitTypeName;

								showProjectList = ShowProjectAssign.GetShowProjectAssign(paramName);
							}
							if (showProjectList != null)
							{
								// プロジェクトの表示アイコンの取得
								float height = node.BoundingRectangle.Size.Height;
								// 表示位置の決定
								float offsetX = (8 * showProjectList.OffSetSide);		//ユニットの右から
								// Offsets are in steps of 8. Example: height 64, OffSetSide 2,
								// OffSetLength 3 give offsetX 16 and offsetY 64 − 24 = 40.
								float offsetY = (height - (8 * showProjectList.OffSetLength)); //ユニットの下から
								SizeF pictOffset = new SizeF(offsetX, offsetY);

								BaseBitmap bitmap = shpapeIF.BizService.ShapeNode as BaseBitmap;
								if (bitmap != null)
								{
									// プロジェクトの設定値により、画像を切り替える
									if (!string.IsNullOrEmpty(projectName))
									{
										// A non-empty project name shows the assigned icon;
										// otherwise the not-assigned icon is shown.
										bitmap.Projecticon = showProjectList.bmpAssignPrj;
									}
									else
									{
										bitmap.Projecticon = showProjectList.bmpNotAssignPrj;
									}
									bitmap.OffSet = pictOffset;
								}
							}
						}
					}
				}
			}
		}

		// プロジェクト表示初期化
		public override void InitializeProjectAssign(NodeCollection nodes)
		{
			// Clears every project icon and offset, recursing into groups. Unlike
			// SetShowProjectAssign it does not check the application type, and it writes a
			// property only when the value differs from the reset value.
			foreach (Node node in nodes)
			{
				if (node is BaseGroup) {
					BaseGroup messageShape = (node as BaseGroup);
					InitializeProjectAssign(messageShape.Nodes);
				}
				else
				{
					IBaseShapeIF shpapeIF = node as IBaseShapeIF;
					if (shpapeIF != null)
					{
						BaseBitmap bitmap = shpapeIF.BizService.ShapeNode as BaseBitmap;
						if (bitmap != null)
						{
							if (bitmap.Projecticon != null)
								bitmap.Projecticon = null;
							if (SizeF.Empty != bitmap.OffSet)
								bitmap.OffSet = SizeF.Empty;
						}
					}
				}
			}
		}
	}
}
