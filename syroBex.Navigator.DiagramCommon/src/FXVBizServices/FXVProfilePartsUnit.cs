/*
 * Drives the diagram shape of a profile-based FXV unit, which must be drawn as a BaseBitmap.
 * InitializeNode builds the node in a fixed order: it sets text orientation and padding from the
 * unit's size, the image and label, the connection-point layout, port colours and station-number
 * labels. For the GXW3 app type it also copies input and output counts onto the bitmap.
 * UpdateNodeBySCObject repeats the label, colour and label steps after a property change.
 * GetColorIndexes, IsParameterDisplayUnit and GetConnectPointType all read the connection-point
 * property by port index, so they assume one entry per port in port order. The remaining members
 * build tooltips, decide which shortcut menus are enabled and sort related configuration IDs into
 * Ethernet and basic groups.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.FXVData;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;

using syroBex.Navigator.DiagramCommon;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.FXVBizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>プロファイルのプロパティを管理するシェイプ基本クラス</summary>
    [Serializable()]
    public class FXVProfilePartsUnit : AbstractFXVProfilePartsUnit
    {
        #region コンストラクタ

        /// <summary>デフォルトコンストラクタ</summary>
        public FXVProfilePartsUnit()
        {
        }

        /// <summary>コピーコンストラクタ</summary>
        /// <param name="src">コピー元</param>
        public FXVProfilePartsUnit(FXVProfilePartsUnit src)
            : base(src)
        {
        }
        #endregion

        #region Cloneメソッド

        /// <summary>ディープコピーを行うクローンメソッド</summary>
        /// <returns>オブジェクトのクローン</returns>
        public override object Clone()
        {
            // Copying goes through the copy constructor, which only hands the source to the base
            // class, so any state held by this class must be copied there as well.
            return new FXVProfilePartsUnit(this);
        }
        #endregion

        #region InitializeNodeメソッド

        /// <summary>ノード初期化処理</summary>
        /// <param name="isReLoad">再読み込みの可否</param>
        public override void InitializeNode(bool isReLoad)
        {
            // The base initialization runs first, so ShapeNode and PartsAttributes are populated
            // before the type check and the casts below use them.
            base.InitializeNode(isReLoad);
            if (!(ShapeNode is BaseBitmap))
            {
                // All later steps cast ShapeNode to BaseBitmap without checking, so any other node
                // type is rejected here before any state is changed.
                throw new InvalidOperationException();
            }
            SCUnit scObject = (SCUnit)this.PartsAttributes.SCObject;
            // The IO number is reset to 0 each time the node is initialized, including on reload.
            scObject.IONumber = 0;
            // The node is queued for a refresh only when it is already attached to a model. A
            // detached node has no root to register with.
            if (null != ShapeNode.Root)
            {
                BaseModel model = (BaseModel)ShapeNode.Root;
                model.UpdateNodeCollection.Add(this.ShapeNode);
            }
            FXVUnitInfo unitInfo = this.PartsAttributes.SpecificUnitInfo as FXVUnitInfo;

            BaseBitmapImage tmpBitmapImage = this.ShapeNode as BaseBitmapImage;
            // Display info is applied only when the node is a BaseBitmapImage and the unit info is
            // FXV-specific. Otherwise the bitmap keeps its current text layout.
            if ((tmpBitmapImage != null) && (unitInfo != null))
            {
                SizeF sizeF = scObject.ObjectSize;
                Orientation dispFontOrientation = unitInfo.UnitDispFontOrientation;
                Padding dispPadding = unitInfo.UnitDispPadding;
                // The layout follows the object's shape, and unitInfo supplies only the font
                // colour. Example: a 120x60 unit gives horizontal text with 16 px left and right
                // padding. A 60x120 unit gives vertical text with 40 px top and 16 px bottom
                // padding. A square unit counts as horizontal.
                if(sizeF.Width >= sizeF.Height)
                {
                    dispFontOrientation = Orientation.Horizontal;
                    dispPadding = new Padding(16, 0, 16, 0);
                }
                else
                {
                    dispFontOrientation = Orientation.Vertical;
                    dispPadding = new Padding(0, 40, 0, 16);
                }
                tmpBitmapImage.SetDisplayInfo(dispPadding, dispFontOrientation, unitInfo.UnitDispFontColor);
            }

            // The SC object's draw order is kept equal to the diagram Z-order so that both sides
            // stack shapes the same way.
            scObject.DrawOrder = this.ShapeNode.ZOrder;	// Z-ORDER

            //画像の設定
            SetImage();

            //ラベル文字列の作成
            CreateUnitLabelstring();

            //接続点配置情報
            BaseBitmap tmpBitmap = (BaseBitmap)this.ShapeNode;

            tmpBitmap.CanAttach = true;
            tmpBitmap.iUnitConfigName = 1;   // iQ-WORKS特殊ユニットではない
            // The layout call creates the ports, so it must come before the port count is checked.
            // A unit for which it creates no ports gets no port drawing, colouring or station
            // labels.
            this.CreateConnectionPointLayout();
            if (this.ShapeNode.Ports.Count > 0)
            {
                this.ShapeNode.DrawPorts = true;
                this.ChangeColor();
                // With bPointCheck false the index argument is ignored, and the first deciding
                // connection type settles the answer.
                if (this.IsParameterDisplayUnit(false, -1) == true)
                {
                    this.CreateConnectionPoint();
                    // The station-number labels built by CreateConnectionPoint are pushed to the
                    // bitmap immediately, placed at each port's label offset.
                    tmpBitmap.SetParameterInfoByOffset(this.ConnectionPointPropertyArray);
                }
            }
            tmpBitmap.lAppType = this.PartsAttributes.DataManager.Apptype;
            // Only the GXW3 app type needs the I/O counts and XY parameter text. For other app
            // types, initialization ends after the port setup.
            if (tmpBitmap.lAppType == MSFDefServiceMgr.APPTYPE_GXW3)
            {
                SCUnit scUnit = tmpBitmap.BizService.PartsAttributes.GetObject() as SCUnit;
                SCParameterUnit scParamUnit = scUnit.GetParameterInfo(ParameterType.FXV_PROFILE) as SCParameterUnit;
                ProfileFXVConfigUnitInfo profileInfo = this.PartsAttributes.GetProfileInfo() as ProfileFXVConfigUnitInfo;
                // Counts come from the profile info when it exists. Otherwise the declared counts
                // come from the profile property and the real point counts from the FXV profile
                // parameter. Each pair is left unset when its source is missing.
                if (profileInfo != null)
                {
                    tmpBitmap.uiNumOfInput = profileInfo.NumOfInput;
                    tmpBitmap.uiNumOfOutput = profileInfo.NumOfOutput;
                    tmpBitmap.uiNumOfRealInput = profileInfo.NumOfRealInput;
                    tmpBitmap.uiNumOfRealOutput = profileInfo.NumOfRealOutput;
                }
                else
                {
                    SCPropertyProfileFXV tmpProp = scUnit.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfileFXV;
                    if (tmpProp != null)
                    {
                        tmpBitmap.uiNumOfInput = tmpProp.NumOfInput;
                        tmpBitmap.uiNumOfOutput = tmpProp.NumOfOutput;
                    }
                    if (scParamUnit != null)
                    {
                        tmpBitmap.uiNumOfRealInput = scParamUnit.InputPoint;
                        tmpBitmap.uiNumOfRealOutput = scParamUnit.OutputPoint;
                    }
                }
                if (scParamUnit != null)
                {
                    // For unit-type values 210, 212 and 214 the method returns without touching
                    // the XY display flag or text. Every other value falls through to set them.
                    switch ((int)scParamUnit.UnitType)
                    {
                        case 210:
                        case 212:
                        case 214:
                            return;
                        default:
                            // The XY display flag is read from the data manager, copied onto the
                            // bitmap and passed along with the X and Y strings to
                            // SetParameterByOffset.
                            bool bXYDisplay = this.PartsAttributes.DataManager.XYDisplay;
                            tmpBitmap.bXYDisplay = bXYDisplay;
                            String strXString = String.Empty;
                            String strYString = String.Empty;
                            String Param1String = String.Empty;
                            String Param2String = String.Empty;
                            strXString = Param1String + Environment.NewLine + strXString;
                            strYString = Param2String + Environment.NewLine + strYString;
                            tmpBitmap.SetParameterByOffset(bXYDisplay, strXString, strYString);
                            break;
                    }
                }
                else
                {
                    IBaseShapeIF sh = null;
                    sh = this.ShapeNode as IBaseShapeIF;
                    // When there is no parameter unit, XY text is set only for shapes that expose
                    // IBaseShapeIF and whose business service is not a FXVPartsSpecialAdapter.
                    // Either exception ends initialization here.
                    if (sh == null) { return; }

                    if (sh.BizService is FXVPartsSpecialAdapter)
                    {
                        return;
                    }

                    bool bXYDisplay = this.PartsAttributes.DataManager.XYDisplay;
                    tmpBitmap.bXYDisplay = bXYDisplay;
                    String strXString = String.Empty;
                    String strYString = String.Empty;
                    String Param1String = String.Empty;
                    String Param2String = String.Empty;
                    strXString = Param1String + Environment.NewLine + strXString;
                    strYString = Param2String + Environment.NewLine + strYString;
                    tmpBitmap.SetParameterByOffset(bXYDisplay, strXString, strYString);

                }
            }

        }
        #endregion

        #region ChangeConfig

        /// <summary>ラベル情報の作成</summary>
        public override void ChangeProperty()
        {
            // Only the label is regenerated. Colours and station labels are refreshed by
            // UpdateNodeBySCObject, which calls this first.
            CreateUnitLabelstring();
        }
        #endregion

        #region CreateToolTip

        /// <summary>ツールチップを取得する。</summary>
        /// <returns>ツールチップ情報</returns>
        public override string GetToolTipHint()
        {
            // The tooltip is assembled top to bottom: profile status lines, a connection warning,
            // the type-name heading, the type name itself, and then the object-name text from the
            // base class.
            StringBuilder tooltip = new StringBuilder();

            SCUnit scUnit = this.PartsAttributes.GetObject() as SCUnit;
            if (null == scUnit)
            {
                // The tooltip is built only for SCUnit objects. Any other object, or none, throws
                // here before anything is appended.
                throw new NullReferenceException();
            }

            // プロファイル未取得時
            SCPropertyProfile sCPropertyProfile = this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
            // The two profile states share the same heading and differ only in the status line
            // that follows it. Any other state adds no status block.
            if (sCPropertyProfile != null)
            {
                if (ProfileCondition.PROFILE_NOT_READ == sCPropertyProfile.ProfileCondition)
                {
                    tooltip.Append(MSGResources.IDS_TOOLTIP_NOTPROFLIE);
                    tooltip.Append(MSGResources.IDS_ALL_PARAGRAPH);
                    tooltip.Append(MSGResources.IDS_TOOLTIP_NOTPROFLIE_STATUS1);
                    tooltip.Append(MSGResources.IDS_ALL_PARAGRAPH);
                }
                else if (ProfileCondition.PROFILE_APPLY == sCPropertyProfile.ProfileCondition)
                {
                    tooltip.Append(MSGResources.IDS_TOOLTIP_NOTPROFLIE);
                    tooltip.Append(MSGResources.IDS_ALL_PARAGRAPH);
                    tooltip.Append(MSGResources.IDS_TOOLTIP_NOTPROFLIE_STATUS2);
                    tooltip.Append(MSGResources.IDS_ALL_PARAGRAPH);
                }
            }

            //CPU側と未接続(一体型は除外)
            if (0 == scUnit.ObjectIDOfBaseUnit && scUnit.ObjectType != ObjectType.BASIC_FXV_ETH)
            {
                tooltip.Append(MSGResources.IDS_TOOLTIP_CONNECT_ERROR);            //まだ接続されていません。
                tooltip.Append(MSGResources.IDS_ALL_PARAGRAPH);
                tooltip.Append(MSGResources.IDS_TOOLTIP_CPU_JOINT_FXV_ERROR);            //FXVユニットを基本ベースに接続してください。
                tooltip.Append(MSGResources.IDS_ALL_PARAGRAPH);
            }

            //タイプ名
            tooltip.Append(MSGResources.IDS_TOOLTIP_TYPENAME);//型名 : 
            tooltip.Append(MSGResources.IDS_ALL_PARAGRAPH);

            string sTypeName = PartsAttributes.UnitTypeName;

            if (sCPropertyProfile != null)
            {
                // プロファイル未登録ユニットの名前の取得
                if (ProfileCondition.PROFILE_NOT_READ == sCPropertyProfile.ProfileCondition || ProfileCondition.PROFILE_APPLY == sCPropertyProfile.ProfileCondition)
                {
                    sTypeName = String.Format(MSGResources.IDS_TOOLTIP_NOTPROFLIE_NAME, sCPropertyProfile.FormName);
                }
            }
            tooltip.Append(sTypeName);
            tooltip.Append(MSGResources.IDS_ALL_PARAGRAPH);

            //オブジェクトスペック文字列の取得 
            tooltip.Append(this.GetToolTipHintObjectName());

            return tooltip.ToString();
        }
        #endregion

        #region UpdateNodeBySCObjectメソッド

        /// <summary>プロパティの変更によるグラフィック更新処理</summary>
        public override void UpdateNodeBySCObject()
        {
            // The cast assumes InitializeNode has already confirmed the node is a BaseBitmap.
            BaseBitmap tmpBitmap = (BaseBitmap)this.ShapeNode;

            this.ChangeProperty();
            if (this.ShapeNode.Ports.Count > 0)
            {
                // If no connection type qualifies for parameter display, existing station labels
                // are removed and the method returns early, so DispStationNo is not called.
                if (this.IsParameterDisplayUnit(false, 0) == false)
                {
                    tmpBitmap.RemoveStationLabel();
                    return;
                }

                this.ChangeColor();
                this.CreateConnectionPoint();
                tmpBitmap.SetParameterInfoByOffset(this.ConnectionPointPropertyArray);
            }
            // DispStationNo runs after the labels are rebuilt, and also for units with no ports.
            this.DispStationNo();
        }
        #endregion

        #region ChangeColorメソッド

        /// <summary>Port色の変更処理</summary>
        public override void ChangeColor()
        {
            // iIndex counts only ports that received a colour, while held_forJumpID is the port's
            // actual position. The two stay equal as long as no colour entry is null.
            int iIndex = 0;
            int held_forJumpID = 0;
            ColorInfo colorInfo;
            bool sub_forJump = false;

            // The colour list is indexed by port position, so it needs at least as many entries as
            // the node has ports. Otherwise the list indexer throws ArgumentOutOfRangeException.
            List<ColorInfo> colorIndexes = this.GetColorIndexes();
            foreach (ConnectionPoint port in this.ShapeNode.Ports)
            {
                held_forJumpID = ShapeNode.Ports.IndexOf(port);
                colorInfo = colorIndexes[held_forJumpID];
                if (colorInfo != null)
                {
                    // The outline always takes the connection-type colour. The fill takes that
                    // colour only while a complete branch line is attached.
                    port.LineStyle.LineColor = colorInfo.Color;
                    if (port.Connections.Count > 0)
                    {
                        Node nodeTmp = port.Connections[0].Container;
                        if (nodeTmp != null)
                        {
                            // A port counts as in use only when its first connection belongs to a
                            // branch line whose head and tail are both attached. Any other
                            // connection, or none, leaves the fill as the empty-port colour.
                            if (((IBaseShapeIF)nodeTmp).BizService is AbstractFXVPartsBranchLine)
                            {
                                if (((ConnectorBase)nodeTmp).TailEndPoint != null && ((ConnectorBase)nodeTmp).HeadEndPoint != null)
                                {
                                    ShapeNode.Ports[iIndex].FillStyle.ForeColor = colorInfo.Color;
                                    sub_forJump = true;
                                }
                            }
                        }
                    }
                    if (!sub_forJump)
                    {
                        ShapeNode.Ports[iIndex].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
                    }
                    // The flag is cleared for each port so that one attached port does not carry
                    // its fill over to the next.
                    sub_forJump = false;
                    iIndex++;
                }
            }
        }

        /// <summary>Port色リストの取得処理</summary>
        /// <returns>Port色リスト</returns>
        protected List<ColorInfo> GetColorIndexes()
        {
            // Returns one colour per connection point, in port order, so that ChangeColor can
            // index the list by port position.
            List<ColorInfo> colorIndexes = new List<ColorInfo>();

            SCPropertyConnectionPoint sCPropertyConnectionPoint = this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
            ColorIndex index = ColorIndex.BLACK;
            // Without a connection-point property, colours come from the first network type of
            // each connectable group. Groups with no types add no entry, so the list can be
            // shorter than the group list.
            if (null == sCPropertyConnectionPoint)
            {
                // FXVターゲット構成設定ユニットの接続点接続タイプは無い
                foreach (List<NetworkType> list in this.PartsAttributes.GetConnectableNetworkTypes())
                {
                    if (list.Count > 0)
                    {
                        switch (list[0])
                        {
                            case NetworkType.EAS_LINK:
                                index = ColorIndex.CCIEField;
                                break;

                            case NetworkType.ECC_IE_FIELD:
                                index = ColorIndex.RED;
                                break;

                            case NetworkType.CCLINKIE_TSN:
                                index = ColorIndex.CCLINK_TSN_BEHIND;
                                break;

                            case NetworkType.MODBUS:
                                index = ColorIndex.WINDOW_GLAY_1;
                                break;

                            case NetworkType.EUSB:
                                index = ColorIndex.MISSION_NETWORK;
                                break;

                            case NetworkType.ANYWIRELESS:
                                index = ColorIndex.CCLINKIEC_MODE;
                                break;
                            case NetworkType.IO_CC_LINK:
                                index = ColorIndex.PLS_MODE_SIGNAL_5V;
                                break;
                            case NetworkType.IO_MODBUS:
                                index = ColorIndex.COMPILE_WARNING;
                                break;
                            case NetworkType.AVDLINK:
                                index = ColorIndex.IONETWORK;
                                break;
                            case NetworkType.IO_CC_LINK_IE_TSN:
                                index = ColorIndex.CCLINKIETSN_LINK;
                                break;
                            default:
                                index = ColorIndex.BLACK;
                                break;
                        }
                        // Each network type is turned into an actual colour through the data
                        // manager, and any unlisted type falls back to black.
                        colorIndexes.Add(this.PartsAttributes.DataManager.GetColorInfo(index));
                    }
                }
                return colorIndexes;
            }

            //FXVターゲット構成設定ユニット以外
            foreach (ConnectPointType type in sCPropertyConnectionPoint.ConnectionTypeArray)
            {
                switch (type)
                {
                    case ConnectPointType.ECONNECTPOINTTYPE_AS_LINK:
                        index = ColorIndex.CCIEField;
                        break;

                    case ConnectPointType.NETWORK_CCLINK:
                        index = ColorIndex.RED;
                        break;

                    case ConnectPointType.NETWORK_CCLINK_IE_TSN:
                        index = ColorIndex.CCLINK_TSN_BEHIND;
                        break;

                    case ConnectPointType.MODBUS:
                        index = ColorIndex.WINDOW_GLAY_1;
                        break;

                    case ConnectPointType.USB:
                        index = ColorIndex.MISSION_NETWORK;
                        break;
                    case ConnectPointType.ANY_WIRELESS:
                        index = ColorIndex.CCLINKIEC_MODE;
                        break;
                    case ConnectPointType.IO_CC_LINK:
                        index = ColorIndex.PLS_MODE_SIGNAL_5V;
                        break;
                    case ConnectPointType.IO_CC_LINK_HD:
                        index = ColorIndex.BATCH_NAME;
                        break;
                    case ConnectPointType.IO_ASLINK:
                        index = ColorIndex.NET_COMMENT;
                        break;
                    case ConnectPointType.IO_MODBUS:
                        index = ColorIndex.COMPILE_WARNING;
                        break;
                    case ConnectPointType.AVDLINK:
                        index = ColorIndex.IONETWORK;
                        break;
                    case ConnectPointType.IO_CC_LINK_IE_TSN:
                        index = ColorIndex.CCLINKIETSN_LINK;
                        break;
                    default:
                        index = ColorIndex.BLACK;
                        break;
                }
                colorIndexes.Add(this.PartsAttributes.DataManager.GetColorInfo(index));
            }
            return colorIndexes;
        }
        #endregion

        #region ユニット設定情報
        /// <summary>ユニット設定情報を取得する。</summary>
        /// <returns>ユニット設定情報(ユニットがiQ-WORKS特殊ユニットでない場合はnull)</returns>
        public override ConfigInfo GetConfigInfo()
        {
            ConfigInfo ret = null;
            SCObject scObject = this.PartsAttributes.GetObject();
            ObjectType held = ObjectType.NON;
            int port = 0;
            // A unit not connected in the diagram yields null. The held type and port outputs are
            // needed only for this call and are discarded.
            if (!this.ConnectedDiagram(out held, out port))
            {
                return ret;
            }
            // A connected unit's configuration info pairs its unit-config ID with its object
            // reference ID.
            ret = new ConfigInfo(scObject.UnitConfigID, (uint)scObject.ObjectReferenceID);
            return ret;
        }
        #endregion

        #region IsReserved
        /// <summary>個数予約の可否を取得する</summary>
        /// <returns>true：個数予約可能/false：個数予約不可</returns>
        public bool IsReserved()
        {
            // The direct cast throws InvalidCastException for an object that is not an SCUnit. The
            // null check only catches a missing object.
            SCUnit scUnit = (SCUnit)this.PartsAttributes.SCObject;
            if (null == scUnit)
            {
                throw new NullReferenceException();
            }
            SCParameterUnit scParamUnit = scUnit.GetParameterInfo(ParameterType.FXV_PROFILE) as SCParameterUnit;
            if (null == scParamUnit)
            {
                throw new NullReferenceException();
            }
            (this.ShapeNode as BaseBitmap).bReserveFlag = scParamUnit.ReservationSetting; //個数コマンドの設定取得 true：個数予約可能/false：個数予約不可
            return scParamUnit != null && scParamUnit.ReservationSetting;
        }
        #endregion

        #region ショートカットメニュー取得処理
        /// <summary>ショートカットメニュー情報を取得する。</summary>
        /// <param name="menuID">メニューＩＤ</param>
        /// <returns>メニューの状態</returns>
        public override MenuStatus GetShortCutMenu(MenuKind menuID)
        {
            // Menu IDs outside the MenuKind enum are rejected before any state is read.
            if (!Enum.IsDefined(typeof(MenuKind), menuID))
            {
                throw new ArgumentOutOfRangeException();
            }
            MenuStatus ret = MenuStatus.Disable; // 初期値は全メニューが操作不可
            SCUnit sCUnit = this.PartsAttributes.GetObject() as SCUnit;
            Dictionary<uint, ObjectID> remoteBaseIDList;
            Dictionary<uint, ObjectID> remoteBasicIDList;

            // 処理種別によって初期化
            switch (menuID)
            {
                // Cutting from the base unit is offered only when the unit is attached to one,
                // meaning a base-unit object ID other than 0.
                case MenuKind.CUT_BASE_UNIT:
                    if (0 == sCUnit.ObjectIDOfBaseUnit)
                    {
                        ret = MenuStatus.Disable;
                    }
                    else
                    {
                        ret = MenuStatus.Enable;
                    }
                    break;

                case MenuKind.BUILD_PROFILE:
                    ret = MenuStatus.Enable;
                    break;

                // The unit-copy menu is disabled for BASIC_FXV_ETH units and enabled for every
                // other object type.
                case MenuKind.COPY_IMM_NEXT_UNIT:
                    if (sCUnit.ObjectType == ObjectType.BASIC_FXV_ETH)
                    {
                        ret = MenuStatus.Disable;
                    }
                    else
                    {
                        ret = MenuStatus.Enable;
                    }
                    break;

                case MenuKind.OPEN_UNIT_DIRECT_MODULES:
                    // This menu is enabled when at least one related configuration resolves to the
                    // Ethernet (ETHCONF) group. The AS-Link menu below uses the basic (BASICCONF)
                    // group from the same lookup instead.
                    this.GetRelationUnitConfigID(ParameterType.FXV_PROFILE, out remoteBaseIDList, out remoteBasicIDList);
                    if (0 < remoteBaseIDList.Count )
                    {
                        ret = MenuStatus.Enable;
                    }
                    break;

                case MenuKind.OPEN_CC_UNIT_DIRECT_MODULES:
                    // Enabled only when a CC-Link connection point has an FXV profile parameter at
                    // the same index with a non-zero related object ID.
                    if (this.CheckOpenUnitConfig(ConnectPointType.NETWORK_CCLINK))
                    {
                        ret = MenuStatus.Enable;
                    }
                    break;

                case MenuKind.OPEN_ASLINK_UNIT_DIRECT_MODULES:
                    this.GetRelationUnitConfigID(ParameterType.FXV_PROFILE, out remoteBaseIDList, out remoteBasicIDList);
                    if (0 < remoteBasicIDList.Count)
                    {
                        ret = MenuStatus.Enable;
                    }
                    break;

                default:                                    // その他は親クラスを使用する。
                    // Any menu not handled here keeps the base class's status.
                    ret = base.GetShortCutMenu(menuID);
                    break;
            }

            return ret;
        }
        #endregion

        /// <summary>接続ポイント型を取得する</summary>
        /// <param name="port">Port情報</param>
        /// <returns>ConnectPointType</returns>
        public override ConnectPointType GetConnectPointType(BaseConnectionPoint port)
        {
            // The base result is the fallback when no connection-point property exists or the
            // port's index lies outside the type array.
            ConnectPointType ret = base.GetConnectPointType(port);

            Node tmpNode = port.Container;
            int index = tmpNode.Ports.IndexOf(port);
            // The type list is read from the business service of the shape that owns the port,
            // which need not be this unit. The port's position in that node's port list selects
            // the entry.
            SCPropertyConnectionPoint sCPropertyConnectionPoint = ((IBaseShapeIF)tmpNode).BizService.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
            if (null != sCPropertyConnectionPoint)
            {
                // An index of -1, returned when the port is not in the list, fails the range test
                // and keeps the base result.
                if(index >= 0 && index < sCPropertyConnectionPoint.ConnectionTypeArray.Count)
                {
                    ret = sCPropertyConnectionPoint.ConnectionTypeArray[index];
                }
            }
            return ret;
        }

        /// <summary>ツールチップの付加詳細情報を取得する。</summary>
        /// <returns>ツールチップの付加詳細情報</returns>
        public virtual string GetToolTipPlusHint()
        {
            StringBuilder sb = new StringBuilder();

            // Returns an empty string when the unit has no profile property.
            ProfileFXVConfigUnitInfo profileInfo = this.PartsAttributes.GetProfileInfo() as ProfileFXVConfigUnitInfo;

            SCPropertyProfile prop = PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
            UInt32 power = 0;
            String ioString = String.Empty;
            if (prop != null)
            {
                // For a profile that has not been read or has only been applied, the IO point
                // count comes from the profile property. Otherwise it comes from the profile info
                // read from the definition.
                if (ProfileCondition.PROFILE_NOT_READ == prop.ProfileCondition || ProfileCondition.PROFILE_APPLY == prop.ProfileCondition)
                {
                    // CPU側から取込済み情報
                    if (power > 0)
                    {
                        sb.Append(ioString);
                        sb.Append(MSGResources.IDS_ALL_PARAGRAPH);
                        sb.Append(this.GetCurrentUintToString(power));
                        sb.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_CU1);// mA必要
                        sb.Append(MSGResources.IDS_ALL_PARAGRAPH);
                    }
                    // IO占有点数
                    if (prop.NumOfIO > 0)
                    {
                        sb.Append(MSGResources.IDS_TOOLTIP_IO_POINT); // IOポイント
                        sb.Append(MSGResources.IDS_ALL_PARAGRAPH);
                        sb.Append(prop.NumOfIO);
                        sb.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_IO1); // メモリ容量(入出力/内部リレー/特殊リレーの合計)
                        sb.Append(MSGResources.IDS_ALL_PARAGRAPH);
                    }
                }
                else
                {
                    // 定義ファイルからの情報
                    if (power > 0)
                    {
                        sb.Append(ioString);
                        sb.Append(MSGResources.IDS_ALL_PARAGRAPH);
                        sb.Append(this.GetCurrentUintToString(power));
                        sb.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_CU1);// mA必要
                        sb.Append(MSGResources.IDS_ALL_PARAGRAPH);
                    }
                    // In this branch the profile info is used without a null check, so it has to
                    // exist whenever the profile is in any state other than the two above.
                    if (profileInfo.NumOfIO > 0)// IO情報がある場合だけ表示 
                    {
                        sb.Append(MSGResources.IDS_TOOLTIP_IO_POINT); // IOポイント
                        sb.Append(MSGResources.IDS_ALL_PARAGRAPH);
                        sb.Append(profileInfo.NumOfIO);
                        sb.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_IO1); // メモリ容量(入出力/内部リレー/特殊リレーの合計)
                        sb.Append(MSGResources.IDS_ALL_PARAGRAPH);
                    }
                }
            }

            return sb.ToString();
        }

        #region 接続点配置情報

        /// <summary>接続点の配置を生成します。</summary>
        protected override void CreateConnectionPointLayout()
        {
            // Nothing is laid out for a non-bitmap node, and CreateConnections is not called when
            // the computed point count is 0.
            BaseBitmap tmpBitmap = this.ShapeNode as BaseBitmap;
            if (tmpBitmap != null)
            {
                List<ConnectionPointLayout> layout = new List<ConnectionPointLayout>();
                ProfileFXVConfigUnitInfo profileInfo = this.PartsAttributes.GetProfileInfo() as ProfileFXVConfigUnitInfo;

                // 接続点登録情報
                SCPropertyProfile prop = PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
                int held = 0;
                // The profile property is used without a null check, so it has to exist here. In
                // the not-read or applied states, the point count equals the number of connection
                // points already recorded on the object.
                if (ProfileCondition.PROFILE_NOT_READ == prop.ProfileCondition || ProfileCondition.PROFILE_APPLY == prop.ProfileCondition)
                {
                    SCPropertyConnectionPoint sCPropertyConnectionPoint = PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
                    if (sCPropertyConnectionPoint != null)
                    {
                        held = sCPropertyConnectionPoint.ConnectionPointArray.Count;
                    }
                }
                else
                {
                    // Otherwise there is one point per network-interface group. If any group names
                    // CCLinkIEField, CCLinkIETSN or ASLINK, the count drops to 0 and no ports are
                    // created. The break leaves only the inner loop, but later groups never raise
                    // the count again.
                    held = profileInfo.NetworkIFArray.Count;

                    foreach (List<String> listTmp in profileInfo.NetworkIFArray)
                    {
                        foreach (String tmp in listTmp)
                        {
                            if ("CCLinkIEField".Equals(tmp) == true)
                            {
                                held = 0;
                                break;
                            }
                            else if ("CCLinkIETSN".Equals(tmp) == true)
                            {
                                held = 0;
                                break;
                            }
                            else if ("ASLINK".Equals(tmp) == true)
                            {
                                held = 0;
                                break;
                            }
                        }
                    }
                }
                // Point 0 sits 32 px down from the right edge. Each later point is 32 px below the
                // one before. Example: index 1 gives index_1 = 8, offH_3 = 32 and offset 64. Index
                // 2 gives index_1 = 24, offH_3 = 64 and offset 96. Every point sits 8 px in from
                // the shape's right side.
                for (int index = 0; held > index; index++)
                {
                    ConnectionPointLayout connectionPoint = new ConnectionPointLayout();

                    if (index == 0)
                    {
                        // 通信ポイント
                        connectionPoint.PositionType = Syncfusion.Windows.Forms.Diagram.Position.RIGHT_TOP;   // 右上
                        float sizeW = this.ShapeNode.BoundingRectangle.Size.Width - 8;       // Shapeのサイズを格納
                        float offH = 32;
                        connectionPoint.Offset = new SizeF(sizeW, offH); // オフセット
                    }
                    else
                    {
                        // 入出力ポイント
                        connectionPoint.PositionType = Syncfusion.Windows.Forms.Diagram.Position.RIGHT_TOP;   // 右上
                        float sizeW = this.ShapeNode.BoundingRectangle.Size.Width - 8;  // Shapeのサイズを格納
                        int index_1 = 8 + ((index - 1) * 16);
                        float offH_3 = (2 * index_1) + 16;
                        float offH_2 = 32 + offH_3;
                        connectionPoint.Offset = new SizeF(sizeW, offH_2); // オフセット
                    }
                    // Each point accepts a single connection.
                    connectionPoint.ConnectionsLimit = 1;
                    layout.Add(connectionPoint);
                }

                if (layout.Count > 0)
                {
                    tmpBitmap.CreateConnections(layout);
                }
            }
        }
        #endregion

        #region ConnectionPoint設定

        /// <summary>接続ポイント情報プロパティを作成する。</summary>
        protected virtual void CreateConnectionPoint()
        {
            // The property array is replaced only when the node has ports and the unit info
            // provides a property list. Otherwise the previous array stays in place.
            List<ConnectionPointProperty> connPoints = new List<ConnectionPointProperty>();
            if (this.ShapeNode.Ports.Count > 0)
            {
                List<ConnectionPointProperty> tmpConnPointList = this.PartsAttributes.SpecificUnitInfo.ConnectionPointProperties;

                if (null != tmpConnPointList)
                {
                    // The unit-info property list is indexed by port position, so it needs an
                    // entry for each port.
                    for (int index = 0; this.ShapeNode.Ports.Count > index; index++)
                    {
                        // Ports that do not display parameters get no label entry, so the
                        // resulting array can be shorter than the port list.
                        if (this.IsParameterDisplayUnit(true, index) == false)
                        {
                            continue;
                        }

                        ConnectionPointProperty connectionPointProperty = new ConnectionPointProperty();
                        SCParameterUnit sCParameterUnit = this.PartsAttributes.SCObject.GetParameterInfo(ParameterType.FXV_PROFILE, index) as SCParameterUnit;
                        // When no FXV profile parameter exists at this port index, the label shows
                        // station number 1. The label is the station prefix, a paragraph break and
                        // then the number.
                        uint stationNoTmp = 1;
                        if (!(sCParameterUnit == null))
                        {
                            stationNoTmp = sCParameterUnit.StationNo;
                        }
                        StringBuilder stationNoString = new StringBuilder();
                        stationNoString.Append(MSGResources.IDS_PREFIX_STATION_NO);
                        stationNoString.Append(MSGResources.IDS_ALL_PARAGRAPH);
                        stationNoString.Append(stationNoTmp.ToString());

                        connectionPointProperty = new ConnectionPointProperty();
                        connectionPointProperty.PointType = PointType.NETWORK;
                        connectionPointProperty.PointIndex = 1;
                        connectionPointProperty.LabelOffset = tmpConnPointList[index].LabelOffset;									//ラベルのオフセット値
                        connectionPointProperty.StationNoString = stationNoString.ToString();
                        // Label visibility follows the option setting at build time, so changing
                        // that option takes effect only when this method runs again.
                        connectionPointProperty.Visible = this.OptionInfo.ShowParameterInfo;

                        connPoints.Add(connectionPointProperty);
                    }
                    this.ConnectionPointPropertyArray = connPoints;
                }
            }
        }

        /// <summary>パラメータ情報を表示するユニットか判定する。</summary>
        /// <param name="bPointCheck">ポイントチェックの可否</param>
        /// <param name="iIndex">ポイント番号</param>
        /// <returns>true：パラメータ情報表示ユニット/false：パラメータ情報非表示ユニット</returns>
        public virtual bool IsParameterDisplayUnit(bool bPointCheck, int iIndex)
        {
            // Returns true for the first type that is neither AVDLINK nor MODBUS, and for CC-Link
            // types only when HasCCLinkUnit is true. AVDLINK stops the scan with false. MODBUS
            // entries, and CC-Link entries without a CC-Link unit, are skipped. An empty list
            // gives false. Example: [MODBUS, USB] gives true, and [MODBUS, AVDLINK] gives false.
            bool bret = false;
            int index = -1;

            SCPropertyConnectionPoint sCPropertyConnectionPoint = this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
            if (null == sCPropertyConnectionPoint)
            {
                foreach (List<NetworkType> list in this.PartsAttributes.GetConnectableNetworkTypes())
                {
                    ++index;

                    //処理量を減らすためにチェック時の関数初期指定
                    if (bPointCheck == true && index != iIndex)
                    {
                        continue;
                    }

                    // Groups with no network type are skipped, although their position still
                    // counts toward the index.
                    if (list.Count > 0)
                    {
                        // CCリンクパラメータ情報を登録するCC-LINK接続ポイントの場合
                        if (list[0] == NetworkType.ECC_IE_FIELD)
                        {
                            if (this.HasCCLinkUnit() == false)
                            {
                                continue;
                            }
                            bret = true;
                            break;
                        }
                            // 入出力ポイントの場合
                        else if (list[0] == NetworkType.AVDLINK)
                        {
                            bret = false;
                            break;
                        }
                            // 接続ポイントなし、通常FXVポイントの場合
                        else if (list[0] != NetworkType.MODBUS)
                        {
                            bret = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                // This branch applies the same rules to the declared connection types.
                foreach (ConnectPointType type in sCPropertyConnectionPoint.ConnectionTypeArray)
                {
                    ++index;

                    //処理量を減らすためにチェック時の関数初期指定
                    if (bPointCheck == true && index != iIndex)
                    {
                        continue;
                    }

                    // CCリンクパラメータ情報を登録するCC-LINK接続ポイントの場合
                    if (ConnectPointType.NETWORK_CCLINK == type)
                    {
                        if (this.HasCCLinkUnit() == false)
                        {
                            continue;
                        }
                        bret = true;
                        break;
                    }

                    // 入出力ポイントの場合
                    else if (ConnectPointType.AVDLINK == type)
                    {
                        bret = false;
                        break;
                    }

                    // 接続ポイントなし、通常FXVポイントの場合
                    else if (ConnectPointType.MODBUS != type)
                    {
                        bret = true;
                        break;
                    }
                }
            }
            return bret;
        }
        #endregion

        /// <summary>単一CCリンクユニットエディター起動の可否</summary>
        /// <param name="connectPointType">接続ポイント型</param>
        /// <returns>true：起動可/false：起動不可</returns>
        private bool CheckOpenUnitConfig(ConnectPointType connectPointType)
        {
            // Returns true for the first connection point of the requested type whose FXV profile
            // parameter at the same index has a non-zero related object ID. It returns false when
            // there is no property or no match.
            SCPropertyConnectionPoint sCPropertyConnectionPoint = this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
            if (null != sCPropertyConnectionPoint)
            {
                for (int i = 0; i < sCPropertyConnectionPoint.ConnectionTypeArray.Count; i++)
                {
                    if (sCPropertyConnectionPoint.ConnectionTypeArray[i] == connectPointType)
                    {
                        SCParameterUnit paramter = this.PartsAttributes.SCObject.GetParameterInfo(ParameterType.FXV_PROFILE, i) as SCParameterUnit;
                        if (null != paramter && 0 != paramter.RelatioinObjectID)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>CCリンクユニット配下の存在の可否</summary>
        /// <returns>true：存在/false：非存在</returns>
        protected bool HasCCLinkUnit()
        {
            // Both CC-Link and CC-Link IE TSN points count here. As in CheckOpenUnitConfig, the
            // parameter at the same index must have a non-zero related object ID.
            SCPropertyConnectionPoint sCPropertyConnectionPoint = this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
            if (null != sCPropertyConnectionPoint)
            {
                for (int i = 0; i < sCPropertyConnectionPoint.ConnectionTypeArray.Count; i++)
                {
                    ConnectPointType type = sCPropertyConnectionPoint.ConnectionTypeArray[i];
                    if (type == ConnectPointType.NETWORK_CCLINK ||
                        type == ConnectPointType.NETWORK_CCLINK_IE_TSN)
                    {
                        SCParameterUnit paramter = this.PartsAttributes.SCObject.GetParameterInfo(ParameterType.FXV_PROFILE, i) as SCParameterUnit;
                        if (null != paramter && 0 != paramter.RelatioinObjectID)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }


        /// <summary>関連情報の取得</summary>
        /// <param name="lParameterType">パラメータタイプ</param>
        /// <param name="dicRelatioinEtherID">関連ユニットコンフィグ ID(イーサネットベース)</param>
        /// <param name="dicRelatioinBasicID">関連ユニットコンフィグ ID(バスベース)</param>
        public void GetRelationUnitConfigID(
                                            ParameterType lParameterType,
                                            out Dictionary<UInt32, ObjectID> dicRelatioinEtherID,
                                            out Dictionary<UInt32, ObjectID> dicRelatioinBasicID)
        {
            // Both dictionaries are created before any early return, so callers always get
            // non-null, possibly empty, results.
            dicRelatioinEtherID = new Dictionary<uint, ObjectID>();
            dicRelatioinBasicID = new Dictionary<uint, ObjectID>();

            // Without a BaseModel root, the configuration types cannot be looked up and both
            // results stay empty.
            BaseModel modelTmp = this.ShapeNode.Root as BaseModel;
            if (null == modelTmp)
            {
                return;
            }

            SCObject sCObject = this.PartsAttributes.GetObject();
            if (null == sCObject)
            {
                return;
            }

            Int32 iCount = sCObject.GetParameterCount();
            for (int i = 0; i < iCount; i++)
            {
                SCParameterUnit sCParameterUnit = sCObject.GetParameterInfo(lParameterType, i) as SCParameterUnit;
                if (null == sCParameterUnit)
                {
                    continue;
                }
                // Each parameter contributes up to two relations, and a zero ID means none. If
                // both IDs in one parameter are equal, the second Add throws ArgumentException.
                Dictionary<UInt32, ObjectID> objectTmp = new Dictionary<uint, ObjectID>();
                if (sCParameterUnit.RelatioinObjectID != 0)
                {
                    objectTmp.Add(sCParameterUnit.RelatioinObjectID, sCParameterUnit.RelationUnitConfigID);
                }
                if (sCParameterUnit.RelatioinObjectID2 != 0)
                {
                    objectTmp.Add(sCParameterUnit.RelatioinObjectID2, sCParameterUnit.RelationUnitConfigID2);
                }

                foreach (KeyValuePair<uint, ObjectID> tmp in objectTmp)
                {
                    SystemConfigTypeEventArgs arg = new SystemConfigTypeEventArgs();
                    arg.SystemConfigID = tmp.Value;
                    // The diagram control reports the configuration type for each unit-config ID.
                    // Only ETHCONF and BASICCONF results are kept, and any other type is dropped.
                    modelTmp.UserControlDiagram.GetSystemConfigType(arg);

                    if (ObjectType.ETHCONF == arg.ObjectType)
                    {
                        // An object ID that appears in more than one parameter makes this Add
                        // throw ArgumentException.
                        dicRelatioinEtherID.Add(tmp.Key, tmp.Value);
                    }
                    else if (ObjectType.BASICCONF == arg.ObjectType)
                    {
                        dicRelatioinBasicID.Add(tmp.Key, tmp.Value);
                    }
                }
            }
        }
        /// <summary>
        /// Empty hook. UpdateNodeBySCObject calls it last, after the station labels have been
        /// rebuilt.
        /// </summary>
        public virtual void DispStationNo()
        { }
    }
}
