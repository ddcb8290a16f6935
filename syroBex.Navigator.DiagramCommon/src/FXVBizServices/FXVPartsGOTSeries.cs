/*
 * Business logic for a GOT unit part on the diagram. It builds the node's image, ports and
 * per-channel connection labels from the part's SC object, which is an SCGOTUnit whose
 * SCParameterGOT holds a CH list. It also keeps that CH list and the drawn ports in step. Each
 * channel's ConnectPointPos is a 1-based port number, and Ports[ConnectPointPos - 1] is the port
 * drawn for it, so EditListPositionIndex must fill unset positions before ChangeColor or
 * GetConnectPointType map channels to ports. RecoverySCObject and UpdateConnectionObjectID write
 * connection object IDs back into the CH list. Recovery copies those IDs from another SC object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>
	/// iQ-DesignerのGOT部品のビジネスロジッククラス(GOTシリーズ)
	/// </summary>
    [Serializable]
    public class FXVPartsGOTSeries : AbstractFXVPartsBizService
    {
        #region コンストラクタ

        /// <summary>
        /// FXVPartsGOTSeriesクラスのインスタンスを作成します
        /// </summary>
        public FXVPartsGOTSeries()
        {
        }

        /// <summary>
        /// FXVPartsGOTSeriesクラスのインスタンスを作成します
        /// </summary>
        /// <param name="src">複製もとのFXVPartsGOTSeriesクラスコピー対象</param>
        public FXVPartsGOTSeries(FXVPartsGOTSeries src)
            : base(src)
        {
        }
        #endregion

        /// <summary>
        /// ダブルクリック時の動作を取得する
        /// </summary>
        /// <param name="strProjectName">プロジェクト名取得先</param>
        /// <param name="uiPackageType">パッケージ種別取得先</param>
        /// <returns>ダブルクリック時の動作</returns>
        public override ActionType GetDoubleClickAction(ref string strProjectName, ref uint uiPackageType)
        {
            // Both branches below overwrite this value, so the unknown action is never returned.
            ActionType actionType = ActionType.DOUBLECLICK_UNKNOWN;
            // The direct cast throws InvalidCastException when the object is not an SCGOTUnit. A
            // non-empty project name is the only thing that makes the unit openable on
            // double-click.
            string projectName = ((SCGOTUnit)this.PartsAttributes.GetObject()).ProjectName;
            if (!string.IsNullOrEmpty(projectName))
            {
                actionType = ActionType.DOUBLECLICK_GOT;
                // The package type is written only when a project exists. In the other branch the
                // caller's uiPackageType is left as it was passed in.
                uiPackageType = DZDefAAB.APP_TYPE_ELVIVIA_GTD3;
                strProjectName = projectName;
            }
            else
            {
                actionType = ActionType.DOUBLECLICK_CANTOPENPROJECT;
                // The caller's project name is cleared so that a value passed in cannot be
                // mistaken for this unit's project.
                strProjectName = null;
            }
            return actionType;
        }

        /// <summary>
		/// GOT部品のツールチップ情報を取得する
		/// </summary>
		/// <returns>GOT部品のツールチップ情報</returns>
        public override string GetToolTipHint()
        {
            // The hint is built as header/value lines joined by IDS_ALL_PARAGRAPH. A trailing
            // separator is removed at the end, so every section may end with one.
            StringBuilder strbToolTipHint = new StringBuilder();

            // SC(TOOL)データの取得
            SCGOTUnit scGOTUnit = this.PartsAttributes.GetObject() as SCGOTUnit;
            // The as-cast gives null for any other SC type, and that case is turned into an
            // explicit exception rather than a tooltip without unit data.
            if (scGOTUnit == null)
            {
                throw new NullReferenceException();
            }

            //基本情報を設定して行く
            strbToolTipHint.Append(MSGResources.IDS_TOOLTIP_TYPENAME);
            // Type header, separator, unit type name, separator, then the object name text, in
            // that fixed order.
            strbToolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
            strbToolTipHint.Append(this.PartsAttributes.UnitTypeName);
            strbToolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
            strbToolTipHint.Append(this.GetToolTipHintObjectName());

            // SCデータから付加情報を取得する
            if (!string.IsNullOrEmpty(scGOTUnit.ProjectName))
            {
                // The project section is omitted entirely when the unit has no project name.
                strbToolTipHint.Append(MSGResources.IDS_TOOLTIP_PROJECT);
                strbToolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
                strbToolTipHint.Append(scGOTUnit.ProjectName);
                strbToolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
            }

            // The shared unit info must be a SharedUnitListAllInfo; any other type or null throws,
            // so the tooltip cannot be built without it.
            SharedUnitListAllInfo shard = this.PartsAttributes.SharedUnitInfo as SharedUnitListAllInfo;
            if (shard == null)
            {
                throw new NullReferenceException();
            }

            #region "消費電流('CU1')パラメータ"
            // The consumption current is shown only when it is positive. The cast to uint happens
            // only after this check, so a zero or negative value never reaches it.
            if (shard.ConsumptionCurrent > 0)
            {
                strbToolTipHint.Append(MSGResources.IDS_TOOLTIP_CURRENT_CONSUMPTION);
                strbToolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
                strbToolTipHint.Append(GetCurrentUintToString((uint)shard.ConsumptionCurrent));
                strbToolTipHint.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_CU1);
                strbToolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
            }
            #endregion

            // オペレータ入力コメント文字列の編集
            strbToolTipHint.Append(this.GetToolTipHintComment());

            // 最後の改行は除外する
            return DeleteEndOfLineParagraph(strbToolTipHint.ToString());
        }

        /// <summary>
        /// ケーブルの色を変更する
        /// </summary>
        public override void ChangeColor()
        {
			// This is reused across channels but is reassigned for each channel before it is read.
			NetworkType netWorkType = NetworkType.ENONETWORKTYPE;
            // It is only set in the branch where a cable type is found; the no-cable branch uses a
            // fixed colour instead.
            ColorIndex cblLineColIndex = ColorIndex.FILECH;

            // 通信データパラメータが存在するか
            if (this.PartsAttributes.GetObject().ParameterInfoArray.Count > 0)
            {
                // GOTデータの取得

                SCParameterGOT paramGOT = this.PartsAttributes.GetObject().GetParameterInfo(ParameterType.EPARAMETERGOT) as SCParameterGOT;

                // Without a GOT parameter nothing is recoloured, and the ports keep whatever
                // colours they had.
                if (paramGOT == null)
                {
                    return;
                }

                // CHリストから各ポートの状態を取得する
                foreach (SCParameterCH paramCH in paramGOT.CHArray)
                {
                    // インタフェースが0は、非接続状態とみなし、なにも描画しない。$5.0

                    // CH番号設定が0以上
                    if (paramCH.IF != 0)
                    {
                        // ConnectPointPos is 1-based, so position 3 maps to Ports[2]. A channel
                        // still at position 0 would give index -1, which is why positions are
                        // assigned before this runs.
                        int iListIndex = (int)paramCH.ConnectPointPos - 1;

                        // 除外パラメータが無い場合は1から始まるが、今回はインデックスを使用するので、0から始める。

                        BaseConnectionPoint port = this.ShapeNode.Ports[iListIndex] as BaseConnectionPoint;

                        // オブジェクトIDを使用して接続ケーブル情報取得を一致するケーブル情報を取得する。   $5.0
                        FXVConnectionValidator lcFXVConnValid = new FXVConnectionValidator((BaseModel)this.ShapeNode.Root);
                        // A validator over the root model looks up the type of the cable attached
                        // to this port. A new validator is created for each active channel.
                        netWorkType = lcFXVConnValid.GetConnectionCableType(port);

                        // ケーブルと色を関連付けして描画する。$5.0
                        ColorInfo clr;
                        // When the port has no cable type, the line is drawn in pure green instead
                        // of a table colour.
                        if (netWorkType == NetworkType.ENONETWORKTYPE)
                        {
                            clr = new ColorInfo();
                            clr.Color = Color.FromArgb(0, 255, 0);
                        }
                        else
                        {
                            // Otherwise the cable type selects a colour index, and the data
                            // manager resolves it to the actual colour.
                            cblLineColIndex = GetColorIndexByNetworkType(netWorkType);
                            clr = this.PartsAttributes.DataManager.GetColorInfo(cblLineColIndex);
                        }

                        // The line colour always follows the cable. The fill is handled separately
                        // below and only for connected ports.
                        this.ShapeNode.Ports[iListIndex].LineStyle.LineColor = clr.Color;
                        // Ports without connections keep their existing fill colour.
                        if (this.ShapeNode.Ports[iListIndex].Connections.Count > 0)
                        {
                            Node node = this.ShapeNode.Ports[iListIndex].Connections[0].Container;
                            // Only the first connection is checked. The fill takes the cable
                            // colour only when its container is a branch line with both head and
                            // tail end points attached.
                            if (((IBaseShapeIF)node).BizService is AbstractFXVPartsBranchLine &&
                                ((ConnectorBase)node).TailEndPoint != null &&
                                ((ConnectorBase)node).HeadEndPoint != null)
                            {
                                this.ShapeNode.Ports[iListIndex].FillStyle.ForeColor  = clr.Color;
                            }
                            else
                            {
                                // Any other connected container, or a branch line with a loose
                                // end, shows the empty-port fill colour.
                                this.ShapeNode.Ports[iListIndex].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
                            }
                        }
                    }
                }
            }
            // ポート数が0の場合には、通信ケーブルの色を黒色に設定する。
            else
            {
                // With no parameter info only the first port is styled: a black line and an empty
                // fill. Nodes without ports are skipped to avoid indexing Ports[0].
                if (this.ShapeNode.Ports.Count != 0)
                {
                    ColorInfo clr = this.PartsAttributes.DataManager.GetColorInfo(ColorIndex.BLACK);
                    this.ShapeNode.Ports[0].LineStyle.LineColor = clr.Color;
                    this.ShapeNode.Ports[0].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
                }
            }

        }

        /// <summary>
        /// 通信パラメータ情報(SC)を設定する。
        /// </summary>
        public override void RecoverySCObject()
        {
            // Copies the current diagram connections back into the CH list. Without a GOT
            // parameter there is nothing to update.
            SCParameterGOT paramGOT = this.PartsAttributes.GetObject().GetParameterInfo(ParameterType.EPARAMETERGOT) as SCParameterGOT;
            if (paramGOT == null)
            {
                return;
            }

            int iPort = 0;
            UInt32 uiConnectionObjectID = 0;
            // Every port is visited, and each one overwrites the matching channel's ID, including
            // with 0 when it is unconnected.
            foreach (BaseConnectionPoint port in this.ShapeNode.Ports)
            {
                iPort = 0;
                uiConnectionObjectID = 0;
                if (port.Connections.Count > 0)
                {
                    // Only the first connection of a port is considered.
                    Node node = port.Connections[0].Container;
                    if (node == null)
                    {
                        // A connection with no container counts as unconnected, so the channel
                        // gets ID 0.
                        iPort = this.ShapeNode.Ports.IndexOf(port);
                        uiConnectionObjectID = 0;
                    }
                    else
                    {
                        iPort = this.ShapeNode.Ports.IndexOf(port);
                        // The ID stored is the ObjectID of the SC object behind the connected
                        // node's business service.
                        uiConnectionObjectID = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectID;
                    }
                }
                else
                {
                    iPort = this.ShapeNode.Ports.IndexOf(port);
                    uiConnectionObjectID = 0;
                }

                // SCObjectにもデータを登録する
                foreach (SCParameterCH scParameterCh in paramGOT.CHArray)
                {
                    // Port index 0 matches ConnectPointPos 1. Only the first matching channel is
                    // updated, and channels whose position matches no port keep their old IDs.
                    if (scParameterCh.ConnectPointPos == (uint)iPort + 1)
                    {
                        scParameterCh.ConnectionObjectID = uiConnectionObjectID;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="isReLoad">再読込かどうか</param>
        public override void InitializeNode(bool isReLoad)
        {
            // Base initialisation runs first; the GOT-specific setup below relies on the part
            // attributes and shape node it prepares.
            base.InitializeNode(isReLoad);

            // This service only handles an SCGOTUnit drawn as a BitmapNode. Any other pairing is
            // rejected before anything is drawn.
            if (!(PartsAttributes.GetObject() is SCGOTUnit) || !(ShapeNode is BitmapNode))
            {
                throw new InvalidOperationException();
            }

            this.ShapeNode.DrawPorts = true;

            // 部品の表示設定を行う
            UnitInfo unitInfo = this.PartsAttributes.SpecificUnitInfo as UnitInfo;
            BaseBitmapImage lcBitmapImg = ShapeNode as BaseBitmapImage;
            // Display padding, font orientation and font colour are applied only when the node is
            // a BaseBitmapImage and unit info is available.
            if (lcBitmapImg != null && unitInfo != null)
            {
                // 部品表示用の情報を設定する。
                lcBitmapImg.SetDisplayInfo(unitInfo.UnitDispPadding, unitInfo.UnitDispFontOrientation, unitInfo.UnitDispFontColor);
            }

            // SetImage runs before CreateConnectionPointLayout, which places ports relative to the
            // node's current BoundingRectangle size.
            this.SetImage();
            this.CreateConnectionPointLayout();
            this.CreateUnitLabelstring();
            // Positions are assigned before colouring and before the list is built, so each
            // channel has a port and each entry's PointIndex reflects the assigned port.
            this.EditListPositionIndex();
            this.ChangeColor();

            // The connection point list is built after positions are assigned, so each entry's
            // PointIndex is already a real port number.
            this.CreateListConnectionPoint();

            BaseBitmap bitmap = this.ShapeNode as BaseBitmap;

            // The array can still be null if CreateListConnectionPoint returned early for a
            // missing GOT parameter. In that case the bitmap keeps its previous parameter info.
            if (this.ConnectionPointPropertyArray != null)
            {
                bitmap.SetParameterInfo(this.ConnectionPointPropertyArray);
            }

            ((IBaseShapeIF)this.ShapeNode).BizService.PartsAttributes.GetObject().DrawOrder = this.ShapeNode.ZOrder;
        }

        /// <summary>
        /// 情報設定モードに応じた動作を取得する
        /// </summary>
        /// <param name="type">情報設定モード</param>
        /// <returns>情報設定モードに応じた動作</returns>
        public override ActionType GetInsertAction(InsertType type)
        {
            // Every case below either assigns an action or throws, so this initial value is never
            // returned.
            ActionType actionType = ActionType.INSERTMODE_UNKNOWN;

            switch (type)
            {
                case InsertType.NEW:
                    // For a newly inserted unit, the ShowNewGOTMessage option decides whether a
                    // confirmation step comes first.
                    if (this.OptionInfo.ShowNewGOTMessage)
                    {
                        actionType = ActionType.INSERTMODE_CONFIRM_GOT;
                    }
                    else
                    {
                        actionType = ActionType.INSERTMODE_GET;
                    }

                    break;
                case InsertType.SELECTION:
                case InsertType.REVIVAL:
                    // Selection and revival go straight to fetching the data without a
                    // confirmation.
                    actionType = ActionType.INSERTMODE_GET;
                    break;
                // Load and copy are not valid insert modes for this part and raise
                // InvalidOperationException.
                case InsertType.LOAD:
                case InsertType.COPY:
                    throw new InvalidOperationException();
                default:
                    // Values outside the known InsertType members raise
                    // InvalidEnumArgumentException.
                    throw new InvalidEnumArgumentException();
            }

            return actionType;
        }


        /// <summary>
        /// プロパティの変更を行う。
        /// </summary>
        public override void ChangeProperty()
        {
            // ユニット情報表示
            this.CreateUnitLabelstring();
            // 接続ケーブル情報表示
            this.CreateListConnectionPoint();

            ((BaseBitmap)this.ShapeNode).SetParameterInfo(this.ConnectionPointPropertyArray);
        }



        /// <summary>
        /// 画像設定処理を行う
        /// </summary>
        public override void SetImage()
        {
            // Both images are filled by GetUnitBitmap through out parameters and must both be
            // present.
            Bitmap figureImage = null;
            Bitmap textImage = null;

            BaseBitmapImage bitmapImage = this.ShapeNode as BaseBitmapImage;
            AbstractDataManager dataManager = this.PartsAttributes.DataManager;
            // A BaseBitmapImage node and a data manager are both required; either missing throws
            // before any image is fetched.
            if (bitmapImage == null || dataManager == null)
            {
                throw new NullReferenceException();
            }

            this.GetUnitBitmap(out figureImage, out textImage);

            // Both the figure image and the text image are required, because the node keeps both
            // and switches between them.
            if (figureImage == null || textImage == null)
            {
                throw new NullReferenceException();
            }

            bitmapImage.FigureModeImage = figureImage;
            bitmapImage.TextModeImage = textImage;
            // The CanUnitDispay flag of the data manager decides whether the text image is shown
            // instead of the figure image.
            bitmapImage.IsTextMode = dataManager.CanUnitDispay;
            bitmapImage.LineStyle.LineColor = BizDefine.FRAME_COLOR_BLACK;
            // The unit frame is a black line one unit wide.
            bitmapImage.LineStyle.LineWidth = 1f;
        }

        /// <summary>
        /// ノードの更新処理を行います。
        /// </summary>
        public override void UpdateNodeBySCObject()
        {
            // The label and the connection point list are rebuilt first from the current SC
            // object.
            this.ChangeProperty();

            foreach (Node node in this.GetConnectionNodes())
            {
                // Connected branch lines are refreshed as well, so their own state follows the
                // changed CH list.
                if (((IBaseShapeIF)node).BizService is AbstractFXVPartsBranchLine)
                {
                    ((AbstractFXVPartsBranchLine)((IBaseShapeIF)node).BizService).UpdateNodeBySCObject();
                }
            }

            // Unset positions are filled after the list rebuild. This means the list built above
            // can still show 0 for channels placed here, while the recolouring below uses the
            // filled positions.
            this.EditListPositionIndex();

            // 変更済みノードコレクションにノードを設定する。
            if (this.ShapeNode.Root != null)
            {
                ((BaseModel)this.ShapeNode.Root).UpdateNodeCollection.Add(this.ShapeNode);
            }

            // Recolouring comes last so that it sees both the assigned positions and the refreshed
            // branch lines.
            this.ChangeColor();
        }

        /// <summary>
        /// コピーを行います。
        /// </summary>
        /// <returns>コピーを行ったオブジェクト</returns>
        public override object Clone()
        {
            // The copy constructor passes the source on to the base, which carries the shared
            // state.
            FXVPartsGOTSeries obj = new FXVPartsGOTSeries(this);
            return obj;
        }

        /// <summary>
        /// SCObjectの情報を元オブジェクトから引き継ぎます。
        /// </summary>
        /// <param name="recoveryObject">情報を引き継ぐ先のSCObject</param>
        protected override void Recovery(SCObject recoveryObject)
        {
            // Connection IDs flow from recoveryObject into this part's own CH list. Without a GOT
            // parameter on either side, nothing is copied.
            SCParameterGOT paramGOT = recoveryObject.GetParameterInfo(ParameterType.EPARAMETERGOT) as SCParameterGOT;
            if (paramGOT == null)
            {
                return;
            }

            SCParameterGOT thisParamGOT = this.PartsAttributes.SCObject.GetParameterInfo(ParameterType.EPARAMETERGOT) as SCParameterGOT;
            if (thisParamGOT == null)
            {
                return;
            }

            int thisPortNumber = thisParamGOT.CHArray.Count;
            int recoveryPortNumber = paramGOT.CHArray.Count;
            // Channels are paired by list index, not by ConnectPointPos, up to the shorter list.
            // For example, with 4 channels here and 2 in recoveryObject, only the first 2 receive
            // IDs and the last 2 keep theirs.
            int portNumber = (thisPortNumber <= recoveryPortNumber) ? thisPortNumber : recoveryPortNumber;

            SCParameterCH paramCH = null;
            for (int i = 0; i < portNumber; i++)
            {
                SCParameterCH thisParamCH = thisParamGOT.CHArray[i];
                paramCH = paramGOT.CHArray[i];

                // Both connection IDs of each channel are copied.
                thisParamCH.ConnectionObjectID = paramCH.ConnectionObjectID;
                thisParamCH.ConnectionObjectID2 = paramCH.ConnectionObjectID2;
            }
        }
        
        /// <summary>
        /// ショートカットメニューのメニュー状態を設定します。
        /// </summary>
        /// <param name="menuID">メニューID</param>
        /// <returns>メニュー状態</returns>
        public override MenuStatus GetShortCutMenu(MenuKind menuID)
        {
            // The as-cast is used by the project-name checks below, which need the part to be an
            // SCGOTUnit.
            SCGOTUnit scGOTUnit = this.PartsAttributes.GetObject() as SCGOTUnit;
            MenuStatus menuStatus = MenuStatus.Enable;

            switch (menuID)
            {
                // The property item is always disabled for this part, whatever its project state.
                case MenuKind.KIND_POPUPMENUITEM_GOT:
                    // プロパティ
                    menuStatus = MenuStatus.Disable;
                    break;

                // Project reference is enabled only when a project name is set.
                case MenuKind.KIND_POPUPMENUITEM_GOT_PROJECTREFERENCE:
                    // プロジェクト参照
                    if (string.IsNullOrEmpty(scGOTUnit.ProjectName))
                    {
                        menuStatus = MenuStatus.Disable;
                    }
                    else
                    {
                        menuStatus = MenuStatus.Enable;
                    }
                    break;

                // The warning-information items follow the opposite rule: they are enabled only
                // when no project name is set.
                case MenuKind.KIND_POPUPMENUITEM_GOT_WORNINGINFORMATION:     // 警告情報
                case MenuKind.KIND_POPUPMENUITEM_GOT_WORNINGINFORMATION_CUT:
                case MenuKind.KIND_POPUPMENUITEM_GOT_WORNINGINFORMATION_COPY:
                case MenuKind.KIND_POPUPMENUITEM_GOT_WORNINGINFORMATION_PASTE:
                case MenuKind.KIND_POPUPMENUITEM_GOT_WORNINGINFORMATION_DELETE:

                    if (string.IsNullOrEmpty(scGOTUnit.ProjectName))
                    {
                        menuStatus = MenuStatus.Enable;
                    }
                    else
                    {
                        menuStatus = MenuStatus.Disable;
                    }
                    break;

                default:
                    // All other menu items use the base class rules.
                    menuStatus = base.GetShortCutMenu(menuID);
                    break;
            }
            return menuStatus;
        }

        /// <summary>
        /// 接続点の種別を取得します。
        /// </summary>
        /// <param name="port">ポート</param>
        /// <returns>接続点の種別</returns>
        public override ConnectPointType GetConnectPointType(BaseConnectionPoint port)
        {
            // A null port is rejected before any lookup.
            if (port == null)
            {
                throw new ArgumentNullException();
            }

            // 接続点の種別は、インタフェース別に分かれます
            int portIndex = this.ShapeNode.Ports.IndexOf(port);
            // IndexOf returns -1 for a port that does not belong to this node, and that is
            // reported as an invalid argument.
            if (0 > portIndex)
            {
                throw new ArgumentException();
            }

            // GOTデータの取得
            SCObject obj = this.PartsAttributes.SCObject;

            //ポート情報取得
            SCParameterGOT paramGOT = this.PartsAttributes.SCObject.GetParameterInfo(ParameterType.EPARAMETERGOT) as SCParameterGOT;
            // Port index and channel position differ by one: port index 2 looks for the channel at
            // ConnectPointPos 3.
            int iPointPos = portIndex + 1;
            // Find returns the first channel at that position, or null when no channel is placed
            // there.
            SCParameterCH paramCH = paramGOT.CHArray.Find(delegate(SCParameterCH paramCHMethod)
                                                            {
                                                                return (paramCHMethod.ConnectPointPos == iPointPos);
                                                            }
                                    );

            // Not Use
            ConnectPointType ioType = ConnectPointType.INTERTYPE_NOTUSE;
            // When no channel is found, the port stays INTERTYPE_NOTUSE.
            if (paramCH != null)
            {
                switch (paramCH.Driver)
                {
                    case 0x0011:            //RS232
                    case 0x0012:            //RS422/485
                    case 0x08d4:            //日立高機能端末用RS422/485
                        ioType = ConnectPointType.INTERTYPE_NOTSELECTED;
                        break;

                    case 0x0805:            //PC CPUユニット
                    case 0x0815:            //仮想コントローラ
                        ioType = ConnectPointType.INTERTYPE_PC;
                        break;

                    case 0x0806:            //GOT-GOT
                        ioType = ConnectPointType.INTERTYPE_GOT;
                        break;

                    case 0x0836:            //USB
                        ioType = ConnectPointType.INTERTYPE_USB;
                        break;

                    case 0x0807:            //CC-Link IE Controller Network
                        ioType = ConnectPointType.INTERTYPE_CCLINK_IE_CONTROLER;
                        break;

                    // Driver 0 yields the board type only when the channel's interface value is
                    // 128. Otherwise the port remains INTERTYPE_NOTUSE.
                    case 0x0000:            //マルチCPU間高速通信機能（ボード型のみ接続可能）
                        // CHパラメータのインタフェースが0x00080だったら、「CPUボード」
                        if (paramCH.IF == 128)
                        {
                            ioType = ConnectPointType.INTERTYPE_BOARD;
                        }
                        break;

                    // Drivers not listed here leave the port as INTERTYPE_NOTUSE.
                    default:
                        break;
                }
            }

            return ioType;
        }




        /// <summary>
        /// 接続オブジェクト情報を更新します
        /// </summary>
        /// <param name="uiObjectID">接続オブジェクトのオブジェクトID</param>
        /// <param name="iCHListPoint">CHリスト側の接続情報</param>
        public void UpdateConnectionObjectID(uint uiObjectID, int iCHListPoint)
        {
            // パラメータ確認
            if (uiObjectID <= 0)
            {
                // The ID is unsigned, so this rejects only 0, which elsewhere means "not
                // connected".
                throw new ArgumentOutOfRangeException();
            }

            // 同じオブジェクト情報を持っている場合、削除を行います。
            int iCHListIndex = -1;

            //ポート情報取得
            SCParameterGOT paramGOT = this.PartsAttributes.GetObject().GetParameterInfo(ParameterType.EPARAMETERGOT) as SCParameterGOT;
            // Without a GOT parameter nothing changes, and the node is not added to the
            // updated-node collection.
            if (paramGOT == null)
            {
                return;
            }

            // This finds the first channel that already holds this object ID.
            iCHListIndex = paramGOT.CHArray.FindIndex(delegate(SCParameterCH paramCH)
                                                        {
                                                            return (paramCH.ConnectionObjectID == uiObjectID);
                                                        }
                                                );

            SCObject thisSCObj = this.PartsAttributes.GetObject();

            if (iCHListIndex >= 0)
            {
                // The old link is cleared so that the ID is not left on two channels. Only the
                // first match is cleared.
                paramGOT.CHArray[iCHListIndex].ConnectionObjectID = 0;
            }

            // 次に、上書き合流の場合、接続オブジェクトを設定する
            if (iCHListPoint > 0)
            {
                // The ID is then placed on the channel at position iCHListPoint. For example, with
                // 42 on position 1, calling with (42, 3) clears position 1 and sets position 3. A
                // point of 0 or less only clears.
                foreach (SCParameterCH paramCH in paramGOT.CHArray)
                {
                    if ((int)paramCH.ConnectPointPos == iCHListPoint)
                    {
                        paramCH.ConnectionObjectID = uiObjectID;
                        break;
                    }
                }
            }

            // 変更済みノード情報を取得する
            if (this.ShapeNode.Root != null)
            {
                ((BaseModel)this.ShapeNode.Root).UpdateNodeCollection.Add(this.ShapeNode);
            }
        }

        #region 内部メソッド

        /// <summary>
        /// 接続点レイアウト情報を作成します
        /// </summary>
        protected void CreateConnectionPointLayout()
        {
            // Ports are created only when the node is a BaseBitmap and unit info is available;
            // otherwise the node gets no new connection points.
            BaseBitmap baseBitmap = this.ShapeNode as BaseBitmap;
            UnitInfo specificUnitInfo = this.PartsAttributes.SpecificUnitInfo as UnitInfo;

            // 接続点情報を作成する
            if (baseBitmap != null && specificUnitInfo != null)
            {
                // The GOT port type selects both how many connection points there are and where
                // they sit.
                GOTPortType gotPortType = specificUnitInfo.GOTPortType;
                List<ConnectionPointLayout> connPointLayList = new List<ConnectionPointLayout>();

                // The width and height place the points on the right and bottom edges.
                float width = ShapeNode.BoundingRectangle.Size.Width;
                float height = ShapeNode.BoundingRectangle.Size.Height;

                // 部品の左上を原点として、部品の枠内8ピクセルの位置を起点に接続点オフセットを設定する
                ConnectionPointLayout connPointLay = new ConnectionPointLayout();

                switch (gotPortType)
                {
                    #region GOTのポートの配置分のループ(==GOTタイプ==)

                    // Four points in a 2x2 grid: i%2 picks the column and i/2 the row. This gives
                    // i=0 (72,8), 1 (width-72,8), 2 (72,height-8) and 3 (width-72,height-8). List
                    // order becomes port order, so i=0 is ConnectPointPos 1.
                    case GOTPortType.GOTPORT_11:
                    case GOTPortType.GOTPORT_7L:
                        for (int i = 0; i < 4; i++)
                        {
                            connPointLay = new ConnectionPointLayout();
                            float x = 0;
                            float y = 0;

                            connPointLay.PositionType = Position.Custom;
                            if (i % 2 == 0)
                            {
                                x = 72;
                            }
                            else
                            {
                                x = width - 72;
                            }

                            if (i / 2 < 1)
                            {
                                y = 8;
                            }
                            else
                            {
                                y = height - 8;
                            }
                            connPointLay.Offset = new SizeF(x, y);
                            connPointLay.ConnectionsLimit = 0;

                            connPointLayList.Add(connPointLay);
                        }
                        break;

                    #endregion GOTのポートの配置分のループ(==GOTタイプ==)

                    // Here the roles are swapped: i/2 picks the column and i%2 the row. This gives
                    // 0 (72,8), 1 (72,height-8), 2 (8,8) and 3 (8,height-8).
                    case GOTPortType.GOTPORT_7S:
                        for (int i = 0; 4 > i; i++)
                        {
                            connPointLay = new ConnectionPointLayout();
                            float x = 0;
                            float y = 0;

                            connPointLay.PositionType = Position.Custom;
                            if (i / 2 < 1)
                            {
                                x = 72;
                            }
                            else
                            {
                                x = 8;
                            }

                            if (i % 2 == 0)
                            {
                                y = 8;
                            }
                            else
                            {
                                y = height - 8;
                            }

                            connPointLay.Offset = new SizeF(x, y);
                            connPointLay.ConnectionsLimit = 0;

                            connPointLayList.Add(connPointLay);
                        }
                        break;

                    #region GOTのポートの配置分のループ(==GOTタイプ==)

                    // These types get a single point at (8,8), which becomes port 1.
                    case GOTPortType.GOTPORT_4:
                    case GOTPortType.GOTPORT_GP2503S:
                        for (int i = 0; 1 > i; i++)
                        {
                            connPointLay = new ConnectionPointLayout();
                            float x = 0;
                            float y = 0;

                            connPointLay.PositionType = Position.Custom;
                            x = 8;
                            y = 8;

                            connPointLay.Offset = new SizeF(x, y);
                            connPointLay.ConnectionsLimit = 0;

                            connPointLayList.Add(connPointLay);
                        }
                        break;

                    #endregion GOTのポートの配置分のループ(==GOTタイプ==)

                    #region GOTのポートの配置分のループ(==GOTタイプ==)

                    // Two points on the left edge: port 1 at the top (8,8) and port 2 at the
                    // bottom (8,height-8).
                    case GOTPortType.GOTPORT_8:
                        for (int i = 0; 2 > i; i++)
                        {
                            connPointLay = new ConnectionPointLayout();
                            float x = 0;
                            float y = 0;

                            connPointLay.PositionType = Position.Custom;
                            switch (i)
                            {
                                case 0:
                                    x = 8;
                                    y = 8;
                                    break;
                                case 1:
                                    x = 8;
                                    y = height - 8;
                                    break;
                                default:
                                    break;
                            }

                            connPointLay.Offset = new SizeF(x, y);
                            connPointLay.ConnectionsLimit = 0;

                            connPointLayList.Add(connPointLay);
                        }
                        break;

                    #endregion GOTのポートの配置分のループ(==GOTタイプ==)

                    default:
                        // A port type not covered above raises InvalidEnumArgumentException before
                        // any port is created.
                        throw new InvalidEnumArgumentException();
                }

                // 接続点がなかったら作成しない
                if (connPointLayList.Count > 0)
                {
                    // The collected layouts are handed to the bitmap in list order, which fixes
                    // each port's index.
                    baseBitmap.CreateConnections(connPointLayList);
                }
            }
        }

        /// <summary>
        /// インデックスリストの空きを設定する
        /// </summary>
        protected void EditListPositionIndex()
        {
            // This carries over between channels. If no free position is found, a channel gets the
            // value from the previous assignment, or 1 when none has happened yet.
            uint uiEditPort = 1;
            bool lbSame = false;

            SCParameterGOT paramGOT = this.PartsAttributes.GetObject().GetParameterInfo(ParameterType.EPARAMETERGOT) as SCParameterGOT;
            if (paramGOT == null)
            {
                return;
            }

            List<SCParameterCH> chArray = paramGOT.CHArray;
            foreach (SCParameterCH paramCh in chArray)
            {
                // インタフェースが0は、非接続状態とみなし、なにも描画しない。$5.0
                if (paramCh.IF != 0)
                {
                    // 位置が未設定の物を空いているポートに設定する。
                    if (paramCh.ConnectPointPos == 0)
                    {
                        // Candidate positions run from 1 to the total channel count, and the first
                        // one not held by an active channel wins. Channels with IF 0 never occupy
                        // a position. For example, with A(IF 5, pos 2), B(IF 3, pos 0) and C(IF 0,
                        // pos 1), B gets position 1.
                        for (uint i = 1; i <= chArray.Count; i++)
                        {
                            lbSame = false;
                            foreach (SCParameterCH paramChNotNonce in chArray)
                            {
                                if (paramChNotNonce.IF != 0)
                                {
                                    if (i == paramChNotNonce.ConnectPointPos)
                                    {
                                        lbSame = true;
                                        break;
                                    }
                                }
                            }

                            // 同じリストが見つからなかった場合はここで終了
                            if (!lbSame)
                            {
                                uiEditPort = i;
                                break;
                            }
                        }

                        // The position is written into the channel itself, so channels later in
                        // the list see it as taken.
                        paramCh.ConnectPointPos = uiEditPort;
                        // Every unplaced channel gets a position on each call, in list order.
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// 接続ポートリストを作成します。
        /// </summary>
        protected void CreateListConnectionPoint()
        {
            // Unit info is required even though only the CH list is read below; without it the
            // method throws.
            UnitInfo unitInfo = this.PartsAttributes.SpecificUnitInfo as UnitInfo;
            if (unitInfo == null)
            {
                throw new NullReferenceException();
            }

            // 省略パラメータと、接続ポートの情報は、パラメータのパスを指定する
            List<ConnectionPointProperty> pointProperty = new List<ConnectionPointProperty>();

            // With parameter info, there is one entry per active channel; without it, a single
            // default entry for port 1 is used instead.
            if (this.PartsAttributes.GetObject().ParameterInfoArray != null &&
                this.PartsAttributes.GetObject().ParameterInfoArray.Count > 0)
            {
                SCParameterGOT paramGOT = this.PartsAttributes.GetObject().GetParameterInfo(ParameterType.EPARAMETERGOT) as SCParameterGOT;
                if (paramGOT == null)
                {
                    // Returning here leaves the previous ConnectionPointPropertyArray in place.
                    return;
                }

                // The counter advances for every channel, including those with IF 0, so labels
                // follow list position. For example, interfaces [5, 0, 3] give CH1 and CH3.
                int iCHindex = 0;
                ConnectionPointProperty connectionPointProperty;

                foreach (SCParameterCH paramCH in paramGOT.CHArray)
                {
                    if (paramCH.IF != 0)
                    {
                        connectionPointProperty = new ConnectionPointProperty();

                        this.SetConnectionPoint(connectionPointProperty, paramCH, iCHindex);

                        // リストに追加
                        pointProperty.Add(connectionPointProperty);

                    }
                    iCHindex = iCHindex + 1;
                }
            }
            else
            {
                // This default entry stands for the first port when the part has no parameter
                // info.
                ConnectionPointProperty connectionPointProperty = new ConnectionPointProperty();

                this.SetFirstConnectionPoint(connectionPointProperty);

                // リストに追加
                pointProperty.Add(connectionPointProperty);
            }

            // The whole list is replaced, not merged, so entries for channels that are now
            // inactive disappear.
            this.ConnectionPointPropertyArray = pointProperty;
        }

        /// <summary>
        /// 接続点情報を設定する
        /// </summary>
        /// <param name="connectionPointProperty">接続点プロパティ情報</param>
        /// <param name="scParameterCH">設定に使用するSC用のパラメータ情報</param>
        /// <param name="iCHindex">設定接続点の所得Index</param>
        protected void SetConnectionPoint(
            ConnectionPointProperty connectionPointProperty,
            SCParameterCH scParameterCH,
            int iCHindex)
        {
            // パラメータが指定されているか
            if (connectionPointProperty == null || scParameterCH == null)
            {
                // Both the target property and the source channel are required.
                throw new ArgumentNullException();
            }

            // The second builder is used only for the station number text.
            StringBuilder wMsg = new StringBuilder();
            StringBuilder wMsg2 = new StringBuilder();

            // CHNoの編集
            wMsg.Append(MSGResources.IDS_PREFIX_CH);
            // The CH label is the 1-based list index passed in, not the channel's port position.
            wMsg.Append((iCHindex + 1).ToString());
            connectionPointProperty.CHNoString = wMsg.ToString();

            // 局番が存在するか
            if (scParameterCH.StationNo > 0)
            {
                // 局番の編集
                wMsg2.Append(MSGResources.IDS_PREFIX_STATION_NO);
                // Station text is written only when StationNo is positive; otherwise
                // StationNoString is not set here.
                wMsg2.Append(MSGResources.IDS_ALL_PARAGRAPH);
                wMsg2.Append(scParameterCH.StationNo.ToString());
                connectionPointProperty.StationNoString = wMsg2.ToString();
            }

            // ポイントインデックスの設定
            connectionPointProperty.PointIndex = scParameterCH.ConnectPointPos;

            // タイプの設定
            connectionPointProperty.PointType = PointType.POINTTYPE_OUT;

            // Whether the label is shown follows the ShowParameterInfo option at the time the list
            // is built.
            connectionPointProperty.Visible = this.OptionInfo.ShowParameterInfo;
        }


        /// <summary>
        /// 最初の接続点情報を設定する。
        /// </summary>
        /// <param name="connectionPointProperty">接続点プロパティ情報</param>
        protected void SetFirstConnectionPoint(ConnectionPointProperty connectionPointProperty)
        {
            // The default entry is fixed to port 1 and labelled CH1, matching the first connection
            // point created.
            uint uiEditPort = 1;

            StringBuilder wMsg = new StringBuilder();

            // CHNoの編集
            wMsg.Append(MSGResources.IDS_PREFIX_CH);
            wMsg.Append("1");
            connectionPointProperty.CHNoString = wMsg.ToString();

            // ポイントインデックスの設定
            connectionPointProperty.PointIndex = uiEditPort;

            // タイプの設定
            connectionPointProperty.PointType = PointType.POINTTYPE_OUT;

            // The visibility uses the same option as the per-channel entries.
            connectionPointProperty.Visible = this.OptionInfo.ShowParameterInfo;
        }
        #endregion
    }
}
