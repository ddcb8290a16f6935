/*
 * Represents a network-type unit part on the diagram. It sets up a bitmap node with connection
 * points and colors each port by the network cables attached to it. It also builds the tooltip,
 * decides which context-menu entries are enabled, and resolves the config info passed to editing.
 * InitializeNode and UpdateNodeBySCObject run the steps in order: point layout, connection-point
 * creation, coloring, then parameter labels. Menu checks, tooltip composition and port-type lookup
 * all read the SC object's connection-point property. In that property, ConnectionTypeArray gives
 * one type per port and ConnectionType2ndArray can override it at the same index. The same port
 * index also selects the Relative parameter unit for that port.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Xml.Serialization;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>
    /// ネットワーク系パーツクラス
    /// </summary>
    [System.SerializableAttribute]
    public class QnXPartsNetworkUnit : QnXPartsUnit
    {
        #region pubric method
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public QnXPartsNetworkUnit()
        {

        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src">コピー元のサービスオブジェクト</param>
        public QnXPartsNetworkUnit(QnXPartsNetworkUnit src)
            : base(src)
        {

        }

        /// <summary>
        /// 複製メソッド
        /// </summary>
        /// <remarks>深いコピー</remarks>
        /// <returns>複製したオブジェクト</returns>
        public override object Clone()
        {
            // The copy constructor adds nothing of its own, so all copying is done by the base
            // copy constructor.
            return new QnXPartsNetworkUnit(this);
        }

        /// <summary>
        /// 図形ノードの初期化
        /// </summary>
        /// <param name="isReLoad"></param>
        public override void InitializeNode(bool isReLoad)
        {
            // Base initialization runs first so that ShapeNode exists before its type is checked.
            // Every later step casts the node to QnXBitmap, so any other node type is rejected
            // with InvalidOperationException.
            base.InitializeNode(isReLoad);

            //Bitmap図形であるかチェック
            if (ShapeNode is QnXBitmap == false)
            {
                throw new InvalidOperationException();
            }

            CreateUnitLabelstring();
            ShapeNode.DrawPorts = true;             // ポートの有効化
            SetImage();                             // 背景画像の設定

            // コネクションポイントのレイアウトを作成する
            //Ethernetセンタースイッチはポート情報が固めなのでその分コネクションポイント情報も変えます。
            if (3 != this.PartsAttributes.SpecificUnitInfo.ObjectSubInfo)
            {
                // Any sub-info value other than 3 gets the computed layout. Value 3 gets the
                // single fixed point built by SetConnectionPoint instead.
                CreateConnectionPointLayout();
            }
            else
            {
                SetConnectionPoint();
            }
            // Coloring must follow the layout, because ChangeColor walks ShapeNode.Ports and pairs
            // each port with a color entry by its position.
            ChangeColor();                          // 色情報の変更

            // パラメータ情報の取得
            QnXBitmap baseBmpNode = this.ShapeNode as QnXBitmap;
            // Connection points are created, and their parameter info placed on the bitmap by
            // offset, only when IsParameterDisplayUnit(false, 0) is true. Otherwise initialization
            // ends after coloring.
            if (IsParameterDisplayUnit(false, 0))
            {
                //コネクションポイントの作成・更新
                CreateConnectionPoint();
                baseBmpNode.SetParameterInfoByOffset(ConnectionPointPropertyArray);
            }
        }
        /// <summary>
        /// Builds a one-entry layout list and hands it to the bitmap node's CreateConnections. The
        /// entry is an absolute-positioned point at offset (24, 104) that accepts a single
        /// connection.
        /// </summary>
        private void SetConnectionPoint()
        {

            List<ConnectionPointLayout> psLayout_List = new List<ConnectionPointLayout>();
            ConnectionPointLayout psLayout = null;
            float x = 0;
            float y = 0;

            psLayout = new ConnectionPointLayout();
            x = 24;
            y = 104;
            // 位置指定方式
            psLayout.PositionType = Position.Absolute;

            // コネクションポイントの位置
            psLayout.Offset = new SizeF(x, y);

            // コネクションポイントの接続数
            psLayout.ConnectionsLimit = 1;
            // Because the limit is 1, GetConnectPointType does not report this point as
            // ConnectionExtendConnect; it resolves the type from the connection-type array
            // instead.
            psLayout_List.Add(psLayout);
            (ShapeNode as QnXBitmap).CreateConnections(psLayout_List);
        }

        /// <summary>
        /// 図形ノードの色情報の変更
        /// </summary>
        public override void ChangeColor()
        {
            // Each port gets a default color from GetColorIndexes, matched by port position, so
            // that list needs at least as many entries as there are ports. A port with
            // ConnectTypeInfo entries is colored per entry from the entry's network type. A port
            // without entries uses the default color. cnt advances in step with the foreach, so
            // ShapeNode.Ports[cnt] is always the current port p.
            int cnt = 0;
            bool isPaintFlag = false;

            ColorInfo ColorInfo;
            List<ColorInfo> NodeLines_ColorInfo_List = GetColorIndexes();
            //コネクションポイントに対する一番上のケーブルラインの色情報を持ってくる。                                                    


            foreach (BaseConnectionPoint p in ShapeNode.Ports)
            {

                // Picks the default color by position. For example, the port at index 2 uses the
                // third entry of the color list.
                ColorInfo = NodeLines_ColorInfo_List[ShapeNode.Ports.IndexOf(p)];
                //ケーブルラインに線が引かれているかどうかで判定する。

                BaseConnectionPoint pp = p as BaseConnectionPoint;
                // Per-entry coloring runs for each type recorded on the port. ConnectLineColorInfo
                // and ConnectColorInfo need a slot at each entry index.
                if (0 < pp.ConnectTypeInfo.Count)
                {
                    for (int item_index = 0; item_index < pp.ConnectTypeInfo.Count; item_index++)
                    {
                        ColorIndex index = ColorIndex.InvalidIndex;
                        isPaintFlag = false;
                        ColorInfo colorInfo;
                        // ケーブルの形名を取得
                        NetworkType networkType = GetNetworkType(pp.ConnectTypeInfo[item_index]);
                        // 形名に関連付いた表示色を取得
                        index = GetColorIndexByNetworkType(networkType);
                        // Maps the cable's network type to a color index, then asks the
                        // DataManager for that index's ColorInfo. The port's line color is set
                        // from this whatever the connections are.
                        colorInfo = PartsAttributes.DataManager.GetColorInfo(index);

                        // ポートの線の色を変更
                        p.LineStyle.LineColor = colorInfo.Color;
                        pp.ConnectLineColorInfo[item_index] = colorInfo.Color;
                        // The fill color is taken only from a connection that passes three tests.
                        // It must belong to a branch-line part, have both its head and tail end
                        // points set, and carry an SCNetworkCable of the same network type as this
                        // entry.
                        for (int ConnectionCnt = 0; ConnectionCnt < p.Connections.Count; ConnectionCnt++)
                        {
                            Node connectionNode = p.Connections[ConnectionCnt].Container;
                            if (connectionNode != null && (connectionNode as IBaseShapeIF).BizService is AbstractQnXPartsBranchLine)
                            {
                                if ((connectionNode as ConnectorBase).TailEndPoint != null && (connectionNode as ConnectorBase).HeadEndPoint != null)
                                {
                                    SCNetworkCable network = (connectionNode as IBaseShapeIF).BizService.PartsAttributes.GetObject() as SCNetworkCable;

                                    if (networkType == network.NetworkType)
                                    {
                                        // ポートに繋がっている線の色を変更
                                        p.FillStyle.ForeColor = colorInfo.Color;
                                        (p as BaseConnectionPoint).ConnectColorInfo[item_index] = colorInfo.Color;
                                        isPaintFlag = true;
                                        // Stops the scan at the first matching cable. The
                                        // empty-port fallback below is then skipped for this
                                        // entry.
                                        break;
                                    }
                                }
                            }
                            // A connection that did not match resets the port fill, and this
                            // entry's color, to the empty-port color. A later matching connection
                            // in the same scan overwrites it.
                            if (!isPaintFlag)
                            {
                                ShapeNode.Ports[cnt].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
                                (ShapeNode.Ports[cnt] as BaseConnectionPoint).ConnectColorInfo[item_index] = BizDefine.COLOR_EMPTY_PORT;
                            }
                        }
                    }
                }
                else
                {
                    // ポートの線の色を変更
                    p.LineStyle.LineColor = ColorInfo.Color;
                    // A port without type entries looks only at its first connection. The fill
                    // takes the default color when that connection is a branch line with both ends
                    // attached.
                    if (0 < p.Connections.Count)
                    {
                        Node connectionNode = p.Connections[0].Container;
                        if (connectionNode != null && (connectionNode as IBaseShapeIF).BizService is AbstractQnXPartsBranchLine)
                        {
                            if ((connectionNode as ConnectorBase).TailEndPoint != null && (connectionNode as ConnectorBase).HeadEndPoint != null)
                            {
                                // ポートに繋がっている線の色を変更
                                ShapeNode.Ports[cnt].FillStyle.ForeColor = ColorInfo.Color;
                                isPaintFlag = true;
                            }
                        }
                    }
                    if (!isPaintFlag)
                    {
                        // Used when the port has no connections, or when its first connection is
                        // not a fully attached branch line.
                        ShapeNode.Ports[cnt].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
                    }
                }

                // Clears the flag for the next port and moves cnt to the next port's index.
                isPaintFlag = false;
                cnt++;

            }

        }

        /// <summary>
        /// 削除対象ノードの取得
        /// </summary>
        /// <remarks>
        /// 本ユニットおよび蓋ユニットなどの削除時に同時に削除する図形ノードを取得します。標準では図形自身だけです。
        /// </remarks>
        /// <returns>削除対象ノードのコレクション</returns>
        public override NodeCollection GetDeleteNodes()
        {
            // Starts from the base result and adds each connected node that implements
            // IBasePartsShapeIF, plus its Pair when one is set. Deleting the unit therefore also
            // deletes its cables and the port on their far side. Connected nodes of any other kind
            // are left out.
            NodeCollection nodes = base.GetDeleteNodes();
            foreach (Node nd in GetConnectionNodes())
            {
                IBasePartsShapeIF basNode = nd as IBasePartsShapeIF;
                // ケーブルの削除
                if (basNode != null)
                {
                    nodes.Add(nd);
                }
                // ケーブルの対側ポートの削除
                if (basNode != null && basNode.Pair != null)
                {
                    nodes.Add(basNode.Pair);
                }
            }
            return nodes;
        }

        /// <summary>
        /// ツールチップ文字列の取得
        /// </summary>
        /// <returns>ツールチップの文字列</returns>
        public override string GetToolTipHint()
        {
            // Sections are appended in this order: base text, Ethernet composition names,
            // consumption current, I/O point count, then the comment. Each line ends with
            // IDS_ALL_PARAGRAPH.
            StringBuilder description = new StringBuilder();
            ProfileQnXConfigUnitInfo Profile = this.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
            UInt32 current = 0;
            UInt32 io = 0;
            // scProf supplies the profile condition that decides where current and I/O come from.
            // Profile supplies the fallback values.
            SCPropertyProfile scProf = (this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile);
            description.Append(base.GetToolTipHint());

            // 所属ユニット構成
            List<ObjectID> unitConfigID_List;
            List<uint> objectID_List;
            // Each LineEthernet port whose Relative parameter has a nonzero relation object ID
            // adds one name. The two returned lists are parallel, so index i pairs a unit config
            // ID with its object ID.
            if (this.GetUnitConfigID(ConnectPointType.LineEthernet, out unitConfigID_List, out objectID_List))
            {
                description.Append(MSGResources.IDS_TOOLTIP_ETHERNET_COMPOSTION_NAME);
                description.Append(MSGResources.IDS_ALL_PARAGRAPH);
                for (int lineEthernetCnt = 0; lineEthernetCnt < unitConfigID_List.Count; lineEthernetCnt++)
                {
                    ConfigInfo info = new ConfigInfo(unitConfigID_List[lineEthernetCnt], objectID_List[lineEthernetCnt]);
                    ConfigInfoEventArgs args = new ConfigInfoEventArgs();
                    args.ConfigrationInfo = info;
                    (ShapeNode.Root as BaseModel).UserControlDiagram.GetDataMateProperty(args);
                    description.Append(args.DataPropertyInfo.DataName);
                    description.Append(MSGResources.IDS_ALL_PARAGRAPH);
                }
            }
            // 消費電流
            if (ProfileCondition.ConsumptionCurrent == scProf.ProfileCondition || ProfileCondition.ConsumptionCurrentNIO == scProf.ProfileCondition)
            {
                // For ConsumptionCurrent or ConsumptionCurrentNIO profiles, the values come from
                // the SC object's own profile property. All other conditions use the unit profile
                // info.
                current = scProf.CurrentConsumption;
                io = scProf.NumOfIO;
            }
            else
            {
                current = Profile.ConsumptionCurrent;
                io = Profile.NumOfIO;
            }

            // A current of zero leaves the whole current section out. The I/O section below works
            // the same way with a count of zero.
            if (current > 0)
            {
                description.Append(MSGResources.IDS_TOOLTIP_CURRENT_CONSUMPTION);
                description.Append(MSGResources.IDS_ALL_PARAGRAPH);
                description.Append(GetCurrentUintToString(current));
                description.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_CU1);
                description.Append(MSGResources.IDS_ALL_PARAGRAPH);
            }
            // I/Oポイント数
            if (io > 0)
            {
                description.Append(MSGResources.IDS_TOOLTIP_IO_POINT);
                description.Append(MSGResources.IDS_ALL_PARAGRAPH);
                description.Append(io);
                description.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_IO1);
                description.Append(MSGResources.IDS_ALL_PARAGRAPH);
            }

            // コメント
            description.Append(GetToolTipHintComment());

            // Removes the paragraph delimiter left after the last appended line.
            return DeleteEndOfLineParagraph(description.ToString());
        }


        /// <summary>
        /// SCオブジェクトに合わせて図形を変更
        /// </summary>
        public override void UpdateNodeBySCObject()
        {
            // Re-applies size and position, then rebuilds the connection-point layout. When
            // parameters are not displayed, the station label is removed. Otherwise connection
            // points are recreated, ports are recolored and parameter info is placed again.
            // Coloring must come after CreateConnectionPoint so that the ports it walks exist.
            QnXBitmap baseBmpNode = (QnXBitmap)ShapeNode;
            // 図形のサイズと位置の移動
            this.ChangeProperty();
            // コネクションポイントのレイアウトを作成する
            this.CreateConnectionPointLayout();

            // パラメータ情報の取得
            if (!IsParameterDisplayUnit(false, 0))
            {
                ((QnXBitmap)ShapeNode).RemoveStationLabel();
            }
            else
            {
                //コネクションポイントの作成・更新
                this.CreateConnectionPoint();
                // 色情報の変更
                ChangeColor();
                baseBmpNode.SetParameterInfoByOffset(ConnectionPointPropertyArray);
            }
        }


        /// <summary>
        /// ダブルクリック時の動作
        /// </summary>
        /// <param name="strProjectName">選択したプロジェクトの名称(戻り値)</param>
        /// <param name="uiPackageType">選択したパッケージ種別(戻り値)</param>
        /// <returns>ダブルクリック時の動作</returns>
        public override ActionType GetDoubleClickAction(ref String strProjectName, ref UInt32 uiPackageType)
        {
            // The result is DoNONE both on the early return for ConsumptionCurrent or
            // ConsumptionCurrentNIO profiles and on the final return. The ref arguments are left
            // as passed in.
            ActionType actype = ActionType.DoNONE;
            // 図形データの取得
            SCObject scobj = this.PartsAttributes.GetObject();
            SCPropertyProfile scProf = (this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile);
            if (scProf != null)
            {
                //センタースイッチ等以外も入力で追加したデバイスではダブルクリックはしない
                if (ProfileCondition.ConsumptionCurrent == scProf.ProfileCondition || ProfileCondition.ConsumptionCurrentNIO == scProf.ProfileCondition)
                {
                    return ActionType.DoNONE;
                }
            }
            return actype;
        }

        /// <summary>
        /// ShortCutMenuの設定
        /// </summary>
        /// <param name="menuID">メニュー識別ID</param>
        /// <returns>処理後ShortCutMenuオブジェクト</returns>
        public override MenuStatus GetShortCutMenu(MenuKind menuID)
        {
            //-- 引数チェック
            if (Enum.IsDefined(typeof(MenuKind), menuID) == false)
            {
                // Values outside MenuKind are rejected before the switch, so base.GetShortCutMenu
                // only ever receives defined kinds.
                throw new ArgumentOutOfRangeException();
            }

            // Every menu starts disabled, and each case enables it only when its own condition
            // holds. Kinds not listed here defer to the base.
            MenuStatus lStatus = MenuStatus.Disable;
            switch (menuID)
            {
                case MenuKind.BACKGROUND:
                    // The background menu is enabled for any sub-info value except 3, the same
                    // value that gets the fixed single connection point.
                    if (3 != this.PartsAttributes.SpecificUnitInfo.ObjectSubInfo)
                    {
                        lStatus = MenuStatus.Enable;
                    }
                    break;
                case MenuKind.FIXED_IO_MODULES_CONFIG:
                    bool existCP = false;
                    // A FixedIOLines point is looked for first, then a CPULine point. Enabling
                    // also needs a nonzero ObjectIDOfBaseUnit on the SC unit.
                    existCP = CheckExistConnectPointType(ConnectPointType.FixedIOLines);
                    if (existCP == false)
                    {
                        existCP = CheckExistConnectPointType(ConnectPointType.CPULine);
                    }

                    if (existCP)
                    {
                        // コンフィグ番号が設定されているかチェック
                        SCUnit scUnit = PartsAttributes.GetObject() as SCUnit;
                        if (scUnit.ObjectIDOfBaseUnit == 0)
                        {
                            lStatus = MenuStatus.Disable;
                        }
                        else
                        {
                            lStatus = MenuStatus.Enable;
                        }
                    }
                    else
                    {
                        lStatus = MenuStatus.Disable;
                    }
                    break;

                case MenuKind.REMOTEYA1M_MODULE_CONFIG:
                    // コンフィグ番号が設定されているかチェック
                    SCUnit scUnitYA1 = PartsAttributes.GetObject() as SCUnit;
                    // Needs a nonzero base unit ID, plus at least one of the three listed connect
                    // types among the port types. The first type found enables the menu.
                    if (scUnitYA1.ObjectIDOfBaseUnit != 0)
                    {
                        List<ConnectPointType> yn1cpType = new List<ConnectPointType>
                        {
                            ConnectPointType.LineRemoteIOYA1M,
                            ConnectPointType.LineRemoteIOYPv2,
                            ConnectPointType.Y2PLines    //リモートブリッジモジュール→Y2Pケーブルはリモートユニットではなく　→　リモートユニットとの接続点という意味なので、メニュー表示はTRUEです。
                        };
                        foreach (ConnectPointType ct in yn1cpType)
                        {
                            if (CheckExistConnectPointType(ct))
                            {
                                lStatus = MenuStatus.Enable;
                                break;
                            }
                        }
                    }
                    break;

                case MenuKind.ETHERNET_COMPOSTION:
                    {
                        // リンクスキャナのイーサネットユニットは開けてやってほしい。任意でしばらく試行したいと
                        // プロダクト部隊がいっているので、今は制限つけずに全部開なうするよ。
                        // ロック取ってきてるのでそのまま再度開けてはロックされているので開けないから問題ない
                        if (CheckOpenUnitConfig(ConnectPointType.LineEthernet))
                        {
                            lStatus = MenuStatus.Enable;
                        }
                        break;
                    }
                case MenuKind.SAFETY_DI_SAFETY_UNIT_CONFIG:
                    // This case and the two below use the same test with their own connect type.
                    // InvalidAddressSetting instead checks this shape's own config info (see
                    // CheckOpenUnitConfig).
                    if (CheckOpenUnitConfig(ConnectPointType.SafetyDiSafetyUnit))
                    {
                        lStatus = MenuStatus.Enable;
                    }
                    break;

                case MenuKind.CPUUNIT_OUTPUT_EQUIPMENT_CONFIG:
                    if (CheckOpenUnitConfig(ConnectPointType.CPUOutputEquipment))
                    {
                        lStatus = MenuStatus.Enable;
                    }
                    break;
                case MenuKind.INVALID_ADDRESS_SETTING:
                    if (CheckOpenUnitConfig(ConnectPointType.InvalidAddressSetting))
                    {
                        lStatus = MenuStatus.Enable;
                    }
                    break;
                default:
                    lStatus = base.GetShortCutMenu(menuID);
                    break;
            }
            return lStatus;
        }

        /// <summary>
        /// 図形の指定場所のポートの接続タイプを取得
        /// </summary>
        /// <param name="port">ポートnull以外</param>
        /// <returns>ConnectPointType</returns>
        public override ConnectPointType GetConnectPointType(BaseConnectionPoint port)
        {
            // The base result is the fallback. The connection-point property is read from the
            // business service of the port's container node, not from this part.
            ConnectPointType lBaseType = ConnectPointType.NONE;
            lBaseType = base.GetConnectPointType(port);
            Node node = port.Container;
            int pointNo = node.Ports.IndexOf(port);
            SCPropertyConnectionPoint connPot = (node as IBaseShapeIF).BizService.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.ConnectPoint) as SCPropertyConnectionPoint;

            // A port that accepts more than one connection reports ConnectionExtendConnect,
            // whatever the array holds.
            if (1 < port.ConnectionsLimit)
            {
                return ConnectPointType.ConnectionExtendConnect;
            }

            if (connPot != null)
            {
                // The array entry at the port's index replaces the base type only when that index
                // is in range. For example, a port at index 2 with a two-entry array keeps the
                // base type, and a port missing from Ports (index -1) also keeps it.
                if (0 <= pointNo && connPot.ConnectionTypeArray.Count > pointNo)
                {
                    lBaseType = connPot.ConnectionTypeArray[pointNo];
                }
            }
            return lBaseType;
        }

        #endregion

        #region private method
        /// <summary>
        /// 指定接続ポイントがあるかを確認する
        /// </summary>
        /// <param name="lConnectPointType">接続タイプ</param>
        /// <returns>存在true、非存在false</returns>
        private bool CheckExistConnectPointType(ConnectPointType lConnectPointType)
        {
            // Scans only ConnectionTypeArray; the second array is not consulted. Returns false
            // when the property is missing or the array is empty.
            bool lReturn = false;
            SCPropertyConnectionPoint connPot = this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.ConnectPoint) as SCPropertyConnectionPoint;
            if (connPot == null)
            {
                lReturn = false;
            }
            else
            {
                foreach (ConnectPointType type in connPot.ConnectionTypeArray)
                {
                    if (type == lConnectPointType)
                    {
                        lReturn = true;
                        break;
                    }
                }
            }
            return lReturn;
        }

        /// <summary>
        /// ConfigNoダイアログを開けられるかのチェック
        /// </summary>
        /// <param name="lConnectPointType">接続ポイントタイプ</param>
        /// <returns>可否</returns>
        private bool CheckOpenUnitConfig(ConnectPointType lConnectPointType)
        {
            // cnt_Port follows the port position. It indexes both ConnectionType2ndArray and the
            // Relative parameter, so a non-empty second array must be at least as long as
            // ConnectionTypeArray.
            bool lReturn = false;
            int cnt_Port = 0;
            SCPropertyConnectionPoint connPot = this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.ConnectPoint) as SCPropertyConnectionPoint;

            if (connPot == null)
            {
                lReturn = false;
            }
            else
            {
                foreach (ConnectPointType type in connPot.ConnectionTypeArray)
                {
                    ConnectPointType tempType = type;
                    // 2ndタイプ存在時は、ConnectionTypeArrayには設定されないため、type = 16時は、
                    // ConnectionType2ndArrayに、設定されているタイプに変更する。
                    if (connPot.ConnectionType2ndArray.Count > 0 && ConnectPointType.ConnectionExtendConnect != connPot.ConnectionType2ndArray[cnt_Port] && tempType != lConnectPointType)
                    {
                        tempType = connPot.ConnectionType2ndArray[cnt_Port];
                    }

                    if (tempType == lConnectPointType)
                    {
                        // For InvalidAddressSetting, the check passes when this shape's config
                        // info is non-null and its UnitConfigID differs from a default-constructed
                        // ObjectID.
                        if (ConnectPointType.InvalidAddressSetting == tempType)
                        {
                            // ShapeNode自身の持っているObjectConfigのみチェック
                            ConfigInfo info = this.GetConfigInfo();
                            ObjectID configID = new ObjectID();
                            if (info != null && !configID.Equals(info.UnitConfigID))
                            {
                                lReturn = true;
                                break;
                            }
                        }
                        else
                        {
                            // 親配下所属のチェックも入れる
                            // ケーブルはチェックしないが、ユニットのみなのは仕様
                            SCParameterUnit scParameterUnit = this.PartsAttributes.GetObject().GetParameterInfo(ParameterType.Relative, cnt_Port) as SCParameterUnit;
                            // A port without a Relative parameter is skipped. cnt_Port is still
                            // advanced before continue, so later ports keep their own index.
                            if (scParameterUnit == null)
                            {
                                cnt_Port++;
                                continue;
                            }

                            // A nonzero relation object ID at a matching port is enough to allow
                            // opening. The scan stops at the first one.
                            if (scParameterUnit.RelatioinObjectID != 0)
                            {
                                lReturn = true;
                                break;
                            }
                        }
                    }
                    cnt_Port++;
                }
            }
            return lReturn;
        }

        /// <summary>
        /// 編集に引き渡すコンフィグ番号を取得する
        /// </summary>
        /// <returns>引き渡し対象のコンフィグ番号、図形がRs485などコンフィグ番号対象外の場合はnull</returns>
        public override ConfigInfo GetConfigInfo()
        {
            ConfigInfo configInfo = null;
            // A null base result is returned as is. Only a Jumper with sub-type 102 reported by
            // ConnectedDiagram can replace a non-null result.
            configInfo = configInfo = base.GetConfigInfo();
            if (configInfo != null)
            {
                ObjectType connObjectType = ObjectType.Invalid;
                int connObjectSubType = 0;
                if (ConnectedDiagram(out connObjectType, out connObjectSubType))
                {
                    // Rs485延長ジャンパーの場合、たまたま無条件にQ06の場合のみ親図形が70・102となり得ない
                    // ケーブルしか付かないためそれをチェックして条件を行っている。
                    // Q06はお互いにPLCネットが繋がった仕様ではナイため他仕様が入ることはないだろう。設定上禁止仕様。
                    if (ObjectType.Jumper == connObjectType && 102 == connObjectSubType)
                    {
                        // Counts the connected nodes whose head and tail both end on a port, and
                        // remembers the first of them. The foreach casts every node to
                        // ConnectorBase.
                        NodeCollection nodes = GetConnectionNodes();
                        if (nodes != null)
                        {
                            int cnt = 0;
                            ConnectorBase resultNode = null;
                            foreach (ConnectorBase nd in nodes)
                            {
                                if (nd.HeadEndPoint != null && nd.HeadEndPoint.Port != null && nd.TailEndPoint != null && nd.TailEndPoint.Port != null)
                                {
                                    cnt++;
                                    if (resultNode == null)
                                    {
                                        resultNode = nd;
                                    }
                                }
                            }

                            // The result is replaced only when exactly one such cable exists. With
                            // two fully attached cables, cnt is 2 and the base result is kept. The
                            // far node is the head end's container, or the tail end's when the
                            // head end is this shape.
                            if (cnt == 1 && resultNode != null)
                            {
                                Node node = ((resultNode.HeadEndPoint.Port as BaseConnectionPoint).Container);
                                if (((resultNode.HeadEndPoint.Port as BaseConnectionPoint).Container).Equals(ShapeNode))
                                {
                                    node = ((resultNode.TailEndPoint.Port as BaseConnectionPoint).Container);
                                }
                                SCObject obj = (node as IBaseShapeIF).BizService.PartsAttributes.GetObject();
                                if (obj != null)
                                {
                                    SCParameterUnit param = obj.GetParameterInfo(ParameterType.Relative) as SCParameterUnit;
                                    ObjectID configID = new ObjectID();
                                    // When the far node's Relative parameter holds a non-default
                                    // RelationUnitConfigID, a new ConfigInfo is built from it with
                                    // object ID 0. Otherwise the base result stands.
                                    if (!configID.Equals(param.RelationUnitConfigID))
                                    {
                                        configInfo = new ConfigInfo(param.RelationUnitConfigID, 0);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return configInfo;
        }

        /// <summary>
        /// ユニット単位のコンフィグ情報を取得する。
        /// </summary>
        /// <param name="lConnectPointType">取得対象の接続ポイント種別</param>
        /// <param name="listUnitConfigID">コンフィグ情報リスト(ユニットの指定する方)</param>
        /// <param name="listObjectID">コンフィグ情報リスト(パーツの指定する方)</param>
        /// <returns>取得出来たか</returns>
        private bool GetUnitConfigID(ConnectPointType lConnectPointType, out List<ObjectID> listUnitConfigID, out List<uint> listObjectID)
        {
            // The out lists are always created, so callers get empty lists rather than null when
            // the method returns false.
            int cnt_Port = 0;
            bool rslt = false;
            listUnitConfigID = new List<ObjectID>();
            listObjectID = new List<uint>();

            SCPropertyConnectionPoint connPot = this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.ConnectPoint) as SCPropertyConnectionPoint;
            if (null != connPot)
            {
                foreach (ConnectPointType type in connPot.ConnectionTypeArray)
                {
                    ConnectPointType tempType = type;
                    // 2ndタイプ存在時は、ConnectionTypeArrayには設定されないため、type = 16時は、
                    // ConnectionType2ndArrayに、設定されているタイプに変更する。
                    if (connPot.ConnectionType2ndArray.Count > 0 && ConnectPointType.ConnectionExtendConnect != connPot.ConnectionType2ndArray[cnt_Port] && tempType != lConnectPointType)
                    {
                        tempType = connPot.ConnectionType2ndArray[cnt_Port];
                    }

                    // Unlike CheckOpenUnitConfig, this collects every matching port that has a
                    // nonzero relation object ID instead of stopping at the first. It returns true
                    // when at least one was added.
                    if (tempType == lConnectPointType)
                    {
                        SCParameterUnit scParameterUnit = this.PartsAttributes.GetObject().GetParameterInfo(ParameterType.Relative, cnt_Port) as SCParameterUnit;
                        if (null != scParameterUnit)
                        {
                            if (0 != scParameterUnit.RelatioinObjectID)
                            {
                                listUnitConfigID.Add(scParameterUnit.RelationUnitConfigID);
                                listObjectID.Add(scParameterUnit.RelatioinObjectID);
                                rslt = true;
                            }
                        }
                    }
                    cnt_Port++;
                }

            }
            return rslt;
        }
        #endregion
    }
}
