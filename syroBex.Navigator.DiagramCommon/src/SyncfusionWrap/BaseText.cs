/*
 * Implements a diagram text label that belongs to another node, its pair, keeps a fixed offset
 * from that node, and stays inside the model area. Setting text measures the string and rounds the
 * size up to a multiple of 8. The measured size is anchored by GetRectangleResizing, and
 * AdjustRectangle clamps the result to ModelSize, moves the pin point and resizes.
 * AdjustLocalOffset then raises PinpointChanged and writes the new offsets back to the label and
 * the pair. When something moves, GetChangingType reads the diagram's drag state and active tool,
 * and NeedAdjustInitialize turns that into either a reset to the pair's default offset or a
 * re-placement from the pair's BasePoint. Label flags go through ISerializable under the ENTRY_
 * keys, and GetObjectData and the protected constructor must use the same set.
 */
using System;
using System.Data;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
#region Syncfusion
using Syncfusion.Windows.Forms.Diagram;
#endregion
#region syroBex
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
#endregion

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
   /// <summary>
   /// Text node that follows its Pair; most positioning code casts Pair to IBasePartsShapeIF
   /// without checking, so those paths need a Pair implementing that interface.
   /// </summary>
   [Serializable()]
    public class BaseText : TextNode , IBaseShapeIF
    {
        #region   －－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－定数宣言 ＋＋＋
        /// <summary>グループ化名称</summary>
        private const string ENTRY_GROUPNAME = "GroupName";
        /// <summary>基準位置左上からの差分</summary>
        private const string ENTRY_LOCALOFFSET = "LocalOffset";
        /// <summary>コピー可能か</summary>
        private const string ENTRY_CANCLONE = "CanClone";
        /// <summary>パラメータを表示するか</summary>
        private const string ENTRY_SHOWPARAM = "ShowParam";
        /// <summary>接続異常時色を表示するか</summary>
        private const string ENTRY_SHOWATTACHERRORCOLOR = "ShowAttachErrorColor";
        /// <summary>ドラッグ時グリッドスナップ動作有無</summary>
        private const string ENTRY_ISSNAPTOGRIDFORMOVE = "IsSnapToGridForMove";
        /// <summary>数量加算</summary>
        private const string ENTRY_NEEDCHECKOBJECTCOUNTOVER = "NeedCheckObjectCountOver";
        /// <summary>連動Moveの際の矩形強調表示</summary>
        private const string ENTRY_CANDISPLAYHIGHLIGHT = "CanDisplayHighlight";
        /// <summary>自動結線対象か</summary>
        private const string ENTRY_CANAUTOCONNECT = "CanAutoConnect";
        /// <summary>リサイズ時のアスペクト比</summary>
        private const string ENTRY_ASPECTRATIO = "AspectRatio";
        /// <summary>最小サイズ</summary>
        private const string ENTRY_MINIMUMSIZE = "MinimumSize";

        #endregion～定数宣言

        #region *** Attacheなどにより移動した場合 ***
        /// <summary>ラベルの中心座標が移動した<para></para>
        /// ラベルの移動が確定するときに発生します</summary>
        public event EventHandler PinpointChanged;
        #endregion

		#region Accessors:BizService
/// <summary>属性情報サービス</summary>
	    public IBaseSinglePartsBizService BizService
		{
			// The label has no service of its own; it borrows the pair's service when the pair
			// implements IBaseShapeIF and yields null otherwise, which GetRectangleResizing then
			// cannot use.
			get { return ((Pair as IBaseShapeIF)!=null) ? (Pair as IBaseShapeIF).BizService : null; }
            set
            {
            }
		}	
        #endregion        

        #region Accessors:Pair

        /// <summary>シンボル（接続情報対象）</summary>
        public Node Pair
        {
            get
            {
                return m_Pair;
            }
            set
            {
                m_Pair = value;
            } // end ～ set
        }
        #endregion

        #region Accessors:GroupName

        /// <summary>グループ化名称</summary>
        public string GroupName
        {
            get { return m_GroupName; }
            set { m_GroupName = value; }
        }
        #endregion

        #region Accessors:LocalOffset
        /// <summary>固定位置オフセット</summary>
        public SizeF LocalOffset
        {
            get { return m_LocalOffset; }
            set { m_LocalOffset = value; }
        }
        #endregion

        #region Accessors:CanClone
        /// <summary>有効/無効</summary>
        public bool CanClone
        {
            get { return m_CanClone; }
            set { m_CanClone = value; }
        }
        #endregion

        #region Accessors:ShowParam
        /// <summary>有効/無効</summary>
        public bool ShowParam
        {
            get { return m_ShowParam; }
            set { m_ShowParam = value; }
        }
        #endregion        

        #region Accessors:ShowAttachErrorColor
        /// <summary>有効/無効</summary>
        public bool ShowAttachErrorColor
        {
            get { return m_ShowAttachErrorColor; }
            set { m_ShowAttachErrorColor = value; }
        }
        #endregion

        #region Accessors:IsSnapToGridForMove
        /// <summary>有効/無効</summary>
        public bool IsSnapToGridForMove
        {
            get { return m_IsSnapToGridForMove; }
            set { m_IsSnapToGridForMove = value; }
        }
        #endregion        

        #region Accessors:NeedCheckObjectCountOver
        /// <summary>有効/無効</summary>
        public bool NeedCheckObjectCountOver
        {
            get { return m_NeedCheckObjectCountOver; }
            set { m_NeedCheckObjectCountOver = value; }
        }
        #endregion

        #region Accessors:CanDisplayHighlight
        /// <summary>有効/無効</summary>
        public bool CanDisplayHighlight
        {
            get { return m_CanDisplayHighlight; }
            set { m_CanDisplayHighlight = value; }
        }
        #endregion

        #region Accessors:CanAutoConnect
        /// <summary>有効/無効</summary>
        public bool CanAutoConnect
        {
            get { return m_CanAutoConnect; }
            set { m_CanAutoConnect = value; }
        }
        #endregion

        #region Accessors:AspectRatio
        /// <summary>アスペクト比</summary>
        public AspectRatioType AspectRatio
        {
            get { return m_AspectRatio; }
            set { m_AspectRatio = value; }
        }
        #endregion

        #region Accessors:MinimumSize
        /// <summary>最小サイズ</summary>
        public SizeF MinimumSize
        {
            get { return m_MinimumSize; }
            set { m_MinimumSize = value; }
        }
        #endregion

        #region Accessors:ModelSize
        /// <summary>
        /// Size used by AdjustRectangle as the clamping area for the label.
        /// </summary>
        public SizeF ModelSize
        {
            get
            {
                // 親がいない時は（単体オブジェクトとして）初期サイズを返します
                if (Root is BaseModel)
                {
                    // Inside a BaseModel the model's logical size always wins over any value
                    // stored through the setter.
                    return (Root as BaseModel).LogicalSize;
                }
                else if (float.IsNegativeInfinity(m_ModelSize.Width) || float.IsNegativeInfinity(m_ModelSize.Height))
                {
                    // m_ModelSize still holds its negative-infinity "not set" value, so a fixed
                    // 4480 by 3200 area is returned instead.
                    float sizeWidth = 4480f;
                    float sizeHeight = 3200f;
                    return new SizeF(sizeWidth, sizeHeight);
                } 
                else
                {
                    return m_ModelSize;
                }
            }
            set
            {
                m_ModelSize = value;
            }
        }
        #endregion

        #region フィールド
        /// <summary>
        /// Not written by GetObjectData, copied by the copy constructor or read by the
        /// deserialization constructor, so clones and restored labels start with a null pair until
        /// one is assigned.
        /// </summary>
        private Node m_Pair;
        /// <summary>
        /// Distance from the pair's BasePoint to this label's pin point; the pair's own Offset is
        /// measured from the pair's PinPoint instead.
        /// </summary>
        private SizeF m_LocalOffset;
        /// <summary>
        /// These flags are only stored, copied and serialized within this class; nothing here reads
        /// them to change behaviour.
        /// </summary>
        private bool m_CanClone;
        private bool m_ShowParam;
        private bool m_ShowAttachErrorColor;
        private bool m_IsSnapToGridForMove;
        private bool m_NeedCheckObjectCountOver;
        private bool m_CanDisplayHighlight;
        private bool m_CanAutoConnect;
        private AspectRatioType m_AspectRatio;
        private SizeF m_MinimumSize;
        /// <summary>
        /// Starts as an empty string rather than null, so a new label serializes a real string.
        /// </summary>
        private string m_GroupName = string.Empty;
        /// <summary>最大サイズ</summary>
        private SizeF m_ModelSize = new SizeF(float.NegativeInfinity, float.NegativeInfinity);
        #endregion

        #region Constructors

        /// <summary>
        /// A null text throws ArgumentNullException before any base initialization takes place.
        /// </summary>
        public BaseText(string strText)
        {
            if (strText == null)
                throw new ArgumentNullException();

            // Stored in the base field directly, so the ReadOnly toggle used by SetText is not
            // needed here.
            m_strText = strText;

            // サイズを求めるのにRootオブジェクトがいないのでBoundを先に作成する
            RectangleF bounds = RectangleF.Empty;
            // An empty string gets an 8 by 8 box, which is the same default that GetStringSize
            // returns for empty input.
            if (strText != string.Empty)
                bounds.Size = GetStringSize(strText);
            else
                bounds.Size = new SizeF(8f, 8f);
            // The bounds start at (0,0) because RectangleF.Empty has a zero location.
            // InitializeLocal runs afterwards so its edit-style and font settings replace the base
            // defaults. As virtual calls in a constructor, overrides of GetStringSize and
            // InitializeLocal run before a derived constructor body.
            base.Initialize(bounds, MeasureUnits.Pixel);
            InitializeLocal();
        }

        /// <summary>
        /// Copies only the label flags on top of the base node copy. m_Pair and m_ModelSize are not
        /// copied, so a copy has no pair and uses the default model size until they are set.
        /// </summary>
        public BaseText(BaseText src)
            :
            base(src)
        {
            if (src == null)
                throw new ArgumentNullException();

            this.m_GroupName = src.m_GroupName;
            this.m_LocalOffset = src.m_LocalOffset;
            this.m_CanClone = src.m_CanClone;
            this.m_ShowParam = src.m_ShowParam;
            this.m_ShowAttachErrorColor = src.m_ShowAttachErrorColor;
            this.m_IsSnapToGridForMove = src.m_IsSnapToGridForMove;
            this.m_NeedCheckObjectCountOver = src.m_NeedCheckObjectCountOver; 
            this.m_CanDisplayHighlight = src.m_CanDisplayHighlight;
            this.m_CanAutoConnect = src.m_CanAutoConnect;
            this.m_AspectRatio = src.m_AspectRatio;
            this.m_MinimumSize = src.m_MinimumSize;
        }

        // Syncfusion.Diagram.UID.CustomDataHandlerに渡すオブジェクトはInterfaceを使用できない為（Nodeで継承）
        // BaseTextは直接継承しているのでここに記述
        protected BaseText(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Reads back exactly the entries that GetObjectData writes. If a stream lacks any of
            // these names, SerializationInfo throws, so adding an entry needs matching changes in
            // both places.
            m_GroupName = info.GetString(ENTRY_GROUPNAME);
            m_LocalOffset = (SizeF)info.GetValue(ENTRY_LOCALOFFSET, typeof(SizeF));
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

        #endregion

        #region Methods

        /// <summary>複写処理用メソッド</summary>
        public override object Clone()
        {
            // Goes through the copy constructor, so the clone carries the flags but not the Pair.
            return new BaseText(this);
        }

        // Syncfusion.Diagram.UID.CustomDataHandlerに渡すオブジェクトはInterfaceを使用できない為（Nodeで継承）
        // BaseTextは直接継承しているのでここに記述
        protected override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base node state is written first, and then one entry per label flag under the
            // ENTRY_ names.
            base.GetObjectData(info, context);
            info.AddValue(ENTRY_GROUPNAME, m_GroupName);
            info.AddValue(ENTRY_LOCALOFFSET, m_LocalOffset);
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
        #region Methods:UpdateLabelPosition

        /// <summary>ラベル位置を更新します。</summary>        
        /// <param name="reason">更新理由</param>
        public virtual void UpdateLabelPosition(LabelChangeReason reason)
        {
            // Both flags start false and are filled in only by NeedAdjustInitialize.
            bool bNeedAdjust = false;
            bool bInitializing = false;

            NeedAdjustInitialize(reason, ref bNeedAdjust, ref bInitializing);

            // A reset to the default position comes first, so a later adjustment starts from the
            // default spot; in the shown code the two flags are never both set by one call.
            if (bInitializing)
                SetLabelDefaultPosition();

            // When no adjustment is needed, an Offset-reason change inside a model still pushes
            // the label's current offset from the pair's PinPoint into the pair.
            if (bNeedAdjust)
                UpdateLabelPosition();
            else if (Root != null && Pair is IBasePartsShapeIF && reason == LabelChangeReason.Offset)
            {
                (Pair as IBasePartsShapeIF).Offset = new SizeF(PinPoint.X - Pair.PinPoint.X,
                    PinPoint.Y - Pair.PinPoint.Y);
            }
        }

        /// <summary>ラベル位置を更新します。</summary>
        public virtual void UpdateLabelPosition()
        {
            // Re-places the label at BasePoint plus LocalOffset. For example, with BasePoint
            // (100,50) and LocalOffset (10,-20) the target pin is (110,30), and nothing moves if
            // the label is already there.
            IBasePartsShapeIF part = Pair as IBasePartsShapeIF;
            if (new SizeF(PinPoint.X - part.BasePoint.X, PinPoint.Y - part.BasePoint.Y) != LocalOffset)
            {
                PointF ptNew = new PointF(part.BasePoint.X + LocalOffset.Width, part.BasePoint.Y + LocalOffset.Height);

                // SetPosition passes through AdjustRectangle, so the target may be clamped to the
                // model and LocalOffset rewritten to the clamped spot.
                SetPosition(ptNew, Size);
            }

            // パーツオフセット
            if (Root != null)
            {
                // The pair's offset is relative to Pair.PinPoint, unlike LocalOffset, so both are
                // kept in step only while the label is in a model.
                part.Offset = new SizeF(PinPoint.X - Pair.PinPoint.X, PinPoint.Y - Pair.PinPoint.Y);

                if (part is BaseOrthogonalConnector && part is IBaseConnectorIF)
                {
                    IBaseConnectorIF connector = part as IBaseConnectorIF;
                    // The connector may move the label's reference onto a different vertex, so the
                    // index is recorded before UpdateVertexIndex is called.
                    int oldVertexIndex = connector.VertexIndex;

                    (part as BaseOrthogonalConnector).UpdateVertexIndex();
                    if (oldVertexIndex != connector.VertexIndex)
                    {
                        // The index changed, so LocalOffset is recomputed against the BasePoint
                        // read now, which keeps the label where it is instead of jumping on the
                        // next update.
                        LocalOffset = new SizeF(PinPoint.X - part.BasePoint.X, PinPoint.Y - part.BasePoint.Y);
                    }
                }
            }
        }

        /// <summary>ラベル位置をラベルのデフォルトオフセットを使用した位置に更新します。</summary>
        public virtual void SetLabelDefaultPosition()
        {
            // The default offset is relative to the pair's PinPoint, not its BasePoint. Placement
            // goes through SetPosition, so it is clamped and both offsets are re-derived.
            SizeF offset = (Pair as IBasePartsShapeIF).GetLabelDefaultOffset();
            PointF ptNew = new PointF(Pair.PinPoint.X + offset.Width, Pair.PinPoint.Y + offset.Height);

            SetPosition(ptNew, Size);
        }
        #endregion

        #region Methods:SetText

        /// <summary>ラベル文字列を設定します。</summary>
        /// <param name="strText">設定する文字列。</param>
        public virtual void SetText(string strText)
        {
            // A null text throws ArgumentNullException before any change is made to size or text.
            if (strText == null)
                throw new ArgumentNullException();

            SizeF sizeFont = GetStringSize(strText);
            // Bounds are rebuilt only when the rounded measured size differs exactly from the
            // current size. GetRectangleResizing keeps the top or bottom edge fixed according to
            // the pair's label position.
            if (Size != sizeFont)
            {
                RectangleF newBound = GetRectangleResizing(sizeFont);
                AdjustRectangle(newBound);
            }
            // Text can be assigned only while the node is writable. ReadOnly is set back to true
            // afterwards whatever it was before.
            this.ReadOnly = false;
            Text = strText;
            this.ReadOnly = true;
        }

        // 位置指定ver
        public virtual void SetText(string strText, SizeF offset)
        {
            // Places the label centre at Pair.PinPoint plus offset. For example, pair pin
            // (200,100), offset (0,30) and measured size (48,16) give X 176 and Y 122, so the
            // centre is (200,130).
            if (strText == null)
                throw new ArgumentNullException();

            SizeF sizeFont = GetStringSize(strText);
            IBasePartsShapeIF baseObj = Pair as IBasePartsShapeIF;
            // Only the size of this rectangle survives, because X and Y are overwritten below; the
            // call still needs the pair's BizService.
            RectangleF newBound = GetRectangleResizing(sizeFont);

            newBound.X = Pair.PinPoint.X + offset.Width - sizeFont.Width / 2;
            newBound.Y = Pair.PinPoint.Y + offset.Height - sizeFont.Height / 2;

            AdjustRectangle(newBound);

            // Runs after any clamping, so the pair records where the label actually ended up;
            // unlike AdjustLocalOffset, this write does not depend on Root.
            baseObj.Offset = new SizeF(PinPoint.X - Pair.PinPoint.X, PinPoint.Y - Pair.PinPoint.Y);

            this.ReadOnly = false;
            Text = strText;
            this.ReadOnly = true;
        }

        #endregion

        #region Methods:AdjustRectangle

        /// <summary>描画範囲を着目しモデルの外に出た時矩形を調整します。</summary>
        /// <param name="newBound">調整する矩形</param>
        public virtual void AdjustRectangle(RectangleF newBound)
        {
            // A negative width or height throws ArgumentOutOfRangeException, while zero is
            // accepted.
            if (newBound.Width < 0 || newBound.Height < 0)
                throw new ArgumentOutOfRangeException();

            PointF newPinPoint = PinPoint;
            float modelWitdh = ModelSize.Width;
            float modelHeight = ModelSize.Height;

            bool bChanged = false;

            // Compares the requested centre with the current pin before clamping. A requested move
            // therefore counts as a change even if clamping brings the centre back.
            if (newPinPoint.X != newBound.X + newBound.Width / 2
                || newPinPoint.Y != newBound.Y + newBound.Height / 2)
            {
                //ピンポイントを直接移動したことにより、オフセット値に変化が生じる
                bChanged = true;
            }
            // Clamps vertically: a top above 0 snaps to 0, otherwise an overflowing bottom is
            // pulled inside and truncated to an integer. For example, with model height 3200, Y
            // 3190 and height 16, the bottom is 3206 and Y becomes 3184.
            if (newBound.Top < 0)
                newBound.Y = 0;
            else if (newBound.Bottom > modelHeight)
                newBound.Y = (int)(modelHeight - newBound.Height);

            // The same clamping horizontally against the model width.
            if (newBound.Left < 0)
                newBound.X = 0;
            else if (newBound.Right > modelWitdh)
                newBound.X = (int)(modelWitdh - newBound.Width);

            // The pin point moves to the centre of the clamped bounds only when it differs. This
            // goes through the SetPinPoint override below, which may also update the pair during a
            // move.
            if (newPinPoint.X != newBound.X + newBound.Width / 2
                 || newPinPoint.Y != newBound.Y + newBound.Height / 2)
            {
                newPinPoint.X = newBound.X + newBound.Width / 2;
                newPinPoint.Y = newBound.Y + newBound.Height / 2;

                SetPinPoint(newPinPoint, MeasureUnits.Pixel);
                bChanged = true;
            }

            // InitializeLocal locks width and height changes, so they are unlocked only for this
            // assignment and locked again right after.
            if (Size.Width != newBound.Width || Size.Height != newBound.Height)
            {
                EditStyle.AllowChangeHeight = true;
                EditStyle.AllowChangeWidth = true;
                Size = new SizeF(newBound.Width, newBound.Height);
                EditStyle.AllowChangeHeight = false;
                EditStyle.AllowChangeWidth = false;

                bChanged = true;
            }

            // Any move or resize re-derives LocalOffset and the pair's offset and raises
            // PinpointChanged.
            if (bChanged)
                AdjustLocalOffset();
        }

        #endregion

        #region Methods:SetPinPoint
        /// <summary>
        /// Extra work is done only when the label itself is dragged alone (Move), it has a pair,
        /// and the point really changes; every other case only calls the base.
        /// </summary>
        protected override void SetPinPoint(PointF ptValue, MeasureUnits unit)
        {
            NodeChangeType type = GetChangingType();

            if (Pair == null || type != NodeChangeType.Move
                || ptValue == PinPoint)		// pinPoint = ptValue の場合はPairもMoveしない
            {
                base.SetPinPoint(ptValue, unit);
                return;
            }

            // The pair's offset is written before the base move so that moving the label does not
            // make the pair recompute its own movement. The old pin is kept so that offsets are
            // recomputed only when the base actually moved the label.
            PointF oldPinPoint = PinPoint;

            // ラベルをドラッグしても、部品の移動量を再計算しない様に先にOffsetを、更新しておく
            if (Root != null && Pair != null)
            {
                (Pair as IBasePartsShapeIF).Offset = new SizeF(ptValue.X - Pair.PinPoint.X, ptValue.Y - Pair.PinPoint.Y);
            }

            // 親ClassのMoveの処理を必ず行う
            base.SetPinPoint(ptValue, unit);
            
            // SyncFusion BUG?
            // selection handleを移動中など終了するときにDrawTextが二回呼ばれるり
            // （PaintIncrementでSetPinPointが呼ばれるため）
            // InvalidateNode等で回避できるタイミングがつかめなかったので
            // ここでLocalOffsetを二回更新されない様に、判定しています
            if (PinPoint != oldPinPoint)
                AdjustLocalOffset();
        }

        #endregion

        #region Methods:OnParentChanged

        /// <summary>
        /// When the label has both a pair and a model, a pair offset of negative infinity in either
        /// dimension counts as unset, and the label is moved to the default position.
        /// </summary>
        protected override void OnParentChanged()
        {
            base.OnParentChanged();

            // Rootが有り部品のオフセットを取得し初期値（NegativeInfinity）なら初期座標に配置しなおす。
            // 保存データから復元した際とQST作成時に誤って作成してしまったデータの修正。
            if (Pair != null && Root != null)
            {
                SizeF offset = (Pair as IBasePartsShapeIF).Offset;
                if (float.IsNegativeInfinity(offset.Width) || float.IsNegativeInfinity(offset.Height))
                {
                    SetLabelDefaultPosition();
                }
            }
        }
        #endregion

        #region Methods:DrawInterior
        /// <summary>
        /// The font size is converted to pixels and scaled by the page scale, and the text is drawn
        /// only when at least 1 pixel results. For example, 8 pixels at scale 0.1 gives 0.8 and is
        /// skipped, while at 0.125 it gives 1 and is drawn.
        /// </summary>
        protected override void DrawInterior(Graphics gfx)
        {
            if (MeasureUnitsConverter.ToPixelX(FontStyle.Size, FontStyle.Unit) * gfx.PageScale >= 1f)
                base.DrawInterior(gfx);
        }
        #endregion


        #region ローカルメソッド
        #region Methods:メソッド


        /// <summary>ラベル初期設定</summary>        
        protected virtual void InitializeLocal()
        {
            // Hides the pin point and rotation handle and locks resizing, so the size changes only
            // through AdjustRectangle. The transparent line colour hides the outline.
            EnableCentralPort = false;
            EditStyle.HidePinPoint = true;
            EditStyle.HideRotationHandle = true;
            EditStyle.AllowChangeHeight = false;
            EditStyle.AllowChangeWidth = false;

            LineStyle.LineColor = Color.Transparent;
            VerticalAlignment = StringAlignment.Center;

            FontStyle.Size = 8f;
        }


        /// <summary>BasePointを基準に座位置を計算し、移動する場合に使用します。</summary>        
		/// <param name="pinpoint">中心座標</param>
        /// <param name="size">サイズ</param>
        protected virtual void SetPosition(PointF pinpoint, SizeF size)
        {
            // Builds bounds centred on the point. For example, centre (110,30) with size (48,16)
            // gives the rectangle (86,22,48,16), which is then clamped by AdjustRectangle.
            RectangleF newBounds = new RectangleF(pinpoint.X - size.Width / 2, pinpoint.Y - size.Height / 2, size.Width, size.Height);

            AdjustRectangle(newBounds);
        }

        /// <summary>文字列を書いた時のサイズを求める。</summary>        
		/// <param name="strText">文字列</param>
        /// <returns>文字列描画した時のサイズ</returns>
        protected virtual SizeF GetStringSize(string strText)
        {
            // Empty text keeps the 8 by 8 default without measuring.
            SizeF sizeRet = new SizeF(8f, 8f);
            if (strText != string.Empty)
            {
                // 文字列幅計測に使用する、フォント情報。
                System.Drawing.Font fontBeMeasured = new Font(FontStyle.Family, FontStyle.Size);

                // 文字列の幅を計測するために、GDI+描画変数。
                Bitmap bmpTemp = new Bitmap(1, 1);
                // A 1 by 1 bitmap only supplies a Graphics for measuring; both are disposed after
                // measuring.
                Graphics gfx = Graphics.FromImage(bmpTemp);
                StringFormat fmt = StringFormat.GenericDefault;
                // Trailing spaces are included so that text ending in blanks still gets width for
                // them.
                fmt.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
                // 文字列の幅を計測する。
                sizeRet = gfx.MeasureString(strText, fontBeMeasured, PointF.Empty, fmt);

                // GDI+のGraphics変数を解放する。
                gfx.Dispose();

                // GDI+の仮想Bitmapを解放する。          
                bmpTemp.Dispose();

                // Rounds each dimension up and always adds one step of 8, even on an exact
                // multiple. For example, a width of 37.3 becomes 40, and a width of exactly 40
                // becomes 48.
                float tempFloat = sizeRet.Width / 8f;
                tempFloat = (int)tempFloat + 1;
                sizeRet.Width = tempFloat * 8f;

                tempFloat = sizeRet.Height / 8f;
                tempFloat = (int)tempFloat + 1;
                sizeRet.Height = tempFloat * 8f;
            }
            return sizeRet;
        }

        #region Methods:GetChangingType

        /// <summary>現在の状況からの変更のタイプを求めます。</summary>
        /// <returns>指定した変更の状態</returns>
        protected virtual NodeChangeType GetChangingType()
        {
            // The result stays None unless the pair is an IBasePartsShapeIF and the root is a
            // BaseModel with a diagram and a controller.
            NodeChangeType changeType = NodeChangeType.None;

            BaseModel baseModel = Root as BaseModel;
            if ((Pair is IBasePartsShapeIF) && baseModel != null && baseModel.DiagramIF != null && baseModel.DiagramIF.Controller != null)
            {
                // While dragging, only TempNodeCollection decides the result (DrawNode or None),
                // and the active tool is never checked.
                if (baseModel.DiagramIF.IsDragging)
                {
                    // ドラッグ中にPairで^マクロ実行のチェック        
                    BaseModel tempModel = Root as BaseModel;
                    // An empty temporary collection leaves None.
                    if (tempModel != null && tempModel.TempNodeCollection.Count >= 1)
                    {
                        // マクロ実行でドラッグした場合、マクロ実行したオブジェクトはMoveTool内のMovingNodeCollectionに含まれない
                        // そのため、ドラッグ中ならTempNodeCollectionを参照する
                        if (tempModel.TempNodeCollection.Contains(Pair))
                        {
                            changeType = NodeChangeType.DrawNode;
                        }
                        else
                        {
                            // 接続線ドラッグ時でもPosition変更が通過するため
                            ConnectorBase connector = Pair as ConnectorBase;
                            // For a connector pair, the label counts as being drawn when either of
                            // its end nodes is in the temporary collection.
                            if (connector != null)
                            {
                                Syncfusion.Windows.Forms.Diagram.Node startNode = connector.FromNode as Node;
                                Syncfusion.Windows.Forms.Diagram.Node endNode = connector.ToNode as Node;

                                if (tempModel.TempNodeCollection.Contains(startNode) || tempModel.TempNodeCollection.Contains(endNode))
                                {
                                    changeType = NodeChangeType.DrawNode;
                                }
                            }
                        }
                    }

                    return changeType;
                }

                Tool curTool = baseModel.DiagramIF.Controller.ActiveTool;
                // With MoveTool, the label itself being moved gives Move when it is the only node
                // and GroupMove when there are more.
                if (curTool is MoveTool)
                {
                    NodeCollection nodesToMove = (curTool as MoveTool).NodesToMove;
                    if (nodesToMove.Contains(this as Node))
                    {
                        if (nodesToMove.Count == 1)
                            changeType = NodeChangeType.Move;
                        else if (nodesToMove.Count > 1)
                            changeType = NodeChangeType.GroupMove;
                    }
                    else if (nodesToMove.Contains(Pair))
                    {
                        // The pair is moved while the label is not, so the label follows as an
                        // attached change.
                        changeType = NodeChangeType.Attached;
                    }
                    else
                    {
                        ConnectorBase connector = Pair as ConnectorBase;
                        if (connector != null)
                        {
                            Syncfusion.Windows.Forms.Diagram.Node startNode = connector.FromNode as Node;
                            Syncfusion.Windows.Forms.Diagram.Node endNode = connector.ToNode as Node;
                            //EnableGroup又はComment分割対応
                            //グループの場合はグーループの要素を確認
                            Syncfusion.Windows.Forms.Diagram.Node startGroupNode = null;
                            Syncfusion.Windows.Forms.Diagram.Node endGroupNode = null;
                            // A connector end inside a BaseGroup is checked through its group node
                            // as well, because moving the group moves the end.
                            if (startNode != null && startNode.Parent is BaseGroup)
                            {
                                startGroupNode = startNode.Parent as Syncfusion.Windows.Forms.Diagram.Node;
                            }
                            if (endNode != null && endNode.Parent is BaseGroup)
                            {
                                endGroupNode = endNode.Parent as Syncfusion.Windows.Forms.Diagram.Node;
                            }
                            if (nodesToMove.Contains(startNode) || nodesToMove.Contains(endNode)
                                || nodesToMove.Contains(startGroupNode) || nodesToMove.Contains(endGroupNode))
                            {
                                changeType = NodeChangeType.AttachGroup;
                            }
                        }
                    }
                }
                else if (curTool is ResizeTool)
                {
                    // The remaining tools map one to one: ResizeTool gives Resize, HandleMoveTool
                    // gives Handle, LineSegmentTool gives Delete, and the orthogonal or line
                    // connector tools give DrawNode.
                    changeType = NodeChangeType.Resize;
                }
                else if (curTool is HandleMoveTool)
                {
                    changeType = NodeChangeType.Handle;
                }
                else if (curTool is LineSegmentTool)
                {
                    changeType = NodeChangeType.Delete;
                }
                else if ((curTool is OrthogonalConnectorTool) || (curTool is LineConnectorTool))
                {
                    changeType = NodeChangeType.DrawNode;
                }
            }
            return changeType;
        }
        #endregion

        protected virtual void AdjustLocalOffset()
        {
            // Needs a pair implementing IBasePartsShapeIF.
            IBasePartsShapeIF part = Pair as IBasePartsShapeIF;
            // The event fires before LocalOffset is recomputed, so handlers see the new PinPoint
            // but the previous LocalOffset.
            if (PinpointChanged != null) PinpointChanged(this, EventArgs.Empty);
            LocalOffset = new SizeF(PinPoint.X - part.BasePoint.X, PinPoint.Y - part.BasePoint.Y);

            // The pair's offset is updated only while the label is in a model.
            if (Root != null)
            {
                part.Offset = new SizeF(PinPoint.X - Pair.PinPoint.X, PinPoint.Y - Pair.PinPoint.Y);
            }
        }

        /// <summary>リサイズ用矩形取得</summary>        
        protected virtual RectangleF GetRectangleResizing(SizeF size)
        {
            // The left edge always stays fixed. Top positions keep the top edge, and bottom
            // positions keep the bottom edge so the text grows upward. For example, a bottom at
            // 120 with a new height of 24 gives a top of 96.
            RectangleF newBounds = new RectangleF();
            PointF location = new PointF();
            // A LabelPosition value outside these four cases leaves the location at (0,0).
            switch (BizService.LabelPosition)
            {
                case LabelBaseType.TopLeft:
                    location = new PointF(BoundingRect.Left, BoundingRect.Top);
                    break;
                case LabelBaseType.TopRight:
                    location = new PointF(BoundingRect.Left, BoundingRect.Top);
                    break;
                case LabelBaseType.BottomLeft:
                    location = new PointF(BoundingRect.Left, BoundingRect.Bottom - size.Height);
                    break;
                case LabelBaseType.BottomRight:
                    location = new PointF(BoundingRect.Left, BoundingRect.Bottom - size.Height);
                    break;
            }

            newBounds = new RectangleF(location, size);    

            return newBounds;
        }

        /// <summary>見直し、初期化まで行う。<para></para>
        /// このオブジェクト確定ではPairは確定しているが、坐標軸が異なる。<para></para>
        /// 逆に移動させず移動させないと座標軸は同じだが、Pairが確定していない。<para></para>
        /// 座標軸がずれてないか確認しながら移動する</summary>        
        protected virtual void NeedAdjustInitialize(LabelChangeReason reason, ref bool bNeedAdjust, ref bool bInitializing)
        {
            // Maps the current change type and the reason to the two flags. For example, a lone
            // Move with a connector pair and reason Offset sets bNeedAdjust.
            NodeChangeType type = GetChangingType();

            switch (type)
            {
                case NodeChangeType.Attached:
                case NodeChangeType.Handle:
                    bNeedAdjust = true;
                    break;
                case NodeChangeType.Resize:
                    // A font-size change during a resize always re-places the label, and connector
                    // pairs also do so for Offset or Initialize. The bInitializing value read here
                    // is the caller's input, which UpdateLabelPosition passes as false.
                    if (reason == LabelChangeReason.FontSize)
                        bNeedAdjust = true;
                    else if (!bInitializing && Pair is IBaseConnectorIF
                        && (reason == LabelChangeReason.Offset || reason == LabelChangeReason.Initialize))
                        bNeedAdjust = true;
                    break;
                case NodeChangeType.AttachGroup:
                    if (reason == LabelChangeReason.Offset || reason == LabelChangeReason.Initialize)
                        bNeedAdjust = true;
                    break;
                case NodeChangeType.DrawNode:
                    // A node being drawn gets the default position instead of an adjustment.
                    bInitializing = true;
                    break;

                case NodeChangeType.None:
                case NodeChangeType.Move:
                case NodeChangeType.GroupMove:
                case NodeChangeType.Delete:
                    // Delete shares this case but is excluded here, so it never sets a flag. Only
                    // connector pairs with an Offset or Initialize reason are adjusted.
                    if (!bNeedAdjust && !bInitializing && type != NodeChangeType.Delete)
                    {
                        if (Pair is IBaseConnectorIF)
                        {
                            if (reason == LabelChangeReason.Offset || reason == LabelChangeReason.Initialize)
                                bNeedAdjust = true;
                        }

                    }
                    break;
                default:
                    // A change type not handled above throws, so any new NodeChangeType needs its
                    // own case here.
                    throw new InvalidOperationException();
            }
        }
        #endregion
        #endregion

        #endregion

    }
}
