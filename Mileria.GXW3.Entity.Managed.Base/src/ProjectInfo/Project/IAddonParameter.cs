using System;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
	/// <summary>
	/// Specifies the addon type.
	/// </summary>
	public enum AddtionalID
	{
		/// <summary>
		/// Unit type name.
		/// </summary>
		UnitTypeName = 1,
		/// <summary>
		/// Unit top IO number.
		/// </summary>
		UnitTopIONumber,
		/// <summary>
		/// Unit port number.
		/// </summary>
		UnitPortNumber,
		/// <summary>
		/// Unit code.
		/// </summary>
		UnitCode,
		/// <summary>
		/// Unit connection.
		/// </summary>
		UnitConnection,
		/// <summary>
		/// Version number.
		/// </summary>
		Version,
	}

	/// <summary>
	/// Addon parameter reference interface.
	/// </summary>
	public interface IAddonParameter : IReferenceLabelParameter
	{
		
//--- addon parameter get/set methods.
		/// <summary>
		/// Gets the column width from the addon specified value.
		/// </summary>
		/// <param name="szDeclName">Declaration name.</param>
		/// <param name="iColNo">Column number.</param>
		/// <param name="iColWidth">Column width.</param>
		void GetColWidth(string szDeclName, int iColNo, ref int iColWidth);
		/// <summary>
		/// Sets the default column width.
		/// </summary>
		/// <param name="iDefaultWidth">Default column width.</param>
		void SetDefaultColWidth(int iDefaultWidth);
		/// <summary>
		/// Sets the column width to the addon specified value.
		/// </summary>
		/// <param name="szDeclName">Declaration name.</param>
		/// <param name="iColNo">Column number.</param>
		/// <param name="iColWidth">Column width.</param>
		void SetColWidth(string szDeclName, int iColNo, int iColWidth);
	}
}
