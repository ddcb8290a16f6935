/*
 * Drives a baseless network unit on the diagram. The unit is a bitmap node whose ports show which
 * network cables are attached. Its tooltip, double-click action and shortcut menu depend on its
 * CC-Link and CC-IE Field units. InitializeNode requires a baseless unit object and a bitmap
 * shape, then sets the image, port layout and colours. For all but the CC-Link transfer unit type
 * it also adds the station-number connection point. CreateConnectionPoint fills
 * ConnectionPointPropertyArray, and both InitializeNode and UpdateNodeBySCObject pass that array
 * to the shape right after rebuilding it.
 */
#region Using directives
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using System.Security.Permissions;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
#endregion

namespace syroBex.Navigator.DiagramCommon.BizServices
{
    /// <summary>
    /// PartsNetworkUnit (ネットワークユニットクラス)
    /// </summary>
    /// <remarks>
    /// ネットワークユニットのビジネスロジック処理を行います
    /// </remarks>
    [Serializable]
    public class PartsNetworkUnit : BasePartsUnit
    {
        /// <summary>
        /// デフォルト コンストラクタです。
        /// </summary>
        /// <remarks>
        /// インスタンスを規定値で初期化します。
        /// </remarks>
        public PartsNetworkUnit()
            : base()
        {
        }

		/// <summary>
		/// コピー コンストラクタです
		/// </summary>
		/// <remarks>
		///  指定したインスタンスのコピーとして初期化します。
		/// </remarks>
		/// <param name="src">コピー元</param>
        public PartsNetworkUnit(PartsNetworkUnit src)
            : base(src)
        {
        }

