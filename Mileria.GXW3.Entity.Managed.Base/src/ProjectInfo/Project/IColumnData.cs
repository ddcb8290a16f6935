using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// The element interface of a collection of DeviceCommentDefinition.
    /// </summary>
	public interface IColumnData : System.ICloneable
	{
//--- column data get/set methods.
		/// <summary>
        /// Gets or sets the ID of the Base Label
		/// </summary>
		ulong LabelID { get; set; }
		/// <summary>
        /// Gets or sets the Row ID in the Device Comment Editor.
		/// </summary>
		int RowID { get; set; }
		/// <summary>
		/// Gets or sets the LabelType.
		/// </summary>
		int LabelType { get; set; }
		/// <summary>
		/// Gets or sets the ID of the column.
		/// </summary>
		int ColumnID { get; set; }
		/// <summary>
        /// Gets or sets the column integer value.
		/// </summary>
		int ColumnLongValue { get; set; }
		/// <summary>
        /// Gets or sets the column character string value.
		/// </summary>
		string ColumnStringValue { get; set; }
		/// <summary>
        /// Gets or sets the flag which indicates that you are setting a character string value.
        /// </summary>
		bool ValueType { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
	}

}
