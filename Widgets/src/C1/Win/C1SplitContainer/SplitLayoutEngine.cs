/*
 * Lays out a split container's panels along their docked edges and paints them with separators
 * between them. RebuildPanelList turns the owner's panels into a child sequence of host,
 * separator, host and so on, ending with the last visible panel. RenderChildren reads sizes from
 * the owner, calls ComputeSizes to give each panel an InnerSize, then carves the client rectangle
 * child by child. ComputeSizes enforces minimum sizes by borrowing from earlier panels in the
 * donor lists, through InsertByFreeSpace, TakeFreeSpace and the Shrink methods. These share the
 * remaining-size fields and the panels' FreeSpace and SizeDelta values.
 */
namespace C1.Win.C1SplitContainer
{
	internal class SplitLayoutEngine : Widgets.Framework.ContainerElement
	{
		private C1SplitContainer owner;

		/// <summary>
		/// Space left along each axis for panels not yet sized; it may go negative when the panels
		/// need more than the client area.
		/// </summary>
		private int remainingWidth;

		private int remainingHeight;

		/// <summary>
		/// Client area inside the container border, set by RenderChildren before ComputeSizes reads
		/// it.
		/// </summary>
		private int clientWidth;

		private int clientHeight;

		/// <summary>
		/// Handle, splitter and fixed-line sizes are refreshed from the owner on each render and
		/// read by ComputeSizes and the Shrink methods.
		/// </summary>
		private int handleSize;

		private int splitterWidth;

		private int fixedLineWidth;

		/// <summary>
		/// Panels already sized that have space above their minimum. They are kept sorted by
		/// FreeSpace in descending order, so the smallest donor sits last, and are cleared on each
		/// ComputeSizes.
		/// </summary>
		private System.Collections.Generic.List<C1SplitterPanel> heightDonors = new System.Collections.Generic.List<C1SplitterPanel>();

		private System.Collections.Generic.List<C1SplitterPanel> widthDonors = new System.Collections.Generic.List<C1SplitterPanel>();

		internal SplitLayoutEngine(C1SplitContainer owner)
		{
			this.owner = owner;
		}

		internal C1SplitContainer Owner
		{
			get
			{
				return owner;
			}
		}

		public override void Paint(System.Drawing.Graphics g)
		{
			// Nothing is rebuilt or painted while the owner is initializing or when no layout is
			// pending.
			if (!owner.Initializing && IsLayoutPending())
			{
				this.RebuildPanelList();
				base.Paint(g);
			}
		}

		internal void RebuildPanelList()
		{
			this.Children().Clear();
			C1.Win.C1SplitContainer.PanelCollection panels = owner.Panels;
			int last = panels.Count - 1;
			// Finds the last visible panel; hidden panels after it are dropped from the children
			// entirely. last is -1 when no panel is visible.
			for (; last >= 0 && !panels[last].Visible; last--)
			{
			}
			// For example, panels A visible, B hidden and collapsible, C hidden and not
			// collapsible, D visible, E hidden give the children A, A's separator, B, B's fixed
			// line, D.
			for (int index = 0; index < last; index++)
			{
				C1.Win.C1SplitContainer.C1SplitterPanel panel = panels[index];
				bool collapsed = false;
				if (!panel.Visible)
				{
					if (!panel.Collapsible)
					{
						continue;
					}
					collapsed = true;
				}
				this.Children().Add(panel.PanelHost);
				Widgets.Framework.VisualElement separator = null;
				switch (panel.Dock)
				{
				case C1.Win.C1SplitContainer.PanelDockStyle.Top:
				case C1.Win.C1SplitContainer.PanelDockStyle.Bottom:
					// A collapsed or non-resizable panel gets a fixed line instead of a draggable
					// splitter, and the dock chooses the splitter's orientation.
					if (!collapsed && panel.Resizable)
					{
						separator = new HorizontalSplitter(panel);
					}
					else
					{
						separator = new FixedLineElement(panel, false);
					}
					break;
				case C1.Win.C1SplitContainer.PanelDockStyle.Left:
				case C1.Win.C1SplitContainer.PanelDockStyle.Right:
					if (!collapsed && panel.Resizable)
					{
						separator = new VerticalSplitter(panel);
					}
					else
					{
						separator = new FixedLineElement(panel, true);
					}
					break;
				}
				this.Children().Add(separator);
			}
			if (last >= 0)
			{
				// The last visible panel has no separator after it; it takes whatever space is
				// left.
				this.Children().Add(panels[last].PanelHost);
			}
			owner.InvalidateSurface();
		}

