/*
 * Hosts a set of resizable, collapsible splitter panels and carries the shared appearance settings
 * that those panels and the SplitLayoutEngine read. Every style setter follows one path: clamp or
 * normalize the value, store it, then call NotifyPanels with a RefreshReason and either
 * InvalidateSurface (restyle) or RefreshLayout (re-measure and repaint). The initializing flag
 * gates that path: while it is set by the constructor, ISupportInitialize.BeginInit, Dispose or
 * the InnerVisualStyle setter, panel notifications, restyling, layout refreshes and painting are
 * all suppressed. Visual styles can follow the parent container through an ambient property, be
 * set explicitly, or come from a theme object read by ThemeChanged. The collapse-handle images are
 * built lazily and cached until one of their input properties changes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using C1.Win.C1SplitContainer.Localization;

namespace C1.Win.C1SplitContainer {
	[
	Designer("C1.Win.C1SplitContainer.Design.SplitContainerDesigner, C1.Win.C1SplitContainer.4.Design, Version=4.0.20143.18, Culture=neutral, PublicKeyToken=79882d576c6336da"),
	ToolboxItem(true),
	C1Description("C1SplitContainer", "Container for resizable docked panels."),
	ComVisible(true),
	ClassInterface(ClassInterfaceType.AutoDispatch),
	ToolboxBitmap(typeof(C1SplitContainer), "C1SplitContainer.png"),
	LicenseProvider(typeof(LicenseProvider))
	]
	public class C1SplitContainer : Widgets.Framework.XView
, ISupportInitialize, C1.Win.C1Themes.Shared.IC1ThemeControl
	{
		const string ThemePrefix = "C1SplitContainer\\";

		SplitLayoutEngine surface;
		PanelCollection panels;
		Color fixedLineColor;
		Color collapsingAreaColor;
		string collapsedToolTip;
		string collapsingToolTip;
		Color splitterColor;
		Color splitterMovingColor;
		int borderWidth;
		int headerLineWidth;
		AmbientProperty<VisualStyle> visualStyleAmbient;
		bool enlargeCollapsingHandle;
		bool customToolTipFont;
		bool dpiScaled;
		bool initializing;
		Image leftCollapsed;
		Image leftExpanded;
		Image rightCollapsed;
		Image rightExpanded;
		Image topCollapsed;
		Image topExpanded;
		Image bottomCollapsed;
		Image bottomExpanded;
		Image vCollapseSet;
		Image hCollapseSet;
		Color borderColor = Color.Empty;
		Color collapsingCueColor = Color.Empty;
		Color headerBackColor = Color.Empty;
		Color headerForeColor = Color.Empty;
		int splitterWidth = 4;
		double splitterMovingOpacity = 0.5;
		int fixedLineWidth = 1;
		int headerHeight = 21;
		int headerTextOffset = 6;
		bool boldHeaderFont = true;
		bool lineBelowHeader = true;
		bool updateNestedContainers = true;
		bool useParentVisualStyle = true;
		bool useSizingCursor = true;

		/// <summary>
		/// Registers ExtendedTypeDescriptionProvider in front of the provider already registered
		/// for object, so it applies to type descriptions process-wide. It runs once, the first
		/// time this type is used.
		/// </summary>
		static C1SplitContainer() {
			TypeDescriptor.AddProvider(new ExtendedTypeDescriptionProvider(TypeDescriptor.GetProvider(typeof(object))), typeof(object));
		}

		/// <summary>
		/// Builds the control with initializing set, so the property assignments below cause no
		/// notifications, restyling or layout. No layout is requested here; EndInit, becoming
		/// visible or a resize does that.
		/// </summary>
		public C1SplitContainer() {
			C1.Util.Licensing.LicenseHelper.a(typeof(C1SplitContainer), (object)this);

			// Suspend layout while constructing:
			initializing = true;

			// The control is a container that paints its whole surface itself and never takes
			// focus.
			SetStyle(ControlStyles.ContainerControl, true);
			SetStyle(ControlStyles.Opaque, true);
			SetStyle(ControlStyles.Selectable, false);
			// Reads VisualStyle from ancestors, with VisualStyle.Custom as the value when none is
			// found.
			visualStyleAmbient = new AmbientProperty<VisualStyle>(this, "VisualStyle", VisualStyle.Custom);

			AutoSizeElement = Widgets.Framework.AutoSizeMode.d;
			// These go to the base members because the overrides further down ignore assignments.
			base.BorderStyle = BorderStyle.None;
			base.Padding = System.Windows.Forms.Padding.Empty;
			base.ScrollBars = ScrollBars.None;
			base.TabStop = false;
			Text = string.Empty;

			panels = new PanelCollection(this);
			// These defaults are the same values the matching setters use for an empty color or a
			// null string and that the ShouldSerialize and Reset methods compare against.
			collapsingAreaColor = DefaultColors.g;
			splitterColor = DefaultColors.i;
			splitterMovingColor = DefaultColors.j;
			fixedLineColor = DefaultColors.f;
			collapsedToolTip = DefaultToolTipTexts.p;
			collapsingToolTip = DefaultToolTipTexts.q;

			ShowToolTips = true;
			ToolTip.b(Widgets.Framework.ToolTipBackgroundStyle.a);
			ToolTip.a(Color.Gray);
			// Same call as the null branch of ToolTipFont, so the tooltip starts on the control's
			// own font with customToolTipFont false.
			ToolTip.a(Font);

			// The layout engine becomes the control's root Element, so layout and painting run
			// through it.
			surface = new SplitLayoutEngine(this);
			Element = (Widgets.Framework.VisualElement)surface;

			initializing = false;
		}

		/// <summary>
		/// Raising initializing first keeps later property callbacks from refreshing panels or
		/// layout while the control is torn down.
		/// </summary>
		protected override void Dispose(bool disposing) {
			initializing = true;
			if (disposing) {
				// Panels are cleared only on explicit disposal, not from a finalizer.
				panels.Clear(true);
			}
			base.Dispose(disposing);
		}

		#region ISupportInitialize properties, methods and variables
		void ISupportInitialize.BeginInit() {
			initializing = true;
		}

		/// <summary>
		/// DPI scaling runs at most once per instance, guarded by dpiScaled, and only here, once
		/// designer-loaded sizes are in place. A single layout request follows, covering every
		/// change made since BeginInit.
		/// </summary>
		void ISupportInitialize.EndInit() {
			if (!dpiScaled) {
				ScaleForDpi();
			}
			initializing = false;
			surface.RequestLayout();
		}
		#endregion ISupportInitialize properties, methods and variables
		#region External properties, methods, variables

		[
		C1Category("Behavior"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		C1Description("C1SplitContainer.Panels", "The collection of panels.")
		]
		public PanelCollection Panels {
			get {
				return panels;
			}
		}
 
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializePanels() {
			return panels.Count > 0;
		}

		[
		RefreshProperties(RefreshProperties.Repaint),
		C1Category("Behavior"),
		DefaultValue(true),
		C1Description("C1SplitContainer.UpdateNestedContainers", "Indicates whether changes to the style properties affect the nested split containers as well.")
		]
		public bool UpdateNestedContainers {
			get {
				return updateNestedContainers;
			}
			set {
				// Turning the flag on or off runs item.k() or item.m() on each direct panel, but
				// only outside initialization. While it is off, NotifyPanels sends nothing, so
				// style changes stop reaching the panels.
				if (updateNestedContainers != value) {
					updateNestedContainers = value;
					if (!initializing) {
						foreach (C1SplitterPanel item in panels) {
							if (value) {
								item.k();
							}
							else {
								item.m();
							}
						}
					}
				}
			}
		}

		[
		RefreshProperties(RefreshProperties.Repaint),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DefaultValue(true)
		]
		public bool UseParentVisualStyle {
			get {
				// Reports false whenever the current style is Custom, even if the flag is set.
				// ShouldSerializeVisualStyle therefore persists any Custom style.
				return useParentVisualStyle && !(InnerVisualStyle == VisualStyle.Custom);
			}
			set {
				useParentVisualStyle = value;
			}
		}

		[
		RefreshProperties(RefreshProperties.Repaint),
		C1Category("Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		C1Description("C1SplitContainer.VisualStyle", "Gets or sets the visual style for the C1SplitContainer control.")
		]
		public VisualStyle VisualStyle {
			get {
				return InnerVisualStyle;
			}
			set {
				// Custom is never stored, but assigning it still detaches the control from the
				// parent's style. A real style is stored and then pushed down by resetting the
				// VisualStyle ambient value of descendants.
				if (value != VisualStyle.Custom) {
					InnerVisualStyle = value;
					AmbientProperty<VisualStyle>.ResetDescendants(this, "VisualStyle");
				}
				useParentVisualStyle = false;
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeVisualStyle() {
			return !UseParentVisualStyle;
		}
		public void ResetVisualStyle() {
			// The assignment goes through the setter, which clears useParentVisualStyle, so the
			// flag is set back to true afterwards. If the ambient value is Custom, the current
			// style stays.
			VisualStyle = visualStyleAmbient.GetValue();
			useParentVisualStyle = true;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected void OnAmbientChangedVisualStyle() {
			// Follows the parent's style only outside initialization, while not detached, when the
			// inherited value is not Custom and DesignerInitialized allows it. OnParentChanged
			// uses the same checks.
			if (!initializing && UseParentVisualStyle) {
				var vs = visualStyleAmbient.GetValue();
				if (vs != VisualStyle.Custom && DesignerInitialized) {
					InnerVisualStyle = vs;
				}
			}
		}

		[
		C1Category("Appearance"),
		DefaultValue(true),
		Localizable(true),
		C1Description("C1SplitContainer.UseSizingCursor", "Indicates whether the sizing cursor should appear for splitters instead of the split cursor.")
		]
		public bool UseSizingCursor {
			get {
				return useSizingCursor;
			}
			set {
				if (useSizingCursor != value) {
					useSizingCursor = value;
					// Each appearance setter only acts when the value really changes, then
					// notifies panels with its own RefreshReason and restyles the surface.
					NotifyPanels(RefreshReason.ag);
					InvalidateSurface();
				}
			}
		}
		[
		C1Category("Appearance"),
		Localizable(true),
		C1Description("C1SplitContainer.BorderColor", "Specifies the border color of a C1SplitContainer.")
		]
		public Color BorderColor {
			get {
				return borderColor;
			}
			set {
				// Empty is a valid stored value here and means no border color is set; it is
				// serialized only when non-empty.
				if (borderColor != value) {
					borderColor = value;
					NotifyPanels(RefreshReason.f);
					InvalidateSurface();
				}
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeBorderColor() {
			return !BorderColor.IsEmpty;
		}
		public void ResetBorderColor() {
			BorderColor = Color.Empty;
		}
		[
		RefreshProperties(RefreshProperties.Repaint),
		C1Category("Appearance"),
		Localizable(true),
		C1Description("C1SplitContainer.FixedLineColor", "The color of a fixed dividing line.")
		]
		public Color FixedLineColor {
			get {
				return fixedLineColor;
			}
			set {
				// An empty color falls back to DefaultColors.f, so this property is never empty
				// and is serialized only when it differs from that default.
				if (value.IsEmpty) {
					value = DefaultColors.f;
				}
				if (fixedLineColor != value) {
					fixedLineColor = value;
					// FixedLineColor is one of the two colors baked into the cached collapse
					// images, so the cache is dropped before repainting.
					ClearCollapseImages();
					NotifyPanels(RefreshReason.l);
					InvalidateSurface();
				}
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeFixedLineColor() {
			return FixedLineColor != DefaultColors.f;
		}
		public void ResetFixedLineColor() {
			FixedLineColor = DefaultColors.f;
		}
		[
		RefreshProperties(RefreshProperties.Repaint),
		C1Category("Appearance"),
		Localizable(true),
		C1Description("C1SplitContainer.CollapsingAreaColor", "The color of the collapsing area.")
		]
		public Color CollapsingAreaColor {
			get {
				return collapsingAreaColor;
			}
			set {
				// Empty falls back to DefaultColors.g, the same value ResetCollapsingAreaColor
				// assigns.
				if (value.IsEmpty) {
					value = DefaultColors.g;
				}
				if (collapsingAreaColor != value) {
					collapsingAreaColor = value;
					NotifyPanels(RefreshReason.h);
					InvalidateSurface();
				}
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCollapsingAreaColor() {
			return CollapsingAreaColor != DefaultColors.g;
		}
		public void ResetCollapsingAreaColor() {
			CollapsingAreaColor = DefaultColors.g;
		}
		[
		RefreshProperties(RefreshProperties.Repaint),
		C1Category("Appearance"),
		Localizable(true),
		C1Description("C1SplitContainer.CollapsingCueColor", "The color of a small triangle drawing on the collapsing handle.")
		]
		public Color CollapsingCueColor {
			get {
				return collapsingCueColor;
			}
			set {
				// Empty is kept and means the collapse images use FixedLineColor in its place. A
				// change drops the cached images, which embed this color.
				if (collapsingCueColor != value) {
					collapsingCueColor = value;
					ClearCollapseImages();
					NotifyPanels(RefreshReason.i);
					InvalidateSurface();
				}
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCollapsingCueColor() {
			return !CollapsingCueColor.IsEmpty;
		}
		public void ResetCollapsingCueColor() {
			CollapsingCueColor = Color.Empty;
		}
		[
		C1Category("Appearance"),
		Localizable(true),
		DefaultValue(false),
		C1Description("C1SplitContainer.EnlargeCollapsingHandle", "Indicates whether the large image should appear as the collapsing handle.")
		]
		public bool EnlargeCollapsingHandle {
			get {
				return enlargeCollapsingHandle;
			}
			set {
				// Picks which source bitmap the collapse images are built from, so the image cache
				// is dropped.
				if (enlargeCollapsingHandle != value) {
					enlargeCollapsingHandle = value;
					ClearCollapseImages();
					NotifyPanels(RefreshReason.k);
					InvalidateSurface();
				}
			}
		}
		[
		C1Category("Behavior"),
		Localizable(true),
		C1Description("C1SplitContainer.CollapsedToolTip", "Tooltip text for the expanding handle of a collapsed panel.")
		]
		public string CollapsedToolTip {
			get {
				return collapsedToolTip;
			}
			set {
				// Null is normalized to an empty string, so the tooltip text is never null. Only
				// the panels are notified; nothing is restyled.
				if (value == null) {
					value = string.Empty;
				}
				if (collapsedToolTip != value) {
					collapsedToolTip = value;
					NotifyPanels(RefreshReason.g);
				}
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCollapsedToolTip() {
			return CollapsedToolTip != DefaultToolTipTexts.p;
		}
		public void ResetCollapsedToolTip() {
			CollapsedToolTip = DefaultToolTipTexts.p;
		}
		[
		C1Category("Behavior"),
		Localizable(true),
		C1Description("C1SplitContainer.CollapsingToolTip", "Tooltip text for the collapsing handle of an expanded panel.")
		]
		public string CollapsingToolTip {
			get {
				return collapsingToolTip;
			}
			set {
				// Null becomes an empty string, as with CollapsedToolTip.
				if (value == null) {
					value = string.Empty;
				}
				if (collapsingToolTip != value) {
					collapsingToolTip = value;
					NotifyPanels(RefreshReason.j);
				}
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCollapsingToolTip() {
			return CollapsingToolTip != DefaultToolTipTexts.q;
		}
		public void ResetCollapsingToolTip() {
			CollapsingToolTip = DefaultToolTipTexts.q;
		}
		[
		C1Category("Appearance"),
		Localizable(true),
		C1Description("C1SplitContainer.HeaderBackColor", "The background color of a C1SplitterPanel header.")
		]
		public Color HeaderBackColor {
			get {
				return headerBackColor;
			}
			set {
				// Empty means no header background color is set and is not serialized.
				if (headerBackColor != value) {
					headerBackColor = value;
					NotifyPanels(RefreshReason.n);
					InvalidateSurface();
				}
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeHeaderBackColor() {
			return !HeaderBackColor.IsEmpty;
		}
		public void ResetHeaderBackColor() {
			HeaderBackColor = Color.Empty;
		}
		[
		C1Category("Appearance"),
		Localizable(true),
		C1Description("C1SplitContainer.HeaderForeColor", "The foreground color of a C1SplitterPanel header.")
		]
		public Color HeaderForeColor {
			get {
				return headerForeColor;
			}
			set {
				// Empty means no header text color is set and is not serialized.
				if (headerForeColor != value) {
					headerForeColor = value;
					NotifyPanels(RefreshReason.o);
					InvalidateSurface();
				}
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeHeaderForeColor() {
			return !HeaderForeColor.IsEmpty;
		}
		public void ResetHeaderForeColor() {
			HeaderForeColor = Color.Empty;
		}
		[
		RefreshProperties(RefreshProperties.Repaint),
		C1Category("Appearance"),
		Localizable(true),
		C1Description("C1SplitContainer.SplitterColor", "The color of a splitter element.")
		]
		public Color SplitterColor {
			get {
				return splitterColor;
			}
			set {
				// Empty falls back to DefaultColors.i.
				if (value.IsEmpty) {
					value = DefaultColors.i;
				}
				if (splitterColor != value) {
					splitterColor = value;
					NotifyPanels(RefreshReason.t);
					InvalidateSurface();
				}
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeSplitterColor() {
			return SplitterColor != DefaultColors.i;
		}
		public void ResetSplitterColor() {
			SplitterColor = DefaultColors.i;
		}
		[
		C1Category("Appearance"),
		Localizable(true),
		C1Description("C1SplitContainer.SplitterMovingColor", "The color of a splitter being moved by the user.")
		]
		public Color SplitterMovingColor {
			get {
				return splitterMovingColor;
			}
			set {
				// Empty falls back to DefaultColors.j. The panels are notified, but the surface is
				// not restyled.
				if (value.IsEmpty) {
					value = DefaultColors.j;
				}
				if (splitterMovingColor != value) {
					splitterMovingColor = value;
					NotifyPanels(RefreshReason.u);
				}
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeSplitterMovingColor() {
			return SplitterMovingColor != DefaultColors.j;
		}
		public void ResetSplitterMovingColor() {
			SplitterMovingColor = DefaultColors.j;
		}
		[
		C1Category("Appearance"),
		TypeConverter(typeof(OpacityConverter)),
		Localizable(true),
		DefaultValue(0.5),
		C1Description("C1SplitContainer.SplitterMovingOpacity", "The opacity level of a splitter being moved by the user.")
		]
		public double SplitterMovingOpacity {
			get {
				return splitterMovingOpacity;
			}
			set {
				// Clamped to the range 0 to 1, so 1.5 is stored as 1.0 and -0.2 as 0.0.
				if (value < 0.0d) value = 0.0d;
				if (value > 1.0d) value = 1.0d;
				if (splitterMovingOpacity != value) {
					splitterMovingOpacity = value;
					NotifyPanels(RefreshReason.v);
				}
			}
		}
		[
		C1Category("Layout"),
		Localizable(true),
		DefaultValue(0),
		C1Description("C1SplitContainer.BorderWidth", "Specifies the border width of the split container.")
		]
		public int BorderWidth {
			get {
				return borderWidth;
			}
			set {
				// Clamped to 0..20, so 35 becomes 20. A change triggers a full layout refresh
				// rather than a restyle, and panels get no notification.
				if (value < 0) value = 0;
				if (value > 20) value = 20;
				if (borderWidth != value) {
					borderWidth = value;
					if (!initializing) {
						RefreshLayout();
					}
				}
			}
		}
		[
		C1Category("Appearance"),
		Localizable(true),
		DefaultValue(true),
		C1Description("C1SplitContainer.BoldHeaderFont", "Indicates whether the panel headers use a bold font.")
		]
		public bool BoldHeaderFont {
			get {
				return boldHeaderFont;
			}
			set {
				if (boldHeaderFont != value) {
					boldHeaderFont = value;
					NotifyPanels(RefreshReason.e);
					InvalidateSurface();
				}
			}
		}
		[
		C1Category("Appearance"),
		Localizable(true),
		DefaultValue(true),
		C1Description("C1SplitContainer.LineBelowHeader", "Indicates whether a horizontal line should appear below panel headers.")
		]
		public bool LineBelowHeader {
			get {
				return lineBelowHeader;
			}
			set {
				if (lineBelowHeader != value) {
					lineBelowHeader = value;
					NotifyPanels(RefreshReason.s);
					InvalidateSurface();
				}
			}
		}
		[
		C1Category("Layout"),
		Localizable(true),
		DefaultValue(0),
		C1Description("C1SplitContainer.HeaderLineWidth", "Specifies the width of a horizontal line that appears below panel headers.")
		]
		public int HeaderLineWidth {
			get {
				return headerLineWidth;
			}
			set {
				// Clamped to 0..20. The surface is restyled only while LineBelowHeader is on,
				// because otherwise no header line is drawn.
				if (value < 0) value = 0;
				if (value > 20) value = 20;
				if (headerLineWidth != value) {
					headerLineWidth = value;
					NotifyPanels(RefreshReason.q);
					if (lineBelowHeader) {
						InvalidateSurface();
					}
				}
			}
		}
		[
		C1Category("Layout"),
		Localizable(true),
		DefaultValue(4),
		C1Description("C1SplitContainer.SplitterWidth", "Specifies the width of a splitter element.")
		]
		public int SplitterWidth {
			get {
				return splitterWidth;
			}
			set {
				// Clamped to 0..50. Outside initialization, layout is refreshed before the panels
				// are notified. During initialization only the field changes.
				if (value < 0) value = 0;
				if (value > 50) value = 50;
				if (splitterWidth != value) {
					splitterWidth = value;
					if (!initializing) {
						RefreshLayout();
						NotifyPanels(RefreshReason.w);
					}
				}
			}
		}
		[
		C1Category("Layout"),
		Localizable(true),
		DefaultValue(1),
		C1Description("C1SplitContainer.FixedLineWidth", "Specifies the width of a fixed dividing line.")
		]
		public int FixedLineWidth {
			get {
				return fixedLineWidth;
			}
			set {
				// Clamped to 0..50, with the same layout-then-notify order as SplitterWidth.
				if (value < 0) value = 0;
				if (value > 50) value = 50;
				if (fixedLineWidth != value) {
					fixedLineWidth = value;
					if (!initializing) {
						RefreshLayout();
						NotifyPanels(RefreshReason.m);
					}
				}
			}
		}
		[
		C1Category("Layout"),
		Localizable(true),
		DefaultValue(21),
		C1Description("C1SplitContainer.HeaderHeight", "Specifies the height of the C1SplitterPanel header.")
		]
		public int HeaderHeight {
			get {
				return headerHeight;
			}
			set {
				// Clamped to 0..100, so 150 becomes 100.
				if (value < 0) value = 0;
				if (value > 100) value = 100;
				if (headerHeight != value) {
					headerHeight = value;
					if (!initializing) {
						RefreshLayout();
						NotifyPanels(RefreshReason.p);
					}
				}
			}
		}
		[
		C1Category("Layout"),
		Localizable(true),
		DefaultValue(6),
		C1Description("C1SplitContainer.HeaderTextOffset", "Specifies the offset value (in pixels) of the panel caption text.")
		]
		public int HeaderTextOffset {
			get {
				return headerTextOffset;
			}
			set {
				// Clamped to 0..100, with the same layout-then-notify order as HeaderHeight.
				if (value < 0) value = 0;
				if (value > 100) value = 100;
				if (headerTextOffset != value) {
					headerTextOffset = value;
					if (!initializing) {
						RefreshLayout();
						NotifyPanels(RefreshReason.r);
					}
				}
			}
		}
		[
		RefreshProperties(RefreshProperties.Repaint),
		C1Category("Appearance"),
		C1Description("C1SplitContainer.ToolTipGradient", "Specifies a background gradient for the tooltips."),
		DefaultValue(ToolTipGradient.None)
		]
		public ToolTipGradient ToolTipGradient {
			get {
				// The value lives in the ToolTip object, not in a field. ToolTipGradient and
				// Widgets.Framework.ToolTipBackgroundStyle are cast to each other in both
				// directions, which depends on their underlying values matching.
				return (ToolTipGradient)ToolTip.t();
			}
			set {
				if (ToolTipGradient != value) {
					ToolTip.b((Widgets.Framework.ToolTipBackgroundStyle)value);
					NotifyPanels(RefreshReason.x);
				}
			}
		}
		[
		EditorBrowsable(EditorBrowsableState.Advanced),
		Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public Color ToolTipBackColor {
			get {
				return ToolTip.aa();
			}
			set {
				// Any color that is not fully opaque is replaced, so Color.Transparent or an alpha
				// of 200 becomes SystemColors.Info.
				if (value.A < 0xFF) {
					value = SystemColors.Info;
				}
				if (ToolTipBackColor != value) {
					ToolTip.b(value);
					NotifyPanels(RefreshReason.y);
				}
			}
		}
		[
		Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Advanced)
		]
		public Color ToolTipForeColor {
			get {
				return ToolTip.p();
			}
			set {
				if (ToolTipForeColor != value) {
					ToolTip.c(value);
					NotifyPanels(RefreshReason.z);
				}
			}
		}
		[
		EditorBrowsable(EditorBrowsableState.Advanced),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public Font ToolTipFont {
			get {
				// Returns null unless a font was assigned explicitly, even though the tooltip
				// always has a font.
				if (!customToolTipFont) return null;
				return ToolTip.af();
			}
			set {
				if (ToolTipFont != value) {
					// Null switches the tooltip back to the control's Font and clears
					// customToolTipFont, which lets OnFontChanged keep the two in step again.
					// Setting null while no custom font is set does nothing, because the getter
					// already returns null.
					if (value != null) {
						ToolTip.a(value);
						customToolTipFont = true;
					}
					else {
						ToolTip.a(Font);
						customToolTipFont = false;
					}
					NotifyPanels(RefreshReason.aa);
				}
			}
		}
		[
		EditorBrowsable(EditorBrowsableState.Advanced),
		Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public bool ToolTipBorder {
			get {
				return ToolTip.ah();
			}
			set {
				if (ToolTipBorder != value) {
					ToolTip.b(value);
					NotifyPanels(RefreshReason.ab);
				}
			}
		}
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Advanced)
		]
		public Color ToolTipBorderColor {
			get {
				return ToolTip.i();
			}
			set {
				if (ToolTipBorderColor != value) {
					ToolTip.a(value);
					NotifyPanels(RefreshReason.ac);
				}
			}
		}
		[
		Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Advanced)
		]
		public bool ToolTipShadow {
			get {
				return ToolTip.x();
			}
			set {
				if (ToolTipShadow != value) {
					ToolTip.d(value);
					NotifyPanels(RefreshReason.ad);
				}
			}
		}
		[
		Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Advanced)
		]
		public bool ToolTipRoundedCorners {
			get {
				return ToolTip.v();
			}
			set {
				if (ToolTipRoundedCorners != value) {
					ToolTip.j(value);
					NotifyPanels(RefreshReason.ae);
				}
			}
		}
		[
		EditorBrowsable(EditorBrowsableState.Advanced),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public bool ToolTipUseFading {
			get {
				return ToolTip.m();
			}
			set {
				if (ToolTipUseFading != value) {
					ToolTip.g(value);
					NotifyPanels(RefreshReason.af);
				}
			}
		}

		[
		EditorBrowsable(EditorBrowsableState.Advanced),
		Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new System.Drawing.Text.TextRenderingHint TextRenderingHint {
			get {
				return base.TextRenderingHint;
			}
			set {
				base.TextRenderingHint = value;
			}
		}

		protected override Size DefaultSize {
			get {
				return new Size(300, 200);
			}
		}
		[
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public void ShowAboutBox() {
			C1.Util.Licensing.LicenseHelper.c(this);
		}
		#endregion External properties, methods, variables

		#region Hidden and overridden members
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public new Control.ControlCollection Controls {
			get {
				return base.Controls;
			}
		}
		[
		Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public override bool AllowDrop {
			get {
				return base.AllowDrop;
			}
			// Ignored on purpose: the setter accepts the value and drops it. The other hidden
			// overrides below do the same.
			set {
			}
		}
		[
		Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public override Image BackgroundImage {
			get {
				return base.BackgroundImage;
			}
			set {
			}
		}
		[
		Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public override ImageLayout BackgroundImageLayout {
			get {
				return base.BackgroundImageLayout;
			}
			set {
			}
		}
		[
		Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public override BorderStyle BorderStyle {
			get {
				return base.BorderStyle;
			}
			set {
			}
		}
		[
		Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Localizable(false)
		]
		public new System.Windows.Forms.Padding Padding {
			get {
				return base.Padding;
			}
			set {
			}
		}
		[
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never), DefaultValue(false)
		]
		public new bool TabStop {
			get {
				// Always false; the constructor also sets the base TabStop to false.
				return false;
			}
			set {
			}
		}
		[
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public override ScrollBars ScrollBars {
			get {
				return base.ScrollBars;
			}
			set {
			}
		}
		[
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public override Point ScrollPosition {
			get {
				return base.ScrollPosition;
			}
			set {
			}
		}
		[
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public override Size ScrollSize {
			get {
				return base.ScrollSize;
			}
			set {
				// Forwarded only once a window handle exists; earlier assignments are dropped.
				if (IsHandleCreated) {
					base.ScrollSize = value;
				}
			}
		}
		[
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public override bool ScrollTrack {
			get {
				return base.ScrollTrack;
			}
			set {
			}
		}
		[
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public new event EventHandler TabStopChanged;
		[
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public new event EventHandler PaddingChanged;
		[
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public new event EventHandler BackgroundImageChanged;
		[
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public new event EventHandler BackgroundImageLayoutChanged;
		[
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public new event ControlEventHandler ControlAdded;
		[
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public new event ControlEventHandler ControlRemoved;

		protected override void OnBackColorChanged(EventArgs e) {
			// A translucent back color turns off the Opaque style so that whatever lies beneath
			// can be painted first.
			if (BackColor.A < 255) {
				SetStyle(ControlStyles.Opaque, false);
			}
			base.OnBackColorChanged(e);
			NotifyPanels(RefreshReason.b);
			InvalidateSurface();
		}
		protected override void OnForeColorChanged(EventArgs e) {
			base.OnForeColorChanged(e);
			NotifyPanels(RefreshReason.c);
			InvalidateSurface();
		}
		protected override void OnEnabledChanged(EventArgs e) {
			// The layout engine's enabled state is updated before the base raises EnabledChanged.
			surface.SetEnabled(Enabled);
			base.OnEnabledChanged(e);
		}
		protected override void OnVisibleChanged(EventArgs e) {
			base.OnVisibleChanged(e);
			// Becoming visible requests a layout; hiding does not.
			if (Visible) {
				surface.RequestLayout();
			}
		}

		protected override void OnPaint(PaintEventArgs e) {
			// Nothing is painted while initializing.
			if (!initializing) {
				base.OnPaint(e);

				// Validating the window below tells Windows the whole client area is painted. That
				// is skipped when any visible panel has a back color with alpha under 255, or a
				// tiled background image with an alpha channel, so those areas can still be
				// painted.
				foreach (C1SplitterPanel item in panels) {
					if (item.Visible) {
						if (item.BackColor.A < 255) {
							return;
						}
						var img = item.BackgroundImage;
						if (img != null && ((img.Flags & (int)System.Drawing.Imaging.ImageFlags.HasAlpha) != 0)) {
							if (item.BackgroundImageLayout == ImageLayout.Tile) {
								return;
							}
						}
					}
				}

				// A null rectangle pointer validates the entire client area of the window.
				NativeMethods.ValidateRect(Handle, System.IntPtr.Zero);
			}
		}

		protected override void OnFontChanged(EventArgs e) {
			base.OnFontChanged(e);
			// The tooltip follows the control font only while no custom tooltip font is set.
			if (!customToolTipFont) {
				ToolTip.a(Font);
			}
			NotifyPanels(RefreshReason.d);
			InvalidateSurface();
		}
		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			int width = Width, height = Height;
			// A zero width or height, such as while minimized, is not passed to the layout engine.
			if (width > 0 && height > 0) {
				// The new size always reaches the layout root, but the layout refresh waits until
				// initialization is over.
				surface.Parent().ApplySize(width, height);
				if (!initializing) {
					RefreshLayout();
				}
			}
		}
		protected override void OnRightToLeftChanged(EventArgs e) {
			base.OnRightToLeftChanged(e);
			// The tooltip receives the new right-to-left state immediately, even during
			// initialization.
			ToolTip.h(Rtl);
			if (!initializing) {
				RefreshLayout();
			}
		}
		protected override void OnParentChanged(EventArgs e) {
			base.OnParentChanged(e);
			if (!initializing && UseParentVisualStyle) {
				var vs = visualStyleAmbient.GetValue();
				if (vs != VisualStyle.Custom && DesignerInitialized) {
					InnerVisualStyle = vs;
				}
			}
		}
		#endregion Hidden and overridden members

		// Visual style
		#region VCollapseSet, HCollapseSet
		Image VCollapseSet {
			// Built on first use from DefaultColors.d (large handle) or DefaultColors.e, passing
			// FixedLineColor and the cue color. An empty CollapsingCueColor falls back to
			// FixedLineColor, so for example an empty cue and a gray fixed line pass gray twice.
			// The result stays cached until ClearCollapseImages.
			get {
				if (vCollapseSet == null) {
					var hot = CollapsingCueColor;
					if (hot.IsEmpty) {
						hot = FixedLineColor;
					}
					vCollapseSet = ScUtil.Replace2Colors(enlargeCollapsingHandle ? DefaultColors.d : DefaultColors.e,
						FixedLineColor, hot);
				}
				return vCollapseSet;
			}
		}
		Image HCollapseSet {
			// Same as VCollapseSet, for horizontal splitters, built from DefaultColors.uy or
			// DefaultColors.c.
			get {
				if (hCollapseSet == null) {
					var hot = CollapsingCueColor;
					if (hot.IsEmpty) {
						hot = FixedLineColor;
					}
					hCollapseSet = ScUtil.Replace2Colors(enlargeCollapsingHandle ? DefaultColors.uy : DefaultColors.c,
						FixedLineColor, hot);
				}
				return hCollapseSet;
			}
		}
		#endregion VCollapseSet, HCollapseSet
		#region LeftCollapsed etc.
		/// <summary>
		/// Each handle image is cut from a set with a count of 4 and cached. Left uses indices 0
		/// (collapsed) and 1 (expanded); right uses 3 (collapsed) and 2 (expanded), so the order is
		/// reversed for the opposite side.
		/// </summary>
		internal Image LeftCollapsed {
			get {
				if (leftCollapsed == null) {
					leftCollapsed = ScUtil.ExtractImageH(VCollapseSet, 0, 4);
				}
				return leftCollapsed;
			}
		}
		internal Image LeftExpanded {
			get {
				if (leftExpanded == null) {
					leftExpanded = ScUtil.ExtractImageH(VCollapseSet, 1, 4);
				}
				return leftExpanded;
			}
		}
		internal Image RightCollapsed {
			get {
				if (rightCollapsed == null) {
					rightCollapsed = ScUtil.ExtractImageH(VCollapseSet, 3, 4);
				}
				return rightCollapsed;
			}
		}
		internal Image RightExpanded {
			get {
				if (rightExpanded == null) {
					rightExpanded = ScUtil.ExtractImageH(VCollapseSet, 2, 4);
				}
				return rightExpanded;
			}
		}
		/// <summary>
		/// Top and bottom cut from HCollapseSet the same way: top uses 0 and 1, bottom uses 3 and
		/// 2.
		/// </summary>
		internal Image TopCollapsed {
			get {
				if (topCollapsed == null) {
					topCollapsed = ScUtil.ExtractImageV(HCollapseSet, 0, 4);
				}
				return topCollapsed;
			}
		}
		internal Image TopExpanded {
			get {
				if (topExpanded == null) {
					topExpanded = ScUtil.ExtractImageV(HCollapseSet, 1, 4);
				}
				return topExpanded;
			}
		}
		internal Image BottomCollapsed {
			get {
				if (bottomCollapsed == null) {
					bottomCollapsed = ScUtil.ExtractImageV(HCollapseSet, 3, 4);
				}
				return bottomCollapsed;
			}
		}
		internal Image BottomExpanded {
			get {
				if (bottomExpanded == null) {
					bottomExpanded = ScUtil.ExtractImageV(HCollapseSet, 2, 4);
				}
				return bottomExpanded;
			}
		}
		#endregion LeftCollapsed etc.
		/// <summary>
		/// Disposes and nulls both source sets and all eight extracted images, so the next getter
		/// call rebuilds them from current colors and size. It is called by the setters of
		/// FixedLineColor, CollapsingCueColor and EnlargeCollapsingHandle, the inputs used in
		/// building them.
		/// </summary>
		void ClearCollapseImages() {
			if (vCollapseSet != null) {
				vCollapseSet.Dispose();
				vCollapseSet = null;
			}
			if (hCollapseSet != null) {
				hCollapseSet.Dispose();
				hCollapseSet = null;
			}
			if (leftCollapsed != null) {
				leftCollapsed.Dispose();
				leftCollapsed = null;
			}
			if (leftExpanded != null) {
				leftExpanded.Dispose();
				leftExpanded = null;
			}
			if (rightCollapsed != null) {
				rightCollapsed.Dispose();
				rightCollapsed = null;
			}
			if (rightExpanded != null) {
				rightExpanded.Dispose();
				rightExpanded = null;
			}
			if (topCollapsed != null) {
				topCollapsed.Dispose();
				topCollapsed = null;
			}
			if (topExpanded != null) {
				topExpanded.Dispose();
				topExpanded = null;
			}
			if (bottomCollapsed != null) {
				bottomCollapsed.Dispose();
				bottomCollapsed = null;
			}
			if (bottomExpanded != null) {
				bottomExpanded.Dispose();
				bottomExpanded = null;
			}
		}

		// Internal properties and methods
		#region Internal properties and methods

		// Initialization Flag
		internal bool Initializing {
			get {
				return initializing;
			}
		}


		internal bool InDesignMode {
			get {
				return DesignMode;
			}
		}


		internal SplitLayoutEngine Surface {
			get {
				return surface;
			}
		}
		/// <summary>
		/// True only for RightToLeft.Yes; Inherit counts as false here.
		/// </summary>
		internal bool Rtl {
			get {
				return RightToLeft == RightToLeft.Yes;
			}
		}


		/// <summary>
		/// Requests layout, sizes the engine to the client area and then paints at once on a
		/// temporary Graphics with the control's smoothing and text settings. The Graphics is
		/// disposed when the using block ends.
		/// </summary>
		internal void RefreshLayout() {
			surface.RequestLayout();
			surface.SetSize(ClientSize);
			using (Graphics gf = CreateGraphics()) {
				gf.SmoothingMode = SmoothingMode;
				gf.TextRenderingHint = TextRenderingHint;

				surface.Paint(gf);
			}
		}
		internal void InvalidateSurface() {
			// Applies styles only after initialization; changes made earlier are picked up by the
			// layout pass requested in EndInit.
			if (!initializing) {
				surface.ApplyStyle();
			}
		}

		bool DesignerInitialized {
			// False only in design mode, when the host's designer for this control is a
			// DesignerState whose a() returns false. Outside design mode, or when there is no host
			// or no such designer, it is true.
			get {
				var site = Site;
				if (site != null && site.DesignMode) {
					var host = (IDesignerHost)site.GetService(typeof(IDesignerHost));
					if (host != null) {
						var designer = host.GetDesigner(this) as DesignerState;
						if (designer != null) {
							if (designer.a() == false) {
								return false;
							}
						}
					}
				}
				return true;
			}
		}

		internal VisualStyle InnerVisualStyle {
			get {
				return VisualStyleStore.a(this);
			}
			set {
				if (value != VisualStyle.Custom &&
					value != InnerVisualStyle &&
					!IsDisposed) {
					// Keeps initializing raised while VisualStyleStore.a applies the style, so any
					// setters it reaches do not notify panels one by one. When the flag was clear
					// before, it is cleared again and panels get a single notification and
					// restyle. When it was already set, it stays set.
					bool initializingSave = initializing;
					initializing = true;
					VisualStyleStore.a(this, value);
					if (!initializingSave) {
						initializing = false;
						NotifyPanels(RefreshReason.a);
						InvalidateSurface();
					}
				}
			}
		}

		internal void NotifyPanels(RefreshReason A_0) {
			// Nothing is sent during initialization or while UpdateNestedContainers is false.
			if (!initializing && updateNestedContainers) {
				foreach (C1SplitterPanel item in panels) {
					item.a(A_0);
				}
			}
		}
		#endregion Internal properties and methods

		void ScaleForDpi() {
			// This is used to scale nodes, so if a container control with AutoScale Dpi changes
			// its active scale, the nodes will adapt:
			dpiScaled = true;

			// Starts from ScUtil.DpiScaleDimensions. It then walks up the parents to the nearest
			// ContainerControl whose AutoScaleMode is not Inherit and takes its
			// AutoScaleDimensions only if that mode is Dpi. Any other mode stops the search with
			// no change.
			SizeF old = ScUtil.DpiScaleDimensions;
			SizeF current = old;
			var pp = Parent;
			while (pp != null) {
				var cc = pp as ContainerControl;
				pp = pp.Parent;
				if (cc != null) {
					if (cc.AutoScaleMode == AutoScaleMode.Dpi) {
						current = cc.AutoScaleDimensions;
						break;
					}
					else if (cc.AutoScaleMode != AutoScaleMode.Inherit) {
						break;
					}
				}
			}
			if (current != old) {
				// Ratios are old over current. With old 120 and current 96, wr is 1.25, so a
				// 200-pixel panel width becomes 250 and a minimum of 30 becomes 38 after rounding.
				double wr = old.Width / current.Width, hr = old.Height / current.Height;
				foreach (C1SplitterPanel pan in panels) {
					pan.Width = (int)Math.Round(pan.WidthInt * wr);
					pan.Height = (int)Math.Round(pan.HeightInt * hr);
					pan.MinWidth = (int)Math.Round(pan.MinWidth * wr);
					pan.MinHeight = (int)Math.Round(pan.MinHeight * hr);
				}

				// The header line is kept out of the scaling. With HeaderHeight 21,
				// LineBelowHeader on, HeaderLineWidth 0 and FixedLineWidth 1, the height becomes
				// 20, then 25 at hr 1.25, then 26 with the line added back.
				var w = HeaderLineWidth;
				if (w == 0) {
					w = FixedLineWidth;
				}
				var height = HeaderHeight;
				if (LineBelowHeader) {
					height -= w;
				}
				height = (int)Math.Round(height * hr);
				if (LineBelowHeader) {
					height += w;
				}
				HeaderHeight = height;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ThemeChanged(object newTheme) {

			// A null theme falls back to Office2010Blue and returns before the ab() and ad() calls
			// that bracket the theme path.
			if (newTheme == null) {
				ApplyVisualStyle(VisualStyle.Office2010Blue);
				return;
			}

			ab();

			var th = new C1.Win.C1Themes.Shared.ReflectiveThemeReader(newTheme);
			// A theme may name a built-in visual style; only when it does not (Custom) are the
			// individual theme values read.
			var vs = th.GetEnumOrDefault<VisualStyle>(ThemePrefix + "VisualStyle", VisualStyle.Custom);
			if (vs != VisualStyle.Custom) {
				ApplyVisualStyle(vs);
			}
			else {
				ApplyTheme(th);
			}

			ad();
		}

		/// <summary>
		/// Resets tooltip, splitter, header and line settings to the same defaults as the field
		/// initializers. SplitterColor, CollapsingAreaColor, FixedLineColor, CollapsingCueColor and
		/// the header colors keep their current values. VisualStyle is assigned last, which also
		/// detaches the control from the parent's style.
		/// </summary>
		void ApplyVisualStyle(VisualStyle A_0) {

			// Use custom colors as defaults:
			ResetFont();
			ResetSplitterMovingColor();
			SplitterMovingOpacity = 0.5;
			SplitterWidth = 4;
			UseSizingCursor = true;
			EnlargeCollapsingHandle = false;
			HeaderHeight = 21;
			BoldHeaderFont = true;
			HeaderTextOffset = 6;
			LineBelowHeader = true;
			HeaderLineWidth = 0;
			FixedLineWidth = 1;

			ResetBorderColor();

			ToolTipBackColor = SystemColors.Info;
			ToolTipForeColor = SystemColors.InfoText;
			ToolTipFont = null;
			ToolTipBorder = true;
			ToolTipBorderColor = Color.Gray;
			ToolTipShadow = true;
			ToolTipRoundedCorners = false;
			ToolTipUseFading = true;

			VisualStyle = A_0;
		}

		void ApplyTheme(C1.Win.C1Themes.Shared.ReflectiveThemeReader A_0) {
			string common = "C1SplitContainer\\Common\\";
			string splitter = "C1SplitContainer\\Splitter\\";
			string collapsingArea = "C1SplitContainer\\CollapsingArea\\";
			string panelHeader = "C1SplitContainer\\PanelHeader\\";
			string toolTip = "C1SplitContainer\\Tooltip\\";
			string misc = "C1SplitContainer\\Miscellaneous\\";
			// Marks the style as System before theme values are applied on top.
			InnerVisualStyle = VisualStyle.System;

			// BackColor and ForeColor are left unchanged when the theme lacks them. Most other
			// colors below fall back to their Reset defaults instead.
			var clr = A_0.GetColorOrDefault(common + "BackColor", Color.Empty);
			if (!clr.IsEmpty) {
				BackColor = clr;
			}
			clr = A_0.GetColorOrDefault(common + "ForeColor", Color.Empty);
			if (!clr.IsEmpty) {
				ForeColor = clr;
			}
			string key = common + "Font";
			if (A_0.HasValue(key)) {
				Font = A_0.GetFont(key);
			}
			else {
				ResetFont();
			}

			clr = A_0.GetColorOrDefault(splitter + "SplitterColor", Color.Empty);
			if (!clr.IsEmpty) {
				SplitterColor = clr;
			}
			else {
				ResetSplitterColor();
			}
			clr = A_0.GetColorOrDefault(splitter + "SplitterMovingColor", Color.Empty);
			if (!clr.IsEmpty) {
				SplitterMovingColor = clr;
			}
			else {
				ResetSplitterMovingColor();
			}
			SplitterMovingOpacity = A_0.GetDoubleOrDefault(splitter + "SplitterMovingOpacity", 0.5);
			// Theme numbers pass through the clamping setters, so a SplitterWidth of 80 in the
			// theme is stored as 50.
			SplitterWidth = A_0.GetIntOrDefault(splitter + "SplitterWidth", 4);
			UseSizingCursor = A_0.GetBoolOrDefault(splitter + "UseSizingCursor", true);

			clr = A_0.GetColorOrDefault(collapsingArea + "CollapsingAreaColor", Color.Empty);
			if (!clr.IsEmpty) {
				CollapsingAreaColor = clr;
			}
			else {
				ResetCollapsingAreaColor();
			}
			clr = A_0.GetColorOrDefault(collapsingArea + "CollapsingCueColor", Color.Empty);
			if (!clr.IsEmpty) {
				CollapsingCueColor = clr;
			}
			else {
				ResetCollapsingCueColor();
			}

			EnlargeCollapsingHandle = A_0.GetBoolOrDefault(collapsingArea + "EnlargeCollapsingHandle", false);

			HeaderHeight = A_0.GetIntOrDefault(panelHeader + "HeaderHeight", 21);
			BoldHeaderFont = A_0.GetBoolOrDefault(panelHeader + "BoldHeaderFont", true);
			HeaderTextOffset = A_0.GetIntOrDefault(panelHeader + "HeaderTextOffset", 6);
			clr = A_0.GetColorOrDefault(panelHeader + "HeaderBackColor", Color.Empty);
			if (!clr.IsEmpty) {
				HeaderBackColor = clr;
			}
			else {
				ResetHeaderBackColor();
			}
			clr = A_0.GetColorOrDefault(panelHeader + "HeaderForeColor", Color.Empty);
			if (!clr.IsEmpty) {
				HeaderForeColor = clr;
			}
			else {
				ResetHeaderForeColor();
			}
			LineBelowHeader = A_0.GetBoolOrDefault(panelHeader + "LineBelowHeader", true);
			// Set after LineBelowHeader, so the setter's line check sees the theme's value.
			HeaderLineWidth = A_0.GetIntOrDefault(panelHeader + "HeaderLineWidth", 0);

			ToolTipGradient = A_0.GetEnumOrDefault<ToolTipGradient>(toolTip + "Gradient", ToolTipGradient.None);
			// Only a solid theme brush gives a tooltip background color; a missing brush or any
			// other brush kind leads to SystemColors.Info.
			var brush = C1.Win.C1Themes.Shared.BrushCache.Load(A_0, toolTip + "Background") as C1.Win.C1Themes.Shared.ThemeSolidBrush;
			ToolTipBackColor = brush != null ? brush.GetSolidColor() : SystemColors.Info;
			clr = A_0.GetColorOrDefault(toolTip + "TextColor", Color.Empty);
			ToolTipForeColor = !clr.IsEmpty ? clr : SystemColors.InfoText;
			key = toolTip + "Font";
			if (A_0.HasValue(key)) {
				ToolTipFont = A_0.GetFont(key);
			}
			else {
				ToolTipFont = null;
			}
			ToolTipBorder = A_0.GetBoolOrDefault(toolTip + "HasBorder", true);
			clr = A_0.GetColorOrDefault(toolTip + "BorderColor", Color.Empty);
			ToolTipBorderColor = !clr.IsEmpty ? clr : Color.Gray;
			ToolTipShadow = A_0.GetBoolOrDefault(toolTip + "HasShadow", true);
			// Unlike ApplyVisualStyle, which turns rounded corners off, a theme without this key
			// gets rounded corners.
			ToolTipRoundedCorners = A_0.GetBoolOrDefault(toolTip + "RoundedCorners", true);
			ToolTipUseFading = A_0.GetBoolOrDefault(toolTip + "UseFading", true);

			clr = A_0.GetColorOrDefault(misc + "FixedLineColor", Color.Empty);
			if (!clr.IsEmpty) {
				FixedLineColor = clr;
			}
			else {
				ResetFixedLineColor();
			}
			FixedLineWidth = A_0.GetIntOrDefault(misc + "FixedLineWidth", 1);
			clr = A_0.GetColorOrDefault(misc + "BorderColor", Color.Empty);
			if (!clr.IsEmpty) {
				BorderColor = clr;
			}
			else {
				ResetBorderColor();
			}
		}
	}
}
