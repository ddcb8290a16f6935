/*
 * Links a CPU unit on the diagram to its SCLCPUUnit data object and keeps the bitmap node's label,
 * images, port colours, connection-point labels, tooltip and context menu in step with that
 * object. InitializeNode builds the node once, and ChangeProperty and UpdateNodeBySCObject rebuild
 * the same label, image and connection-point pieces later. All methods read the shared
 * PartsAttributes (SC object, data manager, shared unit info) and write to ShapeNode.
 * CreateConnectionPoint must run before SetParameterInfoByOffset, because it replaces
 * ConnectionPointPropertyArray, which that call consumes. Behaviour branches mostly on the CPU
 * type, the project name and the display-unit property.
 */
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Text;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.BizServices
{

    /// <summary>
	/// CPUユニットクラス
	/// </summary>
	[Serializable]
    public class PartsCPUUnit : BasePartsUnit
    {
        #region------ [CONSTRUCTOR] ------
        /// <summary>
        /// CONSTRUCTOR
        /// </summary>
        public PartsCPUUnit()
            : base()
        {
        }

        /// <summary>
        /// CONSTRUCTOR
        /// </summary>
        /// <param name="src">コピー元のオブジェクト</param>
        public PartsCPUUnit(PartsCPUUnit src) : base(src)
        {
        }

        /// <summary>
        /// Deserialize時に使用します。
        /// </summary>
        /// <param name="info">型指定したシリアル化済オブジェクトのすべてのデータを格納するのに必要な情報を保持する SerializationInfo。</param>
        /// <param name="context">コンテキストを含んでいて、シリアル化したオブジェクトの転送元および転送先を示す StreamingContext 構造体。</param>
        protected PartsCPUUnit(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// クローンを作成します。
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The copy is only as deep as the base copy constructor makes it, because this class
            // adds no fields of its own.
            return new PartsCPUUnit(this);
        }
        #endregion

        #region ------ [PUBLIC] ------
        /// <summary>
        /// ノードの初期化を行う
        /// </summary>
        /// <param name="isReLoad">再読み込みかどうか</param>
        public override void InitializeNode(bool isReLoad)
        {
            // The base setup runs before the type check, so a wrong SC object or node type throws
            // only after the base has already initialised the node.
            base.InitializeNode(isReLoad);

            //SCオブジェクトがSCLCPUUnitでなければ起動できない
            if (!(this.PartsAttributes.GetObject() is SCLCPUUnit) || !((ShapeNode) is BaseBitmap))
            {
                // Every later cast in this method to SCLCPUUnit or BaseBitmap depends on this
                // guard having passed.
                throw new System.InvalidOperationException();
            }

            // The order matters here: the label and image are set before CreatePortsLayout, and
            // ChangeColor runs last so it colours whatever ports the layout step left on the node.
            this.CreateUnitLabelstring();
            ShapeNode.DrawPorts = true;
            this.SetImage();
            this.CreatePortsLayout();
            this.ChangeColor();

            // This cannot be null here, because the guard above has already required ShapeNode to
            // be a BaseBitmap.
            BaseBitmap tempBaseBitmap = ((ShapeNode) as BaseBitmap);
            // The L02_SC and RnSF_SC CPU types skip this step, so their
            // ConnectionPointPropertyArray keeps whatever value it already had.
            if (!this.IsL02SCPU())
            {
                // This builds a fresh ConnectionPointPropertyArray, which the next line
                // immediately pushes onto the bitmap node.
                this.CreateConnectionPoint();
                tempBaseBitmap.SetParameterInfoByOffset(this.ConnectionPointPropertyArray);
            }

            tempBaseBitmap.InitialText = MSGResources.IDS_UNIT_FRAME_CPU;

            // A connect list with zero or one entries is replaced by a new list that holds only
            // this object's ObjectID. For example, an empty list or a single entry 7 becomes
            // [ObjectID], while a list of two or more IDs is left unchanged.
            if (((SCLCPUUnit)((IBaseShapeIF)ShapeNode).BizService.PartsAttributes.GetObject()).ConnectArray.Count <= 1)
            {
                List<uint> tempArray = new List<uint>();
                tempArray.Add(((IBaseShapeIF)ShapeNode).BizService.PartsAttributes.ObjectID);
                ((SCLCPUUnit)((IBaseShapeIF)ShapeNode).BizService.PartsAttributes.GetObject()).ConnectArray = tempArray;

            }
        }

        /// <summary>
        /// ユニット画像に表示するラベルの文字列の生成
        /// </summary>
        public override void CreateUnitLabelstring()
        {
            // Only BaseBitmapImage nodes carry InfoDisplayText, so for any other node the method
            // returns without touching the label.
            BaseBitmapImage baseBitmapImage = (ShapeNode) as BaseBitmapImage;
            if (baseBitmapImage == null)
            {
                return;
            }

            string unitname = this.PartsAttributes.GetObject().ObjectName;

            // The display-unit property may be absent. In that case the as-cast yields null and
            // the first branch below handles it.
            SCPropertyDisplayUnit tempDisplayUnit = this.PartsAttributes.GetObject().GetPropertyInfo(PropertyType.EPROPERTYDISPLAYUNIT) as SCPropertyDisplayUnit;

            StringBuilder sb = new StringBuilder();

            // Without a display-unit property the label is the object name, followed by
            // GetObjectID() only when ObjectID is nonzero. An object whose ObjectID is 0 therefore
            // shows just its name.
            if (tempDisplayUnit == null)
            {
                sb.Append(unitname);
                if (this.PartsAttributes.GetObject().ObjectID != 0)
                {
                    sb.Append(this.GetObjectID());
                }

                baseBitmapImage.InfoDisplayText = sb.ToString();
                return;
            }

            //ディスプレイ設定を「ユニットとの混載を可能」にしていない場合
            if (!tempDisplayUnit.Mount)
            {
                sb.Append(unitname);
                if (this.PartsAttributes.GetObject().ObjectID != 0)
                {
                    sb.Append(this.GetObjectID());
                }
            }
            else
            {//ディスプレイ設定を「ユニットとの混載を可能」にしている場合
                // The display unit's kind name comes from the data manager, keyed by DISPUNIT and
                // the DisplayUnitType value cast to int.
                string tempSelectedUnoName = this.PartsAttributes.DataManager.GetKindName(ObjectType.DISPUNIT, (int)tempDisplayUnit.DisplayUnitType);

                sb.Append(unitname);
                if (this.PartsAttributes.GetObject().ObjectID != 0)
                {
                    sb.Append(this.GetObjectID());
                }

                // The kind name goes after an IDS_ALL_PARAGRAPH separator and is wrapped between
                // the FROM_KAKKO and TO_KAKKO resources.
                sb.Append(MSGResources.IDS_ALL_PARAGRAPH);

                sb.Append(MSGResources.IDS_ALL_FROM_KAKKO);
                sb.Append(tempSelectedUnoName);
                sb.Append(MSGResources.IDS_ALL_TO_KAKKO);
            }

            baseBitmapImage.InfoDisplayText = sb.ToString();
        }

        /// <summary>
        /// ツールチップヒントを取得する。
        /// </summary>
        /// <returns></returns>
        public override string GetToolTipHint()
        {
            // Each tooltip entry is a label resource, then IDS_ALL_PARAGRAPH, then a value and
            // another separator. The trailing separator is trimmed at the end by
            // DeleteEndOfLineParagraph.
            StringBuilder ret = new StringBuilder();
            // The shared unit info must be a SharedUnitListAllInfo. Otherwise the check below
            // throws NullReferenceException before any text is built.
            SharedUnitListAllInfo tempSharedUnitListAllInfo = this.PartsAttributes.SharedUnitInfo as SharedUnitListAllInfo;

            SCPropertyDisplayUnit tempDisplayUnit = this.PartsAttributes.GetObject().GetPropertyInfo(PropertyType.EPROPERTYDISPLAYUNIT) as SCPropertyDisplayUnit;

            if (tempSharedUnitListAllInfo == null)
            {
                throw new System.NullReferenceException();
            }

            SCBaselessCPUUnit tempCPUUnit = this.PartsAttributes.GetObject() as SCBaselessCPUUnit;
            // The extend property is read from SCObject here, while the display-unit property
            // comes from GetObject().
            SCPropertyExtend tempExtend = this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYEXTEND) as SCPropertyExtend;

            ret.Append(MSGResources.IDS_TOOLTIP_TYPENAME);
            ret.Append(MSGResources.IDS_ALL_PARAGRAPH);
            ret.Append(this.PartsAttributes.UnitTypeName);
            ret.Append(MSGResources.IDS_ALL_PARAGRAPH);

            ret.Append(MSGResources.IDS_TOOLTIP_OBJECTNAME);
            ret.Append(MSGResources.IDS_ALL_PARAGRAPH);
            ret.Append(this.PartsAttributes.GetObject().ObjectName);

            // Unlike the node label, the tooltip appends the object ID even when ObjectID is 0,
            // and adds no separator between name and ID.
            ret.Append(this.GetObjectID());
            ret.Append(MSGResources.IDS_ALL_PARAGRAPH);

            // The project line appears only when the CPU object has a non-empty ProjectName.
            if (!string.IsNullOrEmpty(tempCPUUnit.ProjectName))
            {
                //プロジェクト名
                ret.Append(MSGResources.IDS_TOOLTIP_PROJECT);
                ret.Append(MSGResources.IDS_ALL_PARAGRAPH);
                ret.Append(tempCPUUnit.ProjectName);
                ret.Append(MSGResources.IDS_ALL_PARAGRAPH);
            }

            // The Ethernet and CC-Link IEF Basic lines each appear only when their unit ID is
            // nonzero. The name shown is whatever DataPropertyInfo.DataName holds after the
            // diagram's GetDataMateProperty has processed the ConfigInfo built from the config ID
            // and unit ID.
            if (tempExtend != null)
            {
                //イーサネットユニットパラメータ
                uint ethernetUnitID = tempExtend.GetEthernetUnitID();
                if (ethernetUnitID != 0)
                {
                    ConfigInfo tempConfigInfo = new ConfigInfo(tempExtend.GetEthernetConfigID(), ethernetUnitID);
                    ConfigInfoEventArgs tempArgs = new ConfigInfoEventArgs();
                    tempArgs.ConfigrationInfo = tempConfigInfo;

                    ((BaseModel)ShapeNode.Root).UserControlDiagram.GetDataMateProperty(tempArgs);

                    ret.Append(MSGResources.IDS_TOOLTIP_ETHERNET_COMPOSTION_NAME);
                    ret.Append(MSGResources.IDS_ALL_PARAGRAPH);
                    ret.Append(tempArgs.DataPropertyInfo.DataName);
                    ret.Append(MSGResources.IDS_ALL_PARAGRAPH);


                }

                //CC-Link IEFユニットパラメータ
                uint ccBasicUnitID = tempExtend.GetCCIEFBasicUnitID();
                if (ccBasicUnitID != 0)
                {
                    ConfigInfo tempConfigInfo = new ConfigInfo(tempExtend.GetCCIEFBasicConfigID(), ccBasicUnitID);
                    ConfigInfoEventArgs tempArgs = new ConfigInfoEventArgs();
                    tempArgs.ConfigrationInfo = tempConfigInfo;

                    ((BaseModel)ShapeNode.Root).UserControlDiagram.GetDataMateProperty(tempArgs);

                    ret.Append(MSGResources.IDS_TOOLTIP_CCIEFBASIC_COMPOSTION_NAME);
                    ret.Append(MSGResources.IDS_ALL_PARAGRAPH);
                    ret.Append(tempArgs.DataPropertyInfo.DataName);
                    ret.Append(MSGResources.IDS_ALL_PARAGRAPH);
                }
            }

            // The current-consumption line takes one of three forms. With the display unit mounted
            // it shows the DISPLAY shared value; otherwise it shows the total ConsumptionCurrent
            // when CanMount is false, or the OFF_DISPLAY value when CanMount is true. Every form
            // ends with the CU1 unit resource.
            if (tempDisplayUnit != null && tempDisplayUnit.Mount)
            {
                ret.Append(MSGResources.IDS_TOOLTIP_CURRENT_CONSUMPTION_ON_DISPLAYUNIT);
                ret.Append(MSGResources.IDS_ALL_PARAGRAPH);
                ret.Append(GetCurrentUintToString(tempSharedUnitListAllInfo.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.DISPLAY).NumericValue));
                ret.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_CU1);
                ret.Append(MSGResources.IDS_ALL_PARAGRAPH);
            }
            else
            {
                if (!CanMount())
                {
                    ret.Append(MSGResources.IDS_TOOLTIP_CURRENT_CONSUMPTION);
                    ret.Append(MSGResources.IDS_ALL_PARAGRAPH);
                    ret.Append(GetCurrentUintToString(tempSharedUnitListAllInfo.ConsumptionCurrent));
                }
                else
                {
                    ret.Append(MSGResources.IDS_TOOLTIP_CURRENT_CONSUMPTION_OFF_DISPLAYUNIT);
                    ret.Append(MSGResources.IDS_ALL_PARAGRAPH);
                    uint displayConsumptionCurrent = tempSharedUnitListAllInfo.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.OFF_DISPLAY).NumericValue;
                    ret.Append(GetCurrentUintToString(displayConsumptionCurrent));
                }
                ret.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_CU1);
                ret.Append(MSGResources.IDS_ALL_PARAGRAPH);
            }

            // The I/O point count is always shown, followed by the IO1 unit resource.
            ret.Append(MSGResources.IDS_TOOLTIP_IO_POINT);
            ret.Append(MSGResources.IDS_ALL_PARAGRAPH);
            ret.Append(tempSharedUnitListAllInfo.IoPoint);
            ret.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_IO1);
            ret.Append(MSGResources.IDS_ALL_PARAGRAPH);

            // The two occupation lines are checked independently. The I/O-side line is hidden only
            // for QR_IEF_DUAL, and the CC-Link line is shown only for L06_DUAL and L26_DUAL.
            if (!this.HasCCLinkIEFParameter())
            {
                ret.Append(MSGResources.IDS_TOOLTIP_IO_OCCUPATION_POINT_IN_IO);
                ret.Append(MSGResources.IDS_ALL_PARAGRAPH);
                ret.Append(tempSharedUnitListAllInfo.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.IO).NumericValue.ToString());
                ret.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_IO1);
                ret.Append(MSGResources.IDS_ALL_PARAGRAPH);
            }

            if (this.HasCCLinkParameter())
            {
                ret.Append(MSGResources.IDS_TOOLTIP_IO_OCCUPATION_POINT_IN_CCLINK);
                ret.Append(MSGResources.IDS_ALL_PARAGRAPH);
                ret.Append(tempSharedUnitListAllInfo.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.CC_LINK).NumericValue.ToString());
                ret.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_IO1);
                ret.Append(MSGResources.IDS_ALL_PARAGRAPH);
            }

            // The display-unit kind name is listed only when the display unit is mounted, using
            // the same lookup as the node label.
            if (tempDisplayUnit != null && tempDisplayUnit.Mount)
            {
                string displayUnitName = this.PartsAttributes.DataManager.GetKindName(ObjectType.DISPUNIT, (int)tempDisplayUnit.DisplayUnitType);
                ret.Append(MSGResources.IDS_TOOLTIP_DISPLAYUNIT);
                ret.Append(MSGResources.IDS_ALL_PARAGRAPH);
                ret.Append(displayUnitName);
                ret.Append(MSGResources.IDS_ALL_PARAGRAPH);
            }

            // The comment text is appended last, so the trailing-separator trim applies to the
            // comment's end as well.
            ret.Append(this.GetToolTipHintComment());

            return this.DeleteEndOfLineParagraph(ret.ToString());
        }


        public override syroBex.Navigator.Config.MSFData.MenuStatus GetShortCutMenu(syroBex.Navigator.Config.Utility.MenuKind menuID)
        {
            SCBaselessCPUUnit tempBaselessCPUUnit = this.PartsAttributes.GetObject() as SCBaselessCPUUnit;
            // Any case below that does not set a status leaves the item disabled and unchecked.
            MenuStatus menuStatus = MenuStatus.DISABLE_AND_UNCHECK;
            SCPropertyExtend tempExtend = this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYEXTEND) as SCPropertyExtend;
            // This switch decides each context-menu item. Copy is always enabled, and any menu not
            // listed here falls through to the base class.
            switch (menuID)
            {
                case MenuKind.MENU_CPY:
                    menuStatus = MenuStatus.ENABLE_AND_UNCHECK;
                    break;
                case MenuKind.MENU_GUPT:
                    if (this.CanMount())
                    {
                        menuStatus = MenuStatus.ENABLE_AND_UNCHECK;
                    }
                    break;
                // This item is enabled only while no project is assigned, which is the inverse of
                // the project menus below.
                case MenuKind.MENU_DET:
                    if (string.IsNullOrEmpty(tempBaselessCPUUnit.ProjectName))
                    {
                        menuStatus = MenuStatus.ENABLE_AND_UNCHECK;
                    }
                    else
                    {
                        menuStatus = MenuStatus.DISABLE_AND_UNCHECK;
                    }
                    break;
                // The project operations share one rule: they are enabled only when ProjectName is
                // non-empty.
                case MenuKind.MENU_PROJNEW:
                case MenuKind.MENU_PROJOPN:
                case MenuKind.MENU_PROJSAV:
                case MenuKind.MENU_PROJIMP:
                case MenuKind.MENU_PROJEXP:
                case MenuKind.MENU_PROJASN:
                    if (string.IsNullOrEmpty(tempBaselessCPUUnit.ProjectName))
                    {
                        menuStatus = MenuStatus.DISABLE_AND_UNCHECK;
                    }
                    else
                    {
                        menuStatus = MenuStatus.ENABLE_AND_UNCHECK;
                    }
                    break;
                // Project deployment also requires an L06_DUAL or L26_DUAL CPU type. Any other
                // type leaves the item disabled even when a project exists.
                case MenuKind.MENU_PROJDEP:
                    if (this.HasCCLinkParameter())
                    {
                        if (string.IsNullOrEmpty(tempBaselessCPUUnit.ProjectName))
                        {
                            menuStatus = MenuStatus.DISABLE_AND_UNCHECK;
                        }
                        else
                        {
                            menuStatus = MenuStatus.ENABLE_AND_UNCHECK;
                        }
                    }
                    break;
                case MenuKind.MENU_FIL:
                    if (HasCCLinkUnit())
                    {
                        menuStatus = MenuStatus.ENABLE_AND_UNCHECK;
                    }

                    break;

                // Each parameter-copy item is enabled only when the extend property exists and its
                // unit ID for that network is nonzero.
                case MenuKind.MENU_ETHERNETPARAMCOPY:
                    if (tempExtend != null && tempExtend.GetEthernetUnitID() != 0)
                    {
                        menuStatus = MenuStatus.ENABLE_AND_UNCHECK;
                    }
                    break;
                case MenuKind.MENU_CCIEFFIELDPARAMCOPY:
                    if (tempExtend != null && tempExtend.GetCCIEFieldUnitID() != 0)
                    {
                        menuStatus = MenuStatus.ENABLE_AND_UNCHECK;
                    }
                    break;
                case MenuKind.MENU_CCIEFBASICPARAMCOPY:
                    if (tempExtend != null && tempExtend.GetCCIEFBasicUnitID() != 0)
                    {
                        menuStatus = MenuStatus.ENABLE_AND_UNCHECK;
                    }
                    break;

                default:
                    menuStatus = base.GetShortCutMenu(menuID);
                    break;
            }

            return menuStatus;
        }
        /// <summary>
        /// オプションで属性が変更された場合
        /// に呼び出される処理
        /// </summary>
        public override void ChangeProperty()
        {
            // This refreshes the label, image and connection points, but not the port layout or
            // colours, which only InitializeNode and ChangeColor set.
            this.CreateUnitLabelstring();
            this.SetImage();

            if (!this.IsL02SCPU())
            {
                this.CreateConnectionPoint();

                (this.ShapeNode as BaseBitmap).SetParameterInfoByOffset(this.ConnectionPointPropertyArray);
            }
        }

        /// <summary>
        /// ポートカラーを変更する
        /// </summary>
        public override void ChangeColor()
        {
            // Each port's line colour comes from GetColorIndexes at that port's position, so that
            // list must hold at least as many entries as there are ports. The fill uses the same
            // colour only when the port's first connection belongs to a branch line with both ends
            // attached; otherwise the port gets COLOR_EMPTY_PORT.
            int axisPointNo = 0;
            ColorInfo tempColor;
            bool hasLine = false;

            List<ColorInfo> tmpIndexes = this.GetColorIndexes();

            int index = 0;
            foreach (ConnectionPoint tempPort in ShapeNode.Ports)
            {
                index = ShapeNode.Ports.IndexOf(tempPort);

                tempColor = (ColorInfo)tmpIndexes[index];
                tempPort.LineStyle.LineColor = tempColor.Color;
                if (tempPort.Connections.Count > 0)
                {
                    // Only the first connection on a port is inspected, so any further connections
                    // never affect the fill colour.
                    Node tempNode = tempPort.Connections[0].Container as Node;
                    if (tempNode != null && ((IBaseShapeIF)tempNode).BizService is BasePartsBranchLine && ((ConnectorBase)tempNode).TailEndPoint != null && ((ConnectorBase)tempNode).HeadEndPoint != null)
                    {
                        this.ShapeNode.Ports[axisPointNo].FillStyle.ForeColor = tempColor.Color;
                        hasLine = true;
                    }
                }
                if (!hasLine)
                {
                    this.ShapeNode.Ports[axisPointNo].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
                }
                // The flag is reset for every port, so one attached port cannot colour the next
                // one.
                hasLine = false;
                axisPointNo++;
            }
        }

        /// <summary>
        /// 削除時に必要なNodeのコレクションを取得する。
        /// </summary>
        /// <returns></returns>
        public override NodeCollection GetDeleteNodes()
        {
            // The base collection is extended with the connection nodes that implement
            // IBasePartsShapeIF, plus each one's Pair when it is set. Connection nodes of any
            // other type are not added.
            NodeCollection nodeCollection = base.GetDeleteNodes();
            
            foreach (Node node in this.GetConnectionNodes())
            {
                IBasePartsShapeIF partsShapeIf = node as IBasePartsShapeIF;
                if (partsShapeIf != null)
                {
                    nodeCollection.Add(node);
                }

                if (partsShapeIf != null && partsShapeIf.Pair != null)
                {
                    nodeCollection.Add(partsShapeIf.Pair);
                }
            }

            return nodeCollection;
        }

        /// <summary>
        /// イメージの設定
        /// </summary>
        public override void SetImage()
        {
            // A missing node type, data manager or bitmap raises NullReferenceException
            // explicitly. When that happens, the images and styling of the node stay unchanged.
            Bitmap defultBitmap = null, unitDataBitmap = null;
            BaseBitmapImage baseBitmapImage = (ShapeNode) as BaseBitmapImage;
            AbstractDataManager dataManager = this.PartsAttributes.DataManager;

            if (baseBitmapImage == null || dataManager == null)
            {
                throw new System.NullReferenceException();
            }

            this.GetUnitBitmap(out defultBitmap, out unitDataBitmap);

            if (defultBitmap == null || unitDataBitmap == null)
            {
                throw new System.NullReferenceException();
            }

            // The node keeps two images, a figure image and a text image. IsTextMode, taken from
            // the data manager's CanUnitDispay, decides which one is shown.
            baseBitmapImage.FigureModeImage = defultBitmap;
            baseBitmapImage.TextModeImage = unitDataBitmap;
            baseBitmapImage.IsTextMode = dataManager.CanUnitDispay;

            ((Node)baseBitmapImage).LineStyle.LineColor = BizDefine.FRAME_COLOR_BLACK;
            ((Node)baseBitmapImage).LineStyle.LineWidth = 1f;
        }

        /// <summary>
        /// ユニットのビットマップ取得
        /// </summary>
        /// <param name="defultBitmap">デフォルトのビットマップ（出力）</param>
        /// <param name="unitDataBitmap">文字付きのビットマップ（出力）</param>
        protected override void GetUnitBitmap(out Bitmap defultBitmap, out Bitmap unitDataBitmap)
        {
            // The CPU's images come from UnitInfo BitmapNo (figure) and UnitDispBitmapNo (text).
            // Only a mounted display unit changes them, by overlaying the display-unit images.
            UnitInfo tempUnitInfo = this.PartsAttributes.SpecificUnitInfo as UnitInfo;
            AbstractDataManager dataManager = this.PartsAttributes.DataManager;
            SCPropertyDisplayUnit tempDisplayUnit = this.PartsAttributes.GetObject().GetPropertyInfo(PropertyType.EPROPERTYDISPLAYUNIT) as SCPropertyDisplayUnit;

            if (tempUnitInfo == null || dataManager == null)
            {
                throw new System.NullReferenceException();
            }
            //ディスプレイ設定がない場合
            if (tempDisplayUnit == null)
            {
                // With no display-unit property, the plain CPU bitmaps are used. The Mount-false
                // branch below makes the same choice.
                defultBitmap = dataManager.GetBitmap(tempUnitInfo.BitmapNo);

                unitDataBitmap = dataManager.GetBitmap(tempUnitInfo.UnitDispBitmapNo);
                return;
            }

            //ディスプレイ設定を「ユニットとの混載を可能」にしている場合
            if (tempDisplayUnit.Mount)
            {
                // Passing false picks the display unit's figure bitmap and passing true picks its
                // text bitmap, so each CPU image is paired with its matching display image.
                defultBitmap = this.GetComposeBitmap(dataManager.GetBitmap(tempUnitInfo.BitmapNo), false);

                unitDataBitmap = this.GetComposeBitmap(dataManager.GetBitmap(tempUnitInfo.UnitDispBitmapNo), true);
                return;
            }
            //ディスプレイ設定が「ユニットとの混載を不可能」にしている場合
            else
            {
                defultBitmap = dataManager.GetBitmap(tempUnitInfo.BitmapNo);

                unitDataBitmap = dataManager.GetBitmap(tempUnitInfo.UnitDispBitmapNo);
                return;
            }
        }

        /// <summary>
        /// コネクションポイントを作成する
        /// </summary>
        private void CreateConnectionPoint()
        {
            // The method produces zero, one or two parameter labels. The list stays empty when
            // SpecificUnitInfo lists no connection-point templates, and the empty list is still
            // assigned at the end.
            List<ConnectionPointProperty> connectionPropertyArray = new List<ConnectionPointProperty>();

            List<ConnectionPointProperty> tempProps = this.PartsAttributes.SpecificUnitInfo.ConnectionPointProperties;

            if (tempProps != null && tempProps.Count > 0)
            {
                ConnectionPointProperty tempProp = new ConnectionPointProperty();

                // The station number comes from unit parameter index 0 and falls back to 1 when
                // that parameter is missing. For example, StationNo 5 gives IDS_PREFIX_STATION_NO,
                // a separator and "5".
                SCParameterUnit tempParameterInfo = this.PartsAttributes.SCObject.GetParameterInfo(ParameterType.EPARAMETERUNIT, 0) as SCParameterUnit;
                uint tempStationNo = 1;

                if (tempParameterInfo != null)
                {
                    tempStationNo = tempParameterInfo.StationNo;
                }

                StringBuilder sb = new StringBuilder();
                sb.Append(MSGResources.IDS_PREFIX_STATION_NO);
                sb.Append(MSGResources.IDS_ALL_PARAGRAPH);
                sb.Append(tempStationNo.ToString());

                tempProp.StationNoString = sb.ToString();

                tempProp.PointType = PointType.Parameter;
                tempProp.PointIndex = 1;
                tempProp.LabelOffset = tempProps[0].LabelOffset;
                tempProp.Visible = this.OptionInfo.ShowParameterInfo;
                connectionPropertyArray.Add(tempProp);

                // The second label needs HasCCLinkUnit and at least two templates, and it reads
                // unit parameter index 2. If that parameter is missing, no station string is set
                // and visibility is copied from the template instead of the option.
                if (this.HasCCLinkUnit() && (tempProps.Count > 1))
                {
                    tempProp = new ConnectionPointProperty();

                    tempProp.PointType = PointType.Parameter;
                    tempProp.PointIndex = 1;
                    tempProp.LabelOffset = tempProps[1].LabelOffset;
                    tempProp.Visible = tempProps[1].Visible;

                    tempParameterInfo = this.PartsAttributes.SCObject.GetParameterInfo(ParameterType.EPARAMETERUNIT, 2) as SCParameterUnit;
                    tempStationNo = 1;

                    if (tempParameterInfo != null)
                    {
                        tempStationNo = tempParameterInfo.StationNo;

                        sb = new StringBuilder();
                        sb.Append(MSGResources.IDS_PREFIX_STATION_NO);
                        sb.Append(MSGResources.IDS_ALL_PARAGRAPH);
                        sb.Append(tempStationNo.ToString());

                        tempProp.StationNoString = sb.ToString();
                        tempProp.Visible = this.OptionInfo.ShowParameterInfo;
                    }

                    connectionPropertyArray.Add(tempProp);
                }
            }

            // The previous array is always replaced, even by an empty list.
            this.ConnectionPointPropertyArray = connectionPropertyArray;
        }

        /// <summary>
        /// SCオブジェクトの保持する情報からShapeNodeを更新する。
        /// </summary>
        public override void UpdateNodeBySCObject()
        {
            // ChangeProperty refreshes the label and image, and for non-L02 types it also pushes
            // connection points. The block below then rebuilds and pushes them from the same
            // inputs.
            this.ChangeProperty();

            if (!this.IsL02SCPU())
            {
                this.CreateConnectionPoint();

                (this.ShapeNode as BaseBitmap).SetParameterInfoByOffset(this.ConnectionPointPropertyArray);
            }
        }

        /// <summary>
        /// ユニットのビットマップを合成する
        /// </summary>
        /// <param name="unitCPUBitmap"></param>
        /// <param name="unitDispType"></param>
        /// <returns></returns>
        private Bitmap GetComposeBitmap(Bitmap unitCPUBitmap, bool unitDispType)
        {
            // The result is a new bitmap the size of the CPU image, with the CPU drawn at the
            // origin and the display-unit image drawn over it starting at y=24. For a 40×100 CPU
            // image, the result is 40×100, and any part of the display image that falls outside it
            // is clipped.
            Bitmap bitmap = null;

            if (unitCPUBitmap == null)
            {
                throw new System.NullReferenceException();
            }

            AbstractDataManager dataManager = this.PartsAttributes.DataManager;
            // The display-unit images always come from the unit type OBJ_TY_L_L6DSPU, whatever
            // display-unit type the CPU has set.
            UnitType tempUnitType = new UnitType(MSFDefServiceMgr.OBJ_TY_L_L6DSPU);
            UnitInfo unitInfoDisplay = dataManager.GetSpecificUntiInfo(tempUnitType) as UnitInfo;
            if (dataManager == null || unitInfoDisplay == null)
            {
                throw new System.NullReferenceException();
            }

            if (unitDispType)
            {
                bitmap = dataManager.GetBitmap(unitInfoDisplay.UnitDispBitmapNo);
            }
            else
            {
                bitmap = dataManager.GetBitmap(unitInfoDisplay.BitmapNo);
            }

            Bitmap bitmapUnitImage = new Bitmap(unitCPUBitmap.Width, unitCPUBitmap.Height);
            Graphics g = Graphics.FromImage(bitmapUnitImage);
            g.DrawImage(unitCPUBitmap, new PointF(0, 0));
            g.DrawImage(bitmap, new PointF(0, 24));
            // Only the Graphics object is disposed here. The composed bitmap is returned to the
            // caller, which stores it on the node.
            g.Dispose();

            return bitmapUnitImage;
        }

        /// <summary>
        /// 新規プロジェクト作成の実行アクションを取得する。
        /// </summary>
        /// <returns></returns>
        public override ActionType GetCreateProjectAction()
        {
            // A new project is always created through the CPU-unit-specific action.
            return ActionType.CPU_UNIT_NEW_PROJECT;
        }

        /// <summary>
        ///ダブルクリック動作の実行アクションを取得する。
        /// </summary>
        /// <returns></returns>
        public override ActionType GetDoubleClickAction(ref string strProjectName, ref uint uiPackageType)
        {
            // With a project assigned, its name is returned. The action is CHECK_PROJECT_CHANGE
            // when the double-click message option is on; otherwise the package type is set and
            // the project opens directly. Without a project, the name is set to null and a new
            // project is started. uiPackageType is written only in the direct-open case.
            ActionType resulActionType = ActionType.NONE;
            string tempProjectName;

            tempProjectName = ((SCBaselessCPUUnit)this.PartsAttributes.GetObject()).ProjectName;
            if (!string.IsNullOrEmpty(tempProjectName))
            {
                strProjectName = tempProjectName;

                if (OptionInfo.ShowLCPUDBClickMessage)
                {
                    resulActionType = ActionType.CHECK_PROJECT_CHANGE;
                }
                else
                {
                    // プロジェクトタイプ設定
                    uiPackageType = DZDefAAB.APP_TYPE_ELVIVIA_GXW2;
                    resulActionType = ActionType.EXEC_PROJECT_OPEN;
                }
            }
            else
            {
                strProjectName = null;
                resulActionType = ActionType.CPU_UNIT_NEW_PROJECT;
            }

            return resulActionType;
        }

        #endregion

        #region ------ [PRIVATE] ------
        /// <summary>
        /// CCリンクパラメータを持っているか判定する。
        /// </summary>
        /// <returns>対象パラメータを持っている場合はtrue</returns>
        private bool HasCCLinkParameter()
        {
            bool isReturn = false;

            // This is a direct cast, so the SC object must be an SCLCPUUnit. Only the L06_DUAL and
            // L26_DUAL types count as having CC-Link parameters.
            ParamCPUType cpuType = ((SCLCPUUnit)this.PartsAttributes.SCObject).CPUType;
            if (cpuType == ParamCPUType.L06_DUAL || cpuType == ParamCPUType.L26_DUAL)
            {
                isReturn = true;
            }

            return isReturn;
        }

        /// <summary>
        /// 与えられたオブジェクトから自身の情報を設定する。
        /// </summary>
        /// <param name="recoveryObject"></param>
        protected override void Recovery(SCObject recoveryObject)
        {
            // The existing ConnectArray list is cleared and refilled rather than replaced, so any
            // other holder of that list sees the restored IDs. The base recovery runs after this
            // step.
            SCLCPUUnit tempRecoveryObject = (SCLCPUUnit)recoveryObject;
            SCLCPUUnit tempSCobject = (SCLCPUUnit)this.PartsAttributes.SCObject;

            tempSCobject.ConnectArray.Clear();

            foreach (uint objectID in tempRecoveryObject.ConnectArray)
            {
                tempSCobject.ConnectArray.Add(objectID);
            }

            base.Recovery(recoveryObject);
        }

        protected virtual bool IsL02SCPU()
        {
            bool result = false;

            // Objects that are not SCLCPUUnit yield null here and so count as non-L02. Only the
            // L02_SC and RnSF_SC types return true.
            SCLCPUUnit tempLCPUUnit = (this.PartsAttributes.GetObject() as SCBaselessCPUUnit) as SCLCPUUnit;
            if (tempLCPUUnit != null)
            {
                if (ParamCPUType.L02_SC == tempLCPUUnit.CPUType || ParamCPUType.RnSF_SC == tempLCPUUnit.CPUType)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// 表示器のユニットが混載出来る状態かどうか
        /// </summary>
        /// <returns>可能:true 不可能:false</returns>
        protected virtual bool CanMount()
        {
            bool result = false;

            // Mounting counts as possible only when the PARTS_DISPLAY_UNIT_CLOCK shared value is
            // nonzero; a value of 0 returns false.
            SharedUnitListAllInfo tempSharedUnitListAllInfo = this.PartsAttributes.SharedUnitInfo as SharedUnitListAllInfo;

            uint Clockcurrent = 0;

            Clockcurrent = tempSharedUnitListAllInfo.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.PARTS_DISPLAY_UNIT_CLOCK).NumericValue;
            //「部品用表示ユニット（時計付）」である場合
            if (Clockcurrent != 0)
            {
                result = true;
            }

            return result;
        }
        #endregion

        #region ------ [PRIVATE] ------
        /// <summary>
        /// This returns true only for the QR_IEF_DUAL CPU type, and it uses a direct cast to
        /// SCLCPUUnit like HasCCLinkParameter.
        /// </summary>
        private bool HasCCLinkIEFParameter()
        {
            bool isReturn = false;

            if (((SCLCPUUnit)this.PartsAttributes.SCObject).CPUType == ParamCPUType.QR_IEF_DUAL)
            {
                isReturn = true;
            }

            return isReturn;
        }
        #endregion
    }
}
