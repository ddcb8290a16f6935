/*
 * Decides whether a connection that ends on a part carrying GOT channel parameters may be made,
 * and marks the affected ports with a result code and a pass flag. CheckConnectedToSoftGOT walks
 * the destination part's channel list. For each channel tied to a port, it either runs
 * GetConnectedToSoftGOTErrorCodes or marks the port as blocked, then writes the outcome onto that
 * port. For a single-node link between different parts, it also mirrors the outcome onto the
 * source port. GetConnectedToSoftGOTErrorCodes picks a rule set by the source part's object type,
 * compares the channel's network type with the branch network type, and calls
 * QnXControlDiagram.CheckUnitConnect where a model-level check is needed. The two methods share
 * m_CanToCheck: the first sets it from the channel on toPort, and the second reads it for branch
 * units linked to themselves. CheckUnitMultiAvailability separately counts a connection point's
 * connections to decide whether one more cable of a network type fits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>
    /// This class is composed of QnX-specific compatibility checks.
    /// </summary>
    public partial class QnXCheckConnection : IBaseCheckConnection
    {
        // SoftGOT接続判定
        private void CheckConnectedToSoftGOT(Node nodeBranch,
                                                          NetworkType networkTypeBranch,
                                                          IBaseSinglePartsBizService bizPartsFrom,
                                                          IBaseSinglePartsBizService bizPartsTo,
                                                          Node nodeTo,
                                                          BaseConnectionPoint fromPort,
                                                          BaseConnectionPoint toPort)
        {
            // All three parts are dereferenced below without further checks, so a missing one is
            // rejected up front; fromPort, toPort and nodeBranch are not checked here.
            if (bizPartsFrom == null || bizPartsTo == null || nodeTo == null)
                throw new ArgumentNullException();

            // Holds the channel being evaluated; it is assigned only inside the loop and passed on
            // to GetConnectedToSoftGOTErrorCodes.
            SCParameterCH portConectPos;
            // Result code written onto the port, where the passing branches set 0. It starts at 1
            // and is reset to 1 for every channel, so one channel's outcome never leaks into the
            // next port written.
            int setErrorCode = 1;       // 設定エラーコード.
            // Pass flag written to IsValidatedByCustom next to the code; like setErrorCode it is
            // reset for every channel.
            bool bSetCanConnection = true;  // 接続判定.

            // 接続先がSoftGOTの場合
            SCParameterGOT srcGotParam = (SCParameterGOT)bizPartsTo.PartsAttributes.GetObject().GetParameterInfo(ParameterType.EPARAMETERGOT);
            // The GOT parameter is read from the destination part only; without it, or without a
            // channel array, nothing is evaluated and no port result changes.
            if (srcGotParam == null || srcGotParam.CHArray == null)
            {
                return;
            }

            // 接続元・先のポートが一致するまで比較する.
            foreach (SCParameterCH param in srcGotParam.CHArray)
            {
                // A ConnectPointPos of 0 marks a channel tied to no port, so it is skipped; only
                // channels with a port position produce a port result.
                if (0 != param.ConnectPointPos)
                {
                    portConectPos = param;

                    bSetCanConnection = true;
                    setErrorCode = 1;   // 初期化.

                    // 接続先ポート番号を取得し判断へ.
                    int branchNodeNo = (int)portConectPos.ConnectPointPos - 1;  // portConectPosは１オリジンなので1を引く.

                    // The channel is fully evaluated when it has no ConnectionObjectID or when its
                    // port is the one being connected. For example, ConnectPointPos 2 gives
                    // branchNodeNo 1. If toPort sits at index 1 of nodeTo.Ports, the channel is
                    // checked. If toPort sits at index 0 and the channel has a nonzero
                    // ConnectionObjectID, port 1 is instead marked unconnectable with 0x3001.
                    if (portConectPos.ConnectionObjectID == 0 ||
                      branchNodeNo == nodeTo.Ports.IndexOf(toPort))
                    {
                        // The port the channel points at is passed as toPort, and toPort as
                        // toPortBase. ConnectPointPos is 1-based, so a value of 3 selects Ports[2].
                        // A value larger than the port count makes this indexer throw.
                        GetConnectedToSoftGOTErrorCodes(nodeBranch,
                                                        networkTypeBranch,
                                                        bizPartsFrom,
                                                        bizPartsTo,
                                                        portConectPos,
                                                        fromPort,
                                                        (BaseConnectionPoint)nodeTo.Ports[branchNodeNo],
                                                        toPort,
                                                        out bSetCanConnection,
                                                        out setErrorCode);
                    }
                    else
                    {
                        // ファンクションボックスに接続済みの場合.
                        setErrorCode = 0x3001;      // 相手に接続可能な空のポートがありません。
                        bSetCanConnection = false;  // 接続不可.
                    }

                    // ポートオブジェクト評価結果登録.
                    ((BaseConnectionPoint)nodeTo.Ports[branchNodeNo]).ResultCode = (uint)setErrorCode;
                    ((BaseConnectionPoint)nodeTo.Ports[branchNodeNo]).IsValidatedByCustom = bSetCanConnection;

                    // SoftGOTと関連ユニットの接続の場合.
                    if (nodeCount == 1 && (bizPartsFrom.PartsAttributes.ObjectID != bizPartsTo.PartsAttributes.ObjectID))
                    {
                        // Reached only when nodeCount is 1 and source and destination are
                        // different objects; indexes come from each part's ShapeNode so the result
                        // can be mirrored onto the source side.
                        int FromIndex = bizPartsFrom.ShapeNode.Ports.IndexOf(fromPort);
                        int ToIndex = bizPartsTo.ShapeNode.Ports.IndexOf(toPort);

                        // Mirroring happens only for the channel whose port matches toPort's index
                        // on the destination shape, so other channels never overwrite the source
                        // port's code and flag.
                        if (branchNodeNo == ToIndex)
                        {
                            ((BaseConnectionPoint)bizPartsFrom.ShapeNode.Ports[FromIndex]).ResultCode = (uint)setErrorCode;
                            ((BaseConnectionPoint)bizPartsFrom.ShapeNode.Ports[FromIndex]).IsValidatedByCustom = bSetCanConnection;

                            // A connection error stored for the destination port is carried to the
                            // source port, replacing an existing entry at FromIndex or adding one,
                            // so both ends hold the same entry content.
                            if (bizPartsTo.ConnectionErrors.ContainsKey(ToIndex))
                            {
                                LogicalCheckResult lcr = bizPartsTo.ConnectionErrors[ToIndex];

                                if (lcr != null)
                                {
                                    // The result of Clone is stored on the source side, not the
                                    // destination part's own entry object.
                                    lcr = (LogicalCheckResult)lcr.Clone();

                                    if (bizPartsFrom.ConnectionErrors.ContainsKey(FromIndex))
                                    {
                                        bizPartsFrom.ConnectionErrors[FromIndex] = lcr;
                                    }
                                    else
                                    {
                                        bizPartsFrom.ConnectionErrors.Add(FromIndex, lcr);
                                    }
                                }
                            }
                        }
                    }
                    // m_CanToCheck keeps the outcome of the channel that targets toPort; channels
                    // for other ports leave it as it was. GetConnectedToSoftGOTErrorCodes reads it
                    // for branch units, so a later channel in this loop, or a later call, sees the
                    // value set here.
                    if (branchNodeNo == nodeTo.Ports.IndexOf(toPort))
                    {
                        m_CanToCheck = bSetCanConnection;
                    }
                }
            }
        }

        // SoftGOTと関連ユニットの接続判定
        private void GetConnectedToSoftGOTErrorCodes(Node nodeBranch,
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
            // These defaults stand on every path that assigns nothing. An object type outside the
            // switch, an Ethernet or serial unit on a branch other than RS232C, and a V bus or
            // MELIPC check that yields a null result all end with code 1 and no connection.
            iSetErrorCodes = 1;     // 初期化.
            bCanConnection = false;
            // Passed as the out argument of every CheckUnitConnect call, so each check replaces it
            // and the branches read only the latest check's result.
            LogicalCheckResult logicalCheckResult = new LogicalCheckResult();

            // 接続するパーツのオブジェクトのポートの位置情報を取得
            ConnectPointType fromPortType = ((AbstractQnXPartsBizService)((IBaseShapeIF)((AnchoringPrimitive)fromPort).Container).BizService).GetConnectPointType(fromPort);
            // Each port's container must be an IBaseShapeIF whose BizService is an
            // AbstractQnXPartsBizService, or the casts throw; both point types feed
            // GetCheckConnectionForUnitConfigParam for the CheckUnitConnect calls.
            ConnectPointType toPortType = ((AbstractQnXPartsBizService)((IBaseShapeIF)((AnchoringPrimitive)toPort).Container).BizService).GetConnectPointType(toPort);

            // Rules are chosen by the source part's object type. Most branches match the channel's
            // network type from GetNetworkTypeByCSCParameterCHForSoftGOT against
            // networkTypeBranch, and each case that matches sets both out values.
            switch (bizPartsFrom.PartsAttributes.GetObject().ObjectType)
            {
                // For a GOT unit source, branches are tested in order and the first match wins.
                // The order is USB pair, Ethernet pair, a no-network channel on CC-Link or
                // CC_IE_NEXUS, and a CC-Link IE pair. After those come V bus, MELIPC and MODBUS,
                // decided by branch type alone; anything else gets 0x3009.
                case ObjectType.EGOTUNIT:
                    // 接続先がUSBの場合
                    if (GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.EUSB
                        && networkTypeBranch == NetworkType.EUSB)
                    {
                        iSetErrorCodes = 0;
                        bCanConnection = true;
                    }
                    // 接続先がEthernetの場合
                    else if (GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.EETHERNET
                            && networkTypeBranch == NetworkType.EETHERNET)
                    {
                        // -----判定1-----
                        ((QnXModel)Model).QnXControlDiagram.CheckUnitConnect(1,
                                                                          networkTypeBranch,
                                                                          ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID,
                                                                          GetCheckConnectionForUnitConfigParam(bizPartsFrom, fromPortType),
                                                                          GetCheckConnectionForUnitConfigParam(bizPartsTo, toPortType),
                                                                          out logicalCheckResult);
                        // Ethernet runs up to three CheckUnitConnect checks in sequence, numbered
                        // 1, 24 and 10 by their first argument. A failure of check 1 sets 0x3002
                        // and the break leaves the switch at once, so checks 24 and 10 are
                        // skipped.
                        if (logicalCheckResult.ResultCode != 0)
                        {
                            iSetErrorCodes = 0x3002; // ファンクション関するオプションがありません。
                            bCanConnection = false;
                            break;
                        }

                        // -----判定2-----
                        ((QnXModel)Model).QnXControlDiagram.CheckUnitConnect(24,
                                                                         networkTypeBranch,
                                                                         ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID,
                                                                         GetCheckConnectionForUnitConfigParam(bizPartsFrom, fromPortType),
                                                                         GetCheckConnectionForUnitConfigParam(bizPartsTo, toPortType),
                                                                         out logicalCheckResult);
                        // A failure of check 24 keeps the code the check returned and stores a
                        // warning for the destination port. The warning holds all returned
                        // messages followed by a second copy of message element 1, so the result
                        // must carry at least two message elements.
                        if (logicalCheckResult.ResultCode != 0)
                        {
                            iSetErrorCodes = (int)logicalCheckResult.ResultCode;
                            bCanConnection = false;
                            LogicalCheckResult checkWarn = new LogicalCheckResult();
                            checkWarn.MessageElementArray.AddRange(logicalCheckResult.MessageElementArray);
                            checkWarn.MessageElementArray.Add(logicalCheckResult.MessageElementArray[1]);
                            bizPartsTo.ConnectionErrors.Add(((AnchoringPrimitive)toPort).Container.Ports.IndexOf(toPort), checkWarn);
                        }
                        else
                        {
                            // -----判定3-----
                            ((QnXModel)Model).QnXControlDiagram.CheckUnitConnect(10,
                                                                             networkTypeBranch,
                                                                             ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID,
                                                                             GetCheckConnectionForUnitConfigParam(bizPartsFrom, fromPortType),
                                                                             GetCheckConnectionForUnitConfigParam(bizPartsTo, toPortType),
                                                                             out logicalCheckResult);

                            // Check 10 runs only after check 24 passes. Result 0x3402 fails the
                            // link and records the first message under the source object's ID in
                            // m_MessageDictionary; an ID already present keeps its earlier
                            // message. Any other nonzero result fails with that code, and 0
                            // accepts.
                            if (logicalCheckResult.ResultCode == 0x3402)
                            {
                                iSetErrorCodes = (int)logicalCheckResult.ResultCode;
                                bCanConnection = false;
                                if (!m_MessageDictionary.ContainsKey(bizPartsFrom.PartsAttributes.GetObject().ObjectID))
                                {
                                    m_MessageDictionary.Add(bizPartsFrom.PartsAttributes.GetObject().ObjectID, logicalCheckResult.MessageElementArray[0]);
                                }
                            }
                            else if (logicalCheckResult.ResultCode == 0)
                            {
                                iSetErrorCodes = 0;
                                bCanConnection = true;
                            }
                            else
                            {
                                iSetErrorCodes = (int)logicalCheckResult.ResultCode;
                                bCanConnection = false;
                            }
                        }
                    }
                    // CC-Link、CC-Link IE TSN
                    else if (GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.ENONETWORKTYPE
                        && (networkTypeBranch == NetworkType.ECC_LINK || networkTypeBranch == NetworkType.ECC_IE_NEXUS))
                    {
                        // A channel without its own network type accepts a CC-Link or CC_IE_NEXUS
                        // branch with no model check.
                        iSetErrorCodes = 0;
                        bCanConnection = true;
                    }
                    // 接続先がCC-Link IE Controllerの場合
                    else if (GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.CCLinkIE
                        && networkTypeBranch == NetworkType.CCLinkIE)
                    {
                        // A CC-Link IE pair is accepted directly, unlike an Ethernet pair, which
                        // goes through the model checks.
                        iSetErrorCodes = 0;
                        bCanConnection = true;
                    }
                    // 接続先がV bus の場合
                    else if (networkTypeBranch == NetworkType.VBus)
                    {
                        // -----判定4-----
                        ((QnXModel)Model).QnXControlDiagram.CheckUnitConnect(23,
                                                                          NetworkType.VBus,
                                                                          ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID,
                                                                          GetCheckConnectionForUnitConfigParam(bizPartsFrom, fromPortType),
                                                                          GetCheckConnectionForUnitConfigParam(bizPartsTo, toPortType),
                                                                          out logicalCheckResult);
                        // V bus is judged on the branch type alone, and check 23 always receives
                        // NetworkType.VBus. On failure the returned code is replaced by 0x3505,
                        // and a warning holding each returned message is stored under toPort's
                        // index on the destination ShapeNode. A null result leaves the defaults.
                        if (logicalCheckResult != null)
                        {
                            if (logicalCheckResult.ResultCode != 0)
                            {
                                iSetErrorCodes = 0x3505;
                                bCanConnection = false;

                                LogicalCheckResult checkWarn = new LogicalCheckResult();
                                for (int j = 0; j < logicalCheckResult.MessageElementArray.Count; j++)
                                {
                                    checkWarn.MessageElementArray.Add(logicalCheckResult.MessageElementArray[j]);
                                }
                                int toPortIndex = bizPartsTo.ShapeNode.Ports.IndexOf(toPort);
                                bizPartsTo.ConnectionErrors.Add(toPortIndex, checkWarn);
                            }
                            else
                            {
                                iSetErrorCodes = 0;
                                bCanConnection = true;
                            }
                        }
                    }
                    // 接続先がMELIPCの場合
                    else if (networkTypeBranch == NetworkType.MELIPC)
                    {
                        // -----判定5-----
                        ((QnXModel)Model).QnXControlDiagram.CheckUnitConnect(16,
                                                                          networkTypeBranch,
                                                                          ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID,
                                                                          GetCheckConnectionForUnitConfigParam(bizPartsFrom, fromPortType),
                                                                          GetCheckConnectionForUnitConfigParam(bizPartsTo, toPortType),
                                                                          out logicalCheckResult);
                        // MELIPC uses check 16 and only pass or fail matters: failure maps to
                        // 0x3011 and no warning is stored.
                        if (logicalCheckResult != null)
                        {
                            if (logicalCheckResult.ResultCode != 0)
                            {
                                iSetErrorCodes = 0x3011;
                                bCanConnection = false;
                            }
                            else
                            {
                                iSetErrorCodes = 0;
                                bCanConnection = true;
                            }
                        }
                    }
                    // 接続先がMODBUS/TCPまたはMODBUS/RTUの場合
                    else if (networkTypeBranch == NetworkType.MODBUSTCP || networkTypeBranch == NetworkType.MODBUSRTU)
                    {
                        // MODBUS TCP and RTU branches are refused without any model check.
                        iSetErrorCodes = 0x3016;
                        bCanConnection = false;
                    }
                    // 接続先がMODBUS Masterの場合
                    else if (networkTypeBranch == NetworkType.MODBUSMaster)
                    {
                        // A MODBUS Master branch is refused with its own code, separate from TCP
                        // and RTU.
                        iSetErrorCodes = 0x3023;
                        bCanConnection = false;
                    }
                    else
                    {
                        // Every other combination is refused with 0x3009, including a USB or
                        // Ethernet branch whose channel type differs.
                        iSetErrorCodes = 0x3009;
                        bCanConnection = false;
                    }
                    break;
                // Ethernet and serial unit sources are refused only on an RS232C branch; any other
                // branch breaks out with the defaults, code 1 and no connection.
                case ObjectType.EETHERNETUNIT:
                case ObjectType.SerialUnit:
                    if (networkTypeBranch != NetworkType.RS232C)
                    {
                        break;
                    }
                    iSetErrorCodes = 0x3009;
                    bCanConnection = false;
                    break;
                
                case ObjectType.MELSECNET10CCLINKNET10BRANCHUnit:
                    // For a branch unit the outcome depends first on whether source and
                    // destination are the same object.
                    if (bizPartsFrom.PartsAttributes.GetObject().ObjectID == bizPartsTo.PartsAttributes.GetObject().ObjectID)
                    {
                        // 外部供給同士、ベースユニット同士の場合
                        if (fromPort != null && toPortBase != null)
                        {
                            // When both fromPort and toPortBase exist, a true m_CanToCheck from
                            // the channel on toPort accepts the link. Otherwise, if toPortBase
                            // belongs to an object other than the source, the result is code 0
                            // with the connection refused. If it belongs to the same object,
                            // control falls through to 0x3101.
                            if (m_CanToCheck == true)
                            {
                                iSetErrorCodes = 0;
                                bCanConnection = true;
                                break;
                            }
                            else
                            {
                                if (bizPartsFrom.PartsAttributes.GetObject().ObjectID != ((IBaseShapeIF)((AnchoringPrimitive)toPortBase).Container).BizService.PartsAttributes.GetObject().ObjectID)
                                {
                                    iSetErrorCodes = 0;
                                    bCanConnection = false;
                                    break;
                                }
                            }
                        }
                        // 外部供給の場合
                        else if (((AnchoringPrimitive)fromPort).Container.Ports.IndexOf(fromPort) ==
                            ((AnchoringPrimitive)toPort).Container.Ports.IndexOf(toPort))
                        {
                            // Reached when fromPort or toPortBase is null: the link is accepted
                            // when both ports hold the same index in their own containers, for
                            // example both at index 2, and differing indexes fall through to
                            // 0x3101.
                            iSetErrorCodes = 0;
                            bCanConnection = true;
                            break;
                        }
                        // Same-object links that none of the branches above accepted or refused
                        // end here.
                        iSetErrorCodes = 0x3101;
                        bCanConnection = false;
                    }
                    else
                    {
                        // SoftGOTの場合
                        if (((BaseModel)Model).UtilitiesManager.IsSoftGOT(
                                        bizPartsFrom.PartsAttributes.SCObject.UnitSeries,
                                        bizPartsFrom.PartsAttributes.SCObject.UnitClass,
                                        bizPartsFrom.PartsAttributes.SCObject.UnitClassDetail,
                                        bizPartsFrom.PartsAttributes.SCObject.UnitType))
                        {
                            // 接続先がEthernet/USBの場合
                            if (GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.EUSB
                                && networkTypeBranch == NetworkType.EUSB ||
                                GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.EETHERNET
                                && networkTypeBranch == NetworkType.EETHERNET)
                            {
                                // Links between different objects always fail in this case. A
                                // SoftGOT source gets 0x3701 on a matching USB or Ethernet pair
                                // and 0x3009 otherwise.
                                iSetErrorCodes = 0x3701;
                                bCanConnection = false;
                            }
                            else
                            {
                                iSetErrorCodes = 0x3009;
                                bCanConnection = false;
                            }

                        }
                        // SoftGOT以外の場合
                        else
                        {
                            // A non-SoftGOT source gets 0x3701 in two cases. One is a matching
                            // USB, Ethernet or CC-Link IE pair. The other is a no-network channel
                            // on a branch whose enum value lies from MELSECNET10 through
                            // Sequencer. && binds tighter than ||, so each pair is tested as one
                            // unit; anything else gets 0x3009.
                            if (GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.EUSB
                                && networkTypeBranch == NetworkType.EUSB ||
                                GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.EETHERNET
                                && networkTypeBranch == NetworkType.EETHERNET ||
                                GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.ENONETWORKTYPE
                                    && NetworkType.MELSECNET10 <= networkTypeBranch && networkTypeBranch <= NetworkType.Sequencer ||
                                GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.CCLinkIE
                                    && networkTypeBranch == NetworkType.CCLinkIE
                              )
                            {
                                iSetErrorCodes = 0x3701;
                                bCanConnection = false;
                            }
                            // 上記以外の場合
                            else
                            {
                                iSetErrorCodes = 0x3009;
                                bCanConnection = false;
                            }
                        }
                    }
                    break;

                case ObjectType.MELSECNET10:
                case ObjectType.MELSECNET:
                case ObjectType.CCLINKNET10:
                    // For these network sources, four pairings are refused: a USB pair, a CC-Link
                    // IE pair, a CC-Link IE channel on a V bus branch, and a no-network channel on
                    // a branch in the MELSECNET10 to Sequencer enum range. As above, && groups
                    // each pairing before || joins them.
                    if (GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.EUSB
                        && networkTypeBranch == NetworkType.EUSB ||
                        GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.CCLinkIE
                        && networkTypeBranch == NetworkType.CCLinkIE ||
                        GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.CCLinkIE
                        && networkTypeBranch == NetworkType.VBus ||
                        GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.ENONETWORKTYPE
                            && NetworkType.MELSECNET10 <= networkTypeBranch && networkTypeBranch <= NetworkType.Sequencer
                        )
                    {
                        // A SERCOS branch gets 0x3701 and every other matching branch 0x3301; both
                        // refuse the link.
                        if (NetworkType.SERCOS == networkTypeBranch)
                        {
                            iSetErrorCodes = 0x3701;
                        }
                        else
                        {
                            iSetErrorCodes = 0x3301;
                        }
                        bCanConnection = false;
                        // The stored entry carries no messages, only the branch network type in
                        // ObjectIFType, keyed by toPort's index on the destination ShapeNode.
                        LogicalCheckResult IFTypeNetName = new LogicalCheckResult();
                        IFTypeNetName.ObjectIFType = (uint)networkTypeBranch;
                        int isToPort = bizPartsTo.ShapeNode.Ports.IndexOf(toPort);
                        bizPartsTo.ConnectionErrors.Add(isToPort, IFTypeNetName);
                    }
                    // 接続先がEthernetの場合
                    else if (GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.EETHERNET
                        && networkTypeBranch == NetworkType.EETHERNET)
                    {
                        // SoftGOTかどうか
                        if (((BaseModel)Model).UtilitiesManager.IsSoftGOT(
                                        bizPartsTo.PartsAttributes.SCObject.UnitSeries,
                                        bizPartsTo.PartsAttributes.SCObject.UnitClass,
                                        bizPartsTo.PartsAttributes.SCObject.UnitClassDetail,
                                        bizPartsTo.PartsAttributes.SCObject.UnitType))
                        {
                            // -----判定7-----
                            ((QnXModel)Model).QnXControlDiagram.CheckUnitConnect(25,
                                                                              networkTypeBranch,
                                                                              ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID,
                                                                              GetCheckConnectionForUnitConfigParam(bizPartsFrom, fromPortType),
                                                                              GetCheckConnectionForUnitConfigParam(bizPartsTo, toPortType),
                                                                              out logicalCheckResult);

                            // An Ethernet pair is accepted outright unless the destination is a
                            // SoftGOT; then check 25 decides. On failure the returned code is kept
                            // and a warning is stored with all messages plus a second copy of
                            // message element 0, so at least one element is required.
                            if (logicalCheckResult.ResultCode != 0)
                            {
                                iSetErrorCodes = (int)logicalCheckResult.ResultCode;
                                bCanConnection = false;
                                LogicalCheckResult checkWarn = new LogicalCheckResult();
                                checkWarn.MessageElementArray.AddRange(logicalCheckResult.MessageElementArray);
                                checkWarn.MessageElementArray.Add(logicalCheckResult.MessageElementArray[0]);
                                bizPartsTo.ConnectionErrors.Add(((AnchoringPrimitive)toPort).Container.Ports.IndexOf(toPort), checkWarn);
                            }
                            else
                            {
                                iSetErrorCodes = 0;
                                bCanConnection = true;
                            }
                        }
                        // SoftGOT以外の場合はOK
                        else
                        {
                            iSetErrorCodes = 0;
                            bCanConnection = true;
                        }
                    }
                    else
                    {
                        // Any other channel and branch pairing is refused with 0x3009.
                        iSetErrorCodes = 0x3009;
                        bCanConnection = false;
                    }
                    break;

                // A CC-Link IE source accepts only an Ethernet channel on an Ethernet branch;
                // every other pairing gets 0x3009.
                case ObjectType.CCLINKIE:
                    // 接続先がEthernetの場合
                    if (GetNetworkTypeByCSCParameterCHForSoftGOT(parameterCH) == NetworkType.EETHERNET
                        && networkTypeBranch == NetworkType.EETHERNET)
                    {
                        iSetErrorCodes = 0;
                        bCanConnection = true;
                    }
                    else
                    {
                        iSetErrorCodes = 0x3009;
                        bCanConnection = false;
                    }
                    break;
            }

            // Both out parameters are assigned before this point, at the least by the defaults at
            // the top.
            return;
        }

        /// <summary>
        /// 複線制御の場合の処理
        /// </summary>
        /// <param name="cableType">判定対象のケーブル種別</param>
        /// <param name="connect">接続できる数が1局と*局があるため対象とする接続点のIF監視定義が
        ///                        1局なら接続数1まで *局なら制限なしで戻す</param>
        /// <param name="cable">所属する子のcable</param>
        /// <returns>True:OK False:NG</returns>
        private bool CheckUnitMultiAvailability(NetworkType cableType, BaseConnectionPoint connect, SCNetworkCable cable)
        {
            // The result starts as allowed and only the two tests after the loop can lower it to
            // false.
            bool ret = true;

            int countAllCable = 0;          // 接続している同種ケーブル数
            int countUserAlloted = 0;       // アロットしてるユーザ数及び指定されたケーブル数
            // objId stays 0 when no cable is given. The loop then counts connections whose object
            // ID is 0 as the cable's own, and any same-type cable as a conflict.
            uint objId = 0;
            
            if (cable != null)
            {
                objId = ((SCObject)cable).ObjectID;
            }

            // 全子接続数
            int connectionCnt = connect.Connections.Count;

            // Each connection's container must be an IBaseShapeIF, and every connection examined
            // must hold an SCNetworkCable, because the cast runs before the type comparison.
            for (int cnt = 0; cnt < connect.Connections.Count; cnt++)
            {
                // 子接続先
                SCObject scCable = ((IBaseShapeIF)connect.Connections[cnt].Container).BizService.PartsAttributes.GetObject();

                // 自分に自律点ユーザがアロットしているか・指定されたケーブルか
                if (objId == scCable.ObjectID)
                {
                    // Connections to the given cable itself are counted so they can be taken out
                    // of the connection total.
                    countUserAlloted++;
                }

                // 接続したケーブルタイプ数
                if (cableType == ((SCNetworkCable)scCable).NetworkType && (cableType != NetworkType.ENONETWORKTYPE))
                {
                    // 指定なしの場合
                    if (objId == 0)
                    {
                        // The first other cable of the same network type ends the loop, so
                        // countUserAlloted only covers connections examined up to that point; one
                        // such cable is enough to refuse.
                        countAllCable++;
                        break;
                    }
                    else if (objId != scCable.ObjectID)
                    {
                        countAllCable++;
                        break;
                    }
                }
            }

            // 純粋接続数を計算する
            connectionCnt -= countUserAlloted;

            // 接続限界
            if (connectionCnt == connect.ConnectionsLimit)
            {
                // Refuse when the connections left after removing the given cable's own equal
                // ConnectionsLimit exactly. Example: 3 connections with limit 2, one of them to
                // the given cable and no other of the same type: 3 - 1 = 2 equals the limit, so
                // the result is false.
                ret = false;
            }
            
            // 接続先のケーブルタイプが触ったケーブルタイプ
            if (0 < countAllCable)
            {
                // Another cable of the same network type already on this point refuses the new one
                // whatever the count; ENONETWORKTYPE never counts here.
                ret = false;
            }

            return ret;
        }
    }
}
