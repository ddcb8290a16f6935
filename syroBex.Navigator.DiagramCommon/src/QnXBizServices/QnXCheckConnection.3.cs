/*
 * Marks which connection points on diagram nodes may accept a new link, by setting each port's
 * ResultCode and IsValidatedByCustom, and maps parameter channels to cable network types. When a
 * base unit is added, every existing base unit in the model is scanned and its free ports are
 * flagged according to both units' base types and communication type IDs; a port on the new unit
 * is then chosen as its auto-connect point. Cable checks hand each node of the model to a per-kind
 * check chosen by object type. The unit-level checks here compare each connector's types with the
 * cable type through CanConnectedToUnitIF and close ports that CheckConnectionPoint reports as
 * already in use. All of them read the shared model m_ModelQnX, and their writes to Ports[i] take
 * connector i of the connection-point property to be port i of the node.
 */
using System;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>
    /// CPU切替、ネットワーク機器間通信容量オーバーチェック処理クラス
    /// </summary>
    /// <remarks>変 更 日 時 : 2012/02/29</remarks>
    /// <remarks>変 更 箇 所 : GetNetworkTypeByCSCParameterCHForSoftGOT()メソッドを追加。</remarks>
    /// <remarks>ソフトGOTのパラメータCHでのNetworktype返却処理</remarks>
    /// <remarks>変 更 理 由 : ソフトGOT対応</remarks>
    /// <version>200</version>
    /// <remarks>オリジナル日時  : 2010/09/01</remarks>
    /// <remarks>追加機能情報</remarks>
    /// <remarks>相対IP付きN:N追加対応:2010/09/01</remarks>
    /// <remarks>SCにてリンクパラメータｘが複数設定できるようになったことに対応:2010/09/01</remarks>
    /// <remarks>LIU追加:2011/03/30</remarks>
    /// <remarks>Q25UDPCPU対応:2011/02/28</remarks>
    /// <remarks>CCLINK2バス対応:2010/12/23</remarks>
    /// <remarks>必要ネットワーク回線数増加対応:2012/09/25</remarks>
    public partial class QnXCheckConnection : IBaseCheckConnection
    {
        #region 自動接続処理

        /// <summary>
        /// Runs for a newly added node and goes on only for a base-unit bitmap that can
        /// auto-connect and declares at least one connector. For every base unit in the model, all
        /// ports are first unmarked. Its free ports (no connections) are then walked from last to
        /// first and marked connectable (ResultCode 0, IsValidatedByCustom true) when the pair of
        /// base types and communication type IDs allows it. The new unit's type selects the rule
        /// set: 0; 1 or 3; or 2. Any other type leaves the scanned unit's ports unmarked.
        /// </summary>
        public void CheckAutoConnectForBaseUnit(Node addNode)
        {
            if (addNode == null)
            {
                // A null node is rejected before any cast; the cast on the next test throws
                // InvalidCastException if the node does not implement IBaseShapeIF.
                throw new ArgumentNullException();
            }
            if (!((IBaseShapeIF)addNode).CanAutoConnect)
            {
                return;
            }
            if(!(addNode is QnXBaseUnitBitmap))
            {
                return;
            }
            // The profile must be a ProfileQnXConfigUnitInfo. NumOfConnector bounds the j loops
            // below, so a unit with zero or fewer connectors returns here without touching any
            // port.
            ProfileQnXConfigUnitInfo unitInfo = ((IBaseShapeIF)addNode).BizService.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
            if (unitInfo.NumOfConnector <= 0)
            {
                return;
            }
            QnXPartsBaseUnit baseunit = ((IBaseShapeIF)addNode).BizService as QnXPartsBaseUnit;
            // Base type of the new unit, which picks the case of the switch below;
            // addCommunicationTypeID is compared against each scanned unit's type ID.
            int addBaseUnitNo = baseunit.GetBaseUnitType();
            baseunit.GetBaseAttribute();
            string addCommunicationTypeID = baseunit.GetUnitCommIFTypeID();
            NodeCollection nodeCollection = new NodeCollection();

            bool connectFlg = false;
            nodeCollection = this.m_ModelQnX.Nodes;
            // Every node of the shared model is visited; nodes that are not base-unit bitmaps are
            // passed over by the type test.
            foreach (Node tnode in nodeCollection)
            {
                if (tnode is QnXBaseUnitBitmap)
                {
                    // addBaseUnit holds the service of the scanned node tnode, so addedBaseUnitNo
                    // and addedCommunicationTypeID below describe the existing unit, not the new
                    // one.
                    QnXPartsBaseUnit addBaseUnit = ((IBaseShapeIF)tnode).BizService as QnXPartsBaseUnit;

                    // Every port of the scanned unit is cleared first, so only ports accepted by
                    // the rules below end up marked. A unit whose type matches no rule keeps all
                    // its ports cleared.
                    foreach (ConnectionPoint cPoint in tnode.Ports)
                    {
                        cPoint.IsValidatedByCustom = false;
                    }
                    //接続点タイプにより、自動接続処理実行
                    ConnectPointType connectPointType;
                    int addedBaseUnitNo = addBaseUnit.GetBaseUnitType();
                    string addedCommunicationTypeID = addBaseUnit.GetUnitCommIFTypeID();
                    switch (addBaseUnitNo)
                    {
                        // New unit of type 0: free ports of the scanned unit other than RP points
                        // open when the scanned unit is type 2, or type 1 or 3 with communication
                        // type "R_Series". Example: a scanned type 3 unit with "Q_Series" keeps
                        // every port unmarked.
                        case 0:
                            // Ports are walked from the highest index down. The continue
                            // statements inside only move on to the next port.
                            for (int i = tnode.Ports.Count - 1; i >= 0; i--)
                            {
                                ConnectionPoint connectionPoint = tnode.Ports[i];
                                if (connectionPoint.Connections.Count <= 0)
                                {
                                    connectPointType = ((AbstractQnXPartsBizService)((IBaseShapeIF)connectionPoint.Container).BizService).GetConnectPointType((BaseConnectionPoint)connectionPoint);
                                    // RP points are never opened for a new type-0 unit.
                                    if (connectPointType != ConnectPointType.CONNECT_TYPE_RP)
                                    {
                                        switch (addedBaseUnitNo)
                                        {
                                            case 2:
                                                ((BaseConnectionPoint)connectionPoint).ResultCode = 0;//0:接続可能
                                                connectionPoint.IsValidatedByCustom = true;
                                                continue;
                                            case 1:
                                            case 3:
                                                if ("R_Series" == addedCommunicationTypeID)
                                                {
                                                    ((BaseConnectionPoint)connectionPoint).ResultCode = 0;//0:接続可能
                                                    connectionPoint.IsValidatedByCustom = true;
                                                    continue;
                                                }
                                                continue;
                                        }
                                    }
                                }
                            }
                            // Ends this scanned node. Control reaches the unnamed block after the
                            // switch only from case 2.
                            continue;//继续循环，判断下一个节点
                        case 1:
                        case 3: // cpuベースの場合
                            // connectFlg records that a non-DEVIFQ port of this scanned unit has
                            // been opened; once it is set, later DEVIFQ ports of the same unit are
                            // no longer opened. Because ports run from last to first, ports at
                            // higher indexes are decided first. It is reset for each scanned unit.
                            connectFlg = false;
                            for (int i = tnode.Ports.Count - 1; i >= 0; i--)
                            {
                                ConnectionPoint connectionPoint = tnode.Ports[i];
                                if (connectionPoint.Connections.Count <= 0)
                                {
                                    connectPointType = ((AbstractQnXPartsBizService)((IBaseShapeIF)connectionPoint.Container).BizService).GetConnectPointType((BaseConnectionPoint)connectionPoint);
                                    for (int j = 0; j < unitInfo.NumOfConnector; j++)
                                    {
                                        // The port is acted on once for each j whose
                                        // GetConnectPointTypeBaseUnit(j) value differs from the
                                        // port's type; continue statements below advance j. If the
                                        // value equals the port type for every j, the port stays
                                        // closed. Example: one connector whose value equals the
                                        // port type means no change.
                                        if (GetConnectPointTypeBaseUnit(j) != connectPointType)
                                        {
                                            // A DEVIFQ point opens only while connectFlg is false.
                                            // A scanned type 1 or 3 unit needs the same
                                            // communication type ID as the new unit, and a scanned
                                            // type 2 unit needs the new unit's ID to be
                                            // "R_Series".
                                            if (connectPointType == ConnectPointType.CONNECT_TYPE_DEVIFQ)//Q-DEVIFとの接続
                                            {
                                                if (!connectFlg)
                                                {
                                                    switch (addedBaseUnitNo)
                                                    {
                                                        case 1:
                                                        case 3:
                                                            if (addCommunicationTypeID == addedCommunicationTypeID)
                                                            {
                                                                ((BaseConnectionPoint)connectionPoint).ResultCode = 0;//0:接続可能
                                                                connectionPoint.IsValidatedByCustom = true;
                                                            }
                                                            continue;
                                                        case 2:
                                                            if ("R_Series" == addCommunicationTypeID)
                                                            {
                                                                ((BaseConnectionPoint)connectionPoint).ResultCode = 0;//0:接続可能
                                                                connectionPoint.IsValidatedByCustom = true;
                                                            }
                                                            continue;
                                                        default:
                                                            continue;
                                                    }
                                                }
                                            }
                                            else//DEVIFQ以外
                                            {
                                                // Other point types: a scanned type 0 unit needs the
                                                // new unit to be "R_Series", type 2 needs
                                                // "Q_Series", and type 1 or 3 needs equal IDs; each
                                                // opening sets connectFlg. Example: a new type 1
                                                // "Q_Series" unit beside a scanned type 2 unit opens
                                                // that unit's free non-DEVIFQ ports.
                                                switch (addedBaseUnitNo)
                                                {
                                                    case 0:
                                                        if ("R_Series" == addCommunicationTypeID)
                                                        {
                                                            ((BaseConnectionPoint)connectionPoint).ResultCode = 0;//0:接続可能
                                                            connectionPoint.IsValidatedByCustom = true;
                                                            connectFlg = true;
                                                        }
                                                        continue;
                                                    case 2:
                                                        if ("Q_Series" == addCommunicationTypeID)
                                                        {
                                                            ((BaseConnectionPoint)connectionPoint).ResultCode = 0;//0:接続可能
                                                            connectionPoint.IsValidatedByCustom = true;
                                                            connectFlg = true;
                                                        }
                                                        continue;
                                                    case 1:
                                                    case 3:
                                                        if (addCommunicationTypeID == addedCommunicationTypeID)
                                                        {
                                                            ((BaseConnectionPoint)connectionPoint).ResultCode = 0;//0:接続可能
                                                            connectionPoint.IsValidatedByCustom = true;
                                                            connectFlg = true;
                                                        }
                                                        continue;
                                                    default:
                                                        continue;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            continue;
                        // A new unit of type 2 is the only case that breaks out of the switch,
                        // into the unnamed block that follows.
                        case 2:
                            break;
                        default:
                            continue;//继续循环，判断下一个节点
                    }
                    {
                        // Same port and connector walk as for types 1 and 3, but every condition
                        // here tests only the scanned unit's communication type ID, never the new
                        // unit's.
                        connectFlg = false;
                        for (int i = tnode.Ports.Count - 1; i >= 0; i--)
                        {
                            ConnectionPoint connectionPoint = tnode.Ports[i];
                            if (connectionPoint.Connections.Count <= 0)
                            {
                                connectPointType = ((AbstractQnXPartsBizService)((IBaseShapeIF)connectionPoint.Container).BizService).GetConnectPointType((BaseConnectionPoint)connectionPoint);
                                for (int j = 0; j < unitInfo.NumOfConnector; j++)
                                {
                                    if (GetConnectPointTypeBaseUnit(j) != connectPointType)
                                    {
                                        // While connectFlg is false, DEVIFQ points open only on a
                                        // scanned type 1 or 3 unit whose ID is "Q_Series"; a
                                        // scanned type 0 or 2 unit never opens one.
                                        if (connectPointType == ConnectPointType.CONNECT_TYPE_DEVIFQ)//Q-DEVIFとの接続
                                        {
                                            if (!connectFlg)
                                            {
                                                switch(addedBaseUnitNo)
                                                {
                                                    case 1:
                                                    case 3:
                                                        if ("Q_Series" == addedCommunicationTypeID)
                                                        {
                                                            ((BaseConnectionPoint)connectionPoint).ResultCode = 0;//0:接続可能
                                                            connectionPoint.IsValidatedByCustom = true;
                                                        }
                                                        continue;
                                                    default:
                                                        continue;
                                                }
                                            }
                                        }
                                        else//DEVIFQ以外
                                        {
                                            // Non-DEVIFQ points always open on a scanned type 0
                                            // unit, and on a type 1 or 3 unit only with
                                            // "R_Series"; a scanned type 2 unit opens nothing
                                            // here. Each opening sets connectFlg, which stops
                                            // later DEVIFQ ports.
                                            switch (addedBaseUnitNo)
                                            {
                                                case 0:
                                                    ((BaseConnectionPoint)connectionPoint).ResultCode = 0;//0:接続可能
                                                    connectionPoint.IsValidatedByCustom = true;
                                                    connectFlg = true;
                                                    continue;
                                                case 1:
                                                case 3:
                                                    if ("R_Series" == addedCommunicationTypeID)
                                                    {
                                                        ((BaseConnectionPoint)connectionPoint).ResultCode = 0;//0:接続可能
                                                        connectionPoint.IsValidatedByCustom = true;
                                                        connectFlg = true;
                                                    }
                                                    continue;
                                                default:
                                                    continue;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Picks which port of the node being added takes the automatic link to connectPoint, and
        /// stores it in that unit's AutoConnectPoint. Port 0 is used for an added unit of type 0
        /// and for any non-DEVIFQ target. Port 1 is used only when the target point is DEVIFQ and
        /// the added unit is not type 0, so the added node must have at least two ports in that
        /// case.
        /// </summary>
        public void SetAutoConnectPointForBaseUnit(ConnectionPoint connectPoint, Node addNode)
        {
            if (connectPoint == null || addNode == null)
            {
                throw new ArgumentNullException();
            }
            ConnectionPoint autoConnectPoint = null;
            Node node = connectPoint.Container;
            if (node == null)
            {
                // A connection point not attached to any node is rejected like a null argument.
                throw new ArgumentNullException();
            }
            QnXPartsBaseUnit baseunit = ((IBaseShapeIF)node).BizService as QnXPartsBaseUnit; 
            int baseUnitNo = baseunit.GetBaseUnitType();
            string CommunicationTypeID = baseunit.GetUnitCommIFTypeID();
            QnXPartsBaseUnit addbaseunit = ((IBaseShapeIF)addNode).BizService as QnXPartsBaseUnit; 
            // The added node must carry a QnXPartsBaseUnit service; any other service becomes null
            // through the as cast and is rejected here.
            if (addbaseunit == null)
            {
                throw new ArgumentNullException();
            }
            int addbaseUnitNo = addbaseunit.GetBaseUnitType();
            string addCommunicationTypeID = addbaseunit.GetUnitCommIFTypeID();
            BaseConnectionPoint baseConnectPoint = (BaseConnectionPoint)connectPoint;
            // Type of the target point on the existing unit, classified by that unit's own
            // service.
            ConnectPointType ConnectType = baseunit.GetConnectPointType(baseConnectPoint);
            // The type test comes first. Example: a type 3 unit added against a DEVIFQ target gets
            // Ports[1], while a type 0 unit against the same target gets Ports[0].
            if (addbaseUnitNo == 0)//Follow型ベースの場合
            {
                autoConnectPoint = addNode.Ports[0];
            }
            else if (ConnectType == ConnectPointType.CONNECT_TYPE_DEVIFQ)//Q-DEVIFとの自動接続落とし
            {
                autoConnectPoint = addNode.Ports[1];
            }
            else
            {
                autoConnectPoint = addNode.Ports[0];
            }
            addbaseunit.AutoConnectPoint = autoConnectPoint;
        }
        #endregion

        #region ネットワーク接続関連の問題点検証

        /// <summary>
        /// ケーブル、ユニットの接続可能台数状態チェック
        /// </summary>
        /// <param name="eNetType">ネットワーク回線種別</param>
        /// <param name="uiCableObjectID">ケーブルオブジェクトID</param>
        private void CheckCableConnect(NetworkType eNetType,uint uiCableObjectID)
        {
            // Passes every node of the model once, by the object type of its SCObject, to the
            // check for that kind of part, together with the cable's network type. Only the
            // network-unit path also receives the cable object ID. Parts, empty and unknown
            // objects, and any type not listed, are left unchecked.
            NodeCollection nodeCollection = new NodeCollection();
            foreach (Object item in m_ModelQnX.Nodes)
            {
                IBaseSinglePartsBizService nodeBiz = ((IBaseShapeIF)((Node)item)).BizService;
                // The object type is read through the node's business service, so each node in the
                // model is expected to implement IBaseShapeIF.
                ObjectType objtype = nodeBiz.PartsAttributes.GetObject().ObjectType;
                switch ( objtype )
                {
                    case ObjectType.EBASEUNIT:			// ベースユニット
                    case ObjectType.OBJ_TY_EXTENDED_BASE_UNIT:	// 増設ベースユニット
                        {
                            this.CheckConnectedByBaseUnit( eNetType, nodeBiz );
                        }
                        break;
                    case ObjectType.EGOTUNIT:				// GOT
                        {
                        	// GOT units split three ways, tested in this order: a general GOT
                        	// first, then a soft GOT as judged by the model's utilities from the
                        	// unit's series, class, class detail and type, and otherwise a plain
                        	// GOT.
                        	if (this.IsGeneralGot(nodeBiz.PartsAttributes.GetObject()))
                        	{
                        		this.CheckConnectedByGeneralGOT( eNetType, nodeBiz);
                        	}
                        	else if (((BaseModel)this.Model).UtilitiesManager.IsSoftGOT(
                                nodeBiz.PartsAttributes.SCObject.UnitSeries,
                                nodeBiz.PartsAttributes.SCObject.UnitClass,
                                nodeBiz.PartsAttributes.SCObject.UnitClassDetail,
                                nodeBiz.PartsAttributes.SCObject.UnitType))
                            {
                                this.CheckConnectedBySoftGOT( eNetType, nodeBiz );			// ソフトGOT
                            }
                            else
                            {
                                this.CheckConnectedByGOT( eNetType, nodeBiz );				// GOT
                            }
                        }
                        break;
                    case ObjectType.EGENERALUNIT:	// 汎用ユニット
                        {
                            this.CheckConnectedByGeneralUnit( eNetType, nodeBiz );			// 汎用ユニット
                        }
                        break;
                    case ObjectType.OBJ_TY_MAIN_LINE:		// 幹線
                        {
                            this.CheckConnectedByMainLine( eNetType, nodeBiz );				// 幹線
                        }
                        break;
                    case ObjectType.EUNIT:			// ユニット
                    case ObjectType.OBJ_TY_BRANCH_LINE:		// 分岐
                        {
                            this.CheckConnectedByUnit( eNetType, nodeBiz );					// ユニット
                        }
                        break;
                    case ObjectType.ENETWORKUNIT:		// ネットワークユニット
                        {
                            // The form name decides the route. The two forms held in
                            // UNIT_IQR_RJ71EN71_E_CCIEC and UNIT_IQR__RJ71EN71_E_IEC take the
                            // network-unit check, which can inspect the cable itself; every other
                            // network unit is treated as an ordinary unit.
                            string strForm = (nodeBiz.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.PRPR_FORM) as SCPropertyProfile).FormName;

                            if (strForm == UNIT_IQR_RJ71EN71_E_CCIEC || strForm == UNIT_IQR__RJ71EN71_E_IEC)
                            {
                                this.CheckConnectedByNetWorkUnit( eNetType, nodeBiz, uiCableObjectID);
                            }
                            else
                            {
                                this.CheckConnectedByUnit(eNetType, nodeBiz);							// ユニット
                            }
                        }
                        break;
                    case ObjectType.OBJ_TY_PARTS:			// 部材
                        break;

                    case ObjectType.OBJ_TY_NONE:			// オブジェクト無し

                        break;

                    case ObjectType.OBJ_TY_UNKNOWN:			// 不明なオブジェクト

                        break;

                }
            }

        }
        /// <summary>
        /// ケーブル側か検証
        /// </summary>
        /// <param name="cableType">ケーブル種別</param>
        /// <param name="connectPointType">ユニット側ポート種類</param>
        /// <returns>検証結果</returns>
        private bool CanConnectedToUnitIF(NetworkType cableType, ConnectPointType connectPointType)
        {
            // Lookup of whether a cable network type can attach to a unit port type. NETWORK_NA
            // accepts any of the nine port types listed below. Every other handled cable type
            // accepts exactly one port type, and cable types not handled, NETWORK_Q among them,
            // return false.
            bool canConnected = false;
            if (cableType == NetworkType.NETWORK_NA)
            {
                switch (connectPointType)
                {
                    case ConnectPointType.CONNECT_TYPE_SX:
                    case ConnectPointType.CONNECT_TYPE_QNMELSECNET:
                    case ConnectPointType.CONNECT_TYPE_QCCLINK:
                    case ConnectPointType.CONNECT_TYPE_QNUSEX:
                    case ConnectPointType.CONNECT_TYPE_QETH_LN:
                    case ConnectPointType.CONNECT_TYPE_RMELSECNET:
                    case ConnectPointType.CONNECT_TYPE_RETH:
                    case ConnectPointType.CONNECT_TYPE_CCIEF:
                    case ConnectPointType.CONNECT_TYPE_RSEN:
                        canConnected = true;
                        break;
                    default:
                        break;
                }
            }
            else if (NetworkType.NETWORK_SX == cableType)
            {
                if (connectPointType == ConnectPointType.CONNECT_TYPE_SX)
                {
                    canConnected = true;
                }
            }
            else if (NetworkType.NETWORK_RNUMELSECNET == cableType )
            {
                if (ConnectPointType.CONNECT_TYPE_RMELSECNET == connectPointType)
                {
                    canConnected = true;
                }
            }
            else if (NetworkType.NETWORK_RETH == cableType)
            {
                if (ConnectPointType.CONNECT_TYPE_RETH == connectPointType)
                {
                    canConnected = true;
                }
            }
            else if (NetworkType.NETWORK_RSEN == cableType)
            {
                if (ConnectPointType.CONNECT_TYPE_RSEN == connectPointType)
                {
                    canConnected = true;
                }
            }
            else if (NetworkType.NETWORK_MODEL == cableType)
            {
                // A modelling cable pairs with CH points rather than with a network-specific point
                // type.
                if (connectPointType == ConnectPointType.CONNECT_TYPE_CH)
                {
                    canConnected = true;
                }
            }
            else if (NetworkType.NETWORK_QNUSEX == cableType)
            {
                if (ConnectPointType.CONNECT_TYPE_QNUSEX == connectPointType)
                {
                    canConnected = true;
                }
            }
            else if (NetworkType.NETWORK_QCCLINK == cableType)
            {
                if (ConnectPointType.CONNECT_TYPE_QCCLINK == connectPointType)
                {
                    canConnected = true;
                }
            }
            else if (NetworkType.NETWORK_QETH == cableType)
            {
                // Example: NETWORK_QETH with CONNECT_TYPE_QETH_LN returns true, and with
                // CONNECT_TYPE_RETH returns false.
                if (ConnectPointType.CONNECT_TYPE_QETH_LN == connectPointType)
                {
                    canConnected = true;
                }
            }
            else if (NetworkType.NETWORK_QNET == cableType)
            {
                if (ConnectPointType.CONNECT_TYPE_QNMELSECNET == connectPointType)
                {
                    canConnected = true;
                }
            }
            else if (NetworkType.NETWORK_CCIEF == cableType)
            {
                if (ConnectPointType.CONNECT_TYPE_CCIEF == connectPointType)
                {
                    canConnected = true;
                }
            }
            return canConnected;
        }
        /// <summary>
        /// ユニット側検証
        /// </summary>
        /// <param name="cableType">ケーブル種別</param>
        /// <param name="biz">ユニット</param>
        private void CheckUnitAvailability(NetworkType cableType, IBaseSinglePartsBizService biz)
        {
            // Opens or closes each port of a unit for the given cable type. Connector i of the
            // connection-point property stands for ShapeNode.Ports[i]. ResultCode is always reset
            // to 0, and only IsValidatedByCustom carries the verdict.
            SCObject cObj = biz.PartsAttributes.SCObject;
            SCPropertyConnectionPoint connInfo = cObj.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
            // A unit without connection-point data is reported through SetNodeFromUnitErrorInfo,
            // and none of its ports is changed.
            if (connInfo == null)
            {
                this.SetNodeFromUnitErrorInfo(biz, biz.PartsAttributes.ObjectID);
                return;
            }
            //当前选中节点已经用掉的端口
            List<short> useConnectPortIndex = new List<short>();
            // CheckConnectionPoint fills useConnectPortIndex with the indexes of this unit's ports
            // already in use; the single-type path below uses them to close those ports.
            CheckConnectionPoint(biz.ShapeNode, ((SCObject)cObj).ObjectID, useConnectPortIndex);
            // connectflg carries nothing between connectors, because every branch that reads it
            // sets it first.
            bool connectflg = false;
            ConnectPointType addCableConnectPointType;//add 2012/09/25必要ネットワーク回線数増加対応
            for (int i = 0; connInfo.ConnectionTypeArray.Count > i; i++)
            {
                // 対ケーブルＩＦ側コネクタ分だけ処理を実施
                ConnectPointType connectionType = connInfo.ConnectionTypeArray[i];
                addCableConnectPointType = QnXPartsBaseUnit.CONNECT_TYPE_NA;
                // A unit may list a second type for each connector. When the second array is
                // non-empty it is indexed with the same i, so it must be at least as long as
                // ConnectionTypeArray. An empty second array leaves CONNECT_TYPE_NA and selects
                // the single-type path.
                if (0 < connInfo.ConnectionType2ndArray.Count)
                {
                    //add 2012/09/25必要ネットワーク回線数増加対応
                    addCableConnectPointType = connInfo.ConnectionType2ndArray[i];
                }
                // Two-type connector: the port closes when neither type suits the cable; otherwise
                // CheckUnitMultiAvailability decides. The used-port list is not consulted on this
                // path.
                if (QnXPartsBaseUnit.CONNECT_TYPE_NA != addCableConnectPointType)
                {
                    int connectOkCount = 0;
                    if (this.CanConnectedToUnitIF(cableType, connectionType))
                    {
                        connectOkCount++;
                    }
                    if (this.CanConnectedToUnitIF(cableType, addCableConnectPointType))
                    {
                        connectOkCount++;
                    }
                    if (connectOkCount == 0)
                    {
                        ((BaseConnectionPoint)biz.ShapeNode.Ports[i]).ResultCode = 0;
                        ((BaseConnectionPoint)biz.ShapeNode.Ports[i]).IsValidatedByCustom = false;
                    }
                    else
                    {
                        connectflg = CheckUnitMultiAvailability(cableType, (BaseConnectionPoint)biz.ShapeNode.Ports[i],null);
                        ((BaseConnectionPoint)biz.ShapeNode.Ports[i]).ResultCode = 0;
                        ((BaseConnectionPoint)biz.ShapeNode.Ports[i]).IsValidatedByCustom = connectflg;
                    }
                }
                else if (this.CanConnectedToUnitIF(cableType, connectionType))
                {
                    // Single-type connector that suits the cable: it opens unless its index
                    // appears in the used-port list. Example: with used ports {1}, connector 0
                    // opens and connector 1 closes.
                    connectflg = true;//ネットワークユニットの相手側ネットワークケーブル取る手段無し
                    foreach (int item in useConnectPortIndex)
                    {
                        if (i == item)
                        {
                            connectflg = false;
                            break;
                        }
                    }
                    ((BaseConnectionPoint)biz.ShapeNode.Ports[i]).ResultCode = 0;
                    ((BaseConnectionPoint)biz.ShapeNode.Ports[i]).IsValidatedByCustom = connectflg;
                }
                else
                {
                    ((BaseConnectionPoint)biz.ShapeNode.Ports[i]).ResultCode = 0;
                    ((BaseConnectionPoint)biz.ShapeNode.Ports[i]).IsValidatedByCustom = false;
                }
            }


        }
        /// <summary>
        /// ネットワークユニット接続チェック
        /// </summary>
        /// <param name="cableType">ケーブル種別</param>
        /// <param name="biz">ユニット</param>
        /// <param name="uiCableObjectID">ケーブルオブジェクトID</param>
        /// <remarks>2010/12/15 SkyCatch Ver.200 新規作成</remarks>
        private void CheckNetWorkUnitAvailability(NetworkType cableType, IBaseSinglePartsBizService biz, uint uiCableObjectID)
        {
            // Network-unit counterpart of CheckUnitAvailability for the two forms that
            // CheckCableConnect routes here. Every connector reads ConnectionType2ndArray[i], so
            // that array must be as long as ConnectionTypeArray. The verdict depends on the first
            // type and the used-port list, plus a cable check for CCIEF points.
            SCObject cObj = biz.PartsAttributes.SCObject;
            SCPropertyConnectionPoint connInfo = cObj.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
            if (connInfo == null)
            {
                this.SetNodeFromUnitErrorInfo(biz, biz.PartsAttributes.ObjectID);
                return;
            }
            //当前选中节点已经用掉的端口
            List<short> useConnectPortIndex = new List<short>();
            CheckConnectionPoint(biz.ShapeNode, ((SCObject)cObj).ObjectID, useConnectPortIndex);
            bool connectflg = false;
            for (int i = 0; connInfo.ConnectionTypeArray.Count > i; i++)
            {
                // 対ケーブルＩＦ側コネクタ分だけ処理を実施
                ConnectPointType connectionType = connInfo.ConnectionTypeArray[i];
                ConnectPointType connectionType2nd = connInfo.ConnectionType2ndArray[i];
                if (this.CanConnectedToUnitIF(cableType, connectionType))//CCIE架設の場合
                {
                    connectflg = true;//ネットワークユニットの相手側ネットワークケーブル取る手段無し
                    foreach (int item in useConnectPortIndex)
                    {
                        if (i == item)
                        {
                            connectflg = false;
                            break;
                        }
                    }
                    // For an open CCIEF port with a known cable (ID above 0), the cable's end
                    // objects are looked up. When both ends are set, the ObjectID2 node is the one
                    // examined, because it overwrites the first. If that node is a main line whose
                    // object key matches OBJ_TY_N_CC_IE_CONTROL_RING, the port is closed.
                    if (connectflg && (connectionType == ConnectPointType.CONNECT_TYPE_CCIEF) && uiCableObjectID > 0)
                    {
                        // GetNodeByObjectID returns null for an ID it cannot find, so the cable
                        // object ID must name a node in the model before this cast chain runs.
                        SCNetworkCable cable = (SCNetworkCable)((IBaseShapeIF)this.GetNodeByObjectID(uiCableObjectID)).BizService.PartsAttributes.GetObject();
                        Node tnode = null;
                        if (cable.ObjectID1 != 0)
                        {
                            tnode = this.GetNodeByObjectID(cable.ObjectID1);
                        }
                        if (cable.ObjectID2 != 0)
                        {
                            tnode = this.GetNodeByObjectID(cable.ObjectID2);
                        }
                        // A cable with both end IDs zero leaves tnode null, and the port stays
                        // open.
                        if (tnode != null)
                        {
                            if (((IBaseShapeIF)tnode).BizService.GetObjectType() == ObjectType.OBJ_TY_MAIN_LINE)
                            {
                                SCObject mainCable = ((IBaseShapeIF)tnode).BizService.PartsAttributes.GetObject();
                                if (MSFDefServiceMgr.IsMatchObjectKey(MSFDefServiceMgr . OBJ_TY_N_CC_IE_CONTROL_RING ,mainCable ))
                                {
                                    // This port is closed and written below like any other;
                                    // the loop goes on with the next port.
                                    connectflg = false;//add 2012/09/25戦略商品8機器以上接続する幹線ケーブルを取る手段無し
                                }
                            }
                        }
                    }
                    ((BaseConnectionPoint)biz.ShapeNode.Ports[i]).ResultCode = 0;
                    ((BaseConnectionPoint)biz.ShapeNode.Ports[i]).IsValidatedByCustom = connectflg;
                }
                else 
                {
                    ((BaseConnectionPoint)biz.ShapeNode.Ports[i]).ResultCode = 0;
                    ((BaseConnectionPoint)biz.ShapeNode.Ports[i]).IsValidatedByCustom = false;
                }
            }

        }
        /// <summary>
        /// ケーブル種別取得
        /// </summary>
        /// <param name="parameterCH">ケーブル種別</param>
        /// <remarks>2010/09/01 SCにてリンクパラメータｘが複数設定できるようになったことに対応: SCPropertyLinkParameter → SCParameterCH(プロパティ変更)</remarks>
        public NetworkType GetNetworkTypeByCSCParameterCH(SCParameterCH parameterCH)
        {
            // Maps a parameter channel to a cable network type from its Driver and IF codes. The
            // tests are separate ifs, not else-ifs, so when several match the last one wins.
            // Driver 2055 always yields NETWORK_NA, and a channel with IF 128 and Driver 2050
            // yields NETWORK_Q rather than NETWORK_MODEL. A channel matching none stays
            // NETWORK_NA.
            NetworkType nType = NetworkType.NETWORK_NA;
            if (parameterCH == null)
            {
                return NetworkType.NETWORK_NA;
            }
            // 接続不可ネットワーク設定
            // SXリモートI/O局型名(2260)・MELSEC-SX-BUS(18)・SXリモートI/O switch型管理ユニット(17)
            // 注意！！：ドライバがLpxでないパラメータCHの場合、SCLinkIF、SCLinkProtocolはNULLになってしまうため、
            // SCDriver でも判定する必要がある
            if (17 == parameterCH.Driver || 18 == parameterCH.Driver || 2260 == parameterCH.Driver)
            {
                nType = NetworkType.NETWORK_SX;		// 戻り値  SX-BUSケーブル
            }

            // Model用ネットワーク設定
            // CCIE制御・CCIE運用・MELSECNET/10対応型（光)・MELSECNET/10対応型（同軸）・MELSECNET/10魚眼並列
            // 混在型（光⇔同軸）・MELSECNET/10対応 管理用・MELSECNET/10魚眼並列 管理用・MELSECNET/10 OLTNET管理用
            // 注意！！：ドライバがLpxでないパラメータCHの場合、SCLinkIF、SCLinkProtocolはNULLになってしまうため、
            // SCDriver でも判定する必要がある
            if (2069 == parameterCH.Driver || 2053 == parameterCH.Driver || 128 == parameterCH.IF || 2054 == parameterCH.Driver)
            {
                nType = NetworkType.NETWORK_MODEL;	// 戻り値  Q,R用イーサーネットケーブル
            }

            // Q用ネットワーク設定
            // モデリング通信・Qのパラメータ
            // 注意！！：ドライバがLpxでないパラメータCHの場合、SCLinkIF、SCLinkProtocolはNULLになってしまうため、
            // SCDriver でも判定する必要がある
            if ((2050 == parameterCH.Driver) || (8 == parameterCH.Driver))
            {
                nType = NetworkType.NETWORK_Q;	// 戻り値
            }

            // add 2012/09/25必要ネットワーク回線数増加対応
            if (2102 == parameterCH.Driver)//MELSECNET通信Driver
            {
                nType = NetworkType.NETWORK_QNET;	// 戻り値
            }
            // SX-BUSのパラメータ
            // 注意！！：ドライバがLpxでないパラメータCHの場合、SCLinkIF、SCLinkProtocolはNULLになってしまうため、
            // SCDriver でも判定する必要がある
            if ((2055 == parameterCH.Driver))
            {
                nType = NetworkType.NETWORK_NA;	// 戻り値
            }

            return nType;
        }
        /// <summary>
        /// ベースユニット台数チェック
        /// </summary>
        /// <param name="nodeTo">幹線系ユニット</param>
        /// <param name="nodesFrom">ドラッグした新規追加部品リスト</param>
        /// <param name="dragflag">添付ユニットのドラッグ判定</param>
        /// <returns>ベースユニットのチェック結果</returns>
        public int CheckUnitAttachCount(Node nodeTo, NodeCollection nodesFrom, bool dragflag)
        {
            // Returns 1 for any input. None of the arguments is read, so every caller gets the
            // same attach-count result.
            int eNetType = 1;//QnX no netwoke 
            return eNetType;
        }
        /// <summary>
        /// ソフトGOT用パラメータCHでのNetworktype返却処理
        /// </summary>
        /// <param name="parameterCH">パラメータCH</param>
        /// <returns>接続しようとするケーブルネットワークタイプ</returns>
        /// <remarks>変更日時:2012/02/29 作成</remarks>
        /// <version>200</version>
        /// <since>200</since>
        public NetworkType GetNetworkTypeByCSCParameterCHForSoftGOT(SCParameterCH parameterCH)
        {
            //ネットワークタイプ：ネットワーク無し
            NetworkType netWorkType = NetworkType.NETWORK_NA;

            //引数が取れない場合はネットワーク無し返却
            if (parameterCH == null)
            {
                return NetworkType.NETWORK_NA;
            }

            //SX局
            if (parameterCH.IF == 4)
            {
                netWorkType = NetworkType.NETWORK_SX;

                //CCIE架設 制御・情報 光 同軸+光、光+FOボード
            }
            else if (parameterCH.IF == 1 || parameterCH.IF == 128)
            {
                netWorkType = NetworkType.NETWORK_MODEL;

                //モーションシステムネットワーク
            }
            else if (parameterCH.IF == 81)
            {
                netWorkType = NetworkType.NETWORK_QNET;
            }

            // Only the IF code decided this value, through exclusive tests: IF 4 gives NETWORK_SX,
            // IF 1 or 128 gives NETWORK_MODEL, IF 81 gives NETWORK_QNET, and anything else
            // NETWORK_NA. This differs from GetNetworkTypeByCSCParameterCH, which reads Driver
            // codes and lets later tests override earlier ones.
            return netWorkType;
        }
        #endregion

        #region プライベート関数

        /// <summary>
        /// 名称 : QnXCheckConnection.cs
        ///            GetNodeByObjectID()
        /// 機能 : ノードの取得
        /// </summary>
        /// <param name="uiUnitObjID">objectID</param>
        /// <returns>検索対象ノード ※該当データ無しの場合null</returns>
        private Node GetNodeByObjectID(uint uiUnitObjID)
        {
            // Linear search of the model for the node whose SCObject has the given ObjectID. ID 0
            // or a missing model returns null without scanning. The first match wins, and the node
            // returned is the service's ShapeNode. No match also gives null, so callers that
            // dereference the result need an ID that exists.
            if (uiUnitObjID == 0 || m_ModelQnX == null)
            {
                return null;
            }
            Node nodeObj = null;
            NodeCollection nodeCollection = new NodeCollection();
            foreach (Object item in this.m_ModelQnX.Nodes)
            {
                IBaseSinglePartsBizService biz = ((IBaseShapeIF)((Node)item)).BizService;
                if (uiUnitObjID == ((SCObject)biz.PartsAttributes.GetObject()).ObjectID)
                {
                    nodeObj = biz.ShapeNode;
                    break;
                }
            }
            return nodeObj;
        }

        /// <summary>
        /// 名称 : QnXCheckConnection.cs
        ///            CheckAutoConnectExistNetworkbase()
        /// 機能 : ｌ図中存在的回線获取
        /// </summary>
        /// <returns>回线</returns>
        private List<SCObject> CheckAutoConnectExistNetworkbase()
        {
            // Collects the SCObjects of all main-line nodes in model order. Text nodes (BaseText)
            // are skipped before their business service is read. A model without main lines gives
            // an empty list, never null.
            List<SCObject> exitNetworkBase = new List<SCObject>();
            NodeCollection nodeCollection = new NodeCollection();
            foreach (Node item in this.m_ModelQnX.Nodes)
            {
                if ((item is BaseText))
                {
                    continue;
                }
                SCObject scObj = ((IBaseShapeIF)item).BizService.PartsAttributes.GetObject();
                //回线
                if ((ObjectType.OBJ_TY_MAIN_LINE) == scObj.ObjectType)
                {
                    exitNetworkBase.Add(scObj);
                }

            }
            return exitNetworkBase;
        }
        /// <summary>
        /// ユニットIFを持つユニットの場合の検証
        /// </summary>
        /// <param name="bizUnit">ユニット</param>
        /// <param name="uiObjectId">ユニットobjectID</param>
        private void CheckUnitConnectPoint(IBaseSinglePartsBizService bizUnit, uint uiObjectId)
        {
            // Opens the CH-type ports of the unit with the given ObjectID unless they are already
            // in use, and closes all its other ports. A null service or a missing connection-point
            // property raises ArgumentNullException.
            if (bizUnit == null)
            {
                throw new ArgumentNullException();
            }
            SCPropertyConnectionPoint connInfo = (SCPropertyConnectionPoint)((SCObject)bizUnit.PartsAttributes.GetObject()).GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT);
            if (connInfo == null)
            {
                throw new ArgumentNullException();
            }
            Node nodeUnit = null;
            //当前选中节点已经用掉的端口
            List<short> useConnectPortIndex = new List<short>();
            // The node comes from uiObjectId rather than from bizUnit, so the ID must name a node
            // in the model; the connector types still come from bizUnit's object.
            nodeUnit = this.GetNodeByObjectID(uiObjectId);
            CheckConnectionPoint(nodeUnit, uiObjectId, useConnectPortIndex);
            bool addSelfFlag = true;//是否可以自动接続
            int unitCommunicationLine = 0;//allreadyのCH数
            for (int i = 0; connInfo.ConnectionTypeArray.Count > i; i++)
            {

                //初期化
                addSelfFlag = true;
                // The counter is reset for each connector and not changed before it is written, so
                // CH ports get ResultCode 0 like every other port.
                unitCommunicationLine = 0;
                ConnectPointType connectType = connInfo.ConnectionTypeArray[i];
                switch (connectType)
                {
                    // Example: connectors [CH, CH, other] with used ports {0} leave port 0 closed,
                    // port 1 open and port 2 closed.
                    case ConnectPointType.CONNECT_TYPE_CH:
                        //重複チェック
                        foreach (short signIndex in useConnectPortIndex)
                        {
                            if (i == signIndex)
                            {
                                addSelfFlag = false;
                                break;
                            }
                        }
                        ((BaseConnectionPoint)nodeUnit.Ports[i]).ResultCode = (uint)unitCommunicationLine;
                        ((BaseConnectionPoint)nodeUnit.Ports[i]).IsValidatedByCustom = addSelfFlag;
                        break;
                    default:
                        ((BaseConnectionPoint)nodeUnit.Ports[i]).ResultCode = 0;
                        ((BaseConnectionPoint)nodeUnit.Ports[i]).IsValidatedByCustom = false;
                        break;
                }
            }
        }
        #endregion
    }
}
