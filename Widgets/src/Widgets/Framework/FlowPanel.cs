/*
 * Arranges child elements in wrapping lines. A state bit picks horizontal flow, where rows wrap
 * downward, or vertical flow, where columns wrap rightward, and IsLayoutSuspended makes them run
 * right to left. RenderChildren places the visible children only while a layout is pending,
 * painting each pending child first. RenderOverlay later groups the placed children back into
 * those lines by comparing coordinates, and passes each line's start index and count to the border
 * distribution calls.
 */
namespace Widgets.Framework
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	internal class FlowPanel : ContainerElement
	{
		// constructor(s)...
		public FlowPanel(Context context, bool vertical) 
		{
			SetContext(context);
			// Reserved carries the orientation flag (set means horizontal), so vertical true
			// clears it; FlowDirection reads the same flag back.
			SetState(ElementState.Reserved, !vertical);
		}
        
		public FlowPanel(Context context) : this(context, false)
		{
		}

		public FlowPanel(bool vertical) : this((Context)null, vertical)
		{
		}

		public FlowPanel() : this((Context)null, false)
		{
		}

		// public property FlowDirection...
		public Orientation FlowDirection
		{
			get
			{
				if (HasState(ElementState.Reserved))
				{
					return Orientation.Horizontal;
				}
				else
				{
					return Orientation.Vertical;
				}
			}
            
			set
			{
				// Layout is requested only when SetState reports a change.
				if (SetState(ElementState.Reserved, value == Orientation.Horizontal))
				{
					RequestLayout();  
				}
			}
		}


		// arrange child items...
		protected override void RenderChildren(Graphics g)
		{
			if (IsLayoutPending)
			{
				Rectangle r = ClippedBounds;
				Point pt = r.Location;
				bool horz = HasState(ElementState.Reserved);
				Context ht = ResolvedContext;
				int siceH, siceV;

				bool revDir;
				int  rowH;
				bool newRow;

				// The width is the horizontal gap and the height the vertical gap, used both
				// between items and between lines.
				Size sz = ht.GetCellMargins();
				siceH = sz.Width;
				siceV = ht.GetCellMargins().Height;

				revDir = IsLayoutSuspended;
				rowH = 0;
				newRow = true;

				// Reversed horizontal flow starts at the right edge. Reversed vertical flow starts
				// from a very large right edge and is shifted back once every column is placed.
				if (revDir)
				{
					if (!horz)
					{
						r.Width = 1000000;
					}
					pt.X += r.Width;
				}

				foreach (VisualElement item in Children)
				{
					if (item.IsVisible)
					{
						if (item.IsLayoutPending)
						{
							item.Paint(g);
						}
						if (!revDir)
						{
							if (horz)
							{
								// An item wraps only if it overflows and isn't first in its line,
								// so an over-wide item gets a line to itself. rowH, the tallest
								// item in the line, sets the next line's offset.
								if (!newRow && pt.X + item.Width > r.Right)
								{
									newRow = true;
									pt.Y += rowH + siceV;
									pt.X = r.X;
									rowH = 0;
								}
								item.SetLocation(pt);
								// Zero-width items are placed, but they neither advance the
								// position nor end the empty-line state.
								if (item.Width > 0)
								{
									newRow = false;
									rowH = Math.Max(rowH, item.Height);
									pt.X += item.Width + siceH;
								}
							}
							else
							{
								// Same as above with the axes swapped: rowH tracks the widest item
								// in the column.
								if (!newRow && pt.Y + item.Height > r.Bottom)
								{
									newRow = true;
									pt.X += rowH + siceH;
									pt.Y = r.Y;
									rowH = 0;
								}
								item.SetLocation(pt);
								if (item.Height > 0)
								{
									newRow = false;
									rowH = Math.Max(rowH, item.Width);
									pt.Y += item.Height + siceV;
								}
							}
						}
							// reverse directions
						else
						{
							if (horz)
							{
								if (!newRow && pt.X - item.Width < r.X)
								{
									newRow = true;
									pt.Y += rowH + siceV;
									pt.X = r.Right;
									rowH = 0;
								}
								// In reverse, pt.X is the item's right edge.
								item.SetLocation(new Point(pt.X - item.Width, pt.Y));
								if (item.Width > 0)
								{
									newRow = false;
									rowH = Math.Max(rowH, item.Height);
									pt.X -= item.Width + siceH;
								}
							}
							else
							{
								if (!newRow && pt.Y + item.Height > r.Bottom)
								{
									newRow = true;
									pt.X -= rowH + siceH;
									pt.Y = r.Y;
									rowH = 0;
								}
								item.SetLocation(new Point(pt.X - item.Width, pt.Y));
								if (item.Height > 0)
								{
									newRow = false;
									rowH = Math.Max(rowH, item.Width);
									pt.Y += item.Height + siceV;
								}
							}
						}
					}
				}
                
				// adjust the x-coordinates
				if (revDir && !horz)
				{
					// If the last wrap left the new column empty, adding siceH back lands on the
					// previous column's left edge.
					if (newRow) 
					{
						pt.X += siceH;
					}
					else
					{
						pt.X -= rowH;
					}
					int dx = pt.X - r.X;
					foreach (VisualElement item1 in Children)
					{
						if (item1.IsVisible)
						{
							pt = item1.Location;
							pt.X -= dx;
							item1.SetLocation(pt);
						}
					}
				}
			}
		}

        
		// renders the top/left borders once for each row or column
		// of visible child items
		protected override void RenderOverlay(Graphics g)
		{
			if (HasChildren)
			{
				Context cont = ResolvedContext;
				Rectangle r = ClippedBounds;
				int i;

				// find the first visible target item, if any...
				for (i = 0; i < Children.Count && !Children[i].IsVisible; ++i)
				{
				}

				// if it's found 
				if (i < Children.Count)
				{
					if (HasState(ElementState.Reserved))
					{
						Alignment style = cont.BorderTop;
						if (style != Alignment.None && style != Alignment.Default)
						{
							// A new line starts at the first visible child lower than the current
							// one. The range passed runs from the line's first child up to it,
							// hidden children included.
							int y1 = Children[i].Y;
							
							// draw it...
							for (int j = i + 1; j < Children.Count; ++j)
							{
								VisualElement item = Children[j];
								if (item.IsVisible && item.Y > y1)
								{
									DistributeHorizontally(r, style, i, j - i);
									i = j;
									y1 = item.Y;
								}
							}
							DistributeHorizontally(r, style, i, Children.Count - i);
						}
					}
					else
					{
						Alignment style = cont.BorderLeft;
						if (style != Alignment.None && style != Alignment.Default)
						{
							VisualElement item = Children[i];
							int x1 = item.X;
							// Columns are grouped by increasing X, or when reversed by right edges
							// moving leftward.
							if (!IsLayoutSuspended)
							{
								for (int j = i + 1; j < Children.Count; ++j)
								{
									item = Children[j];
									if (item.IsVisible && item.X > x1)
									{
										DistributeVertically(r, style, i, j - i);
										i = j;
										x1 = item.X;
									}
								}
							}
							else
							{
								x1 += item.Width;
								for (int j = i + 1; j < Children.Count; ++j)
								{
									item = Children[j];
									if (item.IsVisible && item.X + item.Width < x1)
									{
										DistributeVertically(r, style, i, j - i);
										i = j;
										x1 = item.X + item.Width;
									}
								}
							}
							DistributeVertically(r, style, i, Children.Count - i);
						}
					}
				}
			}
		}
        
	}
}
