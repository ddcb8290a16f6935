/*
 * Holds the split container's fixed sizes and texts, its predefined color themes and the styling
 * of the collapsing area and handle. VisualStyleStore keeps one set of nine appearance values per
 * predefined VisualStyle. It copies a set onto a container, through property descriptors in design
 * mode, and it finds which set, if any, a container currently matches. DefaultColors loads the
 * collapse images from manifest resources and builds one default BrushFactory per ScStyles entry,
 * shared through Instance. CollapsingAreaStyler clones those defaults, sizes its strip and hands
 * styling on to its CollapsingHandleStyler child. That child picks an image by dock side and
 * collapsed state, supplies a tooltip and toggles the panel on click.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Widgets.Framework;
using System.Security.Permissions;

namespace C1.Win.C1SplitContainer
{
	#region Fixed constants

	/// <summary>
	/// Shared constants. The size values are pixel counts; CollapsingAreaStyler uses
	/// EnlargedHandleSize or HandleSize as the strip thickness. The two strings are read from the
	/// localized resources once, on first use of the type.
	/// </summary>
	static class DefaultToolTipTexts
	{
		/// <summary>
		/// Percentages on a 0 to 100 scale; HalfRatio is MidPercent expressed as a fraction (50 /
		/// 100 = 0.5).
		/// </summary>
		internal const double MidPercent = 50;
		internal const double MinPercent = 0;
		internal const double MaxPercent = 100;
		internal const double HalfRatio = 0.5;

		internal const int EnlargedHandleSize = 11;
		internal const int HandleSize = 7;
		internal const int FirstIndex = 0;
		internal const int SecondIndex = 1;
		internal const int ZeroIndex = 0;
		internal const int MinPanelSize = 40;
		internal const int MaxPanelSize = 100;
		internal const int LargePanelSize = 200;
		internal const int ExpandedHandleLength = 21;

		internal const int SmallHandleSize = 6;
		internal const int SmallIconSize = 4;

		internal static readonly string ExpandText = Localization.Strings.MiscStrings.Expand;
		internal static readonly string MinimizeText = Localization.Strings.MiscStrings.Minimize;
	}

	#endregion

	#region Color themes

	/// <summary>
	/// One named set of nine appearance values; the private constructor and setters mean only the
	/// static constructor creates and fills sets.
	/// </summary>
	class VisualStyleStore
	{
		private VisualStyle _style;
		private static List<VisualStyleStore> _predefined;

		/// <summary>
		/// Fills _predefined once, in a fixed order that FindStyle follows, so an earlier entry
		/// wins if two entries ever hold equal values.
		/// </summary>
		static VisualStyleStore()
		{
			_predefined = new List<VisualStyleStore>();

			VisualStyleStore style = new VisualStyleStore(VisualStyle.System);
			// The system colors are rebuilt from plain ARGB values. Color equality also compares
			// whether a color is a known, named color, so FindStyle matches this entry only
			// against unnamed colors with these values.
			style.BackColor = Color.FromArgb(SystemColors.Control.ToArgb());
			style.ForeColor = Color.FromArgb(SystemColors.ControlText.ToArgb());
			style.ToolTipGradient = ToolTipGradient.None;
			style.CollapsingAreaColor = DefaultColors.BackgroundColor;
			style.CollapsingCueColor = DefaultColors.ShadowColor;
			style.FixedLineColor = DefaultColors.BorderColor;
			style.SplitterColor = DefaultColors.HighlightColor;
			style.HeaderBackColor = Color.Empty;
			style.HeaderForeColor = Color.Empty;
			_predefined.Add(style);

			style = new VisualStyleStore(VisualStyle.Office2007Black);
			style.BackColor = Color.FromArgb(255, 70, 70, 70);
			style.ForeColor = Color.FromArgb(255, 0, 0, 0);
			style.ToolTipGradient = ToolTipGradient.Vista;
			style.CollapsingAreaColor = Color.DimGray;
			style.CollapsingCueColor = Color.Empty;
			style.FixedLineColor = Color.FromArgb(255, 197, 197, 197);
			// Outside the system style, every entry gives the splitter the same color as the fixed
			// line.
			style.SplitterColor = style.FixedLineColor;
			style.HeaderBackColor = Color.Empty;
			style.HeaderForeColor = Color.FromArgb(255, 255, 255, 255);
			_predefined.Add(style);

			style = new VisualStyleStore(VisualStyle.Office2007Blue);
			style.BackColor = Color.FromArgb(255, 164, 195, 235);
			style.ForeColor = Color.FromArgb(255, 21, 66, 139);
			style.ToolTipGradient = ToolTipGradient.Blue;
			style.CollapsingAreaColor = Color.FromArgb(255, 221, 231, 238);
			style.CollapsingCueColor = Color.Empty;
			style.FixedLineColor = Color.FromArgb(255, 119, 147, 185);
			style.SplitterColor = style.FixedLineColor;
			style.HeaderBackColor = Color.Empty;
			style.HeaderForeColor = Color.Empty;
			_predefined.Add(style);

			style = new VisualStyleStore(VisualStyle.Office2007Silver);
			style.BackColor = Color.FromArgb(255, 170, 174, 181);
			style.ForeColor = Color.FromArgb(255, 76, 83, 92);
			style.ToolTipGradient = ToolTipGradient.Silver;
			style.CollapsingAreaColor = Color.FromArgb(255, 156, 161, 168);
			style.CollapsingCueColor = Color.Empty;
			style.FixedLineColor = Color.FromArgb(255, 235, 235, 235);
			style.SplitterColor = style.FixedLineColor;
			style.HeaderBackColor = Color.Empty;
			style.HeaderForeColor = Color.Empty;
			_predefined.Add(style);

			style = new VisualStyleStore(VisualStyle.Office2010Black);
			style.BackColor = Color.FromArgb(255, 139, 139, 139);
			style.ForeColor = Color.FromArgb(255, 0, 0, 0);
			style.ToolTipGradient = ToolTipGradient.Vista;
			style.CollapsingAreaColor = Color.FromArgb(255, 180, 180, 180);
			style.CollapsingCueColor = Color.Empty;
			style.FixedLineColor = Color.FromArgb(255, 82, 82, 82);
			style.SplitterColor = style.FixedLineColor;
			style.HeaderBackColor = Color.Empty;
			style.HeaderForeColor = Color.FromArgb(255, 226, 226, 226);
			_predefined.Add(style);

			style = new VisualStyleStore(VisualStyle.Office2010Blue);
			style.BackColor = Color.FromArgb(255, 207, 221, 238);
			style.ForeColor = Color.FromArgb(255, 30, 57, 91);
			style.ToolTipGradient = ToolTipGradient.Blue;
			style.CollapsingAreaColor = Color.FromArgb(255, 240, 245, 250);
			style.CollapsingCueColor = Color.Empty;
			style.FixedLineColor = Color.FromArgb(255, 145, 166, 194);
			style.SplitterColor = style.FixedLineColor;
			style.HeaderBackColor = Color.Empty;
			style.HeaderForeColor = Color.Empty;
			_predefined.Add(style);

			style = new VisualStyleStore(VisualStyle.Office2010Silver);
			style.BackColor = Color.FromArgb(255, 233, 237, 241);
			style.ForeColor = Color.FromArgb(255, 59, 59, 59);
			style.ToolTipGradient = ToolTipGradient.Silver;
			style.CollapsingAreaColor = Color.FromArgb(255, 248, 251, 255);
			style.CollapsingCueColor = Color.FromArgb(255, 160, 164, 168);
			style.FixedLineColor = Color.FromArgb(255, 191, 195, 199);
			style.SplitterColor = style.FixedLineColor;
			style.HeaderBackColor = Color.Empty;
			style.HeaderForeColor = Color.Empty;
			_predefined.Add(style);

			style = new VisualStyleStore(VisualStyle.Windows7);
			style.BackColor = Color.FromArgb(255, 197, 207, 223);
			style.ForeColor = Color.FromArgb(255, 30, 57, 91);
			style.ToolTipGradient = ToolTipGradient.None;
			style.CollapsingAreaColor = Color.FromArgb(255, 225, 232, 237);
			style.CollapsingCueColor = Color.FromArgb(255, 119, 136, 153);
			style.FixedLineColor = Color.FromArgb(255, 138, 156, 184);
			style.SplitterColor = style.FixedLineColor;
			style.HeaderBackColor = Color.Empty;
			style.HeaderForeColor = Color.Empty;
			_predefined.Add(style);
		}

		private VisualStyleStore(VisualStyle style)
		{
			_style = style;
		}

		/// <summary>
		/// Applies the colors of a predefined visual style to the container.
		/// </summary>
		public static void ApplyToContainer(C1SplitContainer sc, VisualStyle style)
		{
			// A linear search by style. A style with no entry, such as Custom, leaves data null
			// and the container unchanged.
			VisualStyleStore data = null;
			foreach (VisualStyleStore item in _predefined)
			{
				if (item.Style == style)
				{
					data = item;
					break;
				}
			}
			if (data != null)
			{
				// At runtime the properties are set directly. In design mode each one goes through
				// PropertyDescriptor.SetValue, so the designer's change notifications run for
				// every property.
				if (!sc.InDesignMode)
				{
					sc.BackColor = data.BackColor;
					sc.ForeColor = data.ForeColor;
					sc.ToolTipGradient = data.ToolTipGradient;
					sc.CollapsingAreaColor = data.CollapsingAreaColor;
					sc.CollapsingCueColor = data.CollapsingCueColor;
					sc.SplitterColor = data.SplitterColor;
					sc.FixedLineColor = data.FixedLineColor;
					sc.HeaderBackColor = data.HeaderBackColor;
					sc.HeaderForeColor = data.HeaderForeColor;
				}
				else
				{
					System.ComponentModel.PropertyDescriptor pd;
					// The same nine properties are set in the same order as in the runtime branch.
					pd = System.ComponentModel.TypeDescriptor.GetProperties(sc)["BackColor"];
					pd.SetValue(sc, data.BackColor);
					pd = System.ComponentModel.TypeDescriptor.GetProperties(sc)["ForeColor"];
					pd.SetValue(sc, data.ForeColor);
					pd = System.ComponentModel.TypeDescriptor.GetProperties(sc)["ToolTipGradient"];
					pd.SetValue(sc, data.ToolTipGradient);
					pd = System.ComponentModel.TypeDescriptor.GetProperties(sc)["CollapsingAreaColor"];
					pd.SetValue(sc, data.CollapsingAreaColor);
					pd = System.ComponentModel.TypeDescriptor.GetProperties(sc)["CollapsingCueColor"];
					pd.SetValue(sc, data.CollapsingCueColor);
					pd = System.ComponentModel.TypeDescriptor.GetProperties(sc)["SplitterColor"];
					pd.SetValue(sc, data.SplitterColor);
					pd = System.ComponentModel.TypeDescriptor.GetProperties(sc)["FixedLineColor"];
					pd.SetValue(sc, data.FixedLineColor);
					pd = System.ComponentModel.TypeDescriptor.GetProperties(sc)["HeaderBackColor"];
					pd.SetValue(sc, data.HeaderBackColor);
					pd = System.ComponentModel.TypeDescriptor.GetProperties(sc)["HeaderForeColor"];
					pd.SetValue(sc, data.HeaderForeColor);
				}
			}
		}

		/// <summary>
		/// Reverse of ApplyToContainer: returns the first entry whose nine values all equal the
		/// container's, and Custom as soon as none fully matches. Example: right after
		/// ApplyToContainer(sc, VisualStyle.Windows7), with nothing changed since, the Windows7
		/// entry matches.
		/// </summary>
		public static VisualStyle FindStyle(C1SplitContainer sc)
		{
			VisualStyle style = VisualStyle.Custom;
			foreach (VisualStyleStore item in _predefined)
			{
				if (item.BackColor == sc.BackColor &&
					item.ForeColor == sc.ForeColor &&
					item.ToolTipGradient == sc.ToolTipGradient &&
					item.CollapsingAreaColor == sc.CollapsingAreaColor && 
					item.CollapsingCueColor == sc.CollapsingCueColor && 
					item.SplitterColor == sc.SplitterColor && 
					item.FixedLineColor == sc.FixedLineColor && 
					item.HeaderBackColor == sc.HeaderBackColor && 
					item.HeaderForeColor == sc.HeaderForeColor )
				{
					style = item.Style;
					break;
				}
			}
			return style;
		}


		//---------------------------------------------------------------------
		#region Style Data

		private VisualStyle Style
		{
			get { return _style; }
		}
		/// <summary>
		/// Private storage for one entry; the values stay fixed once the static constructor
		/// finishes.
		/// </summary>
		private Color BackColor
		{
			get { return _backColor; }
			set { _backColor = value; }
		}
		private Color _backColor;
		private Color ForeColor
		{
			get { return _foreColor; }
			set { _foreColor = value; }
		}
		private Color _foreColor;
		private ToolTipGradient ToolTipGradient
		{
			get { return _toolTipGradient; }
			set { _toolTipGradient = value; }
		}
		private ToolTipGradient _toolTipGradient;
		private Color CollapsingAreaColor
		{
			get { return _collapsingAreaColor; }
			set { _collapsingAreaColor = value; }
		}
		private Color _collapsingAreaColor;
		private Color CollapsingCueColor
		{
			get { return _collapsingCueColor; }
			set { _collapsingCueColor = value; }
		}
		private Color _collapsingCueColor;
		private Color SplitterColor
		{
			get { return _splitterColor; }
			set { _splitterColor = value; }
		}
		private Color _splitterColor;
		private Color FixedLineColor
		{
			get { return _fixedLineColor; }
			set { _fixedLineColor = value; }
		}
		private Color _fixedLineColor;
		private Color HeaderBackColor
		{
			get { return _headerBackColor; }
			set { _headerBackColor = value; }
		}
		private Color _headerBackColor;
		private Color HeaderForeColor
		{
			get { return _headerForeColor; }
			set { _headerForeColor = value; }
		}
		private Color _headerForeColor;
		#endregion
	}

	#endregion

	#region Base styles

	/// <summary>
	/// Default theme. It holds the shared Instance, the four collapse images, base colors used by
	/// the system style, and one default BrushFactory per ScStyles value.
	/// </summary>
	class DefaultColors : Theme
	{
		#region Style images

		/// <summary>
		/// Created at the end of the static constructor, after the resource images are loaded.
		/// </summary>
		internal static readonly DefaultColors Instance;
		#region Resources Images
		internal static readonly Image HCollapseLargeImage;
		internal static readonly Image HCollapseSmallImage;
		internal static readonly Image VCollapseLargeImage;
		internal static readonly Image VCollapseSmallImage;
		/// <summary>
		/// Static field initializers run before the static constructor body. Any read of these
		/// colors, as VisualStyleStore's static constructor does, first completes DefaultColors'
		/// type initialization, including the image loading.
		/// </summary>
		internal static readonly Color BorderColor = Color.FromArgb(255, 160, 160, 180);
		internal static readonly Color BackgroundColor = Color.FromArgb(255, 248, 248, 255);
		internal static readonly Color ShadowColor = Color.FromArgb(255, 133, 133, 150);
		internal static readonly Color HighlightColor = Color.FromArgb(255, 160, 160, 180);
		internal static readonly Color TextColor = Color.FromArgb(255, 0, 0, 0);
		#endregion

		private BrushFactory[] _styles;

		#endregion

		#region Constructor

		/// <summary>
		/// Checks every manifest resource name of the executing assembly against four suffixes and
		/// loads each match into its image field. A suffix with no match leaves its field null, and
		/// for repeated matches the last name scanned wins.
		/// </summary>
		static DefaultColors()
		{
			var assembly = System.Reflection.Assembly.GetExecutingAssembly();

			var names = assembly.GetManifestResourceNames();
			foreach (var name in names)
			{
				if (name.EndsWith(".HCollapseLarge.png"))
					HCollapseLargeImage = new Bitmap(assembly.GetManifestResourceStream(name));
				if (name.EndsWith(".HCollapseSmall.png"))
					HCollapseSmallImage = new Bitmap(assembly.GetManifestResourceStream(name));
				if (name.EndsWith(".VCollapseLarge.png"))
					VCollapseLargeImage = new Bitmap(assembly.GetManifestResourceStream(name));
				if (name.EndsWith(".VCollapseSmall.png"))
					VCollapseSmallImage = new Bitmap(assembly.GetManifestResourceStream(name));
			}

			Instance = new DefaultColors();
		}

		public DefaultColors()
		{
			// One slot per ScStyles name, indexed by the enum's int value, so the enum values must
			// run from 0 up to count - 1.
			_styles = new BrushFactory[Enum.GetNames(typeof(ScStyles)).Length];

            // Used only as hot-state overrides below: the first for header text color, the second
            // for the splitter background.
            Brush blubrush = new SolidBrush(Color.FromArgb(122, 134, 153));
            Brush shabrush = new SolidBrush(Color.FromArgb(193, 193, 193));

            BrushFactory scStyle = new BrushFactory();
            scStyle.HorizontalAlignment = Alignment.Center;
            scStyle.VerticalAlignment = Alignment.Center;
            SetStyle(ScStyles.CollapsingArea, scStyle);

            scStyle = new BrushFactory();
            scStyle.ImageAlignment = ImageAlignment2.Default;
            scStyle.Cursor = Cursors.Hand;
            SetStyle(ScStyles.CollapsingHandle, scStyle);

            scStyle = new BrushFactory();
            SetStyle(ScStyles.FixedLine, scStyle);

            scStyle = new BrushFactory();
            SetStyle(ScStyles.OuterPanel, scStyle);

            scStyle = new BrushFactory();
            scStyle.VerticalAlignment = Alignment.Near;
            scStyle.HorizontalAlignment = Alignment.Stretch;
            SetStyle(ScStyles.PanelHeader, scStyle);

            scStyle = new BrushFactory();
            scStyle.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            scStyle.WordWrap = false;
            SetStyle(ScStyles.PanelHeaderText, scStyle);
            // HotStyle is attached to the object already stored by SetStyle, so the stored style
            // carries it. The clone copies the settings made so far, and only its foreground brush
            // changes.
            scStyle.HotStyle = scStyle.Clone();
            scStyle.HotStyle.ForeBrush = blubrush;

            scStyle = new BrushFactory();
            SetStyle(ScStyles.PanelHost, scStyle);

            scStyle = new BrushFactory();
            scStyle.VerticalAlignment = Alignment.Center;
            scStyle.HorizontalAlignment = Alignment.Stretch;
            SetStyle(ScStyles.PanelTextCell, scStyle);

            scStyle = new BrushFactory();
            SetStyle(ScStyles.Splitter, scStyle);
            // Same pattern for the splitter: an otherwise identical hot state with a different
            // background brush.
            scStyle.HotStyle = scStyle.Clone();
            scStyle.HotStyle.BackBrush = shabrush;

            scStyle = new BrushFactory();
            scStyle.HorizontalAlignment = Alignment.Stretch;
            scStyle.VerticalAlignment = Alignment.Stretch;
            SetStyle(ScStyles.ViewPanel, scStyle);

		}

		#endregion

		#region Style access

		/// <summary>
		/// Returns the shared instance held in the array. ApplyStyle callers clone it before
		/// changing it, so the defaults of Instance stay untouched.
		/// </summary>
		internal BrushFactory GetStyle(ScStyles index)
		{
			return _styles[(int)index];
		}
		internal void SetStyle(ScStyles index, BrushFactory style)
		{
			_styles[(int)index] = style;
		}

		protected override string ComponentType
		{
			get { return "C1SplitContainer"; }
		}
        #endregion
	}

	#endregion

	#region Style Object Types

	#region CollapsingArea

	/// <summary>
	/// Strip beside a collapsible panel that hosts one collapsing handle. ApplyStyle sets its color
	/// and thickness, then styles the handle.
	/// </summary>
	class CollapsingAreaStyler : HorizontalStackPanel
	{
		private C1SplitterPanel _splitPanel;
		private CollapsingHandleStyler _collapseStyle;

		internal CollapsingAreaStyler(C1SplitterPanel panel)
		{
			_splitPanel = panel;
			_collapseStyle = new CollapsingHandleStyler(panel);
			this.Child.Add(_collapseStyle);
		}

		internal void ApplyStyle(DefaultColors styles)
		{
            BrushFactory cstyle = styles.GetStyle(ScStyles.CollapsingArea).Clone();
			C1SplitContainer sc = _splitPanel.SplitContainer;

			cstyle.BackColor = sc.CollapsingAreaColor;

			// Thickness is 11 px when the container enlarges the handle, otherwise 7 px. It sets
			// the width for a left- or right-docked panel, whose strip runs vertically, and the
			// height otherwise.
			int scollapseSize = sc.EnlargeCollapsingHandle ?
				DefaultToolTipTexts.EnlargedHandleSize : DefaultToolTipTexts.HandleSize;

			if (_splitPanel.LeftRightDocked)
				this.Width = scollapseSize;
			else
				this.Height = scollapseSize;

			this.UpdateDrawStyle(cstyle);
			_collapseStyle.ApplyStyle(styles);
		}
	}

	#endregion

	#region CollapsingHandle

	/// <summary>
	/// Clickable handle inside the collapsing area; its image, tooltip and click all depend on
	/// whether the panel is visible.
	/// </summary>
	class CollapsingHandleStyler : HorizontalStackPanel, IToolTipProvider
	{
		private C1SplitterPanel _splitPanel;

		internal CollapsingHandleStyler(C1SplitterPanel panel)
		{
			_splitPanel = panel;
			this.Clickable = true;
		}

		#region IToolTipProvider Members

		/// <summary>
		/// A visible panel gets the collapsing text and a hidden one the collapsed text. The
		/// panel's own text is used when non-empty, otherwise the container's. Any "{0}" is
		/// replaced with the panel's Text and the result trimmed: "Hide {0}" with empty Text
		/// becomes "Hide". With no container, the result is empty.
		/// </summary>
		string IToolTipProvider.ToolTip
		{
			get
			{
				string toolTip = string.Empty;
				C1SplitContainer sc = _splitPanel.SplitContainer;
				if (sc != null)
				{
					if (_splitPanel.Visible)
					{
						toolTip = _splitPanel.CollapsingToolTip;
						if (toolTip.Length == 0)
							toolTip = sc.CollapsingToolTip;
					}
					else
					{
						toolTip = _splitPanel.CollapsedToolTip;
						if (toolTip.Length == 0)
							toolTip = sc.CollapsedToolTip;
					}
					if (toolTip.Contains("{0}"))
					{
						toolTip = toolTip.Replace("{0}", _splitPanel.Text).Trim();
					}
				}
				return toolTip;
			}
		}

		#endregion

		/// <summary>
		/// Selects one of the container's eight images by effective dock side and collapsed state,
		/// then sizes the handle to that image.
		/// </summary>
		internal void ApplyStyle(DefaultColors styles)
		{
            BrushFactory cstyle = styles.GetStyle(ScStyles.CollapsingHandle).Clone();

			// different handle according to state and placement
			Image handle = null;
			C1SplitterPanel spt = _splitPanel;
			C1SplitContainer sct = spt.SplitContainer;
			// Collapsed means the panel is not Visible, the same flag OnClick flips.
			bool collapsed = !spt.Visible;
			switch (spt.EffectiveDock)
			{
				case PanelDockStyle.Left: handle = collapsed ? sct.LeftCollapsed : sct.LeftExpanded; break;
				case PanelDockStyle.Right: handle = collapsed ? sct.RightCollapsed : sct.RightExpanded; break;
				case PanelDockStyle.Top: handle = collapsed ? sct.TopCollapsed : sct.TopExpanded; break;
				case PanelDockStyle.Bottom: handle = collapsed ? sct.BottomCollapsed : sct.BottomExpanded; break;
			}
			cstyle.BackImage = handle;
			this.Width = handle.Width;
			this.Height = handle.Height;

			this.UpdateDrawStyle(cstyle);
		}

		/// <summary>
		/// A click flips the panel's Visible state, which is the collapsed or expanded state that
		/// the tooltip and ApplyStyle read.
		/// </summary>
		public override void OnClick(EventArgs e)
		{
			_splitPanel.Visible = !_splitPanel.Visible;
		}
	}

	#endregion

	#endregion

}
