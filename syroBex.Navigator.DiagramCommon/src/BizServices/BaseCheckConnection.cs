/*
 * Checks whether diagram parts may be attached to each other or joined by network cables, and
 * records the outcome on ports, on each part's connection errors and on the model. Unit
 * attachments are turned into lists of unit descriptors and passed to the diagram control's join
 * and allocation checks, which return integer codes where 0 means no error. Cable checks derive a
 * network type from the cable's end ports, gather the parts to test and hand each qualifying unit
 * to CheckCanUnitConnection. SetLogicalCheckErrorData afterwards picks one port's result and
 * writes a single error record to the model. The message dictionary is rebuilt by
 * CheckUnitConnection and read by SetLogicalCheckErrorData for two error codes, so
 * CheckUnitConnection must have run before those codes are reported.
 */
using System;
using System.Collections.Generic;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
    public partial class BaseCheckConnection : IBaseCheckConnection
    {
        /// <summary>
        /// The model every check reads from and writes errors to; several methods cast it to
        /// BaseModel to reach the diagram control and its ErrorCode property.
        /// </summary>
        Model m_model;

        /// <summary>
        /// Setting this replaces the model directly; unlike the copy constructor, no clone is made.
        /// </summary>
        public Model Model
        {
            get { return m_model; }
            set { m_model = value; }
        }

        /// <summary>
        /// Message texts keyed by ObjectID. The dictionary is recreated empty on each
        /// CheckUnitConnection call that gets past the null checks, even when the branch turns out
        /// not to be a cable. SetLogicalCheckErrorData reads it for error codes 13313 and 13314,
        /// using the tail or head part's ObjectID.
        /// </summary>
        Dictionary<uint, string> m_MessageDictionary;

        bool m_CanToCheck;

        /// <summary>
        /// Number of nodes gathered for checking by the latest CheckUnitConnection run.
        /// </summary>
        int nodeCount;

        /// <summary>
        /// Leaves the model null, so it must be assigned through Model first; CheckAutoConnect,
        /// CheckCableConnection and CheckUnitConnection throw ArgumentNullException on a null
        /// model.
        /// </summary>
        public BaseCheckConnection()
        {
        }

        /// <summary>
        /// Copies only the model, by cloning it, so checks on the copy do not touch the source's
        /// model; the message dictionary and node count start at their defaults. A null source, or
        /// a source whose model is null, throws.
        /// </summary>
        public BaseCheckConnection(BaseCheckConnection bcc)
        {
            if (bcc == null)
            {
                throw new ArgumentNullException();
            }
            if (bcc.m_model != null)
            {
                m_model = (Model)bcc.m_model.Clone();
            }
            else
            {
                throw new ArgumentNullException();
            }
        }

        /// <summary>
        /// Stores the given model by reference, so errors written later land on the caller's model.
        /// </summary>
        public BaseCheckConnection(BaseModel baseModel)
        {
            if (baseModel == null)
            {
                throw new ArgumentNullException();
            }
            m_model = baseModel;
        }

        /// <summary>
        /// CheckAllocationLUnit runs first, and a result of 1 from it is returned at once without
        /// calling CheckAllocation. Any other first result is discarded, and the second check's
        /// result is returned.
        /// </summary>
        public int CheckUnitCountOver(NodeCollection nodes)
        {
            if (nodes == null)
            {
                throw new ArgumentNullException();
            }
            int ret = 1;

            ret = CheckAllocationLUnit(nodes);
            if (ret == 1)
            {
                return ret;
            }

            ret = CheckAllocation(nodes);

            return ret;
        }

        /// <summary>
        /// Passes nodeFrom before unitSide, an order that differs from this method's parameters.
        /// </summary>
        public int CheckUnitAttach(Node nodeTo, UnitSide unitSide, Node nodeFrom)
        {
            if (nodeTo == null || nodeFrom == null)
            {
                throw new ArgumentNullException();
            }

            return GetUnitConnectionErrorCode(nodeTo, nodeFrom, unitSide);
        }

        /// <summary>
        /// Returns 0 when either side has no unit nodes. Otherwise it returns the join API's own
        /// return code if that is nonzero, else the first nonzero ResultCode among the per-result
        /// entries cast to int, or 0 when every entry passed.
        /// </summary>
        public int CheckUnitAttachCount(Node nodeTo, NodeCollection nodesFrom, bool dragflag)
        {
            if (nodeTo == null || nodesFrom == null)
            {
                throw new ArgumentNullException();
            }

            int ret = 0;

            NodeCollection nodeToList = new NodeCollection();
            // When the target sits inside a BaseGroup, every member of that group becomes the
            // target side, so the join check sees the whole assembly rather than the single node
            // dropped on.
            if (nodeTo.Parent is BaseGroup)
            {
                nodeToList.AddRange(((BaseGroup)nodeTo.Parent).Nodes);
            }
            else
            {
                nodeToList.Add(nodeTo);
            }

            //멤버 노드의 유닛정보 리스트화
            NodeCollection toGroupChildren = GetNodeCollectionGroupChildren(nodeToList);
            // The target side is described with the drag flag off, so its parts that have an
            // ObjectID are sent by ID alone; only the moving side honours dragflag.
            List<UnitSpecificInfo> toNodeUnitInfoList = GetUnitInfoFromNode(toGroupChildren, false);
            // An empty list on either side means no units are involved, so 0 is returned without
            // calling the join API.
            if (toNodeUnitInfoList.Count == 0)
            {
                return ret;//유닛외의 부품의 경우 유효검증은 no_err로 한다
            }

            // 멤버 노드의 유닛정보 리스트화
            NodeCollection fromGroupChildren = GetNodeCollectionGroupChildren(nodesFrom);
            List<UnitSpecificInfo> fromNodeUnitInfoList = GetUnitInfoFromNode(fromGroupChildren, dragflag);
            if (fromNodeUnitInfoList.Count == 0)
            {
                return ret;//유닛외의 부품의 경우 유효검증은 no_err로 한다
            }

            List<LogicalCheckResult> checkResultList = new List<LogicalCheckResult>();
            //접속 가능 종류구성 유효체크
            ret = ((BaseModel)Model).UserControlDiagram.CheckJoinUnit(toNodeUnitInfoList, fromNodeUnitInfoList, out checkResultList);
            // A nonzero return from CheckJoinUnit is passed straight back and the result list is
            // not inspected.
            if (ret != 0)
            {
                return ret;
            }

            // 검증 결과 확인
            foreach (LogicalCheckResult check in checkResultList)
            {
                // 검증 결과가 OK가 아닌 경우
                if (check.ResultCode != 0)
                {
                    // Example: entries with codes 0, 5 and 9 return 5; later failures are not
                    // reported.
                    ret = (int)check.ResultCode;
                    return ret;
                }
            }

            return ret;
        }

        /// <summary>
        /// Builds one descriptor per node, in node order, and every node must implement
        /// IBaseShapeIF because the cast is unconditional. A part with ObjectID 42 outside a drag
        /// yields a descriptor carrying only ObjectID 42. The same part during a drag, or any part
        /// with ObjectID 0, yields ObjectID 0 plus its object type, series, class, class detail and
        /// unit type, narrowed to ushort, so it is described by kind rather than identity.
        /// </summary>
        private List<UnitSpecificInfo> GetUnitInfoFromNode(NodeCollection nodes, bool bdragCtrl)
        {
            List<UnitSpecificInfo> list = new List<UnitSpecificInfo>();

            foreach (Node node in nodes)
            {
                UnitSpecificInfo unitInfo = new UnitSpecificInfo();
                SCObject obj = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject();

                // ObjectID가 0이거나 드래그 조작 중인 경우
                if ((obj.ObjectID == 0) || bdragCtrl)
                {
                    unitInfo.ObjectID = 0;

                    // 최상위에 위치한 유닛과 ObjectID를 제외한 다른 유닛정보는 검증 API를 수행할 때 사용
                    unitInfo.ObjectType = obj.ObjectType;
                    unitInfo.UnitSeries = (ushort)obj.UnitSeries;
                    unitInfo.UnitClassDetail = (ushort)obj.UnitClassDetail;
                    unitInfo.UnitClass = (ushort)obj.UnitClass;
                    unitInfo.UnitType = (ushort)obj.UnitType;
                }
                else
                {
                    // 구성 최상위에 위치한 유닛과 기타 그룹내 부착된 LUnit유닛 정보를 입력할 경우, ObjectID 정보만 입력
                    unitInfo.ObjectID = obj.ObjectID;
                }

                // 유닛 정보 리스트 추가
                list.Add(unitInfo);
            }

            // 유닛 정보 리스트 반환
            return list;
        }

        /// <summary>
        /// Returns quietly when the part cannot auto-connect or its SharedUnitInfo is not a
        /// SharedUnitListAllInfo; the network list is gathered and grouped before that second test.
        /// Otherwise it resets the ports of each network type's parts and tries auto-connection for
        /// each network type whose key matches the first entry of one of the part's connectable
        /// type lists.
        /// </summary>
        public void CheckAutoConnect(Node addNode)
        {
            if (m_model == null || addNode == null)
            {
                throw new ArgumentNullException();
            }

            // 부품유형 검증
            if (!((IBaseShapeIF)addNode).CanAutoConnect)
            {
                return;
            }

            List<SCObject> networkbaseObjectList = new List<SCObject>();

            // 부품 보유 네트워크 검증
            networkbaseObjectList = CheckAutoConnectExistNetworkbase();

            // Groups the network objects by NetworkType; each key's list is both reset and passed
            // to CheckAutoConnectoToNetwork below.
            Dictionary<NetworkType, List<SCNetworkBase>> dDevideNetwork = GetDivideNetwork(networkbaseObjectList);

            // 공유 유닛 정보
            if (!(((IBaseShapeIF)addNode).BizService.PartsAttributes.SharedUnitInfo is SharedUnitListAllInfo))
            {
                return;
            }

            // 부품 접속가능 타입 리스트
            List<List<NetworkType>> connectableNetworkTypeListList = ((IBaseShapeIF)addNode).BizService.PartsAttributes.GetConnectableNetworkTypes();
            NetworkType connectableType = NetworkType.Undefined;

            // 접속 포인트 초기화
            foreach (NetworkType item in dDevideNetwork.Keys)
            {
                foreach (SCNetworkBase timedata in dDevideNetwork[item])
                {
                    // Every port of every network part of this type gets ResultCode 0 and
                    // IsValidatedByCustom false before matching. This clears earlier results even
                    // for types that end up not matching.
                    foreach (BaseConnectionPoint cp in GetNodeByObjectID(timedata.ObjectID).Ports)
                    {
                        cp.ResultCode = 0;
                        cp.IsValidatedByCustom = false;
                    }
                }

                // 네트워크종류는 매칭하기위해서 적절한 코드로 변환
                NetworkType networkType = item;

                // DisplayNoAssign is compared as BusNoAssign, but only the local copy changes; the
                // dictionary is still indexed by the original key, so the DisplayNoAssign networks
                // are the ones passed on.
                switch (networkType)
                {
                    case NetworkType.DisplayNoAssign:
                        networkType = NetworkType.BusNoAssign;
                        break;
                    default:
                        break;
                }

                // 접속 가능 포트 검증
                foreach (List<NetworkType> types in connectableNetworkTypeListList) {

                    // ネットワークリストは見たのでここを使用
                    connectableType = types[0];

                    // 네트워크종류를 키로지정
                    if (networkType == connectableType)
                    {
                        // 셀에 부착된 직합 노드를 대상으로 접속 가능 시도
                        CheckAutoConnectoToNetwork(dDevideNetwork[item], addNode);
                    }
                }
            }

            // After matching, if the part has an Ethernet connection point and
            // ExistEtherNetworkAndCCLinkNetwork both returns true and sets its out flag,
            // IsValidatedByCustom is cleared again on every port of the ECC_LINK networks. This
            // drops any custom validation those ports received during matching.
            bool bExistEtherNetworkAndCCLinkNetwork = false;
            // 이더넷 초기화
            if (HasEthernetConnectionPoint(connectableNetworkTypeListList))
            {
                if (ExistEtherNetworkAndCCLinkNetwork(dDevideNetwork, out bExistEtherNetworkAndCCLinkNetwork))
                {
                    if (bExistEtherNetworkAndCCLinkNetwork)
                    {
                        foreach (SCNetworkBase timedata in dDevideNetwork[NetworkType.ECC_LINK])
                        {
                            foreach (BaseConnectionPoint cp in GetNodeByObjectID(timedata.ObjectID).Ports)
                            {
                                cp.IsValidatedByCustom = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing unless the branch node's object is a network cable. Otherwise it passes
        /// CheckCableConnect the cable's network type and ObjectID, with two substitutions:
        /// Undefined when IsNetworkCable accepts the type, and ObjectID 0 when isNullObjectID is
        /// set.
        /// </summary>
        public void CheckCableConnection(Node nodeBranch, bool isNoNetworkType, bool isNullObjectID)
        {
            if (m_model == null || nodeBranch == null)
            {
                throw new ArgumentNullException();
            }

            IBaseSinglePartsBizService bizSrv = ((IBaseShapeIF)nodeBranch).BizService;

            // ケーブルの場合
            if (bizSrv.PartsAttributes.GetObject().ObjectType != ObjectType.ENETWORKCABLE)
            {
                return;
            }

            // ネットワークタイプのチェック
            SCNetworkCable obj = (SCNetworkCable)bizSrv.PartsAttributes.GetObject();
            uint objid = obj.ObjectID;
            NetworkType nw = obj.NetworkType;

            if (IsNetworkCable(nw))
            {
                nw = NetworkType.Undefined;
            }

            if (isNullObjectID)
            {
                objid = 0;
            }

            CheckCableConnect(nw, objid);
        }

        // UnitConnection
        public void CheckUnitConnection(Node nodeBranch, BaseConnectionPoint fromPort, BaseConnectionPoint toPort, bool isNoNetworkType, bool isNullObjectID, EndPoint operationPoint)
        {
            // A null model or branch throws. A null fromPort returns before anything is touched,
            // including the message dictionary.
            if (m_model == null || nodeBranch == null)
            {
                throw new ArgumentNullException();
            }

            if (fromPort == null)
            {
                return;
            }

            BaseConnectionPoint wkFromPort = fromPort;
            BaseConnectionPoint wkToPort = toPort;

            // When the connector has a previous head point but no previous tail point and both
            // ports are given, from and to are swapped. The network type and the end-node lookups
            // below all key off fromPort, so the swap decides which end is treated as the source.
            if (((IBaseConnectorIF)nodeBranch).PrevHeadConnectionPoint != null && ((IBaseConnectorIF)nodeBranch).PrevTailConnectionPoint == null)
            {
                if (fromPort != null && toPort != null)
                {
                    fromPort = wkToPort;
                    toPort = wkFromPort;
                }
            }

            // The reset comes before the cable test, so a non-cable branch still empties the
            // dictionary.
            m_MessageDictionary = new Dictionary<uint, string>();

            // ケーブルの場合
            if (((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectType != ObjectType.ENETWORKCABLE)
            {
                return;
            }

            // Only operationPoint decides how the type is derived. When it is null, the type comes
            // from the connect point type of fromPort's owning part, whether or not toPort is set.
            // When it is set, GetCableTypeSideConnection works it out from the branch and that
            // point.
            NetworkType networkType = NetworkType.Undefined;

            // 両端がFree
            if (operationPoint == null && toPort == null)
            {
                networkType = BasePartsBizService.ConvertToNetworkType(((BasePartsBizService)((IBaseShapeIF)((AnchoringPrimitive)fromPort).Container).BizService).GetConnectPointType(fromPort));
            }
            else
            {
                if (operationPoint != null)
                {
                    // 片側に接続されている場合
                    networkType = GetCableTypeSideConnection(nodeBranch, operationPoint);
                }
                else
                {
                    // 両端に接続されている場合
                    networkType = BasePartsBizService.ConvertToNetworkType(((BasePartsBizService)((IBaseShapeIF)((AnchoringPrimitive)fromPort).Container).BizService).GetConnectPointType(fromPort));
                }
            }

            // ケーブルの接続先ノードを取得
            Node cabelNodeFrom = ((AnchoringPrimitive)fromPort).Container;

            // ケーブルの接続先ノードを取得
            Node cabelNodeTo =  null;
            // A null toPort means a free end; the far node then stays null and its ObjectID is
            // treated as 0.
            if (toPort != null)
            {
                cabelNodeTo = ((AnchoringPrimitive)toPort).Container;
            }

            // ObjectIDの取得
            uint cabelNodeToObjectId = 0;
            if (cabelNodeTo != null)
            {
                cabelNodeToObjectId = ((IBaseShapeIF)cabelNodeTo).BizService.PartsAttributes.GetObject().ObjectID;
            }

            // 比較先子ノード（Free辺とトランクケーブルの組み合わせ）
            NodeCollection ncNodeTo = new NodeCollection();
            m_CanToCheck = false;
            // A connected far part with a nonzero ObjectID limits the check to the two end parts,
            // far end first.
            if (cabelNodeToObjectId != 0)
            {
                ncNodeTo.Add(cabelNodeTo);
                ncNodeTo.Add(cabelNodeFrom);
            }

            // FreeとFreeの場合と展開・編集の場合
            if (isNullObjectID || cabelNodeToObjectId == 0)
            {
                // A far part with ObjectID 0, a free end, or isNullObjectID widens the check to
                // every node in the model.
                ncNodeTo = m_model.Nodes;
            }

            IBaseSinglePartsBizService fbizSrv = ((IBaseShapeIF)cabelNodeFrom).BizService;

            // 子ノードのコレクション
            NodeCollection libCheckNodeList = new NodeCollection();
            libCheckNodeList = GetNodeCollectionGroupChildren(ncNodeTo);

            // 要素数取得
            nodeCount = libCheckNodeList.Count;

            // Group子ノードループ
            foreach (Node node in libCheckNodeList)
            {
                IBaseSinglePartsBizService tbizSrv = ((IBaseShapeIF)node).BizService;

                // ノードがテキストでなければ
                if (!(node is BaseText))
                {
                    // エラーを初期化
                    tbizSrv.ConnectionErrors.Clear();

                    // ネットワーク情報を持つ子ノード毎に処理
                    ObjectType tType = tbizSrv.PartsAttributes.GetObject().ObjectType;
                    // Errors were cleared above for every non-text node, including types this
                    // switch ignores, so those nodes lose earlier errors without getting a new
                    // check. Only the listed unit types, and baseless units whose BaselessUnitType
                    // is SI, SO or power distribution, go on to CheckCanUnitConnection.
                    switch (tType)
                    {
                        case ObjectType.SCLUnit:
                        case ObjectType.ELCPUUNIT:
                        case ObjectType.SCNetworkModuleUnit:
                        case ObjectType.SCOperationPanelUnit:
                        case ObjectType.EGOTUNIT:
                        case ObjectType.SCConversionUnit:
                        case ObjectType.SCMESInterfaceUnit:
                        case ObjectType.SCBlockIOUnit:
                            {
                                // 外部指令スロット対応
                                CheckCanUnitConnection(nodeBranch, networkType, fbizSrv, tbizSrv, node, fromPort, toPort);
                            }
                            break;
                        case ObjectType.EBASELESSUNIT:
                            {
                                BaselessUnitType baseLessType = ((SCBaselessUnit)tbizSrv.PartsAttributes.SCObject).BaselessUnitType;
                                switch (baseLessType)
                                {
                                    case BaselessUnitType.SIUnit:
                                    case BaselessUnitType.SOUnit:
                                    case BaselessUnitType.PowerDistributionUnit:
                                        {
                                            // 外部指令スロット対応
                                            CheckCanUnitConnection(nodeBranch, networkType, fbizSrv, tbizSrv, node, fromPort, toPort);
                                        }

                                        break;

                                    default:
                                        break;
                                }
                            }

                            break;

                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// ロジカルチェック結果セット
        /// </summary>
        /// <param name="node">ノード</param>
        /// <param name="tailConnectionPoint">TailポートID</param>
        /// <param name="headConnectionPoint">HeadポートID</param>
        public void SetLogicalCheckErrorData(Node node, ConnectionPoint tailConnectionPoint, ConnectionPoint headConnectionPoint)
        {
            if (node == null)
            {
                throw new ArgumentNullException();
            }

            // errorData is built locally and stored on the model only at the end. The early return
            // below, taken when either point is null, therefore leaves the model's ErrorCode as it
            // was.
            LogicalCheckErrorData errorData = new LogicalCheckErrorData();
            string strMessage = "";

            if (headConnectionPoint == null || tailConnectionPoint == null)
            {
                // エラー情報を初期化
                errorData.CheckType = LogicalCheckErrorData.LogicalCheckType.LCK_Logical;
                errorData.ErrorCode = 0;
                return;
            }

            // 自分側接続対象情報を取得（ケーブル）
            SCObject tSObject = ((IBaseShapeIF)((AnchoringPrimitive)tailConnectionPoint).Container).BizService.PartsAttributes.GetObject();

            // 相手側接続対象情報を取得
            SCObject hSObject = ((IBaseShapeIF)((AnchoringPrimitive)headConnectionPoint).Container).BizService.PartsAttributes.GetObject();

            // 相手ノードとポート番号を取得（UNIT）
            Node hNode = ((AnchoringPrimitive)headConnectionPoint).Container;

            // 相手側の接続先ポートIDを取得
            int hPortID = hNode.Ports.IndexOf(headConnectionPoint);

            // 相手側接続対象のBizservice情報を取得
            IBaseSinglePartsBizService hService = ((IBaseShapeIF)hNode).BizService;

            // 自分側ノードとポート番号を取得（ケーブル）
            Node tNode = ((AnchoringPrimitive)tailConnectionPoint).Container;

            // 自分側の接続先ポートIDを取得
            int tPortID = tNode.Ports.IndexOf(tailConnectionPoint);

            // 自分側接続対象のBizservice情報を取得
            IBaseSinglePartsBizService tService = ((IBaseShapeIF)tNode).BizService;

            // ロジカルチェック區分：セット
            errorData.CheckType = LogicalCheckErrorData.LogicalCheckType.LCK_Logical;

            // Picks one result code, and the first branch that matches wins. If only the head has
            // connections, the tail's code is used; if only the tail has connections, the head's
            // code is used; otherwise the head's code is used, then the tail's. Example: both ends
            // connected with head 0 and tail 5 gives 5, while head 7 and tail 5 gives 7. A
            // connected head with an unconnected tail, with tail 5 and head 7, gives 5. When no
            // code is nonzero, ErrorCode keeps its default.
            if (((BaseConnectionPoint)headConnectionPoint).Connections.Count > 0 && ((BaseConnectionPoint)tailConnectionPoint).Connections.Count == 0 && ((BaseConnectionPoint)tailConnectionPoint).ResultCode != 0)
            {
                // エラーコードセット
                errorData.ErrorCode = ((BaseConnectionPoint)tailConnectionPoint).ResultCode;

                // エラーメッセージParam0～9セット
                if (tService.ConnectionErrors.ContainsKey(tPortID))
                {
                    // Message parameters come from the same side's ConnectionErrors entry for that
                    // port's index in its container's Ports, and are skipped when there is no
                    // entry.
                    errorData.MessageElements.AddRange(tService.ConnectionErrors[tPortID].MessageElementArray);
                }
            }
            else if (((BaseConnectionPoint)headConnectionPoint).Connections.Count == 0 && ((BaseConnectionPoint)tailConnectionPoint).Connections.Count > 0 && ((BaseConnectionPoint)headConnectionPoint).ResultCode != 0)
            {
                // エラーコードセット
                errorData.ErrorCode = ((BaseConnectionPoint)headConnectionPoint).ResultCode;

                // エラーメッセージParam0～9セット
                if (hService.ConnectionErrors.ContainsKey(hPortID))
                {
                    errorData.MessageElements.AddRange(hService.ConnectionErrors[hPortID].MessageElementArray);
                }
            }
            else if (((BaseConnectionPoint)headConnectionPoint).ResultCode != 0)
            {
                // エラーコードセット
                errorData.ErrorCode = ((BaseConnectionPoint)headConnectionPoint).ResultCode;

                // エラーメッセージParam0～9セット
                if (hService.ConnectionErrors.ContainsKey(hPortID))
                {
                    errorData.MessageElements.AddRange(hService.ConnectionErrors[hPortID].MessageElementArray);
                }
            }
            else if (((BaseConnectionPoint)tailConnectionPoint).ResultCode != 0)
            {
                // エラーコードセット
                errorData.ErrorCode = ((BaseConnectionPoint)tailConnectionPoint).ResultCode;

                // エラーメッセージParam0～9セット
                if (tService.ConnectionErrors.ContainsKey(tPortID))
                {
                    errorData.MessageElements.AddRange(tService.ConnectionErrors[tPortID].MessageElementArray);
                }
            }

            //Network指定が必要なエラーの場合
            if (tSObject is SCNetworkBase)
            {
                // The tail side wins when both sides are network objects; the head side is used
                // only when the tail side is not one.
                errorData.NetworkType = ((SCNetworkBase)tSObject).NetworkType;

                if (errorData.ErrorCode == 13313u)
                {
                    // For these two codes, an entry for this ObjectID must already be in the
                    // dictionary, because the indexer throws KeyNotFoundException otherwise.
                    strMessage = m_MessageDictionary[tSObject.ObjectID];
                }
                else if (errorData.ErrorCode == 13314u)
                {
                    strMessage = m_MessageDictionary[tSObject.ObjectID];
                }
            }
            else if (hSObject is SCNetworkBase)
            {
                errorData.NetworkType = ((SCNetworkBase)hSObject).NetworkType;

                if (errorData.ErrorCode == 13313u)
                {
                    strMessage = m_MessageDictionary[hSObject.ObjectID];
                }
                else if (errorData.ErrorCode == 13314u)
                {
                    strMessage = m_MessageDictionary[hSObject.ObjectID];
                }
            }
            else if (tSObject is SCGOTUnit && hSObject is SCLCPUUnit || (tSObject is SCLCPUUnit && hSObject is SCGOTUnit))
            {
                // When neither side is a network object, a GOT unit paired with an LCPU unit, in
                // either order, is reported as Ethernet.
                errorData.NetworkType = NetworkType.EETHERNET;
            }

            // 設定消失エラーの場合
            if (13057u == errorData.ErrorCode)
            {
                // This code overrides whatever network type was chosen above.
                errorData.NetworkType = NetworkType.EETHERNET;
            }

            // 対象・接続元・接続先の情報をセット
            errorData.TargetObjectType.Add(((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectType);
            // The source is the tail side and the destination the head side, whichever side
            // supplied the error code.
            errorData.SourceObjectType = tSObject.ObjectType;
            errorData.SourceObjectID = tSObject.ObjectID;
            errorData.DestinationObjectType = hSObject.ObjectType;
            errorData.DestinationObjectID = hSObject.ObjectID;
            errorData.UpperBoundValue = 0;

            // メッセージテキストがあればセット
            errorData.ErrorMessage = strMessage;

            ((BaseModel)Model).ErrorCode = errorData;
        }

        /// <summary>
        /// A null channel yields Undefined. The CCLinkIE test runs after the Ethernet test and
        /// overwrites it, so a channel with Driver 17 and IF 128 maps to CCLinkIE. A channel
        /// matching neither set stays Undefined.
        /// </summary>
        public NetworkType GetNetworkTypeByCSCParameterCH(SCParameterCH parameterCH)
        {
            NetworkType ret = NetworkType.Undefined;

            if (parameterCH == null)
            {
                return NetworkType.Undefined;
            }

            if ((parameterCH.Driver == 17u) || (parameterCH.Driver == 18u) || (parameterCH.Driver == 2260u)) { ret = NetworkType.EETHERNET; }
            if ((parameterCH.Driver == 2069u) || (parameterCH.Driver == 2053u) || (parameterCH.IF == 128u) || (parameterCH.Driver == 2054u)) { ret = NetworkType.CCLinkIE; }

            return ret;
        }

        /// <summary>
        /// Maps by IF alone. Because IF holds one value, the two tests cannot both match: IF 4
        /// gives EETHERNET, IF 1 or 128 gives CCLinkIE, and any other value or a null channel gives
        /// Undefined.
        /// </summary>
        public NetworkType GetNetworkTypeByCSCParameterCHForSoftGOT(SCParameterCH parameterCH)
        {
            NetworkType ret = NetworkType.Undefined;

            if (parameterCH == null)
            {
                return NetworkType.Undefined;
            }

            if (parameterCH.IF == 4u) { ret = NetworkType.EETHERNET; }

            if ((parameterCH.IF == 1u) || (parameterCH.IF == 128u)) { ret = NetworkType.CCLinkIE; }

            return ret;
        }

        /// <summary>
        /// Adds the block I/O and conversion units in the list to the allocation count the diagram
        /// control reports. CheckAllocation is called once, for the type of the first matching
        /// object, and its CurrentValue is the base for both types. Example: CurrentValue 125 and
        /// four matching objects give 129, which is over 128. An error with UpperBoundValue 128 and
        /// SetTotalValue 124 (128 minus 4) then goes to the model, and 1 is returned.
        /// </summary>
        public int CheckAllocationCountOver(List<SCObject> objectsData)
        {
            int ret                = 0;
            bool onlyOneCheckFlg   = true;
            int baseValue          = 0;
            int sameObjectCount    = 0;
            LogicalCheckResult res = new LogicalCheckResult();

            foreach (SCObject obj in objectsData)
            {
                ObjectType objectType = obj.ObjectType;

                if (ObjectType.SCBlockIOUnit == objectType || ObjectType.SCConversionUnit == objectType)
                {
                    if (onlyOneCheckFlg)
                    {
                        ret = ((BaseModel)Model).UserControlDiagram.CheckAllocation(objectType, out res);
                        onlyOneCheckFlg = false;
                        baseValue       = res.CurrentValue;
                    }

                    baseValue++;
                    sameObjectCount++;
                }
            }

            // The error is also reported when the allocation call returned nonzero with result
            // code 23081. Any other nonzero return from that call is passed back unchanged without
            // a model error. With no matching objects the call is skipped and 0 is returned.
            if (baseValue > 128 || (ret != 0 && res.ResultCode == 23081u))
            {
                LogicalCheckErrorData errData = new LogicalCheckErrorData();
                errData.ErrorCode             = 8705u;
                errData.UpperBoundValue       = 128;
                errData.SetTotalValue         = 128 - sameObjectCount;
                ((BaseModel)Model).ErrorCode = errData;

                ret = 1;
            }

            return ret;
        }

        /// <summary>
        /// ObjectIDにより、指定したNodeを取得する
        /// </summary>
        /// <param name="uiUnitObjID"></param>
        /// <returns></returns>
        Node GetNodeByObjectID(uint uiUnitObjID)
        {
            // ObjectID 0 never matches, and it returns null at once, as does a missing model.
            if (uiUnitObjID == (uint)0 || m_model == null)
            {
                return null;
            }

            Node retNode = null;

            // Scans the model's nodes in the order GetNodeCollectionGroupChildren returns them,
            // and the first part with a matching ObjectID wins. The node returned is that part's
            // BizService.ShapeNode rather than the scanned node, and null means there was no
            // match.
            foreach (Node node in GetNodeCollectionGroupChildren(m_model.Nodes))
            {
                IBaseSinglePartsBizService bizService = ((IBaseShapeIF)node).BizService;
                if (uiUnitObjID == bizService.PartsAttributes.GetObject().ObjectID)
                {
                    retNode = bizService.ShapeNode;
                    break;
                }
            }

            return retNode;
        }
    }
}
