using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// The element interface of a collection of ColumnDefinition.
    /// </summary>
	public interface IColumnDefine
	{
//--- column data get/set methods.
		/// <summary>
        /// Gets or sets the ID of the Base Label.
		/// </summary>
		ulong LabelID { get; set; }
		/// <summary>
        /// Gets or sets the column id.
		/// </summary>
		int ColumnID{ get; set; }
		/// <summary>
        /// Gets or sets the column resource id.
        /// </summary>
        int ColumnResourceID { get; set; }
		/// <summary>
        /// Gets or sets the column value type.
		/// </summary>
		int ColumnType { get; set; }
		/// <summary>
        /// Gets or sets the column display position.
		/// </summary>
		int ColumnOrder { get; set; }
		/// <summary>
        /// Gets or sets the maximum length of a text to be entered.
		/// </summary>
		int TextLength { get; set; }
        /// <summary>
        /// Gets or sets the value whether to specify the multi-line edit box as the edit box for text entry.
        /// </summary>
        bool MultiLine { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        /// <summary>
        /// Gets or sets whether to hide the built-in column.
        /// </summary>
        bool Hidden { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
		/// <summary>
        /// Gets or sets the label type to which the object belongs to.
		/// </summary>
		int LabelType { get; set; }
		/// <summary>
        /// Gets or sets the data type.
		/// </summary>
		int ItemType { get; set; }
		/// <summary>
        /// Gets or sets the column width.
		/// </summary>
		int ColumnWidth { get; set; }
		/// <summary>
        /// Gets or sets the flag to specify whether to be editable.
		/// </summary>
        bool Lock { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
	}
}
