/*
 * A grid row: a container whose children are its cells by column index, plus per-column span
 * counts and a cached position among its parent's children. Grid's layout reads the spans and
 * fills Height2. PaintRegion then paints only the cells in visible columns that meet the clip.
 */
namespace Widgets.Framework
{
	using System;
	using System.Drawing;
	using System.Collections;
    
	internal class Row : ContainerElement
	{
		// fields...
		private int absoluteRow;    // cached index of this row within the parent
		private int actualRow;      // height needed by row-spanning cells, -1 if none
		private ArrayList spanning; // spanning info

		public Row()
		{
		}
        
		// public property Grid...
		public Grid Grid
		{
			get
			{
				return (Grid)Parent;
			}
		}
        
		// cell at the given column...
		public CellReference this[int index]
		{
			get
			{
				return new CellReference(this, index);
			}
		}
        
		// index of this row...
		public int Index 
		{
			get
			{
				ElementList rows = Parent.Children;
				// Trusts the cache only while it still points at this row. Otherwise every row in
				// the parent is renumbered in one pass.
				if (absoluteRow < 0 || absoluteRow >= rows.Count || rows[absoluteRow] != this) 
				{
					int i = 0;
					foreach (Row row in rows)
					{
						row.absoluteRow = i++;
					}
				}
				return absoluteRow;
			}
		}
        
		// Height2 ...
		internal int Height2
		{
			get
			{
				return actualRow; 
			}
            
			set
			{
				actualRow = value;
			}
		}

		internal bool HasSpans
		{
			get
			{
				return spanning != null && spanning.Count > 0;
			}
		}


		/// <summary>
		/// Missing entries read as 1, and stored values below 1 also read as 1.
		/// </summary>
		internal int GetSpan(int index, bool isRow)
		{
			if (spanning == null || index >= spanning.Count)
			{
				return 1;
			}
			CellSpan span = (CellSpan)spanning[index];
			int count = isRow ? span.rowsSpanning : span.colsSpanning;
			return Math.Max(1, count); 
		}


		internal void SetSpan(int index, bool isRow, int span)
		{
			if (spanning == null)
			{
				spanning = new ArrayList();
			}
			while (index >= spanning.Count)
			{
				spanning.Add(new CellSpan());
			}
			CellSpan current = (CellSpan)spanning[index];
			if (isRow)
			{
				current.rowsSpanning = span;
			}
			else
			{
				current.colsSpanning = span;
			}
			spanning[index] = current;
			RequestLayout();
		}

		public override void PaintRegion(Graphics g, Rectangle bounds)
		{
			// check if there's anything visible
			Rectangle check = ResolvedContext.GetContentRectangle(bounds);
			// A row-spanning cell reaches below the row, so the visibility test and the cell
			// clipping use Height2 in place of the row's height.
			if (Height2 > -1)
			{
				check.Height = Height2;
			}
			if (!g.IsVisible(check))
			{
				return;
			}

			// paint the row itself
			PaintSelf(g, bounds);
            
			// paint its items
			int maxCol = Math.Min(Grid.Columns.Count, Children.Count);
                
			for (int i = 0; i < maxCol; ++i)
			{
				VisualElement item = Children[i];
				if (item != null && item.IsVisible && Grid.Columns[i].IsVisible)
				{
					Rectangle newBounds = item.Bounds;

					newBounds.Offset(bounds.Location);
					newBounds.Intersect(check);
					if (g.IsVisible(newBounds))
					{
						item.PaintRegion(g, newBounds);
					}
				}
			}
		}

	}
}
