/*
 * Reads installation details of related software from HKEY_LOCAL_MACHINE: an install path and
 * version, a co-simulation flag, an archive flag and a viewer path. Each section class opens its
 * key read-only once, in its constructor, through the shared base, which prefixes a fixed parent
 * path. Every getter returns an empty string or false when the key, subkey or value is missing,
 * rather than throwing.
 */
using System;
using Microsoft.Win32;

namespace RegistryManager.LocalMachine
{
    /// <summary>
    /// ローカルマシンに対する
    /// レジストリ操作の基底クラスです。
    /// </summary>
    internal class RegistryLocalMachineManager
    {
        /// <summary>
        /// 親キーのパス
        /// </summary>
        private const string parentkey = @"SOFTWARE\MELVIRIX";
        #region [ 初期化処理 ]

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected RegistryLocalMachineManager()
        {
        }

        #endregion

        #region [ 公開メソッド ]

        /// <summary>
        /// サブキーを作成（すでに存在する場合は上書き）
        /// </summary>
        /// <param name="node">親キーからの相対パス</param>
        /// <returns>対象のサブキー</returns>
        protected RegistryKey CreateSubKey(string node)
        {
            // node must start with a backslash, as each section's _my_key does, because it is
            // appended to the parent path with no separator.
            string fullpath = parentkey + node;		// キーのフルパスを生成
            return (Registry.LocalMachine.CreateSubKey(fullpath));
        }
        /// <summary>
        /// 指定したサブキーを開く
        /// </summary>
        /// <param name="node">親キーからの相対パス</param>
        /// <returns>対象のサブキー</returns>
        protected RegistryKey OpenSubKey(string node)
        {
            string fullpath = parentkey + node;		// キーのフルパスを生成
            // Opens read-only and returns null when the key is absent. Each section keeps that
            // null and checks it in its getters.
            return (Registry.LocalMachine.OpenSubKey(fullpath));
        }
        /// <summary>
        /// サブキーを削除
        /// </summary>
        /// <param name="node">親キーからの相対パス</param>
        protected void DeleteSubKey(string node)
        {
            string fullpath = parentkey + node;
            // Removes only a key with no subkeys, and throws if the key is missing.
            Registry.LocalMachine.DeleteSubKey(fullpath);
        }
        #endregion //　公開メソッド
    }
    /// <summary>
    /// Section whose CurrentVersion subkey supplies the install path and the version string that
    /// WriteSystem stores in config.xml.
    /// </summary>
    class Gxw3Section : RegistryLocalMachineManager
    {
        # region [ 定数 ]
        // マイキー
        private const string _my_key = @"\SWnDN-GPPW3";

        // プロダクトバージョンのキー
        private const string _current_version_key = "CurrentVersion";

        // インストールパスのバリューネーム
        private const string _install_path_value = "InstallPath";

        // メジャーバージョン
        private const string _major_version_value = "MajorVersion";

        // マイナーバージョン
        private const string _minor_version_value = "MinorVersion";
        # endregion

        # region [ 初期化処理 ]
        private RegistryKey _myKey;
        public Gxw3Section()
        {
            // Left null when the key is absent; GetInstallPath and GetVersion check for
            // that and return an empty string.
            _myKey = OpenSubKey(_my_key);
        }
        # endregion

        # region [ 公開メソッド ]

        /// <summary>
        /// インストールパスを取得する
        /// </summary>
        public string GetInstallPath()
        {
            if (_myKey == null)
            {
                return "";
            }
            RegistryKey rk = _myKey.OpenSubKey(_current_version_key);
            if (rk == null)
            {
                return "";
            }
            if (rk.GetValue(_install_path_value) != null)
            {
                // as string gives null if the stored value is not a string.
                return rk.GetValue(_install_path_value) as string;
            }
            return "";
        }

        /// <summary>
        /// バージョンを取得する
        /// </summary>
        public string GetVersion()
        {
            if (_myKey == null)
            {
                return "";
            }
            RegistryKey rk = _myKey.OpenSubKey(_current_version_key);
            if (rk == null)
            {
                return "";
            }
            // Both parts must exist. They are joined with a dot, so MajorVersion 1 and
            // MinorVersion 25 give 1.25.
            if (rk.GetValue(_major_version_value) == null 
                || rk.GetValue(_minor_version_value) == null)
            {
                return "";
            }
            return  rk.GetValue(_major_version_value).ToString() + "." + rk.GetValue(_minor_version_value)?.ToString();
        }

