namespace Widgets.Framework
{
	using Size = System.Drawing.Size;
	using Image = System.Drawing.Image;

	/// <summary>
	/// Image element
	/// </summary>
	internal class ImageElement : ValueElement
	{
		/// <summary>
		/// Image object
		/// </summary>
		private System.Drawing.Image image;

		/// <summary>
		/// Size of the image
		/// </summary>
		private System.Drawing.Size imageSize;

		/// <summary>
		/// Initializes a new instance of the image element
		/// </summary>
		/// <param name="parent">Parent element</param>
		/// <param name="image">Image</param>
		public ImageElement(Context parent, System.Drawing.Image image)
		{
			this.SetContext(parent);
			this.Image(image);
		}

		/// <summary>
		/// Initializes a new instance of the image element.
		/// </summary>
		/// <param name="image">Image</param>
		public ImageElement(System.Drawing.Image image) : this(null, image)
		{
		}

		/// <summary>
		/// Initializes a new instance of the image element.
		/// </summary>
		/// <param name="parent">Parent element</param>
		public ImageElement(Context parent) : this(parent, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the image element.
		/// </summary>
		public ImageElement()
			: this(null, null)
		{
		}

		/// <summary>
		/// Gets the image
		/// </summary>
		public System.Drawing.Image Image()
		{
			return this.image;
		}

		/// <summary>
		/// Sets the image
		/// </summary>
		public void Image(System.Drawing.Image value)
		{
			// Checks whether the value is the same as the current image
			if (this.image != value)
			{
				// A null image is treated as having an empty size.
				System.Drawing.Size size = (value != null) ? value.Size : System.Drawing.Size.Empty;
				this.image = value;

				// Check whether the size is fixed or whether the new size equals the old size
				if (!this.HasFixedSize() || this.imageSize == size)
				{
					// A new layout is needed only when the element has a fixed size and the image
					// size changed; otherwise a redraw is enough.
					this.Invalidate();
				}
				else
				{
					// Layout has become invalid
					this.RequestLayout();
				}
				this.imageSize = size;
			}
		}

		/// <summary>
		/// Gets information on the element to be stored to the parent element.
		/// </summary>
		/// <returns>Image</returns>
		public override object GetValue()
		{
			return this.Image();
		}

		/// <summary>
		/// Gets the outer width of the element.
		/// </summary>
		public override int OuterWidth()
		{
			return 0;
		}
	}
}
