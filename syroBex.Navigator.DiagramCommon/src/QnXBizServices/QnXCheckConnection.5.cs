/*
 * Works out what a cable connection in the diagram may carry and sends unit-to-unit connection
 * checks to the right handler. GetCableTypeSideConnection reads a cable's own network type. When
 * exactly one end of the cable is attached, it uses GetBaseConnectionPoint to find the port on
 * that node that the cable uses, and takes the type from that port instead. CheckCanUnitConnection
 * picks one of several CheckConnectedTo… methods from the object types of the two parts.
 * SetNodeFromUnitErrorInfo clears the error state of a shape's ports before new checks run.
 */
using System;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices {
    public partial class QnXCheckConnection : IBaseCheckConnection {

        /// <summary>
        /// 単体のエラー情報をセットします（未構成モードを考慮する所だけ抽出）
        /// </summary>
        /// <param name="bizUnit">Businessクラス</param>
        /// <param name="uiObjectID">図形のObjectID</param>
        private void SetNodeFromUnitErrorInfo(IBaseSinglePartsBizService bizUnit, uint uiObjectID) {
            // Parts with no connection property have nothing to reset, so a null result ends the
            // method early.
            SCPropertyConnectionPoint pInfo =
                (SCPropertyConnectionPoint)bizUnit.PartsAttributes.GetObject().GetPropertyInfo(PropertyType.Connection);

            if (pInfo == null) {
                return;
            }

            // The node is looked up by the shape's ObjectID. Its ports are then taken to line up
            // by index with ConnectionTypeArray.
            Node node = GetNodeByObjectID(uiObjectID);

            // Each port's ResultCode goes back to 0 and its custom-validated flag is cleared. If
            // the array has more entries than the node has ports, the indexer fails.
            for (int connectionPoint = 0; pInfo.ConnectionTypeArray.Count > connectionPoint; connectionPoint++) {
                ((BaseConnectionPoint)node.Ports[connectionPoint]).ResultCode = 0u;
                ((BaseConnectionPoint)node.Ports[connectionPoint]).IsValidatedByCustom = false;
            }
        }

        /// <summary>
        /// ケーブルの接続タイプを取得する。
        /// 取得した接続タイプの反対側の接続点を取得して自分と同じになっていないかを確認する。
        /// どちらかがもし接続点を取得できていない場合はケーブル単体で割り当てられた接続タイプを使う。
        /// </summary>
        /// <param name="cableNode">ケーブルシンボルNode</param>
        /// <param name="operationPoint">ユーザ操作によって接続点に追加された端子</param>
        /// <returns>ケーブルの接続タイプ</returns>
        private NetworkType GetCableTypeSideConnection(Node cableNode, EndPoint operationPoint) {

            // Any shape whose business object is not an SCNetworkCable is rejected with
            // ArgumentException, so callers must pass a cable symbol.
            SCNetworkCable cableObj = ((IBaseShapeIF)cableNode).BizService.PartsAttributes.SCObject as SCNetworkCable;

            if (cableObj == null) {
                throw new ArgumentException();
            }

            // The cable's own type is the default result. It is returned unchanged when both ends,
            // or neither end, are attached.
            NetworkType cableType = cableObj.NetworkType;

            // SerialMX and SerialMR cables keep their own type and never look at the far side.
            if (cableType == NetworkType.SerialMX) {
                return cableType;
            }

            if (cableType == NetworkType.SerialMR) {
                return cableType;
            }

            // The node must also be a ConnectorBase so its FromNode and ToNode ends can be read.
            // Otherwise ArgumentException is thrown.
            ConnectorBase cableNodeBase = cableNode as ConnectorBase;

            if (!(cableNode is ConnectorBase)) {
                throw new ArgumentException();
            }

            Node nodeFrom = cableNodeBase.FromNode as Node;
            Node nodeTo = cableNodeBase.ToNode as Node;

            //反対側の対象となる接続点を取得する
            BaseConnectionPoint oppBaseConnectionPoint = null;
            // This starting value only matters if the loop below runs. In that case it is always
            // overwritten before use.
            ConnectPointType connectionPointType = ConnectPointType.Rs;

            // Only a cable with one end attached takes its type from the far side. For example,
            // FromNode set and ToNode null means the port on FromNode decides the type.
            if (nodeFrom != null && nodeTo == null) {
                oppBaseConnectionPoint = GetBaseConnectionPoint(nodeFrom, cableObj);

                //接続点が取得できた時は反対側の接続点の接続タイプを取得する
                if (oppBaseConnectionPoint != null && oppBaseConnectionPoint.Connections.Count > 0) {
                    // The user's own operationPoint is skipped, so only other connections on that
                    // port are used. For connections [operationPoint, X], only X sets cableType.
                    // Each pass reads the same port's container, and the last pass sets the
                    // result.
                    for (int i = 0; i < oppBaseConnectionPoint.Connections.Count; i++) {
                        if (oppBaseConnectionPoint.Connections[i].Equals(operationPoint)) {
                            continue;
                        }

                        // The owning part's business service maps the port to a ConnectPointType.
                        // It then converts that to the NetworkType returned for the cable.
                        connectionPointType =
                            ((AbstractQnXPartsBizService)((IBaseShapeIF)oppBaseConnectionPoint.Container).BizService)
                            .GetConnectPointType(oppBaseConnectionPoint);

                        cableType =
                            ((AbstractQnXPartsBizService)((IBaseShapeIF)oppBaseConnectionPoint.Container).BizService)
                            .ConvertToNetworkType(connectionPointType);
                    }
                }

            } else if (nodeFrom == null && nodeTo != null) {
                // Same as the FromNode branch, but for a cable whose ToNode end alone is attached.
                oppBaseConnectionPoint = GetBaseConnectionPoint(nodeTo, cableObj);

                //接続点が取得できた時は反対側の接続点の接続タイプを取得する
                if (oppBaseConnectionPoint != null && oppBaseConnectionPoint.Connections.Count > 0) {
                    for (int i = 0; i < oppBaseConnectionPoint.Connections.Count; i++) {
                        if (oppBaseConnectionPoint.Connections[i].Equals(operationPoint)) {
                            continue;
                        }

                        connectionPointType =
                            ((AbstractQnXPartsBizService)((IBaseShapeIF)oppBaseConnectionPoint.Container).BizService)
                            .GetConnectPointType(oppBaseConnectionPoint);

                        cableType =
                            ((AbstractQnXPartsBizService)((IBaseShapeIF)oppBaseConnectionPoint.Container).BizService)
                            .ConvertToNetworkType(connectionPointType);
                    }
                }
            }

            // If no port was found, or the only connection was operationPoint, the cable's own
            // type stays in place.
            return cableType;

        }

        /// <summary>
        /// ターゲットとなるNodeとケーブルから、対象の接続点を取得する。
        /// </summary>
        /// <param name="targetNode">接続点を取得する対象のNode</param>
        /// <param name="cableObj">対象nodeに繋がっているケーブル</param>
        /// <returns>ターゲットとなるNodeとケーブルから導き出された接続点</returns>
        private BaseConnectionPoint GetBaseConnectionPoint(Node targetNode, SCObject cableObj) {

            // Both arguments are required; a null one throws ArgumentNullException instead of
            // returning null.
            if (targetNode == null || cableObj == null) {
                throw new ArgumentNullException();
            }

            BaseConnectionPoint targetBaseConnectionPoint = null;

            // Every port is cast to BaseConnectionPoint, and unconnected ports are skipped.
            foreach (BaseConnectionPoint baseConnectionPoint in targetNode.Ports) {
                if (baseConnectionPoint.Connections.Count > 0) {

                    // Only the first connection on each port is checked. Its container's ObjectID
                    // is compared with the cable's ObjectID to see whether this port belongs to
                    // that cable.
                    if ((((IBaseShapeIF)baseConnectionPoint.Connections[0].Container)
                        .BizService
                        .PartsAttributes
                        .SCObject
                        .ObjectID
                        == cableObj.ObjectID)) {

                        // The first matching port in port order wins. Later ports are not checked.
                        targetBaseConnectionPoint = baseConnectionPoint;
                        break;
                    }

                }
            }

            // The result is null when no port's first connection belongs to the cable. Callers
            // test for null before using it.
            return targetBaseConnectionPoint;

        }
        /// <summary>
        /// 存在チェック処理（単体（親ケーブル無し））
        /// </summary>
        /// <param name="nodeBranch">分岐するノード</param>
        /// <param name="networkTypeBranch">分岐する相手のネットワークタイプ</param>
        /// <param name="bizPartsFrom">接続開始のビジネスサービス</param>
        /// <param name="bizPartsTo">つなぐ先のビジネスサービス</param>
        /// <param name="nodeTo">つなぐ先のノード</param>
        /// <param name="fromPort">つなぐ元のポート</param>
        /// <param name="toPort">つなぐ先のポート</param>
        private void CheckCanUnitConnection(Node nodeBranch, NetworkType networkTypeBranch,
                                            IBaseSinglePartsBizService bizPartsFrom,
                                            IBaseSinglePartsBizService bizPartsTo,
                                            Node nodeTo,
                                            BaseConnectionPoint fromPort,
                                            BaseConnectionPoint toPort) {

            // The ObjectType of both parts decides which check runs. The source side must be one
            // of the eight types listed below, or nothing is checked.
            ObjectType fromObjType = bizPartsFrom.PartsAttributes.GetObject().ObjectType;
            ObjectType toObjType = bizPartsTo.PartsAttributes.GetObject().ObjectType;

            // A source type outside this list, such as EXE, leaves the method without any check.
            // Within the list, a target type not handled below is also ignored.
            if (fromObjType == ObjectType.EBASEUNIT ||
                fromObjType == ObjectType.MainBase ||
                fromObjType == ObjectType.APModel ||
                fromObjType == ObjectType.IntelliAPU ||
                fromObjType == ObjectType.APUnitInput ||
                fromObjType == ObjectType.ENETWORKUNIT ||
                fromObjType == ObjectType.EGENERALUNIT ||
                fromObjType == ObjectType.CC_LINK_IE_Field_Network_General_Unit) {


                //基地を持つパーツへの接続チェック
                if (toObjType == ObjectType.EBASEUNIT || toObjType == ObjectType.MainBase) {

                    //つなげようとしている相手が単体（基本基）だった場合
                    CheckConnectedToBaseUnit(nodeBranch, networkTypeBranch, bizPartsFrom, bizPartsTo, nodeTo, fromPort, toPort);

                } else if (toObjType == ObjectType.ENETWORKUNIT) {

                    //ＣＣマスタ局への接続チェック
                    CheckConnectedToNetworkBase(nodeBranch, networkTypeBranch, bizPartsFrom, bizPartsTo, nodeTo, fromPort, toPort);

                } else if (toObjType == ObjectType.EGENERALUNIT) {

                    //汎用相手への接続なので汎用の中にあるMB端子情報をﾁｪｯｸする
                    if (IsGeneralGot(bizPartsTo.PartsAttributes.GetObject())) {
                        //GOT200,900
                        CheckConnectedToGeneralGot(nodeBranch, networkTypeBranch, bizPartsFrom, bizPartsTo,
                                                nodeTo, fromPort, toPort);

                    } else if (((BaseModel)Model).UtilitiesManager.IsSoftGOT(
                                bizPartsTo.PartsAttributes.SCObject.UnitSeries
                              , bizPartsTo.PartsAttributes.SCObject.UnitClass
                              , bizPartsTo.PartsAttributes.SCObject.UnitClassDetail
                              , bizPartsTo.PartsAttributes.SCObject.UnitType)) {
                        //SoftGOT
                        CheckConnectedToSoftGOT(nodeBranch, networkTypeBranch, bizPartsFrom, bizPartsTo,
                                    nodeTo, fromPort, toPort);
                    } else {
                        //GOT840
                        CheckConnectedToGOT(nodeBranch, networkTypeBranch, bizPartsFrom, bizPartsTo,
                            nodeTo, fromPort, toPort);
                    }


                } else if (toObjType == ObjectType.APModel
                    || toObjType == ObjectType.IntelliAPU
                    || toObjType == ObjectType.APUnitInput) {

                    //ＡＰにてつなげようとしている相手が単体だった場合
                    if (bizPartsTo.PartsAttributes.SpecificUnitInfo.SubType ==
                        (byte)APSubtype.EXE) {

                        //相手が汎用＋ＥＸＥだった場合
                        CheckConnectionToEXE(nodeTo);
                    } else {

                        //相手がそれ以外のＡＰだった場合
                        CheckConnectedToUnit(nodeBranch, networkTypeBranch, bizPartsFrom, bizPartsTo,
                                            nodeTo, fromPort, toPort);
                    }


                } else if (toObjType == ObjectType.CC_LINK_IE_Field_Network_General_Unit) {

                    //汎用プロトコルへの接続チェック
                    CheckConnectedToGeneralUnit(nodeBranch, networkTypeBranch, bizPartsFrom, bizPartsTo,
                                                nodeTo, fromPort, toPort);

                } else if (toObjType == ObjectType.EXE) {

                    // A plain EXE target goes to the same EXE check as an AP target whose SubType
                    // is EXE. Only nodeTo is passed on.
                    CheckConnectionToEXE(nodeTo);
                }

            }

        }
    }
}
