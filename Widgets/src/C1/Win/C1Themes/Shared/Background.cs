/*
 * Describes theme background fills and turns them into GDI+ brushes sized to a given rectangle.
 * Two kinds are linear (two colors with an optional Blend, or a multi-stop ColorBlend) and use the
 * angle and scaled flag from ThemeLinearGradientBrushBase. The other two are radial and share
 * PathGradientBase's enlarged elliptical path and percentage-based center. Each kind writes its
 * base state first and then its own fields, and reads them back in that same order, stopping at
 * the first value that is missing or unparsable. BrushCache loads one of these descriptions from a
 * ReflectiveThemeReader, picking the legacy or current key layout by format version, and keeps the
 * last brush it built so it is reused until the settings or bounds change.
 */
namespace C1.Win.C1Themes.Shared
{
    using System.Drawing.Drawing2D;
    using C1.Win.C1Themes.Shared.Utils;

    /// <summary>
    /// Two-color linear gradient; its angle and gamma flag live in the base class and are read
    /// through GetAngle and GetIsScaled.
    /// </summary>
    internal class LinearGradient : ThemeLinearGradientBrushBase
    {
        private static readonly System.Drawing.Color DefaultBackColor = System.Drawing.Color.Transparent;
        private static readonly System.Drawing.Color DefaultBackColor2 = System.Drawing.Color.Transparent;

        /// <summary>
        /// Both colors start Transparent, so a gradient whose colors are never set draws nothing
        /// visible; a null _blend leaves the brush's default even falloff in place.
        /// </summary>
        private System.Drawing.Color _c1 = DefaultBackColor;
        private System.Drawing.Color _c2 = DefaultBackColor2;
        private Blend _blend;

        
        /// <summary>
        /// Order is base state, then start color, end color and blend; ReadState consumes the
        /// values in exactly this sequence, so the two methods must change together.
        /// </summary>
        protected override void WriteState(SettingsStream stateWriter)
        {
            base.WriteState(stateWriter);
            stateWriter.Write(SettingsSerializer.ToString(StartColor));
            stateWriter.Write(SettingsSerializer.ToString(EndColor));
            stateWriter.Write(SettingsSerializer.ToString(Blend));
        }

        
        /// <summary>
        /// Returns false at the first failure. Each TryParse writes straight into its field through
        /// out, so fields parsed before the failure keep their new values.
        /// </summary>
        protected override bool ReadState(SettingsStream stateReader)
        {
            if (!base.ReadState(stateReader))
            {
                return false;
            }

            // A value is taken only when ReadRequiredString succeeds and the string read next
            // parses as the expected type.
            if (!stateReader.ReadRequiredString() || !SettingsSerializer.TryParse(stateReader.ReadString(), out _c1))
            {
                return false;
            }
 
            if (!stateReader.ReadRequiredString() || !SettingsSerializer.TryParse(stateReader.ReadString(), out _c2))
            {
                return false;
            }

            if (!stateReader.ReadRequiredString() || !SettingsSerializer.TryParse(stateReader.ReadString(), out _blend))
            {
                return false;
            }

            return true;
        }

        
        /// <summary>
        /// The base part is copied from any ThemeBrush, and the colors and blend only from another
        /// LinearGradient. The Blend object is shared by reference with the source, so later edits
        /// to its arrays affect both brushes.
        /// </summary>
        public override void CopyFrom(ThemeBrush background)
        {
            base.CopyFrom(background);
            
            LinearGradient linearGradient = background as LinearGradient;
            if (null != linearGradient)
            {
                _c1 = linearGradient._c1;
                _c2 = linearGradient._c2;
                _blend = linearGradient._blend;
            }
        }

        
        /// <summary>
        /// Returns null for a zero width or height, and callers such as BrushCache.GetBrush store
        /// and return that null. Otherwise the gradient spans bounds at the base angle, and the
        /// scaled flag drives GammaCorrection.
        /// </summary>
        public override System.Drawing.Brush CreateBrush(System.Drawing.Rectangle bounds)
        {
            if (bounds.Width == 0 || bounds.Height == 0)
            {
                return null;
            }

            LinearGradientBrush brush = new LinearGradientBrush(bounds, _c1, _c2, GetAngle());
            brush.GammaCorrection = GetIsScaled();
            if (null != _blend)
            {
                brush.Blend = _blend;
            }

            return brush;
        }

        
        public override int GetHashCode()
        {
            // Combines angle, flag, both colors and the blend with XOR. The angle is truncated to
            // an int first, so 45.7 and 45.2 both contribute 45.
            return (int)GetAngle() ^ (GetIsScaled() ? 1 : 0) ^ _c1.GetHashCode() ^ _c2.GetHashCode() ^ (null == _blend ? 0 : _blend.GetHashCode());
        }

        
        public override bool Equals(object obj)
        {
            LinearGradient linearGradient = obj as LinearGradient;
            // Colors are compared by ARGB value, so a named color equals an unnamed one with the
            // same channels. The blend is compared through SettingsSerializer.Equals, not by
            // reference.
            return linearGradient != null && GetIsScaled() == linearGradient.GetIsScaled() && GetAngle() == linearGradient.GetAngle() && _c1.ToArgb() == linearGradient._c1.ToArgb() && _c2.ToArgb() == linearGradient._c2.ToArgb() && SettingsSerializer.Equals(_blend, linearGradient._blend);
        }
        