        /// <summary>
        /// デシリアライズ コンストラクタです。
        /// </summary>
        /// <remarks>
        /// インスタンスをインスタンスに格納されているシリアル化データから初期化します。
        /// </remarks>
        /// <param name="info">新しいインスタンスのシリアル化済みオブジェクト データの値</param> 
        /// <param name="context">転送先情報</param> 
        protected PartsNetworkUnit(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

		/// <summary>
		/// インスタンスの複製を作成します。
		/// </summary>
		/// <returns>複製したインスタンス</returns>
        #region Implementation of ICloneable
        public override object Clone()
        {
            // All copying is done by the base copy constructor.
            return new PartsNetworkUnit(this);
        }

        #endregion Implementation of ICloneable

        #region override

        /// <summary>
        /// ノードを初期化します。
        /// </summary>
        /// <param name="isReLoad">プロジェクト開き直し判定</param> 
        public override void InitializeNode(bool isReLoad)
        {
            base.InitializeNode(isReLoad);
            // An object that is not an SCBaselessUnit, or a shape that is not a BaseBitmap, stops
            // initialization with InvalidOperationException, after the base initialization has
            // already run.
            if ((this.PartsAttributes.GetObject() is SCBaselessUnit == false) ||
                (this.ShapeNode is syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseBitmap == false))
            {
                throw new InvalidOperationException();
            }

            // The label, port drawing, image, port layout and colours are all set before the
            // connection point info is applied to the shape cast below.
            this.CreateUnitLabelstring();
            this.ShapeNode.DrawPorts = true;

            this.SetImage();
            this.CreatePortsLayout();
            this.ChangeColor();

            syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseBitmap shape = this.ShapeNode as syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseBitmap;

            // ベースレスCC-Link伝送ユニットの場合以外
            if (BaselessUnitType.PeripheralModuleCC_Link_Transfar != ((SCBaselessUnit)this.PartsAttributes.GetObject()).BaselessUnitType)
            {
                // ConnectionPointPropertyArray is rebuilt just before it is handed to the shape;
                // the CC-Link transfer unit gets no station label at all.
                this.CreateConnectionPoint();
                shape.SetParameterInfoByOffset(ConnectionPointPropertyArray);
            }

            shape.InitialText = syroBex.Navigator.Config.Data.MSGResources.IDS_UNIT_FRAM_BASELESS;
            shape.NeedDisplayNumber = true;     // ユニット表示切り替えを可にするどうかは、表示切替コントロール設定項目で判断すればよいため、固定値Trueで問題なし
        }

        /// <summary>
        /// ノードの色を変更します
        /// </summary>
        public override void ChangeColor()
        {
            // Colours come from GetColorIndexes by port index, so the list needs an entry for
            // every port; count follows the same index to address the port being coloured.
            int count = 0;
            List<ColorInfo> colorInfos = this.GetColorIndexes();
            bool isConnection = false;

            foreach (ConnectionPoint port in this.ShapeNode.Ports)
            {
                ColorInfo info = colorInfos[this.ShapeNode.Ports.IndexOf(port)];
                port.LineStyle.LineColor = info.Color;
                // A port is filled with its colour only when its first connection is a branch line
                // with both end points set. A dangling connection, a connection that is not a
                // branch line, or no connection at all gets the empty-port colour.
                if (port.Connections.Count > 0)
                {
                    Node nodeIn = port.Connections[0].Container;
                    if (nodeIn != null)
                    {
                        BasePartsBranchLine basePartsBranchLine = ((IBaseShapeIF)nodeIn).BizService as BasePartsBranchLine;
                        if (null != basePartsBranchLine)
                        {
                            ConnectorBase tmp = (ConnectorBase)nodeIn;
                            if (null != tmp.TailEndPoint && null != tmp.HeadEndPoint)
                            {
                                this.ShapeNode.Ports[count].FillStyle.ForeColor = info.Color;
                                isConnection = true;
                            }
                        }
                    }
                }

                if (!isConnection)
                {
                    this.ShapeNode.Ports[count].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
                }

                // The flag is reset for each port, so one connected port does not colour the next.
                isConnection = false;
                count++;
            }
        }

        /// <summary>
        /// 削除対象のノードを取得します。
        /// </summary>
        /// <returns>削除対象のノード一覧</returns>
        public override NodeCollection GetDeleteNodes()
        {
            // Each connected node implementing IBasePartsShapeIF is added together with its Pair,
            // if it has one, so deleting the unit also removes its branch lines.
            NodeCollection nodes = base.GetDeleteNodes();

            // ブランチラインを削除対象に追加する
            foreach (Node nodeIn in GetConnectionNodes())
            {
                IBasePartsShapeIF parts = nodeIn as IBasePartsShapeIF;
                if (null != parts)
                {
                    nodes.Add(nodeIn);
                }

                if (parts != null && parts.Pair != null)
                {
                    nodes.Add(parts.Pair);
                }
            }

            return nodes;
        }

        /// <summary>
        /// Hint表示用の文字列を返します。
        /// </summary>
        /// <returns>純粋なIETMのIunitの場合、空文字列</returns>
        public override string GetToolTipHint()
        {
            StringBuilder hint = new StringBuilder();
            SharedUnitListAllInfo sharedUnitInfo = this.PartsAttributes.SharedUnitInfo as SharedUnitListAllInfo;
            // A unit without SharedUnitListAllInfo shows no hint at all, not even the base hint.
            if (sharedUnitInfo == null)
            {
                return string.Empty;
            }

            string CurrentConsumption = this.GetCurrentUintToString(sharedUnitInfo.ConsumptionCurrent);

            // The hint is built in order: base hint, current consumption with its unit, I/O
            // occupation points, then the comment, with IDS_ALL_PARAGRAPH between items. The
            // result goes through DeleteEndOfLineParagraph before it is returned.
            hint.Append(base.GetToolTipHint());
            hint.Append(MSGResources.IDS_TOOLTIP_CURRENT_CONSUMPTION);
            hint.Append(MSGResources.IDS_ALL_PARAGRAPH);
            hint.Append(CurrentConsumption);
            hint.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_CU1);
            hint.Append(MSGResources.IDS_ALL_PARAGRAPH);

            // IO占有点数 出力追加
            hint.Append(MSGResources.IDS_TOOLTIP_IO_OCCUPATION_POINT);
            hint.Append(MSGResources.IDS_ALL_PARAGRAPH);
            hint.Append(sharedUnitInfo.IoOccupationPoint);

            // The I/O unit suffix is appended to the occupation points for every unit whose key
            // differs from OBJ_TY_L_LJ61CL12.
            UnitType type = new UnitType(this.PartsAttributes.SCObject.UnitSeries, this.PartsAttributes.SCObject.UnitClass, this.PartsAttributes.SCObject.UnitClassDetail, this.PartsAttributes.SCObject.UnitType);
            if (type.GetUnitKey() != MSFDefServiceMgr.OBJ_TY_L_LJ61CL12)
            {
                hint.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_IO1);
            }

