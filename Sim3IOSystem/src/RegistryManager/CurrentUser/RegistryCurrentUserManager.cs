/*
 * Stores and reads per-user settings under the current-user registry hive. The base class prefixes
 * each node with a fixed parent path and forwards to Registry.CurrentUser. The section class
 * creates or opens its own key once in the constructor and every accessor works from that key.
 * Setters and the window, size and path getters use CreateSubKey, so a read can create a missing
 * child key. The engine-limit, port and flag getters use OpenSubKey and return fixed defaults when
 * the key or value is absent. Stored values are converted through IConvertible, so a string value
 * must be numeric or boolean text or the conversion throws.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace RegistryManager.CurrentUser
{
    /// <summary>
    /// The constructor is protected, so only derived sections are created. The node is concatenated
    /// directly onto the parent path, so it must begin with a backslash to form a separate key
    /// level.
    /// </summary>
    class RegistryCurrentUserManager
    {
        private const string parentkey = @"Software\MELVIRIX";
        protected RegistryCurrentUserManager() { }

        /// <summary>
        /// 親キーを作成後のフルパスのキーを作成する。
        /// </summary>
        /// <param name="node">親キーを除いた作成するキーの名前を指定。</param>
        /// <returns></returns>
        protected RegistryKey CreateSubKey(string node)
        {
            string fullKey = parentkey + node;
            // CreateSubKey opens the key if it exists or creates it, and returns it writable.
            return Microsoft.Win32.Registry.CurrentUser.CreateSubKey(fullKey);
        }

        protected RegistryKey OpenSubKey(string node)
        {
            string fullKey = parentkey + node;
            // Returns null when the key does not exist. Otherwise the returned key is read-only.
            return Microsoft.Win32.Registry.CurrentUser.OpenSubKey(fullKey);
        }

        protected void DeleteSubKey(string node)
        {
            string fullKey = parentkey + node;
            // Throws if the key still has subkeys of its own.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKey(fullKey);
        }
    }

    /// <summary>
    /// One settings section rooted at a single key. Each value lives either on that key itself or
    /// on one of the named child keys below it.
    /// </summary>
    class Evnorix3Section : RegistryCurrentUserManager
    {
        private const string _my_key = @"\GXSimulator3";
        private const string _sim_manager_key = "SimManager";
        private const string _fsim_manager_key = "FSimManager";
        private const string _iosystem_key = "IOSystem";
        /// <summary>
        /// This is a two-level path relative to _myKey. Opening it yields null if either level is
        /// missing, which sends every engine-limit getter to its default.
        /// </summary>
        private const string _engine_limit_key = @"SimManager\EngineLimit";
        private const string _rsimrun_key = "RSimRun";
        private const string _fsimrun_key = "FSimRun";


        private const string _posX_name_value = "WindowPositionX";
        private const string _posY_name_value = "WindowPositionY";
        private const string _view_mode_syssim_width_value = "SystemSimulationWidth";
        private const string _view_mode_syssim_height_value = "SystemSimulationHeight";
        private const string _gxss_path_name_value = "gxssPath";
        private const string _csv_path_value = "CSVPath";
        private const string _portno_value = "PortNo";
        private const string _syncTimerAndScantime = "SyncTimerAndScantime";
        private const string _ioRefreshOnlySimTarget = "IORefreshOnlySimTarget";

        private const string _rd77msn_fx5sscs_limit_value = "RD77MSnFX5SSCS";
        private const string _fx5sscgs_limit_value = "FX5SSCGS";
        private const string _rd77gfn_limit_value = "RD77GFn";
        private const string _rnmtcpu_limit_value = "RnMTCPU";
        private const string _nw_unit_limit_value = "NWUNIT";
        private const string _nw_unit_one_sys_limit_value = "NWUNITOneSystem";
        private const string _cpu_limit_value = "CPU";
        private const string _system_limit_value = "SYSTEM";
        private const string _allow_motion_combination_value = "AllowMotionCombination";
        private const string _web_ftp_port_value = "BasePortNo";
        /// <summary>
        /// Fallback for GetBasePortNoR and GetBasePortNoF when no PortNo value is stored.
        /// </summary>
        private const long _base_portno = 5500;
        /// <summary>
        /// Fallback for GetSerVerBasePortNo when BasePortNo is absent.
        /// </summary>
        private const long _server_base_portno = 20000;

        /// <summary>
        /// Opened writable by the constructor, so the CreateSubKey calls made on it below can
        /// create child keys.
        /// </summary>
        private RegistryKey _myKey;

        public Evnorix3Section()
        {
            // Building a section writes to the registry: the key is created here if it does not
            // already exist.
            this._myKey = CreateSubKey(_my_key);
        }

        /// <summary>
        /// Returns [x, y], or an empty list if either coordinate is missing. Callers must check
        /// Count before indexing.
        /// </summary>
        public List<int> GetWindowPosition()
        {
            List<int> pos = new List<int>();
            var key = this._myKey.CreateSubKey(_sim_manager_key);
            if (key.GetValue(_posX_name_value) == null ||
                key.GetValue(_posY_name_value) == null)
            {
                return pos;
            }
            // Passing null as the provider uses the current culture when the stored value is a
            // string.
            pos.Add(((IConvertible)key.GetValue(_posX_name_value)).ToInt32(null)); ;
            pos.Add(((IConvertible)key.GetValue(_posY_name_value)).ToInt32(null)); ; ;
            return pos;
        }

        public void SetWindowPosition(int x, int y)
        {
            var key = this._myKey.CreateSubKey(_sim_manager_key);
            key.SetValue(_posX_name_value, x);
            key.SetValue(_posY_name_value, y);
        }

        /// <summary>
        /// Returns [width, height]. If either value is missing it returns 1000 by 510. Only the
        /// width has a minimum. Example: stored 500 by 300 gives [670, 300].
        /// </summary>
        public List<int> GetValueViewModeSysSim()
        {
            List<int> pos = new List<int>();
            var key = this._myKey.CreateSubKey(_sim_manager_key);
            if (key.GetValue(_view_mode_syssim_width_value) == null ||
                key.GetValue(_view_mode_syssim_height_value) == null)
            {
                pos.Add(1000);
                pos.Add(510);
                return pos;
            }
            if (((IConvertible)key.GetValue(_view_mode_syssim_width_value)).ToInt32(null) < 670)
            {
                pos.Add(670);
            }
            else
            {
                pos.Add(((IConvertible)key.GetValue(_view_mode_syssim_width_value)).ToInt32(null)); ;
            }
            pos.Add(((IConvertible)key.GetValue(_view_mode_syssim_height_value)).ToInt32(null)); ; ;

            return pos;
        }

        public void SetValueViewModeSysSim(int width, int height)
        {
            var key = this._myKey.CreateSubKey(_sim_manager_key);
            key.SetValue(_view_mode_syssim_width_value, width);
            key.SetValue(_view_mode_syssim_height_value, height);
        }

        public string GetGxssPath()
        {
            var key = this._myKey.CreateSubKey(_sim_manager_key);
            // A missing value gives the empty result. If the value exists but is not a string, "as
            // string" returns null instead.
            if (key.GetValue(_gxss_path_name_value) == null) { return ""; }

            return key.GetValue(_gxss_path_name_value) as string;
        }

        public void SetGxssPath(string path)
        {
            var key = this._myKey.CreateSubKey(_sim_manager_key);
            key.SetValue(_gxss_path_name_value, path);
        }

        /// <summary>
        /// BasePortNo is read from the section key itself, not from a child key.
        /// </summary>
        public long GetSerVerBasePortNo()
        {
            if (this._myKey.GetValue(_web_ftp_port_value) != null)
            {
                return ((IConvertible)this._myKey.GetValue(_web_ftp_port_value)).ToInt64(null);
            }
            return Evnorix3Section._server_base_portno;
        }

        /// <summary>
        /// Uses a different child key from GetWindowPosition, so the two windows keep independent
        /// positions. The empty-list rule is the same.
        /// </summary>
        public List<int> GetWindowPositionFx()
        {
            List<int> pos = new List<int>();
            var key = this._myKey.CreateSubKey(_fsim_manager_key);
            if (key.GetValue(_posX_name_value) == null ||
                key.GetValue(_posY_name_value) == null)
            {
                return pos;
            }
            pos.Add(((IConvertible)key.GetValue(_posX_name_value)).ToInt32(null)); ;
            pos.Add(((IConvertible)key.GetValue(_posY_name_value)).ToInt32(null)); ; ;
            return pos;
        }

        public void SetWindowPositionFx(int x, int y)
        {
            var key = this._myKey.CreateSubKey(_fsim_manager_key);
            key.SetValue(_posX_name_value, x);
            key.SetValue(_posY_name_value, y);
        }

        public string GetCsvpath()
        {
            var key = this._myKey.CreateSubKey(_iosystem_key);
            if (key.GetValue(_csv_path_value) != null)
            {
                return key.GetValue(_csv_path_value) as string;
            }
            return "";
        }

        public void SetCsvpath(string path)
        {
            // Only null is rejected, and the check runs before any key is created.
            if (path == null)
            {
                throw new ArgumentException("引数が不正です");
            }
            var key = this._myKey.CreateSubKey(_iosystem_key);
            key.SetValue(_csv_path_value, path);
        }

        /// <summary>
        /// Reads through OpenSubKey, so no key is created. Returns 6 when the key or value is
        /// absent. Unlike the NW unit, CPU and system limits, this result is not clamped.
        /// </summary>
        public UInt32 GetValueNameRD77MSnFX5SSCSLimit()
        {
            var key = this._myKey.OpenSubKey(_engine_limit_key);
            if (key == null){ return 6;}
            if (key.GetValue(_rd77msn_fx5sscs_limit_value) != null)
            {
                return ((IConvertible)key.GetValue(_rd77msn_fx5sscs_limit_value)).ToUInt32(null);
            }
            return 6;
        }

        /// <summary>
        /// Default 2, no clamping.
        /// </summary>
        public UInt32 GetValueNameFX5SSCGSLimit()
        {
            var key = this._myKey.OpenSubKey(_engine_limit_key);
            if(key == null) { return 2; }
            if (key.GetValue(_fx5sscgs_limit_value) != null)
            {
                return ((IConvertible)key.GetValue(_fx5sscgs_limit_value)).ToUInt32(null);
            }
            return 2;
        }

        /// <summary>
        /// Default 2, no clamping.
        /// </summary>
        public UInt32 GetValueNameRD77GFnLimit()
        {
            var key = this._myKey.OpenSubKey(_engine_limit_key);
            if(key == null) { return 2;}
            if (key.GetValue(_rd77gfn_limit_value) != null)
            {
                return ((IConvertible)key.GetValue(_rd77gfn_limit_value)).ToUInt32(null);
            }
            return 2;
        }

        /// <summary>
        /// Default 2, no clamping.
        /// </summary>
        public UInt32 GetValueNameRnMTCPULimit()
        {
            var key = this._myKey.OpenSubKey(_engine_limit_key);
            if (key == null) { return 2;}
            if (key.GetValue(_rnmtcpu_limit_value) != null)
            {
                return ((IConvertible)key.GetValue(_rnmtcpu_limit_value)).ToUInt32(null);
            }
            return 2;
        }

        /// <summary>
        /// 最大NWユニット数を返す
        /// </summary>
        /// <returns></returns>
        public UInt32 GetValueNameNWUNITLimit()
        {
            // The stored value is clamped to the range 1 to 8, and 4 is returned when nothing is
            // stored. Example: 0 gives 1, 12 gives 8 and 5 gives 5. The value is re-read and
            // converted at each comparison.
            var key = this._myKey.OpenSubKey(_engine_limit_key);
            if (key == null) { return 4; }
            if (key.GetValue(_nw_unit_limit_value) != null)
            {
                if (((IConvertible)key.GetValue(_nw_unit_limit_value)).ToUInt32(null) <= 1)
                {
                    return 1;
                }

                if (((IConvertible)key.GetValue(_nw_unit_limit_value)).ToUInt32(null) >= 8)
                {
                    return 8;
                }

                return ((IConvertible)key.GetValue(_nw_unit_limit_value)).ToUInt32(null);
            }
            return 4;
        }

        /// <summary>
        /// Clamped to the range 1 to 4, with 2 as the default. Example: 7 gives 4.
        /// </summary>
        public UInt32 GetValueNameNWUNITOneSystemLimit()
        {
            var key = this._myKey.OpenSubKey(_engine_limit_key);
            if (key == null) { return 2; }
            if (key.GetValue(_nw_unit_one_sys_limit_value) != null)
            {
                if (((IConvertible)key.GetValue(_nw_unit_one_sys_limit_value)).ToUInt32(null) <= 1)
                {
                    return 1;
                }

                if (((IConvertible)key.GetValue(_nw_unit_one_sys_limit_value)).ToUInt32(null) >= 4)
                {
                    return 4;
                }

                return ((IConvertible)key.GetValue(_nw_unit_one_sys_limit_value)).ToUInt32(null);
            }
            return 2;
        }

        /// <summary>
        /// Clamped to the range 1 to 8, with 4 as the default.
        /// </summary>
        public UInt32 GetValueNameCPULimit()
        {
            var key = this._myKey.OpenSubKey(_engine_limit_key);
            if (key == null){ return 4;}
            if (key.GetValue(_cpu_limit_value) != null)
            {
                if (((IConvertible)key.GetValue(_cpu_limit_value)).ToUInt32(null) <= 1)
                {
                    return 1;
                }

                if (((IConvertible)key.GetValue(_cpu_limit_value)).ToUInt32(null) >= 8)
                {
                    return 8;
                }

                return ((IConvertible)key.GetValue(_cpu_limit_value)).ToUInt32(null);
            }
            return 4;
        }

        /// <summary>
        /// Clamped to the range 1 to 8, with 4 as the default.
        /// </summary>
        public UInt32 GetValueNameSystemLimit()
        {
            var key = this._myKey.OpenSubKey(_engine_limit_key);
            if (key == null) { return 4; }
            if (key.GetValue(_system_limit_value) != null)
            {
                if (((IConvertible)key.GetValue(_system_limit_value)).ToUInt32(null) <= 1)
                {
                    return 1;
                }

                if (((IConvertible)key.GetValue(_system_limit_value)).ToUInt32(null) >= 8)
                {
                    return 8;
                }

                return ((IConvertible)key.GetValue(_system_limit_value)).ToUInt32(null);
            }
            return 4;
        }

        /// <summary>
        /// Returns the raw stored number. It is 0 when the key or value is absent.
        /// </summary>
        public UInt32 GetAllowMotionCombination()
        {
            var key = this._myKey.OpenSubKey(_engine_limit_key);
            if (key == null) { return 0; }
            if (key.GetValue(_allow_motion_combination_value) != null)
            {
                return ((IConvertible)key.GetValue(_allow_motion_combination_value)).ToUInt32(null);
            }
            return 0;
        }

        /// <summary>
        /// Reads PortNo from its own child key. GetBasePortNoF reads the same value name from a
        /// different child key, and the two share the same default.
        /// </summary>
        public long GetBasePortNoR()
        {
            var key = this._myKey.OpenSubKey(_rsimrun_key);
            if (key != null && key.GetValue(_portno_value) != null)
            {
                return ((IConvertible)key.GetValue(_portno_value)).ToInt64(null);
            }
            return Evnorix3Section._base_portno;
        }
        public long GetBasePortNoF()
        {
            var key = this._myKey.OpenSubKey(_fsimrun_key);
            if (key != null && key.GetValue(_portno_value) != null)
            {
                return ((IConvertible)key.GetValue(_portno_value)).ToInt64(null);
            }
            return Evnorix3Section._base_portno;
        }

        /// <summary>
        /// SetValue with a bool stores it as text ("True" or "False"). The getter below parses that
        /// text back.
        /// </summary>
        public void SetSyncTimerAndScantime(bool check)
        {
            var key = this._myKey.CreateSubKey(_sim_manager_key);
            key.SetValue(_syncTimerAndScantime, check);
        }

        /// <summary>
        /// False when the key or value is missing. Otherwise the stored text is converted with
        /// ToBoolean, so text other than a boolean throws.
        /// </summary>
        public bool GetSyncTimerAndScantime()
        {
            var key = this._myKey.OpenSubKey(_sim_manager_key);
            return (key != null && key.GetValue(_syncTimerAndScantime) != null && ((IConvertible)key.GetValue(_syncTimerAndScantime)).ToBoolean(null));
        }

        /// <summary>
        /// Stored as text, the same as SetSyncTimerAndScantime.
        /// </summary>
        public void SetIORefreshOnlySimTarget(bool check)
        {
            var key = this._myKey.CreateSubKey(_sim_manager_key);
            key.SetValue(_ioRefreshOnlySimTarget, check);
        }

        /// <summary>
        /// Same rule as GetSyncTimerAndScantime: missing means false, otherwise the text is parsed
        /// as a boolean.
        /// </summary>
        public bool GetIORefreshOnlySimTarget()
        {
            var key = this._myKey.OpenSubKey(_sim_manager_key);
            return (key != null && key.GetValue(_ioRefreshOnlySimTarget) != null && ((IConvertible)key.GetValue(_ioRefreshOnlySimTarget)).ToBoolean(null));
        }

    }
}