        public System.Drawing.Color StartColor
        {
            get
            {
                return _c1;
            }
            set
            {
                _c1 = value;
            }
        }

	    public System.Drawing.Color EndColor
	    {
		    get
		    {
			    return _c2;
		    }
		    set
		    {
			    _c2 = value;
		    }
	    }
 
	    public Blend Blend
	    {
		    get
		    {
			    return _blend;
		    }
		    set
		    {
			    _blend = value;
		    }
	    }
    }

    /// <summary>
    /// Linear gradient driven by a multi-stop ColorBlend, with the same angle and gamma handling as
    /// LinearGradient.
    /// </summary>
    internal class LinearColorBlendGradient : ThemeLinearGradientBrushBase
    {
        private ColorBlend _colors;

        
        /// <summary>
        /// Writes the base state and then the ColorBlend, which ReadState reads back in that order.
        /// </summary>
        protected override void WriteState(SettingsStream stateWriter)
        {
            base.WriteState(stateWriter);
            stateWriter.Write(SettingsSerializer.ToString(ColorBlend));
        }

        
        protected override bool ReadState(SettingsStream stateReader)
        {
            if (!base.ReadState(stateReader))
            {
                return false;
            }

            if (!stateReader.ReadRequiredString() || !SettingsSerializer.TryParse(stateReader.ReadString(), out _colors))
            {
                return false;
            }
 
            return true;
        }

        
        /// <summary>
        /// Copies the ColorBlend reference, so both brushes share one ColorBlend object after the
        /// copy.
        /// </summary>
        public override void CopyFrom(ThemeBrush background)
        {
            base.CopyFrom(background);
            
            LinearColorBlendGradient linearColorBlendGradient = background as LinearColorBlendGradient;
            if (null != linearColorBlendGradient)
            {
                _colors = linearColorBlendGradient._colors;
            }
        }
        
        public override System.Drawing.Brush CreateBrush(System.Drawing.Rectangle bounds)
        {
            if (bounds.Width == 0 || bounds.Height == 0)
            {
                return null;
            }

            LinearGradientBrush brush = new LinearGradientBrush(bounds, System.Drawing.Color.White, System.Drawing.Color.Black, GetAngle());
            brush.GammaCorrection = GetIsScaled();
            // Once InterpolationColors is set, the brush draws the ColorBlend stops rather than
            // the two constructor colors. GDI+ expects the positions to start at 0 and end at 1.
            brush.InterpolationColors = _colors;

            return brush;
        }
        
