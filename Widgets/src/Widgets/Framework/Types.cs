/*
 * Builds GDI+ brushes and gives several drawing settings a text form for the designer.
 * GradientFill turns a style, two colors and optional blend data into a solid, linear-gradient or
 * path-gradient brush. It caches that brush and disposes only brushes it created itself.
 * BlendConverter and ColorBlendConverter write Blend and ColorBlend objects as compact
 * invariant-culture strings and parse them back, rejecting malformed or out-of-range input.
 * BorderBrushes keeps one brush per side and paints each side as a trapezoid between an outer and
 * a deflated inner rectangle, skipping sides next to a rounded corner given by a Thickness2.
 * BorderBrushesConverter and ThicknessConverter2 give those two types their string and designer
 * forms.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design.Serialization;
using System.Reflection;

namespace Widgets.Framework
{
 #region --GradientBrush--
    /// <summary>
    /// Holds the settings for one fill and the brush built from them. _freeBrush is true only while
    /// _brush was created here, so only then may Clear dispose it. Each setter that really changes
    /// a value calls Clear, and GetBrush then rebuilds the brush lazily on its next call.
    /// </summary>
    internal class GradientFill
    {
        // properties fields
        private System.Drawing.Brush _brush;
        /// <summary>
        /// Chooses between solid (None), path (PathCenter) and linear brushes in GetBrush. For a
        /// linear brush it also sets the angle.
        /// </summary>
        private GradientStyle _mode;
        /// <summary>
        /// Copied only onto linear brushes; path brushes never read it.
        /// </summary>
        private bool _gamma = true;
        private Color _color1 = Color.Transparent;
        private Color _color2 = Color.Transparent;
        /// <summary>
        /// Optional; when set, it replaces the default falloff of either gradient brush.
        /// </summary>
        private Blend _blend;
        /// <summary>
        /// Optional; when set, it overrides the two-color gradient of either gradient brush.
        /// </summary>
        private ColorBlend _interpolationColors;
        /// <summary>
        /// Each coordinate is a percentage of the inflated bounding rectangle. With (50, 50) the
        /// path gradient's center sits in the middle of the area being filled.
        /// </summary>
        private Point _centerPoint = new Point(50, 50); // percents
        // internal fields
        private bool _freeBrush = false;

        //**************************************************************
        #region ** Properties
        public GradientStyle GradientStyle
        {
            get { return _mode; }
            set
            {
                // Any change invalidates the cached brush, because a brush of the wrong kind or
                // angle would otherwise be returned.
                if (_mode != value)
                {
                    _mode = value;
                    Clear();
                }
            }
        }
        public bool GammaCorrection
        {
            get { return _gamma; }
            set
            {
                if (_gamma != value)
                {
                    _gamma = value;
                    Clear();
                }
            }
        }
        public Color StartColor
        {
            get { return _color1; }
            set
            {
                // Empty is folded into Transparent so that GetBrush's "nothing to paint" test only
                // has to compare against Transparent.
                if (value.IsEmpty)
                    value = Color.Transparent;
                // Setting the same color again keeps the cached brush.
                if (_color1 != value)
                {
                    _color1 = value;
                    Clear();
                }
            }
        }
        public Color EndColor
        {
            get { return _color2; }
            set
            {
                // fix empty colors
                if (value.IsEmpty)
                    value = Color.Transparent;
                if (_color2 != value)
                {
                    _color2 = value;
                    Clear();
                }
            }
        }
        public Blend Blend
        {
            get { return _blend; }
            set
            {
                // Blend is a class, so this compares references. Editing the arrays of the Blend
                // already assigned does not clear the cached brush; only assigning a different
                // object does.
                if (_blend != value)
                {
                    _blend = value;
                    Clear();
                }
            }
        }
        public ColorBlend InterpolationColors
        {
            get { return _interpolationColors; }
            set
            {
                // Compared by reference, like Blend.
                if (_interpolationColors != value)
                {
                    _interpolationColors = value;
                    Clear();
                }
            }
        }
        public Point CenterPoint
        {
            get { return _centerPoint; }
            set
            {
                if (_centerPoint != value)
                {
                    _centerPoint = value;
                    // Only the path brush uses the center point, so a cached solid or linear brush
                    // stays valid when it moves.
                    if (GradientStyle == GradientStyle.PathCenter)
                        Clear();
                }
            }
        }
        public System.Drawing.Brush FillBrush
        {
            get { return _brush; }
            set
            {
                // Clear runs first so that an owned brush is disposed before it is replaced. A
                // null value therefore just drops the current brush.
                this.Clear();
                if (value != null)
                {
                    // An outside brush is never disposed here, and GetBrush returns it for any
                    // bounds. The style is forced to None and the start color is copied from a
                    // SolidBrush, so the properties roughly reflect what is painted.
                    _brush = value;
                    this._freeBrush = false;
                    this._mode = GradientStyle.None;
                    SolidBrush brush = value as SolidBrush;
                    this._color1 = (brush == null) ? Color.Transparent : brush.Color;
                    this._color2 = Color.Transparent;
                }
            }
        }
        #endregion
        //**************************************************************
        #region ** Brush Generation

        public System.Drawing.Brush GetBrush(Rectangle boundingRect)
        {
            // An empty area gets no brush, and the cache is left untouched.
            if (boundingRect.Width < 1 || boundingRect.Height < 1)
                return null;

            // inflate 1
            boundingRect.Inflate(1, 1);

            // is the brush still valid?
            if (_brush != null)
            {
                // not owned: the brush was set from outside
                if (!this._freeBrush)
                    return _brush;

                // solid always ok
                if (_brush is SolidBrush)
                    return _brush;

                // LinearGradientBrush: check bounds
                LinearGradientBrush lgb = _brush as LinearGradientBrush;
                // Owned gradient brushes are tied to the rectangle they were built for. They are
                // reused only if their Rectangle matches the inflated bounds; otherwise they are
                // disposed and rebuilt below.
                if (lgb != null)
                {
                    if (lgb.Rectangle == (RectangleF)boundingRect)
                        return _brush;
                }

                // PathGradientBrush: check bounds
                PathGradientBrush pgb = _brush as PathGradientBrush;
                // Same reuse test for a cached path brush.
                if (pgb != null)
                {
                    if (pgb.Rectangle == (RectangleF)boundingRect)
                        return _brush;
                }

                // invalid brush, recreate
                this.Clear();
            }

            // is it worth it?
            if (_color1 == Color.Transparent)
                if (GradientStyle == GradientStyle.None || (_color2 == Color.Transparent && _interpolationColors == null))
                    return null;

            // solid
            if (GradientStyle == GradientStyle.None)
            {
                // With style None, only the start color is used.
                _brush = new SolidBrush(_color1);
                this._freeBrush = true;
                return this._brush;
            }

            // path gradient
            if (GradientStyle == GradientStyle.PathCenter)
            {
                // grow the rect by a quarter on each side
                Rectangle r = boundingRect;
                // The ellipse is grown by a quarter of the width and height so that it covers the
                // corners of the rectangle. For a 102x52 rectangle at (-1,-1) it is inflated by 25
                // and 13, giving (-26,-14,152,78).
                r.Inflate(boundingRect.Width / 4, boundingRect.Height / 4);

                // set path
                GraphicsPath gp = new GraphicsPath();
                // The path is only needed to construct the brush, so it is disposed right after.
                gp.AddEllipse(r);
                PathGradientBrush path = new PathGradientBrush(gp);
                gp.Dispose();
                // The end color is painted at the center and the start color at the ellipse edge.
                path.CenterColor = _color2;
                path.SurroundColors = new Color[] { _color1 };

                // set other properties
                path.CenterPoint = new Point(boundingRect.Left + (int)(_centerPoint.X * boundingRect.Width / 100f), boundingRect.Top + (int)(_centerPoint.Y * boundingRect.Height / 100f));
                // Continuing the 102x52 example at (-1,-1), a center of (50, 50) percent gives (-1
                // + 51, -1 + 26) = (50, 25).
                if (_blend != null)
                    path.Blend = _blend;
                if (this._interpolationColors != null)
                    path.InterpolationColors = _interpolationColors;

                _brush = path;
            }
            else // linear gradient
            {

                // calculate linear gradient angle
                float angle = 0;
                // Horizontal runs left to right (0°), Vertical top to bottom (90°), and the two
                // diagonal styles use 135° and 45°. Any other style keeps 0.
                switch (this._mode)
                {
                    case GradientStyle.Horizontal:
                        angle = 0;
                        break;
                    case GradientStyle.Vertical:
                        angle = 90;
                        break;
                    case GradientStyle.BackFWD:
                        angle = 135;
                        break;
                    case GradientStyle.BackBWD:
                        angle = 45;
                        break;
                }

                // The inflated rectangle is stored as the brush's Rectangle, which is what the
                // reuse test above compares against.
                LinearGradientBrush gb = new LinearGradientBrush(boundingRect, _color1, _color2, angle);
                gb.GammaCorrection = _gamma;
                if (_blend != null)
                    gb.Blend = _blend;
                if (_interpolationColors != null)
                    gb.InterpolationColors = _interpolationColors;
                _brush = gb;
            }

            // Every brush built in this method is owned by this instance, so Clear will dispose
            // it.
            this._freeBrush = true;
            return _brush;
        }
        #endregion
        //**************************************************************
        #region ** Clone methods
        public GradientFill Clone()
        {
            // MemberwiseClone copies the brush reference. An owned brush is dropped from the copy,
            // so each instance builds and disposes its own and neither disposes the other's. An
            // outside brush stays shared and unowned in both.
            GradientFill gb = (GradientFill)MemberwiseClone();
            if (this._freeBrush)
            {
                gb._freeBrush = false;
                gb._brush = null;
            }
            return gb;
        }
        private void Clear()
        {
            // Only owned brushes are disposed; an outside brush is just forgotten.
            if (_brush != null && this._freeBrush)
                _brush.Dispose();
            _brush = null;
            this._freeBrush = false;
        }
        #endregion
    }
 #endregion

 #region --TypeConverters--
    // provides a TypeConverter for Blends
    internal class BlendConverter : TypeConverter
    {
        public BlendConverter()
            : base()
        {
        }

        /// <summary>
        /// Only strings are accepted, in the form produced by ConvertTo.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string);
        }

        /// <summary>
        /// Writes each pair as "position,factor" with up to two decimals and separates pairs with
        /// ';'. For positions {0, 0.5, 1} and factors {0, 1, 0.25} the result is
        /// "0,0;0.5,1;1,0.25". The loop runs over Factors and indexes Positions, so it expects both
        /// arrays to have the same length.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            Blend blend = value as Blend;
            if (blend != null && destinationType == typeof(string))
            {
                StringBuilder sb = new StringBuilder();
                // positions and factors are written with the invariant culture
                for (int i = 0; i < blend.Factors.Length; i++)
                    sb.AppendFormat(CultureInfo.InvariantCulture,
                      "{0}{1:0.##},{2:0.##}", (i == 0) ? "" : ";", blend.Positions[i], blend.Factors[i]);
                return sb.ToString();
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Null, empty or blank input yields null rather than a Blend. Any other malformed input
        /// throws ArgumentException.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context,
           CultureInfo culture, object value)
        {
            // default result
            Blend blend = null;

            // check valid input
            string s = value as string;
            if (s != null)
                s = s.Trim();
            if (!String.IsNullOrEmpty(s))
            {
                // A trailing ';' produces an empty entry, which then fails the two-part check
                // below.
                string[] arr = s.Split(';');

                int count = arr.Length;

                if (count > 0)
                {

                    // The string is split on ',' before parsing, so the invariant thousands
                    // separator allowed by NumberStyles.Any never sees a comma.
                    NumberStyles ns = NumberStyles.Any;
                    // values are always parsed with the invariant culture
                    CultureInfo ci = CultureInfo.InvariantCulture;
                    float[] positions = new float[count];
                    float[] factors = new float[count];
                    for (int i = 0; i < count; i++)
                    {
                        string[] pf = arr[i].Split(',');
                        // Each entry must be exactly one position and one factor.
                        if (pf.Length != 2)
                        {
                            // big error here
                            throw new ArgumentException("Invalid Blend string: " +
                              "format is 'p1,f1;p2,f2;...' where p are positions " +
                              "and f are factors between 0 and 1.");
                        }

                        if (!float.TryParse(pf[0], ns, ci, out positions[i]) ||
                            !float.TryParse(pf[1], ns, ci, out factors[i]))
                        {
                            // big error here
                            throw new ArgumentException("Invalid Blend string: " +
                              "can't parse float values.");
                        }
                    }

                    // sanity checks
                    if (positions[0] != 0 || positions[count - 1] != 1)
                    {
                        // The positions must span the full range. A single entry such as "0,0"
                        // fails here because its last position is 0, so a valid string needs at
                        // least two entries.
                        throw new ArgumentException("Invalid Blend string: " +
                          "first position must be 0, last must be 1.");
                    }

                    for (int i = 0; i < count; i++)
                    {
                        // Both values must lie in [0, 1]. For positions, only a value smaller than
                        // the one before it is rejected, so equal neighbours pass.
                        if (factors[i] < 0 || factors[i] > 1 ||
                           positions[i] < 0 || positions[i] > 1)
                        {
                            throw new ArgumentException("Invalid Blend string: " +
                              "positions and factors must be between 0 and 1.");
                        }

                        if (i > 0 && positions[i] < positions[i - 1])
                        {
                            throw new ArgumentException("Invalid Blend string: " +
                              "positions are not strictly ascending.");
                        }
                    }

                    // done!
                    blend = new Blend(count);
                    // The parsed arrays are handed to the new Blend directly.
                    blend.Positions = positions;
                    blend.Factors = factors;
                }
            }

            return blend;
        }

        /// <summary>
        /// Returns false, so the property grid does not rebuild a Blend from sub-property values.
        /// </summary>
        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            return false;
        }
    }

    // provides a TypeConverter for ColorBlends
    internal class ColorBlendConverter : TypeConverter
    {
        // use the basic color converter inside
        private static TypeConverter colorConverter;

        /// <summary>
        /// The Color converter is looked up once and shared by all instances.
        /// </summary>
        static ColorBlendConverter()
        {
            colorConverter = TypeDescriptor.GetConverter(typeof(Color));
        }

        // convert Color to string and vice-versa
        private static string ColorToString(Color color)
        {
            // Uses the invariant culture, so a color written on one machine parses the same way on
            // any other.
            return colorConverter.ConvertToString(null, CultureInfo.InvariantCulture, color);
        }
        private static Color StringToColor(string color)
        {
            return (Color)colorConverter.ConvertFromString(null, CultureInfo.InvariantCulture, color);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string);
        }

        /// <summary>
        /// Writes "position|color" pairs separated by ';'. The '|' and ';' separators differ from
        /// the commas that invariant color strings of the form "r, g, b" contain. Positions are
        /// rounded to two decimals.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            ColorBlend cb = value as ColorBlend;
            if (cb != null && destinationType == typeof(string))
            {
                StringBuilder sb = new StringBuilder();
                // Indexes Colors with the Positions index, so both arrays are expected to have
                // equal length.
                for (int i = 0; i < cb.Positions.Length; i++)
                    // positions are written with 2 decimals
                    sb.AppendFormat(CultureInfo.InvariantCulture,
                      "{0}{1:0.##}|{2}", (i == 0) ? "" : ";",
                      cb.Positions[i], ColorToString(cb.Colors[i]));
                return sb.ToString();
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Like BlendConverter.ConvertFrom: blank input yields null and any malformed input throws
        /// ArgumentException.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context,
           CultureInfo culture, object value)
        {
            // default result
            ColorBlend cb = null;

            // check valid input
            string s = value as string;
            if (s != null)
                s = s.Trim();
            if (!String.IsNullOrEmpty(s))
            {
                // Entries are split on ';' first, so color strings may contain commas but must not
                // contain ';' or '|'.
                string[] arr = s.Split(';');

                int count = arr.Length;
                if (count > 0)
                {
                    NumberStyles ns = NumberStyles.Any;
                    // values are always parsed with the invariant culture
                    CultureInfo ci = CultureInfo.InvariantCulture;

                    float[] positions = new float[count];
                    Color[] colors = new Color[count];
                    for (int i = 0; i < count; i++)
                    {
                        // Exactly one '|' per entry. A color text that fails to convert throws
                        // from the Color converter instead.
                        string[] pf = arr[i].Split('|');
                        if (pf.Length != 2)
                        {
                            // big error here
                            throw new ArgumentException("Invalid ColorBlend string: " +
                              "format is 'p1|c1;p2|c2;...' where p are positions " +
                              "between 0 and 1 and c are colors.");
                        }

                        // positions are floats
                        if (!Single.TryParse(pf[0], ns, ci, out positions[i]))
                        {
                            // big error here
                            throw new ArgumentException("Invalid ColorBlend string: " +
                              "can't parse float position value.");
                        }

                        // colors are colors
                        colors[i] = StringToColor(pf[1]);
                    }

                    // sanity checks
                    if (positions[0] != 0 || positions[count - 1] != 1)
                    {
                        // The first position must be 0 and the last 1, so at least two entries are
                        // needed.
                        throw new ArgumentException("Invalid ColorBlend string: " +
                          "first position must be 0, last must be 1.");
                    }

                    for (int i = 0; i < count; i++)
                    {
                        // Positions must stay in [0, 1]; only a decrease from the previous
                        // position is rejected.
                        if (positions[i] < 0 || positions[i] > 1)
                        {
                            throw new ArgumentException("Invalid ColorBlend string: " +
                              "positions must be between 0 and 1.");
                        }

                        if (i > 0 && positions[i] < positions[i - 1])
                        {
                            throw new ArgumentException("Invalid ColorBlend string: " +
                              "positions are not strictly ascending.");
                        }

                        // An empty color is refused even when its position is valid.
                        if (colors[i].IsEmpty)
                        {
                            throw new ArgumentException("Invalid ColorBlend string: " +
                              "empty colors are not allowed.");
                        }
                    }

                    // done!
                    cb = new ColorBlend(count);
                    // The parsed arrays become the ColorBlend's contents.
                    cb.Positions = positions;
                    cb.Colors = colors;
                }
            }

            return cb;
        }

        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            return false;
        }
    }
 #endregion

 #region --BorderBrushes--
    //----------------------------------------------------------
    // define one brush for each side of a border
    [TypeConverter(typeof(BorderBrushesConverter)) /* custom converter */]
    internal class BorderBrushes
    {
        /// <summary>
        /// Set through the constructor or Owner; Clone resets it to null.
        /// </summary>
        private Context _style;

        // brush properties
        private System.Drawing.Brush _color1;
        /// <summary>
        /// Field use is not in declaration order: _color1 is Left, _color2 is Right, _color3 is Top
        /// and _color4 is Bottom. DrawBorders expects its brush arguments in that order.
        /// </summary>
        private System.Drawing.Brush _color2;
        private System.Drawing.Brush _color3;
        private System.Drawing.Brush _color4;

        /// <summary>
        /// The parameterless constructor passes null, which is what
        /// BorderBrushesConverter.ConvertFrom uses.
        /// </summary>
        public BorderBrushes(Context s)
        {
            _style = s;
        }
        public BorderBrushes()
            : this((Context)null)
        {
        }

        //**************************************************************
        #region ** Color properties
        public Color Left
        {
            // Each side is stored as a brush from Context.GetBrush and read back as a color
            // through Context.GetColor.
            get { return Context.GetColor(_color1); }
            set
            {
                // A new brush is fetched only when the color actually changes, so setting the same
                // color again leaves the stored brush alone.
                if (value != this.Left)
                {
                    _color1 = Context.GetBrush(value);
                }
            }
        }
        public Color Top
        {
            get { return Context.GetColor(_color3); }
            set
            {
                if (value != this.Top)
                {
                    _color3 = Context.GetBrush(value);
                }
            }
        }
        public Color Right
        {
            get { return Context.GetColor(_color2); }
            set
            {
                if (value != this.Right)
                {
                    _color2 = Context.GetBrush(value);
                }
            }
        }
        public Color Bottom
        {
            get { return Context.GetColor(_color4); }
            set
            {
                if (value != this.Bottom)
                {
                    _color4 = Context.GetBrush(value);
                }
            }
        }
        #endregion
        //**************************************************************
        #region ** Methods

        // return true if this style has no color
        public bool IsEmpty
        {
            // True when no side has a brush; BorderBrushesConverter writes "(Empty)" in that case.
            get { return (_color1 == null && _color2 == null && _color3 == null && _color4 == null); }
        }

        // clone the style
        public BorderBrushes Clone()
        {
            // The copy shares the side brushes but has no Owner.
            BorderBrushes style = (BorderBrushes)this.MemberwiseClone();
            style.Owner = null;
            return style;
        }

        /// <summary>
        /// Uses the default object hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        // overridden to test for equality by value
        public override bool Equals(object obj)
        {
            // invalid
            BorderBrushes other = obj as BorderBrushes;
            // Compares the four side colors in the order Left, Top, Right, Bottom, stopping at the
            // first mismatch.
            if (other == null) return false;

            // equal by value
            Color c1 = this.Left;
            if (c1.Equals(other.Left))
            {
                Color c2 = this.Top;
                if (c2.Equals(other.Top))
                {
                    Color c3 = this.Right;
                    if (c3.Equals(other.Right))
                    {
                        Color c4 = this.Bottom;
                        return c4.Equals(other.Bottom);
                    }
                }
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Passes the brushes to DrawBorders in the order left, right, top, bottom.
        /// </summary>
        internal void Draw(Graphics g, Rectangle rect, Thickness2 curve, Thickness border, bool change) 
        {
            DrawBorders(g, rect, curve, border, _color1, _color2, _color3, _color4, change);
        }

        // when change is set, the left and right brushes and corners are swapped
        internal static void DrawBorders(Graphics g, Rectangle rect, Thickness2 curve, Thickness border, Brush color1, Brush color2, Brush color3, Brush color4, bool change) 
        {
            // Thickness2 is a struct passed by value, so MirrorHorizontal changes only this local
            // copy and not the caller's value.
            if (change)
            {
                // Swaps the left and right corner values so that the skip tests below use the
                // mirrored corners.
                curve.MirrorHorizontal();
                // swap the left and right brushes
                Brush t_color = color1;
                color1 = color2;
                color2 = t_color;
            }

            // left
            Rectangle rc = border.DeflateRectangle(rect);

            // A side is painted only when it has a brush and a positive width and neither of its
            // two corners is curved. The left trapezoid joins the outer left edge to the inner
            // one. With rect (0,0,100,40) and rc (2,2,96,36) its points are (0,0), (2,2), (2,38),
            // (0,40).
            if (color1 != null && border.Left > 0 &&
                curve.LeftBottom == 0 && curve.LeftTop == 0)
            {
                g.FillPolygon(color1, new Point[] {
                                                     new Point(rect.Left, rect.Top),
                                                     new Point(rc.Left, rc.Top),
                                                     new Point(rc.Left, rc.Top + rc.Height),
                                                     new Point(rect.Left, rect.Top + rect.Height) });
            }

            // top
            if (color3 != null && border.Top > 0 &&
                curve.LeftTop == 0 && curve.RightTop == 0)
            {
                // The top trapezoid runs from the outer top edge down to the inner one. Its
                // slanted ends meet the left and right pieces on the corner diagonals, giving
                // mitered joins.
                g.FillPolygon(color3, new Point[] {
                                                     new Point(rect.Left, rect.Top),
                                                     new Point(rect.Left + rect.Width, rect.Top),
                                                     new Point(rc.Left + rc.Width, rc.Top),
                                                     new Point(rc.Left, rc.Top) });
            }

            // right
            if (color2 != null && border.Right > 0 &&
                curve.RightTop == 0 && curve.RightBottom == 0)
            {
                // The right trapezoid mirrors the left one, from the inner right edge out to the
                // outer right edge.
                g.FillPolygon(color2, new Point[] {
                                                     new Point(rc.Left + rc.Width, rc.Top),
                                                     new Point(rect.Left + rect.Width, rect.Top),
                                                     new Point(rect.Left + rect.Width, rect.Top + rect.Height),
                                                     new Point(rc.Left + rc.Width, rc.Top + rc.Height) });
            }

            // bottom
            if (color4 != null && border.Bottom > 0 &&
                curve.LeftBottom == 0 && curve.RightBottom == 0)
            {
                // The bottom trapezoid joins the inner bottom edge to the outer one, again needing
                // both bottom corners uncurved.
                g.FillPolygon(color4, new Point[] {
                                                     new Point(rc.Left, rc.Top + rc.Height),
                                                     new Point(rc.Left + rc.Width, rc.Top + rc.Height),
                                                     new Point(rect.Left + rect.Width, rect.Top + rect.Height),
                                                     new Point(rect.Left, rect.Top + rect.Height) });
            }
        }

        /// <summary>
        /// Clone clears this value.
        /// </summary>
        internal Context Owner
        {
            get { return _style; }
            set { _style = value; }
        }
    }

    // provides a TypeConverter for BorderBrushes
    internal class BorderBrushesConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Accepts only strings, in the four-color form written by ConvertTo.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context,
           Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context,
           Type destinationType)
        {
            return destinationType == typeof(string);
        }

        /// <summary>
        /// Produces "(Empty)" when no side has a brush. Otherwise it writes four invariant color
        /// strings in Left;Top;Right;Bottom order. Other conversions go to
        /// ExpandableObjectConverter, which lets the property grid expand the four sides.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context,
           CultureInfo culture, object value, Type destinationType)
        {
            // try to convert this BorderBrushes into a string
            BorderBrushes style = value as BorderBrushes;
            if (style != null && destinationType == typeof(string))
            {
                // This default also applies when only some sides lack a brush is false; it is used
                // only when every side is missing.
                string result = "(Empty)";
                if (!style.IsEmpty)
                {
                    // convert side colors into string, separated with ';'
                    ColorConverter cc = new ColorConverter();
                    // Invariant strings are used so the ';' separator never clashes with the
                    // culture's list separator inside a color.
                    result = string.Format("{0};{1};{2};{3}",
                        cc.ConvertToInvariantString(style.Left),
                        cc.ConvertToInvariantString(style.Top),
                        cc.ConvertToInvariantString(style.Right),
                        cc.ConvertToInvariantString(style.Bottom));
                }
                return result;
            }

            // for anything else, rely on base class
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Always returns a BorderBrushes with no Owner. Blank input, "(Empty)" or any string
        /// without exactly four parts gives one with no side brushes.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context,
           CultureInfo culture, object value)
        {
            // create empty border brushes
            BorderBrushes style = new BorderBrushes();

            // check valid input
            string s = value as string;
            if (s != null)
                s = s.Trim();
            if (!String.IsNullOrEmpty(s))
            {
                // convert back to side colors
                string[] arr = s.Split(';');
                // "(Empty)" has no ';', so it yields a single part and falls through to the empty
                // result.
                if (arr.Length == 4)
                {
                    ColorConverter cc = new ColorConverter();
                    // Each part must be a valid color string; otherwise ColorConverter throws.
                    style.Left = (Color)cc.ConvertFromInvariantString(arr[0]);
                    style.Top = (Color)cc.ConvertFromInvariantString(arr[1]);
                    style.Right = (Color)cc.ConvertFromInvariantString(arr[2]);
                    style.Bottom = (Color)cc.ConvertFromInvariantString(arr[3]);
                }
            }

            // done!
            return style;
        }
    }

 #endregion

 #region --Structure--
    // one value for each corner of a rectangle
    [TypeConverter(typeof(ThicknessConverter2))]
    internal struct Thickness2
    {
        /// <summary>
        /// The default value, with every corner at zero.
        /// </summary>
        private static Thickness2 _empty = default(Thickness2);

        /// <summary>
        /// One value per corner. In BorderBrushes.DrawBorders a non-zero value marks that corner as
        /// curved, which suppresses both sides that meet there.
        /// </summary>
        private int _leftTop;
        private int _rightTop;
        private int _leftBottom;
        private int _rightBottom;

        /// <summary>
        /// The parameter order matches the order used by ThicknessConverter2's property names and
        /// InstanceDescriptor.
        /// </summary>
        public Thickness2(int leftTop, int rightTop, int leftBottom, int rightBottom)
        {
            _leftTop = leftTop;
            _rightTop = rightTop;
            _leftBottom = leftBottom;
            _rightBottom = rightBottom;
        }
        /// <summary>
        /// Sets all four corners to the same value.
        /// </summary>
        public Thickness2(int all)
            : this(all, all, all, all)
        {
        }

        public static Thickness2 Empty
        {
            get { return _empty; }
        }
        public int LeftTop
        {
            get { return _leftTop; }
            set { _leftTop = value; }
        }
        public int RightTop
        {
            get { return _rightTop; }
            set { _rightTop = value; }
        }
        public int LeftBottom
        {
            get { return _leftBottom; }
            set { _leftBottom = value; }
        }
        public int RightBottom
        {
            get { return _rightBottom; }
            set { _rightBottom = value; }
        }

        // true if no corner has a positive value
        public bool IsEmpty
        {
            // Negative corner values also count as empty. The last test is the same as
            // _rightBottom <= 0.
            get { return _leftTop <= 0 && _rightTop <= 0 && _leftBottom <= 0 && !(_rightBottom > 0); }
        }

        /// <summary>
        /// Same as the single-value constructor.
        /// </summary>
        public static Thickness2 Uniform(int value)
        {
            return new Thickness2(value);
        }

        // swap the left and right corners
        public void MirrorHorizontal()
        {
            // Swaps the top pair and then the bottom pair. Mirroring twice restores the original.
            int t = _leftTop;
            _leftTop = _rightTop;
            _rightTop = t;
            t = _leftBottom;
            _leftBottom = _rightBottom;
            _rightBottom = t;
        }

        public override int GetHashCode()
        {
            // Rotates three of the corner values by different bit counts before combining them
            // with XOR. Equal values in different corners therefore usually do not cancel out.
            return _leftTop ^ (_rightTop << 13 | _rightTop >> 19) ^ (_leftBottom << 26 | _leftBottom >> 6) ^ (_rightBottom << 7 | _rightBottom >> 25);
        }

        public override bool Equals(object obj)
        {
            if (obj is Thickness2)
            {
                Thickness2 other = (Thickness2)obj;
                // Equal only when all four corners match.
                return other.LeftTop == _leftTop && other.RightTop == _rightTop &&
                       other.LeftBottom == _leftBottom && other.RightBottom == _rightBottom;
            }
            return false;
        }

        /// <summary>
        /// Both operators delegate to Equals, so they box their arguments.
        /// </summary>
        public static bool operator ==(Thickness2 a, Thickness2 b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(Thickness2 a, Thickness2 b)
        {
            return !a.Equals(b);
        }
    }

    // provides a TypeConverter for Thickness2
    internal class ThicknessConverter2 : TypeConverter
    {
        // names of Thickness2 members
        static private string[] propNames = new string[] { "LeftTop", "RightTop", "LeftBottom", "RightBottom" };

        /// <summary>
        /// Strings are handled here; other sources fall back to the base converter, which also
        /// accepts InstanceDescriptor.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return (sourceType == typeof(string))
                      || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // String output is not listed here because the base TypeConverter already reports
            // string as a supported target.
            return (destinationType == typeof(InstanceDescriptor))
                      || base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Splits the text on the first character of the culture's list separator and parses each
        /// piece as an int with the same culture. With en-US, "3, 5" gives top corners 3 and bottom
        /// corners 5.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                string s = ((string)value).Trim();
                if ((s == null) || (s.Length == 0))
                {
                    return base.ConvertFrom(context, culture, value);
                }
                // A null culture means the current thread culture, which affects both the
                // separator and the number parsing.
                if (culture == null)
                {
                    // if 'culture' is null then use the current culture (the one
                    // used in the thread)
                    culture = CultureInfo.CurrentCulture;
                }
                // try to split the given string using the list separator of the
                // specified culture (for instance, ',' in the US)
                string[] numbers = s.Split(new char[] { culture.TextInfo.ListSeparator[0] });
                // A piece that is not an int makes the int converter throw before the count is
                // checked.
                int[] coord = new int[numbers.Length];
                TypeConverter intConverter = TypeDescriptor.GetConverter(typeof(int));
                // convert the splitted strings into integers and store them into 'coord'
                for (int i = 0; i < coord.Length; i++)
                {
                    coord[i] = (int)intConverter.ConvertFromString(context, culture, numbers[i]);
                }

                // One value sets every corner, two set the top and the bottom pair, and four set
                // each corner. Three or more than four values are rejected.
                switch (coord.Length)
                {
                    case 1:
                        return new Thickness2(coord[0]);
                    case 2:
                        // The first value goes to LeftTop and RightTop, the second to LeftBottom
                        // and RightBottom.
                        return new Thickness2(coord[0], coord[0], coord[1], coord[1]);
                    case 4:
                        return new Thickness2(coord[0], coord[1], coord[2], coord[3]);
                    default:
                        throw new ArgumentException("Cannot parse string value into Corners.");
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The InstanceDescriptor branch is tried first. If it yields nothing, the Thickness2
            // branch below handles string and retries InstanceDescriptor directly from the corner
            // values.
            if (destinationType == null)
            {
                throw new ArgumentNullException("Missing destinationType.");
            }
            // ask for an InstanceDescriptor?
            if (destinationType == typeof(InstanceDescriptor))
            {
                // we want to convert a Thickness2 into an InstanceDescriptor: return the
                // constructor and the arguments used to construct the Thickness2.

                // try to get the Thickness2 constructor with 4 integer parameters
                Type[] constructorType = new Type[] {
	                                                    typeof(int),
	                                                    typeof(int),
	                                                    typeof(int),
	                                                    typeof(int)
                                                    };
                // The first attempt builds arguments through ThicknessConverter.GetPropertyValues
                // using propNames; when that returns null, control falls through.
                ConstructorInfo constructor = typeof(Thickness2).GetConstructor(constructorType);

                // is the ctor valid?
                if (constructor != null)
                {
                    // return an InstanceDescriptor for this constructor
                    // use the existing Thickness2 properties as constructor arguments
                    object[] ctorParams = ThicknessConverter.GetPropertyValues(value, propNames);

                    // and we're done!
                    if (ctorParams != null)
                        return new InstanceDescriptor(constructor, ctorParams);
                }
            }

            // we want to convert a Thickness2 into a String
            if (value is Thickness2)
            {
                // cast the value to a Thickness2
                Thickness2 c = (Thickness2)value;

                // Uses the culture's list separator followed by a space, and the current culture
                // when none is given.
                if (destinationType == typeof(string))
                {
                    // cast it to an int
                    TypeConverter intConverter = TypeDescriptor.GetConverter(typeof(int));
                    // use the platform separator
                    if (culture == null)
                        culture = CultureInfo.CurrentCulture;
                    // With en-US the separator is ", ".
                    string separator = culture.TextInfo.ListSeparator + " ";

                    string[] args;

                    // if all the corners are the same, put the value only once
                    if (c.LeftTop == c.RightTop && c.LeftTop == c.LeftBottom && c.LeftTop == c.RightBottom)
                    {
                        // If every corner is equal, a single number is written; for example,
                        // (2,2,2,2) becomes "2". ConvertFrom reads that back as a uniform value.
                        args = new string[1];
                        args[0] = intConverter.ConvertToString(context, culture, c.LeftTop);
                    }
                    else
                    {
                        // use 4 numbers
                        args = new string[4];
                        // Otherwise all four are written in LeftTop, RightTop, LeftBottom,
                        // RightBottom order, so (1,2,3,4) becomes "1, 2, 3, 4". The two-value form
                        // that ConvertFrom accepts is never produced here.
                        args[0] = intConverter.ConvertToString(context, culture, c.LeftTop);
                        args[1] = intConverter.ConvertToString(context, culture, c.RightTop);
                        args[2] = intConverter.ConvertToString(context, culture, c.LeftBottom);
                        args[3] = intConverter.ConvertToString(context, culture, c.RightBottom);
                    }

                    // return the array merged into one string using the culture separator
                    return String.Join(separator, args);
                }
                // Reached when the first InstanceDescriptor attempt produced no arguments. It
                // passes the four corners in constructor order instead.
                if (destinationType == typeof(InstanceDescriptor))
                {
                    // try to get the Thickness2 constructor with 4 integer parameters
                    Type[] constructorType = new Type[] {
	                                                    typeof(int),
	                                                    typeof(int),
	                                                    typeof(int),
	                                                    typeof(int)
                                                    };
                    // Looks up the public four-int constructor again by signature.
                    ConstructorInfo constructor = typeof(Thickness2).GetConstructor(constructorType);

                    // is the ctor valid?
                    if (constructor != null)
                    {
                        object[] args = new object[] {
	                                                   c.LeftTop,
	                                                   c.RightTop,
	                                                   c.LeftBottom,
	                                                   c.RightBottom
                                                   };

                        // return an InstanceDescriptor for this constructor
                        // use the existing Thickness2 properties as constructor arguments
                        return new InstanceDescriptor(constructor, args);
                    }
                }
            }

            // not String nor InstanceDescriptor: dispatch to the base class
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Rebuilds a Thickness2 from a dictionary keyed by the names in propNames. This is how an
        /// edited corner sub-property is turned back into a new struct value.
        /// </summary>
        public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
        {
            if (propertyValues == null)
            {
                throw new ArgumentNullException("Missing propertyValues.");
            }
            object[] values = new object[propNames.Length];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = propertyValues[propNames[i]];
                // Every corner must be present as a boxed int. A missing key gives null and is
                // rejected too.
                if ((values[i] == null) || !(values[i] is int))
                {
                    throw new ArgumentException("Invalid property value.");
                }
            }
            return new Thickness2((int)values[0], (int)values[1], (int)values[2], (int)values[3]);
        }

        /// <summary>
        /// Returns true, so the property grid calls CreateInstance whenever a corner value is
        /// edited.
        /// </summary>
        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Lists the four corner properties in propNames order instead of alphabetical order.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(typeof(Thickness2), attributes);
            return pdc.Sort(propNames);
        }

        /// <summary>
        /// Enables the expandable corner sub-properties in the property grid.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }

 #endregion
}
