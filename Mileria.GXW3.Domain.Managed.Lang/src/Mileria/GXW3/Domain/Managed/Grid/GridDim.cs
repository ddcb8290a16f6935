namespace Mileria.GXW3.Domain.Managed.Grid
{
	/// <summary>
	/// Dimension information of the grid
	/// </summary>
	public class GridDim
	{
		/// <summary>
        /// Parses From e.g. 1x2, 2x3
		/// </summary>
		public static GridDim ValueOf(string p)
		{
			// Expects "colsxrows"; parts after the second are ignored, so "2x3x9" parses as 2x3.
			var pRowCol = p.Split('x');	// e.g. 1x2, 2x3
			int x, y;
			if (pRowCol.Length >= 2 && int.TryParse(pRowCol[0], out x) && int.TryParse(pRowCol[1], out y))
			{
				return new GridDim(x, y);
			}
			// Returns null, not an exception, when there are too few parts or one is not an
			// integer, e.g. "2x" or "ax3".
			return null;
		}


        /// <summary>
        /// Constructor
        /// </summary>
		/// <param name="colSize">number of columns</param>
		/// <param name="rowSize">number of rows</param>
        public GridDim(int colSize, int rowSize)
		{
		    ColSize = colSize;
		    RowSize = rowSize;
		}


        /// <summary>
        /// number of columns
        /// </summary>
		public int ColSize { get; private set; }

        /// <summary>
        /// number of rows
        /// </summary>
		public int RowSize { get; private set; }

		/// <summary>
        /// ColSize * RowSize
		/// </summary>
		public int CellNumber { get { return ColSize * RowSize; } }
		 

		/// <summary>
		/// Compare any objects
		/// </summary>
		/// <param name="obj">obj</param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
            GridDim obj2 = obj as GridDim;
            return (obj2 != null && obj2.ColSize == ColSize && obj2.RowSize == RowSize); 
		}

		/// <summary>
		/// GetHashCode actual implementation
		/// </summary>
		/// <returns></returns>
        public override int GetHashCode()
        {
			// Row is shifted left 7 bits before adding; example 2x3 gives 2 + 384 = 386. Equal
			// dimensions always hash alike.
			return ColSize.GetHashCode() + (RowSize.GetHashCode() << 7);
		}

		/// <summary>
		/// to string in form of cols x rows
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return ColSize.ToString() + "x" + RowSize.ToString();
		}
	}
}