        public override int GetHashCode()
        {
            // Same XOR scheme as LinearGradient, with the angle truncated to an int and a null
            // ColorBlend counted as 0.
            return (GetIsScaled() ? 1 : 0) ^ (int)GetAngle() ^ (null == _colors ? 0 : _colors.GetHashCode());
        }

        
        public override bool Equals(object obj)
        {
            LinearColorBlendGradient linearColorBlendGradient = obj as LinearColorBlendGradient;
            return linearColorBlendGradient != null && GetIsScaled() == linearColorBlendGradient.GetIsScaled() && GetAngle() == linearColorBlendGradient.GetAngle() && SettingsSerializer.Equals(_colors, linearColorBlendGradient._colors);
        }

        public ColorBlend ColorBlend
        {
            get
            {
                return _colors;
            }
            set
            {
                _colors = value;
            }
        }
    }

    /// <summary>
    /// Base for radial fills. CenterPoint is given in percent of the enlarged drawing area, so (50,
    /// 50) puts the focus in the middle whatever the size.
    /// </summary>
    internal abstract class PathGradientBase : ThemeBrush
    {
        private static readonly System.Drawing.Point DefaultGradientCenter = new System.Drawing.Point(50, 50);

        private System.Drawing.Point _gradientCenter = DefaultGradientCenter;

        /// <summary>
        /// Builds an ellipse over bounds grown by a quarter of its size on each side, so the
        /// ellipse reaches past the corners. For bounds (0,0,100,40), Inflate(25,10) gives
        /// (-25,-10,150,60). A center of (50,50) maps to X = -25 + 50*150/100 = 50 and Y = -10 +
        /// 50*60/100 = 20, which is the middle of the original rectangle.
        /// </summary>
        protected System.Drawing.Drawing2D.PathGradientBrush CreateCenteredBrush(System.Drawing.Rectangle bounds)
        {
            System.Drawing.Drawing2D.PathGradientBrush brush;
            // The path is needed only while the brush is built, so it is disposed right after the
            // constructor runs.
            using (GraphicsPath path = new GraphicsPath())
            {
                // bounds is a struct parameter, so Inflate changes only this copy, and the center
                // below is measured against the enlarged rectangle.
                bounds.Inflate(bounds.Width / 4, bounds.Height / 4);

                path.AddEllipse(bounds);
                brush = new PathGradientBrush(path);
            }

            // Each coordinate is computed in float and truncated to int. A 33% center on a
            // 150-wide area gives -25 + 49.5 = 24 after truncation.
            brush.CenterPoint = new System.Drawing.Point(bounds.Left + (int)((_gradientCenter.X * bounds.Width)/100f), bounds.Top + (int)((_gradientCenter.Y * bounds.Height)/100f));

            return brush;
        }

        
        /// <summary>
        /// Writes only the center point; subclasses call this first and append their own fields
        /// after it.
        /// </summary>
        protected override void WriteState(SettingsStream stateWriter)
        {
            stateWriter.Write(SettingsSerializer.ToString(_gradientCenter));
        }

        
        protected override bool ReadState(SettingsStream stateReader)
        {
            if (!stateReader.ReadRequiredString() || !SettingsSerializer.TryParse(stateReader.ReadString(), out _gradientCenter))
            {
                return false;
            }

            return true;
        }

        
        /// <summary>
        /// Copies the center only when the source is also a path gradient; any other source leaves
        /// the center unchanged.
        /// </summary>
        public override void CopyFrom(ThemeBrush background)
        {
            PathGradientBase pathGradientBase = background as PathGradientBase;
            if (null != pathGradientBase)
            {
                _gradientCenter = pathGradientBase._gradientCenter;
            }
        }

        /// <summary>
        /// Always true for radial fills, which makes BrushCache rebuild the brush whenever the
        /// bounds change.
        /// </summary>
        public override bool IsGradient()
        {
            return true;
        }

        
        public System.Drawing.Point CenterPoint
        {
            get
            {
                return _gradientCenter;
            }
            set
            {
                _gradientCenter = value;
            }
        }
    }

    /// <summary>
    /// Radial gradient from one center color to one surround color, with an optional Blend for the
    /// falloff.
    /// </summary>
    internal class PathGradient : PathGradientBase
    {
        private static readonly System.Drawing.Color DefaultBackColor = System.Drawing.Color.Transparent;
        private static readonly System.Drawing.Color DefaultBackColor2 = System.Drawing.Color.Transparent;

