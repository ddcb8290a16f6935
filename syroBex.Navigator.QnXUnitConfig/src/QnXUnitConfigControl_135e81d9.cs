/*
 * Handles dragging units onto the configuration diagram and dropping them there. On drag enter,
 * the active tool is cancelled and the selection cleared. The dragged data is then turned into
 * factory-built nodes that are staged in the model's TempNodeCollection, and in the navigator app
 * type a linked standby copy may be staged too. On drop, the staged nodes are checked and grouped
 * with their pairs. They may also be joined to an auto-connect node, then appended inside one
 * model update batch and one undo step. Per-action follow-ups run after that, and a finally block
 * resets tooltip, drag and highlight state on every exit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.ConfigBase;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.QnXUnitConfig.Data;
using syroBex.Navigator.QnXUnitConfig.Data.Factory;
using syroBex.Navigator.QnXUnitConfig.Interface;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
namespace syroBex.Navigator.QnXUnitConfig
{
	public partial class QnXUnitConfigControl : BaseUnitConfigControl, IQnXUserControlDiagram, IQnXMenuExternalNotify, IQnXEventExternalNotify
	{
		/// <summary>
		/// Stages the nodes that OnDragDrop later commits. The returns after the staging collection
		/// is cleared leave it empty, so a following drop does nothing.
		/// </summary>
		protected override void OnDragEnter(object sender, DragEventArgs e)
		{
			if (sender == null || e == null)
			{
				throw new ArgumentNullException();
			}
			// Cancelling the active tool is best effort: a failure is only logged, so the drag
			// still proceeds.
			try
			{
				OnCancelActiveTool();
			}
			catch (Exception ex)
			{
				TraceLog.LogPrint(ex);
			}
			// The effect starts as None, so the drop is refused unless the unit passes
			// CanDropDiagram below.
			e.Effect = DragDropEffects.None;
			// Only a left-button drag stages nodes. With any other button the effect stays None
			// and TempNodeCollection is left as it was.
			if (Control.MouseButtons == MouseButtons.Left)
			{
				// Every branch ends with an empty selection. A single selected base unit bitmap
				// also has its slot selection reset first, where -1 means no slot is selected.
				if (1 == configDiagram.Controller.SelectionList.Count)
				{
					Node first = configDiagram.Controller.SelectionList.First;
					if (first is QnXBaseUnitBitmap)
					{
						QnXBaseUnitBitmap qnXBaseUnitBitmap = first as QnXBaseUnitBitmap;
						if (-1 != qnXBaseUnitBitmap.SelectedSlotIndex)
						{
							qnXBaseUnitBitmap.ClearSelectedSlot();
						}
						configDiagram.Controller.SelectionList.Clear();
					}
					else
					{
						configDiagram.Controller.SelectionList.Clear();
					}
				}
				else
				{
					configDiagram.Controller.SelectionList.Clear();
				}
				// Discards staged nodes and any error code left by an earlier drag before new data
				// is read.
				configModel.TempNodeCollection.Clear();
				configModel.ErrorCode = null;
				UnitKey unitKey = default(UnitKey);
				bool bProfileUnit = false;
				// GetUnitKey fills the key and profile flag from the drag data by reference, and
				// SetCreateUnitInfo records them with a null third argument.
				GetUnitKey(e.Data, ref unitKey, ref bProfileUnit);
				SetCreateUnitInfo(unitKey, bProfileUnit, null);
				if (!QnXDataManager.CanDropDiagram(unitKey))
				{
					return;
				}
				// Copy is set before nodes are built, so the cursor accepts the drop even if node
				// creation then fails and nothing is staged.
				e.Effect = DragDropEffects.Copy;
				QnXUnitConfigPartsFactory qnXUnitConfigPartsFactory = (QnXUnitConfigPartsFactory)configModel.PartsFactory;
				NodeCollection nodeCollection = qnXUnitConfigPartsFactory.CreateNodes(unitKey, bProfileUnit, unitKey);
				CreateNodes(qnXUnitConfigPartsFactory, nodeCollection);
				if (nodeCollection == null || (4 < nodeCollection.Count && 1 > nodeCollection.Count))
				{
					// On failure nothing is staged. The message text is the manager's current
					// ErrorCd in hex followed by the fixed code 25607 in hex.
					TraceLog.LogOutput(65535, TraceType.Error);
					string arg = $"{(uint)25607:X}";
					string arg2 = $"{base.DataManager.ErrorMessageManager.ErrorCd:X}";
					base.DataManager.ErrorMessageManager.ShowErrorMessageBox(65535, arg2 + arg);
				}
				else
				{
					// Each node is initialized with InitializeNode(false) before it is staged.
					foreach (Node item in nodeCollection)
					{
						if (item is IBaseShapeIF iBaseShapeIF)
						{
							iBaseShapeIF.BizService.InitializeNode(false);
						}
					}
					configModel.TempNodeCollection.AddRange(nodeCollection);
					NodeCollection addDupNodeCollection;
					// Only in the navigator app type can a duplicate set be added. It is staged
					// after the originals, so TempNodeCollection.First remains the main node that
					// OnDragDrop inspects.
					if ((ulong)MSFDefServiceMgr.APPTYPE_NAVI == (ulong)base.AppType && CreateDupNode(nodeCollection, qnXUnitConfigPartsFactory, unitKey, bProfileUnit, out addDupNodeCollection))
					{
						configModel.TempNodeCollection.AddRange(addDupNodeCollection);
					}
					DragEnterNotify(e);
				}
			}
		}

		/// <summary>
		/// Builds a second node set for the same unit when the first staged node is a QnXBitmap
		/// whose profile requires pairing with the same module. It returns false in any other case.
		/// </summary>
		protected bool CreateDupNode(NodeCollection addNodeCollection, QnXUnitConfigPartsFactory factory, UnitKey unitKey, bool bProfileUnit, out NodeCollection addDupNodeCollection)
		{
			// The out collection is assigned first, so every false return hands back an empty,
			// non-null collection.
			addDupNodeCollection = new NodeCollection();
			Node first = addNodeCollection.First;
			if (!(first is QnXBitmap qnXBitmap))
			{
				return false;
			}
			if (!(first is IBaseShapeIF iBaseShapeIF))
			{
				return false;
			}
			ProfileQnXConfigUnitInfo profileQnXConfigUnitInfo = iBaseShapeIF.BizService.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
			if (profileQnXConfigUnitInfo == null)
			{
				return false;
			}
			if (ToolDefine.NEED_SAME_MODULE != (long)(ulong)profileQnXConfigUnitInfo.PairingSameModule)
			{
				return false;
			}
			// The copy is created with the same key and profile flag as the original, and its
			// nodes get the same InitializeNode(false) pass.
			QnXUnitConfigPartsFactory qnXUnitConfigPartsFactory = (QnXUnitConfigPartsFactory)configModel.PartsFactory;
			addDupNodeCollection = qnXUnitConfigPartsFactory.CreateNodes(unitKey, bProfileUnit, unitKey);
			foreach (Node item in addDupNodeCollection)
			{
				if (item is IBaseShapeIF iBaseShapeIF2)
				{
					iBaseShapeIF2.BizService.InitializeNode(false);
				}
			}
			// The two bitmaps reference each other through nodeLinkNode, and only the original is
			// marked as the main node. Both are flagged as being in a drag-enter.
			qnXBitmap.bIsMainNode = true;
			qnXBitmap.bIsDragEnter = true;
			qnXBitmap.nodeLinkNode = addDupNodeCollection.First;
			QnXBitmap qnXBitmap2 = addDupNodeCollection.First as QnXBitmap;
			qnXBitmap2.bIsMainNode = false;
			qnXBitmap2.bIsDragEnter = true;
			// The copy draws no ports, and its first port accepts zero connections, so wiring goes
			// to the main node. Its SCUnit is also marked as a standby unit.
			qnXBitmap2.DrawPorts = false;
			qnXBitmap2.Ports[0].ConnectionsLimit = 0;
			qnXBitmap2.nodeLinkNode = addNodeCollection.First;
			(qnXBitmap2.BizService.PartsAttributes.GetObject() as SCUnit).StandbyUnit = true;
			return true;
		}

		/// <summary>
		/// Commits whatever OnDragEnter staged. Highlight slots, copy mode and the pending update
		/// list are reset before the controller sees the drop.
		/// </summary>
		protected override void OnDragDrop(object sender, DragEventArgs e)
		{
			if (sender == null || e == null)
			{
				throw new ArgumentNullException();
			}
			((QnXModel)configModel).HighlightSlots.Clear();
			configModel.CopyMode = false;
			configModel.UpdateNodeCollection.Clear();
			((BaseDiagramController)configDiagram.Controller).OnDragDrop(e);
			// The outer finally below runs on every exit, including the early return when nothing
			// was staged.
			try
			{
				// An empty staging collection means the drag was refused or node creation failed,
				// so there is nothing to drop.
				if (configModel.TempNodeCollection.Count == 0)
				{
					return;
				}
				configDiagram.Focus();
				OnActiveWindowEvent(new ExternalEventArgs());
				NodeCollection tempNodeCollection = configModel.TempNodeCollection;
				// The action type comes from the first staged node. Image-file and link drops run
				// a pre-step that can cancel the drop. The link drop also yields info that is used
				// later to set the link file property.
				ActionType actionType = InsertUnitEvent(tempNodeCollection.First);
				SCPropertyLinkFileInfo info = null;
				switch (actionType)
				{
				default:
					if (actionType == ActionType.InsertUnitOnDropImageFile && !DropImageFileAction(tempNodeCollection.First))
					{
						return;
					}
					break;
				case ActionType.InsertUnitOnDropLink:
					if (!DropLinkFileAction(tempNodeCollection.First, out info))
					{
						return;
					}
					break;
				}
				// A nonzero result from CheckUnitCountOver stops the drop before the undo step
				// starts. A message appears only if the check left an error code.
				if (configModel.CheckManager.CheckUnitCountOver(tempNodeCollection) != 0)
				{
					if (configModel.ErrorCode != null)
					{
						base.DataManager.ErrorMessageManager.ShowMessageBoxForCheckConnectionError(configModel.ErrorCode);
					}
					return;
				}
				// The flag is cleared just before the success path calls End. This keeps the outer
				// finally from ending the undo step a second time.
				bool bUndoBegun = false;
				try
				{
					UnitResult unitResult = default(UnitResult);
					QnXModel qnXModel = configModel as QnXModel;
					try
					{
						// BeginUpdate is matched by EndUpdate in the inner finally.
						// m_UndoRedoManager.End runs after EndUpdate, on the success path further
						// down or in the outer finally otherwise.
						configModel.BeginUpdate();
						m_UndoRedoManager.Begin();
						bUndoBegun = true;
						SetPinPoint(tempNodeCollection);
						ConnectionPoint connectionPoint = null;
						NodeCollection nodeCollection = null;
						((IBaseShapeIF)tempNodeCollection.First).BizService.GetObjectType();
						// Base unit bitmaps auto-connect at the model's BaseUnitPoint, and other
						// nodes at MainLinePoint. A null point skips auto-connect, and
						// nodeCollection stays null, which later skips TryConnect.
						connectionPoint = ((!(tempNodeCollection.First is QnXBaseUnitBitmap)) ? configModel.MainLinePoint : ((QnXModel)configModel).BaseUnitPoint);
						if (connectionPoint != null)
						{
							nodeCollection = CreateAutoConnectsNode(tempNodeCollection.First);
							// Failure to build the auto-connect node reports the fixed code 25604
							// in the same ErrorCd-plus-code format as drag enter.
							if (nodeCollection == null)
							{
								TraceLog.LogOutput(65535, TraceType.Error);
								string arg = $"{(uint)25604:X}";
								string arg2 = $"{base.DataManager.ErrorMessageManager.ErrorCd:X}";
								base.DataManager.ErrorMessageManager.ShowErrorMessageBox(65535, arg2 + arg);
								return;
							}
							tempNodeCollection.AddRange(nodeCollection);
						}
						// Returning here still runs EndUpdate and, through the flag, closes the
						// undo step.
						if (!CanAppendUnit(tempNodeCollection))
						{
							return;
						}
						ApplyObjectData(tempNodeCollection, true);
						// info is read only for link drops, where DropLinkFileAction set it. If
						// the property cannot be applied, the staged objects are deleted.
						if (ActionType.InsertUnitOnDropLink == actionType && !string.IsNullOrEmpty(info.LinkFilePath))
						{
							try
							{
								SetLinkFileProperty(tempNodeCollection.First, info);
							}
							catch (ExternalNotifyException ex)
							{
								base.DataManager.ErrorMessageManager.ShowErrorMessage(ex, 1);
								DeleteObjectNotify(configModel.TempNodeCollection);
								return;
							}
						}
						// Rebuilds the staged list so that each node is followed by its Pair when
						// TrinityCommon in InNode mode flags it. Slots always bring their pair.
						// Connectors bring theirs only for CSync, SSync or Tracking networks. For
						// example, a flagged slot adds the slot followed by its pair.
						NodeCollection nodeCollection2 = new NodeCollection();
						foreach (Node item in tempNodeCollection)
						{
							nodeCollection2.Add(item);
							NodeCollection nodeCollection3 = new NodeCollection();
							nodeCollection3.Add(item);
							// unitResult is reset for each node so that a flag from the previous
							// node cannot carry over.
							unitResult = default(UnitResult);
							unitResult.m_eMode = KindMode.InNode;
							unitResult.m_nSelectNodes = nodeCollection3;
							qnXModel.UtilitiesManager.TrinityCommon(ref unitResult);
							if (!unitResult.m_bFlag)
							{
								continue;
							}
							ObjectType objectType2 = ((IBaseShapeIF)item).BizService.PartsAttributes.GetObject().ObjectType;
							if (objectType2 == ObjectType.Slot)
							{
								nodeCollection2.Add(((IBasePartsShapeIF)item).Pair);
								continue;
							}
							if (objectType2 == ObjectType.Connector)
							{
								NetworkType networkType = ((SCNetworkCable)((IBaseShapeIF)item).BizService.PartsAttributes.GetObject()).NetworkType;
								if (networkType == NetworkType.NW_CSync || networkType == NetworkType.NW_SSync)
								{
									nodeCollection2.Add(((IBasePartsShapeIF)(IBaseConnectorIF)item).Pair);
								}
								else if (networkType == NetworkType.NW_Tracking)
								{
									nodeCollection2.Add(((IBasePartsShapeIF)(IBaseConnectorIF)item).Pair);
								}
							}
						}
						if (base.DataManager.OptionInfo.ShowProjectAssign && !base.DataManager.CanUnitDispay)
						{
							SetShowProjectAssign(tempNodeCollection);
						}
						// The expanded list replaces the staged one. Its first element is still
						// the original first node, so the later First checks refer to it.
						tempNodeCollection.Clear();
						tempNodeCollection.AddRange(nodeCollection2);
						PointF pPointMouse = default(PointF);
						pPointMouse = tempNodeCollection.First.PinPoint;
						// Checks the whole group at the first node's pin point. A false flag shows
						// error 4107 and deletes the staged nodes.
						unitResult.m_eMode = KindMode.TrinityCommon;
						unitResult.m_nSelectNodes = tempNodeCollection;
						unitResult.m_pPointMouse = pPointMouse;
						unitResult.m_bDragFlag = false;
						qnXModel.UtilitiesManager.TrinityCommon(ref unitResult);
						if (!unitResult.m_bFlag)
						{
							((QnXModel)configModel).InitHighlightUnitInfo();
							LogicalCheckErrorData logicalCheckErrorData = new LogicalCheckErrorData();
							logicalCheckErrorData.ErrorCode = 4107u;
							configModel.ErrorCode = logicalCheckErrorData;
							base.DataManager.ErrorMessageManager.ShowMessageBoxForCheckConnectionError(configModel.ErrorCode);
							DeleteUnitConfigNotify(configModel.TempNodeCollection);
							DeleteObjectInfinity(configModel.TempNodeCollection);
							return;
						}
						// A zero result means nothing was appended. The model's error code is
						// shown if present; otherwise the fixed code 25345 is logged and reported,
						// and the staged objects are deleted.
						if (configModel.AppendChildren(tempNodeCollection, false) == 0)
						{
							if (configModel.ErrorCode != null)
							{
								base.DataManager.ErrorMessageManager.ShowMessageBoxForCheckConnectionError(configModel.ErrorCode);
							}
							else
							{
								TraceLog.LogOutput(25345, TraceType.Error);
								string arg3 = $"{(uint)25345:X}";
								string arg4 = $"{base.DataManager.ErrorMessageManager.ErrorCd:X}";
								base.DataManager.ErrorMessageManager.ShowErrorMessageBox(65535, arg4 + arg3);
							}
							DeleteObjectNotify(configModel.TempNodeCollection);
							return;
						}
						configModel.IsTextMode = base.DataManager.CanUnitDispay;
						if (tempNodeCollection.First is QnXBitmap)
						{
							UpdateSlotConnection(tempNodeCollection, false);
						}
						// For a connector, GetBusCableObjectName may replace the node reference,
						// and ChangeProperty then runs on the node it returns.
						if (tempNodeCollection.First is ConnectorBase)
						{
							SetConnectPoint(tempNodeCollection.First);
							Node first = tempNodeCollection.First;
							if (GetBusCableObjectName(ref first))
							{
								((IBaseShapeIF)first).BizService.ChangeProperty();
							}
						}
						// Wires the auto-connect node to the first staged node. The first staged
						// node with a Proper profile of unit type 2 and interface "Q_Series" gives
						// the auto-connect object a new name and a fixed unit key of series 5,
						// class 5, detail 1, type 1, and the loop stops there.
						if (nodeCollection != null)
						{
							TryConnect(nodeCollection.First, tempNodeCollection.First);
							foreach (Node item2 in tempNodeCollection)
							{
								SCObject sCObject = ((IBaseShapeIF)item2).BizService.PartsAttributes.GetObject();
								if (null != sCObject && sCObject.GetPropertyInfo(PropertyType.Proper) is SCPropertyProfile)
								{
									ProfileQnXConfigUnitInfo profileQnXConfigUnitInfo = ((IBaseShapeIF)item2).BizService.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
									if (2 == profileQnXConfigUnitInfo.QnXConfigUnitType && "Q_Series" == profileQnXConfigUnitInfo.CommIFTypeID)
									{
										UnitKey busCableUnitKey = default(UnitKey);
										busCableUnitKey.Series = 5;
										busCableUnitKey.Class = 5;
										busCableUnitKey.ClassDetail = 1;
										busCableUnitKey.Type = 1;
										((IBaseShapeIF)nodeCollection.First).BizService.PartsAttributes.GetObject().ObjectName = CreateBusCableName(busCableUnitKey);
										((IBaseShapeIF)nodeCollection.First).BizService.PartsAttributes.GetObject().UnitSeries = busCableUnitKey.Series;
										((IBaseShapeIF)nodeCollection.First).BizService.PartsAttributes.GetObject().UnitClass = busCableUnitKey.Class;
										((IBaseShapeIF)nodeCollection.First).BizService.PartsAttributes.GetObject().UnitClassDetail = busCableUnitKey.ClassDetail;
										((IBaseShapeIF)nodeCollection.First).BizService.PartsAttributes.GetObject().UnitType = busCableUnitKey.Type;
										((IBaseShapeIF)nodeCollection.First).BizService.ChangeProperty();
										break;
									}
								}
							}
						}
						// A non-empty update list means steps above queued nodes. The staged nodes
						// are added to it, and all of them are modified together.
						if (0 < configModel.UpdateNodeCollection.Count)
						{
							configModel.UpdateNodeCollection.AddRange(tempNodeCollection);
							ModifyObjects(configModel.UpdateNodeCollection);
						}
						AutoSettingIOPoint(tempNodeCollection.First);
					}
					finally
					{
						configModel.EndUpdate();
					}
					// Runs after EndUpdate. Nodes with an "R_Series" profile whose ProperCode is
					// 26693 get ModeSettings 16 on their parameter unit.
					foreach (Node item3 in tempNodeCollection)
					{
						ProfileQnXConfigUnitInfo profileQnXConfigUnitInfo2 = ((IBaseShapeIF)item3).BizService.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
						if (profileQnXConfigUnitInfo2 != null)
						{
							uint num = 26693u;
							if ("R_Series" == profileQnXConfigUnitInfo2.CommIFTypeID && num == profileQnXConfigUnitInfo2.ProperCode && ((IBaseShapeIF)item3).BizService.PartsAttributes.SCObject.GetParameterInfo(ParameterType.EPARAMETERUNIT) is SCParameterUnit sCParameterUnit2)
							{
								sCParameterUnit2.ModeSettings = 16u;
							}
						}
					}
					if (0 < configModel.UpdateNodeCollection.Count)
					{
						foreach (Node item4 in tempNodeCollection)
						{
							SCObject sCObject2 = ((IBaseShapeIF)item4).BizService.PartsAttributes.GetObject();
							if (null != sCObject2 && sCObject2.GetParameterInfo(ParameterType.EPARAMETERUNIT) is SCParameterUnit sCParameterUnit3)
							{
								int unitNWType = sCParameterUnit3.UnitNWType;
								// The unsigned subtraction keeps only UnitNWType 5122 through
								// 5127. For example, 5121 - 5122 wraps to a huge value and fails
								// the test, while 5127 gives 5 and passes.
								if (unitNWType != 5121 && (uint)(unitNWType - 5122) <= 5u)
								{
									NodeCollection connectionNodes = ((IBaseShapeIF)item4).BizService.GetConnectionNodes();
									foreach (Node item5 in connectionNodes)
									{
										if (IsEqualObjectType(item5, ObjectType.Connector))
										{
											Node connectedMainLine = GetConnectedMainLine(item5);
											if (connectedMainLine != null)
											{
												SCNetworkBase sCNetworkBase = ((IBaseShapeIF)connectedMainLine).BizService.PartsAttributes.SCObject as SCNetworkBase;
												// A unit whose connector leads to a CCLink IE TSN
												// main line has its station number reset to 0.
												if (NetworkType.NW_CCLink_IE_TSN == sCNetworkBase.NetworkType)
												{
													sCParameterUnit3.StationNo = 0u;
												}
											}
										}
									}
								}
							}
						}
						configModel.UpdateNodeCollection.AddRange(tempNodeCollection);
						ModifyObjects(configModel.UpdateNodeCollection);
					}
					// The first node's object type is captured here and used afterwards to decide
					// whether SetCPUNumber runs.
					ObjectType objectType3 = ((IBaseShapeIF)tempNodeCollection.First).BizService.GetObjectType();
					ChangeConnectionMainLine(tempNodeCollection, ConnectType.Connect);
					// The follow-up action depends on the action type, and the RnENCPU step runs
					// only in the navigator app type. DropTextAction runs for every drop that gets
					// this far.
					if (actionType == ActionType.InsertUnitOnDropWork)
					{
						DropGOTAction(tempNodeCollection.First);
					}
					else if (actionType == ActionType.InsertUnitOnDropGeneralFunction)
					{
						DropGeneralUnitAction();
					}
					else if (actionType == ActionType.InsertUnitOnDropRnENCPU && (ulong)base.AppType == (ulong)MSFDefServiceMgr.APPTYPE_NAVI)
					{
						DropRnENCPUAction(tempNodeCollection.First);
					}
					DropTextAction(tempNodeCollection.First);
					// If the group is flagged in InNode mode, the selection becomes the staged
					// nodes plus the in-nodes that OutNode mode reports for the growing list.
					unitResult.m_eMode = KindMode.InNode;
					unitResult.m_nSelectNodes = tempNodeCollection;
					qnXModel.UtilitiesManager.TrinityCommon(ref unitResult);
					if (unitResult.m_bFlag)
					{
						NodeCollection nodeCollection4 = new NodeCollection();
						foreach (Node item6 in tempNodeCollection)
						{
							nodeCollection4.Add(item6);
							unitResult.m_eMode = KindMode.OutNode;
							unitResult.m_nSelectNodes = nodeCollection4;
							unitResult.m_bFlag = true;
							qnXModel.UtilitiesManager.TrinityCommon(ref unitResult);
							NodeCollection nInNodes = unitResult.m_nInNodes;
							if (null != nInNodes)
							{
								nodeCollection4.AddRange(nInNodes);
							}
						}
						configDiagram.Controller.SelectionList.Clear();
						configDiagram.Controller.SelectionList.AddRange(nodeCollection4);
					}
					if (ObjectType.PowerSupply == objectType3)
					{
						SetCPUNumber();
					}
					UpdateRedundantInfoToNode();
					ProcessRedundantMoveOrder();
					SetSelectObject(configDiagram.Controller.SelectionList);
					bUndoBegun = false;
					m_UndoRedoManager.End();
				}
				catch (ExternalNotifyException ex2)
				{
					TraceLog.LogPrint(ex2);
					base.DataManager.ErrorMessageManager.ShowExceptionMessage(ex2, 25604, 1);
				}
				finally
				{
					if (bUndoBegun)
					{
						m_UndoRedoManager.End();
					}
				}
				// Refresh runs only when the inner block completes or is handled. The early
				// returns skip it but still reach the finally below.
				Refresh();
			}
			finally
			{
				// Tooltip, drag state and highlight info are reset on every exit from the drop
				// handler.
				PointF pointMouse = new PointF(((Diagram)configDiagram).Controller.MouseLocation.X, ((Diagram)configDiagram).Controller.MouseLocation.Y);
				base.ShowToolTip(pointMouse, false);
				base.ClearDragDrop();
				((BaseModel)(QnXModel)configModel).InitHighlightUnitInfo();
			}
		}
	}
}
