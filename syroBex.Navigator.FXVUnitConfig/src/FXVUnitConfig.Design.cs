/*
 * Handles dropping units onto the configuration diagram and reports the new objects to outside
 * listeners. OnDragEnter reads a unit key from the drag data, asks the parts factory for nodes and
 * keeps them in configModel.TempNodeCollection. DragEnterNotify then pins the first node under the
 * cursor. OnDragDrop takes those temporary nodes, runs the count and action checks, and inside one
 * model update and undo step assigns IDs, raises add or copy events and appends the nodes. Its
 * finally clears the drag state, so a drop with no earlier accepted DragEnter finds an empty
 * collection and does nothing.
 */
namespace syroBex.Navigator.FXVUnitConfig {
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Syncfusion.Windows.Forms.Diagram;
	using MSFData = syroBex.Navigator.Config.MSFData;
	using ConfigUtility = syroBex.Navigator.Config.Utility;
	using NVException = syroBex.Navigator.Config.NVException;
	using SyncfusionWrap = syroBex.Navigator.DiagramCommon.SyncfusionWrap;
	using UnitKey = syroBex.Navigator.Config.Data.UnitKey;

	//------------------------- Caution (Start) -------------------------
	// This class is customized from the class defined by the form editor.
	// If you change the class with the form editor, it may not work fine.
	//------------------------- Caution (End) -------------------------

	public partial class FXVUnitConfigControl {

