/*
 * Part of the diagram configuration control that removes nodes and tells outside listeners about
 * deletions and connection changes, and forwards diagram events to the shapes' business services.
 * DeleteUnitConfig gathers a cable, its pair and its connected nodes, deletes them inside a
 * diagram update, and then raises the unit-config and delete notifications. Any notification whose
 * args come back with a nonzero ErrorCode becomes an ExternalNotifyException, so callers must
 * expect exceptions after the diagram has already changed. ChangeConnectionMainLine selects
 * network cables linked to a main line, notifies each one, and then refreshes the related objects
 * through m_ConfigObjectIDArray. The query methods GetAllObjects, EndEdit, IsEdit and
 * GetDataProperty log failures and return a status code or a default value instead of throwing.
 */
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.ConfigBase.UndoRedo;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace syroBex.Navigator.ConfigBase
{
	public abstract partial class BaseConfigControl : UserControl, IBaseUserControlDiagram, IBaseExternalNotify, IBaseMenuExternalNotify, IBaseEventExternalNotify
	{
		/// <summary>
		/// Sets IsClearBuffer when at least one deleted object is a GD_FOLDER.
		/// ChangeEffectsObjectCount runs only if the listener reports no error.
		/// </summary>
		protected void DeleteObjectNotify(NodeCollection deleteNodes)
		{
			SCObjectEventArgs sCObjectEventArgs = new SCObjectEventArgs();
			sCObjectEventArgs.AddObjects(GetSCObjects(deleteNodes), OperationType.EDELETE);
			foreach (SCObject sCObject in sCObjectEventArgs.SCObjectList)
			{
				if (sCObject.ObjectType == ObjectType.GD_FOLDER)
				{
					sCObjectEventArgs.IsClearBuffer = true;
					break;
				}
			}
			OnDeleteObjectsEvent(sCObjectEventArgs);
			if (sCObjectEventArgs.ErrorCode != 0)
			{
				throw new ExternalNotifyException(sCObjectEventArgs.ErrorCode, 24834);
			}
			ChangeEffectsObjectCount(deleteNodes);
		}

		/// <summary>
		/// Does the same as DeleteObjectNotify, but IsClearBuffer is never set here, whatever
		/// object types are deleted.
		/// </summary>
		protected void DeleteObjectInfinity(NodeCollection deleteNodes)
		{
			SCObjectEventArgs sCObjectEventArgs = new SCObjectEventArgs();
			sCObjectEventArgs.AddObjects(GetSCObjects(deleteNodes), OperationType.EDELETE);
			OnDeleteObjectsEvent(sCObjectEventArgs);
			if (sCObjectEventArgs.ErrorCode != 0)
			{
				throw new ExternalNotifyException(sCObjectEventArgs.ErrorCode, 24834);
			}
			ChangeEffectsObjectCount(deleteNodes);
		}

		/// <summary>
		/// ObjectList and UnitConfigIDList are filled in step, so index i of one list matches index
		/// i of the other. Null entries, and objects without an extend property or without an
		/// ASLINK config ID, are skipped. The event is raised even when both lists are empty.
		/// </summary>
		protected void DeleteUnitConfigNotify(NodeCollection deleteNodes)
		{
			ChangeUnitConfigEventArgs changeUnitConfigEventArgs = new ChangeUnitConfigEventArgs();
			changeUnitConfigEventArgs.Mode = ChangeUnitConfigEventArgs.UnitConfigChangeMode.Delete;
			foreach (Node item in (CollectionEx)deleteNodes)
			{
				if (item == null)
				{
					continue;
				}
				SCObject sCObject = ((IBaseShapeIF)(object)item).BizService.PartsAttributes.GetObject();
				SCPropertyExtend sCPropertyExtend = sCObject.GetPropertyInfo(PropertyType.EPROPERTYEXTEND) as SCPropertyExtend;
				if (sCPropertyExtend != null)
				{
					ObjectID aSLINKConfigID = sCPropertyExtend.GetASLINKConfigID();
					if (aSLINKConfigID != null)
					{
						changeUnitConfigEventArgs.ObjectList.Add(sCObject);
						changeUnitConfigEventArgs.UnitConfigIDList.Add(aSLINKConfigID);
					}
				}
			}
			OnUpdateConnectionEvent(changeUnitConfigEventArgs);
			if (changeUnitConfigEventArgs.ErrorCode != 0)
			{
				throw new ExternalNotifyException(changeUnitConfigEventArgs.ErrorCode, 24834);
			}
		}

		/// <summary>
		/// Returns 1 at once for ID 0 and returns 0 after a deletion. Exceptions are not caught
		/// here, but the diagram is refreshed in every case.
		/// </summary>
		public virtual int DeleteUnitConfig(uint ulCableObjectID)
		{
			if (ulCableObjectID == 0)
			{
				return 1;
			}
			try
			{
				NodeCollection nodeCollection = new NodeCollection();
				try
				{
					// Node gathering and deletion run between BeginUpdate and EndUpdate. EndUpdate
					// sits in the finally block, so an exception cannot leave the diagram stuck in
					// update mode.
					configDiagram.BeginUpdate();
					Node nodeByObjectID = GetNodeByObjectID(ulCableObjectID, configModel.Nodes);
					nodeCollection.Add(nodeByObjectID);
					IBasePartsShapeIF basePartsShapeIF = nodeByObjectID as IBasePartsShapeIF;
					if (basePartsShapeIF != null)
					{
						nodeCollection.Add(basePartsShapeIF.Pair);
					}
					else if (nodeByObjectID is BaseText)
					{
						nodeCollection.Add(((BaseText)(object)nodeByObjectID).Pair);
					}
					List<uint> list = null;
					Dictionary<uint, List<uint>> connectedObjectIDArray = ((IBaseShapeIF)(object)nodeByObjectID).BizService.PartsAttributes.SpecificUnitInfo.ConnectedObjectIDArray;
					// When the connection map has no entry for this object, SetObjectID is run on
					// the node alone before the map is indexed. If the key is still missing, the
					// indexer throws KeyNotFoundException.
					if (!connectedObjectIDArray.ContainsKey(((IBaseShapeIF)(object)nodeByObjectID).BizService.PartsAttributes.GetObject().ObjectID))
					{
						NodeCollection nodeCollection2 = new NodeCollection();
						nodeCollection2.Add(nodeByObjectID);
						SetObjectID(nodeCollection2);
					}
					list = connectedObjectIDArray[((IBaseShapeIF)(object)nodeByObjectID).BizService.PartsAttributes.GetObject().ObjectID];
					NodeCollection nodeCollection3 = new NodeCollection();
					// Flattens the model one level: a group contributes its member nodes but not
					// itself, and every other node is added as it is.
					foreach (Node node in (CollectionEx)configModel.Nodes)
					{
						if (node is BaseGroup)
						{
							nodeCollection3.AddRange((CollectionEx)(node as BaseGroup).Nodes);
						}
						else
						{
							nodeCollection3.Add(node);
						}
					}
					if (list != null)
					{
						// For each connected ID, only the first matching node is taken. If that
						// node is a parts shape, its Pair is added as well.
						foreach (uint item in list)
						{
							foreach (Node item2 in (CollectionEx)nodeCollection3)
							{
								SCObject sCObject = ((IBaseShapeIF)(object)item2).BizService.PartsAttributes.GetObject();
								if (item == sCObject.ObjectID)
								{
									nodeCollection.Add(item2);
									IBasePartsShapeIF basePartsShapeIF2 = item2 as IBasePartsShapeIF;
									if (basePartsShapeIF2 == null)
									{
										break;
									}
									nodeCollection.Add(basePartsShapeIF2.Pair);
									break;
								}
							}
						}
					}
					// Parent groups are recorded from the nodes before DeleteNodes runs, and
					// ReCreateGroups then rebuilds the groups.
					SetParentGroupList(nodeCollection);
					DeleteNodes(nodeCollection);
					configModel.ReCreateGroups(true);
					configDiagram.Controller.SelectionList.Clear();
				}
				finally
				{
					configDiagram.EndUpdate();
				}
				// Pending modified nodes are flushed before the deletion notifications are raised.
				// DisposeNodes comes after both notifications, which still read objects from these
				// nodes.
				ModUpdateNodes();
				DeleteUnitConfigNotify(nodeCollection);
				DeleteObjectNotify(nodeCollection);
				new BaseUtilities().DisposeNodes(nodeCollection);
				m_UndoRedoManager.End(FunctionType.DELETE);
			}
			finally
			{
				configDiagram.Refresh();
			}
			return 0;
		}

		/// <summary>
		/// Lines and network IDs are paired by index i. UpdateNetworkConfigForConnect is called
		/// only while i is inside notifyNetworkObjects, so extra lines get only the mainline
		/// notification.
		/// </summary>
		protected void ChangeConnectionMainLine(NodeCollection effectNodes, ConnectType status)
		{
			BaseNodeCollection notifyLineNodes = new BaseNodeCollection();
			BaseNodeCollection getObjNodes = new BaseNodeCollection();
			List<uint> notifyNetworkObjects = new List<uint>();
			// m_ConfigObjectIDArray is cleared first, so GetRelationObject and
			// UpdateRelationObject act only on the objects collected during this call.
			m_ConfigObjectIDArray.Clear();
			GetExternalNotifyObject(effectNodes, status, out notifyLineNodes, out getObjNodes, out notifyNetworkObjects);
			ChangeConnectionEventArgs.ChangeMode eMode = ChangeConnectionEventArgs.ChangeMode.Connect;
			switch (status)
			{
			case ConnectType.DisConnect:
				eMode = ChangeConnectionEventArgs.ChangeMode.Disconnect;
				break;
			case ConnectType.Connect:
				eMode = ChangeConnectionEventArgs.ChangeMode.Connect;
				break;
			}
			for (int i = 0; i < notifyLineNodes.Count; i++)
			{
				ChangeConnectionOfMainline(notifyLineNodes[i], eMode);
				if (i < notifyNetworkObjects.Count)
				{
					UpdateNetworkConfigForConnect(notifyNetworkObjects[i], eMode);
				}
			}
			foreach (Node node in (CollectionEx)getObjNodes)
			{
				SCObject sCObject = GetSCObject(node);
				AddConfigObjectIDArray(sCObject.ObjectID, sCObject);
			}
			GetRelationObject();
			UpdateRelationObject();
		}

		/// <summary>
		/// For each node to delete, a group expands to its members. A text node is replaced by its
		/// Pair for the trinity check. A trinity node brings its pair and its trinity nodes, and
		/// any other node brings the nodes that its BizService.GetDeleteNodes returns.
		/// </summary>
		private BaseNodeCollection GetDeleteAllNodes(NodeCollection deleteNodes)
		{
			BaseNodeCollection baseNodeCollection = new BaseNodeCollection();
			NodeCollection nodeCollection = null;
			foreach (Node item in (CollectionEx)deleteNodes)
			{
				nodeCollection = new NodeCollection();
				if (item is BaseGroup)
				{
					foreach (Node item2 in (CollectionEx)(item as BaseGroup).Nodes)
					{
						IBaseShapeIF baseShapeIF = item2 as IBaseShapeIF;
						if (IsTrinity(item2))
						{
							nodeCollection.Add(item2);
							nodeCollection.AddRange((CollectionEx)GetTrinityNodes(item2, true));
						}
						else
						{
							nodeCollection.AddRange((CollectionEx)baseShapeIF.BizService.GetDeleteNodes());
						}
					}
				}
				else
				{
					IBaseShapeIF baseShapeIF2 = item as IBaseShapeIF;
					Node node = item;
					if (item is BaseText)
					{
						node = (item as BaseText).Pair;
					}
					if (IsTrinity(node))
					{
						nodeCollection.Add(node);
						IBasePartsShapeIF basePartsShapeIF = node as IBasePartsShapeIF;
						if (basePartsShapeIF != null && basePartsShapeIF.Pair != null)
						{
							nodeCollection.Add(basePartsShapeIF.Pair);
						}
						nodeCollection.AddRange((CollectionEx)GetTrinityNodes(item, true));
					}
					else
					{
						nodeCollection.AddRange((CollectionEx)baseShapeIF2.BizService.GetDeleteNodes());
					}
				}
				// Merges the nodes without duplicates, keeping the order in which each node is
				// first seen.
				foreach (Node item3 in (CollectionEx)nodeCollection)
				{
					if (baseNodeCollection == null)
					{
						baseNodeCollection.Add(item3);
					}
					else if (!baseNodeCollection.Contains(item3))
					{
						baseNodeCollection.Add(item3);
					}
				}
			}
			return baseNodeCollection;
		}

		/// <summary>
		/// Throws ArgumentNullException for null and InvalidOperationException for a node that is
		/// not a connector. Listener errors are reported with code 24833, while the delete paths
		/// use 24834.
		/// </summary>
		protected void ChangeConnectionOfMainline(Node node, ChangeConnectionEventArgs.ChangeMode eMode)
		{
			if (node == null)
			{
				throw new ArgumentNullException();
			}
			if (!(node is IBaseConnectorIF))
			{
				throw new InvalidOperationException();
			}
			ChangeConnectionEventArgs changeConnectionEventArgs = new ChangeConnectionEventArgs();
			changeConnectionEventArgs.Mode = eMode;
			changeConnectionEventArgs.ObjectID = GetSCObject(node).ObjectID;
			// Option becomes 1 only on a disconnect that passes ConnectionObjectIDCompare and
			// where either the Ethernet or the CCIEF Basic composition check returns true.
			if (eMode == ChangeConnectionEventArgs.ChangeMode.Disconnect && ConnectionObjectIDCompare(node))
			{
				NodeCollection nodeCollection = new NodeCollection();
				nodeCollection.Add(node);
				List<ObjectID> unitObjectIDList = new List<ObjectID>();
				if (CompositionEthernetStatus(nodeCollection, true, true, ref unitObjectIDList))
				{
					changeConnectionEventArgs.Option = 1u;
				}
				List<ObjectID> unitObjectIDList2 = new List<ObjectID>();
				if (CompositionCCIEFBasicStatus(nodeCollection, true, true, ref unitObjectIDList2))
				{
					changeConnectionEventArgs.Option = 1u;
				}
			}
			changeConnectionEventArgs.IsClearBuffer = IsClearBuffer(changeConnectionEventArgs.ObjectID);
			OnChangeConnectionEvent(changeConnectionEventArgs);
			if (changeConnectionEventArgs.ErrorCode != 0)
			{
				throw new ExternalNotifyException(changeConnectionEventArgs.ErrorCode, 24833);
			}
		}

		/// <summary>
		/// Only parents that are BaseGroup and belong to attachable units are recorded. A group is
		/// added once for each qualifying member, so it can appear more than once.
		/// </summary>
		protected void SetParentGroupList(NodeCollection nodes)
		{
			configModel.ParentGroupList.Clear();
			foreach (Node item in (CollectionEx)nodes)
			{
				if (item.Parent is BaseGroup && ((item as IBaseShapeIF).BizService.PartsAttributes.SpecificUnitInfo as UnitInfo).Attachable)
				{
					configModel.ParentGroupList.Add((Node)item.Parent);
				}
			}
		}

		/// <summary>
		/// Removes from UpdateNodeCollection the nodes that are no longer in the model, then
		/// returns the live collection itself rather than a copy.
		/// </summary>
		private NodeCollection GetModNodes()
		{
			NodeCollection nodeCollection = new NodeCollection();
			foreach (Node item in (CollectionEx)configModel.UpdateNodeCollection)
			{
				if (!SCObjNodeCollection.IsExist(configModel.Nodes, item))
				{
					nodeCollection.Add(item);
				}
			}
			configModel.UpdateNodeCollection.Remove(nodeCollection);
			return configModel.UpdateNodeCollection;
		}

		/// <summary>
		/// UpdateNodeCollection is cleared in the finally block, so it is empty afterwards even if
		/// ModifyObjects throws.
		/// </summary>
		protected void ModUpdateNodes()
		{
			try
			{
				NodeCollection nodes = GetModNodes();
				ModifyObjects(nodes);
			}
			finally
			{
				configModel.UpdateNodeCollection.Clear();
			}
		}

		/// <summary>
		/// Only GD_NET_CABLE nodes that are not text are considered. A cable is skipped only when
		/// status is Connect and one of its ends is unattached. It must also lead to a main line,
		/// found through GetConnectedMainLine.
		/// </summary>
		private void GetExternalNotifyObject(NodeCollection effectLineNodes, ConnectType status, out BaseNodeCollection notifyLineNodes, out BaseNodeCollection getObjNodes, out List<uint> notifyNetworkObjects)
		{
			notifyLineNodes = new BaseNodeCollection();
			getObjNodes = new BaseNodeCollection();
			notifyNetworkObjects = new List<uint>();
			foreach (Node item in (CollectionEx)effectLineNodes)
			{
				if (item is BaseText || !IsEqualObjectType(item, ObjectType.GD_NET_CABLE))
				{
					continue;
				}
				ConnectorBase connectorBase = item as ConnectorBase;
				Node node = connectorBase.FromNode as Node;
				Node node2 = connectorBase.ToNode as Node;
				if (status == ConnectType.DisConnect || status != ConnectType.Connect || (node != null && node2 != null))
				{
					Node connectedMainLine = GetConnectedMainLine(item);
					if (connectedMainLine != null)
					{
						getObjNodes.Add(item);
						if (node != null)
						{
							getObjNodes.Add(node);
						}
						if (node2 != null)
						{
							getObjNodes.Add(node2);
						}
						notifyLineNodes.Add(item);
						SCNetworkCable sCNetworkCable = GetSCObject(item) as SCNetworkCable;
						SCNetworkBase sCNetworkBase = GetSCObject(connectedMainLine) as SCNetworkBase;
						// The point index comes from whichever cable end references the main line.
						// Example: PointIndex 2 with an ObjectArray of 3 passes (2+1 <= 3) and
						// adds element 2, but an array of 2 adds nothing.
						short num = -1;
						if (sCNetworkCable.ObjectID1 == sCNetworkBase.ObjectID)
						{
							num = sCNetworkCable.PointIndex1;
						}
						else if (sCNetworkCable.ObjectID2 == sCNetworkBase.ObjectID)
						{
							num = sCNetworkCable.PointIndex2;
						}
						if (num >= 0 && num + 1 <= sCNetworkBase.ObjectArray.Count)
						{
							notifyNetworkObjects.Add(sCNetworkBase.ObjectArray[num]);
						}
					}
				}
			}
		}

		/// <summary>
		/// Searches top-level nodes and the members of top-level groups. A BaseText that carries
		/// the same object ID is passed over, so the shape itself is returned. Returns null when
		/// nothing matches.
		/// </summary>
		private Node GetNodeByObjectID(uint uiUnitObjID, NodeCollection nodes)
		{
			Node result = null;
			NodeCollection nodeCollection = new NodeCollection();
			foreach (Node item in (CollectionEx)nodes)
			{
				if (item is BaseGroup)
				{
					nodeCollection.AddRange((CollectionEx)(item as BaseGroup).Nodes);
				}
				else
				{
					nodeCollection.Add(item);
				}
			}
			foreach (Node item2 in (CollectionEx)nodeCollection)
			{
				SCObject sCObject = ((IBaseShapeIF)(object)item2).BizService.PartsAttributes.GetObject();
				if (uiUnitObjID == sCObject.ObjectID && !(item2 is BaseText))
				{
					result = item2;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns false when the text editor cannot be read; the exception is only logged.
		/// </summary>
		public virtual bool IsEdit()
		{
			bool result = false;
			try
			{
				result = configDiagram.Controller.TextEditor.IsEditing;
			}
			catch (Exception ex)
			{
				TraceLog.LogPrint(ex);
			}
			return result;
		}

		/// <summary>
		/// The diagram origin is pushed into the data manager before the property is read. Returns
		/// null on failure.
		/// </summary>
		public virtual DataProperty GetDataProperty()
		{
			DataProperty result = null;
			try
			{
				m_DataManager.SetOrigin(configDiagram.Origin.X, configDiagram.Origin.Y);
				result = m_DataManager.GetDataProperty();
			}
			catch (Exception ex)
			{
				TraceLog.LogPrint(ex);
			}
			return result;
		}

		/// <summary>
		/// Runs SetOrder on every non-text node, including group members, then calls SetDrawOrder
		/// once through the first top-level node that is not a group. Returns 0 with the objects,
		/// or 1 with an empty list after showing message 25092.
		/// </summary>
		public virtual int GetAllObjects(out List<SCObject> scObjectList)
		{
			int result = 1;
			scObjectList = new List<SCObject>();
			try
			{
				foreach (Node item in (CollectionEx)configModel.Nodes)
				{
					if (item is BaseGroup)
					{
						foreach (Node item2 in (CollectionEx)(item as BaseGroup).Nodes)
						{
							SetOrder(item2);
						}
						continue;
					}
					SetOrder(item);
				}
				foreach (Node item3 in (CollectionEx)configModel.Nodes)
				{
					if (!(item3 is BaseGroup))
					{
						(item3 as IBaseShapeIF).BizService.SetDrawOrder();
						break;
					}
				}
				scObjectList = GetSCObjects(configModel.Nodes);
				result = 0;
				return result;
			}
			catch (Exception ex)
			{
				TraceLog.LogPrint(ex);
				DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25092, 0);
				return result;
			}
		}

		/// <summary>
		/// Ends any active text edit with true passed to EndEdit. Returns 0, or 1 after showing
		/// message 25093.
		/// </summary>
		public virtual int EndEdit()
		{
			int result = 1;
			try
			{
				if (IsEdit())
				{
					configDiagram.Controller.TextEditor.EndEdit(true);
				}
				result = 0;
				return result;
			}
			catch (Exception ex)
			{
				TraceLog.LogPrint(ex);
				DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25093, 0);
				return result;
			}
		}

		private void SetOrder(Node node)
		{
			if (!(node is BaseText))
			{
				(node as IBaseShapeIF).BizService.SetOrder();
			}
		}

		/// <summary>
		/// Forwards the event to the shape that owns each endpoint. Elements that are not
		/// endpoints, or whose container is not a base shape, are ignored.
		/// </summary>
		protected virtual void OnConnectionsChanging(CollectionExEventArgs evtArgs)
		{
			System.Collections.IEnumerator enumerator = evtArgs.Elements.GetEnumerator();
			while (enumerator.MoveNext())
			{
				if (enumerator.Current is EndPoint endPoint && endPoint.Container is IBaseShapeIF baseShapeIF)
				{
					baseShapeIF.BizService.EventSink_ConnectionsChanging(evtArgs);
				}
			}
		}

		protected virtual void OnConnectionsChanged(CollectionExEventArgs evtArgs)
		{
			System.Collections.IEnumerator enumerator = evtArgs.Elements.GetEnumerator();
			while (enumerator.MoveNext())
			{
				if (enumerator.Current is EndPoint endPoint && endPoint.Container is IBaseShapeIF baseShapeIF)
				{
					baseShapeIF.BizService.EventSink_ConnectionsChanged(evtArgs);
				}
			}
		}

		protected virtual void OnVertexChanging(VertexChangingEventArgs evtArgs)
		{
			(evtArgs.NodeAffected as IBaseShapeIF)?.BizService.EventSink_VertexChanging(evtArgs);
		}

		protected virtual void OnVertexChanged(VertexChangedEventArgs evtArgs)
		{
			(evtArgs.NodeAffected as IBaseShapeIF)?.BizService.EventSink_VertexChanged(evtArgs);
		}

		/// <summary>
		/// For a group, each member gets its own args carrying the group's offset. Any other
		/// affected node receives the original args when it is a base shape.
		/// </summary>
		protected virtual void OnPinPointChanged(PinPointChangedEventArgs evtArgs)
		{
			IBaseShapeIF baseShapeIF = null;
			if (evtArgs.NodeAffected is BaseGroup)
			{
				foreach (Node item in (CollectionEx)(evtArgs.NodeAffected as BaseGroup).Nodes)
				{
					baseShapeIF = (item as IBaseShapeIF);
					PinPointChangedEventArgs e = new PinPointChangedEventArgs(item, evtArgs.Offset);
					baseShapeIF.BizService.EventSink_PinPointChanged(e);
				}
			}
			else
			{
				baseShapeIF = (evtArgs.NodeAffected as IBaseShapeIF);
				if (baseShapeIF != null)
				{
					baseShapeIF.BizService.EventSink_PinPointChanged(evtArgs);
				}
			}
		}
	}
}
