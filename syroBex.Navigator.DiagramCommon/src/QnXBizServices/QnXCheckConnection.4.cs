/*
 * Helpers for a connection check on a diagram: for a given cable or network type (eNetType), they
 * work out which ports of a node may take a new connection and write the answer onto each
 * BaseConnectionPoint as a ResultCode and an IsValidatedByCustom flag. Cables record their two
 * ends as ObjectID1/PointIndex1 and ObjectID2/PointIndex2. CheckConnectionPoint reads those ends
 * to list a node's occupied port indices, and the CheckConnectedBy methods use that list or GOT
 * channel data to decide each port. At network level, GetDivideNetwork groups network objects by
 * type and CheckAutoConnectoToNetwork runs allocation checks before handing a network to
 * CheckNetworkbaseConnectPoint. Nodes are always looked up by object ID through GetNodeByObjectID,
 * and two methods throw ArgumentNullException when m_ModelQnX is null.
 */
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;
using System;
using System.Collections.Generic;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>
    /// Q系列自有的接続チェックサービスクラス
    /// </summary>
    public partial class QnXCheckConnection : IBaseCheckConnection
    {
        /// <summary>
        /// 対象のオブジェクトに接続されているコネクションを運ぶケーブルから、対象のオブジェクトの
        /// コネクションポイントを取得し、ConnectionListに設定する
        /// </summary>
        /// <param name="node">対象ノード</param>
        /// <param name="uiObjectId">対象ノードのオブジェクトID</param>
        /// <param name="shConnectionPointList">対象ノードのコネクションポイント</param>
        private void CheckConnectionPoint(Node node, uint uiObjectId, List<short> shConnectionPointList)
        {
            // Walks every node linked to the given node and treats each one's object as an
            // SCNetworkCable. The end whose object ID matches uiObjectId gives the occupied port
            // index. If both ends match, only PointIndex1 is taken. Indices are appended to the
            // caller's list without clearing it, so callers that reuse a list must clear it first.
            foreach (Node nodeNetWork in ((IBaseShapeIF)node).BizService.GetConnectionNodes())
            {
                SCObject obj = ((IBaseShapeIF)nodeNetWork).BizService.PartsAttributes.GetObject();
                // Example: a cable with ObjectID1 = 5, PointIndex1 = 2 and ObjectID2 = 9,
                // PointIndex2 = 0, checked for object 9, adds 0 to the list.
                if (uiObjectId == ((SCNetworkCable)obj).ObjectID1)
                {
                    shConnectionPointList.Add(((SCNetworkCable)obj).PointIndex1);
                }
                else if (uiObjectId == ((SCNetworkCable)obj).ObjectID2)
                {
                    shConnectionPointList.Add(((SCNetworkCable)obj).PointIndex2);
                }
            }
        }

        /// <summary>
        /// 基幹ネットワークセット
        /// </summary>
        /// <param name="busLine">SCNetworkBase</param>
        /// <param name="uiObjectID">uiObjectID</param>
        private void SetNodeFromBaseNetworkErrorInfo(SCNetworkBase busLine, uint uiObjectID)
        {
            // Resets one port per entry in the network's ObjectArray, starting at port 0. The node
            // must have at least that many ports, or indexing Ports throws.
            List<uint> listObjectArray = busLine.ObjectArray;
            Node node = GetNodeByObjectID(uiObjectID);
            for (int j = 0; listObjectArray.Count > j; j++)
            {
                ((BaseConnectionPoint)node.Ports[j]).ResultCode = 0;
                ((BaseConnectionPoint)node.Ports[j]).IsValidatedByCustom = false;
            }
        }

        /// <summary>
        /// 基幹ネットワークを分離する
        /// </summary>
        /// <param name="networkObjects">networkObjects</param>
        private Dictionary<NetworkType, List<SCNetworkBase>> GetDivideNetwork(List<SCObject> networkObjects)
        {
            // Builds one list per NetworkType in input order. Each element is cast to
            // SCNetworkBase by the foreach, so a non-network SCObject in the input throws
            // InvalidCastException. Empty input gives an empty dictionary.
            Dictionary<NetworkType, List<SCNetworkBase>> networks = new Dictionary<NetworkType, List<SCNetworkBase>>();
            foreach (SCNetworkBase networkObject in networkObjects)
            {
                GetNodeByObjectID(networkObject.ObjectID);
                // The first object of a type creates that type's list, and later objects of the
                // same type are appended to it.
                if (networks.ContainsKey(networkObject.NetworkType))
                {
                    networks[networkObject.NetworkType].Add(networkObject);
                }
                else
                {
                    List<SCNetworkBase> networkList = new List<SCNetworkBase>();
                    networkList.Add(networkObject);
                    networks.Add(networkObject.NetworkType, networkList);
                }
            }
            return networks;
        }

        /// <summary>
        /// Check auto connect to network
        /// </summary>
        /// <param name="networks">network list</param>
        /// <param name="addNode">added node</param>
        /// <param name="unitinfo">sharedunit</param>
        private void CheckAutoConnectoToNetwork(List<SCNetworkBase> networks, Node addNode, SharedUnitListAllInfo unitinfo)
        {
            // Chooses a check per network type. Types not named in any branch leave the network
            // untouched. For each handled type, CheckNetworkbaseConnectPoint runs either directly
            // or only after an allocation check for the added node returns ResultCode 0.
            foreach (SCNetworkBase network in networks)
            {
                // Ethernet and the MELSECNET cable types need no allocation check.
                if (network.NetworkType == NetworkType.ENETCABLE || network.NetworkType == NetworkType.MELSECNET2CABLE || network.NetworkType == NetworkType.MELSECNET1CABLE || network.NetworkType == NetworkType.MELSECNET10CABLE || network.NetworkType == NetworkType.MELSECNETHCABLE)
                {
                    CheckNetworkbaseConnectPoint(network, ((SCObject)network).ObjectID);
                }
                else if (network.NetworkType == NetworkType.SERIALCABLE)
                {
                    // A serial network that CheckConnectionToQUnit accepts gets all its ports
                    // reset to code 0 and not validated. Otherwise its ports go through the normal
                    // connect-point check.
                    if (CheckConnectionToQUnit(network))
                    {
                        SetNodeFromBaseNetworkErrorInfo(network, ((SCObject)network).ObjectID);
                    }
                    else
                    {
                        CheckNetworkbaseConnectPoint(network, ((SCObject)network).ObjectID);
                    }
                }
                else if (network.NetworkType == NetworkType.CCLINKCABLE)
                {
                    // The added node's object is tested against the CC-Link network together with
                    // a new, empty cable whose object ID is 0, so no existing cable is passed to
                    // the allocation check. A null result or a non-zero code skips the port check.
                    SCObject connectedScObject = ((IBaseShapeIF)addNode).BizService.PartsAttributes.SCObject;
                    SCNetworkCable connectedNetWorkCable = new SCNetworkCable();
                    ((SCObject)connectedNetWorkCable).ObjectID = 0;
                    LogicalCheckResult logicalCheckResult = CanAllocateCCLinkConfig(connectedScObject, network, unitinfo, ConnectPointType.CC_LINK, ConnectPointType.CC_LINK, connectedNetWorkCable);
                    if (logicalCheckResult != null && logicalCheckResult.ResultCode == 0)
                    {
                        CheckNetworkbaseConnectPoint(network, ((SCObject)network).ObjectID);
                    }
                }
                else if (network.NetworkType == NetworkType.CC_IEC_LINK || network.NetworkType == NetworkType.CC_IEBISIMPLE)
                {
                    SCObject connectedScObject = ((IBaseShapeIF)addNode).BizService.PartsAttributes.SCObject;
                    SCNetworkCable connectedNetWorkCable = new SCNetworkCable();
                    ((SCObject)connectedNetWorkCable).ObjectID = 0;
                    // allowCount is chosen per network type (19 or 20) and handed unchanged to
                    // CanAllocateUnitConfig; the branch condition guarantees that one of the two
                    // values is set.
                    int allowCount = 0;
                    if (network.NetworkType == NetworkType.CC_IEBISIMPLE)
                    {
                        allowCount = 19;
                    }
                    else if (network.NetworkType == NetworkType.CC_IEC_LINK)
                    {
                        allowCount = 20;
                    }
                    LogicalCheckResult logicalCheckResult = CanAllocateUnitConfig(connectedScObject, network, unitinfo, ConnectPointType.REMOTE_LINK, ConnectPointType.REMOTE_LINK, connectedNetWorkCable, network.NetworkType, allowCount);
                    if (logicalCheckResult != null && logicalCheckResult.ResultCode == 0)
                    {
                        CheckNetworkbaseConnectPoint(network, ((SCObject)network).ObjectID);
                    }
                    else if (logicalCheckResult != null && (uint)VALIDATE_RESULT.E_ASSIGN_MULTI_STATION_COMPULSORY_OCCUPIED_CONTROL_CPU == logicalCheckResult.ResultCode)
                    {
                        logicalCheckResult.ResultCode = (uint)VALIDATE_RESULT.E_MULTI_STATION_COMPULSORY_OCCUPIED_CONTROL_CPU;
                    }
                }
                else if (network.NetworkType == NetworkType.ETHERNET_MULTIPLE)
                {
                    CheckNetworkbaseConnectPoint(network, ((SCObject)network).ObjectID);
                }
                else if (network.NetworkType == NetworkType.MELSECCC_IE)
                {
                    // Reads the added unit's product form name from its PROFILE_UNIT property. If
                    // that property is missing or is not an SCPropertyProfile, the 'as' yields
                    // null and reading FormName throws NullReferenceException.
                    string ProductNo = (((IBaseShapeIF)addNode).BizService.PartsAttributes.GetObject().GetPropertyInfo(PropertyType.PROFILE_UNIT) as SCPropertyProfile).FormName;
                    // Only the two listed unit models go through the CC-Link IE allocation check
                    // with CCIE_REMOTE points and allowCount 22. Any other unit on this network
                    // has its ports checked directly.
                    if (ProductNo == UNIT_IQR_RJ71EN71_E_CCIEC || ProductNo == UNIT_IQR__RJ71EN71_E_IEC)
                    {
                        SCObject connectedScObject = ((IBaseShapeIF)addNode).BizService.PartsAttributes.SCObject;
                        SCNetworkCable connectedNetWorkCable = new SCNetworkCable();
                        ((SCObject)connectedNetWorkCable).ObjectID = 0;
                        int allowCount = 22;

                        LogicalCheckResult logicalCheckResult = CanAllocateUnitConfigForCCIEControl(connectedScObject, network, unitinfo, ConnectPointType.CCIE_REMOTE, ConnectPointType.CCIE_REMOTE, connectedNetWorkCable, network.NetworkType, allowCount);
                        if (logicalCheckResult != null && logicalCheckResult.ResultCode == 0)
                        {
                            CheckNetworkbaseConnectPoint(network, ((SCObject)network).ObjectID);
                        }
                    }
                    else
                    {
                        CheckNetworkbaseConnectPoint(network, ((SCObject)network).ObjectID);
                    }
                }
            }
        }

        /// <summary>
        /// 判断Network中是否有Ether的cable
        /// </summary>
        /// <param name="connectableTypes">Ether接入线</param>
        private bool HasEthernetConnectionPoint(List<List<NetworkType>> connectableTypes)
        {
            // Returns true once any inner list is non-null, non-empty and starts with ENETCABLE.
            // Only the first element of each list is looked at, so ENETCABLE at a later position
            // does not count. An empty outer list gives false.
            bool hasEtherConnectionPoint = false;
            foreach (List<NetworkType> connectableType in connectableTypes)
            {
                if (connectableType != null && 0 < connectableType.Count && NetworkType.ENETCABLE == connectableType[0])
                {
                    hasEtherConnectionPoint = true;
                    break;
                }
            }
            return hasEtherConnectionPoint;
        }

        /// <summary>
        /// 判断是否同时有Ether的cable和CCLink的cable
        /// </summary>
        /// <param name="networks">图纸上有的Network</param>
        /// <param name="bHasEmptyConnectionPoint">ethTopNetworkCablet是否有空的CP</param>
        private bool ExistEtherNetworkAndCCLinkNetwork(Dictionary<NetworkType, List<SCNetworkBase>> networks, out bool bHasEmptyConnectionPoint)
        {
            // The return value only says whether the dictionary holds at least one Ethernet cable
            // and at least one CC-Link cable. The out flag separately reports an Ethernet cable
            // that is not fully connected.
            bool result = false;
            bHasEmptyConnectionPoint = false;
            // A missing key or an empty list for either type returns false, and the out flag stays
            // false.
            if (!networks.ContainsKey(NetworkType.ENETCABLE) || 0 >= networks[NetworkType.ENETCABLE].Count || !networks.ContainsKey(NetworkType.CCLINKCABLE) || 0 >= networks[NetworkType.CCLINKCABLE].Count)
            {
                return result;
            }

            result = true;
            // One list is reused by every Ethernet cable and is cleared before each cable is
            // checked, so the count being compared holds only that cable's indices.
            List<short> connectionNodeList = new List<short>();
            Node ethNode = null;
            foreach (SCNetworkBase ethTopNetworkCable in networks[NetworkType.ENETCABLE])
            {
                // The out flag is set at the first Ethernet cable whose matched port count is zero
                // or differs from its ObjectArray count, and the loop stops there. Example: a
                // cable with 3 objects but only 2 matched indices sets the flag.
                ethNode = GetNodeByObjectID(((SCObject)ethTopNetworkCable).ObjectID);
                connectionNodeList.Clear();
                CheckConnectionPoint(ethNode, ((SCObject)ethTopNetworkCable).ObjectID, connectionNodeList);
                if (connectionNodeList == null || 0 >= connectionNodeList.Count)
                {
                    bHasEmptyConnectionPoint = true;
                    break;
                }
                else if (ethTopNetworkCable.ObjectArray.Count != connectionNodeList.Count)
                {
                    bHasEmptyConnectionPoint = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 判断是否为线缆
        /// </summary>
        /// <param name="networkType">Network类型</param>
        private bool IsNetworkCable(NetworkType networkType)
        {
            // Returns true for the listed network cable types, and INVALID counts as a cable too.
            // SERIALCABLE, MELSECNET2 and any other value give false. Callers such as
            // CheckConnectedByGeneralUnit and CheckConnectedByUnit rely on this: their serial
            // branch is reached only because SERIALCABLE is not a cable here.
            bool isNetworkCable = false;
            switch (networkType)
            {
                case NetworkType.MELSECNET1CABLE:
                case NetworkType.MELSECNET2CABLE:
                case NetworkType.MELSECNET10CABLE:
                case NetworkType.ENETCABLE:
                case NetworkType.ETHERNET_MULTIPLE:
                case NetworkType.MELSECCC_IE:
                case NetworkType.CCLINKCABLE:
                case NetworkType.CC_IEC_LINK:
                case NetworkType.CC_IEBISIMPLE:
                case NetworkType.MELSECNETHCABLE:
                case NetworkType.INVALID:
                    isNetworkCable = true;
                    break;
                default:
                    break;
            }
            return isNetworkCable;
        }

        /// <summary>
        /// 置基板检测结果
        /// </summary>
        /// <param name="eNetType">ネットワーク種別</param>
        /// <param name="bizBaseUnit">単体設備サービスクラス</param>
        private void CheckConnectedByBaseUnit(NetworkType eNetType, IBaseSinglePartsBizService bizBaseUnit)
        {
            // Without a PROFILE_CONNECTION_POINT property the node's ports are left unchanged.
            uint uiObjectId = bizBaseUnit.PartsAttributes.GetObject().ObjectID;
            SCPropertyConnectionPoint connectProperty = (SCPropertyConnectionPoint)bizBaseUnit.PartsAttributes.GetObject().GetPropertyInfo(PropertyType.PROFILE_CONNECTION_POINT);
            if (null == connectProperty)
            {
                return;
            }

            Node node = GetNodeByObjectID(uiObjectId);
            List<short> connectionNodeList = new List<short>();
            bool isValidatedByCustom = true;
            int result = 0;
            // The occupied port indices of this unit are collected once, before the per-port loop.
            CheckConnectionPoint(node, uiObjectId, connectionNodeList);

            // One port is set per entry in ConnectionTypeArray, and ResultCode is always 0. Under
            // MELSECNET2 a port is validated only if no cable already uses its index. Example: 3
            // connection types with cable index 1 in use leaves ports 0 and 2 validated and port 1
            // not.
            for (int i = 0; connectProperty.ConnectionTypeArray.Count > i; i++)
            {
                // 置上基板のみ網線が繋げない
                if (NetworkType.MELSECNET2 == eNetType)
                {
                    // Both values are reset for each port so that a match found at an earlier
                    // index does not carry over.
                    isValidatedByCustom = true;
                    result = 0;
                    foreach (short sValue in connectionNodeList)
                    {
                        if (i == sValue)
                        {
                            isValidatedByCustom = false;
                            break;
                        }
                    }
                    ((BaseConnectionPoint)node.Ports[i]).ResultCode = (uint)result;
                    ((BaseConnectionPoint)node.Ports[i]).IsValidatedByCustom = isValidatedByCustom;
                }
                else
                {
                    ((BaseConnectionPoint)node.Ports[i]).ResultCode = (uint)result;
                    ((BaseConnectionPoint)node.Ports[i]).IsValidatedByCustom = false;
                }
            }
        }

        /// <summary>
        /// 置GOT检查结果
        /// </summary>
        /// <param name="eNetType">ネットワーク種別</param>
        /// <param name="bizGot">単体設備サービスクラス</param>
        private void CheckConnectedByGOT(NetworkType eNetType, IBaseSinglePartsBizService bizGot)
        {

            // A GOT without GOT_PARAMETER or without a channel array leaves its ports unchanged.
            SCParameterGOT gotParameter = (SCParameterGOT)bizGot.PartsAttributes.GetObject().GetParameterInfo(ParameterType.GOT_PARAMETER);
            if (null == gotParameter || null == gotParameter.CHArray)
            {
                return;
            }

            uint uiObjectId = bizGot.PartsAttributes.GetObject().ObjectID;
            Node node = GetNodeByObjectID(uiObjectId);
            // Channels with ConnectPointPos 0 are skipped. Otherwise the position is 1-based, so
            // ConnectPointPos 2 addresses Ports[1].
            foreach (SCParameterCH obj in gotParameter.CHArray)
            {
                if (0 != obj.ConnectPointPos)
                {
                    int nIndex = (int)obj.ConnectPointPos - 1;
                    // The mode must match the channel's own network type. INVALID mode accepts
                    // channels of type Ethernet, MELSECNET/H or INVALID, and serial and MELSECNET2
                    // each accept only their own type. A matching channel is validated only while
                    // its ConnectionObjectID is 0, meaning nothing is attached yet. Every other
                    // case is set not validated, and ResultCode stays 0 throughout.
                    if ((NetworkType.INVALID == eNetType && NetworkType.ENETCABLE == GetNetworkTypeByCSCParameterCH(obj))
                        || (NetworkType.INVALID == eNetType && NetworkType.MELSECNETHCABLE == GetNetworkTypeByCSCParameterCH(obj))
                        || (NetworkType.INVALID == eNetType && NetworkType.INVALID == GetNetworkTypeByCSCParameterCH(obj))
                        || (NetworkType.SERIALCABLE == eNetType && NetworkType.SERIALCABLE == GetNetworkTypeByCSCParameterCH(obj))
                        || (NetworkType.MELSECNET2 == eNetType && NetworkType.MELSECNET2 == GetNetworkTypeByCSCParameterCH(obj)))
                    {
                        if (0 == obj.ConnectionObjectID)
                        {
                            ((BaseConnectionPoint)node.Ports[nIndex]).ResultCode = 0;
                            ((BaseConnectionPoint)node.Ports[nIndex]).IsValidatedByCustom = true;
                        }
                        else
                        {
                            ((BaseConnectionPoint)node.Ports[nIndex]).ResultCode = 0;
                            ((BaseConnectionPoint)node.Ports[nIndex]).IsValidatedByCustom = false;
                        }
                    }
                    else
                    {
                        ((BaseConnectionPoint)node.Ports[nIndex]).ResultCode = 0;
                        ((BaseConnectionPoint)node.Ports[nIndex]).IsValidatedByCustom = false;
                    }
                }
            }
        }

        /// <summary>
        /// 置一般GOT检查结果
        /// </summary>
        /// <param name="eNetType">ネットワーク種別</param>
        /// <param name="bizGot">単体設備サービスクラス</param>
        private void CheckConnectedByGeneralGOT(NetworkType eNetType, IBaseSinglePartsBizService bizGot)
        {
            // Same channel-to-port mapping as CheckConnectedByGOT, but only serial and MELSECNET2
            // modes can validate a port. In those modes IsBusConnectCountCheck must also be true,
            // and it is evaluated once for the whole GOT.
            SCParameterGOT gotParameter = (SCParameterGOT)bizGot.PartsAttributes.GetObject().GetParameterInfo(ParameterType.GOT_PARAMETER);
            if (null == gotParameter || null == gotParameter.CHArray)
            {
                return;
            }
            uint uiObjectId = bizGot.PartsAttributes.GetObject().ObjectID;
            Node node = GetNodeByObjectID(uiObjectId);
            bool result = IsBusConnectCountCheck(bizGot);

            foreach (SCParameterCH obj in gotParameter.CHArray)
            {
                if (0 != obj.ConnectPointPos)
                {
                    // ConnectPointPos is 1-based, so port index is position minus one.
                    int nIndex = (int)obj.ConnectPointPos - 1;
                    if (NetworkType.SERIALCABLE == eNetType || NetworkType.MELSECNET2 == eNetType)
                    {
                        // When the bus count check fails, all channel ports of this GOT are set
                        // not validated, even unattached ones.
                        if (result)
                        {
                            // 判断结果
                            if (0 == obj.ConnectionObjectID)
                            {
                                ((BaseConnectionPoint)node.Ports[nIndex]).ResultCode = 0;
                                ((BaseConnectionPoint)node.Ports[nIndex]).IsValidatedByCustom = true;
                            }
                            else
                            {
                                ((BaseConnectionPoint)node.Ports[nIndex]).ResultCode = 0;
                                ((BaseConnectionPoint)node.Ports[nIndex]).IsValidatedByCustom = false;
                            }
                        }
                        else
                        {
                            ((BaseConnectionPoint)node.Ports[nIndex]).ResultCode = 0;
                            ((BaseConnectionPoint)node.Ports[nIndex]).IsValidatedByCustom = false;
                        }
                    }
                    else
                    {
                        ((BaseConnectionPoint)node.Ports[nIndex]).ResultCode = 0;
                        ((BaseConnectionPoint)node.Ports[nIndex]).IsValidatedByCustom = false;
                    }
                }
            }
        }

        /// <summary>
        /// 置一般添加检查结果
        /// </summary>
        /// <param name="eNetType">ネットワーク種別</param>
        /// <param name="bizGeneralUnit">単体設備サービスクラス</param>
        private void CheckConnectedByGeneralUnit(NetworkType eNetType, IBaseSinglePartsBizService bizGeneralUnit)
        {
            // A missing m_ModelQnX throws ArgumentNullException before any port is touched.
            if (null == this.m_ModelQnX)
            {
                throw new ArgumentNullException();
            }
            uint uiObjectId = bizGeneralUnit.PartsAttributes.GetObject().ObjectID;
            Node node = GetNodeByObjectID(uiObjectId);
            // Only port 0 of a general unit is considered. Under any cable type it is set not
            // validated. Any mode that is neither a cable nor serial leaves it unchanged.
            if (IsNetworkCable(eNetType))
            {
                ((BaseConnectionPoint)node.Ports[0]).ResultCode = 0;
                ((BaseConnectionPoint)node.Ports[0]).IsValidatedByCustom = false;
            }
            else if (NetworkType.SERIALCABLE == eNetType)
            {
                List<short> connectionNodeList = new List<short>();
                bool isValidatedByCustom = true;
                int result = 0;

                // In serial mode port 0 is validated with code 0 only when no cable end is
                // attached to this unit. Any attached end sets E_ALLOCATE_SERIAL_COMMUNICATION and
                // marks it not validated.
                CheckConnectionPoint(node, uiObjectId, connectionNodeList);
                if (0 < connectionNodeList.Count)
                {
                    isValidatedByCustom = false;
                    result = (int)VALIDATE_RESULT.E_ALLOCATE_SERIAL_COMMUNICATION;
                }

                ((BaseConnectionPoint)node.Ports[0]).ResultCode = (uint)result;
                ((BaseConnectionPoint)node.Ports[0]).IsValidatedByCustom = isValidatedByCustom;
            }
        }

        /// <summary>
        /// 置CPU间检查结果
        /// </summary>
        /// <param name="eNetType">ネットワーク種別</param>
        /// <param name="bizMainLine">単体設備サービスクラス</param>
        private void CheckConnectedByMainLine(NetworkType eNetType, IBaseSinglePartsBizService bizMainLine)
        {
            // An undefined enum value or a null service throws ArgumentNullException, as does a
            // missing m_ModelQnX or an object that is not an SCNetworkBase.
            if (!Enum.IsDefined(typeof(NetworkType), eNetType) || null == bizMainLine)
            {
                throw new ArgumentNullException();
            }
            if (null == this.m_ModelQnX)
            {
                throw new ArgumentNullException();
            }

            SCNetworkBase scNetWork = bizMainLine.PartsAttributes.GetObject() as SCNetworkBase;
            if (null == scNetWork)
            {
                throw new ArgumentNullException();
            }
            uint uiObjectId = scNetWork.ObjectID;
            NetworkType type = scNetWork.NetworkType;

            // 判断是否能连接系统
            if (CanConnectedToNetoworkIF(eNetType, type, null))
            {
                CheckNetworkbaseConnectPoint(scNetWork, uiObjectId);
            }
            else
            {
                // An incompatible network has one port per ObjectArray entry reset to code 0 and
                // not validated, the same as SetNodeFromBaseNetworkErrorInfo does.
                List<uint> listObjectArray = scNetWork.ObjectArray;
                Node node = GetNodeByObjectID(uiObjectId);
                for (int j = 0; listObjectArray.Count > j; j++)
                {
                    ((BaseConnectionPoint)node.Ports[j]).ResultCode = 0;
                    ((BaseConnectionPoint)node.Ports[j]).IsValidatedByCustom = false;
                }
            }
        }

        /// <summary>
        /// 能否连接判断
        /// </summary>
        /// <param name="cableType">线缆类型 网络类型</param>
        /// <param name="networkType">尝试连接的网络类型</param>
        /// <param name="fromPort">是否连接的接点</param>
        private bool CanConnectedToNetoworkIF(NetworkType cableType, NetworkType networkType, BaseConnectionPoint fromPort)
        {
            // In INVALID mode, a port that allows more than one connection answers from its own
            // connect types: true only if one of them maps to networkType, returned without
            // reaching the list below.
            bool result = false;

            if (NetworkType.INVALID == cableType)
            {
                if (null != fromPort && 1 < fromPort.ConnectionsLimit)
                {
                    for (int i = 0; i < fromPort.ConnectTypeInfo.Count; i++)
                    {
                        NetworkType netType = fromPort.GetNetworkType(fromPort.ConnectTypeInfo[i]);
                        if (networkType == netType)
                        {
                            result = true;
                            break;
                        }
                    }
                    return result;
                }
                // With no such port, or one whose ConnectionsLimit is 0 or 1, INVALID mode accepts
                // any type in this list. SERIALCABLE, MELSECNET2 and INVALID are not in it.
                switch (networkType)
                {
                    case NetworkType.MELSECNET1CABLE:
                    case NetworkType.MELSECNET2CABLE:
                    case NetworkType.ENETCABLE:
                    case NetworkType.MELSECNET10CABLE:
                    case NetworkType.CCLINKCABLE:
                    case NetworkType.ETHERNET_MULTIPLE:
                    case NetworkType.MELSECCC_IE:
                    case NetworkType.CC_IEC_LINK:
                    case NetworkType.CC_IEBISIMPLE:
                    case NetworkType.MELSECNETHCABLE:
                        result = true;
                        break;
                    default:
                        break;
                }
            }
            else if (cableType == networkType)
            {
                result = true;
            }
            else if ((NetworkType.CC_IEC_LINK == cableType && NetworkType.CC_IEBISIMPLE == networkType)
                    || (NetworkType.CC_IEBISIMPLE == cableType && NetworkType.CC_IEC_LINK == networkType))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 置CPU检查结果
        /// </summary>
        /// <param name="eNetType">ネットワーク種別</param>
        /// <param name="bizCpu">単体設備サービスクラス</param>
        private void CheckConnectedByCPU(NetworkType eNetType, IBaseSinglePartsBizService bizCpu)
        {
            // eNetType is ignored, and port 0 of a CPU is always validated with code 0.
            uint uiObjectId = bizCpu.PartsAttributes.GetObject().ObjectID;
            Node node = GetNodeByObjectID(uiObjectId);
            // 置CPU的话不ERROR。置其上的板。
            ((BaseConnectionPoint)node.Ports[0]).ResultCode = 0;
            ((BaseConnectionPoint)node.Ports[0]).IsValidatedByCustom = true;
        }

        /// <summary>
        /// 置设备检查结果
        /// </summary>
        /// <param name="eNetType">ネットワーク種別</param>
        /// <param name="bizUnit">単体設備サービスクラス</param>
        private void CheckConnectedByUnit(NetworkType eNetType, IBaseSinglePartsBizService bizUnit)
        {
            uint uiObjectId = bizUnit.PartsAttributes.GetObject().ObjectID;
            // A unit with an empty ConnectedProfileName and any ETHERNET connection point returns
            // without changing its ports. A null name does not equal String.Empty, so that case
            // continues to the checks below.
            String strConnectedProfileName = bizUnit.PartsAttributes.SpecificUnitInfo.ConnectedProfileName;
            if (String.Empty == strConnectedProfileName)
            {
                SCPropertyConnectionPoint property = bizUnit.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.PROFILE_CONNECTION_POINT) as SCPropertyConnectionPoint;
                if (null != property)
                {
                    foreach (ConnectPointType connectPointType in property.ConnectionTypeArray)
                    {
                        if (ConnectPointType.ETHERNET == connectPointType)
                        {
                            return;
                        }
                    }
                }
            }
            

            // Cable modes go to CheckUnitAvailability. Serial mode checks the unit's connect
            // points only when HasSerialConnectionPoint is true, and otherwise sets the unit's
            // error state. Other modes leave the ports unchanged.
            if (IsNetworkCable(eNetType))
            {
                CheckUnitAvailability(eNetType, bizUnit);
            }
            else if (NetworkType.SERIALCABLE == eNetType)
            {
                if (this.HasSerialConnectionPoint(bizUnit))
                {
                    CheckUnitConnectPoint(bizUnit, uiObjectId);
                }
                else
                {
                    this.SetNodeFromUnitErrorInfo(bizUnit, uiObjectId);
                }
            }
        }

        /// <summary>
        /// 置设备检查结果
        /// </summary>
        /// <param name="eNetType">ネットワーク種別</param>
        /// <param name="bizUnit">単体設備サービスクラス</param>
        /// <param name="uiCableObjectID">uiCableObjectID</param>
        private void CheckConnectedByNetWorkUnit(NetworkType eNetType, IBaseSinglePartsBizService bizUnit, uint uiCableObjectID)
        {
            // Same dispatch as CheckConnectedByUnit without the early Ethernet return, and the
            // cable's object ID is passed on to the availability check.
            uint uiObjectId = bizUnit.PartsAttributes.GetObject().ObjectID;
            // Cable modes, including INVALID, go to CheckNetWorkUnitAvailability. Serial mode
            // follows the same split as CheckConnectedByUnit, and other modes leave the ports
            // unchanged.
            if (IsNetworkCable(eNetType))
            {
                CheckNetWorkUnitAvailability(eNetType, bizUnit, uiCableObjectID);
            }
            else if (NetworkType.SERIALCABLE == eNetType)
            {
                if (this.HasSerialConnectionPoint(bizUnit))
                {
                    CheckUnitConnectPoint(bizUnit, uiObjectId);
                }
                else
                {
                    this.SetNodeFromUnitErrorInfo(bizUnit, uiObjectId);
                }
            }
        }

        /// <summary>
        /// 置SoftGOT检查结果
        /// </summary>
        /// <param name="eNetType">ネットワーク種別</param>
        /// <param name="bizSoftGOT">単体設備サービスクラス</param>
        private void CheckConnectedBySoftGOT(NetworkType eNetType, IBaseSinglePartsBizService bizSoftGOT)
        {
            SCParameterGOT gotParameter = (SCParameterGOT)bizSoftGOT.PartsAttributes.GetObject().GetParameterInfo(ParameterType.GOT_PARAMETER);
            // Soft无CH信息的时候返回
            if (null == gotParameter || null == gotParameter.CHArray)
            {
                return;
            }

            // The node is looked up only after the channel data is known to exist, so a SoftGOT
            // without channels touches no ports.
            uint uiObjectId = bizSoftGOT.PartsAttributes.GetObject().ObjectID;
            Node node = GetNodeByObjectID(uiObjectId);
            // 设置Soft检查和可否连接CP的结果
            foreach (SCParameterCH obj in gotParameter.CHArray)
            {
                // Channels with ConnectPointPos 0 are skipped. Otherwise the position is 1-based
                // and maps to port index minus one.
                if (0 != obj.ConnectPointPos)
                {
                    int nIndex = (int)obj.ConnectPointPos - 1;
                    // Matches CheckConnectedByGOT except that channel types come from the SoftGOT
                    // mapping and there is no MELSECNET2 case. Under MELSECNET2 every SoftGOT
                    // channel port is therefore set not validated.
                    if ((NetworkType.INVALID == eNetType && NetworkType.ENETCABLE == GetNetworkTypeByCSCParameterCHForSoftGOT(obj))
                        || (NetworkType.INVALID == eNetType && NetworkType.MELSECNETHCABLE == GetNetworkTypeByCSCParameterCHForSoftGOT(obj))
                        || (NetworkType.INVALID == eNetType && NetworkType.INVALID == GetNetworkTypeByCSCParameterCHForSoftGOT(obj))
                        || (NetworkType.SERIALCABLE == eNetType && NetworkType.SERIALCABLE == GetNetworkTypeByCSCParameterCHForSoftGOT(obj)))
                    {
                        // A matching channel is validated only while its ConnectionObjectID is 0.
                        // A channel that already has an object attached is set not validated, and
                        // ResultCode stays 0 in every case.
                        if (0 == obj.ConnectionObjectID)
                        {
                            ((BaseConnectionPoint)node.Ports[nIndex]).ResultCode = 0;
                            ((BaseConnectionPoint)node.Ports[nIndex]).IsValidatedByCustom = true;
                        }
                        else
                        {
                            ((BaseConnectionPoint)node.Ports[nIndex]).ResultCode = 0;
                            ((BaseConnectionPoint)node.Ports[nIndex]).IsValidatedByCustom = false;
                        }
                    }
                    else
                    {
                        ((BaseConnectionPoint)node.Ports[nIndex]).ResultCode = 0;
                        ((BaseConnectionPoint)node.Ports[nIndex]).IsValidatedByCustom = false;
                    }
                }
            }
        }
    }
}
