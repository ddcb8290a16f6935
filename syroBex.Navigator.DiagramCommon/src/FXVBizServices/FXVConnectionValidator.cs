/*
 * Decides which connection points (ports) on diagram nodes may take a cable, and records the
 * outcome on each port through ResultCode, IsValidatedByCustom and the owning shape's
 * ConnectionErrors. The entry methods (CheckMainlineConnection, CheckCableConnection,
 * CheckConnectBothEndOfUnit, CheckSideConnectionUnit) each reset a node's port state with
 * ClearPortsError before marking ports. Checks run in a fixed order: port free (CanAvailablePort),
 * not the same kind of unit (IsSameUnit), same derived cable type (IsSamePort via
 * GetConnectionCableType), then a device-pattern check (CanConnect). CanConnect dispatches on the
 * source object's ObjectType to the CanConnect* helpers, which pass check numbers to the diagram
 * control's CheckUnitConnect. The only state held is the model passed to the constructor.
 */
using System;
using System.Collections.Generic;

using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.BizServices;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{

	/// <summary>
	/// <para xml:lang="ja">構適性チェック（接続確認）クラス</para>
	/// </summary>
	/// <revisionHistory>
	/// <revision date="2008/04/15">
	/// <comment>新規作成</comment>
	/// </revision>
	/// </revisionHistory>
	internal class FXVConnectionValidator
	{
		#region field

		/// <summary>ダイアグラムモデルオブジェクト</summary>
		private BaseModel m_Model = null;

		#endregion
		#region property

		/// <summary>ダイアグラムモデルオブジェクト</summary>
		protected BaseModel Model
		{
			get
			{
				// Returns the same instance as m_Model; GetConnectableNodes and GetMainlineNodes
				// iterate through this property, while the other methods read the field directly.
				return this.m_Model;
			}
		}

		#endregion
		#region constructor

		/// <summary>
		/// <para xml:lang="ja">コンストラクタ</para>
		/// </summary>
		/// <param name="model">視覚化されたプロパティをキャプチャまたは保持するモデルクラスを表します。</param>
		/// <revisionHistory>
		/// <revision date="2008/4/15">
		/// <comment>新規作成</comment>
		/// </revision>
		/// <revision date="2008/05/13">
		/// <comment>簡易GOTと品名不明GOT接続可能へ仕様変更 不具合修正</comment>
		/// </revision>
		/// </revisionHistory>
		internal FXVConnectionValidator(Syncfusion.Windows.Forms.Diagram.Model model)
		{
			// The cast requires the given model to be a BaseModel, or it throws
			// InvalidCastException. Every later check reads Nodes, UtilitiesManager and
			// UserControlDiagram through this field.
			this.m_Model = (BaseModel)model;
		}

		#endregion
		#region method

		#region public

		/// <summary>
		/// <para xml:lang="ja">メインラインに対する接続チェック</para>
		/// </summary>
		/// <param name="addNode">追加されたノード</param>
		/// <revisionHistory>
		/// <revision date="2008/04/15">
		/// <comment>新規作成</comment>
		/// </revision>
		/// </revisionHistory>
		internal void CheckMainlineConnection(Node addNode)
		{
			// Marks which ports of the bus-line nodes (those whose SCObject is an SCNetworkBase)
			// the newly added node may attach to. The add node's connectable types come as a list
			// of groups, and only the first type of each group is compared. The outer loop stops
			// at the first group that enabled any port, so earlier groups take priority over later
			// ones.
			NodeCollection mainlineNodeCollection = this.GetMainlineNodes();
			List<List<NetworkType>> canConnection = ((IBaseShapeIF)addNode).BizService.PartsAttributes.GetConnectableNetworkTypes();
			int iErrorCode = (int)PrjConstValue.OBJECT_NG.AVAIL;
			// Holds the type of the first mainline that yielded a free port. Later mainlines of
			// another type in the same pass are skipped, so enabled ports all share one network
			// type. Example: once an FL_NetCompoBus line matches, a Parallel line reached later
			// keeps all its ports false.
			NetworkType sameNet = NetworkType.UnKnown;
			foreach(List<NetworkType> canNetList in canConnection)
			{
				// Each group must hold at least one entry; an empty inner list makes this indexer
				// throw ArgumentOutOfRangeException.
				NetworkType firstNetType = canNetList[0];
				foreach(Node node in mainlineNodeCollection)
				{
					IBasePartsShapeIF mainlineParts = node as IBasePartsShapeIF;
					// The mainline is first reset to all-valid and then every port is switched
					// off. A port ends up true only when a later step of this pass re-enables it.
					this.ClearPortsError(node);
					foreach(BaseConnectionPoint port in node.Ports)
					{
						port.IsValidatedByCustom = false;
					}
					SCNetworkBase mainline = mainlineParts.BizService.PartsAttributes.SCObject as SCNetworkBase;
					// ECC_LINK lines are not re-enabled here. Instead, a trial allocation through
					// FXVAllocationValidator, using a new cable object, decides whether the add
					// node could be allocated to this line. On success the returned IF type is
					// stored in AutoCCLType, unless every point of the line is already taken.
					if(mainline.NetworkType == NetworkType.ECC_LINK)
					{
						PartsAttributes attrib = ((IBaseShapeIF)addNode).BizService.PartsAttributes;
						SharedUnitListAllInfo sharedUnitInfo = attrib.SharedUnitInfo as SharedUnitListAllInfo;
						SCObject addPartsObj = ((IBaseShapeIF)addNode).BizService.PartsAttributes.SCObject;
						SCNetworkCable cableObject = new SCNetworkCable();
						cableObject.ObjectID = 0;
						FXVAllocationValidator fxvAllocationValidator = new FXVAllocationValidator(this.m_Model);
						LogicalCheckResult cableResult = fxvAllocationValidator.CanAllocateCCLinkConfig(addPartsObj, mainline, sharedUnitInfo, ConnectPointType.CCLink, ConnectPointType.CCLink, cableObject);
						if(cableResult != null && cableResult.ResultCode == (uint)PrjConstValue.OBJECT_OK.ALLOC)
						{
							int errorCode = 0;
							// Besides reporting, this call rewrites ResultCode and
							// IsValidatedByCustom on every port of the line from its occupancy. It
							// returns ERRNO_BUSLINE_CONNECT when the number of occupied points
							// equals the line's point count.
							CheckNetworkbaseConnectPoint(mainline, mainline.ObjectID, out errorCode);
							if((int)PrjMessageID.ErrorType.ERRNO_BUSLINE_CONNECT != errorCode)
							{
								attrib.AutoCCLType = cableResult.ObjectIFType;//CCLinkConfig領域にセットしておく
							}
						}
					}
					else
					{
						FXVPartsMainLine fxvMainline = mainlineParts.BizService as FXVPartsMainLine;
						if(fxvMainline != null)
						{
							// An FL_NetCompoBus mainline whose part service rejects the add node
							// is skipped entirely and keeps every port false.
							if(NetworkType.FL_NetCompoBus == mainline.NetworkType && fxvMainline.CanConnectDiagram(addNode) == false)
							{
								continue;
							}
							if(sameNet == NetworkType.UnKnown || sameNet == mainline.NetworkType)
							{
								// A mainline is considered only when its type equals the current
								// group's first type; any other line keeps every port false.
								if(firstNetType == mainline.NetworkType)
								{
									foreach(BaseConnectionPoint port in node.Ports)
									{
										// Each free port on a matching line is re-enabled, and its
										// line's type is fixed into sameNet for the rest of the
										// pass.
										if(this.CanAvailablePort(port, out iErrorCode))
										{
											port.IsValidatedByCustom = true;
											sameNet = mainline.NetworkType;
										}
									}
								}
							}
						}
					}
				}
				// Stop at the first group that enabled a port. Otherwise the next group would
				// reset and re-mark every mainline, discarding these marks.
				if(sameNet != NetworkType.UnKnown)
				{
					break;
				}
			}
		}

		/// <summary>
		/// <para xml:lang="ja">ケーブル接続チェック</para>
		/// </summary>
		/// <param name="connector">対象となるケーブルノード</param>
		/// <revisionHistory>
		/// <revision date="2008/04/21">
		/// <comment>新規作成</comment>
		/// </revision>
		/// </revisionHistory>
		internal void CheckCableConnection(IBaseConnectorIF connector)
		{
			// Only connectors carrying an SCNetworkCable are checked; anything else returns and
			// leaves all port state unchanged.
			SCNetworkCable cable = connector.BizService.PartsAttributes.SCObject as SCNetworkCable;
			if(cable == null)
			{
				return;
			}
			// IsNetworkCable splits types into two families. A port accepts the cable only when
			// its own derived type is in the cable's family and the port is free. Example: an
			// ECC_LINK cable (listed family) offered to a unit port deriving FL_NetCompoBus (other
			// family) turns that port off.
			bool isNetworkCable = this.IsNetworkCable(cable.NetworkType);
			NodeCollection connectableNodeCollection = this.GetConnectableNodes();
			int errorcode = (int)PrjConstValue.OBJECT_NG.AVAIL;
			foreach(Node node in connectableNodeCollection)
			{
				// Clearing sets every port to true first, so the loop below only has to switch
				// ports off.
				this.ClearPortsError(node);
				foreach(BaseConnectionPoint port in node.Ports)
				{
					// The port's type comes from its container's object data, not from the port
					// itself. A port whose type cannot be derived reports UnKnown, which
					// IsNetworkCable places in the listed family.
					NetworkType connectionCableType = this.GetConnectionCableType(port);
					//ケーブルタイプがネットワーク系統同じかチェックを行う
					if(isNetworkCable == this.IsNetworkCable(connectionCableType))
					{
						if(this.CanAvailablePort(port, out errorcode) == false)
						{
							port.IsValidatedByCustom = false;
						}

					}
					else
					{
						port.IsValidatedByCustom = false;
					}
				}
			}
		}

		/// <summary>
		/// <para xml:lang="ja">ユニット両端面接続チェック</para>
		/// </summary>
		/// <param name="connector">対象となるケーブルノード</param>
		/// <param name="tryConnectFromPort">接続元のコネクションポート</param>
		/// <param name="tryConnectToPort">接続先のコネクションポート</param>
		/// <revisionHistory>
		/// <revision date="2008/05/09">
		/// <comment>新規作成</comment>
		/// </revision>
		/// </revisionHistory>
		internal void CheckConnectBothEndOfUnit(IBaseConnectorIF connector, BaseConnectionPoint tryConnectFromPort, BaseConnectionPoint tryConnectToPort)
		{
			// Validates one target port for a cable dragged between two ports. It applies the
			// same-unit, same-port-type and device-pattern checks in that order and stops at the
			// first failure. Whether the port is free is not checked here. If either container
			// lacks IBaseShapeIF, nothing is changed.
			Node toNode = tryConnectToPort.Container;
			Node fromNode = tryConnectFromPort.Container;
			IBaseShapeIF toShapeObject = toNode as IBaseShapeIF;
			IBaseShapeIF fromShapeObject = fromNode as IBaseShapeIF;
			if(toShapeObject == null || fromShapeObject == null)
			{
				return;
			}
			// Only the target node's state is reset; the source node's port marks and errors are
			// kept.
			this.ClearPortsError(toNode);

			int errorCode = (int)PrjConstValue.OBJECT_NG.AVAIL;
			//同一ユニットのポートのチェック
			if(this.IsSameUnit(tryConnectFromPort, tryConnectToPort, out errorCode))
			{
				// The stored code is the one IsSameUnit chose. Example: both ends EUNIT-type units
				// gives ERRNO_CONNECT_OBJNOT_AVAIL.
				tryConnectToPort.ResultCode = (uint)errorCode;
				tryConnectToPort.IsValidatedByCustom = false;
				return;
			}
			//同一ポートのタイプのチェック
			if(this.IsSamePort(tryConnectFromPort, tryConnectToPort, out errorCode) == false)
			{
				tryConnectToPort.ResultCode = (uint)errorCode;
				tryConnectToPort.IsValidatedByCustom = false;
				return;
			}
			//接続可能装置パターンのチェック
			LogicalCheckResult result = null;
			if(this.CanConnect(connector, tryConnectFromPort, tryConnectToPort, out result) == false)
			{
				tryConnectToPort.IsValidatedByCustom = false;
				int tryConnectToPortIndex = toNode.Ports.IndexOf(tryConnectToPort);
				// When CanConnect produced no result object, a placeholder with ResultCode 1 is
				// stored. The rejected port therefore still carries a nonzero code and an entry in
				// ConnectionErrors, keyed by the port's index within the target node.
				if(result == null)
				{
					result = new LogicalCheckResult();
					result.ResultCode = 1;
				}
				toShapeObject.BizService.ConnectionErrors.Add(tryConnectToPortIndex, result);
				tryConnectToPort.ResultCode = result.ResultCode;
			}

		}

		/// <summary>
		/// <para xml:lang="ja">側面脚部接続用ノードチェック</para>
		/// </summary>
		/// <param name="connector">対象となるケーブルノード</param>
		/// <param name="fromPort">移動元のコネクションポート</param>
		/// <param name="toNode">接続先のノード</param>
		/// <revisionHistory>
		/// <revision date="2008/05/09">
		/// <comment>新規作成</comment>
		/// </revision>
		/// <revision date="2008/05/21">
		/// <comment>構適性 接続確認処理の修正 InValid接続ポートの接続影響確認部を修正</comment>
		/// </revision>
		/// <revision date="2008/05/28">
		/// <comment>構適性 接続確認処理の修正 接続影響確認条件修正</comment>
		/// </revision>
		/// </revisionHistory>
		internal void CheckSideConnectionUnit(IBaseConnectorIF connector, BaseConnectionPoint fromPort, Node toNode)
		{
			// Evaluates every port of toNode against a cable end at fromPort, so the whole target
			// node is marked in one pass. For each port the checks run in order: free, same-unit
			// handling, same port type, then CanConnect.
			if(toNode == null || connector == null || fromPort == null)
			{
				return;
			}
			IBaseShapeIF toShapeObject = toNode as IBaseShapeIF;
			IBaseShapeIF fromShapeObject = fromPort.Container as IBaseShapeIF;
			if(fromShapeObject == null || toNode == null)
			{
				return;
			}
			this.ClearPortsError(toNode);

			int errorCode = (int)PrjConstValue.OBJECT_NG.AVAIL;
			foreach(BaseConnectionPoint port in toNode.Ports)
			{
				// Reset for each port so that an error code left by the previous port cannot leak
				// into this one.
				errorCode = (int)PrjConstValue.OBJECT_NG.AVAIL;
				//ポートの空きチェック
				if(this.CanAvailablePort(port, out errorCode) == false)
				{
					port.ResultCode = (uint)errorCode;
					port.IsValidatedByCustom = false;
				}
				else
				{
					//同一ユニットのポートのチェック
					if(this.IsSameUnit(fromPort, port, out errorCode))
					{
						SCObject fromObj = fromShapeObject.BizService.PartsAttributes.SCObject;
						SCObject toObj = toShapeObject.BizService.PartsAttributes.SCObject;
						//ポートの位置が異なる場合に再考
						if(fromObj.ObjectID == toObj.ObjectID)
						{
							if(fromPort.Container.Ports.IndexOf(fromPort) == port.Container.Ports.IndexOf(port))
							{
								continue;
							}
							port.ResultCode = (uint)errorCode;
							port.IsValidatedByCustom = false;
							continue;
						}
						bool isOtherPortType = false;
						// IsSameUnit only matches EGOTUNIT with EGOTUNIT, so here both are
						// distinct EGOTUNIT objects. They may continue to the later checks when
						// their ports derive different cable types. Every other same-kind pair is
						// rejected.
						if(fromObj.ObjectType == ObjectType.EGOTUNIT)
						{
							NetworkType fromPortCable = this.GetConnectionCableType(fromPort);
							NetworkType toPortCable = this.GetConnectionCableType(port);
							//ポート種別が異なる場合はその限りではない
							isOtherPortType = (fromPortCable != toPortCable);
						}
						if(isOtherPortType == false)
						{
							port.ResultCode = (uint)errorCode;
							port.IsValidatedByCustom = false;
							continue;
						}
					}
					//同一ポートのタイプのチェック
					if(this.IsSamePort(fromPort, port, out errorCode) == false)
					{
						port.ResultCode = (uint)errorCode;
						port.IsValidatedByCustom = false;
					}
					else
					{
						//接続可能装置パターンのチェック
						LogicalCheckResult result = null;
						if(this.CanConnect(connector, fromPort, port, out result) == false)
						{
							port.IsValidatedByCustom = false;
							int toNodePortIndex = toNode.Ports.IndexOf(port);
							// Same placeholder rule as in CheckConnectBothEndOfUnit: a missing
							// result becomes ResultCode 1, so the rejection is still recorded
							// under this port's index.
							if(result == null)
							{
								result = new LogicalCheckResult();
								result.ResultCode = 1;
							}
							toShapeObject.BizService.ConnectionErrors.Add(toNodePortIndex, result);
							port.ResultCode = result.ResultCode;
						}
					}
				}
			}
		}

		/// <summary>
		/// <para xml:lang="ja">接続可能なノードリストを返す</para>
		/// </summary>
		/// <revisionHistory>
		/// <revision date="2008/04/21">
		/// <comment>新規作成</comment>
		/// </revision>
		/// </revisionHistory>
		internal NodeCollection GetConnectableNodes()
		{
			// Collects candidate nodes for a cable and flattens one level of BaseGroup: a group
			// contributes its direct child nodes but not itself. Text nodes and nodes without
			// IBaseShapeIF are skipped. Other nodes are kept only when their BizService is one of
			// the four service types tested below.
			NodeCollection nodes = new NodeCollection();
			BaseGroup group = null;
			IBaseShapeIF shape = null;
			NodeCollection chkNodes = null;
			foreach(Node node in Model.Nodes)
			{
				if(node is BaseText)
				{
					continue;
				}
				// A fresh list for each top-level node, so the inner loop sees either the group's
				// children or the node alone.
				chkNodes = new NodeCollection();
				group = node as BaseGroup;
				if(group != null)
				{
					chkNodes.AddRange(group.Nodes);
				}
				else
				{
					chkNodes.Add(node);
				}
				foreach(Node chkNode in chkNodes)
				{
					shape = chkNode as IBaseShapeIF;
					//NULLならば、代替機器系のパーツ
					if(shape == null)
					{
						continue;
					}
					else
					{
						if(shape.BizService is AbstractFXVPartsMachineSet)
						{
							nodes.Add(chkNode);
						}
						else if(shape.BizService is AbstractFXVPartsNetWork)
						{
							nodes.Add(chkNode);
						}
						//プロファイルメイン・増設ユニット
						else if(shape.BizService is FXVProfilePartsUnit)
						{
							nodes.Add(chkNode);
						}
                        else if (shape.BizService is FXVPartsGOTSeries)
						{
							nodes.Add(chkNode);
						}

					}
				}

			}
			return nodes;
		}

		/// <summary>
		/// <para xml:lang="ja">接続可能かを調査する APIとして呼ばれた場合はこの関数</para>
		/// </summary>
		/// <param name="connector">対象となるケーブルノード</param>
		/// <param name="fromPort">接続元のコネクションポート</param>
		/// <param name="toPort">接続先のコネクションポート</param>
		/// <param name="result">接続するために必要な情報(上位機種の場合など)</param>
		/// <revisionHistory>
		/// <revision date="2008/04/21">
		/// <comment>新規作成</comment>
		/// </revision>
		/// </revisionHistory>
		internal bool CanConnect(IBaseConnectorIF connector, BaseConnectionPoint fromPort, BaseConnectionPoint toPort, out LogicalCheckResult result)
		{

			// Both ports must appear in their containers' Ports lists; a port that is not found
			// gives index -1 and ArgumentException. The outcome depends on the source node's
			// ObjectType. For any type not in the switch the method returns false with a null
			// result.
			if(connector == null || fromPort == null || toPort == null)
			{
				throw new ArgumentNullException();
			}
			Node fromNode = fromPort.Container;
			Node toNode = toPort.Container;
			int fromPortIndex = fromNode.Ports.IndexOf(fromPort);
			int toPortIndex = toNode.Ports.IndexOf(toPort);
			if(fromPortIndex < 0 || toPortIndex < 0)
			{
				throw new ArgumentException();
			}
			bool ret = false;
			result = null;
			SCObject obj = ((IBaseShapeIF)fromNode).BizService.PartsAttributes.SCObject;
			// The connector's SCObject must be an SCNetworkCable. This direct cast throws
			// InvalidCastException otherwise, whereas CheckCableConnection returns quietly in that
			// case.
			SCNetworkCable cableObject = (SCNetworkCable)connector.BizService.PartsAttributes.SCObject;
			switch(obj.ObjectType)
			{
				case ObjectType.Main:
					ret = this.CanConnectGeneralUnit(cableObject, toNode, fromNode, toPortIndex, fromPortIndex, out result);
					break;
				case ObjectType.EUNIT:
				case ObjectType.ConnectPointVariableUnit:
					ret = this.CanConnectUnit(cableObject, toNode, fromNode, toPortIndex, fromPortIndex, out result);
					break;
				case ObjectType.ECCLINKUNIT:
					ret = this.CanConnectMainLine(cableObject, toNode, fromNode, toPortIndex, fromPortIndex, out result);
					break;
				case ObjectType.EGOTUNIT:
					// EGOTUNIT sources split on UtilitiesManager.IsSoftGOT. The soft branch uses
					// the list-driven CanConnectSoftGOT.
					if(m_Model.UtilitiesManager.IsSoftGOT(obj.UnitSeries, obj.UnitClass, obj.UnitClassDetail, obj.UnitType) == false)
					{
						ret = this.CanConnectGOT(cableObject, toNode, fromNode, toPortIndex, fromPortIndex, out result);
					}
					else
					{
						ret = this.CanConnectSoftGOT(cableObject, toNode, fromNode, toPortIndex, fromPortIndex, out result);
					}
					break;
			}
			return ret;
		}

		/// <summary>
		/// <para xml:lang="ja">ユニットのポートが接続可能かを調査する</para>
		/// </summary>
		/// <param name="toPort">接続対象のポート</param>
		/// <param name="iErrorCode">エラーコード</param>
		/// <revisionHistory>
		/// <revision date="2008/04/21">
		/// <comment>新規作成</comment>
		/// </revision>
		/// </revisionHistory>
		internal bool CanAvailablePort(BaseConnectionPoint toPort, out int iErrorCode)
		{

			// Returns true with OBJECT_OK.AVAIL for a free port, and false with OBJECT_NG.ALLOC
			// for an occupied one. False with OBJECT_NG.AVAIL means the port could not be
			// evaluated, for example an ObjectType not handled here or an index beyond the
			// object's data. A port missing from its container's list throws ArgumentException.
			if(toPort == null)
			{
				throw new ArgumentNullException();
			}
			Node node = toPort.Container;
			int portIndex = node.Ports.IndexOf(toPort);
			if(portIndex < 0)
			{
				throw new ArgumentException();
			}
			bool isAvail = false;
			iErrorCode = (int)PrjConstValue.OBJECT_NG.AVAIL;
			SCObject obj = ((IBaseShapeIF)node).BizService.PartsAttributes.SCObject;
			switch(obj.ObjectType)
			{
				case ObjectType.ECCLINKUNIT:
					SCNetworkBase netBase = (SCNetworkBase)obj;
					// Ports beyond the bus line's ObjectArray are unavailable and keep the default
					// code. Example: with 4 entries, port index 4 and above return false.
					if(portIndex >= netBase.ObjectArray.Count)
					{
						break;
					}
					// Bus-line occupancy is read from the diagram's own connection list on the
					// port. Units rebuild it from attached cables, and GOT units read their CH
					// parameter data.
					if(toPort.Connections.Count > 0)
					{
						//メインラインに対して同一ポートの同時接続規制
						iErrorCode = (int)PrjConstValue.OBJECT_NG.ALLOC;
					}
					else
					{
						isAvail = true;
						iErrorCode = (int)PrjConstValue.OBJECT_OK.AVAIL;
					}
					break;
				case ObjectType.Main:
				case ObjectType.ConnectPointVariableUnit:
				case ObjectType.EUNIT:
					isAvail = this.CanAvailablePortUnit(node, portIndex, out iErrorCode);
					break;
				case ObjectType.EGOTUNIT:
					isAvail = this.CanAvailablePortGOT(obj, portIndex, out iErrorCode);
					break;
			}
			return isAvail;
		}

		/// <summary>
		/// <para xml:lang="ja">移動元と移動先が同一ユニットか</para>
		/// </summary>
		/// <param name="fromPort">移動元ポート</param>
		/// <param name="toPort">移動先ポート</param>
		/// <revisionHistory>
		/// <revision date="2008/05/08">
		/// <comment>新規作成</comment>
		/// </revision>
		/// </revisionHistory>
		internal bool IsSameUnit(BaseConnectionPoint fromPort, BaseConnectionPoint toPort, out int iErrorCode)
		{
			// Returns true when both ports' objects are of the same kind, which callers treat as a
			// rejection. Null ports return false, but containers without IBaseShapeIF throw. The
			// test is keyed on the target type: ECCLINKUNIT, EGOTUNIT and Main need an identical
			// source type, while EUNIT and ConnectPointVariableUnit count as one group. Example:
			// EUNIT to ConnectPointVariableUnit is the same kind; Main to EUNIT is not.
			iErrorCode = (int)PrjConstValue.OBJECT_NG.AVAIL;
			bool isSame = false;
			if(fromPort == null || toPort == null)
			{
				return isSame;
			}
			IBaseShapeIF toNodeObj = toPort.Container as IBaseShapeIF;
			IBaseShapeIF fromNodeObj = fromPort.Container as IBaseShapeIF;
			if(toNodeObj == null || fromNodeObj == null)
			{
				throw new ArgumentException();
			}
			SCObject fromObj = fromNodeObj.BizService.PartsAttributes.SCObject;
			SCObject toObj = toNodeObj.BizService.PartsAttributes.SCObject;

			switch(toObj.ObjectType)
			{
				case ObjectType.ECCLINKUNIT:
				case ObjectType.EGOTUNIT:
				case ObjectType.Main:
					if(fromObj.ObjectType == toObj.ObjectType)
					{
						// Two distinct EGOTUNIT objects get GOT-specific codes, chosen by whether
						// either side is soft per UtilitiesManager. The same EGOTUNIT object on
						// both ends falls to the generic ERRNO_CONNECT_OBJNOT_AVAIL.
						if(fromObj.ObjectType == ObjectType.EGOTUNIT && fromObj.ObjectID != toObj.ObjectID)
						{
							//簡易GOTが接続されるならダイアログ表示をしない
							if(
								(this.m_Model.UtilitiesManager.IsSoftGOT(fromObj.UnitSeries, fromObj.UnitClass, fromObj.UnitClassDetail, fromObj.UnitType) ||
								this.m_Model.UtilitiesManager.IsSoftGOT(toObj.UnitSeries, toObj.UnitClass, toObj.UnitClassDetail, toObj.UnitType)))
							{
								iErrorCode = (int)PrjMessageID.ErrorType.ERRNO_UNITGOT_CONNECT_SAMERANKUP_DIALOG_DISP_CANCEL;
							}
							else
							{
								iErrorCode = (int)PrjMessageID.ErrorType.ERRNO_UNITGOT_CONNECT_OBJNOT_AVAIL;
							}
						}
						else
						{
							iErrorCode = (int)PrjMessageID.ErrorType.ERRNO_CONNECT_OBJNOT_AVAIL;
						}
						isSame = true;
					}
					break;
				case ObjectType.EUNIT:
				case ObjectType.ConnectPointVariableUnit:
					if(fromObj.ObjectType == ObjectType.EUNIT || fromObj.ObjectType == ObjectType.ConnectPointVariableUnit)
					{
						iErrorCode = (int)PrjMessageID.ErrorType.ERRNO_CONNECT_OBJNOT_AVAIL;
						isSame = true;
					}
					break;
			}
			return isSame;
		}

		/// <summary>
		/// <para xml:lang="ja">移動元と移動先の種別が一致しているか</para>
		/// </summary>
		/// <param name="fromPort">移動元ポート</param>
		/// <param name="toPort">移動先ポート</param>
		/// <param name="iErrorCode">エラーコード</param>
		/// <revisionHistory>
		/// <revision date="2008/05/08">
		/// <comment>新規作成</comment>
		/// </revision>
		/// </revisionHistory>
		internal bool IsSamePort(BaseConnectionPoint fromPort, BaseConnectionPoint toPort, out int iErrorCode)
		{
			// Compares the derived cable types of both ports. Equal types pass with
			// OBJECT_OK.AVAIL. Otherwise the generic ERRNO_CONNECT_POINT_AVAIL may be refined by
			// the two blocks below for pairs of an ECCLINKUNIT and an EGOTUNIT.
			if(fromPort == null || toPort == null)
			{
				throw new ArgumentNullException();
			}
			bool isSamePort = false;
			iErrorCode = (int)PrjConstValue.OBJECT_NG.AVAIL;

			IBaseShapeIF toNodeObj = toPort.Container as IBaseShapeIF;
			IBaseShapeIF fromNodeObj = fromPort.Container as IBaseShapeIF;
			if(toNodeObj == null || fromNodeObj == null)
			{
				throw new ArgumentException();
			}

			// Two ports that both derive UnKnown count as equal and pass this check.
			NetworkType checkCableType = this.GetConnectionCableType(toPort);
			if(this.GetConnectionCableType(fromPort) != checkCableType)
			{
				iErrorCode = (int)PrjMessageID.ErrorType.ERRNO_CONNECT_POINT_AVAIL;
			}
			else
			{
				iErrorCode = (int)PrjConstValue.OBJECT_OK.AVAIL;
				isSamePort = true;
			}

			// First refinement: a bus line paired with an EGOTUNIT while the target port type is
			// DC_PowerDistributor gives ERRNO_GOT_CONNECT_NETWORK.
			if(isSamePort == false)
			{
				ObjectType toObjectType = toNodeObj.BizService.GetObjectType();
				ObjectType fromObjectType = fromNodeObj.BizService.GetObjectType();
				if(ObjectType.ECCLINKUNIT == toObjectType && NetworkType.DC_PowerDistributor == checkCableType)
				{
					if(ObjectType.EGOTUNIT == fromObjectType)
					{
						iErrorCode = (int)PrjMessageID.ErrorType.ERRNO_GOT_CONNECT_NETWORK;
					}
				}
				else if(ObjectType.EGOTUNIT == toObjectType && NetworkType.DC_PowerDistributor == checkCableType)
				{
					if(ObjectType.ECCLINKUNIT == fromObjectType)
					{
						iErrorCode = (int)PrjMessageID.ErrorType.ERRNO_GOT_CONNECT_NETWORK;
					}
				}
			}

			// Runs after the first refinement and overrides it where it applies: an ECC_LINK bus
			// line paired with an EGOTUNIT in either direction gives ERRNO_CONNECT_NETWORK_TYPE.
			// When the target is the bus line, checkCableType equals the line's NetworkType, so in
			// that direction the two refinements cannot both apply.
			if(isSamePort == false)
			{
				ObjectType toObjectType = toNodeObj.BizService.GetObjectType();
				ObjectType fromObjectType = fromNodeObj.BizService.GetObjectType();
				if(ObjectType.ECCLINKUNIT == toObjectType)
				{
					SCNetworkBase busLine = toNodeObj.BizService.PartsAttributes.SCObject as SCNetworkBase;
					if(NetworkType.ECC_LINK == busLine.NetworkType && ObjectType.EGOTUNIT == fromObjectType)
					{
						iErrorCode = (int)PrjMessageID.ErrorType.ERRNO_CONNECT_NETWORK_TYPE;
					}
				}
				else if(ObjectType.EGOTUNIT == toObjectType && ObjectType.ECCLINKUNIT == fromObjectType)
				{
					SCNetworkBase busLine = fromNodeObj.BizService.PartsAttributes.SCObject as SCNetworkBase;
					if(NetworkType.ECC_LINK == busLine.NetworkType)
					{
						iErrorCode = (int)PrjMessageID.ErrorType.ERRNO_CONNECT_NETWORK_TYPE;
					}
				}
			}
			return isSamePort;
		}

		#endregion
		#region private

		/// <summary>
		/// <para xml:lang="ja">メインラインのノードリストを返す</para>
		/// </summary>
		/// <revisionHistory>
		/// <revision date="2008/04/15">
		/// <comment>新規作成</comment>
		/// </revision>
		/// </revisionHistory>
		private NodeCollection GetMainlineNodes()
		{
			// Unlike GetConnectableNodes, this looks only at top-level model nodes, so bus lines
			// inside a BaseGroup are not returned. The test is on the SCObject being an
			// SCNetworkBase, not on the service type.
			NodeCollection nodes = new NodeCollection();
			IBasePartsShapeIF shape = null;
			foreach(Node node in Model.Nodes)
			{
				if(node is BaseText)
				{
					continue;
				}
				shape = node as IBasePartsShapeIF;
				if(shape != null && shape.BizService.PartsAttributes.SCObject is SCNetworkBase)
				{
					nodes.Add(node);
				}
			}
			return nodes;
		}

		/// <summary>
		/// <para xml:lang="ja">接続ポートの種別を判別する 汎用ユニット以外かGOT ユニットは単一種別のみを許容する</para>
		/// </summary>
		/// <param name="port">判別するポート</param>
		/// <revisionHistory>
		/// <revision date="2008/04/21">
		/// <comment>新規作成</comment>
		/// </revision>
		/// </revisionHistory>
		internal NetworkType GetConnectionCableType(BaseConnectionPoint port)
		{
			// Maps a port to a NetworkType by its container's ObjectType. Bus lines report their
			// own NetworkType for every port, and units read their Port table with the extension
			// kinds suppressed to UnKnown. GOT units read CH parameters by port position. Any
			// other object type yields UnKnown, and a container without IBaseShapeIF throws
			// InvalidCastException.
			NetworkType networkType = NetworkType.UnKnown;
			if(port == null)
			{
				throw new ArgumentNullException();
			}
			Node node = port.Container;
			int portIndex = node.Ports.IndexOf(port);
			if(portIndex < 0)
			{
				throw new ArgumentException();
			}
			SCObject obj = ((IBaseShapeIF)node).BizService.PartsAttributes.SCObject;
			switch(obj.ObjectType)
			{
				case ObjectType.ECCLINKUNIT:
					networkType = ((SCNetworkBase)obj).NetworkType;
					break;
				case ObjectType.Main:
				case ObjectType.ConnectPointVariableUnit:
				case ObjectType.EUNIT:
					networkType = this.GetConnectionCableTypeUnit(node, portIndex, false);
					break;
				case ObjectType.EGOTUNIT:
					if(m_Model.UtilitiesManager.IsSoftGOT(obj.UnitSeries, obj.UnitClass, obj.UnitClassDetail, obj.UnitType) == false)
					{
						networkType = this.GetConnectionCableTypeGOT(obj, portIndex);
					}
					else
					{
						networkType = this.GetConnectionCableTypeSoftGOT(obj, portIndex);
					}
					break;
			}
			return networkType;
		}

		/// <summary>
		/// <para xml:lang="ja">ノードの全ポートのエラー情報をクリアする</para>
		/// </summary>
		/// <param name="node">クリア対象のノード</param>
		/// <revisionHistory>
		/// <revision date="2008/05/08">
		/// <comment>新規作成</comment>
		/// </revision>
		/// </revisionHistory>
		internal void ClearPortsError(Node node)
		{
			// Puts a node back in the all-valid state: the errors map is emptied, and every port
			// gets ResultCode 0 and IsValidatedByCustom true. The callers rely on this and
			// afterwards only switch ports off. A node lacking IBaseShapeIF makes the cast throw.
			if(node.Ports == null)
			{
				return;
			}
			((IBaseShapeIF)node).BizService.ConnectionErrors.Clear();//同一ノード情報の全ポートクリアチェック
			foreach(BaseConnectionPoint port in node.Ports)
			{
				port.ResultCode = 0;
				port.IsValidatedByCustom = true;
			}
		}

		/// <summary>
		/// <para xml:lang="ja">GOTのケーブル種別を取得する</para>
		/// </summary>
		/// <param name="obj">GOTのオブジェクト</param>
		/// <param name="iPortIndex">種別を取得するポートインデックス</param>
		/// <revisionHistory>
		/// <revision date="2008/04/21">
		/// <comment>新規作成</comment>
		/// </revision>
		/// </revisionHistory>
		internal NetworkType GetConnectionCableTypeGOT(SCObject obj, int iPortIndex)
		{
			//GOTには接続ポートがあるので
			NetworkType retType = NetworkType.UnKnown;
			// CH entries number ConnectPointPos from 1 while diagram ports are 0-based, hence the
			// +1. Example: port index 0 matches the entry with ConnectPointPos 1. No matching
			// entry returns UnKnown.
			int iPortNum = iPortIndex + 1;
			SCParameterCH paramCH = ((SCParameterGOT)obj.GetParameterInfo(ParameterType.EPARAMETERCH)).CHArray.Find(
				delegate(SCParameterCH param)
			{
				return param.ConnectPointPos == iPortNum;
			}
			);
			if(paramCH != null)
			{
				// The type comes from the CH driver. The RS232C, RS422A and RS485 drivers map to
				// Parallel, the three link drivers map to FL_NetCompoBus, and driverEthernet_EIR
				// maps to EUSB. Any other driver stays UnKnown.
				switch(paramCH.Driver)
				{
					case InternalData.driverRS232C:
					case InternalData.driverRS422A:
					case InternalData.driverRS485:
						retType = NetworkType.Parallel;
						break;
					case (uint)InternalData.DRIVER.CC_LINK:
					case (uint)InternalData.DRIVER.CC_LINK_PINNING:
					case (uint)InternalData.DRIVER.DATALINK:
						retType = NetworkType.FL_NetCompoBus;
						break;
					case InternalData.driverEthernet_EIR:
						retType = NetworkType.EUSB;
						break;
					//無しの場合はどちらの場合も存在する
					case (uint)InternalData.DRIVER.NONE:
						// With the NONE driver, the port is FL_NetCompoBus only when IF equals
						// bitFL_NetCompoBus exactly; any other IF value leaves UnKnown.
						if(paramCH.IF == InternalData.bitFL_NetCompoBus)
						{
							retType = NetworkType.FL_NetCompoBus;
						}
						break;
				}
			}
			return retType;
		}

		/// <summary>
		/// <para xml:lang="ja">簡易GOTのケーブル種別を取得する</para>
		/// </summary>
		/// <param name="obj">簡易GOTのオブジェクト</param>
		/// <param name="iPortIndex">種別を取得するポートインデックス</param>
		/// <revisionHistory>
		/// <revision date="2008/05/13">
		/// <comment>新規作成</comment>
		/// </revision>
		/// </revisionHistory>
		internal NetworkType GetConnectionCableTypeSoftGOT(SCObject obj, int iPortIndex)
		{
			//GOTには接続ポートがあるので
			NetworkType retType = NetworkType.UnKnown;
			// Uses the same 1-based CH lookup as the non-soft variant, but reads the IF field
			// instead of the driver. An IF of NONE also counts as FL_NetCompoBus.
			SCParameterCH paramCH = ((SCParameterGOT)obj.GetParameterInfo(ParameterType.EPARAMETERCH)).CHArray.Find(
				delegate(SCParameterCH param)
			{
				return param.ConnectPointPos == iPortIndex + 1;
			}
			);
			if(paramCH != null)
			{
				switch(paramCH.IF)
				{
					case InternalData.bitRS422:
						retType = NetworkType.Parallel;
						break;
					case InternalData.bitFL_NetCompoBus:
						retType = NetworkType.FL_NetCompoBus;
						break;
					case (uint)InternalData.IF.NONE:
						retType = NetworkType.FL_NetCompoBus;
						break;
				}
			}
			return retType;
		}

		/// <summary>
		/// <para xml:lang="ja">汎用ユニットのケーブル種別を取得する</para>
		/// </summary>
		/// <param name="node">対象ノード</param>
		/// <param name="iPortIndex">種別を取得するポートインデックス</param>
		/// <param name="bFlag">拡張系の種別を返すか</param>
		/// <revisionHistory>
		/// <revision date="2008/04/21">
		/// <comment>新規作成</comment>
		/// </revision>
		/// </revisionHistory>
		internal NetworkType GetConnectionCableTypeUnit(Node node, int iPortIndex, bool bFlag)
		{
			// Looks the port up in the object's Port property table; an index outside the table
			// stays Err and ends as UnKnown. bFlag decides whether the three extension kinds
			// report TypeC, TypeB or TypeA, or UnKnown when false. GetConnectionCableType always
			// passes false.
			NetworkType netType = NetworkType.UnKnown;
			ConnectPointType connectPointType = ConnectPointType.Err;
			SCPropertyConnectionPoint connectionPoints = (SCPropertyConnectionPoint)((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().GetPropertyInfo(PropertyType.Port);
			if(connectionPoints == null)
			{
				// A missing Port property throws NullReferenceException here instead of returning
				// UnKnown.
				throw new NullReferenceException();
			}
			if(iPortIndex < connectionPoints.ConnectionTypeArray.Count)
			{
				connectPointType = connectionPoints.ConnectionTypeArray[iPortIndex];
			}
			switch(connectPointType)
			{
				case ConnectPointType.End:
				case ConnectPointType.RS232C:
					netType = NetworkType.Parallel;
					break;
				case ConnectPointType.Ethernet:
				case ConnectPointType.ExBusExtend:
				case ConnectPointType.RS422:
					netType = NetworkType.FL_NetCompoBus;
					break;
				case ConnectPointType.PARALLEL:
					netType = NetworkType.DC_PowerDistributor;
					break;
				case ConnectPointType.CCLink:
					netType = NetworkType.ECC_LINK;
					break;
				case ConnectPointType.LinkExtend:
					netType = NetworkType.CCLink_IEEE1394;
					break;
				// Example: a port of kind ExtensionCable gives TypeC with bFlag true and UnKnown
				// with false. With false it therefore compares equal to any other UnKnown port in
				// IsSamePort.
				case ConnectPointType.ExtensionCable:
					netType = NetworkType.TypeC;
					if(bFlag == false)
					{
						netType = NetworkType.UnKnown;
					}
					break;
				case ConnectPointType.CC_IEEE1394:
					netType = NetworkType.TypeB;
					if(bFlag == false)
					{
						netType = NetworkType.UnKnown;
					}
					break;
				case ConnectPointType.CarBus:
					netType = NetworkType.TypeA;
					if(bFlag == false)
					{
						netType = NetworkType.UnKnown;
					}
					break;
				case ConnectPointType.USB:
					netType = NetworkType.EUSB;
					break;
			}
			return netType;
		}

		/// <summary>
		/// <para xml:lang="ja">GOTノードのポートが接続可能かを調査する</para>
		/// </summary>
		/// <param name="obj">接続対象ノード</param>
		/// <param name="iPortIndex">ポートのインデックス</param>
		/// <param name="iErrorCode">エラーコード</param>
		/// <revisionHistory>
		/// <revision date="2008/04/21">
		/// <comment>新規作成</comment>
		/// </revision>
		/// </revisionHistory>
		internal bool CanAvailablePortGOT(SCObject obj, int iPortIndex, out int iErrorCode)
		{
			// The CH entry is matched as ConnectPointPos minus 1. A nonzero ConnectionObjectID
			// gives false with OBJECT_NG.ALLOC, and zero gives true with OBJECT_OK.AVAIL. A port
			// with no CH entry returns false with OBJECT_NG.AVAIL.
			bool bRet = false;
			iErrorCode = (int)PrjConstValue.OBJECT_NG.AVAIL;
			SCParameterCH paramCH = ((SCParameterGOT)obj.GetParameterInfo(ParameterType.EPARAMETERCH)).CHArray.Find(
				delegate(SCParameterCH param)
			{
				return iPortIndex == (param.ConnectPointPos - 1);
			}
			);
			if(paramCH != null)
			{
				if(paramCH.ConnectionObjectID != 0)
				{
					iErrorCode = (int)PrjConstValue.OBJECT_NG.ALLOC;
				}
				else
				{
					iErrorCode = (int)PrjConstValue.OBJECT_OK.AVAIL;
					bRet = true;
				}
			}
			return bRet;
		}

		/// <summary>
		/// <para xml:lang="ja">汎用ユニットのポートが接続可能かを調査する</para>
		/// </summary>
		/// <param name="node">判別するノード</param>
		/// <param name="iPortIndex">ポートのインデックス</param>
		/// <param name="iErrorCode">エラーコード</param>
		/// <revisionHistory>
		/// <revision date="2008/04/21">
		/// <comment>新規作成</comment>
		/// </revision>
		/// </revisionHistory>
		internal bool CanAvailablePortUnit(Node node, int iPortIndex, out int iErrorCode)
		{
			// Occupancy is rebuilt from the cables attached to the node. For each connected
			// SCNetworkCable, the point index on the end carrying this object's ID is collected.
			// Example: a cable with ObjectID2 equal to this unit and PointIndex2 of 1 makes port 1
			// return OBJECT_NG.ALLOC. A node without a Port table, or an index outside it, returns
			// false with OBJECT_NG.AVAIL.
			bool isAvail = false;
			iErrorCode = (int)PrjConstValue.OBJECT_NG.AVAIL;
			SCObject nodeObj = ((IBaseShapeIF)node).BizService.PartsAttributes.SCObject;
			SCPropertyConnectionPoint connectionPoints = nodeObj.GetPropertyInfo(PropertyType.Port) as SCPropertyConnectionPoint;
			if(connectionPoints == null)
			{
				return isAvail;
			}
			NodeCollection connectNodes = ((IBaseShapeIF)node).BizService.GetConnectionNodes();
			IBaseShapeIF shapeObj = null;
			List<int> connectedPortIndexList = new List<int>();
			for(int iConnectedNodeIndex = 0; iConnectedNodeIndex < connectNodes.Count; iConnectedNodeIndex++)
			{
				shapeObj = connectNodes[iConnectedNodeIndex] as IBaseShapeIF;
				if(shapeObj != null)
				{
					SCNetworkCable netCable = shapeObj.BizService.PartsAttributes.SCObject as SCNetworkCable;
					if(netCable != null)
					{
						// ObjectID1 is tested first, so a cable whose two ends both name this
						// object records only PointIndex1.
						if(netCable.ObjectID1 == nodeObj.ObjectID)
						{
							connectedPortIndexList.Add((int)netCable.PointIndex1);
						}
						else if(netCable.ObjectID2 == nodeObj.ObjectID)
						{
							connectedPortIndexList.Add((int)netCable.PointIndex2);
						}
					}
				}
			}
			if(iPortIndex < connectionPoints.ConnectionTypeArray.Count)
			{
				if(connectedPortIndexList.Contains(iPortIndex))
				{
					iErrorCode = (int)PrjConstValue.OBJECT_NG.ALLOC;
				}
				else
				{
					iErrorCode = (int)PrjConstValue.OBJECT_OK.AVAIL;
					isAvail = true;
				}
			}
			return isAvail;
		}

		/// <summary>
		/// <para xml:lang="ja">汎用ユニットと接続先が接続可能かを調査する</para>
		/// </summary>
		/// <param name="cableObject">追加するケーブル</param>
		/// <param name="toNode">追加先ノード</param>
		/// <param name="fromNode">追加元のノード</param>
		/// <param name="toPortIndex">追加先ポートインデックス</param>
		/// <param name="fromPortIndex">追加元ポートインデックス</param>
		/// <param name="result">警告フラグ</param>
		/// <revisionHistory>
		/// <revision date="2008/04/21">
		/// <comment>新規作成</comment>
		/// </revision>
		/// </revisionHistory>
		protected internal bool CanConnectGeneralUnit(SCNetworkCable cableObject, Node toNode, Node fromNode, int toPortIndex, int fromPortIndex, out LogicalCheckResult result)
		{
			// Handles a Main source. Only ECCLINKUNIT targets and non-soft EGOTUNIT targets get a
			// CheckUnitConnect call. Every other target, soft GOT units included, is accepted with
			// a null result.
			bool bRet = false;
			result = null;
			SCObject toObj = ((IBaseShapeIF)toNode).BizService.PartsAttributes.SCObject;
			SCObject fromObj = ((IBaseShapeIF)fromNode).BizService.PartsAttributes.SCObject;
			ConnectPointType toPointType = ((AbstractFXVPartsBizService)((IBaseShapeIF)toNode).BizService).GetConnectionPoint(toPortIndex);
			ConnectPointType fromPointType = ((AbstractFXVPartsBizService)((IBaseShapeIF)fromNode).BizService).GetConnectionPoint(fromPortIndex);
			// The UnitSpecificInfoEx objects built for each end's connection point type are the
			// from/to descriptions the control compares.
			UnitSpecificInfoEx toEx = ((AbstractFXVPartsBizService)((IBaseShapeIF)toNode).BizService).CopyUnitSpecificInfoEx(toPointType);
			UnitSpecificInfoEx fromEx = ((AbstractFXVPartsBizService)((IBaseShapeIF)fromNode).BizService).CopyUnitSpecificInfoEx(fromPointType);
			IFXVUserControlDiagram control = (IFXVUserControlDiagram)this.m_Model.UserControlDiagram;
			int iCheckNumber = -1;
			if(toObj.ObjectType == ObjectType.ECCLINKUNIT)
			{
				iCheckNumber = (int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_CCLMSTATION.ID_CHK;
			}
			else if(toObj.ObjectType == ObjectType.EGOTUNIT)
			{
				if(this.m_Model.UtilitiesManager.IsSoftGOT(toObj.UnitSeries, toObj.UnitClass, toObj.UnitClassDetail, toObj.UnitType) == false)
				{
					iCheckNumber = (int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_MAIN_UNIT.ID_CHK;
				}
				else
				{
					iCheckNumber = -1;//簡易GOTはID不要※包含関係ではなく、等価
				}
			}
			if(iCheckNumber != -1)
			{
				if(control.CheckUnitConnect(iCheckNumber, cableObject.NetworkType, cableObject.ObjectID, fromEx, toEx, out result) == (int)PrjConstValue.CALL_FLAG.OK)

				{
					// Acceptance needs both the OK call flag and a USABLE result code. A failing
					// result is handed back to the caller for reporting.
					if(result != null && result.ResultCode == (uint)PrjConstValue.OBJECT_OK.USABLE)
					{
						bRet = true;
					}
				}
			}
			else
			{
				bRet = true;
			}
			return bRet;
		}

		/// <summary>
		/// <para xml:lang="ja">メインラインとユニットが接続可能かどうかを調査する</para>
		/// </summary>
		/// <param name="cableObject">追加するケーブル</param>
		/// <param name="toNode">追加先ノード</param>
		/// <param name="fromNode">追加元のノード</param>
		/// <param name="toPortIndex">追加先ポートインデックス</param>
		/// <param name="fromPortIndex">追加元ポートインデックス</param>
		/// <param name="result">警告フラグ</param>
		/// <revisionHistory>
		/// <revision date="2008/04/21">
		/// <comment>新規作成</comment>
		/// </revision>
		/// <revision date="2019/02/13">
		/// <comment>検討108 UI/UX対応</comment>
		/// </revision>
		/// <revision date="2019/02/28">
		/// <comment>No.61、88対応</comment>
		/// </revision>
		/// </revisionHistory>
		protected internal bool CanConnectMainLine(SCNetworkCable cableObject, Node toNode, Node fromNode, int toPortIndex, int fromPortIndex, out LogicalCheckResult result)
		{
			// Handles an ECCLINKUNIT source. The target decides the check list: non-soft GOT four
			// checks, soft GOT three, Main one, ConnectPointVariableUnit one, and EUNIT two on a
			// CCLink point or one otherwise. Any other target gets an empty list and passes.
			// Checks run in list order, and the first failure stops the loop and becomes the
			// reported result.
			bool bRet = true;
			result = null;
			SCObject toObj = ((IBaseShapeIF)toNode).BizService.PartsAttributes.SCObject;
			SCObject fromObj = ((IBaseShapeIF)fromNode).BizService.PartsAttributes.SCObject;
			ConnectPointType toPointType = ((AbstractFXVPartsBizService)((IBaseShapeIF)toNode).BizService).GetConnectionPoint(toPortIndex);
			ConnectPointType fromPointType = ((AbstractFXVPartsBizService)((IBaseShapeIF)fromNode).BizService).GetConnectionPoint(fromPortIndex);
			UnitSpecificInfoEx toEx = ((AbstractFXVPartsBizService)((IBaseShapeIF)toNode).BizService).CopyUnitSpecificInfoEx(toPointType);
			UnitSpecificInfoEx fromEx = ((AbstractFXVPartsBizService)((IBaseShapeIF)fromNode).BizService).CopyUnitSpecificInfoEx(fromPointType);
			List<int> iCheckNumberList = new List<int>();
			if(toObj.ObjectType == ObjectType.EGOTUNIT)
			{
				if(this.m_Model.UtilitiesManager.IsSoftGOT(toObj.UnitSeries, toObj.UnitClass, toObj.UnitClassDetail, toObj.UnitType) == false)
				{//GOTチェック情報
					iCheckNumberList = new List<int>()
					{
						(int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_GOT.ID_CHK, // ID
						(int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_GOT.GOT2000_SERIES_CHK, // GOT2000
						(int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_GOT.CHK_WIZARD_INFO_CHK, // ウィザード
						(int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_GOT.CHK_SPECIAL_REQUIRE_CONNECTABLE_OBJECT_INFO // 特殊接続仕様
					};
				}
				else
				{
					iCheckNumberList = new List<int>()
					{
						(int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_GOT.ID_CHK,
						(int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_GOT_SOFT.CHK_WIZARD_INFO_CHK,
						(int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_GOT.CHK_SPECIAL_REQUIRE_CONNECTABLE_OBJECT_INFO
					};
				}
			}
			else if(toObj.ObjectType == ObjectType.Main)
			{
				iCheckNumberList = new List<int>()
				{
					(int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_CCLMSTATION.ID_CHK
				};
			}
			else if(toObj.ObjectType == ObjectType.ConnectPointVariableUnit)
			{
				iCheckNumberList = new List<int>()
				{
					(int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_GOT.CHK_SPECIAL_REQUIRE_CONNECTABLE_OBJECT_INFO
				};
			}
			else if(toObj.ObjectType == ObjectType.EUNIT)
			{
				if(toPointType == ConnectPointType.CCLink)
				{
					iCheckNumberList = new List<int>()
					{
						(int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_CCLMSTATION.CC_CHK,
						(int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_GOT.CHK_SPECIAL_REQUIRE_CONNECTABLE_OBJECT_INFO
					};
				}
				else
				{
					iCheckNumberList = new List<int>()
					{
						(int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_GOT.CHK_SPECIAL_REQUIRE_CONNECTABLE_OBJECT_INFO
					};
				}
			}
			else
			{
				bRet = true;
			}
			foreach(int iCheckNumber in iCheckNumberList)
			{
				// A check fails on a non-OK call flag, a null result, or any code other than
				// USABLE. When every check succeeds, result holds the last check's output.
				if(((IFXVUserControlDiagram)this.m_Model.UserControlDiagram).CheckUnitConnect(iCheckNumber, cableObject.NetworkType, cableObject.ObjectID, fromEx, toEx, out result) != (int)PrjConstValue.CALL_FLAG.OK || result == null || result.ResultCode != (uint)PrjConstValue.OBJECT_OK.USABLE)
				{
					// ERRNO_CONNECT_POINT_CC_LINK is reported as ERRNO_CONNECT_POINT_UNMATCH. For
					// ERRNO_GOT_CONNECT_POINT_AVAIL the ARG1 message element is appended again, so
					// the element list grows by one and must already hold index ARG1.
					if(result != null && (uint)PrjMessageID.ErrorType.ERRNO_CONNECT_POINT_CC_LINK == result.ResultCode)
					{
						result.ResultCode = (uint)PrjMessageID.ErrorType.ERRNO_CONNECT_POINT_UNMATCH;
					}
					else if(result != null && (uint)PrjMessageID.ErrorType.ERRNO_GOT_CONNECT_POINT_AVAIL == result.ResultCode)
					{
						result.MessageElementArray.Add(result.MessageElementArray[(int)PrjMessageID.MessageArg.ARG1]);
					}
					bRet = false;
					break;
				}
			}
			return bRet;
		}

		/// <summary>
		/// <para xml:lang="ja">GOTと接続先が接続可能かどうかを調査する</para>
		/// </summary>
		/// <param name="cableObject">追加するケーブル</param>
		/// <param name="toNode">追加先ノード</param>
		/// <param name="fromNode">追加元のノード</param>
		/// <param name="toPortIndex">追加先ポートインデックス</param>
		/// <param name="fromPortIndex">追加元ポートインデックス</param>
		/// <param name="result">警告フラグ</param>
		/// <revisionHistory>
		/// <revision date="2008/04/21">
		/// <comment>新規作成</comment>
		/// </revision>
		/// </revisionHistory>
		protected internal bool CanConnectGOT(SCNetworkCable cableObject, Node toNode, Node fromNode, int toPortIndex, int fromPortIndex, out LogicalCheckResult result)
		{
			// Handles a non-soft EGOTUNIT source. At most one first check number is chosen from
			// the target and the port types. bFlag marks the UnKnown/EUSB case, where
			// CanConnectCheckUnit fills result with an error code and false is returned without
			// asking the control.
			bool bRet = false;
			result = null;
			SCObject toObj = ((IBaseShapeIF)toNode).BizService.PartsAttributes.SCObject;
			SCObject fromObj = ((IBaseShapeIF)fromNode).BizService.PartsAttributes.SCObject;
			ConnectPointType toPointType = ((AbstractFXVPartsBizService)((IBaseShapeIF)toNode).BizService).GetConnectionPoint(toPortIndex);
			ConnectPointType fromPointType = ((AbstractFXVPartsBizService)((IBaseShapeIF)fromNode).BizService).GetConnectionPoint(fromPortIndex);
			UnitSpecificInfoEx toEx = ((AbstractFXVPartsBizService)((IBaseShapeIF)toNode).BizService).CopyUnitSpecificInfoEx(toPointType);
			UnitSpecificInfoEx fromEx = ((AbstractFXVPartsBizService)((IBaseShapeIF)fromNode).BizService).CopyUnitSpecificInfoEx(fromPointType);
			IFXVUserControlDiagram control = (IFXVUserControlDiagram)this.m_Model.UserControlDiagram;
			int iCheckNumber = -1;
			bool bFlag = false;//新仕様として、型格が持てないときのエラー
			if (toObj.ObjectType == ObjectType.Main)
			{
				// For a Main target, the to-side info is set to the CPU connection point type
				// before the ID check runs.
				toEx.ConnectPointType = ConnectPointType.CPU;
				iCheckNumber = (int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_MAIN_UNIT.ID_CHK;
			}
			else if (toObj.ObjectType == ObjectType.ECCLINKUNIT)
			{
				SCNetworkBase busLine = toObj as SCNetworkBase;
				BaseConnectionPoint addPoint = fromNode.Ports[fromPortIndex] as BaseConnectionPoint;
				// A bus-line target is checked only when both the GOT port and the line are
				// FL_NetCompoBus. Otherwise no check is chosen and the connection is accepted.
				if (GetConnectionCableType(addPoint) == NetworkType.FL_NetCompoBus && busLine.NetworkType == NetworkType.FL_NetCompoBus)

				{
					iCheckNumber = (int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_GOT.ID_CHK;
				}
			}
			else if(toObj.ObjectType == ObjectType.ConnectPointVariableUnit || toObj.ObjectType == ObjectType.EUNIT)
			{
				BaseConnectionPoint addPoint = fromNode.Ports[fromPortIndex] as BaseConnectionPoint;
				BaseConnectionPoint rootPoint = toNode.Ports[toPortIndex] as BaseConnectionPoint;
				NetworkType cableType = this.GetConnectionCableType(addPoint);
				NetworkType rootCableType = this.GetConnectionCableType(rootPoint);
				NetworkType portType = this.GetConnectionCableTypeUnit(toNode, toPortIndex, true);
				// For unit targets, both ports' derived types must match. Mismatched types choose
				// no check and are accepted here; the callers in this file run IsSamePort before
				// CanConnect.
				if (rootCableType == cableType)
				{
					switch (rootCableType)
					{
						case NetworkType.FL_NetCompoBus:
							iCheckNumber = (int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_GOT.NET_CHK;
							break;
						case NetworkType.Parallel:
							iCheckNumber = (int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_GOT.ETHER_CHK;
							break;
						case NetworkType.UnKnown:
						case NetworkType.EUSB:
							// portType is read from the target unit's port with bFlag true, so
							// extension ports report TypeA, TypeB or TypeC. TypeB selects
							// ERRNO_CC_GOT_TO_1394_GOT, and anything else selects ERRNO_CC_TO_GOT.
							if (portType == NetworkType.TypeB)
							{
								bRet = this.CanConnectCheckUnit((int)PrjMessageID.ErrorType.ERRNO_CC_GOT_TO_1394_GOT, portType, out result);
								bFlag = true;
							}
							else
							{
								bRet = this.CanConnectCheckUnit((int)PrjMessageID.ErrorType.ERRNO_CC_TO_GOT, portType, out result);
								bFlag = true;
							}
							break;
					}
				}
			}
			if(iCheckNumber != -1)
			{
				if(control.CheckUnitConnect(iCheckNumber, cableObject.NetworkType, cableObject.ObjectID, fromEx, toEx, out result) != (int)PrjConstValue.CALL_FLAG.OK || result == null)
				{
					return bRet;
				}
				if(result.ResultCode != (uint)PrjConstValue.OBJECT_OK.USABLE)
				{
					return bRet;
				}
				// Non-bus targets are accepted after the first USABLE check. Bus-line targets must
				// also pass three further checks in sequence, and any failure returns false with
				// that check's result.
				if(toObj.ObjectType != ObjectType.ECCLINKUNIT)
				{
					return bRet = true;

				}
				result = null;
				if(control.CheckUnitConnect((int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_GOT.GOT2000_SERIES_CHK, cableObject.NetworkType, cableObject.ObjectID, fromEx, toEx, out result) != (int)PrjConstValue.CALL_FLAG.OK || result == null || result.ResultCode != (uint)PrjConstValue.OBJECT_OK.USABLE)

				{
					return bRet;
				}
				result = null;
				if(control.CheckUnitConnect((int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_GOT.CHK_WIZARD_INFO_CHK, cableObject.NetworkType, cableObject.ObjectID, fromEx, toEx, out result) != (int)PrjConstValue.CALL_FLAG.OK || result == null || result.ResultCode != (uint)PrjConstValue.OBJECT_OK.USABLE)
				{
					return bRet;
				}
				if(control.CheckUnitConnect((int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_GOT.CHK_SPECIAL_REQUIRE_CONNECTABLE_OBJECT_INFO, cableObject.NetworkType, cableObject.ObjectID, fromEx, toEx, out result) != (int)PrjConstValue.CALL_FLAG.OK || result == null || result.ResultCode != (uint)PrjConstValue.OBJECT_OK.USABLE)
				{
					return bRet;
				}
				bRet = true;
			}
			else if(bFlag == false)
			{
				bRet = true;
			}
			return bRet;
		}

		/// <summary>
		/// <para xml:lang="ja">ユニットと簡易GOTが接続可能かどうかを調査する</para>
		/// </summary>
		/// <param name="cableObject">追加するケーブル</param>
		/// <param name="toNode">追加先ノード</param>
		/// <param name="fromNode">追加元のノード</param>
		/// <param name="toPortIndex">追加先ポートインデックス</param>
		/// <param name="fromPortIndex">追加元ポートインデックス</param>
		/// <param name="result">警告フラグ</param>
		/// <revisionHistory>
		/// <revision date="2008/04/21">
		/// <comment>新規作成</comment>
		/// </revision>
		/// <revision date="2020/03/30">
		/// <comment>特殊接続仕様対応のため修正</comment>
		/// </revision>
		/// </revisionHistory>
		protected internal bool CanConnectSoftGOT(SCNetworkCable cableObject, Node toNode, Node fromNode, int toPortIndex, int fromPortIndex, out LogicalCheckResult result)
		{
			// Handles a soft EGOTUNIT source. A check list is built only for FL_NetCompoBus bus
			// lines (three checks) and for unit targets whose matching port type is Parallel or
			// FL_NetCompoBus (one check). An empty list means acceptance with a null result.
			bool bRet = false;
			List<int> iCheckNumberList = new List<int>();
			result = null;
			SCObject toObj = ((IBaseShapeIF)toNode).BizService.PartsAttributes.SCObject;
			SCObject fromObj = ((IBaseShapeIF)fromNode).BizService.PartsAttributes.SCObject;
			if(ObjectType.ECCLINKUNIT == toObj.ObjectType)
			{//CCリンクの場合はCCリンク局
				SCNetworkBase busLine = toObj as SCNetworkBase;
				BaseConnectionPoint addPoint = fromNode.Ports[fromPortIndex] as BaseConnectionPoint;
				NetworkType cableType = this.GetConnectionCableType(addPoint);
				if(NetworkType.FL_NetCompoBus == cableType && NetworkType.FL_NetCompoBus == busLine.NetworkType)
				{
					iCheckNumberList = new List<int>()
					{
						(int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_GOT.ID_CHK,
						(int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_GOT_SOFT.CHK_WIZARD_INFO_CHK,
						(int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_GOT.CHK_SPECIAL_REQUIRE_CONNECTABLE_OBJECT_INFO
					};
				}
			}
			else if(ObjectType.ConnectPointVariableUnit == toObj.ObjectType || ObjectType.EUNIT == toObj.ObjectType)
			{
				BaseConnectionPoint addPoint = fromNode.Ports[fromPortIndex] as BaseConnectionPoint;
				BaseConnectionPoint rootPoint = toNode.Ports[toPortIndex] as BaseConnectionPoint;
				NetworkType cableType = this.GetConnectionCableType(addPoint);
				NetworkType rootCableType = this.GetConnectionCableType(rootPoint);
				if(rootCableType == cableType)
				{
					switch(rootCableType)
					{
						case NetworkType.Parallel:
							iCheckNumberList = new List<int>()
							{
								(int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_GOT.ETHER_CHK
							};
							break;
						case NetworkType.FL_NetCompoBus:
							iCheckNumberList = new List<int>()
							{
								(int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_GOT_SOFT.NET_CHK
							};
							break;
					}
				}
			}
			if(iCheckNumberList.Count == 0)
			{
				return true;
			}
			bRet = false;
			foreach(int iCheckNumber in iCheckNumberList)
			{
				IFXVUserControlDiagram control = (IFXVUserControlDiagram)this.m_Model.UserControlDiagram;
				ConnectPointType toPointType = ((AbstractFXVPartsBizService)((IBaseShapeIF)toNode).BizService).GetConnectionPoint(toPortIndex);
				ConnectPointType fromPointType = ((AbstractFXVPartsBizService)((IBaseShapeIF)fromNode).BizService).GetConnectionPoint(fromPortIndex);
				UnitSpecificInfoEx toEx = ((AbstractFXVPartsBizService)((IBaseShapeIF)toNode).BizService).CopyUnitSpecificInfoEx(toPointType);
				UnitSpecificInfoEx fromEx = ((AbstractFXVPartsBizService)((IBaseShapeIF)fromNode).BizService).CopyUnitSpecificInfoEx(fromPointType);
				if(control.CheckUnitConnect(iCheckNumber, cableObject.NetworkType, cableObject.ObjectID, fromEx, toEx, out result) != (int)PrjConstValue.CALL_FLAG.OK || result == null)
				{
					bRet = false;
					break;
				}
				else if(result.ResultCode != (uint)PrjConstValue.OBJECT_OK.USABLE)
				{
					// Before the loop stops, ERRNO_CONNECT_OBJNOT_ENABLED re-appends the ARG0
					// message element and ERRNO_GOT_CONNECT_POINT_AVAIL re-appends ARG1.
					if((uint)PrjMessageID.ErrorType.ERRNO_CONNECT_OBJNOT_ENABLED == result.ResultCode)
					{
						result.MessageElementArray.Add(result.MessageElementArray[(int)PrjMessageID.MessageArg.ARG0]);
					}
					else if((uint)PrjMessageID.ErrorType.ERRNO_GOT_CONNECT_POINT_AVAIL == result.ResultCode)
					{
						result.MessageElementArray.Add(result.MessageElementArray[(int)PrjMessageID.MessageArg.ARG1]);
					}
					bRet = false;
					break;
				}
				else
				{
					bRet = true;
				}
			}
			return bRet;
		}

		/// <summary>
		/// <para xml:lang="ja">ユニットと接続先が接続可能かどうかを調査する</para>
		/// </summary>
		/// <param name="cableObject">追加するケーブル</param>
		/// <param name="toNode">追加先ノード</param>
		/// <param name="fromNode">追加元のノード</param>
		/// <param name="toPortIndex">追加先ポートインデックス</param>
		/// <param name="fromPortIndex">追加元ポートインデックス</param>
		/// <param name="result">警告フラグ</param>
		/// <revisionHistory>
		/// <revision date="2008/04/21">
		/// <comment>新規作成</comment>
		/// </revision>
		/// </revisionHistory>
		protected internal bool CanConnectUnit(SCNetworkCable cableObject, Node toNode, Node fromNode, int toPortIndex, int fromPortIndex, out LogicalCheckResult result)
		{
			// Handles an EUNIT or ConnectPointVariableUnit source. A GOT target picks a check from
			// the two ports' matching type, choosing the soft or non-soft NET check by IsSoftGOT.
			// A bus-line target picks by the line's NetworkType. Other targets, and mismatched
			// port types, get no check and are accepted.
			bool bRet = false;
			result = null;
			SCObject toObj = ((IBaseShapeIF)toNode).BizService.PartsAttributes.SCObject;
			SCObject fromObj = ((IBaseShapeIF)fromNode).BizService.PartsAttributes.SCObject;
			ConnectPointType toPointType = ((AbstractFXVPartsBizService)((IBaseShapeIF)toNode).BizService).GetConnectionPoint(toPortIndex);
			ConnectPointType fromPointType = ((AbstractFXVPartsBizService)((IBaseShapeIF)fromNode).BizService).GetConnectionPoint(fromPortIndex);
			UnitSpecificInfoEx toEx = ((AbstractFXVPartsBizService)((IBaseShapeIF)toNode).BizService).CopyUnitSpecificInfoEx(toPointType);
			UnitSpecificInfoEx fromEx = ((AbstractFXVPartsBizService)((IBaseShapeIF)fromNode).BizService).CopyUnitSpecificInfoEx(fromPointType);
			IFXVUserControlDiagram control = (IFXVUserControlDiagram)this.m_Model.UserControlDiagram;
			int iCheckNumber = -1;
			bool bFlag = false;//新仕様として、型格が持てないときのエラー
			if(toObj.ObjectType == ObjectType.EGOTUNIT)
			{
				BaseConnectionPoint addPoint = fromNode.Ports[fromPortIndex] as BaseConnectionPoint;
				NetworkType cableType = this.GetConnectionCableType(addPoint);
				BaseConnectionPoint rootPoint = toNode.Ports[toPortIndex] as BaseConnectionPoint;
				NetworkType rootCableType = this.GetConnectionCableType(rootPoint);
				// Here portType is read from the source unit's port with bFlag true, the mirror of
				// CanConnectGOT, which reads the target unit's port.
				NetworkType portType = this.GetConnectionCableTypeUnit(fromNode, fromPortIndex, true);
				if (rootCableType == cableType)
				{
					switch (rootCableType)
					{
						case NetworkType.FL_NetCompoBus:
							if (!m_Model.UtilitiesManager.IsSoftGOT(toObj.UnitSeries, toObj.UnitClass, toObj.UnitClassDetail, toObj.UnitType))
							{
								iCheckNumber = (int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_GOT.NET_CHK;
							}
							else
							{
								iCheckNumber = (int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_GOT_SOFT.NET_CHK;
							}
							break;
						case NetworkType.Parallel:
							iCheckNumber = (int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_GOT.ETHER_CHK;
							break;
						case NetworkType.UnKnown:
						case NetworkType.EUSB:
							if (portType == NetworkType.TypeB)
							{
								bRet = this.CanConnectCheckUnit((int)PrjMessageID.ErrorType.ERRNO_CC_GOT_TO_1394_GOT, portType, out result);
								bFlag = true;
							}
							else
							{
								bRet = this.CanConnectCheckUnit((int)PrjMessageID.ErrorType.ERRNO_CC_TO_GOT, portType, out result);
								bFlag = true;
							}

							break;
					}
				}
			}
			else if(toObj.ObjectType == ObjectType.ECCLINKUNIT)
			{
				// A bus line whose type is neither FL_NetCompoBus nor ECC_LINK chooses no check
				// and is accepted.
				if(NetworkType.FL_NetCompoBus == ((SCNetworkBase)toObj).NetworkType)
				{
					iCheckNumber = (int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_GOT.CHK_SPECIAL_REQUIRE_CONNECTABLE_OBJECT_INFO;
				}
				else if(NetworkType.ECC_LINK == ((SCNetworkBase)toObj).NetworkType)
				{
					iCheckNumber = (int)PrjConstValue.ConnectDevice.CREQUIREDTYPE_CCLMSTATION.CC_CHK;
				}
			}
			if(iCheckNumber != -1)
			{
				if(control.CheckUnitConnect(iCheckNumber, cableObject.NetworkType, cableObject.ObjectID, fromEx, toEx, out result) != (int)PrjConstValue.CALL_FLAG.OK || result == null)
				{
					return bRet;
				}
				if(result.ResultCode != (uint)PrjConstValue.OBJECT_OK.USABLE)
				{
					// Same code rewrites as in CanConnectMainLine, except that
					// ERRNO_CONNECT_OBJNOT_ENABLED re-appends the ARG0 element.
					if((uint)PrjMessageID.ErrorType.ERRNO_CONNECT_POINT_CC_LINK == result.ResultCode)
					{
						result.ResultCode = (uint)PrjMessageID.ErrorType.ERRNO_CONNECT_POINT_UNMATCH;
					}
					else if((uint)PrjMessageID.ErrorType.ERRNO_CONNECT_OBJNOT_ENABLED == result.ResultCode)
					{
						result.MessageElementArray.Add(result.MessageElementArray[(int)PrjMessageID.MessageArg.ARG0]);
					}
					return bRet;
				}
				bRet = true;
			}
			else if(bFlag == false)
			{
				bRet = true;
			}
			return bRet;
		}

		/// <summary>
		/// <para xml:lang="ja">接続サポートチェック処理のラッパー</para>
		/// </summary>
		/// <param name="iCheckCode">チェックコード</param>
		/// <param name="netCableType">ケーブル種別</param>
		/// <param name="result">接続対象確認結果</param>
		/// <returns>接続可能可否</returns>
		/// <revisionHistory>
		/// <revision date="2008/02/13">
		/// <comment>新規作成</comment>
		/// </revision>
		/// </revisionHistory>
		protected internal bool CanConnectCheckUnit(int iCheckCode, NetworkType netCableType, out LogicalCheckResult result)
		{
			// Builds an error result without asking the control. For the two listed codes, the
			// result carries the code and the port's NetworkType as ObjectIFType; any other code
			// leaves ResultCode at its default. The method returns false in every case, so callers
			// taking this path reject the connection.
			result = new LogicalCheckResult();
			bool bRet = false;
			switch(iCheckCode)
			{
				case (int)PrjMessageID.ErrorType.ERRNO_CC_TO_GOT:
				case (int)PrjMessageID.ErrorType.ERRNO_CC_GOT_TO_1394_GOT:
					result.ResultCode = (uint)iCheckCode;
					result.ObjectIFType = (uint)netCableType;
					break;
			}
			return bRet;
		}

		/// <summary>
		/// <para xml:lang="ja">ケーブルタイプがケーブル特有の物か</para>
		/// </summary>
		/// <param name="networkType">ネットワーク種別</param>
		/// <revisionHistory>
		/// <revision date="2008/05/08">
		/// <comment>新規作成</comment>
		/// </revision>
		/// </revisionHistory>
		private bool IsNetworkCable(NetworkType networkType)
		{
			// Splits NetworkType values into two families for CheckCableConnection; types not
			// listed, such as FL_NetCompoBus and CCLink_IEEE1394, fall in the other family.
			// UnKnown is in the listed family, so a port whose type cannot be derived is grouped
			// with these cables.
			bool isNetworkCable = false;
			switch(networkType)
			{
				case NetworkType.UnKnown:
				case NetworkType.TypeC:
				case NetworkType.TypeB:
				case NetworkType.TypeA:
				case NetworkType.Parallel:
				case NetworkType.DC_PowerDistributor:
				case NetworkType.ECC_LINK:
				case NetworkType.EUSB:
				case NetworkType.EtherNetRJ71:
					isNetworkCable = true;
					break;
			}
			return isNetworkCable;
		}

		/// <summary>
		/// <para xml:lang="ja">オブジェクトIDで該当するノードを返す</para>
		/// </summary>
		/// <param name="uiUnitObjID">オブジェクトID</param>
		/// <returns>該当したノード</returns>
		/// <revisionHistory>
		/// <revision date="2008/02/14">
		/// <comment>新規作成</comment>
		/// </revision>
		/// </revisionHistory>
		private Node GetNodeByObjectID(uint uiUnitObjID)
		{
			// An object ID of 0 is never looked up and returns null. Only top-level model nodes
			// are searched, and the first whose parts object carries the ID wins. Each node must
			// implement IBaseShapeIF, since the cast is unguarded. The service's ShapeNode is what
			// is returned.
			if(uiUnitObjID == 0 || this.m_Model == null)
			{
				return null;
			}
			Node retNode = null;
			foreach(Node tmpPageItem in this.m_Model.Nodes)
			{
				IBaseSinglePartsBizService bizService = ((IBaseShapeIF)tmpPageItem).BizService;
				if(bizService == null)
				{
					continue;
				}

				if(uiUnitObjID == bizService.PartsAttributes.GetObject().ObjectID)
				{
					retNode = bizService.ShapeNode;
					break;
				}
			}
			return retNode;
		}

		/// <summary>
		/// <para xml:lang="ja">ポートインデックスリストを返す</para>
		/// </summary>
		/// <param name="node">ノード</param>
		/// <param name="uiObjectId">ケーブル側のオブジェクトID</param>
		/// <param name="shConnectionPointList">ポートインデックスリスト</param>
		/// <revisionHistory>
		/// <revision date="2008/02/14">
		/// <comment>新規作成</comment>
		/// </revision>
		/// </revisionHistory>
		private void CheckConnectionPoint(Node node, uint uiObjectId, List<short> shConnectionPointList)
		{
			// For each cable attached to the node, appends the point index on the end whose object
			// ID matches, keeping duplicates. Every connected node's object is cast to
			// SCNetworkCable, so a non-cable connection throws InvalidCastException.
			foreach(Node conNode in ((IBaseShapeIF)node).BizService.GetConnectionNodes())
			{
				SCObject cable = ((IBaseShapeIF)conNode).BizService.PartsAttributes.GetObject();
				if(uiObjectId == ((SCNetworkCable)cable).ObjectID1)
				{
					shConnectionPointList.Add(((SCNetworkCable)cable).PointIndex1);
				}
				else if(uiObjectId == ((SCNetworkCable)cable).ObjectID2)
				{
					shConnectionPointList.Add(((SCNetworkCable)cable).PointIndex2);
				}
			}
		}

		/// <summary>
		/// <para xml:lang="ja">バスラインの各ポートの接続状態を設定する</para>
		/// </summary>
		/// <param name="busLine">調査対象のバスライン</param>
		/// <param name="uiObjectId">バスラインのオブジェクトID</param>
		/// <param name="iErrNo">エラー番号</param>
		/// <revisionHistory>
		/// <revision date="2008/02/14">
		/// <comment>新規作成</comment>
		/// </revision>
		/// </revisionHistory>
		private void CheckNetworkbaseConnectPoint(SCNetworkBase busLine, uint uiObjectId, out int iErrNo)
		{
			// Marks each bus-line port by occupancy: an index found among the attached cables'
			// points gets ERRNO_BUSLINE_CONNECT and false, and the rest get 0 and true. Example: 3
			// points with cables on indices 0 and 2 leaves port 1 valid and iErrNo as
			// OBJECT_OK.AVAIL. With all 3 taken, iErrNo becomes ERRNO_BUSLINE_CONNECT.
			if(busLine == null)
			{
				throw new ArgumentNullException();
			}
			Node node = null;
			List<short> shConnectionPointList = new List<short>();
			// A node carrying this object ID must exist in the model; otherwise node is null and
			// CheckConnectionPoint throws NullReferenceException on it.
			node = GetNodeByObjectID(uiObjectId);
			CheckConnectionPoint(node, uiObjectId, shConnectionPointList);
			iErrNo = (int)PrjConstValue.OBJECT_OK.AVAIL;
			if(busLine.ObjectArray.Count == shConnectionPointList.Count)
			{
				iErrNo = (int)PrjMessageID.ErrorType.ERRNO_BUSLINE_CONNECT;
			}
			bool bRet = true;
			int isErrorNumber = 0;
			// Ports are addressed by index up to ObjectArray.Count, so the node must have at least
			// that many ports.
			for(int i = 0; i < busLine.ObjectArray.Count; i++)
			{
				bRet = true;
				isErrorNumber = 0;
				foreach(short pointIndex in shConnectionPointList)
				{
					if(i == pointIndex)
					{
						bRet = false;
						isErrorNumber = (int)PrjMessageID.ErrorType.ERRNO_BUSLINE_CONNECT;
						break;
					}
				}
				((BaseConnectionPoint)node.Ports[i]).ResultCode = (uint)isErrorNumber;
				((BaseConnectionPoint)node.Ports[i]).IsValidatedByCustom = bRet;
			}
		}
		#endregion
		#endregion
	}
}
