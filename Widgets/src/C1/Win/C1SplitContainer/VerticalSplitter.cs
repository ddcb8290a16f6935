/*
 * Lets the user drag a vertical bar to change the width of a left- or right-docked panel and
 * shifts the panels after it to compensate. CanStartDrag records the starting width, computes the
 * widest size the following panels allow and snapshots their widths; BeginDrag records the
 * pointer's screen X. Each move turns the pointer into a clamped width and either resizes at once
 * or only slides the base class's overlay; EndDrag applies the final width. All fields describe
 * one drag and are refreshed when the next drag starts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Widgets.Framework;

namespace C1.Win.C1SplitContainer
{
	internal class VerticalSplitter : SplitterBase
	{
		/// <summary>
		/// Largest width allowed for the current drag, set by CanStartDrag.
		/// </summary>
		private int maxSize;
		private int dragStartX;
		private int startSize;
		/// <summary>
		/// Widths of the panels between this one and the last visible panel, taken when the drag
		/// starts so every ResizeTo works from the original sizes; cleared in EndDrag.
		/// </summary>
		private int[] siblingSizes;
		/// <summary>
		/// Gap between the overlay's screen X and the starting width, so the new width maps
		/// straight to an overlay position.
		/// </summary>
		private int overlayOffset;

		internal VerticalSplitter(C1SplitterPanel c1spil) : base(c1spil)
		{
		}

		internal override void ApplyStyle(DefaultColors sp)
		{
			C1SplitContainer parent = this.GetSplitContainer();
			var replica = sp.GetStyle(ScStyles.Splitter).AsStateReplica();  // Drag handle style
			if (parent.UseSizingCursor)
			{
				replica.SetCursor(Cursors.SizeWE);
			}
			else
			{
				replica.SetCursor(Cursors.VSplit);
			}
			replica.SetBackColor(parent.SplitterColor);
			base.SetWidth(parent.SplitterWidth);
			base.SetContext(replica);
		}

		/// <summary>
		/// Refuses the drag when LastFullSize is not positive or the limit leaves no room above
		/// MinWidth. The scan over later panels works as follows. A visible, same-dock, resizable
		/// neighbour lets the owner grow until that neighbour reaches its MinWidth. Fixed,
		/// differently docked and collapsed panels reduce the available space. The last visible
		/// panel, or a top/bottom-docked one, caps the width at the remaining space minus its
		/// MinWidth. Example: LastFullSize 300, with the next panel being the last visible one and
		/// MinWidth 25, gives maxSize 275.
		/// </summary>
		protected override bool CanStartDrag()
		{
			int available = this.OwnerPanel.LastFullSize;
			if (available <= 0)
			{
				return false;
			}
			this.startSize = this.OwnerPanel.PanelHost.Width;
			C1SplitContainer c1SplitContainer = this.GetSplitContainer();
			int splitterWidth = c1SplitContainer.SplitterWidth;
			int fixedLineWidth = c1SplitContainer.FixedLineWidth;
			int collapsedSize = (c1SplitContainer.EnlargeCollapsingHandle ? 11 : 7) + fixedLineWidth;
			PanelCollection panels = c1SplitContainer.Panels;
			int lastVisible = panels.Count - 1;
			// Trailing invisible panels are ignored; lastVisible is -1 if every panel is hidden.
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
						if (sibling.TopBottomDocked)
						{
							limit = System.Math.Min(limit, available - sibling.MinWidth);
							limitFound = true;
						}
						else
						{
							available -= collapsedSize;
						}
					}
				}
				else if (index == lastVisible || sibling.TopBottomDocked)
				{
					limit = System.Math.Min(limit, available - sibling.MinWidth);
					limitFound = true;
				}
				else if (limitFound)
				{
					// After a cap is set, later panels are counted only at their minimum width
					// plus their bar or fixed line.
					available -= sibling.MinWidth;
					available -= (sibling.Resizable ? splitterWidth : fixedLineWidth);
				}
				else if (sibling.Dock != dock || !sibling.Resizable)
				{
					available -= sibling.PanelHost.Width;
					available -= (sibling.Resizable ? splitterWidth : fixedLineWidth);
				}
				else
				{
					// The neighbour can give up everything above its MinWidth, so this bounds the
					// owner's growth and ends the scan.
					limit = System.Math.Min(limit, this.startSize + sibling.PanelHost.Width - sibling.MinWidth);
					break;
				}
				index++;
			}
			this.maxSize = limit;
			if (limit <= this.OwnerPanel.MinWidth)
			{
				return false;
			}
			// The snapshot covers exactly the indices ResizeTo visits: from the next panel up to,
			// but not including, the last visible one.
			if (firstFollowing < lastVisible)
			{
				this.siblingSizes = new int[lastVisible - firstFollowing];
				for (int k = firstFollowing; k < lastVisible; k++)
				{
					this.siblingSizes[k - firstFollowing] = panels[k].WidthInt;
				}
			}
			return true;
		}

		protected override void BeginDrag(Point location)
		{
			// Must run first: the base sets the dragging flag and, without live resizing, creates
			// the overlay whose X is read below.
			base.BeginDrag(location);
			this.dragStartX = this.GetSplitContainer().PointToScreen(location).X;
			if (!this.OwnerPanel.ResizeWhileDragging)
			{
				if (this.OwnerPanel.EffectiveDock == PanelDockStyle.Left)
				{
					// Example: an overlay at X 200 with startSize 120 gives offset 80, so a width
					// of 150 moves it to 230. For a right panel the offset is 320, and the same
					// width puts it at 170.
					this.overlayOffset = base.GetBoundsX() - this.startSize;
					return;
				}
				this.overlayOffset = base.GetBoundsX() + this.startSize;
			}
		}

		protected override void DragTo(Point location)
		{
			// In live mode panels are resized on each move; otherwise only the overlay slides and
			// the sizes wait for EndDrag.
			int size = this.ComputeSize(location);
			if (this.OwnerPanel.ResizeWhileDragging)
			{
				this.ResizeTo(size);
				return;
			}
			if (this.OwnerPanel.EffectiveDock == PanelDockStyle.Left)
			{
				base.SetBoundsX(this.ComputeSize(location) + this.overlayOffset);
				return;
			}
			base.SetBoundsX(this.overlayOffset - this.ComputeSize(location));
		}

		protected override void EndDrag(Point location)
		{
			base.EndDrag(location);
			if (!this.OwnerPanel.ResizeWhileDragging)
			{
				// The overlay is already gone after the base call; the final width comes from the
				// release point.
				int width = this.ComputeSize(location);
				this.ResizeTo(width);
			}
			this.siblingSizes = null;
		}

		/// <summary>
		/// Uses screen coordinates to match dragStartX; a left panel widens as the pointer moves
		/// right and a right panel as it moves left. Example: start width 120 and start X 300 with
		/// the pointer at 280 give 100 for Left and 140 otherwise, then clamped to maxSize and
		/// MinWidth.
		/// </summary>
		private int ComputeSize(Point location)
		{
			location = this.GetSplitContainer().PointToScreen(location);
			int size = this.startSize;
			int offset = location.X - this.dragStartX;
			if (this.OwnerPanel.EffectiveDock == PanelDockStyle.Left)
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
			if (size < this.OwnerPanel.MinWidth)
			{
				size = this.OwnerPanel.MinWidth;
			}
			return size;
		}

		/// <summary>
		/// Sets the owner's width, as a percentage of LastFullSize when KeepRelativeSize is on (90
		/// of 300 gives 30.0). It then walks the following panels up to, but not including, the
		/// last visible one. The first visible, same-dock, resizable sibling takes up the change;
		/// all the others keep their snapshot widths. Siblings that keep a relative size get their
		/// ratio recomputed against the space still left. The walk returns at a top/bottom-docked
		/// panel.
		/// </summary>
		private void ResizeTo(int size)
		{
			C1SplitContainer c1SplitContainer = this.GetSplitContainer();
			PropertyDescriptor ratioProperty = null;
			PropertyDescriptor sizeProperty = null;
			// In design mode, writes go through TypeDescriptor property descriptors, which report
			// the change to the designer; otherwise properties are assigned directly.
			if (c1SplitContainer.InDesignMode)
			{
				ratioProperty = TypeDescriptor.GetProperties(this.OwnerPanel)["SizeRatio"];
				sizeProperty = TypeDescriptor.GetProperties(this.OwnerPanel)["Width"];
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
				this.OwnerPanel.Width = size;
			}
			int delta = size - this.startSize;
			// Space remaining after the owner; each sibling's bar and width are subtracted in
			// turn, so a ratio is relative to the space from that sibling onward.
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
						if (sibling.TopBottomDocked)
						{
							return;
						}
						// A collapsed panel still uses its fixed allowance plus a fixed line.
						remaining -= collapsedSize;
					}
				}
				else
				{
					if (sibling.TopBottomDocked)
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
						// Example: a snapshot of 200 with the owner shrunk from 120 to 100 (delta
						// -20) gives 220.
						int siblingSize = this.siblingSizes[index - firstFollowing] - delta;
						remaining -= splitterWidth;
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
						else if (sizeProperty != null)
						{
							sizeProperty.SetValue(sibling, siblingSize);
						}
						else
						{
							sibling.Width = siblingSize;
						}
						remaining -= siblingSize;
						resized = true;
					}
				}
			}
		}
	}
}
