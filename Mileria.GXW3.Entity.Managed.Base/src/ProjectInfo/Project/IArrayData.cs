namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// The element interface of a collection of ArrayLabel.
    /// </summary>
	public interface IArrayData
	{
//--- column data get/set methods.
		/// <summary>
        /// Gets or sets the ID of the Base Label
        /// </summary>
		ulong LabelID { get; set; }
		/// <summary>
        /// Gets or sets the Row ID in the ArrayLabel Editor.
        /// </summary>
		int RowID { get; set; }
		/// <summary>
        /// Gets or sets the number of arrays.
        /// </summary>
		long ArrayCount { get; set; }
		/// <summary>
        /// Gets or sets the start index of an array.
        /// </summary>
		long ArrayStartNo { get; set; }
		/// <summary>
        /// Gets or sets the element number of an array.
        /// </summary>
		long ArrayNo { get; set; }
	}

}
