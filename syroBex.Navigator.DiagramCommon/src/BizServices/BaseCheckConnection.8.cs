/*
 * Decides whether a diagram link may be made between network parts and the channel ports of a
 * SoftGOT-style destination, and produces an error code and a can-connect flag for each case.
 * CheckConnectedToSoftGOT walks the destination's channel parameters and maps each channel to a
 * port. For each mapped channel it asks GetConnectedToSoftGOTErrorCodes for a verdict, then writes
 * that verdict onto the port and can mirror it onto the source port and its error table. Most
 * verdicts come from CallCheckConnectionForUnitConfig, run with numeric selectors in a fixed order
 * that stops at the first failure. The class fields m_CanToCheck and m_MessageDictionary carry
 * state between these calls, and m_MessageDictionary gathers messages keyed by part ObjectID.
 */
using System;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
    public partial class BaseCheckConnection : IBaseCheckConnection
    {
        #region メソッド
        /// <summary>
        /// 本線と支線がIONetworkである場合のエラーコードを取得します
        /// </summary>
        protected virtual void GetConnectedToNetworkBaseErrorCodesSUBSerial(
            Node nodeBranch,
            NetworkType networkTypeBranch,
            IBaseSinglePartsBizService bizPartsFrom,
            IBaseSinglePartsBizService bizPartsTo,
            BaseConnectionPoint fromPort,
            BaseConnectionPoint toPort,
            BaseConnectionPoint toPortBase,
            ref bool bCanConnection,
            ref int iSetErrorCodes)
        {
            // The destination part's object is cast to SCNetworkBase, so it must be a network
            // object. When either side is not IONetwork, both ref values are left exactly as the
            // caller passed them.
            if (((SCNetworkBase)bizPartsTo.PartsAttributes.GetObject()).NetworkType == NetworkType.IONetwork &&
                networkTypeBranch == NetworkType.IONetwork)
            {
                // This fresh result is replaced by the return value of the check on the next
                // statement.
                LogicalCheckResult res = new LogicalCheckResult();
                res = this.CallCheckConnectionForUnitConfig(
                    10,
                    networkTypeBranch,
                    nodeBranch,
                    bizPartsFrom,
                    bizPartsTo,
                    ConnectPointType.CommUnside,
                    fromPort);

                // Any nonzero result code counts as failure, so the connection is refused with
                // error 3401.
                if (res.ResultCode != 0)
                {
                    iSetErrorCodes = (int)CNDErr.C_SE_ERR_3401; 
                    bCanConnection = false;

                    // The presence test and the entry added below are both keyed on the
                    // destination part's ObjectID.
                    if (!m_MessageDictionary.ContainsKey(bizPartsTo.PartsAttributes.GetObject().ObjectID))
                    {
                        // Only added when the destination ObjectID is not yet a key.
                        m_MessageDictionary.Add(
                            bizPartsTo.PartsAttributes.GetObject().ObjectID,
                            res.ResourceMessage);
                    }
                }
                else
                {
                    // On success both ref values are reset. This overwrites any error the caller
                    // had already stored in them.
                    iSetErrorCodes = 0;
                    bCanConnection = true;
                }
            }
        }

        /// <summary>
        /// Checks each channel of the destination's GOT parameter and records a code and a validity
        /// flag on the destination port that the channel maps to. It also updates m_CanToCheck for
        /// the channel that maps to toPort, which GetConnectedToSoftGOTErrorCodes later reads in
        /// its EGOTUNIT case.
        /// </summary>
        private void CheckConnectedToSoftGOT(Node nodeBranch, NetworkType networkTypeBranch, IBaseSinglePartsBizService bizPartsFrom, IBaseSinglePartsBizService bizPartsTo, Node nodeTo, BaseConnectionPoint fromPort, BaseConnectionPoint toPort)
        {
            // toPort and nodeBranch are not checked here. A null toPort still reaches the IndexOf
            // calls below.
            if (bizPartsFrom==null ||bizPartsTo==null || nodeTo==null)
            {
                // The exception carries no parameter name, so it does not say which of the three
                // arguments was null.
                throw new ArgumentNullException();
            }

            // A destination with no GOT parameter or no channel array returns early, leaving its
            // ports, the source port and m_CanToCheck unchanged.
            SCParameterGOT parameterGOT = (SCParameterGOT)bizPartsTo.PartsAttributes.GetObject().GetParameterInfo(ParameterType.EPARAMETERGOT);
            if (parameterGOT == null || parameterGOT.CHArray==null)
            {
                return;
            }
            // These start values are reset for each mapped channel, so one channel's verdict never
            // carries over into the next.
            bool bCanToNode = true;
            int iResCodesNode = 1;
            int ii = 0;
            foreach (SCParameterCH parameterCH in parameterGOT.CHArray)
            {
                // A channel whose ConnectPointPos is 0 is skipped completely: no check runs and no
                // port is written for it.
                if (parameterCH.ConnectPointPos!=0)
                {
                    // ConnectPointPos is 1-based. For example, a position of 3 gives ii = 2, which
                    // selects nodeTo.Ports[2].
                    ii = (int)(parameterCH.ConnectPointPos - 1);
                    bCanToNode = true;
                    iResCodesNode = 1;
                    // A channel that is unassigned (ConnectionObjectID 0), or that maps to the
                    // port now being connected, is checked in full. Note that the mapped port is
                    // passed as toPort and the real target port as toPortBase.
                    if (parameterCH.ConnectionObjectID==0 || ii==nodeTo.Ports.IndexOf(toPort))
                    {
                        //chのオプションと配線先をチェック
                        GetConnectedToSoftGOTErrorCodes(nodeBranch, networkTypeBranch, bizPartsFrom, bizPartsTo, parameterCH, fromPort, (BaseConnectionPoint)nodeTo.Ports[ii], toPort, out bCanToNode, out iResCodesNode);
                    }
                    else
                    {
                        // A channel that is already assigned elsewhere and maps to a different
                        // port is marked with error 3001 without running any check.
                        iResCodesNode = (int)CNDErr.C_SE_ERR_3001;
                        bCanToNode = false;
                    }

                    ((BaseConnectionPoint)nodeTo.Ports[ii]).ResultCode = (uint)iResCodesNode;
                    ((BaseConnectionPoint)nodeTo.Ports[ii]).IsValidatedByCustom = bCanToNode;

                    //まだ接続されていないコネクションポイント描画のためにbizpartsFromのrefresh
                    if (nodeCount == 1 &&
                        bizPartsFrom.PartsAttributes.ObjectID != bizPartsTo.PartsAttributes.ObjectID)
                    {
                        // Both indexes are looked up on the parts' ShapeNode port lists. The
                        // source port is updated only when the current channel maps to the target
                        // port's index.
                        int portIndexFrom = bizPartsFrom.ShapeNode.Ports.IndexOf(fromPort);
                        int portIndexTo = bizPartsTo.ShapeNode.Ports.IndexOf(toPort);
                        if(ii==portIndexTo)
                        {
                            ((BaseConnectionPoint)bizPartsFrom.ShapeNode.Ports[portIndexFrom]).ResultCode = (uint)iResCodesNode;
                            ((BaseConnectionPoint)bizPartsFrom.ShapeNode.Ports[portIndexFrom]).IsValidatedByCustom = bCanToNode;

                            // The entry for the destination port may have been added by
                            // GetConnectedToSoftGOTErrorCodes during this same pass.
                            if (bizPartsTo.ConnectionErrors.ContainsKey(portIndexTo))
                            {
                                //bizpartsFrom（子機器）用のエラーメッセージを作成
                                LogicalCheckResult tmpres = bizPartsTo.ConnectionErrors[portIndexTo];
                                if (tmpres!=null)
                                {
                                    // The clone, not the destination's own entry object, is what
                                    // gets stored for the source port.
                                    tmpres = (LogicalCheckResult)tmpres.Clone();
                                    // An existing entry for the source port index is replaced, and
                                    // a missing one is added, so the source keeps one entry per
                                    // port.
                                    if (bizPartsFrom.ConnectionErrors.ContainsKey(portIndexFrom))
                                    {
                                        bizPartsFrom.ConnectionErrors[portIndexFrom] = tmpres;
                                    }
                                    else
                                    {
                                        bizPartsFrom.ConnectionErrors.Add(portIndexFrom, tmpres);
                                    }
                                }
                            }
                        }
                    }

                    // m_CanToCheck changes only for the channel that maps to toPort. If no channel
                    // maps there, it keeps its earlier value.
                    if (ii == nodeTo.Ports.IndexOf(toPort))
                    {
                        // The call on the line above already read m_CanToCheck, so this new value
                        // is seen only by later channels or later calls.
                        m_CanToCheck = bCanToNode;
                    }
                }
            }
        }

        /// <summary>
        /// Returns a code and a flag for one SoftGOT channel, choosing the case by the source
        /// part's object type. Some failures also record message elements in the destination's
        /// ConnectionErrors or in m_MessageDictionary.
        /// </summary>
        private void GetConnectedToSoftGOTErrorCodes(
            Node nodeBranch,
            NetworkType networkTypeBranch,
            IBaseSinglePartsBizService bizPartsFrom,
            IBaseSinglePartsBizService bizPartsTo,
            SCParameterCH parameterCH,
            BaseConnectionPoint fromPort,
            BaseConnectionPoint toPort,
            BaseConnectionPoint toPortBase,
            out bool bCanConnection,
            out int iSetErrorCodes)
        {
            
            // These defaults stay in place on any path that does not assign them. Examples are an
            // object type with no case below, a null result, and a PLC network type that no branch
            // handles.
            iSetErrorCodes = 1;
            bCanConnection = false;
            ConnectPointType conntype = ConnectPointType.CCLink;
            LogicalCheckResult res = new LogicalCheckResult();
            // The connect-point type comes from the business service that owns toPort. Here toPort
            // is the channel's mapped port, not necessarily the target.
            conntype = ((BasePartsBizService)((IBaseShapeIF)toPort.Container).BizService).GetConnectPointType(toPort);
            switch (bizPartsFrom.PartsAttributes.GetObject().ObjectType)//同一モデルのため、いずれのbizPartsでもいいが、他のCheck関数に合わせてFROMを使用
            {
                // A PLC source is judged by pairing the channel's network type with the branch's
                // network type.
                case ObjectType.PLC:
                    // When both the channel and the branch are Com, the link is accepted with no
                    // further check.
                    if (GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.Com &&
                        networkTypeBranch == NetworkType.Com)
                    {
                        iSetErrorCodes = (int)CNDErr.NORMAL;
                        bCanConnection = true;
                    }
                    else if (GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.IONetwork &&
                        networkTypeBranch == NetworkType.IONetwork)
                    {
                        // When both are IONetwork, three unit-config checks run in order: selector
                        // 1, then 24, then 10. The first one that fails decides the error and
                        // returns.
                        res = this.CallCheckConnectionForUnitConfig(
                            1,
                            networkTypeBranch,
                            nodeBranch,
                            bizPartsFrom,
                            bizPartsTo,
                            conntype,
                            fromPort);

                        if (res.ResultCode != 0)
                        {
                            // A failure of the first check always maps to error 3002, whatever
                            // result code it gave.
                            iSetErrorCodes = (int)CNDErr.C_SE_ERR_3002;
                            bCanConnection = false;
                            return;
                        }

                        res = this.CallCheckConnectionForUnitConfig(
                            24,
                            networkTypeBranch,
                            nodeBranch,
                            bizPartsFrom,
                            bizPartsTo,
                            conntype,
                            fromPort);

                        if (res.ResultCode != (uint)CNDErr.C_NORMAL)
                        {
                            // A failure of the second check passes its own result code through
                            // unchanged.
                            iSetErrorCodes = (int)res.ResultCode;
                            bCanConnection = false;
                            LogicalCheckResult check = new LogicalCheckResult();

                            // The stored message holds every element of the result plus a second
                            // copy of element 1, so the result needs at least two elements. It is
                            // keyed by toPort's index in its container.
                            check.MessageElementArray.AddRange(res.MessageElementArray);
                            check.MessageElementArray.Add(res.MessageElementArray[1]);
                            bizPartsTo.ConnectionErrors.Add(toPort.Container.Ports.IndexOf(toPort), check);

                            return;
                        }

                        res = this.CallCheckConnectionForUnitConfig(
                            10,
                            networkTypeBranch,
                            nodeBranch,
                            bizPartsFrom,
                            bizPartsTo,
                            ConnectPointType.CommUnside,
                            fromPort);

                        if (res.ResultCode != 0)
                        {
                            // A failure of the third check gives error 3402. Its message is keyed
                            // by the source part's ObjectID, and only the first message for that
                            // ID is kept.
                            iSetErrorCodes = (int)CNDErr.C_SE_ERR_3402; 
                            bCanConnection = false;

                            if (!m_MessageDictionary.ContainsKey(bizPartsFrom.PartsAttributes.GetObject().ObjectID))
                            {
                                m_MessageDictionary.Add(
                                    bizPartsFrom.PartsAttributes.GetObject().ObjectID,
                                    res.ResourceMessage);
                            }
                            return;
                        }

                        iSetErrorCodes = (int)CNDErr.C_NORMAL;
                        bCanConnection = true;
                    }
                    //SoftGOT用2本の枝線は接続不可
                    else if(GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.Com&&
                        networkTypeBranch == NetworkType.IONetwork||
                        GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.IONetwork&&
                        networkTypeBranch == NetworkType.Com)
                    {
                        // One channel and one branch of different kinds (Com with IONetwork) are
                        // refused with error 3009. Here the break leaves the switch.
                        iSetErrorCodes = (int)CNDErr.C_SE_ERR_3009;
                        bCanConnection = false;
                        break;
                    }
                    else
                    {
                        // In the remaining case, the source object's own network type decides
                        // which check runs. Any type other than the three named keeps the defaults
                        // of 1 and false.
                        SCNetworkBase scnw= (SCNetworkBase)bizPartsFrom.PartsAttributes.SCObject;
                        if(scnw.NetworkType==NetworkType.CCLinkNetwork)
                        {
                            res = this.CallCheckConnectionForUnitConfig(
                                16,
                                networkTypeBranch,
                                nodeBranch,
                                bizPartsFrom,
                                bizPartsTo,
                                ConnectPointType.CCLink,
                                fromPort);

                            // A null result skips both assignments, so the defaults of 1 and false
                            // remain.
                            if (res != null)
                            {
                                if (res.ResultCode != 0)
                                {
                                    // A failed CC-Link check gives error 3011. The MelsecNet
                                    // branch below uses 3016 for its failure instead.
                                    iSetErrorCodes = (int)CNDErr.C_SE_ERR_3011;
                                    bCanConnection = false;
                                    break;
                                }

                                iSetErrorCodes = (int)CNDErr.C_NORMAL;
                                bCanConnection = true;
                            }
                        }
                        else if(scnw.NetworkType==NetworkType.MelsecNet_10T||
                            scnw.NetworkType==NetworkType.MelsecNetH_P2P)
                        {
                            res = this.CallCheckConnectionForUnitConfig(
                                18,
                                networkTypeBranch,
                                nodeBranch,
                                bizPartsFrom,
                                bizPartsTo,
                                ConnectPointType.CCLink,
                                fromPort);

                            if (res != null)
                            {
                                if (res.ResultCode != 0)
                                {
                                    iSetErrorCodes = (int)CNDErr.C_SE_ERR_3016;
                                    bCanConnection = false;
                                    break;
                                }

                                iSetErrorCodes = (int)CNDErr.C_NORMAL;
                                bCanConnection = true;
                            }
                        }
                    }
                    break;

                case ObjectType.EGOTUNIT:
                    // When source and destination are the same object, the verdict depends on the
                    // ports and on m_CanToCheck. For a different object, it depends on the
                    // channel's network type.
                    if (bizPartsFrom.PartsAttributes.GetObject().ObjectID == bizPartsTo.PartsAttributes.GetObject().ObjectID)
                    {
                        if (fromPort != null && toPortBase != null)
                        {
                            // m_CanToCheck holds the verdict from an earlier channel or call, not
                            // from the channel being checked now.
                            if (m_CanToCheck)
                            {
                                iSetErrorCodes = (int)CNDErr.NORMAL;
                                bCanConnection = true;
                            }
                            else
                            {
                                // toPortBase is the real target port. When its owner differs from
                                // the source, the code is NORMAL but the connection is still
                                // refused. When its owner is the same, the result is error 3101.
                                if (bizPartsFrom.PartsAttributes.GetObject().ObjectID != ((IBaseShapeIF)toPortBase.Container).BizService.PartsAttributes.GetObject().ObjectID)
                                {
                                    iSetErrorCodes = (int)CNDErr.NORMAL;
                                    bCanConnection = false;
                                }
                                else
                                {
                                    iSetErrorCodes = (int)CNDErr.C_SE_ERR_3101;
                                    bCanConnection = false;
                                }
                            }
                        }
                        else
                        {
                            // Without both ports, the link is allowed only when the two port
                            // indexes match. A missing fromPort gives the same error code as a
                            // mismatch.
                            if (fromPort != null && fromPort.Container.Ports.IndexOf(fromPort) == toPort.Container.Ports.IndexOf(toPort))//fromポートとトポートを比較
                            {
                                iSetErrorCodes = (int)CNDErr.NORMAL;
                                bCanConnection = true;
                            }
                            else
                            {
                                iSetErrorCodes = (int)CNDErr.C_SE_ERR_3101;
                                bCanConnection = false;
                            }
                        }
                    }
                    else
                    {
                        // The source unit's series, class, detail and type decide this test. Both
                        // branches map the network types the same way.
                        if (((BaseModel)Model).UtilitiesManager.IsSoftGOT(
                            bizPartsFrom.PartsAttributes.SCObject.UnitSeries,
                            bizPartsFrom.PartsAttributes.SCObject.UnitClass,
                            bizPartsFrom.PartsAttributes.SCObject.UnitClassDetail,
                            bizPartsFrom.PartsAttributes.SCObject.UnitType))
                        {
                            if (GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.Com &&
                            networkTypeBranch == NetworkType.Com ||
                            GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.IONetwork &&
                            networkTypeBranch == NetworkType.IONetwork)
                            {
                                // A channel whose network type matches the branch gets 3008, and a
                                // mismatch gets 3009. The connection is refused in every case
                                // where the objects differ.
                                iSetErrorCodes = (int)CNDErr.C_SE_ERR_3008;
                                bCanConnection = false;
                            }
                            else
                            {
                                iSetErrorCodes = (int)CNDErr.C_SE_ERR_3009;
                                bCanConnection = false;
                            }
                        }
                        else 
                        {
                            if (GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.Com &&
                                networkTypeBranch == NetworkType.Com ||
                                GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.IONetwork &&
                                networkTypeBranch == NetworkType.IONetwork
                                )
                            {
                                iSetErrorCodes = (int)CNDErr.C_SE_ERR_3008;
                                bCanConnection = false;
                            }
                            else
                            {
                                iSetErrorCodes = (int)CNDErr.C_SE_ERR_3009;
                                bCanConnection = false;
                            }
                        }
                    }
                    break;

                case ObjectType.IF:
                case ObjectType.IF2:
                case ObjectType.CF:
                    // Interface-type sources run a unit-config check for Com/Com and for
                    // IONetwork/IONetwork. A failing check passes its own result code through.
                    if (GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.Com &&
                        networkTypeBranch == NetworkType.Com)
                    {
                        // The Com check runs with no network type and no connect-point type, so
                        // only the parts and the branch node are compared.
                        res = this.CallCheckConnectionForUnitConfig(
                            12,
                            NetworkType.ENONETWORKTYPE,
                            nodeBranch,
                            bizPartsFrom,
                            bizPartsTo,
                            ConnectPointType.None,
                            fromPort);

                        if (res.ResultCode == (uint)CNDErr.C_NORMAL)
                        {
                            iSetErrorCodes = (int)CNDErr.NORMAL;
                            bCanConnection = true;
                        }
                        else
                        {
                            iSetErrorCodes = (int)res.ResultCode;
                            bCanConnection = false;
                        }
                    }
                    else if (GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.IONetwork &&
                        networkTypeBranch == NetworkType.IONetwork)
                    {
                        res = this.CallCheckConnectionForUnitConfig(
                            25,
                            NetworkType.IONetwork,
                            nodeBranch,
                            bizPartsFrom,
                            bizPartsTo,
                            conntype,
                            fromPort);

                        if (res.ResultCode == (uint)CNDErr.C_NORMAL)
                        {
                            iSetErrorCodes = (int)CNDErr.NORMAL;
                            bCanConnection = true;
                        }
                        else
                        {
                            iSetErrorCodes = (int)res.ResultCode;
                            bCanConnection = false;
                            LogicalCheckResult check = new LogicalCheckResult();
                            check.MessageElementArray.AddRange(res.MessageElementArray);
                            // This repeats element 0, while the PLC path repeats element 1. So
                            // this path needs at least one message element.
                            check.MessageElementArray.Add(res.MessageElementArray[0]);
                            bizPartsTo.ConnectionErrors.Add(toPort.Container.Ports.IndexOf(toPort), check);
                        }
                    }
                    else
                    {
                        // Only the code is set here. bCanConnection keeps its default of false.
                        iSetErrorCodes = (int)CNDErr.C_SE_ERR_3009;                                            
                    }
                    break;
                case ObjectType.ECCLINKUNIT:
                    // A CC-Link unit source accepts only an IONetwork channel on an IONetwork
                    // branch, and runs no unit-config check for it.
                    if (GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.IONetwork &&
                        networkTypeBranch == NetworkType.IONetwork)
                    {
                        iSetErrorCodes = (int)CNDErr.C_NORMAL;
                        bCanConnection = true;
                    }
                    else
                    {
                        // Any other pairing gets error 3009. The flag keeps its default of false.
                        iSetErrorCodes = (int)CNDErr.C_SE_ERR_3009;
                    }
                    break;
            }
        }
        #endregion
    }
}