		internal void ApplyStyle()
		{
			C1.Win.C1SplitContainer.DefaultColors colors = C1.Win.C1SplitContainer.DefaultColors.ux;
			C1.Win.C1SplitContainer.C1SplitContainer container = owner;
			Widgets.Framework.BrushFactory style = colors.a(C1.Win.C1SplitContainer.ScStyles.ViewPanel).az();
			style.a(container.Font);
			style.d(container.BackColor);
			System.Drawing.Color borderColor = container.BorderColor;
			if (borderColor.IsEmpty)
			{
				// An empty border color falls back to the fixed-line color.
				borderColor = container.FixedLineColor;
			}
			style.c(borderColor);
			style.b(new Widgets.Framework.Thickness(container.BorderWidth));
			this.SetContext(style);
			foreach (Widgets.Framework.VisualElement element in this.Children())
			{
				C1.Win.C1SplitContainer.PanelContainer panelContainer = element as C1.Win.C1SplitContainer.PanelContainer;
				C1.Win.C1SplitContainer.SplitterBase splitter;
				C1.Win.C1SplitContainer.FixedLineElement fixedLine;
				// Only children whose panel belongs to this container are restyled; any other
				// child is passed over.
				if (panelContainer != null && panelContainer.OwnerPanel().SplitContainer == container)
				{
					panelContainer.ApplyStyle(colors);
				}
				else
				{
					splitter = element as C1.Win.C1SplitContainer.SplitterBase;
					if (splitter != null && splitter.OwnerPanel().SplitContainer == container)
					{
						splitter.ApplyStyle(colors);
					}
					else
					{
						fixedLine = element as C1.Win.C1SplitContainer.FixedLineElement;
						if (fixedLine != null && fixedLine.OwnerPanel().SplitContainer == container)
						{
							fixedLine.ApplyStyle(colors);
						}
					}
				}
			}
		}

