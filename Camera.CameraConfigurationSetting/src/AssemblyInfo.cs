using System.Reflection;
using System.Runtime.InteropServices;
using System.Resources;

using Camera.CameraConfigurationSetting.Common;

/* Information about this assembly is defined by the following attributes. 
 * Change them to the values specific to your project.
 */

[assembly: AssemblyTitle("Camera Configuration Setting")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany(VersionDefine.COMPANY_NAME)]
[assembly: AssemblyProduct(VersionDefine.ASSEMBLY_PRODUCT)]
[assembly: AssemblyCopyright(VersionDefine.ASSEMBLY_COPYRIGHT)]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
/* To guarantee compatibility, always provide a specific version number; do not use wildcards. */
[assembly: AssemblyVersion(VersionDefine.ASSEMBLY_VERSION)]
[assembly: AssemblyFileVersion(VersionDefine.ASSEMBLY_FILE_VERSION)]

/* Setting ComVisible to false makes the types in this assembly not visible 
 * to COM components.  If you need to access a type in this assembly from 
 * COM, set the ComVisible attribute to true on that type.
 */

[assembly: ComVisible(false)]
