/*
 * Base class for machine-wide registry sections, mirroring the current-user base but rooted at
 * HKEY_LOCAL_MACHINE. Each helper appends the node to a fixed parent key and forwards to
 * Registry.LocalMachine. EmanualSection, Gxw3Section and Mtd2Section use only OpenSubKey, so they
 * read without write access to that hive.
 */
using Microsoft.Win32;
using System.Windows.Forms;

namespace RegistryManager.LocalMachine
{
    /// <summary>HKEY_LOCAL_MACHINE\SOFTWARE\MELVIRIX の初期化関数</summary>
    class RegistryLocalMachineManager
    {
        /// <summary>
        /// 親キー
        /// </summary>
        private const string parentkey = "SOFTWARE\\MELVIRIX";

        protected RegistryLocalMachineManager()
        {
        }

        /// <summary>HKEY_LOCAL_MACHINE\SOFTWARE\MELVIRIX の配下にサブキー追加を行う</summary>
        /// <param name="node">レジストリに書き込むキー名称</param>
        /// <returns>書き込むキー階層に対応した RegistryKey オブジェクトです</returns>
        protected RegistryKey CreateSubKey(string node)
        {
            string realkey = parentkey + node;
            // Opens writable and creates missing keys. Under HKEY_LOCAL_MACHINE this normally
            // needs administrator rights, and it throws UnauthorizedAccessException otherwise.
            return Registry.LocalMachine.CreateSubKey(realkey);
        }

        /// <summary>HKEY_LOCAL_MACHINE\SOFTWARE\MELVIRIX の配下にあるサブキー指定して開く</summary>
        /// <param name="node">accessを行うキー</param>
        /// <returns>指定したキー扱うRegistryKeyオブジェクト、失敗したらnull</returns>
        protected RegistryKey OpenSubKey(string node)
        {
            string realkey = parentkey + node;
            // Opens read-only and returns null when the key is missing; the derived constructors
            // store that result and their getters check it.
            return Registry.LocalMachine.OpenSubKey(realkey);
        }

        /// <summary>HKEY_LOCAL_MACHINE\SOFTWARE\MELVIRIX の配下にある指定したサブキーを削除する</summary>
        protected void DeleteSubKey(string node)
        {
            string realkey = parentkey + node;
            Registry.LocalMachine.DeleteSubKey(realkey);
        }
    }
}
