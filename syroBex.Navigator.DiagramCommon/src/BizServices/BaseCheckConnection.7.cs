/*
 * Checks whether units and cables dropped onto the configuration diagram are allowed. It covers
 * slot-allocation limits, walks along baseless bus chains, grouping of networks by type, and the
 * tables that say which cable types, network types and connection point types can be joined.
 * Chains are followed through the PrevObjectID and NextObjectID of SCBaseless objects, and
 * GetNodeByObjectID turns each ID back into a diagram Node. The rule checks themselves are passed
 * to UserControlDiagram on the BaseModel held in Model. Failures are reported by writing a
 * LogicalCheckErrorData into the model's ErrorCode, or by setting ResultCode and
 * IsValidatedByCustom on connection points. CheckAutoConnectoToNetwork uses each network's type to
 * choose which of these checks runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
    /// <summary>
    /// 各種接続チェッククラス基底クラス
    /// </summary>
    public partial class BaseCheckConnection
        : IBaseCheckConnection
    {
        #region 入力情報チェック
        /// <summary>
        /// ユニット占有スロット数を割当可能⇔限度オーバー か判定します。
        /// </summary>
        /// <param name="nodes">管理区間チェック対象（ネットワークユニットの合算で128が判定）</param>
        /// <returns>割当可能：0 限度オーバー：1</returns>
        private int CheckAllocation(NodeCollection nodes)
        {
            // checkResult starts as no-error and changes only when the diagram reports a failure,
            // so a collection with no ID_BOX_NETWORK or ID_T_BOX units returns no-error.
            int checkResult = (int)eLogicalCheckResult.LOGICAL_CHECK_NO_ERROR;
            // Once a diagram check fails with a code other than 23081, bValidate is cleared, so
            // later matching units skip the diagram call and are only counted one by one.
            bool bValidate = true;
            // iUnitCount is raised to the largest CurrentValue the diagram reports, then goes up
            // by one for each matching unit.
            int iUnitCount = 0;
            NodeCollection leafNodes = new NodeCollection();
            foreach (Node node in GetNodeCollectionGroupChildren(nodes))
            {
                ObjectType typeID = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectType;
                // Only ID_BOX_NETWORK and ID_T_BOX units take part; every other object type is
                // passed over without being counted.
                if (((ObjectType.ID_BOX_NETWORK == typeID) || (ObjectType.ID_T_BOX == typeID))){
                    if (bValidate)
                    {
                        LogicalCheckResult result = new LogicalCheckResult();
                        // CurrentValue acts as a floor for the count: if the diagram reports 120
                        // and the check passes, the increment below makes the count 121.
                        checkResult = ((BaseModel)Model).UserControlDiagram.CheckAllocation(typeID, out result);
                        if (iUnitCount <= result.CurrentValue)
                        {
                            iUnitCount = result.CurrentValue;
                        }
                        if ( checkResult != (int)eLogicalCheckResult.LOGICAL_CHECK_NO_ERROR)
                        {
                            // Result code 23081 ends the method at once with error 8449 and upper
                            // bound 128, with no further units examined.
                            if (result.ResultCode == 23081)
                            {
                                ((BaseModel)Model).ErrorCode = new LogicalCheckErrorData
                                {
                                    ErrorCode = 8449,
                                    UpperBoundValue = 128
                                };
                                checkResult = (int)eLogicalCheckResult.LOGICAL_CHECK_EXIST_ERROR;
                                return checkResult;
                            }
                            bValidate = false;
                            // The failing unit is counted here, because continue skips the shared
                            // increment below.
                            ++iUnitCount;
                            continue;
                        }
                    }
                    ++iUnitCount;
                    // The limit is hit on the 129th unit: a reported CurrentValue of 128 followed
                    // by this increment gives 129, which sets error 8449 and returns the error
                    // result.
                    if (iUnitCount > 128)
                    {
                        ((BaseModel)Model).ErrorCode = new LogicalCheckErrorData
                        {
                            ErrorCode = 8449,
                            UpperBoundValue = 128
                        };
                        checkResult = (int)eLogicalCheckResult.LOGICAL_CHECK_EXIST_ERROR;
                        return checkResult;
                    }
                }
            }
            return checkResult;
        }

        /// <summary>
        /// CPUに接続しているユニットをすべて取得します。
        /// </summary>
        /// <param name="node">CPUのNode</param>
        /// <returns></returns>
        private NodeCollection GetConnectNodes(Node node)
        {
            // The collection is filled in chain order, from the head of the chain to its tail.
            NodeCollection nodes = new NodeCollection();

            bool childBusLine = true;
            UInt32 nextId = 0;
            // The first loop only moves backwards along PrevObjectID until an object reports 0,
            // leaving node at the head of the chain. An ID of 0 marks the end of the chain in both
            // directions.
            while (childBusLine)
            {
                // Every node on the chain must carry an SCBaseless SCObject, because this cast
                // throws InvalidCastException for any other type.
                nextId = ((SCBaseless)((IBaseShapeIF)node).BizService.PartsAttributes.SCObject).PrevObjectID;
                if (nextId != 0)
                {
                    node = GetNodeByObjectID(nextId);
                }
                else
                {
                    childBusLine = false;
                }
            }

            childBusLine = true;
            nextId = 0;
            // The second loop adds the current node before following NextObjectID, so the head is
            // always included and a unit with no neighbours gives a one-element collection.
            while (childBusLine)
            {
                nodes.Add(node);
                nextId = ((SCBaseless)((IBaseShapeIF)node).BizService.PartsAttributes.SCObject).NextObjectID;
                if (nextId != 0)
                {
                    node = GetNodeByObjectID(nextId);
                }
                else
                {
                    childBusLine = false;
                }
            }
            return nodes;
        }

        /// <summary>
        /// Q伝送本体以降ベースレスシステムでQBase使用時にDropIn口数オーバーした場合はエラー
        /// </summary>
        /// <param name="busLine">バスライン</param>
        /// <returns></returns>
        private bool checkConnectionQUnit(SCObject busLine)
        {
            // Returns true only when the unit reached through the bus line's cable exists and is
            // neither SCGOTUnit nor SCGeneralUnit; every other path returns false.
            bool bIsOptionBase = false;
            UInt32 fromID = 0;
            UInt32 targetID = 0;
            SCObject networkCableObject;
            SCObject getPropertyInfo;
            
            // バスラインのオーナーユニットID
            for (int i = 0; ((SCNetworkBase)busLine).ObjectArray.Count > i; i++)
            {
                fromID = ((SCNetworkBase)busLine).ObjectArray[0];
            }

            //SCObjectから接続しているUnitのObjectIDを取得
            ((BaseModel)Model).UserControlDiagram.GetConnectObject(fromID, out networkCableObject);
            // If GetConnectObject finds nothing for fromID, the method returns false without
            // looking for a unit.
            if (null == networkCableObject)
            {
                return bIsOptionBase;
            }

            // ユニットオブジェクトIDを取得する
            if (0 != ((SCNetworkCable)networkCableObject).ConnectUnitObjectID)
            {
                targetID = ((SCNetworkCable)networkCableObject).ConnectUnitObjectID;
            }
            else if (0 != ((SCNetworkCable)networkCableObject).ConnectUnitObjectID2)
            {
                targetID = ((SCNetworkCable)networkCableObject).ConnectUnitObjectID2;
            }

            //SCObjectから接続しているUnitのSCObjectを取得
            ((BaseModel)Model).UserControlDiagram.GetConnectObject(targetID, out getPropertyInfo);

            if (getPropertyInfo != null)
            {
                //SCObjectチェック
                if (getPropertyInfo is SCGOTUnit || getPropertyInfo is SCGeneralUnit)
                {
                    bIsOptionBase = false;
                }
                else
                {
                    bIsOptionBase = true;
                }
            }
            else
            {
                bIsOptionBase = false;
            }
            return bIsOptionBase;
        }

        /// <summary>
        /// 指定したNodeから順に繋がっているユニットの占有スロット数を合算して返します。
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private int GetConnectUnitCount(Node node)
        {
            NodeCollection nodes = new NodeCollection();

            bool childBusLine = true;
            UInt32 nextId = 0;
            int count = 0;

            //X0Yに対して上流のCPUの検索
            while (childBusLine)
            {
                // Moves backwards to the head of the chain in the same way as GetConnectNodes, so
                // the sum is the same whichever chain member is passed in.
                nextId = ((SCBaseless)((IBaseShapeIF)node).BizService.PartsAttributes.SCObject).PrevObjectID;
                if (nextId != 0)
                {
                    node = GetNodeByObjectID(nextId);
                }
                else
                {
                    childBusLine = false;
                }
            }

            //CPUから接続しているユニットを下流に順に検索
            childBusLine = true;
            nextId = 0;
            // The head's OccupationSlotCount is always added, whatever its object type. Its
            // SharedUnitInfo must be a SharedUnitListAllInfo, because the as cast gives null for
            // any other type.
            SharedUnitListAllInfo info = ((IBaseShapeIF)node).BizService.PartsAttributes.SharedUnitInfo as SharedUnitListAllInfo;
            count += info.OccupationSlotCount;
            while (childBusLine)
            {
                nextId = ((SCBaseless)((IBaseShapeIF)node).BizService.PartsAttributes.SCObject).NextObjectID;
                if (nextId != 0)
                {
                    node = GetNodeByObjectID(nextId);
                    // Downstream nodes add their slots only when they are ID_BOX_GENERAL or
                    // ID_T_BOX. For example, a head with 2 slots, then a general box with 1, a T
                    // box with 1 and another unit, gives 4.
                    if (((IBaseShapeIF)node).BizService.PartsAttributes.SpecificUnitInfo.ObjectType == ObjectType.ID_BOX_GENERAL
              		  || ((IBaseShapeIF)node).BizService.PartsAttributes.SpecificUnitInfo.ObjectType == ObjectType.ID_T_BOX)
                    {
                        SharedUnitListAllInfo info2 = ((IBaseShapeIF)node).BizService.PartsAttributes.SharedUnitInfo as SharedUnitListAllInfo;
                        count += info2.OccupationSlotCount;
                    }
                }
                else
                {
                    childBusLine = false;
                }
            }
            return count;
        }

        /// <summary>
        /// 接続元にあるユニットの占有スロット数を取得します。
        /// </summary>
        /// <param name="nodes">接続元にあるユニット</param>
        /// <returns></returns>
        private int GetConnectFromUnitCount(NodeCollection nodes)
        {
            int count = 0;

            // Unlike GetConnectUnitCount, a T box adds exactly 1 here whatever its slot info,
            // while a general box adds its OccupationSlotCount. Nodes that are neither BaseBitmap
            // nor BaseGroup add nothing.
            foreach (Node node in nodes)
            {
                if (node is BaseBitmap)
                {
                    if (((IBaseShapeIF)node).BizService.PartsAttributes.SpecificUnitInfo.ObjectType == ObjectType.ID_T_BOX)
                    {
                        count++;
                    }
                    else if (((IBaseShapeIF)node).BizService.PartsAttributes.SpecificUnitInfo.ObjectType == ObjectType.ID_BOX_GENERAL)
                    {
                        SharedUnitListAllInfo info = ((IBaseShapeIF)node).BizService.PartsAttributes.SharedUnitInfo as SharedUnitListAllInfo;
                        count += info.OccupationSlotCount;
                    }
                }
                else if (node is BaseGroup)
                {
                    // Groups are opened one level only: their direct Nodes are checked, and each
                    // must implement IBaseShapeIF. For example, a T box bitmap plus a group
                    // holding a 2-slot general box and a T box gives 1 + 2 + 1 = 4.
                    foreach (Node node2 in ((BaseGroup)node).Nodes)
                    {
                        if (((IBaseShapeIF)node2).BizService.PartsAttributes.SpecificUnitInfo.ObjectType == ObjectType.ID_T_BOX)
                        {
                            count++;
                        }
                        else if (((IBaseShapeIF)node2).BizService.PartsAttributes.SpecificUnitInfo.ObjectType == ObjectType.ID_BOX_GENERAL)
                        {
                            SharedUnitListAllInfo info = ((IBaseShapeIF)node2).BizService.PartsAttributes.SharedUnitInfo as SharedUnitListAllInfo;
                            count += info.OccupationSlotCount;
                        }
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// ネットワークを種類別に分けて返します。
        /// </summary>
        /// <param name="networkObjects">ネットワークのリスト</param>
        /// <returns></returns>
        private Dictionary<NetworkType, List<SCNetworkBase>> GetDivideNetwork(List<SCObject> networkObjects)
        {
            Dictionary<NetworkType, List<SCNetworkBase>> networks = new Dictionary<NetworkType, List<SCNetworkBase>>();
            // The foreach casts each SCObject to SCNetworkBase, so any other element throws
            // InvalidCastException.
            foreach (SCNetworkBase objInfo in networkObjects)
            {
                Node obj = GetNodeByObjectID(objInfo.ObjectID);
                // Keys exist only for network types present in the input, and each list keeps
                // input order; an empty input gives an empty dictionary.
                if (networks.ContainsKey(objInfo.NetworkType))
                {
                    networks[objInfo.NetworkType].Add(objInfo);
                }
                else
                {
                    List<SCNetworkBase> list = new List<SCNetworkBase>();
                    list.Add(objInfo);
                    networks.Add(objInfo.NetworkType, list);
                }
            }
            return networks;
        }

        /// <summary>
        /// 接続可能箇所に基づいて、ネットワーク追加を行います。
        /// </summary>
        /// <param name="networks">ネットワークベースのリスト</param>
        /// <param name="addNode">追加ユニット</param>
        private void CheckAutoConnectoToNetwork(List<SCNetworkBase> networks, Node addNode)
        {
            foreach (SCNetworkBase networkBase in networks)
            {
                // EETHERNET networks go straight to CheckNetworkbaseConnectPoint with no
                // unit-specific check beforehand.
                if (networkBase.NetworkType == NetworkType.EETHERNET)
                {
                    //どのような判定をするかは関数に任せる
                    CheckNetworkbaseConnectPoint(networkBase, networkBase.ObjectID);
                }
                else if (networkBase.NetworkType == NetworkType.N_MELSECNET_10)
                {
                    //追加対象がQユニットだった場合
                    if (checkConnectionQUnit(networkBase))
                    {
                        //エラーでDropinできないというフラグを立てる
                        SetNodeFromBaseNetworkErrorInfo(networkBase, networkBase.ObjectID);
                    }
                    else
                    {
                        //どのような判定をするかは関数に任せる
                        CheckNetworkbaseConnectPoint(networkBase, networkBase.ObjectID);
                    }
                }
                else if (networkBase.NetworkType == NetworkType.ECC_LINK)
                {
                    // The unit being added is checked against the network with CP_RemoteIO on both
                    // ends.
                    SCObject originalTargetUnit = ((IBaseShapeIF)addNode).BizService.PartsAttributes.SCObject;
                    // A new SCNetworkCable with ObjectID 0 is passed, and its ObjectID and
                    // NetworkType go into the diagram check inside CanAllocateCCLinkConfig.
                    SCNetworkCable link = new SCNetworkCable();
                    link.ObjectID = 0;
                    //ユニットがつなげる可不可を取得する
                    LogicalCheckResult result = this.CanAllocateCCLinkConfig(originalTargetUnit, networkBase,
                        ConnectPointType.CP_RemoteIO, ConnectPointType.CP_RemoteIO, link);
                    // A null result means the diagram call failed. Any nonzero ResultCode,
                    // including the 12320 that CanAllocateCCLinkConfig rewrites from 12313, leaves
                    // this network's connection points unchecked.
                    if (null != result)
                    {
                        if (0 == result.ResultCode)
                        {
                            //どのような判定をするかは関数に任せる
                            this.CheckNetworkbaseConnectPoint(networkBase, networkBase.ObjectID);
                        }
                    }
                }
                else if ((networkBase.NetworkType == NetworkType.N_CCIELINK)
                    || (networkBase.NetworkType == NetworkType.N_CCIELINKONLY))
                {
                    SCObject originalTargetUnit = ((IBaseShapeIF)addNode).BizService.PartsAttributes.SCObject;
                    SCNetworkCable link = new SCNetworkCable();
                    link.ObjectID = 0;
                    //ユニットがつなげる可不可を取得する
                    int checkNumber = 0;
                    // The check number depends on the network type: 19 for N_CCIELINKONLY and 20
                    // for N_CCIELINK. Both pass CP_ETHER on each end and the network's own type.
                    if (networkBase.NetworkType == NetworkType.N_CCIELINKONLY)
                    {
                        checkNumber = 19;
                    }
                    else if (networkBase.NetworkType == NetworkType.N_CCIELINK)
                    {
                        checkNumber = 20;
                    }
                    // As with ECC_LINK, connection points are checked only when the diagram
                    // returns a result with ResultCode 0. Network types not handled by any branch
                    // are skipped.
                    LogicalCheckResult result = this.CheckUnitConnect(originalTargetUnit, networkBase,
                        ConnectPointType.CP_ETHER, ConnectPointType.CP_ETHER, link, networkBase.NetworkType, checkNumber);
                    if (null != result)
                    {
                        if (0 == result.ResultCode)
                        {
                            //どのような判定をするかは関数に任せる
                            this.CheckNetworkbaseConnectPoint(networkBase, networkBase.ObjectID);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 指定されたネットワーク情報からEthernetネットワークとCCLinkのネットワークがあることを判定します。
        /// </summary>
        /// <param name="networks">ネットワークのリスト</param>
        /// <returns></returns>
        private bool ExistEtherNetworkAndCCLinkNetwork(Dictionary<NetworkType, List<SCNetworkBase>> networks, out bool bHasEmptyConnectionPoint)
        {
            bool bExist = false;
            bHasEmptyConnectionPoint = false;
            // Both types must be present with at least one network each. Otherwise the method
            // returns false and bHasEmptyConnectionPoint stays false.
            if (!networks.ContainsKey(NetworkType.EETHERNET)
                || networks[NetworkType.EETHERNET].Count <= 0
                || !networks.ContainsKey(NetworkType.ECC_LINK)
                || networks[NetworkType.ECC_LINK].Count <= 0)
            {
                return bExist;
            }
            //Ethernetネットワーク、CCLinkネットワーク存在フラグ
            bExist = true;
            // One index list is reused for every Ethernet network and is cleared before each
            // network is checked, so each comparison holds only that network's indices.
            List<short> activePortIndex = new List<short>();
            Node tmpNode = null;
            foreach (SCNetworkBase base2 in networks[NetworkType.EETHERNET])
            {
                //接続判定用のNode情報を取得する
                tmpNode = GetNodeByObjectID(base2.ObjectID);

                //接続しているコネクションポイントの数の確認
                activePortIndex.Clear();
                // After CheckConnectionPoint runs for this network's node, the number of collected
                // indices is compared with the network's ObjectArray.Count.
                CheckConnectionPoint(tmpNode, base2.ObjectID, activePortIndex);
                if ((activePortIndex == null) || (activePortIndex.Count <= 0))
                {
                    bHasEmptyConnectionPoint = true;
                    break;
                }
                // The flag is set when no indices were collected or the counts differ; for
                // example, 3 objects against 2 indices gives true. The loop stops at the first
                // such network, and the return value reports only that both types exist.
                if (base2.ObjectArray.Count != activePortIndex.Count)
                {
                    bHasEmptyConnectionPoint = true;
                    break;
                }
            }
            return bExist;
        }

        /// <summary>
        /// ユニットのコネクションポイントにEthernet接続可能な点があるか判定を行います。
        /// </summary>
        /// <param name="connectableTypes">接続可能なコネクションポイント情報</param>
        /// <returns></returns>
        private bool HasEthernetConnectionPoint(List<List<NetworkType>> connectableTypes)
        {
            bool existEthernetPoint = false;
            // Only the first entry of each inner list is examined, and null or empty lists are
            // skipped. So [[ECC_LINK, EETHERNET]] gives false.
            foreach (List<NetworkType> portNo in connectableTypes)
            {
                if ((portNo != null) && (portNo.Count > 0))
                {
                    if (portNo[0] == NetworkType.EETHERNET)
                    {
                        existEthernetPoint = true;
                        break;
                    }
                }
            }
            return existEthernetPoint;
        }

        /// <summary>
        /// ケーブルタイプが、ネットワークケーブルタイプかを判定します。
        /// </summary>
        /// <param name="networkType"></param>
        /// <returns></returns>
        private bool IsNetworkCable(NetworkType networkType)
        {
            bool isNetworkCable = false;

            // Exactly five types count as network cables; any other value, N_MELSECNET_10
            // included, gives false.
            switch (networkType)
            {
                case NetworkType.N_LOCALNET:                                //LO02CPU
                case NetworkType.EETHERNET:                                //On-Board-NW
                case NetworkType.ECC_LINK:                                  //CC
                case NetworkType.N_CCIELINK:                                  //CC-IE
                case NetworkType.N_CCIELINKONLY:                                  //CC-IE
                    isNetworkCable = true;
                    break;
            }

            return isNetworkCable;
        }

        /// <summary>
        /// ネットワークLユニット接続チェックコネクションポイントチェック
        /// </summary>
        /// <param name="cableType"></param>
        /// <param name="biz"></param>
        private void CheckLUnitAvailability(NetworkType cableType, IBaseSinglePartsBizService biz)
        {
            SCObject targetSCObject = biz.PartsAttributes.SCObject;
            SCPropertyConnectionPoint connectionPoint =
                targetSCObject.GetPropertyInfo(PropertyType.T_CONNECTIONPOINT) as SCPropertyConnectionPoint;

            // Without a connection point property the whole unit is marked through
            // SetNodeFromLUnitErrorInfo, and no port flags are changed.
            if (null == connectionPoint)
            {
                SetNodeFromLUnitErrorInfo(biz, biz.PartsAttributes.ObjectID);
                return;
            }
            //接続しているコネクションポイントの確認
            List<short> activePortIndex = new List<short>();
            CheckConnectionPoint(biz.ShapeNode, targetSCObject.ObjectID, activePortIndex);

            bool result = false;
            // Index i of ConnectionTypeArray is taken as ShapeNode.Ports[i], so Ports must have at
            // least as many entries or the indexing throws. Every port gets ResultCode 0.
            for (int index = 0; connectionPoint.ConnectionTypeArray.Count > index; index++)
            {
                ConnectPointType connectType = connectionPoint.ConnectionTypeArray[index];
                // IsValidatedByCustom is true only when the type is compatible and the index is
                // not in activePortIndex. For example, with an N_CCIELINK cable, ports [CP_ETHER,
                // CP_SERIAL, CP_ETHER] and active {0}, the flags are false, false, true.
                if (CanConnectedToLUnitIF(cableType, connectType))
                {
                    result = true;
                    foreach (int ActivePortIndex in activePortIndex)
                    {
                        if (index == ActivePortIndex)
                        {
                            result = false;
                            break;
                        }
                    }

                    ((BaseConnectionPoint)biz.ShapeNode.Ports[index]).ResultCode = 0;
                    ((BaseConnectionPoint)biz.ShapeNode.Ports[index]).IsValidatedByCustom = result;
                }
                else
                {
                    ((BaseConnectionPoint)biz.ShapeNode.Ports[index]).ResultCode = 0;
                    ((BaseConnectionPoint)biz.ShapeNode.Ports[index]).IsValidatedByCustom = false;
                }
            }
        }

        /// <summary>
        /// ネットワークケーブルオブジェクトとL-UNIT IFコネクションポンタオブジェクトが接続可能かかを判定します。
        /// </summary>
        /// <param name="cableType">ネットワークケーブルオブジェクト</param>
        /// <param name="connectPointType">コネクションポンタオブジェクト</param>
        /// <returns></returns>
        private bool CanConnectedToLUnitIF(NetworkType cableType, ConnectPointType connectPointType)
        {
            bool connectable = false;
            // N_LOCALNET accepts CP_CUnitUP, CP_RemoteIO and CP_ETHER. Each other listed cable
            // type accepts exactly one point type, and any unlisted cable type gives false.
            if (cableType == NetworkType.N_LOCALNET)
            {
                switch (connectPointType)
                {
                    //R0/RQ02CPU、L02CPU
                    case ConnectPointType.CP_CUnitUP:
                    case ConnectPointType.CP_RemoteIO:
                    case ConnectPointType.CP_ETHER:
                        connectable = true;
                        break;
                }
            }
            else if (cableType == NetworkType.EETHERNET)
            {
                if (connectPointType == ConnectPointType.CP_CUnitUP)
                {
                    connectable = true;
                }
            }
            else if (cableType == NetworkType.ECC_LINK)
            {
                if (connectPointType == ConnectPointType.CP_RemoteIO)
                {
                    connectable = true;
                }
            }
            else if (cableType == NetworkType.N_CCIELINK)
            {
                if (connectPointType == ConnectPointType.CP_ETHER)
                {
                    connectable = true;
                }
            }
            else if (cableType == NetworkType.N_CCIELINKONLY)
            {
                if (connectPointType == ConnectPointType.CP_ETHER)
                {
                    connectable = true;
                }
            }
            else if (cableType == NetworkType.N_MELSECNET_10)
            {
                if (connectPointType == ConnectPointType.CP_SERIAL)
                {
                    connectable = true;
                }
            }

            return connectable;

        }

        /// <summary>
        /// ネットワークケーブルとネットワークが接続可能かを確認します。
        /// </summary>
        /// <param name="cableType">ケーブルネットワークタイプ</param>
        /// <param name="networkType">ネットワークタイプ</param>
        /// <returns></returns>
        private bool CanConnectedToNetoworkIF(NetworkType cableType, NetworkType networkType)
        {
            bool connectable = false;
            // An N_LOCALNET cable joins the four listed network types but not an N_LOCALNET
            // network. Other cables need the same type, except that N_CCIELINK and N_CCIELINKONLY
            // are accepted for each other.
            if (cableType == NetworkType.N_LOCALNET)
            {
                switch (networkType)
                {
                    case NetworkType.EETHERNET:
                    case NetworkType.ECC_LINK:
                    case NetworkType.N_CCIELINK:
                    case NetworkType.N_CCIELINKONLY:
                        connectable = true;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                if (cableType == networkType)
                {
                    connectable = true;
                }
                else if ((NetworkType.N_CCIELINK == cableType && NetworkType.N_CCIELINKONLY == networkType) ||
                         (NetworkType.N_CCIELINKONLY == cableType && NetworkType.N_CCIELINK == networkType))
                {
                    connectable = true;
                }
            }

            return connectable;

        }

        /// <summary>
        /// CCリンクComposerにユニット追加する前のエラーチェック
        /// </summary>
        /// <param name="fromObject">元ユニット</param>
        /// <param name="toObject">ベースネットワーク</param>
        /// <param name="fromType">ケーブル元接続タイプ</param>
        /// <param name="toType">ケーブル先タイプ</param>
        /// <param name="cableObject">固定ケーブル</param>
        /// <returns></returns>
        private LogicalCheckResult CanAllocateCCLinkConfig(
            SCObject fromObject,
            SCObject toObject,
            ConnectPointType fromType,
            ConnectPointType toType,
            SCNetworkCable cableObject)
        {
            LogicalCheckResult cableResult = null;
            UnitSpecificInfo from = new UnitSpecificInfo(fromObject);
            from.ConnectPointType = fromType;
            UnitSpecificInfo to = new UnitSpecificInfo(toObject);
            to.ConnectPointType = toType;
            // Check number 17 is fixed, and the network type and ID come from cableObject. Any
            // status other than no-error makes the method return null, so callers must test for
            // null before reading ResultCode.
            if (((BaseModel)Model).UserControlDiagram.CheckUnitConnect(
                    17,
                    cableObject.NetworkType,
                    cableObject.ObjectID,
                    from,
                    to,
                    out cableResult) != (int)eLogicalCheckResult.LOGICAL_CHECK_NO_ERROR)
            {
                cableResult = null;
            }
            else if (12313 == cableResult.ResultCode)
            {
                //コードが不統一でも保障しないので、ここで補正
                cableResult.ResultCode = 12320;
            }
            return cableResult;
        }

        /// <summary>
        /// ケーブルをドロップインしているネットワークのタイプを返却します。
        /// </summary>
        /// <param name="cableNode">ケーブルのNode</param>
        /// <param name="operationPoint">Dropinを開始したEndPoint</param>
        /// <returns></returns>
        private NetworkType GetCableTypeSideConnection(Node cableNode, EndPoint operationPoint)
        {
            // ArgumentException is thrown when the node's SCObject is not an SCNetworkCable, or,
            // further on, when the node is not a ConnectorBase.
            SCNetworkCable cableObject = ((IBaseShapeIF)cableNode).BizService.PartsAttributes.SCObject as SCNetworkCable;

            if (null == cableObject)
            {
                throw new ArgumentException();
            }

            NetworkType networkType = cableObject.NetworkType;

            // N_MELSECNET_10 is returned before the ConnectorBase test, so such a cable is never
            // required to be a connector.
            if (NetworkType.N_MELSECNET_10 == networkType)
            {
                return networkType;
            }

            ConnectorBase baseConnect = cableNode as ConnectorBase;
            if (false == cableNode is ConnectorBase)
            {
                throw new ArgumentException();
            }

            Node fromNode = baseConnect.FromNode as Node;
            Node toNode = baseConnect.ToNode as Node;
            BaseConnectionPoint connectionPoint = null;
            //片方のみの接続
            if ((null != fromNode) && (null == toNode))
            {
                connectionPoint = this.GetConnnectionPoint(fromNode, cableObject);
                if ((null != connectionPoint) && (0 < connectionPoint.Connections.Count))
                {
                    // When the attached point's first connection is not operationPoint, the type
                    // comes from that unit's connect point type through ConvertToNetworkType;
                    // otherwise the cable's type is kept.
                    if (!connectionPoint.Connections[0].Equals(operationPoint))
                    {
                        BasePartsBizService biz = (BasePartsBizService)((IBaseShapeIF)connectionPoint.Container).BizService;
                        networkType = BasePartsBizService.ConvertToNetworkType(biz.GetConnectPointType(connectionPoint));
                    }
                }
            }
            else if ((null == fromNode) && (null != toNode))
            {
                connectionPoint = this.GetConnnectionPoint(toNode, cableObject);
                if ((null != connectionPoint) && (0 < connectionPoint.Connections.Count))
                {
                    if (!connectionPoint.Connections[0].Equals(operationPoint))
                    {
                        BasePartsBizService biz = (BasePartsBizService)((IBaseShapeIF)connectionPoint.Container).BizService;
                        networkType = BasePartsBizService.ConvertToNetworkType(biz.GetConnectPointType(connectionPoint));
                    }
                }
            }
            return networkType;

        }

        /// <summary>
        /// 接続しているケーブルのコネクションポイントを取得する
        /// </summary>
        /// <param name="targetNode">検索したいNode</param>
        /// <param name="cableObj">現在接続しているケーブルのSCObject</param>
        /// <returns>接続しているケーブルのBaseConnectionPoint</returns>
        private BaseConnectionPoint GetConnnectionPoint(Node targetNode, SCObject cableObj)
        {
            BaseConnectionPoint ret = null;

            // Every port is cast to BaseConnectionPoint, and only Connections[0] of each is
            // compared. The first port whose connected container has the cable's ObjectID wins,
            // and null is returned when none match.
            foreach (BaseConnectionPoint connectionPoint in targetNode.Ports)
            {
                if ((0 < connectionPoint.Connections.Count)
                    && (((IBaseShapeIF)connectionPoint.Connections[0].Container).BizService.PartsAttributes.SCObject.ObjectID == cableObj.ObjectID))
                {
                    ret = connectionPoint;
                    break;
                }
            }
            return ret;

        }

        /// <summary>
        /// ユニットが標準の接続を持つかを判定します。
        /// </summary>
        /// <param name="fromObject">接続元</param>
        /// <param name="toObject">接続先</param>
        /// <param name="fromType">ケーブルタイプ</param>
        /// <param name="toType">ケーブルタイプ</param>
        /// <param name="cableObject">ケーブルオブジェクト</param>
        /// <returns></returns>
        private LogicalCheckResult CheckUnitConnect(
            SCObject fromObject,
            SCObject toObject,
            ConnectPointType fromType,
            ConnectPointType toType,
            SCNetworkCable cableObject,
            NetworkType networkType,
    int iCheckNumber)
        {
            LogicalCheckResult ret = null;
            UnitSpecificInfo from = new UnitSpecificInfo(fromObject);
            from.ConnectPointType = fromType;
            UnitSpecificInfo to = new UnitSpecificInfo(toObject);
            to.ConnectPointType = toType;
            // Works like CanAllocateCCLinkConfig, but uses the caller's check number and
            // networkType rather than the cable's NetworkType, and never rewrites result codes; a
            // failed call returns null.
            if (((BaseModel)Model).UserControlDiagram.CheckUnitConnect(
                iCheckNumber,
                networkType,
                cableObject.ObjectID,
                from,
                to,
                out ret) != (int)eLogicalCheckResult.LOGICAL_CHECK_NO_ERROR)
            {
                ret = null;
            }
            return ret;
        }

        /// <summary>
        /// 指定したユニットがシーケンサCPUであるかを判定します。
        /// </summary>
        /// <param name="node">シーケンサユニット</param>
        /// <returns></returns>
        protected virtual bool IsL02SCPU(Node node)
        {
            bool ret = false;
            // A unit whose object is not an SCLCPUUnit gives false. Only the CPUType values
            // SC04_01 and SC09_01 give true, and derived classes may override this.
            SCLCPUUnit getPropertyInfo = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject() as SCLCPUUnit;
            if (null != getPropertyInfo)
            {
                if ((ParamCPUType.SC04_01 == getPropertyInfo.CPUType)
                    || (ParamCPUType.SC09_01 == getPropertyInfo.CPUType))
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// コネクションポイントにシリアルがあるかを判定します。
        /// </summary>
        /// <param name="bizUnit"></param>
        /// <returns></returns>
        protected virtual bool HasSerialConnectionPoint(IBaseSinglePartsBizService bizUnit)
        {
            SCPropertyConnectionPoint connectionPoint =
                bizUnit.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.T_CONNECTIONPOINT)
                as SCPropertyConnectionPoint;
            // A unit with no connection point property gives false. Otherwise the method returns
            // true at the first CP_SERIAL, wherever it appears in the array.
            if (null == connectionPoint)
            {
                return false;
            }

            foreach (ConnectPointType connType in connectionPoint.ConnectionTypeArray)
            {
                if (ConnectPointType.CP_SERIAL == connType)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

    }
}
