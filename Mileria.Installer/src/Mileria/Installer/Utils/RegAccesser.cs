/*
 * Reads installer settings from HKEY_LOCAL_MACHINE through the SOLNORIADataBase helper. Each read
 * builds a one-entry descriptor array whose callback captures the value, then calls GetValue on
 * the subkey. The helper's return code is mapped to the local Error enum. The string read supplies
 * the EDS manager directory used by RegisterUI.
 */
using System;
using Mileria.SOLNORIA.Common;
using Microsoft.Win32;

namespace Mileria.Installer.Utils

{
    /// <summary>
    /// The private constructor means the class is used only through its static members.
    /// </summary>
    class RegAccesser : SOLNORIADataBase
    {

        private RegAccesser()
        {
        }

        public enum Error : uint
        {
            /// <summary>正常に読み取りが完了した場合</summary>
            SUCCESS = 0x00,
            /// <summary>システム異常が発生した場合</summary>
            SYSTEM_ERROR = 0x01,
            /// <summary>引数異常の場合</summary>
            INVALID_ARGS = 0x02,
            /// <summary>レジストリが存在しない場合</summary>
            REGISTRY_IS_NOT_EXIST = 0x03,
        }
        /// <summary>
        /// Subkey under HKEY_LOCAL_MACHINE that holds the application settings.
        /// </summary>
        private static readonly string SUBKEY_APP = @"Software\MELVIRIX\MNCforEIP\App";

        private static readonly string NAME_PROGRAM_DATA = @"ProgramData";
        
        /// <summary>
        /// Reads the ProgramData string value from the App subkey; on any failure the out value is
        /// null.
        /// </summary>
        public static RegAccesser.Error GetEdsMrgPath( out string strProgramData )
        {
            return GetRegistryValure( SUBKEY_APP, NAME_PROGRAM_DATA, out strProgramData );
        }

        /// <summary>
        /// レジストリ値を取得します。
        /// </summary>
        /// <param name="szSubKey">サブキー名</param>
        /// <param name="szKeyName">エントリ名</param>
        /// <param name="szKeyValure">レジストリ値格納先（文字型）</param>
        /// <returns></returns>
        private static RegAccesser.Error GetRegistryValure( string szSubKey, string szKeyName, out string szKeyValure )
        {
            // Set first so that every early return, including the catch, leaves the caller with
            // null.
            szKeyValure = null;

            uint                ret = SOLNORIAReturnCode.SUCCESS;
            // If GetValue succeeds without calling the callback, the caller receives this empty
            // string rather than null.
            string              strResult = string.Empty;
            try
            {
                // The callback writes the read value into the captured local strResult.
                SOLNORIADataValueForGetBase[] values = new SOLNORIADataValueForGetBase[]
                {
                    new SOLNORIADataValueForGet<string>( szKeyName,
                        RegistryValueKind.String,
                        delegate( string strValue ){ strResult = strValue; },
                        RegistryValueOptions.None)
                };

                ret = SOLNORIADataBase.GetValue(Registry.LocalMachine, szSubKey, ref values);
                if (SOLNORIAReturnCode.SUCCESS != ret)
                {
                    // INVALID_ARGS maps to SYSTEM_ERROR; every other non-success code is reported
                    // as REGISTRY_IS_NOT_EXIST.
                    if (SOLNORIAReturnCode.INVALID_ARGS == ret)
                    {
                        return RegAccesser.Error.SYSTEM_ERROR;
                    }
                    else
                    {
                        return RegAccesser.Error.REGISTRY_IS_NOT_EXIST;
                    }
                }

                szKeyValure = strResult;
            }
            catch
            {
                // Any exception from the helper or from registry access is reported as
                // SYSTEM_ERROR, with the out value left null.
                return RegAccesser.Error.SYSTEM_ERROR;
            }

            return RegAccesser.Error.SUCCESS;
        }

        /// <summary>
        /// レジストリ値を取得します。
        /// </summary>
        /// <param name="szSubKey">サブキー名</param>
        /// <param name="szKeyName">エントリ名</param>
        /// <param name="uiKeyValure">レジストリ値格納先（数値型）</param>
        /// <returns></returns>
        private static RegAccesser.Error GetRegistryValure( string szSubKey, string szKeyName, out uint uiKeyValure )
        {
            // Same flow as the string overload, but it reads a DWORD, and the out value stays 0 on
            // failure.
            uiKeyValure = 0;

            uint                ret = SOLNORIAReturnCode.SUCCESS;
            uint                uiResult = 0;
            try
            {
                // The DWORD is read as int and cast to uint; in the default unchecked context -1
                // becomes 4294967295.
                SOLNORIADataValueForGetBase[] values = new SOLNORIADataValueForGetBase[]
                {
                    new SOLNORIADataValueForGet<int>(szKeyName,
                        RegistryValueKind.DWord,
                        delegate(int iValue) { uiResult = (uint)iValue; },
                        RegistryValueOptions.None)
                };

                ret = SOLNORIADataBase.GetValue(Registry.LocalMachine, szSubKey, ref values);
                if (SOLNORIAReturnCode.SUCCESS != ret)
                {
                    if (SOLNORIAReturnCode.INVALID_ARGS == ret)
                    {
                        return RegAccesser.Error.SYSTEM_ERROR;
                    }
                    else
                    {
                        return RegAccesser.Error.REGISTRY_IS_NOT_EXIST;
                    }
                }

                uiKeyValure = uiResult;
            }
            catch
            {
                return RegAccesser.Error.SYSTEM_ERROR;
            }

            return RegAccesser.Error.SUCCESS;
        }

    }
}
