/*
 * Reads machine-wide settings of other installed components from the local-machine hive. The base
 * class prefixes each node with a fixed parent path. Each section opens its key read-only once in
 * the constructor. If the component's key is absent, _myKey stays null, and every getter checks
 * that first and returns an empty string or false instead of throwing.
 */
using System;
using Microsoft.Win32;

namespace RegistryManager.LocalMachine
{
    class RegistryLocalMachineManager
    {
        private const string parentkey = @"SOFTWARE\MELVIRIX";
        protected RegistryLocalMachineManager() { }

        /// <summary>
        /// 親キーを作成後のフルパスのキーを作成する。
        /// </summary>
        /// <param name="node">親キーを除いた作成するキーの名前を指定。</param>
        /// <returns></returns>
        protected RegistryKey CreateSubKey(string node)
        {
            string fullKey = parentkey + node;
            // Unlike OpenSubKey, this needs write access under the local-machine hive.
            return Microsoft.Win32.Registry.LocalMachine.CreateSubKey(fullKey);
        }

        protected RegistryKey OpenSubKey(string node)
        {
            string fullKey = parentkey + node;
            // Returns null when the key is missing. The sections rely on that to detect an absent
            // component.
            return Microsoft.Win32.Registry.LocalMachine.OpenSubKey(fullKey);
        }

        protected void DeleteSubKey(string node)
        {
            string fullKey = parentkey + node;
            Microsoft.Win32.Registry.LocalMachine.DeleteSubKey(fullKey);
        }
    }

    class Gxw3Section : RegistryLocalMachineManager
    {
        private const string _my_key = @"\SWnDN-GPPW3";
        private const string _current_version_key = "CurrentVersion";
        private const string _install_path_value = "InstallPath";
        private const string _major_version_value = "MajorVersion";
        private const string _minor_version_value = "MinorVersion";

        private RegistryKey _myKey;

        /// <summary>
        /// Leaves _myKey null when the key does not exist.
        /// </summary>
        public Gxw3Section()
        {
            this._myKey = OpenSubKey(_my_key);
        }

        public string GetInstallPath()
        {
            if (this._myKey == null) { return ""; }
            // Each call opens the child key afresh from _myKey.
            RegistryKey key = this._myKey.OpenSubKey(_current_version_key);
            if (key == null) { return ""; }

            if (key.GetValue(_install_path_value) != null)
            {
                // Returns null instead if the stored value is not a string.
                return key.GetValue(_install_path_value) as string;
            }
            return "";
        }

        public string GetVersion()
        {
            // Returns MajorVersion and MinorVersion joined by a dot, or an empty string if either
            // value is missing.
            if (this._myKey == null) { return ""; }
            RegistryKey key = this._myKey.OpenSubKey(_current_version_key);
            if (key == null) { return ""; }

            if (key.GetValue(_major_version_value) == null || key.GetValue(_minor_version_value) == null)
            {
                return "";
            }
            return key.GetValue(_major_version_value).ToString() + "." + key.GetValue(_minor_version_value)?.ToString();
        }

    }

    class Mtd2Section : RegistryLocalMachineManager
    {
        private const string _my_key = @"\SWnDN-MTD2";
        private const string _current_version_key = "CurrentVersion";
        private const string _sim_current_version_key = @"Simulator\CurrentVersion";
        private const string _cosimulation_value = "CoSimulation";
        private const string _major_version_value = "MajorVersion";
        private const string _minor_version_value = "MinorVersion";
        private const string _enable_archive_value = "EnableArchive";

        private RegistryKey _myKey;

        public Mtd2Section()
        {
            this._myKey = OpenSubKey(_my_key);
        }

        /// <summary>
        /// The flag is read from the simulator child path, not from CurrentVersion. It is true only
        /// when the value's text is exactly "1", so a numeric 1 or the string "1" both count.
        /// </summary>
        public bool GetCoSimulation()
        {
            if (this._myKey == null) { return false; }
            RegistryKey key = this._myKey.OpenSubKey(_sim_current_version_key);
            if (key == null) { return false; }

            if (key.GetValue(_cosimulation_value) != null)
            {
                return key.GetValue(_cosimulation_value).ToString().Equals("1");
            }
            return false;
        }

        /// <summary>
        /// The version comes from CurrentVersion, while the two flags in this section come from the
        /// simulator child path.
        /// </summary>
        public string GetVersion()
        {
            if (this._myKey == null) { return ""; }
            RegistryKey key = this._myKey.OpenSubKey(_current_version_key);

            if (key == null) { return ""; }

            if (key.GetValue(_major_version_value) == null || key.GetValue(_minor_version_value) == null)
            {
                return "";
            }
            return key.GetValue(_major_version_value).ToString() + "." + key.GetValue(_minor_version_value)?.ToString();
        }

        /// <summary>
        /// Same rule as GetCoSimulation: true only when the text is exactly "1".
        /// </summary>
        public bool GetEnableArchive()
        {
            if (this._myKey == null) { return false; }
            RegistryKey key = this._myKey.OpenSubKey(_sim_current_version_key);

            if (key == null) { return false; }

            if (key.GetValue(_enable_archive_value) != null)
            {
                return key.GetValue(_enable_archive_value).ToString().Equals("1");
            }
            return false;
        }

    }

    class EmanualSection : RegistryLocalMachineManager
    {
        private const string _my_key = @"\e-Manual Viewer";
        private const string app_main_value = "APPMain";

        private RegistryKey _myKey;

        public EmanualSection()
        {
            this._myKey = OpenSubKey(_my_key);
        }

        /// <summary>
        /// Reads the value stored on the section key itself. A non-string value gives null.
        /// </summary>
        public string GetManualPass()
        {
            if (this._myKey == null) { return ""; }
            if (this._myKey.GetValue(app_main_value) != null)
            {
                return _myKey.GetValue(app_main_value) as string;
            }
            return "";
        }
    }
}
