/*
 * Decides whether a line drawn on a QnX network diagram may join two part nodes, and returns the
 * answer as a connect flag plus an integer error code. GetConnectedToGeneralGOTErrorCodes branches
 * first on the network type and then on the type of the source part's object.
 * CheckConnectedToNetworkBase walks the ports of a network-base node and stores each result on its
 * port. It can also copy a result onto the source part's port, and it records in m_CanToCheck the
 * outcome for the port being connected, which the general-unit branch of
 * GetConnectedToGeneralGOTErrorCodes reads. Most paths end in the model's
 * QnXControlDiagram.CheckUnitConnect, which takes a check number and two unit descriptions; the
 * three CanAllocate methods build those descriptions from SCObject fields or from shared unit
 * info. Failure messages go into m_MessageDictionary, keyed by object ID and kept to one per
 * object.
 */
using System;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>
    /// QnXのネットワーク上に部品が接続できるかをチェック
    /// </summary>
    public partial class QnXCheckConnection : IBaseCheckConnection
    {

        #region private メソッド
        /// <summary>
        ///  二局間接続GOT接続時エラー判定
        /// <param name="nodeBranch">自ノード</param>
        /// <param name="networkTypeBranch">選択中のネットワーク形式</param>
        /// <param name="bizPartsFrom">自ノードの部品BizService</param>
        /// <param name="bizPartsTo">相手ノードの部品BizService</param>
        /// <param name="fromPort">自ノードの接続ポイント</param>
        /// <param name="toPort">相手ノードの接続ポイント</param>
        /// <param name="toPortBase">相手ノードにくっついている部品の親ノードの接続点</param>
        /// <param name="bCanConnection">接続可否</param>
        /// <param name="iSetErrorCodes">エラーコード</param>
        /// </summary>
        private void GetConnectedToGeneralGOTErrorCodes(Node nodeBranch, Config.MSFData.NetworkType networkTypeBranch, IBaseSinglePartsBizService bizPartsFrom, IBaseSinglePartsBizService bizPartsTo
            , BaseConnectionPoint fromPort, BaseConnectionPoint toPort, BaseConnectionPoint toPortBase, out bool bCanConnection, out int iSetErrorCodes)
        {
            // Starts from code 1 and not connectable; a source object type with no case in the
            // inner switch returns these values unchanged.
            iSetErrorCodes = 1;
            bCanConnection = false;
            LogicalCheckResult checkResult = new LogicalCheckResult();
            //接続タイプの初期化
            syroBex.Navigator.Config.MSFData.ConnectPointType fromType = ((AbstractQnXPartsBizService)(fromPort.Container as IBaseShapeIF).BizService).GetConnectPointType(fromPort);
            syroBex.Navigator.Config.MSFData.ConnectPointType toType = ((AbstractQnXPartsBizService)(toPort.Container as IBaseShapeIF).BizService).GetConnectPointType(toPort);

            // Only Ethernet and CC-Link IE control are evaluated; any other network type goes to
            // default and gets code 12297.
            switch (networkTypeBranch)
            {
                case syroBex.Navigator.Config.MSFData.NetworkType.EETHERNET://イーサネット・CC-LinkIEコントロールの場合
                case syroBex.Navigator.Config.MSFData.NetworkType.ECC_IE_CONTROL:
                    // The outcome depends on the type of the source part's object; the target's
                    // type matters only inside the checks each case calls.
                    switch (bizPartsFrom.PartsAttributes.GetObject().ObjectType)
                    {
                        case ObjectType.EBASEUNIT:
                            // ベースからの接続をエラーにする
                            iSetErrorCodes = 12297;
                            bCanConnection = false;
                            break;

                        case ObjectType.Module://ユニット//基板
                        case ObjectType.EUNIT:
                            // On Ethernet, three checks run in order and the first failure stops
                            // the case: bus in/out direction (14082), unit connect check number 21
                            // (13316), then the general in/out check. On CC-Link IE control,
                            // modules and units are accepted without any check.
                            if (networkTypeBranch == syroBex.Navigator.Config.MSFData.NetworkType.EETHERNET)
                            {
                                if (!this.HasBusConnectInOutCheck(fromType, toType, bizPartsFrom, bizPartsTo))
                                {
                                    iSetErrorCodes = 14082;
                                    bCanConnection = false;
                                    break;
                                }
                                //CheckUnitConnect(CanAllocateInterconnectionBoards)
                                ((QnXModel)this.Model).QnXControlDiagram.CheckUnitConnect(
                                    21
                                    , networkTypeBranch
                                    , ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID
                                    , this.GetCheckConnectionForUnitConfigParam(bizPartsFrom, fromType)
                                    , this.GetCheckConnectionForUnitConfigParam(bizPartsTo, toType)
                                    , out checkResult);

                                // A nonzero ResultCode from CheckUnitConnect means not
                                // connectable. The ContainsKey guard keeps the first message
                                // stored for a source ObjectID, so checking the same part again
                                // neither replaces it nor throws on a duplicate key.
                                if (checkResult.ResultCode != 0)
                                {
                                    iSetErrorCodes = 13316;
                                    bCanConnection = false;

                                    if (!this.m_MessageDictionary.ContainsKey(
                                        bizPartsFrom.PartsAttributes.GetObject().ObjectID))
                                    {
                                        this.m_MessageDictionary.Add(
                                        bizPartsFrom.PartsAttributes.GetObject().ObjectID
                                        , checkResult.ResourceMessage
                                        );
                                    }

                                    break;
                                }

                                // HasGeneralGOTConnectInOutCheck writes both outputs itself. When
                                // it returns false they keep its error; when it returns true they
                                // are overwritten with success just below.
                                if (!this.HasGeneralGOTConnectInOutCheck(fromType, toType, bizPartsFrom, bizPartsTo
                                        , out bCanConnection, out iSetErrorCodes))
                                {
                                    break;
                                }
                            }
                            else
                            {
                                iSetErrorCodes = 0;
                                bCanConnection = true;
                                break;
                            }
                            // Reached only on Ethernet, after the bus check, the unit connect
                            // check and the in/out check have all passed.
                            iSetErrorCodes = 0;
                            bCanConnection = true;
                            break;

                        // The three sub-paths are tried in order: source and target are the same
                        // part object, the source is a general GOT, or the source is any other
                        // general device. Each sub-path ends in break, so only one of them decides
                        // the result.
                        case ObjectType.EGENERALUNIT:
                            //一般機器とネットワークベースの基板以外の場合
                            if (bizPartsFrom.PartsAttributes.GetObject().ObjectID == bizPartsTo.PartsAttributes.GetObject().ObjectID)
                            {
                                // When fromPort and toPortBase are both given, the result depends
                                // on m_CanToCheck. That field holds the outcome
                                // CheckConnectedToNetworkBase last recorded for the connected port
                                // of the network base.
                                if (fromPort != null && toPortBase != null)
                                {
                                    // パターンA：
                                    // ・相手部品が基盤の中に貼り付いている場合、基盤の空き端子は相手部品の各接続点になる
                                    // ・相手部品が自動生成された場合、相手部品の各接続点になる
                                    // ・相手部品が基板の配下にいるか、基板にいるか、自動生成された場合、CheckConnectionはfalseしか返ってこないため
                                    //   このボディに入った時点で接続可能と判断する
                                    if (this.m_CanToCheck)
                                    {
                                        // 　接続チェックに戦ったので抜ける
                                        iSetErrorCodes = 0;
                                        bCanConnection = true;
                                        break;
                                    }
                                    else if (bizPartsFrom.PartsAttributes.GetObject().ObjectID != (toPortBase.Container as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID)
                                    {
                                        // パターンB:相手部品が基板上に直置きの場合、相手部品に部品が貼り付いた適切でない動作は防ぐ
                                        // 基板の特殊接続点が一般の接続点同士をチェックしないため NN系以外が基板の特殊接続点をcontainer.portで接続していれば、貼り付きと判断
                                        iSetErrorCodes = 0;
                                        // Returns code 0 while still marking the line not
                                        // connectable, so a caller cannot treat code 0 alone as
                                        // success.
                                        bCanConnection = false;//スルールートになるので利便性を向上
                                        break;
                                    }
                                    // Reached when m_CanToCheck is false and toPortBase belongs to
                                    // the source part itself.
                                    iSetErrorCodes = 12545;
                                    bCanConnection = false;
                                    break;
                                }
                                else
                                {
                                    // Without toPortBase, both ports must sit at the same position
                                    // in their own containers' port lists. For example, index 2 on
                                    // both sides passes, while 2 against 3 gives 12545.
                                    if (fromPort.Container.Ports.IndexOf(fromPort) == toPort.Container.Ports.IndexOf(toPort))
                                    {
                                        // 相手部品が基板上に直置きの場合で、かつ基板からのポートが同じ場合 O
                                        iSetErrorCodes = 0;
                                        bCanConnection = true;
                                        break;
                                    }
                                    else
                                    {
                                        // 相手部品が基板上に直置きの場合で、かつ基板からのポートが同じではない場合 X
                                        iSetErrorCodes = 12545;
                                        bCanConnection = false;
                                        break;
                                    }
                                }
                            }

                            // 一般GOTの接続チェック
                            if (this.IsGeneralGot(bizPartsFrom.PartsAttributes.GetObject()) == true)
                            {
                                // A general GOT may connect only on Ethernet; every other network
                                // type gives 12324.
                                if (networkTypeBranch == syroBex.Navigator.Config.MSFData.NetworkType.EETHERNET)
                                {
                                    //CheckUnitConnect(CanAllocateInterconnectionBoards)
                                    ((QnXModel)this.Model).QnXControlDiagram.CheckUnitConnect(
                                        21
                                        , networkTypeBranch
                                        , ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID
                                        , this.GetCheckConnectionForUnitConfigParam(bizPartsFrom, fromType)
                                        , this.GetCheckConnectionForUnitConfigParam(bizPartsTo, toType)
                                        , out checkResult);

                                    // Same failure handling as the module path: code 13316, and
                                    // only the first ResourceMessage is kept per source ObjectID.
                                    if (checkResult.ResultCode != 0)
                                    {
                                        iSetErrorCodes = 13316;
                                        bCanConnection = false;

                                        if (!this.m_MessageDictionary.ContainsKey(
                                            bizPartsFrom.PartsAttributes.GetObject().ObjectID))
                                        {
                                            this.m_MessageDictionary.Add(
                                            bizPartsFrom.PartsAttributes.GetObject().ObjectID
                                            , checkResult.ResourceMessage
                                            );

                                        }
                                        break;
                                    }

                                    // When the source point type is Undefine, the first Input or
                                    // Output entry in the target's connection property stands in
                                    // for it. For example, an array holding Output and then Input
                                    // gives Output. If there is no such entry or no property,
                                    // Undefine is passed on.
                                    ConnectPointType newFromType = ConnectPointType.Undefine;
                                    if (fromType == ConnectPointType.Undefine)
                                    {
                                        var connectionType = (SCPropertyConnectionPoint)bizPartsTo.PartsAttributes.GetObject().GetPropertyInfo(PropertyType.Connection);
                                        if (connectionType != null)
                                        {
                                            foreach (var ct in connectionType.ConnectionTypeArray)
                                            {
                                                if (ct == ConnectPointType.Input || ct == ConnectPointType.Output)
                                                {

                                                    newFromType = ct;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        newFromType = fromType;
                                    }
                                    // The return value is ignored. This check's outputs become the
                                    // GOT path's final result, and unlike the other in/out checks,
                                    // nothing resets them to success afterwards.
                                    this.HasGeneralGOTConnectInOutCheck(newFromType, toType, bizPartsFrom, bizPartsTo
                                    , out bCanConnection, out iSetErrorCodes);
                                }
                                else
                                {
                                    // イーサネット以外の通信種別に、一般GOTを接続した場合
                                    iSetErrorCodes = 12324;
                                    bCanConnection = false;
                                }
                                // This break ends the case, so a general GOT never reaches the
                                // general-device checks below.
                                break;
                            }

                            // 一般機器の接続チェック
                            if (networkTypeBranch == syroBex.Navigator.Config.MSFData.NetworkType.EETHERNET)
                            {
                                //CheckUnitConnect(CanAllocateInterconnectionBoards)
                                ((QnXModel)this.Model).QnXControlDiagram.CheckUnitConnect(
                                    21
                                    , networkTypeBranch
                                    , ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID
                                    , this.GetCheckConnectionForUnitConfigParam(bizPartsFrom, fromType)
                                    , this.GetCheckConnectionForUnitConfigParam(bizPartsTo, toType)
                                    , out checkResult);

                                // Same check number and handling as above; here the result applies
                                // to general devices that are not GOTs.
                                if (checkResult.ResultCode != 0)
                                {
                                    iSetErrorCodes = 13316;
                                    bCanConnection = false;

                                    if (!this.m_MessageDictionary.ContainsKey(
                                        bizPartsFrom.PartsAttributes.GetObject().ObjectID))
                                    {
                                        this.m_MessageDictionary.Add(
                                        bizPartsFrom.PartsAttributes.GetObject().ObjectID
                                        , checkResult.ResourceMessage
                                        );
                                    }

                                    break;
                                }

                                if (!this.HasGeneralGOTConnectInOutCheck(fromType, toType, bizPartsFrom, bizPartsTo
                                        , out bCanConnection, out iSetErrorCodes))
                                {
                                    break;
                                }
                                // Reached only when both the unit connect check and the in/out
                                // check passed.
                                iSetErrorCodes = 0;
                                bCanConnection = true;
                            }
                            else
                            {
                                // General devices, like GOTs, give 12324 on any network other than
                                // Ethernet.
                                iSetErrorCodes = 12324;
                                bCanConnection = false;
                            }

                            break;// case Config.MSFData.ObjectType.EGENERALUNIT:

                        // Network-base boards and the other three listed object types connect only
                        // on CC-Link IE control; on Ethernet they get 12297.
                        case ObjectType.ENETWORKBASE:
                        case ObjectType.ReadSingle:
                        case ObjectType.VariableODL:
                        case ObjectType.MELNETH_CoreUnit:
                            //ネットワークベースの基板
                            if (networkTypeBranch == syroBex.Navigator.Config.MSFData.NetworkType.ECC_IE_CONTROL)
                            {
                                iSetErrorCodes = 0;
                                bCanConnection = true;
                            }
                            else
                            {
                                // IE接続できない基板に線を繋いだ場合
                                iSetErrorCodes = 12297;
                                bCanConnection = false;
                            }

                            break;
                    }

                    // Closes the Ethernet / CC-Link IE control case after whichever object-type
                    // case ran.
                    break;

                default:
                    // Every network type other than the two handled above is rejected with 12297.
                    iSetErrorCodes = 12297;
                    bCanConnection = false;
                    break;
            }
        }

        /// <summary>
        ///  CCLINK基板間接続時エラー判定
        /// <param name="nodeBranch">自ノード</param>
        /// <param name="networkTypeBranch">選択中のネットワーク形式</param>
        /// <param name="bizPartsTo">相手ノードの部品BizService</param>
        /// <param name="fromPort">自ノードの接続ポイント</param>
        /// <param name="toPort">相手ノードの接続ポイント</param>
        /// </summary>
        private void CheckConnectedToNetworkBase(Node nodeBranch, Config.MSFData.NetworkType networkTypeBranch,
                                                    IBaseSinglePartsBizService bizPartsFrom, IBaseSinglePartsBizService bizPartsTo,
                                                    Node nodeTo, BaseConnectionPoint fromPort,
                                                    BaseConnectionPoint toPort)
        {
            // fromPort and toPort are not checked here because the loop handles a null port
            // separately for each port.
            if (bizPartsFrom == null || bizPartsTo == null || nodeTo == null) throw new ArgumentNullException();

            // The new list is replaced at once by the target network base's ObjectArray. Its count
            // decides how many of nodeTo's ports are visited by index, so nodeTo is expected to
            // have at least that many ports.
            var connectCollection = new List<UInt32>();
            // The target part's object must be an SCNetworkBase, or this cast throws.
            connectCollection = ((SCNetworkBase)bizPartsTo.PartsAttributes.GetObject()).ObjectArray;

            var canToCheck = true;

            Boolean canConnection = false;
            int iSetErrorCodes = 1;

            var sameLineNodes = new NodeCollection();

            // Each port index is judged on its own. The flags, the code and sameLineNodes are
            // reset at the top of every pass, so no result from an earlier port carries over.
            for (int num = 0; connectCollection.Count > num; num++)
            {
                canToCheck = true;
                canConnection = false;
                iSetErrorCodes = 1;
                sameLineNodes.Clear();


                // A port that already has connections is checked only when both fromPort and
                // toPort are given. A port with no connections keeps canToCheck true and is always
                // checked.
                if (nodeTo.Ports[num].Connections.Count > 0)
                {
                    if (fromPort != null && toPort != null)
                    {
                        canToCheck = true;
                    }
                    else
                    {
                        canToCheck = false;
                    }
                }


                if (canToCheck == true)
                {
                    // The port being visited is passed in the toPort position, and the caller's
                    // original toPort goes in the position after it.
                    this.GetConnectedToNetworkBaseErrorCodes(
                    nodeBranch, networkTypeBranch, bizPartsFrom
                    , bizPartsTo, fromPort, nodeTo.Ports[num] as BaseConnectionPoint, toPort
                    , out canConnection, out iSetErrorCodes);
                }
                else
                {
                    // A port that is skipped gets code 12289 and is marked not connectable.
                    iSetErrorCodes = 12289;
                    canConnection = false;
                }


                //ノードのポートに処理結果を格納
                (nodeTo.Ports[num] as BaseConnectionPoint).ResultCode =
                    (UInt32)iSetErrorCodes;
                (nodeTo.Ports[num] as BaseConnectionPoint).IsValidatedByCustom =
                    canConnection;

                // ネットワークベースコネクタに同系のベースユニットが複数接続されている場合も　→チェックロジックで重複して出力される可能性があるので
                if (nodeCount == 1 && bizPartsFrom.PartsAttributes.ObjectID != bizPartsTo.PartsAttributes.ObjectID)
                {
                    // When the shared nodeCount is 1 and the two parts are different objects, the
                    // result for the port that toPort occupies is copied onto the source part's
                    // port at fromPort's index. The line leaving that port then shows the same
                    // state. fromPort is expected to be among the source ShapeNode's ports so that
                    // fromIndex is a valid index.
                    var fromIndex = bizPartsFrom.ShapeNode.Ports.IndexOf(fromPort);
                    var toIndex   = bizPartsTo.ShapeNode.Ports.IndexOf(toPort);

                    // For example, with toPort at index 1 and three entries, only the pass with
                    // num 1 copies anything; passes 0 and 2 leave the source port alone.
                    if (num == toIndex)     // 基板に隣接するポートから伸びる線だけ色を変更
                    {
                        (bizPartsFrom.ShapeNode.Ports[fromIndex] as BaseConnectionPoint).ResultCode =
                            (UInt32)iSetErrorCodes;
                        (bizPartsFrom.ShapeNode.Ports[fromIndex] as BaseConnectionPoint).IsValidatedByCustom =
                            canConnection;

                        // The target's LogicalCheckResult for that port is cloned into the
                        // source's ConnectionErrors at fromIndex, so the two dictionaries do not
                        // share one instance. An existing entry is overwritten. A missing or null
                        // target entry leaves the source's entry as it was.
                        if (bizPartsTo.ConnectionErrors.ContainsKey(toIndex))
                        {
                            var logChk = bizPartsTo.ConnectionErrors[toIndex];
                            if (logChk != null)
                            {
                                logChk = (LogicalCheckResult)logChk.Clone();
                                if (bizPartsFrom.ConnectionErrors.ContainsKey(fromIndex))
                                {
                                    bizPartsFrom.ConnectionErrors[fromIndex] = logChk;
                                }
                                else
                                {
                                    bizPartsFrom.ConnectionErrors.Add(fromIndex, logChk);
                                }
                            }
                        }
                    }
                }

                // m_CanToCheck takes only the result of the port that toPort itself occupies. If
                // toPort is not found among nodeTo's ports, IndexOf gives -1, no pass matches, and
                // the field keeps its earlier value.
                if (num == nodeTo.Ports.IndexOf(toPort))
                {
                    // 相手のこのボディで接続チェックが成功したときだけ処理に入るように
                    // ここで成功していなければ
                    this.m_CanToCheck = canConnection;
                }
            }
        }

        /// <summary>
        ///  SUBシリアル通信ユニットエラー判定
        /// <param name="nodeBranch">自ノード</param>
        /// <param name="networkTypeBranch">選択中のネットワーク形式</param>
        /// <param name="bizPartsTo">相手ノードの部品BizService</param>
        /// <param name="fromPort">自ノードの接続ポイント</param>
        /// <param name="toPort">相手ノードの接続ポイント</param>
        /// <param name="toPortBase">相手ノードにくっついている部品の親ノードの接続点(特殊接続点の場合。bizPartsTo == toPortBase.BizServiceである)</param>
        /// </summary>
        protected virtual void GetConnectedToNetworkBaseErrorCodesSUBSerial(Node nodeBranch, Config.MSFData.NetworkType networkTypeBranch,
                                                    IBaseSinglePartsBizService bizPartsFrom, IBaseSinglePartsBizService bizPartsTo,
                                                    BaseConnectionPoint fromPort, BaseConnectionPoint toPort, BaseConnectionPoint toPortBase,
                                                    ref Boolean bCanConnection, ref int iSetErrorCodes)
        {
            // Returns without touching the ref results unless both the target network base and the
            // selected branch are CC-Link IE control; in that case the caller's prior values
            // stand. The target object must be an SCNetworkBase for this cast.
            if (((SCNetworkBase)bizPartsTo.PartsAttributes.GetObject()).NetworkType != NetworkType.ECC_IE_CONTROL
                || networkTypeBranch != NetworkType.ECC_IE_CONTROL)
            {
                // Ver.N にならない場合は 処理対象外なので return
                return;
            }

            LogicalCheckResult checkResult = new LogicalCheckResult();
            //接続タイプの初期化
            syroBex.Navigator.Config.MSFData.ConnectPointType fromType = ((AbstractQnXPartsBizService)(fromPort.Container as IBaseShapeIF).BizService).GetConnectPointType(fromPort);
            syroBex.Navigator.Config.MSFData.ConnectPointType toType = ((AbstractQnXPartsBizService)(toPort.Container as IBaseShapeIF).BizService).GetConnectPointType(toPort);

            //CheckTypeR
            ((QnXModel)this.Model).QnXControlDiagram.CheckUnitConnect(
                 10
                 , networkTypeBranch
                 , ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID
                 , this.GetCheckConnectionForUnitConfigParam(bizPartsFrom, fromType)
                 , this.GetCheckConnectionForUnitConfigParam(bizPartsTo, toType)
                 , out checkResult);

            // Result 13313 is passed through as the error code and marks the line not connectable.
            // Its message is the first MessageElementArray entry, stored under the target part's
            // ObjectID rather than the source's, so the array needs at least one element.
            if (checkResult.ResultCode == 13313u)
            {
                // ネットの再構築に関する警告
                iSetErrorCodes = (int)checkResult.ResultCode;
                bCanConnection = false;
                if (!this.m_MessageDictionary.ContainsKey(
                    bizPartsTo.PartsAttributes.GetObject().ObjectID))
                {
                    this.m_MessageDictionary.Add(
                    bizPartsTo.PartsAttributes.GetObject().ObjectID
                    , checkResult.MessageElementArray[0]);
                }
            }
            else if (checkResult.ResultCode == 0)
            {
                // Zero means connectable. Any other result code is passed through unchanged with
                // the connect flag false.
                iSetErrorCodes = 0;
                bCanConnection = true;
            }
            else
            {
                //それ以外のエラー
                iSetErrorCodes = (int)checkResult.ResultCode;
                bCanConnection = false;
            }
        }
        #endregion

        #region private メソッド

        /// <summary>
        /// CC-LinkIEコントロール基板間２ケーブルペア配置割当可能性チェック
        /// </summary>
        /// <param name="fromObject">接続元IBaseObject</param>
        /// <param name="toObject">接続先IBaseObject</param>
        /// <param name="unitinfo">ユニット情報</param>
        /// <param name="fromType">接続元接続タイプ</param>
        /// <param name="toType">接続先接続タイプ</param>
        /// <param name="cableObject">ケーブルIBaseObject</param>
        /// <returns>処理結果</returns>
        private LogicalCheckResult
        CanAllocateCCLinkConfig(SCObject fromObject, SCObject toObject
            , SharedUnitListAllInfo unitinfo
            , ConnectPointType fromType, ConnectPointType toType, SCNetworkCable cableObject)
        {
            // Stays null and is returned as null when CheckUnitConnect's own return value is
            // nonzero. Callers therefore see null for a failed call, as distinct from a check
            // result with a nonzero ResultCode.
            LogicalCheckResult checkReault = null;
            // Each description copies series, class, class detail and type from its object, each
            // cast to UInt16, plus the object ID, object type and the given connect point type.
            UnitSpecificInfoEx unit1Info = new UnitSpecificInfoEx();
            unit1Info.UnitSeries = (UInt16)fromObject.UnitSeries;
            unit1Info.UnitClass = (UInt16)fromObject.UnitClass;
            unit1Info.UnitClassDetail = (UInt16)fromObject.UnitClassDetail;
            unit1Info.UnitType = (UInt16)fromObject.UnitType;

            unit1Info.ObjectID = fromObject.ObjectID;
            unit1Info.ObjectType = fromObject.ObjectType;
            unit1Info.ConnectPointType = fromType;

            UnitSpecificInfoEx unit2Info = new UnitSpecificInfoEx();
            unit2Info.UnitSeries = (UInt16)toObject.UnitSeries;
            unit2Info.UnitClass = (UInt16)toObject.UnitClass;
            unit2Info.UnitClassDetail = (UInt16)toObject.UnitClassDetail;
            unit2Info.UnitType = (UInt16)toObject.UnitType;

            unit2Info.ObjectID = toObject.ObjectID;
            unit2Info.ObjectType = toObject.ObjectType;
            unit2Info.ConnectPointType = toType;

            int errorCode = 0;
            // Without shared unit info, AddUnitSpecificInfoEx completes one description by ref:
            // the source's, unless the source is a base unit, in which case it completes the
            // target's instead.
            if (unitinfo == null)
            {
                if (fromObject.ObjectType != Config.MSFData.ObjectType.EBASEUNIT)
                {
                    ((QnXModel)this.Model).QnXControlDiagram.AddUnitSpecificInfoEx(fromObject, ref unit1Info);
                }
                else
                {
                    ((QnXModel)this.Model).QnXControlDiagram.AddUnitSpecificInfoEx(toObject, ref unit2Info);
                }

                
                // Runs check number 17 with the cable's network type and ObjectID; the same call
                // is made on the shared-info path below.
                errorCode = ((QnXModel)this.Model).QnXControlDiagram.CheckUnitConnect(
                17
                , cableObject.NetworkType
                , cableObject.ObjectID, unit1Info, unit2Info
                , out checkReault);
            }
            else
            {
                // With shared unit info, only unit1Info is extended, using vendor code type,
                // vendor ID, configuration ID string and form name, and AddUnitSpecificInfoEx is
                // not called. The three GetSharedUnitInfo lookups must each return an entry.
                unit1Info.VendorCodeType = unitinfo.GetSharedUnitInfo(
                    SharedUnitInfo.SharedUnitInfoType.VENDORCODETYPE).NumericValue;
                unit1Info.VendorCode = unitinfo.GetSharedUnitInfo(
                    SharedUnitInfo.SharedUnitInfoType.VendorID).NumericValue;
                unit1Info.UnitConfigurationID = unitinfo.GetSharedUnitInfo(
                    SharedUnitInfo.SharedUnitInfoType.UNITCONFIGURATIONID).StringValue;
                unit1Info.FormName = unitinfo.Text;

                errorCode = ((QnXModel)this.Model).QnXControlDiagram.CheckUnitConnect(
                    17, cableObject.NetworkType,
                    cableObject.ObjectID, unit1Info, unit2Info, out checkReault);
            }

            if (errorCode != 0)
            {
                checkReault = null;
            }
            else
            {
                // A successful call that reports 12321 is returned as 12320, so callers see one
                // code for both; every other code passes through unchanged.
                if (12321u == checkReault.ResultCode)
                {
                    checkReault.ResultCode = 12320u;
                }
            }

            return checkReault;
        }

        /// <summary>
        /// 基板間２で未設定エラーを返して良いかチェック
        /// </summary>
        /// <param name="fromObject">接続元IBaseObject</param>
        /// <param name="toObject">接続先IBaseObject</param>
        /// <param name="unitinfo">ユニット情報</param>
        /// <param name="fromType">接続元接続タイプ</param>
        /// <param name="toType">接続先接続タイプ</param>
        /// <param name="cableObject">ケーブルIBaseObject</param>
        /// <returns>処理結果</returns>
        private LogicalCheckResult CanAllocateUnitConfig(SCObject fromObject, SCObject toObject
            , SharedUnitListAllInfo unitinfo
            , ConnectPointType fromType, ConnectPointType toType, SCNetworkCable cableObject
            , syroBex.Navigator.Config.MSFData.NetworkType networkType, int iCheckNumber)
        {
            // Builds the same two unit descriptions as CanAllocateCCLinkConfig, but runs the
            // caller's iCheckNumber and does not remap any result code.
            LogicalCheckResult checkReault = null;
            UnitSpecificInfoEx unit1Info = new UnitSpecificInfoEx();
            unit1Info.UnitSeries = (UInt16)fromObject.UnitSeries;
            unit1Info.UnitClass = (UInt16)fromObject.UnitClass;
            unit1Info.UnitClassDetail = (UInt16)fromObject.UnitClassDetail;
            unit1Info.UnitType = (UInt16)fromObject.UnitType;

            unit1Info.ObjectID = fromObject.ObjectID;
            unit1Info.ObjectType = fromObject.ObjectType;
            unit1Info.ConnectPointType = fromType;

            UnitSpecificInfoEx unit2Info = new UnitSpecificInfoEx();
            unit2Info.UnitSeries = (UInt16)toObject.UnitSeries;
            unit2Info.UnitClass = (UInt16)toObject.UnitClass;
            unit2Info.UnitClassDetail = (UInt16)toObject.UnitClassDetail;
            unit2Info.UnitType = (UInt16)toObject.UnitType;

            unit2Info.ObjectID = toObject.ObjectID;
            unit2Info.ObjectType = toObject.ObjectType;
            unit2Info.ConnectPointType = toType;

            int errorCode = 0; 
            //ここで具体的な二局間接続処理
            if (unitinfo == null)
            {
                // The same by-ref completion rule applies: the source description is filled from
                // the model, unless the source is a base unit, in which case the target's is
                // filled.
                if (fromObject.ObjectType != Config.MSFData.ObjectType.EBASEUNIT)
                {
                    ((QnXModel)this.Model).QnXControlDiagram.AddUnitSpecificInfoEx(fromObject, ref unit1Info);
                }
                else
                {
                    ((QnXModel)this.Model).QnXControlDiagram.AddUnitSpecificInfoEx(toObject, ref unit2Info);
                }
                    // The network type sent to CheckUnitConnect comes from the cable object,
                    // together with the cable's ObjectID.
                    errorCode = ((QnXModel)this.Model).QnXControlDiagram.CheckUnitConnect(
                    iCheckNumber, cableObject.NetworkType
                    , cableObject.ObjectID, unit1Info, unit2Info
                    , out checkReault);

            }
            else
            {
                // With shared unit info, the source description gets its vendor and configuration
                // fields from unitinfo instead of from AddUnitSpecificInfoEx.
                unit1Info.VendorCodeType = unitinfo.GetSharedUnitInfo(
                    SharedUnitInfo.SharedUnitInfoType.VENDORCODETYPE).NumericValue;
                unit1Info.VendorCode = unitinfo.GetSharedUnitInfo(
                    SharedUnitInfo.SharedUnitInfoType.VendorID).NumericValue;
                unit1Info.UnitConfigurationID = unitinfo.GetSharedUnitInfo(
                    SharedUnitInfo.SharedUnitInfoType.UNITCONFIGURATIONID).StringValue;
                unit1Info.FormName = unitinfo.Text;

                errorCode = ((QnXModel)this.Model).QnXControlDiagram.CheckUnitConnect(
                    iCheckNumber, cableObject.NetworkType,
                    cableObject.ObjectID, unit1Info, unit2Info, out checkReault);
            }
            
            // A nonzero return from CheckUnitConnect discards any result, so the caller receives
            // null.
            if (errorCode != 0)
            {
                checkReault = null;
            }

            return checkReault;
        }

        /// <summary>
        /// 基板間２で未設定エラーを返して良いかチェック
        /// </summary>
        /// <param name="fromObject">接続元IBaseObject</param>
        /// <param name="toObject">接続先IBaseObject</param>
        /// <param name="unitinfo">ユニット情報</param>
        /// <param name="fromType">接続元接続タイプ</param>
        /// <param name="toType">接続先接続タイプ</param>
        /// <param name="cableObject">ケーブルIBaseObject</param>
        /// <returns>処理結果</returns>
        private LogicalCheckResult CanAllocateUnitConfigForCCIEControl(SCObject fromObject, SCObject toObject
            , SharedUnitListAllInfo unitinfo
            , ConnectPointType fromType, ConnectPointType toType, SCNetworkCable cableObject
            , syroBex.Navigator.Config.MSFData.NetworkType networkType, int iCheckNumber)
        {
            // Unlike CanAllocateUnitConfig, this passes the networkType argument rather than the
            // cable's network type to CheckUnitConnect; the cable supplies only its ObjectID.
            LogicalCheckResult checkReault = null;
            UnitSpecificInfoEx unit1Info = new UnitSpecificInfoEx();
            unit1Info.UnitSeries = (UInt16)fromObject.UnitSeries;
            unit1Info.UnitClass = (UInt16)fromObject.UnitClass;
            unit1Info.UnitClassDetail = (UInt16)fromObject.UnitClassDetail;
            unit1Info.UnitType = (UInt16)fromObject.UnitType;

            unit1Info.ObjectID = fromObject.ObjectID;
            unit1Info.ObjectType = fromObject.ObjectType;
            unit1Info.ConnectPointType = fromType;

            UnitSpecificInfoEx unit2Info = new UnitSpecificInfoEx();
            unit2Info.UnitSeries = (UInt16)toObject.UnitSeries;
            unit2Info.UnitClass = (UInt16)toObject.UnitClass;
            unit2Info.UnitClassDetail = (UInt16)toObject.UnitClassDetail;
            unit2Info.UnitType = (UInt16)toObject.UnitType;

            unit2Info.ObjectID = toObject.ObjectID;
            unit2Info.ObjectType = toObject.ObjectType;
            unit2Info.ConnectPointType = toType;

            int errorCode = 0;
            // Without shared unit info, the source description is completed from the model, or the
            // target's when the source is a base unit.
            if (unitinfo == null)
            {
                if (fromObject.ObjectType != syroBex.Navigator.Config.MSFData.ObjectType.EBASEUNIT)
                {
                    ((QnXModel)this.Model).QnXControlDiagram.AddUnitSpecificInfoEx(fromObject, ref unit1Info);
                }
                else
                {
                    ((QnXModel)this.Model).QnXControlDiagram.AddUnitSpecificInfoEx(toObject, ref unit2Info);
                }
                errorCode = ((QnXModel)this.Model).QnXControlDiagram.CheckUnitConnect(
                iCheckNumber, networkType
                , cableObject.ObjectID, unit1Info, unit2Info
                , out checkReault);
            }
            else
            {
                // With shared unit info, only unit1Info gains vendor code type, vendor ID,
                // configuration ID and form name.
                unit1Info.VendorCodeType = unitinfo.GetSharedUnitInfo(
                    SharedUnitInfo.SharedUnitInfoType.VENDORCODETYPE).NumericValue;
                unit1Info.VendorCode = unitinfo.GetSharedUnitInfo(
                    SharedUnitInfo.SharedUnitInfoType.VendorID).NumericValue;
                unit1Info.UnitConfigurationID = unitinfo.GetSharedUnitInfo(
                    SharedUnitInfo.SharedUnitInfoType.UNITCONFIGURATIONID).StringValue;
                unit1Info.FormName = unitinfo.Text;

                errorCode = ((QnXModel)this.Model).QnXControlDiagram.CheckUnitConnect(
                    iCheckNumber, networkType,
                    cableObject.ObjectID, unit1Info, unit2Info, out checkReault);
            }

            // A nonzero return from CheckUnitConnect gives null, so callers must check for null
            // before reading ResultCode.
            if (errorCode != 0)
            {
                checkReault = null;
            }

            return checkReault;
        }
        #endregion
    }
}
