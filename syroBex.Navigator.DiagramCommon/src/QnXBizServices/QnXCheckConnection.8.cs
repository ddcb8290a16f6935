/*
 * Decides whether a network cable branch may join two diagram parts, and reports the outcome
 * through a pass flag and a numeric result code. It branches on the object type of the "from"
 * part, then on the connect point type and the branch's network type. Simple pairings are accepted
 * or rejected directly. Other pairings go to the model's control diagram (CheckUnitConnect) or to
 * the class's allocation checks (CanAllocate…, CheckUnitMultiAvailability). Detailed failures are
 * stored in the target part's ConnectionErrors under the target port's index, or in
 * m_MessageDictionary under the source object's ID, where later code can read them.
 */
using System;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.MSFData;
using System.Windows.Forms;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    public partial class QnXCheckConnection : IBaseCheckConnection
    {
        /// <summary>
        /// Both out values are assigned on every path that returns normally. A code of 0x0000
        /// usually comes with true. One cable case below returns 0x0000 with false, so callers must
        /// read bCanConnection rather than infer success from the code.
        /// </summary>
        private void GetConnectedToUnitErrorCodes(Node nodeBranch, NetworkType networkTypeBranch,
                                                IBaseSinglePartsBizService bizPartsFrom, IBaseSinglePartsBizService bizPartsTo,
                                                ConnectPointType connectPointType, BaseConnectionPoint fromPort,
                                                BaseConnectionPoint toPort, BaseConnectionPoint toPortBase, out bool bCanConnection, out int iSetErrorCodes)
        {

            // These defaults are what SerialBus, AC, Line and any unlisted object type return,
            // since those cases assign nothing.
            iSetErrorCodes = 0x0001;
            bCanConnection = false;

            // Each CheckUnitConnect call below replaces this instance through its out parameter,
            // so the initial object is only read when no call happens.
            LogicalCheckResult logicalCheck = new LogicalCheckResult();

            // Both port types are computed up front for every object type. The chain of casts
            // throws InvalidCastException if a port, its container or its biz service is not of
            // the expected type. These per-port types only feed the parameter builders and
            // allocation checks; the switch itself tests the connectPointType argument.
            ConnectPointType fromPortType = ((AbstractQnXPartsBizService)((IBaseShapeIF)((AnchoringPrimitive)fromPort).Container).BizService).GetConnectPointType(fromPort);
            ConnectPointType toPortType = ((AbstractQnXPartsBizService)((IBaseShapeIF)((AnchoringPrimitive)toPort).Container).BizService).GetConnectPointType(toPort);

            // The source part's object type selects the rule set. Each case sets both outputs and
            // then leaves the switch.
            switch (bizPartsFrom.PartsAttributes.GetObject().ObjectType)
            {
                case ObjectType.EUNIT:
                    // These port/network pairings are accepted outright, with no capacity or
                    // configuration check.
                    if ((connectPointType == ConnectPointType.Output &&
                            (networkTypeBranch == NetworkType.MELSECNET_10)) ||
                        (connectPointType == ConnectPointType.LAN &&
                            networkTypeBranch == NetworkType.EETHERNET) ||
                        (connectPointType == ConnectPointType.CCClinkNet &&
                            networkTypeBranch == NetworkType.ECC_IE_FIELD) ||
                        (connectPointType == ConnectPointType.CCClinkRE &&
                            networkTypeBranch == NetworkType.ECC_LINK) ||
                        (connectPointType == ConnectPointType.CCIeRE &&
                            networkTypeBranch == NetworkType.CCIeBuiltin))
                    {
                        iSetErrorCodes = 0x0000;
                        bCanConnection = true;
                    }
                    else if (connectPointType == ConnectPointType.CCIeControl &&
                        networkTypeBranch == NetworkType.ECC_IE_CONTROL)
                    {
                        QnXModel mdl;
                        mdl = (QnXModel)this.Model;

                        // The rule selector 10 is passed unchanged. Each side's parameters come
                        // from its own biz service and the port type computed for that side.
                        mdl.QnXControlDiagram.CheckUnitConnect(10, networkTypeBranch, ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID,
                                                                GetCheckConnectionForUnitConfigParam(bizPartsFrom, fromPortType),
                                                                GetCheckConnectionForUnitConfigParam(bizPartsTo, toPortType),
                                                                out logicalCheck);

                        if (0x0000 == logicalCheck.ResultCode)
                        {
                            iSetErrorCodes = 0x0000;
                            bCanConnection = true;
                        }
                        else if (0x3401 == logicalCheck.ResultCode)
                        {
                            // Only this result code records a message. The message is keyed by the
                            // source object's ID, and element 0 must exist in the result's message
                            // list.
                            iSetErrorCodes = (int)logicalCheck.ResultCode;
                            bCanConnection = false;
                            // The guard keeps the first message stored for an object ID and
                            // ignores later ones for the same ID.
                            if (!m_MessageDictionary.ContainsKey(bizPartsFrom.PartsAttributes.GetObject().ObjectID))
                            {
                                m_MessageDictionary.Add(bizPartsFrom.PartsAttributes.GetObject().ObjectID, logicalCheck.MessageElementArray[0]);
                            }
                        }
                        else
                        {
                            iSetErrorCodes = (int)logicalCheck.ResultCode;
                            bCanConnection = false;
                        }
                    }
                    else if (connectPointType == ConnectPointType.CCIeTSNRE &&
                        networkTypeBranch == NetworkType.CCIeTNetwork)
                    {
                        // Success is set first and is overturned only by a non-null result with a
                        // nonzero code. A null result from CanAllocateCCLinkConfig therefore still
                        // counts as a pass.
                        iSetErrorCodes = 0x0000;
                        bCanConnection = true;

                        SCNetworkBase scNetworkBase1 = (SCNetworkBase)bizPartsFrom.PartsAttributes.SCObject;
                        SCObject childObj1 = bizPartsTo.PartsAttributes.SCObject;
                        SCNetworkCable scNetworkCable1 = (SCNetworkCable)((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.SCObject;

                        LogicalCheckResult logicalCheckResult = this.CanAllocateCCLinkConfig(scNetworkBase1, childObj1, null, fromPortType, toPortType, scNetworkCable1);
                        if (logicalCheckResult != null && logicalCheckResult.ResultCode != 0)
                        {
                            iSetErrorCodes = (int)logicalCheckResult.ResultCode;
                            bCanConnection = false;
                        }
                    }
                    else if (connectPointType == ConnectPointType.CCIeField)
                    {
                        // Only these two branch network types are allowed for a CCIeField point.
                        // Any other branch type gets 0x3009 in the else below.
                        if (networkTypeBranch == NetworkType.ECC_IE_FIELD ||
                            networkTypeBranch == NetworkType.CcIeFieldNonEb)
                        {
                            iSetErrorCodes = 0x0000;
                            bCanConnection = true;

                            int baseErrorCd = 0;
                            SCNetworkBase scNetworkBase1 = (SCNetworkBase)bizPartsFrom.PartsAttributes.SCObject;
                            SCObject childObj1 = bizPartsTo.PartsAttributes.SCObject;
                            SCNetworkCable scNetworkCable1 = (SCNetworkCable)((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.SCObject;

                            // baseErrorCd follows the source unit's own network type, not the
                            // branch's. For example, an ECC_IE_FIELD branch on a CcIeFieldNonEb
                            // unit gives 20. If the unit's type is neither of the two, the value
                            // stays 0.
                            if (scNetworkBase1.NetworkType == NetworkType.ECC_IE_FIELD)
                            {
                                baseErrorCd = 19;
                            }
                            else if (scNetworkBase1.NetworkType == NetworkType.CcIeFieldNonEb)
                            {
                                baseErrorCd = 20;
                            }

                            LogicalCheckResult logicalCheckResult =
                                    this.CanAllocateUnitConfig(scNetworkBase1, childObj1, null, fromPortType, toPortType,
                                                                scNetworkCable1, networkTypeBranch, baseErrorCd);
                            // Unlike the TSN branch above, a null result here is a failure and
                            // restores the default code 0x0001.
                            if (logicalCheckResult == null)
                            {
                                iSetErrorCodes = 0x0001;
                                bCanConnection = false;
                            }
                            else if (logicalCheckResult.ResultCode != 0)
                            {
                                // When baseErrorCd is 20, any nonzero result is replaced by 0x3503
                                // whatever the original code. A fresh message is then stored for
                                // the target port.
                                if (20 == baseErrorCd)
                                {
                                    iSetErrorCodes = 0x3503;

                                    LogicalCheckResult chk = new LogicalCheckResult();
                                    // The literal and the child object's name become the two
                                    // message elements, in that order.
                                    chk.MessageElementArray.Add("1.74C");
                                    chk.MessageElementArray.Add(childObj1.ObjectName);
                                    int errorKey = bizPartsTo.ShapeNode.Ports.IndexOf(toPort);
                                    bizPartsTo.ConnectionErrors.Add(errorKey, chk);
                                }
                                else if (0x3021 == logicalCheckResult.ResultCode)
                                {
                                    // ポート番号異常にする
                                    logicalCheckResult.ResultCode = 0x3019;
                                    // The code is rewritten both in the result object and in the
                                    // output, so either one reports 0x3019 instead of 0x3021.
                                    iSetErrorCodes = 0x3019;
                                }
                                else
                                {
                                    iSetErrorCodes = (int)logicalCheckResult.ResultCode;
                                    if (iSetErrorCodes == 0x3504)
                                    {
                                        // CCIeField連動の接続数オーバー
                                        LogicalCheckResult chk = new LogicalCheckResult();
                                        // The messages are copied into a new result, so the stored
                                        // entry does not share the allocation result object.
                                        for (int i = 0; i < logicalCheckResult.MessageElementArray.Count; i++)
                                        {
                                            chk.MessageElementArray.Add(logicalCheckResult.MessageElementArray[i]);
                                        }
                                        // The key is the position of toPort within the target
                                        // part's shape node ports. The same port gets the same key
                                        // on every check.
                                        int errorKey = bizPartsTo.ShapeNode.Ports.IndexOf(toPort);
                                        bizPartsTo.ConnectionErrors.Add(errorKey, chk);
                                    }
                                }
                                // Every nonzero result on this path ends in refusal, whichever
                                // code was chosen above.
                                bCanConnection = false;
                            }
                        }
                        else
                        {
                            // The connect point is CCIeField but the branch is another network
                            // type.
                            iSetErrorCodes = 0x3009;
                            bCanConnection = false;
                        }
                    }
                    else if (connectPointType == ConnectPointType.CCIeField_Multi &&
                        networkTypeBranch == NetworkType.CCIeFieldBasic)
                    {
                        // 中間スロットの接続の場合はポートに接続できるケーブル数をチェックする
                        if (toPort.ConnectionsLimit != 1)
                        {
                            // A port that takes more than one cable needs a capacity check against
                            // this branch's cable. A failure is reported as 0x3001.
                            bCanConnection = CheckUnitMultiAvailability(networkTypeBranch, toPort,
                                                                            (SCNetworkCable)((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.SCObject);
                            if (!bCanConnection)
                            {
                                iSetErrorCodes = 0x3001;
                            }
                            else
                            {
                                iSetErrorCodes = 0x0000;
                            }
                        }
                        else
                        {
                            // A port limited to one cable is accepted on a CCIeFieldBasic branch
                            // without counting connections.
                            iSetErrorCodes = 0x0000;
                            bCanConnection = true;
                        }
                    }
                    else if (connectPointType == ConnectPointType.RIOObServer &&
                        networkTypeBranch == NetworkType.RioObServer)
                    {
                        iSetErrorCodes = 0x0000;
                        bCanConnection = true;

                        int baseErrorCd = 0;
                        SCNetworkBase scNetworkBase1 = (SCNetworkBase)bizPartsFrom.PartsAttributes.SCObject;
                        SCObject childObj1 = bizPartsTo.PartsAttributes.SCObject;
                        SCNetworkCable scNetworkCable1 = (SCNetworkCable)((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.SCObject;

                        // The value 22 is fixed here and does not depend on the unit's network
                        // type, unlike the CCIeField branch.
                        baseErrorCd = 22;

                        // Both port types are forced to RIOObServer here, instead of the types
                        // computed for the actual ports.
                        LogicalCheckResult logicalCheckResult =
                            this.CanAllocateUnitConfigForCCIEControl(scNetworkBase1, childObj1, null,
                                                                        ConnectPointType.RIOObServer, ConnectPointType.RIOObServer,
                                                                        scNetworkCable1, networkTypeBranch, baseErrorCd);
                        // As in the TSN branch, a null result leaves the optimistic success in
                        // place.
                        if (logicalCheckResult != null && logicalCheckResult.ResultCode != 0)
                        {
                            iSetErrorCodes = (int)logicalCheckResult.ResultCode;
                            bCanConnection = false;
                            if (0x3504 == iSetErrorCodes)
                            {
                                // CCIeField連動の接続数オーバー
                                LogicalCheckResult chk = new LogicalCheckResult();
                                for (int i = 0; i < logicalCheckResult.MessageElementArray.Count; i++)
                                {
                                    chk.MessageElementArray.Add(logicalCheckResult.MessageElementArray[i]);
                                }
                                // The key is built the same way as in the CCIeField branch, so
                                // both paths store errors for a port under the same index.
                                int errorKey = bizPartsTo.ShapeNode.Ports.IndexOf(toPort);
                                bizPartsTo.ConnectionErrors.Add(errorKey, chk);
                            }
                        }
                    }
                    else if (connectPointType == ConnectPointType.CCIeField_Multi &&
                        networkTypeBranch == NetworkType.MELSECNET_10)
                    {
                        // 中間スロットの接続の場合はポートに接続できるケーブル数をチェックする
                        if (toPort.ConnectionsLimit != 1)
                        {
                            // The MELSECNET_10 variant runs the same capacity check as the
                            // CCIeFieldBasic branch for multi-cable ports.
                            bCanConnection = CheckUnitMultiAvailability(networkTypeBranch, toPort,
                                                                            (SCNetworkCable)((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.SCObject);
                            if (!bCanConnection)
                            {
                                iSetErrorCodes = 0x3001;
                            }
                            else
                            {
                                iSetErrorCodes = 0x0000;
                            }
                        }
                        else
                        {
                            // Unlike the CCIeFieldBasic branch, a single-cable port is refused
                            // here with 0x3009.
                            iSetErrorCodes = 0x3009;
                            bCanConnection = false;
                        }
                    }
                    else
                    {
                        // Any other connect point and branch network pairing on a unit is refused.
                        iSetErrorCodes = 0x3009;
                        bCanConnection = false;
                    }
                    break;
                case ObjectType.EGOTUNIT:
                    // A general GOT is accepted before any port or network test runs.
                    if (IsGeneralGot(bizPartsFrom.PartsAttributes.GetObject()))
                    {
                        iSetErrorCodes = 0x0000;
                        bCanConnection = true;
                    }
                    else if ((connectPointType == ConnectPointType.Output &&
                            networkTypeBranch == NetworkType.MELSECNET_10) ||
                        (connectPointType == ConnectPointType.LAN &&
                            networkTypeBranch == NetworkType.EETHERNET) ||
                        ((connectPointType == ConnectPointType.Input ||
                            connectPointType == ConnectPointType.CCClinkNet ||
                            connectPointType == ConnectPointType.CCClinkNode ||
                            connectPointType == ConnectPointType.CCClinkRE ||
                            connectPointType == ConnectPointType.CCIeNode ||
                            connectPointType == ConnectPointType.CCIeRE) &&
                            networkTypeBranch == NetworkType.ENONETWORKTYPE))
                    {
                        // This matching group is a refusal. The connect point is converted to a
                        // network type to choose the code: CCIeBuiltin gives 0x3701, and anything
                        // else gives 0x3301.
                        NetworkType portNetworkType = ((AbstractQnXPartsBizService)bizPartsFrom).ConvertToNetworkType(connectPointType);
                        if (NetworkType.CCIeBuiltin == portNetworkType)
                        {
                            iSetErrorCodes = 0x3701;
                        }
                        else
                        {
                            iSetErrorCodes = 0x3301;
                        }
                        bCanConnection = false;

                        LogicalCheckResult chk = new LogicalCheckResult();
                        // The converted network type is stored as a number in ObjectIFType, so the
                        // stored error records which network the port belongs to.
                        chk.ObjectIFType = (uint)portNetworkType;
                        int errorKey = bizPartsTo.ShapeNode.Ports.IndexOf(toPort);
                        bizPartsTo.ConnectionErrors.Add(errorKey, chk);
                    }
                    else if (connectPointType == ConnectPointType.CCIeControl &&
                        networkTypeBranch == NetworkType.ECC_IE_CONTROL)
                    {
                        QnXModel mdl;
                        mdl = (QnXModel)this.Model;
                        SCObject fromObj = bizPartsFrom.PartsAttributes.SCObject;

                        // Soft GOT units get an extra check with selector 25 before the common
                        // check with selector 2.
                        if (((BaseModel)this.Model).UtilitiesManager.IsSoftGOT(fromObj.UnitSeries, fromObj.UnitClass, fromObj.UnitClassDetail, fromObj.UnitType))
                        {
                            mdl.QnXControlDiagram.CheckUnitConnect(25, networkTypeBranch, ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID,
                                                                    GetCheckConnectionForUnitConfigParam(bizPartsFrom, fromPortType),
                                                                    GetCheckConnectionForUnitConfigParam(bizPartsTo, toPortType),
                                                                    out logicalCheck);
                            if (0x0000 == logicalCheck.ResultCode)
                            {
                                iSetErrorCodes = 0x0000;
                                bCanConnection = true;
                            }
                            else
                            {
                                iSetErrorCodes = (int)logicalCheck.ResultCode;
                                bCanConnection = false;

                                LogicalCheckResult chk = new LogicalCheckResult();
                                // The stored list is the original messages plus the first one
                                // repeated at the end. For example, ["a","b"] becomes
                                // ["a","b","a"].
                                chk.MessageElementArray.AddRange(logicalCheck.MessageElementArray);
                                chk.MessageElementArray.Add(logicalCheck.MessageElementArray[0]);
                                // This key comes from toPort's own container, whereas the other
                                // branches index bizPartsTo.ShapeNode.Ports.
                                int errorKey = toPort.Container.Ports.IndexOf(toPort);
                                bizPartsTo.ConnectionErrors.Add(errorKey, chk);
                                // This break leaves the whole switch, so a failed soft GOT check
                                // skips the selector 2 check below.
                                break;
                            }
                        }

                        // Every GOT that reaches this point, soft GOT or not, runs this check. It
                        // overwrites logicalCheck from the first call.
                        mdl.QnXControlDiagram.CheckUnitConnect(2, networkTypeBranch, ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID,
                                                                GetCheckConnectionForUnitConfigParam(bizPartsFrom, fromPortType),
                                                                GetCheckConnectionForUnitConfigParam(bizPartsTo, toPortType),
                                                                out logicalCheck);
                        if (0x0000 == logicalCheck.ResultCode)
                        {
                            iSetErrorCodes = 0x0000;
                            bCanConnection = true;
                        }
                        else
                        {
                            iSetErrorCodes = (int)logicalCheck.ResultCode;
                            bCanConnection = false;
                            int errorKey = toPort.Container.Ports.IndexOf(toPort);
                            // The check result object itself is stored, not a copy as in the other
                            // branches.
                            bizPartsTo.ConnectionErrors.Add(errorKey, logicalCheck);
                        }
                    }
                    else
                    {
                        iSetErrorCodes = 0x3009;
                        bCanConnection = false;
                    }
                    break;
                // SerialBus keeps the defaults 0x0001 and false.
                case ObjectType.SerialBus:
                    break;
                case ObjectType.Cable:
                case ObjectType.LANOpticalFiberCable:
                case ObjectType.LANCoaxialCable:
                    // Cable types are accepted only when both ends belong to the same cable
                    // object. Every path that doesn't break earlier ends at 0x3101 below.
                    if (bizPartsFrom.PartsAttributes.GetObject().ObjectID ==
                            bizPartsTo.PartsAttributes.GetObject().ObjectID)
                    {
                        if (null != fromPort && null != toPortBase)
                        {
                            // When m_CanToCheck is set, a self-connection with both port
                            // references present is accepted immediately.
                            if (m_CanToCheck)
                            {
                                iSetErrorCodes = 0x0000;
                                bCanConnection = true;
                                break;
                            }
                            else if (bizPartsFrom.PartsAttributes.GetObject().ObjectID != ((IBaseShapeIF)toPortBase.Container).BizService.PartsAttributes.GetObject().ObjectID)
                            {
                                // The base port belongs to a different object, so the connection
                                // is refused but the code stays 0x0000.
                                iSetErrorCodes = 0x0000;
                                bCanConnection = false;
                                break;
                            }
                        }
                        else if (fromPort.Container.Ports.IndexOf(fromPort) ==
                            toPort.Container.Ports.IndexOf(toPort))
                        {
                            //同一ケーブルの同じポートには接続できない
                            SCNetworkCable nodeCable = (SCNetworkCable)((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.SCObject;
                            // Any connection on fromPort whose container is the branch cable
                            // itself marks the attempt as a duplicate. The break exits only this
                            // loop, not the switch.
                            for (int i = 0; i < fromPort.Connections.Count; i++)
                            {
                                SCObject branchNode =
                                    ((IBaseShapeIF)fromPort.Connections[i].Container).BizService.PartsAttributes.GetObject();
                                if (nodeCable.ObjectID == branchNode.ObjectID)
                                {
                                    iSetErrorCodes = 0x3101;
                                    bCanConnection = false;
                                    break;
                                }
                            }
                            // This works because the code still holds its starting value 0x0001
                            // unless the loop set 0x3101. For example, with no matching connection
                            // the code becomes 0x0000 and the connection passes.
                            if (0x3101 != iSetErrorCodes)
                            {
                                iSetErrorCodes = 0x0000;
                                bCanConnection = true;
                            }
                            break;
                        }
                    }
                    // This is reached for different cables, different port indexes, or a
                    // self-connection that matched neither inner test.
                    iSetErrorCodes = 0x3101;
                    bCanConnection = false;
                    break;
                // AC and Line also keep the defaults 0x0001 and false.
                case ObjectType.AC:
                    break;
                case ObjectType.Line:
                    break;
                case ObjectType.Accessory:
                    // An accessory can connect only through a CCIeControl point on an
                    // ECC_IE_CONTROL branch.
                    if (connectPointType == ConnectPointType.CCIeControl &&
                        networkTypeBranch == NetworkType.ECC_IE_CONTROL)
                    {
                        iSetErrorCodes = 0x0000;
                        bCanConnection = true;
                    }
                    else
                    {
                        iSetErrorCodes = 0x3009;
                        bCanConnection = false;
                    }
                    break;
                // Unlisted object types are neither accepted nor given a specific code and keep
                // 0x0001.
                default:
                    break;
            }
        }
    }
}
