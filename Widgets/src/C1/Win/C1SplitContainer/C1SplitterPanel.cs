/*
 * Implements one pane of a C1SplitContainer as a scrollable control that stores its own layout and
 * header settings and asks the owning container to re-layout or repaint when they change. The
 * split dimension is held two ways: as pixels in _height or _width, and as a percentage in
 * _sizeRatio measured against _lastFullSize. The Height, Width and SizeRatio setters convert
 * between the two, and the _initializingSizeRatio flag stops them from calling each other in a
 * loop. Until AttachToContainer supplies an owner, or while that owner is initializing, the panel
 * counts as Initializing, so most setters only store values and skip layout. The panel also copies
 * the owner's visual settings onto nested C1SplitContainer children docked Fill. At design time it
 * does this through property descriptors and IComponentChangeService, so the designer records each
 * change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using C1.Win.C1SplitContainer.Localization;

namespace C1.Win.C1SplitContainer
{
	/// <summary>
	/// A designer-only child of C1SplitContainer, hidden from the toolbox. Its size, dock side,
	/// border and caption are read by the owning container when that container lays out and paints
	/// its panes.
	/// </summary>
	[Designer("C1.Win.C1SplitContainer.Design.SplitterPanelDesigner, C1.Win.C1SplitContainer.4.Design")]
	[ToolboxItem(false)]
	public class C1SplitterPanel : ScrollableControl
	{
		#region ** fields

		/// <summary>
		/// Holds the non-public Control.ShouldSerializeBackColor method, found by reflection.
		/// InitNestedContainer invokes it on a nested container to learn whether that child has its
		/// own BackColor value. If the lookup fails the field stays null, and that color is then
		/// never copied.
		/// </summary>
		static readonly MethodInfo shouldSerializeBackColor;
		/// <summary>
		/// Holds the reflected Control.ShouldSerializeForeColor method. InitNestedContainer uses it
		/// the same way, to decide whether to copy ForeColor.
		/// </summary>
		static readonly MethodInfo shouldSerializeForeColor;
		/// <summary>
		/// Holds the reflected Control.ShouldSerializeFont method. InitNestedContainer uses it to
		/// decide whether to copy Font.
		/// </summary>
		static readonly MethodInfo shouldSerializeFont;
		/// <summary>
		/// The static constructor runs once, before the first instance is created, so the three
		/// lookups are done a single time for all panels.
		/// </summary>
		static C1SplitterPanel()
		{
			shouldSerializeBackColor = typeof(Control).GetMethod("ShouldSerializeBackColor", BindingFlags.NonPublic | BindingFlags.Instance);
			shouldSerializeForeColor = typeof(Control).GetMethod("ShouldSerializeForeColor", BindingFlags.NonPublic | BindingFlags.Instance);
			shouldSerializeFont = typeof(Control).GetMethod("ShouldSerializeFont", BindingFlags.NonPublic | BindingFlags.Instance);
		}

		/// <summary>
		/// Created in the constructor and kept for the panel's lifetime. HeightInt and WidthInt
		/// read its measured size while relative sizing is active.
		/// </summary>
		PanelContainer		m_panelHost;
		/// <summary>
		/// The owning container. It is null until AttachToContainer runs and is set back to null by
		/// Dispose. While it is null, Initializing is true, so DoLayout and Update do nothing.
		/// </summary>
		C1SplitContainer	m_splitContainer;

		BorderStyle _borderStyle = BorderStyle.None;
		Color _borderColor = Color.Empty;
		int _borderWidth = 0;
		PanelDockStyle _dock = PanelDockStyle.Top;
		/// <summary>
		/// Percentage of the container's full size that this panel requests, always kept between 0
		/// and 100 and rounded to three decimals by the SizeRatio setter.
		/// </summary>
		double _sizeRatio = 50.0;
		bool _keepRelativeSize = true;
		bool _resizeWhileDragging;
		/// <summary>
		/// Requested height in pixels, used when KeepRelativeSize is off or no full size is known
		/// yet. The Height getter does not return it; HeightInt does.
		/// </summary>
		int _height = 100;
		int _minHeight = 40;
		/// <summary>
		/// Requested width in pixels, used in the same way as _height for left- or right-docked
		/// panels.
		/// </summary>
		int _width = 200;
		int _minWidth = 40;
		Color _headerBgColor = Color.Empty;
		Color _headerFgColor = Color.Empty;
		PanelTextAlign _headerAlign = PanelTextAlign.Left;
		Color _headerLineColor = Color.Empty;
		/// <summary>
		/// Only stored and read here through internal properties. _lastFullSize is the 100 percent
		/// base for converting between SizeRatio and pixels, and a value of 0 turns that conversion
		/// off.
		/// </summary>
		int _freeSpace;
		int _sizeDelta;
		int _lastFullSize;
		int _innerSize;
		/// <summary>
		/// Re-entrancy guard: SizeRatio sets Height or Width, which would otherwise set SizeRatio
		/// again, and so on.
		/// </summary>
		bool _initializingSizeRatio;
		/// <summary>
		/// True when Text is non-empty. The Height getter then adds the container's header height.
		/// </summary>
		bool _hasCaption;
		bool _collapsible;
		string _collapsedToolTip = string.Empty;
		string _collapsingToolTip = string.Empty;
		bool _resizable = true;

		public C1SplitterPanel()
		{
			m_panelHost = new PanelContainer(this);
			// Setting Selectable to false keeps the panel itself from taking focus; tabbing goes
			// to its child controls.
			this.SetStyle(ControlStyles.Selectable, false);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// Assigns through the new Padding property so the value starts equal to
			// DefaultPadding, which makes ShouldSerializePadding return false for an untouched
			// panel.
			this.Padding = this.DefaultPadding;
			base.Text = string.Empty;
			base.TabStop = false;
		}

		/// <summary>
		/// Removes the panel from its owner's panel collection before the base class disposes it,
		/// then drops the owner reference so no later DoLayout or Update reaches a container that
		/// no longer lists this panel.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && m_splitContainer != null)
			{
				PanelCollection panels = m_splitContainer.Panels;
				// Remove is called only when the collection exists and has items; an empty
				// collection is left untouched.
				if (panels != null && panels.Count > 0)
				{
					panels.Remove(this);
				}
				m_splitContainer = null;
			}
			base.Dispose(disposing);
		}

		#endregion

		#region ** properties

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public C1SplitContainer SplitContainer
		{
			get
			{
				return (m_splitContainer);
			}
		}

		/// <summary>
		/// Hidden from the property grid and from code completion. A change calls UpdateStyles,
		/// which makes the window re-read CreateParams, where the border style is turned into style
		/// bits.
		/// </summary>
		[Browsable(false), DefaultValue(BorderStyle.None), EditorBrowsable(EditorBrowsableState.Never)]
		public BorderStyle BorderStyle
		{
			get
			{
				return (_borderStyle);
			}
			set
			{
				if (_borderStyle != value)
				{
					_borderStyle = value;
					this.UpdateStyles();
				}
			}
		}

		/// <summary>
		/// An Empty value means no color of its own: GetEffectiveBorderColor then falls back to the
		/// container's FixedLineColor. A repaint is requested only when BorderWidth is above 0,
		/// since otherwise no border is drawn.
		/// </summary>
		[C1Category("Appearance"), Localizable(true)]
		[C1Description("C1SplitterPanel.BorderColor", "Specifies the border color of a C1SplitterPanel.")]
		public Color BorderColor
		{
			get
			{
				return (_borderColor);
			}
			set
			{
				if (_borderColor != value)
				{
					_borderColor = value;
					if (_borderWidth > 0)
					{
						this.Update();
					}
				}
			}
		}
		/// <summary>
		/// Returns the color to paint the border with: the panel's own color if set, otherwise the
		/// owner's FixedLineColor, or Empty when both are unset or there is no owner.
		/// </summary>
		internal Color GetEffectiveBorderColor()
		{
			Color color = _borderColor;
			if (color.IsEmpty && m_splitContainer != null)
			{
				color = m_splitContainer.FixedLineColor;
			}
			return color;
		}
		/// <summary>
		/// Found by name by the designer serializer; the color is written only when it is not
		/// Empty.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeBorderColor()
		{
			return !this.BorderColor.IsEmpty;
		}
		/// <summary>
		/// Setting Empty returns the panel to the container's line color through
		/// GetEffectiveBorderColor.
		/// </summary>
		public void ResetBorderColor()
		{
			this.BorderColor = Color.Empty;
		}

		/// <summary>
		/// The value is clamped to 0..20: setting 25 stores 20 and setting -3 stores 0. A change
		/// triggers layout because the Height and Width getters add twice the border width.
		/// </summary>
		[C1Category("Layout"), Localizable(true)]
		[DefaultValue(0)]
		[C1Description("C1SplitterPanel.BorderWidth", "Specifies the border width of a C1SplitterPanel.")]
		public int BorderWidth
		{
			get
			{
				return (_borderWidth);
			}
			set
			{
				if (value < 0) value = 0;
				if (value > 20) value = 20;
				if (_borderWidth != value)
				{
					_borderWidth = value;
					this.DoLayout();
				}
			}
		}

		/// <summary>
		/// Redeclared only to give the inherited Padding the Layout category and Localizable
		/// attributes; it reads and writes base.Padding unchanged.
		/// </summary>
		[C1Category("Layout")]
		[Localizable(true)]
		[C1Description("C1SplitterPanel.Padding", "The interior spacing of the C1SplitterPanel.")]
		public new Padding Padding
		{
			get
			{
				return (base.Padding);
			}
			set
			{
				base.Padding = value;
			}
		}
		/// <summary>
		/// Padding is serialized only when it differs from DefaultPadding.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializePadding()
		{
			return this.Padding != this.DefaultPadding;
		}
		public void ResetPadding()
		{
			this.Padding = this.DefaultPadding;
		}

		/// <summary>
		/// A change relayouts because HasVisiblePanelBefore returns false for any panel that is not
		/// collapsible, which changes the collapsing-handle allowance in the Height and Width
		/// getters.
		/// </summary>
		[DefaultValue(false)]
		[C1Description("C1SplitterPanel.Collapsible", "Indicates whether the panel can be collapsed.")]
		[C1Category("Behavior")]
		public bool Collapsible
		{
			get
			{
				return (_collapsible);
			}
			set
			{
				if (_collapsible != value)
				{
					_collapsible = value;
					this.DoLayout();
				}
			}
		}

		[DefaultValue("")]
		[Localizable(true)]
		[C1Description("C1SplitterPanel.CollapsedToolTip", "Tooltip text for the expanding handle of the panel in collapsed state.")]
		[C1Category("Behavior")]
		public string CollapsedToolTip
		{
			get
			{
				return (_collapsedToolTip);
			}
			// A null value is stored as an empty string, so the getter never returns null. No
			// repaint or layout follows.
			set
			{
				if (value == null) value = string.Empty;
				_collapsedToolTip = value;
			}
		}

		[DefaultValue("")]
		[Localizable(true)]
		[C1Description("C1SplitterPanel.CollapsingToolTip", "Tooltip text for the collapsing handle of the expanded panel.")]
		[C1Category("Behavior")]
		public string CollapsingToolTip
		{
			get
			{
				return (_collapsingToolTip);
			}
			// Same null-to-empty rule as CollapsedToolTip.
			set
			{
				if (value == null) value = string.Empty;
				_collapsingToolTip = value;
			}
		}

		[DefaultValue(false)]
		[Localizable(true)]
		[C1Description("C1SplitterPanel.ResizeWhileDragging", "Indicates whether the panel should be resized while the user is dragging the splitter.")]
		[C1Category("Behavior")]
		public bool ResizeWhileDragging
		{
			get
			{
				return (_resizeWhileDragging);
			}
			// The value is only stored here; nothing else in this class reads it.
			set
			{
				_resizeWhileDragging = value;
			}
		}

		[DefaultValue(PanelDockStyle.Top)]
		[Localizable(true)]
		[C1Description("C1SplitterPanel.Dock", "Specifies which panel border is docked to its parent C1SplitContainer.")]
		[C1Category("Layout")]
		public new PanelDockStyle Dock
		{
			get
			{
				return (_dock);
			}
			// Raises DockChanged before the relayout, so handlers see the new side while the
			// layout is still the old one. Top and Bottom make height the split dimension; Left
			// and Right make it width.
			set
			{
				if (_dock != value)
				{
					_dock = value;
					this.OnDockChanged(EventArgs.Empty);
					this.DoLayout();
				}
			}
		}

		[Localizable(true)]
		[C1Description("C1SplitterPanel.SizeRatio", "Specifies the size of a panel as percentage of the whole remaining area.")]
		[C1Category("Layout")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public double SizeRatio
		{
			get
			{
				return (_sizeRatio);
			}
			// The value is clamped to 0..100 and rounded to three decimals, so 33.33349 becomes
			// 33.333. Once the panel is live and a full size is known, the ratio is turned into
			// pixels: 25 percent of a _lastFullSize of 400 gives Height = 100 for a top- or
			// bottom-docked panel. The guard flag keeps that Height assignment from converting
			// back into a ratio. During initialization only the number is stored.
			set
			{
				if (value < 0.0) value = 0.0;
				if (value > 100.0) value = 100.0;
				value = Math.Round(value, 3);
				if (_sizeRatio != value)
				{
					_sizeRatio = value;
					if (!this.Initializing)
					{
						if (!_initializingSizeRatio && _lastFullSize > 0)
						{
							_initializingSizeRatio = true;
							// The pixel value goes through the Height or Width setter, so it can
							// still be raised to MinHeight or MinWidth.
							int size = (int)Math.Round((value * _lastFullSize * 0.01));
							if (this.TopBottomDocked)
								this.Height = size;
							else
								this.Width = size;
							_initializingSizeRatio = false;
						}
						// Layout is requested here only in relative mode. In fixed mode the Height
						// or Width setter has already requested it.
						if (_keepRelativeSize) DoLayout();
					}
				}
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeSizeRatio()
		{
			// 50.0 is the field's initial value, so only other ratios are written out.
			return _sizeRatio != 50.0;
		}
		public void ResetSizeRatio()
		{
			this.SizeRatio = 50.0;
		}

		[DefaultValue(true)]
		[C1Description("C1SplitterPanel.KeepRelativeSize", "Indicates whether the panel tries to keep its relative size when the owner container is resized.")]
		[C1Category("Layout")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public bool KeepRelativeSize
		{
			get
			{
				return (_keepRelativeSize);
			}
			// Switching modes must convert the current size into the new representation. Turning
			// the mode on sets _sizeRatio to -1 so that reassigning the same ratio passes the
			// inequality test and runs the conversion and layout. Turning it off reads HeightInt
			// or WidthInt first, while relative mode still reports the measured size. It then sets
			// the stored pixels to -1 so that assigning that measured size counts as a change.
			set
			{
				if (_keepRelativeSize != value)
				{
					if (this.Initializing)
					{
						_keepRelativeSize = value;
					}
					else if (value)
					{
						double v = this.SizeRatio;
						_keepRelativeSize = true;
						_sizeRatio = -1.0;
						this.SizeRatio = v;
					}
					else
					{
						// HeightInt must be read before _keepRelativeSize becomes false;
						// afterwards it would return the -1 placeholder instead of the host's
						// measured height.
						if (this.TopBottomDocked)
						{
							int v = this.HeightInt;
							_keepRelativeSize = false;
							_height = -1;
							this.Height = v;
						}
						else
						{
							int v = this.WidthInt;
							_keepRelativeSize = false;
							_width = -1;
							this.Width = v;
						}
					}
				}
			}
		}

		[DefaultValue(true)]
		[C1Description("C1SplitterPanel.Resizable", "Indicates whether the panel can be resized with a splitter.")]
		[C1Category("Behavior")]
		public bool Resizable
		{
			get
			{
				return (_resizable);
			}
			// A change relayouts the container so it can rebuild its splitters for the new
			// setting.
			set
			{
				if (_resizable != value)
				{
					_resizable = value;
					this.DoLayout();
				}
			}
		}

		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[C1Description("C1SplitterPanel.Height", "Specifies the height of the panel.")]
		[C1Category("Layout")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Localizable(true)]
		public new int Height
		{
			// Reports the full space the panel takes rather than the stored _height. The result is
			// the control's height, plus two border widths, plus a collapsing-handle allowance of
			// 11 or 7 pixels, plus the header height when there is a caption. For example, a
			// 100-pixel control with BorderWidth 2 and a visible collapsible panel before it gives
			// 100 + 4 + 7 = 111. A caption with HeaderHeight 20 makes it 131.
			get
			{
				int v = base.Height + (_borderWidth * 2);
				if (m_splitContainer != null)
				{
					if (this.TopBottomDocked && this.HasVisiblePanelBefore())
					{
						v += m_splitContainer.EnlargeCollapsingHandle ? 11 : 7;
					}
					if (this.HasCaption)
					{
						v += m_splitContainer.HeaderHeight;
					}
				}
				return v;
			}
			// Negative values become 0, and values below MinHeight are raised to it, except during
			// initialization, so serialized sizes load unchanged. With MinHeight 40, setting 25
			// stores 40. For a live top- or bottom-docked panel the pixels also update SizeRatio:
			// 150 of a _lastFullSize of 600 gives 25.0.
			set
			{
				if (value < 0) value = 0;
				if (value < _minHeight && !this.Initializing) value = _minHeight;
				if (_height != value)
				{
					_height = value;
					if (!this.Initializing && this.TopBottomDocked)
					{
						if (!_initializingSizeRatio && _lastFullSize > 0)
						{
							_initializingSizeRatio = true;
							this.SizeRatio = ((double)value * 100.0 / _lastFullSize);
							_initializingSizeRatio = false;
						}
						// In relative mode the SizeRatio setter has already requested layout, so
						// this one runs only in fixed mode.
						if (!_keepRelativeSize) DoLayout();
					}
				}
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeHeight()
		{
			// Always serialized for top- or bottom-docked panels, where height is the split
			// dimension; otherwise only when it differs from 100.
			return _height != 100 || this.TopBottomDocked;
		}
		public void ResetHeight()
		{
			this.Height = 100;
		}
		/// <summary>
		/// The height the container should use. In relative mode with a known full size it is the
		/// host's measured height; otherwise it is the stored _height.
		/// </summary>
		internal int HeightInt
		{
			get
			{
				return (this.TopBottomDocked && _keepRelativeSize && _lastFullSize > 0) ? m_panelHost.GetHeight() : _height;
			}
		}

		[Browsable(true)]
		[C1Category("Layout")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[C1Description("C1SplitterPanel.Width", "Specifies the width of the panel.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Localizable(true)]
		public new int Width
		{
			// Same as the Height getter but without a header allowance, since the caption only
			// adds height. Example: a 200-pixel control with BorderWidth 1 and a visible
			// collapsible panel before it, with EnlargeCollapsingHandle on, gives 200 + 2 + 11 =
			// 213.
			get
			{
				int v = base.Width + (_borderWidth * 2);
				if (m_splitContainer != null)
				{
					if (this.LeftRightDocked && this.HasVisiblePanelBefore())
					{
						v += m_splitContainer.EnlargeCollapsingHandle ? 11 : 7;
					}
				}
				return v;
			}
			// Mirrors the Height setter for left- or right-docked panels: clamps to 0 and
			// MinWidth, updates SizeRatio from the pixels, and relayouts in fixed mode. For
			// example, 120 of a _lastFullSize of 480 gives 25.0.
			set
			{
				if (value < 0) value = 0;
				if (value < _minWidth && !this.Initializing) value = _minWidth;
				if (_width != value)
				{
					_width = value;
					if (!this.Initializing && this.LeftRightDocked)
					{
						if (!_initializingSizeRatio && _lastFullSize > 0)
						{
							_initializingSizeRatio = true;
							this.SizeRatio = ((double)value * 100.0 / _lastFullSize);
							_initializingSizeRatio = false;
						}
						if (!_keepRelativeSize) DoLayout();
					}
				}
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeWidth()
		{
			// Always serialized for left- or right-docked panels; otherwise only when it differs
			// from 200.
			return _width != 200 || this.LeftRightDocked;
		}
		public void ResetWidth()
		{
			this.Width = 200;
		}
		/// <summary>
		/// The width the container should use: the host's measured width in relative mode with a
		/// known full size, otherwise the stored _width.
		/// </summary>
		internal int WidthInt
		{
			get
			{
				return (this.LeftRightDocked && _keepRelativeSize && _lastFullSize > 0) ? m_panelHost.GetWidth() : _width;
			}
		}

		[RefreshProperties(RefreshProperties.Repaint)]
		[C1Category("Layout")]
		[Localizable(true)]
		[DefaultValue(40)]
		[C1Description("C1SplitterPanel.MinHeight", "Specifies the minimum height of the panel.")]
		public int MinHeight
		{
			get
			{
				return (_minHeight);
			}
			// A negative minimum is stored as 0. If the current height is now too small, a
			// fixed-size panel, or one whose split dimension is not height, assigns the minimum
			// through Height. A top- or bottom-docked panel in relative mode cannot assign pixels,
			// so it requests a layout instead.
			set
			{
				_minHeight = Math.Max(0, value);
				if (this.HeightInt < _minHeight)
				{
					if (!_keepRelativeSize || this.LeftRightDocked)
						this.Height = _minHeight;
					else
						this.DoLayout();
				}
			}
		}

		[RefreshProperties(RefreshProperties.Repaint)]
		[C1Category("Layout")]
		[Localizable(true)]
		[DefaultValue(40)]
		[C1Description("C1SplitterPanel.MinWidth", "Specifies the minimum width of the panel.")]
		public int MinWidth
		{
			get
			{
				return (_minWidth);
			}
			// Mirrors MinHeight: a negative minimum becomes 0, and a too-small width is raised
			// through Width unless the panel is left- or right-docked in relative mode, where a
			// layout is requested instead.
			set
			{
				_minWidth = Math.Max(0, value);
				if (this.WidthInt < _minWidth)
				{
					if (!_keepRelativeSize || this.TopBottomDocked)
						this.Width = _minWidth;
					else
						this.DoLayout();
				}
			}
		}

		[C1Category("Appearance")]
		[DefaultValue("")]
		[Bindable(true)]
		[Browsable(true)]
		[Localizable(true)]
		[C1Description("C1SplitterPanel.Text", "Specifies the panel caption.")]
		public override string Text
		{
			get
			{
				return (base.Text);
			}
			// Null becomes empty. An XOR on the old and new _hasCaption detects a change between
			// empty and non-empty text. Going from "" to "A" adds or removes the header and so
			// relayouts, while going from "A" to "B" only repaints.
			set
			{
				if (value == null) value = string.Empty;
				if (this.Text != value)
				{
					base.Text = value;
					bool hasCaption = _hasCaption;
					_hasCaption = (value.Length > 0);
					if (hasCaption ^ _hasCaption)
						DoLayout();
					else
						Update();
				}
			}
		}

		[C1Category("Appearance")]
		[Localizable(true)]
		[C1Description("C1SplitterPanel.HeaderBackColor", "The background color of the panel header.")]
		public Color HeaderBackColor
		{
			get
			{
				return (_headerBgColor);
			}
			// An Empty value falls back to the owner's HeaderBackColor. The Initializing check
			// also ensures m_splitContainer is non-null before it is read here. If the owner
			// propagates to nested containers, the effective color is pushed to fill-docked child
			// containers before the repaint.
			set
			{
				if (_headerBgColor != value)
				{
					_headerBgColor = value;
					if (!this.Initializing)
					{
						if (m_splitContainer.UpdateNestedContainers)
							this.ApplyPropertyToNestedContainers(RefreshReason.HeaderBackColor);
						Update();
					}
				}
			}
		}
		/// <summary>
		/// Returns the panel's own header background color, or the owner's HeaderBackColor when
		/// this one is Empty. Nested containers receive this value.
		/// </summary>
		internal Color GetEffectiveHeaderBackColor()
		{
			Color color = _headerBgColor;
			if (color.IsEmpty && m_splitContainer != null)
			{
				color = m_splitContainer.HeaderBackColor;
			}
			return color;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeHeaderBackColor()
		{
			return !this.HeaderBackColor.IsEmpty;
		}
		public void ResetHeaderBackColor()
		{
			this.HeaderBackColor = Color.Empty;
		}

		[C1Category("Appearance")]
		[Localizable(true)]
		[C1Description("C1SplitterPanel.HeaderForeColor", "The foreground color of the panel header.")]
		public Color HeaderForeColor
		{
			get
			{
				return (_headerFgColor);
			}
			// Follows the same pattern as HeaderBackColor: Empty means the owner's color, and
			// nested fill-docked containers receive the effective value when the owner asks for
			// it.
			set
			{
				if (_headerFgColor != value)
				{
					_headerFgColor = value;
					if (!this.Initializing)
					{
						if (m_splitContainer.UpdateNestedContainers)
							this.ApplyPropertyToNestedContainers(RefreshReason.HeaderForeColor);
						Update();
					}
				}
			}
		}
		/// <summary>
		/// Returns the panel's header text color, falling back to the owner's HeaderForeColor when
		/// this one is Empty.
		/// </summary>
		internal Color GetEffectiveHeaderForeColor()
		{
			Color color = _headerFgColor;
			if (color.IsEmpty && m_splitContainer != null)
			{
				color = m_splitContainer.HeaderForeColor;
			}
			return color;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeHeaderForeColor()
		{
			return !this.HeaderForeColor.IsEmpty;
		}
		public void ResetHeaderForeColor()
		{
			this.HeaderForeColor = Color.Empty;
		}

		[C1Category("Appearance")]
		[Localizable(true)]
		[DefaultValue(PanelTextAlign.Left)]
		[C1Description("C1SplitterPanel.HeaderTextAlign", "Specifies alignment of the panel caption text.")]
		public PanelTextAlign HeaderTextAlign
		{
			get
			{
				return (_headerAlign);
			}
			// A change to alignment only needs a repaint, and it is skipped while initializing.
			set
			{
				if (_headerAlign != value)
				{
					_headerAlign = value;
					if (!this.Initializing) this.Update();
				}
			}
		}

		[C1Category("Appearance")]
		[Localizable(true)]
		[C1Description("C1SplitterPanel.HeaderLineColor", "Specifies the color of a horizontal line that appears below the panel header.")]
		public Color HeaderLineColor
		{
			get
			{
				return (_headerLineColor);
			}
			// A repaint is requested only when the owner draws a line below headers, since
			// otherwise this color is never visible.
			set
			{
				if (_headerLineColor != value)
				{
					_headerLineColor = value;
					if (m_splitContainer != null && m_splitContainer.LineBelowHeader) this.Update();
				}
			}
		}
		/// <summary>
		/// The header line falls back to the owner's FixedLineColor, the same fallback the border
		/// uses.
		/// </summary>
		internal Color GetEffectiveHeaderLineColor()
		{
			Color color = _headerLineColor;
			if (color.IsEmpty && m_splitContainer != null)
			{
				color = m_splitContainer.FixedLineColor;
			}
			return color;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeHeaderLineColor()
		{
			return !this.HeaderLineColor.IsEmpty;
		}
		public void ResetHeaderLineColor()
		{
			this.HeaderLineColor = Color.Empty;
		}

		/// <summary>
		/// Location and Size are hidden from the property grid and only pass through to the base
		/// control.
		/// </summary>
		[Browsable(false)]
		[Localizable(false)]
		public new Point Location
		{
			get
			{
				return base.Location;
			}
			set
			{
				base.Location = value;
			}
		}

		[Browsable(false)]
		[Localizable(false)]
		public new Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				base.Size = value;
			}
		}

		/// <summary>
		/// RightToLeft, Margin, Anchor, AutoSize, MaximumSize and MinimumSize ignore any assigned
		/// value and report the base value. They are also hidden from the designer, so they are
		/// never serialized.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override RightToLeft RightToLeft
		{
			get { return base.RightToLeft; }
			set { /* nothing */ }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Localizable(false)]
		public new Padding Margin
		{
			get { return base.Margin; }
			set { /* nothing */ }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override AnchorStyles Anchor
		{
			get { return base.Anchor; }
			set { /* nothing */ }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool AutoSize
		{
			get { return base.AutoSize; }
			set { /* nothing */ }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MaximumSize
		{
			get { return base.MaximumSize; }
			set { /* nothing */ }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MinimumSize
		{
			get { return base.MinimumSize; }
			set { /* nothing */ }
		}

		/// <summary>
		/// The getter always returns false and the setter ignores its value; the constructor
		/// already set base.TabStop to false.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DefaultValue(false)]
		[Browsable(false)]
		public new bool TabStop
		{
			get { return false; }
			set { /* nothing */ }
		}

		#endregion

		#region ** events

		[C1Category("Action")]
		[C1Description("C1SplitterPanel.HeaderClick", "Occurs when the panel header is clicked.")]
		public event EventHandler HeaderClick;
		/// <summary>
		/// Raises HeaderClick only when there are subscribers. Overriding this method lets a
		/// subclass react before or instead of the handlers.
		/// </summary>
		protected virtual void OnHeaderClick(EventArgs e)
		{
			if (this.HeaderClick != null) this.HeaderClick(this, e);
		}
		/// <summary>
		/// Lets other types in the assembly fire HeaderClick through the overridable OnHeaderClick.
		/// </summary>
		internal void RaiseHeaderClick()
		{
			this.OnHeaderClick(EventArgs.Empty);
		}

		[C1Category("Action")]
		[C1Description("C1SplitterPanel.HeaderDoubleClick", "Occurs when the panel header is double-clicked.")]
		public event EventHandler HeaderDoubleClick;
		protected virtual void OnHeaderDoubleClick(EventArgs e)
		{
			if (this.HeaderDoubleClick != null) this.HeaderDoubleClick(this, e);
		}
		/// <summary>
		/// Lets other types in the assembly fire HeaderDoubleClick through the overridable
		/// OnHeaderDoubleClick.
		/// </summary>
		internal void RaiseHeaderDoubleClick()
		{
			this.OnHeaderDoubleClick(EventArgs.Empty);
		}

		[C1Category("Appearance")]
		[C1Description("C1SplitterPanel.DrawHeader", "Occurs when background of the panel header should be repainted.")]
		public event DrawHeaderEventHandler DrawHeader;
		protected virtual void OnDrawHeader(DrawHeaderEventArgs e)
		{
			if (this.DrawHeader != null) this.DrawHeader(this, e);
		}
		/// <summary>
		/// Passes the caller's event arguments through unchanged, so any change a handler makes to
		/// them is visible to the caller after the call returns.
		/// </summary>
		internal void RaiseDrawHeader(DrawHeaderEventArgs e)
		{
			this.OnDrawHeader(e);
		}

		[C1Description("C1SplitterPanel.DrawSplitter", "Occurs when the panel splitter should be repainted.")]
		[C1Category("Appearance")]
		public event DrawSplitterEventHandler DrawSplitter;
		protected virtual void OnDrawSplitter(DrawSplitterEventArgs e)
		{
			if (this.DrawSplitter != null) this.DrawSplitter(this, e);
		}
		/// <summary>
		/// Passes the caller's event arguments through unchanged, like RaiseDrawHeader.
		/// </summary>
		internal void RaiseDrawSplitter(DrawSplitterEventArgs e)
		{
			this.OnDrawSplitter(e);
		}

		/// <summary>
		/// LocationChanged, ParentChanged and RegionChanged hide the inherited events from the
		/// property browser and from code completion.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public new event EventHandler LocationChanged;
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public new event EventHandler ParentChanged;
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public new event EventHandler RegionChanged;

		#endregion

		#region ** protected overrides

		protected override CreateParams CreateParams
		{
			[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
			get
			{
				// FixedSingle adds one bit to the window style and Fixed3D adds one bit to the
				// extended style. None adds nothing, so the window draws no border of its own.
				CreateParams ret = base.CreateParams;
				switch (_borderStyle)
				{
					case BorderStyle.FixedSingle:
						ret.Style |= 0x800000;
						break;
					case BorderStyle.Fixed3D:
						ret.ExStyle |= 0x200;
						break;
				}
				return (ret);
			}
		}

		/// <summary>
		/// Showing or hiding a panel changes how the container divides its space and what
		/// HasVisiblePanelBefore returns for other panels, so a full relayout follows.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			this.DoLayout();
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			// Only C1SplitContainer children added after initialization, and only when the owner
			// propagates settings, are adjusted. Children loaded during initialization are handled
			// by SyncNestedContainerColors or ApplyParentSettingsToNested instead.
			if (!this.Initializing && m_splitContainer.UpdateNestedContainers)
			{
				C1SplitContainer childSplitContainer = e.Control as C1SplitContainer;
				if (childSplitContainer != null)
				{
					if (childSplitContainer.InDesignMode)
					{
						// In the designer, Dock is set through its property descriptor so the
						// change is recorded for serialization and undo. Every dropped container
						// then fills the panel and receives the owner's settings.
						PropertyDescriptor pdDock = TypeDescriptor.GetProperties(childSplitContainer).Find("Dock", false);
						pdDock.SetValue(childSplitContainer, DockStyle.Fill);
						ApplyDefaultSettingsToNestedContainer(childSplitContainer);
					}
					else if (childSplitContainer.Dock == DockStyle.Fill)
					{
						ApplyDefaultSettingsToNestedContainer(childSplitContainer);
					}
				}
			}
		}

		#endregion

		#region ** internal interface

		#region ** properties

		/// <summary>
		/// True when there is no owner or the owner is initializing. Setters check this to skip
		/// layout, repaint and the minimum-size clamps.
		/// </summary>
		internal bool Initializing
		{
			get
			{
				return (m_splitContainer == null || m_splitContainer.Initializing);
			}
		}
		internal bool InDesignMode
		{
			get
			{
				return (this.DesignMode);
			}
		}
		internal PanelContainer PanelHost
		{
			get
			{
				return (m_panelHost);
			}
		}
		internal bool HasCaption
		{
			get
			{
				return (_hasCaption);
			}
		}
		internal bool Rtl
		{
			get
			{
				return (this.RightToLeft == RightToLeft.Yes);
			}
		}
		internal bool LeftRightDocked
		{
			get
			{
				return (_dock == PanelDockStyle.Left || _dock == PanelDockStyle.Right);
			}
		}
		internal bool TopBottomDocked
		{
			get
			{
				return (_dock == PanelDockStyle.Top || _dock == PanelDockStyle.Bottom);
			}
		}
		/// <summary>
		/// Left and Right swap when the owner is right-to-left, so Left becomes Right; Top and
		/// Bottom are never changed.
		/// </summary>
		internal PanelDockStyle EffectiveDock
		{
			get
			{
				PanelDockStyle d = _dock;
				if (d == PanelDockStyle.Left || d == PanelDockStyle.Right)
				{
					if (m_splitContainer != null && m_splitContainer.Rtl)
					{
						d = (d == PanelDockStyle.Left) ? PanelDockStyle.Right : PanelDockStyle.Left;
					}
				}
				return (d);
			}
		}
		/// <summary>
		/// FreeSpace, SizeDelta, LastFullSize and InnerSize are plain storage for the layout code.
		/// Setting LastFullSize to 0 turns off the ratio-to-pixel conversion in the size setters.
		/// </summary>
		internal int FreeSpace
		{
			get
			{
				return (_freeSpace);
			}
			set
			{
				_freeSpace = value;
			}
		}
		internal int SizeDelta
		{
			get
			{
				return (_sizeDelta);
			}
			set
			{
				_sizeDelta = value;
			}
		}
		internal int LastFullSize
		{
			get
			{
				return (_lastFullSize);
			}
			set
			{
				_lastFullSize = value;
			}
		}
		internal int InnerSize
		{
			get
			{
				return (_innerSize);
			}
			set
			{
				_innerSize = value;
			}
		}

		#endregion

		#region ** methods

		/// <summary>
		/// For a collapsible panel with an owner, scans the panels from the last index down to this
		/// panel and returns true if any panel with a higher index is visible. With panels [A, B,
		/// C], where C is visible, A gets true and C gets false, because the scan reaches C first.
		/// A panel that is not collapsible, or has no owner, always gets false.
		/// </summary>
		internal bool HasVisiblePanelBefore()
		{
			if (_collapsible && m_splitContainer != null)
			{
				bool visible = false;
				PanelCollection panels = m_splitContainer.Panels;
				for (int i = panels.Count - 1; i >= 0; i--)
				{
					C1SplitterPanel panel = panels[i];
					if (panel == this) return (visible);
					if (panel.Visible) visible = true;
				}
			}
			return (false);
		}

		/// <summary>
		/// Sets the owner, and adds the panel to the owner's Controls unless it is already a child
		/// there, so it is never added twice. Passing null clears the owner without removing the
		/// control.
		/// </summary>
		internal void AttachToContainer(C1SplitContainer splitContainer)
		{
			m_splitContainer = splitContainer;
			if (splitContainer != null && !object.ReferenceEquals(this.Parent, splitContainer))
			{
				splitContainer.Controls.Add(this);
			}
		}
		/// <summary>
		/// Asks the owner to recompute the layout of all its panes; nothing happens while
		/// Initializing.
		/// </summary>
		void DoLayout()
		{
			if (!this.Initializing) m_splitContainer.RefreshLayout();
		}
		/// <summary>
		/// This private method hides Control.Update, so calls to Update() inside this class
		/// invalidate the owner's surface instead of painting this control at once. Nothing happens
		/// while Initializing.
		/// </summary>
		void Update()
		{
			if (!this.Initializing) m_splitContainer.InvalidateSurface();
		}
		/// <summary>
		/// Walks only direct children. Each C1SplitContainer docked Fill receives the single
		/// setting named by update; deeper nested containers are not visited here.
		/// </summary>
		internal void ApplyPropertyToNestedContainers(RefreshReason update)
		{
			foreach (Control c in this.Controls)
			{
				C1SplitContainer childSplitContainer = c as C1SplitContainer;
				if (childSplitContainer != null)
				{
					if (childSplitContainer.Dock == DockStyle.Fill)
					{
						UpdateNestedContainers(childSplitContainer, update);
					}
				}
			}
		}

		#endregion

		#endregion

		#region ** private interface

		/// <summary>
		/// Copies one setting, chosen by update, from the owner (or from this panel for header
		/// colors) to a nested container. In design mode, values go through property descriptors,
		/// and resets are wrapped in component-changing and component-changed notifications so the
		/// designer records them. At run time, properties are assigned directly. A reason with no
		/// matching case changes nothing.
		/// </summary>
		void UpdateNestedContainers(C1SplitContainer childSplitContainer, RefreshReason update)
		{
			C1SplitContainer pnlSplitContainer = m_splitContainer;
			bool indm = childSplitContainer.InDesignMode;
			switch (update)
			{
				case RefreshReason.UseParentVisualStyle:
					{
						// The change service is requested only in design mode. Outside it cs stays
						// null, so the reset below runs without notifications.
						IComponentChangeService cs = indm ? (IComponentChangeService)childSplitContainer.Site.GetService(typeof(IComponentChangeService)) : null;
						if (cs != null)
						{
							PropertyDescriptor pd = TypeDescriptor.GetProperties(childSplitContainer).Find("UseParentVisualStyle", false);
							cs.OnComponentChanging(childSplitContainer, pd);
							childSplitContainer.ResetVisualStyle();
							cs.OnComponentChanged(childSplitContainer, pd, null, null);
						}
						else
						{
							childSplitContainer.ResetVisualStyle();
						}
					}
					break;
				case RefreshReason.BackColor:
					{
						IComponentChangeService cs = indm ? (IComponentChangeService)childSplitContainer.Site.GetService(typeof(IComponentChangeService)) : null;
						if (cs != null)
						{
							PropertyDescriptor pd = TypeDescriptor.GetProperties(childSplitContainer).Find("BackColor", false);
							cs.OnComponentChanging(childSplitContainer, pd);
							childSplitContainer.ResetBackColor();
							cs.OnComponentChanged(childSplitContainer, pd, null, null);
						}
						else
						{
							childSplitContainer.ResetBackColor();
						}
					}
					break;
				case RefreshReason.ForeColor:
					{
						IComponentChangeService cs = indm ? (IComponentChangeService)childSplitContainer.Site.GetService(typeof(IComponentChangeService)) : null;
						if (cs != null)
						{
							PropertyDescriptor pd = TypeDescriptor.GetProperties(childSplitContainer).Find("ForeColor", false);
							cs.OnComponentChanging(childSplitContainer, pd);
							childSplitContainer.ResetForeColor();
							cs.OnComponentChanged(childSplitContainer, pd, null, null);
						}
						else
						{
							childSplitContainer.ResetForeColor();
						}
					}
					break;
				case RefreshReason.Font:
					{
						IComponentChangeService cs = indm ? (IComponentChangeService)childSplitContainer.Site.GetService(typeof(IComponentChangeService)) : null;
						if (cs != null)
						{
							PropertyDescriptor pd = TypeDescriptor.GetProperties(childSplitContainer).Find("Font", false);
							cs.OnComponentChanging(childSplitContainer, pd);
							childSplitContainer.ResetFont();
							cs.OnComponentChanged(childSplitContainer, pd, null, null);
						}
						else
						{
							childSplitContainer.ResetFont();
						}
					}
					break;
				case RefreshReason.BoldHeaderFont:
					if (!indm)
						childSplitContainer.BoldHeaderFont = pnlSplitContainer.BoldHeaderFont;
					else
					{
						PropertyDescriptor pd = TypeDescriptor.GetProperties(childSplitContainer).Find("BoldHeaderFont", false);
						pd.SetValue(childSplitContainer, pnlSplitContainer.BoldHeaderFont);
					}
					break;
				case RefreshReason.BorderColor:
					if (!indm)
						childSplitContainer.BorderColor = pnlSplitContainer.BorderColor;
					else
					{
						PropertyDescriptor pd = TypeDescriptor.GetProperties(childSplitContainer).Find("BorderColor", false);
						pd.SetValue(childSplitContainer, pnlSplitContainer.BorderColor);
					}
					break;
				case RefreshReason.CollapsedToolTip:
					if (!indm)
						childSplitContainer.CollapsedToolTip = pnlSplitContainer.CollapsedToolTip;
					else
					{
						PropertyDescriptor pd = TypeDescriptor.GetProperties(childSplitContainer).Find("CollapsedToolTip", false);
						pd.SetValue(childSplitContainer, pnlSplitContainer.CollapsedToolTip);
					}
					break;
				case RefreshReason.CollapsingAreaColor:
					if (!indm)
						childSplitContainer.CollapsingAreaColor = pnlSplitContainer.CollapsingAreaColor;
					else
					{
						PropertyDescriptor pd = TypeDescriptor.GetProperties(childSplitContainer).Find("CollapsingAreaColor", false);
						pd.SetValue(childSplitContainer, pnlSplitContainer.CollapsingAreaColor);
					}
					break;
				case RefreshReason.CollapsingCueColor:
					if (!indm)
						childSplitContainer.CollapsingCueColor = pnlSplitContainer.CollapsingCueColor;
					else
					{
						PropertyDescriptor pd = TypeDescriptor.GetProperties(childSplitContainer).Find("CollapsingCueColor", false);
						pd.SetValue(childSplitContainer, pnlSplitContainer.CollapsingCueColor);
					}
					break;
				case RefreshReason.CollapsingToolTip:
					if (!indm)
						childSplitContainer.CollapsingToolTip = pnlSplitContainer.CollapsingToolTip;
					else
					{
						PropertyDescriptor pd = TypeDescriptor.GetProperties(childSplitContainer).Find("CollapsingToolTip", false);
						pd.SetValue(childSplitContainer, pnlSplitContainer.CollapsingToolTip);
					}
					break;
				case RefreshReason.EnlargeCollapsingHandle:
					if (!indm)
						childSplitContainer.EnlargeCollapsingHandle = pnlSplitContainer.EnlargeCollapsingHandle;
					else
					{
						PropertyDescriptor pd = TypeDescriptor.GetProperties(childSplitContainer).Find("EnlargeCollapsingHandle", false);
						pd.SetValue(childSplitContainer, pnlSplitContainer.EnlargeCollapsingHandle);
					}
					break;
				case RefreshReason.FixedLineColor:
					if (!indm)
						childSplitContainer.FixedLineColor = pnlSplitContainer.FixedLineColor;
					else
					{
						PropertyDescriptor pd = TypeDescriptor.GetProperties(childSplitContainer).Find("FixedLineColor", false);
						pd.SetValue(childSplitContainer, pnlSplitContainer.FixedLineColor);
					}
					break;
				case RefreshReason.FixedLineWidth:
					if (!indm)
						childSplitContainer.FixedLineWidth = pnlSplitContainer.FixedLineWidth;
					else
					{
						PropertyDescriptor pd = TypeDescriptor.GetProperties(childSplitContainer).Find("FixedLineWidth", false);
						pd.SetValue(childSplitContainer, pnlSplitContainer.FixedLineWidth);
					}
					break;
				// The header colors come from this panel's effective colors rather than the
				// owner's, so a panel with its own header color passes that color down.
				case RefreshReason.HeaderBackColor:
					if (!indm)
						childSplitContainer.HeaderBackColor = this.GetEffectiveHeaderBackColor();
					else
					{
						PropertyDescriptor pd = TypeDescriptor.GetProperties(childSplitContainer).Find("HeaderBackColor", false);
						pd.SetValue(childSplitContainer, this.GetEffectiveHeaderBackColor());
					}
					break;
				case RefreshReason.HeaderForeColor:
					if (!indm)
						childSplitContainer.HeaderForeColor = this.GetEffectiveHeaderForeColor();
					else
					{
						PropertyDescriptor pd = TypeDescriptor.GetProperties(childSplitContainer).Find("HeaderForeColor", false);
						pd.SetValue(childSplitContainer, this.GetEffectiveHeaderForeColor());
					}
					break;
				case RefreshReason.HeaderHeight:
					if (!indm)
						childSplitContainer.HeaderHeight = pnlSplitContainer.HeaderHeight;
					else
					{
						PropertyDescriptor pd = TypeDescriptor.GetProperties(childSplitContainer).Find("HeaderHeight", false);
						pd.SetValue(childSplitContainer, pnlSplitContainer.HeaderHeight);
					}
					break;
				case RefreshReason.HeaderLineWidth:
					if (!indm)
						childSplitContainer.HeaderLineWidth = pnlSplitContainer.HeaderLineWidth;
					else
					{
						PropertyDescriptor pd = TypeDescriptor.GetProperties(childSplitContainer).Find("HeaderLineWidth", false);
						pd.SetValue(childSplitContainer, pnlSplitContainer.HeaderLineWidth);
					}
					break;
				case RefreshReason.HeaderTextOffset:
					if (!indm)
						childSplitContainer.HeaderTextOffset = pnlSplitContainer.HeaderTextOffset;
					else
					{
						PropertyDescriptor pd = TypeDescriptor.GetProperties(childSplitContainer).Find("HeaderTextOffset", false);
						pd.SetValue(childSplitContainer, pnlSplitContainer.HeaderTextOffset);
					}
					break;
				case RefreshReason.LineBelowHeader:
					if (!indm)
						childSplitContainer.LineBelowHeader = pnlSplitContainer.LineBelowHeader;
					else
					{
						PropertyDescriptor pd = TypeDescriptor.GetProperties(childSplitContainer).Find("LineBelowHeader", false);
						pd.SetValue(childSplitContainer, pnlSplitContainer.LineBelowHeader);
					}
					break;
				case RefreshReason.SplitterColor:
					if (!indm)
						childSplitContainer.SplitterColor = pnlSplitContainer.SplitterColor;
					else
					{
						PropertyDescriptor pd = TypeDescriptor.GetProperties(childSplitContainer).Find("SplitterColor", false);
						pd.SetValue(childSplitContainer, pnlSplitContainer.SplitterColor);
					}
					break;
				case RefreshReason.SplitterMovingColor:
					if (!indm)
						childSplitContainer.SplitterMovingColor = pnlSplitContainer.SplitterMovingColor;
					else
					{
						PropertyDescriptor pd = TypeDescriptor.GetProperties(childSplitContainer).Find("SplitterMovingColor", false);
						pd.SetValue(childSplitContainer, pnlSplitContainer.SplitterMovingColor);
					}
					break;
				case RefreshReason.SplitterMovingOpacity:
					if (!indm)
						childSplitContainer.SplitterMovingOpacity = pnlSplitContainer.SplitterMovingOpacity;
					else
					{
						PropertyDescriptor pd = TypeDescriptor.GetProperties(childSplitContainer).Find("SplitterMovingOpacity", false);
						pd.SetValue(childSplitContainer, pnlSplitContainer.SplitterMovingOpacity);
					}
					break;
				case RefreshReason.SplitterWidth:
					if (!indm)
						childSplitContainer.SplitterWidth = pnlSplitContainer.SplitterWidth;
					else
					{
						PropertyDescriptor pd = TypeDescriptor.GetProperties(childSplitContainer).Find("SplitterWidth", false);
						pd.SetValue(childSplitContainer, pnlSplitContainer.SplitterWidth);
					}
					break;
				case RefreshReason.ToolTipGradient:
					if (!indm)
						childSplitContainer.ToolTipGradient = pnlSplitContainer.ToolTipGradient;
					else
					{
						PropertyDescriptor pd = TypeDescriptor.GetProperties(childSplitContainer).Find("ToolTipGradient", false);
						pd.SetValue(childSplitContainer, pnlSplitContainer.ToolTipGradient);
					}
					break;
				// The tooltip settings are assigned directly in both run and design mode, with no
				// descriptor or notification.
				case RefreshReason.ToolTipBackColor:
					childSplitContainer.ToolTipBackColor = pnlSplitContainer.ToolTipBackColor;
					break;
				case RefreshReason.ToolTipForeColor:
					childSplitContainer.ToolTipForeColor = pnlSplitContainer.ToolTipForeColor;
					break;
				case RefreshReason.ToolTipFont:
					childSplitContainer.ToolTipFont = pnlSplitContainer.ToolTipFont;
					break;
				case RefreshReason.ToolTipBorder:
					childSplitContainer.ToolTipBorder = pnlSplitContainer.ToolTipBorder;
					break;
				case RefreshReason.ToolTipBorderColor:
					childSplitContainer.ToolTipBorderColor = pnlSplitContainer.ToolTipBorderColor;
					break;
				case RefreshReason.ToolTipShadow:
					childSplitContainer.ToolTipShadow = pnlSplitContainer.ToolTipShadow;
					break;
				case RefreshReason.ToolTipRoundedCorners:
					childSplitContainer.ToolTipRoundedCorners = pnlSplitContainer.ToolTipRoundedCorners;
					break;
				case RefreshReason.ToolTipUseFading:
					childSplitContainer.ToolTipUseFading = pnlSplitContainer.ToolTipUseFading;
					break;
				case RefreshReason.UseSizingCursor:
					if (!indm)
						childSplitContainer.UseSizingCursor = pnlSplitContainer.UseSizingCursor;
					else
					{
						PropertyDescriptor pd = TypeDescriptor.GetProperties(childSplitContainer).Find("UseSizingCursor", false);
						pd.SetValue(childSplitContainer, pnlSplitContainer.UseSizingCursor);
					}
					break;
			}
		}
		/// <summary>
		/// For each direct child C1SplitContainer docked Fill, copies the owner's colors and font
		/// where the child has none of its own; nothing happens without an owner.
		/// </summary>
		internal void SyncNestedContainerColors()
		{
			if (m_splitContainer != null)
			{
				foreach (Control c in this.Controls)
				{
					C1SplitContainer childSplitContainer = c as C1SplitContainer;
					if (childSplitContainer != null && childSplitContainer.Dock == DockStyle.Fill)
					{
						this.InitNestedContainer(childSplitContainer);
					}
				}
			}
		}
		/// <summary>
		/// A color or font is copied only where the child's ShouldSerialize method returns false,
		/// meaning the child has no explicit value, so explicit values are kept. The method then
		/// always sets UseParentVisualStyle to false. If a reflected method is null, that property
		/// is left unchanged.
		/// </summary>
		private void InitNestedContainer(C1SplitContainer childSplitContainer)
		{
			bool changeBackColor = false;
			bool changeForeColor = false;
			bool changeFont = false;
			// The reflected method is invoked on the child with no arguments, and its boolean
			// result is negated to mark the property for copying.
			if (shouldSerializeBackColor != null && !(bool)shouldSerializeBackColor.Invoke(childSplitContainer, null))
			{
				changeBackColor = true;
			}
			if (shouldSerializeForeColor != null && !(bool)shouldSerializeForeColor.Invoke(childSplitContainer, null))
			{
				changeForeColor = true;
			}
			if (shouldSerializeFont != null && !(bool)shouldSerializeFont.Invoke(childSplitContainer, null))
			{
				changeFont = true;
			}
			if (!childSplitContainer.InDesignMode)
			{
				if (changeBackColor)
					childSplitContainer.BackColor = m_splitContainer.BackColor;
				if (changeForeColor)
					childSplitContainer.ForeColor = m_splitContainer.ForeColor;
				if (changeFont)
					childSplitContainer.Font = m_splitContainer.Font;
				childSplitContainer.UseParentVisualStyle = false;
			}
			else
			{
				// In design mode each change goes through a property descriptor, so the designer
				// writes the new values into the form's code.
				PropertyDescriptor pd;
				if (changeBackColor)
				{
					pd = TypeDescriptor.GetProperties(childSplitContainer).Find("BackColor", false);
					pd.SetValue(childSplitContainer, m_splitContainer.BackColor);
				}
				if (changeForeColor)
				{
					pd = TypeDescriptor.GetProperties(childSplitContainer).Find("ForeColor", false);
					pd.SetValue(childSplitContainer, m_splitContainer.ForeColor);
				}
				if (changeFont)
				{
					pd = TypeDescriptor.GetProperties(childSplitContainer).Find("Font", false);
					pd.SetValue(childSplitContainer, m_splitContainer.Font);
				}
				pd = TypeDescriptor.GetProperties(childSplitContainer).Find("UseParentVisualStyle", false);
				pd.SetValue(childSplitContainer, false);
			}
		}
		/// <summary>
		/// Applies the owner's full set of defaults to each direct child C1SplitContainer docked
		/// Fill; nothing happens without an owner.
		/// </summary>
		internal void ApplyParentSettingsToNested()
		{
			if (m_splitContainer != null)
			{
				foreach (Control c in this.Controls)
				{
					C1SplitContainer childSplitContainer = c as C1SplitContainer;
					if (childSplitContainer != null && childSplitContainer.Dock == DockStyle.Fill)
					{
						this.ApplyDefaultSettingsToNestedContainer(childSplitContainer);
					}
				}
			}
		}
		/// <summary>
		/// Resets the child's BackColor, ForeColor and Font, then copies the owner's splitter,
		/// header, line and collapsing settings and turns UseParentVisualStyle on. Header colors
		/// come from this panel's effective colors. In design mode the same steps go through
		/// descriptors and change notifications. The tooltip settings are copied directly after
		/// either branch.
		/// </summary>
		private void ApplyDefaultSettingsToNestedContainer(C1SplitContainer childSplitContainer)
		{
			C1SplitContainer pnlSplitContainer = m_splitContainer;

			if (!childSplitContainer.InDesignMode)
			{
				childSplitContainer.ResetBackColor();
				childSplitContainer.ResetForeColor();
				childSplitContainer.ResetFont();
				childSplitContainer.BoldHeaderFont = pnlSplitContainer.BoldHeaderFont;
				childSplitContainer.BorderColor = pnlSplitContainer.BorderColor;
				childSplitContainer.CollapsedToolTip = pnlSplitContainer.CollapsedToolTip;
				childSplitContainer.CollapsingAreaColor = pnlSplitContainer.CollapsingAreaColor;
				childSplitContainer.CollapsingCueColor = pnlSplitContainer.CollapsingCueColor;
				childSplitContainer.CollapsingToolTip = pnlSplitContainer.CollapsingToolTip;
				childSplitContainer.EnlargeCollapsingHandle = pnlSplitContainer.EnlargeCollapsingHandle;
				childSplitContainer.FixedLineColor = pnlSplitContainer.FixedLineColor;
				childSplitContainer.FixedLineWidth = pnlSplitContainer.FixedLineWidth;
				childSplitContainer.HeaderBackColor = this.GetEffectiveHeaderBackColor();
				childSplitContainer.HeaderForeColor = this.GetEffectiveHeaderForeColor();
				childSplitContainer.HeaderHeight = pnlSplitContainer.HeaderHeight;
				childSplitContainer.HeaderLineWidth = pnlSplitContainer.HeaderLineWidth;
				childSplitContainer.HeaderTextOffset = pnlSplitContainer.HeaderTextOffset;
				childSplitContainer.LineBelowHeader = pnlSplitContainer.LineBelowHeader;
				childSplitContainer.SplitterColor = pnlSplitContainer.SplitterColor;
				childSplitContainer.SplitterMovingColor = pnlSplitContainer.SplitterMovingColor;
				childSplitContainer.SplitterMovingOpacity = pnlSplitContainer.SplitterMovingOpacity;
				childSplitContainer.SplitterWidth = pnlSplitContainer.SplitterWidth;
				childSplitContainer.ToolTipGradient = pnlSplitContainer.ToolTipGradient;
				childSplitContainer.UseParentVisualStyle = true;
				childSplitContainer.UseSizingCursor = pnlSplitContainer.UseSizingCursor;
			}
			else
			{
				PropertyDescriptor pd;
				// Any failure in the notified resets, including a null cs when no change service
				// is available, leads to the catch block, which still performs the three resets
				// directly.
				IComponentChangeService cs = (IComponentChangeService)childSplitContainer.Site.GetService(typeof(IComponentChangeService));
				try
				{
					pd = TypeDescriptor.GetProperties(childSplitContainer).Find("BackColor", false);
					cs.OnComponentChanging(childSplitContainer, pd);
					childSplitContainer.ResetBackColor();
					cs.OnComponentChanged(childSplitContainer, pd, null, null);

					pd = TypeDescriptor.GetProperties(childSplitContainer).Find("ForeColor", false);
					cs.OnComponentChanging(childSplitContainer, pd);
					childSplitContainer.ResetForeColor();
					cs.OnComponentChanged(childSplitContainer, pd, null, null);

					pd = TypeDescriptor.GetProperties(childSplitContainer).Find("Font", false);
					cs.OnComponentChanging(childSplitContainer, pd);
					childSplitContainer.ResetFont();
					cs.OnComponentChanged(childSplitContainer, pd, null, null);
				}
				catch
				{
					childSplitContainer.ResetBackColor();
					childSplitContainer.ResetForeColor();
					childSplitContainer.ResetFont();
				}
				pd = TypeDescriptor.GetProperties(childSplitContainer).Find("BoldHeaderFont", false);
				pd.SetValue(childSplitContainer, pnlSplitContainer.BoldHeaderFont);

				pd = TypeDescriptor.GetProperties(childSplitContainer).Find("BorderColor", false);
				pd.SetValue(childSplitContainer, pnlSplitContainer.BorderColor);

				pd = TypeDescriptor.GetProperties(childSplitContainer).Find("CollapsedToolTip", false);
				pd.SetValue(childSplitContainer, pnlSplitContainer.CollapsedToolTip);

				pd = TypeDescriptor.GetProperties(childSplitContainer).Find("CollapsingAreaColor", false);
				pd.SetValue(childSplitContainer, pnlSplitContainer.CollapsingAreaColor);

				pd = TypeDescriptor.GetProperties(childSplitContainer).Find("CollapsingCueColor", false);
				pd.SetValue(childSplitContainer, pnlSplitContainer.CollapsingCueColor);

				pd = TypeDescriptor.GetProperties(childSplitContainer).Find("CollapsingToolTip", false);
				pd.SetValue(childSplitContainer, pnlSplitContainer.CollapsingToolTip);

				pd = TypeDescriptor.GetProperties(childSplitContainer).Find("EnlargeCollapsingHandle", false);
				pd.SetValue(childSplitContainer, pnlSplitContainer.EnlargeCollapsingHandle);

				pd = TypeDescriptor.GetProperties(childSplitContainer).Find("FixedLineColor", false);
				pd.SetValue(childSplitContainer, pnlSplitContainer.FixedLineColor);

				pd = TypeDescriptor.GetProperties(childSplitContainer).Find("FixedLineWidth", false);
				pd.SetValue(childSplitContainer, pnlSplitContainer.FixedLineWidth);

				pd = TypeDescriptor.GetProperties(childSplitContainer).Find("HeaderBackColor", false);
				pd.SetValue(childSplitContainer, this.GetEffectiveHeaderBackColor());

				pd = TypeDescriptor.GetProperties(childSplitContainer).Find("HeaderForeColor", false);
				pd.SetValue(childSplitContainer, this.GetEffectiveHeaderForeColor());

				pd = TypeDescriptor.GetProperties(childSplitContainer).Find("HeaderHeight", false);
				pd.SetValue(childSplitContainer, pnlSplitContainer.HeaderHeight);

				pd = TypeDescriptor.GetProperties(childSplitContainer).Find("HeaderLineWidth", false);
				pd.SetValue(childSplitContainer, pnlSplitContainer.HeaderLineWidth);

				pd = TypeDescriptor.GetProperties(childSplitContainer).Find("HeaderTextOffset", false);
				pd.SetValue(childSplitContainer, pnlSplitContainer.HeaderTextOffset);

				pd = TypeDescriptor.GetProperties(childSplitContainer).Find("LineBelowHeader", false);
				pd.SetValue(childSplitContainer, pnlSplitContainer.LineBelowHeader);

				pd = TypeDescriptor.GetProperties(childSplitContainer).Find("SplitterColor", false);
				pd.SetValue(childSplitContainer, pnlSplitContainer.SplitterColor);

				pd = TypeDescriptor.GetProperties(childSplitContainer).Find("SplitterMovingColor", false);
				pd.SetValue(childSplitContainer, pnlSplitContainer.SplitterMovingColor);

				pd = TypeDescriptor.GetProperties(childSplitContainer).Find("SplitterMovingOpacity", false);
				pd.SetValue(childSplitContainer, pnlSplitContainer.SplitterMovingOpacity);

				pd = TypeDescriptor.GetProperties(childSplitContainer).Find("SplitterWidth", false);
				pd.SetValue(childSplitContainer, pnlSplitContainer.SplitterWidth);

				pd = TypeDescriptor.GetProperties(childSplitContainer).Find("ToolTipGradient", false);
				pd.SetValue(childSplitContainer, pnlSplitContainer.ToolTipGradient);

				// UseParentVisualStyle is set to true here, the opposite of InitNestedContainer,
				// which sets it to false after copying only unset colors.
				pd = TypeDescriptor.GetProperties(childSplitContainer).Find("UseParentVisualStyle", false);
				pd.SetValue(childSplitContainer, true);

				pd = TypeDescriptor.GetProperties(childSplitContainer).Find("UseSizingCursor", false);
				pd.SetValue(childSplitContainer, pnlSplitContainer.UseSizingCursor);
			}
			// The tooltip properties are set without descriptors in both modes, so in the designer
			// these assignments raise no change notifications.
			childSplitContainer.ToolTipBackColor = pnlSplitContainer.ToolTipBackColor;
			childSplitContainer.ToolTipForeColor = pnlSplitContainer.ToolTipForeColor;
			childSplitContainer.ToolTipFont = pnlSplitContainer.ToolTipFont;
			childSplitContainer.ToolTipBorder = pnlSplitContainer.ToolTipBorder;
			childSplitContainer.ToolTipBorderColor = pnlSplitContainer.ToolTipBorderColor;
			childSplitContainer.ToolTipShadow = pnlSplitContainer.ToolTipShadow;
			childSplitContainer.ToolTipRoundedCorners = pnlSplitContainer.ToolTipRoundedCorners;
			childSplitContainer.ToolTipUseFading = pnlSplitContainer.ToolTipUseFading;

		}

		#endregion
	}
}
