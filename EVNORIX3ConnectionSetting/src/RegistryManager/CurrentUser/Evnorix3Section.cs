/*
 * Reads and writes per-user settings under the _my_key subkey that the constructor creates below
 * the base class's current-user parent key. Window position and size, paths, check states and
 * ports are stored in child keys such as SimManager, FSimManager, IOSystem, RSimRun and FSimRun.
 * Engine limits come from SimManager\EngineLimit. Getters fall back to fixed defaults when a key
 * or value is missing, and several limits are clamped to a range. Setters and some getters go
 * through CreateSubKey, so they create the child key if it is absent.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;

namespace RegistryManager.CurrentUser
{
    /// <summary>
    /// Inherits CreateSubKey and OpenSubKey, which prefix the node with the parent key. That is why
    /// _my_key begins with a backslash: it keeps the joined path valid.
    /// </summary>
    class Evnorix3Section : RegistryCurrentUserManager
    {
        /// <summary>
        /// デフォルトポート番号とリモートポート番号のバラバラであるため
        /// 暫定解決策として、固定値を使用する。
        /// </summary>
        private const long _base_portno = 5500;                  // 固定値
        /// <summary>
        /// Returned by GetSerVerBasePortNo when BasePortNo is absent; _base_portno above is the
        /// fallback for GetBasePortNoR and GetBasePortNoF.
        /// </summary>
        private const long _server_base_portno = 20000;          // 固定値

        /// <summary>
        /// レジストリサブキー
        /// </summary>
        private const string _my_key = "\\GXSimulator3";
        /// <summary>
        /// Child key names relative to _myKey. FSimManager holds the second set of window
        /// coordinates used by the Fx methods.
        /// </summary>
        private const string _sim_manager_key = "SimManager";               // Sim manager
        private const string _fsim_manager_key = "FSimManager";             // 更新機能用
        private const string _iosystem_key = "IOSystem";
        /// <summary>
        /// A nested path. The limit getters open it read-only, so a missing key yields each
        /// getter's default rather than being created.
        /// </summary>
        private const string _engine_limit_key = "SimManager\\EngineLimit";
        private const string _rsimrun_key = "RSimRun";                      // Sim run R
        private const string _fsimrun_key = "FSimRun";

        /// <summary>
        /// レジストリキー
        /// </summary>
        // 接続設定画面の初期表示位置
        private const string _posX_name_value = "WindowPositionX";
        private const string _posY_name_value = "WindowPositionY";
        // 実行画面の初期表示サイズ
        private const string _view_mode_syssim_width_value = "SystemSimulationWidth"; // 実行画面幅
        private const string _view_mode_syssim_height_value = "SystemSimulationHeight";// 実行画面高さ
        private const string _gxss_path_name_value = "gxssPath";          // gxssPath
        private const string _csv_path_value = "CSVPath";                 // CSV格納フォルダパス
        /// <summary>
        /// Value name shared by RSimRun and FSimRun.
        /// </summary>
        private const string _portno_value = "PortNo";                    // ポート番号

        // エンジンライセンス
        private const string _rd77msn_fx5sscs_limit_value = "RD77MSnFX5SSCS";
        private const string _fx5sscgs_limit_value = "FX5SSCGS";
        private const string _rd77gfn_limit_value = "RD77GFn";
        private const string _rnmtcpu_limit_value = "RnMTCPU";
        private const string _nw_unit_limit_value = "NWUNIT";
        private const string _nw_unit_one_sys_limit_value = "NWUNITOneSystem";
        private const string _cpu_limit_value = "CPU";
        private const string _system_limit_value = "SYSTEM";
        private const string _allow_motion_combination_value = "AllowMotionCombination";    // モーション併用の有効 / 無効

        // 追加値
        private const string _syncTimerAndScantime = "SyncTimerAndScantime";
        private const string _ioRefreshOnlySimTarget = "IORefreshOnlySimTarget";

        /// <summary>
        /// Stored directly on _myKey, not in a child key.
        /// </summary>
        private const string _web_ftp_port_value = "BasePortNo";
        /// <summary>
        /// Created, not just opened, in the constructor, so it exists for the life of the object,
        /// and every member builds its child keys from it.
        /// </summary>
        RegistryKey _myKey;
        public Evnorix3Section()
        {
            this._myKey = this.CreateSubKey(_my_key);
        }

        /// <summary>
        /// 実行画面の初期表示位置取得
        /// </summary>
        public List<int> GetWindowPosition()
        {
            List<int> pos = new List<int>();
            // Because this uses CreateSubKey, even a read creates SimManager when it is absent.
            RegistryKey key = this._myKey.CreateSubKey(_sim_manager_key);
            // Both coordinates must be present; otherwise the list is empty, so callers must check
            // Count before indexing.
            if (null == key.GetValue(_posX_name_value) || null == key.GetValue(_posY_name_value))
            {
                return pos;
            }
            else
            {
                // Convert.ToInt32 accepts the stored DWORD directly, or parses a numeric string.
                pos.Add(Convert.ToInt32(key.GetValue(_posX_name_value)));
                pos.Add(Convert.ToInt32(key.GetValue(_posY_name_value)));
            }
            return pos;
        }

        /// <summary>
        /// 実行画面の初期表示位置書き込み
        /// </summary>
        public void SetWindowPosition(int x, int y)
        {
            // Writes both as DWORDs; GetWindowPosition reads them back only when both exist.
            RegistryKey key = this._myKey.CreateSubKey(_sim_manager_key);
            key.SetValue(_posX_name_value, x);
            key.SetValue(_posY_name_value, y);
        }

        /// <summary>
        ///  実行画面の初期表示サイズを取得
        /// </summary>
        public List<int> GetValueViewModeSysSim()
        {
            List<int> size = new List<int>();
            RegistryKey key = this._myKey.CreateSubKey(_sim_manager_key);
            // If either dimension is missing, both defaults are used, giving [1000, 510].
            if (null == key.GetValue(_view_mode_syssim_width_value) ||
                null == key.GetValue(_view_mode_syssim_height_value))
            {
                size.Add(1000);
                size.Add(510);
                return size;
            }
            // Width has a floor of 670 while height is taken unchanged, so a stored 500 x 400
            // returns [670, 400].
            if (Convert.ToInt32(key.GetValue(_view_mode_syssim_width_value)) < 670)
            {
                size.Add(670);
            }
            else
            {
                size.Add(Convert.ToInt32(key.GetValue(_view_mode_syssim_width_value)));
            }

            size.Add(Convert.ToInt32(key.GetValue(_view_mode_syssim_height_value)));
            return size;
        }

        /// <summary>
        ///  実行画面の初期表示サイズ書き込み
        /// </summary>
        public void SetValueViewModeSysSim(int width, int height)
        {
            RegistryKey key = this._myKey.CreateSubKey(_sim_manager_key);
            // Stored unclamped; the 670 width floor is applied only when reading back.
            key.SetValue(_view_mode_syssim_width_value, width);
            key.SetValue(_view_mode_syssim_height_value, height);
        }

        /// <summary>
        /// gxssPathのPathを取得
        /// </summary>
        /// <returns></returns>
        public string GetGxssPath()
        {
            RegistryKey key = this._myKey.CreateSubKey(_sim_manager_key);
            if (key.GetValue(_gxss_path_name_value) != null)
            {
                // The as string cast yields null when the stored value is not a string, such as a
                // DWORD.
                return key.GetValue(_gxss_path_name_value) as string;
            }
            else
            {
                // An empty string, not null, signals an absent path.
                return "";
            }
        }

        public void SetGxssPath(string path)
        {
            RegistryKey key = this._myKey.CreateSubKey(_sim_manager_key);
            key.SetValue(_gxss_path_name_value, path);
        }

        /// <summary>
        /// ポート番号
        /// </summary>
        public long GetSerVerBasePortNo()
        {
            if (_myKey.GetValue(_web_ftp_port_value) != null)
            {
                // A string value is parsed as a number, and a non-numeric string throws
                // FormatException.
                return Convert.ToInt64(_myKey.GetValue(_web_ftp_port_value));
            }
            else
            {
                return _server_base_portno;
            }
        }

        /// <summary>
        /// 実行画面の初期表示位置取得
        /// </summary>
        public List<int> GetWindowPositionFx()
        {
            List<int> pos = new List<int>();
            // Same logic as GetWindowPosition but under FSimManager, so the two windows keep
            // separate positions.
            RegistryKey key = this._myKey.CreateSubKey(_fsim_manager_key);
            if (null == key.GetValue(_posX_name_value) || null == key.GetValue(_posY_name_value))
            {
                return pos;
            }
            else
            {
                pos.Add(Convert.ToInt32(key.GetValue(_posX_name_value)));
                pos.Add(Convert.ToInt32(key.GetValue(_posY_name_value)));
            }
            return pos;
        }

        /// <summary>
        /// 実行画面の初期表示位置書き込み
        /// </summary>
        public void SetWindowPositionFx(int x, int y)
        {
            RegistryKey key = this._myKey.CreateSubKey(_fsim_manager_key);
            key.SetValue(_posX_name_value, x);
            key.SetValue(_posY_name_value, y);
        }


        /// <summary>
        /// CSV格納フォルダパスの取得
        /// </summary>
        /// <returns></returns>
        public string GetCsvpath()
        {
            RegistryKey key = this._myKey.CreateSubKey(_iosystem_key);
            if (key.GetValue(_csv_path_value) != null)
            {
                return key.GetValue(_csv_path_value) as string;
            }
            else
            {
                return "";
            }
        }

        public void SetCsvpath(string path)
        {
            // Only null is rejected; an empty string is written as it stands.
            if (path == null)
            {
                throw new ArgumentException("引数が不正です");
            }

            RegistryKey key = this._myKey.CreateSubKey(_iosystem_key);
            // Stored as a string value in IOSystem, which GetCsvpath reads back.
            key.SetValue(_csv_path_value, path);
        }


        /// <summary>
        /// レジストリからのエンジンライセンス情報取得
        /// </summary>
        /// <returns></returns>
        public UInt32 GetValueNameRD77MSnFX5SSCSLimit()
        {
            // OpenSubKey gives null when EngineLimit is missing, so a missing key or a missing
            // value both return the default of 6. This limit, and the FX5SSCGS, RD77GFn and
            // RnMTCPU limits below, are not clamped.
            RegistryKey key = _myKey.OpenSubKey(_engine_limit_key);

            if (key == null) return 6;

            if (key.GetValue(_rd77msn_fx5sscs_limit_value) != null)
            {
                // Convert.ToUInt32 throws OverflowException for a negative stored DWORD and
                // FormatException for a non-numeric string. The same holds in the other limit
                // getters.
                return Convert.ToUInt32(key.GetValue(_rd77msn_fx5sscs_limit_value));
            }
            else
            {
                return 6;
            }
        }
        public UInt32 GetValueNameFX5SSCGSLimit()
        {
            RegistryKey key = _myKey.OpenSubKey(_engine_limit_key);

            if (key == null) return 2;

            if (key.GetValue(_fx5sscgs_limit_value) != null)
            {
                return Convert.ToUInt32(key.GetValue(_fx5sscgs_limit_value));
            }
            else
            {
                return 2;
            }
        }
        public UInt32 GetValueNameRD77GFnLimit()
        {
            RegistryKey key = _myKey.OpenSubKey(_engine_limit_key);

            if (key == null) return 2;

            if (key.GetValue(_rd77gfn_limit_value) != null)
            {
                return Convert.ToUInt32(key.GetValue(_rd77gfn_limit_value));
            }
            else
            {
                return 2;
            }
        }
        public UInt32 GetValueNameRnMTCPULimit()
        {
            RegistryKey key = _myKey.OpenSubKey(_engine_limit_key);

            if (key == null) return 2;

            if (key.GetValue(_rnmtcpu_limit_value) != null)
            {
                return Convert.ToUInt32(key.GetValue(_rnmtcpu_limit_value));
            }
            else
            {
                return 2;
            }
        }
        public UInt32 GetValueNameNWUNITLimit()
        {
            RegistryKey key = _myKey.OpenSubKey(_engine_limit_key);

            if (key == null) return 4;

            if (key.GetValue(_nw_unit_limit_value) != null)
            {
                // Clamped to 1..8 with a default of 4, so a stored 0 returns 1 and a stored 12
                // returns 8.
                if (Convert.ToUInt32(key.GetValue(_nw_unit_limit_value)) < 1)
                {
                    return 1;
                }
                else if (Convert.ToUInt32(key.GetValue(_nw_unit_limit_value)) > 8)
                {
                    return 8;
                }
                else
                {
                    return Convert.ToUInt32(key.GetValue(_nw_unit_limit_value));
                }
            }
            else
            {
                return 4;
            }
        }
        public UInt32 GetValueNameNWUNITOneSystemLimit()
        {
            RegistryKey key = _myKey.OpenSubKey(_engine_limit_key);

            if (key == null) return 2;

            if (key.GetValue(_nw_unit_one_sys_limit_value) != null)
            {
                // Uses the narrower range 1..4 with a default of 2, so a stored 6 returns 4.
                if (Convert.ToUInt32(key.GetValue(_nw_unit_one_sys_limit_value)) < 1)
                {
                    return 1;
                }
                else if (Convert.ToUInt32(key.GetValue(_nw_unit_one_sys_limit_value)) > 4)
                {
                    return 4;
                }
                else
                {
                    return Convert.ToUInt32(key.GetValue(_nw_unit_one_sys_limit_value));
                }
            }
            else
            {
                return 2;
            }
        }
        public UInt32 GetValueNameCPULimit()
        {
            RegistryKey key = _myKey.OpenSubKey(_engine_limit_key);

            if (key == null) return 4;

            // Clamped to 1..8 with a default of 4, the same rule as the system limit below.
            if (key.GetValue(_cpu_limit_value) != null)
            {
                if (Convert.ToUInt32(key.GetValue(_cpu_limit_value)) < 1)
                {
                    return 1;
                }
                else if (Convert.ToUInt32(key.GetValue(_cpu_limit_value)) > 8)
                {
                    return 8;
                }
                else
                {
                    return Convert.ToUInt32(key.GetValue(_cpu_limit_value));
                }
            }
            else
            {
                return 4;
            }
        }
        public UInt32 GetValueNameSystemLimit()
        {
            RegistryKey key = _myKey.OpenSubKey(_engine_limit_key);

            if (key == null) return 4;

            // Program.Main uses this as the upper bound for --sys, so a stored 3 rejects --sys 4.
            if (key.GetValue(_system_limit_value) != null)
            {
                if (Convert.ToUInt32(key.GetValue(_system_limit_value)) < 1)
                {
                    return 1;
                }
                else if (Convert.ToUInt32(key.GetValue(_system_limit_value)) > 8)
                {
                    return 8;
                }
                else
                {
                    return Convert.ToUInt32(key.GetValue(_system_limit_value));
                }
            }
            else
            {
                return 4;
            }
        }
        public UInt32 GetAllowMotionCombination()
        {
            RegistryKey key = _myKey.OpenSubKey(_engine_limit_key);

            // Not clamped: any stored number is returned, and 0 when the key or value is missing.
            if (key == null) return 0;

            if (key.GetValue(_allow_motion_combination_value) != null)
            {
                return Convert.ToUInt32(key.GetValue(_allow_motion_combination_value));
            }
            else
            {
                return 0;
            }
        }



        public long GetBasePortNoR()
        {
            long val = _base_portno;
            RegistryKey key = _myKey.OpenSubKey(_rsimrun_key);
            // Returns the port from RSimRun\PortNo, or 5500 when the key or value is missing.
            // OpenSubKey here does not create RSimRun.
            if (key != null &&
                key.GetValue(_portno_value) != null)
            {
                return Convert.ToInt64(key.GetValue(_portno_value));
            }
            return val;
        }

        public long GetBasePortNoF()
        {
            long val = _base_portno;
            // Same rule for FSimRun.
            RegistryKey key = _myKey.OpenSubKey(_fsimrun_key);
            if (key != null &&
                key.GetValue(_portno_value) != null)
            {
                return Convert.ToInt64(key.GetValue(_portno_value));
            }

            return val;
        }    

        /// <summary>
        /// タイマスキャンタイム同期のチェック状態を書き込み
        /// </summary>
        public void SetSyncTimerAndScantime(bool check)
        {
            RegistryKey key = this._myKey.CreateSubKey(_sim_manager_key);
            // A bool is neither an integer nor a string, so SetValue stores its text, True or
            // False, as a string value.
            key.SetValue(_syncTimerAndScantime, check);

        }

        /// <summary>
        /// タイマスキャンタイム同期のチェック状態を取得
        /// </summary>
        public bool GetSyncTimerAndScantime()
        {
            RegistryKey key = this._myKey.OpenSubKey(_sim_manager_key);
            // OpenSubKey does not create SimManager, and a missing key or value gives false.
            // Convert.ToBoolean parses the True/False text the setter writes, while other text
            // throws FormatException.
            if(key != null &&
                key.GetValue(_syncTimerAndScantime) != null && Convert.ToBoolean(key.GetValue(_syncTimerAndScantime)))
            {
                    return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// IORefreshOnlySimTarget のチェック状態を書き込み
        /// </summary>
        public void SetIORefreshOnlySimTarget(bool check)
        {
            RegistryKey key = this._myKey.CreateSubKey(_sim_manager_key);
            // Stored as True or False text, like SetSyncTimerAndScantime.
            key.SetValue(_ioRefreshOnlySimTarget, check);

        }

        /// <summary>
        /// IORefreshOnlySimTarget のチェック状態を取得
        /// </summary>
        public bool GetIORefreshOnlySimTarget()
        {
            RegistryKey key = this._myKey.OpenSubKey(_sim_manager_key);
            // Same rule as GetSyncTimerAndScantime.
            if (key != null &&
                key.GetValue(_ioRefreshOnlySimTarget) != null && Convert.ToBoolean(key.GetValue(_ioRefreshOnlySimTarget)))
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
