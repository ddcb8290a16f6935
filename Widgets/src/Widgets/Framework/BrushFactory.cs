/*
 * Holds the visual settings of one element (font, text layout flags, margin, border, padding,
 * fill, frame, corners and images) and uses them to measure and paint an element's box and content
 * with GDI+ and TextRenderer. Most text options are kept as bits in a single TextFormatFlags
 * value. The alignment, wrap, trimming, prefix and direction setters edit those bits, and
 * CreateStringFormat translates them for rotated GDI+ text. Rarely used values live in a nested
 * state object created on first write, so getters report defaults until then. Paint removes the
 * border spacing, draws shadow, frame, fill and background image, then draws content inside the
 * margin. Static Resolve methods walk an element's parent chain for the first font, color or fill,
 * falling back to the shared Default instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Widgets.Framework
{
    
    /// <summary>
    /// When an instance has a non-null tag, painting and color resolution take their colors, frame
    /// thickness, fill and background image from an ElementStyle. Instances without a tag use their
    /// own brushes and nested state. The size and bounds helpers treat margin, border and padding
    /// as three nested layers around the content.
    /// </summary>
    internal class BrushFactory 
    {
        
        /// <summary>
        /// DrawShadow draws four offset layers, the same count as this value.
        /// </summary>
        internal const int ShadowDepth = 4;
        
        private string text;

        /// <summary>
        /// Set once by the constructor. When non-null, Paint and the Resolve methods go through an
        /// ElementStyle instead of this instance's own brushes.
        /// </summary>
        private object tag;

        /// <summary>
        /// Read by every layout and drawing step. It swaps horizontal margins and borders, mirrors
        /// corner radii and image alignment, and the RightToLeft setter mirrors it into textFlags.
        /// </summary>
        private bool rightToLeft;

        private Thickness border;

        private Thickness margin;

        private Font font;

        /// <summary>
        /// Cached pixel descent of font. It is recomputed whenever Font changes and is zero when
        /// the font is null; ResolveLineHeight returns it.
        /// </summary>
        private int fontDescent;

        /// <summary>
        /// Kept alongside textFlags so the getter returns the logical value. The flags hold the
        /// physical side, which differs from the logical one in right-to-left mode.
        /// </summary>
        private Alignment horizontalAlignment;

        private Alignment verticalAlignment;

        private ImageRepeat contentImageAlignment;

        private ImageAlignment2 contentImageLayout;

        private string formatString;

        private ImageRepeat imageAlignment;

        private ImageAlignment2 imageLayout;

        private Size size;

        private int leading;

        /// <summary>
        /// Controls only whether Paint draws the drop shadow, and is what HasVisibleNeighbor tests.
        /// It does not stop the rest of painting.
        /// </summary>
        private bool visible;

        private Cursor cursor;

        private bool wordWrap;

        private StringTrimming trimming;

        /// <summary>
        /// The one place that stores text alignment, wrapping, trimming, prefix handling, clipping
        /// and inset. The matching properties read and flip bits here, TextRenderer receives the
        /// value as is, and CreateStringFormat converts it for GDI+ drawing.
        /// </summary>
        private TextFormatFlags textFlags;

        /// <summary>
        /// Per-corner radii. When IsEmpty is true, paths are plain rectangles; otherwise
        /// AddRoundedRect builds rounded outlines, mirrored in right-to-left mode.
        /// </summary>
        private Thickness2 corners;

        /// <summary>
        /// Takes effect in Paint only when an ElementStyle is in use; otherwise the rectangular
        /// frame and fill are drawn.
        /// </summary>
        private bool elliptical;

        private Rotation textOrientation;

        /// <summary>
        /// ElementStyle stored by Binding. Paint and the Resolve methods use it rather than
        /// building a new style on every call, and Clone rebinds it for the copy.
        /// </summary>
        private ElementStyle binding;

        /// <summary>
        /// Null until a setter for a rarely used value needs it. Getters test this field directly,
        /// so reading never allocates.
        /// </summary>
        private StyleState state;

        /// <summary>
        /// Fallback for font, descent, text color and fill color when no element in a parent chain
        /// supplies one.
        /// </summary>
        internal static readonly BrushFactory Default;

        /// <summary>
        /// Shared by every disabled image draw in DrawImage and DrawFramedImage.
        /// </summary>
        internal static readonly ImageAttributes DisabledImageAttributes;

        
        static BrushFactory()
        {
            // Default gets the system message-box font, whose setter also computes its descent. It
            // also gets the window-text brush, and setting AltBrush creates Default's state
            // object.
            Default = new BrushFactory(null);
            Default.Font = SystemFonts.MessageBoxFont;
            Default.AltBrush = SystemBrushes.WindowText;
            Default.Disabled = true;
            DisabledImageAttributes = new ImageAttributes();
            DisabledImageAttributes.ClearColorKey();
            // In each of the first three rows the red, green and blue columns hold the same value,
            // so every output pixel gets one weighted sum of its input channels, a gray. The fifth
            // row adds a constant to each of those channels, lightening the gray, while alpha
            // passes through unchanged.
            DisabledImageAttributes.SetColorMatrix(new ColorMatrix(new float[][] { new float[] { 
                        0.2125f, 0.2125f, 0.2125f, 0, 0}, new float[] { 0.2577f, 0.2577f, 0.2577f, 0, 
                        0}, new float[] { 0.0361f, 0.0361f, 0.0361f, 0, 0}, new float[] { 0, 0, 0, 1, 0}, new float[] { 0.38f, 0.38f, 0.38f, 0, 1}
                }));
        }



        /// <summary>
        /// Word wrap starts on with WordBreak set to match, and NoPadding is set so TextInset reads
        /// false. TextRenderer is told to keep the graphics clip and translation. Image layout
        /// starts at Frame, and FormatString starts empty so FormatValue can test its length
        /// without a null check.
        /// </summary>
        public BrushFactory(object tag) {
            this.tag = tag;
            this.wordWrap = true;
            this.textFlags = TextFormatFlags.TextBoxControl | TextFormatFlags.WordBreak | TextFormatFlags.PreserveGraphicsClipping  | TextFormatFlags.PreserveGraphicsTranslateTransform | TextFormatFlags.NoPadding ;
            this.imageLayout = ImageAlignment2.Frame;
            this.formatString = string.Empty;
        }
        public BrushFactory() : this(null)
        {
        }

        
        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
            }
        }

        
        public bool Disabled
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        
        /// <summary>
        /// Read-only; the value is fixed at construction.
        /// </summary>
        internal object Tag
        {
            get
            {
                return this.tag;
            }
        }

        
        /// <summary>
        /// Creates the per-instance state on first use. Until then each getter returns its
        /// built-in default.
        /// </summary>
        private StyleState State
        {
            // Every setter of a state-held value goes through here, so the first such write
            // allocates. The StyleState constructor sets the same defaults the getters report
            // without state, so allocating changes no visible value.
            get
            {
                if (null == this.state)
                {
                    this.state = new StyleState(this);
                }
                return this.state;
            }
        }

        
        public Font Font
        {
            get
            {
                return this.font;
            }
            // The equality test keeps an unchanged font from recomputing its descent; fontDescent
            // is reset before the null check so a null font leaves zero.
            set
            {
                if (this.font != value)
                {
                    this.font = value;
                    this.fontDescent = 0;
                    if (null != value)
                    {
                        FontStyle style = value.Style;
                        FontFamily fontFamily = value.FontFamily;
                        // Scales the family's design-unit descent to pixels. Example: with a cell
                        // descent one quarter of the em height and a Height of 16, the ratio is
                        // 0.25 and fontDescent is (int)(4 + 0.5) = 4. The added 0.5 rounds to the
                        // nearest pixel.
                        float ratio = ((float) fontFamily.GetCellDescent(style)) / ((float) fontFamily.GetEmHeight(style));
                        this.fontDescent = (int) ((value.Height * ratio) + 0.5f);
                    }
                }
            }
        }

        
        /// <summary>
        /// Reads and writes the brush held by the nested gradient fill. The setter compares against
        /// the getter first, so assigning null to a fresh instance does not create state.
        /// </summary>
        public Brush Fill
        {
            get
            {
                if (null == this.state)
                {
                    return null;
                }
                return this.state.fills.FillBrush();
            }
            set
            {
                if (this.Fill != value)
                {
                    this.State.fills.FillBrush(value);
                }
            }
        }

        
        /// <summary>
        /// Paint draws this only when no ElementStyle is in play; with a style, the style's
        /// background image is drawn instead.
        /// </summary>
        public Image BackgroundImage
        {
            get
            {
                if (null == this.state)
                {
                    return null;
                }
                return this.state.backgroundImage;
            }
            set
            {
                if (this.BackgroundImage != value)
                {
                    this.State.backgroundImage = value;
                }
            }
        }

        
        /// <summary>
        /// Position of the background image inside the fill area for the Scale and Clip layouts.
        /// DrawImage swaps its left and right variants in right-to-left mode.
        /// </summary>
        public ImageRepeat ImageAlignment
        {
            get
            {
                return this.imageAlignment;
            }
            set
            {
                if (this.imageAlignment != value) {
                    this.imageAlignment = value;
                }
            }
        }

        
        /// <summary>
        /// Chooses how Paint hands the background image to DrawImage; Hide suppresses it entirely.
        /// </summary>
        public ImageAlignment2 ImageLayout
        {
            get
            {
                return this.imageLayout;
            }
            set
            {
                if (this.imageLayout != value)
                {
                    this.imageLayout = value;
                }
            }
        }

        
        /// <summary>
        /// ResolveBrush and ResolveColor return this as the text color when this is the first owner
        /// in the parent chain that has no tag and a non-null AltBrush.
        /// </summary>
        public Brush AltBrush
        {
            get
            {
                if (null == this.state)
                {
                    return null;
                }
                return this.state.altBrush;
            }
            set
            {
                if (this.AltBrush != value)
                {
                    this.State.altBrush = value;
                }
            }
        }

        
        /// <summary>
        /// Without state this reads Black. So Paint without a style draws any nonzero frame in
        /// black unless TextBrush is set to null, and only then do the nested background brushes
        /// draw the frame.
        /// </summary>
        public Brush TextBrush
        {
            get
            {
                if (null == this.state)
                {
                    return Brushes.Black;
                }
                return this.state.textBrush;
            }
            set
            {
                if (this.TextBrush != value)
                {
                    this.State.textBrush = value;
                }
            }
        }

        
        /// <summary>
        /// The innermost layer: Paint deflates the content bounds by it just before drawing the
        /// content.
        /// </summary>
        public Thickness Margin
        {
            get
            {
                return this.margin;
            }
            set
            {
                if (Thickness.IsNotEqual(this.margin, value))
                {
                    this.margin = value;
                }
            }
        }

        
        /// <summary>
        /// Returns the margin with its left and right sides exchanged in right-to-left mode, so
        /// callers can use plain left and right arithmetic.
        /// </summary>
        internal Thickness MarginForDirection
        {
            get
            {
                Thickness result = this.margin;
                if (this.rightToLeft)
                {
                    result.SwapHorizontal();
                }
                return result;
            }
        }

        
        /// <summary>
        /// Without a style, Paint uses this as the frame thickness, and the outer and inner size
        /// helpers count it. It reads empty until state exists.
        /// </summary>
        public Thickness Padding
        {
            get
            {
                if (null == this.state)
                {
                    return Thickness.GetEmpty();
                }
                return this.state.padding;
            }
            set
            {
                if (Thickness.IsNotEqual(this.Padding, value))
                {
                    this.State.padding = value;
                }
            }
        }

        
        /// <summary>
        /// Round-trips through a SolidBrush. Reading a non-solid brush yields Transparent, and
        /// setting Transparent stores null, which creates state but clears the text brush.
        /// </summary>
        public Color TextColor
        {
            get
            {
                return BrushColor(this.TextBrush);
            }
            set
            {
                this.TextBrush = ColorBrush(value);
            }
        }

        /// <summary>
        /// Unlike the property getters, this creates the state object on read, so calling it on a
        /// fresh instance allocates a new BorderBrushes.
        /// </summary>
        public BorderBrushes Background()
        {
            return this.State.background;
        }

        /// <summary>
        /// Passes this instance to value.Owner whenever a different non-null set is assigned; null
        /// is stored without that call.
        /// </summary>
        public void Background(BorderBrushes value)
        {
            if (this.State.background != value)
            {
                this.State.background = value;
                if (null != value)
                {
                    value.Owner(this);
                }
            }
        }

        
        public Thickness2 Corners
        {
            get
            {
                return this.corners;
            }
            set
            {
                if (this.corners != value)
                {
                    this.corners = value;
                }
            }
        }

        
        public bool Elliptical
        {
            get
            {
                return this.elliptical;
            }
            set
            {
                if (this.elliptical != value)
                {
                    this.elliptical = value;
                }
            }
        }

        
        /// <summary>
        /// The outermost layer. Paint deflates its bounds by the border first and draws shadow,
        /// frame and fill inside the result.
        /// </summary>
        public Thickness Border
        {
            get
            {
                return this.border;
            }
            set
            {
                if (Thickness.IsNotEqual(this.border, value))
                {
                    this.border = value;
                }
            }
        }

        
        /// <summary>
        /// Border counterpart of MarginForDirection, with left and right exchanged in right-to-left
        /// mode.
        /// </summary>
        internal Thickness BorderForDirection
        {
            get
            {
                Thickness result = this.border;
                if (this.rightToLeft)
                {
                    result.SwapHorizontal();
                }
                return result;
            }
        }

        
        /// <summary>
        /// True while the NoClipping bit is clear. CreateStringFormat carries the same choice into
        /// rotated text by clearing StringFormat's NoClip.
        /// </summary>
        public bool Clip
        {
            get
            {
                return (0 == (this.textFlags & TextFormatFlags.NoClipping));
            }
            set
            {
                if (this.Clip != value)
                {
                    this.textFlags = (value ? (this.textFlags & ~TextFormatFlags.NoClipping) : (this.textFlags | TextFormatFlags.NoClipping));
                }
            }
        }

        
        /// <summary>
        /// True while NoPadding is clear. The constructor sets NoPadding, so this starts false.
        /// </summary>
        public bool TextInset
        {
            get
            {
                return (0 == (this.textFlags & TextFormatFlags.NoPadding));
            }
            set
            {
                if (this.TextInset != value) {
                    this.textFlags = (value ? (this.textFlags & ~TextFormatFlags.NoPadding) : (this.textFlags | TextFormatFlags.NoPadding));
                }
            }
        }

        
        internal bool RightToLeft
        {
            get
            {
                return this.rightToLeft;
            }
            set
            {
                if (this.rightToLeft != value)
                {
                    this.rightToLeft = value;
                    if (value)
                    {
                        this.textFlags |= TextFormatFlags.RightToLeft;
                    }
                    else
                    {
                        this.textFlags &= ~TextFormatFlags.RightToLeft;
                    }
                    // Unless text is centered, changing direction also toggles the Right bit, so
                    // text stays on the same logical side. Example: Far in left-to-right sets
                    // Right; turning right-to-left on clears Right, putting text at the physical
                    // left, the far side for that direction. Near text gains Right, which
                    // CreateStringFormat maps to Near under DirectionRightToLeft.
                    if (0 == (this.textFlags & TextFormatFlags.HorizontalCenter))
                    {
                        if (0 != (this.textFlags & TextFormatFlags.Right))
                        {
                            this.textFlags &= ~TextFormatFlags.Right;
                        }
                        else
                        {
                            this.textFlags |= TextFormatFlags.Right;
                        }
                    }
                }
            }
        }

        
        public Alignment HorizontalAlignment
        {
            get
            {
                return this.horizontalAlignment;
            }
            set
            {
                if (this.horizontalAlignment != value)
                {
                    this.horizontalAlignment = value;
                    // In right-to-left mode Near maps to the Right bit and Far to neither bit, the
                    // mirror of the left-to-right mapping below. Center and Stretch both center,
                    // and any unlisted value clears both bits.
                    if (this.rightToLeft)
                    {
                        switch (value)
                        {
                            case Alignment.Near:
                                this.textFlags = (this.textFlags | TextFormatFlags.Right) & ~TextFormatFlags.HorizontalCenter;
                                return;

                            case Alignment.Center:
                            case Alignment.Stretch:
                                this.textFlags = (this.textFlags | TextFormatFlags.HorizontalCenter) & ~TextFormatFlags.Right;
                                return;
                        }
                        this.textFlags &= ~(TextFormatFlags.Right | TextFormatFlags.HorizontalCenter);
                        return;
                    }
                    switch (value)
                    {
                        case Alignment.Far:
                            this.textFlags = (this.textFlags | TextFormatFlags.Right) & ~TextFormatFlags.HorizontalCenter;
                            return;

                        case Alignment.Center:
                        case Alignment.Stretch:
                            this.textFlags = (this.textFlags | TextFormatFlags.HorizontalCenter) & ~TextFormatFlags.Right;
                            return;
                    }
                    this.textFlags &= ~(TextFormatFlags.Right | TextFormatFlags.HorizontalCenter);
                }
            }
        }

        
        public Alignment VerticalAlignment
        {
            get
            {
                return this.verticalAlignment;
            }
            set
            {
                if (this.verticalAlignment != value)
                {
                    this.verticalAlignment = value;
                    // Far sets Bottom, Center and Stretch set VerticalCenter, and any other value
                    // clears both so text sits at the top.
                    switch (value)
                    {
                        case Alignment.Far:
                            this.textFlags = (this.textFlags | TextFormatFlags.Bottom) & ~TextFormatFlags.VerticalCenter;
                            return;

                        case Alignment.Center:
                        case Alignment.Stretch:
                            this.textFlags = (this.textFlags | TextFormatFlags.VerticalCenter) & ~TextFormatFlags.Bottom;
                            return;
                    }
                    this.textFlags &= ~(TextFormatFlags.Bottom | TextFormatFlags.VerticalCenter);
                }
            }
        }

        
        /// <summary>
        /// Used when the content itself is an image: DrawContent passes this and ContentImageLayout
        /// to DrawImage.
        /// </summary>
        public ImageRepeat ContentImageAlignment
        {
            get
            {
                return this.contentImageAlignment;
            }
            set
            {
                if (this.contentImageAlignment != value)
                {
                    this.contentImageAlignment = value;
                }
            }
        }

        
        public ImageAlignment2 ContentImageLayout
        {
            get
            {
                return this.contentImageLayout;
            }
            set
            {
                if (this.contentImageLayout != value)
                {
                    this.contentImageLayout = value;
                }
            }
        }

        
        public bool WordWrap
        {
            get
            {
                return this.wordWrap;
            }
            set
            {
                if (this.wordWrap != value)
                {
                    this.wordWrap = value;
                    if (value)
                    {
                        this.textFlags |= TextFormatFlags.WordBreak;
                    }
                    else if ((this.trimming != StringTrimming.Word) && (this.trimming != StringTrimming.Character))
                    {
                        this.textFlags &= ~TextFormatFlags.WordBreak;
                    }
                }
            }
        }

        
        public StringTrimming Trimming
        {
            get
            {
                return this.trimming;
            }
            set
            {
                if (this.trimming != value)
                {
                    this.trimming = value;
                    // Clears WordBreak first when wrapping is off, so the switch below starts from
                    // a consistent bit. The Word and Character case then sets it again.
                    if (!this.wordWrap)
                    {
                        this.textFlags &= ~TextFormatFlags.WordBreak;
                    }
                    // Every ellipsis, word or character trimming forces SingleLine. None removes
                    // SingleLine and both ellipsis bits but leaves WordBreak as WordWrap set it.
                    // Example: EllipsisWord or EllipsisCharacter sets SingleLine and WordEllipsis
                    // and clears PathEllipsis.
                    switch (value)
                    {
                        case StringTrimming.EllipsisPath:
                            this.textFlags |= TextFormatFlags.SingleLine | TextFormatFlags.PathEllipsis;
                            this.textFlags &= ~TextFormatFlags.WordEllipsis;
                            return;

                        case StringTrimming.EllipsisCharacter:
                        case StringTrimming.EllipsisWord:
                            this.textFlags |= TextFormatFlags.SingleLine | TextFormatFlags.WordEllipsis;
                            this.textFlags &= ~TextFormatFlags.PathEllipsis;
                            return;

                        case StringTrimming.Character:
                        case StringTrimming.Word:
                            this.textFlags |= TextFormatFlags.SingleLine | TextFormatFlags.WordBreak;
                            this.textFlags &= ~TextFormatFlags.PathEllipsis;
                            this.textFlags &= ~TextFormatFlags.WordEllipsis;
                            return;

                        case StringTrimming.None:
                            this.textFlags &= ~TextFormatFlags.SingleLine;
                            this.textFlags &= ~TextFormatFlags.PathEllipsis;
                            this.textFlags &= ~TextFormatFlags.WordEllipsis;
                            return;
                    }
                }
            }
        }

        
        public string FormatString
        {
            get
            {
                return this.formatString;
            }
            set
            {
                // Null is normalized to an empty string so FormatValue can read Length directly.
                // An empty string means plain ToString formatting.
                if (value == null)
                {
                    value = "";
                }
                if (this.formatString != value)
                {
                    this.formatString = value;
                }
            }
        }

        
        public int Leading
        {
            get
            {
                return this.leading;
            }
            set
            {
                if (this.leading != value)
                {
                    this.leading = value;
                }
            }
        }

        
        public Size Size
        {
            get
            {
                return this.size;
            }
            set
            {
                if (this.size != value)
                {
                    this.size = value;
                }
            }
        }

        
        /// <summary>
        /// Reads -1 without state, matching the StyleState default. The setter compares against the
        /// getter, so writing -1 to a fresh instance allocates nothing; Column behaves the same.
        /// </summary>
        public int Row
        {
            get
            {
                if (null == this.state)
                {
                    return -1;
                }
                return this.state.row;
            }
            set
            {
                if (this.Row != value)
                {
                    this.State.row = value;
                }
            }
        }

        
        public int Column
        {
            get
            {
                if (null == this.state)
                {
                    return -1;
                }
                return this.state.column;
            }
            set
            {
                if (this.Column != value)
                {
                    this.State.column = value;
                }
            }
        }

        
        public Cursor Cursor
        {
            get
            {
                return this.cursor;
            }
            set
            {
                if (this.cursor != value)
                {
                    this.cursor = value;
                }
            }
        }

        
        public HotkeyPrefix HotkeyPrefix
        {
            get
            {
                // NoPrefix is tested first, so if both bits were set the getter reports None.
                if (0 != (this.textFlags & TextFormatFlags.NoPrefix))
                {
                    return HotkeyPrefix.None;
                }
                if (0 != (this.textFlags & TextFormatFlags.HidePrefix))
                {
                    return HotkeyPrefix.Hide;
                }
                return HotkeyPrefix.Show;
            }
            set
            {
                if (this.HotkeyPrefix != value)
                {
                    // Each case leaves exactly one of the two bits set, or neither, so the getter
                    // maps back to the value just set.
                    switch (value)
                    {
                        case HotkeyPrefix.None:
                            this.textFlags |= TextFormatFlags.NoPrefix;
                            this.textFlags &= ~TextFormatFlags.HidePrefix;
                            return;

                        case HotkeyPrefix.Hide:
                            this.textFlags |= TextFormatFlags.HidePrefix;
                            this.textFlags &= ~TextFormatFlags.NoPrefix;
                            return;

                        case HotkeyPrefix.Show:
                            this.textFlags &= ~TextFormatFlags.NoPrefix;
                            this.textFlags &= ~TextFormatFlags.HidePrefix;
                            break;
                    }
                }
            }
        }

        
        /// <summary>
        /// Any value other than None makes MeasureText use GDI+ measurement and CreateStringFormat
        /// add vertical direction flags. Besides None, DrawContent draws only Rotate90 and
        /// Rotate270.
        /// </summary>
        public Rotation TextOrientation
        {
            get
            {
                return this.textOrientation;
            }
            set
            {
                if (value != this.textOrientation)
                {
                    this.textOrientation = value;
                }
            }
        }

        
        /// <summary>
        /// One of four neighbor instances. HasVisibleNeighbor checks their Visible flags, and
        /// StyleState.CloneFor clones each non-null neighbor along with this instance.
        /// </summary>
        public BrushFactory Left
        {
            get
            {
                if (null == this.state)
                {
                    return null;
                }
                return this.state.left;
            }
            set
            {
                if (this.Left != value)
                {
                    this.State.left = value;
                }
            }
        }

        
        public BrushFactory Top
        {
            get
            {
                if (null == this.state)
                {
                    return null;
                }
                return this.state.top;
            }
            set
            {
                if (this.Top != value)
                {
                    this.State.top = value;
                }
            }
        }

        
        public BrushFactory Right
        {
            get
            {
                if (null == this.state)
                {
                    return null;
                }
                return this.state.right;
            }
            set
            {
                if (this.Right != value)
                {
                    this.State.right = value;
                }
            }
        }

        
        public BrushFactory Bottom
        {
            get
            {
                if (null == this.state)
                {
                    return null;
                }
                return this.state.bottom;
            }
            set
            {
                if (this.Bottom != value)
                {
                    this.State.bottom = value;
                }
            }
        }

        
        public bool Visible
        {
            get
            {
                return this.visible;
            }
            set
            {
                if (this.visible != value)
                {
                    this.visible = value;
                }
            }
        }

        
        /// <summary>
        /// Same brush-color round trip as TextColor, applied to AltBrush.
        /// </summary>
        public Color AltColor
        {
            get
            {
                return BrushColor(this.AltBrush);
            }
            set
            {
                this.AltBrush = ColorBrush(value);
            }
        }

        
        /// <summary>
        /// Start color of the nested gradient fill; Transparent without state. ResolveFillColor
        /// treats any color with zero alpha as unset and keeps climbing the chain.
        /// </summary>
        public Color FillColor
        {
            get
            {
                if (null == this.state)
                {
                    return Color.Transparent;
                }
                return this.state.fills.StartColor();
            }
            set
            {
                if (this.FillColor != value)
                {
                    this.State.fills.StartColor(value);
                }
            }
        }

        
        public GradientStyle FillKind
        {
            get
            {
                if (null == this.state)
                {
                    return GradientStyle.None;
                }
                return this.state.fills.GradientStyle();
            }
            set
            {
                if (this.FillKind != value)
                {
                    this.State.fills.GradientStyle(value);
                }
            }
        }

        
        public Blend FillBlend
        {
            get
            {
                if (null == this.state)
                {
                    return null;
                }
                return this.state.fills.Blend();
            }
            set
            {
                if (this.FillBlend != value)
                {
                    this.State.fills.Blend(value);
                }
            }
        }

        
        public ColorBlend FillColorBlend
        {
            get
            {
                if (null == this.state) {
                    return null;
                }
                return this.state.fills.InterpolationColors();
            }
            set
            {
                if (this.FillColorBlend != value) {
                    this.State.fills.InterpolationColors(value);
                }
            }
        }

        
        /// <summary>
        /// Reads (50, 50) without state. The setter compares against that, so assigning (50, 50) to
        /// a fresh instance does not create state.
        /// </summary>
        public Point FillCenter
        {
            get
            {
                if (null == this.state)
                {
                    return new Point(50, 50);
                }
                return this.state.fills.CenterPoint();
            }
            set
            {
                if (this.FillCenter != value) {
                    this.State.fills.CenterPoint(value);
                }
            }
        }

        
        public Color GradientEnd
        {
            get
            {
                if (null == this.state)
                {
                    return Color.Transparent;
                }
                return this.state.fills.EndColor();
            }
            set
            {
                if (this.GradientEnd != value)
                {
                    this.State.fills.EndColor(value);
                }
            }
        }

        
        /// <summary>
        /// Maps to the fill's GammaCorrection value and reads true without state.
        /// </summary>
        public bool GradientEnabled
        {
            get
            {
                if (null == this.state)
                {
                    return true;
                }
                return this.state.fills.GammaCorrection();
            }
            set
            {
                if (this.GradientEnabled != value)
                {
                    this.State.fills.GammaCorrection(value);
                }
            }
        }

        
        /// <summary>
        /// Stores the style that Paint and the Resolve methods use for tagged instances. Clone
        /// passes it through WithSource for the copy.
        /// </summary>
        internal void Binding(ElementStyle style)
        {
            this.binding = style;
        }

        
        /// <summary>
        /// Grows a content rectangle outward by margin, padding and border, in that order, to give
        /// the full box. In right-to-left mode it uses the ByRight variants of the Thickness
        /// methods. InnerBounds reverses it.
        /// </summary>
        public Rectangle ContentBounds(Rectangle bounds)
        {
            if (this.rightToLeft)
            {
                bounds = this.margin.InflateRectangleByRight(bounds);
                if (null != this.state)
                {
                    bounds = this.state.padding.InflateRectangleByRight(bounds);
                }
                return this.border.InflateRectangleByRight(bounds);
            }
            bounds = this.margin.InflateRectangle(bounds);
            if (null != this.state)
            {
                bounds = this.state.padding.InflateRectangle(bounds);
            }
            return this.border.InflateRectangle(bounds);
        }

        
        internal Size OuterSize(Size inner)
        {
            return this.OuterSize(inner.Width, inner.Height);
        }

        
        /// <summary>
        /// Adds the Horizontal and Vertical totals of margin, border and, once state exists,
        /// padding. Example: if those Horizontal amounts are 4, 2 and 6, a width of 100 becomes
        /// 112. No clamp is applied.
        /// </summary>
        internal Size OuterSize(int width, int height)
        {
            width += this.margin.Horizontal() + this.border.Horizontal();
            height += this.margin.Vertical() + this.border.Vertical();
            if (null != this.state)
            {
                width += this.state.padding.Horizontal();
                height += this.state.padding.Vertical();
            }
            return new Size(width, height);
        }

        
        internal int OuterWidth(int width)
        {
            width += this.margin.Horizontal() + this.border.Horizontal();
            if (null != this.state)
            {
                width += this.state.padding.Horizontal();
            }
            return width;
        }

        
        internal int OuterHeight(int height)
        {
            height += this.margin.Vertical() + this.border.Vertical();
            if (null != this.state)
            {
                height += this.state.padding.Vertical();
            }
            return height;
        }

        
        /// <summary>
        /// Shrinks an outer rectangle by margin, padding and border, using the ByRight variants in
        /// right-to-left mode.
        /// </summary>
        public Rectangle InnerBounds(Rectangle bounds)
        {
            if (this.rightToLeft)
            {
                bounds = this.margin.DeflateRectangleByRight(bounds);
                if (null != this.state)
                {
                    bounds = this.state.padding.DeflateRectangleByRight(bounds);
                }
                return this.border.DeflateRectangleByRight(bounds);
            }
            bounds = this.margin.DeflateRectangle(bounds);
            if (null != this.state)
            {
                bounds = this.state.padding.DeflateRectangle(bounds);
            }
            return this.border.DeflateRectangle(bounds);
        }

        
        internal Size InnerSize(Size outer)
        {
            return this.InnerSize(outer.Width, outer.Height);
        }

        
        /// <summary>
        /// Subtracts the same layers as OuterSize and clamps each side at zero. Example: with
        /// totals 4, 2 and 6, width 100 gives 88, and width 10 gives 0 rather than -2.
        /// </summary>
        internal Size InnerSize(int width, int height)
        {
            width -= this.margin.Horizontal() + this.border.Horizontal();
            height -= this.margin.Vertical() + this.border.Vertical();
            if (null != this.state)
            {
                width -= this.state.padding.Horizontal();
                height -= this.state.padding.Vertical();
            }
            return new Size((width > 0) ? width : 0, (height > 0) ? height : 0);
        }

        
        /// <summary>
        /// Single-axis form of InnerSize, with the same clamp at zero; InnerHeight does the same
        /// vertically.
        /// </summary>
        internal int InnerWidth(int width)
        {
            width -= this.margin.Horizontal() + this.border.Horizontal();
            if (null != this.state)
            {
                width -= this.state.padding.Horizontal();
            }
            if (width <= 0)
            {
                return 0;
            }
            return width;
        }

        
        internal int InnerHeight(int height)
        {
            height -= this.margin.Vertical() + this.border.Vertical();
            if (null != this.state)
            {
                height -= this.state.padding.Vertical();
            }
            if (height <= 0)
            {
                return 0;
            }
            return height;
        }

        
        /// <summary>
        /// MemberwiseClone shares reference fields such as the font, cursor and tag with the
        /// source. The binding and nested state are then replaced so the copy does not share them,
        /// and an instance without state gives a copy without state.
        /// </summary>
        public BrushFactory Clone()
        {
            BrushFactory clone = (BrushFactory) this.MemberwiseClone();
            if (null != this.binding)
            {
                clone.binding = this.binding.WithSource(clone);
            }
            if (null != this.state)
            {
                clone.state = this.state.CloneFor(clone);
            }
            return clone;
        }

        
        /// <summary>
        /// Copies every eligible public property. CopyChanged copies only those whose value differs
        /// from the property's DefaultValueAttribute.
        /// </summary>
        public void CopyFrom(BrushFactory source)
        {
            this.CopyProperties(source, false);
        }

        
        public void CopyChanged(BrushFactory source)
        {
            this.CopyProperties(source, true);
        }

        
        /// <summary>
        /// Paints in layers: it removes the border spacing, then draws the shadow, then either an
        /// ellipse or a rectangular frame and fill, then the background image, and finally the
        /// content inside the margin. The ellipse is drawn only when there is a style and
        /// Elliptical is set. With a style, the margin is applied to the bounds taken right after
        /// the border step; without one, it is applied to the bounds left inside the frame.
        /// </summary>
        internal void Paint(Graphics gr, VisualElement element, object content, Rectangle bounds)
        {
            ElementStyle style = null;
            // A tag switches painting to an ElementStyle: the stored binding if there is one,
            // otherwise a new style handed to element.Route.
            if (this.tag != null)
            {
                style = this.binding;
                if (style == null)
                {
                    style = new ElementStyle(this);
                    element.Route(style);
                }
            }
            // Only the border's left and right sides are exchanged in right-to-left mode. The
            // deflated bounds then hold shadow, frame and fill.
            Thickness outer = this.border;
            if (this.rightToLeft)
            {
                outer.SwapHorizontal();
            }
            bounds = outer.DeflateRectangle(bounds);
            if (this.visible)
            {
                this.DrawShadow(gr, bounds);
            }
            Rectangle contentBounds = bounds;
            // The frame thickness comes from the style's Margin when a style exists, otherwise
            // from this instance's Padding.
            Thickness frame = (style != null) ? style.Margin() : this.Padding;
            if (this.elliptical && (style != null))
            {
                // Shrinking by one pixel keeps the ellipse's right and bottom edges inside the
                // rectangle. A pen wider than one pixel is centred on the outline, so the bounds
                // shrink by half its width. Example: frame.Left() of 4 gives penWidth 4 and an
                // inset of 2 per side, and a negative value is clamped to 0.
                bounds.Width--;
                bounds.Height--;
                SmoothingMode smoothingMode = gr.SmoothingMode;
                gr.SmoothingMode = SmoothingMode.HighQuality;
                int penWidth = Math.Max(frame.Left(), 0);
                if (penWidth > 1)
                {
                    bounds.Inflate(-penWidth / 2, -penWidth / 2);
                }
                if ((bounds.Width > 0) && (bounds.Height > 0))
                {
                    Overlay overlay = style.Font();
                    if (overlay != null)
                    {
                        // The overlay builds a brush for these bounds. Brushes the overlay reports
                        // as transient are disposed straight after the fill.
                        Brush brush = overlay.GetBrush(bounds);
                        if (brush != null)
                        {
                            gr.FillEllipse(brush, bounds);
                            if (overlay.IsTransient())
                            {
                                brush.Dispose();
                            }
                        }
                    }
                    if (style.BackgroundImage() != null)
                    {
                        // Clips the background image to the ellipse by intersecting the clip with
                        // an elliptical region, then restores the saved clip.
                        Region clip = gr.Clip;
                        using (GraphicsPath path = new GraphicsPath())
                        {
                            path.AddEllipse(bounds);
                            using (Region region = new Region(path))
                            {
                                gr.IntersectClip(region);
                                DrawImage(gr, style.BackgroundImage(), bounds, this.imageLayout, this.imageAlignment, false, this.rightToLeft, false);
                                gr.Clip = clip;
                            }
                        }
                    }
                }
                // The outline uses the style's TextBrush at penWidth and is drawn after the fill
                // and image, so it sits on top.
                if ((penWidth > 0) && (style.TextBrush() != null))
                {
                    Pen pen = new Pen(style.TextBrush(), (float) penWidth);
                    gr.DrawEllipse(pen, bounds);
                    pen.Dispose();
                }
                gr.SmoothingMode = smoothingMode;
            }
            else
            {
                // A zero frame is replaced by the empty thickness and nothing is drawn or deflated
                // for it.
                if (frame.IsZero())
                {
                    frame = Thickness.GetEmpty();
                }
                else
                {
                    if (this.rightToLeft)
                    {
                        frame.SwapHorizontal();
                    }
                    // The frame brush is chosen in order: first the solid text brush (style or
                    // own); then the style's four state brushes through BorderBrushes.DrawBorders,
                    // if any is set; then this instance's own BorderBrushes when not empty.
                    // Without a style, TextBrush reads Black by default, so the last branch is
                    // reached only after TextBrush is set to null.
                    Brush frameBrush = (style != null) ? style.TextBrush() : this.TextBrush;
                    if (frameBrush != null)
                    {
                        // CreateBorderPath returns an outer and an inner outline, so filling it
                        // paints only the ring between them.
                        using (GraphicsPath framePath = this.CreateBorderPath(bounds, frame))
                        {
                            gr.FillPath(frameBrush, framePath);
                        }
                    }
                    else if (style != null)
                    {
                        if ((((style.HoverBrush() != null) || (style.DisabledBrush() != null)) || (style.FillBrush() != null)) || (style.SelectedBrush() != null))
                        {
                            BorderBrushes.DrawBorders(gr, bounds, this.corners, frame, style.FillBrush(), style.SelectedBrush(), style.HoverBrush(), style.DisabledBrush(), this.rightToLeft);
                        }
                    }
                    else if (((this.state != null) && (this.state.background != null)) && !this.state.background.IsEmpty())
                    {
                        this.state.background.Draw(gr, bounds, this.corners, frame, this.rightToLeft);
                    }
                    // Fill and image are drawn inside the frame.
                    bounds = frame.DeflateRectangle(bounds);
                }
                if ((bounds.Width > 0) && (bounds.Height > 0))
                {
                    // With a style, the overlay returned by style.Font() supplies the fill brush;
                    // without one, the nested gradient fill builds it for the bounds. Only an
                    // overlay brush reported as transient is disposed here.
                    Brush fillBrush = null;
                    Overlay overlay = null;
                    if (style != null)
                    {
                        overlay = style.Font();
                        if (overlay != null)
                        {
                            fillBrush = overlay.GetBrush(bounds);
                        }
                    }
                    else if (this.state != null)
                    {
                        fillBrush = this.state.fills.GetBrush(bounds);
                    }
                    if (fillBrush != null)
                    {
                        if (this.corners.IsEmpty())
                        {
                            gr.FillRectangle(fillBrush, bounds);
                        }
                        else
                        {
                            // Passing frame as the inset shrinks each corner radius by the frame
                            // thickness, so the fill follows the inner edge of a rounded frame.
                            using (GraphicsPath fillPath = this.CreateRoundedPath(bounds, frame))
                            {
                                gr.FillPath(fillBrush, fillPath);
                            }
                        }
                        if ((overlay != null) && overlay.IsTransient())
                        {
                            fillBrush.Dispose();
                        }
                    }
                    // Mirroring of the image in right-to-left mode is requested only when no style
                    // is used.
                    Image image = (style != null) ? style.BackgroundImage() : this.BackgroundImage;
                    if (image != null)
                    {
                        if (this.corners.IsEmpty())
                        {
                            DrawImage(gr, image, bounds, this.imageLayout, this.imageAlignment, false, this.rightToLeft, style == null);
                        }
                        else
                        {
                            // With rounded corners the image is clipped to the same path as the
                            // fill, and the saved clip is restored so later drawing is not
                            // confined.
                            Region savedClip = gr.Clip;
                            using (GraphicsPath imagePath = this.CreateRoundedPath(bounds, frame))
                            {
                                using (Region imageRegion = new Region(imagePath))
                                {
                                    gr.IntersectClip(imageRegion);
                                    DrawImage(gr, image, bounds, this.imageLayout, this.imageAlignment, false, this.rightToLeft, style == null);
                                    gr.Clip = savedClip;
                                }
                            }
                        }
                    }
                }
            }
            // Content is drawn only when it is non-null and the bounds left after removing the
            // margin have positive size.
            if (content != null)
            {
                Thickness inner = this.margin;
                if (this.rightToLeft)
                {
                    inner.SwapHorizontal();
                }
                bounds = inner.DeflateRectangle((style != null) ? contentBounds : bounds);
                if ((bounds.Width > 0) && (bounds.Height > 0))
                {
                    this.DrawContent(gr, element, content, bounds, style);
                }
            }
        }

        
        /// <summary>
        /// Draws four bands. Each band is the shape offset down and right by i pixels, minus the
        /// original shape, so only the part sticking out below and to the right is filled. Alpha is
        /// 140 - 30 * i, giving 110, 80, 50 and 20 for i = 1 to 4. Bands overlap, so the shadow is
        /// darkest next to the shape.
        /// </summary>
        private void DrawShadow(Graphics gr, Rectangle bounds)
        {
            using (GraphicsPath path = this.CreatePath(bounds))
            {
                for (int i = 1; i <= 4; i++)
                {
                    Rectangle rect = bounds;
                    rect.Offset(i, i);
                    using (GraphicsPath path2 = this.CreatePath(rect))
                    {
                        using (Region region = new Region(path2))
                        {
                            using (Brush brush = new SolidBrush(Color.FromArgb(140 - (30 * i), Color.Black)))
                            {
                                region.Exclude(path);
                                gr.FillRegion(brush, region);
                            }
                        }
                    }
                }
            }
        }

        
        /// <summary>
        /// Draws an image into bounds using one of several layouts. Stretch fills the bounds, the
        /// three Frame layouts slice the image via DrawFramedImage, and Tile repeats it from the
        /// bounds' corner. Scale and Clip place it at an aligned position, Scale sized uniformly to
        /// fit and Clip at natural size; Hide draws nothing. Disabled drawing uses
        /// DisabledImageAttributes. Images created here are disposed at the end, and the caller's
        /// image is not.
        /// </summary>
        internal static void DrawImage(Graphics gr, Image image, Rectangle bounds, ImageAlignment2 layout, ImageRepeat alignment, bool disabled, bool rightToLeft, bool mirror)
        {
            if (layout == ImageAlignment2.Hide)
            {
                return;
            }
            float scaleX = 1f;
            float scaleY = 1f;
            bool disposeImage = false;
            // Mirroring works on a Bitmap copy flipped horizontally, so the caller's image is left
            // unchanged.
            if (rightToLeft && mirror)
            {
                image = new Bitmap(image);
                image.RotateFlip(RotateFlipType.RotateNoneFlipX);
                disposeImage = true;
            }
            Size size = image.Size;
            bool aligned = false;
            switch (layout)
            {
                case ImageAlignment2.Stretch:
                    if (disabled)
                    {
                        gr.DrawImage(image, bounds, 0, 0, size.Width, size.Height, GraphicsUnit.Pixel, DisabledImageAttributes, null, IntPtr.Zero);
                    }
                    else
                    {
                        gr.DrawImage(image, bounds);
                    }
                    break;

                case ImageAlignment2.Frame:
                case ImageAlignment2.FrameHorizontal:
                case ImageAlignment2.FrameVertical:
                    DrawFramedImage(gr, image, bounds, layout, size.Width, size.Height, disabled);
                    break;

                case ImageAlignment2.Tile:
                    using (TextureBrush brush = new TextureBrush(image, WrapMode.Tile))
                    {
                        // Translating the texture makes the tile pattern start at the bounds'
                        // top-left corner rather than at the surface origin.
                        brush.TranslateTransform((float) bounds.X, (float) bounds.Y);
                        gr.FillRectangle(brush, bounds);
                    }
                    break;

                case ImageAlignment2.Scale:
                    if ((size.Width > 0) && (size.Height > 0))
                    {
                        // Scaling both axes by the smaller ratio keeps the aspect ratio. Example:
                        // bounds 100x50 and image 40x40 give min(2.5, 1.25) = 1.25, a 50x50 image.
                        // A zero-sized image keeps scale 1.
                        float scale = Math.Min((bounds.Width) / ((float) size.Width), (bounds.Height) / ((float) size.Height));
                        scaleX = scaleY = scale;
                    }
                    aligned = true;
                    break;

                case ImageAlignment2.Clip:
                    aligned = true;
                    break;
            }
            if (aligned)
            {
                Rectangle destRect = bounds;
                // Adding 0.5 before truncating rounds the scaled size to the nearest pixel.
                destRect.Width = (int) ((size.Width * scaleX) + 0.5f);
                destRect.Height = (int) ((size.Height * scaleY) + 0.5f);
                // In right-to-left mode the left and right alignments swap; the center alignments
                // stay unchanged.
                if (rightToLeft)
                {
                    switch (alignment)
                    {
                        case ImageRepeat.TopLeft:
                            alignment = ImageRepeat.TopRight;
                            break;
                        case ImageRepeat.TopRight:
                            alignment = ImageRepeat.TopLeft;
                            break;
                        case ImageRepeat.MiddleLeft:
                            alignment = ImageRepeat.MiddleRight;
                            break;
                        case ImageRepeat.MiddleRight:
                            alignment = ImageRepeat.MiddleLeft;
                            break;
                        case ImageRepeat.BottomLeft:
                            alignment = ImageRepeat.BottomRight;
                            break;
                        case ImageRepeat.BottomRight:
                            alignment = ImageRepeat.BottomLeft;
                            break;
                    }
                }
                destRect = AlignRect(bounds, destRect, alignment);
                // A placement that fits is drawn directly. One that overflows is drawn under a
                // clip intersected with bounds, and the previous clip is restored afterwards.
                // Example: a 120x30 image with MiddleCenter in 100x50 bounds is offset by (-10,
                // 10) and clipped on both sides.
                if (bounds.Contains(destRect))
                {
                    if (disabled)
                    {
                        gr.DrawImage(image, destRect, 0, 0, size.Width, size.Height, GraphicsUnit.Pixel, DisabledImageAttributes, null, IntPtr.Zero);
                    }
                    else
                    {
                        gr.DrawImage(image, destRect);
                    }
                }
                else
                {
                    // Metafiles are converted to a Bitmap before the clipped draw, and that copy
                    // is disposed at the end.
                    if (image is Metafile)
                    {
                        image = new Bitmap(image);
                        disposeImage = true;
                    }
                    Region clip = gr.Clip;
                    gr.IntersectClip(bounds);
                    if (disabled)
                    {
                        gr.DrawImage(image, destRect, 0, 0, size.Width, size.Height, GraphicsUnit.Pixel, DisabledImageAttributes, null, IntPtr.Zero);
                    }
                    else
                    {
                        gr.DrawImage(image, destRect);
                    }
                    gr.Clip = clip;
                }
            }
            if (disposeImage)
            {
                image.Dispose();
            }
        }

        
        internal Size MeasureText(VisualElement element, Graphics gr, object content)
        {
            return this.MeasureText(element, gr, content, -1);
        }

        
        /// <summary>
        /// Images report their own size. Byte arrays report the size of the image they decode to,
        /// and the decoded image is disposed right away. Any other content is formatted and
        /// measured as text in the font that ResolveFont finds.
        /// </summary>
        internal Size MeasureText(VisualElement element, Graphics gr, object content, int width)
        {
            Image image = content as Image;
            if (image != null)
            {
                return image.Size;
            }
            byte[] buffer = content as byte[];
            if (buffer != null)
            {
                image = LoadImage(buffer);
                if (image != null)
                {
                    Size imageSize = image.Size;
                    image.Dispose();
                    return imageSize;
                }
            }
            Font font = ResolveFont(element);
            string text = this.FormatValue(content);
            bool empty = false;
            // Empty text is measured as a single character so one line's height is still returned;
            // its width is then set to zero and the width limit is dropped. A negative width means
            // no limit and becomes int.MaxValue.
            if ((text == null) || (text.Length == 0))
            {
                text = "0";
                empty = true;
                width = -1;
            }
            if (width < 0)
            {
                width = 0x7fffffff;
            }
            Size proposedSize = Size.Empty;
            // Rotated text is measured with GDI+ and the same StringFormat used for drawing;
            // trailing spaces count and Size.Ceiling rounds up. Unrotated text uses TextRenderer
            // with textFlags, the same call DrawContent uses to draw it.
            if (this.TextOrientation != Rotation.None)
            {
                StringFormat format = this.CreateStringFormat();
                format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
                SizeF measured = gr.MeasureString(text, font, width, format);
                format.Dispose();
                proposedSize = Size.Ceiling(measured);
            }
            else
            {
                proposedSize = TextRenderer.MeasureText(gr, text, font, new Size(width, 0), this.textFlags);
            }
            if (empty)
            {
                proposedSize.Width = 0;
            }
            return proposedSize;
        }

        
        /// <summary>
        /// True when this instance or any of its four neighbors has Visible set; neighbors are
        /// checked only one level deep.
        /// </summary>
        internal bool HasVisibleNeighbor()
        {
            if (this.Visible)
            {
                return true;
            }
            if (this.state != null)
            {
                return ((this.state.left != null) && this.state.left.Visible) || ((this.state.top != null) && this.state.top.Visible) || ((this.state.right != null) && this.state.right.Visible) || ((this.state.bottom != null) && this.state.bottom.Visible);
            }
            return false;
        }

        
        /// <summary>
        /// Walks from element up through Parent() and takes the font of the first context owner
        /// that has one. Default's font is the fallback, initially the system message-box font.
        /// </summary>
        internal static Font ResolveFont(VisualElement element)
        {
            for (VisualElement current = element; current != null; current = current.Parent())
            {
                BrushFactory context = current.FindContextOwner();
                if ((context != null) && (context.font != null))
                {
                    return context.font;
                }
            }
            return Default.font;
        }

        
        /// <summary>
        /// Same walk as ResolveFont, returning the cached descent of the font it finds, so the two
        /// agree on which owner supplies the font.
        /// </summary>
        internal static int ResolveLineHeight(VisualElement element)
        {
            while (element != null)
            {
                BrushFactory context = element.FindContextOwner();
                if ((context != null) && (context.font != null))
                {
                    return context.fontDescent;
                }
                element = element.Parent();
            }
            return Default.fontDescent;
        }

        
        /// <summary>
        /// An empty Color is replaced by Magenta before drawing. Colors that are not Empty pass
        /// through unchanged, even with zero alpha.
        /// </summary>
        private static Color NonEmptyColor(Color color)
        {
            if (color.IsEmpty)
            {
                color = Color.Magenta;
            }
            return color;
        }

        
        /// <summary>
        /// The first context owner with a tag or a non-null AltBrush decides; owners with neither
        /// are skipped. Returns true only when it creates a new SolidBrush from a style's
        /// foreground color, telling the caller to dispose it. Shared brushes (AltBrush,
        /// Default.AltBrush, GrayText) come back with false.
        /// </summary>
        internal static bool ResolveBrush(VisualElement element, out Brush brush)
        {
            for (VisualElement current = element; current != null; current = current.Parent())
            {
                BrushFactory context = current.FindContextOwner();
                if (context != null)
                {
                    if (context.Tag != null)
                    {
                        ElementStyle style = context.binding;
                        if (style == null)
                        {
                            style = new ElementStyle(context);
                            current.Route(style);
                        }
                        brush = new SolidBrush(NonEmptyColor(style.ForeColor()));
                        return true;
                    }
                    if (context.AltBrush != null)
                    {
                        // GrayText is chosen only when the owner found equals current.Context()
                        // and the starting element is not effectively enabled. Otherwise the
                        // owner's AltBrush is used.
                        brush = ((context != current.Context()) || element.IsEffectivelyEnabled()) ? context.AltBrush : SystemBrushes.GrayText;
                        return false;
                    }
                }
            }
            brush = element.IsEffectivelyEnabled() ? Default.AltBrush : SystemBrushes.GrayText;
            return false;
        }

        
        /// <summary>
        /// Color counterpart of ResolveBrush, with the same search order and gray rule. It returns
        /// a Color, so nothing needs disposing. At the end of the chain a disabled element gets
        /// GrayText and an enabled one gets Default's AltColor.
        /// </summary>
        internal static Color ResolveColor(VisualElement element)
        {
            for (VisualElement current = element; current != null; current = current.Parent())
            {
                BrushFactory context = current.FindContextOwner();
                if (context != null)
                {
                    if (context.Tag != null)
                    {
                        ElementStyle style = context.binding;
                        if (style == null)
                        {
                            style = new ElementStyle(context);
                            current.Route(style);
                        }
                        return NonEmptyColor(style.ForeColor());
                    }
                    if (context.AltBrush != null)
                    {
                        if ((context == current.Context()) && !element.IsEffectivelyEnabled())
                        {
                            return SystemColors.GrayText;
                        }
                        return context.AltColor;
                    }
                }
            }
            if (!element.IsEffectivelyEnabled())
            {
                return SystemColors.GrayText;
            }
            return Default.AltColor;
        }

        
        /// <summary>
        /// Returns the first fill color with nonzero alpha found up the chain. A tagged owner
        /// contributes its style overlay's BaseColor and an untagged one its FillColor. Colors with
        /// zero alpha fall through to the parent, and Default's FillColor is the last resort.
        /// </summary>
        internal static Color ResolveFillColor(VisualElement element)
        {
            while (element != null)
            {
                BrushFactory context = element.FindContextOwner();
                if (context != null)
                {
                    Color color = Color.Empty;
                    if (context.Tag == null)
                    {
                        color = context.FillColor;
                    }
                    else
                    {
                        ElementStyle style = context.binding;
                        if (style == null)
                        {
                            style = new ElementStyle(context);
                            element.Route(style);
                        }
                        Overlay overlay = style.Font();
                        if (overlay != null)
                        {
                            color = style.Font().BaseColor();
                        }
                    }
                    if (color.A > 0)
                    {
                        return color;
                    }
                }
                element = element.Parent();
            }
            return Default.FillColor;
        }

        
        /// <summary>
        /// Strings are drawn with decorations and orientation. Images, and byte arrays that decode
        /// to images, go to DrawImage with the content layout, drawn disabled when the element is
        /// not effectively enabled. Anything else is formatted by FormatValue and drawn unrotated.
        /// Empty text draws nothing, and fonts or images created here are disposed before
        /// returning.
        /// </summary>
        private void DrawContent(Graphics gr, VisualElement element, object content, Rectangle bounds, ElementStyle style)
        {
            Font font;
            FontDecoration decoration = FontDecoration.None;
            bool created = false;
            string text = content as string;
            if (text != null)
            {
                if (text.Length == 0)
                {
                    return;
                }
                if (style != null)
                {
                    decoration = style.Layout();
                }
                font = ResolveFont(element);
                if (decoration != FontDecoration.None)
                {
                    created = ApplyDecoration(ref font, decoration);
                }
                switch (this.textOrientation)
                {
                    case Rotation.None:
                        // The color comes from the style's foreground when a style exists,
                        // otherwise from ResolveColor's walk up the element chain.
                        TextRenderer.DrawText(gr, text, font, bounds, (style != null) ? NonEmptyColor(style.ForeColor()) : ResolveColor(element), this.textFlags);
                        break;

                    // Rotate270 reuses the vertical layout of Rotate90 after turning the drawing
                    // 180 degrees about the centre of bounds, so the text runs the other way. The
                    // previous transform is restored afterwards. Orientations other than these
                    // three draw nothing.
                    case Rotation.Rotate270:
                        using (Matrix matrix = new Matrix())
                        {
                            Matrix transform = gr.Transform;
                            matrix.RotateAt(180f, new Point(bounds.X + (bounds.Width / 2), bounds.Y + (bounds.Height / 2)));
                            gr.MultiplyTransform(matrix);
                            this.DrawRotatedText(style, gr, element, text, font, bounds);
                            gr.Transform = transform;
                        }
                        break;

                    case Rotation.Rotate90:
                        this.DrawRotatedText(style, gr, element, text, font, bounds);
                        break;
                }
                if (created)
                {
                    font.Dispose();
                }
                return;
            }
            Image image = content as Image;
            if (image == null)
            {
                byte[] buffer = content as byte[];
                if (buffer != null)
                {
                    image = LoadImage(buffer);
                    if (image != null)
                    {
                        created = true;
                    }
                }
            }
            if (image != null)
            {
                // The disabled flag comes from the element, so an image in a disabled element is
                // drawn through DisabledImageAttributes.
                DrawImage(gr, image, bounds, this.ContentImageLayout, this.ContentImageAlignment, !element.IsEffectivelyEnabled(), this.rightToLeft, false);
                if (created)
                {
                    image.Dispose();
                }
                return;
            }
            text = this.FormatValue(content);
            if (text.Length == 0)
            {
                return;
            }
            if (style != null)
            {
                decoration = style.Layout();
            }
            font = ResolveFont(element);
            if (decoration != FontDecoration.None)
            {
                created = ApplyDecoration(ref font, decoration);
            }
            TextRenderer.DrawText(gr, text, font, bounds, (style != null) ? NonEmptyColor(style.ForeColor()) : ResolveColor(element), this.textFlags);
            if (created)
            {
                font.Dispose();
            }
        }

        
        /// <summary>
        /// Draws with GDI+ DrawString and the StringFormat from CreateStringFormat. With a style it
        /// creates, and later disposes, a brush from the style's foreground color. Otherwise it
        /// takes ResolveBrush's brush and disposes it only when ResolveBrush reports it as newly
        /// created.
        /// </summary>
        private void DrawRotatedText(ElementStyle style, Graphics gr, VisualElement element, string text, Font font, Rectangle bounds)
        {
            Brush brush;
            bool disposeBrush;
            if (style == null)
            {
                disposeBrush = ResolveBrush(element, out brush);
            }
            else
            {
                brush = new SolidBrush(NonEmptyColor(style.ForeColor()));
                disposeBrush = true;
            }
            StringFormat format = this.CreateStringFormat();
            gr.DrawString(text, font, brush, bounds, format);
            format.Dispose();
            if (disposeBrush)
            {
                brush.Dispose();
            }
        }

        
        /// <summary>
        /// Strings pass through untouched. IFormattable values use FormatString with the current
        /// culture when one is set; for example 3.14159 with "F2" gives 3.14, written with that
        /// culture's decimal separator. Null becomes an empty string, and everything else uses
        /// ToString.
        /// </summary>
        private string FormatValue(object content)
        {
            string str = content as string;
            if (str != null)
            {
                return str;
            }
            IFormattable formattable = content as IFormattable;
            if ((formattable != null) && (this.FormatString.Length > 0))
            {
                return formattable.ToString(this.FormatString, CultureInfo.CurrentCulture);
            }
            if (content == null)
            {
                return string.Empty;
            }
            return content.ToString();
        }

        
        /// <summary>
        /// Shape used for the shadow: a plain rectangle when there are no corner radii, otherwise
        /// the rounded outline with no inset.
        /// </summary>
        internal GraphicsPath CreatePath(Rectangle bounds)
        {
            GraphicsPath path = new GraphicsPath();
            if (this.corners.IsEmpty())
            {
                path.AddRectangle(bounds);
                return path;
            }
            this.AddRoundedRect(path, bounds, Thickness.GetEmpty());
            return path;
        }

        
        /// <summary>
        /// Always takes the rounded route; Paint calls it only when corners are not empty.
        /// </summary>
        private GraphicsPath CreateRoundedPath(Rectangle bounds, Thickness inset)
        {
            GraphicsPath path = new GraphicsPath();
            this.AddRoundedRect(path, bounds, inset);
            return path;
        }

        
        /// <summary>
        /// Builds two closed figures: the outer outline and the outline deflated by frame.
        /// GraphicsPath's default alternate fill mode makes FillPath paint only the band between
        /// them. If the frame consumes the whole rectangle, only the outer figure is added and the
        /// whole area is filled.
        /// </summary>
        private GraphicsPath CreateBorderPath(Rectangle bounds, Thickness frame)
        {
            GraphicsPath path = new GraphicsPath();
            if (this.corners.IsEmpty())
            {
                path.AddRectangle(bounds);
                bounds = frame.DeflateRectangle(bounds);
                if ((bounds.Width > 0) && (bounds.Height > 0))
                {
                    path.AddRectangle(bounds);
                }
                return path;
            }
            this.AddRoundedRect(path, bounds, Thickness.GetEmpty());
            bounds = frame.DeflateRectangle(bounds);
            if ((bounds.Width > 0) && (bounds.Height > 0))
            {
                // Closing the outer figure keeps the inner outline a separate figure instead of
                // joining it to the outer one.
                path.CloseFigure();
                this.AddRoundedRect(path, bounds, frame);
            }
            return path;
        }

        
        /// <summary>
        /// Traces the outline clockwise: top edge, top-right arc from 270 degrees, right edge,
        /// bottom-right arc from 0, bottom edge, bottom-left arc from 90, left edge, top-left arc
        /// from 180. Each corner box is sized from its radius minus the inset on the adjoining
        /// sides. Boxes too small for an arc leave a square corner.
        /// </summary>
        internal void AddRoundedRect(GraphicsPath path, Rectangle bounds, Thickness inset)
        {
            Thickness2 radii = this.corners;
            if (this.rightToLeft)
            {
                radii.MirrorHorizontal();
            }
            // Example: bounds 100x40 with radius 8 and no inset give 16x16 corner boxes, and an
            // inset of 2 on each side makes them 12x12. A radius of 30 is capped at 50x20, half
            // the bounds.
            Rectangle topLeft = this.CornerRect(bounds, radii.LeftTop() - inset.Left(), radii.LeftTop() - inset.Top());
            Rectangle topRight = this.CornerRect(bounds, radii.RightTop() - inset.Right(), radii.RightTop() - inset.Top());
            Rectangle bottomLeft = this.CornerRect(bounds, radii.LeftBottom() - inset.Left(), radii.LeftBottom() - inset.Bottom());
            Rectangle bottomRight = this.CornerRect(bounds, radii.RightBottom() - inset.Right(), radii.RightBottom() - inset.Bottom());
            // CornerRect keeps the bounds' origin, so the right and bottom boxes are moved here to
            // touch the right and bottom edges.
            topRight.X = bounds.Right - topRight.Width;
            bottomRight.X = bounds.Right - bottomRight.Width;
            bottomLeft.Y = bounds.Bottom - bottomLeft.Height;
            bottomRight.Y = bounds.Bottom - bottomRight.Height;
            path.AddLine((topLeft.X + (topLeft.Width / 2)), topLeft.Y, (topRight.X + (topRight.Width / 2)), topRight.Y);
            if ((topRight.Width > 1) && (topRight.Height > 0))
            {
                // The one-pixel reductions on the right and bottom arcs keep them within the last
                // pixel column and row of bounds, since Right and Bottom lie just beyond those.
                path.AddArc(topRight.X, topRight.Y, topRight.Width - 1, topRight.Height, 270f, 90f);
            }
            path.AddLine(topRight.Right, (topRight.Y + (topRight.Height / 2)), bottomRight.Right, (bottomRight.Bottom - (bottomRight.Height / 2)));
            if ((bottomRight.Width > 1) && (bottomRight.Height > 1))
            {
                path.AddArc(bottomRight.X, bottomRight.Y, bottomRight.Width - 1, bottomRight.Height - 1, 0f, 90f);
            }
            path.AddLine((bottomRight.Right - (bottomRight.Width / 2)), bottomRight.Bottom, (bottomLeft.X + (bottomLeft.Width / 2)), bottomLeft.Bottom);
            if ((bottomLeft.Width > 0) && (bottomLeft.Height > 1))
            {
                path.AddArc(bottomLeft.X, bottomLeft.Y, bottomLeft.Width, bottomLeft.Height - 1, 90f, 90f);
            }
            path.AddLine(bottomLeft.X, (bottomLeft.Bottom - (bottomLeft.Height / 2)), topLeft.X, (topLeft.Y + (topLeft.Height / 2)));
            if ((topLeft.Width > 0) && (topLeft.Height > 0))
            {
                path.AddArc(topLeft.X, topLeft.Y, topLeft.Width, topLeft.Height, 180f, 90f);
            }
        }

        
        /// <summary>
        /// Box for one corner's arc: twice the radius on each axis, capped at half the bounds'
        /// size, floored at zero and placed at the bounds' origin.
        /// </summary>
        private Rectangle CornerRect(Rectangle bounds, int radiusX, int radiusY)
        {
            bounds.Width = Math.Max(0, Math.Min(bounds.Width / 2, 2 * radiusX));
            bounds.Height = Math.Max(0, Math.Min(bounds.Height / 2, 2 * radiusY));
            return bounds;
        }

        
        /// <summary>
        /// When both bits of a pair are present, Strikeout wins over NoStrikeout and Underline over
        /// NoUnderline. A new Font is made only if the style actually changes, and true is returned
        /// then so the caller disposes it. The inherited font passed in is never modified.
        /// </summary>
        private static bool ApplyDecoration(ref Font font, FontDecoration decoration)
        {
            FontStyle style = font.Style;
            if ((decoration & FontDecoration.Strikeout) == FontDecoration.Strikeout)
            {
                style |= FontStyle.Strikeout;
            }
            else if ((decoration & FontDecoration.NoStrikeout) == FontDecoration.NoStrikeout)
            {
                style &= ~FontStyle.Strikeout;
            }
            if ((decoration & FontDecoration.Underline) == FontDecoration.Underline)
            {
                style |= FontStyle.Underline;
            }
            else if ((decoration & FontDecoration.NoUnderline) == FontDecoration.NoUnderline)
            {
                style &= ~FontStyle.Underline;
            }
            if (style != font.Style)
            {
                font = new Font(font, style);
                return true;
            }
            return false;
        }

        
        /// <summary>
        /// Translates textFlags and the other text settings into a StringFormat for GDI+
        /// measurement and drawing of rotated text. The caller owns and disposes the result.
        /// </summary>
        private StringFormat CreateStringFormat()
        {
            StringFormat format = new StringFormat(StringFormat.GenericTypographic);
            // Starts from the generic typographic format and removes LineLimit, so a partly
            // visible last line is still drawn.
            format.FormatFlags &= ~StringFormatFlags.LineLimit;
            TextFormatFlags flags = this.textFlags;
            if ((flags & TextFormatFlags.NoClipping) == 0)
            {
                format.FormatFlags &= ~StringFormatFlags.NoClip;
            }
            // Under DirectionRightToLeft, Near is the right edge, so the Right bit maps to Near
            // and no alignment bit maps to Far, matching the bit the RightToLeft setter toggles.
            // In left-to-right mode the Right bit maps to Far, and without it the alignment stays
            // Near.
            if (this.rightToLeft)
            {
                format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
                if ((flags & TextFormatFlags.Right) != 0)
                {
                    format.Alignment = StringAlignment.Near;
                }
                else if ((flags & TextFormatFlags.HorizontalCenter) != 0)
                {
                    format.Alignment = StringAlignment.Center;
                }
                else
                {
                    format.Alignment = StringAlignment.Far;
                }
            }
            else if ((flags & TextFormatFlags.Right) != 0)
            {
                format.Alignment = StringAlignment.Far;
            }
            else if ((flags & TextFormatFlags.HorizontalCenter) != 0)
            {
                format.Alignment = StringAlignment.Center;
            }
            if (!this.wordWrap)
            {
                format.FormatFlags |= StringFormatFlags.NoWrap;
            }
            format.Trimming = this.trimming;
            if ((flags & TextFormatFlags.VerticalCenter) != 0)
            {
                format.LineAlignment = StringAlignment.Center;
            }
            else if ((flags & TextFormatFlags.Bottom) != 0)
            {
                format.LineAlignment = StringAlignment.Far;
            }
            if ((flags & TextFormatFlags.NoPrefix) != 0)
            {
                format.HotkeyPrefix = HotkeyPrefix.None;
            }
            else if ((flags & TextFormatFlags.HidePrefix) != 0)
            {
                format.HotkeyPrefix = HotkeyPrefix.Hide;
            }
            else
            {
                format.HotkeyPrefix = HotkeyPrefix.Show;
            }
            // Any rotation adds both vertical and right-to-left direction. DrawContent's 180
            // degree turn is what makes Rotate270 differ from Rotate90.
            if (this.textOrientation != Rotation.None)
            {
                format.FormatFlags |= StringFormatFlags.DirectionRightToLeft | StringFormatFlags.DirectionVertical;
            }
            return format;
        }
        
        /// <summary>
        /// Copies public instance properties by reflection, skipping any named Name and any that
        /// IsCopyable rejects. Internal members such as RightToLeft and Tag are not copied.
        /// GetProperties returns no guaranteed order, so setters that read other fields, such as
        /// HorizontalAlignment reading rightToLeft, see whatever this instance holds at that point.
        /// </summary>
        private void CopyProperties(BrushFactory source, bool changedOnly) {
            object[] index = new object[0];
            foreach (PropertyInfo info in typeof(BrushFactory).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if ((info.Name == "Name") || !IsCopyable(info))
                {
                    continue;
                }
                object value = info.GetValue(source, index);
                // With changedOnly, a value equal to the property's DefaultValueAttribute is
                // skipped. A property without the attribute is compared against null, so for it
                // only null values are skipped and boxed value types are always copied.
                if (changedOnly)
                {
                    object defaultValue = null;
                    object[] customAttributes = info.GetCustomAttributes(typeof(DefaultValueAttribute), true);
                    if (customAttributes.Length > 0)
                    {
                        defaultValue = ((DefaultValueAttribute) customAttributes[0]).Value;
                    }
                    if (Equals(defaultValue, value))
                    {
                        continue;
                    }
                }
                // Reference values that implement ICloneable are cloned so the two instances do
                // not share them; other references are assigned as they are.
                if (info.PropertyType.IsClass && (value != null))
                {
                    ICloneable cloneable = value as ICloneable;
                    if (cloneable != null)
                    {
                        value = cloneable.Clone();
                    }
                }
                info.SetValue(this, value, index);
            }
        }

        
        /// <summary>
        /// A property qualifies when it has both a getter and a setter and is not marked
        /// DesignerSerializationVisibility.Hidden.
        /// </summary>
        private static bool IsCopyable(PropertyInfo info)
        {
            if (!info.CanRead || !info.CanWrite)
            {
                return false;
            }
            object[] customAttributes = info.GetCustomAttributes(typeof(DesignerSerializationVisibilityAttribute), true);
            return ((customAttributes.Length <= 0) || (((DesignerSerializationVisibilityAttribute) customAttributes[0]).Visibility != DesignerSerializationVisibility.Hidden));
        }

        
        /// <summary>
        /// Decodes an image from bytes. Data of at least 80 bytes whose first two bytes match a
        /// fixed pair is treated as wrapped. The image is then expected at offset 0x4e; failing
        /// that, a two-byte signature is searched forward from data[2] + data[14], and if none is
        /// found the result is null. Other data is decoded from the start. Any decoding exception
        /// yields null.
        /// </summary>
        private static Image LoadImage(byte[] data)
        {
            int index = 0;
            if ((data.Length >= 80) && (data[0] == 0x15) && (data[1] == 0x1c))
            {
                index = 0x4e;
                if ((data[index] != 0x42) || (data[index + 1] != 0x4d))
                {
                    index = data[2] + data[14];
                    while (index < (data.Length - 1))
                    {
                        if ((data[index] == 0x42) && (data[index + 1] == 0x4d))
                        {
                            break;
                        }
                        index++;
                    }
                }
                if ((data[index] != 0x42) || (data[index + 1] != 0x4d))
                {
                    return null;
                }
            }
            Image image = null;
            try
            {
                // The stream stays open for the lifetime of the image.
                MemoryStream stream = new MemoryStream(data, index, data.Length - index);
                image = Image.FromStream(stream);
            }
            catch
            {
            }
            return image;
        }

        
        /// <summary>
        /// Moves rect inside bounds by the free space dx and dy, halved on a centered axis; TopLeft
        /// and any unlisted value leave it at the bounds' origin. Example: bounds 100x50, rect
        /// 40x20 and BottomCenter give dx 60, dy 30 and an offset of (30, 30). Negative free space
        /// shifts the rect up or left.
        /// </summary>
        private static Rectangle AlignRect(Rectangle bounds, Rectangle rect, ImageRepeat alignment)
        {
            int dx = bounds.Width - rect.Width;
            int dy = bounds.Height - rect.Height;
            switch (alignment)
            {
                case ImageRepeat.TopRight:
                    rect.Offset(dx, 0);
                    break;
                case ImageRepeat.TopCenter:
                    rect.Offset(dx / 2, 0);
                    break;
                case ImageRepeat.MiddleLeft:
                    rect.Offset(0, dy / 2);
                    break;
                case ImageRepeat.MiddleRight:
                    rect.Offset(dx, dy / 2);
                    break;
                case ImageRepeat.MiddleCenter:
                    rect.Offset(dx / 2, dy / 2);
                    break;
                case ImageRepeat.BottomLeft:
                    rect.Offset(0, dy);
                    break;
                case ImageRepeat.BottomRight:
                    rect.Offset(dx, dy);
                    break;
                case ImageRepeat.BottomCenter:
                    rect.Offset(dx / 2, dy);
                    break;
            }
            return rect;
        }

        
        /// <summary>
        /// Nine-slice drawing: corners are copied at their own size, edge strips are stretched
        /// along their length, and the centre is stretched both ways. Example: a 30x30 image in
        /// 120x60 bounds gives a 10x10 edge, so each corner is a 10x10 copy, the top strip maps
        /// source x 10..20 onto x 10..110, and the centre maps the middle 10x10 onto 100x40.
        /// </summary>
        private static void DrawFramedImage(Graphics gr, Image image, Rectangle bounds, ImageAlignment2 layout, int imageWidth, int imageHeight, bool disabled)
        {
            // Each edge is a third of the smaller of image and bounds, but at least 1.
            // FrameHorizontal zeroes the height, leaving left, centre and right columns of full
            // height; FrameVertical zeroes the width, leaving top, centre and bottom rows.
            Size edge = new Size(Math.Max(1, Math.Min(imageWidth / 3, bounds.Width / 3)), Math.Max(1, Math.Min(imageHeight / 3, bounds.Height / 3)));
            switch (layout)
            {
                case ImageAlignment2.FrameHorizontal:
                    edge.Height = 0;
                    break;

                case ImageAlignment2.FrameVertical:
                    edge.Width = 0;
                    break;
            }
            if ((edge.Height > 0) && (edge.Width > 0))
            {
                Rectangle target = new Rectangle(bounds.Location, edge);
                Rectangle source = new Rectangle(Point.Empty, edge);
                if (disabled)
                {
                    gr.DrawImage(image, target, source.X, source.Y, source.Width, source.Height, GraphicsUnit.Pixel, DisabledImageAttributes, null, IntPtr.Zero);
                }
                else
                {
                    gr.DrawImage(image, target, source, GraphicsUnit.Pixel);
                }
                target.X = bounds.Right - edge.Width;
                source.X = imageWidth - edge.Width;
                if (disabled)
                {
                    gr.DrawImage(image, target, source.X, source.Y, source.Width, source.Height, GraphicsUnit.Pixel, DisabledImageAttributes, null, IntPtr.Zero);
                }
                else
                {
                    gr.DrawImage(image, target, source, GraphicsUnit.Pixel);
                }
                target = new Rectangle(new Point(bounds.X, bounds.Bottom - edge.Height), edge);
                source = new Rectangle(new Point(0, imageHeight - edge.Height), edge);
                if (disabled)
                {
                    gr.DrawImage(image, target, source.X, source.Y, source.Width, source.Height, GraphicsUnit.Pixel, DisabledImageAttributes, null, IntPtr.Zero);
                }
                else
                {
                    gr.DrawImage(image, target, source, GraphicsUnit.Pixel);
                }
                target.X = bounds.Right - edge.Width;
                source.X = imageWidth - edge.Width;
                if (disabled)
                {
                    gr.DrawImage(image, target, source.X, source.Y, source.Width, source.Height, GraphicsUnit.Pixel, DisabledImageAttributes, null, IntPtr.Zero);
                }
                else
                {
                    gr.DrawImage(image, target, source, GraphicsUnit.Pixel);
                }
            }
            if (edge.Height > 0)
            {
                Rectangle target = new Rectangle(bounds.X + edge.Width, bounds.Y, bounds.Width - (2 * edge.Width), edge.Height);
                Rectangle source = new Rectangle(edge.Width, 0, imageWidth - (2 * edge.Width), edge.Height);
                if (disabled)
                {
                    gr.DrawImage(image, target, source.X, source.Y, source.Width, source.Height, GraphicsUnit.Pixel, DisabledImageAttributes, null, IntPtr.Zero);
                }
                else
                {
                    gr.DrawImage(image, target, source, GraphicsUnit.Pixel);
                }
                target.Y = bounds.Bottom - edge.Height;
                source.Y = imageHeight - edge.Height;
                if (disabled)
                {
                    gr.DrawImage(image, target, source.X, source.Y, source.Width, source.Height, GraphicsUnit.Pixel, DisabledImageAttributes, null, IntPtr.Zero);
                }
                else
                {
                    gr.DrawImage(image, target, source, GraphicsUnit.Pixel);
                }
            }
            if (edge.Width > 0)
            {
                Rectangle target = new Rectangle(bounds.X, bounds.Y + edge.Height, edge.Width, bounds.Height - (2 * edge.Height));
                Rectangle source = new Rectangle(0, edge.Height, edge.Width, imageHeight - (2 * edge.Height));
                if (disabled)
                {
                    gr.DrawImage(image, target, source.X, source.Y, source.Width, source.Height, GraphicsUnit.Pixel, DisabledImageAttributes, null, IntPtr.Zero);
                }
                else
                {
                    gr.DrawImage(image, target, source, GraphicsUnit.Pixel);
                }
                target.X = bounds.Right - edge.Width;
                source.X = imageWidth - edge.Width;
                if (disabled)
                {
                    gr.DrawImage(image, target, source.X, source.Y, source.Width, source.Height, GraphicsUnit.Pixel, DisabledImageAttributes, null, IntPtr.Zero);
                }
                else
                {
                    gr.DrawImage(image, target, source, GraphicsUnit.Pixel);
                }
            }
            Rectangle centerTarget = new Rectangle(bounds.X + edge.Width, bounds.Y + edge.Height, bounds.Width - (2 * edge.Width), bounds.Height - (2 * edge.Height));
            Rectangle centerSource = new Rectangle(edge.Width, edge.Height, imageWidth - (2 * edge.Width), imageHeight - (2 * edge.Height));
            if (disabled)
            {
                gr.DrawImage(image, centerTarget, centerSource.X, centerSource.Y, centerSource.Width, centerSource.Height, GraphicsUnit.Pixel, DisabledImageAttributes, null, IntPtr.Zero);
            }
            else
            {
                gr.DrawImage(image, centerTarget, centerSource, GraphicsUnit.Pixel);
            }
        }

        
        /// <summary>
        /// Only solid brushes have a single color; null and every other brush report Transparent.
        /// </summary>
        internal static Color BrushColor(Brush brush)
        {
            SolidBrush solid = brush as SolidBrush;
            if (solid != null)
            {
                return solid.Color;
            }
            return Color.Transparent;
        }

        
        /// <summary>
        /// Color.Transparent maps to null, so setting TextColor or AltColor to it clears the brush;
        /// any other color gets a new SolidBrush.
        /// </summary>
        internal static Brush ColorBrush(Color color)
        {
            if (Equals(color, Color.Transparent))
            {
                return null;
            }
            return new SolidBrush(color);
        }

        
        /// <summary>
        /// Holds the values most instances leave at their defaults, so instances that never set
        /// them carry no extra object. The outer class reads and writes these fields directly.
        /// </summary>
        private class StyleState
        {
            
            internal int row;
            
            internal int column;
            
            internal Brush altBrush;
            
            internal Brush textBrush;
            
            internal BorderBrushes background;
            
            internal Thickness padding;
            
            internal Image backgroundImage;
            
            internal GradientFill fills;
            
            internal BrushFactory left;
            
            internal BrushFactory top;
            
            internal BrushFactory right;
            
            internal BrushFactory bottom;

            
            /// <summary>
            /// These defaults must match what the outer getters return while state is null (row and
            /// column -1, black text brush), so that creating state changes no visible value.
            /// </summary>
            public StyleState(BrushFactory owner)
            {
                this.row = -1;
                this.column = -1;
                this.textBrush = Brushes.Black;
                this.fills = new GradientFill();
                this.background = new BorderBrushes(owner);
            }

            
            /// <summary>
            /// MemberwiseClone shares brushes, images and other references with the source. The
            /// gradient fill and border brushes are cloned, and the border brushes are given the
            /// new owner. Each neighbor is cloned in full through BrushFactory.Clone, which in turn
            /// clones that neighbor's state.
            /// </summary>
            public StyleState CloneFor(BrushFactory owner)
            {
                StyleState copy = (StyleState) this.MemberwiseClone();
                copy.fills = this.fills.Clone();
                copy.background = this.background.Clone();
                copy.background.Owner(owner);
                if (this.left != null)
                {
                    copy.left = this.left.Clone();
                }
                if (this.top != null)
                {
                    copy.top = this.top.Clone();
                }
                if (this.right != null)
                {
                    copy.right = this.right.Clone();
                }
                if (this.bottom != null)
                {
                    copy.bottom = this.bottom.Clone();
                }
                return copy;
            }
        }
    }
}
