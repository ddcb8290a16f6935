/*
 * Decides whether a diagram connection between two parts is allowed, and records the outcome as a
 * message code and an acceptance flag. GetConnectedToGOTErrorCodes branches on the source part's
 * ObjectType and compares the network type read from its channel parameter with the branch node's
 * network type. For some pairs it asks QnXModel.QnXControlDiagram.CheckUnitConnect for a
 * unit-level verdict. Detailed results go into bizPartsTo.ConnectionErrors, keyed by port index,
 * and into m_MessageDictionary, keyed by the source ObjectID, where the first entry is kept.
 * CheckConnectedToGeneralGot writes its result onto the first port of the target node. When the
 * target port is that first port, it also stores the result in m_CanToCheck. A later same-part
 * EGOTUNIT check in GetConnectedToGOTErrorCodes reads that flag.
 */
using System;
using syroBex.Navigator.Config;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>
    /// QnX用接続性チェッククラスです。
    /// </summary>
    public partial class QnXCheckConnection : IBaseCheckConnection
    {
        #region private メソッド

        /// <summary>
        /// ネットワークタイプ 同一ネットワークならtrue
        /// 合致してない場合はコードが返却される。
        /// </summary>
        /// <param name="nodeBranch"></param>
        /// <param name="networkTypeBranch"></param>
        /// <param name="bizPartsFrom"></param>
        /// <param name="bizPartsTo"></param>
        /// <param name="parameterCH"></param>
        /// <param name="fromPort"></param>
        /// <param name="toPort"></param>
        /// <param name="toPortBase"></param>
        /// <param name="bCanConnection"></param>
        /// <param name="iSetErrorCodes"></param>
        private void GetConnectedToGOTErrorCodes(Node nodeBranch, NetworkType networkTypeBranch, IBaseSinglePartsBizService bizPartsFrom, IBaseSinglePartsBizService bizPartsTo, SCParameterCH parameterCH, BaseConnectionPoint fromPort, BaseConnectionPoint toPort, BaseConnectionPoint toPortBase, out bool bCanConnection, out int iSetErrorCodes)
        {
            // Both outputs start as 1 and false. Several paths leave them unchanged: BCHB, BCHS,
            // BCHL and the default case, and the two null-result returns in the KB_CINECT case.
            iSetErrorCodes = 1;
            bCanConnection = false;
            // i holds the position of toPort in its node's Ports. That position is the key for
            // entries added to bizPartsTo.ConnectionErrors.
            int i = 0;
            // This instance is replaced by the out argument of every CheckUnitConnect call. The
            // code reads it only after such a call.
            LogicalCheckResult logicalCheckResult = new LogicalCheckResult();

            // Each port's container must be a shape whose BizService is an
            // AbstractQnXPartsBizService. Because the casts use "as", any other type yields null
            // and the GetConnectPointType call throws NullReferenceException. Both point types
            // feed GetCheckConnectionForUnitConfigParam and the bus in/out checks.
            ConnectPointType connectPointTypeFrom = ((fromPort.Container as IBaseShapeIF).BizService as AbstractQnXPartsBizService).GetConnectPointType(fromPort);
            ConnectPointType connectPointTypeTo = ((toPort.Container as IBaseShapeIF).BizService as AbstractQnXPartsBizService).GetConnectPointType(toPort);

            // Each case compares GetNetworkTypeByCSCParameterCH(parameterCH) with
            // networkTypeBranch. Most outcomes return at once. Cases that end in break keep
            // whatever values were last assigned.
            switch (bizPartsFrom.PartsAttributes.GetObject().ObjectType)
            {
                case ObjectType.KB_CINECT:

                    // A C_CINECT channel on a C_CINECT branch is accepted without any unit-level
                    // check.
                    if (((this.GetNetworkTypeByCSCParameterCH(parameterCH) == NetworkType.C_CINECT)
                        && (networkTypeBranch == NetworkType.C_CINECT)))
                    {
                        iSetErrorCodes = ((int)MessageCommon.MessageCode.E_OK);
                        bCanConnection = true;
                        return;
                    }

                    else if (((this.GetNetworkTypeByCSCParameterCH(parameterCH) == NetworkType.B_CINECT)
                            && (networkTypeBranch == NetworkType.B_CINECT)))
                    {
                        // A分岐との接続の可否を判定する
                        // 部品タイプガ A分岐の場合 B-CINECTを全て探す。
                        // CC-Link IEフィールドかの確認 、同一かの確認
                        (this.Model as QnXModel).QnXControlDiagram.CheckUnitConnect(
                            (int)QnXControlDiagram.ConnectType.UNIT_TYPE_CON_MB, //型名に接続可能か判定
                            networkTypeBranch, (nodeBranch as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID,
                            this.GetCheckConnectionForUnitConfigParam(bizPartsFrom, connectPointTypeFrom),
                            this.GetCheckConnectionForUnitConfigParam(bizPartsTo, connectPointTypeTo),
                            out logicalCheckResult);
                        // This is the first of four CheckUnitConnect checks, run in a fixed order:
                        // UNIT_TYPE_CON_MB, UNIT_TYPE_CON_B_CINECT_CNT, UNIT_TYPE_CON_A_BUS, then
                        // UNIT_TYPE_CON_A_MB. A later check runs only if every earlier one
                        // returned E_OK, so the first failing check decides the error code. For
                        // example, if the MB check passes but the count check fails, the result is
                        // E_RETCODE_QNC_B_CINECT_CNT_POINT_OVER.
                        if (logicalCheckResult.ResultCode != (uint)MessageCommon.MessageCode.E_OK)
                        {
                            // 型名に接続出来ません。
                            iSetErrorCodes = ((int)MessageCommon.MessageCode.E_RETCODE_QNC_B_CINECT_BRAB);
                            bCanConnection = false;
                            return;
                        }

                        (this.Model as QnXModel).QnXControlDiagram.CheckUnitConnect(
                            (int)QnXControlDiagram.ConnectType.UNIT_TYPE_CON_B_CINECT_CNT, //型名に接続可能か判定
                            networkTypeBranch, (nodeBranch as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID,
                            this.GetCheckConnectionForUnitConfigParam(bizPartsFrom, connectPointTypeFrom),
                            this.GetCheckConnectionForUnitConfigParam(bizPartsTo, connectPointTypeTo),
                            out logicalCheckResult);
                        // Of the four checks, only a failure of this count check stores its whole
                        // LogicalCheckResult on the target part.
                        if (logicalCheckResult.ResultCode != (uint)MessageCommon.MessageCode.E_OK)
                        {
                            // 代表ユニット以下のネットワークユニットとの接続数が３点を超えました。
                            iSetErrorCodes = ((int)MessageCommon.MessageCode.E_RETCODE_QNC_B_CINECT_CNT_POINT_OVER);
                            bCanConnection = false;

                            // このモーションコントローラのB-CINECTです。の結果をセットする
                            i = toPort.Container.Ports.IndexOf(toPort);
                            bizPartsTo.ConnectionErrors.Add(i, logicalCheckResult);

                            return;
                        }

                        (this.Model as QnXModel).QnXControlDiagram.CheckUnitConnect(
                            (int)QnXControlDiagram.ConnectType.UNIT_TYPE_CON_A_BUS, //型名に接続可能か判定
                            networkTypeBranch, (nodeBranch as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID,
                            this.GetCheckConnectionForUnitConfigParam(bizPartsFrom, connectPointTypeFrom),
                            this.GetCheckConnectionForUnitConfigParam(bizPartsTo, connectPointTypeTo),
                            out logicalCheckResult);
                        if (logicalCheckResult.ResultCode != (uint)MessageCommon.MessageCode.E_OK)
                        {
                            // A-BUSに接続出来ません。
                            iSetErrorCodes = ((int)MessageCommon.MessageCode.E_RETCODE_QNC_A_BRAB_BUS);
                            bCanConnection = false;
                            return;
                        }

                        (this.Model as QnXModel).QnXControlDiagram.CheckUnitConnect(
                            (int)QnXControlDiagram.ConnectType.UNIT_TYPE_CON_A_MB, //型名に接続可能か判定
                            networkTypeBranch, (nodeBranch as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID,
                            this.GetCheckConnectionForUnitConfigParam(bizPartsFrom, connectPointTypeFrom),
                            this.GetCheckConnectionForUnitConfigParam(bizPartsTo, connectPointTypeTo),
                            out logicalCheckResult);
                        // Three outcomes are told apart here. The QCPU point-over code is passed
                        // through and its first message element is remembered. E_OK accepts the
                        // connection. Any other code is returned as is at the end of this block.
                        if (logicalCheckResult.ResultCode == (uint)MessageCommon.MessageCode.E_RETCODE_QNC_A_BRAB_MB_POINT_OVER_QCPU)
                        {
                            // QCPU型のモーションコントローラとの接続数が１点になりました。
                            iSetErrorCodes = ((int)MessageCommon.MessageCode.E_RETCODE_QNC_A_BRAB_MB_POINT_OVER_QCPU);
                            bCanConnection = false;
                            // Only the first message per source ObjectID is kept, so later
                            // failures for the same part do not replace it. Indexing element 0
                            // requires the result to carry at least one message element.
                            if (!m_MessageDictionary.ContainsKey(bizPartsFrom.PartsAttributes.GetObject().ObjectID))
                            {
                                m_MessageDictionary.Add(bizPartsFrom.PartsAttributes.GetObject().ObjectID, logicalCheckResult.MessageElementArray[0]);
                            }

                            return;
                        }

                        else if (logicalCheckResult.ResultCode == (uint)MessageCommon.MessageCode.E_OK)
                        {
                            iSetErrorCodes = ((int)MessageCommon.MessageCode.E_OK);
                            bCanConnection = true;
                            return;

                        }

                        // Example: if the A_MB check returns some other non-OK code, that raw
                        // ResultCode, cast to int, becomes the error code.
                        iSetErrorCodes = (int)logicalCheckResult.ResultCode;
                        bCanConnection = false;
                        return;
                    }
                    // B-CINECTの設定がなかった場合はB-CINECTにつなげられない
                    // QJ72LP25のネットワーク種別をQJ72LP25-A に設定しB-CINECTを接続後にQJ72LP25のネットワーク種別をQJ72LP25-Bにして接続すると 無い訳なので
                    else if ((this.GetNetworkTypeByCSCParameterCH(parameterCH) == NetworkType.UNKOWN))
                    {
                        // 条件はA-BUSのみ
                        if (networkTypeBranch == NetworkType.A_BUS || networkTypeBranch == NetworkType.A_CINECT)
                        {
                            // With an UNKOWN channel, the A_BUS and A_CINECT branches are
                            // accepted. Other branches continue to the J_CINECT test below.
                            iSetErrorCodes = ((int)MessageCommon.MessageCode.E_OK);
                            bCanConnection = true;
                            return;
                        }

                    }

                    // This is a new if rather than an else branch, so every KB_CINECT combination
                    // not returned above reaches it. For example, a C_CINECT channel on a
                    // MELSECNET10 branch arrives here.
                    if ((this.GetNetworkTypeByCSCParameterCH(parameterCH) == NetworkType.J_CINECT)
                        && (networkTypeBranch == NetworkType.J_CINECT))
                    {
                        iSetErrorCodes = ((int)MessageCommon.MessageCode.E_OK);
                        bCanConnection = true;
                        return;
                    }

                    // J-CINECTの対象機種かどうか
                    else if (networkTypeBranch == NetworkType.MELSECNET10)
                    {
                        (this.Model as QnXModel).QnXControlDiagram.CheckUnitConnect(
                            (int)QnXControlDiagram.ConnectType.UNIT_TYPE_CON_J_CINECT, //型名に接続可能か判定
                            NetworkType.MELSECNET10, (nodeBranch as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID,
                            this.GetCheckConnectionForUnitConfigParam(bizPartsFrom, connectPointTypeFrom),
                            this.GetCheckConnectionForUnitConfigParam(bizPartsTo, connectPointTypeTo),
                            out logicalCheckResult);
                        // A null result returns with the initial outputs, 1 and false.
                        if (logicalCheckResult == null)
                        {
                            return;
                        }
                        else if (logicalCheckResult.ResultCode != (uint)MessageCommon.MessageCode.E_OK)
                        {
                            // 型名に接続出来ません
                            iSetErrorCodes = ((int)MessageCommon.MessageCode.E_RETCODE_QNC_J_CINECT_MELSECNET);
                            bCanConnection = false;

                            // Only the message elements are copied into a fresh result. The stored
                            // entry otherwise keeps the field values of a new LogicalCheckResult,
                            // not the check's ResultCode.
                            LogicalCheckResult setLogicalCheckResult = new LogicalCheckResult();
                            for (int iCount = 0; iCount < logicalCheckResult.MessageElementArray.Count; iCount++)
                            {
                                setLogicalCheckResult.MessageElementArray.Add(logicalCheckResult.MessageElementArray[iCount]);
                            }
                            // このモーションコントローラのJ-CINECTです。の結果をセットする
                            i = bizPartsTo.ShapeNode.Ports.IndexOf(toPort);
                            bizPartsTo.ConnectionErrors.Add(i, setLogicalCheckResult);

                            return;
                        }

                        iSetErrorCodes = ((int)MessageCommon.MessageCode.E_OK);
                        bCanConnection = true;
                        return;
                    }

                    // LJ71C24-R2 条件SSCNET(3)接続時
                    else if (networkTypeBranch == NetworkType.SSCNETU) 
                    {
                        (this.Model as QnXModel).QnXControlDiagram.CheckUnitConnect(
                            (int)QnXControlDiagram.ConnectType.UNIT_TYPE_CON_LJ_SSCNET2,
                            networkTypeBranch, (nodeBranch as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID,
                            this.GetCheckConnectionForUnitConfigParam(bizPartsFrom, connectPointTypeFrom),
                            this.GetCheckConnectionForUnitConfigParam(bizPartsTo, connectPointTypeTo),
                            out logicalCheckResult);
                        // As in the J_CINECT path, a null result leaves the initial outputs, 1 and
                        // false.
                        if (logicalCheckResult == null)
                        {
                            return;
                        }
                        else if (logicalCheckResult.ResultCode != (uint)MessageCommon.MessageCode.E_OK)
                        {
                            // 「接続モーションコントローラ」の型名による接続不可です。
                            iSetErrorCodes = ((int)MessageCommon.MessageCode.E_RETCODE_QNC_LJ_SSCNET2);
                            bCanConnection = false;
                            return;
                        }

                        iSetErrorCodes = ((int)MessageCommon.MessageCode.E_OK);
                        bCanConnection = true;
                        return;
                    }

                    // Q72DA-AI、Q64DA-G
                    else if (networkTypeBranch == NetworkType.CCIEF || networkTypeBranch == NetworkType.CCIELINK)
                    {
                        // CCIEF and CCIELINK branches are always rejected for this object type,
                        // without a unit-level check.
                        iSetErrorCodes = (int)MessageCommon.MessageCode.E_RETCODE_QNC_Q72DA_AI;
                        bCanConnection = false;
                        return;
                    }

                    else if (networkTypeBranch == NetworkType.AnyWire)
                    {
                        // AnyWire branches are also rejected outright.
                        iSetErrorCodes = (int)MessageCommon.MessageCode.E_RETCODE_QNC_QD75MH_AnyWire;
                        bCanConnection = false;
                        return;
                    }

                    // This is the result for any remaining combination. For example, a B_CINECT
                    // channel on a C_CINECT branch misses every test above and ends here. The
                    // following break keeps these values.
                    iSetErrorCodes = (int)MessageCommon.MessageCode.E_NOT_MATCHED_NETWORKTYPE;
                    bCanConnection = false;

                    break;
                case ObjectType.ABUS:
                case ObjectType.BBUS:
                    // Both bus object types accept only a CINECT_BUS channel on a CINECT_BUS
                    // branch. Every other pair gets E_NOT_MATCHED_NETWORKTYPE in the else branch.
                    if (((this.GetNetworkTypeByCSCParameterCH(parameterCH) == NetworkType.CINECT_BUS)
                         && (networkTypeBranch == NetworkType.CINECT_BUS)))
                    {
                        // The in/out direction check runs before the unit-level check. A mismatch
                        // there is reported as a data-kind error, and CheckUnitConnect is not
                        // called.
                        if(!HasBusConnectInOutCheck(connectPointTypeFrom,connectPointTypeTo,bizPartsFrom,bizPartsTo))
                        {
                            iSetErrorCodes = (int)MessageCommon.MessageCode.E_RETCODE_QNC_CINECT_BUS_DATAKIND;
                            bCanConnection = false;
                            return;
                        }
                        (this.Model as QnXModel).QnXControlDiagram.CheckUnitConnect(
                                (int)QnXControlDiagram.ConnectType.UNIT_TYPE_CON_CINECT_IO,
                                networkTypeBranch, (nodeBranch as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID,
                                this.GetCheckConnectionForUnitConfigParam(bizPartsFrom, connectPointTypeFrom),
                                this.GetCheckConnectionForUnitConfigParam(bizPartsTo, connectPointTypeTo),
                                out logicalCheckResult);

                        if (logicalCheckResult.ResultCode != (uint)(MessageCommon.MessageCode.E_OK))
                        {
                            // CINECT-BUSに接続出来ません。
                            iSetErrorCodes = ((int)MessageCommon.MessageCode.E_RETCODE_CONNECT_CINECT_BUS_ERR);
                            bCanConnection = false;
                            if (!m_MessageDictionary.ContainsKey(bizPartsFrom.PartsAttributes.GetObject().ObjectID))
                            {
                                // On this path ResourceMessage is stored, not a message element as
                                // in the KB_CINECT case. An existing entry for the same ObjectID
                                // is left in place.
                                m_MessageDictionary.Add(bizPartsFrom.PartsAttributes.GetObject().ObjectID, logicalCheckResult.ResourceMessage);
                            }
                            return;
                        }
                        else
                        {
                            iSetErrorCodes = ((int)MessageCommon.MessageCode.E_OK);
                            bCanConnection = true;
                            return;
                        }
                    }
                    else
                    {
                        iSetErrorCodes = (int)MessageCommon.MessageCode.E_NOT_MATCHED_NETWORKTYPE;
                        bCanConnection = false;
                    }
                    break;

                // The EGOTUNIT tests run in a fixed order: same-part link, soft type, general
                // type, CINECT_BUS match, then the remaining network pairs. The first test that
                // applies returns.
                case ObjectType.EGOTUNIT:
                    // 同一部品同士の場合
                    if (bizPartsFrom.PartsAttributes.GetObject().ObjectID == bizPartsTo.PartsAttributes.GetObject().ObjectID)
                    {
                        // When the part connects to itself and both fromPort and toPortBase are
                        // present, acceptance follows m_CanToCheck. CheckConnectedToGeneralGot
                        // sets that flag after it handles the first port of the target node.
                        if (fromPort != null && toPortBase != null)
                        {
                            if (m_CanToCheck)
                            {
                                iSetErrorCodes = ((int)MessageCommon.MessageCode.E_OK);
                                bCanConnection = true;
                                return;
                            }
                            if (bizPartsFrom.PartsAttributes.GetObject().ObjectID != (toPortBase.Container as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID)
                            {
                                iSetErrorCodes = ((int)MessageCommon.MessageCode.E_OK);
                                bCanConnection = false;
                                return;
                            }
                        }
                        else if (fromPort.Container.Ports.IndexOf(fromPort) == toPort.Container.Ports.IndexOf(toPort))
                        {
                            iSetErrorCodes = ((int)MessageCommon.MessageCode.E_OK);
                            bCanConnection = true;
                            return;
                        }

                        // Every same-part case not accepted above ends with this fixed code.
                        iSetErrorCodes = 12545;
                        bCanConnection = false;
                        return;
                    }

                    // ソフトGOTの場合
                    if ((this.Model as BaseModel).UtilitiesManager.IsSoftGOT(bizPartsFrom.PartsAttributes.SCObject.UnitSeries,
                                                                            bizPartsFrom.PartsAttributes.SCObject.UnitClass,
                                                                            bizPartsFrom.PartsAttributes.SCObject.UnitClassDetail,
                                                                            bizPartsFrom.PartsAttributes.SCObject.UnitType))
                    {
                        // For a soft unit, all four listed channel/branch pairs give
                        // E_NOT_MATCHED_MESC_NETWORKTYPE_S0, and every other pair gives
                        // E_NOT_MATCHED_NETWORKTYPE. Both paths reject the connection; only the
                        // reported code differs.
                        if (((this.GetNetworkTypeByCSCParameterCH(parameterCH) == NetworkType.C_CINECT)
                            && (networkTypeBranch == NetworkType.C_CINECT)) ||
                            ((this.GetNetworkTypeByCSCParameterCH(parameterCH) == NetworkType.B_CINECT)
                            && (networkTypeBranch == NetworkType.B_CINECT)) ||
                            ((this.GetNetworkTypeByCSCParameterCH(parameterCH) == NetworkType.UNKOWN)
                            && (networkTypeBranch == NetworkType.UNKOWN)) ||
                            ((this.GetNetworkTypeByCSCParameterCH(parameterCH) == NetworkType.J_CINECT)
                            && (networkTypeBranch == NetworkType.J_CINECT)))
                        {
                            iSetErrorCodes = ((int)MessageCommon.MessageCode.E_NOT_MATCHED_MESC_NETWORKTYPE_S0);
                            bCanConnection = false;
                            return;
                        }

                        iSetErrorCodes = (int)MessageCommon.MessageCode.E_NOT_MATCHED_NETWORKTYPE;
                        bCanConnection = false;
                        return;
                    }

                    // 汎用GOTの場合
                    if (this.IsGeneralGot(bizPartsFrom.PartsAttributes.GetObject()))
                    {
                        // For a general unit, only a CINECT_BUS channel on a CINECT_BUS branch can
                        // pass. The unit-level check runs first, then the in/out check.
                        if ((this.GetNetworkTypeByCSCParameterCH(parameterCH) == NetworkType.CINECT_BUS)
                            && (networkTypeBranch == NetworkType.CINECT_BUS))
                        {
                            (this.Model as QnXModel).QnXControlDiagram.CheckUnitConnect(
                                    (int)QnXControlDiagram.ConnectType.UNIT_TYPE_CON_CINECT_IO,
                                    networkTypeBranch, (nodeBranch as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID,
                                    this.GetCheckConnectionForUnitConfigParam(bizPartsFrom, connectPointTypeFrom),
                                    this.GetCheckConnectionForUnitConfigParam(bizPartsTo, connectPointTypeTo),
                                    out logicalCheckResult);

                            if (logicalCheckResult.ResultCode != (uint)(MessageCommon.MessageCode.E_OK))
                            {
                                // CINECT-BUSに接続出来ません。
                                iSetErrorCodes = ((int)MessageCommon.MessageCode.E_RETCODE_CONNECT_CINECT_BUS_ERR);
                                bCanConnection = false;
                                if (!m_MessageDictionary.ContainsKey(bizPartsFrom.PartsAttributes.GetObject().ObjectID))
                                {
                                    m_MessageDictionary.Add(bizPartsFrom.PartsAttributes.GetObject().ObjectID, logicalCheckResult.ResourceMessage);
                                }
                                return;
                            }

                            // HasGeneralGOTConnectInOutCheck writes both out values itself. When
                            // it returns false, those values go back to the caller unchanged.
                            if (!this.HasGeneralGOTConnectInOutCheck(connectPointTypeFrom, connectPointTypeTo, bizPartsFrom, bizPartsTo, out bCanConnection, out iSetErrorCodes))
                            {
                                return;
                            }

                            iSetErrorCodes = ((int)MessageCommon.MessageCode.E_OK);
                            bCanConnection = true;
                            return;
                        }

                        // Any other channel/branch pair for a general unit gets this fixed code.
                        iSetErrorCodes = 12324;
                        bCanConnection = false;
                        return;
                    }

                    // Unlike the general-unit path, this path runs the in/out direction check
                    // before the unit-level check.
                    if ((this.GetNetworkTypeByCSCParameterCH(parameterCH) == NetworkType.CINECT_BUS)
                        && (networkTypeBranch == NetworkType.CINECT_BUS))
                    {
                        if (!HasBusConnectInOutCheck(connectPointTypeFrom, connectPointTypeTo, bizPartsFrom, bizPartsTo))
                        {
                            iSetErrorCodes = (int)MessageCommon.MessageCode.E_RETCODE_QNC_CINECT_BUS_DATAKIND;
                            bCanConnection = false;
                            return;
                        }
                        (this.Model as QnXModel).QnXControlDiagram.CheckUnitConnect(
                                (int)QnXControlDiagram.ConnectType.UNIT_TYPE_CON_CINECT_IO,
                                networkTypeBranch, (nodeBranch as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID,
                                this.GetCheckConnectionForUnitConfigParam(bizPartsFrom, connectPointTypeFrom),
                                this.GetCheckConnectionForUnitConfigParam(bizPartsTo, connectPointTypeTo),
                                out logicalCheckResult);

                        if (logicalCheckResult.ResultCode != (uint)(MessageCommon.MessageCode.E_OK))
                        {
                            // CINECT-BUSに接続出来ません。
                            iSetErrorCodes = ((int)MessageCommon.MessageCode.E_RETCODE_CONNECT_CINECT_BUS_ERR);
                            bCanConnection = false;
                            if (!m_MessageDictionary.ContainsKey(bizPartsFrom.PartsAttributes.GetObject().ObjectID))
                            {
                                m_MessageDictionary.Add(bizPartsFrom.PartsAttributes.GetObject().ObjectID, logicalCheckResult.ResourceMessage);
                            }
                            return;
                        }

                        iSetErrorCodes = ((int)MessageCommon.MessageCode.E_OK);
                        bCanConnection = true;
                        return;
                    }

                    // Each pair listed here is rejected with the same fixed code used above. With
                    // an UNKOWN channel, the branch's numeric enum value must lie in 16 to 26,
                    // inclusive of both ends. The last condition compares the channel's Driver
                    // with a fixed constant and requires an UNKOWN branch.
                    if (((this.GetNetworkTypeByCSCParameterCH(parameterCH) == NetworkType.C_CINECT)
                        && (networkTypeBranch == NetworkType.C_CINECT)) ||
                        ((this.GetNetworkTypeByCSCParameterCH(parameterCH) == NetworkType.B_CINECT)
                        && (networkTypeBranch == NetworkType.B_CINECT)) ||
                        ((this.GetNetworkTypeByCSCParameterCH(parameterCH) == NetworkType.UNKOWN) && ((16 <= (int)networkTypeBranch) && ((int)networkTypeBranch <= 26))) ||
                        ((this.GetNetworkTypeByCSCParameterCH(parameterCH) == NetworkType.J_CINECT)
                        && (networkTypeBranch == NetworkType.J_CINECT)) ||
                        ((parameterCH.Driver == 0x0807) && (networkTypeBranch == NetworkType.UNKOWN)))
                    {
                        iSetErrorCodes = 12324;
                        bCanConnection = false;
                        return;
                    }

                    // This code covers every EGOTUNIT combination not listed above. The break
                    // keeps it.
                    iSetErrorCodes = (int)MessageCommon.MessageCode.E_NOT_MATCHED_NETWORKTYPE;
                    bCanConnection = false;
                    break;

                case ObjectType.QJ61BT11:
                case ObjectType.QJ61BT11N:
                case ObjectType.Q80BD_J61BT11:
                    // For these three object types, the listed matching pairs lead to rejection,
                    // not acceptance. Only a B_CINECT channel on a B_CINECT branch goes on to a
                    // unit-level check.
                    if (((this.GetNetworkTypeByCSCParameterCH(parameterCH) == NetworkType.C_CINECT) &&
                          networkTypeBranch == NetworkType.C_CINECT) ||
                        ((this.GetNetworkTypeByCSCParameterCH(parameterCH) == NetworkType.J_CINECT)
                        && (networkTypeBranch == NetworkType.J_CINECT)) ||
                        ((this.GetNetworkTypeByCSCParameterCH(parameterCH) == NetworkType.J_CINECT)
                        && (networkTypeBranch == NetworkType.MELSECNET10)) ||
                        ((this.GetNetworkTypeByCSCParameterCH(parameterCH) == NetworkType.UNKOWN) && ((16 <= (int)networkTypeBranch) && ((int)networkTypeBranch <= 26)))
                        )
                    {
                        // Which rejection code is used depends only on whether the branch type
                        // equals S0.
                        if (((NetworkType.S0) == networkTypeBranch))
                        {
                            iSetErrorCodes = ((int)MessageCommon.MessageCode.E_NOT_MATCHED_MESC_NETWORKTYPE_S0);
                        }
                        else
                        {
                            iSetErrorCodes = ((int)MessageCommon.MessageCode.E_NOT_MATCHED_S0_NETWORKTYPE);
                        }

                        bCanConnection = false;

                        // The stored entry carries the branch network type in ObjectIFType. Apart
                        // from that it keeps the values of a new instance.
                        LogicalCheckResult setLogicalCheckResult = new LogicalCheckResult();
                        setLogicalCheckResult.ObjectIFType = (uint)networkTypeBranch;
                        // このモーションコントローラの基幹局です。の結果をセットする
                        i = bizPartsTo.ShapeNode.Ports.IndexOf(toPort);
                        bizPartsTo.ConnectionErrors.Add(i, setLogicalCheckResult);
                        return;
                    }

                    else if ((this.GetNetworkTypeByCSCParameterCH(parameterCH) == NetworkType.B_CINECT) &&
                          networkTypeBranch == NetworkType.B_CINECT)
                    {
                        (this.Model as QnXModel).QnXControlDiagram.CheckUnitConnect((int)QnXControlDiagram.ConnectType.UNIT_TYPE_CON_QJ61BT11,
                            networkTypeBranch, (nodeBranch as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID,
                            this.GetCheckConnectionForUnitConfigParam(bizPartsFrom, connectPointTypeFrom),
                            this.GetCheckConnectionForUnitConfigParam(bizPartsTo, connectPointTypeTo),
                            out logicalCheckResult);
                        // On E_OK the connection is accepted. Otherwise the raw ResultCode becomes
                        // the error code, and the full result is stored under the target port's
                        // index.
                        if (logicalCheckResult.ResultCode == (uint)MessageCommon.MessageCode.E_OK)
                        {
                            iSetErrorCodes = ((int)MessageCommon.MessageCode.E_OK);
                            bCanConnection = true;
                            return;
                        }
                        else
                        {
                            iSetErrorCodes = (int)logicalCheckResult.ResultCode;
                            bCanConnection = false;
                            i = toPort.Container.Ports.IndexOf(toPort);
                            bizPartsTo.ConnectionErrors.Add(i, logicalCheckResult);
                            return;
                        }
                    }

                    else
                    {
                        iSetErrorCodes = (int)MessageCommon.MessageCode.E_NOT_MATCHED_NETWORKTYPE;
                        bCanConnection = false;
                    }
                    break;
                case ObjectType.QJ71BR14:
                    // Only a B_CINECT channel on a B_CINECT branch is checked. Any failed unit
                    // check maps to one fixed code, and its result is not stored.
                    if ((this.GetNetworkTypeByCSCParameterCH(parameterCH) == NetworkType.B_CINECT) &&
                          networkTypeBranch == NetworkType.B_CINECT)
                    {
                        (this.Model as QnXModel).QnXControlDiagram.CheckUnitConnect((int)QnXControlDiagram.ConnectType.UNIT_TYPE_CON_QJ71BR13,
                            networkTypeBranch, (nodeBranch as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID,
                            this.GetCheckConnectionForUnitConfigParam(bizPartsFrom, connectPointTypeFrom),
                            this.GetCheckConnectionForUnitConfigParam(bizPartsTo, connectPointTypeTo),
                            out logicalCheckResult);
                        if (logicalCheckResult.ResultCode == (uint)MessageCommon.MessageCode.E_OK)
                        {
                            iSetErrorCodes = ((int)MessageCommon.MessageCode.E_OK);
                            bCanConnection = true;
                            return;
                        }
                        else
                        {
                            iSetErrorCodes = 12292;
                            bCanConnection = false;
                            return;
                        }
                    }

                    else
                    {
                        iSetErrorCodes = (int)MessageCommon.MessageCode.E_NOT_MATCHED_NETWORKTYPE;
                        bCanConnection = false;
                    }
                    break;
                // These object types, like the default case, leave the initial outputs of 1 and
                // false.
                case ObjectType.BCHB:
                case ObjectType.BCHS:
                case ObjectType.BCHL:
                    break;
                default:
                    break;

            }

        }

        /// <summary>
        /// Validates a connection that ends at a GOT node. The code and flag are written onto the
        /// first port of nodeTo. When the target is that first port, the flag is also kept in
        /// m_CanToCheck.
        /// </summary>
        private void CheckConnectedToGeneralGot(Node nodeBranch, NetworkType networkTypeBranch, IBaseSinglePartsBizService bizPartsFrom, IBaseSinglePartsBizService bizPartsTo, Node nodeTo, BaseConnectionPoint fromPort, BaseConnectionPoint toPort)
        {
            // Only these three arguments are required. fromPort and toPort may be null; the loop
            // below treats a null port as a different case.
            if (bizPartsFrom == null ||
                bizPartsTo == null ||
                nodeTo == null)
            {
                throw new ArgumentNullException();
            }

            ObjectType fromType = bizPartsFrom.PartsAttributes.GetObject().ObjectType;
            ObjectType toType = bizPartsTo.PartsAttributes.GetObject().ObjectType;

            // bCanConnection starts as true, so a target with no connection nodes goes straight to
            // the detailed check.
            bool bCanConnection = true;

            bool bIsValidatedByCustom = true;

            // This value is replaced by the detailed check or by the already-connected code before
            // it is used.
            int iSetErrorCodes = 1;

            NodeCollection connectionNodes = new NodeCollection();

            // GOTの接続対象ノードを確認する。
            foreach (Node nodeTemp in (bizPartsTo as AbstractQnXPartsBizService).GetConnectionNodes())
            {
                // When both ports are given, every iteration sets the flag to true. Without ports,
                // each connection node is cast to SCNetworkCable; the cast throws
                // InvalidCastException for any other object. A cable whose ObjectID1 or ObjectID2
                // equals the target part's ID marks the target as already connected. Nothing in
                // that branch sets the flag back to true, so one such cable is enough.
                if (fromPort != null && toPort != null)
                {
                    bCanConnection = true;
                }
                else
                {
                    SCObject scTemp = (nodeTemp as IBaseShapeIF).BizService.PartsAttributes.GetObject();
                    if (bizPartsTo.PartsAttributes.GetObject().ObjectID == ((SCNetworkCable)scTemp).ObjectID1)
                    {
                        bCanConnection = false;
                    }
                    else if (bizPartsTo.PartsAttributes.GetObject().ObjectID == ((SCNetworkCable)scTemp).ObjectID2)
                    {
                        bCanConnection = false;
                    }
                }
            }

            // Example: without ports, if one cable already has the target part's ID as ObjectID2,
            // the flag is false. The result is then E_ALREADY_CONNECTTED and IsValidatedByCustom
            // is false.
            if (bCanConnection)
            {
                // The first port of nodeTo is passed in the position after fromPort, and toPort
                // follows it.
                this.GetConnectedToGeneralGOTErrorCodes(nodeBranch,
                                                        networkTypeBranch,
                                                        bizPartsFrom,
                                                        bizPartsTo,
                                                        fromPort,
                                                        (BaseConnectionPoint)nodeTo.Ports[0],
                                                        toPort,
                                                        out bIsValidatedByCustom,
                                                        out iSetErrorCodes);
            }
            else
            {
                iSetErrorCodes = (int)MessageCommon.MessageCode.E_ALREADY_CONNECTTED;
                bIsValidatedByCustom = false;
            }

            ((BaseConnectionPoint)nodeTo.Ports[0]).ResultCode = (uint)iSetErrorCodes;
            ((BaseConnectionPoint)nodeTo.Ports[0]).IsValidatedByCustom = bIsValidatedByCustom;


            // ゲートは上の処理で設定されるので対象外。
            // ゲート部品の場合は
            if (nodeCount == 1 && bizPartsFrom.PartsAttributes.ObjectID != bizPartsTo.PartsAttributes.ObjectID)
            {

                // When nodeCount is 1 and the two parts differ, the result is also written to the
                // from port's connection point. Any stored error for the to port is then copied to
                // the from part under the from port's index.
                int fromPortIndex = bizPartsFrom.ShapeNode.Ports.IndexOf(fromPort);

                ((BaseConnectionPoint)bizPartsFrom.ShapeNode.Ports[fromPortIndex]).ResultCode = (uint)iSetErrorCodes;
                ((BaseConnectionPoint)bizPartsFrom.ShapeNode.Ports[fromPortIndex]).IsValidatedByCustom = bIsValidatedByCustom;

                int toPortIndex = bizPartsTo.ShapeNode.Ports.IndexOf(toPort);

                if (bizPartsTo.ConnectionErrors.ContainsKey(toPortIndex))
                {
                    LogicalCheckResult logicalCheckResult = bizPartsTo.ConnectionErrors[toPortIndex];
                    // A null entry stored under the key is skipped, so the from part's existing
                    // entry is not changed.
                    if (logicalCheckResult != null)
                    {
                        // The from part receives the object returned by Clone, not the reference
                        // held by the to part.
                        logicalCheckResult = (LogicalCheckResult)logicalCheckResult.Clone();

                        // An existing entry under the from port's index is overwritten; otherwise
                        // a new entry is added. Either way, the from part ends up holding the
                        // cloned result.
                        if (bizPartsFrom.ConnectionErrors.ContainsKey(fromPortIndex))
                        {
                            bizPartsFrom.ConnectionErrors[fromPortIndex] = logicalCheckResult;
                        }
                        else
                        {
                            bizPartsFrom.ConnectionErrors.Add(fromPortIndex, logicalCheckResult);
                        }
                    }
                }

            }

            // m_CanToCheck is updated only when toPort is the first port of nodeTo. Other ports
            // leave the earlier value for the same-part EGOTUNIT check to read.
            if (nodeTo.Ports.IndexOf(toPort) == 0)
            {
                m_CanToCheck = bIsValidatedByCustom;
            }
        }

        #endregion



    }
}
