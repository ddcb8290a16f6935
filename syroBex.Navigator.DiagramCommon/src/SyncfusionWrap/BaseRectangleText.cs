/*
 * A rectangular text node for a Syncfusion diagram, built on TextNode, that keeps its own
 * rectangle GraphicsPath, a business service object and a set of behaviour flags. The path is
 * built from the bounds in the text constructor, cloned from the source in the copy constructor,
 * or rebuilt from stored points and type bytes on deserialization, and each constructor then calls
 * UpdateBoundingRectangle, which does nothing while the path is still null. The business service
 * is cloned or deserialized and then pointed back at this node through ShapeNode. GetObjectData
 * and the serialization constructor read and write the same ENTRY_ keys, so the two must change
 * together. Drawing fills the background, then renders the text as a bitmap with the page scale
 * reset to 1.
 */
using System;
using System.Runtime.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;

using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap {

    /// <summary>
    ///     基本のRectangleText
    /// </summary>
    [Serializable()]
    public class BaseRectangleText : TextNode, IBaseShapeIF {

        //-------------------------------
        // メンバ変数
        //-------------------------------

        /// <summary>ビジネスサービスクラスの参照</summary>
        private IBaseSinglePartsBizService m_BizService;

        /// <summary>図形を構成するパスクラスの参照</summary>
        private GraphicsPath m_gpPath;
        /// <summary>図形を構成する座標情報の保持</summary>
        private PointF[] m_pathPoints;

        /// <summary>クローン生成可否</summary>
        private bool m_CanClone;
        /// <summary>帳票印刷パラメータ表示プロパティ</summary>
        /// <remarks>構造物パーツのみ以下の処理を行ない、基本パーツは変更なし</remarks>
        private bool m_ShowParam;

        /// <summary>接続エラー色表示プロパティ</summary>
        private bool m_ShowAttachErrorColor;
        /// <summary>グリッドにスナップさせる設定を持つかどうか</summary>
        private bool m_IsSnapToGridForMove;
        /// <summary>接続位置数オーバーチェック有無</summary>
        /// <remarks>テキストパーツ：false／それ以外：true</remarks>
        private bool m_NeedCheckObjectCountOver;
        /// <summary>強調ハイライトの可否設定</summary>
        private bool m_CanDisplayHighlight;
        /// <summary>オートコネクト機能の可否設定</summary>
        private bool m_CanAutoConnect;
        /// <summary>リサイズする際のアスペクト比設定</summary>
        private AspectRatioType m_AspectRatio;
        /// <summary>最小化時のサイズの設定</summary>
        private SizeF m_MinimumSize;

        //-------------------------------
        // プロパティ
        //-------------------------------

        /// <summary>クローン生成可否を取得／設定します</summary>
        public bool CanClone {
            get { return m_CanClone; }
            set { m_CanClone = value; }
        }
        /// <summary>帳票印刷パラメータ表示プロパティを取得／設定します</summary>
        /// <remarks>構造物パーツのみ以下の処理を行ない、基本パーツは変更なし</remarks>
        public bool ShowParam {
            get { return m_ShowParam; }
            set { m_ShowParam = value; }
        }
        /// <summary>接続エラー色表示プロパティを取得／設定します</summary>
        public bool ShowAttachErrorColor {
            get { return m_ShowAttachErrorColor; }
            set { m_ShowAttachErrorColor = value; }
        }
        /// <summary>グリッドにスナップさせる設定を持つかどうか</summary>
        public bool IsSnapToGridForMove {
            get { return m_IsSnapToGridForMove; }
            set { m_IsSnapToGridForMove = value; }
        }
        /// <summary>接続位置数オーバーチェック有無を取得／設定します</summary>
        /// <remarks>テキストパーツ：false／それ以外：true</remarks>
        public bool NeedCheckObjectCountOver {
            get { return m_NeedCheckObjectCountOver; }
            set { m_NeedCheckObjectCountOver = value; }
        }
        /// <summary>強調ハイライトの可否設定を取得／設定します</summary>
        public bool CanDisplayHighlight {
            get { return m_CanDisplayHighlight; }
            set { m_CanDisplayHighlight = value; }
        }
        /// <summary>オートコネクト機能の可否設定を取得／設定します</summary>
        public bool CanAutoConnect {
            get { return m_CanAutoConnect; }
            set { m_CanAutoConnect = value; }
        }
        /// <summary>リサイズする際のアスペクト比設定を取得／設定します</summary>
        public AspectRatioType AspectRatio {
            get { return m_AspectRatio; }
            set { m_AspectRatio = value; }
        }
        /// <summary>最小化時のサイズの設定を取得／設定します</summary>
        public SizeF MinimumSize {
            get { return m_MinimumSize; }
            set { m_MinimumSize = value; }
        }
        /// <summary>ビジネスサービスクラスを参照を取得／設定します</summary>
        public IBaseSinglePartsBizService BizService {
            get { return m_BizService; }
            set { m_BizService = value; }
        }
        /// <summary>図形を構成する座標情報を取得／設定します</summary>
        public PointF[] PathPoints {
            get {
                return m_pathPoints;
            }
            set {
                // The comparison is by array reference, so a different array with the same
                // contents still replaces the stored one.
                if (m_pathPoints != value) {
                    m_pathPoints = value;
                }
            }
        }
        /// <summary>論理的なグラフィックスパスを取得します</summary>
        protected override GraphicsPath LogicalGraphicsPath {
            // This is the path built by CreateGraphicsPath, cloned or deserialized in the
            // constructors; it is null until one of them sets it.
            get { return m_gpPath; }
        }

        //-------------------------------
        // コンストラクタ
        //-------------------------------

        /// <summary>ノードに描画するテキストと描画する矩形サイズを指定して、<see cref="BaseRectangleText"/> クラスの新しいインスタンスを初期化します。</summary>
        /// <param name="text">テキスト</param>
        /// <param name="rcBounds">描画する矩形サイズ</param>
        /// <exception cref="ArgumentNullException">指定されたテキストが<c>null</c>の場合。</exception>
        /// <exception cref="ArgumentOutOfRangeException">矩形サイズが負の場合。</exception>
        public BaseRectangleText(string text, RectangleF rcBounds) {
            if (text == null) {
                throw new ArgumentNullException();
            }
            // Only negative sizes are rejected; a zero width or height is accepted and produces a
            // degenerate rectangle path.
            if (rcBounds.Width < 0 || rcBounds.Height < 0) {
                throw new ArgumentOutOfRangeException();
            }
            // The path and bounds are set up before the text is assigned.
            InitializeRectangle(rcBounds);

            // 表示テキストを設定
            this.m_strText = text;
        }

        /// <summary>指定された <see cref="BaseRectangleText"/> のコピーを使用して、 <see cref="BaseRectangleText "/>クラスの新しいインスタンスを初期化します。</summary>
        /// <param name="src">既存のノードを表す <see cref="BaseRectangleText"/></param>
        public BaseRectangleText(BaseRectangleText src)
            : base((TextNode)src) {

            // A source without a business service is rejected because the clone below needs one.
            if (src == null || src.m_BizService == null) {
                throw new ArgumentNullException();
            }

            // ビジネスサービスのクローン
            ICloneable cBizService = src.m_BizService as ICloneable;
            // The service is cloned rather than shared, so the copy and the source do not edit one
            // service.
            m_BizService = cBizService.Clone() as IBaseSinglePartsBizService;

            // 図形情報は親クラス参照のためここで再取得
            m_BizService.ShapeNode = this;

            // The path is cloned so the new node never shares a GraphicsPath object with the
            // source.
            m_gpPath = (GraphicsPath)src.m_gpPath.Clone();
            // The points are read through the inherited GraphicsPath property once the cloned path
            // is in place.
            m_pathPoints = this.GraphicsPath.PathPoints;
            // m_gpPath is set by now, so the guard in UpdateBoundingRectangle lets the base update
            // run.
            UpdateBoundingRectangle();

            // クローン生成可否
            m_CanClone = src.m_CanClone;
            // 帳票印刷パラメータ表示プロパティ
            m_ShowParam = src.m_ShowParam;
            // 接続エラー点が存在する場合にワーニング点を表示するか
            m_ShowAttachErrorColor = src.m_ShowAttachErrorColor;
            // グリッドにスナップさせる設定を持つかどうか
            m_IsSnapToGridForMove = src.m_IsSnapToGridForMove;
            // 接続位置数オーバーチェック有無
            m_NeedCheckObjectCountOver = src.m_NeedCheckObjectCountOver;
            // 強調ハイライトの可否設定
            m_CanDisplayHighlight = src.m_CanDisplayHighlight;
            // オートコネクト機能の可否設定
            m_CanAutoConnect = src.m_CanAutoConnect;
            // リサイズする際のアスペクト比設定
            m_AspectRatio = src.m_AspectRatio;
            // 最小化時のサイズの設定
            m_MinimumSize = src.m_MinimumSize;
        }


        /// <summary>指定されたシリアル化情報とコンテキストを使用して、<see cref="BaseRectangleText"/>クラスの新しいインスタンスを初期化します。</summary>
        /// <param name="info">
        ///    例外のスローに関する情報を保持する<see cref="SerializationInfo" />
        /// </param>
        /// <param name="context">コンテキスト情報</param>
        protected BaseRectangleText(SerializationInfo info, StreamingContext context)
            : base(info, context) {

            // The service is restored first and re-linked to this node, just as in the copy
            // constructor.
            m_BizService = (IBaseSinglePartsBizService)info.GetValue(ENTRY_BIZSERVICE, typeof(IBaseSinglePartsBizService));
            m_BizService.ShapeNode = this;

            PointF[] pathPoints = ((PointF[])info.GetValue(ENTRY_PATHPOINTS, typeof(PointF[])));
            byte[] pathTypes = ((byte[])info.GetValue(ENTRY_PATHTYPES, typeof(byte[])));
            // The points and type bytes come from the same path in GetObjectData, so the two
            // arrays have matching lengths.
            m_gpPath = new GraphicsPath(pathPoints, pathTypes);
            // This goes through the PathPoints setter rather than the field.
            this.PathPoints = this.GraphicsPath.PathPoints;

            UpdateBoundingRectangle();

            // クローン生成可否
            m_CanClone = info.GetBoolean(ENTRY_CANCLONE);
            // 帳票印刷パラメータ表示プロパティ
            m_ShowParam = info.GetBoolean(ENTRY_SHOWPARAM);
            // 接続エラー点が存在する場合にワーニング点を表示するか
            m_ShowAttachErrorColor = info.GetBoolean(ENTRY_SHOWATTACHERRORCOLOR);
            // グリッドにスナップさせる設定を持つかどうか
            m_IsSnapToGridForMove = info.GetBoolean(ENTRY_ISSNAPTOGRIDFORMOVE);
            // 接続位置数オーバーチェック有無
            m_NeedCheckObjectCountOver = info.GetBoolean(ENTRY_NEEDCHECKOBJECTCOUNTOVER);
            // 強調ハイライトの可否設定
            m_CanDisplayHighlight = info.GetBoolean(ENTRY_CANDISPLAYHIGHLIGHT);
            // オートコネクト機能の可否設定
            m_CanAutoConnect = info.GetBoolean(ENTRY_CANAUTOCONNECT);
            // リサイズする際のアスペクト比設定
            m_AspectRatio = (AspectRatioType)info.GetValue(ENTRY_ASPECTRATIO, typeof(AspectRatioType));
            // 最小化時のサイズの設定
            m_MinimumSize = (SizeF)info.GetValue(ENTRY_MINIMUMSIZE, typeof(SizeF));
        }

        #region serialization
        /// <summary>
        /// These keys are shared by GetObjectData and the serialization constructor; renaming one
        /// makes data saved under the old key unreadable.
        /// </summary>
        private const string ENTRY_BIZSERVICE = "BizService";
        private const string ENTRY_PATHPOINTS = "pathPoints";
        private const string ENTRY_PATHTYPES = "pathTypes";
        private const string ENTRY_CANCLONE = "CanClone";
        private const string ENTRY_SHOWPARAM = "ShowParam";
        private const string ENTRY_SHOWATTACHERRORCOLOR = "ShowAttachErrorColor";
        private const string ENTRY_ISSNAPTOGRIDFORMOVE = "IsSnapToGridForMove";
        private const string ENTRY_NEEDCHECKOBJECTCOUNTOVER = "NeedCheckObjectCountOver";
        private const string ENTRY_CANDISPLAYHIGHLIGHT = "CanDisplayHighlight";
        private const string ENTRY_CANAUTOCONNECT = "CanAutoConnect";
        private const string ENTRY_ASPECTRATIO = "AspectRatio";
        private const string ENTRY_MINIMUMSIZE = "MinimumSize";
        #endregion serialization

        //-------------------------------
        // メソッド
        //-------------------------------

        /// <summary>ノードの複製を作成します。</summary>
        /// <returns>
        ///     複製されたノード
        /// </returns>
        public override object Clone() {
            // Cloning goes through the copy constructor, so it throws if BizService is null.
            return new BaseRectangleText(this);
        }

        /// <summary>テキストノードのインスタンスをシリアル化するときに必要なデータをシリアル化します。</summary>
        /// <param name="info">
        /// <see cref="TextNode"/> のインスタンスの値を保存するために必要な情報を取り出します
        /// </param>
        /// <param name="context">要求されたシリアル化の遺伝的ストリーミング コンテキスト</param>
        protected override void GetObjectData(SerializationInfo info, StreamingContext context) {
            // Base data is written first; values are read back by key, so the order of the
            // AddValue calls below does not matter.
            base.GetObjectData(info, context);
            info.AddValue(ENTRY_BIZSERVICE, m_BizService);
            // The path is stored as two arrays, points and type bytes, and the serialization
            // constructor rebuilds it from this pair.
            info.AddValue(ENTRY_PATHPOINTS, m_gpPath.PathPoints);
            info.AddValue(ENTRY_PATHTYPES, m_gpPath.PathTypes);

            // クローン生成可否
            info.AddValue(ENTRY_CANCLONE, m_CanClone);
            // 帳票印刷パラメータ表示プロパティ
            info.AddValue(ENTRY_SHOWPARAM, m_ShowParam);
            // 接続エラー点が存在する場合にワーニング点を表示するか
            info.AddValue(ENTRY_SHOWATTACHERRORCOLOR, m_ShowAttachErrorColor);
            // グリッドにスナップさせる設定を持つかどうか
            info.AddValue(ENTRY_ISSNAPTOGRIDFORMOVE, m_IsSnapToGridForMove);
            // 接続位置数オーバーチェック有無
            info.AddValue(ENTRY_NEEDCHECKOBJECTCOUNTOVER, m_NeedCheckObjectCountOver);
            // 強調ハイライトの可否設定
            info.AddValue(ENTRY_CANDISPLAYHIGHLIGHT, m_CanDisplayHighlight);
            // オートコネクト機能の可否設定
            info.AddValue(ENTRY_CANAUTOCONNECT, m_CanAutoConnect);
            // リサイズする際のアスペクト比設定
            info.AddValue(ENTRY_ASPECTRATIO, m_AspectRatio);
            // 最小化時のサイズの設定
            info.AddValue(ENTRY_MINIMUMSIZE, m_MinimumSize);
        }

        /// <summary>ノードを一意に定義する領域を塗りつぶしします</summary>
        /// <param name="gfx">描画面を作成するGraphicsオブジェクト</param>
        protected override void DrawInterior(Graphics gfx) {
            // デバイスに依存するフォントサイズを取得する
            float pixelFontSize = MeasureUnitsConverter.ToPixelX(FontStyle.Size, FontStyle.Unit);
            // This gives the font height in device pixels at the current zoom; for example an
            // 8-pixel font at PageScale 0.1 becomes 0.8, and the check below then skips the text
            // and draws only the background.
            pixelFontSize *= gfx.PageScale;

            // 背景の描画
            RectangleF rcBounds = new RectangleF(PointF.Empty, this.BoundsInfo.GetSize(MeasureUnits.Pixel));
            // The brush is created for this node's pixel bounds and disposed as soon as the fill
            // is done.
            using (Brush brush = this.BackgroundStyle.CreateBrush(gfx, rcBounds)) {
                gfx.FillRectangle(brush, rcBounds.Left, rcBounds.Top, rcBounds.Width, rcBounds.Height);
            }

            //テキストの描画
            if (this.Text != string.Empty && pixelFontSize >= 1.0f) {
                //情報枠の領域
                SizeF sizeOfBounds = MeasureUnitsConverter.ToPixels(this.Size, this.MeasurementUnit);
                float pageScale = gfx.PageScale;
                // The scaled line width is rounded up, so a width of 1.5 at scale 2 gives 3.
                float lineWidth = (float)Math.Ceiling(this.LineStyle.LineWidth * pageScale);
                // The text area is the scaled size minus the border on both sides; a
                // 100-pixel-wide node at scale 2 with lineWidth 3 gets a client width of 200 - 6 =
                // 194.
                RectangleF rcClient = new RectangleF(0,
                                                     0,
                                                     sizeOfBounds.Width * pageScale - lineWidth * 2,
                                                     sizeOfBounds.Height * pageScale - lineWidth * 2);
                // Sizes are truncated to int, so any side under one pixel stops the text drawing;
                // this return comes before Save, so there is no state to restore.
                if ((int)rcClient.Width <= 0 || (int)rcClient.Height <= 0) {
                    return;
                }

                // 座標情報の保存
                GraphicsState gs = gfx.Save();

                // Graphicsオブジェクトの移動量を求める
                float offsetX = gfx.Transform.OffsetX;
                float offsetY = gfx.Transform.OffsetY;
                // With PageScale reset to 1 the offset already in the transform is no longer
                // scaled, so for a translation-only transform adding offset*(scale-1) moves the
                // origin back to offset*scale, and lineWidth steps inside the border; offset 50 at
                // scale 2 with lineWidth 3 gives 53, placing the origin at 103.
                float offsetPlusX = (float)Math.Ceiling(offsetX * (pageScale - 1)) + lineWidth;
                float offsetPlusY = (float)Math.Ceiling(offsetY * (pageScale - 1)) + lineWidth;

                // Graphicsオブジェクトの座標変換
                gfx.PageScale = 1.0f;
                // The bitmap is already rendered at pageScale, so drawing it at PageScale 1 keeps
                // it from being scaled a second time.
                gfx.TranslateTransform(offsetPlusX, offsetPlusY);

                // 描画するテキストをビットマップとして作成し、描画する
                Image image = BaseHandleRenderer.RenderTextToBitmap(rcClient, pageScale, this);
                // RenderTextToBitmap can return null, in which case nothing is drawn, but the
                // saved state is still restored.
                if (image != null) {
                    gfx.DrawImage(image, Point.Empty);
                    // The bitmap is made for each draw and disposed straight away.
                    image.Dispose();
                    image = null;
                }

                // 座標情報の復帰
                gfx.Restore(gs);
            }
        }

        /// <summary>領域を更新します。</summary>
        protected override void UpdateBoundingRectangle() {
            // While m_gpPath is null the base update is skipped; every constructor calls this
            // again once the path exists.
            if (m_gpPath != null) {
                base.UpdateBoundingRectangle();
            }
        }

        /// <summary>
        /// 指定された矩形でこのインスタンスを初期化します。
        /// </summary>
        /// <param name="rectBounds">矩形サイズを表す<see cref="RectangleF"/></param>
        private void InitializeRectangle(RectangleF rectBounds) {
            // The path is built in local coordinates from (0,0) to (width,height); the rectangle's
            // location is carried by the bounds info instead.
            m_gpPath = CreateGraphicsPath(new PointF[] { 
				new PointF(0, 0),
				new PointF(rectBounds.Width, rectBounds.Height)
			});
            // PathPoints gets its own copy of the array, not the one read from the path.
            this.PathPoints = (PointF[])m_gpPath.PathPoints.Clone();

            // The reference point is the rectangle's centre, with half the size as offset; for a
            // rectangle at (10,20) sized 100x40 the offset is (50,20) and the reference point is
            // (60,40).
            SizeF sizeOffSet = new SizeF(rectBounds.Width / 2, rectBounds.Height / 2);
            PointF pointReference = new PointF(rectBounds.Location.X + sizeOffSet.Width, rectBounds.Location.Y + sizeOffSet.Height);
            SizeF sizeBoad = rectBounds.Size;
            base.CreateBoundsInfo(pointReference, sizeOffSet, sizeBoad);
            // Bounds are kept in pixels, which DrawInterior relies on when it asks BoundsInfo for
            // a pixel size.
            base.BoundsInfo.Unit = MeasureUnits.Pixel;
            UpdateBoundingRectangle();
        }

        /// <summary>図形のグラフィックスパスを作成します。</summary>
        /// <param name="pts">図形のグラフィックスパスを作成するポイントの配列。</param>
        /// <returns>
        /// 作成された <see cref="GraphicsPath"/> を含んでいる<see cref="GraphicsPath"/>
        /// </returns>
        protected virtual GraphicsPath CreateGraphicsPath(PointF[] pts) {
            // A rectangle path is made from the rectangle given by the points, then the base scale
            // transformation is applied to it; InitializeRectangle calls this virtual method, so a
            // derived class overriding it changes the outline built at construction.
            RectangleF rcBounds = Geometry.CreateRect(pts);
            GraphicsPath gpShape = PathFactory.CreateRectangle(rcBounds.Location, rcBounds.Size);
            Matrix m = base.GetScaleTransformation();
            gpShape.Transform(m);
            return gpShape;
        }
    }
}
