/*
 * Lays out and paints a table of elements. The grid owns a row collection, which doubles as its
 * child list, and a column collection. Each row keeps one cell element per column index plus
 * per-cell span counts, and CellReference addresses one such cell. While a layout is pending,
 * Paint measures the flagged columns, then the rows, equalizes or scales them, positions columns
 * and rows, sizes the grid, paints each cell into its spanned rectangle and hides the cells that
 * spans cover. PaintRegion then repaints rows, starting from one found by a binary search over row
 * tops.
 */
namespace Widgets.Framework
{
	using System;
	using System.Drawing;
	
	
	/// <summary>
	/// Keeps the row and the column index rather than the element, so Cell always reads whatever
	/// currently sits at that index.
	/// </summary>
	internal class CellReference
	{
		private Row row;
		private int colIndex;

		// constructor(s)...
		public CellReference(Grid table, int rowIndex, int colIndex) 
		{
			if (rowIndex < 0 || rowIndex >= table.Rows.Count || colIndex < 0 || colIndex >= table.Columns.Count)
			{
				throw new ArgumentOutOfRangeException("Invalid cell coordinates.");
			}
			row = table.Rows[rowIndex];
			this.colIndex = colIndex;
		}

		public CellReference(Row row, int colIndex)
		{
			this.row = row;
			this.colIndex = colIndex;
		}

		// public property Cell...
		public VisualElement Cell
		{
			get
			{
				if (colIndex >= row.Children.Count)
				{
					return null;
				}
				return row.Children[colIndex];
			}
			set
			{
				// Pads the row's children with nulls so the assignment can land at colIndex. For
				// example, colIndex 3 on a row with 1 child adds three nulls, then replaces index
				// 3.
				while (colIndex >= row.Children.Count)
				{
					row.Children.Add(null); 
				}
				row.Children[colIndex] = value;
			}
		}


		// public property HorizontalSpan...
		public int HorizontalSpan
		{
			get
			{
				// HorizontalSpan reads the row-span count (isRow true), and VerticalSpan below
				// reads the column-span count.
				return row.GetSpan(colIndex, true);
			}
			set
			{
				row.SetSpan(colIndex, true, value);
			}
		}
        
        
		// public property VerticalSpan...
		public int VerticalSpan
		{
			get
			{
				return row.GetSpan(colIndex, false);
			}
			set
			{
				row.SetSpan(colIndex, false, value);
			}
		}
	}


	internal class Grid : ContainerElement
	{
		protected RowCollection rows;
		protected ColumnCollection columns;
		/// <summary>
		/// Gap put before every row and column, hidden ones included, and once more after the last
		/// one.
		/// </summary>
		protected int spacing;
		/// <summary>
		/// Largest row span found by the last layout. FindRow backs up this many rows, so a
		/// spanning cell that starts above the clip still gets painted.
		/// </summary>
		protected int maxSpan;
		protected bool hasSpans;
		protected bool stretchRows;
		protected bool stretchColumns;

		// constructor(s)...
		public Grid(Context context, int rows, int columns)
		{
			SetContext(context);
			// create rows ...
			this.rows = new RowCollection(this);
			// ... and columns...
			this.columns = new ColumnCollection(this);

			for (int i = 0; i < rows; ++i) 
			{
				this.rows.AddNew();
			}
			for (int j = 0; j < columns; ++j)
			{
				this.columns.AddNew();
			}
            
			ChildList = this.rows;
		}

		public Grid(Context context) :
			this(context, 0, 0)
		{
		}

		public Grid(int rows, int columns)
			: this((Context)null, rows, columns)
		{
		}

		public Grid()
			: this((Context)null, 0, 0)
		{
		}
        
		// public property [Row,Column] ...
		public CellReference this[int rowIndex, int colIndex]
		{
			// Reading a cell grows the grid until both indices exist. For example, this[5,2] on a
			// 3x3 grid appends three rows. Negative indices skip the loops, and CellReference then
			// throws.
			get
			{
				while (rowIndex >= Rows.Count)
				{
					Rows.AddNew();
				}
				while (colIndex >= Columns.Count)
				{
					Columns.AddNew();
				}
				return new CellReference(this, rowIndex, colIndex);
			}
		}

		// public property Rows...
		public RowCollection Rows
		{
			get
			{
				return rows;
			}
		}
        
		// public property Columns...
		public ColumnCollection Columns
		{
			get
			{
				return columns;
			}
            
		}

		// public property Spacing...
		public int Spacing
		{
			get
			{
				return spacing;
			}
			set
			{
				if (value != spacing)
				{
					spacing = value;
					RequestLayout();
				}
			}
		}