        private System.Drawing.Color _c1 = DefaultBackColor;
        private System.Drawing.Color _c2 = DefaultBackColor2;
        private Blend _blend;

        /// <summary>
        /// Writes the center first through the base, then the center color, surround color and
        /// blend, matching the read order below.
        /// </summary>
        protected override void WriteState(SettingsStream stateWriter)
        {
            base.WriteState(stateWriter);
            stateWriter.Write(SettingsSerializer.ToString(CenterColor));
            stateWriter.Write(SettingsSerializer.ToString(SurroundColor));
            stateWriter.Write(SettingsSerializer.ToString(Blend));
        }

        
        protected override bool ReadState(SettingsStream stateReader)
        {
            if (!base.ReadState(stateReader))
            {
                return false;
            }

            if (!stateReader.ReadRequiredString() || !SettingsSerializer.TryParse(stateReader.ReadString(), out _c1))
            {
                return false;
            }
 
            if (!stateReader.ReadRequiredString() || !SettingsSerializer.TryParse(stateReader.ReadString(), out _c2))
            {
                return false;
            }

            if (!stateReader.ReadRequiredString() || !SettingsSerializer.TryParse(stateReader.ReadString(), out _blend))
            {
                return false;
            }

            return true;
        }

        
        /// <summary>
        /// Copies the center through the base, then the colors and blend only when the source is
        /// also a PathGradient; the Blend reference is shared.
        /// </summary>
        public override void CopyFrom(ThemeBrush background)
        {
            base.CopyFrom(background);
            
            PathGradient pathGradient = background as PathGradient;
            if (null != pathGradient)
            {
                _c1 = pathGradient._c1;
                _c2 = pathGradient._c2;
                _blend = pathGradient._blend;
            }
        }
        
        public override System.Drawing.Brush CreateBrush(System.Drawing.Rectangle bounds)
        {
            if (bounds.Width == 0 || bounds.Height == 0)
            {
                return null;
            }

            System.Drawing.Drawing2D.PathGradientBrush brush = CreateCenteredBrush(bounds);

            brush.CenterColor = _c1;
            // A single-element SurroundColors array gives the whole ellipse outline the same
            // color.
            brush.SurroundColors = new[]{ _c2 };

            if (null != _blend)
            {
                brush.Blend = _blend;
            }

            return brush;

        }

        
        public override bool Equals(object obj)
        {
            PathGradient pathGradient = obj as PathGradient;
            // Compares the center point, both colors by ARGB value, and the blend through
            // SettingsSerializer.Equals.
            return pathGradient != null && CenterPoint == pathGradient.CenterPoint && _c1.ToArgb() == pathGradient._c1.ToArgb() && _c2.ToArgb() == pathGradient._c2.ToArgb() && SettingsSerializer.Equals(_blend, pathGradient._blend);
        }

        
        public override int GetHashCode()
        {
            System.Drawing.Point p = CenterPoint;
            // XORs the center coordinates with the color hashes and the blend hash, counting a
            // null blend as 0.
            return p.X ^ CenterPoint.Y ^ _c1.GetHashCode() ^ _c2.GetHashCode() ^ (null == _blend ? 0 : _blend.GetHashCode());
        }

        public System.Drawing.Color CenterColor
        {
            get
            {
                return _c1;
            }
            set
            {
                _c1 = value;
            }
        }

	    public System.Drawing.Color SurroundColor
	    {
		    get
		    {
			    return _c2;
		    }
		    set
		    {
			    _c2 = value;
		    }
	    }

	    public Blend Blend
	    {
		    get
		    {
			    return _blend;
		    }
		    set
		    {
			    _blend = value;
		    }
	    }
    }

    /// <summary>
    /// Radial gradient whose colors come from a multi-stop ColorBlend instead of a center and
    /// surround pair.
    /// </summary>
    internal class PathInterpolatedGradient : PathGradientBase
    {
        private ColorBlend _colors;

