/*
 * Reads three settings from a local-machine subkey opened read-only in the constructor. Two flags
 * come from its Simulator\CurrentVersion child and a major.minor version string from its
 * CurrentVersion child. The flags are true only when the stored value's text is exactly "1". A
 * missing key or value gives false or an empty string.
 */
using Microsoft.Win32;
using System;

namespace RegistryManager.LocalMachine
{
    class Mtd2Section : RegistryLocalMachineManager
    {
        /// <summary>
        /// レジストリサブキー
        /// </summary>
        private const string _my_key = "\\SWnDN-MTD2";
        private const string _current_version_key = "CurrentVersion";
        /// <summary>
        /// The flag getters read this nested child, not CurrentVersion, which GetVersion uses.
        /// </summary>
        private const string _sim_current_version_key = "Simulator\\CurrentVersion";

        /// <summary>
        /// レジストリキー
        /// </summary>
        private const string _cosimulation_value = "CoSimulation";
        private const string _major_version_value = "MajorVersion";
        private const string _minor_version_value = "MinorVersion";
        private const string _enable_archive_value = "EnableArchive";
        /// <summary>
        /// Null when the base subkey is absent, and each of the three getters checks this first.
        /// </summary>
        RegistryKey _myKey;
        public Mtd2Section()
        {
            this._myKey = this.OpenSubKey(_my_key);
        }

        /// <summary>
        /// 挙動切替え用レジストリサブキー取得します。
        /// </summary>
        public bool GetCoSimulation()
        {
            if (this._myKey == null)
            {
                return false;
            }
            RegistryKey key = _myKey.OpenSubKey(_sim_current_version_key);

            if (key == null) return false;

            //key が存在しない場合とキーの値を判定
            if (null == key.GetValue(_cosimulation_value))
            {
                return false;
            }

            // Compares text, so a DWORD 1 or the string "1" gives true, while 2, "01" or "true"
            // give false.
            if (key.GetValue(_cosimulation_value).ToString().Equals("1"))
            {
                return true;
            }
            else
            {
                return false;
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

            // Same major.minor format as in Gxw3Section, so 2 and 10 give "2.10".
            return key.GetValue(_major_version_value).ToString() + "." + key.GetValue(_minor_version_value);
        }

        /// <summary>
        /// GxMTD2-Gx-WinDa間のトレースログ出力機能の挙動切替えのため、そのレジストリのサブキーとの取得先情報をしります
        /// </summary>
        public bool GetEnableArchive()
        {
            if (this._myKey == null)
            {
                return false;
            }

            RegistryKey key = _myKey.OpenSubKey(_sim_current_version_key);

            if (key == null) return false;

            //key が見つからない場合は false
            if (null == key.GetValue(_enable_archive_value))
            {
                return false;
            }

            // Same exact-text test as GetCoSimulation.
            if (key.GetValue(_enable_archive_value).ToString().Equals("1"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
