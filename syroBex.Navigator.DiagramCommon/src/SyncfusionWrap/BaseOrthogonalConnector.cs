/*
 * Implements a right-angled diagram connector on the library's OrthogonalConnector that carries a
 * business service and can keep a BaseText label tied to one of its path vertices. Its path is
 * held in local coordinates whose origin is the pin point minus the pin offset. GetPathPoints
 * assembles the end points and control points, the Merge and Check helpers snap points that agree
 * within GetMinOffset, and SetPointsInternal refreshes control points, segments and bounds.
 * Segment moves and merges reposition the label, recompute VertexIndex and rewrite the label's
 * LocalOffset against that vertex. Drawing clips the line at its decorators and, for unit config
 * type 2, draws branch line styles.
 */
using Syncfusion.Windows.Forms.Diagram;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Windows.Forms;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.QnXBizServices;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    /// <summary>
    /// BaseShapeクラスとOrthogonalConnectorクラスをもとに作成されたクラスです。
    /// </summary> 
    [Serializable]
    public class BaseOrthogonalConnector : OrthogonalConnector, IBaseConnectorIF, IBasePartsShapeIF, IBaseShapeIF
    {
        #region Constants

        /// <summary>Serializationのメンバー名定数</summary> 
        private const string ENTRY_BIZSERVICE = "BizService";

        /// <summary>Serializationのメンバー名定数</summary> 
        private const string ENTRY_OFFSET = "Offset";

        /// <summary>Serializationのメンバー名定数</summary> 
        private const string ENTRY_GROUPNAME = "GroupName";

        /// <summary>Serializationのメンバー名定数</summary> 
        private const string ENTRY_VERTEXINDEX = "VertexIndex";

        /// <summary>Serializationのメンバー名定数</summary> 
        private const string ENTRY_HEADPOSSIBLECONNECTION = "HeadPossibleConnection";

        /// <summary>Serializationのメンバー名定数</summary> 
        private const string ENTRY_TAILPOSSIBLECONNECTION = "TailPossibleConnection";

        /// <summary>Serializationのメンバー名定数</summary> 
        private const string ENTRY_CANCLONE = "CanClone";

        /// <summary>Serializationのメンバー名定数</summary> 
        private const string ENTRY_SHOWPARAM = "ShowParam";

        /// <summary>Serializationのメンバー名定数</summary> 
        private const string ENTRY_SHOWATTACHERRORCOLOR = "ShowAttachErrorColor";

        /// <summary>Serializationのメンバー名定数</summary> 
        private const string ENTRY_ISSNAPTOGRIDFORMOVE = "IsSnapToGridForMove";

        /// <summary>Serializationのメンバー名定数</summary> 
        private const string ENTRY_NEEDCHECKOBJECTCOUNTOVER = "NeedCheckObjectCountOver";

        /// <summary>Serializationのメンバー名定数</summary> 
        private const string ENTRY_CANDISPLAYHIGHLIGHT = "CanDisplayHighlight";

        /// <summary>Serializationのメンバー名定数</summary> 
        private const string ENTRY_CANAUTOCONNECT = "CanAutoConnect";

        /// <summary>Serializationのメンバー名定数</summary> 
        private const string ENTRY_ASPECTRATIO = "AspectRatio";

        /// <summary>Serializationのメンバー名定数</summary> 
        private const string ENTRY_MINIMUMSIZE = "MinimumSize";
        /// <summary>ツインラインの丸表示サイズ（高さ）</summary> 
        private const byte RECTANGLE_SIZE_HEIGHT = 14;

        /// <summary>ツインラインの丸表示サイズ（幅）</summary>
        private const byte RECTANGLE_SIZE_WIDTH = 14;

        /// <summary>ツインラインの丸表示位置 X</summary>
        private const float RECTANGLE_LOCATION_X = -3.0f;

        /// <summary>ツインラインの丸表示位置 Y</summary>
        private const float RECTANGLE_LOCATION_Y = -3.0f;

        #endregion Constants

        #region Atchvars

        /// <summary>連携する部品形状</summary>
        private Node m_Pair;

        /// <summary>サービスオブジェクト</summary>
        private IBaseSinglePartsBizService m_BizService;

        /// <summary>始点固有のConnectionPoint</summary>
        private ConnectionPoint m_TailPossibleConnection;

        /// <summary>終点固有のConnectionPoint</summary>
        private ConnectionPoint m_HeadPossibleConnection;

        /// <summary>複製可能か</summary>
        private bool m_CanClone;

        /// <summary>パラメータ内容を表示するかどうか</summary>
        private bool m_ShowParam;

        /// <summary>変更禁止属性によるエラー色の表示を行うか</summary>
        private bool m_ShowAttachErrorColor;

        /// <summary>スナップオプションに則ってコマンド操作するかどうか</summary>
        private bool m_IsSnapToGridForMove;

        /// <summary>オブジェクト数上限チェックを行うか</summary>
        private bool m_NeedCheckObjectCountOver;

        /// <summary>マウスオーバー時のハイライト表示を禁止するか</summary>
        private bool m_CanDisplayHighlight;

        /// <summary>該当アプリケーションで、追加した場合に自動接続するか</summary>
        private bool m_CanAutoConnect;

        /// <summary>単位縦横比</summary>
        private AspectRatioType m_AspectRatio;

        /// <summary>形状の最小サイズ</summary>
        private SizeF m_MinimumSize;

        // Undo/Redo内容記憶
        /// <summary>更新前の始点側のコネクション</summary>
        private BaseConnectionPoint m_PrevTailConnectionPoint;

        /// <summary>更新前の終点側のコネクション</summary>
        private BaseConnectionPoint m_PrevHeadConnectionPoint;

        /// <summary>始点側のコネクション</summary>
        private BaseConnectionPoint m_NextTailConnectionPoint;

        /// <summary>終点側のコネクション</summary>
        private BaseConnectionPoint m_NextHeadConnectionPoint;

        /// <summary>接続先始点終端が等しいか</summary>
        private bool m_bIsEqualConnectObject;

        /// <summary>更新前の始点側ノード</summary>
        private Node m_PrevFromNode;

        /// <summary>更新前の終点側ノード</summary>
        private Node m_PrevToNode;

        /// <summary>変更後の始点側ノード</summary>
        private Node m_NextFromNode;

        /// <summary>変更後の終点側ノード</summary>
        private Node m_NextToNode;

        /// <summary>このケーブルを使用するネットワーク種別（FL-net、そのほかなどの定義）</summary>
        private NetworkType m_UserNetworkType;

        /// <summary>このコネクタに結合するノード</summary>
        private BaseNodeCollection m_ConnectNodes;

        /// <summary>分岐線の表示形式</summary>
        private EBranchLineType m_eBranchLineType;

        /// <summary>
        /// ユニットコンフィグの種別
        ///(0 ..ユーザネットワークユニット,
        ///	1 ..変更禁止ネットワークユニット ,
        ///	2 ..2重系システムのユニット、
        ///	3 ..QnXSystem内のユニット)
        /// </summary>
        private int m_iUnitConfigType;

        /// <summary>補正値 無効値:float.NegativeInfinity</summary>
        private SizeF m_Offset = new SizeF(float.NegativeInfinity, float.NegativeInfinity);

        /// <summary>頂点インデックス</summary>
        private int m_VertexIndex = -1;

        /// <summary>グループ名</summary>
        private string m_GroupName = string.Empty;

        #endregion Atchvars

        #region Properties

        /// <summary>
        /// 連携する部品形状
        /// </summary>
        public Node Pair
        {
            get
            {
                return m_Pair;
            }
            set
            {
                m_Pair = value;
            }
        }

        /// <summary>
        /// サービスオブジェクト
        /// </summary>
        public IBaseSinglePartsBizService BizService
        {
            get
            {
                return m_BizService;
            }
            set
            {
                m_BizService = value;
            }
        }

        /// <summary>
        /// 基準点
        /// </summary>
        public PointF BasePoint
        {
            get
            {
                // Reading VertexIndex here can recompute and store the index when a label is
                // paired, so this getter may change m_VertexIndex. The result is the chosen local
                // path point converted to model coordinates; MoveLineSegment subtracts it from the
                // label's pin point to get the label's LocalOffset.
                return ConvertToModelCoordinates(PathPoints[VertexIndex]);
            }
        }

        /// <summary>
        /// グループ名(画面表示では部品名)
        /// </summary>
        /// <remarks>コンポーネント名が空の場合に、部品名の初期値として使用される</remarks>
        public string GroupName
        {
            get
            {
                return m_GroupName;
            }
            set
            {
                m_GroupName = value;
            }
        }

        /// <summary>
        /// 補正値 無効値:float.NegativeInfinity
        /// </summary>
        /// <remarks>
        /// NegativeInfinity(負の無限大)を無効な値として扱う
        /// </remarks>
        public SizeF Offset
        {
            get
            {
                return m_Offset;
            }
            set
            {
                m_Offset = value;
            }
        }

        /// <summary>
        /// 頂点インデックス-1(Pair==null)/-1(初期化中)：端点から算出
        /// </summary>
        public int VertexIndex
        {
            get
            {
                // 頂点インデックスを他の情報から算出する
                if (Pair != null)
                {
                    // The stored index is recomputed only when a label is paired and the index no
                    // longer fits the current path. That covers -1 before first use, or an index
                    // left over from a path that had more points.
                    int nPtsLength = PathPoints.Length;
                    if (m_VertexIndex < 0 || m_VertexIndex >= nPtsLength)
                    {
                        // Two search targets exist: -1 means not yet chosen, and any other
                        // out-of-range value means the path changed under an existing choice.
                        PointF ptPinPoint = PointF.Empty;
                        // インデックスが不正な値の場合はCenterから算出する
                        if (m_VertexIndex == -1)
                        {
                            // 単線の場合はCenterで固定
                            if (nPtsLength == 3)
                            {
                                // A three-point path has only one interior vertex, so index 1 is
                                // taken without measuring any distances.
                                m_VertexIndex = 1;
                                return m_VertexIndex;
                            }
                            // For -1 the connector's pin point offset, read as a local point, is
                            // the search target. InitializeOrthogonalLine sets that offset to half
                            // the bounding size, so a path spanning 100 by 40 searches from (50,
                            // 20), the center of its box.
                            ptPinPoint = new PointF(PinPointOffset.Width, PinPointOffset.Height);
                        }
                        else
                        {
                            // Any other out-of-range value searches from the label's pin point
                            // converted to this connector's node coordinates, so the label stays
                            // tied to the vertex it sits next to.
                            ptPinPoint = ConvertToNodeCoordinates(Pair.PinPoint);
                        }
                        m_VertexIndex = GetNearestVertexIndex(ptPinPoint);
                    }
                }
                // With no label the raw stored value comes back unchanged, possibly -1. BasePoint
                // and UpdateLabelLocation index PathPoints with it, so they need Pair to be set
                // first.
                return m_VertexIndex;
            }
            set
            {
                // The value is stored as given; if it is out of range and a label is paired, the
                // next read replaces it.
                m_VertexIndex = value;
            }
        }

        /// <summary>
        /// 終点固有のConnectionPoint(FL-net ノードのみ使用)
        /// </summary>
        public ConnectionPoint HeadPossibleConnection
        {
            get
            {
                return m_HeadPossibleConnection;
            }
            set
            {
                m_HeadPossibleConnection = value;
            }
        }

        /// <summary>
        /// 始点固有のConnectionPoint(FL-net ノードのみ使用)
        /// </summary>
        public ConnectionPoint TailPossibleConnection
        {
            get
            {
                return m_TailPossibleConnection;
            }
            set
            {
                m_TailPossibleConnection = value;
            }
        }

        /// <summary>
        /// このケーブルを使用するネットワーク種別（FL-net、そのほかなどの定義）
        /// </summary>
        public NetworkType UserNetworkType
        {
            // UpdateNetworkType acts only while the stored type is NetworkType.NotSet. The first
            // read therefore fills it from the service's cable data, and later reads return the
            // cached value; assigning NotSet makes the next read look it up again.
            get
            {
                // ネットワーク形式を変更する
                UpdateNetworkType();
                return m_UserNetworkType;
            }
            set
            {
                m_UserNetworkType = value;
            }
        }

        /// <summary>
        /// このコネクタに結合するノード
        /// </summary>
        public BaseNodeCollection ConnectNodes
        {
            get
            {
                // The collection is built once from the current FromNode and ToNode, skipping an
                // end that is not attached, and is then kept. Later attach or detach changes do
                // not alter it unless the setter replaces it, and assigning null makes the next
                // read rebuild it.
                if (m_ConnectNodes == null)
                {
                    m_ConnectNodes = new BaseNodeCollection();
                    Node fromNode = (Node)FromNode;
                    Node toNode = (Node)ToNode;
                    if (fromNode != null)
                    {
                        m_ConnectNodes.Add(fromNode);
                    }
                    if (toNode != null)
                    {
                        m_ConnectNodes.Add(toNode);
                    }
                }
                return m_ConnectNodes;
            }
            set
            {
                m_ConnectNodes = value;
            }
        }

        /// <summary>
        /// 複製可能か
        /// </summary>
        public bool CanClone
        {
            get
            {
                return m_CanClone;
            }
            set
            {
                m_CanClone = value;
            }
        }

        /// <summary>
        /// パラメータ内容を表示するかどうか
        /// (見積から呼び出した際に使用する)
        /// </summary>
        public bool ShowParam
        {
            get
            {
                return m_ShowParam;
            }
            set
            {
                m_ShowParam = value;
            }
        }

        /// <summary>
        /// 変更禁止属性によるエラー色の表示を行うか
        /// </summary>
        public bool ShowAttachErrorColor
        {
            get
            {
                return m_ShowAttachErrorColor;
            }
            set
            {
                m_ShowAttachErrorColor = value;
            }
        }

        /// <summary>
        /// スナップオプションに則ってコマンド操作するかどうか
        /// </summary>
        public bool IsSnapToGridForMove
        {
            get
            {
                return m_IsSnapToGridForMove;
            }
            set
            {
                m_IsSnapToGridForMove = value;
            }
        }

        /// <summary>
        /// オブジェクト数上限チェックを行うか
        /// </summary>
        public bool NeedCheckObjectCountOver
        {
            get
            {
                return m_NeedCheckObjectCountOver;
            }
            set
            {
                m_NeedCheckObjectCountOver = value;
            }
        }

        /// <summary>
        /// マウスオーバー時のハイライト表示を禁止するか
        /// </summary>
        public bool CanDisplayHighlight
        {
            get
            {
                return m_CanDisplayHighlight;
            }
            set
            {
                m_CanDisplayHighlight = value;
            }
        }

        /// <summary>
        /// 該当アプリケーションで、追加した場合に自動接続するか
        /// </summary>
        public bool CanAutoConnect
        {
            get
            {
                return m_CanAutoConnect;
            }
            set
            {
                m_CanAutoConnect = value;
            }
        }

        /// <summary>
        /// 単位縦横比
        /// </summary>
        public AspectRatioType AspectRatio
        {
            get
            {
                return m_AspectRatio;
            }
            set
            {
                m_AspectRatio = value;
            }
        }

        /// <summary>
        /// 形状の最小サイズ
        /// </summary>
        public SizeF MinimumSize
        {
            get
            {
                return m_MinimumSize;
            }
            set
            {
                m_MinimumSize = value;
            }
        }

        /// <summary>
        /// 更新前の始点側のコネクション
        /// </summary>
        public BaseConnectionPoint PrevTailConnectionPoint
        {
            get { return m_PrevTailConnectionPoint; }
            set { m_PrevTailConnectionPoint = value; }
        }
        /// <summary>
        /// 更新前の終点側のコネクション
        /// </summary>
        public BaseConnectionPoint PrevHeadConnectionPoint
        {
            get { return m_PrevHeadConnectionPoint; }
            set { m_PrevHeadConnectionPoint = value; }
        }
        /// <summary>
        /// 始点側のコネクション
        /// </summary>
        public BaseConnectionPoint NextTailConnectionPoint
        {
            get { return m_NextTailConnectionPoint; }
            set { m_NextTailConnectionPoint = value; }
        }
        /// <summary>
        /// 終点側のコネクション
        /// </summary>
        public BaseConnectionPoint NextHeadConnectionPoint
        {
            get { return m_NextHeadConnectionPoint; }
            set { m_NextHeadConnectionPoint = value; }
        }
        /// <summary>
        /// 接続先始点終端が等しいか
        /// </summary>
        public bool IsEqualConnectObject
        {
            get { return m_bIsEqualConnectObject; }
            set { m_bIsEqualConnectObject = value; }
        }
        /// <summary>
        /// 更新前の始点側のノード
        /// </summary>
        public Node PrevFromNode
        {
            get { return m_PrevFromNode; }
            set { m_PrevFromNode = value; }
        }
        /// <summary>
        /// 更新前の終点側のノード
        /// </summary>
        public Node PrevToNode
        {
            get { return m_PrevToNode; }
            set { m_PrevToNode = value; }
        }
        /// <summary>
        /// 変更後の始点側のノード
        /// </summary>
        public Node NextFromNode
        {
            get { return m_NextFromNode; }
            set { m_NextFromNode = value; }
        }
        /// <summary>
        /// 変更後の終点側のノード
        /// </summary>
        public Node NextToNode
        {
            get { return m_NextToNode; }
            set { m_NextToNode = value; }
        }

        /// <summary>
        /// 分岐線の表示形式
        /// </summary>
        public EBranchLineType BranchLineType
        {
            // DrawPath writes this each time it draws a unit config type 2 line, and
            // RenderDecorator reads it to size the decorators. GetBranchLineType also returns it
            // once for a copied bus cable that has no model yet.
            get { return m_eBranchLineType; }
            set { m_eBranchLineType = value; }
        }

        /// <summary>
        /// ユニットコンフィグの種別
        ///(0 ..ユーザネットワークユニット,
        ///	1 ..変更禁止ネットワークユニット ,
        ///	2 ..2重系システムのユニット
        ///	3 ..QnXSystem内のユニット)
        /// </summary>
        public int iUnitConfigType
        {
            // Only values 2 and 3 change behavior in this class. A value of 2 switches DrawPath
            // and RenderDecorator to the branch line styles, and 3 lets SetPointSize hide
            // decorators.
            get { return m_iUnitConfigType; }
            set { m_iUnitConfigType = value; }
        }
        #endregion Properties

        #region Constructors
        /// <summary>
        /// BaseOrthogonalConnectorを作成
        /// </summary>
        /// <param name="ptStart">始点</param>
        /// <param name="ptEnd">終点</param>
        /// <param name="points">折れ点</param>
        public BaseOrthogonalConnector(PointF ptStart, PointF ptEnd, PointF[] points)
        {
            // points holds only the bends between the two ends; InitializeByPath adds the start
            // and end. A null array is rejected before any end point exists.
            if (points == null)
            {
                throw new ArgumentNullException();
            }
            int nLength = points.Length;
            // With no bends, InitializeByStartEnd derives a right-angled route itself.
            if (nLength < 1)
            {
                InitializeByStartEnd(ptStart, ptEnd);
            }
            else if (nLength == 1)
            {
                // A single bend is padded with the end point so the route still has four points.
                // For start (0,0), bend (50,0) and end (50,40), the global path becomes (0,0),
                // (50,0), (50,40), (50,40), whose last two points coincide.
                PointF[] ptsTmp = new PointF[] { points[0], ptEnd };
                InitializeByPath(ptStart, ptEnd, ptsTmp);
            }
            else
            {
                // Two or more bends are used as given, so two bends yield the usual four-point
                // path.
                InitializeByPath(ptStart, ptEnd, points);
            }
        }
        #endregion Constructors

        #region Methods

        /// <summary>
        /// 指定した<see cref="BaseOrthogonalConnector"/>からコピーを初期化します。
        /// </summary>
        /// <param name="src">コピー元 指定したプロパティがnullの場合は、<see cref="ArgumentNullException"/></param>
        /// <exception cref="ArgumentNullException">外部プロパティが空の場合 もしくはコピー元が空の場合</exception>
        public BaseOrthogonalConnector(BaseOrthogonalConnector src)
            : base(src)
        {
            // The source's business service is required because the copy gets its own clone of it
            // rather than sharing it.
            if (src == null || src.m_BizService == null)
            {
                throw new ArgumentNullException();
            }

            // The service must implement ICloneable. The clone's ShapeNode is pointed at this new
            // connector, so the copy's service does not refer back to the source shape.
            ICloneable cloneable = src.m_BizService as ICloneable;
            m_BizService = cloneable.Clone() as IBaseSinglePartsBizService;
            m_BizService.ShapeNode = this;
            m_Offset = src.m_Offset;
            m_GroupName = src.m_GroupName;
            // The label pair is not copied, so a clone starts with Pair null. Its VertexIndex
            // therefore keeps the copied value until a label is assigned, because the getter only
            // recomputes when Pair is set.
            m_VertexIndex = src.m_VertexIndex;
            // The two connection points are reference assignments, so the source and the copy hold
            // the same ConnectionPoint objects.
            m_HeadPossibleConnection = src.m_HeadPossibleConnection;
            m_TailPossibleConnection = src.m_TailPossibleConnection;
            m_CanClone = src.m_CanClone;
            m_ShowParam = src.m_ShowParam;
            m_ShowAttachErrorColor = src.m_ShowAttachErrorColor;
            m_IsSnapToGridForMove = src.m_IsSnapToGridForMove;
            m_NeedCheckObjectCountOver = src.m_NeedCheckObjectCountOver;
            m_CanDisplayHighlight = src.m_CanDisplayHighlight;
            m_CanAutoConnect = src.m_CanAutoConnect;
            m_AspectRatio = src.m_AspectRatio;
            m_MinimumSize = src.m_MinimumSize;
            // These three fields are copied here but are not written by GetObjectData. They
            // survive Clone but not a serialization round trip.
            m_UserNetworkType = src.m_UserNetworkType;
            m_eBranchLineType = src.m_eBranchLineType;
            m_iUnitConfigType = src.m_iUnitConfigType;
        }

        /// <summary>
        /// シリアライズに用います。
        /// </summary>
        /// <param name="info">シリアライズされたオブジェクトのデータです。</param>
        /// <param name="context">ストリーム元とストリーム先の指定です。</param>
        protected BaseOrthogonalConnector(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Each entry is read by the same name GetObjectData writes, so the two lists must be
            // changed together. The deserialized service gets ShapeNode set to this instance.
            // UserNetworkType, BranchLineType, iUnitConfigType and Pair are not stored, so they
            // come back with their default values.
            m_BizService = (IBaseSinglePartsBizService)info.GetValue(ENTRY_BIZSERVICE, typeof(IBaseSinglePartsBizService));
            m_BizService.ShapeNode = this;
            m_Offset = (SizeF)info.GetValue(ENTRY_OFFSET, typeof(SizeF));
            m_GroupName = info.GetString(ENTRY_GROUPNAME);
            m_VertexIndex = info.GetInt32(ENTRY_VERTEXINDEX);
            m_HeadPossibleConnection = info.GetValue(ENTRY_HEADPOSSIBLECONNECTION, typeof(ConnectionPoint)) as ConnectionPoint;
            m_TailPossibleConnection = info.GetValue(ENTRY_TAILPOSSIBLECONNECTION, typeof(ConnectionPoint)) as ConnectionPoint;
            m_CanClone = info.GetBoolean(ENTRY_CANCLONE);
            m_ShowParam = info.GetBoolean(ENTRY_SHOWPARAM);
            m_ShowAttachErrorColor = info.GetBoolean(ENTRY_SHOWATTACHERRORCOLOR);
            m_IsSnapToGridForMove = info.GetBoolean(ENTRY_ISSNAPTOGRIDFORMOVE);
            m_NeedCheckObjectCountOver = info.GetBoolean(ENTRY_NEEDCHECKOBJECTCOUNTOVER);
            m_CanDisplayHighlight = info.GetBoolean(ENTRY_CANDISPLAYHIGHLIGHT);
            m_CanAutoConnect = info.GetBoolean(ENTRY_CANAUTOCONNECT);
            m_AspectRatio = (AspectRatioType)info.GetValue(ENTRY_ASPECTRATIO, typeof(AspectRatioType));
            m_MinimumSize = (SizeF)info.GetValue(ENTRY_MINIMUMSIZE, typeof(SizeF));
        }

        /// <summary>
        /// BaseOrthogonalConnectorのコピーを作成します。
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Clone goes through the copy constructor, so it throws ArgumentNullException when
            // this connector has no business service.
            return new BaseOrthogonalConnector(this);
        }

        /// <summary>
        /// シリアライズに用います。
        /// </summary>
        /// <param name="info">ストリーム元とストリーム先の指定です。</param>
        /// <param name="context">ストリーム元とストリーム先の指定です。</param>
        protected override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base class writes its own state first. The keys below must match the reads in
            // the deserialization constructor.
            base.GetObjectData(info, context);
            info.AddValue(ENTRY_BIZSERVICE, m_BizService);
            info.AddValue(ENTRY_OFFSET, m_Offset);
            info.AddValue(ENTRY_GROUPNAME, m_GroupName);
            info.AddValue(ENTRY_VERTEXINDEX, m_VertexIndex);
            info.AddValue(ENTRY_HEADPOSSIBLECONNECTION, m_HeadPossibleConnection);
            info.AddValue(ENTRY_TAILPOSSIBLECONNECTION, m_TailPossibleConnection);
            info.AddValue(ENTRY_CANCLONE, m_CanClone);
            info.AddValue(ENTRY_SHOWPARAM, m_ShowParam);
            info.AddValue(ENTRY_SHOWATTACHERRORCOLOR, m_ShowAttachErrorColor);
            info.AddValue(ENTRY_ISSNAPTOGRIDFORMOVE, m_IsSnapToGridForMove);
            info.AddValue(ENTRY_NEEDCHECKOBJECTCOUNTOVER, m_NeedCheckObjectCountOver);
            info.AddValue(ENTRY_CANDISPLAYHIGHLIGHT, m_CanDisplayHighlight);
            info.AddValue(ENTRY_CANAUTOCONNECT, m_CanAutoConnect);
            info.AddValue(ENTRY_ASPECTRATIO, m_AspectRatio);
            info.AddValue(ENTRY_MINIMUMSIZE, m_MinimumSize);
        }
        #region IBaseConnectorIF メンバ

        /// <summary>
        /// コネクタの表示名を設定する
        /// </summary>
        /// <param name="displayName">表示名</param>
        /// <exception cref="ArgumentNullException">引数に空が指定された場合</exception>
        virtual public void SetDisplayName(string displayName)
        {
            // A null name is rejected even when there is no label. The text is applied only when
            // Pair is a BaseText; any other pair, or none, makes the call do nothing.
            if (displayName == null)
            {
                throw new ArgumentNullException();
            }

            BaseText text = m_Pair as BaseText;
            if (text != null)
            {
                //形状のデータを更新
                text.SetText(displayName);
            }
        }

        /// <summary>
        /// コネクタの表示名を設定する
        /// </summary>
        /// <param name="displayName">表示名</param>
        /// <param name="offset">位置補正</param>
        /// <param name="vertexIndex">関連づく線分</param>
        /// <exception cref="ArgumentNullException">引数に空が指定された場合</exception>
        virtual public void SetDisplayName(string displayName, SizeF offset, int vertexIndex)
        {
            // Unlike the one-argument overload, this also stores vertexIndex, even when no
            // BaseText label is paired. The index is kept raw and is only revalidated by the
            // VertexIndex getter once a label exists.
            if (displayName == null)
            {
                throw new ArgumentNullException();
            }

            BaseText text = m_Pair as BaseText;
            if (text != null)
            {
                //形状のデータを更新
                text.SetText(displayName, offset);
            }
            VertexIndex = vertexIndex;
        }

        #endregion IBaseConnectorIF メンバ

        /// <summary>
        /// 部品名のデフォルト補正値を返す
        /// </summary>
        virtual public SizeF GetLabelDefaultOffset()
        {
            // Pair must be set, because its size places the label. The result is an offset from
            // this connector's PinPoint to the default label center.
            SizeF sizeOffset = SizeF.Empty;
            SizeF sizeLabel = Pair.Size; // 部品名の大きさ
            PointF ptPosLocal = PointF.Empty;
            // When the bends have collapsed into the ends, the anchor is the connector's PinPoint.
            // Otherwise m_VertexIndex is reset to -1, so the VertexIndex getter searches afresh
            // from the pin offset, or takes 1 on a three-point path.
            if (CheckIsOneLine(this.PathPoints))
            {
                ptPosLocal = this.PinPoint;
            }
            else
            {
                m_VertexIndex = -1; // 頂点インデックスの初期化
                ptPosLocal = ConvertToModelCoordinates(PathPoints[VertexIndex]);
            }

            PointF ptLocOffset = PointF.Empty;
            // The label center is pushed 8 right and 8 up from the anchor plus half the label
            // size, which puts its lower-left corner 8 units right of and above the anchor. Anchor
            // (100, 50) with a 40 by 20 label gives center (128, 32) and lower-left corner (108,
            // 42).
            float fX = ptPosLocal.X + 8f + sizeLabel.Width / 2f;
            float fY = ptPosLocal.Y - 8f - sizeLabel.Height / 2f;
            ptLocOffset = new PointF(fX, fY);

            // Continuing the example with PinPoint (90, 60), the returned offset is (38, -28).
            sizeOffset.Width = ptLocOffset.X - this.PinPoint.X;
            sizeOffset.Height = ptLocOffset.Y - this.PinPoint.Y;

            return sizeOffset;
        }
        /// <summary>
        /// 指定した線部分の移動
        /// </summary>
        /// <param name="lineSegmentIndex">変更対象線分添え字</param>
        /// <param name="szOffset">変更量</param>
        /// <returns>成功：true 失敗：false</returns>
        public override bool MoveLineSegment(int lineSegmentIndex, SizeF szOffset)
        {
            // A negative segment index is rejected before anything changes.
            if (lineSegmentIndex < 0)
            {
                throw new ArgumentOutOfRangeException();
            }

            bool isAddLabel = true; // 部品名は常に相対座標で位置管理
            // Label handling runs only when the pair is a BaseText. For other pairs the segment
            // still moves, but no label position or offset is touched.
            if (!(this.Pair is BaseText))
            {
                isAddLabel = false;
            }

            // szOffset is passed to ValidateOffset by ref, so the offset MoveSegment applies may
            // differ from the one passed in. The points MoveSegment returns are candidates until
            // CanChangePoints accepts them.
            bool returnVal = false;

            // 移動量チェック
            ValidateOffset(lineSegmentIndex, ref szOffset);

            // 点列の更新
            PointF[] ptsPaths = MoveSegment(lineSegmentIndex, szOffset);

            // If the candidate points would leave the model bounds, nothing is changed and false
            // is returned. The label is moved before SetPoints, so UpdateLabelLocation pairs the
            // old VertexIndex with the new points and carries the label along with its vertex.
            // BeforeMoveSegment can still alter the array by ref.
            if (CanChangePoints(ptsPaths))  // 折れ点が枠内に収まるかチェック
            {
                // 部品名の位置更新
                if (isAddLabel)
                {
                    UpdateLabelLocation(ptsPaths);
                }
                // 継承クラスでカスタマイズを行えるように
                BeforeMoveSegment(ref ptsPaths);


                SetPoints(ptsPaths);

                // After the points are applied the nearest vertex may differ, so the index is
                // recomputed first and only then is the offset measured against BasePoint.
                if (isAddLabel)
                {
                    // 頂点インデックスを更新する
                    UpdateVertexIndex();
                    // BizService内の補正値の更新
                    BaseText text = Pair as BaseText;
                    // The stored offset is label pin minus BasePoint. With label pin (130, 40) and
                    // BasePoint (100, 60), LocalOffset becomes (30, -20).
                    SizeF sizeOffset = new SizeF(text.PinPoint.X - this.BasePoint.X,
                                                 text.PinPoint.Y - this.BasePoint.Y);
                    text.LocalOffset = sizeOffset;
                }
                returnVal = true;
            }
            return returnVal;
        }

        /// <summary>
        /// 制御点の描画(変更不可）
        /// </summary>
        /// <param name="gfx">制御点を描画する場所</param>
        public override void DrawControlPoints(Graphics gfx)
        {
            // The handle keeps a fixed screen size: dividing by PageScale gives 4 pixels at any
            // zoom, so at PageScale 2 the square is 2 units wide. offset divides 4 by scale times
            // 2.0 (the decimal built from 20 with scale 1), which is half the square, so the
            // square is centered on its point. A PageScale of 0 makes these decimal divisions
            // throw DivideByZeroException.
            decimal scale = (decimal)gfx.PageScale;
            decimal nDecSize = new decimal(4) / scale;
            decimal offset = new decimal(4) / (scale * new decimal(20, 0, 0, false, 1));
            // The handle sits at the top-left of the connector's bounds in pixels (pin point minus
            // pin offset), plus the local midpoint from GetChangePointLocation.
            PointF ptPin = BoundsInfo.GetPinPoint(MeasureUnits.Pixel);
            SizeF szOffset = BoundsInfo.GetPinOffset(MeasureUnits.Pixel);

            decimal x = new decimal(0.0);
            decimal y = new decimal(0.0);
            GetChangePointLocation(out x, out y);

            x = ((decimal)ptPin.X) - (decimal)szOffset.Width + x - offset;
            y = ((decimal)ptPin.Y) - (decimal)szOffset.Height + y - offset;

            RectangleF rectPoint = new RectangleF(0, 0, (float)nDecSize, (float)nDecSize);
            // The graphics state is saved around the translation so that later drawing is not
            // shifted.
            GraphicsState gs = gfx.Save();
            gfx.TranslateTransform((float)x, (float)y);

            // Each color channel of the line is XORed with CONNECTOR_CHANGINGPOINT_COLOR, so the
            // handle differs from the line under it. A line drawn in exactly that color yields
            // black, since every channel XORs to 0.
            Color color = LineStyle.LineColor;
            int r = color.R ^ ToolDefine.CONNECTOR_CHANGINGPOINT_COLOR.R;
            int g = color.G ^ ToolDefine.CONNECTOR_CHANGINGPOINT_COLOR.G;
            int b = color.B ^ ToolDefine.CONNECTOR_CHANGINGPOINT_COLOR.B;

            using (SolidBrush brush = new SolidBrush(Color.FromArgb(255, r, g, b)))
            {
                gfx.FillRectangle(brush, rectPoint);
            }
            gfx.Restore(gs);
        }

        /// <summary>
        /// TransformationMatrix作成(描画処理で使用)
        /// </summary>
        /// <returns>マトリックス</returns>
        public override Matrix GetTransformations()
        {
            // The drawing matrix is a pure translation to the bounds' top-left in pixels, pin
            // point minus pin offset. This matches the local origin that GetPathPoints and
            // GetNewBounds subtract; no rotation or scale is applied.
            PointF ptPin = BoundsInfo.GetPinPoint(MeasureUnits.Pixel);
            SizeF szOffset = BoundsInfo.GetPinOffset(MeasureUnits.Pixel);
            Matrix matrix = new Matrix();
            matrix.Translate((float)((decimal)ptPin.X - (decimal)szOffset.Width), (float)((decimal)ptPin.Y - (decimal)szOffset.Height), MatrixOrder.Append);
            return matrix;
        }

        /// <summary>
        /// 先端形状のtransform情報Matrixを取得する。
        /// </summary>
        /// <returns></returns>
        protected override System.Drawing.Drawing2D.Matrix GetHeadDecoratorTransformations()
        {
            // The head decorator belongs to the last path point and is oriented by the segment
            // from the second-last point, so the path needs at least two points. Its width is
            // padded by the head decorator's line width, the same padding RenderDecorator uses for
            // the filled rectangle.
            int pathPoints = PathPoints.Length;
            float offSet = base.HeadDecorator.LineStyle.LineWidth;

            PointF tailPoint = PathPoints[pathPoints - 1];
            PointF nextTailPoint = PathPoints[pathPoints - 2];
            Matrix decoratorTransfrom = GetDecoratorTransfrom(tailPoint, nextTailPoint,
                 base.HeadDecorator.Size.Width + offSet);

            // After GetDecoratorTransfrom, the frame is shifted by half the padded width along x
            // and by minus half the padded height along y. RenderDecorator's rectangle starts at
            // the frame origin, so it ends up offset by half its size.
            decoratorTransfrom.Translate((base.HeadDecorator.Size.Width + offSet) / 2, -(base.HeadDecorator.Size.Height + offSet) / 2);
            return decoratorTransfrom;
        }

        /// <summary>
        /// 後端形状のtransform情報Matrixを取得する。
        /// </summary>
        /// <returns></returns>
        protected override Matrix GetTailDecoratorTransformations()
        {
            // The tail decorator belongs to the first path point and is oriented by the segment to
            // the second. Its padding is taken from the head decorator's line width, while its
            // size comes from TailDecorator.
            float flOffSet = base.HeadDecorator.LineStyle.LineWidth;

            PointF headPoint = PathPoints[0];
            PointF nextHeadPoint = PathPoints[1];
            Matrix decoratorTransfrom = GetDecoratorTransfrom(headPoint, nextHeadPoint, base.TailDecorator.Size.Width + flOffSet);

            decoratorTransfrom.Translate((base.TailDecorator.Size.Width + flOffSet) / 2, -(base.TailDecorator.Size.Height + flOffSet) / 2);
            return decoratorTransfrom;
        }
        /// <summary>
        /// コネクタの描画
        /// </summary>
        /// <param name="gfx">線を描く場所</param>
        protected override void DrawPath(Graphics gfx)
        {
            //線がクリップされたパスを取得する
            GraphicsPath path = ClipDecoratorsLine(GraphicsPath);
            // 線の長さを調べて、短すぎた場合は描画しない
            RectangleF bounds = path.GetBounds();
            // The path has already been shortened around the decorators. A path whose bounds are
            // under 0.002 divided by PageScale in both width and height is skipped; at PageScale 1
            // that limit is 0.002. A straight horizontal line has zero height but a real width, so
            // it is still drawn.
            float minBounds = 0.002f / gfx.PageScale;
            if (bounds.Width < minBounds && bounds.Height < minBounds)
            {
                return;
            }

            // The pen is disposed after drawing, so DrawPathCenter may change its color, width and
            // dash style without affecting later draws.
            using (Pen pen = LineStyle.CreatePen())
            {
                // Unit config type 2 lines get a branch style. A double type is drawn 8 wide with
                // a 2-wide center stroke on top, and anything else is drawn 4 wide. Other config
                // types use the line style's pen unchanged.
                if (2 == iUnitConfigType)
                {
                    // 通常の形とは異なる形式の線を描画する
                    EBranchLineType eType = GetBranchLineType();
                    if (EBranchLineType.DoubleType == eType)
                    {
                        pen.Width = 8;
                        gfx.DrawPath(pen, path);

                        DrawPathCenter(gfx, pen, path);
                    }
                    else
                    {
                        pen.Width = 4;
                        gfx.DrawPath(pen, path);
                    }

                    // The chosen type is kept for RenderDecorator and for the copy case in
                    // GetBranchLineType.
                    BranchLineType = eType;
                }
                else
                {
                    gfx.DrawPath(pen, path);
                }
            }
        }

        /// <summary>
        /// 線に丸をつけるかどうかを判別する
        /// ・QNXのファームユニット
        /// ・QNXのソフトユニット
        /// 一方が二重化戦の場合
        /// o印をつける
        /// </summary>
        /// <returns>
        /// 標準：EBranchLine.NormalType
        /// 二重化線：EBranchLine.DoubleType
        /// </returns>
        private EBranchLineType GetBranchLineType()
        {
            // Only lines whose network type is QnX can be double. Reading UserNetworkType may
            // first fill it from the cable data.
            if (NetworkType.QnX != UserNetworkType)
            {
                return EBranchLineType.NormalType;
            }

            // 通常接続の接続情報を取得する
            BaseModel model = this.Root as BaseModel;
            // Without a BaseModel root, such as a copy that is not yet placed, the stored
            // BranchLineType is returned only when the service is a QnXPartsBusCable with CopyFlag
            // set. The flag is cleared, so only the first such call keeps the copied style; later
            // calls without a root return NormalType.
            if (model == null)
            {
                QnXPartsBusCable busCable = this.BizService as QnXPartsBusCable;
                if (busCable != null && busCable.CopyFlag == true)
                {
                    busCable.CopyFlag = false;

                    // 保持している線の表示形式を返す
                    return this.BranchLineType;
                }
                return EBranchLineType.NormalType;
            }
            // Both ends must be attached nodes, and both must pass IsDoubleType; a single
            // qualifying end is not enough.
            Node fromNode = this.FromNode as Node;
            Node toNode = this.ToNode as Node;
            if (fromNode == null || toNode == null)
            {
                return EBranchLineType.NormalType;
            }

            // ファーム、ソフトユニットの場合は、丸表示が必要
            if (!IsDoubleType(fromNode))
            {
                return EBranchLineType.NormalType;
            }

            if (!IsDoubleType(toNode))
            {
                return EBranchLineType.NormalType;
            }

            // 上記以外は、丸表示が必要
            return EBranchLineType.DoubleType;
        }

        /// <summary>
        /// 線の描画タイプ判定
        /// </summary>
        /// <param name="node">システム属性を取得したいノード</param>
        /// <returns>
        /// ファーム、ソフトユニットの場合：true
        /// そのほか：false
        /// </returns>
        private bool IsDoubleType(Node node)
        {
            // Nodes that are not IBaseShapeIF never qualify. For the rest, BizService and its
            // PartsAttributes must be non-null, because they are dereferenced directly.
            IBaseShapeIF shapeIF = node as IBaseShapeIF;
            if (shapeIF == null)
            {
                return false;
            }

            // ソフトウェアの場合
            ProfileQnXConfigUnitInfo objInfo = shapeIF.BizService.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
            // When the profile is not a ProfileQnXConfigUnitInfo, the node does not qualify. When
            // it is and its BaseType equals 3, the node qualifies at once; otherwise the service's
            // unit type below decides.
            if (objInfo != null)
            {
                if (3u == objInfo.BaseType)
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
            // The service must be a QnXPartsBaseUnit whose IsRedundantLabelDisp returns true.
            QnXPartsBaseUnit baseUnit = shapeIF.BizService as QnXPartsBaseUnit;
            if (baseUnit == null)
            {
                return false;
            }

            // 汎用インターフェース単体ユニット or ソフトウェアコントローラ ?
            if (baseUnit.IsRedundantLabelDisp())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ツインライン(二中化戦)関係の線の描画時に、線の中心線を描くロジック
        /// </summary>
        /// <param name="gfx"></param>
        /// <param name="pen"></param>
        /// <param name="path"></param>
        private void DrawPathCenter(Graphics gfx, Pen pen, GraphicsPath path)
        {
            // The center stroke color comes from the data manager's QnXMesen entry. The passed pen
            // is changed in place to that color, width 2 and a solid dash, so this must run after
            // the wide stroke has been drawn with the original pen.
            ColorInfo color = BizService.PartsAttributes.DataManager.GetColorInfo(ColorIndex.QnXMesen);

            pen.Color = color.Color;
            pen.Width = 2f;
            pen.DashStyle = DashStyle.Solid;
            gfx.DrawPath(pen, path);
        }

        /// <summary>
        /// 線がはみ出さないように、デコレータ周囲でクリップした線を返す
        /// </summary>
        /// <param name="gphPath"></param>
        /// <returns></returns>
        protected GraphicsPath ClipDecoratorsLine(GraphicsPath gphPath)
        {
            // The original path is returned untouched when it has fewer than two points or neither
            // decorator is drawn. Otherwise a new GraphicsPath is returned with the moved end
            // points and the original point types. The input path keeps its points because they
            // are copied first.
            GraphicsPath gphClipedPath = gphPath;
            PointF[] aryPoints = (PointF[])gphPath.PathPoints.Clone();

            bool bUpdated = false;
            if (aryPoints.Length > 1)
            {
                PointF ptStart, ptEnd;
                float flPointDistance, flLineSpace;
                if (CanDrawTailDecorator())
                {
                    //デコレータの先端から横線を始点まで持ってくる
                    ptStart = aryPoints[0];
                    // The tail end moves toward the next point by half the tail decorator's width.
                    // Start (0, 0), next (0, 40) and width 10 move the start to (0, 5).
                    ptEnd = aryPoints[1];

                    flPointDistance = (float)Geometry.PointDistance(ptStart, ptEnd);
                    // A zero-length first segment would divide by zero. Using 1 keeps the point in
                    // place, because the direction terms are then 0 as well.
                    flPointDistance = flPointDistance == 0.0f ? 1.0f : flPointDistance;

                    flLineSpace = TailDecorator.Size.Width / 2;

                    PointF ptClipedPoint = new PointF();
                    ptClipedPoint.X = ptStart.X + flLineSpace * (ptEnd.X - ptStart.X) / flPointDistance;
                    ptClipedPoint.Y = ptStart.Y + flLineSpace * (ptEnd.Y - ptStart.Y) / flPointDistance;

                    aryPoints[0] = ptClipedPoint;
                    bUpdated = true;
                }
                if (CanDrawHeadDecorator())
                {
                    //終端とデコレータの先が重ならないように調整
                    ptStart = aryPoints[(aryPoints.Length - 1)];
                    // The head end is handled the same way: the last point moves toward the
                    // second-last by half the head decorator's width. With only two points, both
                    // moves act on the same segment from either side.
                    ptEnd = aryPoints[(aryPoints.Length - 2)];

                    flPointDistance = (float)Geometry.PointDistance(ptStart, ptEnd);
                    flPointDistance = flPointDistance == 0.0f ? 1.0f : flPointDistance;

                    flLineSpace = HeadDecorator.Size.Width / 2;

                    PointF ptClipedPoint = new PointF();
                    ptClipedPoint.X = ptStart.X + flLineSpace * (ptEnd.X - ptStart.X) / flPointDistance;
                    ptClipedPoint.Y = ptStart.Y + flLineSpace * (ptEnd.Y - ptStart.Y) / flPointDistance;

                    aryPoints[aryPoints.Length - 1] = ptClipedPoint;
                    bUpdated = true;
                }
                if (bUpdated)
                {
                    // The point count is unchanged, so the original PathTypes still match the
                    // edited points.
                    gphClipedPath = new GraphicsPath(aryPoints, gphPath.PathTypes);
                }
            }
            return gphClipedPath;
        }

        /// <summary>
        /// ConnectorのTailDecoratorとHeadDecoratorを描画(変更不可）
        /// </summary>
        /// <param name="gfx">Decoratorを描く場所</param>
        protected override void DrawDecorators(Graphics gfx)
        {
            // Each decorator is drawn only when its CanDraw check allows it, through
            // RenderDecorator with the matching transform; the head is drawn before the tail.
            if (this.CanDrawHeadDecorator())
            {
                this.RenderDecorator(gfx, this.GetHeadDecoratorTransformations(), base.HeadDecorator);
            }
            if (this.CanDrawTailDecorator())
            {
                this.RenderDecorator(gfx, this.GetTailDecoratorTransformations(), base.TailDecorator);
            }
        }

        /// <summary>
        /// 折りたたんだ子がなくなるときと削除するときの処理
        /// </summary>
        protected override void OnParentChanged()
        {
            // The base handling runs first so that Root reflects the new parent. The label's pin
            // point change is watched only when a BaseText label exists and the connector is in a
            // model, and each change recomputes VertexIndex.
            base.OnParentChanged();

            // 部品名のイベント登録
            BaseText text = Pair as BaseText;
            if (text != null && Root != null)
            {
                text.PinpointChanged += new EventHandler(LabelPinpointChanged);
            }
        }
		
        /// <summary>
        /// 線分を１本の線にする
        /// </summary>
        protected override void MergeControlPoints()
        {
            // Merging is considered only with a BaseText label; without one, nothing is merged
            // here.
            bool canMerge = false;
            PointF[] ptsNew = null;
            if (Pair is BaseText)
            {
                ptsNew = GetPathPoints();
                canMerge = CanMergePoints(ptsNew);
            }
            // Order matters. The label is moved with the current VertexIndex before the bends
            // collapse, then MergeControlPointsLocal moves the two control points. Only afterwards
            // is the nearest vertex recomputed and the label's LocalOffset measured from that
            // vertex in model coordinates.
            if (canMerge)
            {
                // 部品名の位置更新
                UpdateLabelLocation(ptsNew);

                MergeControlPointsLocal();

                //部品名を特定の頂点に合わせて移動
                UpdateVertexIndex();

                PointF[] ptrVertex = GetPathPoints();
                PointF ptBase = ConvertToModelCoordinates(ptrVertex[VertexIndex]);

                // BizService内の補正値の更新
                BaseText text = Pair as BaseText;
                // The offset is label pin minus vertex, computed in decimal; pin (130, 40) and
                // vertex (100, 60) give (30, -20).
                decimal dcmX = (decimal)text.PinPoint.X - (decimal)ptBase.X;
                decimal dcmY = (decimal)text.PinPoint.Y - (decimal)ptBase.Y;
                SizeF szOffset = new SizeF((float)dcmX, (float)dcmY);
                text.LocalOffset = szOffset;
            }
        }

        /// <summary>
        /// コネクタの形状変更用制御点(DiagramItemレイヤでの形状が移動できる点)の表示判定
        /// </summary>
        /// <returns>常にTrue</returns>
        public override bool CanDrawControlPoints()
        {
            return true;
        }

        /// <summary>
        /// コネクタの形状変更用制御点(DiagramItemレイヤでの形状が移動できる点)の編集判定
        /// </summary>
        /// <returns>常にFalse</returns>
        public override bool CanEditControlPoint()
        {
            return false;
        }

        /// <summary>
        /// 0番目の線の方向
        /// </summary>
        /// <param name="ptsPoints">在線の点列</param>
        /// <returns></returns>
        protected override Orientation GetFirstSegmentOrientation(PointF[] ptsPoints)
        {
            // The orientation of segment 0 is inferred from the first axis-aligned segment,
            // because segments alternate: an even index keeps its own orientation and an odd index
            // gives the other one. For (0,0), (0,0), (0,10), (20,10), segment 0 has zero length
            // and is passed over. Segment 1 is vertical at an odd index, so segment 0 is reported
            // Horizontal.
            OrientationType orient = OrientationType.None;
            Orientation orientation = Orientation.Vertical;

            // データチェック
            if (ptsPoints == null || ptsPoints.Length < 0)
            {
                return orientation;
            }

            int nLength = ptsPoints.Length - 1;
            PointF pointStart, pointEnd;

            bool isSame = true;
            decimal dcmAspect = decimal.MaxValue;		// 縦横比
            int nMinIndex = -1;							// インデックス一時保管
            OrientationType orientTmp = OrientationType.None;	// 方向一時保管

            for (int i = 0; nLength > i; i++)
            {
                pointStart = ptsPoints[i];
                pointEnd = ptsPoints[i + 1];
                if (pointStart.X == pointEnd.X && pointStart.Y != pointEnd.Y)
                {	// x 座標が等しく y が違う場合は VERTICAL
                    orient = ((i % 2 == 0) ? OrientationType.Vertical : OrientationType.Horizontal);
                    isSame = false;
                    break;
                }
                if (pointStart.X != pointEnd.X && pointStart.Y == pointEnd.Y)
                {	// y 座標が等しく x が違う場合は HORIZONTAL
                    orient = ((i % 2 == 0) ? OrientationType.Horizontal : OrientationType.Vertical);
                    isSame = false;
                    break;
                }
                // たまにあるパス座標が異常な場合
                if (pointStart.X != pointEnd.X && pointStart.Y != pointEnd.Y)
                {
                    // より少ない座標の差から始める
                    decimal dcmAbsX = Math.Abs((decimal)pointStart.X - (decimal)pointEnd.X);
                    decimal dcmAbsY = Math.Abs((decimal)pointStart.Y - (decimal)pointEnd.Y);
                    // Diagonal segments are compared by their smaller delta, and the one closest
                    // to axis-aligned wins. It is read as horizontal when its X delta is larger,
                    // so segment (0,0)-(10,2) has smaller delta 2 and reads Horizontal.
                    decimal dcmMin = Math.Min(dcmAbsX, dcmAbsY);
                    if (dcmMin < dcmAspect)
                    {
                        dcmAspect = dcmMin;
                        nMinIndex = i;
                        orientTmp = (dcmAbsX > dcmAbsY) ? OrientationType.Horizontal : OrientationType.Vertical;
                    }
                    isSame = false;
                }
            }
            // Parity is applied here only when no axis-aligned segment was found but some segment
            // was diagonal. If every segment has zero length, orient stays None and
            // ConvertOrientation returns Vertical.
            if (orient == OrientationType.None && !isSame)
            {
                OrientationType orientOpponent = ((OrientationType.Horizontal == orientTmp) ? OrientationType.Vertical : OrientationType.Horizontal);
                orient = ((nMinIndex % 2 == 0) ? orientTmp : orientOpponent);
            }
            // 方向の判定結果を設定
            orientation = ConvertOrientation(orient);
            return orientation;
        }

        /// <summary>
        /// コネクタの形状変更の形状制約チェック
        /// </summary>
        /// <param name="pts">移動先の候補の値</param>
        /// <returns>true:OK/false:NG オーバーライド</returns>
        protected override bool CanChangePoints(PointF[] pts)
        {
            // Without a BaseText label, any shape is accepted. With one, the check applies only
            // when the model has boundary constraints enabled.
            bool canChange = true;
            // 部品名がない場合は制約なし
            if (!(this.Pair is BaseText))
            {
                return canChange;
            }

            // 親ボードの境界を超えてはならない。
            Model model = Root;
            if (model != null && model.BoundaryConstraintsEnabled)
            {
                // The candidate array is cloned before transforming, so the caller's local points
                // stay intact.
                PointF[] ptNewValue = (PointF[])pts.Clone();
                // 親から座標変換行列を取得
                Matrix matrix = HandlesHitTesting.GetParentsTransformations(this, true);
                // Parent transforms bring the points into model pixel space, to match the model
                // bounds converted to pixels.
                matrix.TransformPoints(ptNewValue);
                RectangleF checkRect = CreateRect(ptNewValue);
                RectangleF parentBounds = MeasureUnitsConverter.ToPixels(model.Bounds, model.MeasurementUnits);

                // ピクセルの算出誤差の省略のため有効桁数の調整
                checkRect.X = (float)Math.Round(checkRect.X, 2);
                checkRect.Y = (float)Math.Round(checkRect.Y, 2);
                // Only the rectangle's X and Y are rounded to two decimals. A left edge at 9.999
                // becomes 10 and passes a boundary starting at 10, while width and height are
                // compared unrounded.
                if (!parentBounds.Contains(checkRect))
                {
                    return false;
                }

            }

            return canChange;
        }

        /// <summary>
        /// ノードのデータの修正
        /// </summary>
        protected override void UpdatePathNodeData()
        {
            // The current local path is tidied before the bounds are recomputed. Placed connectors
            // collapse near-coincident bends with MergeControlPointsLocal, and unplaced ones are
            // squared up with MergeControlPointsMovingmode; both act only on four-point paths.
            PointF[] ptsPoints = GetPathPoints();
            if (Root != null)
            {	// 有効配置後
                MergeControlPointsLocal(true, ref ptsPoints);
            }
            else
            {	// 有効配置前
                MergeControlPointsMovingmode(ref ptsPoints);
            }

            // The new bounds, graphics path and PathPoints are refreshed in that order, with
            // PathPoints read back from the rebuilt GraphicsPath. The cached region is cleared so
            // it is not reused for the new shape.
            RectangleF bounds = GetNewBounds(ptsPoints);
            UpdateBoundsInfo(bounds);
            this.UpdateGraphicsPath(ptsPoints);
            this.PathPoints = this.GraphicsPath.PathPoints;
            m_rgnCache = null;

            // 接続関係に更新要求を送出し、アタッチを行わせる
            UpdateBoundingRectangle();
        }

        /// <summary>
        /// コネクタを描画
        /// </summary>
        /// <param name="gfx">描画する場所</param>
        protected override void Render(Graphics gfx)
        {
            base.Render(gfx);
        }

        /// <summary>
        /// コネクタの状態を更新
        /// </summary>
        /// <param name="handleMoved">移動方向</param>
        protected override void UpdateConnectorState(IHandle handleMoved)
        {
            //処理なし
        }

        /// <summary>
        /// コネクタの端点及び全ての折れ点のグローバル座標を取得
        /// </summary>
        /// <returns>折れ点群</returns>
        protected override PointF[] GetPathPoints()
        {
            //子を取得
            ArrayList ctrlPoints = ControlPoints;
            // The array holds the tail end, each control point, then the head end.
            int nCount = ctrlPoints.Count;

            PointF[] ptsPath;
            ptsPath = new PointF[nCount + 2];

            // PinPointの座標のスナップ対応を行っているので座標の丸めを中止しています
            PointF ptPinPoint = BoundsInfo.GetPinPoint(MeasureUnits.Pixel);
            SizeF szPinOffset = BoundsInfo.GetPinOffset(MeasureUnits.Pixel);

            // ローカル座標
            decimal dcmLeft = (decimal)ptPinPoint.X - (decimal)szPinOffset.Width;
            // End points are held in global pixels and become local by subtracting the bounds'
            // top-left, pin point minus pin offset. Control points are already local and are
            // copied as they are. With pin (150, 80) and offset (50, 20) the origin is (100, 60),
            // so a head end at (180, 100) becomes (80, 40).
            decimal dcmTop = (decimal)ptPinPoint.Y - (decimal)szPinOffset.Height;

            PointF ptEndPoint = HeadEndPoint.Location;
            PointF ptBeginPoint = TailEndPoint.Location;
            ptsPath[nCount + 1] = new PointF((float)((decimal)ptEndPoint.X - dcmLeft), (float)((decimal)ptEndPoint.Y - dcmTop));
            ptsPath[0] = new PointF((float)((decimal)ptBeginPoint.X - dcmLeft), (float)((decimal)ptBeginPoint.Y - dcmTop));

            for (int i = 0; i < nCount; i++)
            {
                ControlPoint point = (ControlPoint)ctrlPoints[i];
                ptsPath[i + 1] = new PointF((float)((decimal)point.Location.X), (float)((decimal)point.Location.Y));
            }

            // 折れ線の座標チェック
            bool blnUpdate = true;
            CheckPathPoints(ptsPath, out blnUpdate);
            if (!blnUpdate)
            {
                // Only the out value of CheckPathPoints is used. When the count matches the
                // current GraphicsPath and every coordinate is within GetMinOffset, the existing
                // path points are returned instead, so tiny drifts do not produce a slightly
                // different path.
                ptsPath = GraphicsPath.PathPoints.Clone() as PointF[];
            }
            return ptsPath;
        }

        /// <summary>
        /// コネクタの線分を更新
        /// </summary>
        protected override void UpdateSegments()
        {
            // Segments are rebuilt from scratch, one per consecutive point pair. The first
            // orientation comes from GetFirstSegmentOrientation. An axis-aligned segment takes its
            // real orientation, a zero-length or diagonal one takes the alternating value, and the
            // value then flips for the next segment. For (0,0), (0,0), (0,10), (20,10) the
            // segments are Horizontal, Vertical, Horizontal.
            PointF[] ptsPath = GetPathPoints();
            LineSegments.Clear();
            //新規に線分の更新
            Orientation orientation = GetFirstSegmentOrientation(ptsPath);

            for (int i = ptsPath.Length - 1, j = 0; i > j; j++)
            {
                if (ptsPath[j].X == ptsPath[j + 1].X && ptsPath[j].Y != ptsPath[j + 1].Y)
                {
                    orientation = Orientation.Vertical;
                }
                else if (ptsPath[j].X != ptsPath[j + 1].X && ptsPath[j].Y == ptsPath[j + 1].Y)
                {
                    orientation = Orientation.Horizontal;
                }

                // 新規に線分の更新
                OrthogonalLineSegment segment = new OrthogonalLineSegment(GetHandleAt(j), GetHandleAt(j + 1), orientation);
                LineSegments.Add(segment);
                orientation = ((Orientation.Vertical == orientation) ? Orientation.Horizontal : Orientation.Vertical);
            }
        }

        /// <summary>
        /// 上位コレクションに対してシェイプが保有する全リージョンの合計を含む矩形を定義
        /// </summary>
        /// <remarks>ネストはサポートしない</remarks>
        protected override void UpdateBoundingRectangle()
        {
            // BoundingRect takes its top-left from the pin point minus pin offset and its size
            // from the path bounds; the refresh area is then updated through the translation
            // matrix.
            RectangleF pathBounds = GetPathBounds();

            // ローカル座標を格納
            PointF ptPinPoint = BoundsInfo.GetPinPoint(MeasureUnits.Pixel);
            SizeF szPinOffset = BoundsInfo.GetPinOffset(MeasureUnits.Pixel);
            float left = (float)((decimal)ptPinPoint.X - (decimal)szPinOffset.Width);
            float top = (float)((decimal)ptPinPoint.Y - (decimal)szPinOffset.Height);
            Matrix matrix = GetTransformations();
            BoundingRect = new RectangleF(left, top, pathBounds.Width, pathBounds.Height);
            UpdateRefreshRect(pathBounds, matrix);
        }

        /// <summary>
        /// pts(pixel, local座標系)から矩形を取得
        /// </summary>
        /// <returns>矩形</returns>
        protected override RectangleF GetNewBounds(PointF[] pts)
        {
            // Local座標
            PointF ptPinPoint = BoundsInfo.GetPinPoint(MeasureUnits.Pixel);
            // The local points are shifted back to global pixels by the bounds' top-left.
            // dcmMaxLeft and dcmMaxTop collect the smallest X and Y, and dcmMinLeft and dcmMinTop
            // the largest. Local (0,0), (0,40), (80,40) with origin (100, 60) give rectangle (100,
            // 60, 80, 40). At least one point is needed; with none, decimal.MinValue minus
            // decimal.MaxValue throws OverflowException.
            SizeF szPinOffset = BoundsInfo.GetPinOffset(MeasureUnits.Pixel);

            // ローカル座標
            decimal dcmLeft = (decimal)ptPinPoint.X - (decimal)szPinOffset.Width;
            decimal dcmTop = (decimal)ptPinPoint.Y - (decimal)szPinOffset.Height;

            // ユーザ座標から属性から矩形を取得
            decimal dcmMaxLeft = decimal.MaxValue;
            decimal dcmMaxTop = decimal.MaxValue;
            decimal dcmMinLeft = decimal.MinValue;
            decimal dcmMinTop = decimal.MinValue;
            int nLength = pts.Length;
            for (int i = 0; i < nLength; i++)
            {
                decimal dcmLeftPathpoint = (decimal)pts[i].X + dcmLeft;
                decimal dcmTopPathpoint = (decimal)pts[i].Y + dcmTop;

                if (dcmLeftPathpoint < dcmMaxLeft)
                {
                    dcmMaxLeft = dcmLeftPathpoint;
                }
                if (dcmLeftPathpoint > dcmMinLeft)
                {
                    dcmMinLeft = dcmLeftPathpoint;
                }
                if (dcmTopPathpoint < dcmMaxTop)
                {
                    dcmMaxTop = dcmTopPathpoint;
                }
                if (dcmTopPathpoint > dcmMinTop)
                {
                    dcmMinTop = dcmTopPathpoint;
                }
            }
            // pixel系の為、高さ幅を座標から求める
            return new RectangleF((float)dcmMaxLeft, (float)dcmMaxTop, (float)(dcmMinLeft - dcmMaxLeft), (float)(dcmMinTop - dcmMaxTop));
        }

        /// <summary>
        ///  折れ線属性の設定
        /// </summary>
        /// <param name="ptsPath"> 折れ線属性</param>
        protected override void SetPointsInternal(PointF[] ptsPath)
        {
            // base.SetEndPoints places both end points from the array before any control point is
            // touched.
            PointF[] ptsPathNew = (PointF[])ptsPath.Clone();

            //ユーザ座標系でポイントを設定
            base.SetEndPoints(ptsPath);

            // 子の線を引くノードの設定
            if (ControlPoints == null || ControlPoints.Count == 0)
            {
                // 端点を除く点数が0のときには、子コントロールを新規に生成する
                FilterControlPoints(ref ptsPath);
                // 作成すべき子の添え字を取得する
                int[] aValidCtrlPtsID = GetValidCtrlPtsID(ptsPath.Length);

                // ControlPointsにポイントを設定
                int CtrlPtsIndex = 0;
                // When no control points exist, FilterControlPoints may shrink the array by ref,
                // and GetValidCtrlPtsID names the path indices that need control points. Each new
                // ControlPoint goes into the first slot that does not already hold one and is
                // given its path index.
                for (int i = 0; i < aValidCtrlPtsID.Length; i++)
                {
                    ControlPoint point = ControlPoints[CtrlPtsIndex] as ControlPoint;
                    while (point != null)
                    {
                        CtrlPtsIndex++;
                        point = ControlPoints[CtrlPtsIndex] as ControlPoint;
                    }

                    // 作成
                    ControlPoint ctrlPoint = new ControlPoint(this, ptsPath[aValidCtrlPtsID[i]], aValidCtrlPtsID[i]);
                    ctrlPoint.UpdateServiceReferences(this);
                    ControlPoints[CtrlPtsIndex] = ctrlPoint;
                }
            }
            else
            {
                // すでに存在する子ノードの場合
                decimal dcmMinOffset = GetMinOffset(); // アローキー移動で無限ループに陥る現象の防止
                // Existing control point i takes path point i + 1, since index 0 is the tail end.
                // A move within GetMinOffset is skipped, so the point is not reassigned for a
                // negligible change.
                for (int i = 0; i < ControlPoints.Count; i++)
                {
                    ControlPoint point = ControlPoints[i] as ControlPoint;
                    PointF ptAfter = point.Location;

                    //移動先が同じ場所なら無視する
                    if (CheckPointEqual(ptAfter, ptsPath[i + 1], dcmMinOffset))
                    {
                        continue;
                    }
                    point.Location = ptsPath[i + 1];
                }
            }
            // After the points are stored, merging runs before the segments are rebuilt so that
            // the segments reflect collapsed bends. End point segments are synchronized next, and
            // the bounding rectangle is updated last.
            this.PathPoints = ptsPath;
            MergeControlPoints();
            UpdateSegments();
            SyncEndPointSegments();
            this.UpdateBoundingRectangle();
        }

        /// <summary>
        /// デコレータの大きさの取得（変更禁止から表示させるデコレータを非表示）
        /// </summary>
        /// <param name="szPoint">属性から為の矩形</param>
        /// <param name="decorator">デコレータ</param>
        /// <returns>デコレータの大きさ</returns>
        protected SizeF SetPointSize(SizeF szPoint, Decorator decorator)
        {
            // Only unit config type 3 hides decorators; every other type returns the size
            // unchanged.
            SizeF sz = szPoint;
            if (3 != iUnitConfigType)
            {
                return sz;
            }
            BaseConnectionPoint basePoint = null;
            if (decorator == base.HeadDecorator)
            {
                // The port used is the one on the end this decorator belongs to. A non-null port
                // that is not a BaseConnectionPoint makes the cast throw InvalidCastException.
                basePoint = (BaseConnectionPoint)HeadEndPoint.Port;
            }
            else
            {
                basePoint = (BaseConnectionPoint)TailEndPoint.Port;
            }

            // 条件チェック
            if (basePoint == null || 2 > basePoint.ConnectionsLimit)
            {
                // Ports that accept fewer than two connections keep the decorator.
                return sz;
            }

            // 繋がった線との関係を取得してくる
            Node node = null;
            // Among the connectors attached to that port, the first one whose opposite end sits on
            // a node is taken. An attached TailEndPoint selects that connector's head port as the
            // opposite end, and vice versa. The node found is only checked for presence.
            foreach (EndPoint endPoint in basePoint.Connections)
            {
                Node tempNode = endPoint.Container;
                if (tempNode == null)
                {
                    continue;
                }

                ConnectionPoint tailPort = ((ConnectorBase)tempNode).TailEndPoint.Port;
                ConnectionPoint headPort = ((ConnectorBase)tempNode).HeadEndPoint.Port;

                // 自分と反対側のPortを探す
                ConnectionPoint port = (endPoint is TailEndPoint ? headPort : tailPort);

                if (port == null)
                {
                    continue;
                }

                node = port.Container;
                if (node != null)
                {
                    break;
                }
            }

            if (node == null)
            {
                return sz;
            }

            // The service's object must be an SCNetworkCable, and BizService with its
            // PartsAttributes must be non-null.
            SCNetworkCable cableInfo = BizService.PartsAttributes.GetObject() as SCNetworkCable;
            if (cableInfo == null)
            {
                return sz;

            }
            // The decorator is zeroed when any connect type of the port maps to the cable's
            // network type, or when the cable type is NotSet. For connect types A and B on a cable
            // of type B, the result is 0 by 0.
            for (int i = 0; i < basePoint.ConnectTypeInfo.Count; i++)
            {
                if (basePoint.GetNetworkType(basePoint.ConnectTypeInfo[i]) == cableInfo.NetworkType
                    || cableInfo.NetworkType == NetworkType.NotSet)
                {
                    sz.Width = 0;
                    sz.Height = 0;
                }
            }
            return sz;
        }

        /// <summary>
        /// 配置位置更新時のイベント
        /// </summary>
        /// <param name="sender">部品名形状</param>
        /// <param name="e">イベントデータ</param>
        protected virtual void LabelPinpointChanged(object sender, EventArgs e)
        {
            // 頂点インデックスを更新する
            UpdateVertexIndex();
        }

        /// <summary>
        /// 始点と終点を設定
        /// </summary>
        /// <param name="ptStart">始端座標</param>
        /// <param name="ptEnd">終端座標</param>
        virtual protected void InitializeByStartEnd(PointF ptStart, PointF ptEnd)
        {
            // The start and end are kept as given; only the two bends between them are derived
            // here.
            PointF ptStartTmp = PointF.Empty;
            PointF ptEndTmp = PointF.Empty;
            // 始点と終点のX座標またはY座標が同じ場合
			if (ptStart.X == ptEnd.X || ptStart.Y == ptEnd.Y)
            {
                // If the ends share X or Y, the bends coincide with the ends. This gives a
                // straight path with doubled end points, such as (0,0), (0,0), (0,40), (0,40).
                ptStartTmp = ptStart;
                ptEndTmp = ptEnd;
            }
            else
            {
                // Otherwise both bends sit at the Y halfway between the ends, dividing by 2.0 (the
                // decimal built from 20 with scale 1). Start (0,0) and end (100,40) give bends
                // (0,20) and (100,20), a vertical, horizontal, vertical route.
                decimal dcm = (decimal)ptStart.Y + ((decimal)ptEnd.Y - (decimal)ptStart.Y) / new decimal(20, 0, 0, false, 1);
                ptStartTmp = new PointF(ptStart.X, (float)dcm);
                ptEndTmp = new PointF(ptEnd.X, (float)dcm);
            }
            PointF[] ptsPathTmp = new PointF[] { ptStartTmp, ptEndTmp };
            InitializeByPath(ptStart, ptEnd, ptsPathTmp);
        }

        /// <summary>
        /// 始点と終点を設定
        /// </summary>
        /// <param name="ptStart">始端座標</param>
        /// <param name="ptEnd">終端座標</param>
        /// <param name="points">コントロールポイントの点列</param>
        virtual protected void InitializeByPath(PointF ptStart, PointF ptEnd, PointF[] points)
        {
            // The end points are created at the given global coordinates. The full global path is
            // the start, then the bends, then the end.
            TailEndPoint = new TailEndPoint(this, ptStart);
            HeadEndPoint = new HeadEndPoint(this, ptEnd);
            int nLength = points.Length;

            // ptsPathは作るが、ConvertPoints2Local後のLocal座標系では、Controlpointとは使用しない
            PointF[] ptsPathGlobal = new PointF[nLength + 2];
            ptsPathGlobal[0] = ptStart;
            for (int i = 1; i < nLength + 1; i++)
            {
                ptsPathGlobal[i] = points[i - 1];
            }
            ptsPathGlobal[nLength + 1] = ptEnd;

            // Local座標へ以降
            PointF[] ptsPathLocal = ConvertPoints2Local(ptsPathGlobal);
            // The path is made local to the start point before the line is built.
            // ControlPointsInitialized is set only after InitializeOrthogonalLine returns, so
            // CanMergePoints (outside a drag) and MergeControlPoints(ref) skip merging while
            // initialization runs.
            InitializeOrthogonalLine(ptsPathLocal, ptsPathGlobal);
            ConnectorState |= ConnectorState.ControlPointsInitialized;
        }

        /// <summary>
        /// 始点を基準とした相対座標のPointsに変換する
        /// </summary>
        /// <param name="points">点列</param>
        /// <returns>変換したPoints</returns>
        virtual protected PointF[] ConvertPoints2Local(PointF[] points)
        {
            // Every point is taken relative to the first one, so the result starts at (0,0);
            // (20,30), (20,50), (60,50) become (0,0), (0,20), (40,20). The array must not be
            // empty.
            int nLength = points.Length;
            PointF[] ptsTmp = new PointF[nLength];

            for (int i = 0; i < nLength; i++)
            {
                ptsTmp[i].X = (float)((decimal)points[i].X - (decimal)points[0].X);
                ptsTmp[i].Y = (float)((decimal)points[i].Y - (decimal)points[0].Y);
            }
            return ptsTmp;
        }

        /// <summary>
        /// OrthogonalLineの初期化
        /// </summary>
        /// <param name="pts">点列(Local座標)</param>
        /// <param name="ptsBounding">矩形値(Global座標)</param>
        virtual protected void InitializeOrthogonalLine(PointF[] pts, PointF[] ptsBounding)
        {
            // The local points are shifted so their bounding box starts at (0,0). Start (0,40) and
            // end (100,0) with bends at Y 20 arrive as (0,0), (0,-20), (100,-20), (100,-40) and
            // leave as (0,40), (0,20), (100,20), (100,0).
            decimal left, top, width, height;

            // グローバル座標
            CreateRect(pts, out left, out top, out width, out height);
            // ローカル座標
            for (int i = 0, nLength = pts.Length; i < nLength; i++)
            {
                pts[i].X = (float)((decimal)pts[i].X - left);
                pts[i].Y = (float)((decimal)pts[i].Y - top);
            }

            // コントロールポイント初期化前に折れ点を整理
		   MergeControlPointsLocal(true, ref pts);
            // Near-coincident bends are collapsed before the control points are created from the
            // interior points. The graphics path and PathPoints are then built from the same
            // array.
            InitControlPoints(pts);
            m_gpPath = PathFactory.CreateOrthogonalLine(pts);
            this.PathPoints = GraphicsPath.PathPoints;

            // The bounds come from the global points. The pin point is the box center and the pin
            // offset is half its size, so pin minus offset equals the global top-left that matches
            // local (0,0). For a box at (0,0) sized 100 by 40, the pin is (50,20) and the offset
            // (50,20).
            CreateRect(ptsBounding, out left, out top, out width, out height);
            SizeF szOffset = new SizeF((float)((decimal)width / 2), (float)((decimal)height / 2));
            PointF ptbound = new PointF((float)((decimal)left + (decimal)width / 2), (float)((decimal)top + (decimal)height / 2));
            SizeF szbound = new SizeF((float)width, (float)height);
            CreateBoundsInfo(ptbound, szOffset, szbound);
            // Rotation and vertex editing are turned off, then the bounding rectangle and segments
            // are computed from the new state.
            EditStyle.AllowRotate = false;
            m_bIsVertexEditable = false;
            this.UpdateBoundingRectangle();
            UpdateSegments();
        }


        /// <summary>
        /// コントロールポイント初期化
        /// </summary>
        /// <param name="ptsPoints">折れ点座標(Local座標系="0.0,0.0"からの相対座標値)</param>
        virtual protected void InitControlPoints(PointF[] ptsPoints)
        {
            // Only interior points get control points: a four-point path yields two, numbered 0
            // and 1, placed at local points 1 and 2.
            int nLength = ptsPoints.Length;
            for (int i = 0; i < nLength - 2; i++)
            {
                ControlPoint ctrlPoint = new ControlPoint(this, ptsPoints[i + 1], i);
                ctrlPoint.UpdateServiceReferences(this);
                ControlPoints.Add(ctrlPoint);
            }
        }

        /// <summary>
        /// 部品名の配置位置から頂点インデックスを更新する
        /// </summary>
        virtual public void UpdateVertexIndex()
        {
            // Pair must be set. The vertex nearest the label's pin point is stored directly,
            // bypassing the getter's range check, and the service, if any, is told to refresh its
            // base point index.
            PointF ptPinPoint = ConvertToNodeCoordinates(Pair.PinPoint);
            m_VertexIndex = GetNearestVertexIndex(ptPinPoint);
            if (BizService != null)
            {
                BizService.SetBasePointIndex();
            }
        }

        /// <summary>
        /// 指定された座標から最も近い頂点を取得する
        /// </summary>
        /// <param name="pointTargetLocal">指定された座標(コネクトの座標系)</param>
        /// <returns>最も近い頂点のインデックス</returns>
        protected virtual int GetNearestVertexIndex(PointF pointTargetLocal)
        {
            // コネクトローカル座標
            PointF[] pointsPath = GetPathPoints();

            // 頂点Indexを検索
            int ptsLength = pointsPath.Length;
            // Distances are rounded to one decimal before comparing, so near-equal distances tie.
            // Ties go to the smaller Y, then to the larger X.
            double dblMinLength = double.MaxValue;

            // ptTmp holds the best point so far. A later point equal to it is skipped, so a
            // duplicated vertex keeps its lower index.
            PointF ptTmp = new PointF(float.MinValue, float.MinValue);
            double len = 0.0;
            int nRetIndex = 0;
            // Example: for target (50, 10) on path (0,0), (0,20), (100,20), (100,40), the first
            // three distances round to 51.0. (0,20) and (100,20) lose the tie because their Y of
            // 20 is not smaller than 0, so index 0 wins.
            for (int i = 0; i < ptsLength; i++)
            {
                PointF ptTarget = pointsPath[i];
                if (ptTarget == ptTmp)
                {
                    continue;
                }
                len = Geometry.PointDistance(ptTarget, pointTargetLocal);
                len = Math.Round(len, 1, MidpointRounding.AwayFromZero);
                //小さい方を採用する。他の線に影響を与えないように、計算値の小さいほうで判定
                if (dblMinLength > len)
                {
                    nRetIndex = i;
                    dblMinLength = len;
                    ptTmp = ptTarget;
                }
                else if (dblMinLength == len)
                {
                    // 同距離の場合はYが小さい方、Yが同じならXが大きい方を選択する
                    if (ptTarget.Y < pointsPath[nRetIndex].Y
                        || (ptTarget.Y == pointsPath[nRetIndex].Y && ptTarget.X > pointsPath[nRetIndex].X))
                    {
                        nRetIndex = i;
                        dblMinLength = len;
                        ptTmp = ptTarget;
                    }
                }
            }

            // For an empty path the search finds nothing, and index 0 is returned.
            if (dblMinLength == double.MaxValue)
            {
                nRetIndex = 0;
            }

            // 始点付近のIndexがない場合は 0 を設定して返却
            decimal dcmMinOffset = GetMinOffset();
            // If the winner is the first bend but that bend sits on the start point within
            // GetMinOffset, the start index 0 is reported instead. Likewise, a last bend lying on
            // the end point reports the last index.
            if (nRetIndex == 1 &&
                CheckPointEqual(pointsPath[0], pointsPath[1], dcmMinOffset)
                )
            {
                nRetIndex = 0;
            }
            else if (nRetIndex == ptsLength - 2 &&
                CheckPointEqual(pointsPath[ptsLength - 1], pointsPath[ptsLength - 2], dcmMinOffset)
                )
            {
                nRetIndex = ptsLength - 1;
            }
            return nRetIndex;
        }

        /// <summary>
        /// 画面を透過し処理中に相対座標での再設定を行う
        /// （移動改善実験用のもの）
        /// </summary>
        /// <param name="ptsNew">点群</param>
        protected override void MergeControlPoints(ref PointF[] ptsNew)
        {
            // Merging is skipped until InitializeByPath has flagged the control points as
            // initialized.
            if ((ConnectorState & ConnectorState.ControlPointsInitialized) == ConnectorState.ControlPointsInitialized)
            {
                MergeControlPointsLocal(true, ref ptsNew);
            }
        }

        /// <summary>
        /// Local座標であわせ込む処理
        /// ユーザーが移動した場合に、指定した1pixcel の範囲内で座標が一致していた場合線を縮める処理を行う
        /// </summary>
        /// <param name="mergeOneLine">一直線になるときに縮めるかどうかの判定</param>
        /// <param name="ptsPath">合わせの判定を行う座標群</param>
        virtual protected void MergeControlPointsLocal(bool mergeOneLine, ref PointF[] ptsPath)
        {
            // Only four-point paths are merged. The first bend snaps onto the start when it
            // coincides with it, or, with mergeOneLine set, when the start and the second bend
            // share X or Y within GetMinOffset. The second bend is then treated the same way
            // against the end, using the already updated first bend.
            if (ptsPath.Length != 4)
            {
                return;
            }
            decimal dcmMinOffset = GetMinOffset(); // アローキー移動で無限ループに陥る現象の防止
            bool blnReval = false;
            bool blnStart = CheckPointEqual(ptsPath[0], ptsPath[1], dcmMinOffset);
            if (!blnStart && mergeOneLine)
            {
                blnReval = CheckPointOnLine(ptsPath[0], ptsPath[2], dcmMinOffset);
            }
            // For (0,0), (0,20), (0,50), (30,50), the start and second bend share X, so point 1
            // becomes (0,0). Assuming both differences exceed the tolerance, the updated point 1
            // and the end differ in both axes, so point 2 stays and the route shrinks to an L.
            if (blnStart || blnReval)
            {
                ptsPath[1] = ptsPath[0];
            }

            bool blnEnd = CheckPointEqual(ptsPath[2], ptsPath[3], dcmMinOffset);
            if (!blnEnd && mergeOneLine)
            {
                blnReval = CheckPointOnLine(ptsPath[1], ptsPath[3], dcmMinOffset);
            }
            else
            {
                // When the end already coincides, or mergeOneLine is false, the earlier alignment
                // result is discarded so it cannot snap the second bend.
                blnReval = false;
            }
            if (blnEnd || blnReval)
            {
                ptsPath[2] = ptsPath[3];
            }
        }

        /// <summary>
        /// 線が一本の線に成るかどうか判別する
        /// </summary>
        /// <param name="ptsPath">在線の線座標</param>
        /// <returns>1本の線になる場合はTrue</returns>
        virtual protected bool CanMergePoints(PointF[] ptsPath)
        {
            // A drag in progress allows merging even before the control points are flagged as
            // initialized. The path needs at least three points. The result becomes true at the
            // first window that the base class's CanMergeControlPoints allows and where points i
            // and i + 2 share X or Y within GetMinOffset.
            bool canMerge = false;
            bool isDragging = false;
            // ドラッグ中で場合でも制御点をマージしたい
            BaseModel model = Root as BaseModel;
            if (model != null && model.DiagramIF != null && model.DiagramIF.IsDragging == true)
            {
                isDragging = true;
            }

            // 配線に誤差が発生するのを防ぐ
            decimal dcmMinOffset = GetMinOffset();
            if (ptsPath != null && ptsPath.Length >= 3
                && (((ConnectorState & ConnectorState.ControlPointsInitialized) == ConnectorState.ControlPointsInitialized) || isDragging))
            {

                int nLength = ptsPath.Length - 2;
                for (int i = 0; i < nLength; i++)
                {
                    if (CanMergeControlPoints(i, nLength, ptsPath))
                    {
                        if (CheckPointOnLine(ptsPath[i], ptsPath[i + 2], dcmMinOffset))
                        {
                            canMerge = true;
                            break;
                        }
                    }
                }
            }
            return canMerge;
        }

        /// <summary>
        /// 部品名の位置を更新する
        /// </summary>
        /// <param name="ptsPath">コネクタの配置座標</param>
        virtual protected void UpdateLabelLocation(PointF[] ptsPath)
        {
            // Pair must be a BaseText. The label center is the vertex at the current VertexIndex
            // in ptsPath, converted to model coordinates, plus the label's LocalOffset. Vertex
            // (100, 60), offset (30, -20) and a 40 by 20 label give rectangle (110, 30, 40, 20).
            BaseText text = Pair as BaseText;
            PointF ptPoint = ConvertToModelCoordinates(ptsPath[VertexIndex]);

            // 部品名の論理位置を計算
            SizeF szOffset = text.LocalOffset;
            PointF ptLocation = new PointF(szOffset.Width + ptPoint.X, szOffset.Height + ptPoint.Y);

            // 更新する。
            SizeF size = text.Size;
            RectangleF rect = new RectangleF(ptLocation.X - (size.Width / 2), ptLocation.Y - (size.Height / 2),
                                             size.Width, size.Height);
            text.AdjustRectangle(rect);
        }

        /// <summary>
        /// デコレータを描画
        /// </summary>
        /// <param name="gfx">描画場所</param>
        /// <param name="matr">デコレータの座標</param>
        /// <param name="decorator">デコレータの種類</param>
        virtual protected void RenderDecorator(Graphics gfx, Matrix matr, Decorator decorator)
        {
            // 現在のGraphicsの状態を保存
            GraphicsState gs = gfx.Save();
            // デコレータを描画
            gfx.MultiplyTransform(matr);
            // 矩形情報決断
            SizeF szAll = new SizeF(decorator.Size.Width + decorator.LineStyle.LineWidth,
                                    decorator.Size.Height + decorator.LineStyle.LineWidth);

            // 変更禁止の時は表示を消す
            szAll = SetPointSize(szAll, decorator);

            RectangleF rect = System.Drawing.RectangleF.Empty;
            // Unit config type 2 lines of the double branch type draw a fixed 14 by 14 rectangle
            // starting at (-3, -3). All other cases fill the padded size from the origin.
            if (2 == iUnitConfigType)
            {
                if (EBranchLineType.DoubleType == BranchLineType)
                {
                    // 二重化親ユニットの場合は、小さくさせる
                    szAll.Height = RECTANGLE_SIZE_HEIGHT;
                    szAll.Width = RECTANGLE_SIZE_WIDTH;
                    PointF pos = new PointF(RECTANGLE_LOCATION_X, RECTANGLE_LOCATION_Y);
                    rect = new RectangleF(pos, szAll);
                }
                else
                {
                    rect = new RectangleF(PointF.Empty, szAll);
                }
            }
            else
            {
                rect = new RectangleF(PointF.Empty, szAll);
            }
            using (Brush brush = decorator.FillStyle.CreateBrush(gfx, rect))
            {
                gfx.FillRectangle(brush, rect);
            }
            // Graphicsを戻す
            gfx.Restore(gs);
        }

        /// <summary>
        /// 折り線座標チェック
        ///    Start/End	同じX/Y		OK
        ///    Start/End	違うX/Y		OK
        ///    Start/End	横X/縦Y		NG
        /// </summary>
        /// <param name="pts">折れ線</param>
        /// <param name="hasUpdateData">再度折れ線を算出するか</param>
        /// <returns>チェック結果 true: 改善なし（渡された値で問題なし) false: 改善要求(呼び出し元で再計算)</returns>
        virtual protected bool CheckPathPoints(PointF[] pts, out bool hasUpdateData)
        {
            // The return value is false when any segment changes both X and Y. hasUpdateData stays
            // true unless pts has as many points as the current GraphicsPath and every coordinate
            // lies within GetMinOffset of it. Arrays of one point or none return true with
            // hasUpdateData true.
            decimal dcmMinOffset = GetMinOffset(); // アローキー移動で無限ループに陥る現象の防止
            bool canCheck = true;
            hasUpdateData = true;

            // 点数を格納
            int nLength = pts.Length;
            if (nLength <= 1)
            {
                return canCheck;
            }

            // 移動方向が同じ形状の場合はパスチェック対象
            for (int i = 0; i < nLength - 1; i++)
            {
                if (pts[i].X != pts[i + 1].X && pts[i].Y != pts[i + 1].Y)
                {
                    canCheck = false;
                    break;
                }
            }

            // 保管されたコネクタのデータと比較して、差が小さい場合は保管データで代替えする
            PointF[] ptsOld = GraphicsPath.PathPoints;
            int nOldLength = ptsOld.Length;
            if (nLength != nOldLength)
            {
                return canCheck;
            }

            // From here the arrays are compared point by point. One coordinate beyond the
            // tolerance is enough to ask the caller to keep the new points.
            hasUpdateData = false;
            for (int i = 0; i < nLength; i++)
            {
                decimal dcmOffsetX = Math.Abs((decimal)pts[i].X - (decimal)ptsOld[i].X);
                decimal dcmOffsetY = Math.Abs((decimal)pts[i].Y - (decimal)ptsOld[i].Y);
                if (dcmOffsetX > dcmMinOffset || dcmOffsetY > dcmMinOffset)
                {
                    hasUpdateData = true;
                    break;
                }
            }
            return canCheck;
        }

        /// <summary>
        /// 線を一本にする処理
        /// </summary>
        virtual protected void MergeControlPointsLocal()
        {
            // The merged path is written back through the first two control points only, so this
            // assumes a four-point path with at least two control points; the end points are not
            // touched.
            PointF[] ptsTmp = GetPathPoints();
            MergeControlPointsLocal(true, ref ptsTmp);
            ((ControlPoint)ControlPoints[0]).Location = ptsTmp[1];
            ((ControlPoint)ControlPoints[1]).Location = ptsTmp[2];
        }


        /// <summary>
        /// XY 座標の一致判定に使用する許容値を取得する
        /// </summary>
        virtual protected decimal GetMinOffset()
        {
            // This fixed decimal, built from raw parts with scale 28, is the tolerance for every
            // near-equality test in the class. Comparisons require strictly less than it, so
            // overriding it changes snapping, merging and vertex selection together.
            return new System.Decimal(89478485, 347537611, 180700362, false, 28);
        }

        /// <summary>
        /// 始点終点から成立する線の上に中間点があるかどうか
        /// </summary>
        /// <param name="ptStart">開始座標</param>
        /// <param name="ptEnd">終了座標</param>
        /// <param name="fTolerance">判定を行うオフセット割合</param>
        /// <returns>線の上に始点終点を含む中間座標が置かれているとTrue</returns>
        virtual protected bool CheckPointOnLine(PointF ptStart, PointF ptEnd, decimal fTolerance)
        {
            // True when either the X or the Y difference is under the tolerance, which means the
            // two points lie nearly on one horizontal or vertical line and a bend between them
            // adds nothing. (0,0) and (0,50) pass; (0,0) and (30,50) do not when both differences
            // exceed the tolerance. Coinciding points also pass.
            bool isSame = false;
            decimal dcmOffsetX = Math.Abs((decimal)ptEnd.X - (decimal)ptStart.X);
            decimal dcmOffsetY = Math.Abs((decimal)ptEnd.Y - (decimal)ptStart.Y);
            if (dcmOffsetX < fTolerance || dcmOffsetY < fTolerance)
            {
                isSame = true;
            }
            return isSame;
        }

        /// <summary>
        /// 一本の線かどうかを確認する
        /// </summary>
        /// <param name="ptsPath">在線の座標群</param>
        virtual protected bool CheckIsOneLine(PointF[] ptsPath)
        {
            // Paths of two points or fewer count as one line. Longer paths count only when the
            // first two and the last two points coincide within tolerance, as in (0,0), (0,0),
            // (80,0), (80,0); any bends between those pairs are not inspected.
            bool isOneLine = false;

            int nPointsLength = ptsPath.Length;
            if (nPointsLength > 2)
            {
                decimal dcmMinOffset = GetMinOffset(); // アローキー移動で無限ループに陥る現象の防止
                bool isStart = Math.Abs((decimal)ptsPath[0].X - (decimal)ptsPath[1].X) < dcmMinOffset &&
                               Math.Abs((decimal)ptsPath[0].Y - (decimal)ptsPath[1].Y) < dcmMinOffset;
                bool isEnd = Math.Abs((decimal)ptsPath[nPointsLength - 2].X - (decimal)ptsPath[nPointsLength - 1].X) < dcmMinOffset &&
                             Math.Abs((decimal)ptsPath[nPointsLength - 2].Y - (decimal)ptsPath[nPointsLength - 1].Y) < dcmMinOffset;
                if (isStart && isEnd)
                {
                    isOneLine = true;
                }
            }
            else
            {
                isOneLine = true;
            }
            return isOneLine;
        }

        /// <summary>
        /// 2点が同じ場所かどうかをチェックする
        /// </summary>
        /// <param name="ptStart">開始座標</param>
        /// <param name="ptEnd">終了座標</param>
        /// <param name="fTolerance">判定を行うオフセット割合</param>
        virtual protected bool CheckPointEqual(PointF ptStart, PointF ptEnd, decimal fTolerance)
        {
            // Both the X and the Y difference must be strictly under the tolerance; a difference
            // exactly equal to it counts as distinct.
            bool isSame = false;

            decimal dcmOffsetX = Math.Abs((decimal)ptEnd.X - (decimal)ptStart.X);
            decimal dcmOffsetY = Math.Abs((decimal)ptEnd.Y - (decimal)ptStart.Y);
            if (dcmOffsetX < fTolerance && dcmOffsetY < fTolerance)
            {
                isSame = true;
            }
            return isSame;
        }

        /// <summary>
        /// 線の幅を作成
        /// 点列から矩形情報を作成する
        /// </summary>
        /// <param name="pts">作成元座標</param>
        virtual protected RectangleF CreateRect(PointF[] pts)
        {
            // Same min and max scan as GetNewBounds, without the origin shift. dcmMaxLeft and
            // dcmMaxTop end as the smallest X and Y, and dcmMinLeft and dcmMinTop as the largest.
            // (10,5), (40,5), (40,25) give (10, 5, 30, 20). The array must not be empty, since
            // decimal.MinValue minus decimal.MaxValue throws OverflowException.
            decimal dcmMaxLeft = decimal.MaxValue;
            decimal dcmMaxTop = decimal.MaxValue;
            decimal dcmMinLeft = decimal.MinValue;
            decimal dcmMinTop = decimal.MinValue;
            int nLength = pts.Length;
            for (int i = 0; i < nLength; i++)
            {
                decimal dcmLeftPathpoint = (decimal)pts[i].X;
                decimal dcmTopPathpoint = (decimal)pts[i].Y;

                if (dcmLeftPathpoint < dcmMaxLeft)
                {
                    dcmMaxLeft = dcmLeftPathpoint;
                }
                if (dcmLeftPathpoint > dcmMinLeft)
                {
                    dcmMinLeft = dcmLeftPathpoint;
                }
                if (dcmTopPathpoint < dcmMaxTop)
                {
                    dcmMaxTop = dcmTopPathpoint;
                }
                if (dcmTopPathpoint > dcmMinTop)
                {
                    dcmMinTop = dcmTopPathpoint;
                }
            }
            // pixel系の為、高さ幅を座標から求める
            return new RectangleF((float)dcmMaxLeft, (float)dcmMaxTop, (float)(dcmMinLeft - dcmMaxLeft), (float)(dcmMinTop - dcmMaxTop));
        }

        /// <summary>
        /// 属性内容の作成
        /// </summary>
        /// <param name="pts">点列</param>
        /// <param name="left">結果の左</param>
        /// <param name="top">結果の上</param>
        /// <param name="width">結果の幅</param>
        /// <param name="height">結果の高さ</param>
        virtual protected void CreateRect(PointF[] pts, out decimal left, out decimal top, out decimal width, out decimal height)
        {
            // Local座標
            decimal dcmLeft = decimal.MaxValue;
            // Here dcmLeft and dcmTop end as the smallest coordinates and the Max values as the
            // largest. The results stay in decimal so that InitializeOrthogonalLine can shift and
            // halve them in decimal. An empty array leaves left at decimal.MaxValue, and the width
            // subtraction throws OverflowException.
            decimal dcmTop = decimal.MaxValue;
            decimal dcmMaxLeft = decimal.MinValue;
            decimal dcmMaxTop = decimal.MinValue;
            int nLength = pts.Length;
            for (int i = 0; i < nLength; i++)
            {
                decimal dcmLeftPathpoint = (decimal)pts[i].X;
                decimal dcmTopPathpoint = (decimal)pts[i].Y;

                if (dcmLeftPathpoint < dcmLeft)
                {
                    dcmLeft = dcmLeftPathpoint;
                }
                if (dcmLeftPathpoint > dcmMaxLeft)
                {
                    dcmMaxLeft = dcmLeftPathpoint;
                }
                if (dcmTopPathpoint < dcmTop)
                {
                    dcmTop = dcmTopPathpoint;
                }
                if (dcmTopPathpoint > dcmMaxTop)
                {
                    dcmMaxTop = dcmTopPathpoint;
                }
            }

            // 外部に設定
            left = dcmLeft;
            top = dcmTop;
            width = (dcmMaxLeft - dcmLeft);
            height = (dcmMaxTop - dcmTop);
        }

        /// <summary>
        /// 重なっている線の整理を行う
        /// </summary>
        /// <param name="ptsPath">チェックする線座標</param>
        virtual protected void MergeControlPointsMovingmode(ref PointF[] ptsPath)
        {
            // Only four-point paths are handled, and the array may be replaced through ref.
            int nLength = ptsPath.Length;
            if (nLength != 4)
            {
                return;
            }
            decimal dcmMinOffset = GetMinOffset(); // アローキー移動で無限ループに陥る現象の防止
            int nMaxCount = -1;						// 重なっている回数
            // GetDuplicateInfo reports how many consecutive points coincide: -1 for none, 2 or 3
            // for a run of that size, and 4 when all collapse.
            GetDuplicateInfo(ptsPath, out nMaxCount);

            PointF ptStartPoint = ptsPath[0];
            PointF ptEndPoint = ptsPath[nLength - 1];
            // With no coincident points, the route is squared up into three segments that keep
            // both ends. For example, (0,0), (50,3), (52,40), (100,40) is read as Horizontal from
            // its last segment and becomes (0,0), (50,0), (50,40), (100,40).
            if (nMaxCount <= 0)
            {
                // 始点終点から外に線が拡張されないよう、縦横方向に合わせる
                if (GetFirstSegmentOrientation(ptsPath) == Orientation.Horizontal)
                {
                    ptsPath[1].Y = ptStartPoint.Y;
                    ptsPath[2].X = ptsPath[1].X;
                    ptsPath[2].Y = ptEndPoint.Y;
                }
                else
                {
                    ptsPath[1].X = ptStartPoint.X;
                    ptsPath[2].Y = ptsPath[1].Y;
                    ptsPath[2].X = ptEndPoint.X;
                }
            }
            else if (nMaxCount == 2 || nMaxCount == nLength - 1)
            {
                // 1本線・・・コネクタが1本の直線状に重なっている
                // ①すべての点が並んでいる
                // ②2段階に重なっている（どちらかが変化していない)
                PointF[] ptsTmp = (PointF[])ptsPath.Clone();
                // For runs of two or three, each pair is aligned on ptsTmp while the original
                // points drive the decisions. Coinciding pairs copy whole points, and other pairs
                // copy the coordinate on their smaller delta. Values flow from the earlier point,
                // except in the last pair, where the end point is kept and the earlier point takes
                // its value.
                for (int i = 0; i < nLength - 1; i++)
                {
                    // 同じ場所の処理
                    if (CheckPointEqual(ptsPath[i], ptsPath[i + 1], dcmMinOffset))
                    {
                        if (i == nLength - 2)
                        {
                            ptsTmp[i] = ptsTmp[i + 1];
                        }
                        else
                        {
                            ptsTmp[i + 1] = ptsTmp[i];
                        }
                        continue;
                    }

                    // 縦横の差が小さい方の座標を揃える
                    decimal dcmAbsX = Math.Abs((decimal)ptsPath[i].X - (decimal)ptsPath[i + 1].X);
                    decimal dcmAbsY = Math.Abs((decimal)ptsPath[i].Y - (decimal)ptsPath[i + 1].Y);
                    if (dcmAbsX > dcmAbsY)
                    {
                        if (i == nLength - 2)
                        {
                            ptsTmp[i].Y = ptsTmp[i + 1].Y;
                        }
                        else
                        {
                            ptsTmp[i + 1].Y = ptsTmp[i].Y;
                        }
                    }
                    else
                    {
                        if (i == nLength - 2)
                        {
                            ptsTmp[i].X = ptsTmp[i + 1].X;
                        }
                        else
                        {
                            ptsTmp[i + 1].X = ptsTmp[i].X;
                        }
                    }
                }
                // The new array replaces the caller's reference through ref.
                ptsPath = ptsTmp;
            }
            else if (nMaxCount == nLength)
            {
                // 全部が同じ位置で重複する処理
                // 線を初期化する
                ptsPath[1] = ptStartPoint;
                // When all four points coincide, every point is reset to the start.
                ptsPath[2] = ptStartPoint;
                ptsPath[3] = ptStartPoint;
            }
        }

        /// <summary>
        /// 何か所で線が重なっているかの確認を行う
        /// </summary>
        /// <param name="ptsPath">確認対象</param>
        /// <param name="maxCount">交差点数</param>
        virtual protected void GetDuplicateInfo(PointF[] ptsPath, out int maxCount)
        {
            // Coinciding neighbors are grouped into runs by index: a pair extends the run that
            // already holds its first index, or else starts a new one. maxCount is the size of the
            // last run created or extended, which for four points equals the largest run; paths of
            // any other length report -1.
            maxCount = -1;	// 重なっている回数を-1で初期化
            int nLength = ptsPath.Length;
            if (nLength != 4)
            {
                return;
            }
            decimal dcmMinOffset = GetMinOffset(); // アローキー移動で無限ループに陥る現象の防止

            List<List<int>> lstDoubleOver = new List<List<int>>(); // 重なったposで同じ値を持つものをまとめる
            // Example: (0,0), (0,0), (0,0), (5,5) build the single run {0, 1, 2}, so maxCount is
            // 3.
            for (int i = 0; i < nLength - 1; i++)
            {
                if (CheckPointEqual(ptsPath[i], ptsPath[i + 1], dcmMinOffset))
                {
                    bool findIndexOver = false;
                    int j = 0;
                    for (j = 0; j < lstDoubleOver.Count; j++)
                    {
                        findIndexOver = lstDoubleOver[j].Contains(i);
                        if (findIndexOver)
                        {
                            break;
                        }
                    }

                    if (findIndexOver)
                    {
                        lstDoubleOver[j].Add(i + 1);
                        maxCount = lstDoubleOver[j].Count;
                    }
                    else
                    {
                        List<int> indexTemp = new List<int>();
                        indexTemp.Add(i);
                        indexTemp.Add(i + 1);
                        lstDoubleOver.Add(indexTemp);
                        maxCount = 2;
                    }
                }
            }
        }

        /// <summary>
        /// 変更ポイントの相対座標を取得
        /// </summary>
        /// <param name="xPos">相対x座標</param>
        /// <param name="yPos">相対y座標</param>
        virtual protected void GetChangePointLocation(out decimal xPos, out decimal yPos)
        {
            // The change point is the midpoint of one segment of the current graphics path: points
            // 0 to 1 for two points, points 1 to 2 for three or four. Any other count leaves both
            // ends empty and yields (0,0). For (0,0), (0,20), (100,20), (100,40) the result is
            // (50, 20).
            xPos = new decimal(0.0);
            yPos = new decimal(0.0);
            PointF[] ptsPoints = GraphicsPath.PathPoints;
            int nLength = ptsPoints.Length;
            PointF ptStart = PointF.Empty;
            PointF ptEnd = PointF.Empty;

            if (nLength == 2)
            {
                ptStart = ptsPoints[0];
                ptEnd = ptsPoints[1];
            }
            else if (nLength == 3)
            {
                ptStart = ptsPoints[1];
                ptEnd = ptsPoints[2];
            }
            else if (nLength == 4)
            {
                ptStart = ptsPoints[1];
                ptEnd = ptsPoints[2];
            }

            // Halving uses the decimal built from 20 with scale 1, which is 2.0.
            xPos = (decimal)ptStart.X + ((decimal)ptEnd.X - (decimal)ptStart.X) / new decimal(20, 0, 0, false, 1);
            yPos = (decimal)ptStart.Y + ((decimal)ptEnd.Y - (decimal)ptStart.Y) / new decimal(20, 0, 0, false, 1);
        }

        /// <summary>
        /// 方向の変換 OrientationType → Orientation
        /// </summary>
        /// <param name="orientIn">方向</param>
        /// <returns>変換後の方向</returns>
        virtual protected Orientation ConvertOrientation(OrientationType orientIn)
        {
            // None and any unlisted value map to Vertical.
            Orientation orientRet;
            switch (orientIn)
            {
                case OrientationType.Horizontal:
                    orientRet = Orientation.Horizontal;
                    break;
                case OrientationType.Vertical:
                    orientRet = Orientation.Vertical;
                    break;
                default:
                    orientRet = Orientation.Vertical;
                    break;
            }
            return orientRet;
        }

        /// <summary>
        /// ネットワーク種別を設定する。
        /// ネットワーク種別が未設定の場合は、サービスが保持するケーブル情報から設定する
        /// </summary>
        virtual protected void UpdateNetworkType()
        {
            // ネットワーク種別が設定されている場合
            if (m_UserNetworkType != NetworkType.NotSet)
            {
                // A type already set is kept; the cable lookup runs only while the type is NotSet.
                return;
            }

            // 自分のネットワーク種別がわからない場合は、サービスで保管してあるデータから確認
            if (BizService != null && BizService.PartsAttributes != null)
            {
                // If the service or its attributes are missing, or the object is not an
                // SCNetworkCable, the type stays NotSet and the lookup runs again on the next
                // read.
                SCNetworkCable cable = BizService.PartsAttributes.GetObject() as SCNetworkCable;
                // 基本的には有り得ないがキャスト出来なくて無かった場合は何もしない
                if (cable != null)
                {
                    m_UserNetworkType = cable.NetworkType;
                }
            }
        }
        #endregion Methods
    }
}