            hint.Append(MSGResources.IDS_ALL_PARAGRAPH);

            hint.Append(this.GetToolTipHintComment());

            return this.DeleteEndOfLineParagraph(hint.ToString());
        }

        /// <summary>
        /// SCObject更新後にノードのプロパティを更新します。
        /// </summary>
        public override void UpdateNodeBySCObject()
        {
            // Properties are refreshed first; then the connection point list is rebuilt and
            // applied to the shape, which must be a BaseBitmap.
            this.ChangeProperty();
            this.CreateConnectionPoint();
            ((BaseBitmap)this.ShapeNode).SetParameterInfoByOffset(this.ConnectionPointPropertyArray);
        }

        /// <summary>
        /// ノードのイメージを設定します
        /// </summary>
        public override void SetImage()
        {
            System.Drawing.Bitmap bitImage = null;
            System.Drawing.Bitmap bitTextImage = null;
            BaseBitmapImage shape = this.ShapeNode as BaseBitmapImage;
            AbstractDataManager manager = this.PartsAttributes.DataManager;
            // A missing shape or data manager, or a null bitmap from GetUnitBitmap, throws
            // NullReferenceException instead of setting only part of the image.
            if (shape == null || manager == null)
            {
                throw new NullReferenceException();
            }

            this.GetUnitBitmap(out bitImage, out bitTextImage);

            if (bitImage == null || bitTextImage == null)
            {
                throw new NullReferenceException();
            }

            shape.FigureModeImage = bitImage;
            shape.TextModeImage = bitTextImage;
            // Both images are stored, and IsTextMode picks between them from the data manager's
            // CanUnitDispay setting.
            shape.IsTextMode = manager.CanUnitDispay;
            shape.LineStyle.LineWidth = 1.0F;
            shape.LineStyle.LineColor = BizDefine.FRAME_COLOR_BLACK;
        }

        /// <summary>
        /// ノードのダブルクリック時のアクションを取得します
        /// </summary>
        /// <param name="strProjectName">プロジェクト名</param>
        /// <param name="uiPackageType">パッケージタイプ</param>
        /// <returns>アクション</returns>
        public override ActionType GetDoubleClickAction(ref string strProjectName, ref uint uiPackageType)
        {
            // A unit with no base unit (ObjectIDOfBaseUnit 0) yields NoAction; the ref parameters
            // are not changed in this method.
            ActionType actionType = ActionType.NoAction;
            SCUnit temp = this.PartsAttributes.GetObject() as SCUnit;
            uint baseUnitID = temp.ObjectIDOfBaseUnit;
            if (0 != baseUnitID)
            {
                SCObject obj = null;
                ((BaseModel)this.ShapeNode.Root).UserControlDiagram.GetObjectForObjectID(baseUnitID, out obj);
                // StartCCLink is returned only when the base unit is found as an SCBaselessCPUUnit
                // with a project name. An empty name, a missing object or another type leads to
                // CreateCCLinkWireSaving.
                if (null != obj &&
                    obj as SCBaselessCPUUnit != null)
                {
                    // プロジェクト名がない場合は、空のワイヤーバイヤードを作成させる。
                    if (string.IsNullOrEmpty(((SCBaselessCPUUnit)obj).ProjectName))
                    {
                        actionType = ActionType.CreateCCLinkWireSaving;
                    }
                    else
                    {
                        actionType = ActionType.StartCCLink;
                    }
                }
                else
                {
                    actionType = ActionType.CreateCCLinkWireSaving;
                }
            }

            return actionType;
        }

