/*
 * Decides whether shortcut-menu commands are enabled for the nodes currently selected on a
 * diagram. GetShortCutMenu checks the menu kind and the selection, then sends each kind to its own
 * rule. Cut and Delete inspect each node's business service. Ordering, export and reservation go
 * to private predicates. The custom kind asks each node's own service, and any other kind reads
 * the first node's menu table. The selection is the only shared state, so it must be assigned
 * through SelectNodes before asking; other helpers walk connector end points and adjust connector
 * z-order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.QnXData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
	/// <summary>
	///  This class defines the operation of multiple selected parts.
	/// </summary>
	public class QnXMultiPartsBizService : IBaseMultiPartsBizService
	{
		/// <summary>
		/// Starts as an empty collection, so a fresh instance answers against no selection. The
		/// setter accepts null, which GetShortCutMenu and the Can* helpers reject by throwing.
		/// </summary>
		private NodeCollection m_nodes = new NodeCollection();

		/// <summary>
		/// Initializes a new instance of the <see cref="QnXMultiPartsBizService"/> class.
		/// </summary>
		public QnXMultiPartsBizService()
		{}
		/// <summary>
		/// Selected Nodes
		/// </summary>
		public NodeCollection SelectNodes 
		{
			get { return m_nodes; }
			set
			{
				this.m_nodes = value;
			}
		}

		/// <summary>
		///  Get ShortCut Menu Status
		/// </summary>
		/// <param name="menuID"> menu id </param>
		/// <returns> syroBex.Navigator.Config.MSFData.MenuStatus </returns>
		/// <exception cref="System.NullReferenceException"> occured when SelectNodes is null </exception>
		/// <exception cref="System.ComponentModel.InvalidEnumArgumentException"> occured when menuID is not defined in enum MenuKind</exception>
		public virtual MenuStatus GetShortCutMenu(MenuKind menuID)
		{
			// The enum test runs before the null test, so an undefined kind throws
			// InvalidEnumArgumentException even when the selection is null.
			if(!Enum.IsDefined(typeof(MenuKind), menuID))
			{
				throw new InvalidEnumArgumentException();
			}
			if(SelectNodes == null)
			{
				throw new System.NullReferenceException();
			}

			// Disable is the fallback, so an empty selection leaves Cut, Delete and Custom
			// disabled.
			MenuStatus result = MenuStatus.Disable;

			switch(menuID)
			{
				case MenuKind.Cut:
					// Cut turns Enable at each node that has the shape interface, and nodes
					// without it are skipped. Hitting the excluding condition leaves the loop with
					// Disable, overriding any Enable from earlier nodes.
					foreach (Node node in this.SelectNodes)
					{
						List< UInt32 > uiList = new List< UInt32 >();
						IBaseShapeIF ishape = node as IBaseShapeIF;
						if ( ishape != null )
						{
							// A non-null connected-unit list is one of the conditions that
							// excludes a text network node from Cut.
							uiList = ishape.BizService.PartsAttributes.SpecificUnitInfo.ConnectedUnitList;
							if ( node is BaseText && ishape.BizService is BasePartsNetwork && node is BaseText
								&& ishape.BizService is AbstractQnXPartsNetWork && uiList != null )
							{
								result = MenuStatus.Disable;
								break;
							}
							result = MenuStatus.Enable;
						}
					}
					break;
				case MenuKind.Delete:
					// Delete enables as soon as one node is neither text nor a QnX network part,
					// or is a non-text network part whose object type is ENGLOGIC. Otherwise it
					// stays Disable. Every selected node is expected to implement IBaseShapeIF
					// here.
					IBaseShapeIF shape = null;
					foreach (Node node in this.SelectNodes)
					{
						shape = node as IBaseShapeIF;
						if ( !(node is BaseText) && !(shape.BizService is AbstractQnXPartsNetWork) )
						{
							result = MenuStatus.Enable;
							break;
						}
						if ( !(node is BaseText) )
						{
							// Reached only for non-text nodes whose service is an
							// AbstractQnXPartsNetWork, so this cast holds.
							ObjectType ot = ((AbstractQnXPartsNetWork)shape.BizService).GetObjectType();
							if ( ObjectType.ENGLOGIC == ot )
							{
								result = MenuStatus.Enable;
								break;
							}
						}
					}
					break;
				case MenuKind.SEND_BACK:
				case MenuKind.BRING_FORWARD:
					// Send-back and bring-forward share the single CanChangeOrder rule.
					if(this.CanChangeOrder())
					{
						result = MenuStatus.Enable;
					}
					else
					{
						result = MenuStatus.Disable;
					}
					break;
				case MenuKind.PROJECT_EXPORT:
					if(this.CanExportProject())
					{
						result = MenuStatus.Enable;
					}
					else
					{
						result = MenuStatus.Disable;
					}
					break;
				case MenuKind.UNIT_RESERVE:
					if(this.CanReserve())
					{
						result = MenuStatus.Enable;
					}
					else
					{
						result = MenuStatus.Disable;
					}
					break;
				// Copy is enabled whatever the selection holds, including an empty one.
				case MenuKind.Copy: 
					result = MenuStatus.Enable;
					break;
				case MenuKind.CUSTOM:
					// Each node's own service is asked in turn, stopping at the first Enable. If
					// none enables, the result is whatever the last node returned.
					foreach(Node node in this.SelectNodes)
					{
						result = (node as IBaseShapeIF).BizService.GetShortCutMenu(menuID);
						if(MenuStatus.Enable == result)
						{
							break;
						}
					}
					break;
				default:
					// Any other kind follows the first selected node's menu table.
					result = this.GetDefaultMenuStatus(menuID);
					break;
			}

			return result;
		}

		/// <summary>
		/// GOT グループ化／グループ化解除
		/// </summary>
		/// <param name="objListBeforeChange">変更前</param>
		/// <param name="objListAfterChange">変更後</param>
		public void GroupChanged(List<object> objListBeforeChange, List<object> objListAfterChange)
		{
		}
		
		/// <summary>
		/// SCObject情報NW接続を更新
		/// </summary>
		/// <param name="objListAfterChange">オブジェクトリスト</param>
		public void UpdateSCobjectConnectedUnit(List<object> objListAfterChange)
		{
		}
		
		/// <summary>
		/// SCObject情報NW接続をクリアして、GOTBasicユニットの接続情報も削除。
		/// </summary>
		/// <param name="objListAfterChange">変更前</param>
		public void UpdateSCobjectDisconnectedUnit(List<object> objListAfterChange)
		{
		}

		/// <summary>
		/// SC設定区切／フォルダの表示範囲更新
		/// </summary>
		/// <param name="objects">選択パーツ</param>
		public void ApplayPinPoint(object objects)
		{	
		}

		/// <summary>
		///  Updates the ZOrder of a object
		/// </summary>
		/// <param name="objListAfterChange"> nodes </param>
		private void UpdateObjectZOrder(List<object> objListAfterChange)
		{
			// Each entry is either a NodeCollection holding a group's contents or a single Node.
			// Both forms are flattened into one collection before processing.
			for(int i = 0; i < objListAfterChange.Count; i++)
			{
				NodeCollection nodes = new NodeCollection();
				if(objListAfterChange[i] is NodeCollection)
				{
					//選択グループ範囲内のオブジェクトリスト
					nodes.AddRange(objListAfterChange[i] as NodeCollection);
				}
				else
				{
					nodes.Add(objListAfterChange[i] as Node);
				}

				foreach(Node node in nodes)
				{
					if(node is QnXBaseUnitBitmap)
					{
						QnXBaseUnitBitmap bitmap = node as QnXBaseUnitBitmap;
						if(null == bitmap)
						{
							throw new System.NullReferenceException();
						}
						//占有しているすべてのユニット
						NodeCollection nodeCollection = (bitmap.BizService as QnXPartsBaseUnit).GetAllAllocatedUnit();
						// Each unit allocated on a base-unit bitmap has its ZOrder raised by one.
						if(null != nodeCollection)
						{
							foreach(Node unit in nodeCollection)
							{
								unit.ZOrder++;
							}
						}
					}
					// Only the first connection at each port is used. Its container is taken as an
					// orthogonal connector, and that connector and its Pair are moved together.
					foreach(ConnectionPoint cp in node.Ports)
					{
						if(0 == cp.Connections.Count)
						{
							continue;
						}
						BaseOrthogonalConnector connector = cp.Connections[0].Container as BaseOrthogonalConnector;
						int headAtThisPort = -1;
						int tailAtThisPort = -1;
						// Both indices are -1, so maxPortIndex is -1 and the first branch needs a
						// ZOrder below -1. The second branch fires for any ZOrder above 0 when the
						// model has children. For example, ZOrder 5 with ChildCount 10 gives the
						// connector 0 and its pair 1.
						int maxPortIndex = Math.Max(headAtThisPort, tailAtThisPort);
						if ( connector.ZOrder < maxPortIndex )
						{
							connector.ZOrder = maxPortIndex;
							connector.Pair.ZOrder = maxPortIndex;
						}
						else if ( connector.ZOrder > maxPortIndex && maxPortIndex + 1 != connector.ZOrder && (connector.Root as QnXModel).ChildCount > maxPortIndex + 1)
						{
							connector.ZOrder = maxPortIndex + 1;
							// The pair goes one step above the connector when the model has room;
							// otherwise it shares the same ZOrder. With ChildCount 1, both end up
							// at 0.
							if(connector.ZOrder + 1 < (connector.Root as QnXModel).ChildCount)
							{
								connector.Pair.ZOrder = connector.ZOrder + 1;
							}
							else
							{
								connector.Pair.ZOrder = connector.ZOrder;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Gets the connected objects informaiton.
		/// </summary>
		/// <param name="uiCPUId">out CPU id</param>
		/// <param name="iCPUIndex">out CPU index</param>
		/// <param name="nodes">Connected objects</param>
		/// <returns>SCObject list</returns>
		private List<SCObject> GetConnectedObjectList(NodeCollection nodes, out UInt32 uiCPUId, out Int32 iCPUIndex)
		{
			// Collects each node's SCObject in order. index counts nodes up to the first ECPUUNIT,
			// and flag then stops the counting. uiCPUId takes the last ECPUUNIT seen. For [A,
			// CPU1, B, CPU2], iCPUIndex is 1 and uiCPUId is CPU2's ID. With no CPU unit, both stay
			// 0.
			if(nodes == null)
			{
				throw new System.ArgumentNullException();
			}
			
			List<SCObject> list = new List<SCObject>();

			bool flag = false;
			int index = 0;
			uiCPUId = 0;
			iCPUIndex = 0;
			foreach(Node node in nodes)
			{
				SCObject objectTarget = (node as IBaseShapeIF).BizService.PartsAttributes.SCObject;
				if ( ObjectType.ECPUUNIT == objectTarget.ObjectType )
				{
					uiCPUId = objectTarget.ObjectID;
					iCPUIndex = index;
					flag = true;
				}
				if ( !flag )
				{
					index ++;
				}

				list.Add(objectTarget);
			}
			return list;
		}

		/// <summary>
		/// Determins whether selected nodes can export project.
		/// </summary>
		/// <returns></returns>
		private bool CanExportProject()
		{
			// Returns true once any non-text node that has a service carries a non-empty project
			// name. HMI and ECPUUNIT objects are checked directly. A network connector is checked
			// through the CPU units reached over its connectors.
			if(this.SelectNodes == null)
			{
				throw new System.NullReferenceException();
			}
			bool result = false;
			foreach (Node node in this.SelectNodes)
			{
				if(node is BaseText)
				{
					continue;
				}
				if((node as IBaseShapeIF).BizService == null)
				{
					continue;
				}
				ObjectType objType = (node as IBaseShapeIF).BizService.PartsAttributes.SCObject.ObjectType;
				//如果是GOT,只有Project不为空的时候才可以导出
				if(objType == ObjectType.HMI)
				{
					if(!string.IsNullOrEmpty((((node as IBaseShapeIF).BizService.PartsAttributes.SCObject as SCGOTUnit) as SCCPUUnit).ProjectName))
					{
						result = true;
						break;
					}
				}
				else if(objType == ObjectType.ECPUUNIT)
				{
					if(!string.IsNullOrEmpty(((node as IBaseShapeIF).BizService.PartsAttributes.SCObject as SCCPUUnit).ProjectName))
					{
						result = true;
						break;
					}
				}
				else if (objType == ObjectType.NETCONNECTOR)
				{
					PathNode sourceNode = null;
					List<UInt32> objectIDs = new List<UInt32>();
					List<Node> nodeList = new List<Node>();
					// For each end point on the connector's ports, the end point's container (the
					// wire) is recorded, then the node at the wire's other end. A tail end point
					// asks for the head's node and vice versa.
					foreach(ConnectionPoint cp in node.Ports)
					{
						foreach(EndPoint ep in cp.Connections)
						{
							sourceNode = ep.Container;
							if(sourceNode == null)
							{
								continue;
							}
							objectIDs.Add((sourceNode as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID);
							nodeList.Add(sourceNode as Node);
							this.GetConnectingNodeFromConnectorEndPoint(sourceNode as ConnectorBase, (ep is TailEndPoint ? ToolDefine.ENDPOINT_HEAD : ToolDefine.ENDPOINT_TAIL), ref objectIDs, ref nodeList);
						}
					}
					// Only CPU units among the gathered nodes can enable export. This break leaves
					// only the inner loop, so the outer loop keeps scanning the remaining selected
					// nodes while result stays true.
					foreach (Node item in nodeList)
					{
						IBaseShapeIF shape = item as IBaseShapeIF;
						if(ObjectType.ECPUUNIT == shape.BizService.PartsAttributes.GetObject().ObjectType)
						{
							if(!string.IsNullOrEmpty((shape.BizService.PartsAttributes.SCObject as SCCPUUnit).ProjectName))
							{
								result = true;
								break;
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Determins whether selected nodes can do unit reserve.
		/// </summary>
		/// <returns></returns>
		private bool CanReserve()
		{
			if(this.SelectNodes == null)
			{
				throw new System.NullReferenceException();
			}
			bool result = false;
			
			// An empty selection cannot be reserved.
			if(this.SelectNodes.Count <= 0)
			{
				return result;
			}
			
			bool reserveValue = false;
			// Every selected node must pass CanUnitReserve, have unit parameters and share the
			// first node's ReservationSetting. The first node only sets the reference value, so a
			// one-node selection returns false. Two qualifying nodes that are both set to true
			// return true.
			foreach (Node node in this.SelectNodes)
			{
				if(this.CanUnitReserve(node))
				{
					SCUnit unit = (node as IBaseShapeIF).BizService.PartsAttributes.GetObject() as SCUnit;
					if(unit == null)
					{
						result = false;
						break;
					}
					SCParameterUnit unitParam = unit.GetParameterInfo(ParameterType.EPARAMETERUNIT) as SCParameterUnit;
					if(unitParam == null)
					{
						result = false;
						break;
					}
					if(node == this.SelectNodes.First)
					{
						reserveValue = unitParam.ReservationSetting;
						continue;
					}
					if(unitParam.ReservationSetting == reserveValue)
					{
						result = true;
					}
					else
					{
						result = false;
						break;
					}
				}
				else
				{
					result = false;
					break;
				}
			}
			return result;
		}
		/// <summary>
		/// A unit qualifies in one of two ways. It may be a base-level unit (ObjectIDOfBaseUnit 0)
		/// that is not a power unit. Or it may sit in a slot whose type on its base unit is
		/// MEMORY_CARD. Base-unit bitmaps and nodes without a QnXPartsUnit service never qualify.
		/// </summary>
		private bool CanUnitReserve(Node selectNode)
		{
			if(selectNode == null)
			{
				throw new System.NullReferenceException();
			}
			bool result = false;
			if (selectNode is QnXBaseUnitBitmap)
			{
				return result;
			}

			QnXPartsUnit  partsUnit = (selectNode as IBaseShapeIF).BizService as QnXPartsUnit;
			if(partsUnit == null)
			{
				return result;
			}

			SCUnit unit = partsUnit.PartsAttributes.GetObject() as SCUnit;
			if(unit == null)
			{
				return result;
			}
			
			if(unit.ObjectIDOfBaseUnit == 0)
			{	// this is a base unit
				if(!partsUnit.IsPowerUnit()) // but not a power unit
				{
					result = true;
				}
			}
			else
			{
				QnXBitmap bitmap = selectNode as QnXBitmap;
				if(bitmap == null || bitmap.Slot == null)
				{
					result = false;
				}
				else
				{
					// The slot's container is the base unit, and its slot table is looked up by
					// the unit's SlotNumber.
					Node baseUnitNode = bitmap.Slot.Container;
					if(baseUnitNode == null)
					{
						result = false;
					}
					else if(((baseUnitNode as IBaseShapeIF).BizService as QnXPartsBaseUnit).GetSlotInfoByIndex(unit.SlotNumber).SlotType == SlotType.MEMORY_CARD)
					{
						result = true;
					}
				}
			}

			return result;
		}
		/// <summary>
		/// Determins whether can change the order of selected node.
		/// </summary>
		/// <returns></returns>
		private bool CanChangeOrder()
		{
			// Any non-text node with a service that is not a CONNECTOR-type ConnectorBase allows
			// ordering at once. Otherwise ordering is allowed only if some connector has at least
			// one end attached to a node. A text-only or empty selection gives false.
			NodeCollection connectors = new NodeCollection();
			foreach (Node node in this.SelectNodes)
			{
				if(node is BaseText)
				{
					continue;
				}
				IBaseShapeIF shape = node as IBaseShapeIF;
				if(shape.BizService == null)
				{
					continue;
				}
				if(shape.BizService.PartsAttributes.SCObject.ObjectType == ObjectType.CONNECTOR && node is ConnectorBase)
				{
					connectors.Add(node);
					continue;
				}
				else
				{
					return true;
				}
			}
			
			bool result = false;
			foreach (ConnectorBase connector in connectors)
			{
				Node fNode = connector.FromNode as Node;
				Node tNode = connector.ToNode as Node;
				if(fNode != null || tNode != null)
				{
					result = true;
					break;
				}
			}
			return result;
		}
		/// <summary>
		/// Gets the default MenuStatus for a MenuKind.
		/// </summary>
		/// <param name="menuId">Menu Kind.</param>
		/// <returns>Current MenuStatus</returns>
		private MenuStatus GetDefaultMenuStatus(MenuKind menuId)
		{
			// Only the first selected node's data set is consulted. A kind missing from that
			// table, a null or empty selection, or a first node without the shape interface yields
			// Disable.
			MenuStatus result = MenuStatus.Disable;
			if(this.SelectNodes != null
			   && this.SelectNodes.Count > 0)
			{
				IBaseShapeIF bs = this.SelectNodes.First as IBaseShapeIF;
				if(bs != null && bs.BizService.PartsAttributes.DataManager.DataSet.MenuList.ContainsKey(menuId))
				{
					result = bs.BizService.PartsAttributes.DataManager.DataSet.MenuList[menuId];
				}
			}
			return result;
		}
		/// <summary>
		/// Gets connection point data by uint value objID
		/// </summary>
		/// <param name="uiUnitObjID">uint value, connection point objectID</param>
		/// <param name="nodes">Targeted nodes list</param> 
		/// <returns>NodeCollection or null</returns>
		private Node GetNodeByObjectID(UInt32 uiUnitObjID, NodeCollection nodes)
		{
			// Returns the ShapeNode of the first entry's service whose object ID matches, not the
			// iterated node itself. Returns null when nothing matches.
			Node result = null;
			foreach (Node node in nodes)
			{
				IBaseSinglePartsBizService biz = (node as IBaseShapeIF).BizService;
				if (uiUnitObjID == biz.PartsAttributes.GetObject().ObjectID)
				{
					result = biz.ShapeNode;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Return a connecting node from a connector link  
		/// </summary>
		/// <param name="connector">ConnectorBase the connector</param>
		/// <param name="atPort">int if this connector links type Port. 0 assume it links to type port</param>
		/// <param name="connectingNodesObjectIDs">List(uint) a list containing objectID of all connecting node's objectID</param>
		/// <param name="connectingNodeList">List(Node) a list containing all connecting nodes of connector </param>
		public void GetConnectingNodeFromConnectorEndPoint(ConnectorBase connector, int atPort, ref List<UInt32> connectingNodesObjectIDs, ref List<Node> connectingNodeList)
		{
			// atPort selects which end to follow: head, tail, or both with ENDPOINT_HEAD_AND_TAIL.
			// Each end whose port container is a Node appends its object ID and the node to the
			// two lists in step, so their indexes stay aligned. Existing list contents are kept,
			// and new entries are appended.
			Node anotherNode = null;
			if ( ToolDefine.ENDPOINT_HEAD == atPort || ToolDefine.ENDPOINT_HEAD_AND_TAIL == atPort )
			{
				anotherNode = connector.HeadEndPoint.Port.Container as Node;
				if(anotherNode != null)
				{
					connectingNodesObjectIDs.Add((anotherNode as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID);
					connectingNodeList.Add(anotherNode);
				}
			}
			if ( ToolDefine.ENDPOINT_TAIL == atPort || ToolDefine.ENDPOINT_HEAD_AND_TAIL == atPort )
			{
				anotherNode = connector.TailEndPoint.Port.Container as Node;
				if(anotherNode != null)
				{
					connectingNodesObjectIDs.Add((anotherNode as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID);
					connectingNodeList.Add(anotherNode);
				}
			}
		}
	}
}