        protected override void WriteState(SettingsStream stateWriter)
        {
            base.WriteState(stateWriter);
            stateWriter.Write(SettingsSerializer.ToString(ColorBlend));
        }

        
        protected override bool ReadState(SettingsStream stateReader)
        {
            if (!base.ReadState(stateReader))
            {
                return false;
            }

            if (!stateReader.ReadRequiredString() || !SettingsSerializer.TryParse(stateReader.ReadString(), out _colors))
            {
                return false;
            }
 
            return true;
        }

        
        public override void CopyFrom(ThemeBrush background)
        {
            base.CopyFrom(background);
            
            PathInterpolatedGradient pathInterpolatedGradient = background as PathInterpolatedGradient;
            if (null != pathInterpolatedGradient)
            {
                _colors = pathInterpolatedGradient._colors;
            }
        }

        
        public override System.Drawing.Brush CreateBrush(System.Drawing.Rectangle bounds)
        {
            if (bounds.Width == 0 || bounds.Height == 0)
            {
                return null;
            }

            System.Drawing.Drawing2D.PathGradientBrush brush = CreateCenteredBrush(bounds);
            // For a path gradient, stop position 0 lies on the ellipse outline and position 1 at
            // CenterPoint.
            brush.InterpolationColors = _colors;

            return brush;
        }

        
        public override bool Equals(object obj)
        {
            PathInterpolatedGradient pathInterpolatedGradient = obj as PathInterpolatedGradient;
            // Equal when the center point matches and SettingsSerializer.Equals accepts both
            // ColorBlend values.
            return pathInterpolatedGradient != null && CenterPoint == pathInterpolatedGradient.CenterPoint && SettingsSerializer.Equals(_colors, pathInterpolatedGradient._colors);
        }
    
        
        public override int GetHashCode()
        {
            System.Drawing.Point p = CenterPoint;
            return p.X ^ CenterPoint.Y ^ (null == _colors ? 0 : _colors.GetHashCode());
        }

        public ColorBlend ColorBlend
        {
            get
            {
                return _colors;
            }
            set
            {
                _colors = value;
            }
        }
    }

    /// <summary>
    /// Holds either a ThemeBrush description with the brush last built from it, or a brush supplied
    /// through ForeignBrush. Brushes it builds belong to it and are disposed on rebuild or Dispose;
    /// a foreign brush is only dropped. Callers must not dispose what GetBrush returns.
    /// </summary>
    internal class BrushCache : System.IDisposable
    {
        /// <summary>
        /// Suffixes joined to a key prefix by the legacy loader, such as "Panel\" +
        /// BackColorKeyName.
        /// </summary>
        private const string BackColorKeyName = "BackColor";
        private const string GradientModeKeyName = "GradientMode";
        private const string BackColor2KeyName = "BackColor2";
        private const string BlendKeyName = "Blend";
        private const string InterpolationColorsKeyName = "InterpolationColors";
        private const string GradientCenterKeyName = "GradientCenter";
        private const string GammaCorrectionKeyName = "GammaCorrection";
        private const string BackImageKeyName = "BackImage";
        private const string BackImageAlignmentKeyName = "BackImageAlignment";
        private const string BackImageScalingKeyName = "BackImageScaling";

        private ThemeBrush _background;
        
        private System.Drawing.Rectangle _oldBounds;
        private System.Drawing.Brush _brush;
        
        /// <summary>
        /// When true, GetBrush may hand back _brush without rebuilding. It is set after a build,
        /// after a foreign brush is stored, and when Settings becomes null, and cleared when
        /// non-null Settings change.
        /// </summary>
        private bool _mustUpdateBrush;
        /// <summary>
        /// True while _brush came from ForeignBrush; such a brush is never disposed by this class.
        /// </summary>
        private bool _fForeign;

       
        /// <summary>
        /// Releases an owned brush when Dispose was never called.
        /// </summary>
        ~BrushCache()
        {
            try
            {
                InternalDispose();
            }
            finally
            {
                // The base class finalizer is called automatically.
            }
        }

