/*
 * Defines a diagram node that fills an ellipse and draws its text as a bitmap inside the largest
 * centered rectangle whose corners touch the ellipse. The outline lives in m_gpPath, which
 * InitializeEllipse builds through the overridable CreateGraphicsPath and which is handed to the
 * base class as LogicalGraphicsPath, with PathPoints holding a copy of its points. A business
 * service object travels with the node. Clone (through the copy constructor) and deserialization
 * each re-point that service at the new instance. GetObjectData and the serialization constructor
 * must keep using the same entry keys and value types.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    [Serializable]
    public class BaseEllipseText : TextNode, IBaseShapeIF
    {
        #region Constant
        /// <summary>
        /// Keys for the values written by GetObjectData and read back by the serialization
        /// constructor; renaming one means data written under the old name can no longer be read.
        /// </summary>
        private const string ENTRY_BIZSERVICE =  "BizService";
        private const string ENTRY_PATHPOINTS = "pathPoints";
        private const string ENTRY_PATHTYPES =  "pathTypes";
        private const string ENTRY_CANCLONE =   "CanClone";
        private const string ENTRY_SHOWPARAM =  "ShowParam";
        private const string ENTRY_SHOWATTACHERRORCOLOR = "ShowAttachErrorColor";
        private const string ENTRY_ISSNAPTOGRIDFORMOVE = "IsSnapToGridForMove";
        private const string ENTRY_NEEDCHECKOBJECTCOUNTOVER = "NeedCheckObjectCountOver";
        private const string ENTRY_CANDISPLAYHIGHLIGHT = "CanDisplayHighlight";
        private const string ENTRY_CANAUTOCONNECT = "CanAutoConnect";
        private const string ENTRY_ASPECTRATIO = "AspectRatio";
        private const string ENTRY_MINIMUMSIZE = "MinimumSize";
        #endregion
        #region Field
        private IBaseSinglePartsBizService                      m_BizService = null;
        /// <summary>
        /// Ellipse outline in local coordinates; LogicalGraphicsPath returns it, and
        /// UpdateBoundingRectangle does nothing while it is null.
        /// </summary>
        private GraphicsPath                                    m_gpPath = null;
        private PointF[]                                        m_pathPoints = null;
        private bool                                            m_CanClone;
        private bool                                            m_ShowParam;
        private bool                                            m_ShowAttachErrorColor = false;
        private bool                                            m_IsSnapToGridForMove = false;
        private bool                                            m_NeedCheckObjectCountOver;
        private bool                                            m_CanDisplayHighlight;
        private bool                                            m_CanAutoConnect = false;
        private AspectRatioType                                 m_AspectRatio;
        private SizeF                                           m_MinimumSize;
        #endregion
        #region Property
        public bool CanClone
        {
            get { return m_CanClone; }
            set { m_CanClone = value; }
        }
        public bool ShowParam
        {
            get { return m_ShowParam; }
            set { m_ShowParam = value; }
        }
        public bool ShowAttachErrorColor
        {
            get { return m_ShowAttachErrorColor; }
            set { m_ShowAttachErrorColor = value; }
        }
        public bool IsSnapToGridForMove
        {
            get { return m_IsSnapToGridForMove; }
            set { m_IsSnapToGridForMove = value; }
        }
        public bool NeedCheckObjectCountOver
        {
            get { return m_NeedCheckObjectCountOver; }
            set { m_NeedCheckObjectCountOver = value; }
        }
        public bool CanDisplayHighlight
        {
            get { return m_CanDisplayHighlight; }
            set { m_CanDisplayHighlight = value; }
        }
        public bool CanAutoConnect
        {
            get { return m_CanAutoConnect; }
            set { m_CanAutoConnect = value; }
        }
        public AspectRatioType AspectRatio
        {
            get { return m_AspectRatio; }
            set { m_AspectRatio = value; }
        }
        public SizeF MinimumSize
        {
            get { return m_MinimumSize; }
            set { m_MinimumSize = value; }
        }

        public IBaseSinglePartsBizService BizService
        {
            get { return m_BizService; }
            set { m_BizService = value; }
        }
        public PointF[] PathPoints
        {
            get
            {
                return m_pathPoints;
            }
            set
            {
                if(m_pathPoints != value)
                {
                    m_pathPoints = value;
                }
            }
        }
        /// <summary>
        /// Hands m_gpPath to the base class; it is null until the path is built.
        /// </summary>
        protected override GraphicsPath LogicalGraphicsPath
        {
            get { return m_gpPath; }
        }
        #endregion
        #region Constructor, Destructor
        /// <summary>
        /// Builds the ellipse from the size of rcBounds and centers it on that rectangle. Null text
        /// is rejected, and so is a negative width or height, while a zero size passes the check.
        /// </summary>
        public BaseEllipseText(string text, RectangleF rcBounds)
        {
            if(text == null)
            {
                throw new ArgumentNullException();
            }
            if(rcBounds.Width < 0 || rcBounds.Height < 0)
            {
                throw new ArgumentOutOfRangeException();
            }
            InitializeEllipse(rcBounds);
            m_strText = text;
        }

        /// <summary>
        /// Copies another ellipse node for Clone. The source's biz service must be non-null and
        /// implement ICloneable; its clone is re-pointed at this node, so the two nodes never share
        /// one service. The path is deep-copied, the bounds are recomputed from it, and then every
        /// flag, the aspect ratio and the minimum size are copied.
        /// </summary>
        public BaseEllipseText(BaseEllipseText src) : base(src)
        {
            if (src == null || src.m_BizService == null)
            {
                throw new ArgumentNullException();
            }
            ICloneable ct = src.m_BizService as ICloneable;
            m_BizService = ct.Clone() as IBaseSinglePartsBizService;
            m_BizService.ShapeNode = this;
            m_gpPath = (GraphicsPath)src.m_gpPath.Clone();
            // Read back through the base GraphicsPath property once m_gpPath holds the copied
            // outline.
            m_pathPoints = GraphicsPath.PathPoints;
            this.UpdateBoundingRectangle();
            m_CanClone = src.m_CanClone;
            m_ShowParam = src.m_ShowParam;
            m_ShowAttachErrorColor = src.m_ShowAttachErrorColor;
            m_IsSnapToGridForMove = src.m_IsSnapToGridForMove;
            m_NeedCheckObjectCountOver = src.m_NeedCheckObjectCountOver;
            m_CanDisplayHighlight = src.m_CanDisplayHighlight;
            m_CanAutoConnect = src.m_CanAutoConnect;
            m_AspectRatio = src.m_AspectRatio;
            m_MinimumSize = src.m_MinimumSize;
        }
        #endregion
        #region Serialization, Deserialization
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseEllipseText"/> class.
        /// </summary>
        /// <param name="info">Serializetion information.</param>
        /// <param name="context">Streaming context.</param>
        protected BaseEllipseText(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The stored service is reattached to this node at once; the path is then rebuilt from
            // the saved point and type arrays, which the GraphicsPath constructor requires to be
            // of equal length.
            m_BizService = (IBaseSinglePartsBizService)info.GetValue(ENTRY_BIZSERVICE, typeof(IBaseSinglePartsBizService));
            m_BizService.ShapeNode = this;
            PointF[] pathPoints = (PointF[])info.GetValue(BaseEllipseText.ENTRY_PATHPOINTS, typeof(PointF[]));
            byte[] pathTypes = (byte[])info.GetValue(BaseEllipseText.ENTRY_PATHTYPES, typeof(byte[]));
            m_gpPath = new GraphicsPath(pathPoints, pathTypes);
            this.PathPoints = GraphicsPath.PathPoints;
            // Bounds are recomputed only after m_gpPath exists, because UpdateBoundingRectangle
            // skips the base call while it is null.
            this.UpdateBoundingRectangle();
            m_CanClone = info.GetBoolean(ENTRY_CANCLONE);
            m_ShowParam = info.GetBoolean(ENTRY_SHOWPARAM);
            m_ShowAttachErrorColor = info.GetBoolean(ENTRY_SHOWATTACHERRORCOLOR);
            m_IsSnapToGridForMove = info.GetBoolean(ENTRY_ISSNAPTOGRIDFORMOVE);
            m_NeedCheckObjectCountOver = info.GetBoolean(ENTRY_NEEDCHECKOBJECTCOUNTOVER);
            m_CanDisplayHighlight = info.GetBoolean(ENTRY_CANDISPLAYHIGHLIGHT);
            m_CanAutoConnect = info.GetBoolean(ENTRY_CANAUTOCONNECT);
            m_AspectRatio = (AspectRatioType)info.GetValue(ENTRY_ASPECTRATIO, typeof(AspectRatioType));
            m_MinimumSize = (SizeF)info.GetValue(ENTRY_MINIMUMSIZE, typeof(SizeF));
            return;
        }
        #endregion

        public override object Clone()
        {
            return new BaseEllipseText(this);
        }

        /// <summary>
        /// Writes the base data first, then the service, the outline as separate point and type
        /// arrays, and each flag and size under the keys the serialization constructor reads.
        /// </summary>
        protected override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(ENTRY_BIZSERVICE, m_BizService);
            // The outline is stored as two arrays because the deserializing constructor rebuilds a
            // GraphicsPath from exactly these.
            info.AddValue(BaseEllipseText.ENTRY_PATHPOINTS, m_gpPath.PathPoints);
            info.AddValue(BaseEllipseText.ENTRY_PATHTYPES, m_gpPath.PathTypes);
            info.AddValue(ENTRY_CANCLONE, m_CanClone);
            info.AddValue(ENTRY_SHOWPARAM, m_ShowParam);
            info.AddValue(ENTRY_SHOWATTACHERRORCOLOR, m_ShowAttachErrorColor);
            info.AddValue(ENTRY_ISSNAPTOGRIDFORMOVE, m_IsSnapToGridForMove);
            info.AddValue(ENTRY_NEEDCHECKOBJECTCOUNTOVER, m_NeedCheckObjectCountOver);
            info.AddValue(ENTRY_CANDISPLAYHIGHLIGHT, m_CanDisplayHighlight);
            info.AddValue(ENTRY_CANAUTOCONNECT, m_CanAutoConnect);
            info.AddValue(ENTRY_ASPECTRATIO, m_AspectRatio);
            info.AddValue(ENTRY_MINIMUMSIZE, m_MinimumSize);
            return;
        }
        /// <summary>
        /// Gets the rectangle that contains the node's text.
        /// </summary>
        public override RectangleF GetTextBounds()
        {
            // Scales each side of the bounding rectangle by the square root of one half and
            // centers the result, which puts all four corners on the ellipse. For example, 100 by
            // 60 bounds at the origin give a text rectangle about 70.7 by 42.4 at (14.6, 8.8).
            RectangleF rectBounds = this.BoundingRectangle;
            double sqrt2 = Math.Sqrt(0.5);
            float width = (float)(sqrt2 * (float)rectBounds.Width);
            float height = (float)(sqrt2 * (float)rectBounds.Height);
            float x = rectBounds.X + (float)((rectBounds.Width - width) / 2.0);
            float y = rectBounds.Y + (float)((rectBounds.Height - height) / 2.0);
            return new RectangleF(x, y, width, height);
        }
        //----------------------------------------------------------
        // Fills the ellipse and draws the text rendered as a bitmap.
        //----------------------------------------------------------
        protected override void DrawInterior(Graphics gfx)
        {
            // The ellipse is filled with a brush sized to the path's bounds. The text is then
            // rendered into a bitmap sized in device pixels and drawn with page scale 1, at a
            // position that already includes the scale.
            GraphicsPath gp = this.GraphicsPath;

            RectangleF rcBounds = gp.GetBounds();
            RectangleF textBounds = this.GetTextBounds();
            // Shifts the text rectangle into node-relative coordinates, measured from
            // BoundingRectangle's origin.
            textBounds = new RectangleF(textBounds.X - this.BoundingRectangle.X, textBounds.Y - this.BoundingRectangle.Y, textBounds.Width, textBounds.Height);

            using (Brush b = BackgroundStyle.CreateBrush(gfx, rcBounds))
            {
                gfx.FillPath(b, gp);
            }
            // Font size in pixels after page scaling; empty text, or text smaller than one pixel,
            // is not drawn.
            float diffFontSize = MeasureUnitsConverter.ToPixelX(FontStyle.Size, FontStyle.Unit);
            diffFontSize *= gfx.PageScale;
            if (this.Text != string.Empty && diffFontSize >= 1.0f)
            {
                MeasureUnitsConverter.ToPixels(this.Size, this.MeasurementUnit);
                float scale = gfx.PageScale;
                float lineOffset = (float)Math.Ceiling(LineStyle.LineWidth * scale);
                // Bitmap size in device pixels: the text area scaled by the page scale, less the
                // rounded-up line width on each side. If either side truncates to zero or less,
                // drawing ends here, before the graphics state is saved.
                RectangleF size = new RectangleF(0, 0, textBounds.Width * scale - (lineOffset * 2), textBounds.Height * scale - (lineOffset * 2));
                if ((int)size.Width <= 0 || (int)size.Height <= 0) return;
                GraphicsState state = gfx.Save();
                float transX = gfx.Transform.OffsetX;
                float transY = gfx.Transform.OffsetY;
                // With the page scale reset to 1, the transform's existing offset would no longer
                // be multiplied by the scale, so transX * (scale - 1) adds that part back, along
                // with the line inset and the scaled text origin. For example, scale 2, offset 10,
                // line width 1 and text X 15 give 10 + 2 + 30 = 42.
                float movedX = (float)(Math.Ceiling(transX * (scale - 1)) + lineOffset + Math.Ceiling(textBounds.X * scale));
                float movedY = (float)(Math.Ceiling(transY * (scale - 1)) + lineOffset + Math.Ceiling(textBounds.Y * scale));
                // The page scale and translation change only between Save and Restore, so the
                // caller's graphics state comes back afterwards.
                gfx.PageScale = 1.0f;
                gfx.TranslateTransform(movedX, movedY);
                using (Image bmp = BaseHandleRenderer.RenderTextToBitmap(size, scale, this))
                {
                    if (bmp != null)
                    {
                        gfx.DrawImage(bmp, Point.Empty);
                    }
                }
                gfx.Restore(state);
            }
        }

        /// <summary>
        /// Calls the base only once the ellipse path exists; any earlier call does nothing.
        /// </summary>
        protected override void UpdateBoundingRectangle()
        {
            if (m_gpPath != null)
            {
                base.UpdateBoundingRectangle();
            }
        }

        /// <summary>
        /// Builds the outline at the origin from the rectangle's size alone, then records the
        /// rectangle's position in the bounds info as a center point plus a half-size. For example,
        /// bounds (10, 20, 100, 60) give center (60, 50), half-size (50, 30) and actual size 100 by
        /// 60, all in pixels.
        /// </summary>
        protected virtual void InitializeEllipse(RectangleF rectBounds)
        {
            m_gpPath = this.CreateGraphicsPath(new PointF[]{new PointF(0,0),
                                                             new PointF(rectBounds.Width, rectBounds.Height)});
            this.PathPoints = (PointF[])m_gpPath.PathPoints.Clone();
            SizeF offsetSize = new SizeF(rectBounds.Width / 2, rectBounds.Height / 2);
            PointF offsetPoint = new PointF(rectBounds.Location.X + offsetSize.Width, rectBounds.Location.Y + offsetSize.Height);
            SizeF actualSize = rectBounds.Size;
            this.CreateBoundsInfo(offsetPoint, offsetSize, actualSize);
            this.BoundsInfo.Unit = MeasureUnits.Pixel;
            UpdateBoundingRectangle();
        }

        /// <summary>
        /// Creates the ellipse path.
        /// </summary>
        /// <param name="pts">The array of points.</param>
        /// <returns>Returns the path.</returns>
        protected virtual GraphicsPath CreateGraphicsPath(PointF[] pts)
        {
            // Uses the rectangle spanned by the points as the ellipse's box, then applies the
            // node's scale transformation to the result.
            RectangleF baseRect = Geometry.CreateRect(pts);
            GraphicsPath node = PathFactory.CreateEllipse(baseRect.Location, baseRect.Size);
            Matrix pathMatrix = this.GetScaleTransformation();
            node.Transform(pathMatrix);
            return (node);
        }
    }
}
