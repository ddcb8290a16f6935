/*
 * Base class for per-user registry sections. Each helper prefixes the given node with a fixed
 * parent key under HKEY_CURRENT_USER and forwards to the matching Registry.CurrentUser call. The
 * protected constructor keeps it from being instantiated on its own.
 */
using Microsoft.Win32;
using System.Windows.Forms;

namespace RegistryManager.CurrentUser
{
    /// <summary>HKEY_CURRENT_USER\SOFTWARE\MELVIRIX の初期化関数</summary>
    class RegistryCurrentUserManager
    {
        /// <summary>
        /// 親キー
        /// </summary>
        private const string parentkey = "Software\\MELVIRIX";

        protected RegistryCurrentUserManager()
        {
        }

        /// <summary>HKEY_CURRENT_USER\SOFTWARE\MELVIRIX の配下にサブキー追加を行う</summary>
        /// <param name="node">レジストリに書き込むキー名称</param>
        /// <returns>書き込むキー階層に対応した RegistryKey オブジェクトです</returns>
        protected RegistryKey CreateSubKey(string node)
        {
            // Plain concatenation, so node must start with a backslash, as the _my_key constants
            // of derived classes do.
            string realkey = parentkey + node;
            return Registry.CurrentUser.CreateSubKey(realkey);
        }

        /// <summary>HKEY_CURRENT_USER\SOFTWARE\MELVIRIX の配下にあるサブキー指定して開く</summary>
        /// <param name="node">accessを行うキー</param>
        /// <returns>指定したキー扱うRegistryKeyオブジェクト、失敗したらnull</returns>
        protected RegistryKey OpenSubKey(string node)
        {
            string realkey = parentkey + node;
            // Opens read-only and returns null when the key does not exist. CreateSubKey instead
            // creates the key and opens it writable.
            return Registry.CurrentUser.OpenSubKey(realkey);
        }

        /// <summary>HKEY_CURRENT_USER\SOFTWARE\MELVIRIX の配下にある指定したサブキーを削除する</summary>
        protected void DeleteSubKey(string node)
        {
            string realkey = parentkey + node;
            // Throws if the key has subkeys or does not exist.
            Registry.CurrentUser.DeleteSubKey(realkey);
        }
    }
}