		// public property StretchColumns...
		public bool StretchColumns
		{
			get
			{
				return stretchColumns;
			}
			set
			{
				if (stretchColumns != value)
				{
					stretchColumns = value;
					RequestLayout();
				}
			}
		}

		// public property StretchRows...
		public bool StretchRows
		{
			get
			{
				return stretchRows;
			}
			set
			{
				if (stretchRows != value)
				{
					stretchRows = value;
					RequestLayout();
				}
			}
		}

		// measure and arrange rows, columns and cells...
		public override void Paint(Graphics g)
		{
			if (IsLayoutPending)
			{
				// IsLayoutSuspended acts as the right-to-left flag here and in ArrangeCells. Row
				// measurement needs the column widths computed first.
				bool revDir = IsLayoutSuspended;
				MeasureColumns(g);
				MeasureRows(g);
				ArrangeCells();

				// Height runs to the last row's bottom and width to the rightmost visible column,
				// each plus one trailing Spacing, before the context's outer rectangle is applied.
				Rectangle r = ClippedBounds;
				r.Size = Size.Empty;
				if (Rows.Count > 0)
				{
					Rectangle last = Rows.Last.Bounds;
					r.Height = last.Bottom - r.Y + Spacing;
				}
				if (Columns.Count > 0)
				{
					int right = 0;
					foreach (Column col in Columns)
					{
						if (col.IsVisible)
						{
							right = Math.Max(right, col.Bounds.Right);
						}
					}
					r.Width = right + Spacing;
				}
				r = ResolvedContext.GetOuterRectangle(r);
				ApplySizeValue(r.Size);

				hasSpans = false;
				maxSpan = 1;
				for (int i = 0; i < Rows.Count; i++)
				{
					Row row = Rows[i];
					row.Height2 = -1;
					if (row.IsVisible)
					{
						for (int j = 0; j < row.Children.Count; j++)
						{
							VisualElement item = row.Children[j];
							Column col = Columns[j];
							if (item != null && col.IsVisible)
							{
								item.SetLocation(new Point(col.X, 0));
								Rectangle cell = new Rectangle(col.X, 0, col.Width, row.Height);

								int rowSpan = row.GetSpan(j, true);
								if (rowSpan > 1)
								{
									// Clamps the span to the grid, then backs off past hidden
									// rows. Row i is visible, so the loop stops at i at the
									// latest. For example, i 2 with span 3 in 4 rows gives 3, or 2
									// if row 3 is hidden.
									int lastRow = Math.Min(i + rowSpan - 1, Rows.Count - 1);
									for (; !Rows[lastRow].IsVisible; lastRow--)
									{
									}
									Rectangle lastBounds = Rows[lastRow].Bounds;
									// Height2 keeps the tallest spanning cell, so Row.PaintRegion
									// doesn't clip it to the row's own height.
									cell.Height = lastBounds.Bottom - row.Y;
									hasSpans = true;
									maxSpan = Math.Max(maxSpan, rowSpan);
									row.Height2 = Math.Max(row.Height2, cell.Height);
								}

								int colSpan = row.GetSpan(j, false);
								if (colSpan > 1)
								{
									int lastCol = Math.Min(j + colSpan - 1, Columns.Count - 1);
									for (; !Columns[lastCol].IsVisible; lastCol--)
									{
									}
									// Right to left, the last spanned column lies further left.
									// The cell keeps its right edge and takes that column's left
									// edge.
									if (!revDir)
									{
										Rectangle lastBounds = Columns[lastCol].Bounds;
										cell.Width = lastBounds.Right - col.X;
									}
									else
									{
										int left = Columns[lastCol].Bounds.Left;
										cell.Width = cell.Right - left;
										cell.X = left;
									}
									hasSpans = true;
								}
								item.PaintAt(g, cell);
							}
						}
						row.SetLayoutDirty(false);
					}
				}
				HideSpannedCells();
				SetLayoutDirty(false);
			}
		}

		// paint the visible rows...
		public override void PaintRegion(Graphics g, Rectangle bounds)
		{
			if (bounds.Width <= 0 || bounds.Height <= 0 || !IsVisible || !g.IsVisible(bounds))
			{
				return;
			}
			if (IsLayoutPending)
			{
				Paint(g);
			}
			PaintSelf(g, bounds);
			if (!HasChildren)
			{
				return;
			}
			Rectangle content = ResolvedContext.GetContentRectangle(bounds);
			if (!g.IsVisible(content))
			{
				return;
			}
			Rectangle clip = Rectangle.Ceiling(g.ClipBounds);
			// Stops at the first visible row whose top lies below the clip.
			int first = FindRow(clip.Top - bounds.Y);
			for (int i = first; i < Rows.Count; i++)
			{
				Row row = Rows[i];
				if (row.IsVisible)
				{
					Rectangle rowBounds = row.Bounds;
					rowBounds.Offset(bounds.Location);
					rowBounds.Intersect(content);
					if (rowBounds.Top > clip.Bottom)
					{
						return;
					}
					row.PaintRegion(g, rowBounds);
				}
			}
		}

