/*
 * Provides interactive elements for a custom visual element tree: a button that keeps activating
 * while held, check and radio items whose state image comes from a child cell, a host that lays a
 * WinForms control over its element, a progress bar, and scrolling containers. ScrollContainer and
 * PagerPanel find their parts by fixed child index, and both wrap a ScrollPanel whose offset is
 * never positive and is clamped to a minimum worked out during layout. ScrollContainer keeps its
 * bars and panel in step through event handlers: each bar value is the negated panel offset.
 * Layout runs inside the Paint overrides only while layout is pending, and each one ends by
 * clearing the dirty flag.
 */
#pragma warning disable 1634, 1691
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
namespace Widgets.Framework
{
	/// <summary>
	/// Activates once on a left press, then on every timer tick after the hold has lasted longer
	/// than currentDelay; with a positive Increment, hovering alone also starts repeating. The
	/// timer is created on demand and disposed on stop.
	/// </summary>
	internal class RepeatButton : ActionItem
	{

		private Timer timer;

		private int interval;

		/// <summary>
		/// Milliseconds since startTime that must pass before ticks activate; set from initialDelay
		/// on a press and from increment on hover.
		/// </summary>
		private int currentDelay;

		private int initialDelay;

		/// <summary>
		/// Zero turns hover repeating off in OnMouseEnter.
		/// </summary>
		private int increment;

		private DateTime startTime;

		public RepeatButton(BrushFactory context, params object[] args) : base(context, args)
		{
			// With these defaults a press activates at once, ticks near 150, 300 and 450 ms do
			// nothing because 450 < 500, and ticks near 600, 750 and later each activate.
			initialDelay = 500;
			interval = 150;
		}

		public RepeatButton(BrushFactory context) : this(context, null)
		{
		}

		public RepeatButton(params object[] args) : this(null, args)
		{
		}

		public RepeatButton() : this(null, null)
		{
		}

		public int Interval()
		{
			return interval;
		}

		public void Interval(int value)
		{
			// Values below 1 are clamped to 1. A running timer picks up the new interval
			// immediately.
			interval = Math.Max(1, value);
			if (timer != null)
			{
				timer.Interval = interval;
			}
		}

		public int InitialDelay()
		{
			return initialDelay;
		}

		public void InitialDelay(int value)
		{
			// Negative values become zero, so repeating starts with the first tick.
			initialDelay = Math.Max(0, value);
		}

		public int Increment()
		{
			return increment;
		}

		public void Increment(int value)
		{
			increment = Math.Max(0, value);
		}