        /// <summary>
        /// Disposes only a brush this cache built; a foreign brush is just forgotten and the flag
        /// cleared. Calling it again does nothing once _brush is null.
        /// </summary>
        private void InternalDispose()
        {
            if (_brush != null)
            {
                if (!_fForeign)
                {
                    _brush.Dispose();
                }
                else
                {
                    _fForeign = false;
                }

                _brush = null;
            }
        }

        /// <summary>
        /// The finalizer still runs later, but finds _brush null and does nothing.
        /// </summary>
        public void Dispose()
        {
            InternalDispose();
        }

        /// <summary>
        /// Reuses the cached brush when it is valid and there are no settings, the fill is not a
        /// gradient, or the bounds are unchanged. For example, a gradient first built for
        /// (0,0,100,20) is returned again for the same rectangle, but a request for (0,0,120,20)
        /// disposes it and builds a new one. A solid brush is built once whatever the bounds, and a
        /// foreign brush is always returned because Settings is null.
        /// </summary>
        public System.Drawing.Brush GetBrush(System.Drawing.Rectangle bounds)
        {
            if (_mustUpdateBrush)
            {
                if ((_background == null) || ((!_background.IsGradient()) || (_oldBounds == bounds)))
                {
                    return _brush;
                }
            }
            
            // The brush made for the previous bounds is released before it is replaced.
            InternalDispose();

            if (_background == null)
            {
                _brush = null;
            }
            else
            {
                // A null result is stored when the area has zero width or height.
                _brush = _background.CreateBrush(bounds);
            }

            // The bounds are remembered so the next call can tell whether a gradient must be
            // rebuilt.
            _oldBounds = bounds;
            _mustUpdateBrush = true;

            return _brush;
        }
        
        /// <summary>
        /// Convenience overload that wraps the four values into a Rectangle.
        /// </summary>
        public System.Drawing.Brush GetBrush(int x, int y, int width, int height)
        {
            return GetBrush(new System.Drawing.Rectangle(x, y, width, height));
	    }

        /// <summary>
        /// Assigning a description equal to the current one by ThemeBrush.AreEqual keeps the cached
        /// brush. Any other value drops the brush. A null value marks the cache valid, so GetBrush
        /// returns null, while a non-null value forces a build on the next GetBrush.
        /// </summary>
        public ThemeBrush Settings
        {
            get
            {
                return _background;
            }
            set
            {
                if (ThemeBrush.AreEqual(_background, value))
                {
                    return;
                }

                InternalDispose();

                _background = value;
                _mustUpdateBrush = _background == null;
                _fForeign = false;
            }
        }

        /// <summary>
        /// The getter returns the brush only while it is foreign, so an owned brush is never
        /// exposed through this property.
        /// </summary>
        public System.Drawing.Brush ForeignBrush
        {
            get
            {
                if (_fForeign)
                {
                    return _brush;
                }

                return null;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException(@"Foreign brush cannot be null");
                }

                // This must run before the brush is stored, because the Settings setter clears the
                // cached brush and resets _fForeign.
                Settings = null;
                _brush = value;
                _fForeign = true;
                _mustUpdateBrush = true;
            }
        }

        /// <summary>
        /// Builds a solid fill from the BackColor key or, failing that, from the first stop of
        /// InterpolationColors. It returns null when neither key gives a color.
        /// </summary>
        private static ThemeBrush CreateBackground(ReflectiveThemeReader stateReader, string keyName)
        {
            if (stateReader.HasValue(keyName + BackColorKeyName))
            {
                ThemeSolidBrush background = new ThemeSolidBrush();
                background.SetSolidColor(stateReader.GetColor(keyName + BackColorKeyName));

                return background;
            }

            if (stateReader.HasValue(keyName + InterpolationColorsKeyName))
            {
                System.Drawing.Drawing2D.ColorBlend colors = stateReader.GetColorBlend(keyName + InterpolationColorsKeyName);
                if (colors != null && colors.Colors.Length > 0)
                {
                    ThemeSolidBrush background = new ThemeSolidBrush();
                    background.SetSolidColor(colors.Colors[0]);
                    return background;
                }

                return null;
            }

            return null;
        }