		#region Component factory method
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		protected override void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(syroBex.Navigator.ConfigBase.Resources.BaseUnitConfigControl_RC));
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.configDiagram = new syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseDiagram(this.components);
			this.configModel = new syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseModel(this.components);
			((System.ComponentModel.ISupportInitialize)(this.configDiagram)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.configModel)).BeginInit();
			this.SuspendLayout();
			// 
			// toolTip
			// 
			toolTip.AutomaticDelay = 1000;
			toolTip.AutoPopDelay = 30000;
			toolTip.InitialDelay = 1000;
			toolTip.ReshowDelay = 200;
			// 
			// configDiagram
			// 
			this.configDiagram.AllowDrop = true;
			this.configDiagram.Controller.PasteOffset = new System.Drawing.SizeF(8F, 8F);
			this.configDiagram.Controller.PortHeadConnection = null;
			this.configDiagram.Controller.PortTailConnection = null;
			configDiagram.HScroll = true;
			this.configDiagram.LayoutManager = null;
			resources.ApplyResources(this.configDiagram, "configDiagram", syroBex.Navigator.FXVUnitConfig.Properties.Resources.Culture);
			this.configDiagram.Model = this.configModel;
			this.configDiagram.MouseWheelScrollLines = 1;
			this.configDiagram.Name = "configDiagram";
			this.configDiagram.ScrollGranularity = 0.03125F;
			this.configDiagram.ScrollVirtualBounds = ((System.Drawing.RectangleF)(resources.GetObject("configDiagram.ScrollVirtualBounds", syroBex.Navigator.FXVUnitConfig.Properties.Resources.Culture)));
			this.configDiagram.ShowRulers = false;
			configDiagram.SmartSizeBox = false;
			this.configDiagram.View.Grid.Color = System.Drawing.Color.Silver;
			this.configDiagram.View.Grid.GridStyle = GridStyle.Line;
			this.configDiagram.View.Grid.HorizontalSpacing = 8F;
			this.configDiagram.View.Grid.VerticalSpacing = 8F;
			this.configDiagram.View.MouseTrackingEnabled = false;
			this.configDiagram.View.PasteOffsetX = 0;
			this.configDiagram.View.PasteOffsetY = 0;
			this.configDiagram.View.ScrollVirtualBounds = ((System.Drawing.RectangleF)(resources.GetObject("configDiagram.View.ScrollVirtualBounds", syroBex.Navigator.FXVUnitConfig.Properties.Resources.Culture)));
			configDiagram.VScroll = true;
			configModel.AttacCheckResults = null;
			configModel.BackgroundStyle.Color = System.Drawing.Color.White;
			configModel.BackgroundStyle.ForeColor = System.Drawing.Color.Silver;
			configModel.BackgroundStyle.PathBrushStyle = PathGradientBrushStyle.RectangleCenter;
			configModel.CanUngroup = false;
			configModel.CheckManager = null;
			configModel.CopyMode = false;
			configModel.DocumentScale = ((PageScale)(resources.GetObject("configModel.DocumentScale", syroBex.Navigator.FXVUnitConfig.Properties.Resources.Culture)));
			configModel.DocumentSize = ((PageSize)(resources.GetObject("configModel.DocumentSize", syroBex.Navigator.FXVUnitConfig.Properties.Resources.Culture)));
			configModel.ErrorCode = null;
			configModel.ErrorManager = null;
			configModel.HighlightNode = null;
			configModel.HighlightNodeUnitSide = SyncfusionWrap.UnitSide.UnKnown;
			configModel.HighLightPorts = null;
			configModel.IsTextMode = false;
			configModel.LineRoutingEnabled = true;
			configModel.LineStyle.DashPattern = null;
			configModel.LineStyle.LineColor = System.Drawing.Color.Black;
			configModel.LogicalSize = new System.Drawing.SizeF(827F, 1169F);
			configModel.MainLinePoint = null;
			configModel.ModelErrorCode = 0;
			configModel.MoveUnitNodes = new System.Collections.ArrayList();
			configModel.OptimizeLineBridging = false;
			configModel.PartsFactory = null;
			configModel.RectDisplayPC = null;
			configModel.ShadowStyle.Color = System.Drawing.Color.FromArgb(((System.Int32)(128)), ((System.Int32)(105)), ((System.Int32)(105)), ((System.Int32)(105)));
			configModel.ShadowStyle.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(128)), ((System.Int32)(105)), ((System.Int32)(105)), ((System.Int32)(105)));
			configModel.UserControlDiagram = null;
			resources.ApplyResources(this, "$this", syroBex.Navigator.FXVUnitConfig.Properties.Resources.Culture);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.configDiagram);
			this.Name = "BaseUnitConfigControl";
			((System.ComponentModel.ISupportInitialize)(this.configDiagram)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.configModel)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Casts the base DataManager, so it throws InvalidCastException if DataManager holds any
		/// other non-null type.
		/// </summary>
		protected Data.FXVUnitConfigDataManager FXVDataManager {
			get {
				return (Data.FXVUnitConfigDataManager)this.DataManager;
			}
		}

		/// <summary>
		/// These four handlers only reject null arguments and forward to the overrides below, which
		/// check the arguments again.
		/// </summary>
		private void FXVUnitConfig_DragLeave(object sender, EventArgs e) {
			if (sender == null || e == null) {
				throw new ArgumentNullException();
			}
			this.OnDragLeave(sender, e);
		}

		private void FXVUnitConfig_DragOver(object sender ,DragEventArgs e){
			if( sender == null || e == null ){
				throw new ArgumentNullException();
			}
			this.OnDragOver(sender, e);
		}

		private void FXVUnitConfig_DragEnter(object sender, DragEventArgs e) {
			if (sender == null || e == null) {
				throw new ArgumentNullException();
			}
			this.OnDragEnter(sender, e);
		}


		private void FXVUnitConfig_DragDrop(object sender, DragEventArgs e) {
			if (sender == null || e == null) {
				throw new ArgumentNullException();
			}
			this.OnDragDrop(sender, e);
		}


		protected override void OnDragEnter(object sender, DragEventArgs e) {
			if (sender == null || e == null) {
				throw new ArgumentNullException();
			}

			// A failure while cancelling the current tool is only logged, so the drag still goes
			// on.
			try {
				this.OnCancelActiveTool();
			} catch (Exception ex) {
				ConfigUtility.TraceLog.LogPrint(ex);
			}

			// The effect starts at None, so every early return below refuses the drop; only a drag
			// made with the left mouse button alone gets past this point.
			e.Effect = DragDropEffects.None;
			if (Control.MouseButtons != MouseButtons.Left) {
				return;
			}

			// Clears selection, temporary nodes and error code left from an earlier drag, which
			// OnDragDrop and the count check would otherwise reuse.
			this.configDiagram.Controller.SelectionList.Clear();
			this.configModel.TempNodeCollection.Clear();
			this.configModel.ErrorCode = null;

			UnitKey unitKey = new UnitKey();
			bool bVisio = false;

			// Fills unitKey and bVisio from the dragged data; SetCreateUnitInfo records them
			// before the drop is checked.
			base.GetUnitKey(e.Data, ref unitKey, ref bVisio);

			this.SetCreateUnitInfo(unitKey, bVisio, null);

			// When the data manager refuses this unit, no nodes are built and TempNodeCollection
			// stays empty, which OnDragDrop reads as nothing to drop.
			if (!this.FXVDataManager.CanDropDiagram(unitKey)) {
				return;
			}

			e.Effect = DragDropEffects.Copy;

			// Make the items

			NodeCollection nodeCollection = 
				((Data.Factory.FXVUnitConfigPartsFactory)this.configModel.PartsFactory).CreateNodes(unitKey, bVisio);

			// Nodes that do not implement IBaseShapeIF are still kept in the collection but are
			// not initialized.
			foreach (var node in nodeCollection) {
				SyncfusionWrap.IBaseShapeIF baseShapeIF = node as SyncfusionWrap.IBaseShapeIF;
				if (baseShapeIF == null) {
					continue;
				}
				baseShapeIF.BizService.InitializeNode(false);
			}
			// This collection is what DragEnterNotify positions and OnDragDrop inserts.
			this.configModel.TempNodeCollection.AddRange(nodeCollection);

			DragEnterNotify(e);
		}

		protected override void OnDragDrop(object sender, DragEventArgs e) {
			if (sender == null || e == null) {
				throw new ArgumentNullException();
			}

			// Resetting CopyMode makes ApplyObjectData take the AddObjects path, not the copy
			// path.
			this.configModel.CopyMode = false;

			// Emptied so that, after the append, any entries in it can only be nodes changed by
			// this drop.
			this.configModel.UpdateNodeCollection.Clear();

			((SyncfusionWrap.BaseDiagramController)this.configDiagram.Controller).OnDragDrop(e);
			// The finally of this try always runs, even on early returns. It shows the tooltip at
			// the mouse position, clears the drag state and resets the highlight.
			try {
				if (this.configModel.TempNodeCollection.Count == 0) {
					return;
				}

				this.configDiagram.Focus();
				OnActiveWindowEvent(new MSFData.ExternalEventArgs());


				NodeCollection nodes = configModel.TempNodeCollection;
				// The action type comes from the first node; a failed link or image action ends
				// the drop before any model change.
				ConfigUtility.ActionType actionType = InsertUnitEvent(nodes.First);
				MSFData.SCPropertyLinkFileInfo linkInfo = null;

				if (actionType == ConfigUtility.ActionType.AddLink) {
					if (DropLinkFileAction(nodes.First, out linkInfo) == false) {
						return;
					}
				} else if (actionType == ConfigUtility.ActionType.ImageView) {
					if (DropImageFileAction(nodes.First) == false) {
						return;
					}
				}

				// A non-zero result from the count check ends the drop before BeginUpdate or the
				// undo step, so there is nothing to roll back.
				if (this.configModel.CheckManager.CheckUnitCountOver(nodes) != 0) {
					if ((object)this.configModel.ErrorCode != null) {
						this.DataManager.ErrorMessageManager.ShowMessageBoxForCheckConnectionError(this.configModel.ErrorCode);
					}
					return;
				}

				// Set once the undo step has begun, so the finally below ends it exactly once on
				// any exit path.
				bool bUndoBegun = false;
				try {
					// The inner finally pairs EndUpdate with BeginUpdate on every return path. The
					// undo step is ended after EndUpdate, on the success path further down or in
					// the finally below otherwise.
					try {
						this.configModel.BeginUpdate();
						this.m_UndoRedoManager.Begin();
						bUndoBegun = true;

						SetPinPoint(nodes);
						NodeCollection orgNodeCol = null;
						((SyncfusionWrap.IBaseShapeIF)nodes.First).BizService.GetObjectType();
						// A non-null MainLinePoint means the drop auto-connects, and the nodes
						// built for that connection are added to the ones being inserted. The
						// error message joins the manager's ErrorCd in hex with a fixed code in
						// hex.
						if (this.configModel.MainLinePoint != null) {
							orgNodeCol = this.CreateAutoConnectsNode(nodes.First);
							if (orgNodeCol == null) {
								ConfigUtility.TraceLog.LogOutput(65535, ConfigUtility.TraceType.Error);
								string strErrorCode = string.Format("{0:X}", 25604);
								string strMsfError = string.Format("{0:X}", this.DataManager.ErrorMessageManager.ErrorCd);
								this.DataManager.ErrorMessageManager.ShowErrorMessageBox(65535, new string[] { strMsfError + strErrorCode });
								return;
							}
							nodes.AddRange(orgNodeCol);
						}

						// Returning here still runs EndUpdate in the inner finally and ends the
						// undo step in the outer one.
						if (!CanAppendUnit(nodes)) {
							return;
						}
						this.ApplyObjectData(nodes, true);


						// linkInfo was set by DropLinkFileAction, which had to succeed for AddLink
						// to reach this point.
						if (actionType == ConfigUtility.ActionType.AddLink && !string.IsNullOrEmpty(linkInfo.LinkFilePath)) {
							try {
								SetLinkFileProperty(nodes.First, linkInfo);
							} catch (NVException.ExternalNotifyException ex) {
								DataManager.ErrorMessageManager.ShowErrorMessage(ex);
								// The temporary nodes have already been given IDs and reported by
								// ApplyObjectData, and this delete notification is sent for them
								// before the drop ends.
								DeleteObjectNotify(this.configModel.TempNodeCollection);
								return;
							}
						}

						if (this.DataManager.OptionInfo.ShowProjectAssign == true && this.DataManager.CanUnitDispay == false) {
							this.SetShowProjectAssign(nodes);
						}

						// A result of 0 is a failure. A connection error code is shown when the
						// model set one, otherwise a general error.
						if (this.configModel.AppendChildren(nodes, false) == 0) {
							if (this.configModel.ErrorCode != null) {
								this.DataManager.ErrorMessageManager.ShowMessageBoxForCheckConnectionError(this.configModel.ErrorCode);
							} else {
								ConfigUtility.TraceLog.LogOutput(25345, ConfigUtility.TraceType.Error);
								string strErrorCode = string.Format("{0:X}", 25345);
								string strMsfError = string.Format("{0:X}", this.DataManager.ErrorMessageManager.ErrorCd);
								this.DataManager.ErrorMessageManager.ShowErrorMessageBox(65535, new string[] { strMsfError + strErrorCode });
							}

							DeleteObjectNotify(this.configModel.TempNodeCollection);

							return;
						}
						// Only a dropped connector needs its connection points set.
						if (nodes.First is Syncfusion.Windows.Forms.Diagram.ConnectorBase) {
							this.SetConnectPoint(nodes.First);
						}
						this.ChangeAllNodeZOrder();
						// Joins the first auto-connect node to the first dropped node after
						// z-order has been updated.
						if (orgNodeCol != null) {
							this.TryConnect(orgNodeCol.First, nodes.First);
						}

					} finally {
						this.configModel.EndUpdate();

					}

					// A non-empty collection means the append changed existing nodes; the dropped
					// nodes are added, and all are reported as modified in one call.
					if (0 < this.configModel.UpdateNodeCollection.Count) {
						this.configModel.UpdateNodeCollection.AddRange(nodes);
						this.ModifyObjects(this.configModel.UpdateNodeCollection);
					}

					((SyncfusionWrap.IBaseShapeIF)nodes.First).BizService.GetObjectType();
					ChangeConnectionMainLine(nodes, ConnectType.Connect);
					if (actionType == ConfigUtility.ActionType.AddGOT) {
						this.DropGOTAction(nodes.First);
					} else if (actionType == ConfigUtility.ActionType.AddGU) {
						this.DropGeneralUnitAction();
					}
					this.DropTextAction(nodes.First);
					SetSelectObject(this.configDiagram.Controller.SelectionList);
					// Cleared before End so the finally does not end the undo step a second time.
					bUndoBegun = false;
					this.m_UndoRedoManager.End();

				} catch (NVException.ExternalNotifyException ex) {
					ConfigUtility.TraceLog.LogPrint(ex);
					this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25604);
				} finally {
					if (bUndoBegun) {
						this.m_UndoRedoManager.End();
					}
				}
				this.Refresh();
			} finally {
				PointF outPointF = new PointF(this.configDiagram.Controller.MouseLocation.X ,this.configDiagram.Controller.MouseLocation.Y);
				base.ShowToolTip(outPointF ,false);
				this.ClearDragDrop();
				this.configModel.InitHighlightUnitInfo();
			}
		}


		/// <summary>
		/// Group members are flattened one level so each gets an object ID, but the add or copy
		/// notification and the default font use the original list, in which groups appear as
		/// single nodes.
		/// </summary>
		protected override void ApplyObjectData(NodeCollection nodes, bool bSetFont) {
			if (nodes == null) {
				throw new ArgumentNullException();
			}

			NodeCollection nodeCollection = new NodeCollection();
			foreach (Node node in nodes) {
				SyncfusionWrap.BaseGroup baseGroup = node as SyncfusionWrap.BaseGroup;
				if (baseGroup != null) {
					foreach (Node groupNode in baseGroup.Nodes) {
						nodeCollection.Add(groupNode);
					}
				} else {
					nodeCollection.Add(node);
				}

			}
			this.GetObjectID(nodeCollection);

			if (configModel.CopyMode == false) {
				AddObjects(nodes, MSFData.OperationType.Branch);
				this.SetDefaultFont(nodes, bSetFont);
			} else {
				CopyObjectsFXV(nodes, MSFData.OperationType.Branch);
			}
			ChangeEffectsObjectCount(nodes);
		}


		/// <summary>
		/// Unlike ApplyObjectData, groups are not flattened, and ID assignment also gets the
		/// allocation map by reference.
		/// </summary>
		protected virtual void ApplyObjectDataForCopy(NodeCollection nodes, bool bSetFont, Dictionary<uint, uint> dictAllcationInfo) {
			if (nodes == null) {
				throw new ArgumentNullException();
			}

			this.GetObjectID(nodes, ref dictAllcationInfo);
			if (configModel.CopyMode == false) {
				AddObjects(nodes, MSFData.OperationType.Branch);
				this.SetDefaultFont(nodes, bSetFont);

			} else {
				CopyObjectsFXV(nodes, MSFData.OperationType.Branch);
			}
			ChangeEffectsObjectCount(nodes);
		}


		/// <summary>
		/// Raises the add event with the nodes' SC objects, and a non-zero ErrorCode set by a
		/// handler becomes an ExternalNotifyException.
		/// </summary>
		protected override void AddObjects(NodeCollection nodeCollection, MSFData.OperationType eType) {

			if (nodeCollection == null) {
				throw new ArgumentNullException();
			}

			MSFData.SCObjectEventArgs ch = new MSFData.SCObjectEventArgs();

			ch.AddObjects(GetSCObjects(nodeCollection), eType);

			OnAddObjectsEvent(ch);

			if (ch.ErrorCode != 0) {
				throw new NVException.ExternalNotifyException(ch.ErrorCode, 24843);
			}
		}


		/// <summary>
		/// Link import data is removed first. For each node, or for each member of a group,
		/// non-empty parameter value and ECAD label lists are attached to the copy event under the
		/// node's ObjectID. A non-zero ErrorCode is logged and thrown.
		/// </summary>
		private void CopyObjectsFXV(NodeCollection nodeCollection,
			MSFData.OperationType operationType) {
			if (nodeCollection == null) {
				throw new ArgumentNullException();
			}

			DeleteLinkImportData(nodeCollection);

			MSFData.SCObjectEventArgs ch = new MSFData.SCObjectEventArgs();
			ch.AddObjects(GetSCObjects(nodeCollection), operationType);

			foreach (var node in nodeCollection) {
				if (node is SyncfusionWrap.BaseGroup) {
					SyncfusionWrap.BaseGroup baseGroup = node as SyncfusionWrap.BaseGroup;

					for (int i = 0; i < baseGroup.Nodes.Count; i++) {
						Syncfusion.Windows.Forms.Diagram.Node groupNode = baseGroup.Nodes[i];
						if (((SyncfusionWrap.IBaseShapeIF)groupNode).BizService != null) {
							Data.FXVPartsAttributes partsAttributesConf = ((SyncfusionWrap.IBaseShapeIF)groupNode).BizService.PartsAttributes as Data.FXVPartsAttributes;
							if (partsAttributesConf != null) {
								if (partsAttributesConf.ParameterValueList != null && 0 < partsAttributesConf.ParameterValueList.Count) {
									ch.ParameterValueInfo[partsAttributesConf.ObjectID] = partsAttributesConf.ParameterValueList;
								}
								if ((partsAttributesConf.ECADLabelInfoList != null) && (0 < partsAttributesConf.ECADLabelInfoList.Count)) {
									ch.ECADLabelInfo[partsAttributesConf.ObjectID] = partsAttributesConf.ECADLabelInfoList;
								}
							}
						}
					}
				} else {
					if (((SyncfusionWrap.IBaseShapeIF)node).BizService != null) {
						Data.FXVPartsAttributes partsAttributesConf = ((SyncfusionWrap.IBaseShapeIF)node).BizService.PartsAttributes as Data.FXVPartsAttributes;
						if (partsAttributesConf != null) {
							if (partsAttributesConf.ParameterValueList != null && 0 < partsAttributesConf.ParameterValueList.Count) {
								ch.ParameterValueInfo[partsAttributesConf.ObjectID] = partsAttributesConf.ParameterValueList;
							}
							if ((partsAttributesConf.ECADLabelInfoList != null) && (0 < partsAttributesConf.ECADLabelInfoList.Count)) {
								ch.ECADLabelInfo[partsAttributesConf.ObjectID] = partsAttributesConf.ECADLabelInfoList;
							}
						}
					}
				}
			}
			OnCopyObjectsEvent(ch);

			if (ch.ErrorCode != 0) {
				ConfigUtility.TraceLog.LogOutput(ch.ErrorCode, ConfigUtility.TraceType.Error);
				throw new NVException.ExternalNotifyException(ch.ErrorCode, 24845);
			}
		}


		/// <summary>
		/// Sends a one-item request built from the unit key and returns the first result. If no
		/// handler fills the result list, indexing it throws ArgumentOutOfRangeException.
		/// </summary>
		private MSFData.ProfileFXVConfigUnitInfo GetFXVConfigUnitInfo(UnitKey unitKey) {
			MSFData.GetFXVConfigUnitInfoEventArgs ch = new MSFData.GetFXVConfigUnitInfoEventArgs();

			MSFData.ProfileUnitIDInfo profileUnitIDInfo = new MSFData.ProfileUnitIDInfo();
			profileUnitIDInfo.VendorCode = (UInt32)unitKey.VendorCode;
			profileUnitIDInfo.VendorCodeType = (UInt32)unitKey.VendorCodeType;
			profileUnitIDInfo.UnitFormName = unitKey.FormName;
			profileUnitIDInfo.DeviceConfigurationID = unitKey.UnitConfigurationID;
			profileUnitIDInfo.UnitVersion = unitKey.UnitVersion;

			List<MSFData.ProfileUnitIDInfo> profileUnitIDInfoLIst = new List<MSFData.ProfileUnitIDInfo>();
			profileUnitIDInfoLIst.Add(profileUnitIDInfo);
			List<MSFData.ProfileFXVConfigUnitInfo> profileFXVConfigUnitInfoList =
				new List<MSFData.ProfileFXVConfigUnitInfo>();

			ch.ProfileUnitIDInfoArray = profileUnitIDInfoLIst;
			ch.ProfileFXVConfigUnitInfoArray = profileFXVConfigUnitInfoList;
			OnGetFXVConfigUnitInfoEvent(ch);

			if (ch.ErrorCode != 0) {
				throw new NVException.ExternalNotifyException(ch.ErrorCode, 25362);
			}
			return ch.ProfileFXVConfigUnitInfoArray[0];
		}


		/// <summary>
		/// Drag coordinates are screen based. For example, a cursor at screen (500, 300) over a
		/// diagram whose client origin sits at screen (400, 200) becomes client (100, 100) before
		/// conversion to model units.
		/// </summary>
		protected override void DragEnterNotify(DragEventArgs e) {
			if (e == null) {
				throw new ArgumentNullException();
			}
			this.configModel.MainLinePoint = null;
			NodeCollection nodeCollection = configModel.TempNodeCollection;

			ConfigUtility.POINTNATIVE screenPos = new ConfigUtility.POINTNATIVE(e.X, e.Y);
			ConfigUtility.NativeMethods.ScreenToClient(this.configDiagram.Handle, ref screenPos);

			PointF DefaultPoint = this.configDiagram.Controller.ConvertToModelCoordinates(new PointF(screenPos.X, screenPos.Y));
			// GetNodePinpoint may adjust the point before it is set; only the first temporary node
			// is moved.
			GetNodePinpoint(nodeCollection.First, ref DefaultPoint);
			nodeCollection.First.SetPinPoint(DefaultPoint);
			// A new event carries the client coordinates to the controller, since the original
			// holds screen coordinates.
			DragEventArgs evt = new DragEventArgs(e.Data, e.KeyState, screenPos.X, screenPos.Y, e.AllowedEffect, e.Effect);
			((SyncfusionWrap.BaseDiagramController)this.configDiagram.Controller).OnDragEnter(evt);
		}


		protected override void SetPinPoint(NodeCollection nodes) {
			if (nodes == null) {
				throw new ArgumentNullException();
			}
			foreach (Node node in nodes) {
				// Text nodes keep their current pin point; every other node is pinned to the point
				// GetLocalPoint returns for it.
				if (node is SyncfusionWrap.BaseText) {
					continue;
				}

				PointF localPointF = GetLocalPoint(node);

				node.SetPinPoint(localPointF);
			}
		}


	}

}
