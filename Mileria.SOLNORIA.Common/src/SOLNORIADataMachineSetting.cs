namespace Mileria.SOLNORIA.Common
{
    using System;
    using Microsoft.Win32;

    /// <summary>
    /// Configuration setting registry class of the machine.
    /// </summary>
    /// <since>1.1.2.0</since>
    /// <version>1.1.2.0</version>
    internal class SOLNORIADataMachineSetting : SOLNORIADataBase
    {
        #region Lifecycle

        /// <summary>
        /// Configuration setting registry class of the machine.
        /// </summary>
        /// <returns>None.</returns>
        private SOLNORIADataMachineSetting()
        {
        }
        #endregion

        #region Attribute

        /// <summary>
        /// GXW3.0 Subkey.
        /// </summary>
        private static readonly string GXW3_SUBKEY_CURRENTVERSION = @"Software\MELVIRIX\SWnDN-GPPW3\CurrentVersion";

        /// <summary>
        /// Subkey key name.
        /// </summary>
        private static readonly string GXW3_NAME_MAJOR_VERSION = @"MajorVersion";

        /// <summary>
        /// Minor The key name of the registry version.
        /// </summary>
        private static readonly string GXW3_NAME_MINOR_VERSION = @"MinorVersion";
        #endregion

        #region Method

        #region Public

        /// <summary>
        /// Get the major version of registry values.
        /// </summary>
        /// <param name="uiGXW3MajorVersion">The value of the major version of the registry.</param>
        /// <returns>Return code.</returns>
        public static uint GetGXW3MajorVersion(out uint uiGXW3MajorVersion)
        {
            // The major version is stored as a DWORD and read as a uint.
            return GetRegistryValue(GXW3_SUBKEY_CURRENTVERSION, GXW3_NAME_MAJOR_VERSION, out uiGXW3MajorVersion); 
        }

        /// <summary>
        /// Get the minor version of registry values.
        /// </summary>
        /// <param name="strGXW3MinorVersion">Minor version of the registry value.</param>
        /// <returns>Return code.</returns>
        public static uint GetGXW3MinorVersion(out string strGXW3MinorVersion)
        {
            // The minor version is stored as a string value, unlike the major version, and is read
            // as a string.
            return GetRegistryValue(GXW3_SUBKEY_CURRENTVERSION, GXW3_NAME_MINOR_VERSION, out strGXW3MinorVersion);
        }
        #endregion

        #region Private

        /// <summary>
        /// Get registry values and the argument of the key to specify the key value Specifies key name.
        /// </summary>
        /// <param name="szSubKey">Subkey not including the main registry key.</param>
        /// <param name="szKeyName">Key name.</param>
        /// <param name="szKeyValue">Key value.</param>
        /// <returns>Return code.</returns>
        private static uint GetRegistryValue(string szSubKey, string szKeyName, out string szKeyValue)
        {
            // Both reads use HKEY_LOCAL_MACHINE and open it read-only through
            // SOLNORIADataBase.GetValue.
            return SOLNORIADataBase.GetRegistryValue(Registry.LocalMachine, szSubKey, szKeyName, out szKeyValue);
        }

        /// <summary>
        /// Get registry values and the argument of the key to specify the key value Specifies key name.
        /// </summary>
        /// <param name="szSubKey">Subkey not including the main registry key.</param>
        /// <param name="szKeyName">Key name.</param>
        /// <param name="uiKeyValue">Key value.</param>
        /// <returns>Return code.</returns>
        private static uint GetRegistryValue(string szSubKey, string szKeyName, out uint uiKeyValue)
        {
            return SOLNORIADataBase.GetRegistryValue(Registry.LocalMachine, szSubKey, szKeyName, out uiKeyValue);
        }
        #endregion

        #endregion
    }
}