		protected override void RenderChildren(System.Drawing.Graphics g)
		{
			C1.Win.C1SplitContainer.C1SplitContainer container = owner;
			this.splitterWidth = container.SplitterWidth;
			this.fixedLineWidth = container.FixedLineWidth;
			// Collapse-handle thickness is 11 pixels when enlarged, otherwise 7.
			this.handleSize = container.EnlargeCollapsingHandle ? 11 : 7;
			int headerHeight = container.HeaderHeight;
			int borderWidth = container.BorderWidth;
			// The border is counted on both sides, so a container 300 pixels high with border 1
			// leaves clientHeight 298.
			this.clientWidth = container.Width - borderWidth * 2;
			this.clientHeight = container.Height - borderWidth * 2;
			// Must run after the fields above are set, since it reads them.
			this.ComputeSizes();
			int x = borderWidth;
			int y = borderWidth;
			int width = this.clientWidth;
			int height = this.clientHeight;
			Widgets.Framework.ElementList children = this.Children();
			int lastIndex = children.Count - 1;
			// panel stays set to the most recent panel host, so the separator that follows uses
			// that panel's dock and separatorSize.
			C1.Win.C1SplitContainer.C1SplitterPanel panel = null;
			int separatorSize = 0;
			for (int index = 0; index <= lastIndex; index++)
			{
				Widgets.Framework.VisualElement element = children.a(index);
				System.Drawing.Rectangle bounds = new System.Drawing.Rectangle(x, y, 0, 0);
				if (element is C1.Win.C1SplitContainer.PanelContainer)
				{
					panel = ((C1.Win.C1SplitContainer.PanelContainer)element).OwnerPanel();
					int fullSize;
					int handleLeft;
					int handleRight;
					int handleTop;
					int handleBottom;
					System.Drawing.Rectangle inner;
					int borderX;
					int borderY;
					int captionHeight;
					if (!panel.Visible)
					{
						// A collapsed panel takes only a handle strip, clamped to the space left:
						// 7 pixels, or 3 if only 3 remain. The fixed line that follows it uses
						// fixedLineWidth.
						panel.LastFullSize = 0;
						separatorSize = this.fixedLineWidth;
						C1.Win.C1SplitContainer.PanelDockStyle collapsedDock = panel.EffectiveDock;
						switch (collapsedDock)
						{
						case C1.Win.C1SplitContainer.PanelDockStyle.Top:
							bounds.Height = System.Math.Min(this.handleSize, height);
							bounds.Width = width;
							height -= bounds.Height;
							y += bounds.Height;
							break;
						case C1.Win.C1SplitContainer.PanelDockStyle.Bottom:
							bounds.Height = System.Math.Min(this.handleSize, height);
							bounds.Y = y + height - bounds.Height;
							bounds.Width = width;
							height -= bounds.Height;
							break;
						case C1.Win.C1SplitContainer.PanelDockStyle.Left:
							bounds.Width = System.Math.Min(this.handleSize, width);
							bounds.Height = height;
							width -= bounds.Width;
							x += bounds.Width;
							break;
						case C1.Win.C1SplitContainer.PanelDockStyle.Right:
							bounds.Width = System.Math.Min(this.handleSize, width);
							bounds.X = x + width - bounds.Width;
							bounds.Height = height;
							width -= bounds.Width;
							break;
						}
					}
					else
					{
						fullSize = (handleLeft = (handleRight = (handleTop = (handleBottom = 0))));
						// The last child takes the whole remaining rectangle and gets no handles.
						if (index == lastIndex)
						{
							bounds.Width = width;
							bounds.Height = height;
						}
						else
						{
							separatorSize = (panel.Resizable ? this.splitterWidth : this.fixedLineWidth);
							C1.Win.C1SplitContainer.PanelDockStyle dock = panel.EffectiveDock;
							switch (dock)
							{
							case C1.Win.C1SplitContainer.PanelDockStyle.Top:
								// fullSize is everything left except the separator, stored as
								// LastFullSize. For example, with 298 left and a 4-pixel splitter,
								// a Top panel with InnerSize 100 gets bounds height 100 and
								// LastFullSize 294, and leaves 198 pixels starting at y 101.
								fullSize = System.Math.Max(height - separatorSize, 0);
								bounds.Height = panel.InnerSize;
								bounds.Width = width;
								height -= bounds.Height;
								y += bounds.Height;
								// A collapsible panel reserves a handle strip on the side facing
								// its separator: bottom for Top, top for Bottom, right for Left,
								// and left for Right.
								if (panel.Collapsible)
								{
									handleBottom = this.handleSize;
								}
								break;
							case C1.Win.C1SplitContainer.PanelDockStyle.Bottom:
								fullSize = System.Math.Max(height - separatorSize, 0);
								bounds.Height = panel.InnerSize;
								bounds.Y = y + height - bounds.Height;
								bounds.Width = width;
								height -= bounds.Height;
								if (panel.Collapsible)
								{
									handleTop = this.handleSize;
								}
								break;
							case C1.Win.C1SplitContainer.PanelDockStyle.Left:
								fullSize = System.Math.Max(width - separatorSize, 0);
								bounds.Width = panel.InnerSize;
								bounds.Height = height;
								width -= bounds.Width;
								x += bounds.Width;
								if (panel.Collapsible)
								{
									handleRight = this.handleSize;
								}
								break;
							case C1.Win.C1SplitContainer.PanelDockStyle.Right:
								fullSize = System.Math.Max(width - separatorSize, 0);
								bounds.Width = panel.InnerSize;
								bounds.X = x + width - bounds.Width;
								bounds.Height = height;
								width -= bounds.Width;
								if (panel.Collapsible)
								{
									handleLeft = this.handleSize;
								}
								break;
							}
						}
						panel.LastFullSize = fullSize;
						inner = bounds;
						inner.X += handleLeft;
						inner.Width -= handleLeft + handleRight;
						inner.Y += handleTop;
						inner.Height -= handleTop + handleBottom;
						if (panel.BorderWidth > 0)
						{
							// The border is clamped to half the inner size on each axis, so an
							// inner width of 5 with BorderWidth 4 gives 2 per side and a width of
							// 1.
							borderX = System.Math.Min(panel.BorderWidth, inner.Width >> 1);
							inner.X += borderX;
							inner.Width -= borderX + borderX;
							borderY = System.Math.Min(panel.BorderWidth, inner.Height >> 1);
							inner.Y += borderY;
							inner.Height -= borderY + borderY;
						}
						if (panel.HasCaption)
						{
							// The caption height is clamped to the inner height left after the
							// handles and border.
							captionHeight = System.Math.Min(headerHeight, inner.Height);
							inner.Y += captionHeight;
							inner.Height -= captionHeight;
						}
						// Bounds gets only the content area; the handles, border and caption stay
						// inside the host rectangle.
						panel.Bounds = inner;
					}
				}
				else if (panel != null)
				{
					// A separator takes separatorSize along the dock axis of the panel before it,
					// clamped to the space left. In the example above it covers y 101 to 104, and
					// the last panel gets 194 pixels from y 105.
					switch (panel.EffectiveDock)
					{
					case C1.Win.C1SplitContainer.PanelDockStyle.Top:
						bounds.Height = System.Math.Min(separatorSize, height);
						bounds.Width = width;
						height -= bounds.Height;
						y += bounds.Height;
						break;
					case C1.Win.C1SplitContainer.PanelDockStyle.Bottom:
						bounds.Height = System.Math.Min(separatorSize, height);
						bounds.Y = y + height - bounds.Height;
						bounds.Width = width;
						height -= bounds.Height;
						break;
					case C1.Win.C1SplitContainer.PanelDockStyle.Left:
						bounds.Width = System.Math.Min(separatorSize, width);
						bounds.Height = height;
						width -= bounds.Width;
						x += bounds.Width;
						break;
					case C1.Win.C1SplitContainer.PanelDockStyle.Right:
						bounds.Width = System.Math.Min(separatorSize, width);
						bounds.X = x + width - bounds.Width;
						bounds.Height = height;
						width -= bounds.Width;
						break;
					}
				}
				element.PaintAt(g, bounds);
			}
		}

