// The product's environment element (root "Product"): where the suite is installed and its
// version. The installation folder is the folder the suite runs from; the version is the one the
// suite's CurrentVersion registry key holds (as AppEnvironment's Versioning reads it). The
// product's setup record (description, user, organization, product ID, package, options and
// feature switches) is not kept on this machine: those reads answer Failed with empty values.
using Mileria.GXW3.Entity.Managed.Base.Product;
using Microsoft.Win32;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.Product
{
    /// <summary>
    /// Every getter assigns its out value before it returns, so on Failed callers get an empty
    /// string or zero; they must test the Results rather than the value.
    /// </summary>
    public class SystemEnvironment
        : Mileria.GXW3.Entity.Managed.Framework.Element, ISystemEnvironment
    {
        /// <summary>
        /// ReadVersion opens this key under HKEY_LOCAL_MACHINE, and both version getters read their
        /// values from it.
        /// </summary>
        private const string VersionKey = @"SOFTWARE\MELVIRIX\SWnDN-GPPW3\CurrentVersion";

        public Results GetInstallPath(out string szInstallPath)
        {
            // Always Success, because the path is the app domain's base directory and does not
            // depend on the registry key being present.
            szInstallPath = System.AppDomain.CurrentDomain.BaseDirectory;
            return Results.Success;
        }

        public Results GetMajorVersion(out uint dwMajorVersion)
        {
            dwMajorVersion = 0;
            object value = ReadVersion("MajorVersion");
            // GetValue returns an int only for a DWORD value. A missing key or value gives null,
            // and a string or QWORD value gives another type, so all of these fail.
            if (!(value is int))
            {
                return Results.Failed;
            }
            // The value is unboxed as int first, because a boxed int can't be unboxed straight to
            // uint. In an unchecked context a DWORD above int.MaxValue, which reads back as
            // negative, keeps its bits, so -1 becomes 4294967295.
            dwMajorVersion = (uint)(int)value;
            return Results.Success;
        }

        public Results GetMinorVersion(out string szMinorVersion)
        {
            // The as cast yields null for a missing key or value and for a non-string value such
            // as a DWORD, so each of those cases fails.
            szMinorVersion = ReadVersion("MinorVersion") as string;
            if (szMinorVersion == null)
            {
                szMinorVersion = string.Empty;
                return Results.Failed;
            }
            return Results.Success;
        }

        /// <summary>
        /// Returns null when the key is absent (OpenSubKey gives null) or when the value is absent.
        /// The key is opened read-only and closed by the using block once the value has been read.
        /// </summary>
        private static object ReadVersion(string name)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(VersionKey))
            {
                return key == null ? null : key.GetValue(name);
            }
        }

        public Results GetDescription(out string szDescription) { szDescription = string.Empty; return Results.Failed; }
        public Results GetInstallDate(out string szInstallDate) { szInstallDate = string.Empty; return Results.Failed; }
        public Results GetSetupUserName(out string szUserName) { szUserName = string.Empty; return Results.Failed; }
        public Results GetOrganization(out string szOrganization) { szOrganization = string.Empty; return Results.Failed; }
        public Results GetProductID(out string szProductID) { szProductID = string.Empty; return Results.Failed; }
        public Results GetCopyright(out string szCopyright) { szCopyright = string.Empty; return Results.Failed; }
        public Results GetManufacturer(out string szManufacturer) { szManufacturer = string.Empty; return Results.Failed; }
        public Results GetPackageType(out string szPackageType) { szPackageType = string.Empty; return Results.Failed; }
        public Results GetOption1(out uint dwOption1) { dwOption1 = 0; return Results.Failed; }
        public Results GetOption2(out uint dwOption2) { dwOption2 = 0; return Results.Failed; }
        public Results GetUnitSupport(out uint dwUnitSupport) { dwUnitSupport = 0; return Results.Failed; }
        public Results GetDtvSupport(out uint dwDtvSupport) { dwDtvSupport = 0; return Results.Failed; }
        public Results GetXMLExportImportSupport(out uint dwXMLExportImportSupport) { dwXMLExportImportSupport = 0; return Results.Failed; }
        public Results GetConvertScientificNotation(out uint dwConvertScientificNotation) { dwConvertScientificNotation = 0; return Results.Failed; }
        public Results GetFbdLdGridWidthImportFactor(out uint dwFbdLdImportFactor) { dwFbdLdImportFactor = 0; return Results.Failed; }
        public Results GetMonitorHTMLMultiExport_SplitStep(out uint dwMonitorHTMLMultiExport_SplitStep) { dwMonitorHTMLMultiExport_SplitStep = 0; return Results.Failed; }
    }
}
