namespace Mileria.GXW3.Domain.Managed.Grid
{
	/// <summary>
	/// Abstract base class of Cell
	/// </summary>
    public abstract class Cell
	{
        /// <summary>
        /// KeyなきCell
        /// </summary>
        public Cell()
        {
            // A cell starts at one column by one row until a subclass or caller sets a larger
            // Dimension.
            Dimension = new GridDim(1, 1);
        }


        /// <summary>
        /// Cellのキー
        /// </summary>
		public string Key { get; protected set; }

		/// <summary>
		/// Dimension of the block
		/// </summary>
		public GridDim Dimension { get; set; }
	}
}