		public override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// The first activation happens on the press itself; the timer only adds repeats.
				this.OnActivated();
				currentDelay = initialDelay;
				startTime = DateTime.UtcNow;
				this.StartTimer();
			}
			base.OnMouseDown(e);
		}

		public override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				this.StopTimer();
			}
			base.OnMouseUp(e);
		}

		public override void OnMouseEnter(EventArgs e)
		{
			if (increment > 0)
			{
				// Hover repeating needs no button, so the same tick logic runs with increment as
				// the delay.
				currentDelay = increment;
				startTime = DateTime.UtcNow;
				this.StartTimer();
			}
			base.OnMouseEnter(e);
		}

		public override void OnMouseLeave(EventArgs e)
		{
			// Leaving stops repeating even with the button still held, and StopTimer clears the
			// pressed look.
			this.StopTimer();
			base.OnMouseLeave(e);
		}

		private void OnTimerTick(object sender, EventArgs e)
		{
			// A button that became disabled or hidden while held stops firing and drops its
			// pressed state.
			if (!this.IsEffectivelyEnabled() || !this.AreAllVisible())
			{
				this.StopTimer();
				this.SetPressed(false);
			}
			else if (DateTime.UtcNow.Subtract(startTime).TotalMilliseconds > currentDelay)
			{
				// startTime is not reset, so once the delay has passed every following tick
				// activates and the repeat rate equals Interval.
				this.OnActivated();
			}
		}

		private void StartTimer()
		{
			if (timer == null)
			{
				timer = new Timer();
				timer.Tick += this.OnTimerTick;
				timer.Interval = interval;
			}
			// Turning the timer off and on restarts its countdown, so the first tick comes a full
			// interval after the press even if it was already running.
			timer.Enabled = false;
			timer.Enabled = true;
		}

		private void StopTimer()
		{
			// Every stop path (mouse up, leave, tick on a hidden button) releases the pressed look
			// here; the timer is disposed rather than paused, so the next start builds one with
			// the current interval.
			this.SetPressed(false);
			if (timer != null)
			{
				timer.Enabled = false;
				timer.Dispose();
				timer = null;
			}
		}
	}

	/// <summary>
	/// Pressed state mirrors the check state, and the check image is shown through a child cell
	/// kept at SelectedIndex whose value is recomputed from GetCurrentImage.
	/// </summary>
	internal class CheckBoxItem : ActionItem
	{

		private CheckState checkState;

		/// <summary>
		/// -1 means there is no image cell among the children.
		/// </summary>
		private int imageIndex = -1;

		public CheckBoxItem(BrushFactory context, params object[] args) : base(context, args)
		{
		}

		public CheckBoxItem(BrushFactory context) : this(context, null)
		{
		}

		public CheckBoxItem(params object[] args) : this(null, args)
		{
		}

		public CheckBoxItem() : this(null, null)
		{
		}

		internal VisualElement SelectedItem()
		{
			return (imageIndex >= 0) ? this.Children().a(imageIndex) : null;
		}

		public int SelectedIndex()
		{
			return imageIndex;
		}

		public void SelectedIndex(int value)
		{
			if (imageIndex != value)
			{
				// The old cell is removed before a new one is inserted, so at most one cell
				// exists; setting -1 removes it without adding another.
				if (imageIndex >= 0)
				{
					this.Children().RemoveAt(imageIndex);
				}
				imageIndex = value;
				if (value >= 0)
				{
					this.Children().Insert(value, new CheckBoxItem.CheckBoxItemCell());
				}
			}
		}

		public bool Checked()
		{
			// Indeterminate counts as checked here.
			return !(this.CheckState() == System.Windows.Forms.CheckState.Unchecked);
		}

		public void IsOwnProcessForeground(bool value)
		{
			// Only writes when the boolean differs, so an Indeterminate item given true stays
			// Indeterminate.
			if (value != this.Checked())
			{
				this.CheckState(value ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
			}
		}

		public CheckState CheckState()
		{
			return checkState;
		}

		public void CheckState(CheckState value)
		{
			if (value != checkState)
			{
				checkState = value;
				// UpdateCheckState, and with it the radio sibling logic, runs only on a real
				// change.
				this.UpdateCheckState();
			}
		}

		public virtual Image GetCheckImage(CheckBoxState state)
		{
			// Returns no image; subclasses supply one per state.
			return null;
		}

		protected virtual Image GetCurrentImage()
		{
			CheckBoxState state = CheckBoxState.UncheckedNormal;
			if (!this.IsEffectivelyEnabled())
			{
				state = CheckBoxState.UncheckedDisabled;
			}
			else if (this.IsHovered())
			{
				// Pressed is read from the global mouse buttons, not from this element's pressed
				// flag.
				state = (((Control.MouseButtons & MouseButtons.Left) != MouseButtons.None) ? CheckBoxState.UncheckedPressed : CheckBoxState.UncheckedHot);
			}
			if (this.Checked())
			{
				// Adds 4 to move an Unchecked member of CheckBoxState to its Checked match, e.g.
				// UncheckedHot (2) becomes CheckedHot (6); Indeterminate uses the checked images.
				state += 4;
			}
			return this.GetCheckImage(state);
		}

		public override void OnCaptureLost(EventArgs e)
		{
			// Losing capture puts the pressed look back in line with the check state.
			this.SetPressed(this.Checked());
		}

		public override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			// Toggles only if the press is still active when the left button is released.
			if (this.IsPressed())
			{
				if (e.Button == MouseButtons.Left)
				{
					this.OnActivated();
				}
			}
		}

		public override void OnLostFocus(EventArgs e)
		{
			this.SetHovered(false);
		}

		public override void OnKeyDown2(System.Windows.Forms.KeyEventArgs e)
		{
			// Space toggles and Escape only clears hover; each marks the key handled so the base
			// call sees it as handled.
			if (e.KeyCode == Keys.Space && !e.Handled)
			{
				this.OnActivated();
				e.Handled = true;
			}
			if (e.KeyCode == Keys.Escape && !e.Handled)
			{
				this.SetHovered(false);
				e.Handled = true;
			}
			base.OnKeyDown2(e);
		}

		protected override void OnActivated()
		{
			bool isChecked;
			// The new value is the negation of Checked, so Indeterminate goes to Unchecked;
			// pressed is set first and UpdateCheckState sets it again from the stored state.
			this.SetPressed(isChecked = !this.Checked());
			this.IsOwnProcessForeground(isChecked);
			base.OnActivated();
		}

		protected virtual void UpdateCheckState()
		{
			// Indeterminate shows as not pressed.
			this.SetPressed(checkState == System.Windows.Forms.CheckState.Checked);
			this.InvalidateCheckImage();
		}

		protected override void OnStateChanged(VisualElement.ElementState state)
		{
			base.OnStateChanged(state);
			// Hover, enable and similar state changes alter the chosen image, so the cell is
			// redrawn.
			this.InvalidateCheckImage();
		}

		public override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseDown(e);
			this.InvalidateCheckImage();
		}

		private void InvalidateCheckImage()
		{
			if (imageIndex > -1)
			{
				this.Children().a(imageIndex).Invalidate();
			}
		}

		/// <summary>
		/// Asks its parent for the image each time its value is read; the cast requires the parent
		/// to be a CheckBoxItem.
		/// </summary>
		private class CheckBoxItemCell : ValueElement
		{

			public override object GetValue()
			{
				return ((CheckBoxItem)this.Parent()).GetCurrentImage();
			}
		}
	}

	/// <summary>
	/// Becoming checked unchecks every RadioBoxItem sibling under the same parent.
	/// </summary>
	internal class RadioBoxItem : CheckBoxItem
	{

		public RadioBoxItem(BrushFactory context, params object[] args) : base(context, args)
		{
		}

		public RadioBoxItem(BrushFactory context) : this(context, null)
		{
		}

		public RadioBoxItem(params object[] args) : this(null, args)
		{
		}

		public RadioBoxItem() : this(null, null)
		{
		}

		protected override void UpdateCheckState()
		{
			base.UpdateCheckState();
			if (this.Checked() && this.Parent() != null && this.Parent().HasChildren())
			{
				foreach (VisualElement element in this.Parent().Children())
				{
					RadioBoxItem radio;
					if ((radio = (element as RadioBoxItem)) != null)
					{
						// For this item the call is a no-op since it is already checked, and
						// siblings set to false do not reach the loop, so the update does not
						// recurse without end.
						radio.IsOwnProcessForeground(radio == this);
					}
				}
			}
		}
	}

	/// <summary>
	/// Wraps a WinForms control: each paint pushes the element's style and on-screen bounds onto
	/// the control, and the control's focus, mouse, click and text events are forwarded to the
	/// element.
	/// </summary>
	internal class ControlHostItem : VisualElement, IControlHost
	{

		private Control hostedControl;

		public ControlHostItem(BrushFactory context, Control control) : base(context)
		{
			this.HostedControl(control);
		}

		public ControlHostItem(BrushFactory context) : this(context, null)
		{
		}

		public ControlHostItem(Control control) : this(null, control)
		{
		}

		public ControlHostItem() : this(null, null)
		{
		}

		public Control HostedControl()
		{
			return hostedControl;
		}

		Control IControlHost.a()
		{
			return this.HostedControl();
		}

		public void HostedControl(Control value)
		{
			if (value != hostedControl)
			{
				if (hostedControl != null)
				{
					// The old control loses its back-reference and handlers before the new one is
					// attached, so it no longer raises events into this element.
					hostedControl.Tag = null;
					hostedControl.Enter -= this.OnControlEnter;
					hostedControl.Leave -= this.OnControlLeave;
					hostedControl.MouseEnter -= this.OnControlMouseEnter;
					hostedControl.MouseLeave -= this.OnControlMouseLeave;
					hostedControl.Click -= this.OnControlClick;
					hostedControl.DoubleClick -= this.OnControlDoubleClick;
					hostedControl.TextChanged -= this.OnControlTextChanged;
				}
				hostedControl = value;
				if (hostedControl != null)
				{
					hostedControl.Tag = this;
					hostedControl.Enter += this.OnControlEnter;
					hostedControl.Leave += this.OnControlLeave;
					hostedControl.MouseEnter += this.OnControlMouseEnter;
					hostedControl.MouseLeave += this.OnControlMouseLeave;
					hostedControl.Click += this.OnControlClick;
					hostedControl.DoubleClick += this.OnControlDoubleClick;
					hostedControl.TextChanged += this.OnControlTextChanged;
					// With a fixed size the element takes the control's size, adjusted through the
					// resolved context before it is applied.
					if (this.HasFixedSize())
					{
						Rectangle bounds = this.ClippedBounds();
						bounds.Size = hostedControl.Size;
						bounds = this.ResolvedContext().a(bounds);
						this.ApplySizeValue(bounds.Size);
					}
				}
			}
		}

		public virtual void ApplyStyle()
		{
			if (this.HostedControl() != null)
			{
				this.HostedControl().Enabled = this.IsEffectivelyEnabled();
				// Alpha is forced to 255 because most WinForms controls reject a transparent
				// BackColor.
				this.HostedControl().ForeColor = Color.FromArgb(255, BrushFactory.b(this));
				this.HostedControl().BackColor = Color.FromArgb(255, BrushFactory.a(this));
				this.HostedControl().Font = BrushFactory.d(this);
			}
		}

		public virtual void UpdateBounds()
		{
			XView xView = this.HostControl() as XView;
			Control control = this.HostedControl();
			if (control == null)
			{
				return;
			}
			// Without an XView host, or while any ancestor is hidden, the control is detached from
			// its parent window.
			if (xView == null || !this.AreAllVisible())
			{
				control.Parent = null;
				return;
			}
			Rectangle rectangle = xView.a(this, true, true);
			// Bounds under 2 px detach the control, except a focused one, which is parked
			// off-screen with zero size so it keeps focus.
			if (rectangle.Width < 2 || rectangle.Height < 2)
			{
				if (!control.ContainsFocus)
				{
					control.Parent = null;
					return;
				}
				rectangle = new Rectangle(-32000, -32000, 0, 0);
			}
			if (control.Parent != xView)
			{
				// Reading Handle creates the window handle before the control is reparented.
				IntPtr handle = control.Handle;
				if (handle != IntPtr.Zero)
				{
					control.Parent = xView;
				}
			}
			// Bounds and visibility are written only when they differ, avoiding needless relayout
			// of the control.
			if (control.Bounds != rectangle || !control.Visible)
			{
				control.Bounds = rectangle;
				control.Visible = true;
			}
		}

		void IControlHost.b()
		{
			this.UpdateBounds();
		}

		public virtual void OnTextChanged(EventArgs e)
		{
		}

		public override void PaintRegion(Graphics graphics, Rectangle bounds)
		{
			this.ApplyStyle();
			this.UpdateBounds();
			base.PaintRegion(graphics, bounds);
		}

		public override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			// The element shows as hovered when there is no control or the control holds focus;
			// the focus-loss and mouse-leave handlers keep hover while the control still has
			// focus.
			this.SetHovered((this.HostedControl() == null || this.HostedControl().ContainsFocus) ? true : false);
		}

		public override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			this.SetHovered((this.HostedControl() != null && this.HostedControl().ContainsFocus) ? true : false);
		}

		public override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			this.SetHovered((this.HostedControl() != null && this.HostedControl().ContainsFocus) ? true : false);
		}

		private void OnControlEnter(object sender, EventArgs e)
		{
			// When focus is not within the element, IsHostedInView is called instead and
			// OnGotFocus is not raised.
			if (!this.IsFocusWithin())
			{
				this.IsHostedInView();
				return;
			}
			this.OnGotFocus(e);
		}

		private void OnControlLeave(object sender, EventArgs e)
		{
			this.OnLostFocus(e);
		}

		private void OnControlMouseEnter(object sender, EventArgs e)
		{
			this.RefreshView();
		}

		private void OnControlMouseLeave(object sender, EventArgs e)
		{
			this.RefreshView();
		}

		private void OnControlClick(object sender, EventArgs e)
		{
			// A click on the control activates the element and a double-click calls OnDeactivated.
			this.OnActivated(e);
		}

		private void OnControlDoubleClick(object sender, EventArgs e)
		{
			this.OnDeactivated(e);
		}

		private void OnControlTextChanged(object sender, EventArgs e)
		{
			this.OnTextChanged(e);
		}

		private void RefreshView()
		{
			// Only an XView host is told about mouse entering or leaving the control; other hosts
			// are ignored.
			XView xView = this.HostControl() as XView;
			if (xView != null)
			{
				xView.ah();
			}
		}
	}

	/// <summary>
	/// The setters keep minimum ≤ maximum and clamp Value into that range, each change relaying out
	/// and repainting.
	/// </summary>
	internal class ProgressBarItem : VisualElement
	{

		private int currentValue;

		private int minimum;

		private int maximum;

		private BrushFactory barStyle;

		public ProgressBarItem(BrushFactory context) : base(context)
		{
			currentValue = 0;
			minimum = 0;
			maximum = 100;
			this.ApplySize(100, 18);
		}

		public ProgressBarItem() : this(null)
		{
		}

		public int Minimum()
		{
			return minimum;
		}

		public void Minimum(int value)
		{
			// A minimum above the maximum is lowered to the maximum.
			value = Math.Min(value, maximum);
			if (value != minimum)
			{
				minimum = value;
				this.RequestLayout();
				this.Invalidate();
			}
		}

		public int Maximum()
		{
			return maximum;
		}

		public void Maximum(int value)
		{
			value = Math.Max(value, minimum);
			if (value != maximum)
			{
				maximum = value;
				this.RequestLayout();
				this.Invalidate();
			}
		}

		public int Value()
		{
			return currentValue;
		}

		public void Value(int value)
		{
			// With range 0..100, 150 becomes 100 and -5 becomes 0.
			value = Math.Min(maximum, Math.Max(value, minimum));
			if (value != currentValue)
			{
				currentValue = value;
				this.RequestLayout();
				this.Invalidate();
			}
		}

		public BrushFactory Style()
		{
			return barStyle;
		}

		public void Style(BrushFactory value)
		{
			if (barStyle != value)
			{
				barStyle = value;
				this.Invalidate();
			}
		}

		public override void PaintRegion(Graphics graphics, Rectangle bounds)
		{
			// Without a context the system renderer draws the trough and the fill area is inset 2
			// px; with one, the context paints and supplies the inner bounds.
			if (this.Context() == null)
			{
				if (Application.RenderWithVisualStyles)
				{
					ProgressBarRenderer.DrawHorizontalBar(graphics, bounds);
				}
				else
				{
					ControlPaint.DrawButton(graphics, bounds, ButtonState.Pushed);
				}
				bounds.Inflate(-2, -2);
			}
			else
			{
				BrushFactory context = this.ResolvedContext();
				context.a(graphics, this, null, bounds);
				bounds = context.c(bounds);
			}
			// E.g. inner width 96 and value 25 of 0..100 give a 24 px fill.
			int width = Convert.ToInt32((float)bounds.Width * this.GetFraction());
			if (this.IsLayoutSuspended())
			{
				// When IsLayoutSuspended is true the fill grows from the right edge: in the
				// example above X moves by 72.
				bounds.X += bounds.Width - width;
			}
			bounds.Width = width;
			if (bounds.Width > 0 && bounds.Height > 0)
			{
				if (this.Style() != null)
				{
					// The style receives the same flag before it paints the fill.
					this.Style().g(this.IsLayoutSuspended());
					this.Style().a(graphics, this, null, bounds);
				}
				else if (Application.RenderWithVisualStyles)
				{
					ProgressBarRenderer.DrawHorizontalChunks(graphics, bounds);
				}
				else
				{
					graphics.FillRectangle(SystemBrushes.ControlDark, bounds);
				}
			}
		}

		protected float GetFraction()
		{
			// An empty range yields 0 instead of dividing by zero; value 30 in 10..60 gives 20 /
			// 50 = 0.4.
			return (maximum > minimum) ? ((float)(currentValue - minimum) / (float)(maximum - minimum)) : 0f;
		}
	}

	/// <summary>
	/// Shows its child shifted by a scroll offset; each axis stays between minOffset and 0.
	/// </summary>
	internal class ScrollPanel : ContainerElement
	{

		private Point offset;

		/// <summary>
		/// Most negative offset allowed: viewport size minus child size, capped at 0.
		/// </summary>
		private Point minOffset;

		private EventHandler scrolled;

		public ScrollPanel(BrushFactory context) : base(context)
		{
		}

		public ScrollPanel() : this(null)
		{
		}

		public override void Paint(Graphics graphics)
		{
			if (this.IsLayoutPending())
			{
				this.RenderChildren(graphics);
				if (this.HasFixedSize())
				{
					// With a fixed size the panel takes its first child's size as content size.
					base.ApplyContentSize(this.Child().Size());
				}
				Point point = Point.Empty;
				Rectangle bounds = this.ClippedBounds();
				Point location = bounds.Location;
				location.Offset(this.Offset());
				foreach (VisualElement child in this.Children())
				{
					child.SetLocation(location);
					// E.g. viewport height 100 and child height 250 give -150; a shorter child
					// leaves 0.
					point.X = Math.Min(point.X, bounds.Width - child.Width());
					point.Y = Math.Min(point.Y, bounds.Height - child.Height());
				}
				minOffset = point;
				// Setting the current offset again clamps it to the new minimum, e.g. after the
				// content shrank.
				this.Offset(this.Offset());
				this.SetLayoutDirty(false);
			}
		}

		public override bool OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
		{
			// Integer division means a delta under one notch scrolls nothing; one 120 notch with 3
			// lines per notch moves 30 px, Shift makes that ten times more, and a positive delta
			// moves toward the start.
			int lines = e.Delta / SystemInformation.MouseWheelScrollDelta;
			lines *= SystemInformation.MouseWheelScrollLines;
			if ((Control.ModifierKeys & Keys.Shift) != Keys.None)
			{
				lines *= 10;
			}
			Point point = this.Offset();
			if ((Control.ModifierKeys & Keys.Control) != Keys.None)
			{
				point.X += lines * 10;
			}
			else
			{
				point.Y += lines * 10;
			}
			// Returns true only when the full requested offset was applied; a move cut short by
			// clamping returns false.
			if (point != this.Offset())
			{
				this.Offset(point);
				if (point == this.Offset())
				{
					return true;
				}
			}
			return false;
		}

		public Point Offset()
		{
			return offset;
		}

		public void Offset(Point value)
		{
			// With minOffset.Y at -150, a request of -200 becomes -150 and 20 becomes 0.
			value.X = Math.Min(0, Math.Max(value.X, minOffset.X));
			value.Y = Math.Min(0, Math.Max(value.Y, minOffset.Y));
			if (value != offset)
			{
				offset = value;
				// Scrolled is raised only when the offset changes, before relayout.
				this.OnScrolled(EventArgs.Empty);
				this.Relayout(true, true);
			}
		}

		public VisualElement Child()
		{
			return (this.Children().Count <= 0) ? null : this.Children().a(0);
		}

		public void Child(VisualElement value)
		{
			// Clears all children first, so this setter leaves at most one child.
			this.Children().Clear();
			if (value != null)
			{
				this.Children().Add(value);
			}
		}

		public void ScrollIntoView(VisualElement element)
		{
			if (element != null)
			{
				Rectangle rectangle = element.GetRectIn(this);
				this.ScrollToRectangle(rectangle);
			}
		}

		/// <summary>
		/// Works out the shift that brings the rectangle inside the bounds; when it is larger, the
		/// top and left checks win. With bounds 0..100, rect 80..130 shifts by -30, while rect
		/// 80..300 shifts by -80 so its top is aligned.
		/// </summary>
		public void ScrollToRectangle(Rectangle rectangle)
		{
			Rectangle bounds = this.ClippedBounds();
			Point delta = Point.Empty;
			if (rectangle.Bottom > bounds.Bottom)
			{
				delta.Y = bounds.Bottom - rectangle.Bottom;
			}
			if (rectangle.Top + delta.Y < bounds.Top)
			{
				delta.Y = bounds.Top - rectangle.Top;
			}
			if (rectangle.Right > bounds.Right)
			{
				delta.X = bounds.Right - rectangle.Right;
			}
			if (rectangle.Left + delta.X < bounds.Left)
			{
				delta.X = bounds.Left - rectangle.Left;
			}
			if (delta != Point.Empty)
			{
				// The shift is relative, so it is added to the current offset and then clamped by
				// the setter.
				delta.Offset(this.Offset());
				this.Offset(delta);
			}
		}

		public bool ScrollVisible()
		{
			ScrollContainer container = (ScrollContainer)this.FindAncestor(typeof(ScrollContainer));
			return container != null && container.VerticalBar().Animated();
		}

		public void IsOwnProcessForeground(bool value)
		{
			ScrollContainer container = (ScrollContainer)this.FindAncestor(typeof(ScrollContainer));
			if (container != null)
			{
				ScrollBar vertical = container.VerticalBar();
				bool flag;
				// Applies the same value to both bars of the nearest ScrollContainer ancestor, or
				// does nothing if there is none.
				container.HorizontalBar().IsOwnProcessForeground(flag = value);
				vertical.IsOwnProcessForeground(flag);
			}
		}

		public void AddScrolled(EventHandler handler)
		{
			// Retries the swap until no other change replaced the delegate between reading it and
			// writing the combined one.
			EventHandler eventHandler = scrolled;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value = (EventHandler)Delegate.Combine(eventHandler2, handler);
				eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref scrolled, value, eventHandler2);
			}
			while (eventHandler != eventHandler2);
		}

		public void RemoveScrolled(EventHandler handler)
		{
			EventHandler eventHandler = scrolled;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value = (EventHandler)Delegate.Remove(eventHandler2, handler);
				eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref scrolled, value, eventHandler2);
			}
			while (eventHandler != eventHandler2);
		}

		protected void OnScrolled(EventArgs e)
		{
			if (scrolled != null)
			{
				scrolled(this, e);
			}
		}
	}

	/// <summary>
	/// Children are fixed in order (panel, vertical bar, horizontal bar) and the accessors rely on
	/// those indexes.
	/// </summary>
	internal class ScrollContainer : ContainerElement
	{

		private bool alwaysShowScrollBars;

		private ScrollBars scrollBars = ScrollBars.Both;

		private int scrollUnit = -1;

		public ScrollContainer(BrushFactory context) : base(context)
		{
			this.Children().Add(new ScrollPanel());
			this.Children().Add(new ScrollBar(false));
			this.Children().Add(new ScrollBar(true));
			// Two-way sync: panel scrolling sets bar values and bar changes set the offset; the
			// round trip ends because the offset setter raises Scrolled only on change.
			this.ContentPanel().AddScrolled(this.OnContentScrolled);
			this.VerticalBar().AddValueChanged(this.OnBarValueChanged);
			this.HorizontalBar().AddValueChanged(this.OnBarValueChanged);
		}

		public ScrollContainer() : this(null)
		{
		}

		public ScrollBars ScrollBarVisibility()
		{
			return scrollBars;
		}

		public void ScrollBarVisibility(ScrollBars value)
		{
			if (scrollBars != value)
			{
				scrollBars = value;
				this.RequestLayout();
				this.Invalidate();
			}
		}

		public bool AlwaysShowScrollBars()
		{
			return alwaysShowScrollBars;
		}

		public void IsOwnProcessForeground(bool value)
		{
			if (alwaysShowScrollBars != value)
			{
				alwaysShowScrollBars = value;
				this.RequestLayout();
				this.Invalidate();
			}
		}

		public int ScrollUnit()
		{
			return scrollUnit;
		}

		public void ScrollUnit(int value)
		{
			if (scrollUnit != value)
			{
				scrollUnit = value;
				this.RequestLayout();
			}
		}

		public ScrollPanel ContentPanel()
		{
			return this.Children().a(0) as ScrollPanel;
		}

		public VisualElement Content()
		{
			return this.ContentPanel().Child();
		}

		public void Content(VisualElement value)
		{
			this.ContentPanel().Child(value);
		}

		public ScrollBar VerticalBar()
		{
			return this.Children().a(1) as ScrollBar;
		}

		public ScrollBar HorizontalBar()
		{
			return this.Children().a(2) as ScrollBar;
		}

		public override void Paint(Graphics graphics)
		{
			if (this.IsLayoutPending())
			{
				ScrollPanel panel = this.ContentPanel();
				ScrollBar horizontal = this.HorizontalBar();
				ScrollBar vertical = this.VerticalBar();
				int unit = this.ScrollUnit();
				vertical.FocusedIndex(unit);
				horizontal.FocusedIndex(unit);
				bool flipped = this.IsLayoutSuspended();
				this.ApplySize(200, 200);
				panel.Paint(graphics);
				Size contentSize = System.Drawing.Size.Empty;
				if (this.Content() != null)
				{
					contentSize = this.Content().Size();
					// With a fixed size the container takes the content size, adjusted through the
					// resolved context.
					if (this.HasFixedSize())
					{
						Rectangle contentBounds = new Rectangle(Point.Empty, contentSize);
						contentBounds = this.ResolvedContext().a(contentBounds);
						this.ApplySizeValue(contentBounds.Size);
					}
				}
				vertical.ApplyWidth(SystemInformation.VerticalScrollBarWidth);
				horizontal.ApplyHeight(SystemInformation.HorizontalScrollBarHeight);
				Rectangle bounds = this.ClippedBounds();
				bool showVertical = false;
				if (this.scrollBars == ScrollBars.Both || this.scrollBars == ScrollBars.Vertical)
				{
					// Shown when the policy allows a vertical bar and the content is taller or
					// bars are forced.
					showVertical = (contentSize.Height > bounds.Height || this.alwaysShowScrollBars);
				}
				if (showVertical)
				{
					// When IsLayoutSuspended is true the vertical bar sits on the left, so the
					// viewport starts after it.
					if (flipped)
					{
						bounds.X += vertical.Width();
					}
					bounds.Width -= vertical.Width();
				}
				vertical.SetVisible(showVertical);
				// A forced bar with content that fits is shown but disabled.
				vertical.SetEnabled(contentSize.Height > bounds.Height);
				bool showHorizontal = false;
				if (this.scrollBars == ScrollBars.Both || this.scrollBars == ScrollBars.Horizontal)
				{
					showHorizontal = (contentSize.Width > bounds.Width || this.alwaysShowScrollBars);
				}
				if (showHorizontal)
				{
					bounds.Height -= horizontal.Height();
					// The horizontal bar's height can make the content overflow vertically: bounds
					// 200x200 with content 250x190 start without a vertical bar, but a 17 px
					// horizontal bar leaves 183 < 190, so the vertical bar is added here.
					if (!showVertical && contentSize.Height > bounds.Height && this.scrollBars == ScrollBars.Both)
					{
						if (flipped)
						{
							bounds.X += vertical.Width();
						}
						bounds.Width -= vertical.Width();
						vertical.SetVisible(true);
						vertical.SetEnabled(true);
					}
				}
				horizontal.SetVisible(showHorizontal);
				horizontal.SetEnabled(contentSize.Width > bounds.Width);
				panel.SetLocation(bounds.Location);
				panel.SetSize(bounds.Size);
				vertical.SetHeight(bounds.Height);
				if (!flipped)
				{
					vertical.SetLocation(new Point(bounds.Right, bounds.Y));
				}
				else
				{
					vertical.SetLocation(new Point(bounds.X - vertical.Width(), bounds.Y));
				}
				horizontal.SetWidth(bounds.Width);
				horizontal.SetLocation(new Point(bounds.X, bounds.Bottom));
				// Bar maximum is the overflow, e.g. content height 500 in a 183 px viewport gives
				// 317.
				vertical.Maximum(Math.Max(0, contentSize.Height - bounds.Height));
				horizontal.Maximum(Math.Max(0, contentSize.Width - bounds.Width));
				foreach (VisualElement child in this.Children())
				{
					child.Paint(graphics);
				}
				this.SetLayoutDirty(false);
			}
		}

		public override VisualElement Clone()
		{
			// The clone's panel and bars are rewired from this instance's handlers to the copy's,
			// so scrolling the copy updates the copy.
			ScrollContainer copy = (ScrollContainer)base.Clone();
			copy.ContentPanel().RemoveScrolled(this.OnContentScrolled);
			copy.VerticalBar().RemoveValueChanged(this.OnBarValueChanged);
			copy.HorizontalBar().RemoveValueChanged(this.OnBarValueChanged);
			copy.ContentPanel().AddScrolled(copy.OnContentScrolled);
			copy.VerticalBar().AddValueChanged(copy.OnBarValueChanged);
			copy.HorizontalBar().AddValueChanged(copy.OnBarValueChanged);
			return copy;
		}

		private void OnContentScrolled(object sender, EventArgs e)
		{
			Point point = this.ContentPanel().Offset();
			// Bar values are the negated offset: offset -40 shows as value 40.
			this.HorizontalBar().Value(-point.X);
			this.VerticalBar().Value(-point.Y);
		}

		private void OnBarValueChanged(object sender, EventArgs e)
		{
			this.ContentPanel().Offset(new Point(-this.HorizontalBar().Value(), -this.VerticalBar().Value()));
		}
	}

	/// <summary>
	/// Lays out a prev RepeatButton, a ScrollPanel viewport and a next RepeatButton; the buttons
	/// shift the viewport offset by ScrollStep.
	/// </summary>
	internal class PagerPanel : StackPanel
	{

		private static BrushFactory defaultButtonStyle;

		static PagerPanel()
		{
			// Built once; the same instance is passed to the buttons of every pager.
			BrushFactory style = new BrushFactory();
			style.b(new Thickness(1));
			style.a(new Thickness2(5));
			style.d(SystemColors.Control);
			style.a(Alignment.Stretch);
			style.b(Alignment.Stretch);
			style.f(style.az());
			style.at().d(SystemColors.ControlDark);
			defaultButtonStyle = style;
		}

		private int scrollStep = 5;

		private bool autoScroll = true;

		public PagerPanel(BrushFactory context) : base(context)
		{
			this.Children().Add(new RepeatButton(PagerPanel.defaultButtonStyle, new object[]
			{
				"prev"
			}));
			this.Children().Add(new ScrollPanel());
			this.Children().Add(new RepeatButton(PagerPanel.defaultButtonStyle, new object[]
			{
				"next"
			}));
			foreach (VisualElement element in this.Children())
			{
				RepeatButton button;
				if ((button = (element as RepeatButton)) != null)
				{
					button.SetFocusable(true);
					button.SetPinned(false);
					// Both buttons pass OnButtonActivated to Activated2, and the handler tells
					// them apart by comparing the sender.
					button.Activated2(this.OnButtonActivated);
				}
			}
		}

		public PagerPanel() : this(null)
		{
		}

		public override void Paint(Graphics graphics)
		{
			if (this.IsLayoutPending())
			{
				VisualElement prev = this.PrevButton();
				VisualElement next = this.NextButton();
				ScrollPanel viewport = this.Viewport();
				// The offset is saved before the layout passes, which resize the viewport, and set
				// again at the end so it is clamped to the final size.
				Point offset = viewport.Offset();
				base.Paint(graphics);
				bool visible;
				// Both buttons start disabled and visible only when AutoScroll is on; each is
				// enabled below only when scrolling its way is possible.
				next.SetVisible(visible = this.AutoScroll());
				prev.SetVisible(visible);
				next.SetEnabled(false);
				prev.SetEnabled(false);
				if (this.Orientation() == System.Windows.Forms.Orientation.Vertical)
				{
					viewport.SetHeight(this.ClippedBounds().Height);
					base.Paint(graphics);
					// A nonzero offset means content is scrolled away from the start; with
					// AutoScroll off, the viewport shrinks by the button's size and layout runs
					// again.
					if (offset.Y != 0)
					{
						prev.SetVisible(true);
						prev.SetEnabled(true);
						if (!this.AutoScroll())
						{
							viewport.SetHeight(viewport.Height() - prev.Height());
							base.Paint(graphics);
						}
					}
					// Viewport 100 and item 250 give a threshold of -150: offset 0 enables next,
					// offset -150 does not.
					if (this.CurrentItem() != null && offset.Y > viewport.Height() - this.CurrentItem().Height())
					{
						next.SetVisible(true);
						next.SetEnabled(true);
						if (!this.AutoScroll())
						{
							viewport.SetHeight(viewport.Height() - next.Height());
							base.Paint(graphics);
						}
					}
				}
				else
				{
					viewport.SetWidth(this.ClippedBounds().Width);
					base.Paint(graphics);
					if (offset.X != 0)
					{
						prev.SetVisible(true);
						prev.SetEnabled(true);
						if (!this.AutoScroll())
						{
							viewport.SetWidth(viewport.Width() - prev.Width());
							base.Paint(graphics);
						}
					}
					if (this.CurrentItem() != null && offset.X > viewport.Width() - this.CurrentItem().Width())
					{
						next.SetVisible(true);
						next.SetEnabled(true);
						if (!this.AutoScroll())
						{
							viewport.SetWidth(viewport.Width() - next.Width());
							base.Paint(graphics);
						}
					}
				}
				viewport.Offset(offset);
				viewport.Paint(graphics);
				this.SetLayoutDirty(false);
			}
		}

		private void OnButtonActivated(object sender, EventArgs e)
		{
			Point point = this.Offset();
			// Prev adds the step toward 0 and next subtracts it: with step 5 and offset -20, prev
			// gives -15 and next gives -25, then clamped.
			int step = (sender == this.PrevButton()) ? this.ScrollStep() : (-this.ScrollStep());
			if (this.Orientation() == System.Windows.Forms.Orientation.Vertical)
			{
				point.Offset(0, step);
			}
			else
			{
				point.Offset(step, 0);
			}
			this.Offset(point);
		}

		public Point Offset()
		{
			return this.Viewport().Offset();
		}

		public void Offset(Point value)
		{
			this.Viewport().Offset(value);
			// Requests layout so the button states are computed again for the new offset.
			this.RequestLayout();
		}

		public int ScrollStep()
		{
			return scrollStep;
		}

		public void ScrollStep(int value)
		{
			scrollStep = value;
		}

		public int ButtonInitialDelay()
		{
			// Getters read the prev button only; setters write both buttons so they stay alike.
			return this.PrevButton().InitialDelay();
		}

		public void ButtonInitialDelay(int value)
		{
			RepeatButton prev = this.PrevButton();
			this.NextButton().InitialDelay(value);
			prev.InitialDelay(value);
		}

		public int ButtonIncrement()
		{
			return this.PrevButton().Increment();
		}

		public void ButtonIncrement(int value)
		{
			RepeatButton prev = this.PrevButton();
			this.NextButton().Increment(value);
			prev.Increment(value);
		}

		public int ButtonInterval()
		{
			return this.PrevButton().Interval();
		}

		public void ButtonInterval(int value)
		{
			RepeatButton prev = this.PrevButton();
			this.NextButton().Interval(value);
			prev.Interval(value);
		}

		public bool AutoScroll()
		{
			return this.autoScroll;
		}

		public void IsOwnProcessForeground(bool value)
		{
			if (value != this.autoScroll)
			{
				this.autoScroll = value;
				this.RequestLayout();
			}
		}

		public RepeatButton PrevButton()
		{
			return this.Children().a(0) as RepeatButton;
		}

		public RepeatButton NextButton()
		{
			return this.Children().a(2) as RepeatButton;
		}

		public ScrollPanel Viewport()
		{
			return this.Children().a(1) as ScrollPanel;
		}

		public VisualElement CurrentItem()
		{
			return this.Viewport().Child();
		}

		public void CurrentItem(VisualElement value)
		{
			this.Viewport().Child(value);
		}

		public int ButtonSize()
		{
			VisualElement button = this.PrevButton();
			// Measures along the orientation: height when vertical, otherwise width.
			return (this.Orientation() == System.Windows.Forms.Orientation.Vertical) ? button.Height() : button.Width();
		}

		public void ButtonSize(int value)
		{
			if (this.Orientation() == System.Windows.Forms.Orientation.Vertical)
			{
				RepeatButton prev = this.PrevButton();
				this.NextButton().SetHeight(value);
				prev.SetHeight(value);
				return;
			}
			RepeatButton prevButton = this.PrevButton();
			this.NextButton().SetWidth(value);
			prevButton.SetWidth(value);
		}
	}
}
