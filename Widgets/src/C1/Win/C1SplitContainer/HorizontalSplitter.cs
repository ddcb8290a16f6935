/*
 * Lets the user drag a horizontal bar to change the height of a top- or bottom-docked panel, and
 * shifts the panels after it to make up the difference. When a drag starts, CanStartDrag records
 * the panel's height, works out the largest height the following panels allow and snapshots their
 * heights; BeginDrag then records the pointer's screen Y. Each move turns the pointer into a
 * clamped height and either resizes at once or only moves the base class's overlay, and EndDrag
 * applies the final height. The fields hold state for one drag only.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Widgets.Framework;

namespace C1.Win.C1SplitContainer
{
	internal class HorizontalSplitter : SplitterBase
	{
		/// <summary>
		/// Upper bound on the panel height for the current drag, set by CanStartDrag.
		/// </summary>
		private int maxSize;
		private int dragStartY;
		private int startSize;
		/// <summary>
		/// Heights of the panels between this one and the last visible panel, captured at drag
		/// start so ResizeTo always works from the original sizes rather than from sizes already
		/// changed by earlier moves; cleared in EndDrag.
		/// </summary>
		private int[] siblingSizes;
		/// <summary>
		/// Gap between the overlay's screen Y and the starting height, so that adding or
		/// subtracting the new height gives the overlay position.
		/// </summary>
		private int overlayOffset;

		internal HorizontalSplitter(C1SplitterPanel c1SplitterPanel) : base(c1SplitterPanel)
		{
		}

		internal override void ApplyStyle(DefaultColors sp)
		{
			C1SplitContainer parent = this.GetSplitContainer();
			var replica = sp.GetStyle(ScStyles.Splitter).AsStateReplica();
			if (parent.UseSizingCursor)
			{
				replica.SetCursor(Cursors.SizeNS);
			}
			else
			{
				replica.SetCursor(Cursors.HSplit);
			}
			replica.SetBackColor(parent.SplitterColor);
			base.SetHeight(parent.SplitterWidth);
			base.SetContext(replica);
		}
        
		/// <summary>
		/// Returns false, so no drag begins, when the panel has no full size or the computed limit
		/// leaves no room above MinHeight. The method walks the panels after this one. A visible,
		/// same-dock, resizable neighbour bounds growth by what it can give up. Fixed, differently
		/// docked and collapsed panels take space away. The last visible panel, or a
		/// left/right-docked one, caps the size at the space left minus its MinHeight. Example:
		/// startSize 100, next panel same dock, resizable, height 150, MinHeight 20 gives maxSize
		/// 230.
		/// </summary>
		protected override bool CanStartDrag()
		{
			int available = this.OwnerPanel.LastFullSize;
			if (available <= 0)
			{
				return false;
			}
			this.startSize = this.OwnerPanel.PanelHost.Height;
			C1SplitContainer c1SplitContainer = this.GetSplitContainer();
			int splitterWidth = c1SplitContainer.SplitterWidth;
			int fixedLineWidth = c1SplitContainer.FixedLineWidth;
			int collapsedSize = (c1SplitContainer.EnlargeCollapsingHandle ? 11 : 7) + fixedLineWidth;
			PanelCollection panels = c1SplitContainer.Panels;
			// Trailing invisible panels are skipped; lastVisible becomes -1 when no panel is
			// visible.
			int lastVisible = panels.Count - 1;
			while (lastVisible >= 0 && !panels[lastVisible].Visible)
			{
				lastVisible--;
			}
			int limit = available;
			PanelDockStyle dock = this.OwnerPanel.Dock;
			bool limitFound = false;
			int firstFollowing = panels.IndexOf(this.OwnerPanel) + 1;
			int index = firstFollowing;
			while (index <= lastVisible)
			{
				C1SplitterPanel sibling = panels[index];
				if (!sibling.Visible)
				{
					if (sibling.Collapsible)
					{
						if (sibling.LeftRightDocked)
						{
							limit = System.Math.Min(limit, available - sibling.MinHeight);
							limitFound = true;
						}
						else
						{
							available -= collapsedSize;
						}
					}
				}
				else if (index == lastVisible || sibling.LeftRightDocked)
				{
					limit = System.Math.Min(limit, available - sibling.MinHeight);
					limitFound = true;
				}
				else if (limitFound)
				{
					// Once a cap has been found, later panels are charged only their minimum
					// height plus their bar or fixed line.
					available -= sibling.MinHeight;
					available -= (sibling.Resizable ? splitterWidth : fixedLineWidth);
				}
				else if (sibling.Dock != dock || !sibling.Resizable)
				{
					available -= sibling.PanelHost.Height;
					available -= (sibling.Resizable ? splitterWidth : fixedLineWidth);
				}
				else
				{
					// This sibling can shrink down to its MinHeight, so the owner may grow by the
					// sibling's height less that minimum; the scan stops here.
					limit = System.Math.Min(limit, this.startSize + sibling.PanelHost.Height - sibling.MinHeight);
					break;
				}
				index++;
			}
			this.maxSize = limit;
			if (limit <= this.OwnerPanel.MinHeight)
			{
				return false;
			}
			// Only panels strictly before lastVisible are snapshotted, the same range that
			// ResizeTo walks.
			if (firstFollowing < lastVisible)
			{
				this.siblingSizes = new int[lastVisible - firstFollowing];
				for (int k = firstFollowing; k < lastVisible; k++)
				{
					this.siblingSizes[k - firstFollowing] = panels[k].HeightInt;
				}
			}
			return true;
		}

		protected override void BeginDrag(Point location)
		{
			// The base call must come first. It sets the dragging flag and, when resizing is not
			// live, creates the overlay whose bounds are read below.
			base.BeginDrag(location);
			this.dragStartY = this.GetSplitContainer().PointToScreen(location).Y;
			if (!this.OwnerPanel.ResizeWhileDragging)
			{
				if (this.OwnerPanel.Dock == PanelDockStyle.Top)
				{
					// Example: an overlay at Y 500 with startSize 100 gives offset 400, so a
					// height of 130 puts it at 530. For a bottom panel the offset is 600, so a
					// height of 130 puts it at 470.
					this.overlayOffset = base.GetBoundsY() - this.startSize;
					return;
				}
				this.overlayOffset = base.GetBoundsY() + this.startSize;
			}
		}

		protected override void DragTo(Point location)
		{
			// In live mode every move resizes the panels; otherwise only the overlay moves, and
			// sizes are applied in EndDrag.
			int size = this.ComputeSize(location);
			if (this.OwnerPanel.ResizeWhileDragging)
			{
				this.ResizeTo(size);
				return;
			}
			if (this.OwnerPanel.Dock == PanelDockStyle.Top)
			{
				base.SetBoundsY(size + this.overlayOffset);
				return;
			}
			base.SetBoundsY(this.overlayOffset - size);
		}

		protected override void EndDrag(Point location)
		{
			base.EndDrag(location);
			if (!this.OwnerPanel.ResizeWhileDragging)
			{
				// The base call has already disposed the overlay; the final height is computed
				// from the release point.
				int height = this.ComputeSize(location);
				this.ResizeTo(height);
			}
			this.siblingSizes = null;
		}

		/// <summary>
		/// Converts the pointer to screen coordinates to match dragStartY; a top panel grows as the
		/// pointer moves down and a bottom panel as it moves up. Example: start height 100 and
		/// start Y 400 with the pointer at 430 give 130 for Top and 70 for Bottom, which is then
		/// clamped to maxSize and MinHeight.
		/// </summary>
		private int ComputeSize(Point location)
		{
			location = this.GetSplitContainer().PointToScreen(location);
			int size = this.startSize;
			int offset = location.Y - this.dragStartY;
			if (this.OwnerPanel.Dock == PanelDockStyle.Top)
			{
				size += offset;
			}
			else
			{
				size -= offset;
			}
			if (size > this.maxSize)
			{
				size = this.maxSize;
			}
			if (size < this.OwnerPanel.MinHeight)
			{
				size = this.OwnerPanel.MinHeight;
			}
			return size;
		}

		/// <summary>
		/// Sets the owner's new height, as a percentage of LastFullSize when KeepRelativeSize is
		/// set (150 of 300 gives 50.0). It then walks the following panels up to, but not
		/// including, the last visible one. The first visible, same-dock, resizable sibling absorbs
		/// the change; every other sibling keeps its snapshot height. The walk returns early at a
		/// left/right-docked panel.
		/// </summary>
		private void ResizeTo(int size)
		{
			C1SplitContainer c1SplitContainer = this.GetSplitContainer();
			PropertyDescriptor ratioProperty = null;
			PropertyDescriptor sizeProperty = null;
			// In design mode, values are written through TypeDescriptor property descriptors,
			// which report the change to the designer; otherwise the properties are set directly.
			if (c1SplitContainer.InDesignMode)
			{
				ratioProperty = TypeDescriptor.GetProperties(this.OwnerPanel)["SizeRatio"];
				sizeProperty = TypeDescriptor.GetProperties(this.OwnerPanel)["Height"];
			}
			if (this.OwnerPanel.KeepRelativeSize)
			{
				double ratio = (double)size * 100.0 / (double)this.OwnerPanel.LastFullSize;
				if (ratioProperty != null)
				{
					ratioProperty.SetValue(this.OwnerPanel, ratio);
				}
				else
				{
					this.OwnerPanel.SizeRatio = ratio;
				}
			}
			else if (sizeProperty != null)
			{
				sizeProperty.SetValue(this.OwnerPanel, size);
			}
			else
			{
				this.OwnerPanel.Height = size;
			}
			int delta = size - this.startSize;
			// Space left after the owner; each sibling's bar and height are taken off in turn, so
			// a relative size is a percentage of the space remaining from that sibling on.
			int remaining = this.OwnerPanel.LastFullSize - size;
			int splitterWidth = c1SplitContainer.SplitterWidth;
			int fixedLineWidth = c1SplitContainer.FixedLineWidth;
			int collapsedSize = (c1SplitContainer.EnlargeCollapsingHandle ? 11 : 7) + fixedLineWidth;
			PanelCollection panels = c1SplitContainer.Panels;
			int lastVisible = panels.Count - 1;
			while (lastVisible >= 0 && !panels[lastVisible].Visible)
			{
				lastVisible--;
			}
			PanelDockStyle dock = this.OwnerPanel.Dock;
			bool resized = false;
			int firstFollowing = panels.IndexOf(this.OwnerPanel) + 1;
			for (int index = firstFollowing; index < lastVisible; index++)
			{
				C1SplitterPanel sibling = panels[index];
				if (!sibling.Visible)
				{
					if (sibling.Collapsible)
					{
						if (sibling.LeftRightDocked)
						{
							return;
						}
						// A collapsed panel still takes its fixed allowance plus a fixed line.
						remaining -= collapsedSize;
					}
				}
				else
				{
					if (sibling.LeftRightDocked)
					{
						return;
					}
					if (resized || sibling.Dock != dock || !sibling.Resizable)
					{
						int siblingSize = this.siblingSizes[index - firstFollowing];
						remaining -= (sibling.Resizable ? splitterWidth : fixedLineWidth);
						if (sibling.KeepRelativeSize && remaining > 0)
						{
							double siblingRatio = (double)siblingSize * 100.0 / (double)remaining;
							if (ratioProperty != null)
							{
								ratioProperty.SetValue(sibling, siblingRatio);
							}
							else
							{
								sibling.SizeRatio = siblingRatio;
							}
						}
						remaining -= siblingSize;
					}
					else
					{
						// Example: a snapshot of 150 with the owner grown from 100 to 130 (delta
						// 30) gives 120.
						int siblingSize = this.siblingSizes[index - firstFollowing] - delta;
						remaining -= splitterWidth;
						if (sibling.KeepRelativeSize)
						{
							if (remaining > 0)
							{
								double siblingRatio = (double)siblingSize * 100.0 / (double)remaining;
								if (ratioProperty != null)
								{
									ratioProperty.SetValue(sibling, siblingRatio);
								}
								else
								{
									sibling.SizeRatio = siblingRatio;
								}
							}
						}
						else if (sizeProperty != null)
						{
							sizeProperty.SetValue(sibling, siblingSize);
						}
						else
						{
							sibling.Height = siblingSize;
						}
						remaining -= siblingSize;
						resized = true;
					}
				}
			}
		}
	}
}
