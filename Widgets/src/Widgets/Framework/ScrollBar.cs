using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Widgets.Framework
{
	/// <summary>
	/// Scroll bar element.
	/// </summary>
	internal class ScrollBar : StackPanel
	{
		/// <summary>
		/// The numeric values double as child indices: StepForButton casts IndexOf(part) to this
		/// enum, so the order of children added in the constructor must match.
		/// </summary>
		internal enum ScrollAction
		{
			/// <summary>
			/// No element.
			/// </summary>
			None = -1,

			/// <summary>
			/// Decrease button.
			/// </summary>
			SmallDecrease = 0,

			/// <summary>
			/// Decrease track.
			/// </summary>
			LargeDecrease = 1,

			/// <summary>
			/// Scrolling thumb.
			/// </summary>
			Drag = 2,

			/// <summary>
			/// Increase track.
			/// </summary>
			LargeIncrease = 3,

			/// <summary>
			/// Increase button.
			/// </summary>
			SmallIncrease = 4,
		}

		/// <summary>
		/// Minimum range value.
		/// </summary>
		private int minimum;

		/// <summary>
		/// Maximum range value.
		/// </summary>
		private int maximum;

		/// <summary>
		/// Current value.
		/// </summary>
		private int value;

		/// <summary>
		/// Small change value.
		/// </summary>
		private int smallChange;

		/// <summary>
		/// Large change value.
		/// </summary>
		private int largeChange;

		/// <summary>
		/// Last laid out length.
		/// </summary>
		private int lastLength;

		/// <summary>
		/// Thumb space.
		/// </summary>
		private int thumbSpace;

		/// <summary>
		/// Track space.
		/// </summary>
		private int trackRange;

		/// <summary>
		/// Value indicating whether the thumb size is changed dynamically based on the range value.
		/// </summary>
		private bool proportionalThumb;

		/// <summary>
		/// To track mouse screen position while dragging.
		/// </summary>
		private System.Drawing.Point dragStart;

		/// <summary>
		/// To track value while dragging.
		/// </summary>
		private int dragValue;

		/// <summary>
		/// Value indicating whether value changes are animated.
		/// </summary>
		private bool animated;

		/// <summary>
		/// Keeps the length of the arrow buttons.
		/// </summary>
		private int buttonSize = -1;

		/// <summary>
		/// To track the part being operated.
		/// </summary>
		private ScrollAction currentAction = ScrollAction.None;

		/// <summary>
		/// Value changed event handler.
		/// </summary>
		private EventHandler valueChanged;

		/// <summary>
		/// Scroll event handler.
		/// </summary>
		private EventHandler scroll;

		/// <summary>
		/// Initializes a new instance of the scroll bar class.
		/// </summary>
		/// <param name="parent">Parent element.</param>
		/// <param name="horizontal">Value indicating whether the element is horizontal.</param>
		public ScrollBar(Context parent, bool horizontal) : base(parent)
		{
			this.Orientation(horizontal ? System.Windows.Forms.Orientation.Horizontal : System.Windows.Forms.Orientation.Vertical);
			this.maximum = 100;
			// A negative change means "derive from the laid-out length" in StepForButton.
			this.smallChange = this.largeChange = -1;
			this.proportionalThumb = true;

			// Create the parts of the scroll bar.
			this.Children().Add(new ArrowButton());
			// Children are positional: index 0 and 4 are arrow buttons, 1 and 3 tracks, 2 the
			// thumb; the accessors and ComputeLengths rely on this order.
			this.Children().Add(new TrackButton());
			this.Children().Add(new Thumb2());
			this.Children().Add(new TrackButton());
			this.Children().Add(new ArrowButton());

			// Release the fixed size of each part.
			foreach (VisualElement mi in this.Children())
			{
				// Sizes are assigned by Paint through SetBounds, so the parts must not keep fixed
				// sizes of their own.
				mi.SetState(VisualElement.ElementState.WidthFixed | VisualElement.ElementState.HeightFixed, false);
			}
		}

		/// <summary>
		/// Initializes a new instance of the scroll bar class with the specified parent element.
		/// </summary>
		/// <param name="parent">Parent element.</param>
		public ScrollBar(Context parent) : this(parent, false)
		{
		}

		/// <summary>
		/// Initializes a new instance of the scroll bar class with the specified value indicating whether the element is horizontal.
		/// </summary>
		/// <param name="horizontal">Value indicating whether the element is horizontal.</param>
		public ScrollBar(bool horizontal) : this(null, horizontal)
		{
		}

		/// <summary>
		/// Initializes a new instance of the scroll bar class.
		/// </summary>
		public ScrollBar() : this(null, false)
		{
		}

		/// <summary>
		/// Gets the minimum range value of the scroll bar.
		/// </summary>
		public int Minimum()
		{
			return this.minimum;
		}

		/// <summary>
		/// Sets the minimum range value of the scroll bar.
		/// </summary>
		public void Minimum(int newValue)
		{
			// Minimum range value cannot be larger than the maximum range value.
			newValue = Math.Min(this.maximum, newValue);

			// Verify whether the value being set is the current value.
			if (newValue != this.minimum)
			{
				// Set minimum range value.
				this.minimum = newValue;

				// Layout becomes invalid.
				this.RequestLayout();

				// Update.
				this.Invalidate();

				// Verify whether the current value is out of the range.
				this.Value(Math.Max(this.Value(), this.Minimum()));
			}
		}

		/// <summary>
		/// Gets the maximum range value of the scroll bar.
		/// </summary>
		public int Maximum()
		{
			return this.maximum;
		}

		/// <summary>
		/// Sets the maximum range value of the scroll bar.
		/// </summary>
		public void Maximum(int newValue)
		{
			// Maximum range value cannot be smaller than the minimum range value.
			newValue = Math.Max(this.minimum, newValue);

			// Verify whether the value being set is the current value.
			if (newValue != this.maximum)
			{
				// Set maximum range value.
				this.maximum = newValue;

				// Layout becomes invalid.
				this.RequestLayout();

				// Update.
				this.Invalidate();

				// Verify whether the current value is out of the range.
				this.Value(Math.Min(this.Value(), this.Maximum()));
			}
		}

		/// <summary>
		/// Gets the current value of the scroll bar.
		/// </summary>
		public int Value()
		{
			return this.value;
		}

		/// <summary>
		/// Sets the current value of the scroll bar.
		/// </summary>
		public void Value(int newValue)
		{
			// The current value is in the range.
			newValue = Math.Min(this.maximum, Math.Max(this.minimum, newValue));

			// Verify whether the value being set is the current value.
			if (newValue != this.value)
			{
				// Set the current value.
				this.value = newValue;

				// Layout becomes invalid.
				this.RequestLayout();

				// Redraw.
				this.Invalidate();

				// Raise the value changed notification.
				this.OnValueChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets the small change value when clicking the scroll bar.
		/// </summary>
		public int SmallChange()
		{
			return this.smallChange;
		}

		/// <summary>
		/// Sets the small change value when clicking the scroll bar.
		/// </summary>
		public void SmallChange(int newValue)
		{
			this.smallChange = newValue;
		}

		/// <summary>
		/// Gets the large change value when clicking the scroll bar.
		/// </summary>
		public int LargeChange()
		{
			return this.largeChange;
		}

		/// <summary>
		/// Sets the large change value when clicking the scroll bar.
		/// </summary>
		public void LargeChange(int newValue)
		{
			this.largeChange = newValue;
		}

		/// <summary>
		/// Gets a value indicating whether the thumb size is changed dynamically based on the range value of the scroll bar.
		/// </summary>
		public bool ProportionalThumb()
		{
			return this.proportionalThumb;
		}

		/// <summary>
		/// Sets a value indicating whether the thumb size is changed dynamically based on the range value of the scroll bar.
		/// </summary>
		public void ProportionalThumb(bool newValue)
		{
			// Verify whether the value being set is the current value.
			if (newValue != this.proportionalThumb)
			{
				// Set the thumb sizing mode.
				this.proportionalThumb = newValue;

				// Layout becomes invalid.
				this.RequestLayout();

				// Update.
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets the decrease button.
		/// </summary>
		public ArrowButton DecreaseButton()
		{
			// Return.
			return this.Children().GetAt(0) as ArrowButton;
		}

		/// <summary>
		/// Gets the decrease track.
		/// </summary>
		public TrackButton DecreaseTrack()
		{
			// Return.
			return this.Children().GetAt(1) as TrackButton;
		}

		/// <summary>
		/// Gets the scroll box.
		/// </summary>
		public Thumb2 Thumb()
		{
			// Return.
			return this.Children().GetAt(2) as Thumb2;
		}

		/// <summary>
		/// Gets the increase track.
		/// </summary>
		public TrackButton IncreaseTrack()
		{
			// Return.
			return this.Children().GetAt(3) as TrackButton;
		}

		/// <summary>
		/// Gets the increase button.
		/// </summary>
		public ArrowButton IncreaseButton()
		{
			// Return.
			return this.Children().GetAt(4) as ArrowButton;
		}

		/// <summary>
		/// Gets the length of the arrow buttons.
		/// </summary>
		public int FocusedIndex()
		{
			return this.buttonSize;
		}

		/// <summary>
		/// Sets the length of the arrow buttons.
		/// </summary>
		public void FocusedIndex(int newValue)
		{
			// Verify whether the value being set is the current value.
			if (this.buttonSize != newValue)
			{
				// Change the length.
				this.buttonSize = newValue;

				// Layout becomes invalid.
				this.RequestLayout();
			}
		}

		/// <summary>
		/// Gets a value indicating whether value changes of the scroll bar are animated.
		/// </summary>
		public bool Animated()
		{
			// Return.
			return this.animated;
		}

		/// <summary>
		/// Sets a value indicating whether value changes of the scroll bar are animated.
		/// </summary>
		public void IsOwnProcessForeground(bool newValue)
		{
			// Set.
			this.animated = newValue;
		}

		/// <summary>
		/// Adds a handler that is called when the value changes.
		/// </summary>
		public void AddValueChanged(EventHandler value)
		{
			EventHandler @event = this.valueChanged;
			EventHandler event2;

			// Lock-free add: retry until no other thread replaced the delegate between the read
			// and the exchange.
			do
			{
				event2 = @event;
				EventHandler value2 = (EventHandler)System.Delegate.Combine(event2, value);
				@event = System.Threading.Interlocked.CompareExchange(ref this.valueChanged, value2, event2);
			} while ((object)@event != (object)event2);
		}

		/// <summary>
		/// Removes a handler that is called when the value changes.
		/// </summary>
		public void RemoveValueChanged(EventHandler value)
		{
			EventHandler @event = this.valueChanged;
			EventHandler event2;

			// Same compare-and-swap loop as for adding, so a concurrent add is not lost.
			do
			{
				event2 = @event;
				EventHandler value2 = (EventHandler)Delegate.Remove(event2, value);
				@event = System.Threading.Interlocked.CompareExchange(ref this.valueChanged, value2, event2);
			} while ((object)@event != (object)event2);
		}

		/// <summary>
		/// Raises the value changed notification.
		/// </summary>
		protected void OnValueChanged(EventArgs e)
		{
			// Verify whether a handler is attached.
			if (this.valueChanged != null)
			{
				// Call event handler.
				this.valueChanged(this, e);
			}
		}

		/// <summary>
		/// Adds a handler that is called when the element scrolls.
		/// </summary>
		public void AddScroll(EventHandler value)
		{
			EventHandler @event = this.scroll;
			EventHandler event2;

			do
			{
				event2 = @event;
				EventHandler value2 = (EventHandler)System.Delegate.Combine(event2, value);
				@event = System.Threading.Interlocked.CompareExchange(ref this.scroll, value2, event2);
			} while ((object)@event != (object)event2);
		}

		/// <summary>
		/// Removes a handler that is called when the element scrolls.
		/// </summary>
		public void RemoveScroll(EventHandler value)
		{
			EventHandler @event = this.scroll;
			EventHandler event2;

			do
			{
				event2 = @event;
				EventHandler value2 = (EventHandler)System.Delegate.Remove(event2, value);
				@event = System.Threading.Interlocked.CompareExchange(ref this.scroll, value2, event2);
			} while ((object)@event != (object)event2);
		}

		/// <summary>
		/// Raises the scroll notification.
		/// </summary>
		protected void OnScroll(EventArgs e)
		{
			if (this.scroll != null)
			{
				// Call event handler.
				this.scroll(this, e);
			}
		}

		/// <summary>
		/// Lays out the parts of the scroll bar.
		/// </summary>
		public override void Paint(System.Drawing.Graphics graphics)
		{
			if (this.IsLayoutPending())
			{
				bool horizontal = this.Orientation() == System.Windows.Forms.Orientation.Horizontal;
				// The system scroll bar thickness is the default button length and bar thickness
				// before scaling by the context.
				int min = horizontal ? SystemInformation.HorizontalScrollBarHeight : SystemInformation.VerticalScrollBarWidth;
				Rectangle rect = new Rectangle(0, 0, min, min);
				rect = this.ResolvedContext().a(rect);

				if (horizontal)
				{
					this.ApplySize(100, rect.Height);
					rect = this.ClippedBounds();
					int[] arr = this.ComputeLengths(rect.Width, min);
					// Parts are placed end to end in child order, each starting where the previous
					// one ended.
					for (int i = 0; i < 5; i++)
					{
						rect.Width = arr[i];
						this.Children().GetAt(i).SetBounds(rect);
						rect.X = rect.Right;
					}
				}
				else
				{
					this.ApplySize(rect.Width, 100);
					rect = this.ClippedBounds();
					int[] arr = this.ComputeLengths(rect.Height, min);
					for (int i = 0; i < 5; i++)
					{
						rect.Height = arr[i];
						this.Children().GetAt(i).SetBounds(rect);
						rect.Y = rect.Bottom;
					}
				}

				// Children are laid out only after their bounds were set above.
				foreach (VisualElement mi in this.Children())
				{
					if (mi.IsLayoutPending())
					{
						mi.Paint(graphics);
					}
				}

				// Layout is valid again.
				this.SetLayoutDirty(false);
			}
		}

		/// <summary>
		/// Changes a state.
		/// </summary>
		protected override void OnStateChanged(VisualElement.ElementState state)
		{
			base.OnStateChanged(state);
			// The scroll notification fires only when the hovered flag actually flips.
			if (this.IsHovered() ^ ((state & VisualElement.ElementState.Hovered) == VisualElement.ElementState.Hovered))
			{
				this.OnScroll(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Operates with the buttons and tracks.
		/// </summary>
		internal void StepForButton(VisualElement part)
		{
			// Set representative values.
			int num = (this.largeChange >= 0) ? this.largeChange : this.lastLength;
			// Without explicit values, a page is the last laid-out length and a line is a tenth of
			// it, at least 1; for example a length of 250 gives a page of 250 and a line of 25.
			int num2 = (this.smallChange >= 0) ? this.smallChange : Math.Max(1, num / 10);

			// A click was started.
			this.currentAction = (ScrollAction)this.Children().IndexOf(part);
			// The finally block resets the action even if a value-changed handler throws.
			try
			{
				switch (this.currentAction)
				{
				case ScrollAction.SmallDecrease:
					this.ScrollTo(this.Value() - num2);
					break;
				case ScrollAction.LargeDecrease:
					this.ScrollTo(this.Value() - num);
					break;
				case ScrollAction.LargeIncrease:
					this.ScrollTo(this.Value() + num);
					break;
				case ScrollAction.SmallIncrease:
					this.ScrollTo(this.Value() + num2);
					break;
				}
			}
			finally
			{
				// A click was ended.
				this.currentAction = ScrollAction.None;
			}
		}

		/// <summary>
		/// Changes a thumb location.
		/// </summary>
		internal void ScrollTo(int target)
		{
			if (this.Animated() == true)
			{
				int startPos = this.Value();
				int endPos = target;
				// Nineteen intermediate steps at t = 0.05 to 0.95; the eased factor 1.5*(2t^2 -
				// 4/3 t^3) reaches 1 only at t = 1, so the final Value(target) below is still
				// needed.
				for (float rate = 0.05f; rate < 1.0f; rate += 0.05f)
				{
					// [1.5 *(2t^2-(4/3)t^3)]
					float scaleSmoothly = 1.5f * ((2.0f * rate * rate) - ((4.0f / 3.0f) * rate * rate * rate));
					// Example: from 0 to 100 at t = 0.5 the factor is 1.5*(0.5 - 0.1667) = 0.5,
					// giving 50.
					int calcValue = (int)(startPos + ((endPos - startPos) * scaleSmoothly));
					if (calcValue != this.Value())
					{
						this.Value(calcValue);

						// Redraw when there is a changed value.
						this.HostControl().Update();
					}
				}
			}

			// Setting value.
			this.Value(target);
		}

		/// <summary>
		/// Operates with thumb dragging when the mouse button is down.
		/// </summary>
		internal void BeginDrag()
		{
			// To track screen mouse location and value.
			this.dragStart = Control.MousePosition;
			this.dragValue = this.Value();
		}

		/// <summary>
		/// Operates with thumb dragging when the mouse is moving.
		/// </summary>
		internal void DragThumb()
		{
			Point screen = Control.MousePosition;
			// Only movement along the bar's axis counts, measured from the position recorded in
			// BeginDrag.
			int offset = this.Orientation() == System.Windows.Forms.Orientation.Horizontal ? screen.X - this.dragStart.X : screen.Y - this.dragStart.Y;
			this.currentAction = ScrollAction.Drag;
			try
			{
				// Pixel offset is scaled from thumb space to value range; with trackRange 200 and
				// thumbSpace 100, a 10 pixel drag moves the value by 20.
				this.Value(this.dragValue + (int)((float)(offset * this.trackRange) / this.thumbSpace));
			}
			finally
			{
				this.currentAction = ScrollAction.None;
			}
		}

		/// <summary>
		/// Operates with thumb dragging when the mouse button is up.
		/// </summary>
		internal void EndDrag()
		{
		}

		/// <summary>
		/// Draws an arrow button.
		/// </summary>
		internal void PaintButton(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds, ArrowButton button)
		{
			if (System.Windows.Forms.Application.RenderWithVisualStyles)
			{
				// The arrow-button state enum lists four states per direction in the same order as
				// ScrollBarState, so adding this offset to the Normal entry of a direction picks
				// the matching state.
				int offset = (int)this.GetScrollBarState(button) - (int)ScrollBarState.Normal;
				ScrollBarArrowButtonState first;
				if (this.Orientation() == System.Windows.Forms.Orientation.Horizontal)
				{
					if (button == this.DecreaseButton())
					{
						first = ScrollBarArrowButtonState.LeftNormal;
					}
					else
					{
						first = ScrollBarArrowButtonState.RightNormal;
					}
				}
				else if (button == this.DecreaseButton())
				{
					first = ScrollBarArrowButtonState.UpNormal;
				}
				else
				{
					first = ScrollBarArrowButtonState.DownNormal;
				}
				System.Windows.Forms.ScrollBarRenderer.DrawArrowButton(graphics, bounds, (ScrollBarArrowButtonState)((int)first + offset));
				return;
			}
			else
			{
				ScrollButton button2;
				if (this.Orientation() == System.Windows.Forms.Orientation.Horizontal)
				{
					if (button == this.DecreaseButton())
					{
						button2 = ScrollButton.Left;
					}
					else
					{
						button2 = ScrollButton.Right;
					}
				}
				else if (button == this.DecreaseButton())
				{
					button2 = ScrollButton.Up;
				}
				else
				{
					button2 = ScrollButton.Down;
				}
				ControlPaint.DrawScrollButton(graphics, bounds, button2, button.IsEffectivelyEnabled() ? (button.IsPressed() ? ButtonState.Pushed : ButtonState.Normal) : ButtonState.Inactive);
				return;
			}
		}

		/// <summary>
		/// Draws a track.
		/// </summary>
		internal void PaintTrack(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds, TrackButton track)
		{
			if (System.Windows.Forms.Application.RenderWithVisualStyles)
			{
				System.Windows.Forms.VisualStyles.ScrollBarState state = this.GetScrollBarState(track);
				if (this.Orientation() == System.Windows.Forms.Orientation.Horizontal)
				{
					if (track == this.DecreaseTrack())
					{
						System.Windows.Forms.ScrollBarRenderer.DrawLeftHorizontalTrack(graphics, bounds, state);
						return;
					}
					else
					{
						System.Windows.Forms.ScrollBarRenderer.DrawRightHorizontalTrack(graphics, bounds, state);
						return;
					}
				}
				else
				{
					if (track == this.DecreaseTrack())
					{
						System.Windows.Forms.ScrollBarRenderer.DrawUpperVerticalTrack(graphics, bounds, state);
						return;
					}
					else
					{
						System.Windows.Forms.ScrollBarRenderer.DrawLowerVerticalTrack(graphics, bounds, state);
						return;
					}
				}
			}
			else
			{
				graphics.FillRectangle(track.IsPressed() ? System.Drawing.SystemBrushes.ControlDark : System.Drawing.SystemBrushes.Control, bounds);
				return;
			}
		}

		/// <summary>
		/// Draws the thumb.
		/// </summary>
		internal void PaintThumb(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds, Thumb2 thumb)
		{
			if (Application.RenderWithVisualStyles)
			{
				System.Windows.Forms.VisualStyles.ScrollBarState state = this.GetScrollBarState(thumb);
				if (this.Orientation() == System.Windows.Forms.Orientation.Horizontal)
				{
					// Thumbs of 4 pixels or less are not drawn, and the grip only appears above 9
					// pixels.
					if (bounds.Width > 4)
					{
						ScrollBarRenderer.DrawHorizontalThumb(graphics, bounds, state);
						if (bounds.Width > 9)
						{
							ScrollBarRenderer.DrawHorizontalThumbGrip(graphics, bounds, state);
						}
					}
				}
				else if (bounds.Height > 4)
				{
					ScrollBarRenderer.DrawVerticalThumb(graphics, bounds, state);
					if (bounds.Height > 9)
					{
						ScrollBarRenderer.DrawVerticalThumbGrip(graphics, bounds, state);
					}
				}
			}
			else
			{
				ControlPaint.DrawButton(graphics, bounds, ButtonState.Normal);
			}
		}

		/// <summary>
		/// Computes the lengths of the parts.
		/// </summary>
		/// <param name="size">Length.</param>
		/// <param name="min">Minimum size.</param>
		private int[] ComputeLengths(int size, int min)
		{
			// Use the fixed button length if set.
			if (this.FocusedIndex() > 0)
			{
				min = this.FocusedIndex();
			}

			// Verify whether there is room for both buttons.
			if (size < 2 * min)
			{
				// When the bar is too short for two full buttons, each gets half the length.
				min = size / 2;
			}

			this.lastLength = size;
			int num = min;
			if (!this.IsEnabled())
			{
				num = 0;
			}
			else if (this.proportionalThumb)
			{
				// The thumb size is variable.
				this.trackRange = this.maximum - this.minimum + this.lastLength;
				this.thumbSpace = size - 2 * min;
				num = this.thumbSpace * this.lastLength / this.trackRange;
				int num2 = (this.Orientation() == System.Windows.Forms.Orientation.Horizontal) ? SystemInformation.HorizontalScrollBarThumbWidth : SystemInformation.VerticalScrollBarThumbHeight;
				if (num < num2)
				{
					// The thumb is grown to the system minimum but never beyond the space between
					// the buttons; under 4 pixels it is dropped entirely.
					num = Math.Min(num2, this.thumbSpace);
					if (num < 4)
					{
						num = 0;
					}
				}
			}
			else
			{
				// The thumb size is constant.
				this.trackRange = this.maximum - this.minimum;
				if (this.Thumb().Context() != null)
				{
					Image image = this.Thumb().Context().h();
					if (image != null)
					{
						// A fixed thumb takes the length of its image along the bar's axis, or the
						// button length if no image is set.
						num = ((this.Orientation() == System.Windows.Forms.Orientation.Horizontal) ? image.Width : image.Height);
					}
				}
				this.thumbSpace = size - 2 * min - num;
			}

			// Calculate.
			int[] result = new int[5];
			result[0] = (result[4] = min);
			result[2] = num;
			int num3 = size - 2 * min - num;
			// The decrease track grows with the value's position in the range; Math.Max(1, ...)
			// avoids division by zero when minimum equals maximum.
			result[1] = num3 * (this.value - this.minimum) / Math.Max(1, this.maximum - this.minimum);
			result[3] = num3 - result[1];

			// Verify whether there is a remaining space.
			int surplusSize = 0;
			for (int j = 0; j < 5; j++)
			{
				surplusSize += result[j];
			}
			// Integer division may leave pixels unassigned; they are added to the increase track
			// so the parts fill the whole length.
			result[3] += size - surplusSize;

			// Return.
			return result;
		}

		/// <summary>
		/// Examines the drawing state of a part.
		/// </summary>
		private ScrollBarState GetScrollBarState(VisualElement element)
		{
			if (element.IsPressed())
			{
				return ScrollBarState.Pressed;
			}
			else if (element.IsHovered())
			{
				return ScrollBarState.Hot;
			}
			else if (!element.IsEffectivelyEnabled())
			{
				return ScrollBarState.Disabled;
			}
			else
			{
				return ScrollBarState.Normal;
			}
		}

		/// <summary>
		/// Arrow button of the scroll bar.
		/// </summary>
		public class ArrowButton : RepeatButton
		{
			/// <summary>
			/// Initializes a new instance of the arrow button class.
			/// </summary>
			public ArrowButton()
			{
				// Interval.
				this.Interval(50);
			}

			/// <summary>
			/// Renders elements directly on the Graphics object.
			/// </summary>
			public override void PaintRegion(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds)
			{
				if (this.Context() != null)
				{
					base.PaintRegion(graphics, bounds);
				}
				else
				{
					// Draw controls.
					ScrollBar bar = this.Parent() as ScrollBar;
					bar.PaintButton(graphics, bounds, this);
				}
			}

			/// <summary>
			/// Changes a state.
			/// </summary>
			protected override void OnStateChanged(VisualElement.ElementState state)
			{
				base.OnStateChanged(state);
				this.Invalidate();
			}

			/// <summary>
			/// Event handler.
			/// </summary>
			protected override void OnActivated()
			{
				ScrollBar bar = this.Parent() as ScrollBar;
				bar.StepForButton(this);
				base.OnActivated();
			}
		}

		/// <summary>
		/// Track of the scroll bar.
		/// </summary>
		public class TrackButton : RepeatButton
		{
			/// <summary>
			/// Initializes a new instance of the track class.
			/// </summary>
			public TrackButton()
			{
			}

			/// <summary>
			/// Renders elements directly on the Graphics object.
			/// </summary>
			public override void PaintRegion(Graphics graphics, Rectangle bounds)
			{
				if (this.Context() != null)
				{
					base.PaintRegion(graphics, bounds);
				}
				else
				{
					// Draw controls.
					ScrollBar bar = this.Parent() as ScrollBar;
					bar.PaintTrack(graphics, bounds, this);
				}
			}

			/// <summary>
			/// Changes a state.
			/// </summary>
			protected override void OnStateChanged(VisualElement.ElementState state)
			{
				base.OnStateChanged(state);
				this.Invalidate();
			}

			/// <summary>
			/// Event handler.
			/// </summary>
			protected override void OnActivated()
			{
				// Scroll bar of the parent element.
				ScrollBar bar = this.Parent() as ScrollBar;

				// Whether the scroll bar is horizontal.
				bool horizontal = bar.Orientation() == System.Windows.Forms.Orientation.Horizontal;

				// Screen mouse location.
				Point point = Control.MousePosition;

				// Host control of the element.
				Control co = this.HostControl();
				if (co is XView)
				{
					XView re = co as XView;

					// Mouse location in the host control.
					point = co.PointToClient(point);

					// Stop once the track has scrolled up to the thumb.
					Rectangle thumbRect = re.d(bar.Thumb());

					int index = bar.Children().IndexOf(this);
					if (index == (int)ScrollAction.LargeDecrease)
					{
						// Track repeats stop once the thumb reaches the mouse pointer, so holding
						// the track does not overshoot.
						if (horizontal && point.X >= thumbRect.Left || (!horizontal && point.Y >= thumbRect.Top))
						{
							return;
						}
					}
					else if (index == (int)ScrollAction.LargeIncrease)
					{
						if (horizontal && point.X < thumbRect.Right || (!horizontal && point.Y < thumbRect.Bottom))
						{
							return;
						}
					}

					// Execute the base event.
					bar.StepForButton(this);
					base.OnActivated();
				}
			}
		}

		/// <summary>
		/// Scroll box of the scroll bar.
		/// </summary>
		public class Thumb2 : ImageElement
		{
			/// <summary>
			/// Initializes a new instance of the thumb class.
			/// </summary>
			public Thumb2()
			{
				this.SetSelectable(true);
			}

			/// <summary>
			/// Event handler.
			/// </summary>
			public override void OnMouseDown(MouseEventArgs e)
			{
				// Verifies whether the left mouse button went down.
				if (e.Button == MouseButtons.Left)
				{
					ScrollBar bar = this.Parent() as ScrollBar;
					bar.BeginDrag();
				}
				base.OnMouseDown(e);
			}

			/// <summary>
			/// Event handler.
			/// </summary>
			public override void OnMouseUp(MouseEventArgs e)
			{
				// Verifies whether the left mouse button went up.
				if (e.Button == MouseButtons.Left)
				{
					ScrollBar bar = this.Parent() as ScrollBar;
					bar.EndDrag();
				}
				base.OnMouseUp(e);
			}

			/// <summary>
			/// Event handler.
			/// </summary>
			public override void OnMouseMove(EventArgs e)
			{
				// Verifies whether the thumb is being dragged with the left mouse button.
				if ((Control.MouseButtons & MouseButtons.Left) != 0)
				{
					ScrollBar bar = this.Parent() as ScrollBar;
					// The drag position is applied from the left-button check in the move
					// handler, using the start recorded on mouse down.
					bar.DragThumb();
				}
				base.OnMouseMove(e);
			}

			/// <summary>
			/// Renders elements directly on the Graphics object.
			/// </summary>
			public override void PaintRegion(Graphics graphics, Rectangle bounds)
			{
				if (this.Context() != null)
				{
					base.PaintRegion(graphics, bounds);
				}
				else
				{
					// Draw controls.
					ScrollBar bar = this.Parent() as ScrollBar;
					bar.PaintThumb(graphics, bounds, this);
				}
			}

			/// <summary>
			/// Changes a state.
			/// </summary>
			protected override void OnStateChanged(VisualElement.ElementState state)
			{
				base.OnStateChanged(state);
				this.Invalidate();
			}
		}
	}
}