        # endregion
    }

    class Mtd2Section : RegistryLocalMachineManager
    {
        # region [ 定数 ]
        // マイキー
        private const string _my_key = @"\SWnDN-MTD2";

        // プロダクトバージョンのキー
        private const string _current_version_key = "CurrentVersion";

        // CoSimulation のキー
        private const string _sim_current_version_key = @"Simulator\CurrentVersion";

        // CoSimulation のバリューネーム
        private const string _cosimulation_value = "CoSimulation";

        // メジャーバージョン
        private const string _major_version_value = "MajorVersion";

        // マイナーバージョン
        private const string _minor_version_value = "MinorVersion";

        // アーカイブ機能
        private const string _enable_archive_value = "EnableArchive";
        # endregion

        # region [ 初期化処理 ]
        private RegistryKey _myKey;
        public Mtd2Section()
        {
            // Null when the key is absent, and every getter starts by checking it.
            _myKey = OpenSubKey(_my_key);
        }
        # endregion

        # region [ 公開メソッド ]

        /// <summary>
        /// CoSimulation かを取得する
        /// </summary>
        /// <returns>CoSimulationのときtrue</returns>
        public bool GetCoSimulation()
        {
            if (_myKey == null)
            {
                return false;
            }
            // CoSimulation and EnableArchive come from the Simulator\CurrentVersion subkey, while
            // GetVersion reads CurrentVersion directly.
            RegistryKey rk = _myKey.OpenSubKey(_sim_current_version_key);
            if (rk == null)
            {
                return false;
            }
            // True only when the value's text is exactly 1, so a DWORD 1 or a string 1 qualifies,
            // while 2 or true do not.
            return (rk.GetValue(_cosimulation_value) != null) && rk.GetValue(_cosimulation_value).ToString().Equals("1");
        }

        /// <summary>
        /// ソフトウェアのバージョンを取得する
        /// </summary>
        public string GetVersion()
        {
            if (_myKey == null)
            {
                return "";
            }
            RegistryKey rk = _myKey.OpenSubKey(_current_version_key);
            if (rk == null)
            {
                return "";
            }
            if (rk.GetValue(_major_version_value) == null
                || rk.GetValue(_minor_version_value) == null)
            {
                return "";
            }
            return rk.GetValue(_major_version_value).ToString() + "." + rk.GetValue(_minor_version_value)?.ToString();
        }

        /// <summary>
        /// アーカイブ機能が有効かを取得する
        /// </summary>
        /// <returns>true の場合は有効</returns>
        public bool GetEnableArchive()
        {
            if (_myKey == null)
            {
                return false;
            }
            RegistryKey rk = _myKey.OpenSubKey(_sim_current_version_key);
            if (rk == null)
            {
                return false;
            }
            // Same exact-text test as GetCoSimulation, applied to EnableArchive in the same
            // subkey.
            return (rk.GetValue(_enable_archive_value) != null) && rk.GetValue(_enable_archive_value).ToString().Equals("1");
        }

        # endregion
    }

    /// <summary>
    /// Section holding a single path value read straight from its own key.
    /// </summary>
    class EmanualSection : RegistryLocalMachineManager
    {
        # region [ 定数 ]

        private const string _my_key = @"\e-Manual Viewer";
        private const string app_main_value = "APPMain";

        # endregion

        # region [ 初期化処理 ]
        private RegistryKey _myKey;
        public EmanualSection()
        {
            _myKey = OpenSubKey(_my_key);
        }
        # endregion

        # region [ 公開メソッド ]

        /// <summary>
        /// e-Manual Viewer パスを取得する
        /// </summary>
        public string GetManualPass()
        {
            if(_myKey == null)
            {
                return "";
            }
            // Read from the section key itself, with no subkey. A missing key or value yields an
            // empty string.
            if (_myKey.GetValue(app_main_value) != null)
            {
                return _myKey.GetValue(app_main_value) as string;
            }
            return "";
        }

        # endregion
    }
}