		private void ComputeSizes()
		{
			C1.Win.C1SplitContainer.PanelCollection panels = owner.Panels;
			int last = panels.Count - 1;
			// Zeroes the InnerSize of the trailing hidden panels and of the last visible one,
			// which RenderChildren sizes from what is left. last ends at -1 if every panel is
			// hidden.
			for (; last >= 0; last--)
			{
				C1.Win.C1SplitContainer.C1SplitterPanel lastPanel = panels[last];
				lastPanel.InnerSize = 0;
				if (lastPanel.Visible)
				{
					break;
				}
			}
			remainingWidth = this.clientWidth;
			this.remainingHeight = this.clientHeight;
			widthDonors.Clear();
			heightDonors.Clear();
			// Only panels before the last visible one get a size here, each taken from the space
			// the earlier ones left.
			for (int index = 0; index < last; index++)
			{
				C1.Win.C1SplitContainer.C1SplitterPanel panel = panels[index];
				if (!panel.Visible)
				{
					panel.InnerSize = 0;
					// Hidden non-collapsible panels take no space. Hidden collapsible ones still
					// need their cross-axis minimum and use a handle strip plus a fixed line along
					// their own axis.
					if (!panel.Collapsible)
					{
						continue;
					}
					if (panel.TopBottomDocked)
					{
						if (remainingWidth < panel.MinWidth)
						{
							this.ShrinkWidths(index, remainingWidth - panel.MinWidth);
						}
						this.remainingHeight -= this.handleSize + this.fixedLineWidth;
						continue;
					}
					if (this.remainingHeight < panel.MinHeight)
					{
						this.ShrinkHeights(index, this.remainingHeight - panel.MinHeight);
					}
					remainingWidth -= this.handleSize + this.fixedLineWidth;
				}
				else
				{
					// Clears any pending reduction, because TakeFreeSpace assigns SizeDelta rather
					// than adding to it.
					panel.SizeDelta = 0;
					int separatorSize = panel.Resizable ? this.splitterWidth : this.fixedLineWidth;
					if (panel.TopBottomDocked)
					{
						// The cross axis must still fit the panel's minimum; a Top panel short of
						// MinWidth borrows width from earlier Left or Right donors.
						if (remainingWidth < panel.MinWidth)
						{
							this.ShrinkWidths(index, remainingWidth - panel.MinWidth);
						}
						// size starts as all the height left minus the separator. For example, 200
						// left and a 4-pixel splitter give 196. With KeepRelativeSize and
						// SizeRatio 25 it becomes 49. With HeightInt 250 it stays 196 and delta =
						// (196 - 250) / 2 = -27, half the deficit, requested from earlier donors.
						// With HeightInt 150 it becomes 150.
						int size = this.remainingHeight - separatorSize;
						int delta = 0;
						if (size > 0)
						{
							if (panel.KeepRelativeSize)
							{
								size = (int)System.Math.Round(panel.SizeRatio * 0.01 * size);
							}
							else if (size < panel.HeightInt)
							{
								delta = (size - panel.HeightInt) / 2;
							}
							else
							{
								size = panel.HeightInt;
							}
						}
						if (delta < 0)
						{
							// ShrinkHeights added the borrowed space back to remainingHeight, so
							// size grows by the same amount, for example 196 + 27 = 223.
							size += this.ShrinkHeights(index, delta);
						}
						// Space above MinHeight makes this panel a donor for later panels. A
						// shortfall is borrowed from earlier donors, and size is floored at 0 when
						// even that is not enough.
						delta = size - panel.MinHeight;
						if (delta > 0)
						{
							panel.FreeSpace = delta;
							C1.Win.C1SplitContainer.SplitLayoutEngine.InsertByFreeSpace(heightDonors, panel);
						}
						else if (delta < 0)
						{
							delta = this.ShrinkHeights(index, delta);
							size = System.Math.Max(size + delta, 0);
						}
						panel.InnerSize = size;
						// remainingHeight can go negative here; later panels then start from a
						// size of 0 or less before the floor.
						this.remainingHeight -= size + separatorSize;
					}
					else
					{
						// This branch mirrors the height branch for Left and Right docked panels,
						// borrowing width instead of height.
						if (this.remainingHeight < panel.MinHeight)
						{
							this.ShrinkHeights(index, this.remainingHeight - panel.MinHeight);
						}
						int size = remainingWidth - separatorSize;
						int delta = 0;
						if (size > 0)
						{
							if (panel.KeepRelativeSize)
							{
								size = (int)System.Math.Round(panel.SizeRatio * 0.01 * size);
							}
							else if (size < panel.WidthInt)
							{
								delta = (size - panel.WidthInt) / 2;
							}
							else
							{
								size = panel.WidthInt;
							}
						}
						if (delta < 0)
						{
							size += this.ShrinkWidths(index, delta);
						}
						delta = size - panel.MinWidth;
						if (delta > 0)
						{
							panel.FreeSpace = delta;
							C1.Win.C1SplitContainer.SplitLayoutEngine.InsertByFreeSpace(widthDonors, panel);
						}
						else if (delta < 0)
						{
							delta = this.ShrinkWidths(index, delta);
							size = System.Math.Max(size + delta, 0);
						}
						panel.InnerSize = size;
						remainingWidth -= size + separatorSize;
					}
				}
			}
			// The last visible panel gets no InnerSize, but the space left for it must still meet
			// its minimums on both axes, borrowed from donors if not.
			if (last >= 0)
			{
				C1.Win.C1SplitContainer.C1SplitterPanel lastVisible = panels[last];
				if (this.remainingHeight < lastVisible.MinHeight)
				{
					this.ShrinkHeights(last, this.remainingHeight - lastVisible.MinHeight);
				}
				if (remainingWidth < lastVisible.MinWidth)
				{
					this.ShrinkWidths(last, remainingWidth - lastVisible.MinWidth);
				}
			}
		}