        /// <summary>
        /// Reads the older key-per-property layout. The prefix gets a trailing backslash, so
        /// "Panel" reads "Panel\GradientMode". A hidden GradientMode or a mode of None gives a
        /// solid fill. Otherwise, visible InterpolationColors take precedence over the
        /// BackColor/BackColor2 pair.
        /// </summary>
        private static ThemeBrush CreateBackgroundLegacy(ReflectiveThemeReader stateReader, string keyName)
        {
            if (!keyName.EndsWith(@"\"))
            {
                keyName += @"\";
            }

            if (stateReader.IsHidden(keyName + GradientModeKeyName))
            {
                return CreateBackground(stateReader, keyName);
            }

            GradientMode gradientMode = stateReader.GetEnumOrDefault<GradientMode>(keyName + GradientModeKeyName, GradientMode.None);
            if (gradientMode == GradientMode.None)
            {
                return CreateBackground(stateReader, keyName);
            }

            System.Drawing.Drawing2D.Blend blend;
            System.Drawing.Color c1;
            System.Drawing.Color c2;

            System.Drawing.Drawing2D.ColorBlend colors = stateReader.GetColorBlendOrDefault(keyName + InterpolationColorsKeyName, null);
            // Radial choice: visible InterpolationColors give a PathInterpolatedGradient.
            // Otherwise both BackColor keys, or the first and last stops, give a PathGradient, and
            // null is returned when neither exists.
            if (gradientMode == GradientMode.Radial)
            {
                if (colors != null && !stateReader.IsHidden(keyName + InterpolationColorsKeyName))
                {
                    System.Drawing.Point gradientCenter = stateReader.GetPointOrDefault(keyName + GradientCenterKeyName, new System.Drawing.Point(50, 50));
                    PathInterpolatedGradient background = new PathInterpolatedGradient();
                    background.ColorBlend = colors;
                    background.CenterPoint = gradientCenter;
                    return background;
                }

                if (stateReader.HasValue(keyName + BackColorKeyName) && stateReader.HasValue(keyName + BackColor2KeyName))
                {
                    c1 = stateReader.GetColor(keyName + BackColorKeyName);
                    c2 = stateReader.GetColor(keyName + BackColor2KeyName);
                }
                else
                {
                    if (colors == null)
                    {
                        return null;
                    }

                    c1 = colors.Colors[0];
                    c2 = colors.Colors[colors.Colors.Length - 1];
                }

                // Blend defaults to null, and the center defaults to (50, 50), the middle of the
                // area.
                blend = stateReader.GetBlendOrDefault(keyName + BlendKeyName, null);
                System.Drawing.Point center = stateReader.GetPointOrDefault(keyName + GradientCenterKeyName, new System.Drawing.Point(50, 50));

                PathGradient pathGradient = new PathGradient();
                pathGradient.CenterColor = c1;
                pathGradient.SurroundColor = c2;
                pathGradient.CenterPoint = center;
                pathGradient.Blend = blend;
                return pathGradient;
            }

            bool gammaColor;
            float angle;
            LinearColorBlendGradient presetBackground;
            // Linear choice follows the same precedence. The angle comes from GradientMode through
            // SettingsSerializer.GetAngle, and gamma correction defaults to true when the key is
            // absent.
            if (colors != null && !stateReader.IsHidden(keyName + InterpolationColorsKeyName))
            {
                angle = SettingsSerializer.GetAngle(gradientMode);
                gammaColor = stateReader.GetBoolOrDefault(keyName + GammaCorrectionKeyName, true);
                presetBackground = new LinearColorBlendGradient();
                presetBackground.SetAngle(angle);
                presetBackground.SetIsScaled(gammaColor);
                presetBackground.ColorBlend = colors;
                return presetBackground;
            }

            // Both BackColor keys must be present to be used; with only one of them, the first and
            // last stops of InterpolationColors are used instead.
            if (stateReader.HasValue(keyName + BackColorKeyName) && stateReader.HasValue(keyName + BackColor2KeyName))
            {
                c1 = stateReader.GetColor(keyName + BackColorKeyName);
                c2 = stateReader.GetColor(keyName + BackColor2KeyName);
            }
            else
            {
                if (colors == null)
                {
                    return null;
                }

                c1 = colors.Colors[0];
                c2 = colors.Colors[colors.Colors.Length - 1];
            }

            blend = stateReader.GetBlendOrDefault(keyName + BlendKeyName, null);
            angle = SettingsSerializer.GetAngle(gradientMode);
            gammaColor = stateReader.GetBoolOrDefault(keyName + GammaCorrectionKeyName, true);

            LinearGradient linearGradient = new LinearGradient();
            linearGradient.SetAngle(angle);
            linearGradient.StartColor = c1;
            linearGradient.EndColor = c2;
            linearGradient.Blend = blend;
            linearGradient.SetIsScaled(gammaColor);
            return linearGradient;
        }
        
        /// <summary>
        /// Newer files store the whole brush under one key, so the trailing backslash is removed
        /// and a single value is read; null means absent.
        /// </summary>
        private static ThemeBrush CreateBackgroundCurrent(ReflectiveThemeReader stateReader, string keyName)
        {
            if (keyName.EndsWith(@"\"))
            {
                keyName = keyName.Substring(0, keyName.Length - 1);
            }

            return stateReader.GetBackgroundBrushOrDefault(keyName, null);
        }

        public static ThemeBrush Load(ReflectiveThemeReader stateReader, string keyName)
        {
            // Formats older than Version11 use the per-property keys; that version and later use
            // the single-value layout.
            if (stateReader.GetFormatVersion() < ThemeVersions.Version11)
            {
                return CreateBackgroundLegacy(stateReader, keyName);
            }
            else
            {
                return CreateBackgroundCurrent(stateReader, keyName);
            }
        }

        /// <summary>
        /// Falls back to defaultValue only when nothing could be loaded.
        /// </summary>
        public static ThemeBrush LoadOrDefault(ReflectiveThemeReader stateReader, string keyName, ThemeBrush defaultValue)
        {
            ThemeBrush res = Load(stateReader, keyName);
            if (res != null)
            {
                return res;
            }

            return defaultValue;
        }

        /// <summary>
        /// Treats a solid fill that is Transparent or empty (by Color.Equals and IsEmpty) the same
        /// as a missing one and returns defaultValue. Gradient fills are returned as loaded,
        /// whatever their colors.
        /// </summary>
        public static ThemeBrush LoadUnlessTransparent(ReflectiveThemeReader stateReader, string keyName, ThemeBrush defaultValue)
        {
            ThemeBrush bg = Load(stateReader, keyName);

            if (bg == null)
            {
                return defaultValue;
            }

            ThemeSolidBrush solidBackground = bg as ThemeSolidBrush;
            if (null != solidBackground)
            {
                if (!solidBackground.GetSolidColor().Equals(System.Drawing.Color.Transparent))
                {
                    if (!solidBackground.GetSolidColor().IsEmpty)
                    {
                        return bg;
                    }
                }
            }
            else
            {
                return bg;
            }

            return defaultValue;
        }
    }

    /// <summary>
    /// Theme file format and build identifiers. The Version fields are parsed once from the
    /// strings, and Load compares the reader's format version against Version11.
    /// </summary>
    internal static class ThemeVersions
    {
        internal const string MajorVersion = "4";
        internal const string Version10String = "1.0";
        internal const string Build2013Version = "4.0.20133.12";
        internal const string Version10BuildString = "1.0 4.0.20133.12";
        internal const string Version11String = "1.1";
        internal const string Build2014Version = "4.0.20141.20";
        internal const string Version11BuildString = "1.1 4.0.20141.20";
        internal const string Version111String = "1.1.1";
        internal const string Build2014UpdateVersion = "4.0.20141.30";
        internal const string Version111BuildString = "1.1.1 4.0.20141.30";

        internal static readonly System.Version Version10 = new System.Version(Version10String);
        internal static readonly System.Version Version11 = new System.Version(Version11String);
        internal static readonly System.Version Version111 = new System.Version(Version111String);
    }
}
