/*
 * Validates connections between units in a network diagram and records the outcome on each port.
 * GetConnectedToGOTErrorCodes judges one connection: it looks at the source unit's object type,
 * the network types on both sides and the target channel's IF and Driver values, then returns an
 * allow flag and an ErrMsgCSC code. Some of its branches run numbered checks through
 * CallCheckConnectionForUnitConfig. CheckConnectedToUnit goes through every connection point of
 * the target unit and writes ResultCode and IsValidatedByCustom onto each port. It marks ports of
 * the wrong type itself and passes the rest to GetConnectedToUnitErrorCodes. The two methods share
 * class state: m_CanToCheck, which CheckConnectedToUnit sets and the HMIBasic branch reads, and
 * the parts' ConnectionErrors maps, which failed checks fill and which can be mirrored onto the
 * source port.
 */
using System;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using ErrMsg = syroBex.Navigator.ResourceAccess.ErrorMessages;
using ErrMsgCSC = syroBex.Navigator.ResourceAccess.ErrorMessagesClientSideCheck;
using Syncfusion.Windows.Forms.Diagram.Controls;
using MSFData = syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
    #region クラス定義：BaseCheckConnection
    /// <summary>
    /// ベース接続チェッククラス
    /// </summary>
    public partial class BaseCheckConnection : IBaseCheckConnection
    {
        #region GOT(専用)のポートエラーコードを取得
        /// <summary>
        /// GOT(専用)のポートエラーコードを取得
        /// </summary>
        /// <param name="nodeBranch">
        /// nodeBranch(キック先ユニット)
        /// </param>
        /// <param name="networkTypeBranch">
        /// networkTypeBranch(キック先ユニットのネットワークタイプ)
        /// </param>
        /// <param name="bizPartsFrom">
        /// bizPartsFrom(つなぎもと)
        /// </param>
        /// <param name="bizPartsTo">
        /// bizPartsTo(つなぎ先)
        /// </param>
        /// <param name="parameterCH">
        /// parameterCH(つなぎ先の接続ポートの情報)
        /// </param>
        /// <param name="fromPort">
        /// つなぎもとの接続ポート
        /// </param>
        /// <param name="toPort">
        /// つなぎ先の接続ポート
        /// </param>
        /// <param name="toPortBase">
        /// toPortBase(つなぎ元の接続ポート)
        /// </param>
        /// <param name="bCanConnection">
        /// bCanConnection(判定結果)
        /// </param>
        /// <param name="iSetErrorCodes">
        /// iSetErrorCodes(エラーコード)
        /// </param>
        /// <remarks>
        /// GOT(専用)のポートエラーコードを取得する
        /// 未接続や許容値以上の接続が行われていないかチェック
        /// </remarks>
        private void GetConnectedToGOTErrorCodes(Node nodeBranch, MSFData.NetworkType networkTypeBranch, IBaseSinglePartsBizService bizPartsFrom, IBaseSinglePartsBizService bizPartsTo,
          MSFData.SCParameterCH parameterCH, BaseConnectionPoint fromPort, BaseConnectionPoint toPort, BaseConnectionPoint toPortBase, out bool bCanConnection, out int iSetErrorCodes)
        {
            // Both outputs start as a rejection with CustomConnectError. Any path that leaves the
            // switch without returning keeps this pair: an object type with no case, a null check
            // result in the Ethernet or IE Controller branch, or a source network type that no
            // branch handles.
            iSetErrorCodes = (int)ErrMsgCSC.CustomConnectError;
            bCanConnection = false;

            // Filled only when a failed check is recorded against the target port's index.
            int iPortNumTo = 0;
            // Free is kept when no mapping below applies. For example, IF 4 with Driver 2054
            // matches neither inner test and stays Free, while the same driver under any other IF
            // value gives USB_Device_GOT.
            MSFData.ConnectPointType toConnectPointType = MSFData.ConnectPointType.Free;
            // Overwritten by each CallCheckConnectionForUnitConfig call before any read.
            MSFData.LogicalCheckResult logResult = new MSFData.LogicalCheckResult();

            // Derives the target port type from the channel's IF and Driver values. The result is
            // passed to checks 1, 6, 8, 10, 2 and 4; checks 16 and 18 pass Free, and check 12
            // passes a fixed CcLink instead.
            if (parameterCH.IF == 128u)
            {
                // IF 128 maps to RS422_Diagram whatever the Driver value is.
                toConnectPointType = MSFData.ConnectPointType.RS422_Diagram;
            }
            else if (parameterCH.IF == 4u)
            {
                // Under IF 4 only drivers 17, 18 and 2260 are mapped; any other driver leaves
                // Free.
                if ((parameterCH.Driver == 17u) ||
                    (parameterCH.Driver == 18u))
                {
                    toConnectPointType = MSFData.ConnectPointType.CcLink;
                }
                else if (parameterCH.Driver == 2260u)
                {
                    toConnectPointType = MSFData.ConnectPointType.USB_Diagram;
                }
            }
            else
            {
                if ((parameterCH.Driver == 17u) ||
                    (parameterCH.Driver == 18u))
                {
                    toConnectPointType = MSFData.ConnectPointType.CcLink;
                }
                else if (parameterCH.Driver == 2260u)
                {
                    toConnectPointType = MSFData.ConnectPointType.USB_Diagram;
                }
                else if (parameterCH.Driver == 2054u)
                {
                    toConnectPointType = MSFData.ConnectPointType.USB_Device_GOT;
                }
                else
                {
                    // Under IF values other than 128 and 4, any driver not listed above falls back
                    // to CcLinkIeFieldBasic.
                    toConnectPointType = MSFData.ConnectPointType.CcLinkIeFieldBasic;
                }
            }
            // The source unit's object type selects the rule set. Types without a case fall out of
            // the switch and keep the initial rejection.
            MSFData.ObjectType fromObjectType = bizPartsFrom.PartsAttributes.GetObject().ObjectType;

            switch (fromObjectType)
            {
                #region ObjectType.NetworkType

                // Network-object source: same-type CC-Link pairs pass at once, and same-type IE
                // Field Basic pairs must pass checks 1, 6, 8 and 10 in that order. Mixed pairs are
                // refused. Any other pair is judged by the source's own Ethernet or IE Controller
                // network type.
                case MSFData.ObjectType.NetworkType:
                    {
                        //CC_LINK(ビット系)
                        //CC_LINK(ビット系) CC_LINK(ビット系)
                        if (GetNetworkTypeByCSCParameterCH(parameterCH) == MSFData.NetworkType.ECC_LINK &&
                        networkTypeBranch == MSFData.NetworkType.ECC_LINK)
                        {
                            // A CC-Link to CC-Link link is accepted without any unit-configuration
                            // check.
                            iSetErrorCodes = (int)ErrMsgCSC.Normal;
                            bCanConnection = true;
                            return;
                        }
                        //CC_LINK IE FIELD(簡易) CC_LINK IE FIELD(簡易)
                        else if (GetNetworkTypeByCSCParameterCH(parameterCH) == MSFData.NetworkType.CCLinkIEFieldBasic &&
                            networkTypeBranch == MSFData.NetworkType.CCLinkIEFieldBasic)
                        {
                            // The checks stop at the first failure, each with its own error code,
                            // so later checks never run. For example, if checks 1 and 6 return
                            // Normal but 8 does not, the result is
                            // CCLINKInterCabinet_CCLINKNetworkPortError and check 10 is skipped.
                            logResult = CallCheckConnectionForUnitConfig(1, networkTypeBranch, nodeBranch, bizPartsFrom, bizPartsTo, toConnectPointType, fromPort);
                            if (logResult.ResultCode != (uint)ErrMsg.Normal)
                            {
                                iSetErrorCodes = (int)ErrMsgCSC.CommonCCLINKNetworkPortError;
                                bCanConnection = false;
                                return;
                            }

                            logResult = CallCheckConnectionForUnitConfig(6, networkTypeBranch, nodeBranch, bizPartsFrom, bizPartsTo, toConnectPointType, fromPort);
                            if (logResult.ResultCode != (uint)ErrMsg.Normal)
                            {
                                iSetErrorCodes = (int)ErrMsgCSC.RemoteApart_CCLINKNetworkPortError;
                                bCanConnection = false;
                                // Among checks 1, 6, 8 and 10, only a failure of check 6 stores
                                // the detailed result in bizPartsTo.ConnectionErrors under the
                                // target port index. CheckConnectedToUnit can later copy that
                                // entry onto the source port.
                                iPortNumTo = toPort.Container.Ports.IndexOf(toPort);
                                bizPartsTo.ConnectionErrors.Add(iPortNumTo, logResult);
                                return;
                            }

                            logResult = CallCheckConnectionForUnitConfig(8, networkTypeBranch, nodeBranch, bizPartsFrom, bizPartsTo, toConnectPointType, fromPort);
                            if (logResult.ResultCode != (uint)ErrMsg.Normal)
                            {
                                iSetErrorCodes = (int)ErrMsgCSC.CCLINKInterCabinet_CCLINKNetworkPortError;
                                bCanConnection = false;
                                return;
                            }

                            logResult = CallCheckConnectionForUnitConfig(10, networkTypeBranch, nodeBranch, bizPartsFrom, bizPartsTo, toConnectPointType, fromPort);
                            if (logResult.ResultCode != (uint)ErrMsg.Normal)
                            {
                                iSetErrorCodes = (int)ErrMsgCSC.CCLINKIEFieldBasic_CCLINKNetworkPortError;
                                bCanConnection = false;
                                // Only the first message per source object ID is kept. A later
                                // failure for the same object leaves the stored message unchanged
                                // instead of adding a second entry under the same key.
                                if (!m_MessageDictionary.ContainsKey(bizPartsFrom.PartsAttributes.GetObject().ObjectID))
                                {
                                    //エラーメッセージ(ネットワーク分割種類 リモートI/O局 計X)追加
                                    m_MessageDictionary.Add(bizPartsFrom.PartsAttributes.GetObject().ObjectID, logResult.ResourceMessage);
                                }
                                return;
                            }
                            // Reached only when all four checks returned Normal.
                            iSetErrorCodes = (int)ErrMsgCSC.Normal;
                            bCanConnection = true;
                            return;
                        }
                        //CC_LINK(ビット系) CC_LINK IE FIELD(簡易)
                        //CC_LINK IE FIELD(簡易) CC_LINK(ビット系)
                        else if (
                           (GetNetworkTypeByCSCParameterCH(parameterCH) == MSFData.NetworkType.ECC_LINK &&
                            networkTypeBranch == MSFData.NetworkType.CCLinkIEFieldBasic) ||
                           (GetNetworkTypeByCSCParameterCH(parameterCH) == MSFData.NetworkType.CCLinkIEFieldBasic &&
                            networkTypeBranch == MSFData.NetworkType.ECC_LINK))
                        {
                            // A CC-Link channel on one side with IE Field Basic on the other is
                            // refused without running any check.
                            iSetErrorCodes = (int)ErrMsgCSC.CCLINKCC20IEF_CCLINKNetworkPortError;
                            bCanConnection = false;
                            return;
                        }



                        //Ethernet 
                        MSFData.SCNetworkBase branchUnit = (MSFData.SCNetworkBase)bizPartsFrom.PartsAttributes.SCObject;
                        // The source's SCObject is cast to SCNetworkBase, so a NetworkType source
                        // must carry that type. Its own NetworkType, not networkTypeBranch,
                        // chooses between check 16 and check 18.
                        if (branchUnit.NetworkType == MSFData.NetworkType.EETHERNET)
                        {
                            logResult = CallCheckConnectionForUnitConfig(16, networkTypeBranch, nodeBranch, bizPartsFrom, bizPartsTo, MSFData.ConnectPointType.Free, fromPort);
                            // A null check result is treated as no verdict: break leaves the
                            // switch with the initial CustomConnectError rejection.
                            if (logResult == null)
                            {
                                break;
                            }
                            if (logResult.ResultCode != (uint)ErrMsg.Normal)
                            {
                                iSetErrorCodes = (int)ErrMsgCSC.CommonEthernetNetworkPortError;
                                bCanConnection = false;
                                return;
                            }
                            iSetErrorCodes = (int)ErrMsgCSC.Normal;
                            bCanConnection = true;
                            return;
                        }
                        else if (branchUnit.NetworkType == MSFData.NetworkType.CCLinkIEController ||
                            branchUnit.NetworkType == MSFData.NetworkType.ECC_IE_NEXUS)
                        {
                            // CCLinkIEController and ECC_IE_NEXUS share check 18 and the same
                            // failure code.
                            logResult = CallCheckConnectionForUnitConfig(18, networkTypeBranch, nodeBranch, bizPartsFrom, bizPartsTo, MSFData.ConnectPointType.Free, fromPort);
                            if (logResult == null)
                            {
                                break;
                            }
                            if (logResult.ResultCode != (uint)ErrMsg.Normal)
                            {
                                iSetErrorCodes = (int)ErrMsgCSC.CCLINKIEControllerTSN_EthernetNetworkPortError;
                                bCanConnection = false;
                                return;
                            }
                            iSetErrorCodes = (int)ErrMsgCSC.Normal;
                            bCanConnection = true;
                            return;
                        }
                    }
                    // Reached when the source network type is neither Ethernet nor an IE
                    // Controller type, or a check returned null.
                    break;
                #endregion

                #region ObjectType.HMIBasic

                // HMIBasic source. When source and target are the same object, the outcome depends
                // on the ports. Otherwise every path returns false, and only the error code varies
                // with soft-GOT status and whether the network pair matches.
                case MSFData.ObjectType.HMIBasic:
                    {
                        if (bizPartsFrom.PartsAttributes.GetObject().ObjectID == bizPartsTo.PartsAttributes.GetObject().ObjectID)
                        {
                            // With both fromPort and toPortBase present, m_CanToCheck decides
                            // acceptance. That field is set by CheckConnectedToUnit for the port
                            // actually being connected, so it reflects whichever run of that
                            // method came last.
                            if (fromPort != null && toPortBase != null)
                            {
                                if (m_CanToCheck)
                                {
                                    iSetErrorCodes = (int)ErrMsgCSC.Normal;
                                    bCanConnection = true;

                                    return;
                                }
                                else
                                {
                                    // If m_CanToCheck is false and toPortBase's container belongs
                                    // to a different object than the source, the code is Normal
                                    // but the connection is still refused. When it belongs to the
                                    // same object, control drops to CommonGOTError.
                                    if (bizPartsFrom.PartsAttributes.GetObject().ObjectID != ((IBaseShapeIF)toPortBase.Container).BizService.PartsAttributes.GetObject().ObjectID)
                                    {
                                        iSetErrorCodes = (int)ErrMsgCSC.Normal;
                                        bCanConnection = false;
                                        return;
                                    }
                                }
                            }
                            else if (fromPort.Container.Ports.IndexOf(fromPort)
                                == toPort.Container.Ports.IndexOf(toPort))
                            {
                                // Without both ports, the connection is accepted only when
                                // fromPort and toPort sit at the same index in their own
                                // containers. For example, indexes 2 and 2 pass; indexes 1 and 2
                                // give CommonGOTError.
                                iSetErrorCodes = (int)ErrMsgCSC.Normal;
                                bCanConnection = true;
                                return;
                            }
                            iSetErrorCodes = (int)ErrMsgCSC.CommonGOTError;
                            bCanConnection = false;
                            return;
                        }

                        // Soft-GOT handling applies only when both source and target pass
                        // IsSoftGOT. The network type is then taken from the soft-GOT variant of
                        // the channel lookup.
                        if (((BaseModel)Model).UtilitiesManager.IsSoftGOT(bizPartsFrom.PartsAttributes.SCObject.UnitSeries, bizPartsFrom.PartsAttributes.SCObject.UnitClass, bizPartsFrom.PartsAttributes.SCObject.UnitClassDetail, bizPartsFrom.PartsAttributes.SCObject.UnitType))
                        {
                            if (((BaseModel)Model).UtilitiesManager.IsSoftGOT(bizPartsTo.PartsAttributes.SCObject.UnitSeries, bizPartsTo.PartsAttributes.SCObject.UnitClass, bizPartsTo.PartsAttributes.SCObject.UnitClassDetail, bizPartsTo.PartsAttributes.SCObject.UnitType))
                            {
                                // A same-type CC-Link or IE Field Basic pair gets the soft-GOT
                                // pair code; any other pair gets the mixed-network code. Both
                                // refuse the connection.
                                if (GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == MSFData.NetworkType.ECC_LINK &&
                                    networkTypeBranch == MSFData.NetworkType.ECC_LINK ||
                                    GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == MSFData.NetworkType.CCLinkIEFieldBasic &&
                                    networkTypeBranch == MSFData.NetworkType.CCLinkIEFieldBasic)
                                {
                                    iSetErrorCodes = (int)ErrMsgCSC.CCLINKIEFieldBasicCCLINKIEFieldBasicSoftGOT_CCLINKNetworkPortError;
                                    bCanConnection = false;
                                    return;
                                }
                                else
                                {
                                    iSetErrorCodes = (int)ErrMsgCSC.CCLINKCC20IEF_CCLINKNetworkPortError;
                                    bCanConnection = false;
                                    return;
                                }
                            }
                        }
                        //CC_LINK(ビット系) CC_LINK(ビット系)
                        //CC_LINK IE FIELD(簡易) CC_LINK IE FIELD(簡易)
                        if (GetNetworkTypeByCSCParameterCH(parameterCH) == MSFData.NetworkType.ECC_LINK &&
                            networkTypeBranch == MSFData.NetworkType.ECC_LINK ||
                            GetNetworkTypeByCSCParameterCH(parameterCH) == MSFData.NetworkType.CCLinkIEFieldBasic &&
                            networkTypeBranch == MSFData.NetworkType.CCLinkIEFieldBasic)
                        {
                            // Targets that are not soft GOT get the same two codes, chosen by the
                            // standard channel lookup instead of the soft-GOT one.
                            iSetErrorCodes = (int)ErrMsgCSC.CCLINKIEFieldBasicCCLINKIEFieldBasicSoftGOT_CCLINKNetworkPortError;
                            bCanConnection = false;
                            return;
                        }
                        //CC_LINK(ビット系) CC_LINK IE FIELD(簡易)
                        //CC_LINK IE FIELD(簡易) CC_LINK(ビット系)
                        else
                        {
                            iSetErrorCodes = (int)ErrMsgCSC.CCLINKCC20IEF_CCLINKNetworkPortError;
                            bCanConnection = false;
                            return;
                        }
                    }
                #endregion

                #region ObjectType.RemoteIOStation
                // RemoteIOStation, CCIELink and IntellectualDevice share one body: the case labels
                // stack, so all three run the rules below.
                case MSFData.ObjectType.RemoteIOStation:
                #endregion

                #region ObjectType.CCIELink
                case MSFData.ObjectType.CCIELink:
                #endregion

                #region ObjectType.IntellectualDevice
                case MSFData.ObjectType.IntellectualDevice:
                    {
                        //CC_LINK接続ポートに接続
                        if (GetNetworkTypeByCSCParameterCH(parameterCH) == MSFData.NetworkType.ECC_LINK &&
                        networkTypeBranch == MSFData.NetworkType.ECC_LINK)
                        {
                            // NetworkType.ENONETWORKTYPE and a fixed CcLink port type are passed here,
                            // instead of the branch values used by the other checks.
                            logResult = CallCheckConnectionForUnitConfig(12, MSFData.NetworkType.ENONETWORKTYPE, nodeBranch, bizPartsFrom, bizPartsTo, MSFData.ConnectPointType.CcLink, fromPort);
                            // A failed check 12 passes its raw ResultCode, cast to int, out as the
                            // error code rather than one of the ErrMsgCSC constants.
                            if (logResult.ResultCode == (uint)ErrMsg.Normal)
                            {
                                iSetErrorCodes = (int)ErrMsgCSC.Normal;
                                bCanConnection = true;
                                return;
                            }
                            else
                            {
                                iSetErrorCodes = (int)logResult.ResultCode;
                                bCanConnection = false;
                                return;
                            }
                        }
                        else if (GetNetworkTypeByCSCParameterCH(parameterCH) == MSFData.NetworkType.CCLinkIEFieldBasic &&
                            networkTypeBranch == MSFData.NetworkType.CCLinkIEFieldBasic)
                        {
                            // For an IE Field Basic pair, check 2 runs with the branch values and
                            // the derived port type. On failure its raw code is returned and its
                            // result is also recorded in bizPartsTo.ConnectionErrors under the
                            // target port index.
                            logResult = CallCheckConnectionForUnitConfig(2, networkTypeBranch, nodeBranch, bizPartsFrom, bizPartsTo, toConnectPointType, fromPort);
                            if (logResult.ResultCode == (uint)ErrMsg.Normal)
                            {
                                iSetErrorCodes = (int)ErrMsgCSC.Normal;
                                bCanConnection = true;
                                return;
                            }
                            else
                            {
                                iSetErrorCodes = (int)logResult.ResultCode;
                                bCanConnection = false;
                                iPortNumTo = toPort.Container.Ports.IndexOf(toPort);
                                bizPartsTo.ConnectionErrors.Add(iPortNumTo, logResult);
                                return;
                            }
                        }
                        else
                        {
                            // Any other network pair is refused. bCanConnection is not assigned
                            // here and keeps the false it was given at the start.
                            iSetErrorCodes = (int)ErrMsgCSC.CCLINKCC20IEF_CCLINKNetworkPortError;
                            return;
                        }
                    }
                #endregion

                #region ObjectType.ServoAmplifier
                // A servo amplifier source is accepted only on an IE Field Basic pair that passes
                // check 4. A failed check maps to ServoAmplifier_CCLINKNetworkPortError; any other
                // pair gets the mixed-network code.
                case MSFData.ObjectType.ServoAmplifier:
                    {
                        if (GetNetworkTypeByCSCParameterCH(parameterCH) == MSFData.NetworkType.CCLinkIEFieldBasic &&
                              networkTypeBranch == MSFData.NetworkType.CCLinkIEFieldBasic)
                        {
                            logResult = CallCheckConnectionForUnitConfig(4, networkTypeBranch, nodeBranch, bizPartsFrom, bizPartsTo, toConnectPointType, fromPort);
                            if (logResult.ResultCode == (uint)ErrMsg.Normal)
                            {
                                iSetErrorCodes = (int)ErrMsgCSC.Normal;
                                bCanConnection = true;
                                return;
                            }
                            else
                            {
                                iSetErrorCodes = (int)ErrMsgCSC.ServoAmplifier_CCLINKNetworkPortError;
                                bCanConnection = false;
                                return;
                            }
                        }
                        else
                        {
                            iSetErrorCodes = (int)ErrMsgCSC.CCLINKCC20IEF_CCLINKNetworkPortError;
                            bCanConnection = false;
                            return;
                        }

                    }
                #endregion

            }//switch(fromObjectType)
        }
        #endregion

        #region 接続された側ポートエラーチェック
        /// <summary>
        /// 接続された側ポートエラーチェック
        /// </summary>
        /// <param name="nodeBranch">
        /// nodeBranch(つなげられたユニット)
        /// </param>
        /// <param name="networkTypeBranch">
        /// networkTypeBranch(つなげられたユニットのNW種類)
        /// </param>
        /// <param name="bizPartsFrom">
        /// bizPartsFrom(つなげたユニット)
        /// </param>
        /// <param name="bizPartsTo">
        /// bizPartsTo(つなげられたユニット)
        /// </param>
        /// <param name="fromPort">
        /// fromPort(つなげたユニットの接続ポート)
        /// </param>
        /// <param name="toPort">
        /// toPort(つなげられたユニットの接続ポート)
        /// </param>
        private void CheckConnectedToUnit(Node nodeBranch, MSFData.NetworkType networkTypeBranch, IBaseSinglePartsBizService bizPartsFrom, IBaseSinglePartsBizService bizPartsTo,
                            Node nodeTo, BaseConnectionPoint fromPort, BaseConnectionPoint toPort)
        {
            // Only the two parts and nodeTo are required; nodeBranch and the ports are not checked
            // here.
            if (bizPartsFrom == null || bizPartsTo == null || nodeTo == null)
                throw new ArgumentNullException();

            // Below, the source object type decides which code a target port of the wrong type
            // receives.
            MSFData.ObjectType fromObjectType = bizPartsFrom.PartsAttributes.GetObject().ObjectType;
            MSFData.ObjectType toObjectType = bizPartsTo.PartsAttributes.GetObject().ObjectType;

            //接続したつなぎ先の接続ポート情報を調査する
            MSFData.SCPropertyConnectionPoint toSCPropertyConnectionPoint =
                ((MSFData.SCPropertyConnectionPoint)bizPartsTo.PartsAttributes.GetObject()
                                            .GetPropertyInfo(MSFData.PropertyType.EPROPERTYCONNECTIONPOINT));

            // A target with no connection-point property is left untouched: no port gets a result,
            // and m_CanToCheck keeps its previous value.
            if (toSCPropertyConnectionPoint == null)
            {
                return;
            }

            // Per-port state. iResultCode is the port's validity flag, bSarchResult says whether
            // the port goes on to type checking, iErrorCodes is its code, and arrayListIndex holds
            // the target-side point indexes of the cables attached to the target.
            bool iResultCode = true;
            bool bSarchResult = true;
            int iErrorCodes = (int)ErrMsgCSC.CustomConnectError;
            List<short> arrayListIndex = new List<short>();

            NodeCollection connectednodesTo = new NodeCollection();
            // Goes through every point in ConnectionTypeArray. The index i is used both as the
            // point index in the property and as the index into nodeTo.Ports, so the two must line
            // up.
            for (int i = 0; toSCPropertyConnectionPoint.ConnectionTypeArray.Count > i; i++)
            {
                // All state is reset for each point, so no value carries over from the previous
                // port.
                iResultCode = false;
                bSarchResult = true;
                iErrorCodes = (int)ErrMsgCSC.CustomConnectError;
                arrayListIndex.Clear();

                // Each node from GetConnectionNodes is cast to SCNetworkCable. Whichever end of
                // the cable names the target object supplies its point index; a cable naming
                // neither end adds nothing.
                foreach (INode nd in ((BasePartsBizService)bizPartsTo).GetConnectionNodes())
                {
                    MSFData.SCObject scObjectOther = ((IBaseShapeIF)nd).BizService.PartsAttributes.GetObject();

                    //つなぎ先ポートが接続情報のfromかtoか判別
                    if (bizPartsTo.PartsAttributes.GetObject().ObjectID == ((MSFData.SCNetworkCable)scObjectOther).ObjectID1)
                        arrayListIndex.Add(((MSFData.SCNetworkCable)scObjectOther).PointIndex1);
                    else if (bizPartsTo.PartsAttributes.GetObject().ObjectID == ((MSFData.SCNetworkCable)scObjectOther).ObjectID2)
                        arrayListIndex.Add(((MSFData.SCNetworkCable)scObjectOther).PointIndex2);
                }//foreach

                //同じポート番号でどの接続先でも接続されていなければエラー
                foreach (short sPortIndex in arrayListIndex)
                {
                    // The first cable index equal to i decides, and the port passes only if it is
                    // the port being connected. Example: with cables at indexes 0 and 2 and toPort
                    // at index 2, i=0 gives false and i=2 gives true. For i=1, which has no cable,
                    // bSarchResult keeps its reset value of true.
                    if (i == sPortIndex)
                    {
                        if (nodeTo.Ports.IndexOf(toPort) == i)
                        {
                            bSarchResult = true;
                            break;
                        }
                        else
                        {
                            bSarchResult = false;
                            break;
                        }
                    }//if
                }//foreach

                // The port type declared for point i must match the branch network. On a mismatch
                // the port is marked invalid with a code chosen by the source type, and continue
                // skips the rest of the iteration, including the mirroring and the m_CanToCheck
                // update.
                if (bSarchResult)
                {
                    //CCLINKの時
                    if (networkTypeBranch == MSFData.NetworkType.ECC_LINK)
                    {
                        //CCLINKポートでない場合
                        if (MSFData.ConnectPointType.CcLink != toSCPropertyConnectionPoint.ConnectionTypeArray[i])
                        {
                            switch (fromObjectType)
                            {
                                case MSFData.ObjectType.NetworkType:
                                case MSFData.ObjectType.HMIBasic:
                                case MSFData.ObjectType.ServoAmplifier:
                                    ((BaseConnectionPoint)nodeTo.Ports[i]).ResultCode = (uint)ErrMsgCSC.CCLINKCC20IEF_CCLINKNetworkPortError;
                                    ((BaseConnectionPoint)nodeTo.Ports[i]).IsValidatedByCustom = false;
                                    continue;

                                case MSFData.ObjectType.RemoteIOStation:
                                case MSFData.ObjectType.CCIELink:
                                case MSFData.ObjectType.IntellectualDevice:
                                    ((BaseConnectionPoint)nodeTo.Ports[i]).ResultCode = (uint)ErrMsgCSC.CommonGOTError;
                                    ((BaseConnectionPoint)nodeTo.Ports[i]).IsValidatedByCustom = false;
                                    continue;

                                // Other source types skip this port without writing anything, so
                                // it keeps its previous ResultCode and flag.
                                default:
                                    continue;
                            }
                        }
                    }
                    //CCLINKIEFBの時
                    else if (networkTypeBranch == MSFData.NetworkType.CCLinkIEFieldBasic)
                    {
                        //CCLINKIEFBポートでない場合
                        if (MSFData.ConnectPointType.CcLinkIeFieldBasic != toSCPropertyConnectionPoint.ConnectionTypeArray[i])
                        {
                            switch (fromObjectType)
                            {
                                case MSFData.ObjectType.NetworkType:
                                case MSFData.ObjectType.HMIBasic:
                                case MSFData.ObjectType.ServoAmplifier:
                                    ((BaseConnectionPoint)nodeTo.Ports[i]).ResultCode = (uint)ErrMsgCSC.CCLINKCC20IEF_CCLINKNetworkPortError;
                                    ((BaseConnectionPoint)nodeTo.Ports[i]).IsValidatedByCustom = false;
                                    continue;

                                case MSFData.ObjectType.RemoteIOStation:
                                case MSFData.ObjectType.CCIELink:
                                case MSFData.ObjectType.IntellectualDevice:
                                    ((BaseConnectionPoint)nodeTo.Ports[i]).ResultCode = (uint)ErrMsgCSC.CommonGOTError;
                                    ((BaseConnectionPoint)nodeTo.Ports[i]).IsValidatedByCustom = false;
                                    continue;

                                default:
                                    continue;
                            }
                        }
                    }
                    //Ethernetの時
                    else if (networkTypeBranch == MSFData.NetworkType.EETHERNET)
                    {
                        //Ethernetポートでない場合
                        if (MSFData.ConnectPointType.Ethernet != toSCPropertyConnectionPoint.ConnectionTypeArray[i])
                        {
                            // For Ethernet only NetworkType, CCIELink and IntellectualDevice
                            // sources mark the port. HMIBasic, ServoAmplifier and RemoteIOStation
                            // sources fall to default and leave it as it was.
                            switch (fromObjectType)
                            {
                                case MSFData.ObjectType.NetworkType:
                                    ((BaseConnectionPoint)nodeTo.Ports[i]).ResultCode = (uint)ErrMsgCSC.CCLINKCC20IEF_CCLINKNetworkPortError;
                                    ((BaseConnectionPoint)nodeTo.Ports[i]).IsValidatedByCustom = false;
                                    continue;

                                case MSFData.ObjectType.CCIELink:
                                case MSFData.ObjectType.IntellectualDevice:
                                    ((BaseConnectionPoint)nodeTo.Ports[i]).ResultCode = (uint)ErrMsgCSC.CommonGOTError;
                                    ((BaseConnectionPoint)nodeTo.Ports[i]).IsValidatedByCustom = false;
                                    continue;

                                default:
                                    continue;
                            }
                        }
                    }
                    //CCLINKIECT/TSNの時
                    else if (networkTypeBranch == MSFData.NetworkType.CCLinkIEController ||
                            networkTypeBranch == MSFData.NetworkType.ECC_IE_NEXUS)
                    {
                        //CCLINKIECT/TSNポートでない場合
                        if (MSFData.ConnectPointType.CCLinkIEControllerTSN != toSCPropertyConnectionPoint.ConnectionTypeArray[i])
                        {
                            // CCLinkIEController and ECC_IE_NEXUS require the
                            // CCLinkIEControllerTSN port type, with the same source-type split as
                            // Ethernet.
                            switch (fromObjectType)
                            {
                                case MSFData.ObjectType.NetworkType:
                                    ((BaseConnectionPoint)nodeTo.Ports[i]).ResultCode = (uint)ErrMsgCSC.CCLINKCC20IEF_CCLINKNetworkPortError;
                                    ((BaseConnectionPoint)nodeTo.Ports[i]).IsValidatedByCustom = false;
                                    continue;

                                case MSFData.ObjectType.CCIELink:
                                case MSFData.ObjectType.IntellectualDevice:
                                    ((BaseConnectionPoint)nodeTo.Ports[i]).ResultCode = (uint)ErrMsgCSC.CommonGOTError;
                                    ((BaseConnectionPoint)nodeTo.Ports[i]).IsValidatedByCustom = false;
                                    continue;

                                default:
                                    continue;
                            }
                        }
                    }

                    // Ports of a matching type, and ports on a network type none of the branches
                    // above handles, are judged here. GetConnectedToUnitErrorCodes receives port i
                    // as the checked port and toPort separately, and fills iResultCode and
                    // iErrorCodes.
                    GetConnectedToUnitErrorCodes(nodeBranch, networkTypeBranch, bizPartsFrom, bizPartsTo, toSCPropertyConnectionPoint.ConnectionTypeArray[i],
                                                                        fromPort, (BaseConnectionPoint)nodeTo.Ports[i], toPort, out iResultCode, out iErrorCodes);
                }//if (bSarchResult)
                else
                {
                    // A port that has a cable but is not the port being connected gets
                    // UnconnectedPortError.
                    iErrorCodes = (int)ErrMsgCSC.UnconnectedPortError;
                    iResultCode = false;
                }

                ((BaseConnectionPoint)nodeTo.Ports[i]).ResultCode = (uint)iErrorCodes;
                ((BaseConnectionPoint)nodeTo.Ports[i]).IsValidatedByCustom = iResultCode;

                // When nodeCount is 1 and the link joins two different objects, the verdict for
                // the target's connected port is copied onto the source's fromPort. A clone of any
                // detailed result stored for that port in the target's ConnectionErrors goes with
                // it.
                if ((nodeCount == 1) && (bizPartsFrom.PartsAttributes.ObjectID != bizPartsTo.PartsAttributes.ObjectID))
                {
                    int iFromPortNumber = bizPartsFrom.ShapeNode.Ports.IndexOf(fromPort);
                    int iToPortNumber = bizPartsTo.ShapeNode.Ports.IndexOf(toPort);
                    if (i == iToPortNumber)
                    {
                        ((BaseConnectionPoint)bizPartsFrom.ShapeNode.Ports[iFromPortNumber]).ResultCode = (uint)iErrorCodes;
                        ((BaseConnectionPoint)bizPartsFrom.ShapeNode.Ports[iFromPortNumber]).IsValidatedByCustom = iResultCode;

                        // An existing entry for the source port is replaced, otherwise one is
                        // added, so the source map holds at most one result per port index. A null
                        // entry on the target side is not copied.
                        if (bizPartsTo.ConnectionErrors.ContainsKey(iToPortNumber))
                        {
                            MSFData.LogicalCheckResult logerrresult = bizPartsTo.ConnectionErrors[iToPortNumber];

                            if (logerrresult != null)
                            {
                                // The source map receives the object returned by Clone() rather
                                // than the target's own instance.
                                logerrresult = (MSFData.LogicalCheckResult)logerrresult.Clone();
                                if (bizPartsFrom.ConnectionErrors.ContainsKey(iFromPortNumber))
                                {
                                    bizPartsFrom.ConnectionErrors[iFromPortNumber] = logerrresult;
                                }
                                else
                                {
                                    bizPartsFrom.ConnectionErrors.Add(iFromPortNumber, logerrresult);
                                }
                            }
                        }
                    }
                }

                // m_CanToCheck takes the validity flag of the port actually being connected, which
                // the HMIBasic branch of GetConnectedToGOTErrorCodes reads. A type mismatch that
                // hit continue leaves it unchanged.
                if (i == nodeTo.Ports.IndexOf(toPort))
                {
                    m_CanToCheck = iResultCode;
                }

            }//for(int i
        }
        #endregion
    }
    #endregion
}