		/// <summary>
		/// Binary search for the first entry with less FreeSpace, so equal values keep insertion
		/// order and the list stays descending. For example, inserting 5 into [9, 5, 5, 2] puts it
		/// at index 3.
		/// </summary>
		private static void InsertByFreeSpace(System.Collections.Generic.List<C1SplitterPanel> list, C1SplitterPanel panel)
		{
			int low = 0;
			int high = list.Count;
			int freeSpace = panel.FreeSpace;
			while (low < high)
			{
				int middle = low + high >> 1;
				if (list[middle].FreeSpace >= freeSpace)
				{
					low = middle + 1;
				}
				else
				{
					high = middle;
				}
			}
			list.Insert(low, panel);
		}

		/// <summary>
		/// Takes up to amount from the donors as evenly as their FreeSpace allows, setting each
		/// donor's SizeDelta and returning the total. The total is less than amount only when every
		/// donor is drained. Donors too small for an even share give all they have and leave; the
		/// others give the share, and the leftover goes one pixel each to the smallest donors.
		/// </summary>
		private static int TakeFreeSpace(System.Collections.Generic.List<C1SplitterPanel> list, int amount)
		{
			int taken = 0;
			int count = list.Count;
			while (count > 0 && amount > 0)
			{
				// The last donor has the least FreeSpace, so if it can cover a full share, all the
				// others can too.
				C1SplitterPanel panel = list[count - 1];
				int free = panel.FreeSpace;
				int share = amount / count;
				// For example, with free [10, 6, 2] and amount 12, the share is 4, so the donor
				// with 2 gives 2 and leaves. The share then becomes 5 from [10, 6], leaving [5, 1]
				// and returning 12.
				if (free <= share)
				{
					count--;
					panel.SizeDelta = free;
					panel.FreeSpace = 0;
					taken += free;
					amount -= free;
					list.RemoveAt(count);
				}
				else
				{
					taken += amount;
					if (share > 0)
					{
						for (int k = 0; k < count; k++)
						{
							panel = list[k];
							panel.SizeDelta = share;
							panel.FreeSpace -= share;
						}
						amount -= share * count;
					}
					// The remainder is smaller than count. Removing at count - k shifts only
					// entries already visited.
					for (int k = 1; k <= amount; k++)
					{
						panel = list[count - k];
						panel.SizeDelta++;
						if ((panel.FreeSpace = panel.FreeSpace - 1) == 0)
						{
							list.RemoveAt(count - k);
						}
					}
					break;
				}
			}
			return taken;
		}

