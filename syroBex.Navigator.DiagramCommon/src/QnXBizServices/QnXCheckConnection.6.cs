/*
 * Validates a cable connection that ends on a unit and writes a result code and an
 * IsValidatedByCustom flag onto the target unit's connection points. CheckConnectedToUnit walks
 * each connection-point index of the target. For each index it first counts the cables already
 * attached there, then matches the port's declared type against the link's network type, and only
 * when both pass does it ask GetConnectedToUnitErrorCodes for the final code.
 * CheckConnectedToGeneralUnit judges the target through its first port alone and hands off to
 * GetConnectedToGeneralUnitErrorCodes. When the nodeCount field is 1 and source and target are
 * different objects, both methods copy the result and a clone of the stored error onto the source
 * part's port, and both set the m_CanToCheck field from the outcome for the port being connected.
 */
using System;
using System.Collections.Generic;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    public partial class QnXCheckConnection : IBaseCheckConnection
    {
        #region connectFunction

        /// <summary>
        /// from unit to unit connection function.
        /// </summary>
        /// <param name="nodeBranch">node</param>
        /// <param name="networkTypeBranch">network type</param>
        /// <param name="bizPartsFrom">from bizpart</param>
        /// <param name="bizPartsTo">to bizpart</param>
        /// <param name="nodeTo">to node</param>
        /// <param name="fromPort">from port</param>
        /// <param name="toPort">to port</param>
        private void CheckConnectedToUnit(
            Node nodeBranch, 
            NetworkType networkTypeBranch, 
            IBaseSinglePartsBizService bizPartsFrom, 
            IBaseSinglePartsBizService bizPartsTo, 
            Node nodeTo, 
            BaseConnectionPoint fromPort, BaseConnectionPoint toPort)
        {
            // If any of these three arguments is null, the method throws an ArgumentNullException
            // with no parameter name. nodeBranch, fromPort and toPort are not checked here and are
            // passed on as given.
            if (null == bizPartsFrom || null == bizPartsTo || null == nodeTo)
            {
                throw new ArgumentNullException();
            }

            // The profile name decides whether the Direct shortcut below is considered. Only an
            // exact empty string enters that block, so a null name skips it just as a non-empty
            // one does.
            var connProfilename = bizPartsTo.PartsAttributes.SpecificUnitInfo.ConnectedProfileName;

            if (string.Empty == connProfilename)
            {
                // MS-Navigator-Master : Direct 오류 체크
                var cp = bizPartsTo.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as
                    SCPropertyConnectionPoint;

                // The property is fetched from SCObject with an as-cast, so a missing or
                // differently typed property yields null and the Direct test is skipped.
                if (null != cp)
                {
                    foreach (var cpt in cp.ConnectionTypeArray)
                    {
                        // If any entry in the target's connection types is Direct, the method
                        // returns before touching any port, so no result code, error entry or
                        // m_CanToCheck value is written for this connection.
                        if (cpt == ConnectPointType.Direct)
                        {
                            // Direct의 경우 결선 가능, (단, 추후 IoList 리포트에서는 제외)
                            return;
                        }
                    }
                }
            }

            // The source part's object type picks, in each network check below, which mismatch
            // code is written. A source type not listed in a check's switch gets no code written
            // at all.
            var unitFrom = bizPartsFrom.PartsAttributes.GetObject().ObjectType;
            var unitTo = bizPartsTo.PartsAttributes.GetObject().ObjectType;

            // Unlike the as-cast above, this is a direct cast on the result of GetObject(), so a
            // property of another type throws InvalidCastException. A null property returns
            // without writing any port.
            var cpInfo =
                (SCPropertyConnectionPoint)
                    bizPartsTo.PartsAttributes.GetObject().GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT);
            if (null == cpInfo)
            {
                return;
            }

            // These locals are reset at the start of every index pass, so no flag or code carries
            // over from one connection point to the next.
            bool isNormal = true;
            bool isValidatedByCustom = true;
            int resultCode = (int) ResultCodeForValidateCheck.Normal;
            var itemList = new List<short>();
            var nodeCollection = new NodeCollection();
            //---------------------------------------------------------
            // 접속된 포트상태들을 먼저 분석한다
            //---------------------------------------------------------
            for (int i = 0; cpInfo.ConnectionTypeArray.Count > i; i++)
            {
                // Each pass i handles connection point i of the target. The loop bound is the
                // length of ConnectionTypeArray, and nodeTo.Ports[i] is indexed with the same i,
                // so the target node needs at least that many ports.
                isNormal = true;
                isValidatedByCustom = false;
                resultCode = (int) ResultCodeForValidateCheck.Normal;

                // itemList is rebuilt on each pass. For every cable node attached to the target
                // part it holds the point index at the target's end of that cable: PointIndex1
                // when the target is the cable's first object, PointIndex2 when it is the second,
                // and nothing when it is neither. Each node's BizService object is cast straight
                // to SCNetworkCable.
                itemList.Clear();
                foreach (Node nodeItem in (CollectionEx) ((AbstractQnXPartsBizService) bizPartsTo).GetConnectionNodes())
                {
                    SCObject connCableObject = ((IBaseShapeIF) nodeItem).BizService.PartsAttributes.GetObject();

                    // The first-end test is tried first, so a cable whose two ends are both the
                    // target contributes only its PointIndex1.
                    if (bizPartsTo.PartsAttributes.GetObject().ObjectID == ((SCNetworkCable) connCableObject).ObjectID1)
                    {
                        itemList.Add(((SCNetworkCable) connCableObject).PointIndex1);
                    }
                    else if (bizPartsTo.PartsAttributes.GetObject().ObjectID ==
                             ((SCNetworkCable) connCableObject).ObjectID2)
                    {
                        itemList.Add(((SCNetworkCable) connCableObject).PointIndex2);
                    }
                }

                // itemCnt counts cables on index i, but only while toPort itself sits at index i
                // on nodeTo. Cables found on i while toPort is elsewhere do not raise it.
                uint itemCnt = 0;
                foreach (short itemValue in itemList)
                {
                    if (i == itemValue) // i : 좌측 하나의 선, itemList : 우측 : 개별 포트 연결 갯수
                    {
                        if (nodeTo.Ports.IndexOf(toPort) == i)
                        {
                            isNormal = true;
                            itemCnt++;
                        }
                        else
                        {
                            isNormal = false;
                        }

                        // The limit test runs after the index test and always assigns isNormal, so
                        // the flag leaves the loop false only through this break. Example: with
                        // ConnectionsLimit 3, toPort at i and two cables on i, the first cable
                        // gives itemCnt 1, which is not 2, so the flag stays true. The second
                        // gives itemCnt 2, which equals 3 - 1, so the flag turns false and the
                        // loop breaks. With limit 1 and toPort elsewhere, itemCnt stays 0, which
                        // equals 1 - 1, so the first cable on i breaks with false.
                        if (itemCnt == (nodeTo.Ports[itemValue].ConnectionsLimit - 1))
                        {
                            // 최대 연결 갯수 체크
                            isNormal = false;
                            break;
                        }
                        else
                        {
                            isNormal = true;
                        }
                    }
                }

                // A port passes the count test unless the break above fired, and it also passes
                // when no cable sits on index i. A port that fails gets NotSpecified below and
                // skips the network checks.
                if (isNormal)
                {
                    #region BranchCheck

                    // Each network check below compares the port's primary type at index i with
                    // the link's network type. On a mismatch it writes a mismatch code straight
                    // onto port i and uses continue, which skips the result write, the mirroring
                    // to the source port and the m_CanToCheck update for that index. A matching
                    // port, or a network type that has no check here, falls through to
                    // GetConnectedToUnitErrorCodes.
                    if (networkTypeBranch == NetworkType.Branch)
                    {
                        if (ConnectPointType.Branch != cpInfo.ConnectionTypeArray[i])
                        {
                            // On a Branch link, MSFBranch, SlaveUnit and BranchUnit sources get
                            // the slave-unit mismatch, and CommUnit, HMIUnit and IfCommUnit
                            // sources get the command-unit mismatch. Any other source leaves the
                            // port's earlier code in place but still skips the index.
                            switch (unitFrom)
                            {
                                case ObjectType.MSFBranch: /*MSFBranch*/
                                case ObjectType.SlaveUnit: /*SlaveUnit*/
                                case ObjectType.BranchUnit: /*BranchUnit*/
                                    var outPort = nodeTo.Ports[i] as BaseConnectionPoint;
                                    outPort.ResultCode = (uint) ResultCodeForValidateCheck.SlaveUnitNetworkTypeMisMatch;
                                    outPort.IsValidatedByCustom = false;
                                    break;
                                case ObjectType.CommUnit: /*CommUnit*/
                                case ObjectType.HMIUnit: /*HMIUnit*/
                                case ObjectType.IfCommUnit: /*IfCommUnit*/
                                    var outPort2 = nodeTo.Ports[i] as BaseConnectionPoint;
                                    outPort2.ResultCode = (uint) ResultCodeForValidateCheck.CommandUnitNetworkTypeMisMatch;
                                    outPort2.IsValidatedByCustom = false;
                                    break;
                            }

                            continue;
                        }
                    }

                    #endregion

                    #region CcLinkCheck / MNetH

                    // CcLinkCheck
                    else if (networkTypeBranch == NetworkType.ECC_LINK)
                    {
                        // On CcLink a port whose primary type is not CcLink is marked as a
                        // slave-unit mismatch, whatever the source role.
                        if (ConnectPointType.CcLink != cpInfo.ConnectionTypeArray[i])
                        {
                            var outPort = nodeTo.Ports[i] as BaseConnectionPoint;
                            outPort.ResultCode = (uint) ResultCodeForValidateCheck.SlaveUnitNetworkTypeMisMatch;
                            outPort.IsValidatedByCustom = false;
                            continue;
                        }
                    }

                    // MNetHCheck. M-NetH 포트와 연결 가능디바이스 리스트
                    else if (networkTypeBranch == NetworkType.MNetH)
                    {
                        // On M-NetH, a port that accepts more than one connection passes if either
                        // its primary or its secondary type is MNetH, so ConnectionType2ndArray
                        // needs an entry at i. A single-connection port is judged on its primary
                        // type alone.
                        if (1 < nodeTo.Ports[i].ConnectionsLimit)
                        {
                            if (ConnectPointType.MNetH != cpInfo.ConnectionTypeArray[i] &&
                                ConnectPointType.MNetH != cpInfo.ConnectionType2ndArray[i])
                            {
                                switch (unitFrom)
                                {
                                    case ObjectType.MSFBranch: /*MSFBranch*/
                                    case ObjectType.SlaveUnit: /*SlaveUnit*/
                                        var outPort = nodeTo.Ports[i] as BaseConnectionPoint;
                                        outPort.ResultCode =
                                            (uint) ResultCodeForValidateCheck.SlaveUnitNetworkTypeMisMatch;
                                        outPort.IsValidatedByCustom = false;
                                        break;
                                    case ObjectType.CommUnit: /*CommUnit*/
                                    case ObjectType.HMIUnit: /*HMIUnit*/
                                    case ObjectType.IfCommUnit: /*IfCommUnit*/
                                        var outPort2 = nodeTo.Ports[i] as BaseConnectionPoint;
                                        outPort2.ResultCode =
                                            (uint) ResultCodeForValidateCheck.CommandUnitNetworkTypeMisMatch;
                                        outPort2.IsValidatedByCustom = false;
                                        break;
                                }

                                continue;
                            }
                        }
                        else
                        {
                            if (ConnectPointType.MNetH != cpInfo.ConnectionTypeArray[i])
                            {
                                switch (unitFrom)
                                {
                                    case ObjectType.MSFBranch: /*MSFBranch*/
                                    case ObjectType.SlaveUnit: /*SlaveUnit*/
                                        var outPort = nodeTo.Ports[i] as BaseConnectionPoint;
                                        outPort.ResultCode =
                                            (uint) ResultCodeForValidateCheck.SlaveUnitNetworkTypeMisMatch;
                                        outPort.IsValidatedByCustom = false;
                                        break;
                                    case ObjectType.CommUnit: /*CommUnit*/
                                    case ObjectType.HMIUnit: /*HMIUnit*/
                                    case ObjectType.IfCommUnit: /*IfCommUnit*/
                                        var outPort2 = nodeTo.Ports[i] as BaseConnectionPoint;
                                        outPort2.ResultCode =
                                            (uint) ResultCodeForValidateCheck.CommandUnitNetworkTypeMisMatch;
                                        outPort2.IsValidatedByCustom = false;
                                        break;
                                }

                                continue;
                            }
                        }
                    }

                    #endregion

                    #region PCLink etc...

                    // PCLinkCheck
                    else if (networkTypeBranch == NetworkType.PCLink)
                    {
                        if (ConnectPointType.PCLink != cpInfo.ConnectionTypeArray[i])
                        {
                            // PCLink has no SlaveUnit case. A SlaveUnit source on a non-PCLink
                            // port gets no code written, but the index is still skipped.
                            switch (unitFrom)
                            {
                                case ObjectType.CommUnit: /*CommUnit*/
                                case ObjectType.HMIUnit: /*HMIUnit*/
                                case ObjectType.IfCommUnit: /*IfCommUnit*/
                                    var outPort = nodeTo.Ports[i] as BaseConnectionPoint;
                                    outPort.ResultCode = (uint) ResultCodeForValidateCheck.CommandUnitNetworkTypeMisMatch;
                                    outPort.IsValidatedByCustom = false;
                                    break;
                                case ObjectType.MSFBranch: /*MSFBranch*/
                                    var outPort2 = nodeTo.Ports[i] as BaseConnectionPoint;
                                    outPort2.ResultCode = (uint) ResultCodeForValidateCheck.SlaveUnitNetworkTypeMisMatch;
                                    outPort2.IsValidatedByCustom = false;
                                    break;
                            }

                            continue;
                        }
                    }

                    // EnetCheck
                    else if (networkTypeBranch == NetworkType.EETHERNET || networkTypeBranch == NetworkType.EtherNetIP)
                    {
                        // Both EETHERNET and EtherNetIP links require the Ethernet port type. The
                        // source mapping matches PCLink, again with no SlaveUnit case.
                        if (ConnectPointType.Ethernet != cpInfo.ConnectionTypeArray[i])
                        {
                            switch (unitFrom)
                            {
                                case ObjectType.CommUnit: /*CommUnit*/
                                case ObjectType.HMIUnit: /*HMIUnit*/
                                case ObjectType.IfCommUnit: /*IfCommUnit*/
                                    var outPort = nodeTo.Ports[i] as BaseConnectionPoint;
                                    outPort.ResultCode = (uint) ResultCodeForValidateCheck.CommandUnitNetworkTypeMisMatch;
                                    outPort.IsValidatedByCustom = false;
                                    break;
                                case ObjectType.MSFBranch: /*MSFBranch*/
                                    var outPort2 = nodeTo.Ports[i] as BaseConnectionPoint;
                                    outPort2.ResultCode = (uint) ResultCodeForValidateCheck.SlaveUnitNetworkTypeMisMatch;
                                    outPort2.IsValidatedByCustom = false;
                                    break;
                            }

                            continue;
                        }
                    }

                    // MechatrolinkIIICheck
                    else if (networkTypeBranch == NetworkType.MechatrolinkIII)
                    {
                        if (ConnectPointType.MechatrolinkIII != cpInfo.ConnectionTypeArray[i])
                        {
                            switch (unitFrom)
                            {
                                case ObjectType.MSFBranch: /*MSFBranch*/
                                    var outPort = nodeTo.Ports[i] as BaseConnectionPoint;
                                    outPort.ResultCode = (uint) ResultCodeForValidateCheck.SlaveUnitNetworkTypeMisMatch;
                                    outPort.IsValidatedByCustom = false;
                                    break;
                                case ObjectType.SlaveUnit: /*SlaveUnit*/
                                    var outPort2 = nodeTo.Ports[i] as BaseConnectionPoint;
                                    // Only a SlaveUnit source gets the finer code here. A port
                                    // typed Mechatrolink on a MechatrolinkIII link is reported as
                                    // the Mechatrolink mismatch, while any other wrong type is a
                                    // slave-unit mismatch.
                                    outPort2.ResultCode = ConnectPointType.Mechatrolink == cpInfo.ConnectionTypeArray[i]
                                        ? (uint) ResultCodeForValidateCheck.MechatrolinkUnitNetworkTypeMisMatch
                                        : (uint) ResultCodeForValidateCheck.SlaveUnitNetworkTypeMisMatch;
                                    outPort2.IsValidatedByCustom = false;
                                    break;
                                case ObjectType.CommUnit: /*CommUnit*/
                                case ObjectType.HMIUnit: /*HMIUnit*/
                                case ObjectType.IfCommUnit: /*IfCommUnit*/
                                    var outPort3 = nodeTo.Ports[i] as BaseConnectionPoint;
                                    outPort3.ResultCode = (uint) ResultCodeForValidateCheck.CommandUnitNetworkTypeMisMatch;
                                    outPort3.IsValidatedByCustom = false;
                                    break;
                            }

                            continue;
                        }
                    }

                    // IoCheck
                    else if (networkTypeBranch == NetworkType.IO)
                    {
                        // The IO, MemoryLink and TLink checks share one mapping: MSFBranch and
                        // SlaveUnit sources get the slave-unit mismatch, and CommUnit, HMIUnit and
                        // IfCommUnit sources get the command-unit mismatch.
                        if (ConnectPointType.IO != cpInfo.ConnectionTypeArray[i])
                        {
                            switch (unitFrom)
                            {
                                case ObjectType.MSFBranch: /*MSFBranch*/
                                case ObjectType.SlaveUnit: /*SlaveUnit*/
                                    var outPort = nodeTo.Ports[i] as BaseConnectionPoint;
                                    outPort.ResultCode = (uint) ResultCodeForValidateCheck.SlaveUnitNetworkTypeMisMatch;
                                    outPort.IsValidatedByCustom = false;
                                    break;
                                case ObjectType.CommUnit: /*CommUnit*/
                                case ObjectType.HMIUnit: /*HMIUnit*/
                                case ObjectType.IfCommUnit: /*IfCommUnit*/
                                    var outPort2 = nodeTo.Ports[i] as BaseConnectionPoint;
                                    outPort2.ResultCode = (uint) ResultCodeForValidateCheck.CommandUnitNetworkTypeMisMatch;
                                    outPort2.IsValidatedByCustom = false;
                                    break;
                            }

                            continue;
                        }
                    }

                    // MemoryLinkCheck
                    else if (networkTypeBranch == NetworkType.MemoryLink)
                    {
                        if (ConnectPointType.MemoryLink != cpInfo.ConnectionTypeArray[i])
                        {
                            switch (unitFrom)
                            {
                                case ObjectType.MSFBranch: /*MSFBranch*/
                                case ObjectType.SlaveUnit: /*SlaveUnit*/
                                    var outPort = nodeTo.Ports[i] as BaseConnectionPoint;
                                    outPort.ResultCode = (uint) ResultCodeForValidateCheck.SlaveUnitNetworkTypeMisMatch;
                                    outPort.IsValidatedByCustom = false;
                                    break;
                                case ObjectType.CommUnit: /*CommUnit*/
                                case ObjectType.HMIUnit: /*HMIUnit*/
                                case ObjectType.IfCommUnit: /*IfCommUnit*/
                                    var outPort2 = nodeTo.Ports[i] as BaseConnectionPoint;
                                    outPort2.ResultCode = (uint) ResultCodeForValidateCheck.CommandUnitNetworkTypeMisMatch;
                                    outPort2.IsValidatedByCustom = false;
                                    break;
                            }

                            continue;
                        }
                    }

                    // TlinkCheck
                    else if (networkTypeBranch == NetworkType.TLink)
                    {
                        if (ConnectPointType.TLink != cpInfo.ConnectionTypeArray[i])
                        {
                            switch (unitFrom)
                            {
                                case ObjectType.MSFBranch: /*MSFBranch*/
                                case ObjectType.SlaveUnit: /*SlaveUnit*/
                                    var outPort = nodeTo.Ports[i] as BaseConnectionPoint;
                                    outPort.ResultCode = (uint) ResultCodeForValidateCheck.SlaveUnitNetworkTypeMisMatch;
                                    outPort.IsValidatedByCustom = false;
                                    break;
                                case ObjectType.CommUnit: /*CommUnit*/
                                case ObjectType.HMIUnit: /*HMIUnit*/
                                case ObjectType.IfCommUnit: /*IfCommUnit*/
                                    var outPort2 = nodeTo.Ports[i] as BaseConnectionPoint;
                                    outPort2.ResultCode = (uint) ResultCodeForValidateCheck.CommandUnitNetworkTypeMisMatch;
                                    outPort2.IsValidatedByCustom = false;
                                    break;
                            }

                            continue;
                        }
                    }

                    // MechatrolinkCheck
                    else if (networkTypeBranch == NetworkType.Mechatrolink)
                    {
                        // Plain Mechatrolink maps like PCLink, so a SlaveUnit source on a wrong
                        // port gets no new code but still skips the index.
                        if (ConnectPointType.Mechatrolink != cpInfo.ConnectionTypeArray[i])
                        {
                            switch (unitFrom)
                            {
                                case ObjectType.CommUnit: /*CommUnit*/
                                case ObjectType.HMIUnit: /*HMIUnit*/
                                case ObjectType.IfCommUnit: /*IfCommUnit*/
                                    var outPort = nodeTo.Ports[i] as BaseConnectionPoint;
                                    outPort.ResultCode = (uint) ResultCodeForValidateCheck.CommandUnitNetworkTypeMisMatch;
                                    outPort.IsValidatedByCustom = false;
                                    break;
                                case ObjectType.MSFBranch: /*MSFBranch*/
                                    var outPort2 = nodeTo.Ports[i] as BaseConnectionPoint;
                                    outPort2.ResultCode = (uint) ResultCodeForValidateCheck.SlaveUnitNetworkTypeMisMatch;
                                    outPort2.IsValidatedByCustom = false;
                                    break;
                            }

                            continue;
                        }
                    }

                    // Pnet_Conn check
                    else if (networkTypeBranch == NetworkType.P_Net_Conn)
                    {
                        // P_Net_Conn follows the M-NetH rule. Multi-connection ports may also
                        // match on the secondary type at i, while single-connection ports match
                        // only on the primary type.
                        if (1 < nodeTo.Ports[i].ConnectionsLimit)
                        {
                            if (ConnectPointType.P_Net_Conn != cpInfo.ConnectionTypeArray[i] &&
                                ConnectPointType.P_Net_Conn != cpInfo.ConnectionType2ndArray[i])
                            {
                                switch (unitFrom)
                                {
                                    case ObjectType.MSFBranch: /*MSFBranch*/
                                    case ObjectType.SlaveUnit: /*SlaveUnit*/
                                        var outPort = nodeTo.Ports[i] as BaseConnectionPoint;
                                        outPort.ResultCode =
                                            (uint) ResultCodeForValidateCheck.SlaveUnitNetworkTypeMisMatch;
                                        outPort.IsValidatedByCustom = false;
                                        break;
                                    case ObjectType.CommUnit: /*CommUnit*/
                                    case ObjectType.HMIUnit: /*HMIUnit*/
                                    case ObjectType.IfCommUnit: /*IfCommUnit*/
                                        var outPort2 = nodeTo.Ports[i] as BaseConnectionPoint;
                                        outPort2.ResultCode =
                                            (uint) ResultCodeForValidateCheck.CommandUnitNetworkTypeMisMatch;
                                        outPort2.IsValidatedByCustom = false;
                                        break;
                                }

                                continue;
                            }
                        }
                        else
                        {
                            if (ConnectPointType.P_Net_Conn != cpInfo.ConnectionTypeArray[i])
                            {
                                // In this single-connection case a SlaveUnit source is not listed,
                                // unlike the multi-connection case above, so it gets no code
                                // written.
                                switch (unitFrom)
                                {
                                    case ObjectType.CommUnit: /*CommUnit*/
                                    case ObjectType.HMIUnit: /*HMIUnit*/
                                    case ObjectType.IfCommUnit: /*IfCommUnit*/
                                        var outPort = nodeTo.Ports[i] as BaseConnectionPoint;
                                        outPort.ResultCode =
                                            (uint) ResultCodeForValidateCheck.CommandUnitNetworkTypeMisMatch;
                                        outPort.IsValidatedByCustom = false;
                                        break;
                                    case ObjectType.MSFBranch: /*MSFBranch*/
                                        var outPort2 = nodeTo.Ports[i] as BaseConnectionPoint;
                                        outPort2.ResultCode =
                                            (uint) ResultCodeForValidateCheck.SlaveUnitNetworkTypeMisMatch;
                                        outPort2.IsValidatedByCustom = false;
                                        break;
                                }

                                continue;
                            }
                        }
                    }

                    #endregion

                    // This call is reached only when the count test passed and no network check
                    // skipped the index. The helper receives port i's primary type together with
                    // both the port object at i and toPort, and its two out values become the
                    // result written just after.
                    GetConnectedToUnitErrorCodes(
                        nodeBranch,
                        networkTypeBranch,
                        bizPartsFrom,
                        bizPartsTo,
                        cpInfo.ConnectionTypeArray[i],
                        fromPort,
                        (BaseConnectionPoint) nodeTo.Ports[i],
                        toPort,
                        out isValidatedByCustom,
                        out resultCode);
                }
                else
                {
                    // A port that failed the count test gets NotSpecified and is left unvalidated,
                    // and no network check or helper call runs for it.
                    resultCode = (int) ResultCodeForValidateCheck.NotSpecified;
                    isValidatedByCustom = false;
                }

                ((BaseConnectionPoint) nodeTo.Ports[i]).ResultCode = (uint) resultCode;
                ((BaseConnectionPoint) nodeTo.Ports[i]).IsValidatedByCustom = isValidatedByCustom;

                //결선 체크 결과에 대한 다른 오브젝트의 연결된 포트에 대한 갱신.
                if (1 == nodeCount && bizPartsFrom.PartsAttributes.ObjectID != bizPartsTo.PartsAttributes.ObjectID)
                {
                    // Mirroring happens only when the nodeCount field is 1 and the two parts have
                    // different object IDs. o and t are the positions of the given ports in each
                    // part's ShapeNode, and the copy is done only on the pass whose index equals
                    // t, so the source port takes the same code and flag as that target port.
                    int o = bizPartsFrom.ShapeNode.Ports.IndexOf(fromPort);
                    int t = bizPartsTo.ShapeNode.Ports.IndexOf(toPort);

                    if (i == t)
                    {
                        ((BaseConnectionPoint) bizPartsFrom.ShapeNode.Ports[o]).ResultCode = (uint) resultCode;
                        ((BaseConnectionPoint) bizPartsFrom.ShapeNode.Ports[o]).IsValidatedByCustom = isValidatedByCustom;

                        // The target's error entry under t is cloned rather than shared, then
                        // stored under the source's index o, replacing an existing entry or adding
                        // a new one. A missing key or a null entry leaves the source's errors as
                        // they were.
                        if (bizPartsTo.ConnectionErrors.ContainsKey(t))
                        {
                            var errResult = bizPartsTo.ConnectionErrors[t];

                            if (null != errResult)
                            {
                                errResult = (LogicalCheckResult) errResult.Clone();

                                if (bizPartsFrom.ConnectionErrors.ContainsKey(o))
                                {
                                    bizPartsFrom.ConnectionErrors[o] = errResult;
                                }
                                else
                                {
                                    bizPartsFrom.ConnectionErrors.Add(o, errResult);
                                }
                            }
                        }
                    }
                }

                // m_CanToCheck ends up holding the validation flag of the index where toPort sits.
                // An index skipped by continue never reaches this line, so a network mismatch on
                // that index leaves m_CanToCheck unchanged.
                if (i == nodeTo.Ports.IndexOf(toPort))
                {
                    m_CanToCheck = isValidatedByCustom;
                }
            }
        }


        /// <summary>
        /// general network to unit connection function.
        /// </summary>
        /// <param name="nodeBranch">link node</param>
        /// <param name="networkTypeBranch">network type</param>
        /// <param name="bizPartsFrom">from bizpart</param>
        /// <param name="bizPartsTo">to bizpart</param>
        /// <param name="nodeTo">to node</param>
        /// <param name="fromPort">link node from port</param>
        /// <param name="toPort">unit to port</param>
        private void CheckConnectedToGeneralUnit(
            Node nodeBranch,
            NetworkType networkTypeBranch,
            IBaseSinglePartsBizService bizPartsFrom,
            IBaseSinglePartsBizService bizPartsTo,
            Node nodeTo,
            BaseConnectionPoint fromPort,
            BaseConnectionPoint toPort)
        {
            // If any of these three arguments is null, the method throws an ArgumentNullException.
            // Unlike CheckConnectedToUnit, this method has no Direct shortcut and judges a single
            // port, index 0 of the target.
            if (null == bizPartsFrom || null == bizPartsTo || null == nodeTo)
            {
                throw new ArgumentNullException();
            }

            var unitFrom = bizPartsFrom.PartsAttributes.GetObject().ObjectType;
            var unitTo = bizPartsTo.PartsAttributes.GetObject().ObjectType;

            // The check proceeds only when the source is an MSFBranch or the target is a
            // BranchUnit. For example, with a SlaveUnit source and a CommUnit target both
            // inequalities hold, so the method returns without writing anything.
            if ((unitFrom != ObjectType.MSFBranch /*MSFBranch*/ &&
                 unitTo != ObjectType.BranchUnit /*BranchUnit*/))
            {
                return;
            }

            bool isNormal = true;
            bool isValidatedByCustom = true;
            int resultCode = (int) ResultCodeForValidateCheck.Normal;
            var nodeCollection = new NodeCollection();
            //---------------------------------------------------------
            // 접속된 포트상태들을 먼저 분석한다
            //---------------------------------------------------------
            foreach (Node nodeItem in (CollectionEx) ((AbstractQnXPartsBizService) bizPartsTo).GetConnectionNodes())
            {
                // The ports do not change inside this loop, so when both are given isNormal is
                // true whatever the cables are. When either port is null, isNormal turns false as
                // soon as any cable names the target as one of its ends, and nothing turns it
                // back. With no connection nodes at all it stays true.
                if (null != fromPort && null != toPort)
                {
                    isNormal = true;
                }
                else
                {
                    // Each connection node's BizService object is cast straight to SCNetworkCable
                    // to read its two end IDs.
                    var connCableObject = ((IBaseShapeIF) nodeItem).BizService.PartsAttributes.GetObject();

                    if (bizPartsTo.PartsAttributes.GetObject().ObjectID ==
                        ((SCNetworkCable) connCableObject).ObjectID1)
                    {
                        isNormal = false;
                    }
                    else if (bizPartsTo.PartsAttributes.GetObject().ObjectID ==
                             ((SCNetworkCable) connCableObject).ObjectID2)
                    {
                        isNormal = false;
                    }
                }
            }

            if (isNormal)
            {
                // The target's type comes from the first entry of its connection-point property,
                // read through nodeTo's BizService, and is paired with nodeTo.Ports[0]. The result
                // of the as-cast is dereferenced directly, so the property has to be present.
                var targetNodeCPType =
                    (((IBaseShapeIF) nodeTo).BizService.PartsAttributes.GetObject().GetPropertyInfo(
                        PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint).ConnectionTypeArray[0];

                // The helper's out values become the code and flag written to port 0 below.
                GetConnectedToGeneralUnitErrorCodes(

                    nodeBranch,
                    networkTypeBranch,
                    bizPartsFrom,
                    bizPartsTo,
                    (ConnectPointType) targetNodeCPType,
                    fromPort,
                    (BaseConnectionPoint) nodeTo.Ports[0],
                    toPort,

                    out isValidatedByCustom,
                    out resultCode);
            }
            else
            {
                // Failing the cable test gives NotSpecified and an unvalidated port 0 without
                // calling the helper.
                resultCode = (int) ResultCodeForValidateCheck.NotSpecified;
                isValidatedByCustom = false;
            }

            ((BaseConnectionPoint) nodeTo.Ports[0]).ResultCode = (uint) resultCode;
            ((BaseConnectionPoint) nodeTo.Ports[0]).IsValidatedByCustom = isValidatedByCustom;

            //결선 체크 결과에 대한 다른 오브젝트의 연결된 포트에 대한 갱신.
            if (1 == nodeCount && bizPartsFrom.PartsAttributes.ObjectID != bizPartsTo.PartsAttributes.ObjectID)
            {
                // Here the source port o is updated whenever nodeCount is 1 and the parts differ.
                // There is no index gate as in CheckConnectedToUnit.
                int o = bizPartsFrom.ShapeNode.Ports.IndexOf(fromPort);

                ((BaseConnectionPoint) bizPartsFrom.ShapeNode.Ports[o]).ResultCode = (uint) resultCode;
                ((BaseConnectionPoint) bizPartsFrom.ShapeNode.Ports[o]).IsValidatedByCustom = isValidatedByCustom;

                int t = bizPartsTo.ShapeNode.Ports.IndexOf(toPort);

                // The target's error entry under toPort's index t is cloned and stored under o,
                // either replacing an existing entry or being added. An absent or null entry
                // leaves the source's errors untouched.
                if (bizPartsTo.ConnectionErrors.ContainsKey(t))
                {
                    var errResult = bizPartsTo.ConnectionErrors[t];

                    if (null != errResult)
                    {
                        errResult = (LogicalCheckResult) errResult.Clone();

                        if (bizPartsFrom.ConnectionErrors.ContainsKey(o))
                        {
                            bizPartsFrom.ConnectionErrors[o] = errResult;
                        }
                        else
                        {
                            bizPartsFrom.ConnectionErrors.Add(o, errResult);
                        }
                    }
                }
            }

            // m_CanToCheck follows the result only when toPort is the target's first port. For any
            // other toPort the field keeps its earlier value.
            if (0 == nodeTo.Ports.IndexOf(toPort))
            {
                m_CanToCheck = isValidatedByCustom;
            }
        }

        #endregion connectFunction
    }
}
