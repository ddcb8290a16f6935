/*
 * Turns diagram selections into selection events and deletes units from the diagram. On selection
 * it may report a slot number, and it can swap the selected nodes for a related unit that
 * TrinityCommon finds. On deletion it gathers the dependent nodes and builds Ethernet and CC-IE
 * Field Basic status lists. It asks for confirmation when either list is non-empty, detaches units
 * from base-unit slots, removes the nodes, then raises the delete and unit-list events and
 * disposes the nodes. configModel.UpdateNodeCollection collects nodes touched while unlinking, and
 * the delete paths clear it on their normal exit.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;

using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.ConfigBase;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.QnXUnitConfig.Interface;
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.DiagramCommon.QnXBizServices;

namespace syroBex.Navigator.QnXUnitConfig
{
	/// <summary>
	/// QnXユニット構成画面のコントロールクラスです。
	/// </summary>
	public partial class QnXUnitConfigControl : BaseUnitConfigControl, IBaseUserControlDiagram, IQnXUserControlDiagram, IQnXEventExternalNotify , IQnXMenuExternalNotify
	{
		#region QnXBaseUnitConfigControlで定義したメソッドの変更

		/// <summary>
		/// ノードの選択の通知します。
		/// </summary>
		/// <param name="nodes">ノードのコレクション</param>
		protected override void SetSelectObject(NodeCollection nodes)
		{
			// A null selection is treated as empty, so the selection event is still raised, with
			// no objects.
			if (nodes == null)
			{
				nodes = new NodeCollection();
			}

			//スロット番号選択を試みる（対象スロットが存在しなければ何もしない）
			SelectSlotEventArgs args = new SelectSlotEventArgs();
			// A slot is reported only when exactly one node is selected, it is a base unit bitmap
			// and SelectedSlotIndex is not -1. For example, index 2 is mapped through
			// GetSlotNumberFromIndex, and a result of -1 leaves SelectSlotNo false.
			if (1 == nodes.Count)
			{
				//PRQA S 3804 1	//検査ツールの不具合により検出される誤検出のため抑止
				QnXBaseUnitBitmap nodeB = nodes[0] as QnXBaseUnitBitmap;
				if (null != nodeB && -1 != nodeB.SelectedSlotIndex)
				{
					int iSlotIndex = nodeB.SelectedSlotIndex;
					int iSlotNo = ((QnXPartsBaseUnit)nodeB.BizService).GetSlotNumberFromIndex(iSlotIndex);
					if (-1 != iSlotNo)
					{
						args.SlotNo = (uint)iSlotNo;
						args.SelectSlotNo = true;
					}
				}
			}

			//スロット間隔変更禁止処理
			bool bErrorFlag = false;
			// Set once an in-node unit has been added to args in place of the selected nodes; it
			// suppresses the default selection added after the checks.
			bool bQnnsErrorFlag = false;
			QnXModel qnxModel = configModel as QnXModel;
			UnitResult result = new UnitResult();
			// Each node is checked alone in CHECK_TRINITY mode. The first node whose check returns
			// m_bFlag false ends the loop and skips the NODE_IN lookup, so the plain selection is
			// reported.
			foreach (Node node in nodes)
			{
				NodeCollection nodeCollection = new NodeCollection
				{
					node
				};
				result.m_eMode = KindMode.CHECK_TRINITY;
				result.m_nSelectNodes = nodeCollection;
				// TrinityCommon writes its answer back into the same result object, which is
				// reused for every node in this loop.
				qnxModel.UtilitiesManager.TrinityCommon(ref result);
				if (!result.m_bFlag)
				{
					bErrorFlag = true;
					break;
				}
			}

			if (!bErrorFlag)
			{
				// A fresh result keeps flags from the check pass out of the NODE_IN call; a
				// non-null m_nInNodes afterwards means related nodes were returned.
				result = new UnitResult();
				result.m_eMode = KindMode.NODE_IN;
				result.m_nSelectNodes = nodes;
				result.m_bFlag = false;
				qnxModel.UtilitiesManager.TrinityCommon(ref result);
				if (result.m_nInNodes != null)
				{
					// An ID of 0 means no EUNIT has been seen yet. The first EUNIT ID becomes the
					// reference, and any later EUNIT with another ID sets bErrorFlag: IDs 5 and 5
					// pass, 5 and 7 stop. The reference carries into the m_nInNodes loop, so
					// in-nodes must match the selection too.
					uint uiObjectID = 0;
					uint uiObjectIDTmp = 0;
					foreach (Node node in nodes)
					{
						IBaseShapeIF nodeShape = node as IBaseShapeIF;
						if (ObjectType.EUNIT == nodeShape.BizService.PartsAttributes.GetObject().ObjectType)
						{
							uiObjectIDTmp = nodeShape.BizService.PartsAttributes.GetObject().ObjectID;
							if (uiObjectID == 0)
							{
								uiObjectID = uiObjectIDTmp;
							}

							if (uiObjectID != uiObjectIDTmp)
							{
								bErrorFlag = true;
								break;
							}
						}
					}

					if (!bErrorFlag)
					{
						foreach (Node node in result.m_nInNodes)
						{
							IBaseShapeIF nodeShape = node as IBaseShapeIF;
							if (ObjectType.EUNIT == nodeShape.BizService.PartsAttributes.GetObject().ObjectType)
							{
								uiObjectIDTmp = nodeShape.BizService.PartsAttributes.GetObject().ObjectID;
								if (uiObjectID == 0)
								{
									uiObjectID = uiObjectIDTmp;
								}

								if (uiObjectID != uiObjectIDTmp)
								{
									bErrorFlag = true;
									break;
								}
							}
						}
					}

					if (!bErrorFlag)
					{
						// When all EUNIT IDs agree, only the first EUNIT among the in-nodes is
						// selected instead of the original nodes.
						foreach (Node node in result.m_nInNodes)
						{
							IBaseShapeIF nodeShape = node as IBaseShapeIF;
							if (ObjectType.EUNIT == nodeShape.BizService.PartsAttributes.GetObject().ObjectType)
							{
								args.AddObjects(GetSCObjects(node), OperationType.ESELECT);
								bQnnsErrorFlag = true;
								break;
							}
						}
					}
				}
			}


			// Default path: every selected node is converted through GetSCObjects and selected.
			if (!bQnnsErrorFlag)
			{
				args.AddObjects(GetSCObjects(nodes), OperationType.ESELECT);
			}
			// Listeners report failure through args.ErrorCode. Any value other than ERROR_NONE is
			// logged and rethrown as ExternalNotifyException with UNITCONFIG_GETOBJECT_FAILED.
			OnSelectsObjectEvent(args);

			if (args.ErrorCode != (uint)ConfigBase.ErrorCode.ERROR_NONE)
			{
				TraceLog.LogOutput(args.ErrorCode, TraceType.ERROR);
				throw new ExternalNotifyException(args.ErrorCode, (uint)QnXMessageID.UNITCONFIG_GETOBJECT_FAILED);
			}
		}

		/// <summary>
		/// オブジェクトを削除します。
		/// </summary>
		protected override void DeleteObjects(NodeCollection deleteNodes)
		{
			// Set when a CPU unit mounted on a base unit (ObjectIDOfBaseUnit not 0) is among the
			// nodes; after deletion it triggers SetCPUNumber.
			bool bCPUUnitDelete = false;

			try
			{
				// Null throws and an empty set returns with no change. On these and the later
				// early returns, the outer finally still hides the tooltip, but the
				// UpdateNodeCollection.Clear after it is not reached.
				if (deleteNodes == null)
				{
					throw new ArgumentNullException();
				}

				if (0 >= deleteNodes.Count)
				{
					return;
				}

				// The set is widened by AddLinkedNode before the CPU scan, so linked nodes count
				// too.
				deleteNodes = AddLinkedNode(deleteNodes);
				foreach (Node node in deleteNodes)
				{
					QnXBitmap unitNode = node as QnXBitmap;
					if (unitNode != null)
					{
						SCUnit scUnit = unitNode.BizService.PartsAttributes.GetObject() as SCUnit;
						if (scUnit != null)
						{
							QnXPartsUnit partsUnit = unitNode.BizService as QnXPartsUnit;
							if (partsUnit != null && partsUnit.IsCPUUnit() && 0 != scUnit.ObjectIDOfBaseUnit)
							{
								//選択部品の中にCPUユニットが存在する場合
								bCPUUnitDelete = true;
							}
						}
					}
				}

				// While a label is being edited, the delete applies to the text: no node is
				// removed, and the edit box selection is cleared only when it holds text.
				if (configDiagram.Controller.TextEditor.IsEditing)
				{
					//スクロールを行わないように設定しています。
					if( configDiagram.Controller.TextEditor.CurrentText.Length != 0 )
					{
						(configDiagram.Controller.TextEditor.EditBox as BaseTextEdit).ClearSelection();
					}
					
					return;
				}

				int iErrNo = 0;
				BaseNodeCollection delAllNodes = null;
				delAllNodes = GetDeleteAllNodes(deleteNodes);

				List< ObjectID > ethernetCheckInfoList = new List< ObjectID >();
				// Both status calls fill their lists through ref with ObjectIDs; below, only the
				// counts choose the message and the lists are forwarded to OnMateClose.
				CompositionEthernetStatus(delAllNodes, false, false, ref ethernetCheckInfoList );
				List< ObjectID > ccieFBCheckInfoList = new List< ObjectID >();
				CompositionCCIEFBasicStatus(delAllNodes, false, false, ref ccieFBCheckInfoList);

				int errorMessageID = 0;

				// ユニット削除確認へのメッセージID
				if (0 == iErrNo)
				{
					// The message depends on which lists are non-empty. For example, one Ethernet
					// entry and no CC-IE entry gives DELETE_UNITS_OF_USE_MAIN_ETHERNETPORT; both
					// empty leaves 0 and no dialog is shown.
					if(( 0 < ethernetCheckInfoList.Count ) && ( 0 >= ccieFBCheckInfoList.Count ))
					{
						errorMessageID = (int)QnXMessageID.DELETE_UNITS_OF_USE_MAIN_ETHERNETPORT;
					}
					else if(( 0 >= ethernetCheckInfoList.Count ) && ( 0 < ccieFBCheckInfoList.Count ))
					{
						errorMessageID = (int)QnXMessageID.DELETE_UNITS_OF_USE_DUPLICATE_CCIEFBFUNC;
					}
					else if(( 0 < ethernetCheckInfoList.Count ) && (0 < ccieFBCheckInfoList.Count ))
					{
						errorMessageID = (int)QnXMessageID.DELETE_UNITS_OF_USE_MAIN_ETHERNETPORT_AND_DUPLICATE_CCIEFBFUNC;
					}
				}
				else
				{
					if(( 0 < ethernetCheckInfoList.Count ) && ( 0 >= ccieFBCheckInfoList.Count ))
					{
						errorMessageID = (int)QnXMessageID.DELETE_UNITS_OF_USE_DIVISION_LINE_AND_MAIN_ETHERNETPORT;
					}
					else if(( 0 >= ethernetCheckInfoList.Count ) && ( 0 < ccieFBCheckInfoList.Count ))
					{
						errorMessageID = (int)QnXMessageID.DELETE_UNITS_OF_USE_DIVISION_LINE_AND_DUPLICATE_CCIEFBFUNC;
					}
					else if(( 0 < ethernetCheckInfoList.Count ) && (0 < ccieFBCheckInfoList.Count ))
					{
						errorMessageID = (int)QnXMessageID.DELETE_UNITS_OF_USE_DIVISION_LINE_AND_MAIN_ETHERNETPORT_AND_DUPLICATE_CCIEFBFUNC;
					}
					else
					{
						errorMessageID = (int)QnXMessageID.ESTIMATE_CONFIRM_5;
					}
				}

				// Answering No cancels before anything changes. Otherwise each non-empty list is
				// passed to OnMateClose in its own event, Ethernet first.
				if( 0 != errorMessageID )
				{
					if( DataManager.ErrorMessageManager.ShowErrorMessageBox(errorMessageID) == DialogResult.No )
					{
						return;
					}
					if( 0 < ethernetCheckInfoList.Count )
					{
						ConfigInfoEventArgs eventArgs = new ConfigInfoEventArgs();
						eventArgs.ObjectListInfo = ethernetCheckInfoList;
						configModel.UserControlDiagram.OnMateClose( eventArgs );
					}
					
					if( 0 < ccieFBCheckInfoList.Count )
					{
						ConfigInfoEventArgs eventArgs = new ConfigInfoEventArgs();
						eventArgs.ObjectListInfo = ccieFBCheckInfoList;
						configModel.UserControlDiagram.OnMateClose( eventArgs );
					}
				}

				try
				{
					BaseNodeCollection delNodes = null;
					
					try
					{
						// Diagram updates are suspended and an undo area opened, so the following
						// steps form one undoable delete.
						configDiagram.BeginUpdate();
						m_UndoRedoManager.Begin();

						// The node set is recomputed inside the undo area. UnAllocateBeforeDelete
						// reads slot connections, so it runs before DeleteNodes removes the nodes.
						delNodes = GetDeleteAllNodes(deleteNodes);
						// ユニット削除では、削除後にケーブルの端が宙に浮くので、他ノードの移動を可能とする
						ChangeConnectionMainLine(delNodes, ConnectType.Nochange);

						// 連結解除
						UnAllocateBeforeDelete(delNodes);
									
						// AllNodes を削除
						DeleteNodes(delNodes);

						//接続情報画面の更新
						if (true == bIsNeedUpdateNetwork)
						{
							// The flag is consumed and reset here, so the network window is
							// refreshed once per delete.
							UpdateNetworkConfigWindow();
							bIsNeedUpdateNetwork = false;
						}

						this.configDiagram.Controller.SelectionList.Clear();
					}
					finally
					{
						// EndUpdate sits in finally, so diagram painting resumes even if a step
						// above throws.
						configDiagram.EndUpdate();
					}

					// ModUpdateNodes and the notifications run after EndUpdate but still inside
					// the undo area, which End(FunctionType.DeleteObject) closes.
					ModUpdateNodes();
					
					//ユニット情報を更新します。
					DeleteUnitConfigNotify(delNodes);

					//オブジェクト情報を更新します。
					DeleteObjectNotify(delNodes);

					//破棄処理を行います。
					new BaseUtilities().DisposeNodes(delNodes);

					//Undo実行エリアの終了処理
					if (bCPUUnitDelete == true)
					{
						//接続情報画面１行目の更新
						this.SetCPUNumber();
					}
					m_UndoRedoManager.End(FunctionType.DeleteObject);

					//ケーブルのオブジェクトIDの更新
					foreach (Node node in configModel.Nodes)
					{
						//ケーブル以外は、処理を行わない
						if (node is BaseText)
						{
							continue;
						}
						// Every remaining cable node re-reads its SCObject through
						// UpdateNodeBySCObject. Text labels are skipped before the cast to
						// IBaseShapeIF.
						if ( ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectType == ObjectType.CableQnX )
						{
							((IBaseShapeIF)node).BizService.UpdateNodeBySCObject();
						}
					}
				}
				finally
				{
					// Redundant move ordering and the refresh run whether the deletion completed
					// or threw.
					ProcessRedundantMoveOrder();
					// 削除を反映させるたにRefresh
					configDiagram.Refresh();
				}
			}
			finally
			{
				//ツールチップを非表示にする
				PointF ptDiagramMouseLocation = new PointF(configDiagram.Controller.MouseLocation.X, configDiagram.Controller.MouseLocation.Y);
				// The tooltip at the current mouse position is hidden on every exit, including
				// cancel and early returns.
				ShowToolTip( ptDiagramMouseLocation, false );
			}
			// ユニット情報、オブジェクト情報に送る方法に変更したためClear
			configModel.UpdateNodeCollection.Clear();
		}

		/// <summary>
		/// オブジェクトを削除する場合の通知します。
		/// </summary>
		/// <param name="deleteNodes">ディスポーズノードコレクション</param>
		protected override void DeleteObjectNotify(NodeCollection deleteNodes)
		{
			// Null throws; an empty set returns without raising either event.
			if (deleteNodes == null)
			{
				throw new ArgumentNullException();
			}
			if (deleteNodes.Count <= 0)
			{
				return;
			}

			SCObjectEventArgs eArg = new SCObjectEventArgs();
			eArg.AddObjects(GetSCObjects(deleteNodes), OperationType.EDELETE);

			// コンフィグ情報を削除するための条件判定
			foreach (SCObject sco in eArg.SCObjectList)
			{
				// Any Config object in the list sets IsClearBuffer for the listeners; one is
				// enough.
				if (sco.ObjectType == ObjectType.Config)
				{
					//コンフィグオブジェクトを削除する場合は、オブジェクトバッファをクリアする
					eArg.IsClearBuffer = true;
					break;
				}
			}

			// The delete event and the unit-list event share eArg, in this order. An error from
			// the first throws before the second is raised, and only the second's error is logged.
			OnDeleteObjectsEvent(eArg);
			if (eArg.ErrorCode != (uint)ConfigBase.ErrorCode.ERROR_NONE)
			{
				throw new ExternalNotifyException(eArg.ErrorCode, (uint)QnXMessageID.MAKECONFIG_DELETEINFO_FAILED);
			}

			OnUpdateUnitListEvent(eArg);
			if (eArg.ErrorCode != (uint)ConfigBase.ErrorCode.ERROR_NONE)
			{
				TraceLog.LogOutput(eArg.ErrorCode, TraceType.ERROR);
				throw new ExternalNotifyException(eArg.ErrorCode, (uint)QnXMessageID.MAKECONFIG_DELETEINFO_FAILED);
			}
			// Object counts are adjusted only after both events succeed.
			ChangeEffectsObjectCount(deleteNodes);
		}

		/// <summary>
		/// 削除ブロック選択ノードの連結を解除します。
		/// </summary>
		/// <param name="delNodes">ノードコレクション</param>
		private void UnAllocateBeforeDelete(NodeCollection delNodes)
		{
			// Null throws and an empty set returns. Nodes that are unlinked are added to
			// configModel.UpdateNodeCollection for later notification.
			if (delNodes == null)
			{
				throw new ArgumentNullException();
			}

			if (delNodes.Count == 0)
			{
				return;
			}

			foreach (Node node in delNodes)
			{
				if (node is BaseText)
				{
					continue;
				}
				// For a base unit, every board in its slots is detached: the board's
				// ObjectIDOfBaseUnit is zeroed and the board node queued. For a board, its base
				// unit is looked up and only the slot holding this board is disconnected, and the
				// base unit is queued. Only the first connection of each slot is examined.
				if (((IBaseShapeIF)node).BizService.PartsAttributes.GetObject() is SCBaseUnit)
				{
					// ベースユニットを選択した場合
					QnXBaseUnitBitmap baseUnit = node as QnXBaseUnitBitmap;
					if (baseUnit != null)
					{
						//PRQA S 3804 2	//検査ツールの不具合により検出される誤検出のため抑止
						foreach (BaseSlot slot in baseUnit.Slots)
						{
							if (slot.Connections.Count != 0)
							{
								Node enableNode = slot.Connections[0];
								if (enableNode != null)
								{
									SCUnit board = ((IBaseShapeIF)enableNode).BizService.PartsAttributes.GetObject() as SCUnit;
									if (board != null)
									{
										board.ObjectIDOfBaseUnit = 0;
										slot.DisconnectAll(); //スロットとの連結解除

										configModel.UpdateNodeCollection.Add(enableNode);
									}
								}
							}
						}
					}
				}
				else
				{
					// ボード(CPU,IO,AD,SP,HS,HRのいずれか)を選択した場合
					SCUnit baseUnit = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject() as SCUnit;
					// An ObjectIDOfBaseUnit of 0 means the board sits on no base unit, so there is
					// nothing to disconnect. This branch does not reset the board's own
					// ObjectIDOfBaseUnit.
					if (baseUnit != null && baseUnit.ObjectIDOfBaseUnit != 0)
					{
						// The whole model is searched, not just the deleted nodes, since the base
						// unit may stay in the diagram.
						Node targetNode = GetRealNodeByObjectID(baseUnit.ObjectIDOfBaseUnit, configModel.Nodes);
						if (targetNode != null)
						{
							if (targetNode is QnXBaseUnitBitmap baseUnitBitmap)
							{
								//PRQA S 3804 1	//検査ツールの不具合により検出される誤検出のため抑止
								foreach (BaseSlot slot in baseUnitBitmap.Slots)
								{
									if (slot.Connections.Count != 0)
									{
										Node enableNode = slot.Connections[0];
										if (enableNode != null && ((IBaseShapeIF)enableNode).BizService.PartsAttributes.GetObject().ObjectID == baseUnit.ObjectID)
										{
											slot.DisconnectAll(); //スロットとの連結解除
											configModel.UpdateNodeCollection.Add(targetNode);
											// Stops at the first slot holding this board.
											break;
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// 指定したオブジェクトIDを持つノードを取得します。
		/// </summary>
		/// <param name="uiUnitObjID">検索するオブジェクトID</param>
		/// <param name="nodes">ノードコレクション</param>
		/// <returns>一致したノード（存在しない場合はnull）</returns>        
		private Node GetRealNodeByObjectID(uint uiUnitObjID, NodeCollection nodes)
		{
			// Null throws. ID 0 gets no special treatment, so it matches the first node whose
			// ObjectID is 0.
			if (nodes == null)
			{
				throw new ArgumentNullException();
			}

			//接続しているベースユニットのオブジェクトを検索
			Node targetNode = null;
			// Returns the first node with a matching ObjectID, or null when none matches. Text
			// labels are skipped.
			foreach (Node node in nodes)
			{
				if (node is BaseText)
				{
					continue;
				}
				SCObject wkobj = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject();	//PRQA S 3804	//仕様内不具合により検出される誤検出のため抑止
				if (uiUnitObjID == wkobj.ObjectID)
				{
					targetNode = node;
					break;
				}				
			}

			return targetNode;
		}
		#endregion

		#region QnXUnitConfigControlのメソッド郡
		/// <summary>
		/// ユニットを削除します。
		/// </summary>
		/// <param name="deleteNodes">ノードのコレクション</param>
		/// <returns>処理結果(正常：0)　1(引数の異常または削除の中止)</returns>
		protected int DeleteUnitObjects(NodeCollection deleteNodes)
		{
			// Returns 1 on a null or empty set or when the user answers No, and 0 otherwise. Only
			// the 0 path reaches the UpdateNodeCollection.Clear at the end.
			bool bCPUUnitDelete = false;

			try
			{
				// BeginUpdate runs before the argument checks, so the EndUpdate in finally is
				// paired with it on every exit.
				configModel.BeginUpdate();
				if (deleteNodes == null)
				{
					return 1;
				}

				if (0 >= deleteNodes.Count)
				{
					return 1;
				}

				// Same CPU scan as DeleteObjects, but the set is not widened with AddLinkedNode.
				foreach (Node node in deleteNodes)
				{
					QnXBitmap unitNode = node as QnXBitmap;
					if (unitNode != null)
					{
						SCUnit scUnit = unitNode.BizService.PartsAttributes.GetObject() as SCUnit;
						if (scUnit != null)
						{
							QnXPartsUnit partsUnit = unitNode.BizService as QnXPartsUnit;
							if (partsUnit != null && partsUnit.IsCPUUnit() && 0 != scUnit.ObjectIDOfBaseUnit)
							{
								//選択部品の中にCPUユニットが存在する場合
								bCPUUnitDelete = true;
							}
						}
					}
				}

				BaseNodeCollection delAllNodes = null;
				delAllNodes = GetDeleteAllNodes(deleteNodes);

				BaseNodeCollection delSelectNodes = null;
				// The same input is expanded twice; the status checks use this copy, while
				// delAllNodes drives cable handling and disposal.
				delSelectNodes = GetDeleteAllNodes(deleteNodes);

				List< ObjectID > ethernetCheckInfoList = new List< ObjectID >();
				CompositionEthernetStatus(delSelectNodes, false, false, ref ethernetCheckInfoList );
				List< ObjectID > ccieFBCheckInfoList = new List< ObjectID >();
				CompositionCCIEFBasicStatus(delSelectNodes, false, false, ref ccieFBCheckInfoList);

				int errorMessageID = 0;
				// Both lists empty leaves errorMessageID at 0, and no dialog is shown.
				if(( 0 < ethernetCheckInfoList.Count ) && ( 0 == ccieFBCheckInfoList.Count ))
				{
					errorMessageID = (int)QnXMessageID.DELETE_UNITS_OF_USE_MAIN_ETHERNETPORT;
				}
				else if(( 0 == ethernetCheckInfoList.Count ) && ( 0 < ccieFBCheckInfoList.Count ))
				{
					errorMessageID = (int)QnXMessageID.DELETE_UNITS_OF_USE_DUPLICATE_CCIEFBFUNC;
				}
				else if(( 0 < ethernetCheckInfoList.Count ) && (0 < ccieFBCheckInfoList.Count ))
				{
					errorMessageID = (int)QnXMessageID.DELETE_UNITS_OF_USE_MAIN_ETHERNETPORT_AND_DUPLICATE_CCIEFBFUNC;
				}

				if( 0 < errorMessageID )
				{
					// No returns 1 before any node is changed.
					if( DataManager.ErrorMessageManager.ShowErrorMessageBox(errorMessageID) == DialogResult.No )
					{
						return 1;
					}
					if( 0 < ethernetCheckInfoList.Count )
					{
						ConfigInfoEventArgs eventArgs = new ConfigInfoEventArgs();
						eventArgs.ObjectListInfo = ethernetCheckInfoList;
						configModel.UserControlDiagram.OnMateClose( eventArgs );
					}
					
					if( 0 < ccieFBCheckInfoList.Count )
					{
						ConfigInfoEventArgs eventArgs = new ConfigInfoEventArgs();
						eventArgs.ObjectListInfo = ccieFBCheckInfoList;
						configModel.UserControlDiagram.OnMateClose( eventArgs );
					}
				}

				// ユニット削除では、削除後にケーブルの端が宙に浮くので、他ノードの移動を可能とする
				ChangeConnectionMainLine(delAllNodes, ConnectType.Nochange);

				//ケーブル情報の設定の処理
				ChangeConnectionInfoNetworkCable(delAllNodes, deleteNodes);

				// 連結解除
				UnAllocateBeforeDelete(deleteNodes);
							
				// Only the given nodes are removed here; the rest of delAllNodes is removed below
				// when the check passes.
				DeleteNodes(deleteNodes);

				configDiagram.Controller.SelectionList.Clear();

				//修正検査・履歴更新処理
				ModUpdateNodes();
				//接続情報の記載
				QnXModel qnxModel = this.configModel as QnXModel;
				NodeCollection oSelectNodes = new NodeCollection();
				// Only the first deleted node is checked, and the earlier count check guarantees
				// it exists. If m_bFlag is true, all of delAllNodes is notified and deleted;
				// otherwise only deleteNodes is notified.
				oSelectNodes.Add(deleteNodes.First);
				UnitResult unitResult = new UnitResult();
				unitResult.m_eMode = KindMode.CHECK_TRINITY;
				unitResult.m_nSelectNodes = oSelectNodes;
				qnxModel.UtilitiesManager.TrinityCommon(ref unitResult);
				if (unitResult.m_bFlag == true)
				{
					//どんのときもdelAllNodesの情報が必要とのこと
					DeleteUnitConfigNotify(delAllNodes);
					DeleteObjectNotify(delAllNodes);
					DeleteNodes(delAllNodes);
				}
				else
				{
					//ユニット情報を更新します。
					DeleteUnitConfigNotify(deleteNodes);

					//オブジェクト情報を更新します。
					DeleteObjectNotify(deleteNodes);
				}


				//破棄処理を行います。
				new BaseUtilities().DisposeNodes(delAllNodes);
				if (bCPUUnitDelete == true)
				{
					//接続情報画面１行目の更新
					this.SetCPUNumber();
				}
			}
			finally
			{
				// Closes the model update opened at entry, even on early return or exception.
				configModel.EndUpdate();
				//ツールチップを非表示にする
				PointF ptDiagramMouseLocation = new PointF(configDiagram.Controller.MouseLocation.X, configDiagram.Controller.MouseLocation.Y);
				ShowToolTip( ptDiagramMouseLocation, false );
			}

			configModel.UpdateNodeCollection.Clear();
			return 0;
		}

		/// <summary>
		/// 削除ブロックに選択されたケーブルは削除ブロック外にあるユニットと接続しているのでユニットの接続先ケーブル情報を削除する
		/// </summary>
		/// <param name="delAllNodes">選択ノードコレクション</param>
		/// <param name="selectNodes">削除ブロック外ノードコレクション</param>
		protected void ChangeConnectionInfoNetworkCable(NodeCollection delAllNodes, NodeCollection selectNodes)
		{
			// For each cable in delAllNodes with a non-zero end, the first node in selectNodes
			// matching ObjectID1 or ObjectID2 zeroes that end, ObjectID1 tested first. For
			// example, ends 10 and 20 with unit 20 present set ObjectID2 to 0, and the cable is
			// queued. At most one end changes per cable.
			List<SCObject> oMyObjectList = new List<SCObject>();
			foreach (Node node in delAllNodes)
			{
				if (node is BaseText)
				{
					continue;
				}
				SCObject scObject = ((IBaseShapeIF)node).BizService.PartsAttributes.SCObject;
				if (scObject is SCNetworkCable)
				{
					SCNetworkCable oNetworkCAble = (SCNetworkCable)scObject;
					if (oNetworkCAble != null)
					{
						// Both ends at 0 means the cable is connected to nothing, so it is
						// skipped.
						if ((oNetworkCAble.ObjectID1 != 0) || (oNetworkCAble.ObjectID2 != 0))
						{
							foreach (Node targetNode in selectNodes)
							{
								SCObject myObject = ((IBaseShapeIF)targetNode).BizService.PartsAttributes.SCObject;
								if (myObject.ObjectID == oNetworkCAble.ObjectID1)
								{
									oNetworkCAble.ObjectID1 = 0;
									oMyObjectList.Add(oNetworkCAble);
									break;
								}
								else if (myObject.ObjectID == oNetworkCAble.ObjectID2)
								{
									oNetworkCAble.ObjectID2 = 0;
									oMyObjectList.Add(oNetworkCAble);
									break;
								}
							}
						}
					}
				}
			}

			//リストに値を格納した場合は外部I／Fを導出
			if (oMyObjectList.Count > 0)
			{
				SCObjectEventArgs eArg = new SCObjectEventArgs();
				eArg.AddObjects(oMyObjectList, OperationType.Replace);
				OnModObjectsEvent(eArg);
			}
		}
		#endregion
	}
}
