/*
 * Decides whether a connection between two parts on the diagram is allowed in the unit
 * configuration, and which error code applies. GetConnectedToUnitErrorCodes and
 * GetConnectedToGeneralUnitErrorCodes branch on the source part's object type, the connect point
 * type and the branch cable's network type. Their results come back through out parameters, and
 * some branches also record entries in ConnectionErrors or m_MessageDictionary. Rule-based checks
 * go through CallCheckConnectionForUnitConfig, which builds UnitSpecificInfo for both ends and
 * calls UserControlDiagram.CheckUnitConnect. The m_CanToCheck flag is set by
 * CheckConnectedToGeneralUnit and read later by the collection and network-unit branches, so the
 * check of port 0 must run before the other ports. CheckAllocationLUnit counts node types and
 * stores a LogicalCheckErrorData on the model when limits are exceeded.
 */
using System;
using System.Collections.Generic;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
    /// <summary>
    /// 接続形態チェック（ﾕﾆｯﾄ構成）を行うｸﾗｽです。
    /// </summary>
    public partial class BaseCheckConnection : IBaseCheckConnection
    {
        /// <summary>
        /// 接続が可能か否か、及び、エラーコードを取得する。
        /// </summary>
        /// <param name="nodeBranch"> マルチ伝送線集合体型ｵﾌﾞｼﾞｪｸﾄ</param>
        /// <param name="networkTypeBranch">マルチ伝送線集合体のﾈｯﾄﾜｰｸﾀｲﾌﾟ</param>
        /// <param name="bizPartsFrom">部品BIZクラスの参照(接続元の部品)</param>
        /// <param name="bizPartsTo">部品BIZクラスの参照(接続先の部品)</param>
        /// <param name="connectPointType">各ﾌｫｰﾑ対応の接続形態</param>
        /// <param name="fromPort">選択された、接続ポイント</param>
        /// <param name="toPort">接続するために、選択する接続ポイント</param>
        /// <param name="toPortBase">マルチ伝送線集合体の基本ポート</param>
        /// <param name="bCanConnection">ポートが接続できるかどうか</param>
        /// <param name="iSetErrorCodes">返すエラーコード</param>
        private void GetConnectedToUnitErrorCodes(Syncfusion.Windows.Forms.Diagram.Node nodeBranch, NetworkType networkTypeBranch, IBaseSinglePartsBizService bizPartsFrom, IBaseSinglePartsBizService bizPartsTo, ConnectPointType connectPointType, BaseConnectionPoint fromPort, BaseConnectionPoint toPort, BaseConnectionPoint toPortBase, out bool bCanConnection, out int iSetErrorCodes)
        {
            // The default result is code 1 and not connectable. Any object type that no case
            // handles, including the default case, returns with these values.
            iSetErrorCodes = 1;
            bCanConnection = false;
            LogicalCheckResult tmpResult = new LogicalCheckResult();

            // Dispatches on the source part's object type. Every handled case sets both out values
            // and returns.
            switch (bizPartsFrom.PartsAttributes.GetObject().ObjectType)
            {
                #region 1
                case ObjectType.ECPUUNIT:
                {
                    // The && operators bind tighter than ||, so this accepts exactly two pairs:
                    // CPU_COMPUTER with MELSECNET_TO_COMPUTER, or GOT_GOT with GOT_GOT_NETWORK.
                    if (connectPointType == ConnectPointType.CPU_COMPUTER
                        && networkTypeBranch == NetworkType.MELSECNET_TO_COMPUTER
                        || connectPointType == ConnectPointType.GOT_GOT
                        && networkTypeBranch == NetworkType.GOT_GOT_NETWORK)
                    {
                        // Check number 10 always passes GOT_GOT as the destination connect point
                        // type, even when the match came from the CPU_COMPUTER pair. The source
                        // type is derived inside CallCheckConnectionForUnitConfig; a CPU source on
                        // MELSECNET_TO_COMPUTER becomes CPU_COMPUTER.
                        tmpResult = CallCheckConnectionForUnitConfig(10, networkTypeBranch, nodeBranch, bizPartsFrom, bizPartsTo, ConnectPointType.GOT_GOT, fromPort);
                        if (tmpResult.ResultCode == 0)
                        {
                            iSetErrorCodes = 0;
                            bCanConnection = true;
                        }
                        else
                        {
                            // On failure, the rule result code is replaced by this fixed code. The
                            // rule's message is stored per source object ID, and only the first
                            // message for an ID is kept because of the ContainsKey guard.
                            iSetErrorCodes = (int)CommErrCode.ErrorEthernetConnectNum_CpuU_OneLevel;	//13313
                            bCanConnection = false;
                            // 接続できないなら、エラーメッセージをディクショナリに記録する。
                            if (!m_MessageDictionary.ContainsKey(bizPartsFrom.PartsAttributes.GetObject().ObjectID))
                                m_MessageDictionary.Add(bizPartsFrom.PartsAttributes.GetObject().ObjectID, tmpResult.ResourceMessage);
                        }
                        return;
                    }
                    else if (connectPointType == ConnectPointType.PLC_PLC
                        && networkTypeBranch == NetworkType.PLC_PLC_NETWORK)
                    {
                        // Success is preset here. The CC-Link allocation check below overwrites it
                        // either way.
                        iSetErrorCodes = 0;
                        bCanConnection = true;

                        SCNetworkBase scNetworkBaseStart = (SCNetworkBase)bizPartsFrom.PartsAttributes.SCObject;
                        SCObject scObjectEnd = bizPartsTo.PartsAttributes.SCObject;
                        SCNetworkCable scNetworkCable = (SCNetworkCable)((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.SCObject;
                        // The source connect point type comes from the source network's own
                        // network type. The destination type comes from the connect point type of
                        // toPort on the shape that contains it.
                        ConnectPointType connectPointTypeFrom = BasePartsBizService.ConvertToConnecPointType(scNetworkBaseStart.NetworkType);
                        ConnectPointType connectPointTypeTo = ((BasePartsBizService)((IBaseShapeIF)toPort.Container).BizService).GetConnectPointType(toPort);
                        // A null result is treated the same as result code 0, meaning the
                        // connection can be allocated.
                        LogicalCheckResult tmpResult2 = CanAllocateCCLinkConfig(scNetworkBaseStart, scObjectEnd, connectPointTypeFrom, connectPointTypeTo, scNetworkCable);
                        if (tmpResult2 == null || tmpResult2.ResultCode == 0)	// 配置可能
                        {
                            iSetErrorCodes = 0;
                            bCanConnection = true;
                        }
                        else
                        {
                            iSetErrorCodes = (int)tmpResult2.ResultCode;
                            bCanConnection = false;
                        }
                        return;
                    }
                    else if (connectPointType == ConnectPointType.PLC_SD)
                    {
                        // PLC_SD is accepted only on an SD or robot network branch. With any other
                        // network type the code drops to the invalid-combination code after this
                        // block.
                        if (networkTypeBranch == NetworkType.PLC_SD_NETWORK
                            || networkTypeBranch == NetworkType.PLC_ROBOT_NETWORK)
                        {
                            iSetErrorCodes = 0;
                            bCanConnection = true;

                            SCNetworkBase scNetworkBaseStart = (SCNetworkBase)bizPartsFrom.PartsAttributes.SCObject;
                            SCObject scObjectEnd = bizPartsTo.PartsAttributes.SCObject;
                            SCNetworkCable scNetworkCable = (SCNetworkCable)((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.SCObject;
                            ConnectPointType connectPointTypeFrom = BasePartsBizService.ConvertToConnecPointType(scNetworkBaseStart.NetworkType);
                            ConnectPointType connectPointTypeTo = ((BasePartsBizService)((IBaseShapeIF)toPort.Container).BizService).GetConnectPointType(toPort);

                            // ﾈｯﾄﾜｰｸ種別によりﾁｪｯｸNo.を決める
                            int checkNumber = 0;
                            // The check number follows the source network's type, not the branch
                            // type. If the source is neither an SD nor a robot network,
                            // checkNumber stays 0 when passed to CheckUnitConnect.
                            if (scNetworkBaseStart.NetworkType == NetworkType.PLC_SD_NETWORK)
                            {
                                checkNumber = 19;
                            }
                            else if (scNetworkBaseStart.NetworkType == NetworkType.PLC_ROBOT_NETWORK)
                            {
                                checkNumber = 20;
                            }

                            LogicalCheckResult localCheckResult = CheckUnitConnect(scNetworkBaseStart, scObjectEnd, connectPointTypeFrom, connectPointTypeTo, scNetworkCable,
                                                                                   networkTypeBranch, checkNumber);

                            // A null result counts as a failed check and falls back to code 1. A
                            // zero result code keeps the success preset above.
                            if (localCheckResult == null)                         // チェックでエラー
                            {
                                iSetErrorCodes = 1;
                                bCanConnection = false;
                                return;
                            }
                            else if (localCheckResult.ResultCode == 0)	// 配置可能
                            {
                                return;
                            }
                            else
                            {
                                // A robot network failure (check 20) reports a fixed code and
                                // records a message on the destination part instead of using the
                                // rule's code. Other failures pass the rule's code through.
                                if (20 == checkNumber)
                                {
                                    iSetErrorCodes = (int)CommErrCode.ErrorPLCtoPLC_RemoteNum;						// 13571
                                    LogicalCheckResult logCheckResult = new LogicalCheckResult();
                                    // The message elements are a fixed first element followed by
                                    // the destination object's name.
                                    logCheckResult.MessageElementArray.Add("1.74C");
                                    logCheckResult.MessageElementArray.Add(scObjectEnd.ObjectName);
                                    // The error entry is keyed by toPort's index within the
                                    // destination part's shape ports.
                                    int iPoint = bizPartsTo.ShapeNode.Ports.IndexOf(toPort);
                                    bizPartsTo.ConnectionErrors.Add(iPoint, logCheckResult);
                                }
                                else
                                {
                                    iSetErrorCodes = (int)localCheckResult.ResultCode;
                                }
                                bCanConnection = false;
                                return;
                            }
                        }
                    }

                    // Reached when no CPU branch matched, including PLC_SD on an unsupported
                    // network.
                    iSetErrorCodes = (int)CommErrCode.ErrorInvalidConnectCombination;						//12297
                    bCanConnection = false;
                    return;
                }
                #endregion

                #region 2
                case ObjectType.EGOTUNIT:
                {
                    if (connectPointType == ConnectPointType.CPU_COMPUTER
                        && networkTypeBranch == NetworkType.MELSECNET_TO_COMPUTER)
                    {
                        // Check number 12 passes NetworkType.Undefined.
                        // CallCheckConnectionForUnitConfig then takes the real network type from
                        // the branch cable, provided the cable's object ID is non-zero.
                        tmpResult = CallCheckConnectionForUnitConfig(12, NetworkType.Undefined, nodeBranch, bizPartsFrom, bizPartsTo, connectPointType, fromPort);
                        if (tmpResult.ResultCode == 0)
                        {
                            iSetErrorCodes = 0;
                            bCanConnection = true;
                        }
                        else
                        {
                            iSetErrorCodes = (int)tmpResult.ResultCode;
                            bCanConnection = false;
                        }
                        return;
                    }
                    else if (connectPointType == ConnectPointType.GOT_GOT
                        && networkTypeBranch == NetworkType.GOT_GOT_NETWORK)
                    {
                        // ソフトGOTの場合
                        if (((BaseModel)this.Model).UtilitiesManager.IsSoftGOT(bizPartsFrom.PartsAttributes.SCObject.UnitSeries,
                                                          bizPartsFrom.PartsAttributes.SCObject.UnitClass,
                                                          bizPartsFrom.PartsAttributes.SCObject.UnitClassDetail,
                                                          bizPartsFrom.PartsAttributes.SCObject.UnitType))
                        {
                            // A soft GOT source uses check number 25 instead of the check number 2
                            // used for other GOTs.
                            tmpResult = CallCheckConnectionForUnitConfig(25, networkTypeBranch, nodeBranch, bizPartsFrom, bizPartsTo, connectPointType, fromPort);
                            if (tmpResult.ResultCode == 0)
                            {
                                iSetErrorCodes = 0;
                                bCanConnection = true;
                            }
                            else
                            {
                                iSetErrorCodes = (int)tmpResult.ResultCode;
                                bCanConnection = false;

                                // エラーメッセージを作成
                                LogicalCheckResult resultError = new LogicalCheckResult();
                                // The error message is the rule's elements with the first element
                                // appended again at the end; for example, [A, B] becomes [A, B,
                                // A]. This needs at least one element in the result.
                                resultError.MessageElementArray.AddRange(tmpResult.MessageElementArray);
                                resultError.MessageElementArray.Add(tmpResult.MessageElementArray[0]);

                                // クラスのエラー管理に入れる
                                bizPartsTo.ConnectionErrors.Add(toPort.Container.Ports.IndexOf(toPort), resultError);
                            }
                            return;
                        }

                        //↓ソフトGOT以外のGOT
                        tmpResult = CallCheckConnectionForUnitConfig(2, networkTypeBranch, nodeBranch, bizPartsFrom, bizPartsTo, connectPointType, fromPort);
                        if (tmpResult.ResultCode == 0)
                        {
                            iSetErrorCodes = 0;
                            bCanConnection = true;
                        }
                        else
                        {
                            iSetErrorCodes = (int)tmpResult.ResultCode;
                            bCanConnection = false;

                            // クラスのエラー管理に入れる
                            int index = toPort.Container.Ports.IndexOf(toPort);
                            bizPartsTo.ConnectionErrors.Add(index, tmpResult);
                        }

                        return;
                    }
                    else
                    {
                        iSetErrorCodes = (int)CommErrCode.ErrorInvalidConnectCombination;						//12297
                        bCanConnection = false;
                    }
                    return;
                }
                #endregion

                #region 5
                // The three collection types share one rule, and the ENETWORKUNIT branch of
                // GetConnectedToGeneralUnitErrorCodes repeats it. A connection is only accepted
                // when source and destination are the same object.
                case ObjectType.MultiPointTranslationCollection:
                case ObjectType.AutoCollection:
                case ObjectType.ExtendedModelCollection:

                    // Any pair of different objects skips every branch here and gets code 12545.
                    if (bizPartsFrom.PartsAttributes.GetObject().ObjectID == bizPartsTo.PartsAttributes.GetObject().ObjectID)
                    {
                        if (fromPort != null && toPortBase != null)
                        {
                            // m_CanToCheck holds the result of the last port-0 check made in
                            // CheckConnectedToGeneralUnit. A true result there accepts the
                            // connection here without further checks.
                            if (this.m_CanToCheck)
                            {
                                iSetErrorCodes = 0;
                                bCanConnection = true;
                                return;
                            }
                            // When the object that owns toPortBase differs from the source, the
                            // result is code 0 together with not connectable. If the owners are
                            // equal, the code falls through to 12545.
                            if (bizPartsFrom.PartsAttributes.GetObject().ObjectID != ((IBaseShapeIF)toPortBase.Container).BizService.PartsAttributes.GetObject().ObjectID)
                            {
                                iSetErrorCodes = 0;
                                bCanConnection = false;
                                return;
                            }
                        }
                        else if (fromPort.Container.Ports.IndexOf(fromPort) == toPort.Container.Ports.IndexOf(toPort))
                        {
                            iSetErrorCodes = 0;
                            bCanConnection = true;
                            return;
                        }
                    }

                    // Fallback code for every collection case that was not accepted above.
                    iSetErrorCodes = 12545;
                    bCanConnection = false;
                    return;
                #endregion

                #region 6
                // A network unit source accepts only the GOT_GOT connect point on a
                // GOT_GOT_NETWORK branch. Everything else gets the invalid-combination code.
                case ObjectType.ENETWORKUNIT:
                    if (connectPointType == ConnectPointType.GOT_GOT
                        && networkTypeBranch == NetworkType.GOT_GOT_NETWORK)
                    {
                        iSetErrorCodes = 0;
                        bCanConnection = true;
                        return;
                    }

                    iSetErrorCodes = (int)CommErrCode.ErrorInvalidConnectCombination;						//12297
                    bCanConnection = false;
                    return;
                #endregion

                // Leaves the preset code 1 and not connectable.
                default:
                    break;
            }
        }


        /// <summary>
        /// 一般ユニットに接続の時のチェックを行います。
        /// </summary>
        /// <param name="nodeBranch"> マルチ伝送線集合体型ｵﾌﾞｼﾞｪｸﾄ</param>
        /// <param name="networkTypeBranch">マルチ伝送線集合体のﾈｯﾄﾜｰｸﾀｲﾌﾟ</param>
        /// <param name="bizPartsFrom">部品集合体BIZｸﾗｽの参照(接続元の部品)</param>
        /// <param name="bizPartsTo">部品集合体BIZｸﾗｽの参照(接続先の部品)</param>
        /// <param name="nodeTo">接続先ﾉｰﾄﾞ</param>
        /// <param name="fromPort">接続元の接続ポイント</param>
        /// <param name="toPort">接続先の接続ポイント</param>
        private void CheckConnectedToGeneralUnit(
            Syncfusion.Windows.Forms.Diagram.Node nodeBranch,
            NetworkType networkTypeBranch,
            IBaseSinglePartsBizService bizPartsFrom,
            IBaseSinglePartsBizService bizPartsTo,
            Syncfusion.Windows.Forms.Diagram.Node nodeTo,
            BaseConnectionPoint fromPort,
            BaseConnectionPoint toPort)
        {
            // All three of these arguments are dereferenced below, so a null value for any of them
            // throws immediately. The exception is raised without a parameter name.
            if (bizPartsFrom == null || bizPartsTo == null || nodeTo == null)
            {
                throw new ArgumentNullException();
            }
            ObjectType objectTypeFrom = bizPartsFrom.PartsAttributes.GetObject().ObjectType;
            ObjectType objectTypeTo = bizPartsTo.PartsAttributes.GetObject().ObjectType;

            // The check continues only when the source is a CPU unit or the destination is a
            // network unit; any other pair returns without touching any port.
            if (objectTypeFrom != ObjectType.ECPUUNIT && objectTypeTo != ObjectType.ENETWORKUNIT)
            {
                return;
            }
            bool canConnection = true;
            bool bCanConnection = true;
            int iSetErrorCodes = 1;

            // canConnection starts true. When both ports are given, every connection node leaves
            // it true. Otherwise it only ever turns false, so a single connection cable that has
            // the destination part as either endpoint excludes the connection.
            foreach (Syncfusion.Windows.Forms.Diagram.Node baseNode in ((BasePartsBizService)bizPartsTo).GetConnectionNodes())
            {
                // BaseConnectPointが存在しない時、接続ケーブルを対象外にする。
                if (fromPort != null && toPort != null)
                {
                    canConnection = true;
                }
                else
                {
                    SCObject sCObjBase = ((IBaseShapeIF)baseNode).BizService.PartsAttributes.GetObject();
                    // Each connection node of the destination is assumed to hold an
                    // SCNetworkCable, because the cast happens without a type test.
                    if (bizPartsTo.PartsAttributes.GetObject().ObjectID == ((SCNetworkCable)sCObjBase).ObjectID1)
                    {
                        canConnection = false;
                    }
                    else if (bizPartsTo.PartsAttributes.GetObject().ObjectID == ((SCNetworkCable)sCObjBase).ObjectID2)
                    {
                        canConnection = false;
                    }
                }
            }

            if (canConnection)
            {
                // Only the first entry of the destination node's connection type array is used as
                // the destination connect point type.
                SCPropertyConnectionPoint connectionTo = ((IBaseShapeIF)nodeTo).BizService.PartsAttributes.GetObject().GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
                ConnectPointType connectPointTypeTo = connectionTo.ConnectionTypeArray[0]; // [0]の値を参照する
                // The destination node's port 0 is passed as toPort, while the caller's toPort is
                // passed on as toPortBase. The ownership test in the collection and network-unit
                // branches therefore looks at the port actually picked.
                GetConnectedToGeneralUnitErrorCodes(nodeBranch, networkTypeBranch, bizPartsFrom, bizPartsTo, connectPointTypeTo, fromPort, nodeTo.Ports[0] as BaseConnectionPoint, toPort, out bCanConnection, out iSetErrorCodes);
            }
            else
            {
                // Code 12289 is used when a cable already ends at the destination part.
                iSetErrorCodes = 12289;
                bCanConnection = false;
            }

            (nodeTo.Ports[0] as BaseConnectionPoint).ResultCode = (uint)iSetErrorCodes;
            (nodeTo.Ports[0] as BaseConnectionPoint).IsValidatedByCustom = bCanConnection;

            // When nodeCount is 1 and the two parts differ, the same result is mirrored onto the
            // source port. Any error entry for the destination port is copied to the source port's
            // index.
            if (1 == nodeCount && bizPartsFrom.PartsAttributes.ObjectID != bizPartsTo.PartsAttributes.ObjectID)
            {
                int iPoint = bizPartsFrom.ShapeNode.Ports.IndexOf(fromPort);
                ((BaseConnectionPoint)bizPartsFrom.ShapeNode.Ports[iPoint]).ResultCode = (uint)iSetErrorCodes;
                ((BaseConnectionPoint)bizPartsFrom.ShapeNode.Ports[iPoint]).IsValidatedByCustom = bCanConnection;

                int iPoint2 = bizPartsTo.ShapeNode.Ports.IndexOf(toPort);
                if (bizPartsTo.ConnectionErrors.ContainsKey(iPoint2))
                {
                    LogicalCheckResult logCheckResult = bizPartsTo.ConnectionErrors[iPoint2];
                    if (logCheckResult != null)
                    {
                        // The entry is cloned so that the source and destination parts do not hold
                        // the same LogicalCheckResult instance. An existing entry at that index is
                        // replaced rather than added twice.
                        logCheckResult = logCheckResult.Clone() as LogicalCheckResult;
                        if (bizPartsFrom.ConnectionErrors.ContainsKey(iPoint))
                        {
                            bizPartsFrom.ConnectionErrors[iPoint] = logCheckResult;
                        }
                        else
                        {
                            bizPartsFrom.ConnectionErrors.Add(iPoint, logCheckResult);
                        }
                    }
                }
            }

            // m_CanToCheck is updated only when the picked port is port 0 of the destination node.
            // Later checks of other ports reuse this stored result.
            if (nodeTo.Ports.IndexOf(toPort) == 0)
            {
                this.m_CanToCheck = bCanConnection;
            }
        }

        /// <summary>
        /// 一般ユニットに接続する時の接続形態のチェック結果を取得します。
        /// </summary>
        private void GetConnectedToGeneralUnitErrorCodes(Syncfusion.Windows.Forms.Diagram.Node nodeBranch,
                NetworkType networkTypeBranch,
                IBaseSinglePartsBizService bizPartsFrom,
                IBaseSinglePartsBizService bizPartsTo,
                ConnectPointType connectPointTypeTo,
                BaseConnectionPoint fromPort,
                BaseConnectionPoint toPort,
                BaseConnectionPoint toPortBase,
                out bool bCanConnection,
                out int iSetErrorCodes)
        {
            // Network types that are not rejected below and are not GOT_GOT_NETWORK return with
            // code 1 and not connectable.
            iSetErrorCodes = 1;
            bCanConnection = false;
            LogicalCheckResult tmpResult = new LogicalCheckResult();

            // These four network types can never connect to a general unit, whatever the source
            // part is.
            if (networkTypeBranch == NetworkType.MELSECNET_TO_COMPUTER
                || networkTypeBranch == NetworkType.PLC_PLC_NETWORK				// PLC間ネットワーク
                || networkTypeBranch == NetworkType.PLC_SD_NETWORK
                || networkTypeBranch == NetworkType.PLC_ROBOT_NETWORK)				// ロボットネットワーク
            {
                iSetErrorCodes = (int)CommErrCode.ErrorInvalidConnectCombination;						//12297
                bCanConnection = false;
                return;
            }

            // On a GOT_GOT network the result depends only on the source part's object type.
            if (networkTypeBranch == NetworkType.GOT_GOT_NETWORK)
            {
                switch (bizPartsFrom.PartsAttributes.GetObject().ObjectType)
                {
                    #region CPU
                    case ObjectType.ECPUUNIT:
                        // A CPU source on a GOT_GOT network always gets this fixed code, without
                        // calling the rule check.
                        iSetErrorCodes = (int)CommErrCode.ErrorPowerUnitCableCombination;						//12295
                        bCanConnection = false;
                        return;
                    #endregion

                    #region  GOT
                    case ObjectType.EGOTUNIT:
                        // A soft GOT source is accepted without calling the rule check.
                        if (((BaseModel)this.Model).UtilitiesManager.IsSoftGOT(bizPartsFrom.PartsAttributes.SCObject.UnitSeries,
                                                          bizPartsFrom.PartsAttributes.SCObject.UnitClass,
                                                          bizPartsFrom.PartsAttributes.SCObject.UnitClassDetail,
                                                          bizPartsFrom.PartsAttributes.SCObject.UnitType))
                        {
                            // ソフトGOTは、チェックしない
                            iSetErrorCodes = 0;
                            bCanConnection = true;
                            return;
                        }

                        // チェック
                        tmpResult = CallCheckConnectionForUnitConfig(4, networkTypeBranch, nodeBranch, bizPartsFrom, bizPartsTo, connectPointTypeTo, fromPort);
                        if (tmpResult.ResultCode == 0)
                        {
                            iSetErrorCodes = 0;
                            bCanConnection = true;
                        }
                        else
                        {
                            // Any failing rule result is reported as this one fixed code, and the
                            // rule's own code and message are dropped.
                            iSetErrorCodes = (int)CommErrCode.ErrorPowerAmountOverView;						//12292
                            bCanConnection = false;
                        }
                        return;
                    #endregion

                    // Collection sources are always accepted on a GOT_GOT network.
                    case ObjectType.MultiPointTranslationCollection:
                    case ObjectType.AutoCollection:
                    case ObjectType.ExtendedModelCollection:
                        iSetErrorCodes = 0;
                        bCanConnection = true;
                        return;

                    case ObjectType.ENETWORKUNIT:

                        // Same self-connection rule as the collection case in
                        // GetConnectedToUnitErrorCodes: same object ID, m_CanToCheck shortcut,
                        // owner test of toPortBase, otherwise a port index match.
                        if (bizPartsFrom.PartsAttributes.GetObject().ObjectID == bizPartsTo.PartsAttributes.GetObject().ObjectID)		// OBJECT_ID
                        {
                            if (fromPort != null && toPortBase != null)
                            {
                                if (this.m_CanToCheck)
                                {
                                    iSetErrorCodes = 0;
                                    bCanConnection = true;
                                    return;
                                }
                                if (bizPartsFrom.PartsAttributes.GetObject().ObjectID !=
                                      ((IBaseShapeIF)toPortBase.Container).BizService.PartsAttributes.GetObject().ObjectID)
                                {
                                    iSetErrorCodes = 0;
                                    bCanConnection = false;
                                    return;
                                }
                            }
                            else if (fromPort.Container.Ports.IndexOf(fromPort) == toPort.Container.Ports.IndexOf(toPort))
                            {
                                iSetErrorCodes = 0;
                                bCanConnection = true;
                                return;
                            }
                        }

                        // Code 12545 for a network unit connection that was not accepted above.
                        iSetErrorCodes = 12545;
                        bCanConnection = false;
                        return;

                    // Other source types keep the preset code 1 and not connectable.
                    default:
                        return;
                }
            }
        }

        /// <summary>
        /// ユニット構成の接続形態チェックを行う。
        /// </summary>
        /// <param name="iCheckNumber">ﾁｪｯｸ No.。</param>
        /// <param name="networkTypeBranch">	ﾈｯﾄﾜｰｸﾀｲﾌﾟ
        /// 										・ｺｰﾄﾞは、enum型のﾈｯﾄﾜｰｸﾀｲﾌﾟ参照
        /// </param>
        /// <param name="nodeBranch">ﾉｰﾄﾞ</param>
        /// <param name="bizPartsFrom">	部品BIZのｲﾝｽﾀﾝｽ。
        /// 							始点の接続点が選択されているｼｪｲﾌﾟのBIZ
        /// </param>
        /// <param name="bizPartsTo">部品BIZのｲﾝｽﾀﾝｽ。終点の接続点が選択されているｼｪｲﾌﾟのBIZ</param>
        /// <param name="connectPointTypeTo">終点の接続点種別。</param>
        /// <param name="connectionPointFrom">	始点の接続点ｲﾝｽﾀﾝｽ。</param>
        /// <returns>チェック結果</returns>
        private LogicalCheckResult CallCheckConnectionForUnitConfig(int iCheckNumber, NetworkType networkTypeBranch, Syncfusion.Windows.Forms.Diagram.Node nodeBranch, IBaseSinglePartsBizService bizPartsFrom, IBaseSinglePartsBizService bizPartsTo, ConnectPointType connectPointTypeTo, BaseConnectionPoint connectionPointFrom)
        {
            // This instance is replaced by the out argument of CheckUnitConnect before it is
            // returned.
            LogicalCheckResult errorData = new LogicalCheckResult();


            //---------------------------------
			// 通信ケーブルの場合は、ネットワーク種類の数値を使用する
            ConnectPointType connectPointType = ConnectPointType.CPU_COMPUTER;
            // The source connect point type is chosen first from the source type and the network
            // type, and a GOT source may override it below. A network unit source is always
            // checked as GeneralUnit.
            if (bizPartsFrom.GetObjectType() == ObjectType.ENETWORKUNIT)
            {
                connectPointType = ConnectPointType.GeneralUnit;
            }
            else if (networkTypeBranch == NetworkType.MELSECNET_TO_COMPUTER
                     || networkTypeBranch == NetworkType.Undefined
                    )
            {
                connectPointType = ConnectPointType.CPU_COMPUTER;
                // For an Undefined network, the real type is read from the branch cable only when
                // the cable object has a non-zero ID; otherwise Undefined is passed on unchanged.
                if (networkTypeBranch == NetworkType.Undefined
                    && ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID != 0)
                {
                    networkTypeBranch = ((SCNetworkCable)((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject()).NetworkType;
                }
            }
            else if (networkTypeBranch == NetworkType.GOT_GOT_NETWORK)
            {
                connectPointType = ConnectPointType.GOT_GOT;
            }

            // For a GOT source, the bus connector channel settings decide the connect point type
            // instead of the network type.
            if (bizPartsFrom.GetObjectType() == ObjectType.EGOTUNIT)
            {
                // GOTの場合、バスコネクタのﾋﾟﾝ番号情報を参照して接続形態をﾁｪｯｸする
                int pinNo = bizPartsFrom.ShapeNode.Ports.IndexOf(connectionPointFrom);

                // The GOT0 parameter is assumed to be an SCParameterGOT, because its CHArray is
                // read without a null test.
                SCParameterGOT parameterGOT = bizPartsFrom.PartsAttributes.GetObject().GetParameterInfo(ParameterType.GOT0) as SCParameterGOT;
                foreach (SCParameterCH busConnector in parameterGOT.CHArray)
                {
                    // Every matching channel is applied in turn, so the last match wins. With no
                    // match, the type derived from the network type stays. The IF value is tested
                    // first, then the Driver value.
                    if ((int)busConnector.ConnectPointPos == pinNo + 1)
                    {
                        // IF種別でﾁｪｯｸ
                        if (busConnector.IF == 0x80)
                        {
                            connectPointType = ConnectPointType.GotBus;
                        }
                        else if (busConnector.IF == 0x4)
                        {
                            // With IF 0x4, only the listed Driver values change the type; any
                            // other Driver value keeps the earlier choice.
                            if (busConnector.Driver == 0x11 || busConnector.Driver == 0x12)
                            {
                                connectPointType = ConnectPointType.CPU_COMPUTER;
                            }
                            else if (busConnector.Driver == 0x8D4)
                            {
                                connectPointType = ConnectPointType.MULTI_TRAN;
                            }
                        }
                        else
                        {
                            // ﾄﾞﾗｲﾊﾞ種別でﾁｪｯｸ
                            if (busConnector.Driver == 0x11 || busConnector.Driver == 0x12)
                            {
                                // ○通信ﾄﾞﾗｲﾊﾞの接続
                                connectPointType = ConnectPointType.CPU_COMPUTER;
                            }
                            else if (busConnector.Driver == 0x8D4)
                            {
                                // ○多点ﾄﾞﾗｲﾊﾞ接続
                                connectPointType = ConnectPointType.MULTI_TRAN;
                            }
                            else if (busConnector.Driver == 0x806)
                            {
                                connectPointType = ConnectPointType.SLOW_DRIVER;
                            }
                            else
                            {
                                connectPointType = ConnectPointType.GOT_GOT; // ○GOT間通信ﾄﾞﾗｲﾊﾞの接続
                            }
                        }

                        // 接続先が通信ユニットの場合は、一般ユニットとしてﾁｪｯｸする
                        if (bizPartsTo.GetObjectType() == ObjectType.ENETWORKUNIT)
                        {
                            // The destination is switched to GeneralUnit only inside a matching
                            // channel. With no matching channel, a network unit destination keeps
                            // the caller's type.
                            connectPointTypeTo = ConnectPointType.GeneralUnit;
                        }
                    }
                }
            }
            //---------------------------------

            ((BaseModel)this.Model).UserControlDiagram.CheckUnitConnect(iCheckNumber,
                                                                networkTypeBranch,
                                                                ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID,
                                                                GetCheckConnectionForUnitConfigParam(bizPartsFrom, connectPointType),
                                                                GetCheckConnectionForUnitConfigParam(bizPartsTo, connectPointTypeTo),
                                                                out errorData);

            return errorData;
        }


        /// <summary>
        /// 接続形態チェック用のﾊﾟﾗﾒｰﾀを取得する。
        /// </summary>
        /// <param name="bizParts">部品BIZのｲﾝｽﾀﾝｽ。</param>
        /// <param name="connectPointType">始点または、終点の接続点種別。</param>
        /// <returns>接続形態チェック用のﾊﾟﾗﾒｰﾀ</returns>
        private UnitSpecificInfo GetCheckConnectionForUnitConfigParam(IBaseSinglePartsBizService bizParts, ConnectPointType connectPointType)
        {
            // Copies the unit identification fields of the part's object and adds the connect
            // point type chosen by the caller.
            UnitSpecificInfo parameter = new UnitSpecificInfo();

            SCObject objectData = bizParts.PartsAttributes.GetObject();

            // The unit fields are narrowed to ushort to fit UnitSpecificInfo.
            parameter.UnitSeries = (ushort)objectData.UnitSeries;
            parameter.UnitClass = (ushort)objectData.UnitClass;
            parameter.UnitClassDetail = (ushort)objectData.UnitClassDetail;
            parameter.UnitType = (ushort)objectData.UnitType;

            parameter.ObjectID = objectData.ObjectID;
            parameter.ObjectType = objectData.ObjectType;
            parameter.ConnectPointType = connectPointType;

            return parameter;
        }

        /// <summary>
        /// グループを展開した、ノードコレクションを作成
        /// </summary>
        /// <param name="nodes"></param>
        /// <returns></returns>
        private Syncfusion.Windows.Forms.Diagram.NodeCollection GetNodeCollectionGroupChildren(Syncfusion.Windows.Forms.Diagram.NodeCollection nodes)
        {
            // Builds a new collection, so the caller's collection is left unchanged.
            Syncfusion.Windows.Forms.Diagram.NodeCollection nodeCollection = new Syncfusion.Windows.Forms.Diagram.NodeCollection();

            foreach (Syncfusion.Windows.Forms.Diagram.Node node in nodes)
            {
                // Groups are expanded one level only. A group nested inside a group is added as a
                // node and is not expanded again.
                if (node is BaseGroup)
                {
                    (nodeCollection).AddRange((node as BaseGroup).Nodes);
                }
                else
                {
                    nodeCollection.Add(node);
                }
            }
            return nodeCollection;
        }

        /// <summary>
        /// ｱﾛｹｰｼｮﾝのLﾕﾆｯﾄﾁｪｯｸ処理
        /// </summary>
        /// <param name="nodes">ノードコレクション</param>
        /// <returns>チェック結果</returns>
        private int CheckAllocationLUnit(Syncfusion.Windows.Forms.Diagram.NodeCollection nodes)
        {
            // Returns 1 when an allocation error was recorded and 0 otherwise.
            int iRet = 1;
            int powerCount = 0;
            int backBoardCount = 0;
            int extensionCount = 0;

            // The counts are taken over every node in the whole model, with groups expanded, not
            // only over the nodes passed in.
            foreach (Syncfusion.Windows.Forms.Diagram.Node node in GetNodeCollectionGroupChildren(m_model.Nodes))
            {
                switch (((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectType)
                {
                    case ObjectType.ExtendedModelCollection:
                        powerCount++;
                        break;
                    case ObjectType.MultiPointTranslationCollection:
                        backBoardCount++;
                        break;
                    case ObjectType.BlankUnit:
                        extensionCount++;
                        break;
                }
            }

            Dictionary<int, ObjectType> isError = new Dictionary<int, ObjectType>();
            int isError1 = 0;
            // Walks the passed nodes. Each of the two collection types is recorded at most once,
            // because its count is reset to 0 after the first hit.
            foreach (Syncfusion.Windows.Forms.Diagram.Node node in GetNodeCollectionGroupChildren(nodes))
            {
                ObjectType type = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectType;

                // For example, with one ExtendedModelCollection in the model and two in the passed
                // nodes, only the first one adds an entry, because powerCount is then 0.
                if (0 < powerCount && type == ObjectType.ExtendedModelCollection)
                {
                    isError.Add(isError1, ObjectType.ExtendedModelCollection);
                    powerCount = 0;
                    isError1++;
                }
                else if (0 < backBoardCount && type == ObjectType.MultiPointTranslationCollection)
                {
                    isError.Add(isError1, ObjectType.MultiPointTranslationCollection);
                    backBoardCount = 0;
                    isError1++;
                }
                else if (ObjectType.BlankUnit == type)
                {
                    // BlankUnit nodes in the passed nodes add to the count taken from the model.
                    // For example, 2 in the model plus 2 passed gives 4, which exceeds the limit
                    // of 3.
                    extensionCount++;
                }
            }

            // The BlankUnit entry uses the next free key, so the keys stay consecutive from 0.
            if (3 < extensionCount)
            {
                isError.Add(isError1, ObjectType.BlankUnit);
            }

            if (0 < isError.Count)
            {
                LogicalCheckErrorData data = new LogicalCheckErrorData();
                // Reading by key 0 up to Count-1 works because entries were added with consecutive
                // keys. This keeps the target types in the order they were found.
                for (int i = 0; i < isError.Count; i++)
                {
                    data.TargetObjectType.Add(isError[i]);
                }
                // The error data is stored on the model, with an upper bound value of 1. The
                // model's ErrorCode is left unchanged when there is no error.
                data.ErrorCode = (uint)CommonErrCode.ErrorCommon_LCheck; //8193
                data.UpperBoundValue = 1;
                ((BaseModel)this.Model).ErrorCode = data;
                iRet = 1;
            }
            else
            {
                iRet = 0;
            }
            return iRet;
        }
    }
}
