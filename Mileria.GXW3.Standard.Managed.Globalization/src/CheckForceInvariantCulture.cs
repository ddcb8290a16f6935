/*
 * Reads a flag deciding whether the library's globalization helpers force the invariant culture.
 * The flag comes from a DWORD value named ForceInvariantCulture under a fixed key in
 * HKEY_LOCAL_MACHINE. Value creates the single instance on first use, and its constructor does the
 * registry read, so later calls return the cached result without reading the registry again.
 */
using System;
using Microsoft.Win32;

namespace Mileria.GXW3.Standard.Managed.Globalization
{
    internal class CheckForceInvariantCulture
    {
        private static CheckForceInvariantCulture mInstance = null;
        private const string REGKEY_APP_ENVIRONMENT = "SOFTWARE\\MELVIRIX\\SWnDN-GPPW3\\App";
        private bool m_bForceInvariantCulture = true;

        internal static bool Value
        {
            get
            {
                // Every read of Value goes through Instance, which builds the object only when
                // mInstance is still null.
                return Instance().m_bForceInvariantCulture;
            }
        }

        private static CheckForceInvariantCulture Instance()
        {
            if (mInstance == null)
            {
                mInstance = new CheckForceInvariantCulture();
            }

            return mInstance;
        }

        private CheckForceInvariantCulture()
        {
            m_bForceInvariantCulture = GetForceInvariantCulture();
        }

        /// <summary>
        /// レジストリからInvariantModeのOn/Offを取得する
        /// </summary>
        /// <returns>On:true, Off:false</returns>
        private bool GetForceInvariantCulture()
        {
            // Defaults to true. A missing key, a missing value, a value of another kind, or any
            // exception during the read leaves invariant mode on.
            bool strValue = true;

            try
            {
                using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(REGKEY_APP_ENVIRONMENT))
                {
                    if (registryKey != null)
                    {
                        String[] aryValueNames = registryKey.GetValueNames();

                        if (aryValueNames != null)
                        {
                            // Array.IndexOf compares the names with ordinal equality, so only that
                            // exact spelling and casing is found.
                            Int32 idxTarget = Array.IndexOf(aryValueNames, "ForceInvariantCulture");

                            // Only a DWord value counts, so a string value such as "0" is ignored
                            // and the default true stays.
                            if ((-1 < idxTarget) && (RegistryValueKind.DWord == registryKey.GetValueKind(aryValueNames[idxTarget])))
                            {
                                Int32 value = (Int32)registryKey.GetValue(aryValueNames[idxTarget], 0);
                                // Any nonzero DWORD turns the mode on, so 1 or 5 give true and
                                // only 0 gives false.
                                strValue = (value != 0);
                            }
                        }
                    }
                }
            }
            catch
            {
                // Noop
            }

            return strValue;
        }

    }
}
