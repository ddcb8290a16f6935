using System.Drawing;

namespace Widgets.Framework
{
	/// <summary>
	/// Holds the visual settings used to paint an element within a given <see cref="Context"/>.
	/// </summary>
	internal class ElementStyle
	{
		#region private fields
		/// <summary>
		/// Caption, Value and IsActive read through this context on every call, so they follow
		/// later changes to it.
		/// </summary>
		private Context _context;
		private ElementLayout _layout;
		private Color _foreColor;
		private FontInfo _font;
		private Brush _textBrush;
		private Brush _fillBrush;
		private Brush _hoverBrush;
		private Brush _selectedBrush;
		private Brush _disabledBrush;
		private Thickness _margin;
		private Image _backgroundImage;
		#endregion

		/// <summary>
		/// The default style.
		/// </summary>
		internal static readonly ElementStyle Default = new ElementStyle(Context.Default);

		/// <summary>
		/// Initializes a new instance of the <see cref="ElementStyle"/> class.
		/// </summary>
		/// <param name="context">The context the style is bound to.</param>
		internal ElementStyle(Context context)
		{
			_context = context;
		}

		#region Properties
		/// <summary>
		/// Gets the caption of the bound context.
		/// </summary>
		public string Caption { get { return _context.Caption; } }

		/// <summary>
		/// Gets the value of the bound context.
		/// </summary>
		public object Value { get { return _context.Value; } }

		/// <summary>
		/// Gets a value indicating whether the bound context is active.
		/// </summary>
		public bool IsActive { get { return _context.IsActive; } }

		/// <summary>
		/// Gets or sets the layout.
		/// </summary>
		public ElementLayout Layout { get { return _layout; } set { _layout = value; } }

		/// <summary>
		/// Gets or sets the foreground color.
		/// </summary>
		public Color ForeColor { get { return _foreColor; } set { _foreColor = value; } }

		/// <summary>
		/// Gets or sets the font.
		/// </summary>
		public FontInfo Font { get { return _font; } set { _font = value; } }

		/// <summary>
		/// Gets or sets the brush used to paint text.
		/// </summary>
		public Brush TextBrush { get { return _textBrush; } set { _textBrush = value; } }

		/// <summary>
		/// Gets or sets the brush used to fill the background.
		/// </summary>
		public Brush FillBrush { get { return _fillBrush; } set { _fillBrush = value; } }

		/// <summary>
		/// Gets or sets the brush used when the element is hovered.
		/// </summary>
		public Brush HoverBrush { get { return _hoverBrush; } set { _hoverBrush = value; } }

		/// <summary>
		/// Gets or sets the brush used when the element is selected.
		/// </summary>
		public Brush SelectedBrush { get { return _selectedBrush; } set { _selectedBrush = value; } }

		/// <summary>
		/// Gets or sets the brush used when the element is disabled.
		/// </summary>
		public Brush DisabledBrush { get { return _disabledBrush; } set { _disabledBrush = value; } }

		/// <summary>
		/// Gets or sets the margin.
		/// </summary>
		public Thickness Margin { get { return _margin; } set { _margin = value; } }

		/// <summary>
		/// Gets or sets the background image.
		/// </summary>
		public Image BackgroundImage { get { return _backgroundImage; } set { _backgroundImage = value; } }
		#endregion

		/// <summary>
		/// Creates a copy of this style bound to the specified context.
		/// </summary>
		/// <param name="context">The context for the copy.</param>
		/// <returns>A new <see cref="ElementStyle"/> instance.</returns>
		internal ElementStyle WithSource(Context context)
		{
			// MemberwiseClone is a shallow copy, so the copy shares the brushes, font, layout and
			// background image with this style; only the bound context differs. Disposing a brush
			// through one style affects both.
			ElementStyle style = (ElementStyle)MemberwiseClone();
			style._context = context;
			return style;
		}
	}
}
