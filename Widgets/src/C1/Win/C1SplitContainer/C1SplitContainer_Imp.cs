/*
 * Supplies the event data for custom header and splitter drawing, and the helpers the split
 * container relies on. ScUtil reads the display DPI once, then offers designer serialization
 * checks, unique component naming, image-strip slicing and exact-color swapping. PanelCollection
 * keeps each panel attached to its owning container and asks the container for a layout refresh
 * after every change. That refresh is held back while BeginUpdate/EndUpdate blocks are open or
 * while the container is initializing. A type description provider wraps sited components from
 * this assembly so that designer attributes the site cannot resolve fall back to the standard
 * control designer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace C1.Win.C1SplitContainer
{
	#region Event arguments

	/// <summary>
	/// Provides information for the <see cref="C1.Win.C1SplitContainer.C1SplitContainer.DrawHeader"/> event.
	/// </summary>
	public class DrawHeaderEventArgs : EventArgs
	{
		private Graphics _graphics;
		private Rectangle _bounds;
		/// <summary>
		/// Starts false; a DrawHeader handler sets it through Finished to report that the header's
		/// later drawing is cancelled.
		/// </summary>
		private bool _finished;

		/// <summary>
		/// Initializes a new instance of the <see cref="C1.Win.C1SplitContainer.DrawHeaderEventArgs"/> class.
		/// </summary>
		/// <param name="graphics">The graphics.</param>
		/// <param name="bounds">The bounds.</param>
		public DrawHeaderEventArgs(Graphics graphics, Rectangle bounds)
		{
			_graphics = graphics;
			_bounds = bounds;
		}

		/// <summary>
		/// Gets the graphics on which the header is drawn.
		/// </summary>
		public Graphics Graphics
		{
			get { return _graphics; }
		}

		/// <summary>
		/// Gets the bounds within which the header is drawn.
		/// </summary>
		public Rectangle Bounds
		{
			get { return _bounds; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether subsequent drawing of the header is canceled.
		/// </summary>
		public bool Finished
		{
			get { return _finished; }
			set { _finished = value; }
		}
	}

	/// <summary>
	/// Provides information for the <see cref="C1.Win.C1SplitContainer.C1SplitContainer.DrawSplitter"/> event.
	/// </summary>
	public class DrawSplitterEventArgs : EventArgs
	{
		private Graphics _graphics;
		private Rectangle _bounds;
		/// <summary>
		/// Fixed at construction, so a handler reads it to choose the orientation of what it paints
		/// inside Bounds.
		/// </summary>
		private bool _vertical;

		/// <summary>
		/// Initializes a new instance of the <see cref="C1.Win.C1SplitContainer.DrawSplitterEventArgs"/> class.
		/// </summary>
		/// <param name="graphics">The graphics.</param>
		/// <param name="bounds">The bounds.</param>
		/// <param name="vertical">if set to <c>true</c> if the splitter is vertical.</param>
		public DrawSplitterEventArgs(Graphics graphics, Rectangle bounds, bool vertical)
		{
			_graphics = graphics;
			_bounds = bounds;
			_vertical = vertical;
		}

		/// <summary>
		/// Gets the graphics on which the splitter is drawn.
		/// </summary>
		public Graphics Graphics
		{
			get { return _graphics; }
		}

		/// <summary>
		/// Gets the bounds within which the splitter is drawn.
		/// </summary>
		public Rectangle Bounds
		{
			get { return _bounds; }
		}

		/// <summary>
		/// Gets a value indicating whether the splitter is vertical.
		/// </summary>
		public bool Vertical
		{
			get { return _vertical; }
		}
	}

	#endregion

	#region Helpers

	/// <summary>
	/// Stateless static helpers shared by the container, its panels and its styles.
	/// </summary>
	static class ScUtil
	{
		/// <summary>
		/// Runs once, before any ScUtil member is first used, so DpiScaleDimensions is read from
		/// the display device context only one time per process. The context is deleted right after
		/// both reads so no handle stays open.
		/// </summary>
		static ScUtil()
		{
			// attempt to detect video display DPI
			IntPtr dc = NativeMethods.CreateDC("DISPLAY", IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
			DpiScaleDimensions = new SizeF(NativeMethods.GetDeviceCaps(dc, 88), NativeMethods.GetDeviceCaps(dc, 90));
			NativeMethods.DeleteDC(dc);
		}
		/// <summary>
		/// Assigned only by the static constructor; width and height come from two separate
		/// device-capability queries converted to float.
		/// </summary>
		internal static readonly SizeF DpiScaleDimensions;
		#region serialization

		/// <summary>
		/// Returns true at the first property that is not hidden from designer serialization and
		/// reports a value worth serializing. Returns false when no property does, including for an
		/// object with no properties.
		/// </summary>
		internal static bool ShouldSerializeObject(object obj)
		{
			PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(obj);
			foreach (PropertyDescriptor pd in pdc)
			{
				if (pd.SerializationVisibility != DesignerSerializationVisibility.Hidden)
				{
					if (pd.ShouldSerializeValue(obj))
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Cleans proposedName into identifier characters, then appends a growing number until no
		/// sited component in the container has the name, ignoring case. Returns null for null or
		/// empty input, or when cleaning leaves nothing.
		/// </summary>
		internal static string CreateUniqueName(IContainer container, string proposedName)
		{
			if (string.IsNullOrEmpty(proposedName))
				return null;

			// remove invalid characters
			System.Text.StringBuilder sb = new System.Text.StringBuilder(proposedName.Length);
			int i;
			for (i = 0; i < proposedName.Length; i++)
			{
				char c = proposedName[i];
				// Whitespace is skipped anywhere, and the first other invalid character ends the
				// name. Example: "my panel-2" keeps m, y, skips the space, keeps "panel", and
				// stops at '-', giving "mypanel". " 1ab" skips the space, then stops at '1' with
				// nothing kept, so null is returned.
				if (sb.Length > 0)
				{
					// at least one good char: keep all good chars
					if (char.IsLetterOrDigit(c) || c == '_')
						sb.Append(c);
					else if (!char.IsWhiteSpace(c))
						break; // bad char ends string
				}
				else
				{
					// first char, keep only letters and '_'
					if (char.IsLetter(c) || c == '_')
						sb.Append(c);
					else if (!(char.IsWhiteSpace(c)))
						break; // bad char ends string
				}
			}
			if (sb.Length == 0)
				return null;
			proposedName = sb.ToString();

			// fix conflicts
			string result = proposedName;
			int postfix = 0;
			bool match;
			// Each pass rescans every component from the start, because a new suffix may collide
			// with a name already passed. Example: with "panel" and "panel1" taken, the passes
			// yield "panel1", then "panel2", and the third pass finds no match.
			do
			{
				match = false;
				foreach (System.ComponentModel.IComponent item in container.Components)
				{
					if (string.Compare(item.Site.Name, result, StringComparison.OrdinalIgnoreCase) == 0)
					{
						postfix++;
						result = proposedName + postfix;
						match = true;
						break;
					}
				}
			} while (match);
			return result;
		}

		#endregion

		#region Image manipulation

		/// <summary>
		/// Cuts frame index out of a strip of count equal-height frames stacked top to bottom.
		/// Returns null when the strip is null or index is not below count. Integer division drops
		/// leftover rows: a 16x50 strip with count 3 gives 16x16 frames, and frame 2 is read from y
		/// = 32.
		/// </summary>
		internal static Image ExtractImageV(Image batchImage, int index, int count)
		{
			Bitmap image = null;
			if (batchImage != null && index < count)
			{
				int height = batchImage.Height / count;
				int width = batchImage.Width;
				image = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
				Graphics g = Graphics.FromImage(image);
				g.DrawImage(batchImage, new Rectangle(0, 0, width, height), 0, index * height, width, height, GraphicsUnit.Pixel, null);
				g.Dispose();
			}

			return image;
		}

		/// <summary>
		/// Side-by-side counterpart of ExtractImageV: a 48x16 strip with count 3 and index 1 yields
		/// the 16x16 frame that starts at x = 16.
		/// </summary>
		internal static Image ExtractImageH(Image batchImage, int index, int count)
		{
			Bitmap image = null;
			if (batchImage != null && index < count)
			{
				int height = batchImage.Height;
				int width = batchImage.Width / count;
				image = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
				Graphics g = Graphics.FromImage(image);
				g.DrawImage(batchImage, new Rectangle(0, 0, width, height), index * width, 0, width, height, GraphicsUnit.Pixel, null);
				g.Dispose();
			}

			return image;
		}

		/// <summary>
		/// Returns a new bitmap in which every pixel exactly equal to opaque pure red becomes
		/// colorRed and every one equal to pure blue becomes colorBlue. Other pixels, and
		/// sourceImage itself, are left as they are.
		/// </summary>
		internal static Image Replace2Colors(Image sourceImage, Color colorRed, Color colorBlue)
		{
			int red = Color.Red.ToArgb();
			int rewrite = colorRed.ToArgb();
			int blue = Color.Blue.ToArgb();
			int bewrite = colorBlue.ToArgb();

			Bitmap bitmap = new Bitmap(sourceImage);
			int width = bitmap.Width, height = bitmap.Height;
			System.Drawing.Imaging.BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height),
				System.Drawing.Imaging.ImageLockMode.ReadWrite, bitmap.PixelFormat);

			// Copy the bitmap to an int[]
			IntPtr intPtr = data.Scan0;
			// Each pixel is read as one int, so the loop compares whole ARGB values; a near shade
			// or a different alpha does not match.
			int length = width * height;
			int[] ints = new int[length];
			System.Runtime.InteropServices.Marshal.Copy(intPtr, ints, 0, length);

			// replace pixels
			for (int i = 0; i < length; i++)
			{
				int c = ints[i];
				if (c == red)
					ints[i] = rewrite;
				else if (c == blue)
					ints[i] = bewrite;
			}

			// Copy the new ARGB values back to the bitmap
			System.Runtime.InteropServices.Marshal.Copy(ints, 0, intPtr, length);
			// Unlocked only after the edited ints are copied back, so the returned bitmap holds
			// the replaced colors.
			bitmap.UnlockBits(data);
			return bitmap;
		}

		#endregion
	}

	/// <summary>
	/// Panels owned by one container; every insert, replace and remove attaches or detaches the
	/// panel and requests a layout refresh.
	/// </summary>
	[Editor("C1.Win.C1SplitContainer.Design.PanelCollectionEditor, C1.Win.C1SplitContainer.4.Design", typeof(System.Drawing.Design.UITypeEditor))]
	[ListBindable(false)]
    public class PanelCollection : System.Collections.ObjectModel.Collection<C1SplitterPanel>
	{
		#region Private instance fields

		private C1SplitContainer _sc;
		/// <summary>
		/// Nesting depth of open BeginUpdate calls; layout refresh is suppressed while it is above
		/// zero.
		/// </summary>
		private int _isUpdating = 0;

		#endregion

		#region Constructor

		internal PanelCollection(C1SplitContainer scontainer)
		{
			_sc = scontainer;
		}

		#endregion

		#region IList Members

		internal bool UpdateMode
		{
			get { return _isUpdating > 0; }
		}

		public void BeginUpdate()
		{
			_isUpdating++;
		}

		/// <summary>
		/// Each call closes one BeginUpdate, and only the step from 1 to 0 refreshes layout, so
		/// nested blocks cause a single refresh. A call at zero changes nothing beyond the debug
		/// assertion.
		/// </summary>
		public void EndUpdate()
		{
			System.Diagnostics.Debug.Assert(_isUpdating > 0);
			if (_isUpdating > 1) _isUpdating--;
			else if (_isUpdating != 0)
			{
				_isUpdating = 0;
				RefreshLayout();
			}
		}

		internal C1SplitContainer SplitContainer
		{
			get { return _sc; }
		}

		#endregion

        #region Public Methods

        /// <summary>
        /// With dispose true, the panels are copied out before clearing so each can be disposed
        /// once it is detached. Both branches clear through ClearItems.
        /// </summary>
        public void Clear(bool dispose)
        {
            if (dispose)
            {
                int count = this.Count;
                if (count > 0)
                {
                    C1SplitterPanel[] tabs = (C1SplitterPanel[])Array.CreateInstance(typeof(C1SplitterPanel), count);
                    this.Items.CopyTo(tabs, 0);
                    this.Clear();
                    for (int i = 0; i < count; i++)
                    {
                        tabs[i].Dispose();
                    }
                }
            }
            else
            {
                this.Clear();
            }
        }

        #endregion

        #region Collection overrides

        /// <summary>
        /// A null panel throws before anything changes. The panel is stored before it is attached,
        /// sited and laid out, so the refresh sees it in the collection.
        /// </summary>
        protected override void InsertItem(int index, C1SplitterPanel panel)
		{
			if (panel == null)
				throw new ArgumentNullException("panel");

			base.InsertItem(index, panel);
			panel.AttachToContainer(_sc);
			EnsureSite(panel);
			RefreshLayout();
		}

		/// <summary>
		/// The panel being replaced at index is detached and removed from the container's controls
		/// before the new one takes its slot.
		/// </summary>
		protected override void SetItem(int index, C1SplitterPanel panel)
		{
			if (panel == null)
				throw new ArgumentNullException("panel");

			C1SplitterPanel item = this.Items[index];
			item.AttachToContainer(null);
			_sc.Controls.Remove(item);

			base.SetItem(index, panel);
			panel.AttachToContainer(_sc);
			EnsureSite(panel);
			RefreshLayout();
		}

		/// <summary>
		/// The removed panel is detached and taken out of the container's controls but not
		/// disposed.
		/// </summary>
		protected override void RemoveItem(int index)
		{
			C1SplitterPanel item = this.Items[index];
			base.RemoveItem(index);
			item.AttachToContainer(null);
			_sc.Controls.Remove(item);
			RefreshLayout();
		}

		/// <summary>
		/// The items are copied first because base.ClearItems empties the list the detach loop
		/// needs. This path detaches each panel but neither removes controls nor refreshes layout.
		/// </summary>
		protected override void ClearItems()
		{
			int count = this.Items.Count;
			C1SplitterPanel[] items = (C1SplitterPanel[])Array.CreateInstance(typeof(C1SplitterPanel), count);
			this.Items.CopyTo(items, 0);
			base.ClearItems();
			for (int i = 0; i < count; i++)
				items[i].AttachToContainer(null);
		}

		#endregion
        #region internal

        /// <summary>
        /// Forwards only when no update block is open and the container is not initializing;
        /// otherwise the closing EndUpdate performs the refresh.
        /// </summary>
        internal void RefreshLayout()
		{
			if (_isUpdating == 0 && !_sc.Initializing)
				_sc.RefreshLayout();
		}

		/// <summary>
		/// Outside initialization, a panel without a site is added to the container's design
		/// IContainer under a name built by CreateUniqueName from panel.Name.
		/// </summary>
		internal void EnsureSite(C1SplitterPanel panel)
		{
			if (!_sc.Initializing && panel.Site == null)
			{
				System.ComponentModel.IContainer icontainer = _sc.Container;
				if (icontainer != null)
					icontainer.Add(panel, ScUtil.CreateUniqueName(icontainer, panel.Name));
			}
		}
        #endregion
	}

	#endregion

	#region Design-time type description

	/// <summary>
	/// Gives sited components from this assembly a SiteAwareDescriptor; other types, and unsited
	/// instances, get the parent provider's descriptor unchanged.
	/// </summary>
	internal sealed class ExtendedTypeDescriptionProvider : TypeDescriptionProvider
	{
		internal ExtendedTypeDescriptionProvider(TypeDescriptionProvider parent)
			: base(parent)
		{
		}

		public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
		{
			if (objectType.Assembly == typeof(C1SplitContainer).Assembly)
			{
				IComponent component = instance as IComponent;
				if (component != null && component.Site != null)
					return new SiteAwareDescriptor(base.GetTypeDescriptor(objectType, instance), component);
			}
			return base.GetTypeDescriptor(objectType, instance);
		}
	}

	internal sealed class SiteAwareDescriptor : CustomTypeDescriptor
	{
		private IServiceProvider _serviceProvider;

		internal SiteAwareDescriptor(ICustomTypeDescriptor parent, IComponent component)
			: base(parent)
		{
			if (component != null)
				_serviceProvider = component.Site;
		}

		/// <summary>
		/// Keeps every attribute except designer attributes whose base type name starts with the
		/// IDesigner interface name and whose designer type the site's ITypeResolutionService
		/// cannot resolve; those become ControlDesigner. Without a site or resolution service,
		/// every attribute is kept.
		/// </summary>
		public override AttributeCollection GetAttributes()
		{
			AttributeCollection attributes = base.GetAttributes();
			List<Attribute> result = new List<Attribute>();
			foreach (Attribute attribute in attributes)
			{
				DesignerAttribute designerAttribute = attribute as DesignerAttribute;
				if (designerAttribute != null && designerAttribute.DesignerBaseTypeName.StartsWith("System.ComponentModel.Design.IDesigner"))
				{
					ITypeResolutionService resolver = null;
					if (_serviceProvider != null)
						resolver = (ITypeResolutionService)_serviceProvider.GetService(typeof(ITypeResolutionService));
					if (resolver != null && resolver.GetType(designerAttribute.DesignerTypeName) == null)
					{
						// designer type cannot be resolved: fall back to the standard control designer
						result.Add(new DesignerAttribute("System.Windows.Forms.Design.ControlDesigner, System.Design"));
						continue;
					}
				}
				result.Add(attribute);
			}
			return new AttributeCollection(result.ToArray());
		}
	}

	#endregion

}
