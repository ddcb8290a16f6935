/*
 * Business-logic base for one part placed on a Syncfusion diagram. It links a diagram Node
 * (ShapeNode, often with a BaseText label reached through Pair) to a PartsAttributes record whose
 * SCObject holds the stored position, size, draw order, label offset and properties.
 * InitializeNode copies unit settings onto the node and, on first placement, copies the node's
 * position and size into the SCObject. After that, the EventSink_ handlers keep the SCObject in
 * step as the node or its label is moved, resized, renamed or reordered, and queue the node in the
 * owning BaseModel's UpdateNodeCollection. Derived classes supply cloning, tooltips, node refresh
 * from the SCObject and undo recovery, and override the virtual hooks for menus, actions and
 * ports; static helpers convert between network types and connection line types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Text;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
    /// <summary>
    /// Serialization writes only PartsAttributes, ConnectionInfo and the raw label text, so the
    /// diagram node must be attached again after deserializing or copying.
    /// </summary>
    [Serializable()]
    public abstract class BasePartsBizService : IBaseSinglePartsBizService, IBasePartsBizService, ICloneable, ISerializable, IAffectedOtherConfig
    {
        #region Member fields

        /// <summary>
        /// Connection check results; the default and copy constructors start it as an empty list,
        /// and the serialization constructor fills it from stored data or an empty list.
        /// </summary>
        private List<LogicalCheckResult> m_stConnection;
        private Node m_ShapeNode;
        /// <summary>
        /// Raw label text without the object ID suffix; LabelString adds the suffix on every read,
        /// and GetObjectData stores this raw form.
        /// </summary>
        private string m_strLabelString;
        private PartsAttributes m_attribute;
        /// <summary>
        /// No constructor sets this field, so ConnectionPointPropertyArray returns null until a
        /// caller assigns it.
        /// </summary>
        private List<ConnectionPointProperty> m_cConnectionPointPropertyArray;

        //接続エラー情報（明示される色情報もある）
        private Dictionary<int, LogicalCheckResult> m_ConnectionErrorDic = new Dictionary<int, LogicalCheckResult>();

        #endregion

        #region Color information

        /// <summary>
        /// InitializeNode applies this to the node's outline; being transparent, the frame is not
        /// visible.
        /// </summary>
        Color FRAME_COLOR = Color.Transparent;
        /// <summary>
        /// SetTemporaryDisplay uses these text box colours, and SetDefoultPropertyFont also uses
        /// TEXTBOX_FONT_COLOR; they are instance fields, not constants.
        /// </summary>
        Color TEXTBOX_BACKGROUND_COLOR = Color.White;
        Color TEXTBOX_FRAME_COLOR = Color.Black;
        Color TEXTBOX_FONT_COLOR = Color.Black;

        #endregion

        #region Abstract method

        /// <summary>
        /// 複製
        /// </summary>
        public abstract object Clone();

        /// <summary>
        /// SCObjectの情報から図形更新
        /// </summary>
        public abstract void UpdateNodeBySCObject();

        /// <summary>
        /// ツールチップ文字列取得
        /// </summary>
        public abstract string GetToolTipHint();

        /// <summary>
        /// 派生クラス固有の情報を変更前に戻す
        /// </summary>
        /// <param name="recoverySCObject">復元元</param>
        protected abstract void Recovery(SCObject recoverySCObject);

        #endregion

        #region Property

        /// <summary>
        /// 接続点プロパティ
        /// </summary>
        public List<ConnectionPointProperty> ConnectionPointPropertyArray
        {
            get
            {
                return m_cConnectionPointPropertyArray;
            }
            set
            {
                m_cConnectionPointPropertyArray = value;
            }
        }

        /// <summary>
        /// 配置ノード
        /// </summary>
        public Node ShapeNode
        {
            get
            {
                return m_ShapeNode;
            }
            set
            {
                m_ShapeNode = value;
            }
        }

        /// <summary>
        /// ラベル文字列
        /// </summary>
        public string LabelString
        {
            get
            {
                // Each read appends GetObjectID(), so the result follows the current ShowObjectID
                // option and needs PartsAttributes to be set. Example: raw text "A", ShowObjectID
                // on and ID 7 reads as "A", then the IDS_ALL_PERIOD separator, then "7".
                return m_strLabelString + GetObjectID();
            }
            set
            {
                m_strLabelString = value;
            }
        }

        /// <summary>
        /// 部品属性
        /// </summary>
        public PartsAttributes PartsAttributes
        {
            get
            {
                return m_attribute;
            }
            set
            {
                m_attribute = value;
                // Snap-to-grid changes only when both the attributes and ShapeNode are present, so
                // assigning attributes before the node leaves the node's snap setting as it was.
                // It turns on only when both MoveGridgUnit and ResizeGridgUnit are true.
                if (m_attribute != null && ShapeNode != null)
                {
                    if (PartsAttributes.SpecificUnitInfo.MoveGridgUnit && PartsAttributes.SpecificUnitInfo.ResizeGridgUnit)
                    {
                        ShapeNode.IsSnapToGrid = true;
                    }
                    else
                    {
                        ShapeNode.IsSnapToGrid = false;
                    }
                }
            }
        }

        /// <summary>
        /// 接続情報
        /// </summary>
        public virtual List<LogicalCheckResult> ConnectionInfo
        {
            get
            {
                return m_stConnection;
            }
            set
            {
                m_stConnection = value;
            }
        }

        /// <summary>
        /// オプション情報
        /// </summary>
        public OptionInfo OptionInfo
        {
            get
            {
                // This getter and the read-only properties below read through PartsAttributes, so
                // they fail when no attributes have been assigned.
                return PartsAttributes.DataManager.OptionInfo;
            }
        }

        /// <summary>
        /// 選択ハンドル描画色
        /// </summary>
        public ColorInfo SelectDrawHandleColor
        {
            get
            {
                return PartsAttributes.DataManager.GetColorInfo(ColorIndex.SELECT_DRAW_HANDLE_COLOR);
            }
        }

        /// <summary>
        /// ラベル位置
        /// </summary>
        public LabelBaseType LabelPosition
        {
            get
            {
                return PartsAttributes.SpecificUnitInfo.LabelBase;
            }
        }

        /// <summary>
        /// ラベルの余白
        /// </summary>
        public float LabelOffset
        {
            get
            {
                return PartsAttributes.SpecificUnitInfo.LabelMargine;
            }
        }

        /// <summary>
        /// 分岐線種別
        /// </summary>
        public virtual EBranchLineType BranchLineType
        {
            get
            {
                // Base parts report the normal branch line type; derived classes override this to
                // return another type.
                return EBranchLineType.NormalType;
            }
        }

        /// <summary>
        /// 接続エラー情報
        /// </summary>
        public virtual Dictionary<int, LogicalCheckResult> ConnectionErrors
        {
            get
            {
                return m_ConnectionErrorDic;
            }
            set
            {
                m_ConnectionErrorDic = value;
            }
        }

        /// <summary>
        /// 複製可否
        /// </summary>
        public virtual bool CanCopy
        {
            get
            {
                // InitializeNode copies the same AllowCopy flag onto the node's CanClone.
                return PartsAttributes.SpecificUnitInfo.AllowCopy;
            }
        }

        #endregion

        #region Constructor

        //------------------------------------------------------------
        // Constructor
        //------------------------------------------------------------

        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        public BasePartsBizService()
        {
            // ShapeNode and PartsAttributes start null; callers must assign both before
            // InitializeNode, which rejects either one being null.
            m_ShapeNode = null;
            m_attribute = null;
            m_stConnection = new List<LogicalCheckResult>();
            m_strLabelString = string.Empty;
            m_ConnectionErrorDic = new Dictionary<int, LogicalCheckResult>();
        }//BasePartsBizService()

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="srcNode">コピー元</param>
        public BasePartsBizService(BasePartsBizService srcNode)
        {
            // A null source, or a source without attributes, throws ArgumentNullException; the
            // attributes are taken through their Clone method instead of being assigned by
            // reference.
            if (srcNode == null)
            {
                throw new System.ArgumentNullException();
            }
            if (srcNode.m_attribute != null)
            {
                m_attribute = (Config.Data.PartsAttributes)srcNode.m_attribute.Clone();
            }
            else
            {
                throw new System.ArgumentNullException();
            }
            // Connection results are not carried over, and the copy starts with an empty list.
            // ShapeNode and ConnectionPointPropertyArray are not copied either, so the new
            // instance has no node until one is assigned.
            ConnectionInfo = new List<LogicalCheckResult>();
            m_strLabelString = srcNode.m_strLabelString;
        }//BasePartsBizService()

        /// <summary>
        /// シリアライズコンストラクタ
        /// </summary>
        /// <param name="info">シリアライズ情報</param>
        /// <param name="context">コンテキスト情報</param>
        protected BasePartsBizService(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new System.ArgumentNullException();
            }

            // シリアライズ情報に必要な情報が含まれているか確認
            Dictionary<string, object> enumList = new Dictionary<string, object>();
            // GetValue throws SerializationException for a missing name, so the entry names are
            // first gathered into a dictionary that the presence checks below can use; for a
            // repeated name only the first entry is kept.
            SerializationInfoEnumerator enumerator = info.GetEnumerator();

            while (enumerator.MoveNext())
            {
                SerializationEntry entry = enumerator.Current;

                if (!enumList.ContainsKey(entry.Name))
                {
                    enumList.Add(entry.Name, entry.Value);
                }
            }

            // A missing PartsAttributes entry leaves the attributes null, so a deserialized
            // instance may still need attributes assigned before InitializeNode or any property
            // that reads them.
            if (enumList.ContainsKey("PartsAttributes"))
            {
                m_attribute = info.GetValue("PartsAttributes", typeof(Config.Data.PartsAttributes)) as Config.Data.PartsAttributes;
            }
            else
            {
                m_attribute = null;
            }

            // Missing connection data becomes an empty list instead of null.
            if (enumList.ContainsKey("ConnectionInfo"))
            {
                m_stConnection = info.GetValue("ConnectionInfo",
                        typeof(List<LogicalCheckResult>)) as List<LogicalCheckResult>;
            }
            else
            {
                m_stConnection = new List<LogicalCheckResult>();
            }

            //As to LabelString, it may not exist even in a serialization information
            if (enumList.ContainsKey("LabelString"))
            {
                m_strLabelString = info.GetString("LabelString");
            }
            else
            {
                m_strLabelString = string.Empty;
            }
        }//BasePartsBizService()
        #endregion

        #region Serialization

        //-----------------------------------
        // シリアライズ処理
        //-----------------------------------

        /// <summary>
        /// シリアル化データをシリアル化情報に格納
        /// </summary>
        /// <param name="info">シリアライズ情報</param>
        /// <param name="context">コンテキスト情報</param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new System.ArgumentNullException();
            }

            // Only three values are written; ShapeNode, ConnectionErrors and
            // ConnectionPointPropertyArray are not persisted, and the owner must set them up again
            // after loading.
            info.AddValue("PartsAttributes", PartsAttributes);
            info.AddValue("ConnectionInfo", ConnectionInfo);
            // This stores the raw label text without the ID suffix. The
            // serialization constructor reads it back into m_strLabelString unchanged.
            info.AddValue("LabelString", m_strLabelString);
        }//ISerializable.GetObjectData()
        #endregion

        #region Node Caontrol

        #region Initialize

        //-------------------------------------------
        // 描画情報の初期化
        //-------------------------------------------

        /// <summary>
        /// ノードの初期化
        /// </summary>
        /// <param name="isReLoad">true:リロード false:通常</param>
        public virtual void InitializeNode(bool isReLoad)
        {
            // Both the attributes and the node must be present; if either is missing, the method
            // throws before changing any node setting.
            if (this.PartsAttributes == null || this.ShapeNode == null)
            {
                throw new System.ArgumentNullException();
            }

            AbstractUnitInfo abstractUnitInfo = this.PartsAttributes.SpecificUnitInfo;
            AbstractDataManager dataMgr = this.PartsAttributes.DataManager;
            // SpecificUnitInfo is expected to be a UnitInfo here, because unitInfo is dereferenced
            // below without a null check; the first settings are read through the AbstractUnitInfo
            // view of the same object.
            UnitInfo unitInfo = this.PartsAttributes.SpecificUnitInfo as UnitInfo;

            this.ShapeNode.EnableCentralPort = abstractUnitInfo.EnableCentralPort;

            this.ShapeNode.EditStyle.AllowChangeHeight = abstractUnitInfo.AllowChanegHeight;  // 高さ変更可否
            this.ShapeNode.EditStyle.AllowChangeWidth = abstractUnitInfo.AllowChangeWidth;    // 幅変更可否

            // 回転ハンドルを非表示にし、PinPointフラグをリセットして回転可能にする。
            ShapeNode.EditStyle.HideRotationHandle = true;
            ShapeNode.EditStyle.HidePinPoint = true;
            ShapeNode.EditStyle.AllowRotate = true;

            // Line styles on this node are measured in pixels.
            ShapeNode.LineStyle.MeasureUnit = Syncfusion.Windows.Forms.Diagram.MeasureUnits.Px;

            // Port markers are not drawn on the node.
            ShapeNode.DrawPorts = false;

            // 枠線払出し
            this.ShapeNode.LineStyle.LineColor = this.FRAME_COLOR;

            // 複製可否
            ((IBaseShapeIF)this.ShapeNode).CanClone = unitInfo.AllowCopy;

            // パラメータ情報小窓表示可否
            ((IBaseShapeIF)this.ShapeNode).ShowParam = unitInfo.ParameterSetInfoShow;

            // 接続エラー叉線表示可否
            ((IBaseShapeIF)this.ShapeNode).ShowAttachErrorColor = unitInfo.AttachErrShow;

            // 個数過多エラー検出可否
            ((IBaseShapeIF)this.ShapeNode).NeedCheckObjectCountOver = unitInfo.ArrangementCheck;

            // スナップ移動可否
            ((IBaseShapeIF)this.ShapeNode).IsSnapToGridForMove = unitInfo.MoveGridgUnit;

            // ハイライト表示可否
            ((IBaseShapeIF)this.ShapeNode).CanDisplayHighlight = unitInfo.Highlights;

            // 自動接続可否
            ((IBaseShapeIF)this.ShapeNode).CanAutoConnect = unitInfo.AutoConnect;

            // 最小サイズ指定
            ((IBaseShapeIF)this.ShapeNode).MinimumSize = unitInfo.MinimamSize;

            // 形状アスペクト比属性
            ((IBaseShapeIF)this.ShapeNode).AspectRatio = unitInfo.AspectRatioType;

            // On normal placement the node's current position and size become the SCObject's
            // stored values, and the node is queued for update; on reload the SCObject keeps its
            // existing values.
            SCObject scObj = this.PartsAttributes.GetObject();

            if (!isReLoad)
            {
                // A node inside a BaseGroup has its pin point converted to model coordinates, so
                // the stored position never depends on the group's own frame.
                if (this.ShapeNode.Parent is BaseGroup)
                {
                    //親がグループで有る時の処理（座標系に変換）
                    scObj.ObjectPoint = this.ShapeNode.ConvertToModelCoordinates(this.ShapeNode.PinPoint);
                }
                else
                {
                    //親がドキュメントで有る時
                    scObj.ObjectPoint = this.ShapeNode.PinPoint;
                }

                // The size is copied unchanged, with no coordinate conversion.
                scObj.ObjectSize = this.ShapeNode.Size;

                if (this.ShapeNode.Root != null)
                {
                    ((BaseModel)ShapeNode.Root).UpdateNodeCollection.Add(this.ShapeNode);
                }
            }

            Node pairNode = null;
            IBasePartsShapeIF partsShape = this.ShapeNode as IBasePartsShapeIF;
            if (partsShape != null)
            {
                pairNode = partsShape.Pair;
            }

            // When the node has a label pair, only the label's font family is reset to the system
            // default font name; its size and style stay as they are.
            if (pairNode != null)
            {
                System.Drawing.Font LabelFont = syroBex.Navigator.Config.Data.DefaultSysFont.GetInstance().Font;

                ((BaseText)pairNode).FontStyle.Family = LabelFont.Name;
            }
        }//InitializeNode()
        #endregion

        #region Event

        //-------------------------------------
        // イベント処理 
        //-------------------------------------

        /// <summary>
        /// 挿入アクション取得
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public virtual ActionType GetInsertAction(InsertType type)
        {
            // Base parts ask for no action on insert, double-click or project creation; derived
            // classes override these to return an action.
            return ActionType.FIG_ACT_NONE;
        }//GetInsertAction()

        /// <summary>
        /// ダブルクリック（メニュー選択も同じ処理になる）のアクション
        /// </summary>
        /// <param name="obj">Prj ファイル名</param>
        /// <param name="uiPackageType">プロジェクトパッケージ種別</param>
        /// <returns></returns>
        public virtual ActionType GetDoubleClickAction(ref string obj, ref uint uiPackageType)
        {
            return ActionType.FIG_ACT_NONE;
        }
        #endregion

        #region Virtual function
        public virtual void CreateUnitLabelstring()
        {
            // Only bitmap-image nodes get an info text; for any other node type the method returns
            // without a change.
            BaseBitmapImage bitmapImage = this.ShapeNode as BaseBitmapImage;
            if (bitmapImage == null)
                return;
            StringBuilder strObjName = new StringBuilder();
            strObjName.Append(PartsAttributes.GetObject().ObjectName);
            // The ID suffix is appended only for a nonzero ObjectID, and GetObjectID can still
            // return an empty string. Example: name "A", ID 3 and ShowObjectID on give "A", the
            // separator, then "3"; ID 0 gives just "A".
            if (PartsAttributes.GetObject().ObjectID != 0)
            {
                strObjName.Append(GetObjectID());
            }

            bitmapImage.InfoDisplayText = strObjName.ToString();
        }//CreateUnitLabelstring()
        #endregion

        #region virtual method

        //------------------------------------
        // 仮想メソッド
        //------------------------------------

        /// <summary>
        /// 削除ノード取得
        /// </summary>
        public virtual NodeCollection GetDeleteNodes()
        {
            NodeCollection nodeList = new NodeCollection();

            // Work objects (D_WORK_OBJECT) return an empty collection, so nothing is deleted
            // through this path; any other part returns its node, plus its label pair when one
            // exists.
            if (PartsAttributes.ObjectMainType != PartsMainType.D_WORK_OBJECT)
            {
                nodeList.Add(ShapeNode);

                Node pair = ShapeNode is IBasePartsShapeIF ? ((IBasePartsShapeIF)ShapeNode).Pair : null;
                if (pair != null)
                {
                    nodeList.Add(pair);
                }
            }

            return nodeList;
        }//GetDeleteNodes()

        /// <summary>
        /// 号機絵の切替
        /// </summary>
        public virtual void SetImage()
        {
        }//SetImage()

        /// <summary>
        /// プロパティ情報から図形更新
        /// </summary>
        public virtual void ChangeProperty()
        {
        }//ChangeProperty()

        /// <summary>
        /// 色情報変更
        /// </summary>
        public virtual void ChangeColor()
        {
        }//ChangeColor()

        /// <summary>
        /// タイプ別プロジェクト生成アクション取得
        /// </summary>
        /// <returns></returns>
        public virtual ActionType GetCreateProjectAction()
        {
            return ActionType.FIG_ACT_NONE;
        }//GetCreateProjectAction()
        #endregion

        public void SetOrder()
        {
            // DrawOrder設定済みのため無条件で設定
            if (ShapeNode.Parent is BaseGroup)
            {
                // For a node inside a group, the group's ZOrder is stored, so every member of a
                // group gets the group's order; otherwise the node's own ZOrder is used.
                PartsAttributes.GetObject().DrawOrder = ((Node)(ShapeNode.Parent as BaseGroup)).ZOrder;
            }
            else
            {
                PartsAttributes.GetObject().DrawOrder = ShapeNode.ZOrder;
            }
        }//SetOrder()

        #region Undo/Redo

        //----------------------
        // Undo/Redo用 
        //----------------------

        /// <summary>
        /// 変更前に戻す(0.54互換メソッド)
        /// </summary>
        public virtual void RecoverySCObject()
        {
        }//RecoverySCObject()

        /// <summary>
        /// 変更前に戻す
        /// </summary>
        /// <param name="recoveryObject"></param>
        public virtual void RecoverySCObject(Config.MSFData.SCObject recoveryObject)
        {
            // Only position, draw order and label offset are restored here; the rest is left to
            // the derived Recovery, which runs last.
            PartsAttributes.SCObject.ObjectPoint = recoveryObject.ObjectPoint;
            PartsAttributes.SCObject.DrawOrder = recoveryObject.DrawOrder;
            PartsAttributes.SCObject.LabelOffset = recoveryObject.LabelOffset;
            Recovery(recoveryObject);
        }//RecoverySCObject()
        #endregion

        #region protected method

        //---------------------------------
        // 関数定義
        //---------------------------------

        /// <summary>
        /// 配置ノードリサイズ処理
        /// </summary>
        /// <param name="oldSize">変更前サイズ</param>
        /// <param name="newSize">変更後サイズ</param>
        protected void SetSize(SizeF oldSize, SizeF newSize)
        {
            // The pin moves by half the size change on each axis. Example: old 100x50 and new
            // 120x40 give a change of (20,-10) and a pin shifted by (+10,-5). If that shift is
            // zero the method returns without resizing, so equal sizes change nothing.
            SizeF change = new SizeF(newSize.Width - oldSize.Width, newSize.Height - oldSize.Height);
            PointF pinChange = new PointF(ShapeNode.PinPoint.X + change.Width / 2, ShapeNode.PinPoint.Y + change.Height / 2);
            if (pinChange == ShapeNode.PinPoint)
            {
                return;
            }

            // Growing, or unchanged, on both axes: move the pin first, then resize.
            if (0 <= change.Height && 0 <= change.Width)
            {
                ShapeNode.PinPoint = pinChange;
                ShapeNode.Size = newSize;
            }
            else if (0 > change.Height && 0 < change.Width)
            {
                // Width grows while height shrinks: X moves before the resize, and the later
                // assignment keeps whatever X the node has after the resize while setting the
                // precomputed Y.
                ShapeNode.PinPoint = new PointF(pinChange.X, ShapeNode.PinPoint.Y);
                ShapeNode.Size = newSize;
                ShapeNode.PinPoint = new PointF(ShapeNode.PinPoint.X, pinChange.Y);
            }
            else if (0 < change.Height && 0 > change.Width)
            {
                // The mirror case: height grows while width shrinks, so Y moves before the resize
                // and X after it.
                ShapeNode.PinPoint = new PointF(ShapeNode.PinPoint.X, pinChange.Y);
                ShapeNode.Size = newSize;
                ShapeNode.PinPoint = new PointF(pinChange.X, ShapeNode.PinPoint.Y);
            }
            else
            {
                // This branch covers shrinking on both axes, or shrinking on one axis with no
                // change on the other (for example a change of (0,-10)); it resizes first and then
                // moves the pin.
                ShapeNode.Size = newSize;
                ShapeNode.PinPoint = pinChange;
            }
        }//SetSize()

        /// <summary>
        /// 図形のサイズをSCObjectの情報で初期化する
        /// </summary>
        public virtual void ImageSizeBySCObject()
        {
        }//ImageSizeBySCObject()

        /// <summary>
        /// ショートカットメニュー表示状態習得
        /// </summary>
        /// <returns>メニュー表示状態</returns>
        public virtual Config.MSFData.MenuStatus GetShortCutMenu(MenuKind menuID)
        {
            // A menu kind missing from both groups throws InvalidEnumArgumentException, so a
            // derived class that uses other menu kinds must handle them before calling this base
            // version.
            MenuStatus status = MenuStatus.Disable;
            switch (menuID)
            {
                case MenuKind.Cut:
                case MenuKind.Copy:
                case MenuKind.NAV_MENU_UUENCODE:
                case MenuKind.NAV_MENU_UUDECODE:
                case MenuKind.Delete:
                case MenuKind.Property:
                case MenuKind.NAV_MENU_PROPERTY_PARAMSET:
                case MenuKind.NAV_MENU_PROPERTY_LINKFILE:
                case MenuKind.NAV_MENU_PROPERTY_CPSETTING:
                case MenuKind.NAV_MENU_PROPERTY_COMMENT:
                case MenuKind.NAV_MENU_PROPERTY_REPLACEIMAGE:
                case MenuKind.NAV_MENU_PROPERTY_IOMAP:
                case MenuKind.NAV_MENU_REGISTER_SPROJECT:
                case MenuKind.NAV_MENU_REGISTER_UNIT:
                case MenuKind.NAV_MENU_RUN_HELP:
                case MenuKind.NAV_MENU_RUN_CRELINKER:
                    status = MenuStatus.Enable;
                    break;
                // Arrangement, layer, resize, move and import entries are disabled for base parts.
                case MenuKind.NAV_MENU_ARRANGE_ADJUST:
                case MenuKind.NAV_MENU_ARRANGE_MOVE_FRONT:
                case MenuKind.NAV_MENU_ARRANGE_MOVE_BACK:
                case MenuKind.NAV_MENU_ARRANGE_ADD_WORK:
                case MenuKind.NAV_MENU_LOAD_PARAM:
                case MenuKind.NAV_MENU_VENDOR_TO_PRJ:
                case MenuKind.NAV_MENU_VENDOR_TO_PRJ_ALL:
                case MenuKind.NAV_MENU_ARRANGMENT_LAYER:
                case MenuKind.NAV_MENU_ARRANGMENT_DIFF_LAYER_SETTING:
                case MenuKind.NAV_MENU_ARRANGMENT_DIFF_LAYER_SETTING_RELEASE:
                case MenuKind.NAV_MENU_ARRANGMENT_DIFF_LAYER_COPY_SETTING:
                case MenuKind.NAV_MENU_ARRANGMENT_DIFF_LAYER_COPY_SETTING_RELEASE:
                case MenuKind.NAV_MENU_RESIZE_MIN:
                case MenuKind.NAV_MENU_RESIZE_MAX_HEIGHT:
                case MenuKind.NAV_MENU_RESIZE_MAX_WIDTH:
                case MenuKind.NAV_MENU_RESIZE_MAX_BOTH:
                case MenuKind.NAV_MENU_RESIZE_AUTO:
                case MenuKind.NAV_MENU_MOVE_MEASURE:
                case MenuKind.NAV_MENU_MOVE_ORDINARY:
                case MenuKind.NAV_MENU_RESIZE_FOR_BG:
                case MenuKind.NAV_MENU_AJUST_TO_BG_SIZE:
                    status = MenuStatus.Disable;
                    break;
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException();
            }
            return status;
        }//GetShortCutMenu()

        /// <summary>
        /// オブジェクトの破棄を行う
        /// </summary>
        public void DisposeObject()
        {
            // Only the SCObject is disposed; the diagram node and its label are not removed here.
            this.PartsAttributes.GetObject().Dispose();
        }//DisposeObject()

        /// <summary>
        /// オブジェクトタイプを取得する
        /// </summary>
        /// <returns>オブジェクトタイプ</returns>
        public ObjectType GetObjectType()
        {
            return this.PartsAttributes.GetObject().ObjectType;
        }//GetObjectType()

        public ColorInfo GetNoConnectLineColor()
        {
            return PartsAttributes.DataManager.GetColorInfo(ColorIndex.NO_CONNECT_LINE_COLOR);
        }

        public virtual NodeCollection GetConnectionNodes()
        {
            NodeCollection nodes = new NodeCollection();

            // For every connection on every port, the connector node (the EndPoint's container) is
            // collected; end points without a container are skipped.
            foreach (ConnectionPoint port in ShapeNode.Ports)
            {
                foreach (EndPoint endPoint in port.Connections)
                {
                    PathNode path = endPoint.Container;
                    if (path == null)
                    {
                        continue;
                    }
                    else
                    {
                        nodes.Add(path);
                    }
                }
            }

            return nodes;
        }//GetConnectionNodes()

        #endregion

        #endregion

        #region 図形を更新する際に呼び出されるタイミングのイベントハンドラー
        //---------------------------------------------
        // このハンドラが呼び出されるのは、
        // ・配置D&Dした時
        // ・プロパティ変更でサイズをかえた時
        // のみ
        //---------------------------------------------
        #region イベントシンク
        #region Event Sink

        /// <summary>
        /// PropertyChangedイベントシンク
        /// </summary>
        public virtual void EventSink_PropertyChanged(PropertyChangedEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new System.ArgumentNullException();
            }
            // A rename copies the node's new name into GroupName on both the node and its BaseText
            // label, which keeps the two linked by name.
            if (evtArgs.PropertyName == DPN.Name && this.ShapeNode is IBasePartsShapeIF)
            {
                IBasePartsShapeIF node = this.ShapeNode as IBasePartsShapeIF;
                node.GroupName = this.ShapeNode.Name;

                if (node.Pair != null && node.Pair is BaseText)
                {
                    (node.Pair as BaseText).GroupName = this.ShapeNode.Name;
                }
            }

            // A text edit on a label stores the shape's current label offset in the SCObject;
            // ShapeNode must implement IBasePartsShapeIF here, because the cast result is used
            // without a check.
            if (evtArgs.NodeAffected is BaseText && evtArgs.PropertyName == DPN.Text)
            {
                IBasePartsShapeIF node = this.ShapeNode as IBasePartsShapeIF;
                SetPinPointOffset(node.Offset.ToPointF());
            }
        }//EventSink_PropertyChanged()

        /// <summary>
        /// SizeChangedイベントシンク 
        /// </summary>
        public virtual void EventSink_SizeChanged(SizeChangedEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new System.ArgumentNullException();
            }

            // A zero offset means the size did not really change, so nothing is recorded.
            if (evtArgs.Offset == SizeF.Empty)
            {
                return;
            }

            // Label resizes are ignored. Only the shape's size reaches SetSize(SizeF), which
            // truncates it through ToSize; for example, 120.7 x 40.2 is stored as 120 x 40.
            if (!(evtArgs.NodeAffected is BaseText))
            {
                SetSize(((Node)evtArgs.NodeAffected).Size);
            }
        }//EventSink_SizeChanged()

        /// <summary>
        /// ZOrderChangedイベントシンク
        /// </summary>
        public virtual void EventSink_ZOrderChanged(ZOrderChangedEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new System.ArgumentNullException();
            }

            // The plain Changed notification is ignored; only ToBack and ToFront move the label
            // and reorder the connectors.
            if (evtArgs.ChangeType == ZOrderUpdate.Changed)
            {
                return;
            }

            Node node = null;
            Node pair = null;

            // When the label was moved, node is the shape it belongs to and pair is the label;
            // otherwise node is the moved shape and pair is its label, if any.
            if ((evtArgs.NodeAffected) is BaseText)
            {
                pair = ((Node)evtArgs.NodeAffected);
                node = ((BaseText)evtArgs.NodeAffected).Pair;
            }
            else
            {
                node = evtArgs.NodeAffected;
                pair = ((node is IBasePartsShapeIF) ? ((IBasePartsShapeIF)node).Pair : null);
            }

            if (pair != null)
            {
                // Sending the label to the back puts the shape one below the label's new ZOrder;
                // sending the shape to the back gives the label the shape's new ZOrder value.
                // Example: a label sent back to ZOrder 3 sets the shape to 2.
                if (evtArgs.ChangeType == ZOrderUpdate.ToBack)
                {
                    if ((evtArgs.NodeAffected) is BaseText)
                    {
                        node.ZOrder = evtArgs.ZOrder - 1;
                    }
                    else
                    {
                        pair.ZOrder = evtArgs.ZOrder;
                    }
                }
                else if (evtArgs.ChangeType == ZOrderUpdate.ToFront)
                {
                    if ((evtArgs.NodeAffected) is BaseText)
                    {
                        // When sent to the front, the pair node is placed next to the moved
                        // node so the label stays above the shape.
                        node.ZOrder = evtArgs.ZOrder - 1;
                    }
                    else
                    {
                        pair.ZOrder = evtArgs.ZOrder;
                    }
                }
            }

            // The connectors on this node's ports are reordered as well; the casts require
            // GetConnectionNodes to return a CollectionEx and each connector's BizService to be a
            // BasePartsBranchLine.
            CollectionEx sortList = (CollectionEx)GetConnectionNodes();

            // For ToFront the comparer flag is true, which sorts by ascending ZOrder, so
            // connectors are handled lowest first; for ToBack the flag is false and they are
            // handled highest first.
            bool desc = false;
            if (evtArgs.ChangeType == ZOrderUpdate.ToFront)
            {
                desc = true;
            }
            else if (evtArgs.ChangeType == ZOrderUpdate.ToBack)
            {
                desc = false;
            }

            IComparer comparer = new OrderComparer(desc);
            sortList.Sort(comparer);
            foreach (IBaseShapeIF shape in sortList)
            {
                (shape.BizService as BasePartsBranchLine).ConnectLineOrderChange(evtArgs.ChangeType);
            }
        }//EventSink_ZOrderChanged()

        /// <summary>
        /// ZOrderChangingイベントシンク
        /// </summary>
        public virtual void EventSink_ZOrderChanging(ZOrderChangingEventArgs evtArgs)
        {
        }//EventSink_ZOrderChanging()

        /// <summary>
        /// PinPointChangedイベントシンク
        /// </summary>
        public virtual void EventSink_PinPointChanged(PinPointChangedEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new System.ArgumentNullException();
            }

            // Events with a zero offset, or for nodes that are not IBaseShapeIF, are ignored.
            IBaseShapeIF node = ((Node)evtArgs.NodeAffected) as IBaseShapeIF;

            if (evtArgs.Offset == SizeF.Empty || node == null)
            {
                return;
            }

            if (((Node)node).Parent is BaseGroup)
            {
                // Inside a group the node's pin point is converted through the group to model
                // coordinates before it is stored, the same way InitializeNode stores grouped
                // nodes.
                SetPinPoint(((BaseGroup)((Node)node).Parent).ConvertToModelCoordinates(((Node)node).PinPoint));
            }
            else
            {
                BaseText pair = null;
                IBasePartsShapeIF partsNode = (node) as IBasePartsShapeIF;
                if (partsNode != null)
                {
                    pair = partsNode.Pair as BaseText;
                }
                // When this part's own shape moved and it has a label, the label is repositioned
                // to follow it.
                if (pair != null && (object)node == ShapeNode)
                {
                    pair.UpdateLabelPosition(LabelChangeReason.PinPointUpdate);
                }
                if (evtArgs.NodeAffected is BaseText)
                {
                    IBasePartsShapeIF shape = ShapeNode as IBasePartsShapeIF;
                    // An offset of (negative infinity, negative infinity) is treated as no offset
                    // and is not stored.
                    PointF nanPoint = new PointF(float.NegativeInfinity, float.NegativeInfinity);
                    if (shape.Offset.ToPointF() != nanPoint)
                    {
                        SetPinPointOffset(shape.Offset.ToPointF());
                    }
                }
                else
                {
                    // A moved shape stores its pin point as the SCObject position.
                    SetPinPoint(((Node)evtArgs.NodeAffected).PinPoint);
                }
            }
        }//EventSink_PinPointChanged()

        /// <summary>
        /// VertexChangedイベントシンク
        /// </summary>
        public virtual void EventSink_VertexChanged(VertexChangedEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new System.ArgumentNullException();
            }

            IBasePartsShapeIF node = evtArgs.NodeAffected as IBasePartsShapeIF;
            // Only offset changes on part shapes matter; other vertex changes and other node types
            // return.
            if (evtArgs.ChangeType != VertexChangeType.OffsetChanged || node == null)
            {
                return;
            }

            BaseText pair = (node != null ? node.Pair as BaseText : null);
            // This acts only for this part's own shape with a label: the label is repositioned
            // first, then the offset is recorded.
            if ((object)node == ShapeNode && pair != null)
            {
                pair.UpdateLabelPosition(LabelChangeReason.VertexUpdate);
                SetPinPointOffset(node.Offset.ToPointF());
            }
        }//EventSink_VertexChanged()

        /// <summary>
        /// VertexChangingイベントシンク
        /// </summary>
        public virtual void EventSink_VertexChanging(VertexChangingEventArgs evtArgs)
        {
        }//EventSink_VertexChanging()

        /// <summary>
        /// ConnectionsChangedイベントシンク
        /// </summary>
        public virtual void EventSink_ConnectionsChanged(CollectionExEventArgs evtArgs)
        {
        }//EventSink_ConnectionsChanged()

        /// <summary>
        /// ConnectionsChangingイベントシンク
        /// </summary>
        public virtual void EventSink_ConnectionsChanging(CollectionExEventArgs evtArgs)
        {
        }//EventSink_ConnectionsChanging()
        #endregion
        #endregion

        /// <summary>
        /// プロパティ内のサイズ情報変更関数
        /// </summary>
        /// <param name="node">配置ノード</param>
        protected void SetSize(SizeF node)
        {
            // This method and the two setters below each write one value into the SCObject and,
            // when the node belongs to a model, add the node to that model's UpdateNodeCollection;
            // Root is cast to BaseModel, so the root must be one.
            this.PartsAttributes.GetObject().ObjectSize = node.ToSize();

            if (this.ShapeNode.Root != null)
            {
                ((BaseModel)ShapeNode.Root).UpdateNodeCollection.Add(this.ShapeNode);
            }
        }//SetSize

        /// <summary>
        /// プロパティ内の座標情報変更関数
        /// </summary>
        /// <param name="node">配置ノード</param>
        protected void SetPinPoint(PointF node)
        {
            this.PartsAttributes.GetObject().ObjectPoint = node;

            if (this.ShapeNode.Root != null)
            {
                ((BaseModel)ShapeNode.Root).UpdateNodeCollection.Add(this.ShapeNode);
            }
        }//SetPinPoint()

        protected virtual void GetUnitBitmap(out Bitmap defaultBitmap, out Bitmap unitDataBitmap)
        {
            UnitInfo unitInfo = this.PartsAttributes.SpecificUnitInfo as UnitInfo;
            AbstractDataManager dataMgr = this.PartsAttributes.DataManager;

            // Unit info that is missing or not a UnitInfo, or a missing data manager, throws
            // NullReferenceException before either out value is set.
            if (unitInfo == null || dataMgr == null)
            {
                throw new System.NullReferenceException();
            }

            // ビットマップ
            //　デフォルトビットマップ
            defaultBitmap = dataMgr.GetBitmap(unitInfo.BitmapNo);

            //　号機表示図ファイル名からビットマップ取得
            unitDataBitmap = dataMgr.GetBitmap(unitInfo.UnitDispBitmapNo);
        }

        /// <summary>
        /// プロパティ内のラベル座標情報変更関数
        /// </summary>
        /// <param name="node">配置ノード</param>
        protected void SetPinPointOffset(PointF node)
        {
            this.PartsAttributes.GetObject().LabelOffset = node;

            if (ShapeNode.Root != null)
            {
                ((BaseModel)ShapeNode.Root).UpdateNodeCollection.Add(ShapeNode);
            }
        }//SetPinPointOffset()

        /// <summary>
        /// オブジェクトID取得
        /// </summary>
        /// <returns>オブジェクトID</returns>
        protected string GetObjectID()
        {
            string objID = string.Empty;
            SCNetworkCable cable = PartsAttributes.GetObject() as SCNetworkCable;
            // Ethernet network cables never show an ID, whatever the option says.
            if (cable != null && NetworkType.EETHERNET ==
                ((SCNetworkCable)PartsAttributes.GetObject()).NetworkType)
            {
                return objID;
            }

            // With ShowObjectID on, the suffix is the IDS_ALL_PERIOD separator followed by the
            // numeric ID; with it off, the result is empty. Example: ID 12 gives the separator and
            // then "12".
            if (OptionInfo.ShowObjectID == true)
            {
                objID += MSGResources.IDS_ALL_PERIOD;
                objID += PartsAttributes.GetObject().ObjectID.ToString();
            }

            return objID;
        }//GetObjectID()

        /// <summary>
        /// 表示順番を設定する
        /// </summary>
        /// <param name="zOrder">表示順番</param>
        protected void SetPairOrder(int zOrder)
        {
            // Negative orders are rejected.
            if (0 > zOrder)
            {
                throw new System.ArgumentOutOfRangeException();
            }
            Node pair = (this.ShapeNode is IBasePartsShapeIF) ? ((IBasePartsShapeIF)(ShapeNode)).Pair : null;

            if (null != pair)
            {

                // Nothing needs doing when the label already sits just above the requested order.
                if (zOrder + 1 == pair.ZOrder)
                {
                    return;
                }

                // If zOrder + 1 would reach the model's child count, the label takes zOrder
                // itself; otherwise it takes zOrder + 1. Example: with 5 children, zOrder 4 gives
                // the label 4 and zOrder 2 gives it 3.
                if (((ShapeNode.Root as BaseModel).ChildCount) <= zOrder + 1)
                {
                    pair.ZOrder = zOrder;
                }
                else
                {
                    pair.ZOrder = zOrder + 1;
                }

                // Finally the label is forced directly above the shape's actual ZOrder, which
                // overrides the value set above whenever the two disagree.
                if (ShapeNode.ZOrder + 1 != pair.ZOrder)
                {
                    pair.ZOrder = ShapeNode.ZOrder + 1;
                }
            }
        }//SetPairOrder()

        /// <summary>
        /// SCObjectにSCPropertyFontを追加する
        /// </summary>
        public void SetDefoultPropertyFont()
        {
            System.Drawing.Font LabelFont = syroBex.Navigator.Config.Data.DefaultSysFont.GetInstance().Font;
            // This acts only when the SCObject already has a font property; it never creates one.
            SCPropertyFont LabelFontProperty =
              PartsAttributes.GetObject().GetPropertyInfo(PropertyType.FSC_PPT_FONT) as SCPropertyFont;

            if (LabelFontProperty != null)
            {
                LabelFontProperty.FontTypeName = LabelFont.Name;
                LabelFontProperty.FontSize = LabelFont.SizeInPoints;
                LabelFontProperty.FontColor = TEXTBOX_FONT_COLOR;
                LabelFontProperty.Position = 0;

                // The style flags are added to the FontStyle value already held, so its starting
                // value carries through; italic and bold each add their own flag.
                if (LabelFont.Italic == true)
                {
                    LabelFontProperty.FontStyle += SCPropertyInfo.PNV_PROPERTY_FONTSTYLE_ITALIC;
                }

                if (LabelFont.Bold == true)
                {
                    LabelFontProperty.FontStyle += SCPropertyInfo.PNV_PROPERTY_FONTSTYLE_BOLD;
                }
            }
        }//SetDefoultPropertyFont()

        /// <summary>
        /// テキストボックスの一時表示設定
        /// </summary>
        protected void SetTemporaryDisplay()
        {
            // ShapeNode is expected to be a TextNode; the cast result is used without a check.
            TextNode node = ShapeNode as TextNode;
            node.BackgroundStyle.Color = TEXTBOX_BACKGROUND_COLOR;
            node.LineStyle.LineColor = TEXTBOX_FRAME_COLOR;
            node.LineStyle.LineWidth = 1F;
            node.LineStyle.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            System.Drawing.Font LabelFont = syroBex.Navigator.Config.Data.DefaultSysFont.GetInstance().Font;

            node.FontStyle.Family = LabelFont.Name;
            node.FontStyle.Size = LabelFont.Size;
            node.FontStyle.Italic = LabelFont.Italic;
            node.FontStyle.Bold = LabelFont.Bold;
            node.FontColorStyle.Color = TEXTBOX_FONT_COLOR;

            node.HorizontalAlignment = StringAlignment.Near;
        }//SetTemporaryDisplay()

        /// <summary>
        /// SCObjectの情報からツールチップを生成する(共通部のみ)
        /// </summary>
        /// <returns>ツールチップ文字列</returns>
        protected string GetToolTipHintComment()
        {
            // Each non-empty comment adds a heading, a paragraph separator, the text and another
            // separator. The result therefore ends with a separator whenever something was added,
            // and is empty when all three comments are empty; DeleteEndOfLineParagraph can strip
            // that last separator.
            StringBuilder tooltip = new StringBuilder();

            SCObject scObj = PartsAttributes.GetObject();

            if (!string.IsNullOrEmpty(scObj.Comment1))
            {
                tooltip.Append(MSGResources.IDS_TOOLTIP_COMMENT1);
                tooltip.Append(MSGResources.IDS_ALL_PARAGRAPH);
                tooltip.Append(scObj.Comment1);
                tooltip.Append(MSGResources.IDS_ALL_PARAGRAPH);
            }

            if (!string.IsNullOrEmpty(scObj.Comment2))
            {
                tooltip.Append(MSGResources.IDS_TOOLTIP_COMMENT2);
                tooltip.Append(MSGResources.IDS_ALL_PARAGRAPH);
                tooltip.Append(scObj.Comment2);
                tooltip.Append(MSGResources.IDS_ALL_PARAGRAPH);
            }

            if (!string.IsNullOrEmpty(scObj.Comment3))
            {
                tooltip.Append(MSGResources.IDS_TOOLTIP_COMMENT3);
                tooltip.Append(MSGResources.IDS_ALL_PARAGRAPH);
                tooltip.Append(scObj.Comment3);
                tooltip.Append(MSGResources.IDS_ALL_PARAGRAPH);
            }

            return tooltip.ToString();
        }//GetToolTipHintComment()

        protected string DeleteEndOfLineParagraph(string str)
        {
            string stringOut = null;
            // Removes one trailing IDS_ALL_PARAGRAPH separator if present and leaves any earlier
            // ones; str must not be null, because EndsWith is called on it.
            if (str.EndsWith(MSGResources.IDS_ALL_PARAGRAPH))
            {
                stringOut = str.Remove((str.Length) - (MSGResources.IDS_ALL_PARAGRAPH.Length));
            }
            else
            {
                stringOut = str;
            }
            return stringOut;
        }//DeleteEndOfLineParagraph()

        protected LinkFilePath GetPropertyLinkFilePath(out string filePath)
        {
            ObjectType objectType = this.PartsAttributes.GetObject().ObjectType;
            // Only general objects (FSC_OBJ_DGENERAL and FSC_OBJ_SGENERAL) have link files; other
            // types throw InvalidOperationException.
            if ((ObjectType.FSC_OBJ_DGENERAL != objectType) &&
                (ObjectType.FSC_OBJ_SGENERAL != objectType))
            {
                throw new System.InvalidOperationException();
            }

            LinkFilePath ret = LinkFilePath.None;

            SCPropertyLinkFileInfo linkInfo = this.PartsAttributes.GetObject().GetPropertyInfo(PropertyType.FSC_PPT_LINKFILE) as SCPropertyLinkFileInfo;
            // With no link-file property the result is None and the path is null.
            if (linkInfo == null)
            {
                ret = LinkFilePath.None;
                filePath = null;
                return ret;
            }

            // Imported files live under the data manager's LinkFilePath: a backslash is added if
            // missing, then WsLinkFilePath is appended, so "dir" and "a.dat" give "dir\a.dat".
            // LinkFilePath must be non-empty, since its last character is read.
            if (linkInfo.ImportFlg == true)
            {
                // リンクファイルパス取得
                filePath = this.PartsAttributes.DataManager.LinkFilePath;

                if (filePath[filePath.Length - 1] != '\\')
                {
                    filePath = filePath + @"\";
                }

                filePath = filePath + linkInfo.WsLinkFilePath;

                ret = LinkFilePath.Import;
            }
            else
            {
                // Referenced files use the stored path unchanged.
                filePath = linkInfo.LinkFilePath;
                ret = LinkFilePath.Reference;
            }

            return ret;
        }//GetPropertyLinkFilePath()

        /// <summary>
        /// Renumbers DrawOrder for the nodes of ShapeNode's parent, which must be a BaseModel.
        /// Nodes are sorted by ascending ZOrder and labels are skipped; each plain shape gets the
        /// next number, and all members of a group share one number. Example: shape A (z0), a label
        /// (z1), a group holding B and C (z2) and shape D (z3) give A=0, B=C=1, D=2.
        /// </summary>
        public void SetDrawOrder()
        {
            // DrawOrder設定済みのため無条件で設定
            CollectionEx nodes = (CollectionEx)((BaseModel)ShapeNode.Parent).Nodes;
            int count = 0;

            IComparer comparer = new OrderComparer(true);
            nodes.Sort(comparer);

            foreach (Node node in nodes)
            {
                if ((!(node is BaseText))
                    && (!(node is BaseGroup)))
                {
                    ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().DrawOrder = count;
                    count++;
                }
                else if (node is BaseGroup)
                {
                    // Every node in a group is cast to IBaseShapeIF, so a group must hold only
                    // part shapes.
                    foreach (Node pair in (CollectionEx)((BaseGroup)node).Nodes)
                    {
                        ((IBaseShapeIF)pair).BizService.PartsAttributes.GetObject().DrawOrder = count;
                    }
                    count++;
                }
            }
        }//SetDrawOrder()

        /// <summary>
        /// base座標の設定
        /// </summary>
        public virtual void SetBasePointIndex()
        {
        }//SetBasePointIndex()

        /// <summary>
        /// 可変のポートの生成指示
        /// </summary>
        protected virtual void CreatePortsLayout()
        {
            SharedUnitListAllInfo scSharedUnitListAllInfo =
               this.PartsAttributes.SharedUnitInfo as Config.MSFData.SharedUnitListAllInfo;
            // Nothing is created unless the shared unit info is a SharedUnitListAllInfo and the
            // unit defines at least one port layout.
            if (scSharedUnitListAllInfo == null)
            {
                return;
            }

            List<ConnectionPointLayout> plConnectionPointLayouts =
                 this.PartsAttributes.SpecificUnitInfo.ConnectionPointLayouts;
            if (plConnectionPointLayouts == null || plConnectionPointLayouts.Count <= 0)
            {
                return;
            }

            // Only the first min(NetworkIFCount, layout count) layouts are used; for example, 3
            // interfaces and 5 layouts use layouts 0 to 2.
            int ncount = scSharedUnitListAllInfo.NetworkIFCount > plConnectionPointLayouts.Count
                                                             ? plConnectionPointLayouts.Count
                                                             : scSharedUnitListAllInfo.NetworkIFCount;

            List<ConnectionPointLayout> lcpNewLayout = new List<ConnectionPointLayout>();
            ConnectionPointLayout cplLayout = null;
            float fOffsetWidth = 0;
            float fOffsetHeight = 0;

            for (int count = 0; count < ncount; count++)
            {
                cplLayout = new ConnectionPointLayout();
                // Only free-position layouts produce a port, so the new list can be shorter than
                // the count. Each port allows one connection and is offset 8 to the right and 32
                // down from its layout offset; for example, (10,5) becomes (18,37).
                if (plConnectionPointLayouts[count].PositionType == Position.Free)
                {
                    fOffsetWidth = plConnectionPointLayouts[count].Offset.Width + 8F;
                    fOffsetHeight = 24F + plConnectionPointLayouts[count].Offset.Height + 8F;

                    cplLayout.PositionType = Position.Free;
                    cplLayout.Offset = new SizeF(fOffsetWidth, fOffsetHeight);
                    cplLayout.ConnectionsLimit = 1;

                    lcpNewLayout.Add(cplLayout);
                }
            }

            // Only BaseBitmap nodes receive the ports; other node types end without changes.
            BaseBitmap base1 = this.ShapeNode as BaseBitmap;
            if (base1 != null)
            {
                base1.CreateConnections(lcpNewLayout);
            }
        }//CreatePortsLayout()

        /// <summary>
        /// コンフィグ指示
        /// </summary>
        public virtual ConfigInfo GetConfigInfo()
        {
            // Base parts supply no configuration information, and null stands for none.
            return null;
        }//GetConfigInfo()

        /// <summary>
        /// ダイアグラム接続判定処理
        /// </summary>
        protected virtual bool ConnectedDiagram(out ObjectType objectType, out int iSubType)
        {
            // Reports whether any connector on this part joins a duplicated network object of type
            // RTC or remote-loop RTC. The first such match sets objectType, and the network type
            // as iSubType, then stops the scan; with no match the outputs are FSC_OBJ_NULL and 0.
            bool connected = false;
            objectType = ObjectType.FSC_OBJ_NULL;
            iSubType = 0;

            NodeCollection connctNodes = GetConnectionNodes();

            Node from = null;
            Node to = null;
            SCObject fromObject = null;
            SCObject toObject = null;

            foreach (Node node in connctNodes)
            {
                // Each connector must be a ConnectorBase, and both of its end nodes must implement
                // IBaseShapeIF; connectors missing either end are skipped.
                from = ((ConnectorBase)node).FromNode as Node;
                to = ((ConnectorBase)node).ToNode as Node;
                if ((from != null) && (to != null))
                {
                    fromObject = ((IBaseShapeIF)from).BizService.PartsAttributes.GetObject();
                    toObject = ((IBaseShapeIF)to).BizService.PartsAttributes.GetObject();
                    if (fromObject.ObjectType == ObjectType.FSC_OBJ_NETWORK_DUP || toObject.ObjectType == ObjectType.FSC_OBJ_NETWORK_DUP)
                    {
                        // When both ends are duplicated network objects, only the from side is
                        // checked.
                        SCNetworkBase network = (fromObject.ObjectType == ObjectType.FSC_OBJ_NETWORK_DUP) ?
                            (SCNetworkBase)(fromObject) :
                            (SCNetworkBase)(toObject);

                        if (network.NetworkType == NetworkType.NETWORKTYPE_RTC ||
                            network.NetworkType == NetworkType.NETWORKTYPE_REMOTE_LOOP_RTC)
                        {
                            objectType = network.ObjectType;
                            iSubType = (int)network.NetworkType;
                            connected = true;
                            break;
                        }
                    }
                }
            }
            return connected;
        }//ConnectedDiagram()

        /// <summary>
        /// 接続相手ポートからの接続線描画種別を返す
        /// </summary>
        /// <param name="port">接続相手ポート情報</param>
        /// <returns>接続線描画種別</returns>
        public virtual ConnectPointType GetConnectPointType(BaseConnectionPoint port)
        {
            if (port == null)
            {
                throw new System.ArgumentNullException();
            }

            // The port must belong to this node; the base class then reports no line type.
            if (this.ShapeNode.Ports.IndexOf(port) < 0)
            {
                throw new System.ArgumentException();
            }

            return ConnectPointType.CONNECTPOINT_NONE;
        }//GetConnectPointType()

        /// <summary>
        /// ネットワーク種別から接続ポートの接続線描画種別を返す
        /// </summary>
        /// <param name="networkType">ネットワーク種別</param>
        /// <returns>接続線描画種別</returns>
        public static ConnectPointType ConvertToConnecPointType(NetworkType networkType)
        {
            ConnectPointType connectPointType = ConnectPointType.CONNECTPOINT_NONE;

            // Example: NETWORKTYPE_REMOTE_LOOP_RTC maps to CONNECTPOINT_REMLP, which
            // ConvertToNetworkType turns back into NETWORKTYPE_REMOTE_LOOP, so the two conversions
            // are not inverses. Types not listed give CONNECTPOINT_NONE.
            switch (networkType)
            {
                case NetworkType.ECC_LINK:                // CC-LINK 
                    connectPointType = ConnectPointType.CONNECTPOINT_CCLINK;
                    break;
                case NetworkType.NETWORKTYPE_RTC:                   // ネットワーク定義
                    connectPointType = ConnectPointType.CONNECTPOINT_DEFNET;
                    break;
                case NetworkType.NETWORKTYPE_REMOTE_LOOP:           // リモートループ
                case NetworkType.NETWORKTYPE_REMOTE_LOOP_RTC:       // リモートループ（ＲＴＣ）
                    connectPointType = ConnectPointType.CONNECTPOINT_REMLP;
                    break;
                case NetworkType.NETWORKTYPE_INDIVIDUAL:            // 専用線
                    connectPointType = ConnectPointType.CONNECTPOINT_OTHER;
                    break;
                default:
                    connectPointType = ConnectPointType.CONNECTPOINT_NONE;
                    break;
            }

            return connectPointType;
        }//ConvertToConnecPointType()

        /// <summary>
        /// 接続線描画種別からネットワーク種別を返す
        /// </summary>
        /// <param name="connectionType">接続先ラインタイプ</param>
        /// <returns>ネットワーク種別</returns>
        public static NetworkType ConvertToNetworkType(ConnectPointType connectionType)
        {
            NetworkType networkType = NetworkType.NETWORKTYPE_NONE;

            // Several line types collapse onto one network type: CCLINK and CCLINK_IE become
            // ECC_LINK, and OTHER, ETHERNET and INDIVIDUAL become NETWORKTYPE_INDIVIDUAL. Types
            // not listed give NETWORKTYPE_NONE.
            switch (connectionType)
            {
                case ConnectPointType.CONNECTPOINT_CCLINK:
                case ConnectPointType.CONNECTPOINT_CCLINK_IE:
                    //CC-LINK
                    networkType = NetworkType.ECC_LINK;
                    break;
                case ConnectPointType.CONNECTPOINT_OTHER:
                case ConnectPointType.CONNECTPOINT_ETHERNET:
                case ConnectPointType.CONNECTPOINT_INDIVIDUAL:
                    //専用線
                    networkType = NetworkType.NETWORKTYPE_INDIVIDUAL;
                    break;
                case ConnectPointType.CONNECTPOINT_REMLP:
                    //リモートループ
                    networkType = NetworkType.NETWORKTYPE_REMOTE_LOOP;
                    break;
                case ConnectPointType.CONNECTPOINT_DEFNET:
                    //ネットワーク定義線
                    networkType = NetworkType.NETWORKTYPE_RTC;
                    break;
                default:
                    break;
            }

            return networkType;
        }//ConvertToNetworkType()

        #region IBaseShapeIF 自動接続

        /// <summary>
        /// 自動接続可能ポート取得
        /// </summary>
        /// <param name="findNetworkType">判定ネットワーク種別</param>
        /// <returns></returns>
        public virtual ConnectionPoint GetAutoConnetablePoint(NetworkType findNetworkType)
        {
            ConnectionPoint port = null;

            // Values outside the NetworkType enum throw; a node with no ports, or with auto
            // connect off, returns null.
            if (!Enum.IsDefined(typeof(NetworkType), findNetworkType))
            {
                throw new System.ArgumentOutOfRangeException();
            }

            //ポートが無い
            if (this.ShapeNode.Ports.Count <= 0)
            {
                return port;
            }

            if (!((IBaseShapeIF)ShapeNode).CanAutoConnect)
            {
                return port;
            }

            // プロパティに設定されているポート情報から自動判定
            int index = 0;
            // First pass: the position of a matching entry in the property's ConnectionTypeArray
            // is used as the port index, so that array is expected to follow the order of
            // ShapeNode.Ports. A search type that maps to CONNECTPOINT_NONE also matches entries
            // of that type.
            SCPropertyConnectionPoint propInfo =
                this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.FSC_PPT_CONNECTPOINT) as SCPropertyConnectionPoint;
            if (propInfo != null)
            {
                foreach (ConnectPointType connectType in propInfo.ConnectionTypeArray)
                {
                    if (connectType == ConvertToConnecPointType(findNetworkType))
                    {
                        port = ShapeNode.Ports[index];
                        break;
                    }
                    else
                    {
                        index++;
                    }
                }
            }

            // 見つからない場合は配置ノードから取得を試みる。
            // 自動判定では複数の接続候補が見つかる場合があるが、
            // この処理で得られるポート情報は配置ノードの候補情報のみのため、
            // 処理内のみで判定可能な場合の処理とし、
            // プロパティにポート情報がある場合はそちらを優先して使用する。
            if (port == null)
            {
                // The fallback runs only when the node has no parent or there is no
                // connection-point property; a placed node whose property has no match returns
                // null.
                if (this.ShapeNode.Parent == null || propInfo == null)
                {
                    index = 0;
                    // Each list from GetConnectableNetworkTypes stands for the port at the same
                    // index. Only its first entry is compared, and empty lists are skipped but
                    // still advance the index.
                    foreach (List<NetworkType> networkTypes in
                             PartsAttributes.GetConnectableNetworkTypes())
                    {
                        if (networkTypes.Count > 0)
                        {
                            NetworkType checkType = findNetworkType;
                            //リモートループ（ＲＴＣ）はリモートループに変更して判定する
                            if (checkType == NetworkType.NETWORKTYPE_REMOTE_LOOP_RTC)
                            {
                                checkType = NetworkType.NETWORKTYPE_REMOTE_LOOP;
                            }
                            if (networkTypes[0] == checkType)
                            {
                                port = ShapeNode.Ports[index];
                                break;
                            }
                        }
                        index++;
                    }
                }
            }

            return port;
        }//GetAutoConnetablePoint()
        #endregion

        /// <summary>
        /// 表示順番を比較する
        /// </summary>
        private class OrderComparer : IComparer
        {

            #region Member fields

            /// <summary>
            /// true : 降順 false : 昇順
            /// </summary>
            private bool b_Comparer;
            #endregion

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="src">昇順または降順</param>
            public OrderComparer(bool src)
            {
                b_Comparer = src;
            }//OrderComparer()

            #region IComparer Member
            /// <summary>
            /// 比較を行う
            /// </summary>
            /// <param name="x">Node情報</param>
            /// <param name="y">Node情報</param>
            /// <returns>比較結果</returns>
            public int Compare(object x, object y)
            {
                // Nulls are rejected, and both arguments must be Nodes.
                if (x == null || y == null)
                {
                    throw new System.ArgumentNullException();
                }

                Node xNode = (Node)x;
                Node yNode = (Node)y;
                // With the flag true the result is x.ZOrder minus y.ZOrder, so lower ZOrder sorts
                // first; with false the sign flips and higher ZOrder sorts first. Example: ZOrders
                // 2 and 5 give -3 with true and 3 with false.
                if (b_Comparer == true)
                {
                    return xNode.ZOrder - yNode.ZOrder;
                }
                else
                {
                    return yNode.ZOrder - xNode.ZOrder;
                }
            }
            #endregion
        }
        #endregion
    }
}
