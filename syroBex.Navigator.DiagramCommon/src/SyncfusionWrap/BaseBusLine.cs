/*
 * Models the bus line of a multi-terminal part. Its end points are locked, and it carries evenly
 * spaced custom connection points along its length, each accepting one connection. Init, run by
 * the main constructor, counts how many points fit in the width after the margin and places them
 * 32 units apart. GetPortShortestDistanceToPoint later searches those points for the one nearest a
 * given position, breaking ties through the model's utilities. A paired node receives display
 * names and supplies the size used for the default label offset; the business service and settings
 * are cloned, saved and restored under named entries, while the pair and cached utilities are
 * neither copied nor saved.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    /// <summary>
    /// 基底クラス（多端子パーツの母線）
    /// </summary>
    [Serializable()]
    public class BaseBusLine : Line, IBasePartsShapeIF
    {
        #region ENTRY定義

        /// <summary>
        /// As with the other shape classes, each name must match between GetObjectData and the
        /// serialization constructor, or saved data cannot be read back.
        /// </summary>
        private const string ENTRY_BIZSERVICE = "BizService";
        private const string ENTRY_OFFSET = "Offset";
        private const string ENTRY_GROUPNAME = "GroupName";
        private const string ENTRY_BEFORESIZE = "beforeSize";
        private const string ENTRY_CONNECTIONPOINTMARGIN = "ConnectionPointMargin";
        private const string ENTRY_STARTNO = "StartNo";
        private const string ENTRY_CANCLONE = "CanClone";
        private const string ENTRY_SHOWPARAM = "ShowParam";
        private const string ENTRY_SHOWATTACHERRORCOLOR = "ShowAttachErrorColor";
        private const string ENTRY_ISSNAPTOGRIDFORMOVE = "IsSnapToGridForMove";
        private const string ENTRY_NEEDCHECKOBJECTCOUNTOVER = "NeedCheckObjectCountOver";
        private const string ENTRY_CANDISPLAYHIGHLIGHT = "CanDisplayHighlight";
        private const string ENTRY_CANAUTOCONNECT = "CanAutoConnect";
		private const string ENTRY_ASPECTRATIO = "AspectRatio";
		private const string ENTRY_MINIMUMSIZE = "MinimumSize";

        #endregion

        #region フィールド
        /// <summary>
        /// Both components start at negative infinity and stay that way until Offset is assigned;
        /// the value is copied and saved as is.
        /// </summary>
        private SizeF m_Offset = new SizeF(float.NegativeInfinity, float.NegativeInfinity);
        private string m_GroupName = string.Empty;
        /// <summary>
        /// Set only through Pair. SetDisplayName acts on it only when it is a BaseText, and
        /// GetLabelDefaultOffset reads its Size, so it must be assigned before that call.
        /// </summary>
        private Node m_Pair;
        private IBaseSinglePartsBizService m_BizService;
        /// <summary>
        /// Never negative, because the constructor rejects negative values. It moves the first
        /// point to margin × 8 and lowers the count in GetConnectableCount; the default of 1 places
        /// the first point at 8.
        /// </summary>
        private short m_ConnectionPointMargin = 1;
        /// <summary>
        /// Taken from the constructor's startIndexNo and exposed read-only through StartNo.
        /// </summary>
        private short m_StartNo = 0;
        private bool m_CanClone;
		private bool m_ShowParam;
		private bool m_ShowAttachErrorColor;
        private bool m_IsSnapToGridForMove;
        private bool m_NeedCheckObjectCountOver;
        private bool m_CanDisplayHighlight;
        //20071130 追加
        private bool m_CanAutoConnect;
		private AspectRatioType m_AspectRatio;
		private SizeF m_MinimumSize;

        #endregion

        #region プロパティ

        public bool CanClone
        {
            set { m_CanClone = value; }
            get { return m_CanClone; }
        }

        public bool ShowParam
        {
            set { m_ShowParam = value; }
            get { return m_ShowParam; }
        }

        public bool ShowAttachErrorColor
        {
            set { m_ShowAttachErrorColor = value; }
            get { return m_ShowAttachErrorColor; }
        }

        public bool IsSnapToGridForMove
        {
            set { m_IsSnapToGridForMove = value; }
            get { return m_IsSnapToGridForMove; }
        }

        public bool NeedCheckObjectCountOver
        {
            set { m_NeedCheckObjectCountOver = value; }
            get { return m_NeedCheckObjectCountOver; }
        }

        public bool CanDisplayHighlight
        {
            set { m_CanDisplayHighlight = value; }
            get { return m_CanDisplayHighlight; }
        }

        //追加：20071130
        public bool CanAutoConnect
        {
            set { m_CanAutoConnect = value; }
            get { return m_CanAutoConnect; }
        }
		
		// 画像の比率
		public AspectRatioType AspectRatio
		{
			set {m_AspectRatio = value;}
			get {return m_AspectRatio;}
		}
		
		// 最小サイズの制限(Default:MinimumSize = 0,0)
		public SizeF MinimumSize
		{
			set {m_MinimumSize = value;}
			get {return m_MinimumSize;}
		}

        /// <summary>
        /// 親形状
        /// </summary>
        public Node Pair
        {
            set { m_Pair = value; }
            get { return m_Pair; }
        }

        public IBaseSinglePartsBizService BizService
        {
            set { m_BizService = value; }
            get { return m_BizService; }
        }

        /// <summary>
        /// ＩＦ部品配置基準点
        /// </summary>
        public PointF BasePoint
        {
            // The tail end point's location, which Init makes immovable.
            get { return TailEndPoint.Location; }
        }
        /// <summary>
        /// 多端子グループ名
        /// </summary>
        public string GroupName
        {
            set { m_GroupName = value; }
            get { return m_GroupName; }
        }
        /// <summary>
        /// グループ配置間隔
        /// </summary>
        public SizeF Offset
        {
            set { m_Offset = value; }
            get { return m_Offset; }
        }
        /// <summary>
        /// コネクションポイントの最大幅
        /// </summary>
        public short ConnectionPointMargin
        {
            // Read-only; only the main constructor, the copy constructor and the loader set it, so
            // it stays in step with the port layout built by Init.
            get { return m_ConnectionPointMargin; }
        }
        public short StartNo
        {
            get {
                // The configured start number is returned as stored. Port Tags are plain indices
                // and are saved as the cables' point indices, so they do not carry it.
                return m_StartNo; 
            }
        }

        /// <summary>
        /// ユーティリティ
        /// </summary>
        public BaseUtilities UtilitiesManager
        {
            // Takes the utilities from the root model on first access and caches them. If Root is
            // not a BaseModel, it returns whatever is cached, which is null before the first
            // success; a later change of root does not replace a cached value.
            get
            {
                BaseModel root = this.Root as BaseModel;
                if (root != null && m_UtilitiesManager == null)
                {
                    m_UtilitiesManager = root.UtilitiesManager;
                }
                return m_UtilitiesManager;
            }
        }

        #endregion

        #region フィールド
        private BaseUtilities m_UtilitiesManager;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ptStart">始点座標</param>
        /// <param name="ptEnd">終点座標</param>
        /// <param name="startIndexNo">開始No.</param>
        /// <param name="connectionPointMargin">上端下端とコネクションポイントの間隔</param>
        public BaseBusLine(PointF ptStart, PointF ptEnd, short startIndexNo, short connectionPointMargin)
            : base(ptStart, ptEnd)
        {
            // The margin is stored before Init runs, because Init reads it to count and space the
            // ports. Init is virtual, so an override runs before any derived constructor body.
            if (connectionPointMargin < 0)
                throw new ArgumentOutOfRangeException();
            m_StartNo = startIndexNo;
            m_ConnectionPointMargin = connectionPointMargin;
            Init();
        }
        /// <summary>
        /// クローン
        /// </summary>
        /// <param name="src"></param>
        public BaseBusLine(BaseBusLine src)
            : base(src)
        {
            // The source's business service must exist; it is cloned through ICloneable and
            // re-pointed at this line. Pair and the cached utilities are left unset, so the copy
            // has no pair until one is assigned.
            if (src == null || src.m_BizService == null)
                throw new ArgumentNullException();
            ICloneable val = src.m_BizService as ICloneable;
            m_BizService =  val.Clone() as IBaseSinglePartsBizService;
            m_BizService.ShapeNode = this;
            
            m_Offset = src.m_Offset;
            m_GroupName = src.m_GroupName;
            m_ConnectionPointMargin = src.m_ConnectionPointMargin;
            m_StartNo = src.m_StartNo;
            m_CanClone = src.m_CanClone;
            m_ShowParam = src.m_ShowParam;
            m_ShowAttachErrorColor = src.m_ShowAttachErrorColor;
            m_IsSnapToGridForMove = src.m_IsSnapToGridForMove;
            m_NeedCheckObjectCountOver = src.m_NeedCheckObjectCountOver;
            m_CanDisplayHighlight = src.m_CanDisplayHighlight;
            m_CanAutoConnect = src.m_CanAutoConnect;		//追加：20071130
			
			m_AspectRatio = src.m_AspectRatio;
			m_MinimumSize = src.m_MinimumSize;
        }
        /// <summary>
        /// セーブの際の呼出用コンストラクタ
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected BaseBusLine(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // A non-null service under the BizService entry is required because ShapeNode is set
            // on it immediately; every entry read below must also be present.
            m_BizService = (IBaseSinglePartsBizService)info.GetValue(ENTRY_BIZSERVICE, typeof(IBaseSinglePartsBizService));
			m_BizService.ShapeNode = this;
            m_Offset = (SizeF)info.GetValue(ENTRY_OFFSET, typeof(SizeF));
            m_GroupName = (string)info.GetString(ENTRY_GROUPNAME);
            m_ConnectionPointMargin = (Int16)info.GetInt16(ENTRY_CONNECTIONPOINTMARGIN);
            m_StartNo = (Int16)info.GetInt16(ENTRY_STARTNO);
            m_CanClone = (bool)info.GetBoolean(ENTRY_CANCLONE);
            m_ShowParam = (bool)info.GetBoolean(ENTRY_SHOWPARAM);
            m_ShowAttachErrorColor = (bool)info.GetBoolean(ENTRY_SHOWATTACHERRORCOLOR);
            m_IsSnapToGridForMove = (bool)info.GetBoolean(ENTRY_ISSNAPTOGRIDFORMOVE);
            m_NeedCheckObjectCountOver = (bool)info.GetBoolean(ENTRY_NEEDCHECKOBJECTCOUNTOVER);
            m_CanDisplayHighlight = (bool)info.GetBoolean(ENTRY_CANDISPLAYHIGHLIGHT);
            m_CanAutoConnect = (bool)info.GetBoolean(ENTRY_CANAUTOCONNECT);	//追加：20071130
			
			m_AspectRatio = (AspectRatioType)info.GetValue(ENTRY_ASPECTRATIO, typeof(AspectRatioType));
			m_MinimumSize = (SizeF)info.GetValue(ENTRY_MINIMUMSIZE, typeof(SizeF));
			
        }

        #endregion

        #region Clone
        /// <summary>
        /// 複製
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Delegates to the copy constructor, so cloning also needs a business service on this
            // line.
            return new BaseBusLine(this);
        }
        #endregion

        #region オーバーライド(保存用/状態更新)

        /// <summary>
        /// データの保存
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the base data first, then the entries the loader reads. Pair is not saved, so
            // a loaded line starts without a pair.
            base.GetObjectData(info, context);
            info.AddValue(ENTRY_BIZSERVICE, m_BizService);
            info.AddValue(ENTRY_OFFSET, m_Offset);
            info.AddValue(ENTRY_GROUPNAME, (string)m_GroupName);
            info.AddValue(ENTRY_CONNECTIONPOINTMARGIN, m_ConnectionPointMargin);
            info.AddValue(ENTRY_STARTNO, m_StartNo);
            info.AddValue(ENTRY_CANCLONE, m_CanClone);
            info.AddValue(ENTRY_SHOWPARAM, m_ShowParam);
            info.AddValue(ENTRY_SHOWATTACHERRORCOLOR, m_ShowAttachErrorColor);
            info.AddValue(ENTRY_ISSNAPTOGRIDFORMOVE, m_IsSnapToGridForMove);
            info.AddValue(ENTRY_NEEDCHECKOBJECTCOUNTOVER, m_NeedCheckObjectCountOver);
            info.AddValue(ENTRY_CANDISPLAYHIGHLIGHT, m_CanDisplayHighlight);
            info.AddValue(ENTRY_CANAUTOCONNECT, m_CanAutoConnect);	//追加：20071130
			
			//追加：20080521
			info.AddValue(ENTRY_ASPECTRATIO, m_AspectRatio);
			info.AddValue(ENTRY_MINIMUMSIZE, m_MinimumSize);		
        }

        #endregion

        #region 表示名
        /// <summary>
        /// 表示名の設定
        /// </summary>
        /// <param name="displayName"></param>
        public virtual void SetDisplayName(string displayName)
        {
            // Only a BaseText pair is updated; with no pair, or a pair of another type, the call
            // has no effect after the null check.
            if (displayName == null)
            {
                throw new ArgumentNullException();
            }
            BaseText pair = this.m_Pair as BaseText;
            if (pair != null)
            {
                pair.SetText(displayName);
            }
        }
        /// <summary>
        /// 表示名の設定
        /// </summary>
        /// <param name="displayName"></param>
        public virtual void SetDisplayName(string displayName, SizeF offset, int vertexIndex)
        {
            // Works like the first overload, but also passes the offset to the pair's SetText.
            if (displayName == null)
            {
                throw new ArgumentNullException();
            }
            BaseText pair = this.m_Pair as BaseText;
            if (pair != null)
            {
                pair.SetText(displayName, offset);
            }
        }
        #endregion

        
        #region 接続点の調整

        /// <summary>
        /// ラベルの表示位置
        /// </summary>
        public virtual SizeF GetLabelDefaultOffset()
        {
            SizeF offset = SizeF.Empty;
            SizeF paretSize = this.Pair.Size;
            LabelBaseType baseType = BizService.LabelPosition;
            float defaultOffset = BizService.LabelOffset;
            if (baseType == LabelBaseType.Top)
            {
				// 1234互換対応：横１本線になった	
                offset.Width = (paretSize.Width - this.Size.Width) / 2;
				// Setting the width here changes how the line is drawn as a side effect of this
				// call, and the height below always uses this 4.
				this.LineStyle.LineWidth = 4;
				
				offset.Height = -(paretSize.Height + this.LineStyle.LineWidth) / 2 - defaultOffset;
            }
            return offset;
        }
        /// <summary>
        /// 多端子結線線の描画方向
        /// </summary>
        /// <param name="connectionPoint">多端子結線線に接続されているコネクションポイント</param>
        public virtual Orientation GetConnectorLines(PointF connectionPoint)
        {
            // Coordinates must be non-negative; in this class every accepted point yields
            // Horizontal.
            if (connectionPoint.X < 0 || connectionPoint.Y < 0)
                throw new ArgumentOutOfRangeException();

            return Orientation.Horizontal;
        }
        /// <summary>
        /// 引数指定座標の最も近いコネクションポインに距離を返す
        /// </summary>
        /// <param name="point">引数指定座標</param>
        /// <param name="connectionPointNearest">引数指定座標の最も近いコネクションポイント</param>
        /// <param name="distanceShortest">引数指定座標から最も近いコネクションポインの間の距離</param>
        public virtual void GetPortShortestDistanceToPoint(PointF point,
            out  Syncfusion.Windows.Forms.Diagram.ConnectionPoint connectionPointNearest,
            out float distanceShortest)
        {
            // Both coordinates must be non-negative, or ArgumentOutOfRangeException is thrown
            // before the outputs are assigned.
            if (point.X < 0 || point.Y < 0)
                throw new ArgumentOutOfRangeException();

            connectionPointNearest = null;
            distanceShortest = -1;
            RectangleF parentBounds = this.BoundingRect;
            // Moves the query point into the line's local frame by subtracting the bounding
            // rectangle's origin; each port is then treated as lying at (OffsetX, 0) in that
            // frame.
            PointF baseDrawPoint = new PointF(point.X - parentBounds.X, point.Y - parentBounds.Y);
            double shortestDistance = double.MaxValue;
            Syncfusion.Windows.Forms.Diagram.ConnectionPoint nearestConnPoint = null;
            foreach (Syncfusion.Windows.Forms.Diagram.ConnectionPoint con in Ports)
            {
                if (con != null && con.IsValidatedByCustom)
                {
                    // Only non-null ports that pass custom validation are measured. Example: local
                    // point (20, 3) with ports at OffsetX 8 and 40 gives √153 ≈ 12.37 and √409 ≈
                    // 20.22, so the port at 8 wins with 12.4.
                    double val = Syncfusion.Windows.Forms.Diagram.Geometry.PointDistance(new PointF(con.OffsetX, 0), baseDrawPoint);
					// Rounding to one decimal turns near-equal distances into exact ties, which
					// UtilitiesManager's priority choice then settles; a point at local (24, 0)
					// gives 16.0 to both ports at 8 and 40. Settling a tie needs Root to be a
					// BaseModel, so that UtilitiesManager is available.
					val = (double)System.Math.Round(val, 1, MidpointRounding.AwayFromZero);
                    if (val < shortestDistance)
                    {
                        shortestDistance = val;
                        nearestConnPoint = con;
                    }
                    else if (val == shortestDistance)
                    {
                        //差がない場合は優先度テーブルにより決定
                        nearestConnPoint = UtilitiesManager.GetNearestConnectionPoint(nearestConnPoint, con);
                    }
                }
            }
            connectionPointNearest = nearestConnPoint;
            // With no eligible port, the nearest point is null and the distance is double.MaxValue
            // cast to float, which is positive infinity, not the initial −1.
            distanceShortest = (float)shortestDistance;
        }
        #endregion

        #region その他
        /// <summary>
        /// 初期化
        /// </summary>
        protected virtual void Init()
        {
            //両端操作不可
            HeadEndPoint.LockConnect = true;
            // Both end points are locked against connecting and moving, and the central port is
            // turned off, so only the ports added below accept connections.
            TailEndPoint.LockConnect = true;
            this.EnableCentralPort=false;
            HeadEndPoint.AllowMoveX = false;
            HeadEndPoint.AllowMoveY = false;
            TailEndPoint.AllowMoveY = false;
            TailEndPoint.AllowMoveX = false;

            //線状コネクションポイントの設定
            int connectableCount = GetConnectableCount(this.Size.Width, m_ConnectionPointMargin);
            // Example: a width of 200 with margin 1 gives 6 ports at OffsetX 8, 40, 72, 104, 136
            // and 168. With margin 2 there are still 6 ports, from 16 to 176.
            for (short index = 0; index < connectableCount; index++)
            {
                BaseConnectionPoint portTemp = new BaseConnectionPoint();
                portTemp.Position = Position.Custom;
                portTemp.OffsetX = m_ConnectionPointMargin * 8 + index * (8 * 4);
                portTemp.LineStyle.LineWidth = 3;
                portTemp.LineStyle.LineColor = ToolDefine.COLOR_BASELINE_STYLE_PORT;
                portTemp.FillStyle.Color = ToolDefine.CONNECTION_GROUNDBACK_COLOR;
                // Tag holds the zero-based index as a boxed short, so it must be unboxed as short;
                // unboxing it as int throws. ConnectionsLimit 1 lets each port take a single
                // connection.
                portTemp.Tag = index;
                portTemp.ConnectionsLimit = 1;
                base.Ports.Add(portTemp);
            }
        }
        /// <summary>
        /// コネクションポイントの個数
        /// </summary>
        protected virtual int GetConnectableCount(float length, short margin)
        {
            // The cast applies to the float difference before the integer division, so fractions
            // are truncated: width 199.9 with margin 1 gives (int)199.9 = 199, and 199 / 32 = 6. A
            // width shorter than (margin − 1) × 8 gives zero or a negative count, and Init then
            // adds no ports.
            int connectableCountTemp = (int)(length - (margin - 1) * 8) / (4 * 8);
            return connectableCountTemp;
        }
        #endregion

    }
}
