/*
 * Reads one string value, a manual path, from a subkey of the local-machine parent key, opened
 * read-only once in the constructor.
 */
using Microsoft.Win32;

namespace RegistryManager.LocalMachine
{
    class EmanualSection : RegistryLocalMachineManager
    {
        private const string _my_key = "\\e-Manual Viewer";
        private const string app_main_value = "APPMain";

        RegistryKey _myKey;
        public EmanualSection()
        {
            this._myKey = this.OpenSubKey(_my_key);
        }

        /// <summary>
        /// マニュアルパスの取得をレジストリから行う
        /// </summary>
        /// <returns></returns>
        public string GetManualPass()
        {
            // The key is null when the subkey is absent. In that case, as when the value is
            // missing, the result is an empty string.
            if (this._myKey == null)
            {
                return "";
            }

            if (_myKey.GetValue(app_main_value) != null)
            {
                return _myKey.GetValue(app_main_value) as string;
            }
            else
            {
                return "";
            }
        }
    }
}