        /// <summary>
        /// ショートカットメニューのステータスを取得いたします。
        /// </summary>
        /// <param name="menuID">メニュー種別</param>
        /// <returns>ステータス</returns>
        public override MenuStatus GetShortCutMenu(MenuKind menuID)
        {
            // Menu items handled here start Disabled and become Normal only when their condition
            // holds; every other menu kind is decided by the base class.
            MenuStatus menuStatus = MenuStatus.Disabled;

            switch (menuID)
            {
                case MenuKind.StartCCLink:
                    if (this.HasCCLinkUnit() == true)
                    {
                        menuStatus = MenuStatus.Normal;
                    }
                    break;
                case MenuKind.SelectFuncUnit:
                    // Function unit selection is enabled for every baseless unit type except the
                    // CC-Link transfer unit.
                    if (BaselessUnitType.PeripheralModuleCC_Link_Transfar != ((SCBaselessUnit)this.PartsAttributes.GetObject()).BaselessUnitType)
                    {
                        menuStatus = MenuStatus.Normal;
                    }
                    break;
                case MenuKind.StartCCIEField:
                    if (this.HasCCIEFieldUnit() == true)
                    {
                        menuStatus = MenuStatus.Normal;
                    }
                    break;
                default:
                    menuStatus = base.GetShortCutMenu(menuID);
                    break;
            }

            return menuStatus;
        }
        #endregion override

        #region private methods

        /// <summary>
        /// コネクションポイント情報を作成します。
        /// </summary>
        private void CreateConnectionPoint()
        {
            // The list is replaced on every call; it stays empty when the shape has no ports or
            // the unit has no connection point properties.
            List<ConnectionPointProperty> ports = new List<ConnectionPointProperty>();
            if (this.ShapeNode.Ports.Count > 0)
            {
                List<ConnectionPointProperty> propertyUnits = this.PartsAttributes.SpecificUnitInfo.ConnectionPointProperties;

                if (propertyUnits != null)
                {
                    ConnectionPointProperty prop = new ConnectionPointProperty();
                    SCParameterUnit SCParaUnit = this.PartsAttributes.SCObject.GetParameterInfo(ParameterType.EPARAMETERUNIT, 0) as SCParameterUnit;
                    // The station number defaults to 1 when the unit has no EPARAMETERUNIT
                    // parameter at index 0.
                    uint stationNo = 1;
                    if (SCParaUnit != null)
                    {
                        stationNo = SCParaUnit.StationNo;
                    }

                    // The label text is the station-number prefix, IDS_ALL_PARAGRAPH and the
                    // number; for station 3 the number part is "3".
                    StringBuilder sb = new StringBuilder();
                    sb.Append(MSGResources.IDS_PREFIX_STATION_NO);
                    sb.Append(MSGResources.IDS_ALL_PARAGRAPH);
                    sb.Append(stationNo.ToString());
                    prop = new ConnectionPointProperty();
                    // A single connection point with index 1 is described, and its label offset is
                    // taken from the first unit property, so that list must not be empty.
                    prop.PointType = 0;
                    prop.PointIndex = 1;
                    prop.LabelOffset = propertyUnits[0].LabelOffset;
                    prop.StationNoString = sb.ToString();
                    prop.Visible = OptionInfo.ShowParameterInfo;

                    uint unitSeriesForCT = 0;
                    uint unitClassForCT = 0;
                    uint unitClassDetailForCT = 0;
                    uint unitTypeForCT = 0;

                    // The four key parts of OBJ_TY_L_LJ71GF11_T2 are looked up, then compared with
                    // the unit's series, class, class detail and type.
                    MSFDefServiceMgr.GetObjectKey(MSFDefServiceMgr.OBJ_TY_L_LJ71GF11_T2, out unitSeriesForCT, out unitClassForCT, out unitClassDetailForCT, out unitTypeForCT);
                    SCObject obj = this.PartsAttributes.SCObject;

                    // ユニットがCCLINK専用親局ユニット
                    if (obj.UnitSeries == unitSeriesForCT
                        && obj.UnitClass == unitClassForCT
                        && obj.UnitClassDetail == unitClassDetailForCT
                        && obj.UnitType == unitTypeForCT)
                    {
                        ports.Add(prop);
                    }
                    else
                    {
                        // Any other unit gets the station label only when HasCCLinkUnit returns
                        // true.
                        if (this.HasCCLinkUnit() == true)
                        {
                            ports.Add(prop);
                        }
                    }
                }
            }

            this.ConnectionPointPropertyArray = ports;
        }
        #endregion private methods
    }

}
