using System;
using Mileria.GXW3.Entity.Managed.Framework;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.Product
{
	/////////////////////////////////////////////////////////////////////////
	//
	// Interface for the Managed IPCSeries Class

	/// <span class="element_type">[Element]</span>
	public interface IPCSeries : IElement
	{
		/// <span class="brief"><para>Obtains the list of project CPU series.</para></span>
		/// <returns>List of PC series</returns>
		Results GetPCSeriesList(out List<stPCSeries> pcSeriesList);

		/// <span class="brief"><para>Obtains the list of all project CPU series.</para></span>
		/// <returns>List of PC series</returns>
		Results GetAllPCSeriesList(out List<stPCSeries> pcSeriesList);

		/// <span class="brief"><para>Obtains the list of project CPU types.</para></span>
		/// <param name="iPcSeriesId">PC series ID</param>
		/// <returns>List of PC types</returns>
		Results GetPCTypeList(int iPcSeriesId, out List<stPCType> pcTypeList);

		/// <span class="brief"><para>Gets the PLC name.</para></span>
		/// <param name="iPcTypeId">PC Type ID</param>
		/// <param name="szPlcName">PLC Name</param>
		/// <returns>Returns command processing status</returns>
		Results GetPlcName(int iPcTypeId, out string szPlcName);

		/// <span class="brief"><para>Obtains the lsit of programming languages for the project.</para></span>
		/// <param name="iPcTypeId">PC Type ID</param>
		/// <returns>List of programming language</returns>
		Results GetProgramLanguageList(int iPcTypeId, out List<stPCLanguage> pcLanguageList);

		/// <span class="brief"><para>Obtains the data connection of the project.</para></span>
		/// <param name="dc">DataConnection</param>
		/// <returns>Returns command processing status</returns>
		Results GetDataConnection(out Framework.DataConnection dc);
		
		/// <span class="brief"><para>Function for retrieves the corresponding String of CPU Series ID</para></span>
		/// <param name="iPcSeriesId">CPU Series ID</param>
		/// <param name="szPcSeriesName">CPU Series name</param>
		Results GetPCSeriesName(int iPcSeriesId, out string szPcSeriesName);
		
		
		/// <summary>
		/// Gets the PLC type string.
		/// </summary>
		/// <param name="iPcTypeId">PC Type ID</param>
		/// <param name="szPlcTypeString">PLC Type String</param>
		/// <returns>Returns command processing status</returns>	
		Results GetPlcTypeString(int iPcTypeId, out string szPlcTypeString);
		
		/// <summary>
		/// Gets the execute mode string.
		/// </summary>
		/// <param name="iExecModeId">Execution Mode ID</param>
		/// <param name="szExecMode">Execution Mode</param>
		/// <returns>Returns command processing status</returns>
		Results GetExecModeString(int iExecModeId, out string szExecMode);
		
		/// <span class="brief"><para>Judges it is enable to convert for GXW2's CPU model type.</para></span>
		/// <param name="szPlcTypeGXW2">GXW2's CPU model</param>
		/// <returns>Returns true when convertible</returns>
		[return:MarshalAs(UnmanagedType.U1)]
		bool IsEnableConvertGXW2CPU(string szPlcTypeGXW2);
	}
}
/////////////////////////////////////////////////////////////////////////////
