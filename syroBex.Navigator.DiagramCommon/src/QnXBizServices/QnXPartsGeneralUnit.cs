/*
 * Supplies the diagram behavior for a general unit drawn as a QnXBitmap on a QnX diagram. Almost
 * every method branches on whether the attached object is a QnXBaseUnit. For a base unit, the
 * double-click action, tooltip, info label and shortcut menu all pass a selection holding only
 * this node to Model.UtilitiesManager.TrinityCommon. They then read the ECPUUNIT nodes returned in
 * m_nInNodes for a project name, error message and object ID. Other units rely on the link file
 * path reported by GetPropertyLinkFilePath instead. InitializeNode builds the image, labels, a
 * single connection point and colors in a fixed order; ChangeProperty, UpdateNodeBySCObject and
 * the size-change handler later rerun parts of that sequence.
 */
namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.ComponentModel;
    using System.Text;
    using Syncfusion.Windows.Forms.Diagram;
    using syroBex.Navigator.Config.Data;
    using syroBex.Navigator.Config.QnXData;
    using syroBex.Navigator.Config.MSFData;
    using syroBex.Navigator.Config.Utility;
    using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
    using syroBex.Navigator.DiagramCommon.BizServices;
    using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;

    /// <summary>
    /// QnXGeneralUnit
    /// </summary>
    [Serializable]
    public class QnXPartsGeneralUnit : AbstractQnXPartsMachineSet
    {
        /// <summary>
        /// 枠線色Black
        /// </summary>
        private Color FRAME_COLOR_BLACK = Color.Black;

        /// <summary>
        /// 枠線色Transparent
        /// </summary>
        private Color FRAME_COLOR_TRANSPARENT = Color.Transparent;
        
        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public QnXPartsGeneralUnit()
            : base()
        {
        }

        /// <summary>
        /// コピーコンストラクタ.
        /// </summary>
        /// <param name="src">コピー元</param>
        public QnXPartsGeneralUnit(QnXPartsGeneralUnit src)
            : base(src)
        {
        }

        #region [QnXPartsGeneralUnit use]

        /// <summary>
        /// QnX用の一般ユニットのインスタンスを生成する
        /// </summary>
        /// <returns>Copyのオブジェクト</returns>
        public override object Clone()
        {
            //新規オブジェクト作成時は呼びません
            return new QnXPartsGeneralUnit(this);
        }

        /// <summary>
        /// ノードにビジネスロジックの初期化を行います
        /// </summary>
        /// <param name="isReLoad">リロード有無</param>
        public override void InitializeNode(bool isReLoad)
        {
            // IsReLoad is true only while the setup steps below run, and is set back to false
            // right after ChangeColor.
            this.IsReLoad = isReLoad;
            base.InitializeNode(isReLoad);
            // SetImage and CorrectUnitLabelString cast ShapeNode to QnXBitmap, so any other shape
            // type is rejected here before any state is changed.
            if (!(this.ShapeNode is QnXBitmap))
            {
                throw new InvalidOperationException();
            }

            // Only base units get CanAllocate set to true; for other object types the flag is left
            // as it was.
            if (this.PartsAttributes.GetObject() != null &&
                this.PartsAttributes.GetObject().ObjectType == ObjectType.QnXBaseUnit)
            {
                ((QnXBitmap)this.ShapeNode).CanAllocate = true;
            }

            //UI情報
            AbstractDataManager uiInfoGroup = this.PartsAttributes.DataManager;
            AbstractUnitInfo qnxBaseUnitInfo = this.PartsAttributes.SpecificUnitInfo;
            SCGeneralUnit generalUnit = this.PartsAttributes.GetObject() as SCGeneralUnit;
            UnitInfo csUnitInfo = this.PartsAttributes.SpecificUnitInfo as UnitInfo;

            // 図形にデフォルト画像を設定する
            BaseBitmapImage myHelper = this.ShapeNode as BaseBitmapImage;
            myHelper.IsRenderHighQuality = true;
            this.ShapeNode.DrawPorts = true;
            QnXUnitInfo qnxUnitInfo = this.PartsAttributes.SpecificUnitInfo as QnXUnitInfo;
            // The default bitmap is a new Bitmap made from the data manager's image for the unit
            // info's default image path. SetImage falls back to it when the object has no bitmap
            // of its own.
            generalUnit.DefaultBitmap = new Bitmap(uiInfoGroup.GetBitmap(qnxUnitInfo.DefaultImageFilePath));

            // Padding, font orientation and font color are applied only when the specific unit
            // info is a UnitInfo; otherwise the shape keeps its current display settings.
            if (myHelper != null && csUnitInfo != null)
            {
                myHelper.SetDisplayInfo(
                    csUnitInfo.UnitDispPadding,
                    csUnitInfo.UnitDispFontOrientation,
                    csUnitInfo.UnitDispFontColor);
            }

            // 図形に関する処理
            this.SetImage();
            // SetImage already corrects the label for a base unit, but it is corrected again after
            // CreateUnitLabelstring so that the program ID suffix is applied to the labels as they
            // stand after creation.
            this.CreateUnitLabelstring();
            this.CorrectUnitLabelString();
            // The connection point offset is computed from the current bounding width, so it is
            // created only after the image setup above.
            this.CreateConnectionPointLayout();
            this.ChangeColor();
            this.IsReLoad = false;

            // z位置は先に保持しておく
            ((IBaseShapeIF)this.ShapeNode).BizService.PartsAttributes.GetObject().DrawOrder = this.ShapeNode.ZOrder;
        }

        /// <summary>
        /// 図形のダブルクリック動作を取得する
        /// </summary>
        /// <param name="objInfo">プロジェクト或はリンクフアイル</param>
        /// <param name="uiPackageType">実行ファイルNO</param>
        /// <returns>ダブルクリック動作</returns>
        public override ActionType GetDoubleClickAction(ref string objInfo, ref uint uiPackageType)
        {
            // Both ref outputs are cleared first, so a caller sees null and 0 whenever no action
            // is chosen.
            ActionType doubleClickAction = ActionType.None;
            objInfo = null;
            uiPackageType = 0;
            if (this.PartsAttributes.GetObject().ObjectType == ObjectType.QnXBaseUnit)
            {
                // This is a QnX-mode query with m_bFlag false, whose selection holds only this
                // node; its result in m_nInNodes is the set of nodes inspected below.
                UnitResult mUnitRes = new UnitResult();
                mUnitRes.m_eMode = KindMode.QnX;
                NodeCollection collection = new NodeCollection();
                collection.Add(this.ShapeNode);
                mUnitRes.m_nSelectNodes = collection;
                mUnitRes.m_bFlag = false;
                this.Model.UtilitiesManager.TrinityCommon(ref mUnitRes);
                // Each ECPUUNIT node is checked in turn. A node with a project name sets the
                // package action and overwrites any earlier name. The first ECPUUNIT node reached
                // with an empty name returns IllegalState at once. For example, the nodes [CPU
                // "P1", CPU ""] give IllegalState, while [CPU "P1"] gives StartPackege with
                // objInfo "P1".
                foreach (Node node in mUnitRes.m_nInNodes)
                {
                    IBaseShapeIF sc = node as IBaseShapeIF;
                    if (ObjectType.ECPUUNIT == sc.BizService.PartsAttributes.GetObject().ObjectType)
                    {
                        string programName = ((SCCPUUnit)sc.BizService.PartsAttributes.GetObject()).ProjectName;
                        if (!string.IsNullOrEmpty(programName))
                        {
                            objInfo = programName;
                            uiPackageType = DZDefAAB.APP_TYPE_ELVIVIA_RT2;
                            doubleClickAction = ActionType.StartPackege;
                        }
                        else
                        {
                            return ActionType.IllegalState;
                        }
                    }
                }
            }
            else
            {
                // ユニットに関連付けられたリンクファイルを出力する
                string linkFilePath = null;
                // Non-base units open the linked file only when a link kind other than None is
                // reported, and the path that call outputs is passed back in objInfo.
                if (this.GetPropertyLinkFilePath(out linkFilePath) != BizServices.LinkFilePath.None)
                {
                    doubleClickAction = ActionType.OpenCSVFile;
                    objInfo = linkFilePath;
                }
            }

            return doubleClickAction;
        }

        /// <summary>
        /// 図形の ToolTip文字列.
        /// </summary>
        /// <returns>表示文字列</returns>
        public override string GetToolTipHint()
        {
            StringBuilder toolTipHint = new StringBuilder();
            string refLinkFileName = null;

            // A base unit tooltip is built in this order: joint error lines from CPU nodes, type
            // name, object name with an optional program ID, then one project line per named CPU
            // node.
            if (this.PartsAttributes.GetObject().ObjectType == ObjectType.QnXBaseUnit)
            {
                UnitResult mUnitRes = new UnitResult();
                mUnitRes.m_eMode = KindMode.QnX;
                NodeCollection collection = new NodeCollection();
                collection.Add(this.ShapeNode);
                mUnitRes.m_nSelectNodes = collection;
                mUnitRes.m_bFlag = false;
                this.Model.UtilitiesManager.TrinityCommon(ref mUnitRes);
                uint programID = 0;

                // This first pass collects error messages and the program ID. If several ECPUUNIT
                // nodes are present, the ID of the last one wins, whereas CorrectUnitLabelString
                // keeps the first.
                foreach (Node node in mUnitRes.m_nInNodes)
                {
                    IBaseShapeIF sc = node as IBaseShapeIF;
                    if (ObjectType.ECPUUNIT == sc.BizService.PartsAttributes.GetObject().ObjectType)
                    {
                        string errorMessage = sc.BizService.PartsAttributes.GetObject().ErrMessage;
                        if (!string.IsNullOrEmpty(errorMessage))
                        {
                            toolTipHint.Append(MSGResources.IDS_TOOLTIP_JOINT_ERROR);
                            toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
                            toolTipHint.Append(errorMessage);
                            toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
                        }

                        programID = sc.BizService.PartsAttributes.SCObject.ObjectID;
                    }
                }

                // ツールチップ表示の組み立て
                toolTipHint.Append(MSGResources.IDS_TOOLTIP_TYPENAME);
                toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
                toolTipHint.Append(this.PartsAttributes.UnitTypeName);
                toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
                toolTipHint.Append(MSGResources.IDS_TOOLTIP_OBJECTNAME);
                toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
                toolTipHint.Append(this.PartsAttributes.GetObject().ObjectName);

                // The ID suffix is added only when the ShowObjectID option is on and a CPU node
                // gave a nonzero ID. For example, name "U1" with ID 5 becomes "U1", then
                // IDS_ALL_PERIOD, then "5".
                if (this.OptionInfo.ShowObjectID && programID != 0)
                {
                    toolTipHint.Append(MSGResources.IDS_ALL_PERIOD);
                    toolTipHint.Append(programID);
                }

                toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);

                // This second pass over the same nodes runs after the name line is written, so
                // project lines always follow it.
                foreach (Node node in mUnitRes.m_nInNodes)
                {
                    IBaseShapeIF sc = node as IBaseShapeIF;
                    if (ObjectType.ECPUUNIT == sc.BizService.PartsAttributes.GetObject().ObjectType)
                    {
                        string programName = ((SCCPUUnit)sc.BizService.PartsAttributes.GetObject()).ProjectName;
                        if (!string.IsNullOrEmpty(programName))
                        {
                            toolTipHint.Append(MSGResources.IDS_TOOLTIP_PROJECT);
                            toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
                            toolTipHint.Append(programName);
                            toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
                        }
                    }
                }
            }
            else
            {
                // ツールチップ表示の組み立て
                toolTipHint.Append(MSGResources.IDS_TOOLTIP_OBJECTNAME);
                toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
                // The object name is followed directly by the string from GetObjectID, with
                // nothing between them.
                string unitName = this.PartsAttributes.GetObject().ObjectName;
                toolTipHint.Append(unitName);
                string unitID = this.GetObjectID();
                toolTipHint.Append(unitID);
                toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);

                // An Import link adds the import-true lines. A Reference link adds the link file
                // name and the import-false lines only when the name is not the empty string. A
                // None result adds nothing here.
                LinkFilePath flg = this.GetPropertyLinkFilePath(out refLinkFileName);
                if (flg != LinkFilePath.None)
                {
                    if (LinkFilePath.Import == flg)
                    {
                        toolTipHint.Append(MSGResources.IDS_TOOLTIP_IMPORT);
                        toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
                        toolTipHint.Append(MSGResources.IDS_TOOLTIP_IMPORT_TRUE);
                        toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
                    }
                    else if (LinkFilePath.Reference == flg && refLinkFileName != string.Empty)
                    {
                        toolTipHint.Append(MSGResources.IDS_TOOLTIP_LINKFILENAME);
                        toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
                        toolTipHint.Append(refLinkFileName);
                        toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
                        toolTipHint.Append(MSGResources.IDS_TOOLTIP_IMPORT);
                        toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
                        toolTipHint.Append(MSGResources.IDS_TOOLTIP_IMPORT_FALSE);
                        toolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
                    }
                }
            }

            // The comment text is appended after either branch, so it always ends the tooltip.
            string comment = this.GetToolTipHintComment();

            toolTipHint.Append(comment);

            // 改行コードを除いた文字列を取得
            string sToolTipText = toolTipHint.ToString();
            return this.DeleteEndOfLineParagraph(sToolTipText);
        }

        /// <summary>
        /// ノードのプロパティ変更処理を呼び出す.
        /// </summary>
        public override void ChangeProperty()
        {
            // Only the image and label text are refreshed here; connection points and colors are
            // untouched, and UpdateNodeBySCObject adds ChangeColor after calling this.
            SetImage();
            CreateUnitLabelstring();
            this.CorrectUnitLabelString();
        }

        /// <summary>
        /// SCObjectの設定に従ってノードのイメージを更新します
        /// </summary>
        public override void SetImage()
        {
            // Only objects that are SCBitmap are processed; for any other object the node is left
            // unchanged.
            SCObject scObj = this.PartsAttributes.GetObject();
            if (scObj is SCBitmap)
            {

                SCGeneralUnit scGeneral = (SCGeneralUnit)scObj;
                QnXBitmap node = (QnXBitmap)this.ShapeNode;

                // 図形に画像を設定する（Figureモード用）
                if (((SCBitmap)scGeneral).Bitmap != null)
                {
                    System.Drawing.Bitmap img = ((SCBitmap)scGeneral).Bitmap;
                    if (img != null)
                    {
                        // The node gets a clone of the object's bitmap, so it holds its own copy
                        // rather than the object's instance.
                        node.FigureModeImage = img.Clone() as Bitmap;
                    }

                    node.LineStyle.LineColor = this.FRAME_COLOR_BLACK;
                }
                else
                {
                    // The default bitmap is assigned by reference, which lets the equality check
                    // below tell a default image from a cloned one.
                    node.FigureModeImage = scGeneral.DefaultBitmap;
                    node.LineStyle.LineColor = this.FRAME_COLOR_TRANSPARENT;
                }

                UnitInfo unitInfo = this.PartsAttributes.SpecificUnitInfo as UnitInfo;
                AbstractDataManager uiInfoGroup = this.PartsAttributes.DataManager;

                // 図形に画像を設定する（Texlモード用）
                if (unitInfo == null || uiInfoGroup == null)
                {
                    throw new NullReferenceException();
                }

                // The text-mode image comes from the unit's display bitmap number, and text mode
                // itself follows the data manager's CanUnitDispay flag.
                node.TextModeImage = uiInfoGroup.GetBitmap(unitInfo.UnitDispBitmapNo);
                node.IsTextMode = uiInfoGroup.CanUnitDispay;

                node.LineStyle.LineColor = BizDefine.FRAME_COLOR_BLACK;

                //テキスト表示モード または デフォルト画像の場合枠線を表示しない
                if (node.FigureModeImage == scGeneral.DefaultBitmap || node.IsTextMode)
                {
                    // This final choice replaces the frame colors set above. The default image or
                    // text mode gets a zero-width transparent frame, and any other image gets a
                    // 1-pixel black frame.
                    node.LineStyle.LineWidth = 0;
                    node.LineStyle.LineColor = BizDefine.FRAME_COLOR_TRANSPARENT;
                }
                else
                {
                    node.LineStyle.LineWidth = 1;
                    node.LineStyle.LineColor = BizDefine.FRAME_COLOR_BLACK;
                }

                // The label is corrected again here because callers such as ChangeProperty run
                // SetImage on its own.
                this.CorrectUnitLabelString();
            }
        }

        /// <summary>
        /// ベースユニットの表示ラベルにプログラムIDを付加します
        /// </summary>
        private void CorrectUnitLabelString()
        {
            // Nothing is changed for non-base units, or while the shape node or model is not yet
            // set.
            SCObject scObj = this.PartsAttributes.GetObject();
            if (scObj.ObjectType != ObjectType.QnXBaseUnit || this.ShapeNode == null || this.Model == null)
            {
                return;
            }

            NodeCollection collection = new NodeCollection();
            collection.Add(this.ShapeNode);
            UnitResult mUnitRes = new UnitResult();
            mUnitRes.m_eMode = KindMode.QnX;
            mUnitRes.m_nSelectNodes = collection;
            mUnitRes.m_bFlag = false;
            this.Model.UtilitiesManager.TrinityCommon(ref mUnitRes);
            uint programID = 0;

            // Unlike the other callers, this one tolerates a null m_nInNodes and stops at the
            // first ECPUUNIT node, using its object ID.
            if (mUnitRes.m_nInNodes != null)
            {
                foreach (Node node in mUnitRes.m_nInNodes)
                {
                    IBaseShapeIF sc = (IBaseShapeIF)node;
                    if (sc.BizService.PartsAttributes.GetObject().ObjectType == ObjectType.ECPUUNIT)
                    {
                        programID = sc.BizService.PartsAttributes.SCObject.ObjectID;
                        break;
                    }
                }
            }

            // Only labels whose TypeKey is LABELTYPE_INFODISPLAY are rewritten, to the object
            // name, IDS_ALL_PERIOD and the ID. With the option off or no nonzero ID, the labels
            // are left as they are.
            if (this.OptionInfo.ShowObjectID && programID != 0)
            {
                foreach (BaseLabel label in ((QnXBitmap)this.ShapeNode).Labels)
                {
                    if (label.TypeKey == ToolDefine.LABELTYPE_INFODISPLAY)
                    {
                        StringBuilder labelText = new StringBuilder();
                        labelText.Append(scObj.ObjectName);
                        labelText.Append(MSGResources.IDS_ALL_PERIOD);
                        labelText.Append(programID);
                        label.Text = labelText.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// サイズ変更時に接続点の位置を更新します
        /// </summary>
        /// <param name="evtArgs">イベント引数</param>
        public override void EventSink_SizeChanged(SizeChangedEventArgs evtArgs)
        {
            // The base size handling runs first, then the port offsets are recomputed from the new
            // width.
            base.EventSink_SizeChanged(evtArgs);
            this.SetConnectionPointLayout();
        }

        /// <summary>
        /// SCObjectの大きさに従ってノードの大きさを更新します
        /// </summary>
        public override void UpdateNodeBySCObject()
        {
            // A missing default bitmap is loaded here from the unit info's BitmapNo, unlike
            // InitializeNode, which uses the default image file path.
            SCGeneralUnit scGeneral = this.PartsAttributes.GetObject() as SCGeneralUnit;
            if (scGeneral.DefaultBitmap == null)
            {
                AbstractDataManager uiInfoGroup = this.PartsAttributes.DataManager;
                AbstractUnitInfo qnxBaseUnitInfo = this.PartsAttributes.SpecificUnitInfo;
                scGeneral.DefaultBitmap = uiInfoGroup.GetBitmap(qnxBaseUnitInfo.BitmapNo);
            }

            // The image and labels are refreshed before the colors are reapplied.
            this.ChangeProperty();
            this.ChangeColor();
        }

        /// <summary>
        /// 図形サイズを属性に合わせる
        /// </summary>
        public override void ImageSizeBySCObject()
        {
            // A missing object throws NullReferenceException, and a non-SCGeneralUnit object
            // throws NotImplementedException. When the sizes already match, nothing happens;
            // otherwise SetSize receives the current and the target sizes.
            SCObject scObject = this.PartsAttributes.GetObject();
            if (scObject == null)
            {
                throw new NullReferenceException();
            }

            if (!(scObject is SCGeneralUnit))
            {
                throw new NotImplementedException();
            }

            // サイズが異なる場合更新する。
            if (this.ShapeNode.Size == scObject.ObjectSize)
            {
                return;
            }

            this.SetSize(this.ShapeNode.Size, scObject.ObjectSize);
        }

        /// <summary>
        /// 図形挿入時のアクション取得
        /// </summary>
        /// <param name="type">図形挿入方法</param>
        /// <returns>アクション</returns>
        public override ActionType GetInsertAction(InsertType type)
        {
            // The -1 starting value is replaced on every path that returns.
            ActionType returnValue = (ActionType)(-1);

            // 許可されていない型が指定された場合、InvalidEnumArgumentExceptionが発生
            if (!Enum.IsDefined(typeof(InsertType), type))
            {
                // This check runs before the object type is read, so even base units throw on an
                // undefined insert type.
                throw new InvalidEnumArgumentException();
            }

            // Base units never request an insert action.
            if (this.PartsAttributes.GetObject().ObjectType == ObjectType.QnXBaseUnit)
            {
                // QnX用ベースユニットの場合
                returnValue = ActionType.None;
                return returnValue;
            }

            switch (type)
            {
                // An Actual insert asks for AddGeneralUnit only while the
                // ShowNewGeneralUnitMessage option is on. Standard and any other defined value
                // give None.
                case InsertType.Actual:
                    {
                        if (this.OptionInfo.ShowNewGeneralUnitMessage)
                        {
                            returnValue = ActionType.AddGeneralUnit;
                        }
                        else
                        {
                            returnValue = ActionType.None;
                        }

                        break;
                    }

                case InsertType.Standard:
                default:
                    {
                        returnValue = ActionType.None;
                        break;
                    }
            }

            return returnValue;
        }

        /// <summary>
        /// ショートカットメニューのメニュー状態を返します
        /// </summary>
        /// <param name="menuID">図形MenuID</param>
        /// <returns>図形のメニュー状態</returns>
        public override MenuStatus GetShortCutMenu(MenuKind menuID)
        {
            // Without an object the result stays Invalid and no menu logic runs.
            MenuStatus shortCutMenu = MenuStatus.Invalid;
            SCObject scObj = this.PartsAttributes.GetObject();
            if (scObj != null)
            {
                if (scObj.ObjectType == ObjectType.QnXBaseUnit)
                {
                    UnitResult mUnitRes = new UnitResult();
                    mUnitRes.m_eMode = KindMode.QnX;
                    NodeCollection collection = new NodeCollection();
                    collection.Add(this.ShapeNode);
                    mUnitRes.m_nSelectNodes = collection;
                    mUnitRes.m_bFlag = false;
                    this.Model.UtilitiesManager.TrinityCommon(ref mUnitRes);
                    // This becomes true if any ECPUUNIT node in the result has a non-empty project
                    // name.
                    bool isRenamePrgMenuEnable = false;

                    foreach (Node node in mUnitRes.m_nInNodes)
                    {
                        IBaseShapeIF sc = node as IBaseShapeIF;
                        if (ObjectType.ECPUUNIT == sc.BizService.PartsAttributes.GetObject().ObjectType)
                        {
                            if (!string.IsNullOrEmpty(((SCCPUUnit)sc.BizService.PartsAttributes.GetObject()).ProjectName))
                            {
                                isRenamePrgMenuEnable = true;
                            }
                        }
                    }

                    switch (menuID)
                    {
                        // For base units, MenuKind.置換 is always Disabled.
                        case MenuKind.置換:
                            {
                                shortCutMenu = MenuStatus.Disabled;
                                break;
                            }

                        // The joint-condition menus become Disabled when a named project exists,
                        // and otherwise stay Invalid. This is the reverse of the rename case
                        // below, so exactly one of the two groups is Invalid.
                        case MenuKind.ComRecoveryJointCondition:
                        case MenuKind.ComExpansionJointCondition:
                            {
                                if (!isRenamePrgMenuEnable)
                                {
                                    break;
                                }

                                shortCutMenu = MenuStatus.Disabled;
                                break;
                            }

                        // MenuKind.プログラム名変更 stays Invalid when a named project exists, and is
                        // Disabled otherwise.
                        case MenuKind.プログラム名変更:
                            {
                                if (isRenamePrgMenuEnable)
                                {
                                    break;
                                }

                                shortCutMenu = MenuStatus.Disabled;
                                break;
                            }

                        // Every other menu is decided by the base class, except
                        // MenuKind.リンクファイル参照, which is Disabled for base units.
                        default:
                            {
                                if (menuID != MenuKind.リンクファイル参照)
                                {
                                    shortCutMenu = base.GetShortCutMenu(menuID);
                                    break;
                                }

                                shortCutMenu = MenuStatus.Disabled;
                                break;
                            }
                    }
                }
                else
                {
                    // Non-base units take every menu state from the base class.
                    shortCutMenu = base.GetShortCutMenu(menuID);
                }
            }

            return shortCutMenu;
        }
        #endregion

        #region [QnXPartsInterface member]

        /// <summary>
        /// Port定義より接続点の種別を取得する
        /// </summary>
        /// <param name="port">ポート</param>
        /// <returns>接続方法</returns>
        public override ConnectPointType GetConnectPointType(BaseConnectionPoint port)
        {
            // The base result is the default. It is replaced by the ConnectionTypeArray entry at
            // the port's index in its container's Ports, but only when that property exists and
            // the index is in range. For example, index 0 with a one-entry array uses entry 0; an
            // index of -1 from IndexOf keeps the base result.
            ConnectPointType ret = base.GetConnectPointType(port);

            Node connectNode = port.Container;

            // ポート配列上での接続点のインデックスを取得
            int connectionPoint = connectNode.Ports.IndexOf(port);

            // The property is read from the port's container node, not from this service's own
            // object.
            SCPropertyConnectionPoint prop = ((IBaseShapeIF)connectNode).BizService.PartsAttributes.SCObject.GetPropertyInfo(
                PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;

            if (prop != null && 0 <= connectionPoint && connectionPoint < prop.ConnectionTypeArray.Count)
            {
                ret = prop.ConnectionTypeArray[connectionPoint];
            }

            return ret;
        }

        /// <summary>
        /// 接続点の生成
        /// </summary>
        private void CreateConnectionPointLayout()
        {
            QnXBitmap layout = this.ShapeNode as QnXBitmap;
            if (layout != null)
            {
                // A single custom point is created at half the bounding width and 8 units down,
                // allowing one connection. For example, a width of 120 gives an offset of (60, 8).
                List<ConnectionPointLayout> networklayout = new List<ConnectionPointLayout>();
                ConnectionPointLayout layout1 = new ConnectionPointLayout();
                layout1.PositionType = Position.Custom;
                float x = this.ShapeNode.BoundingRectangle.Size.Width / 2;
                float y = 8;
                layout1.Offset = new SizeF(x, y);
                layout1.ConnectionsLimit = 1;
                networklayout.Add(layout1);
                layout.CreateConnections(networklayout);
            }
        }

        /// <summary>
        /// 接続点の位置を更新
        /// </summary>
        private void SetConnectionPointLayout()
        {
            // Every port gets the same top-center offset from the current width, which matches the
            // single point made by CreateConnectionPointLayout.
            foreach (ConnectionPoint port in this.ShapeNode.Ports)
            {
                AnchoringPrimitive ouput = port as AnchoringPrimitive;

                float x = this.ShapeNode.BoundingRectangle.Size.Width / 2;
                float y = 8;

                ouput.OffsetX = x;
                ouput.OffsetY = y;
            }
        }
        #endregion
    }
}