		/// <summary>
		/// After any borrowing, recomputes remainingHeight from scratch over the panels before
		/// count, applying each donor's SizeDelta to its InnerSize and then clearing it. The panel
		/// at count is not counted, so the caller subtracts it afterward; when nothing is taken,
		/// state is left untouched.
		/// </summary>
		private int ShrinkHeights(int count, int shortfall)
		{
			int taken = C1.Win.C1SplitContainer.SplitLayoutEngine.TakeFreeSpace(heightDonors, -shortfall);
			if (taken > 0)
			{
				this.remainingHeight = this.clientHeight;
				C1.Win.C1SplitContainer.PanelCollection panels = owner.Panels;
				for (int index = 0; index < count; index++)
				{
					C1.Win.C1SplitContainer.C1SplitterPanel panel = panels[index];
					// Panels not docked left or right use up height: collapsed collapsible ones a
					// handle and fixed line, and visible ones their size plus separator.
					if (!panel.LeftRightDocked)
					{
						if (!panel.Visible)
						{
							if (panel.Collapsible)
							{
								this.remainingHeight -= this.handleSize + this.fixedLineWidth;
							}
						}
						else
						{
							int size = panel.InnerSize;
							if (panel.SizeDelta > 0)
							{
								size -= panel.SizeDelta;
								panel.SizeDelta = 0;
								panel.InnerSize = size;
							}
							this.remainingHeight -= size + (panel.Resizable ? this.splitterWidth : this.fixedLineWidth);
						}
					}
				}
			}
			return taken;
		}

		/// <summary>
		/// Width counterpart of ShrinkHeights, counting the panels that are not Top or Bottom
		/// docked.
		/// </summary>
		private int ShrinkWidths(int count, int shortfall)
		{
			int taken = C1.Win.C1SplitContainer.SplitLayoutEngine.TakeFreeSpace(widthDonors, -shortfall);
			if (taken > 0)
			{
				remainingWidth = this.clientWidth;
				C1.Win.C1SplitContainer.PanelCollection panels = owner.Panels;
				for (int index = 0; index < count; index++)
				{
					C1.Win.C1SplitContainer.C1SplitterPanel panel = panels[index];
					if (!panel.TopBottomDocked)
					{
						if (!panel.Visible)
						{
							if (panel.Collapsible)
							{
								remainingWidth -= this.handleSize + this.fixedLineWidth;
							}
						}
						else
						{
							int size = panel.InnerSize;
							if (panel.SizeDelta > 0)
							{
								size -= panel.SizeDelta;
								panel.SizeDelta = 0;
								panel.InnerSize = size;
							}
							remainingWidth -= size + (panel.Resizable ? this.splitterWidth : this.fixedLineWidth);
						}
					}
				}
			}
			return taken;
		}
	}
}
