/*
 * HtmlLabel is a custom-painted, non-selectable control that shows HTML-formatted text through an
 * HtmlRenderer and reports clicks on links through the LinkClick event. Changes to colours, font,
 * background image, wrapping or animation call RebuildRenderer, which makes a fresh renderer and
 * drops the page renderer. RebuildRenderer then calls RefreshContent, which reloads text and
 * images, starts or stops the animation timer, re-fits the size and repaints. Text changes only
 * call RefreshContent, keeping the same renderer. Painting, measuring, mouse handling and printing
 * all share that one renderer and change its width and height, so they must not overlap.
 */
namespace Widgets.Framework
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
    using System.Security.Permissions;
    using C1.Util.Licensing;
    using C1.Win.C1SplitContainer;
    using global::Framework.Html;

    [ToolboxItem(false)]
    internal class HtmlLabel : Control
    {
        private HtmlRenderer renderer;
        private System.Windows.Forms.BorderStyle borderStyle;
        private Image backgroundImage;
        private BackgroundImageLayout backgroundImageLayout;
        private ImageCollection imageList;
        private bool wrapText = true;
        private bool changingCursor;
        private Cursor defaultCursor;
        private Timer animationTimer;
        private int animationFrame;
        private bool animationEnabled;
        private HtmlMetafileRenderer metafileRenderer;

        public HtmlLabel()
        {
            // Not selectable, so the label never takes focus itself. UserPaint,
            // AllPaintingInWmPaint and OptimizedDoubleBuffer put all drawing in OnPaint with
            // buffering. ResizeRedraw repaints on resize because the wrap width follows the
            // control width.
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            AutoSize = false;
            this.LabelBackgroundImageLayout = Widgets.Framework.BackgroundImageLayout.Zoom;
            RebuildRenderer();
            // This is captured after construction so hover cursors can be put back to the user's
            // cursor.
            defaultCursor = Cursor;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ValidateLicense()
        {
            LicenseHelper.DisplayUpdateWindow(this);
        }

        public System.Windows.Forms.BorderStyle BorderStyle
        {
            get
            {
                return borderStyle;
            }
            set
            {
                // UpdateStyles re-reads CreateParams so the new border bits reach the window. The
                // border changes the client size, so the auto size is recomputed after it.
                if (borderStyle == value)
                {
                    return;
                }
                borderStyle = value;
                UpdateStyles();
                this.UpdateAutoSize();
            }
        }

        /// <summary>
        /// Setting this raises OnTextChanged, which reloads the renderer's content.
        /// </summary>
        public string LabelText
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// Only stored here. The renderer receives the images at the next RefreshContent, which a
        /// text or setting change triggers.
        /// </summary>
        public ImageCollection ImageList
        {
            get
            {
                return imageList;
            }
            set
            {
                imageList = value;
            }
        }

        public bool WrapText
        {
            get
            {
                return wrapText;
            }
            set
            {
                // Word wrap is applied only when a renderer is created, so a change needs a
                // rebuild.
                if (wrapText != value)
                {
                    wrapText = value;
                    RebuildRenderer();
                }
            }
        }

        /// <summary>
        /// Raised from OnMouseDown when a press falls inside a link.
        /// </summary>
        protected virtual void OnLinkClick(HtmlLinkClickEventArgs e)
        {
            if (LinkClick != null)
            {
                LinkClick(this, e);
            }
        }

        /// <summary>
        /// Width and height of -1 leave the layout unconstrained, so Paint gives the text's natural
        /// single-layout size. Unlike UpdateAutoSize, this adds no border or padding.
        /// </summary>
        public Size MeasurePreferredSize()
        {
            Size size;
            using (Graphics graphics = base.CreateGraphics())
            {
                VisualElement element = renderer;
                element.SetHeight(-1);
                element.SetWidth(-1);
                element.Paint(graphics);
                size = element.Size();
            }
            return size;
        }

        /// <summary>
        /// The width is fixed and the height is left free, so the result is the wrapped height for
        /// that width, e.g. a narrower width gives more lines and a taller size. The width stays
        /// set afterwards until the next paint or measure changes it.
        /// </summary>
        public Size MeasureForWidth(int width)
        {
            Size size;
            using (Graphics graphics = base.CreateGraphics())
            {
                VisualElement element = renderer;
                element.SetWidth(width);
                element.SetHeight(-1);
                element.Paint(graphics);
                size = element.Size();
                return size;
            }
        }

        /// <summary>
        /// When the target DPI matches the screen DPI, the live renderer draws the text directly.
        /// Otherwise the text goes through the page renderer, which scales it.
        /// </summary>
        public void DrawHtml(Graphics graphics, Rectangle bounds)
        {
            // The screen DPI is read from the control's own window graphics to compare with the
            // target graphics.
            float screenDpi = 0f;
            using (Graphics screenGraphics = base.CreateGraphics())
            {
                screenDpi = screenGraphics.DpiX;
            }
            if (graphics.DpiX == screenDpi)
            {
                // The caller's clip is saved and restored below, so drawing into bounds does not
                // leave the target clipped.
                Region clip = graphics.Clip;
                graphics.IntersectClip(bounds);
                renderer.SetWidth(bounds.Width);
                renderer.SetHeight(bounds.Height);
                renderer.PaintRegion(graphics, bounds);
                // The size is set back to -1 afterwards so later measuring is not bound by the
                // print bounds.
                renderer.SetHeight(-1);
                renderer.SetWidth(-1);
                graphics.Clip = clip;
            }
            else
            {
                // Only the first page is drawn from offset 0. The offset returned for the next
                // page is not used here.
                this.DrawPage(graphics, bounds, 0);
            }
        }

        /// <summary>
        /// Draws one page starting at start. It returns the offset where the next page begins, or
        /// int.MaxValue when the content is done.
        /// </summary>
        public int DrawPage(Graphics graphics, RectangleF bounds, int start)
        {
            // Uses the renderer's fore brush when it has a context, otherwise black.
            Brush textBrush = renderer.Context() != null ? renderer.Context().ForeBrush() : Brushes.Black;
            // The content is reset on every call at the page width, so each page is laid out for
            // the bounds it is given.
            this.MetafileRenderer.SetContent(this.LabelText, Font, textBrush, bounds.Width);
            int next = 0;
            Image image = this.MetafileRenderer.RenderToImage(bounds, start, out next);
            graphics.DrawImage(image, bounds);
            // Example: with a content height of 1500, a page ending at 1000 returns 1000 for the
            // next call. A call whose next offset is 1500 or more returns int.MaxValue.
            if (next < this.MetafileRenderer.ContentHeight)
            {
                return next;
            }
            return 2147483647;
        }

        private HtmlMetafileRenderer MetafileRenderer
        {
            get
            {
                // The page renderer is rebuilt here after RebuildRenderer sets the field to null.
                if (metafileRenderer == null)
                {
                    metafileRenderer = new HtmlMetafileRenderer();
                    // The page renderer is created lazily. It is discarded whenever the renderer
                    // is rebuilt, so it picks up the current settings.
                    metafileRenderer.LayoutPending = this.AnimationEnabled;
                }
                return metafileRenderer;
            }
        }

        /// <summary>
        /// The flag is passed to the HtmlRenderer constructor, so changing it forces a rebuild.
        /// </summary>
        internal bool AnimationEnabled
        {
            get
            {
                return animationEnabled;
            }
            set
            {
                if (animationEnabled != value)
                {
                    animationEnabled = value;
                    RebuildRenderer();
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Renderer()
        {
            return renderer;
        }

        /// <summary>
        /// Turning auto size on, or off, recomputes the size at once when the value changes.
        /// </summary>
        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                if (base.AutoSize != value)
                {
                    base.AutoSize = value;
                    this.UpdateAutoSize();
                }
            }
        }

        public BackgroundImageLayout LabelBackgroundImageLayout
        {
            get
            {
                return backgroundImageLayout;
            }
            set
            {
                // The layout is kept in a local field, not in the base BackgroundImageLayout
                // property. Its alignment is built into the renderer context, so a rebuild is
                // required, and the standard event is still raised.
                if (value != backgroundImageLayout)
                {
                    backgroundImageLayout = value;
                    RebuildRenderer();
                    base.OnBackgroundImageLayoutChanged(EventArgs.Empty);
                }
            }
        }

        public Image LabelBackgroundImage
        {
            get
            {
                return backgroundImage;
            }
            set
            {
                // The background image is drawn by the renderer through its context, not by the
                // base control's background painting.
                if (backgroundImage != value)
                {
                    backgroundImage = value;
                    RebuildRenderer();
                    OnBackgroundImageChanged(EventArgs.Empty);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The client area is reduced by the padding, e.g. 200x50 with padding 5 on every side
            // gives (5,5,190,40).
            Rectangle bounds = base.ClientRectangle;
            bounds.X += base.Padding.Left;
            bounds.Y += base.Padding.Top;
            bounds.Width -= base.Padding.Left + base.Padding.Right;
            bounds.Height -= base.Padding.Top + base.Padding.Bottom;
            // Only the width is set. The height stays as earlier calls left it, and the measuring
            // and drawing paths each leave it at -1.
            renderer.SetWidth(bounds.Width);
            renderer.PaintRegion(e.Graphics, bounds);
            base.OnPaint(e);
        }


        [UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
        protected override bool ProcessMnemonic(char charCode)
        {
            // The key is handled only when the text holds a matching mnemonic, this control and
            // all its ancestors are enabled and visible, and a parent exists.
            if ((this.IsEnabledAndVisible(this) && Control.IsMnemonic(charCode, this.LabelText)) && (base.Parent != null))
            {
                // Moves forward to the next tab stop, including nested controls and without
                // wrapping. If that succeeds but focus is still outside the parent, the parent is
                // focused.
                if (base.Parent.SelectNextControl(this, true, false, true, false) && !base.Parent.ContainsFocus)
                {
                    base.Parent.Focus();
                }
                // Returns true even when no control was selected, so the key counts as handled.
                return true;
            }
            return false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Text changes keep the current renderer and context and only reload the content.
            this.RefreshContent();
            base.OnTextChanged(e);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            // The context brushes and font are created from these values, so each change rebuilds
            // the renderer.
            RebuildRenderer();
            base.OnBackColorChanged(e);
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            RebuildRenderer();
            base.OnForeColorChanged(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            RebuildRenderer();
            base.OnFontChanged(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // UpdateAutoSize sets Size only when it differs, so the SizeChanged it causes finds an
            // equal size and stops.
            this.UpdateAutoSize();
            base.OnSizeChanged(e);
        }

        protected override void OnPaddingChanged(EventArgs e)
        {
            this.UpdateAutoSize();
            base.OnPaddingChanged(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Base handlers run before any link event.
            base.OnMouseDown(e);
            if (Enabled)
            {
                // The hit element is checked first, then its earlier siblings. Example: for
                // siblings [open link, text1, close link, text2], a press on text1 reaches the
                // opening marker and raises the event, but a press on text2 meets the closing
                // marker first and raises nothing.
                VisualElement element = renderer.HitTest(new Point(e.X, e.Y));
                if ((element != null) && (element.Parent() != null))
                {
                    ElementList siblings = element.Parent().Children();
                    // Searches backwards from the element that was hit for the nearest link
                    // marker. A closing marker found first means the hit lies outside any link.
                    for (int index = siblings.IndexOf(element); index >= 0; index--)
                    {
                        object item = siblings.GetElement(index);
                        AnchorLink link = item as AnchorLink;
                        if (link != null)
                        {
                            if (!link.IsOpening())
                            {
                                break;
                            }
                            HtmlLinkClickEventArgs args = new HtmlLinkClickEventArgs(e.Button, link.Href(), link.Target());
                            this.OnLinkClick(args);
                            return;
                        }
                    }
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (Enabled)
            {
                Cursor cursor = null;
                // Walks up from the hit element through its parents. The first element whose
                // resolved context gives a cursor decides the cursor.
                for (VisualElement element = renderer.HitTest(new Point(e.X, e.Y)); element != null; element = element.Parent())
                {
                    Cursor elementCursor = element.ResolvedContext().Cursor();
                    if (elementCursor != null)
                    {
                        cursor = elementCursor;
                        break;
                    }
                }
                // This flag stops OnCursorChanged from taking the hover cursor as the new default.
                changingCursor = true;
                if (cursor != null)
                {
                    Cursor = cursor;
                }
                else if (Cursor != defaultCursor)
                {
                    Cursor = defaultCursor;
                }
                changingCursor = false;
            }
        }

        protected override void OnCursorChanged(EventArgs e)
        {
            base.OnCursorChanged(e);
            // A cursor set from outside becomes the new default that hover changes return to.
            if (!changingCursor)
            {
                defaultCursor = Cursor;
            }
        }

        protected override CreateParams CreateParams
        {
            [SecurityPermission(SecurityAction.LinkDemand)]
            get
            {
                CreateParams createParams = base.CreateParams;
                // These style bits are ORed into the window style before any border bits are
                // added.
                createParams.Style |= 100663296;
                // FixedSingle adds a bit to the window style, Fixed3D adds one to the extended
                // style, and None adds neither.
                switch (borderStyle)
                {
                    case System.Windows.Forms.BorderStyle.FixedSingle:
                        createParams.Style |= 8388608;
                        break;
                    case System.Windows.Forms.BorderStyle.Fixed3D:
                        createParams.ExStyle |= 512;
                        break;
                }
                return createParams;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is disposed whatever disposing is, so its ticks stop calling Invalidate on
            // this control.
            if (animationTimer != null)
            {
                animationTimer.Dispose();
                animationTimer = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rebuilds the renderer with a new context from the current colours, font and background
        /// settings. The content is then reloaded, because the old renderer is dropped.
        /// </summary>
        private void RebuildRenderer()
        {
            // New brushes come from the current colours on each rebuild. The padding of 3 lies
            // inside the renderer, on top of the control's Padding.
            BrushFactory context = new BrushFactory();
            context.SetBackBrush(new SolidBrush(BackColor));
            context.SetForeBrush(new SolidBrush(ForeColor));
            context.SetFont(Font);
            context.SetPadding(new Thickness(3));
            if (this.LabelBackgroundImage != null)
            {
                context.SetBackgroundImage(this.LabelBackgroundImage);
                // Tiling is off by default. Only Tile and CenterTile turn it on. Layouts not
                // listed keep the context's default alignment.
                context.SetImageRepeat(ImageRepeat.None);
                switch (this.LabelBackgroundImageLayout)
                {
                    case Widgets.Framework.BackgroundImageLayout.TopLeft:
                        context.SetImageAlignment(ImageAlignment2.TopLeft);
                        break;
                    case Widgets.Framework.BackgroundImageLayout.Center:
                        context.SetImageAlignment(ImageAlignment2.Center);
                        break;
                    case Widgets.Framework.BackgroundImageLayout.Tile:
                        context.SetImageRepeat(ImageRepeat.Tile);
                        context.SetImageAlignment(ImageAlignment2.TopLeft);
                        break;
                    case Widgets.Framework.BackgroundImageLayout.Stretch:
                        context.SetImageAlignment(ImageAlignment2.Stretch);
                        break;
                    case Widgets.Framework.BackgroundImageLayout.CenterTile:
                        context.SetImageRepeat(ImageRepeat.Tile);
                        context.SetImageAlignment(ImageAlignment2.MiddleCenter);
                        break;
                    case Widgets.Framework.BackgroundImageLayout.Zoom:
                        context.SetImageAlignment(ImageAlignment2.Scale);
                        break;
                }
            }
            // The old renderer is replaced, along with its content, images and animation frame
            // state.
            renderer = new HtmlRenderer(context, animationEnabled);
            renderer.SetWordWrap(wrapText);
            metafileRenderer = null;
            this.RefreshContent();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void RefreshContent()
        {
            if (imageList != null)
            {
                // With no image list, no images are pushed, and a fresh renderer keeps none.
                renderer.SetImages(imageList.ToDictionary());
            }
            // Empty text is replaced with a non-breaking space, so the renderer always has content
            // to measure.
            renderer.SetHtml((this.LabelText.Length > 0) ? this.LabelText : "&nbsp;");
            // The timer runs only while the loaded content has animations.
            if (renderer.HasAnimations())
            {
                if (animationTimer == null)
                {
                    animationTimer = new Timer();
                    // While animations are present, frames advance every 80 ms. The timer is
                    // created once and removed when the content has no animations.
                    animationTimer.Interval = 80;
                    animationTimer.Tick += new EventHandler(this.OnAnimationTimerTick);
                    animationTimer.Start();
                }
            }
            else if (animationTimer != null)
            {
                animationTimer.Dispose();
                animationTimer.Stop();
                animationTimer = null;
            }
            // The size is fitted to the new content before the repaint is requested.
            this.UpdateAutoSize();
            Invalidate();
        }

        private void OnAnimationTimerTick(object sender, EventArgs e)
        {
            HtmlRenderer current = renderer;
            // The frame counter is a field, so it keeps counting across rebuilds and content
            // changes.
            current.SetAnimationFrame(animationFrame++);

            Invalidate();
        }

        private bool IsEnabledAndVisible(Control control)
        {
            if (!control.Enabled || !control.Visible)
            {
                return false;
            }
            // Recurses up to the top-level control. Any disabled or hidden ancestor makes the
            // result false.
            return ((control.Parent == null) || this.IsEnabledAndVisible(control.Parent));
        }

        private void UpdateAutoSize()
        {
            // Example: a natural size of 120x20 with a border taking 4 pixels each way and padding
            // of 3 per side gives 130x30. Docked Top, the width stays the current Width and only
            // the height becomes 30.
            if (AutoSize)
            {
                using (Graphics graphics = base.CreateGraphics())
                {
                    VisualElement element = renderer;
                    element.SetHeight(-1);
                    element.SetWidth(-1);
                    element.Paint(graphics);
                    Size size = element.Size();
                    // This adds the difference between the outer size and the client size, so the
                    // border is included.
                    size.Width += Width - base.ClientSize.Width;
                    size.Height += Height - base.ClientSize.Height;
                    size.Width += Padding.Left + Padding.Right;
                    size.Height += Padding.Top + Padding.Bottom;
                    // A docked edge keeps the size the parent gives it. Fill keeps the whole
                    // current size.
                    switch (Dock)
                    {
                        case DockStyle.Top:
                        case DockStyle.Bottom:
                            size.Width = Width;
                            break;
                        case DockStyle.Left:
                        case DockStyle.Right:
                            size.Height = Height;
                            break;
                        case DockStyle.Fill:
                            size = Size;
                            break;
                    }
                    if (Size != size)
                    {
                        Size = size;
                    }
                }
            }
        }

        /// <summary>
        /// Raised through OnLinkClick with the button, href and target of the opening link marker.
        /// </summary>
        internal event LinkClickHandler LinkClick;
    }
}
