using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace Widgets.Framework
{
	///	<summary>
	/// Represents the basic block of a document.
	///	</summary>
	internal class VisualElement
	{
		/// <summary>
		/// Set only through SetParent, which refuses to move an element that already has a
		/// different parent.
		/// </summary>
		protected VisualElement parentElement = null;
		protected Rectangle BoundsRect;
		protected BrushFactory ElementStyle;
		protected ElementState StateFlags;

		#region Native stuff

		[DllImport("user32.dll", ExactSpelling = true)]
		internal static extern int GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);
		[DllImport("user32.dll", ExactSpelling = true)]    
		internal static extern IntPtr GetForegroundWindow();
		#endregion

		#region ** Constructor

		///	<summary>
		/// Creates an instance of <see cref="VisualElement"/>.
		///	</summary>
		public VisualElement(BrushFactory style)
		{
			SetContext(style);
			// A new element starts visible, enabled and pinned, with WidthFixed and HeightFixed
			// set; SetWidth and SetHeight clear those flags for any value of 0 or more.
			SetState(ElementState.Visible | ElementState.WidthFixed | ElementState.HeightFixed |
				ElementState.Enabled | ElementState.Pinned | ElementState.Resizing, true);
		}

		public VisualElement()
			: this(null)
		{
		}

		#endregion

		#region ** Properties

		///	<summary>
		/// Gets the owner of this Element. It will be <c>null</c> if there's none.
		///	</summary>
		public VisualElement Parent
		{
			get { return parentElement; }
		}
		///	<summary>
		/// Gets the root of this Element. If there's no parent, this Element will be returned.
		///	</summary>
		public VisualElement Root
		{
			get 
			{
				VisualElement element = this;
				while (element.Parent != null)
					element = element.Parent;

				return element; 
			}
		}

		///	<summary>
		/// Gets the style of this Element.
		///	</summary>
		public BrushFactory Context
		{
			get { return ElementStyle; }
		}
		///	<summary>
		/// Sets the style of this Element.
		///	</summary>
		public void SetContext(BrushFactory value)
		{
			// Only a different style instance causes work: the old state style is repainted if it
			// affects rendering, then a layout is requested.
			if (!object.ReferenceEquals(value, ElementStyle))
			{
				BrushFactory current = FindContextOwner();
				if (current != null && current.AffectsRendering)
					Invalidate();
				ElementStyle = value;
				RequestLayout();
			}
		}

		///	<summary>
		/// Gets the style used for this Element in its current state.
		///	</summary>
		public BrushFactory ResolvedContext
		{
			get
			{
				BrushFactory style = FindContextOwner();
				if (style == null)
					style = BrushFactory.Default;
				// This writes onto the returned style object itself, so the shared default style
				// also carries the flag of the last element that read it.
				style.LayoutSuspended = (StateFlags & ElementState.LayoutSuspended) != 0;
				return style;
			}
		}

		///	<summary>
		/// Picks the style matching the current disabled, pressed or hover state.
		///	</summary>
		internal BrushFactory FindContextOwner()
		{
			// A StateProvider turns off the state styles here. Order of checks: disabled, then hot
			// and pressed, then pressed, then hot.
			if (ElementStyle != null && ElementStyle.StateProvider == null)
			{
				if (!IsEffectivelyEnabled && ElementStyle.DisabledStyle != null)
					return ElementStyle.DisabledStyle;
				if (IsHovered && IsPressed && ElementStyle.HotPressedStyle != null)
					return ElementStyle.HotPressedStyle;
				if (IsPressed && ElementStyle.PressedStyle != null)
					return ElementStyle.PressedStyle;
				if (IsHovered && ElementStyle.HotStyle != null)
					return ElementStyle.HotStyle;
			}
			return ElementStyle;
		}

		///	<summary>
		/// Passes the specified arguments up the element tree.
		///	</summary>
		internal void Route(ElementStyle args)
		{
			RouteFrom(args, this);
		}
		protected virtual bool RouteFrom(ElementStyle args, VisualElement source)
		{
			return parentElement != null && parentElement.RouteFrom(args, source);
		}

		///	<summary>
		/// Gets a bool indicating whether this Element is visible. 
		///	</summary>
		public bool IsVisible
		{
			get { return HasState(ElementState.Visible); }
		}
		public void SetVisible(bool value)
		{
			// Only a real change relayouts; hiding an element also clears its hovered flag so a
			// stale hot style is not kept.
			if (SetState(ElementState.Visible, value))
			{
				if (!IsVisible)
					SetState(ElementState.Hovered, false);
				Relayout(true, true);
			}
		}

		///	<summary>
		/// Checks if both this Element and all of its ancestor are visible. 
		///	</summary>
		public bool AreAllVisible
		{
			get 
			{
				for (VisualElement element = this; element != null; element = element.Parent)
				{
					if (!element.IsVisible)
						return false;
				}

				return true; 
			}
		}

		///	<summary>
		/// Gets a bool indicating whether this Element is enabled. 
		///	</summary>
		public bool IsEnabled
		{
			get { return HasState(ElementState.Enabled); }
		}
		public void SetEnabled(bool value)
		{
			if (SetState(ElementState.Enabled, value))
			{
				if (!IsEnabled)
					SetState(ElementState.Hovered, false);
				Invalidate();
			}
		}

		///	<summary>
		/// Checks if both this Element and all of its ancestors are enabled.
		///	</summary>
		public virtual bool IsEffectivelyEnabled
		{
			// Disabled when this element or any ancestor is disabled.
			get { return IsEnabled && (Parent == null || Parent.IsEffectivelyEnabled); }
		}

		public bool IsSelectable
		{
			get { return HasState(ElementState.Selectable); }
		}
		public void SetSelectable(bool value)
		{
			SetState(ElementState.Selectable, value);
		}

		public bool IsFocusable
		{
			get { return HasState(ElementState.Focusable); }
		}
		public void SetFocusable(bool value)
		{
			SetState(ElementState.Focusable, value);
		}

		/// <summary>
		/// Gets a bool indicating whether Element is able to be focused.
		/// </summary>
		public bool CanFocus
		{
			get
			{
				if (!IsFocusable)
					return false;

				for (VisualElement element = this; element != null; element = element.Parent)
				{
					if (!element.IsEnabled || !element.IsVisible)
						return false;
				}

				return true;
			}
		}

		public bool IsLayoutSuspended
		{
			get { return HasState(ElementState.LayoutSuspended); }
		}
		public void SetLayoutSuspended(bool value)
		{
			// Suspension is pushed to all descendants before this element's own layout is
			// invalidated.
			if (SetState(ElementState.LayoutSuspended, value))
			{
				ElementList children = Children;
				if (children != null)
				{
					for (int i = 0; i < children.Count; i++)
					{
						VisualElement child = children.GetElement(i);
						if (child != null)
							child.SetLayoutSuspended(value);
					}
				}
				OnLayoutInvalidated();
			}
		}
		protected virtual void OnLayoutInvalidated()
		{
			RequestLayout();
		}

		public bool IsPinned
		{
			get { return HasState(ElementState.Pinned); }
		}
		public void SetPinned(bool value)
		{
			SetState(ElementState.Pinned, value);
		}

		///	<summary>
		/// Checks if the hosting view shows this Element.
		///	</summary>
		public bool IsHostedInView()
		{
			XView view = HostControl as XView;
			if (view == null)
				return false;
			return view.IsElementHosted(this);
		}

		///	<summary>
		/// Gets a bool indicating whether this Element has the focus. 
		///	</summary>
		public bool HasFocus
		{
			get
			{
				XView container = HostControl as XView;
				if (container == null || !container.Focused)
					return false;

				return container.FocusedElement == this;
			}
		}

		///	<summary>
		/// Gets a bool indicating whether this Element or one of its descendants has the focus.
		///	</summary>
		public bool IsFocusWithin
		{
			get
			{
				XView container = HostControl as XView;
				if (container != null && container.Focused)
				{
					for (VisualElement element = container.FocusedElement; element != null; element = element.Parent)
					{
						if (element == this)
							return true;
					}
				}

				return false;
			}
		}

		/// <summary>
		/// Gets a bool indicating whether mouse is hover this Element. 
		/// </summary> 
		public bool IsHovered
		{
			get { return HasState(ElementState.Hovered); }
		}
		public void SetHovered(bool value)
		{
			if (value != IsHovered)
			{
				// Hover goes up through the ancestors and stops after the first captured element,
				// so elements above a capture keep their hover state.
				for (VisualElement element = this; element != null; element = element.Parent)
				{
					// Repaints only when the flag changed and the style has a hot look or a state
					// provider.
					if (element.SetState(ElementState.Hovered, value))
					{
						BrushFactory style = element.Context;
						if (style != null)
						{
							if (style.StateProvider != null || style.HotStyle != null)
								element.Invalidate();
						}
					}
					if (element.HasState(ElementState.Captured))
						return;
				}
			}
		}

		///	<summary>
		/// Gets a bool indicating whether this Element is pressed. 
		///	</summary>
		public bool IsPressed
		{
			get { return HasState(ElementState.Pressed); }
		}
		public void SetPressed(bool value)
		{
			if (SetState(ElementState.Pressed, value) && Context != null)
			{
				if (Context.StateProvider != null || Context.PressedStyle != null)
					Invalidate();
			}
		}

		///	<summary>
		/// Gets the bounding rectangle of this Element.
		///	</summary>
		public Rectangle Bounds
		{
			get { return BoundsRect; }
		}
		public void SetBounds(Rectangle value)
		{
			if (value != BoundsRect)
			{
				BoundsRect = value;
				RequestLayout();
			}
		}

		///	<summary>
		/// Gets the size of this Element.
		///	</summary>
		public Size Size
		{
			get { return BoundsRect.Size; }
		}
		public void SetSize(Size value)
		{
			SetWidth(value.Width);
			SetHeight(value.Height);
		}

		///	<summary>
		/// Gets the bounds of this Element in the coordinates of the specified ancestor.
		///	</summary>
		public Rectangle GetRectIn(VisualElement ancestor)
		{
			return GetRectRelativeTo(ancestor, false, false);
		}
		public Rectangle GetRectRelativeTo(VisualElement ancestor, bool contentOnly, bool clip)
		{
			Rectangle rect = Bounds;
			if (contentOnly)
				rect = ResolvedContext.GetContentRectangle(rect);

			VisualElement element = this;
			// Walks up and adds each parent's location; with clip set, the rect is also cut to
			// each parent's content area.
			while (element.Parent != null && element.Parent != ancestor)
			{
				element = element.Parent;
				rect.Offset(element.Bounds.Location);
				if (clip)
				{
					Rectangle clipRect = element.ResolvedContext.GetContentRectangle(element.Bounds);
					rect.Intersect(clipRect);
				}
			}

			// Empty when ancestor is not in the parent chain; passing null gives coordinates
			// relative to the root.
			if (element.Parent != ancestor)
				return Rectangle.Empty;
			return rect;
		}

		/// <summary>
		/// Gets the rectangle representing client area.
		/// </summary>
		public Rectangle ClippedBounds
		{
			get
			{
				// Starts at the origin, so the result is in this element's own coordinates, less
				// its border and padding.
				Rectangle rect = new Rectangle(Point.Empty, BoundsRect.Size);
				return ResolvedContext.GetContentRectangle(rect);
			}
		}

		public int Width
		{
			get { return BoundsRect.Width; }
		}
		public void SetWidth(int value)
		{
			// A negative width sets WidthFixed and a width of 0 or more clears it, without
			// OnStateChanged; for example SetWidth(-1) marks the width as fixed.
			SetStateNotify(ElementState.WidthFixed, value < 0, false);
			if (BoundsRect.Width != value)
			{
				BoundsRect.Width = value;
				Relayout(true, true);
			}
		}

		public int Height
		{
			get { return BoundsRect.Height; }
		}
		public void SetHeight(int value)
		{
			SetStateNotify(ElementState.HeightFixed, value < 0, false);
			if (BoundsRect.Height != value)
			{
				BoundsRect.Height = value;
				Relayout(true, true);
			}
		}

		///	<summary>
		/// Gets the position of this Element.
		///	</summary>
		public Point Location
		{
			get { return BoundsRect.Location; }
		}
		public void SetLocation(Point value)
		{
			BoundsRect.Location = value;
		}

		public int X
		{
			get { return BoundsRect.X; }
		}
		public void SetX(int value)
		{
			BoundsRect.X = value;
		}
		public int Y
		{
			get { return BoundsRect.Y; }
		}
		public void SetY(int value)
		{
			BoundsRect.Y = value;
		}

		///	<summary>
		/// Offsets this Element position by a specified amount.
		///	</summary>
		public void Offset(int dx, int dy)
		{
			BoundsRect.Offset(dx, dy);
		}

		///	<summary>
		/// Gets a bool indicating whether this Element needs a new layout.
		///	</summary>
		public bool IsLayoutPending
		{
			get { return HasState(ElementState.LayoutPending); }
		}
		///	<summary>
		/// Marks this Element (and, when pending, its ancestors and descendants) for a new layout.
		///	</summary>
		public void Relayout(bool pending, bool skipValues)
		{
			SetState(ElementState.LayoutPending, pending);
			// wasClean is read before the ancestors are marked, so only the first element to dirty
			// a clean parent causes a repaint.
			bool wasClean = Parent == null || !Parent.IsLayoutPending;
			if (pending)
			{
				for (VisualElement element = Parent; element != null; element = element.Parent)
					element.SetState(ElementState.LayoutPending, true);
				PropagateLayout(skipValues);
			}
			if (wasClean && pending)
				Invalidate();
		}
		public void SetLayoutDirty(bool value)
		{
			Relayout(value, false);
		}
		public void RequestLayout()
		{
			// Skips the work when a layout is already pending, which also avoids walking the tree
			// again.
			if (!HasState(ElementState.LayoutPending))
				SetLayoutDirty(true);
		}

		///	<summary>
		/// Gets the total width including spacing, border and padding.
		///	</summary>
		public virtual int OuterWidth
		{
			get
			{
				BrushFactory style = ResolvedContext;
				Thickness spacing = style.Spacing;
				// The Left and Right sides of spacing, border and padding are added to the content
				// width.
				return spacing.Left + spacing.Right + style.BorderWidth.Left + style.BorderWidth.Right +
					style.Padding.Left + style.Padding.Right + BrushFactory.GetContentWidth(this);
			}
		}

		public virtual RenderMode Kind
		{
			get { return RenderMode.None; }
		}

		///	<summary>
		/// Gets the collection of all children of this Element.
		///	</summary>
		public virtual ElementList Children
		{
			get { return null; }
		}
		public virtual void SetChildren(ElementList value)
		{
			throw new NotSupportedException("Base element cannot have children.");
		}

		/// <summary>
		/// Gets a bool indicating whether this Element has a child.
		/// </summary>
		public bool HasChildren 
		{ 
			get { return Children != null && Children.Count > 0; } 
		}

		///	<summary>
		/// Clones this Element. 
		///	</summary>
		public virtual VisualElement Clone()
		{
			// MemberwiseClone copies the fields, so the child list is rebuilt and each child
			// cloned, so no child has two parents.
			VisualElement elem = MemberwiseClone() as VisualElement;
			elem.parentElement = null;
			if (Children != null)
			{
				elem.SetChildren(new ElementList(elem));
				foreach (VisualElement child in Children)
					elem.Children.Add(child == null ? null : child.Clone());
			}
			// The clone starts with no layout pending; that call also marks no ancestors.
			elem.SetLayoutDirty(false);
			return elem; 
		}	

		#endregion

		#region ** Drawing

		///	<summary>
		/// Performs the layout of this Element.
		///	</summary>
		public virtual void Paint(Graphics graphics)
		{
			SetLayoutDirty(false);
		}
		///	<summary>
		/// Performs the layout using the graphics of the hosting control.
		///	</summary>
		public virtual void Redraw()
		{
			using (Graphics graphics = HostControl.CreateGraphics())
			{
				Paint(graphics);
			}
		}
		///	<summary>
		/// Draws this Element and its children into the specified bounds.
		///	</summary>
		public virtual void PaintRegion(Graphics graphics, Rectangle clipBounds)
		{
			// A pending layout is finished before painting so the bounds used below are current.
			if (IsLayoutPending)
				Paint(graphics);

			if (clipBounds.Width <= 0 || clipBounds.Height <= 0 || !IsVisible || !graphics.IsVisible(clipBounds))
				return;

			PaintSelf(graphics, clipBounds);

			if (HasChildren)
				PaintChildren(graphics, clipBounds);
		}

		///	<summary>
		/// Draws the visible children of this Element.
		///	</summary>
		public virtual void PaintChildren(Graphics graphics, Rectangle clipBounds)
		{
			if (HasChildren)
			{
				// The clip is saved and set back after the children, so a ClipContent intersect
				// does not affect siblings.
				Region savedClip = graphics.Clip;

				if (ResolvedContext.ClipContent)
					graphics.IntersectClip(ResolvedContext.GetContentRectangle(clipBounds));

				for (int i = 0; i < Children.Count; i++)
				{
					VisualElement element = Children.GetElement(i);
					if (element.IsVisible)
					{
						Rectangle rect = element.Bounds;
						rect.Offset(clipBounds.Location);
						if (graphics.IsVisible(rect))
							element.PaintRegion(graphics, rect);
					}
				}

				graphics.Clip = savedClip;
			}
		}

		///	<summary>
		/// Draws the background and border of this Element.
		///	</summary>
		public virtual void PaintSelf(Graphics graphics, Rectangle clipBounds)
		{
			ResolvedContext.Draw(graphics, this, null, clipBounds);
		}

		/// <summary>
		/// Gets the Element at the specified point, or <c>null</c>.
		/// </summary>
		public virtual VisualElement HitTest(Point point)
		{
			if (!IsVisible)
				return null;
			Rectangle bounds = Bounds;
			if (!bounds.Contains(point))
				return null;

			if (HasChildren)
			{
				// test relative points
				Rectangle r = Bounds;
				// Children are tested in coordinates relative to this element, last child first,
				// so the topmost drawn child wins.
				point.Offset(-r.X, -Bounds.Y);
				for (int i = Children.Count - 1; i >= 0; i--)
				{
					VisualElement childElement = Children.GetElement(i);
					if (childElement != null)
					{
						VisualElement element = childElement.HitTest(point);
						if (element != null)
							return element;
					}
				}
				Rectangle restore = Bounds;
				// The point is moved back so the test of this element's own border uses the
				// caller's coordinates.
				point.Offset(restore.X, Bounds.Y);
			}

			// A non-selectable element is never returned itself, though its children still can be.
			if (!IsSelectable)
				return null;

			BrushFactory style = ResolvedContext;
			Rectangle border = style.Margin.DeflateRectangle(Bounds);
			if (!border.Contains(point))
				return null;

			// With rounded corners, a point inside the rectangle but outside the curved border
			// misses.
			if (!style.CornerRadius.IsEmpty)
			{
				using (GraphicsPath path = style.GetBorderPath(border))
				{
					if (!path.IsVisible(point))
						return null;
				}
			}
			return this;
		}

		///	<summary>
		/// Finds an ancestor of this Element of the specified type.
		///	</summary>
		public VisualElement FindAncestor(Type aInterface)
		{
			for (VisualElement parent = this.Parent; parent != null; parent = parent.Parent)
			{
				if (aInterface.IsAssignableFrom(parent.GetType()))
					return parent;
			}
			return null;
		}

		public virtual Point ContentOffset()
		{
			return Point.Empty;
		}

		///	<summary>
		/// Checks if the specified Element is this Element or one of its ancestors.
		///	</summary>
		public bool ContainsElement(VisualElement target)
		{
			for (VisualElement element = this; element != null; element = element.Parent)
			{
				if (element == target)
					return true;
			}
			return false;
		}

		#endregion

		#region ** Event handling

		/// <summary>
		/// Gets the control hosting the root of this Element.
		/// </summary>
		public Control HostControl
		{
			get
			{
				// An element is hosted only when its root also implements ISite, and the site's
				// component is a Control.
				ISite site = Root as ISite;
				if (site == null)
					return null;
				return site.Component as Control;
			}
		}

		public void Refresh(bool update)
		{
			XView view = HostControl as XView;
			if (view != null)
			{
				view.InvalidateElement(this);
				if (update)
					view.Update();
			}
		}
		public void Invalidate()
		{
			Refresh(false);
		}

		public virtual void OnMouseEnter(EventArgs e)
		{
			SetHovered(true);
		}
		public virtual void OnMouseLeave(EventArgs e)
		{
			SetHovered(false);
		}
		public virtual void OnMouseMove(EventArgs e)
		{
			if (IsHovered && (Control.MouseButtons & MouseButtons.Left) != 0)
				SetPressed(true);
		}
		public virtual void OnCaptureLost(EventArgs e)
		{
			SetPressed(false);
		}
		public virtual void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
				SetPressed(true);
		}
		public virtual bool OnMouseWheel(MouseEventArgs e)
		{
			return false;
		}
		public virtual void OnMouseUp(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
				SetPressed(false);
		}
		public virtual void OnMouseClick(MouseEventArgs e)
		{
		}
		public virtual void OnActivated(EventArgs e)
		{
		}
		public virtual void OnDeactivated(EventArgs e)
		{
		}
		public virtual void OnGotFocus(EventArgs e)
		{
			SetHovered(true);
		}
		public virtual void OnLostFocus(EventArgs e)
		{
			SetPressed(false);
			SetHovered(false);
		}
		public virtual void OnValidating(CancelEventArgs e)
		{
		}
		public virtual void OnResize(EventArgs e)
		{
		}
		public virtual bool ProcessCmdKey(Keys keyData)
		{
			return false;
		}
		public virtual void OnKeyUp2(KeyEventArgs e)
		{
		}
		public virtual void OnKeyDown2(KeyEventArgs e)
		{
		}
		public virtual void OnKeyPress2(KeyPressEventArgs e)
		{
		}

		/// <summary>
		/// Override to perform something when a state flag is modified.
		/// </summary>
		protected virtual void OnStateChanged(ElementState oldState)
		{
		}

		private void PropagateLayout(bool skipValues)
		{
			if (HasChildren)
			{
				foreach (VisualElement element in Children)
				{
					if (element != null && !element.IsLayoutPending)
					{
						// With skipValues set, ValueElement children and the elements under them
						// are not marked pending.
						if (!skipValues || !(element is ValueElement))
						{
							element.SetState(ElementState.LayoutPending, true);
							element.PropagateLayout(skipValues);
						}
					}
				}
			}
		}

		internal void SetParent(VisualElement parent)
		{
			// Setting the same parent again, or null, is allowed; moving to another parent without
			// first clearing it throws.
			if (parentElement != null && parent != null && parentElement != parent)
				throw new ArgumentException("Element is already a child of another Element.");

			parentElement = parent;

			if (parent != null)
			{
				// A newly added child takes on the parent's layout suspension and asks for its own
				// layout.
				SetLayoutSuspended(parent.IsLayoutSuspended);
				RequestLayout();
			}
		}

		#endregion

		#region ** Misc

		internal bool HasState(ElementState state)
		{
			// True only when all the requested bits are set, not just one of them.
			return (StateFlags & state) == state;
		}
		internal bool SetState(ElementState state, bool enabled)
		{
			return SetStateNotify(state, enabled, true);
		}
		internal bool SetStateNotify(ElementState state, bool enabled, bool notify)
		{
			ElementState oldState = StateFlags;
			if (enabled)
				StateFlags |= state;
			else
				StateFlags &= ~state;

			if (StateFlags != oldState)
			{
				if (notify)
					OnStateChanged(oldState);
				return true;
			}

			return false;
		}

		internal bool HasFixedSize
		{
			// True when either fixed flag is set; HasFixedWidth and HasFixedHeight test one each.
			get { return (StateFlags & (ElementState.WidthFixed | ElementState.HeightFixed)) != 0; }
		}
		internal bool HasFixedWidth
		{
			get { return HasState(ElementState.WidthFixed); }
		}
		internal bool HasFixedHeight
		{
			get { return HasState(ElementState.HeightFixed); }
		}

		internal void ApplyWidth(int width)
		{
			// Applies only to a dimension marked fixed, and only for values of 0 or more that
			// differ from the current one.
			if (width > -1 && BoundsRect.Width != width && HasFixedWidth)
			{
				BoundsRect.Width = width;
				Relayout(true, true);
			}
		}
		internal void ApplyHeight(int height)
		{
			if (height > -1 && BoundsRect.Height != height && HasFixedHeight)
			{
				BoundsRect.Height = height;
				Relayout(true, true);
			}
		}
		internal void ApplySize(int width, int height)
		{
			ApplyWidth(width);
			ApplyHeight(height);
		}
		internal void ApplySizeValue(Size size)
		{
			ApplyWidth(size.Width);
			ApplyHeight(size.Height);
		}

		///	<summary>
		/// Sets the bounds of this Element, lays it out and restores its sizing flags.
		///	</summary>
		internal void PaintAt(Graphics graphics, Rectangle rect)
		{
			// SetWidth and SetHeight change the fixed flags, so those flags are saved before and
			// restored after the layout.
			bool fixedWidth = HasFixedWidth;
			bool fixedHeight = HasFixedHeight;

			SetX(rect.X);
			SetY(rect.Y);
			SetWidth(rect.Width);
			SetHeight(rect.Height);

			Paint(graphics);

			SetState(ElementState.HeightFixed, fixedHeight);
			SetState(ElementState.WidthFixed, fixedWidth);
			SetLayoutDirty(false);
		}

		public static Image LoadImage(string name)
		{
			return ResourceLoader.GetImage(name);
		}
		public static Bitmap LoadBitmap(string name)
		{
			return (Bitmap)ResourceLoader.GetImage(name);
		}

		///	<summary>
		/// Finds the clickable Element whose text holds the specified mnemonic.
		///	</summary>
		public static ClickableElement FindMnemonicTarget(VisualElement element, char charCode)
		{
			if (!element.AreAllVisible || !element.IsEffectivelyEnabled)
				return null;

			ValueElement valueElement = element as ValueElement;
			if (valueElement != null && valueElement.ResolvedContext.HotkeyPrefix == HotkeyPrefix.Show)
			{
				// A match needs the hotkey prefix shown, a string value holding the mnemonic, and
				// a ClickableElement ancestor; otherwise the search goes on into the children, in
				// order.
				string text = valueElement.GetValue() as string;
				if (text != null && Control.IsMnemonic(charCode, text))
				{
					ClickableElement target = valueElement.FindAncestor(typeof(ClickableElement)) as ClickableElement;
					if (target != null)
						return target;
				}
			}

			if (element.HasChildren)
			{
				foreach (VisualElement child in element.Children)
				{
					ClickableElement target = FindMnemonicTarget(child, charCode);
					if (target != null)
						return target;
				}
			}
			return null;
		}

		///	<summary>
		/// Checks if the foreground window belongs to this process.
		///	</summary>
		internal static bool IsOwnProcessForeground(bool excludeOwnControls)
		{
			IntPtr foreground = GetForegroundWindow();
			if (foreground != IntPtr.Zero)
			{
				int processId;
				int currentId = Process.GetCurrentProcess().Id;
				GetWindowThreadProcessId(foreground, out processId);
				if (currentId == processId)
				{
					// With excludeOwnControls set, a foreground window of this process counts only
					// when it is not a Windows Forms control.
					if (!excludeOwnControls || Control.FromHandle(foreground) == null)
						return true;
				}
			}
			return false;
		}

		///	<summary>
		/// Checks if the specified window shares process and thread with the foreground window.
		///	</summary>
		internal static bool IsForegroundProcessWindow(IntPtr handle)
		{
			IntPtr foreground = GetForegroundWindow();
			if (foreground != IntPtr.Zero)
			{
				int processId;
				int threadId = GetWindowThreadProcessId(handle, out processId);
				int foregroundProcessId;
				int foregroundThreadId = GetWindowThreadProcessId(foreground, out foregroundProcessId);
				// Process and thread must both match.
				if (processId == foregroundProcessId && threadId == foregroundThreadId)
					return true;
			}
			return false;
		}

		public Point ScreenToLocal(Point point)
		{
			// HostControl is used without a null check, so the element must be hosted.
			point = HostControl.PointToClient(point);
			Rectangle rect = GetRectIn(null);
			point.Offset(-rect.X, -rect.Y);
			return point;
		}
		public Point LocalToScreen(Point point)
		{
			point = HostControl.PointToScreen(point);
			point.Offset(GetRectIn(null).Location);
			return point;
		}
		#endregion

		#region ** Enum definitions
		[Flags]
		public enum RenderMode : int
		{
			None = 0,
			Horizontal = 1,
			Vertical = 2,
		}

		[Flags]
		public enum ElementState : short
		{
			LayoutPending   = 0x0001,
			Visible         = 0x0002,
			WidthFixed      = 0x0004,
			HeightFixed     = 0x0008,
			Enabled         = 0x0010,
			Selectable      = 0x0020,
			Focusable       = 0x0040,
			Pinned          = 0x0080,
			Resizing        = 0x0100,
			Hovered         = 0x0200,
			Pressed         = 0x0400,
			Captured        = 0x0800,
			Reserved        = 0x1000,
			LayoutSuspended = 0x2000,
		}
		#endregion
	}
}
