using Mileria.GXW3.Entity.Managed.Framework;


namespace Mileria.GXW3.Entity.Managed.Base.Product
{
	/////////////////////////////////////////////////////////////////////////
	//
	//	Interface for the Managed ISystemEnvironment Class

	/// <summary>
	///Product environment setting information Interface
	/// </summary>
	/// <span class="element_type">[Framework]</span>
	public interface ISystemEnvironment : IElement
	{
		/// <summary>
		///Obtains product description
		///</summary>
		///<returns>Returns the obtained product description</returns>
		Results GetDescription(out string szDescription);
		
		/// <summary>
		///Obtains installed date
		///</summary>
		///<returns>Returns the obtained installed date</returns>
		Results GetInstallDate(out string szInstallDate);
		
		/// <summary>
		///Obtains installed path name
		///</summary>
		///<returns>Returns the obtained installed path name</returns>
		Results GetInstallPath(out string szInstallPath);
		
		/// <summary>
		/// Obtains major version
		/// </summary>
		/// <returns>Returns the obtained major version</returns>
		Results GetMajorVersion(out uint dwMajorVersion);
		
		/// <summary>
		/// Obtains the minor version
		/// </summary>
		/// <returns>Returns the obtained minor version</returns>
		Results GetMinorVersion(out string szMinorVersion);
		
		/// <summary>
		/// Obtains user name to which the product has been installed
		/// </summary>
		/// <returns>Returns the obtained user name</returns>
		Results GetSetupUserName(out string szUserName);
		
		/// <summary>
		///Obtains the organization corresponding to the user name to which the product has been installed
		///</summary>
		///<returns>Returns the obtained organization name</returns>
		Results GetOrganization(out string szOrganization);
		
		/// <summary>
		/// Obtains product ID
		/// </summary>
		/// <returns>Returns the obtained product ID</returns>
		Results GetProductID(out string szProductID);
		
		/// <summary>
		/// Obtains the character string of copyright
		/// </summary>
		/// <returns>Returns the obtained copyright character string</returns>
		Results GetCopyright(out string szCopyright);
		
		/// <summary>
		/// Obtains the character string of Manufacturer
		/// </summary>
		/// <returns>Returns the obtained manufacturer character string</returns>
		Results GetManufacturer(out string szManufacturer);
		
		/// <summary>
		/// Obtains the character string of the type of package
		/// </summary>
		/// <returns>Returns the obtained the character string of the type of package</returns>
		Results GetPackageType(out string szPackageType);
		
		/// <summary>
		/// Obtains OPTION-1
		/// </summary>
		/// <returns>Returns the obtained OPTION-1 </returns>
		Results GetOption1(out uint dwOption1);
		
		/// <summary>
		/// Obtains OPTION-2
		/// </summary>
		/// <returns>Returns the obtained OPTION-2 </returns>
		Results GetOption2(out uint dwOption2);
		
		/// <summary>
		/// Obtains basic function (unitization function) support
		/// </summary>
		/// <returns>Returns the obtained basic function (unitization function) support</returns>
		Results GetUnitSupport(out uint dwUnitSupport);
		
		/// <summary>
		/// Obtains shift amount for  DTV tyoe devices
		/// </summary>
		/// <returns>Returns the shift amount obtained for DTV type device where a success corresponds to 1</returns>
		Results GetDtvSupport(out uint dwDtvSupport);

		/// <span class="brief"><para>Obtains XML reading/writing support</para></span>
		/// <returns>Returns the obtained XML reading/writing support</returns>
		Results GetXMLExportImportSupport(out uint dwXMLExportImportSupport);

		/// <span class="brief"><para>Obtains scientific notation conversion support when XML is read/written</para></span>
		/// <returns>Returns the obtained scientific notation conversion support</returns>
		Results GetConvertScientificNotation(out uint dwConvertScientificNotation);
		
		/// <summary>
		///Obtains the item range adjustment coefficient in Grid Width when FBD/LD is read
		///</summary>
		///<returns>Returns the obtained item range adjustment coefficient</returns>
		Results GetFbdLdGridWidthImportFactor(out uint dwFbdLdImportFactor);
		
		/// <span class="brief"><para>Obtains whether to use Auto Splitting feature when exporting Monitor HTML</para></span>
		/// <returns>Returns the obtained state</returns>
		Results GetMonitorHTMLMultiExport_SplitStep(out uint dwMonitorHTMLMultiExport_SplitStep);
	}
}
