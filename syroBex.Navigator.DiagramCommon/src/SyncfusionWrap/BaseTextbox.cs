/*
 * Wraps the diagram library's text node so it also carries a business-service object, a set of
 * per-shape behaviour flags, an aspect ratio and a minimum size. The extra state moves through
 * three paths that must stay in step: the copy constructor used by Clone, GetObjectData, and the
 * deserialization constructor. The last two agree on the ENTRY_ key strings. The copy and
 * deserialization paths both point the service's ShapeNode back at the new node. DrawInterior
 * fills the background itself, then renders the text into a bitmap through BaseHandleRenderer and
 * draws it at page scale 1.
 */
using System;
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    /// <summary>
    /// Define class notation.
    /// </summary>
    [Serializable()]
    public class BaseTextbox : TextNode, IBaseShapeIF
    {
        /// <summary>
        /// These strings are the entry names in serialized data, shared by GetObjectData and the
        /// deserialization constructor. Renaming one means data written under the old name can no
        /// longer be read, because SerializationInfo throws for a missing entry.
        /// </summary>
        private const string ENTRY_BIZSERVICE = "BizService";
        private const string ENTRY_CANCLONE = "CanClone";
        private const string ENTRY_SHOWPARAM = "ShowParam";
        private const string ENTRY_SHOWATTACHERRORCOLOR = "ShowAttachErrorColor";
        private const string ENTRY_ISSNAPTOGRIDFORMOVE = "IsSnapToGridForMove";
        private const string ENTRY_NEEDCHECKOBJECTCOUNTOVER = "NeedCheckObjectCountOver";
        private const string ENTRY_CANDISPLAYHIGHLIGHT = "CanDisplayHighlight";
        private const string ENTRY_CANAUTOCONNECT = "CanAutoConnect";
        private const string ENTRY_ASPECTRATIO = "AspectRatio";
        private const string ENTRY_MINIMUMSIZE = "MinimumSize";

        //DataContainer
        private IBaseSinglePartsBizService m_BizService = null;

        /// <summary>
        /// The flags default to false unless they are set through a property or copied by one of
        /// the constructors.
        /// </summary>
        private bool m_CanClone;
        private bool m_ShowParam;
        private bool m_ShowAttachErrorColor;
        private bool m_IsSnapToGridForMove;
        private bool m_NeedCheckObjectCountOver;
        private bool m_CanDisplayHighlight;
        private bool m_CanAutoConnect;
        /// <summary>
        /// Value types: the copy constructor and deserialization give each node its own independent
        /// value.
        /// </summary>
        private AspectRatioType m_AspectRatio;
        private SizeF m_MinimumSize;

        #region プロパティ
        /// <summary>
        /// クローン可能か取得・設定
        /// </summary>
        public bool CanClone
        {
            get { return m_CanClone; }
            set { m_CanClone = value; }
        }

        /// <summary>
        /// パラメータを表示するか取得・設定
        /// </summary>
        public bool ShowParam
        {
            get { return m_ShowParam; }
            set { m_ShowParam = value; }
        }

        /// <summary>
        /// Shape間連結子異常時の色を表示するか取得・設定
        /// </summary>
        public bool ShowAttachErrorColor
        {
            get { return m_ShowAttachErrorColor; }
            set { m_ShowAttachErrorColor = value; }
        }

        /// <summary>
        /// 移動時グリッドにそうところあわせするか取得・設定
        /// </summary>
        public bool IsSnapToGridForMove
        {
            get { return m_IsSnapToGridForMove; }
            set { m_IsSnapToGridForMove = value; }
        }

        /// <summary>
        /// Shape間連結子があふれた時チェックするか取得・設定
        /// </summary>
        public bool NeedCheckObjectCountOver
        {
            get { return m_NeedCheckObjectCountOver; }
            set { m_NeedCheckObjectCountOver = value; }
        }

        /// <summary>
        /// ハイライト表示が可能か取得・設定
        /// </summary>
        public bool CanDisplayHighlight
        {
            get { return m_CanDisplayHighlight; }
            set { m_CanDisplayHighlight = value; }
        }

        /// <summary>
        /// 自動接続が可能か取得・設定
        /// </summary>
        public bool CanAutoConnect
        {
            get { return m_CanAutoConnect; }
            set { m_CanAutoConnect = value; }
        }

        /// <summary>
        /// 縦横の比率を取得・設定
        /// </summary>
        public AspectRatioType AspectRatio
        {
            get { return m_AspectRatio; }
            set { m_AspectRatio = value; }
        }

        /// <summary>
        /// 最小のサイズを取得・設定
        /// </summary>
        public SizeF MinimumSize
        {
            get { return m_MinimumSize; }
            set { m_MinimumSize = value; }
        }

        /// <summary>
        /// DataContainer取得・設定
        /// </summary>
        public IBaseSinglePartsBizService BizService
        {
            // The setter only stores the reference. Unlike the constructors, it does not point the
            // service's ShapeNode at this node.
            get { return m_BizService; }
            set { m_BizService = value; }
        }
        #endregion

        #region コンストラクタ・デストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public BaseTextbox(string strText, RectangleF rectBounds)
            : base(strText, rectBounds)
        {
            // These checks run after the base constructor has already received the arguments,
            // because a base call always executes first.
            if (strText == null)
            {
                throw new ArgumentNullException();
            }

            // Zero width or height is accepted; only negative sizes are rejected.
            if (rectBounds.Width < 0 || rectBounds.Height < 0)
            {
                throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src"></param>
        public BaseTextbox(BaseTextbox src) : base(src)
        {
            // Copying requires a source that has a service, so a node whose BizService is null
            // cannot be cloned.
            if (src == null || src.m_BizService == null)
            {
                throw new ArgumentNullException();
            }

            // The service is copied through ICloneable rather than shared, so the copy and the
            // original each own their own service object.
            ICloneable cloneable = src.m_BizService as ICloneable;
            this.m_BizService = cloneable.Clone() as IBaseSinglePartsBizService;
            // Point the copied service at this node, so it does not keep whatever node reference
            // the clone carried over.
            this.m_BizService.ShapeNode = this;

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

        /// <summary>
        /// デセリアライズ用コンストラクタ
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected BaseTextbox(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // Reads the entry written by GetObjectData under the same key, then rebinds ShapeNode
            // to this node just as the copy constructor does.
            this.m_BizService = (IBaseSinglePartsBizService)info.GetValue(ENTRY_BIZSERVICE, typeof(IBaseSinglePartsBizService));
            this.m_BizService.ShapeNode = this;

            // Each GetBoolean call throws if its key is missing, so data lacking any one of these
            // flags cannot be loaded.
            this.m_CanClone = info.GetBoolean(ENTRY_CANCLONE);
            this.m_ShowParam = info.GetBoolean(ENTRY_SHOWPARAM);
            this.m_ShowAttachErrorColor = info.GetBoolean(ENTRY_SHOWATTACHERRORCOLOR);
            this.m_IsSnapToGridForMove = info.GetBoolean(ENTRY_ISSNAPTOGRIDFORMOVE);
            this.m_NeedCheckObjectCountOver = info.GetBoolean(ENTRY_NEEDCHECKOBJECTCOUNTOVER);
            this.m_CanDisplayHighlight = info.GetBoolean(ENTRY_CANDISPLAYHIGHLIGHT);
            this.m_CanAutoConnect = info.GetBoolean(ENTRY_CANAUTOCONNECT);
            // The enum and SizeF are read through GetValue with an explicit type and then cast,
            // because SerializationInfo has no typed getter for them.
            this.m_AspectRatio = (AspectRatioType)info.GetValue(ENTRY_ASPECTRATIO, typeof(AspectRatioType));
            this.m_MinimumSize = (SizeF)info.GetValue(ENTRY_MINIMUMSIZE, typeof(SizeF));
        }
        #endregion

        #region シリアライズ・デシリアライズ
        /// <summary>
        /// オブジェクトを複製
        /// </summary>
        /// <returns>オブジェクト</returns>
        public override object Clone()
        {
            // Goes through the copy constructor, so a subclass that does not override Clone
            // produces a plain BaseTextbox.
            return new BaseTextbox(this);
        }

        /// <summary>
        /// シリアライズ用
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // The base class stores its own node data first; the entries below are added alongside
            // it in the same info.
            base.GetObjectData(info, context);

            // The service is stored as an object graph, so its runtime type must itself be
            // serializable for this call to succeed.
            info.AddValue(ENTRY_BIZSERVICE, this.m_BizService);

            info.AddValue(ENTRY_CANCLONE, this.m_CanClone);
            info.AddValue(ENTRY_SHOWPARAM, this.m_ShowParam);
            info.AddValue(ENTRY_SHOWATTACHERRORCOLOR, this.m_ShowAttachErrorColor);
            info.AddValue(ENTRY_ISSNAPTOGRIDFORMOVE, this.m_IsSnapToGridForMove);
            info.AddValue(ENTRY_NEEDCHECKOBJECTCOUNTOVER, this.m_NeedCheckObjectCountOver);
            info.AddValue(ENTRY_CANDISPLAYHIGHLIGHT, this.m_CanDisplayHighlight);
            info.AddValue(ENTRY_CANAUTOCONNECT, this.m_CanAutoConnect);
            info.AddValue(ENTRY_ASPECTRATIO, this.m_AspectRatio);
            info.AddValue(ENTRY_MINIMUMSIZE, this.m_MinimumSize);
        }
        #endregion

        #region 描画
        /// <summary>
        /// ノードのテキスト色交換
        /// </summary>
        /// <param name="gfx"></param>
        protected override void DrawInterior(Graphics gfx)
        {
            // The font size is converted to pixels and then multiplied by the page scale to get
            // its on-screen size. For example, a 12-pixel font at PageScale 0.05 becomes 0.6 and
            // fails the at-least-1 test below, so only the background is drawn.
            float nFontSize = MeasureUnitsConverter.ToPixelX(this.FontStyle.Size, this.FontStyle.Unit);
            nFontSize *= gfx.PageScale;

            // The background covers the whole node from its local origin, and it is painted even
            // when no text is drawn.
            RectangleF rcBounds = new RectangleF(PointF.Empty, BoundsInfo.GetSize(MeasureUnits.Default));
            using (System.Drawing.Brush brushBack = BackgroundStyle.CreateBrush(gfx, rcBounds))
            {
                gfx.FillRectangle(brushBack, rcBounds.Left, rcBounds.Top, rcBounds.Width, rcBounds.Height);
            }

            // Empty text, or a font smaller than one screen pixel, leaves only the background.
            if (Text != string.Empty && nFontSize >= 1)
            {
                SizeF sizeBounds = MeasureUnitsConverter.ToPixels(Size, MeasurementUnit);
                float nPageScale = gfx.PageScale;
                // The border margin is the line width in screen pixels, rounded up and taken off
                // each side. With a 100x40 pixel node, line width 1 and PageScale 2, the margin is
                // ceil(2) = 2 and rcText becomes 196x76.
                float nMargine = (float)Math.Ceiling(LineStyle.LineWidth * nPageScale);
                RectangleF rcText = new RectangleF(0.0f, 0.0f, (sizeBounds.Width * nPageScale) - (nMargine * 2), (sizeBounds.Height * nPageScale) - (nMargine * 2));

                // Sizes are truncated before the test, so a width of 0.7 counts as 0 and nothing
                // is drawn. Returning here happens before the graphics state is saved, so there is
                // nothing to restore.
                if ((int)rcText.Width <= 0 || (int)rcText.Height <= 0)
                {
                    return;
                }

                // Saving the state lets the restore below undo both the PageScale change and the
                // translation.
                System.Drawing.Drawing2D.GraphicsState gfxstate = gfx.Save();

                float nOffsetX = gfx.Transform.OffsetX;
                float nOffsetY = gfx.Transform.OffsetY;
                // Because PageScale is reset to 1, the translation offset is rescaled by hand and
                // shifted inward by the margin. With OffsetX 10, PageScale 2 and margin 2, the
                // result is ceil(10 × 1) + 2 = 12.
                float nOffset2X = (float)Math.Ceiling(nOffsetX * (nPageScale - 1.0F)) + nMargine;
                float nOffset2Y = (float)Math.Ceiling(nOffsetY * (nPageScale - 1.0F)) + nMargine;
                gfx.PageScale = 1.0f;
                gfx.TranslateTransform(nOffset2X, nOffset2Y);

                // The renderer receives the screen-size rectangle and the original page scale, so
                // the bitmap is already at final size and is drawn unscaled at the origin. A null
                // result simply draws nothing.
                Image image = BaseHandleRenderer.RenderTextToBitmap(rcText, nPageScale, this);
                if (image != null)
                {
                    gfx.DrawImage(image, Point.Empty);
                    // The bitmap is disposed straight after drawing, because a new one is rendered
                    // on every paint.
                    image.Dispose();
                }

                gfx.Restore(gfxstate);
            }
        }
        #endregion

    }
}
