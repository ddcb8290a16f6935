using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.Product
{
	/////////////////////////////////////////////////////////////////////////
	//
	// Interface for the Managed IPVDHelper Class

	
	public interface IPVDHelper : IElement
	{
		/// <summary>
		/// Prepare Parser
		/// --Note MUST call Release USE IUnknown
		/// </summary>
		/// <param name="szPluginName">
		/// Name of project information management
		/// </param>
		/// <param name="lUnitType">
		/// Unit type
		///		ST_Profile_Paramerter_Kind.On Line = 0,
		///		ST_Profile_Paramerter_Kind.Off Line = 8,
		/// </param>
		/// <param name="enWindowType">
		/// Type of window
		/// </param>
		/// <param name="szLocale">
		/// Character Locale
		///	</param>
		/// <param name="lpiAccessor">
		///	interface's pointer
		///	</param>
		///	<param name="szRootName">
		///	root's name for current configuration
		///	</param>
		/// <returns>Process result</returns>	
		Product.PVD.Result PrepareParserMustRelease(string szPluginName, int lUnitType, PVD.Window_Type enWindowType, string szLocale, out IPVDAccessor lpiAccessor, string szRootName);

		/// <summary>
		/// Converts Label Path to Row number list
		/// </summary>
		/// <param name="lstLabelPath">
		/// list of label path to parse
		///		example:
		///			Main_Unit.Main_Unit_00.Main_Unit_01/Tri-Color1_Side
		/// </param>
		/// <param name="szPluginName">
		/// plugin Name
		/// </param>
		/// <param name="iUnitType">
		/// int Unit type
		///		static int ST_Profile_Parameter_Kind.OnLine = 0; 
		///		static int ST_Profile_Parameter_Kind.Offline = 8; 
		/// </param>
		/// <param name="lstRowNo">
		/// list of row number to get
		///		.Remark :  
		///		row number 0 is Header
		///		0xFFFFFFFF : error NotFound
		///</param>
		///<param name="ucParamKindSet">
		///unit type, 
		///	ST_Profile_Parameter_Kind.OnLine = 0,
		///	ST_Profile_Parameter_Kind.OffLine = 8,
		///</param>
		/// <returns>Process result</returns>
		/// <remarks>
		/// k_pvdpso_line is guaranteed to convert boundaries number of composition unit display.
		/// (Even if initial display height  is different, the number is changed)\n
		/// This was created to correspond to program structure.
		/// </remarks>
		Product.PVD.Result LabelPathToRowNo(List<string> lstLabelPath, string szPluginName, string szRootName, string szDeclName, int iUnitType, ref List<int> lstRowNo, byte ucParamKindSet);

	}
}
