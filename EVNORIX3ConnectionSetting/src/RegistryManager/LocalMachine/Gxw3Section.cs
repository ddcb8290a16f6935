/*
 * Reads installation data from a local-machine subkey opened read-only in the constructor. Both
 * the install path and a major.minor version string come from its CurrentVersion child. A missing
 * key or value gives an empty string rather than an exception.
 */
using Microsoft.Win32;

namespace RegistryManager.LocalMachine
{
    class Gxw3Section : RegistryLocalMachineManager
    {
        /// <summary>
        /// レジストリサブキー
        /// </summary>
        private const string _my_key = "\\SWnDN-GPPW3";
        private const string _current_version_key = "CurrentVersion";

        /// <summary>
        /// レジストリキー
        /// </summary>
        private const string _install_path_value = "InstallPath";
        private const string _major_version_value = "MajorVersion";
        private const string _minor_version_value = "MinorVersion";

        RegistryKey _myKey;
        public Gxw3Section()
        {
            this._myKey = this.OpenSubKey(_my_key);
        }

        /// <summary>
        /// インストールパスの取得
        /// </summary>
        public string GetInstallPath() 
        { 
            if (this._myKey == null)
            {
                return "";
            }
            // Opened again on each call, and never created.
            RegistryKey key = _myKey.OpenSubKey(_current_version_key);
            if (key == null)
            {
                return "";
            }

            if (key.GetValue(_install_path_value) != null)
            {
                // A non-string value, such as a DWORD, becomes null through the as string cast.
                return key.GetValue(_install_path_value) as string;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// バージョン格納用レジストリからバージョンを取得します
        /// </summary>
        /// <returns></returns>
        public string GetVersion()
        {
            if (this._myKey == null)
            {
                return "";
            }
            RegistryKey key = _myKey.OpenSubKey(_current_version_key);

            if (key == null) return "";

            //バージョンキーがない場合は終了
            if (key.GetValue(_major_version_value) == null || key.GetValue(_minor_version_value) == null )
            {
                return "";
            }

            // Both parts are converted to text, so DWORD values of 1 and 5 give "1.5".
            return key.GetValue(_major_version_value).ToString() + "." + key.GetValue(_minor_version_value);
        }
    }
}