		public override VisualElement Clone()
		{
			// MemberwiseClone would share the collections and the parent, so the copy gets cloned
			// rows and columns in its own collections, with its child list repointed.
			Grid clone = (Grid)MemberwiseClone();
			clone.parentElement = null;
			clone.rows = new RowCollection(clone);
			clone.ChildList = clone.rows;
			foreach (Row row in Rows)
			{
				clone.rows.Add(row.Clone());
			}
			clone.columns = new ColumnCollection(clone);
			foreach (Column col in Columns)
			{
				clone.columns.Add(col.Clone());
			}
			return clone;
		}

		// hide the cells covered by spanning cells
		private void HideSpannedCells()
		{
			for (int i = 0; i < Rows.Count; i++)
			{
				foreach (VisualElement item in Rows[i].Children)
				{
					if (item != null)
					{
						item.SetVisible(true);
					}
				}
			}
			if (!hasSpans)
			{
				return;
			}
			for (int i = 0; i < Rows.Count; i++)
			{
				Row row = Rows[i];
				if (row.HasSpans)
				{
					for (int j = 0; j < Columns.Count; j++)
					{
						int rowSpan = row.GetSpan(j, true);
						int colSpan = row.GetSpan(j, false);
						if (rowSpan > 1 || colSpan > 1)
						{
							int lastRow = Math.Min(i + rowSpan - 1, Rows.Count - 1);
							int lastCol = Math.Min(j + colSpan - 1, Columns.Count - 1);
							// A span clamped to one cell covers nothing. Otherwise every cell in
							// the covered rectangle except the anchor at (i, j) is hidden. The c <
							// cells.Count test handles rows holding fewer children than there are
							// columns.
							if (lastRow > i || lastCol > j)
							{
								for (int r = i; r <= lastRow; r++)
								{
									ElementList cells = Rows[r].Children;
									for (int c = j; c <= lastCol && c < cells.Count; c++)
									{
										if (i != r || j != c)
										{
											VisualElement cell = cells[c];
											if (cell != null)
											{
												cell.SetVisible(false);
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		// measure the auto-sized columns
		private void MeasureColumns(Graphics g)
		{
			foreach (Row row in Rows)
			{
				if (row.IsVisible && row.HasFixedSize)
				{
					row.SetWidth(-1);
				}
			}
			bool measured = false;
			for (int j = 0; j < Columns.Count; j++)
			{
				Column col = Columns[j];
				// Each flagged column takes its widest cell, and a cell spanning n columns counts
				// as width / n. For example, a 200-wide cell spanning 2 columns counts as 100.
				if (col.IsVisible && col.HasFixedWidth)
				{
					int width = 0;
					for (int i = 0; i < Rows.Count; i++)
					{
						CellReference cell = this[i, j];
						VisualElement item = cell.Cell;
						if (item != null && item.IsVisible)
						{
							if (item.HasFixedWidth)
							{
								item.Paint(g);
							}
							width = Math.Max(width, item.Width / cell.VerticalSpan);
						}
					}
					col.ApplyWidth(width);
					measured = true;
				}
			}
			if (measured)
			{
				if (StretchColumns)
				{
					EqualizeColumns();
					return;
				}
				FitColumns();
			}
		}

		// give the auto-sized columns the same width
		private void EqualizeColumns()
		{
			// With the grid's own HasFixedWidth set, every measured column takes the widest
			// measured width. Otherwise the width left after spacing and unflagged columns is
			// split evenly. For example, 500 wide with 3 columns, Spacing 5 and one unflagged
			// column of 80 gives 400, so each flagged column gets 200.
			if (HasFixedWidth)
			{
				int max = 0;
				foreach (Column col in Columns)
				{
					if (col.IsVisible && col.HasFixedWidth && col.Width > max)
					{
						max = col.Width;
					}
				}
				foreach (Column col in Columns)
				{
					if (col.IsVisible && col.HasFixedWidth)
					{
						col.SetWidth(max);
					}
				}
			}
			else
			{
				int visible = 0;
				foreach (Column col in Columns)
				{
					if (col.IsVisible)
					{
						visible++;
					}
				}
				int count = visible;
				int width = ClippedBounds.Width;
				width -= (visible + 1) * Spacing;
				foreach (Column col in Columns)
				{
					if (col.IsVisible && !col.HasFixedWidth)
					{
						width -= col.Width;
						count--;
					}
				}
				// count is the number of visible flagged columns, so zero skips the division.
				if (count > 0)
				{
					width /= count;
					foreach (Column col in Columns)
					{
						if (col.IsVisible && col.HasFixedWidth)
						{
							col.SetWidth(width);
						}
					}
				}
			}
		}

		// scale the auto-sized columns to the available width
		private void FitColumns()
		{
			int visible = 0;
			foreach (Column col in Columns)
			{
				if (col.IsVisible)
				{
					visible++;
				}
			}
			// Shrinks, and never grows, the flagged columns at least the average width, to fit the
			// parent's width. For example, with available 300 and columns 200, 150 and 30: the
			// average is 100, the ratio is 270/350 ≈ 0.77, and the widths become 154 and 115.
			if (HasFixedWidth)
			{
				if (Parent != null)
				{
					Rectangle parentBounds = Parent.ClippedBounds;
					int available = parentBounds.Width;
					available -= (visible + 1) * Spacing;
					available -= ResolvedContext.Margins.Horizontal;
					int average = available / visible;
					int autoWidth = 0;
					int fixedWidth = 0;
					foreach (Column col in Columns)
					{
						if (col.IsVisible)
						{
							if (col.HasFixedWidth && col.Width >= average)
							{
								autoWidth += col.Width;
							}
							else
							{
								fixedWidth += col.Width;
							}
						}
					}
					if (available > 0 && autoWidth > 0)
					{
						float ratio = (float)(available - fixedWidth) / (float)autoWidth;
						if (ratio < 1f)
						{
							foreach (Column col in Columns)
							{
								if (col.IsVisible && col.HasFixedWidth && col.Width >= average)
								{
									col.ApplyWidth((int)(col.Width * ratio));
								}
							}
						}
					}
				}
			}
			else
			{
				// Scales every flagged column up or down by one ratio. For example, available 400
				// with fixed 100 and flagged 150 gives ratio 2.
				int available = ClippedBounds.Width;
				available -= (visible + 1) * Spacing;
				int autoWidth = 0;
				int fixedWidth = 0;
				foreach (Column col in Columns)
				{
					if (col.IsVisible)
					{
						if (col.HasFixedWidth)
						{
							autoWidth += col.Width;
						}
						else
						{
							fixedWidth += col.Width;
						}
					}
				}
				if (available > 0 && autoWidth > 0)
				{
					float ratio = (float)(available - fixedWidth) / (float)autoWidth;
					foreach (Column col in Columns)
					{
						if (col.IsVisible && col.HasFixedWidth)
						{
							col.ApplyWidth((int)(col.Width * ratio));
						}
					}
				}
			}
		}

		// measure the auto-sized rows
		private void MeasureRows(Graphics g)
		{
			bool measured = false;
			int cellSpacing = Spacing;
			for (int i = 0; i < Rows.Count; i++)
			{
				Row row = Rows[i];
				if (row.IsVisible && row.HasFixedHeight)
				{
					// A cell spanning n rows counts as height / n. For example, a 90-high cell
					// over 3 rows counts as 30.
					int height = 0;
					for (int j = 0; j < Columns.Count; j++)
					{
						CellReference cell = this[i, j];
						VisualElement item = cell.Cell;
						if (item != null && item.IsVisible && Columns[j].IsVisible)
						{
							int width = Columns[j].Width;
							// Measures the cell at the width it will get: its column plus Spacing
							// and the width of each following visible column it spans. The old
							// width and the WidthFixed flag are then put back.
							if (item.HasFixedHeight && width > 0)
							{
								for (int k = j + 1; k < j + cell.VerticalSpan && k < Columns.Count; k++)
								{
									if (Columns[k].IsVisible)
									{
										width += cellSpacing;
										width += Columns[k].Width;
									}
								}
								bool fixedWidth = item.HasFixedWidth;
								int oldWidth = item.Width;
								item.SetWidth(width);
								item.Paint(g);
								item.SetWidth(oldWidth);
								item.SetState(ElementState.WidthFixed, fixedWidth);
							}
							height = Math.Max(height, item.Height / cell.HorizontalSpan);
						}
					}
					row.ApplyHeight(height);
					measured = true;
				}
			}
			if (measured)
			{
				if (StretchRows)
				{
					EqualizeRows();
					return;
				}
				FitRows();
			}
		}

		// give the auto-sized rows the same height
		private void EqualizeRows()
		{
			// Mirrors EqualizeColumns on heights.
			if (HasFixedHeight)
			{
				int max = 0;
				foreach (Row row in Rows)
				{
					if (row.IsVisible && row.HasFixedHeight && row.Height > max)
					{
						max = row.Height;
					}
				}
				foreach (Row row in Rows)
				{
					if (row.IsVisible && row.HasFixedHeight)
					{
						row.SetHeight(max);
					}
				}
			}
			else
			{
				int visible = 0;
				foreach (Row row in Rows)
				{
					if (row.IsVisible)
					{
						visible++;
					}
				}
				int count = visible;
				int height = ClippedBounds.Height;
				height -= (visible + 1) * Spacing;
				foreach (Row row in Rows)
				{
					if (row.IsVisible && !row.HasFixedHeight)
					{
						height -= row.Height;
						count--;
					}
				}
				if (count > 0)
				{
					height /= count;
					foreach (Row row in Rows)
					{
						if (row.IsVisible && row.HasFixedHeight)
						{
							row.SetHeight(height);
						}
					}
				}
			}
		}

		// scale the auto-sized rows to the available height
		private void FitRows()
		{
			if (!HasFixedHeight)
			{
				int available = ClippedBounds.Height;
				int cellSpacing = Spacing;
				// Reserves Spacing for every row plus one, and gives it back for each hidden row.
				// For example, 300 high with 4 rows, 1 of them hidden, and Spacing 5 gives 280.
				available -= (Rows.Count + 1) * cellSpacing;
				int autoHeight = 0;
				int fixedHeight = 0;
				foreach (Row row in Rows)
				{
					if (row.IsVisible)
					{
						if (row.HasFixedHeight)
						{
							autoHeight += row.Height;
						}
						else
						{
							fixedHeight += row.Height;
						}
					}
					else
					{
						available += cellSpacing;
					}
				}
				if (available > 0 && autoHeight > 0)
				{
					float ratio = (float)(available - fixedHeight) / (float)autoHeight;
					foreach (Row row in Rows)
					{
						if (row.IsVisible && row.HasFixedHeight)
						{
							row.ApplyHeight((int)(row.Height * ratio));
						}
					}
				}
			}
		}

		// position the columns and rows
		private void ArrangeCells()
		{
			int cellSpacing = Spacing;
			Point pt = Point.Empty;
			int totalWidth = 0;
			// Hidden columns still get their Spacing but no width. For example, with Spacing 5 and
			// widths 100 and 50, the columns sit at X 5 and 110 and totalWidth is 165.
			if (!IsLayoutSuspended)
			{
				foreach (Column col in Columns)
				{
					pt.X += cellSpacing;
					if (col.IsVisible)
					{
						col.SetLocation(pt);
						pt.X += col.Width;
					}
				}
				totalWidth = pt.X + cellSpacing;
			}
			else
			{
				// Stacks the columns leftward from a large start, then shifts them so the first
				// column sits rightmost. In the same example the columns sit at X 60 and 5, and
				// totalWidth is still 165.
				pt.X = 1000000;
				foreach (Column col in Columns)
				{
					pt.X -= cellSpacing;
					if (col.IsVisible)
					{
						pt.X -= col.Width;
						col.SetLocation(pt);
					}
				}
				pt.X -= cellSpacing;
				totalWidth = 1000000 - pt.X;
				foreach (Column col in Columns)
				{
					if (col.IsVisible)
					{
						col.SetX(col.X - pt.X);
					}
				}
			}
			pt = ClippedBounds.Location;
			foreach (Row row in Rows)
			{
				pt.Y += cellSpacing;
				row.SetLocation(pt);
				row.ApplyWidth(totalWidth);
				if (row.IsVisible)
				{
					pt.Offset(0, row.Height);
				}
			}
		}

		// Find the row that contains the vertical offset y and return
		// its index
		private int FindRow(int y)
		{
			// left only moves onto rows whose top is above y, so the result is the row containing
			// y, the one just before it, or 0. For example, tops 0, 20, 40, 60 and y 50 give 2.
			int left = 0, right = Rows.Count - 1;
			do
			{
				int index = (left + right) / 2;
				int rowT = Rows[index].Y;
				if (rowT < y)
				{
					left = index;
				}
				else 
				{
					right = index;
				}
			} while (right - left > 1);
            
			if (maxSpan > 1)
			{
				left -= maxSpan;
				if (left < 0)
				{
					left = 0;
				}
			}
			return left;
		}
	}
}
