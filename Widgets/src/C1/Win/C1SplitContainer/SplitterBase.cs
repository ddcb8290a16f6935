/*
 * Provides the shared drag handling for the bars between panels. Mouse down asks the subclass
 * whether a drag may start and then calls BeginDrag. Moves and left clicks forward to DragTo; a
 * left button release, or a click with another button, ends the drag. When the panel does not
 * resize while dragging, a coloured overlay window stands in for the bar. Its screen bounds are
 * moved through SetBoundsX and SetBoundsY until EndDrag disposes it.
 */
using System.Drawing;
using System.Windows.Forms;
using Widgets.Framework;

namespace C1.Win.C1SplitContainer
{
	internal abstract class SplitterBase : HorizontalStackPanel
	{
		/// <summary>
		/// Screen rectangle of the overlay; meaningful only while an overlay exists.
		/// </summary>
		private Rectangle overlayBounds;
		private C1SplitterPanel panel;
		private LayeredOverlay overlay;
		private bool dragging;

		internal abstract void ApplyStyle(DefaultColors sp);

		protected abstract void DragTo(Point location);

		protected abstract bool CanStartDrag();

		internal SplitterBase(C1SplitterPanel panel)
		{
			this.panel = panel;
			base.SetSelectable(true);
		}

		internal C1SplitterPanel OwnerPanel
		{
			get { return this.panel; }
		}

		protected C1SplitContainer GetSplitContainer()
		{
			return this.panel.SplitContainer;
		}

		internal bool IsDragging
		{
			get { return this.dragging; }
		}

		internal int GetBoundsX()
		{
			return this.overlayBounds.X;
		}

		internal void SetBoundsX(int x)
		{
			// Does nothing when there is no overlay (live resizing) or the position is unchanged.
			if (this.overlay != null && this.overlayBounds.X != x)
			{
				this.overlayBounds.X = x;
				this.overlay.Bounds = this.overlayBounds;
			}
		}

		internal int GetBoundsY()
		{
			return this.overlayBounds.Y;
		}

		internal void SetBoundsY(int y)
		{
			if (this.overlay != null && this.overlayBounds.Y != y)
			{
				this.overlayBounds.Y = y;
				this.overlay.Bounds = this.overlayBounds;
			}
		}

		public override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left && this.CanStartDrag())
			{
				this.BeginDrag(e.Location);
			}
		}

		public override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (this.dragging)
			{
				if (e.Button != MouseButtons.Left)
				{
					this.EndDrag(e.Location);
					return;
				}
				this.DragTo(e.Location);
			}
		}

		public override void OnMouseMove(System.EventArgs e)
		{
			base.OnMouseMove(e);
			// The move event carries no position, so the current cursor position is converted to
			// container client coordinates, the form DragTo takes.
			if (this.dragging && Control.MouseButtons == MouseButtons.Left)
			{
				this.DragTo(this.GetSplitContainer().PointToClient(Control.MousePosition));
			}
		}

		public override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (this.dragging && e.Button == MouseButtons.Left)
			{
				this.EndDrag(e.Location);
			}
		}

		protected virtual void BeginDrag(Point location)
		{
			this.dragging = true;
			if (!this.panel.ResizeWhileDragging)
			{
				C1SplitContainer c1SplitContainer = this.GetSplitContainer();
				// Element bounds are converted to screen coordinates before the overlay is created
				// with the container's moving colour and opacity.
				this.overlayBounds = c1SplitContainer.GetElementBounds(this);
				this.overlayBounds = c1SplitContainer.RectangleToScreen(this.overlayBounds);
				this.overlay = new LayeredOverlay(c1SplitContainer.SplitterMovingColor, c1SplitContainer.SplitterMovingOpacity);
				this.overlay.Bounds = this.overlayBounds;
				this.overlay.Parent = c1SplitContainer;
				this.overlay.Visible = true;
			}
		}

		protected virtual void EndDrag(Point location)
		{
			if (this.overlay != null)
			{
				this.overlay.Dispose();
				this.overlay = null;
			}
			this.dragging = false;
		}

		public override void PaintSelf(Graphics g, Rectangle rect)
		{
			base.PaintSelf(g, rect);
			var clip = g.Clip;
			// The clip is narrowed while the panel's DrawSplitter handler paints and restored
			// afterwards, so the handler's drawing stays within the bar.
			g.IntersectClip(rect);
			panel.OnDrawSplitter(new DrawSplitterEventArgs(g, rect, panel.LeftRightDocked));
			g.Clip = clip;
		}
	}
}
