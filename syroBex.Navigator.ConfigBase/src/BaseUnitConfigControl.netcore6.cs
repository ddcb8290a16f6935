/*
 * Handles connection edits made on the configuration diagram: ConnectionsChanged walks the
 * connectors in configModel.MouseUpConnectNodes twice, first for cables that left a main line and
 * then for cables that joined one or were re-attached as bus cables. For each cable it compares
 * the previous ends (Prev*) with the current ends (Next*) through IsConnection, IsConnectionChange
 * and IsPointEquals. Qualifying cables update the main line, have their end nodes re-read through
 * GetObjectData and raise a network-configuration event through UpadateNetworkConfigNotify and
 * UpdateNetworkConfigForConnect. m_ConfigObjectIDArray is shared state filled by
 * SetConnectObjectID and cleared around each pass. The general GOT helpers rewrite connection
 * point types along chains of bus cables, recursing from unit to unit.
 */
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.ConfigBase.Interface;
using Syncfusion.Windows.Forms.Diagram;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.DiagramCommon;

namespace syroBex.Navigator.ConfigBase
{
    /// <summary>
    /// BaseUnitConfigControlクラス
    /// <para>子ユニットコンフィグで使用する機能を提供する親クラスです。</para>
    /// </summary>
    public abstract partial class BaseUnitConfigControl : BaseConfigControl, IBaseUserControlDiagram, 
        IBaseExternalNotify, IBaseMenuExternalNotify, IBaseEventExternalNotify
    {
        #region IExternalNotifyイベントメソッド
        #region 接続通信変更 プロトコルユニット接続変更 仮想局対応
        /// <summary>
        /// ConnectionsChangedイベント
        /// <para>図上で接続行為があったときに実行されるイベントです。</para>
        /// </summary>
        /// <param name="modifyNodes">更新対象のノード</param>
        protected void ConnectionsChanged(SCObjNodeCollection modifyNodes)
        {
            // A null argument throws at once, even when there are no connectors to process.
            if (modifyNodes == null)
            {
                throw new ArgumentNullException();
            }
            // With no connectors recorded on mouse up, the method returns before
            // m_ConfigObjectIDArray or modifyNodes are touched.
            if (null == configModel.MouseUpConnectNodes || configModel.MouseUpConnectNodes.Count <= 0)
            {
                return;
            }

            // updataRequestCollection collects bus cable nodes found in the second pass.
            // objectCollection starts with the caller's nodes and then gains the nodes affected by
            // each disconnect.
            NodeCollection updataRequestCollection = new NodeCollection();
            SCObjNodeCollection objectCollection = new SCObjNodeCollection();
            objectCollection.AddRange(modifyNodes);
            // The shared ID array is emptied so the first pass records only the IDs it sets
            // through SetConnectObjectID.
            m_ConfigObjectIDArray.Clear();
            updataRequestCollection.Clear();

            // The first pass handles disconnections only; connections are handled in the second
            // loop below.
            foreach (var conNode in configModel.MouseUpConnectNodes)
            {
                // Diagram nodes that are not connectors are skipped.
                IBaseConnectorIF connector = conNode as IBaseConnectorIF;
                if (connector == null)
                {
                    continue;
                }
                // The network type is read from the cable object held in the connector's parts
                // attributes.
                NetworkType networkType = (connector.BizService.PartsAttributes.GetObject() as SCNetworkCable).NetworkType;
                // Cables of this network type are ignored in both passes.
                if (NetworkType.MaxLenOfUnitNetwork == networkType)
                {
                    continue;
                }

                // Only network types for which GetNotChangeNetworksCable returns true go on to the
                // disconnect checks.
                if (!GetNotChangeNetworksCable(networkType))
                {
                    continue;
                }

                //以前接続されていて今回のアクションで切断されたもののみ適用対象
                if (!IsConnection(connector, ConnectType.DisConnect))
                {
                    // A cable with no main line on either previous end, or whose end points are
                    // unchanged, is left alone.
                    continue;
                }

                // The steps run in this order: record the IDs, update the main line, gather and
                // restore the affected nodes, then notify the network configuration dialog.
                SetConnectObjectID(connector, ConnectType.DisConnect);

                ChangeConnectionOfMainline(connector, ConnectType.DisConnect, ConnectPointChange.Nochange);

                // GetObjectData returns the previous end nodes and the cable itself, after
                // restoring their SC objects. Adding them here makes sure they are modified and
                // then removed from modifyNodes.
                objectCollection.AddRange(GetObjectData(connector, ConnectType.DisConnect));

                
                //ネットワーク構成ダイアログに変更を通知する
                UpadateNetworkConfigNotify(connector, ConnectType.DisConnect);
            }

            // Related objects are fetched and updated once, after every disconnect in the pass has
            // been applied.
            GetRelationObject();
            UpdateRelationObject();

            // ModifyObjects receives the caller's nodes together with every node gathered from
            // disconnected cables.
            this.ModifyObjects(objectCollection);
            
            //イベント発生場所に応じて、更新関連のオブジェクトを変更する事がある為「更新するオブジェクトの接続変更コレクションから削除します」
            modifyNodes.RemoveObject(objectCollection);
            // The array is cleared again so the connect pass starts empty.
            m_ConfigObjectIDArray.Clear();

            // Only the bus cable branch sets this flag, so a redraw happens only when a related
            // bus cable was queued.
            bool isRedraw = false;
            // The second pass tries three cases in order: a connect to a main line, a reconnected
            // bus cable, and a refresh of the old ends of a disconnected cable.
            foreach (Node item in configModel.MouseUpConnectNodes)
            {
                var conNode = item as IBaseConnectorIF;
                if (conNode == null)
                {
                    continue;
                }
                NetworkType networkType = (conNode.BizService.PartsAttributes.GetObject() as SCNetworkCable).NetworkType;
                if (NetworkType.MaxLenOfUnitNetwork == networkType)
                {
                    continue;
                }

                // Both conditions must hold for this branch. If the type qualifies but this is not
                // a main-line connect, control falls to the third branch, unless the cable is a
                // bus cable.
                if (GetNotChangeNetworksCable(networkType) && IsConnection(conNode, ConnectType.Connect))
                {
                    SetConnectObjectID(conNode, ConnectType.Connect);

                    ChangeConnectionOfMainline(conNode, ConnectType.Connect, ConnectPointChange.Nochange);

                    // The returned collection is discarded; the call is made for its side effects,
                    // which are GetObjectsData and a node refresh on the new end nodes.
                    GetObjectData(conNode, ConnectType.Connect);

                    UpadateNetworkConfigNotify(conNode, ConnectType.Connect);
                }
                else if (networkType == NetworkType.PLCBusCable && IsConnectionChange(conNode, ConnectType.Connect))//バスケーブル対象
                {
                    // afterNode is passed by reference, so GetBusCableObjectName can replace it
                    // with the related cable. The replaced node is what gets queued.
                    Node afterNode = item;
                    //接続変更が発生したケーブルと関連しているケーブルを検索しアップデート対象とする。
                    if (this.GetBusCableObjectName(ref afterNode))
                    {
                        updataRequestCollection.Add(afterNode);
                        isRedraw = true;
                    }
                }
                else if (GetNotChangeNetworksCable(networkType))
                {
                    // Here the cable qualified by type but did not connect to a main line, so only
                    // cables that left a main line get their old ends refreshed.
                    if (!IsConnection(conNode, ConnectType.DisConnect))
                    {
                        continue;
                    }
                    // Field network nodes are skipped. Other previous end nodes are redrawn from
                    // their SC objects.
                    if (!(conNode.PrevFromNode is BaseFieldNetwork))
                    {
                        (conNode.PrevFromNode as IBaseShapeIF).BizService.UpdateNodeBySCObject();
                    }
                    if (!(conNode.PrevToNode is BaseFieldNetwork))
                    {
                        (conNode.PrevToNode as IBaseShapeIF).BizService.UpdateNodeBySCObject();
                    }
                }
            }

            // Related objects are updated a second time, now for the connections made in the
            // second pass.
            GetRelationObject();
            UpdateRelationObject();

            //ネットワークケーブルの変更
            if (updataRequestCollection.Count > 0)
            {
                // Queued bus cables are modified first, and then every node in the model is
                // re-read.
                this.ModifyObjects(updataRequestCollection);
                GetObjectsData(configModel.Nodes, false);
            }

            // The first node of objectCollection has its properties refreshed. Invalidate(true)
            // repaints the diagram together with its child controls.
            if (isRedraw)
            {
                (objectCollection.First as IBaseShapeIF).BizService.ChangeProperty();
                configDiagram.Invalidate(true);
            }

            return;
        }

        /// <summary>
        /// UpadateNetworkConfigNotifyメソッド
        /// <para>接続情報が変更された旨を通知する。</para>
        /// </summary>
        /// <param name="connector">影響をうけるケーブル</param>
        /// <param name="status">接続状態</param>
        protected void UpadateNetworkConfigNotify(IBaseConnectorIF connector, ConnectType status)
        {
            // Both arguments are checked before any lookup is done.
            if (connector == null)
            {
                throw new ArgumentNullException();
            }
            if (!Enum.IsDefined(typeof(ConnectType), status))
            {
                throw new ArgumentOutOfRangeException();
            }
            Node connectMainLine = null;
            short rackCablePointIndex = -1;
            // The main line is the end that is a rack transmission cable object. It is taken from
            // the previous ends on disconnect and from the next ends on connect, together with the
            // index of the connection point on it.
            GetConnectedMainLine(connector, status, out connectMainLine, out rackCablePointIndex);
            // A cable with no rack transmission end has nothing to report.
            if (null == connectMainLine)
            {
                return;
            }

            SCNetworkBase segObj = GetSCObject(connectMainLine) as SCNetworkBase;

            // The index must address an element of ObjectArray. For example, with a Count of 3,
            // index 2 passes (2 + 1 <= 3) but index 3 does not; -1 means no point was found.
            if (segObj == null || !(rackCablePointIndex != -1 && rackCablePointIndex + 1 <= segObj.ObjectArray.Count))
            {
                return;
            }
            // The ObjectArray entry at the point index is the object ID sent to the dialog. The
            // mode follows the connection state.
            if (status == ConnectType.Connect)
            {
                UpdateNetworkConfigForConnect(segObj.ObjectArray[rackCablePointIndex], ChangeConnectionEventArgs.ChangeMode.Connect);
            }
            else if (status == ConnectType.DisConnect)
            {
                UpdateNetworkConfigForConnect(segObj.ObjectArray[rackCablePointIndex], ChangeConnectionEventArgs.ChangeMode.Disconnect);
            }
            return;
        }

        /// <summary>
        /// UpdateNetworkConfigForConnect
        /// <para>ネットワーク構成ダイアログの更新依頼イベントを発生させます。</para>
        /// </summary>
        /// <param name="uiObjectID">コンフィグオブジェクトID</param>
        /// <param name="eMode">通信の追加か削除か</param>
        protected void UpdateNetworkConfigForConnect(uint uiObjectID, ChangeConnectionEventArgs.ChangeMode eMode)
        {
            // Undefined enum values are rejected before an event is raised.
            if (!Enum.IsDefined(typeof(ChangeConnectionEventArgs.ChangeMode), eMode))
            {
                throw new ArgumentOutOfRangeException();
            }
            ChangeConnectionEventArgs cConnectArgs = new ChangeConnectionEventArgs();
            cConnectArgs.Mode = eMode;
            cConnectArgs.ObjectID = uiObjectID;

            //イベント発生
            OnNetworkConnectionEvent(cConnectArgs);
            if (cConnectArgs.ErrorCode != 0)
            {//エラー発生
                throw new ExternalNotifyException(cConnectArgs.ErrorCode, 24842);
            }
            return;
        }
        #endregion


        /// <summary>
        /// GetObjectDataメソッド
        /// <para>影響のあるユニットを検索する。</para>
        /// </summary>
        /// <param name="connectInfo">接続情報</param>
        /// <param name="status">接続状態</param>
        protected SCObjNodeCollection GetObjectData(IBaseConnectorIF connectInfo, ConnectType status)
        {
            // Node and toNode are the cable's ends: the next ends on connect and the previous ends
            // on disconnect. An unknown status leaves both null.
            SCObjNodeCollection objectCollection = new SCObjNodeCollection();
            Node cFromNode = null;
            Node toNode = null;

            // On disconnect the previous end nodes are searched and collected with the cable.
            if (status == ConnectType.Connect)
            {
                cFromNode = connectInfo.NextFromNode;
                toNode = connectInfo.NextToNode;
            }
            else if (status == ConnectType.DisConnect)
            {
                cFromNode = connectInfo.PrevFromNode;
                toNode = connectInfo.PrevToNode;
            }


            Node searchedNode = null;
            // A null end is skipped, so the collection holds one to three nodes. Each end is
            // matched to the model node that owns the same SC object.
            if (cFromNode != null) 
            {
                searchedNode = SCObjNodeCollection.SearchNode(configModel.Nodes, GetSCObject(cFromNode));
                objectCollection.Add(searchedNode);
            }

            if (toNode != null)
            {
                searchedNode = SCObjNodeCollection.SearchNode(configModel.Nodes, GetSCObject(toNode));
                objectCollection.Add(searchedNode);
            }

            // The cable's own model node is always added, whatever the ends are.
            Node nwc = SCObjNodeCollection.SearchNode(configModel.Nodes, GetSCObject(
                connectInfo as Node));
            objectCollection.Add(nwc);

            // The gathered nodes' data is fetched with false before they are restored or
            // refreshed.
            GetObjectsData(objectCollection, false);

            //退避
            if (status == ConnectType.DisConnect)
            {
                // On disconnect, each node's SC object is recovered before the refresh, so the
                // refresh shows the restored state.
                foreach (Node node in objectCollection)
                {
                    (node as IBaseShapeIF).BizService.RecoverySCObject();
                }
            }

            //情報反映
            foreach (Node node in objectCollection)
            {
                (node as IBaseShapeIF).BizService.UpdateNodeBySCObject();
            }

            // ConnectionsChanged uses the returned nodes only for disconnects; on connect it
            // discards them.
            return objectCollection;
        }


        /// <summary>
        /// ChangeConnectionOfMainlineメソッド
        /// <para>接続部のオブジェクトの変わる部分を処理をする。</para>
        /// </summary>
        /// <param name="connector"></param>
        /// <param name="type">接続状態</param>
        /// <param name="eUnitStates"></param>
        protected void ChangeConnectionOfMainline(IBaseConnectorIF connector,
            ConnectType type, ConnectPointChange eUnitStates)
        {
            // The connector must not be null, and type must be a defined ConnectType.
            if (connector == null) throw new ArgumentNullException();
            if (!Enum.IsDefined(typeof(ConnectType), type)) throw new ArgumentOutOfRangeException();

            // ConnectType is mapped to the matching ChangeMode and passed on to the overload that
            // takes a Node.
            if (type == ConnectType.Connect)
                ChangeConnectionOfMainline(connector as Node, ChangeConnectionEventArgs.ChangeMode.Connect, eUnitStates);
            else if (type == ConnectType.DisConnect)
                ChangeConnectionOfMainline(connector as Node, ChangeConnectionEventArgs.ChangeMode.Disconnect, eUnitStates);
            return;
        }

        /// <summary>
        /// GetConnectedMainLineメソッド
        /// <para>変更が反映される部分を取得する。</para>
        /// </summary>
        /// <param name="connector">ケーブル情報</param>
        /// <param name="type">接続かどうか</param>
        /// <param name="mainLine"></param>
        /// <param name="pointIndex"></param>
        protected void GetConnectedMainLine(IBaseConnectorIF connector, ConnectType type,
            out Node mainLine, out short pointIndex)
        {
            // null and -1 are the "not found" results that UpadateNetworkConfigNotify checks for.
            mainLine = null;
            pointIndex = -1;

            if (type == ConnectType.DisConnect)
            {
                // The From end is checked first, so if both ends are rack transmission cables the
                // From end and its tail point win. Tag is unboxed to short, which requires the tag
                // to hold a short.
                if (connector.PrevFromNode != null && IsEqualObjectType(connector.PrevFromNode, ObjectType.InformationCableRackTransmission))
                {
                    mainLine = connector.PrevFromNode;
                    pointIndex = (short)connector.PrevTailConnectionPoint.Tag;
                    return;
                }
                else if (connector.PrevToNode != null && IsEqualObjectType(connector.PrevToNode, ObjectType.InformationCableRackTransmission))
                {
                    // The To end pairs with the head connection point, just as the From end pairs
                    // with the tail point.
                    mainLine = connector.PrevToNode;
                    pointIndex = (short)connector.PrevHeadConnectionPoint.Tag;
                }
            }
            else if (type == ConnectType.Connect)
            {
                // The connect case mirrors the disconnect case on the next ends.
                if (null != connector.NextFromNode &&
                        IsEqualObjectType(connector.NextFromNode, ObjectType.InformationCableRackTransmission))
                {
                    mainLine = connector.NextFromNode;
                    pointIndex = (short)connector.NextTailConnectionPoint.Tag;
                    return;
                }
                else if (null != connector.NextToNode &&
                    IsEqualObjectType(connector.NextToNode, ObjectType.InformationCableRackTransmission))
                {
                    mainLine = connector.NextToNode;
                    pointIndex = (short)connector.NextHeadConnectionPoint.Tag;
                }
            }
        }

        /// <summary>
        /// IsConnectionメソッド
        /// <para>接続状態を判断する。</para>
        /// </summary>
        /// <param name="connector">ケーブル</param>
        /// <param name="type">接続状態</param>
        protected bool IsConnection(IBaseConnectorIF connector, ConnectType type)
        {
            // The result is true only when a main line sits on one end and at least one end point
            // differs between the previous and current state.
            bool isResult = false;

            Node previousCableFromNode = connector.PrevFromNode;
            Node currentCableFromNode = connector.NextFromNode;
            BaseConnectionPoint previousCableFromPoint = connector.PrevTailConnectionPoint;
            BaseConnectionPoint currentCableFromPoint = connector.NextTailConnectionPoint;

            Node previousCableToNode = connector.PrevToNode;
            Node currentCableToNode = connector.NextToNode;
            BaseConnectionPoint previousCableToPoint = connector.PrevHeadConnectionPoint;
            BaseConnectionPoint currentCableToPoint = connector.NextHeadConnectionPoint;


            if (type == ConnectType.DisConnect)
            {
                // A disconnect counts only when both previous ends existed and at least one of
                // them is a main line.
                if ((previousCableFromNode != null) && (previousCableToNode != null) && 
                    (IsMainLine(previousCableFromNode) || IsMainLine(previousCableToNode)) )
                {
                    // The From side is compared first and then the To side. For example, a tail
                    // moved from one point to another on the same shape has a different Tag, so
                    // the result is true.
                    if (!IsPointEquals(previousCableFromPoint, currentCableFromPoint))
                    {
                        isResult = true;
                    }
                    else if (!IsPointEquals(previousCableToPoint, currentCableToPoint))
                    {
                        isResult = true;
                    }
                }
            }
            else if (type == ConnectType.Connect)
            {
                // A connect needs a main line on one current end and any node on the other current
                // end.
                if ((IsMainLine(currentCableFromNode) && currentCableToNode != null) ||
                    (IsMainLine(currentCableToNode) && currentCableFromNode != null))
                {
                    if (!IsPointEquals(previousCableFromPoint, currentCableFromPoint))
                    {
                        isResult = true;
                    }
                    else if (!IsPointEquals(previousCableToPoint, currentCableToPoint))
                    {
                        isResult = true;
                    }
                }
            }
            return isResult;
        }

        /// <summary>
        /// Works like IsConnection, except that the end test is IsGeneralGot on each end's parts
        /// object instead of IsMainLine.
        /// </summary>
        private bool IsConnectionGeneralGOT(IBaseConnectorIF connector, ConnectType type)
        {
            bool isResult = false;

            Node previousCableFromNode = connector.PrevFromNode;
            Node currentCableFromNode = connector.NextFromNode;
            BaseConnectionPoint previousCableFromPoint = connector.PrevTailConnectionPoint;
            BaseConnectionPoint currentCableFromPoint = connector.NextTailConnectionPoint;

            Node previousCableToNode = connector.PrevToNode;
            Node currentCableToNode = connector.NextToNode;
            BaseConnectionPoint previousCableToPoint = connector.PrevHeadConnectionPoint;
            BaseConnectionPoint currentCableToPoint = connector.NextHeadConnectionPoint;


            if (type == ConnectType.DisConnect)
            {
                // Both previous ends must exist before their objects are read, which also keeps
                // the casts from running on null nodes.
                if ((previousCableFromNode != null) && (previousCableToNode != null) &&
                    (IsGeneralGot((previousCableFromNode as IBaseShapeIF).BizService.PartsAttributes.GetObject()) ||
                    IsGeneralGot((previousCableToNode as IBaseShapeIF).BizService.PartsAttributes.GetObject())))
                {
                    if (!IsPointEquals(previousCableFromPoint, currentCableFromPoint))
                    {
                        isResult = true;
                    }
                    else if (!IsPointEquals(previousCableToPoint, currentCableToPoint))
                    {
                        isResult = true;
                    }
                }
            }
            else if (type == ConnectType.Connect)
            {
                // The same rule applies to the current ends on connect.
                if ((currentCableFromNode != null) && (currentCableToNode != null) &&
                    (IsGeneralGot((currentCableFromNode as IBaseShapeIF).BizService.PartsAttributes.GetObject()) ||
                    IsGeneralGot((currentCableToNode as IBaseShapeIF).BizService.PartsAttributes.GetObject())))
                {
                    if (!IsPointEquals(previousCableFromPoint, currentCableFromPoint))
                    {
                        isResult = true;
                    }
                    else if (!IsPointEquals(previousCableToPoint, currentCableToPoint))
                    {
                        isResult = true;
                    }
                }
            }
            return isResult;
        }


        /// <summary>
        /// Has no condition on what the ends are. It is true when both ends exist in the given
        /// state and an end point changed. ConnectionsChanged uses it to detect re-attached bus
        /// cables.
        /// </summary>
        protected bool IsConnectionChange(IBaseConnectorIF connector, ConnectType type)
        {
            bool isResult = false;

            Node previousCableFromNode = connector.PrevFromNode;
            Node currentCableFromNode = connector.NextFromNode;
            BaseConnectionPoint previousCableFromPoint = connector.PrevTailConnectionPoint;
            BaseConnectionPoint currentCableFromPoint = connector.NextTailConnectionPoint;

            Node previousCableToNode = connector.PrevToNode;
            Node currentCableToNode = connector.NextToNode;
            BaseConnectionPoint previousCableToPoint = connector.PrevHeadConnectionPoint;
            BaseConnectionPoint currentCableToPoint = connector.NextHeadConnectionPoint;
            if (type == ConnectType.DisConnect)
            {
                if ((previousCableFromNode != null) && (previousCableToNode != null))
                {
                    if (!IsPointEquals(previousCableFromPoint, currentCableFromPoint))
                    {
                        isResult = true;
                    }
                    else if (!IsPointEquals(previousCableToPoint, currentCableToPoint))
                    {
                        isResult = true;
                    }
                }
            }
            else if (type == ConnectType.Connect)
            {
                if ((currentCableFromNode != null) && (currentCableToNode != null))
                {
                    if (!IsPointEquals(previousCableFromPoint, currentCableFromPoint))
                    {
                        isResult = true;
                    }
                    else if (!IsPointEquals(previousCableToPoint, currentCableToPoint))
                    {
                        isResult = true;
                    }
                }
            }
            return isResult;
        }

        /// <summary>
        /// 接続ポイントが同一かどうかを比較する
        /// </summary>
        /// <param name="previousPoint"></param>
        /// <param name="currentPoint"></param>
        /// <returns></returns>
        private bool IsPointEquals(BaseConnectionPoint previousPoint, BaseConnectionPoint currentPoint)
        {
            // Two null points are equal, and a single null is not. Two points match when their
            // Container and Tag are equal; boxed tag values compare by value, so two tags holding
            // the short 1 match.
            bool isResult = false;
            if (previousPoint == null && currentPoint == null)
            {
                isResult = true;
            }
            else if (previousPoint != null && currentPoint != null &&
                previousPoint.Container.Equals(currentPoint.Container) && previousPoint.Tag.Equals(currentPoint.Tag))
            {
                isResult = true;
            }
            return isResult;
        }


        #region　2014/08/07 iQ_ASM330-002_132　対策ここから
        /// <summary>
        /// Returns only when both previous ends are null. After that it reads the current ends, so
        /// the cable is expected to be attached at both ends now.
        /// </summary>
        private void GeneralGOTConnectUpDate(uint cableobjectID, IBaseConnectorIF connector, ref NodeCollection updataRequestCollection)
        {
            bool isBus = false;
            if ((connector.PrevFromNode == null) && (connector.PrevToNode == null))
            {
                return;
            }

            // 接続変更があったケーブルに接続されているユニットと機器を取得する
            SCObject previousFromNodeObj = (connector.NextFromNode as IBaseShapeIF).BizService.PartsAttributes.GetObject();
            SCObject previousToNodeObj = (connector.NextToNode as IBaseShapeIF).BizService.PartsAttributes.GetObject();

            // 総合GOTのバス設定で登録する接続ポイントタイプを返します。
            ConnectPointType updataConnectType = ConnectPointType.GP;
            Node updateNode = null;
            //接続ユニットが汎用GOT
            if (IsGeneralGot(previousFromNodeObj))
            {
                // If the From end gives a bus type, that type is converted by
                // ChangeBusConnectPointType and written to the cable's tail point.
                isBus = GetBusConnectPointType(previousFromNodeObj, out updataConnectType);
                if (isBus)
                {
                    updataConnectType = ChangeBusConnectPointType(updataConnectType);
                    updateNode = UpdateConnectPointType(connector.NextTailConnectionPoint, updataConnectType);
                    updataRequestCollection.Add(updateNode);
                }
                //接続ユニットが総合GOT
                else if (!isBus)
                {
                    // Otherwise the To end's bus type is written to the tail point unchanged and
                    // then spread outward from the From node through UpdateGeneralUnitBusConnect.
                    isBus = GetBusConnectPointType(previousToNodeObj, out updataConnectType);
                    if (isBus)
                    {
                        updateNode = UpdateConnectPointType(connector.NextTailConnectionPoint, updataConnectType);
                        updataRequestCollection.Add(updateNode);
                        UpdateGeneralUnitBusConnect(cableobjectID, updataConnectType, connector.NextFromNode, ref updataRequestCollection);
                    }
                }
            }
        }


        /// <summary>
        /// UpdateGeneralUnitBusConnectメソッド
        /// 総合GOTのバス設定を進める処理です。
        /// 接続変更があったケーブルと接続ポインタイプによって、進められる処理です。
        /// </summary>
        /// <param name="cableobjectID">接続されていたバスケーブル</param>
        /// <param name="updateConnectType">進める接続タイプ</param>
        /// <param name="updateNode">進める先のユニット</param>
        /// <param name="updataRequestCollection"></param>
        private void UpdateGeneralUnitBusConnect(uint cableobjectID, ConnectPointType updateConnectType, Node updateNode, ref NodeCollection updataRequestCollection)
        {

            // 再設定する「接続ポインタタイプ」を割り出し
            SCObject updateNodeFromSCObj = (updateNode as IBaseShapeIF).BizService.PartsAttributes.GetObject();
            // Every cable attached to updateNode is examined, and each end point that is rewritten
            // is queued for update.
            NodeCollection updateNodeConnectCable = (updateNode as IBaseShapeIF).BizService.GetConnectionNodes();
            Node updataNode = null;

            foreach (Node cable in updateNodeConnectCable)
            {
                IBaseConnectorIF conNode = cable as IBaseConnectorIF;
                SCNetworkCable scCable = (cable as IBaseShapeIF).BizService.PartsAttributes.GetObject() as SCNetworkCable;
                // The method skips cables that are not bus cables, the cable the walk came from,
                // and cables whose ObjectID1 or ObjectID2 is zero. Excluding the incoming cable
                // keeps the recursion from stepping straight back.
                if (scCable == null || scCable.NetworkType != NetworkType.PLCBusCable || scCable.ObjectID == cableobjectID || scCable.ObjectID1 == 0 || scCable.ObjectID2 == 0)
                {
                    continue;
                }

                Node nextFrom = conNode.NextFromNode;
                SCObject nextFromNodeSCObj = (nextFrom as IBaseShapeIF).BizService.PartsAttributes.GetObject();
                BaseConnectionPoint nextTailConPoint = conNode.NextTailConnectionPoint;
                // The tail point's current type comes from the biz service of its container. Only
                // GP points are rewritten. A non-GP tail skips the whole cable, head end included.
                ConnectPointType nextFromUpdataConnType = ((nextTailConPoint.Container as IBaseShapeIF).BizService as AbstractQnXPartsBizService).GetConnectPointType(nextTailConPoint);
                if (nextFromUpdataConnType != ConnectPointType.GP)
                {
                    continue;
                }
                // An end that is updateNode itself gets the converted type. A far end gets the
                // type unchanged and becomes the start of a recursive walk that excludes this
                // cable.
                if (nextFromNodeSCObj.ObjectID == updateNodeFromSCObj.ObjectID)
                {
                    nextFromUpdataConnType = ChangeBusConnectPointType(updateConnectType);
                    updataNode = UpdateConnectPointType(nextTailConPoint, nextFromUpdataConnType);
                    updataRequestCollection.Add(updataNode);
                }
                else
                {
                    nextFromUpdataConnType = updateConnectType;
                    updataNode = UpdateConnectPointType(nextTailConPoint, nextFromUpdataConnType);
                    updataRequestCollection.Add(updataNode);
                    UpdateGeneralUnitBusConnect(scCable.ObjectID, nextFromUpdataConnType, nextFrom, ref updataRequestCollection);
                }
                // The head end is handled the same way as the tail end, using the head connection
                // point.
                Node nextTo = conNode.NextToNode;
                SCObject nextToNodeSCObj = (nextTo as IBaseShapeIF).BizService.PartsAttributes.GetObject();
                BaseConnectionPoint nextHeadConPoint = conNode.NextHeadConnectionPoint;
                ConnectPointType nextToUpdataConnType = ((nextHeadConPoint.Container as IBaseShapeIF).BizService as AbstractQnXPartsBizService).GetConnectPointType(nextHeadConPoint);
                if (nextToUpdataConnType != ConnectPointType.GP)
                {
                    continue;
                }
                if (nextToNodeSCObj.ObjectID == updateNodeFromSCObj.ObjectID)
                {
                    nextToUpdataConnType = ChangeBusConnectPointType(updateConnectType);
                    updataNode = UpdateConnectPointType(nextHeadConPoint, nextToUpdataConnType);
                    updataRequestCollection.Add(updataNode);
                }
                else
                {
                    nextToUpdataConnType = updateConnectType;
                    updataNode = UpdateConnectPointType(nextHeadConPoint, nextToUpdataConnType);
                    updataRequestCollection.Add(updataNode);
                    UpdateGeneralUnitBusConnect(scCable.ObjectID, nextToUpdataConnType, nextTo, ref updataRequestCollection);
                }
            }
        }


        /// <summary>
        /// Returns only when both previous ends are null. Otherwise both previous ends are read.
        /// </summary>
        private void UpdateGeneralGOTDisConnect(uint cableobjectID, IBaseConnectorIF connector, ref NodeCollection updataRequestCollection)
        {
            if ((connector.PrevFromNode == null) && (connector.PrevToNode == null))
            {
                return;
            }

            // 接続変更があったケーブルに接続されている機器を取得する
            SCObject previousFromNodeObj = (connector.PrevFromNode as IBaseShapeIF).BizService.PartsAttributes.GetObject();
            SCObject previousToNodeObj = (connector.PrevToNode as IBaseShapeIF).BizService.PartsAttributes.GetObject();

            // updataConnectType stays GP here, so every point this method touches is reset to GP.
            ConnectPointType updataConnectType = ConnectPointType.GP;
            List<BaseConnectionPoint> becaUsedConPointCollection = new List<BaseConnectionPoint>();
            Node updateNode = null;
            if (IsGeneralGot(previousFromNodeObj))
            {
                becaUsedConPointCollection = new List<BaseConnectionPoint>();
                // UpdateGeneralUnitDisConnect fills the list through its ref parameter. When it
                // returns true, each listed point is reset. The cable's own tail point is reset
                // either way.
                if (UpdateGeneralUnitDisConnect(cableobjectID, NetworkType.PLCBusCable, MSFDefServiceMgr.OBJ_TY_X_GENERAL_GOT, updataConnectType, connector.PrevFromNode, ref becaUsedConPointCollection))
                {
                    foreach (BaseConnectionPoint becaUseConPoint in becaUsedConPointCollection)
                    {
                        updateNode = UpdateConnectPointType(becaUseConPoint, updataConnectType);
                        updataRequestCollection.Add(updateNode);
                    }
                }
                updateNode = UpdateConnectPointType(connector.PrevTailConnectionPoint, updataConnectType);
                updataRequestCollection.Add(updateNode);
            }
            // The To end is checked on its own, so when both ends are general GOT units both are
            // reset, the To side through the head point.
            if (IsGeneralGot(previousToNodeObj))
            {
                becaUsedConPointCollection = new List<BaseConnectionPoint>();
                if (UpdateGeneralUnitDisConnect(cableobjectID, NetworkType.PLCBusCable, MSFDefServiceMgr.OBJ_TY_X_GENERAL_GOT, updataConnectType, connector.PrevToNode, ref becaUsedConPointCollection))
                {
                    foreach (BaseConnectionPoint becaUseConPoint in becaUsedConPointCollection)
                    {
                        updateNode = UpdateConnectPointType(becaUseConPoint, updataConnectType);
                        updataRequestCollection.Add(updateNode);
                    }
                }
                updateNode = UpdateConnectPointType(connector.PrevHeadConnectionPoint, updataConnectType);
                updataRequestCollection.Add(updateNode);
            }

        }
        #endregion

        #endregion


    }
}
