/*
 * Abstract base for the service object behind one part shape on a Syncfusion diagram. It ties a
 * diagram Node (ShapeNode) to a PartsAttributes record whose SCObject holds the stored placement:
 * point, size, label offset and draw order. Event handlers turn pin-point, size, vertex and text
 * changes into writes on that SCObject and, when the node has a root, add the node to the root
 * model's UpdateNodeCollection; z-order changes keep a shape, its name label and its connection
 * lines in step. InitializeNode pushes unit-info settings onto the shape, so PartsAttributes and
 * ShapeNode must both be set first; the copy constructor and CopyBizService clone the attributes
 * but leave the node unset. The class also serialises attributes, connection info and raw label
 * text, reports menu states, gathers nodes to delete, builds tooltip pieces and converts between
 * connect-point, network and color types, while subclasses supply cloning, tooltip text, property
 * and color changes and per-part recovery.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Text;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.FXVData;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>
    /// FXVパーツショップの動作を定義するクラスです。
    /// </summary>
    [Serializable]
    public abstract class AbstractFXVPartsBizService : IBaseSinglePartsBizService, IAffectedOtherConfig
    {
        #region メンバ変数

        /// <summary>
        /// Backing list for ConnectionPointPropertyArray. Neither constructor assigns it, so it
        /// stays null until a caller sets the property, and readers must be ready for null.
        /// </summary>
        private List<ConnectionPointProperty> m_cConnectionPointPropertyArray = null;

        /// <summary>
        /// ShapeNodeを保持する変数
        /// </summary>
        private Node m_ShapeNode = null;

        /// <summary>
        /// SCObjectクラスを保持する変数
        /// </summary>
        private PartsAttributes m_attribute = null;

        /// <summary>
        /// 一般的パーツの枠線色
        /// </summary>
        private Color FRAME_COLOR = Color.Transparent;

        /// <summary>
        /// テキスト背景色
        /// </summary>
        private Color TEXTBOX_BACKGROUND_COLOR = Color.White;

        /// <summary>
        /// テキスト枠線色
        /// </summary>
        private Color TEXTBOX_FRAME_COLOR = Color.Black;

        /// <summary>
        /// テキストフォント色
        /// </summary>
        private Color TEXTBOX_FONT_COLOR = Color.Black;

        /// <summary>
        /// 接続情報保持変数
        /// </summary>
        private List<LogicalCheckResult> m_stConnection   = new List<LogicalCheckResult>();

        /// <summary>
        /// ノードのプロパティ内の文字列
        /// </summary>
        private string m_strLabelString = string.Empty;

        /// <summary>
        /// 接続ポイントのエラー
        /// </summary>
        private Dictionary<int, LogicalCheckResult> m_ConnectionErrorDic     = new Dictionary<int, LogicalCheckResult>();

        #endregion

        #region 抽象メンバ

        /// <summary>
        /// オブジェクトの複製
        /// </summary>
        public abstract object Clone();

        /// <summary>
        /// 配置情報からノードを更新する。
        /// </summary>
        public abstract void UpdateNodeBySCObject();

        /// <summary>
        /// ツールチップ文字列の取得
        /// </summary>
        public abstract string GetToolTipHint();

        /// <summary>
        /// プロパティ変更処理
        /// </summary>
        public abstract void ChangeProperty();

        /// <summary>
        /// 色変更処理
        /// </summary>
        public abstract void ChangeColor();

        /// <summary>
        /// 個別パーツの状態復元処理
        /// </summary>
        protected abstract void Recovery(SCObject recoverySCObject);

        #endregion

        #region プロパティ

        /// <summary>
        /// 接続ポイントプロパティ配列
        /// </summary>
        public List<ConnectionPointProperty> ConnectionPointPropertyArray
        {
          get
          {
            return m_cConnectionPointPropertyArray;
          }
          // The setter stores the given list itself, with no check against the number of ports on
          // ShapeNode; null is accepted.
          set
          {
            m_cConnectionPointPropertyArray = value;
          }
        }

        /// <summary>
        /// ShapeNodeを保持する変数
        /// </summary>
        public Node ShapeNode
        {
            get
            {
                return m_ShapeNode;
            }
            // Setting the node does not touch snapping. The PartsAttributes setter adjusts
            // IsSnapToGrid only when ShapeNode is already present, so assign ShapeNode before
            // PartsAttributes whenever snapping must follow the unit info.
            set
            { 
                m_ShapeNode = value; 
            }
        }

        /// <summary>
        /// ノードのプロパティ内の文字列取得設定
        /// </summary>
        public string LabelString
        {
            get
            {
                // The getter appends the object ID suffix (".<id>") when the option allows it. The
                // setter stores the raw text, so a get followed by a set adds the suffix again.
                return m_strLabelString + GetObjectID();
            }
            set
            {
                m_strLabelString = value;
            }
        }
        #region IBaseSinglePartsBizServiceメンバ

        /// <summary>
        /// PartsAttributes取得設定
        /// </summary>
        /// <remarks>パーツの属性に依存したデータに使用する。</remarks>
        public PartsAttributes PartsAttributes
        {
            get
            {
                return m_attribute;
            }

            set
            {
                // The field is stored before any check, so assigning null clears the attributes
                // and skips the snapping update. Most other members then throw, because they read
                // through PartsAttributes without a null test.
                m_attribute = value;
                // Snapping is turned on only when both move and resize are set to grid units.
                // Assigning before ShapeNode exists leaves snapping untouched.
                if (null != m_attribute && null != ShapeNode)
                {
                    // SpecificUnitInfo is read through the property, which returns the value just
                    // stored. A null SpecificUnitInfo throws a NullReferenceException here, after
                    // the field has already changed.
                    if (PartsAttributes.SpecificUnitInfo.MoveGridgUnit &&
                       PartsAttributes.SpecificUnitInfo.ResizeGridgUnit)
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
        /// 接続ポイント取得設定
        /// </summary>
        /// <remarks>パーツの接続状況を持つデータに使用する。</remarks>
        public virtual List<LogicalCheckResult> ConnectionInfo
        {
            get
            {
                return m_stConnection;
            }
            // Null is accepted here. ConnectionInfo then returns null, and GetObjectData
            // serialises that null as the stored value.
            set
            {
                m_stConnection = value;
            }
        }

        /// <summary>
        /// オプション取得
        /// </summary>
        /// <remarks>オプションに依存されたデータに使用する。</remarks>
        public OptionInfo OptionInfo
        {
            // Resolved through PartsAttributes.DataManager on every read and never cached, so it
            // throws if either of them is null. GetObjectID depends on this for the ShowObjectID
            // switch.
            get
            {
                return PartsAttributes.DataManager.OptionInfo;
            }
        }

        /// <summary>
        /// 選択時の枠線色取得
        /// </summary>
        /// <remarks>クライアント毎の設定を返す。</remarks>
        public ColorInfo SelectDrawHandleColor
        {
            // Looked up on each read from the data manager's color table with the SelectHandle
            // index, so the value follows the current client settings.
            get
            {
                return PartsAttributes.DataManager.GetColorInfo(ColorIndex.SelectHandle);
            }
        }

        /// <summary>
        /// オブジェクト名ラベルの位置を取得する。
        /// </summary>
        /// <returns>ラベルの位置</returns>
        public LabelBaseType LabelPosition
        {
            // Read from the unit info's LabelBase on every call, not from the placed SCObject, so
            // every instance with the same unit info reports the same position.
            get
            {
                return PartsAttributes.SpecificUnitInfo.LabelBase;
            }
        }

        /// <summary>
        /// Margin value for the name label, taken from the unit info's LabelMargine. Unlike the
        /// per-object LabelOffset on the SCObject, which stores a point, this is a single float
        /// shared by the unit info.
        /// </summary>
        public float LabelOffset
        {
            get
            {
                return PartsAttributes.SpecificUnitInfo.LabelMargine;
            }
        }
        /// <summary>
        /// Base parts report NormalType. Subclasses that draw their lines differently override this
        /// getter.
        /// </summary>
        public virtual EBranchLineType BranchLineType
        {
            get { return EBranchLineType.NormalType; }
        }

        /// <summary>
        /// 接続ポイントエラー
        /// </summary>
        public virtual Dictionary<int, LogicalCheckResult> ConnectionErrors
        {
            // Each new instance, including one built by the copy constructor, starts with its own
            // empty dictionary from the field initialiser. Errors are never carried over from a
            // source part.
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
        /// ノードの親のモデルを取得
        /// </summary>
        public BaseModel Model
        {
            // Returns null when the node's parent is not a BaseModel. It throws if ShapeNode is
            // still null.
            get
            {
                return ShapeNode.Parent as BaseModel;
            }
        }

        /// <summary>
        /// コピー可／不可判定
        /// </summary>
        /// <returns></returns>
        public virtual bool CanCopy
        {
            // Taken from SpecificUnitInfo.AllowCopy. InitializeNode copies the FXV unit info's
            // AllowCopy flag onto the shape's CanClone, so both read the same setting.
            get
            {
                return PartsAttributes.SpecificUnitInfo.AllowCopy;
            }
        }

        #endregion

        #endregion

        #region 初期化・コピー処理

        /// <summary>
        /// iQ-Works Wizardオブジェクトの作成(クローン時に特性情報を画面に設定しない)
        /// </summary>
        protected AbstractFXVPartsBizService() : base()
        {
            // Leaves the part without a node or attributes. Callers must set PartsAttributes and
            // ShapeNode before InitializeNode or most other members, which dereference both
            // without checks.
            this.m_ShapeNode = null;
            this.m_attribute = null;

            // Connection info, label text and connection errors are reset to empty values, so none
            // of them is null right after construction.
            this.m_stConnection = new List<LogicalCheckResult>();

            m_strLabelString = string.Empty;
            m_ConnectionErrorDic = new Dictionary<int, LogicalCheckResult>();
        }


        /// <summary>
        /// iQ-Works Wizardオブジェクトの作成(クローン時に特性情報を画面に設定しない)
        /// </summary>
        /// <param name="srcNode">コピー元ノードBizService</param>
        protected AbstractFXVPartsBizService(AbstractFXVPartsBizService srcNode)
        {
            // srcNode 異常
            if (null == srcNode)
            {
                // A null source throws before any field of the new instance is written.
                throw new ArgumentNullException();
            }

            // srcNodeのm_SCObjectを参照
            if (null != srcNode.m_attribute)
            {
                // The attributes are deep-copied through Clone, so the copy never shares
                // attributes with the source. A source without attributes throws.
                this.m_attribute = (PartsAttributes)srcNode.m_attribute.Clone();
            }
            // srcNodeのm_SCObjectがNull
            else
            {
                throw new ArgumentNullException();
            }


            // 接続情報をセット
            this.ConnectionInfo = new List<LogicalCheckResult>();
            // Only the stored label text is copied, without the ID suffix. ShapeNode, connection
            // errors and connection-point properties are not copied, so the copy has no node until
            // one is assigned, and its ConnectionInfo starts as a new empty list.
            this.m_strLabelString = srcNode.m_strLabelString;
        }

        /// <summary>
        /// パーツオブジェクトを参照してフィールド変数へ値を設定する処理
        /// </summary>
        /// <remarks>フィルター処理の中から呼出しを行う。</remarks>
        protected void CopyBizService(AbstractFXVPartsBizService biz)
        {
            // A null source, or a source without attributes, throws ArgumentNullException before
            // any field of this instance changes.
            if (null == biz)
            {
                throw new ArgumentNullException();
            }

            if (null == biz.PartsAttributes)
            {
                throw new ArgumentNullException();
            }

            // Assigned through the property rather than the field, so when this instance already
            // has a ShapeNode the setter also updates IsSnapToGrid from the cloned unit info.
            PartsAttributes = (PartsAttributes)biz.PartsAttributes.Clone();
            // Connections are not carried over from the source; the target starts with an empty
            // list.
            ConnectionInfo = new List<LogicalCheckResult>();
            // This copies the stored label text, which does not include the ID suffix.
            LabelString = biz.m_strLabelString;
        }

        /// <summary>
        /// シリアライズ情報のデータをメンバ変数に設定する。
        /// </summary>
        protected void SerializeBizService(SerializationInfo info, StreamingContext context)
        {
            // Reads back the three keys GetObjectData writes: PartsAttributes, ConnectionInfo and
            // LabelString. Renaming a key in one of the two methods needs the same change in the
            // other, or the value silently loads as its default.
            if (null == info)
            {
                throw new ArgumentNullException();
            }

            // (アッパ)SerializationInfo内に含まれるFullNameとValueの列挙体
            SerializationInfoEnumerator sEnum = info.GetEnumerator();

            // 重複エラー(duplicate menu titles)が発生する為、Dictionaryへ保管フィルター処理を追加
            Dictionary<string, Object> hash = new Dictionary<string, Object>();
            // Entries are collected by name with first-wins, so duplicate names in the stream do
            // not throw on Add.
            while (sEnum.MoveNext())
            {
                SerializationEntry se = sEnum.Current;
                if (!hash.ContainsKey(se.Name))
                {
                    hash.Add(se.Name, se.Value);
                }
            }
            //---↑ 毎クラス定型文 ↑--------------------------------

            // 情報クラスが無い場合はnullを設定する。
            if (hash.ContainsKey(@"PartsAttributes"))
            {
                // Missing keys load as null attributes, an empty connection list and an empty
                // label, so older streams still load.
                this.m_attribute = info.GetValue("PartsAttributes", typeof(PartsAttributes)) as PartsAttributes;
            }
            else
            {
                this.m_attribute = null;
            }

            // 接続情報が無い場合は作る
            if (hash.ContainsKey(@"ConnectionInfo"))
            {
                // The as cast yields null when the stored value is not a List<LogicalCheckResult>,
                // so m_stConnection can end up null even though the key was present.
                this.m_stConnection = info.GetValue("ConnectionInfo", typeof(List<LogicalCheckResult>)) as
                                          List<LogicalCheckResult>;
            }
            else
            {
                this.m_stConnection = new List<LogicalCheckResult>();
            }

            //ラベル表示文字列が無い場合は、初期化する。
            if (hash.ContainsKey(@"LabelString"))
            {
                // The stored text never contains the ID suffix, because GetObjectData writes the
                // field and not the LabelString property.
                m_strLabelString = info.GetString("LabelString");
            }
            else
            {
                m_strLabelString = string.Empty;
            }
        }

        /// <summary>
        /// シリアライズ用情報を保存する処理
        /// </summary>
        /// <remarks>シリアライズを行う際に呼出される。</remarks>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            //---↓ 毎クラス定型文 ↓--------------------------------

            if (null == info)
            {
                // A null info throws before any value is written.
                throw new ArgumentNullException();
            }

            //情報クラスが無い場合は作る
            info.AddValue("PartsAttributes", this.PartsAttributes);

            // 接続点情報をシリアライズ
            info.AddValue("ConnectionInfo", this.ConnectionInfo);

            // This serialises the stored label text, which does not include the ID suffix.
            info.AddValue("LabelString", this.m_strLabelString);
        }

        /// <summary>
        /// ノードを初期化の処理
        /// </summary>
        /// <remarks>
        /// 呼出しタイミング
        /// ・プロジェクト新規作成
        /// ・プロジェクトのリロード
        /// ・REXへのD&Dによる追加時
        /// </remarks>
        public virtual void InitializeNode(bool isReLoad)
        {
            // Both attributes and the shape must be set before initialising, or this throws.
            if (null == PartsAttributes || null == ShapeNode)
            {
                throw new ArgumentNullException();
            }

            // Two views of the same SpecificUnitInfo object: the abstract one supplies the
            // central-port and width/height editing settings, and the FXV one supplies the shape
            // flags set just below.
            AbstractUnitInfo abstractUnitInfo = PartsAttributes.SpecificUnitInfo;
            AbstractDataManager dataManager = PartsAttributes.DataManager;

            FXVUnitInfo cFXVUnitInfo = PartsAttributes.SpecificUnitInfo as FXVUnitInfo;
            // The direct cast throws InvalidCastException if ShapeNode does not implement
            // IBaseShapeIF.
            IBaseShapeIF iBaseShapeIF = (IBaseShapeIF)ShapeNode;
            // SpecificUnitInfo must be an FXVUnitInfo here. Any other kind fails with a null
            // reference.
            iBaseShapeIF.CanClone                      = cFXVUnitInfo.AllowCopy;
            // Each assignment carries one unit-info setting onto the shape interface.
            // MoveGridgUnit alone drives move snapping here, while the PartsAttributes setter
            // needs both MoveGridgUnit and ResizeGridgUnit before it turns on the node's
            // IsSnapToGrid.
            iBaseShapeIF.ShowParam                     = cFXVUnitInfo.ParameterSetInfoShow;
            iBaseShapeIF.NeedCheckObjectCountOver      = cFXVUnitInfo.ArrangementCheck;
            iBaseShapeIF.IsSnapToGridForMove           = cFXVUnitInfo.MoveGridgUnit;
            iBaseShapeIF.CanDisplayHighlight           = cFXVUnitInfo.Highlights;
            iBaseShapeIF.CanAutoConnect                = cFXVUnitInfo.AutoConnect;
            iBaseShapeIF.MinimumSize                   = cFXVUnitInfo.MinimamSize;
            iBaseShapeIF.AspectRatio                   = cFXVUnitInfo.AspectRatioType;
            iBaseShapeIF.ShowAttachErrorColor          = cFXVUnitInfo.AttachErrShow;

            // The central port setting comes from the abstract unit info and so applies to any
            // unit info kind, not only FXV.
            ShapeNode.EnableCentralPort                = abstractUnitInfo.EnableCentralPort;

            // Width and height editing follow the unit info. The three lines after it always hide
            // the rotation handle and the pin point and always allow rotation, whatever the part
            // type.
            ShapeNode.EditStyle.AllowChangeHeight      = abstractUnitInfo.AllowChanegHeight;
            ShapeNode.EditStyle.AllowChangeWidth       = abstractUnitInfo.AllowChangeWidth;
            ShapeNode.EditStyle.HideRotationHandle     = true;
            ShapeNode.EditStyle.HidePinPoint           = true;
            ShapeNode.EditStyle.AllowRotate            = true;

            // メジャーを「ピクセル」に指定
            ShapeNode.LineStyle.MeasureUnit = Syncfusion.Windows.Forms.Diagram.MeasureUnits.Pixel;
            //接続ポイント表示はしない
            ShapeNode.DrawPorts = false;

            // FRAME_COLOR is initialised to Transparent, so ordinary parts draw no visible outline
            // unless a subclass later changes the line color.
            ShapeNode.LineStyle.LineColor = FRAME_COLOR;


            // The placement record that receives the node's geometry when the part is newly
            // placed.
            SCObject scObject = PartsAttributes.GetObject();

            // On reload the stored point and size are kept. Only a new placement copies the node's
            // geometry into the part data.
            if (false == isReLoad)
            {
                // A node inside a BaseGroup stores its pin point after ConvertToModelCoordinates.
                // Any other node stores the raw pin point.
                if (ShapeNode.Parent is BaseGroup)
                {
                    // グループ化されている場合,親のグループ内での座標を作成。
                    scObject.ObjectPoint = ShapeNode.ConvertToModelCoordinates(ShapeNode.PinPoint);
                }
                else
                {
                    scObject.ObjectPoint = ShapeNode.PinPoint;
                }

                // The size needs no conversion for grouped nodes; only the point is adjusted.
                scObject.ObjectSize = ShapeNode.Size;

                // Registering the node in UpdateNodeCollection marks it for sync. Every position,
                // size or offset setter below does the same.
                if (null != ShapeNode.Root)
                {
                    ((BaseModel)ShapeNode.Root).UpdateNodeCollection.Add(ShapeNode);
                }
            }


            // 名称ラベルのテキストボックスにフォントを設定
            Node pairTextNode = null;
            // Shapes that do not implement IBasePartsShapeIF have no name label, so the font step
            // below is skipped for them.
            IBasePartsShapeIF iBasePartsShapeIF =                       ShapeNode as IBasePartsShapeIF;
            if (null != iBasePartsShapeIF) { pairTextNode = iBasePartsShapeIF.Pair; }
            // Only the label's font family is set from the system default; size and style stay as
            // they are, unlike SetTemporaryDisplay, which applies all of them. The cast to
            // BaseText throws if Pair is some other kind of node.
            if (null != pairTextNode)
            {
                //ノードライブラリで指定しているフォント設定値取得
                Font font = DefaultSysFont.GetInstance().Font;
                ((BaseText)pairTextNode).FontStyle.Family = font.Name;
            }
        }

        /// <summary>
        /// 挿入時のアクション取得
        /// </summary>
        public virtual ActionType GetInsertAction(InsertType type)
        {
            // By default inserting a part asks for no action. Subclasses override this to request
            // one for a given insert type.
            return ActionType.None;
        }

        /// <summary>
        /// ダブルクリック時のアクション取得
        /// </summary>
        public virtual ActionType GetDoubleClickAction(ref string obj, ref uint uiPackageType)
        {
            // The ref parameters are left untouched in the base, so callers get back the values
            // they passed in.
            return ActionType.None;
        }

        /// <summary>
        /// プロジェクト作成時のアクション取得
        /// </summary>
        public virtual ActionType GetCreateProjectAction()
        {
            // Creating a project triggers no action for base parts.
            return ActionType.None;
        }

        /// <summary>
        /// ノードのZOrderをドローオーダーへ設定
        /// </summary>
        public void SetOrder()
        {
            // A grouped shape takes its group's ZOrder, so every member of one group records the
            // same draw order and the node's own ZOrder is ignored. Throws if ShapeNode or
            // PartsAttributes is null.
            if (ShapeNode.Parent is BaseGroup)
            {
                // グループ化されている場合はグループのオーダー
                PartsAttributes.GetObject().DrawOrder = ((BaseGroup)ShapeNode.Parent).ZOrder;
            }
            else
            {
                PartsAttributes.GetObject().DrawOrder = ShapeNode.ZOrder;
            }
        }

        /// <summary>
        /// 図面の状態を復元する処理
        /// </summary>
        public virtual void RecoverySCObject()
        {
        }

        #endregion


        #region 文字列取得処理
        /// <summary>
        /// ショートカットメニューの設定
        /// </summary>
        /// <param name="menuID">メニューID</param>
        /// <remarks>オーバーライドして該当パーツのメニューを作る。（継承先クラスの基本ビヘイビア）</remarks>
        public virtual MenuStatus GetShortCutMenu(MenuKind menuID)
        {
            // 不正な値の為、Throw
            if (false == Enum.IsDefined(typeof(MenuKind), menuID))
            {
                // Values outside MenuKind throw here. Defined values that the switch does not list
                // throw InvalidEnumArgumentException instead, so every menu a part supports must
                // be added to one of the two groups.
                throw new ArgumentOutOfRangeException();
            }

            // 返却用の変数
            MenuStatus menuStatus = MenuStatus.EnableObject;
            // The two groups differ only in the status returned: AlwaysEnableObject for the first
            // and EnableObject for the second.
            switch (menuID)
            {
                // “接続重要度変更”メニュー使用不能
                case MenuKind.MenuFile_AttentivePoint:
                case MenuKind.MenuFile_Information:
                case MenuKind.MenuFile_ConfigWEBPageCheck:
                case MenuKind.MenuFile_OpenWEBPage:
                case MenuKind.MenuFile_PartsInformation:
                case MenuKind.MenuDiagram_ParameterInput:
                case MenuKind.MenuDiagram_MultipleParameterInput:
                case MenuKind.MenuDiagram_ColorChange:
                case MenuKind.MenuDiagram_PartsNote:
                case MenuKind.MenuDiagram_Home:
                case MenuKind.MenuDiagram_FarthestAway:
                case MenuKind.MenuDiagram_PropetyChange:
                case MenuKind.MenuHelp_Document:
                case MenuKind.MenuHelp_VersionInformation:
                    menuStatus = MenuStatus.AlwaysEnableObject;
                    break;

                // 不使用時に使用可となるメニュー
                case MenuKind.MenuDiagram_ParameterSetValueChange:
                case MenuKind.Cut:
                case MenuKind.Copy:
                case MenuKind.MenuPasting:
                case MenuKind.Delete:
                case MenuKind.MenuDiagram_LabelChange:
                case MenuKind.MenuDiagram_NextAppointedGuide:
                case MenuKind.MenuDiagram_AddFlyout:
                case MenuKind.MenuDiagram_EditFlyout:
                case MenuKind.MenuDiagram_ChangeCaption:
                case MenuKind.MenuDiagram_ChangeContent:
                case MenuKind.MenuDiagram_UpperLower:
                case MenuKind.MenuDiagram_OrderChange:
                case MenuKind.MenuDiagram_Arrangement:
                case MenuKind.MenuDiagram_Options:
                case MenuKind.MenuDiagram_LogicalRetest:
                case MenuKind.MenuDiagram_ParameterIni:
                case MenuKind.MenuAround_PlacementPattern:
                case MenuKind.MenuAround_AroundCut:
                case MenuKind.MenuAround_AroundCopy:
                case MenuKind.MenuAround_AroundPasting:
                case MenuKind.MenuChange_Change:
                case MenuKind.MenuChange_BeforeChange:
                case MenuKind.MenuChange_AfterChange:
                case MenuKind.MenuBeforeChangeRanegeSelect:
                case MenuKind.MenuDiagram_SameAddressUnitPackageTypeChange:
                case MenuKind.MenuDiagram_DifferentAddressUnitPackageTypeChange:
                case MenuKind.MenuDiagram_PackageTypeAlladdressSameChange:
                case MenuKind.MenuDiagram_QJ0wS24AIsPackageTypeChange:
                    menuStatus = MenuStatus.EnableObject;
                    break;

                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException();
            }

            return menuStatus;
        }

        /// <summary>
        /// Deleteキーによるノード削除の取得処理
        /// </summary>
        /// <returns>削除対象ノードのコレクション</returns>
        public virtual NodeCollection GetDeleteNodes()
        {
            // The collection starts empty, so a branch line returns nothing to delete through this
            // method.
            NodeCollection deleteNodes = new NodeCollection();

            // PartsAttributes itself is not tested here; a null PartsAttributes surfaces as a
            // NullReferenceException rather than the ArgumentNullException below.
            if (null == this.PartsAttributes.SCObject)
            {
                throw new ArgumentNullException();
            }

            // ブランチでない場合
            if (PartsAttributes.SCObject.ObjectType != ObjectType.BranchLine)
            {
                // Order of the result: the shape first, then its name label, then each connected
                // line followed by that line's own label.
                deleteNodes.Add(ShapeNode);

                Node pairTextNode = ShapeNode is IBasePartsShapeIF? ((IBasePartsShapeIF)ShapeNode).Pair : null;

                if (null != pairTextNode) { deleteNodes.Add(pairTextNode); }

                // An outer frame is deleted without its connection lines. Every other non-branch
                // part also removes the connected line nodes that implement IBasePartsShapeIF,
                // together with their labels.
                if (PartsAttributes.SCObject.ObjectType != ObjectType.OuterFrame)
                {
                    foreach (Node connectNode in GetConnectionNodes())
                    {
                        // Connection nodes that lack IBasePartsShapeIF are skipped and stay in the
                        // diagram.
                        IBasePartsShapeIF iBasePartsShapeIF = connectNode as IBasePartsShapeIF;
                        if (null != iBasePartsShapeIF)
                        {
                            deleteNodes.Add(connectNode);

                            if (null != iBasePartsShapeIF.Pair)
                                deleteNodes.Add(iBasePartsShapeIF.Pair);
                        }
                    }
                }
            }

            return deleteNodes;
        }

        /// <summary>
        /// 接続情報に対応したConnectionNodeのコレクションを返すメソッド
        /// </summary>
        /// <returns>接続ノードのコレクション</returns>
        public virtual NodeCollection GetConnectionNodes()
        {
            // Gathers one entry per EndPoint on each port. No duplicate check is made, so a line
            // attached at two ports of this shape is added once per attachment.
            NodeCollection connectionNodeCollection = new NodeCollection();

            // ShapeNode(本処理の対象ノード)を取得
            if (null == ShapeNode)
            {
                // A missing ShapeNode throws before any port is read.
                throw new ArgumentNullException();
            }

            // ノードのポート数分で回す
            foreach (ConnectionPoint connectionPoint in ShapeNode.Ports)
            {
                // 接続ポイント(ポート)に接続しているノード情報クラスで回す
                foreach (EndPoint ep in connectionPoint.Connections)
                {
                    // 接続線を除外した場合Containerがnullになるので必要となる。
                    PathNode connectLine = ep.Container;

                    // Only containers that are Nodes are kept; a null container fails the is test
                    // and is dropped without error.
                    if (connectLine is Node)
                    {
                        connectionNodeCollection.Add((Node)connectLine);
                    }
                }
            }

            return connectionNodeCollection;
        }

        #endregion

        #region イベント処理

        /// <summary>
        /// ノードのプロパティ変更イベント
        /// </summary>
        public virtual void EventSink_PropertyChanged(PropertyChangedEventArgs evtArgs)
        {
            // A null argument throws before the property name is examined.
            if (null == evtArgs)
            {
                throw new ArgumentNullException();
            }

            // 名前変更処理の場合
            if (evtArgs.PropertyName == DPN.Name)
            {
                // Renaming the shape copies the new name into the shape's GroupName and, when the
                // label is a BaseText, into the label's GroupName, so both keep the same group
                // name.
                if (ShapeNode is IBasePartsShapeIF)
                {
                    IBasePartsShapeIF iBasePartsShapeIF = (IBasePartsShapeIF)ShapeNode;

                    iBasePartsShapeIF.GroupName = ShapeNode.Name;

                    // 名称ラベルがある場合
                    if (null != iBasePartsShapeIF.Pair && iBasePartsShapeIF.Pair is BaseText)
                    {
                        // ラベルとDataLinkerの紐付きをする為に値を入れる
                        ((BaseText)iBasePartsShapeIF.Pair).GroupName = ShapeNode.Name;
                    }
                }
            }

            // フォント設定変更処理の場合
            if (evtArgs.NodeAffected is BaseText && evtArgs.PropertyName == DPN.Text)
            {
                // Any text change on a BaseText re-stores the label offset. The direct cast
                // assumes ShapeNode implements IBasePartsShapeIF and throws InvalidCastException
                // otherwise.
                IBasePartsShapeIF iBasePartsShapeIF = (IBasePartsShapeIF)ShapeNode;
                // The shape's current Offset is written into SCObject.LabelOffset, and the shape
                // is queued in UpdateNodeCollection when it has a root.
                SetPinPointOffset(iBasePartsShapeIF.Offset.ToPointF());
            }
        }

        /// <summary>
        /// ノードのサイズ変更イベント
        /// </summary>
        public virtual void EventSink_SizeChanged(SizeChangedEventArgs evtArgs)
        {
            if (null == evtArgs)
            {
                throw new ArgumentNullException();
            }
            // 更新ノードのPinPointと現在のPinPointを比較し、等しかったら何もしないで帰る
            if (evtArgs.Offset == SizeF.Empty)
            {
                // An empty Offset means nothing changed, so the stored size stays as it is.
                return;
            }

            // 更新ノードが名称ラベル以外の場合
            if (!(evtArgs.NodeAffected is BaseText))
            {
                // Resizing a BaseText label leaves the placement record alone. For any other node
                // the affected node's own size, not ShapeNode's, is written through SetSize, which
                // also queues ShapeNode.
                SetSize(((Node)evtArgs.NodeAffected).Size);
            }
        }

        /// <summary>
        /// ZOrderの変更イベント
        /// </summary>
        public virtual void EventSink_ZOrderChanged(ZOrderChangedEventArgs evtArgs)
        {
            // A null argument throws before the change type is read.
            if (null == evtArgs)
            {
                throw new ArgumentNullException();
            }
            // 削除の場合は、何もしない
            if (evtArgs.ChangeType == ZOrderUpdate.Removed)
            {
                // Removal needs no reordering of the label or the connection lines, so the method
                // returns at once.
                return;
            }

            // 主ノードのベースノード
            Node mainNode = null;
            // スレーブノード
            Node slaveNode = null;
            // 名称ラベル変更の場合
            if (evtArgs.NodeAffected is BaseText)
            {
                // The pair is worked out whichever side raised the event: when the label moved,
                // its Pair leads back to the main shape.
                slaveNode = evtArgs.NodeAffected;
                mainNode = ((BaseText)evtArgs.NodeAffected).Pair;
            }
            else
            {
                // For a shape, the label is found through IBasePartsShapeIF.Pair; shapes without
                // that interface have no label to move.
                mainNode = evtArgs.NodeAffected;
                //スレーブノードを取得
                slaveNode = mainNode is IBasePartsShapeIF ? ((IBasePartsShapeIF)mainNode).Pair : null;
            }

            // Without a label, only the connected lines below are reordered.
            if (null != slaveNode)
            {
                // ZOrder:Up
                if (evtArgs.ChangeType == ZOrderUpdate.Up)
                {
                    if (evtArgs.NodeAffected is BaseText)
                    {
                        // A label moved up takes the slot just below its own new order for the
                        // main shape, so the shape stays directly under its label.
                        mainNode.ZOrder = evtArgs.ZOrder - 1;
                    }
                    // 実体
                    else
                    {
                        // When the shape moves up, the label takes the shape's new order. This
                        // keeps the pair next to each other.
                        slaveNode.ZOrder = evtArgs.ZOrder;
                    }
                }
                // ZOrder:Top
                else if (evtArgs.ChangeType == ZOrderUpdate.Top)
                {
                    if (evtArgs.NodeAffected is BaseText)
                    {
                        // When the label is brought to the top, the shape goes to 0 and the label
                        // to 1, so the pair stay adjacent at the front.
                        mainNode.ZOrder = 0;
                    }
                    // 実体
                    else
                    {
                        // When the shape itself is brought to the top, only the label is moved, to
                        // order 1.
                        slaveNode.ZOrder = 1;
                    }
                }
            }

            // 命令
            NodeCollection nodeCol = GetConnectionNodes();
            // Top sorts connection lines by ascending ZOrder and Up sorts them descending, so each
            // line is reordered relative to the others.
            bool sortOder = false;
            // Any other change type that is not Removed keeps false, the descending order.
            if (evtArgs.ChangeType == ZOrderUpdate.Top)
            {
                sortOder = true;
            }
            else if (evtArgs.ChangeType == ZOrderUpdate.Up)
            {
                sortOder = false;
            }

            // オーダー比較クラス
            IComparer orCompare = new OrderComparer(sortOder);
            if (null != nodeCol)
                nodeCol.Sort(orCompare);

            // ブランチ線より下にある線をブランチ線の前にもってくる。
            foreach (Node asBaseNode in nodeCol)
            {
                // Every connection node here must have an AbstractFXVPartsBranchLine service. Any
                // other kind throws.
                AbstractFXVPartsBranchLine absBranchLine = ((IBaseShapeIF)asBaseNode).BizService as AbstractFXVPartsBranchLine;
                if (null == absBranchLine)
                {
                    throw new NullReferenceException();
                }
                // Each branch line reorders its own connected lines for the same change type; the
                // lines are handled in the sorted order built above.
                absBranchLine.ConnectLineOrderChange(evtArgs.ChangeType);
            }
        }

        /// <summary>
        /// ZOrderをの変更前イベント
        /// </summary>
        public virtual void EventSink_ZOrderChanging(ZOrderChangingEventArgs evtArgs)
        { }

        /// <summary>
        /// ノードのピンポイント位置の変更イベント
        /// </summary>
        public virtual void EventSink_PinPointChanged(PinPointChangedEventArgs evtArgs)
        {

            // A null argument throws before the affected node is read.
            if (null == evtArgs)
            {
                throw new ArgumentNullException();
            }


            // Nodes that do not implement IBaseShapeIF, and moves with an empty Offset, are
            // ignored by the check below.
            IBaseShapeIF nodeAffected =  evtArgs.NodeAffected as IBaseShapeIF;
            // 更新ノードのPinPointと現在のPinPointを比較し、等しかったら何もしないで帰る
            if ((evtArgs.Offset == SizeF.Empty) || (nodeAffected == null))
            {
                return;
            }

            // 親がグループの場合
            if (((Node)nodeAffected).Parent is BaseGroup)
            {
                //グループにグループ化されているノードが結合ノードに接続されている場合
                //リロードでピンポイントがずれるので、処理を追加する。
                SetPinPoint(((BaseGroup)((Node)nodeAffected).Parent).ConvertToModelCoordinates(((Node)nodeAffected).PinPoint));
            }
            else
            {
                // ブランチ線ラベルのピンポイント変更の場合は枠なしテキストノードのOffsetを変更
                // ※ラベル単体のピンポイントは常に変化するので、親ノードブランチ線でOffsetをチェック
                IBasePartsShapeIF affectedPartsShape = nodeAffected as IBasePartsShapeIF;
                // Only a BaseText pair counts; any other kind of Pair gives null and skips the
                // label update.
                BaseText pairTextNode = null != affectedPartsShape ? affectedPartsShape.Pair as BaseText : null;
                // The label is repositioned only when the moved node is this service's own shape,
                // not another node raising the same event.
                if ((pairTextNode != null) && ((Node)nodeAffected == ShapeNode))
                {
                    pairTextNode.UpdateLabelPosition(LabelChangeReason.FromLineMove);
                }

                // 名称ラベルのピンポイント変更の場合は、Offsetを変更
                if (evtArgs.NodeAffected is BaseText)
                {
                    // Cast with as: if ShapeNode lacks IBasePartsShapeIF, reading Offset below
                    // throws NullReferenceException.
                    IBasePartsShapeIF iBasePartsShapeIF = ShapeNode as IBasePartsShapeIF;

                    // floatの最小
                    PointF minValue = new PointF(float.NegativeInfinity, float.NegativeInfinity);

                    // ラベル配置のピンポイント変更の場合は、自分自身のOffsetを変更
                    if(iBasePartsShapeIF.Offset.ToPointF() != minValue)
                    {
                        // An Offset of negative infinity in both coordinates is not written. Any
                        // other value becomes the stored label offset, and the shape is queued.
                        SetPinPointOffset(iBasePartsShapeIF.Offset.ToPointF());
                    }
                }
                else
                {
                    // For an ungrouped node the new pin point is stored as is, with no
                    // model-coordinate conversion.
                    SetPinPoint(((Node)evtArgs.NodeAffected).PinPoint);
                }
            }
        }

        /// <summary>
        /// ノードの頂点変更イベント
        /// </summary>
        public virtual void EventSink_VertexChanged(VertexChangedEventArgs evtArgs)
        {
            // A null argument throws before the change type is read.
            if (null == evtArgs)
            {
                throw new ArgumentNullException();
            }

            // Only Move vertex changes on a node that implements IBasePartsShapeIF are handled;
            // any other change type returns at once.
            IBasePartsShapeIF iBasePartsShapeIF = evtArgs.NodeAffected as IBasePartsShapeIF;
            // 対象の頂点変更以外は、何もしない
            if (VertexChangeType.Move != evtArgs.ChangeType || null == iBasePartsShapeIF)
            {
                return;
            }

            // 自ノードに対して処理する場合のみ
            BaseText pairTextNode = null != iBasePartsShapeIF ? iBasePartsShapeIF.Pair as BaseText : null;
            // The == test compares references, so only vertex moves on this service's own shape
            // that has a BaseText label are processed.
            if (iBasePartsShapeIF == ShapeNode && (null != pairTextNode))
            {
                // Order matters: the offset stored on the next line is read after
                // UpdateLabelPosition has run, not before it.
                pairTextNode.UpdateLabelPosition(LabelChangeReason.FromLineChange);
                SetPinPointOffset(iBasePartsShapeIF.Offset.ToPointF());
            }
        }

        /// <summary>
        /// ノードの頂点変更前処理の場合に発生
        /// </summary>
        public virtual void EventSink_VertexChanging(VertexChangingEventArgs evtArgs)
        {

        }

        /// <summary>
        /// 接続線に対して、ConnectionsChangedイベント
        /// </summary>
        public virtual void EventSink_ConnectionsChanged(CollectionExEventArgs evtArgs)
        {
        }

        /// <summary>
        /// 接続線に対して、ConnectionsChangingイベント
        /// </summary>
        public virtual void EventSink_ConnectionsChanging(CollectionExEventArgs evtArgs)
        {
        }

        #endregion

        #region パーツ情報セット処理

        /// <summary>
        /// ノードライブラリで指定しているフォントを取得し、文字プロパティ欄に設定する処理
        /// </summary>
        public void SetDefoultPropertyFont()
        {
            //ノードライブラリで指定しているフォント設定値取得
            Font font = DefaultSysFont.GetInstance().Font;
            //フォントプロパティ生成
            SCPropertyFont defaultFontProp = PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYFONT) as SCPropertyFont;
            // Parts without a font property are left unchanged and no error is raised.
            if (null != defaultFontProp)
            {
                // Family and point size come from the shared default font. The colour comes from
                // TEXTBOX_FONT_COLOR, initialised to black, and Position is reset to 0.
                defaultFontProp.FontTypeName = font.Name;
                defaultFontProp.FontSize = font.SizeInPoints;
                defaultFontProp.FontColor = TEXTBOX_FONT_COLOR;
                defaultFontProp.Position = 0;
                
                //フォントスタイルの設定
                if (font.Italic)
                {
                    // The style flags are added to the existing value, so calling this twice adds
                    // Italic or Bold twice.
                    defaultFontProp.FontStyle += SCPropertyInfo.PNV_PROPERTY_FONTSTYLE_ITALIC;
                }

                if (font.Bold)
                {
                    defaultFontProp.FontStyle += SCPropertyInfo.PNV_PROPERTY_FONTSTYLE_BOLD;
                }

            }
        }

        #endregion

        #region ヘルパ(C)

        /// <summary>
        /// オブジェクトを削除する。
        /// </summary>
        public void DisposeObject()
        {
            // Disposes only the placement record; the diagram node and its label are not touched.
            this.PartsAttributes.SCObject.Dispose();
        }

        /// <summary>
        /// 未接続線色の取得
        /// </summary>
        /// <returns></returns>
        public ColorInfo GetNoConnectLineColor()
        {
            // Unconnected lines use the Error1 entry of the client color table, read fresh on each
            // call.
            return PartsAttributes.DataManager.GetColorInfo(ColorIndex.Error1);
        }

        #endregion

        #region ヘルパ(G)

        /// <summary>
        /// オブジェクトのタイプ取得
        /// </summary>
        /// <returns>オブジェクトタイプ</returns>
        public ObjectType GetObjectType()
        {
            // Throws if PartsAttributes or its SCObject is null.
            return PartsAttributes.SCObject.ObjectType;
        }

        #endregion

        #region ヘルパ(S)

        /// <summary>
        /// ドローオーダーのセット処理
        /// </summary>
        /// <returns></returns>
        public void SetDrawOrder()
        {
            // The sort runs from the lowest ZOrder up, so DrawOrder numbers follow ZOrder from the
            // back. Name labels get no number. Each group takes one number that all its children
            // share.
            CollectionEx nodes = (CollectionEx)((BaseModel)ShapeNode.Parent).Nodes;
            // The casts throw if ShapeNode's parent is not a BaseModel, and every model node other
            // than labels and groups must implement IBaseShapeIF.
            int iOrder = 0;
            //ZOrderの高いのもの先に
            IComparer orderCompare = new OrderComparer(true);
            nodes.Sort(orderCompare);
            // Example: nodes at ZOrder 0 (shape), 1 (label), 2 (group of two) and 3 (shape) get
            // DrawOrder 0, nothing, 1 for both children, and 2.
            foreach (Node node in nodes)
            {
                // Name labels (BaseText) are skipped, so they never advance the order counter.
                if (node is BaseText) { continue; }
                else if (node is BaseGroup)
                {
                    // Every child of a group gets the same DrawOrder, because the group is drawn
                    // as one layer.
                    foreach (Node node2 in ((BaseGroup)node).Nodes)
                    {
                        ((IBaseShapeIF)node2).BizService.PartsAttributes.GetObject().DrawOrder = iOrder;
                    }
                    ++iOrder;
                }
                //グループでなければ処理
                else
                {
                    // A model node that is neither a label nor a group and lacks IBaseShapeIF
                    // throws InvalidCastException here.
                    SCObject scObject = ((IBaseShapeIF)node).BizService.PartsAttributes.SCObject;
                    scObject.DrawOrder = iOrder;
                    ++iOrder;
                }
            }
        }

        /// <summary>
        /// ベースポイント設定処理(個別パーツBizサービスに任す)
        /// </summary>
        public virtual void SetBasePointIndex()
        {
        }

        #endregion

        #region ヘルパ(その他)

        /// <summary>
        /// パーツ情報をビジネスサービスに設定
        /// </summary>
        /// <remarks>注意：形状情報設定無しで使用しないこと</remarks>
        protected void SetSize(SizeF nodeSize)
        {
            // ToSize truncates fractional parts, so a node of 100.7 by 40.2 is stored as 100 by
            // 40.
            PartsAttributes.SCObject.ObjectSize = nodeSize.ToSize();

            // The shape is queued only when it is attached to a root; a detached node still gets
            // its size written. SetPinPoint and SetPinPointOffset follow the same pattern.
            if (null != ShapeNode.Root)
            {
                ((BaseModel)ShapeNode.Root).UpdateNodeCollection.Add(ShapeNode);
            }
        }

        /// <summary>
        /// パーツ情報をビジネスサービスに設定
        /// </summary>
        /// <param name="oldSize">更新前</param>
        /// <param name="newSize">更新後</param>
        protected void SetSize(SizeF oldSize, SizeF newSize)
        {
            // The pin point is the node centre, so it moves by half the size change to keep the
            // top-left corner fixed. Example: 100x40 grown to 120x40 gives a diff of 20x0, so the
            // pin point moves 10 right and 0 down.
            SizeF diffSize = newSize - oldSize;    // 差分

            // 変更後のピンポイント位置
            PointF afterPinPoint = new PointF(ShapeNode.PinPoint.X + diffSize.Width / 2, ShapeNode.PinPoint.Y + diffSize.Height / 2);
            // 変更異常
            if (afterPinPoint == ShapeNode.PinPoint)
            {
                // When the pin point would not move, both differences are zero, and neither pin
                // point nor size is set.
                return;
            }
            // 高さ、幅ともに増価
            else if (0 <= diffSize.Height && 0 <= diffSize.Width)
            {
                // Both differences are non-negative here, which also covers growth on one axis
                // with no change on the other.
                ShapeNode.PinPoint = afterPinPoint;
                ShapeNode.Size = newSize;
            }
            // 幅が増価
            else if (0 > diffSize.Height && 0 < diffSize.Width)
            {
                // Mixed case: the growing axis (X) moves before the resize and the shrinking axis
                // (Y) after it. Example: 100x40 to 120x30 gives a diff of 20 by -10, so X moves
                // +10, the size is set, then Y moves -5.
                ShapeNode.PinPoint = new PointF(afterPinPoint.X, ShapeNode.PinPoint.Y);
                ShapeNode.Size = newSize;
                ShapeNode.PinPoint = new PointF(ShapeNode.PinPoint.X, afterPinPoint.Y);
            }
            // 高さが増価
            else if (0 < diffSize.Height && 0 > diffSize.Width)
            {
                // The mirror of the width case: Y grows, so it moves before the resize, and X
                // shrinks, so it moves after.
                ShapeNode.PinPoint = new PointF(ShapeNode.PinPoint.X, afterPinPoint.Y);
                ShapeNode.Size = newSize;
                ShapeNode.PinPoint = new PointF(afterPinPoint.X, ShapeNode.PinPoint.Y);
            }
            // 高さ、幅ともに削減の場合
            // 高さ、幅のどちらも削減されるケースは無いが念のため
            else
            {
                // When both dimensions shrink, the size is set first and the pin point after it.
                ShapeNode.Size = newSize;
                // Also reached when one axis shrinks and the other stays the same, for example
                // 100x40 to 100x30.
                ShapeNode.PinPoint = afterPinPoint;
            }
        }

        /// <summary>
        /// ノードのサイズをドローするイメージのサイズに変更する処理
        /// </summary>
        /// <remarks>なれべーゼで計算させる為、拡大／縮小処理の削除</remarks>
        public virtual void ImageSizeBySCObject()
        {

        }

        /// <summary>
        /// 未接続のConnectionPointの取得
        /// </summary>
        /// <param name="findNetworkType">検索するネットワーク種別</param>
        /// <returns>接続可能なConnectionPoint</returns>
        public virtual ConnectionPoint GetAutoConnetablePoint(NetworkType findNetworkType)
        {
            // 戻り値用
            ConnectionPoint autoConnetablePoint = null;

            // 定義範囲内チェック
            if (false == Enum.IsDefined(typeof(NetworkType), findNetworkType))
            {
                // Values outside NetworkType throw before any port is looked at.
                throw new ArgumentOutOfRangeException();
            }

            // ポートが0の時は、なにもしない
            if (0 >= ShapeNode.Ports.Count)
            {
                // With no ports the method returns null.
                return autoConnetablePoint;
            }

            // 接続可能なパーツでない場合は何もしない
            if (false == ((IBaseShapeIF)ShapeNode).CanAutoConnect)
            {
                // A shape whose CanAutoConnect is false, as set from the unit info in
                // InitializeNode, never offers a port. The cast throws if ShapeNode lacks
                // IBaseShapeIF.
                return autoConnetablePoint;
            }


            // 変数生成・初期化
            int portIndex = 0;

            // Port i is matched to entry i of ConnectionTypeArray. Example: entries UpperLayerWS
            // and BranchingSlave, searching for Branch, which converts to BranchingSlave, stop at
            // index 1 and return Ports[1].
            SCPropertyConnectionPoint conPoint = PartsAttributes.SCObject.GetPropertyInfo(syroBex.Navigator.Config.MSFData.PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
            if (null != conPoint)
            {
                // なれべーゼファイルの接続ポイントの順番で
                foreach (syroBex.Navigator.Config.MSFData.ConnectPointType stConnectPoint in conPoint.ConnectionTypeArray)
                {
                    // 探しているネットワーク接続ポイント種別と一致する場合
                    if (stConnectPoint == ConvertToConnecPointType(findNetworkType))
                    {
                        // 対応するポートを設定
                        autoConnetablePoint = ShapeNode.Ports[portIndex];
                        break;
                    }
                    ++portIndex;
                }
            }

            if (null == autoConnetablePoint)
            {
                // The network-type fallback runs only when the shape has no parent or no
                // connection-point property. It counts ports from the first one.
                if ((null == ShapeNode.Parent) || (null == conPoint))
                {
                    portIndex = 0;
                    // The position of each entry is used as the port index, so the list must
                    // follow the port order.
                    foreach (List<NetworkType> Nt in this.PartsAttributes.GetConnectableNetworkTypes())
                    {
                        // Only the first network type in each entry is compared.
                        if (0 < Nt.Count && Nt[0] == findNetworkType)
                        {
                            autoConnetablePoint = ShapeNode.Ports[portIndex];
                            break;
                        }
                        ++portIndex;
                    }
                }
            }
            
            // Null when neither search found a matching port.
            return autoConnetablePoint;

        }

        /// <summary>
        /// 図面の状態を復元する処理
        /// </summary>
        /// <remarks>パーツの回転処理を取り消しに対応した対応</remarks>
        public virtual void RecoverySCObject(SCObject recoveryObject)
        {
            // Restores point, draw order and label offset onto the current SCObject, then lets the
            // subclass restore its own fields through Recovery. Size is not restored here, and the
            // node is not queued for update.
            PartsAttributes.SCObject.ObjectPoint = recoveryObject.ObjectPoint;
            PartsAttributes.SCObject.DrawOrder = recoveryObject.DrawOrder;
            PartsAttributes.SCObject.LabelOffset = recoveryObject.LabelOffset;
            Recovery(recoveryObject);
        }

        /// <summary>
        /// 指定した接続ポイント番号の接続ポイントを取得する。
        /// </summary>
        /// <param name="iPortIndex"></param>
        /// <returns>接続ポイント</returns>
        protected internal virtual ConnectPointType GetConnectionPoint(int iPortIndex)
        {
            // 不正な値は処理を行わない。
            if (0 > iPortIndex)
            {
                // A negative index throws; an index at or past the port count returns Undefined
                // instead.
                throw new ArgumentOutOfRangeException();
            }

            // 接続点の存在しない場合はUndefinedとする。
            ConnectPointType connectPointType = ConnectPointType.Undefined;
            if (ShapeNode.Ports.Count > iPortIndex)
            {
                // 実際の接続状態を返却する場合
                ConnectionPoint connPoint = ShapeNode.Ports[iPortIndex];
                // The port is cast to BaseConnectionPoint, and GetConnectPointType throws if the
                // connection-point property has no entry for this index.
                connectPointType = GetConnectPointType((BaseConnectionPoint)connPoint);
            }
            return connectPointType;
        }

        /// <summary>
        /// イメージの設定
        /// </summary>
        public virtual void SetImage()
        {

        }

        /// <summary>
        /// パーツの配置位置を配置情報へ設定
        /// </summary>
        /// <param name="nodePinPoint">ノードのピンポイント</param>
        protected void SetPinPoint(PointF nodePinPoint)
        {
            // Stores the point exactly as given; EventSink_PinPointChanged converts a grouped
            // node's point to model coordinates before calling this.
            PartsAttributes.SCObject.ObjectPoint = nodePinPoint;

            if (null != ShapeNode.Root)
            {
                ((BaseModel)ShapeNode.Root).UpdateNodeCollection.Add(ShapeNode);
            }
        }


        /// <summary>
        /// 画像設定
        /// </summary>
        protected virtual void GetUnitBitmap(out Bitmap defaultBitmap, out Bitmap unitDataBitmap)
        {        
            // Both out parameters are assigned on every normal return. A unit info that is not
            // FXVUnitInfo, or a missing data manager, throws NullReferenceException first.
            FXVUnitInfo fXVUnitInfo = PartsAttributes.SpecificUnitInfo as FXVUnitInfo;
            AbstractDataManager dataManager = PartsAttributes.DataManager;
            if (fXVUnitInfo == null || dataManager == null)
            {
                throw new NullReferenceException();
            }

            #region プロファイル対応
            // なれべーゼがプロファイルの場合
            SCPropertyProfile scProfile = PartsAttributes.SCObject.GetPropertyInfo(PropertyType.ProfileProperty) as SCPropertyProfile;
            // Profile parts take a separate path first; other parts go straight to the default
            // images below.
            if (null != scProfile)
            {
                // 入力画面表示イメージを取得格納
                if (ProfileCondition.Unset == scProfile.ProfileCondition || ProfileCondition.Set == scProfile.ProfileCondition)
                {

                    // Unset and Set profiles use fixed bitmap numbers from the data manager
                    // instead of the unit info's images.
                    int iIndex = 17005;
                    int iDataIndex = 17005;

                    Bitmap bitmap = new Bitmap(dataManager.GetBitmap(iIndex));

                    SCObject scObject = PartsAttributes.SCObject;
                    Size size = new Size();
                    // The images take the placed object's width, truncated to int, and keep the
                    // bitmap's own height. Example: a stored width of 120.6 and a 40-pixel-high
                    // bitmap give 120 by 40.
                    size.Width = (int)scObject.ObjectSize.Width;
                    size.Height = bitmap.Height;

                    defaultBitmap = new Bitmap(bitmap, size);

                    Bitmap dataBitmap = new Bitmap(dataManager.GetBitmap(iDataIndex));
                    size.Width = (int)scObject.ObjectSize.Width;
                    size.Height = bitmap.Height;
                    unitDataBitmap = new Bitmap(bitmap, size);
                    // Returns early so the unit-info images below are never loaded for these
                    // profile states.
                    return;
                }
                // プロファイル名順に表示する場合
                else
                {
                    // ユニット情報のイメージNoが設定されている場合
                    if (0 != fXVUnitInfo.UnitDispBitmapNo)
                    {
                        // If GetProfileInfo is not a ProfileFXVConfigUnitInfo, both types stay 0,
                        // which matches none of the checks below, so no width check runs.
                        ProfileFXVConfigUnitInfo profileFXVConfigUnitInfo = PartsAttributes.GetProfileInfo() as ProfileFXVConfigUnitInfo;
                        int connectorType = 0;
                        int moduleType = 0;
                        if (null != profileFXVConfigUnitInfo)
                        {
                            connectorType = (int)profileFXVConfigUnitInfo.ConnectorType;
                            moduleType = (int)profileFXVConfigUnitInfo.ModuleType;
                        }
                        
                        // 幅調整が必要な場合
                        Bitmap imageDefaultBmp = new Bitmap(dataManager.GetBitmap(fXVUnitInfo.DefaultImageFilePath));
                        // Both images are loaded here only to compare their widths.
                        Bitmap imageUnitDataBmp = new Bitmap(dataManager.GetBitmap(fXVUnitInfo.UnitDispBitmapNo));
                        // For these connector and module combinations, if the default and unit
                        // images differ in width, the unit image number is overwritten with 17004
                        // in the shared unit info.
                        if ((17 == connectorType) || (131 == connectorType))
                        {
                            if (imageDefaultBmp.Width != imageUnitDataBmp.Width)
                            {
                                fXVUnitInfo.UnitDispBitmapNo = 17004;
                            }
                        }
                        else if ((33 == connectorType) && (moduleType == 16))
                        {
                            if (imageDefaultBmp.Width != imageUnitDataBmp.Width)
                            {
                                fXVUnitInfo.UnitDispBitmapNo = 17004;
                            }
                        }
                    }
                }
            }
            #endregion

            // Profile parts in any other condition also reach this point, possibly with the
            // updated UnitDispBitmapNo from the width check.
            defaultBitmap = new Bitmap(dataManager.GetBitmap(fXVUnitInfo.DefaultImageFilePath));

            if (0 != fXVUnitInfo.UnitDispBitmapNo)
            {
                // A non-zero number loads a separate unit image from the data manager.
                unitDataBitmap = new Bitmap(dataManager.GetBitmap(fXVUnitInfo.UnitDispBitmapNo));
            }
            else
            {
                // With no unit image number, both outputs point to the same Bitmap instance.
                unitDataBitmap = defaultBitmap;
            }
        }

        /// <summary>
        /// ラベルのオフセットをセットする。
        /// </summary>
        /// <param name="nodePinPoint"></param>
        protected void SetPinPointOffset(PointF labelOffset)
        {
            // Stores the name label's offset in the placement record, not the shape position, then
            // queues the shape in the same way as SetPinPoint and SetSize.
            PartsAttributes.SCObject.LabelOffset = labelOffset;

            if (null != ShapeNode.Root)
            {
                ((BaseModel)ShapeNode.Root).UpdateNodeCollection.Add(ShapeNode);
            }
        }

        /// <summary>
        /// 実体と名称ラベルのオーダーを実体から一つ上のオーダーに設定する
        /// </summary>
        protected void SetPairOrder(int zOrder)
        {
            // Negative orders are rejected. The label should sit one order above the shape.
            if (0 > zOrder)
            {
                throw new ArgumentOutOfRangeException();
            }

            // Shapes without a label need nothing.
            Node nameTag = ShapeNode is IBasePartsShapeIF? ((IBasePartsShapeIF)ShapeNode).Pair : null;
            // Example: with 10 children, zOrder 9 first puts the label at 9, since 10 would pass
            // the child count, while zOrder 3 puts it at 4.
            if (null != nameTag)
            {
                // すでに指定のオーダーが設定されてるのなら何もしない
                if ((zOrder + 1) == nameTag.ZOrder)
                {
                    // Example: zOrder 3 with the label already at 4 returns at once.
                    return;
                }

                //ノードが最大オーダーの時
                if (((BaseModel)ShapeNode.Root).ChildCount <= (zOrder + 1))
                {
                    // 最大オーダーの時は、実体と同じオーダー(前面)にする
                    nameTag.ZOrder = zOrder;
                }
                else
                {
                    // 指定のオーダー(次前面)に設定
                    nameTag.ZOrder = (zOrder + 1);
                }

                // Whatever was set above, the label is forced to one above the shape's actual
                // current ZOrder, so that always wins.
                if ((ShapeNode.ZOrder + 1) != nameTag.ZOrder)
                {
                    nameTag.ZOrder = ShapeNode.ZOrder + 1;
                }
            }
        }

        /// <summary>
        /// 名称ノード仮表示状態
        /// </summary>
        /// <remarks>ダブルクリックによるテキスト編集境界線表示不都合状態回避</remarks>
        protected void SetTemporaryDisplay()
        {
            // Only TextNode shapes get the temporary styling; any other shape returns unchanged.
            TextNode node = ShapeNode as TextNode;
            if (null == node)
            {
                return;
            }
            // テキスト背景色
            node.BackgroundStyle.Color = TEXTBOX_BACKGROUND_COLOR;
            // テキスト枠線
            node.LineStyle.LineColor = TEXTBOX_FRAME_COLOR;
            // Width 1 in the line style's measure unit, which InitializeNode sets to pixels.
            node.LineStyle.LineWidth = 1;
            node.LineStyle.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            // Fontの設定
            //ノードライブラリで指定しているフォント取得
            Font font = DefaultSysFont.GetInstance().Font;

            // Applies the whole default font: family, size, italic and bold. Size here is
            // Font.Size in the font's own unit, while SetDefoultPropertyFont stores SizeInPoints.
            node.FontStyle.Family = font.Name;
            node.FontStyle.Size = font.Size;
            node.FontStyle.Italic = font.Italic;
            node.FontStyle.Bold = font.Bold;
            // テキストフォント色
            node.FontColorStyle.Color = TEXTBOX_FONT_COLOR;
            // 左揃え
            node.HorizontalAlignment = StringAlignment.Near;
        }

        /// <summary>
        /// Propertyの資料リンクファイルパスへ資料ファイル名を結合した文字列を取得する。
        /// </summary>
        /// <param name="filePath">資料ファイルパス</param>
        /// <returns>取得状態</returns>
        protected LinkFilePath GetPropertyLinkFilePath(out string filePath)
        {
            // オブジェクトタイプを入手。（汎用機器，ケーブル情報のみ）
            ObjectType objType = PartsAttributes.SCObject.ObjectType;
            // Only generic devices and cable info are accepted; any other object type throws
            // InvalidOperationException.
            if ((objType != ObjectType.GenericDevice) && (objType != ObjectType.CablesInfo))
            {
                throw new InvalidOperationException();
            }

            LinkFilePath type = LinkFilePath.None;
            SCPropertyLinkFileInfo linkFileInfo = PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYLINKFILEINFO) as SCPropertyLinkFileInfo;
            if (null == linkFileInfo)
            {
                // リンクファイル情報が無い時
                type = LinkFilePath.None;
                // With no link-file property, the method returns None and a null path.
                filePath = null;
            }
            // WSへ取り込まれている場合
            else if (true == linkFileInfo.ImportFlg)
            {
                //　アッパから通知されているフォルダーパスを入手
                filePath = PartsAttributes.DataManager.LinkFilePath;

                // A trailing backslash is added only if it is missing, so the path gets no double
                // separator. An empty LinkFilePath throws on index -1.
                if ("\\" != filePath[filePath.Length - 1].ToString())
                {
                    filePath = filePath + "\\";
                }
                // Example: a folder Work and a stored file a.pdf give Work\a.pdf.
                filePath = filePath + linkFileInfo.WsLinkFilePath;

                type = LinkFilePath.Import;
            }
            // 参照先情報が入力されている場合
            else
            {
                // リンクファイルパス
                filePath = linkFileInfo.LinkFilePath;
                // The reference case returns the stored path as it is, without the data manager's
                // folder.
                type = LinkFilePath.Reference;
            }

            return type;
        }


        /// <summary>
        /// Builds the comment part of a tooltip: heading, line break, Comment1, line break. A null
        /// or empty Comment1 yields an empty string.
        /// </summary>
        protected string GetToolTipHintComment()
        {
            StringBuilder cStrBuilder = new StringBuilder();
            // なれべーゼのオブジェクト情報保管クラスを初期化
            SCObject cBasicInfo = PartsAttributes.SCObject;
            // 基本情報の「備考１」に文字列が入力されている場合のみ
            if (false == string.IsNullOrEmpty(cBasicInfo.Comment1))
            {
                cStrBuilder.Append(MSGResources.IDS_TOOLTIP_COMMENT);
                cStrBuilder.Append(MSGResources.IDS_ALL_PARAGRAPH);   // 改行
                cStrBuilder.Append(cBasicInfo.Comment1);              // 備考１
                cStrBuilder.Append(MSGResources.IDS_ALL_PARAGRAPH);   // 改行
            }

            return cStrBuilder.ToString();
        }

        /// <summary>
        /// Builds the object-name part of a tooltip: heading, line break, name followed by the
        /// optional ID suffix from GetObjectID, line break. Unlike the comment part, it is never
        /// empty.
        /// </summary>
        protected string GetToolTipHintObjectName()
        {
            StringBuilder cStrBuilder = new StringBuilder();
            // なれべーゼのオブジェクト情報保管クラスを初期化
            SCObject cBasicInfo = PartsAttributes.SCObject;

            cStrBuilder.Append(MSGResources.IDS_TOOLTIP_OBJECTNAME);
            cStrBuilder.Append(MSGResources.IDS_ALL_PARAGRAPH); //改行
            cStrBuilder.Append(cBasicInfo.ObjectName);          // オブジェクト名
            cStrBuilder.Append(GetObjectID());                  // ID表示
            cStrBuilder.Append(MSGResources.IDS_ALL_PARAGRAPH); //改行

            return cStrBuilder.ToString();
        }

        /// <summary>
        /// Removes one trailing paragraph resource from str. Only one is removed even when several
        /// are present, so text ending in two markers keeps one. A null str throws.
        /// </summary>
        protected string DeleteEndOfLineParagraph(string str)
        {
            string str2 = null;

            if (true == str.EndsWith(MSGResources.IDS_ALL_PARAGRAPH))
            {
                str2 = str.Remove(str.Length - MSGResources.IDS_ALL_PARAGRAPH.Length);
            }
            else
            {
                str2 = str;
            }

            return str2;
        }

        /// <summary>
        /// Sets a bitmap node's info display text to the object name plus the ID suffix. For
        /// profile parts in Unset or Set state, the name is replaced by the
        /// IDS_TOOLTIP_NOTPROFLIE_NAME format filled with the unit name.
        /// </summary>
        protected virtual void CreateUnitLabelstring()
        {
            // BaseBitmapImageクラスでない場合は何もしない
            BaseBitmapImage node = ShapeNode as BaseBitmapImage;
            if (null == node)
            {
                return;
            }
            StringBuilder strBuilder = new StringBuilder();
            SCObject cBasicInfo = this.PartsAttributes.GetObject();                 // なれべーゼのオブジェクト情報保管クラスを初期化
            string   strObjectName = cBasicInfo.ObjectName;
            SCPropertyProfile cProfile = cBasicInfo.GetPropertyInfo(PropertyType.ProfileProperty) as SCPropertyProfile; //プロパティ情報保管クラス（プロファイル）を初期化

            //プロファイルパーツの場合
            if (null != cProfile)            
            {
                // 入力画面表示イメージを取得格納
                if (ProfileCondition.Unset == cProfile.ProfileCondition ||
                    ProfileCondition.Set   == cProfile.ProfileCondition)
                {

                    // The == test against string.Empty compares values, so a null UnitTypeName
                    // does not fall back to the form name and is formatted as null.
                    string unitName = PartsAttributes.UnitTypeName;
                    // If there is no unit type name, the profile form name is used.
                    if (string.Empty == unitName)
                    {
                        unitName = cProfile.FormName;
                    }
                    strObjectName = string.Format(MSGResources.IDS_TOOLTIP_NOTPROFLIE_NAME, unitName); //[○○未登録]という状態にする。
                }
            }
            strBuilder.Append(strObjectName);                                      // オブジェクト名
            strBuilder.Append(GetObjectID());                                      // ID表示
            // Only BaseBitmapImage nodes reach this point; other shapes returned earlier without
            // text.
            node.InfoDisplayText = strBuilder.ToString();
        }

        /// <summary>
        /// オブジェクトIDをツールチップ文字列へ追加する表示用文字列を返却する。
        /// </summary>
        /// <returns></returns>
        protected string GetObjectID()
        {
            string str = string.Empty;
            // The ID is read even when the option is off, so PartsAttributes and its SCObject must
            // be set in every case.
            uint objId = PartsAttributes.SCObject.ObjectID;

            // The ID suffix is shown only when the option is on and the ID is not 0. For ID 12 it
            // is the period resource followed by "12".
            if (true == OptionInfo.ShowObjectID && objId != 0)
            {
                str += MSGResources.IDS_ALL_PERIOD;
                str += objId.ToString();
            }
            return str;
        }

        /// <summary>
        /// 指定した接続ポイント・種類をコピーした、ユニット固有情報を返却する。
        /// </summary>
        /// <param name="connectPointType"></param>
        /// <returns></returns>
        public UnitSpecificInfo CopyUnitSpecificInfo(ConnectPointType connectPointType)
        {
            // 不正な値の為、Throw
            if (false == Enum.IsDefined(typeof(ConnectPointType), connectPointType))
            {
                // Values outside ConnectPointType throw before any field is read.
                throw new ArgumentOutOfRangeException();
            }

            UnitSpecificInfo unitSpecificInfo = new UnitSpecificInfo();

            // ユニット固有情報を生成
            unitSpecificInfo.UnitSeries      = (ushort)PartsAttributes.SCObject.UnitSeries;
            // The unit codes are narrowed to ushort; in an unchecked context a larger value keeps
            // only its low 16 bits.
            unitSpecificInfo.UnitClass       = (ushort)PartsAttributes.SCObject.UnitClass;
            unitSpecificInfo.UnitClassDetail = (ushort)PartsAttributes.SCObject.UnitClassDetail;
            unitSpecificInfo.UnitType        = (ushort)PartsAttributes.SCObject.UnitType;
            unitSpecificInfo.ObjectID        = PartsAttributes.SCObject.ObjectID;
            unitSpecificInfo.ObjectType      = PartsAttributes.SCObject.ObjectType;
            // The given connect-point type is the only field not taken from the SCObject.
            unitSpecificInfo.ConnectPointType = connectPointType;

            return unitSpecificInfo;
        }

        /// <summary>
        /// 指定した接続ポイント・種類をコピーした、ユニット固有情報を返却する。
        /// </summary>
        /// <param name="connectPointType"></param>
        /// <returns></returns>
        public UnitSpecificInfoEx CopyUnitSpecificInfoEx(ConnectPointType connectPointType)
        {
            // 不正な値の為、Throw
            if (false == Enum.IsDefined(typeof(ConnectPointType), connectPointType))
            {
                throw new ArgumentOutOfRangeException();
            }

            UnitSpecificInfoEx unitSpecificInfo = new UnitSpecificInfoEx();
            BaseModel baseModel = ShapeNode.Root as BaseModel;
            // With no BaseModel root, an empty info object is returned with default fields.
            if (null != baseModel)
            {
                // ユニット固有情報を生成
                unitSpecificInfo.UnitSeries = (ushort)PartsAttributes.SCObject.UnitSeries;
                unitSpecificInfo.UnitClass = (ushort)PartsAttributes.SCObject.UnitClass;
                unitSpecificInfo.UnitClassDetail = (ushort)PartsAttributes.SCObject.UnitClassDetail;
                unitSpecificInfo.UnitType = (ushort)PartsAttributes.SCObject.UnitType;
                unitSpecificInfo.ObjectID = PartsAttributes.SCObject.ObjectID;
                unitSpecificInfo.ObjectType = PartsAttributes.SCObject.ObjectType;
                unitSpecificInfo.ConnectPointType = connectPointType;

                // プロファイル情報を追加する
                SCPropertyProfile profilePropInfo = PartsAttributes.SCObject.GetPropertyInfo(PropertyType.ProfileProperty) as SCPropertyProfile;
                // Profile parts also get profile data from the diagram's user control. The cast
                // throws InvalidCastException if that control does not implement
                // IFXVUserControlDiagram.
                if ((null) != profilePropInfo)
                {
                    ((IFXVUserControlDiagram)baseModel.UserControlDiagram).AddUnitSpecificInfoEx(PartsAttributes.SCObject, ref unitSpecificInfo);
                }

            }
            // The same instance comes back whether or not the profile step ran, because the user
            // control updates it through ref.
            return unitSpecificInfo;
        }

        /// <summary>
        /// 接続種類からネットワーク種類へ変換。
        /// </summary>
        /// <param name="connectionType">接続種類</param>
        /// <returns>ネットワーク種類</returns>
        public NetworkType ConvertToNetworkType(ConnectPointType connectionType)
        {
            // Unlisted connect-point types, Undefined among them, map to NotConnect.
            NetworkType networkType = NetworkType.NotConnect;

            // 接続種類からネットワーク種類へ変換
            switch (connectionType)
            {
                case ConnectPointType.UpperLayerWS:
                    networkType = NetworkType.LowerIO;
                    break;
                case ConnectPointType.H1000CoaxialCable:
                    networkType = NetworkType.H1000CoaxialCable;
                    break;
                case ConnectPointType.H1000H1000ConnectCable:
                    networkType = NetworkType.H1000H1000ConnectCable;
                    break;
                case ConnectPointType.GTBranching:
                // Both branching kinds map to Branch, but the reverse conversion gives only
                // BranchingSlave, so GTBranching does not come back unchanged.
                case ConnectPointType.BranchingSlave:
                    networkType = NetworkType.Branch;
                    break;
                case ConnectPointType.GTGT2:
                    networkType = NetworkType.GT2;
                    break;
                case ConnectPointType.GTGT4:
                    networkType = NetworkType.GT4;
                    break;
                case ConnectPointType.GT10:
                    networkType = NetworkType.GT10;
                    break;
                case ConnectPointType.GT10GT11:
                    networkType = NetworkType.GT11;
                    break;
                // Upper and lower layer WS map to LowerIO and CC_IE, and ConvertToConnecPointType
                // maps those two back.
                case ConnectPointType.LowerLayerWS:
                    networkType = NetworkType.CC_IE;
                    break;
            }

            return networkType;
        }

        /// <summary>
        /// Reverse mapping used by GetAutoConnetablePoint. Unlisted network types, such as GT11,
        /// GT12 and NotConnect, return Undefined.
        /// </summary>
        public ConnectPointType ConvertToConnecPointType(NetworkType networkType)
        {
            ConnectPointType connectionType = ConnectPointType.Undefined;

            // 接続種類からネットワーク種類へ変換
            switch (networkType)
            {
                case NetworkType.LowerIO:
                    connectionType = ConnectPointType.UpperLayerWS;
                    break;
                case NetworkType.H1000CoaxialCable:
                    connectionType = ConnectPointType.H1000CoaxialCable;
                    break;
                case NetworkType.H1000H1000ConnectCable:
                    connectionType = ConnectPointType.H1000H1000ConnectCable;
                    break;
                case NetworkType.Branch:
                    connectionType = ConnectPointType.BranchingSlave; //--新型では親機部品機器でもこちらが出力される。
                    break;
                case NetworkType.GT2:
                    connectionType = ConnectPointType.GTGT2;
                    break;
                case NetworkType.GT4:
                    connectionType = ConnectPointType.GTGT4;
                    break;
                case NetworkType.GT10:
                    connectionType = ConnectPointType.GT10;
                    break;
                case NetworkType.CC_IE:
                    connectionType = ConnectPointType.LowerLayerWS;
                    break;
            }

            return connectionType;
        }

		/// <summary>
        /// 接続ポイント(ポート)から接続種類を取得する。
        /// </summary>
        /// <param name="port">接続種類を求めるポート</param>
        /// <returns></returns>
        public virtual ConnectPointType GetConnectPointType( BaseConnectionPoint port )
        {
            // A null port throws before the index lookup.
            if (null == port)
            {
                throw new ArgumentNullException();
            }

            // インデックス番号を取得
            int index = ShapeNode.Ports.IndexOf((ConnectionPoint)port);

            // インデックスが見つからなかった。
            if (0 > index)
            {
                // A port that does not belong to ShapeNode throws ArgumentException.
                throw new ArgumentException();
            }

            // Direct cast: a part without a connection-point property gets null here, and the
            // Count check below then throws NullReferenceException.
            SCPropertyConnectionPoint connectionPoint = (SCPropertyConnectionPoint)PartsAttributes.GetObject().GetPropertyInfo(Navigator.Config.MSFData.PropertyType.EPROPERTYCONNECTIONPOINT);
            // A port index beyond the defined connection types throws instead of returning
            // Undefined.
            if (connectionPoint.ConnectionTypeArray.Count <= index)
            {
                throw new ArgumentException();
            }
            // Ports and ConnectionTypeArray are matched by position.
            return connectionPoint.ConnectionTypeArray[index];
        }
        #endregion

        #region 配置パターン関連

        /// <summary>
        /// 配置パターンチェックに使用するデータを取得
        /// </summary>
        /// <returns></returns>
        public virtual ConfigInfo GetConfigInfo()
        {
            // Base parts supply no layout-pattern data; subclasses that take part in pattern
            // checks override this.
            return null;
        }

        /// <summary>
        /// 入出力線がブランチ線(スレーブ)に接続されているかをチェックする
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// ★入出力線用
        /// </remarks>
        protected virtual bool ConnectedDiagram(out ObjectType objectType ,out int iSubType)
        {
            // Values returned when nothing matches: false, IOLine and NotConnect as the sub type.
            bool bRet = false;
            objectType = ObjectType.IOLine;
            iSubType = (int)NetworkType.NotConnect;

            //接続線の取得
            NodeCollection nodeCol = GetConnectionNodes();
            SCObject fromConnectSCObject = null;
            SCObject toConnectSCObject = null;
            Node fromNode = null;
            Node toNode = null;

            // 接続線分で回す
            foreach (Node node in nodeCol)
            {
                // The direct casts assume every connection node is a ConnectorBase and that each
                // end node implements IBaseShapeIF.
                fromNode = ((ConnectorBase)node).FromNode as Node;
                toNode = ((ConnectorBase)node).ToNode as Node;
                if ((null == fromNode) || (null == toNode))
                {
                    // Lines with an open end are skipped.
                    continue;
                }

                //IBaseShapeIFインターフェースへキャストし、なれべーゼクラスを取得
                fromConnectSCObject = ((IBaseShapeIF)fromNode).BizService.PartsAttributes.GetObject();
                toConnectSCObject = ((IBaseShapeIF)toNode).BizService.PartsAttributes.GetObject();

                // ブランチ線でなくただしくはない。
                if ((fromConnectSCObject.ObjectType != ObjectType.BranchLine) && (toConnectSCObject.ObjectType != ObjectType.BranchLine))
                {
                    continue;
                }

                //入出力線とブランチ線のみ扱いとする。
                SCNetworkBase scNetWorkBase = (fromConnectSCObject.ObjectType == ObjectType.BranchLine) ?
                    (SCNetworkBase)fromConnectSCObject : (SCNetworkBase)toConnectSCObject;

                // When both ends are branch lines, the From end is used. Only H1000 coaxial branch
                // lines count, and the first one ends the search; the cast to SCNetworkBase throws
                // if the branch-line object is not one.
                if (scNetWorkBase.NetworkType != NetworkType.H1000CoaxialCable)
                {
                    continue;
                }
                else
                {
                    // The branch line's own object type and network type go to the caller through
                    // the out parameters.
                    objectType = scNetWorkBase.ObjectType;
                    iSubType = (int)scNetWorkBase.NetworkType;
                    bRet = true;
                    break;
                }
            }
            return bRet;
        }
        #endregion

        /// <summary>
        /// NetWorkTypeによって関連付けられているColorIndexを取得します。
        /// </summary>
        /// <param name="networkType">ネットワークの種類</param>
        /// <returns>ColorIndexの列挙型変数</returns>
        protected ColorIndex GetColorIndexByNetworkType(NetworkType networkType)
        {
            // 定義域外の時はSystem.ArgumentOutOfRangeExceptionをスローする。
            if (!Enum.IsDefined(typeof(NetworkType), networkType))
            {
                // Values outside NetworkType throw; the switch below only sees defined values.
                throw new ArgumentOutOfRangeException();
            }

            // Defined network types with no case here fall back to No1.
            ColorIndex result = ColorIndex.No1;
            // Example: GT4 maps to GT16CableType, while NotConnect is defined but unlisted and
            // gets No1.
            switch (networkType)
            {
                case NetworkType.H1000CoaxialCable:
                    result = Navigator.Config.Utility.ColorIndex.H1000Coaxial;              // H1000 同軸ケーブル
                    break;
                case NetworkType.H1000H1000ConnectCable:
                    result = Navigator.Config.Utility.ColorIndex.H1000H1000Connect;    // H1000-H1000接続ケーブル
                    break;
                case NetworkType.Branch:
                    result = Navigator.Config.Utility.ColorIndex.Branching;                 // ブランチ
                    break;
                case NetworkType.LowerIO:
                    result = Navigator.Config.Utility.ColorIndex.IOLine;                    // 下位との入出力線
                    break;
                case NetworkType.GT2:
                    result = Navigator.Config.Utility.ColorIndex.GTSS;
                    break;
                case NetworkType.GT4:
                    result = Navigator.Config.Utility.ColorIndex.GT16CableType;
                    break;
                case NetworkType.GT10:
                    result = Navigator.Config.Utility.ColorIndex.GT10;
                    break;
                case NetworkType.GT11:
                    result = Navigator.Config.Utility.ColorIndex.GT11;
                    break;
                case NetworkType.GT12:
                    result = Navigator.Config.Utility.ColorIndex.GT12;
                    break;
                case NetworkType.CC_IE:
                    result = Navigator.Config.Utility.ColorIndex.CC_IE;
                    break;
            }

            return result;
        }

        /// <summary>
        /// 小数点以下3桁表示の電流値に変換する
        /// </summary>
        /// <returns></returns>
        protected string GetCurrentUintToString(uint uiCurrent)
        {
            // The input is in thousandths, so 1500 becomes "1.5". The text uses the current
            // culture's format.
            float fCurrentValue = ((float)uiCurrent) / 1000;
            // Float precision limits the result: inputs above about 16.7 million thousandths may
            // lose their last digits.
            return fCurrentValue.ToString();

        }

        #region ソート比較オブジェクト
        /// <summary>
        /// ソート比較用オブジェクト
        /// </summary>
        private class OrderComparer : IComparer
        {
            /// <summary>
            /// Set once by the constructor: true sorts ascending, false descending.
            /// </summary>
            private bool b_Comparer = false;

            public OrderComparer(bool src) { b_Comparer = src; }

            /// <summary>
            /// Array.Sort の際に、自動的に呼び出され、数値の比較処理を行う。
            /// </summary>
            #region IComparer メンバ

            public int Compare(object x, object y)
            {
                // A null item throws, and an item that is not a Node throws InvalidCastException.
                if (null == x || null == y)
                {
                    throw new ArgumentNullException();
                }

                Node nodeX = (Node)x;
                Node nodeY = (Node)y;

                // Example: ZOrders 2 and 5 compare as -3 in ascending mode, so 2 sorts first, and
                // as 3 in descending mode, so 5 sorts first.
                if (b_Comparer)
                {
                    // True sorts by ascending ZOrder and false by descending. Subtracting is safe
                    // as long as ZOrder stays a small non-negative index.
                    return nodeX.ZOrder - nodeY.ZOrder;
                }
                else
                {
                    return nodeY.ZOrder - nodeX.ZOrder;
                }
            }

            #endregion
        }
        #endregion
    }
}
