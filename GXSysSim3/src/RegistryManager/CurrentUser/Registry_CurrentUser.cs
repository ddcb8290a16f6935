/*
 * Stores and reads the simulator's per-user settings under HKEY_CURRENT_USER: monitor window
 * positions and sizes, file paths, engine unit-count limits, port numbers and two option flags.
 * The base class turns a relative node into a full path under a fixed parent key. Evnorix3Section
 * opens its own section once, in the constructor, and keeps it writable in _myKey for every later
 * call. Setters and the position, size and path getters reach their subkeys through CreateSubKey,
 * which creates them when missing. The limit, port and flag getters use OpenSubKey and fall back
 * to built-in defaults when a key or value is absent.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace RegistryManager.CurrentUser
{
    /// <summary>
    /// カレントユーザーに対する
    /// レジストリ操作の基底クラスです。
    /// </summary>
    internal class RegistryCurrentUserManager
    {
        /// <summary>
        /// 親キーのパス
        /// </summary>
        private const string parentkey = @"Software\MELVIRIX";

        #region [ 初期化処理 ]

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected RegistryCurrentUserManager()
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
            // node is appended with no separator, so it must begin with a backslash, as
            // Evnorix3Section's section name does. CreateSubKey opens the key for writing and
            // first creates it and any missing parents.
            string fullpath = parentkey + node;		// キーのフルパスを生成
            return (Registry.CurrentUser.CreateSubKey(fullpath));
        }
        /// <summary>
        /// 指定したサブキーを開く
        /// </summary>
        /// <param name="node">親キーからの相対パス</param>
        /// <returns>対象のサブキー</returns>
        protected RegistryKey OpenSubKey(string node)
        {
            string fullpath = parentkey + node;		// キーのフルパスを生成
            // Opens the key read-only and returns null when it does not exist, so callers must
            // check for null.
            return (Registry.CurrentUser.OpenSubKey(fullpath));
        }
        /// <summary>
        /// サブキーを削除
        /// </summary>
        /// <param name="node">親キーからの相対パス</param>
        protected void DeleteSubKey(string node)
        {
            string fullpath = parentkey + node;
            // The one-argument DeleteSubKey removes only a key that has no subkeys. It throws when
            // the key is missing or still has children.
            Registry.CurrentUser.DeleteSubKey(fullpath);
        }
        #endregion //　公開メソッド
    }

    /// <summary>
    /// Per-user settings section. Every accessor goes through the _myKey handle opened by the
    /// constructor, and the subkey names below are relative to it.
    /// </summary>
    internal class Evnorix3Section : RegistryCurrentUserManager
    {
        # region [ 定数 ]

        // キー
        private const string _my_key = @"\GXSimulator3";

        /// <summary>
        /// Relative to _myKey, so there is no leading backslash here, unlike _my_key, which is
        /// appended to the parent path.
        /// </summary>
        private const string _sim_manager_key = @"SimManager";

        /// <summary>
        /// Separate subkey for the FX monitor, so its window position is stored apart from the
        /// system simulation monitor even though the value names are the same.
        /// </summary>
        private const string _fsim_manager_key = @"FSimManager";

        private const string _iosystem_key = @"IOSystem";

        // リミットバリューネームまでのパス
        private const string _engine_limit_key = @"SimManager\EngineLimit";

        /// <summary>
        /// Holds PortNo for GetBasePortNoR, as _fsimrun_key does for GetBasePortNoF.
        /// </summary>
        private const string _rsimrun_key = @"RSimRun";

        private const string _fsimrun_key = @"FSimRun";

        // ポジションXのネーム
        private const string _posX_name_value = "WindowPositionX";

        // ポジションYのネーム
        private const string _posY_name_value = "WindowPositionY";

        // システムシュミレーションの表示モードWidth
        private const string _view_mode_syssim_width_value = "SystemSimulationWidth";

        // システムシュミレーションの表示モードHeight
        private const string _view_mode_syssim_height_value = "SystemSimulationHeight";

        // GXSS経路
        private const string _gxss_path_name_value = "gxssPath";

        private const string _csv_path_value = "CSVPath";

        private const string _portno_value = "PortNo";

        /// <summary>
        /// タイマとスキャンタイムを同期させる
        /// </summary>
        private const string _syncTimerAndScantime = "SyncTimerAndScantime";

        /// <summary>
        /// RUNされているシステムのみIOリフレッシュを行う
        /// </summary>
        private const string _ioRefreshOnlySimTarget = "IORefreshOnlySimTarget";

        // RD77MSn および FX5SSCS
        private const string _rd77msn_fx5sscs_limit_value = "RD77MSnFX5SSCS";

        // FX5SSCGS
        private const string _fx5sscgs_limit_value = "FX5SSCGS";

        // RD77GFn
        private const string _rd77gfn_limit_value = "RD77GFn";

        // RnMTCPU
        private const string _rnmtcpu_limit_value = "RnMTCPU";

        // NW-HUBユニット
        private const string _nw_unit_limit_value = "NWUNIT";

        // NW-HUBユニット
        private const string _nw_unit_one_sys_limit_value = "NWUNITOneSystem";

        // CPU
        private const string _cpu_limit_value = "CPU";

        // CPUを含んだ総システム
        private const string _system_limit_value = "SYSTEM";

        // モーション複合ロボットの登録を制限
        private const string _allow_motion_combination_value = "AllowMotionCombination";

        // ベース Portno
        private const string _web_ftp_port_value = "BasePortNo";
        # endregion

        # region [ 初期化処理 ]
        /// <summary>
        /// Writable handle to the section, created if absent, held for the object's lifetime and
        /// shared by every method.
        /// </summary>
        Microsoft.Win32.RegistryKey _myKey;

        /// <summary>
        /// 初期化処理
        /// </summary>
        public Evnorix3Section()
        {
            // Creating rather than opening means the section exists once construction finishes,
            // and the methods below use _myKey without a null check.
            _myKey = CreateSubKey(_my_key);
        }

        # endregion

        # region [ 公開メソッド ]

        #region [ システムシュミレーション モニタのWindow表示位置（Windowモード、システムシュミレーションかつ、FX3/FX4演算ハードモデルにのみ関係） ]
        /// <summary>
        /// システムシュミレーション モニタのWindow表示位置を取得する
        /// </summary>
        /// <returns>位置</returns>
        public List<int> GetWindowPosition()
        {
            // The getter also uses CreateSubKey, so the first read creates SimManager even though
            // nothing is written.
            List<int> list = new List<int>();

            // Systems Simulation Driver
            RegistryKey sim_manager_key = _myKey.CreateSubKey(_sim_manager_key);

            // Wnodow Position X
            if (sim_manager_key.GetValue(_posX_name_value) == null ||
                sim_manager_key.GetValue(_posY_name_value) == null)
            {
                // An empty list means at least one coordinate was never saved. A full result is
                // [x, y], so callers must check Count before indexing.
                return list;
            }
            list.Add(Convert.ToInt32(sim_manager_key.GetValue(_posX_name_value)));
            list.Add(Convert.ToInt32(sim_manager_key.GetValue(_posY_name_value)));
            return list;
        }

        /// <summary>
        /// システムシュミレーション モニタのWindow表示位置を設定する
        /// </summary>
        /// <param name="x">X座標</param>
        /// <param name="y">Y座標</param>
        public void SetWindowPosition(int x, int y)
        {
            // Systems Simulation Driver
            RegistryKey sim_manager_key = _myKey.CreateSubKey(_sim_manager_key);
            // Int arguments are stored as REG_DWORD, which Convert.ToInt32 reads back unchanged.
            sim_manager_key.SetValue(_posX_name_value, x);
            sim_manager_key.SetValue(_posY_name_value, y);
        }
        #endregion

        #region [ システムシュミレーション モニタのViewModeのWindowサイズ ]
        /// <summary>
        /// システムシュミレーション モニタのViewModeのWindowサイズを取得する
        /// </summary>
        public List<int> GetValueViewModeSysSim()
        {
            List<int> list = new List<int>();

            // Systems Simulation Driver
            RegistryKey sim_manager_key = _myKey.CreateSubKey(_sim_manager_key);

            // If either dimension is missing, the 1000 by 510 default is returned as a pair rather
            // than mixing a stored value with a default.
            if (sim_manager_key.GetValue(_view_mode_syssim_width_value) == null ||
                sim_manager_key.GetValue(_view_mode_syssim_height_value) == null)
            {
                list.Add(1000);
                list.Add(510);
                return list;
            }
            // 幅が670を下回っていないか確認して、下回っていたら670にする
            if (Convert.ToInt32(sim_manager_key.GetValue(_view_mode_syssim_width_value)) < 670)
            {
                list.Add(670);
            }
            else
            {
                list.Add(Convert.ToInt32(sim_manager_key.GetValue(_view_mode_syssim_width_value)));
            }
            // Height has no lower bound. A stored width of 500 and height of 400 therefore yield
            // [670, 400].
            list.Add(Convert.ToInt32(sim_manager_key.GetValue(_view_mode_syssim_height_value)));

            return list;
        }

        /// <summary>
        /// システムシュミレーション モニタのViewModeを設定する
        /// </summary>
        /// <param name="width">幅</param>
        /// <param name="height">高さ</param>
        public void SetValueViewModeSysSim(int width, int height)
        {
            // Systems Simulation Driver
            RegistryKey sim_manager_key = _myKey.CreateSubKey(_sim_manager_key);

            // View Size
            sim_manager_key.SetValue(_view_mode_syssim_width_value, width);
            sim_manager_key.SetValue(_view_mode_syssim_height_value, height);

        }
        #endregion

        #region [ GXSS経路のパスを取得・設定する ]

        /// <summary>
        /// GXSSファイルまでのパスを取得する
        /// </summary>
        /// <returns>パス</returns>
        public string GetGxssPath()
        {
            // Systems Simulation Driver
            RegistryKey sim_manager_key = _myKey.CreateSubKey(_sim_manager_key);


            // GXSS Path
            if (sim_manager_key.GetValue(_gxss_path_name_value) != null)
            {
                // as string gives null when the value exists but is not a string, so callers can
                // receive null as well as an empty string.
                return (sim_manager_key.GetValue(_gxss_path_name_value) as string);
            }
            return "";
        }

        /// <summary>
        /// GXSSファイルまでのパスを設定する
        /// </summary>
        /// <param name="path">パス</param>
        public void SetGxssPath(string path)
        {
            // Systems Simulation Driver
            RegistryKey sim_manager_key = _myKey.CreateSubKey(_sim_manager_key);

            // GXSS Path
            sim_manager_key.SetValue(_gxss_path_name_value, path);
        }

        # endregion


        /// <summary>
        /// 通信のベースポート番号を取得
        /// </summary>
        public long GetSerVerBasePortNo()
        {
            // Read directly from the section key, not from a subkey, and defaulting to
            // _server_base_portno (20000) when absent. Convert.ToInt64 accepts a stored number or
            // a numeric string.
            if (_myKey.GetValue(_web_ftp_port_value) != null)
            {
                return Convert.ToInt64(_myKey.GetValue(_web_ftp_port_value));
            }
            return _server_base_portno;
        }
        #region [ FX演算ハード専用メソッド ]
        #region [ FX演算ハードモデルモニタのWindow表示位置（Windowモードにのみ関係） ]

        /// <summary>
        /// FX演算ハードモデルモニタのWindow表示位置を取得する
        /// </summary>
        /// <returns>位置</returns>
        public List<int> GetWindowPositionFx()
        {
            List<int> list = new List<int>();

            // Uses FSimManager, so this position is independent of the one kept under SimManager
            // even though the X and Y value names are the same.
            RegistryKey fsim_manager_key = _myKey.CreateSubKey(_fsim_manager_key);

            // Wnodow Position X

            if (fsim_manager_key.GetValue(_posX_name_value) == null ||
                fsim_manager_key.GetValue(_posY_name_value) == null)
            {
                return list;
            }
            list.Add(Convert.ToInt32(fsim_manager_key.GetValue(_posX_name_value)));
            list.Add(Convert.ToInt32(fsim_manager_key.GetValue(_posY_name_value)));
            return list;
        }

        /// <summary>
        /// FX演算ハードモデルモニタのWindow表示位置を設定する
        /// </summary>
        /// <param name="x">X座標</param>
        /// <param name="y">Y座標</param>
        public void SetWindowPositionFx(int x, int y)
        {
            RegistryKey fsim_manager_key = _myKey.CreateSubKey(_fsim_manager_key);
            fsim_manager_key.SetValue(_posX_name_value, x);
            fsim_manager_key.SetValue(_posY_name_value, y);
        }
        #endregion

        #region [ CSVパスを取得・設定する(FX演算ハード専用) ]

        /// <summary>
        /// CSVパスを取得する
        /// </summary>
        public string GetCsvpath()
        {
            // Creates IOSystem on read if needed. A missing value gives an empty string.
            RegistryKey iosystem_key = _myKey.CreateSubKey(_iosystem_key);

            // CSV Path
            if (iosystem_key.GetValue(_csv_path_value) != null)
            {
                return iosystem_key.GetValue(_csv_path_value) as string;
            }
            return "";
        }

        /// <summary>
        /// CSVパスを設定する
        /// </summary>
        public void SetCsvpath(String path)
        {
            // Null is rejected before any key is touched. An empty string is accepted and stored.
            if (path == null)
            {
                throw new ArgumentException("引数が不正です");
            }

            RegistryKey iosystem_key = _myKey.CreateSubKey(_iosystem_key);

            // CSV Path
            iosystem_key.SetValue(_csv_path_value, path);
        }
        #endregion

        #region [ リミットのバリューネームを返す（FX演算ハード専用）RD77MSn および FX5SSCS ]

        /// <summary>
        /// バリューネームを取得する
        /// </summary>
        public uint GetValueNameRD77MSnFX5SSCSLimit()
        {
            // EngineLimit is a nested path under SimManager, opened read-only. OpenSubKey returns
            // null when it was never created, and then the default 6 is returned without creating
            // anything.
            RegistryKey engine_limit_key = _myKey.OpenSubKey(_engine_limit_key);
            if (engine_limit_key == null)
            {
                return 6;
            }
            // FX5SSCS
            if (engine_limit_key.GetValue(_rd77msn_fx5sscs_limit_value) != null)
            {
                // The stored value is returned as is with no range check, unlike the NW-HUB, CPU
                // and system limits below.
                return Convert.ToUInt32(engine_limit_key.GetValue(_rd77msn_fx5sscs_limit_value));
            }
            return 6;
        }

        #endregion

        #region [ リミットのバリューネームを返す（FX演算ハード専用） FX5SSCGS ]
        /// <summary>
        /// Same lookup as the RD77MSn limit, with a default of 2 and no clamping. The RD77GFn and
        /// RnMTCPU getters follow the same pattern.
        /// </summary>
        public uint GetValueNameFX5SSCGSLimit()
        {
            RegistryKey engine_limit_key = _myKey.OpenSubKey(_engine_limit_key);
            if (engine_limit_key == null)
            {
                return 2;
            }
            // FX5SSCGS
            if (engine_limit_key.GetValue(_fx5sscgs_limit_value) != null)
            {
                return Convert.ToUInt32(engine_limit_key.GetValue(_fx5sscgs_limit_value));
            }
            return 2;
        }
        #endregion

        #region [ リミットのバリューネームを返す（FX演算ハード専用） RD77GFn ]
        public uint GetValueNameRD77GFnLimit()
        {
            RegistryKey engine_limit_key = _myKey.OpenSubKey(_engine_limit_key);
            if (engine_limit_key == null)
            {
                return 2;
            }
            // RD77GFn
            if (engine_limit_key.GetValue(_rd77gfn_limit_value) != null)
            {
                return Convert.ToUInt32(engine_limit_key.GetValue(_rd77gfn_limit_value));
            }
            return 2;
        }
        #endregion

        #region [ リミットのバリューネームを返す（FX演算ハード専用) RnMTCPU ]
        public uint GetValueNameRnMTCPULimit()
        {
            RegistryKey engine_limit_key = _myKey.OpenSubKey(_engine_limit_key);
            if (engine_limit_key == null)
            {
                return 2;
            }
            // RnMTCPU
            if (engine_limit_key.GetValue(_rnmtcpu_limit_value) != null)
            {
                return Convert.ToUInt32(engine_limit_key.GetValue(_rnmtcpu_limit_value));
            }
            return 2;
        }
        #endregion

        #region [ リミットのバリューネームを返す（FX演算ハード専用） NWUNIT ]
        public uint GetValueNameNWUNITLimit()
        {
            RegistryKey engine_limit_key = _myKey.OpenSubKey(_engine_limit_key);
            if (engine_limit_key == null)
            {
                return 4;
            }
            // NW-HUBユニット
            if (engine_limit_key.GetValue(_nw_unit_limit_value) != null)
            {
                // Clamped to 1..8 with a default of 4. The value is unsigned, so only 0 falls
                // below 1: 0 returns 1, 12 returns 8 and 5 returns 5. A stored DWORD with the top
                // bit set reads as a negative int and makes Convert.ToUInt32 throw.
                if (Convert.ToUInt32(engine_limit_key.GetValue(_nw_unit_limit_value)) < 1)
                {
                    return 1;
                }
                else if (Convert.ToUInt32(engine_limit_key.GetValue(_nw_unit_limit_value)) > 8)
                {
                    return 8;
                }
                return Convert.ToUInt32(engine_limit_key.GetValue(_nw_unit_limit_value));
            }
            return 4;
        }
        #endregion

        #region [ リミットのバリューネームを返す（FX演算ハード専用） NWUNIT OneSystem ]
        public uint GetValueNameNWUNITOneSystemLimit()
        {
            RegistryKey engine_limit_key = _myKey.OpenSubKey(_engine_limit_key);
            if (engine_limit_key == null)
            {
                return 2;
            }
            // NW-HUBユニットの1システムあたりの制限台数
            if (engine_limit_key.GetValue(_nw_unit_one_sys_limit_value) != null)
            {
                // Per-system count, clamped to 1..4 with a default of 2, a tighter range than the
                // overall NW-HUB limit.
                if (Convert.ToUInt32(engine_limit_key.GetValue(_nw_unit_one_sys_limit_value)) < 1)
                {
                    return 1;
                }
                else if (Convert.ToUInt32(engine_limit_key.GetValue(_nw_unit_one_sys_limit_value)) > 4)
                {
                    return 4;
                }
                return Convert.ToUInt32(engine_limit_key.GetValue(_nw_unit_one_sys_limit_value));
            }
            return 2;
        }
        #endregion

        #region [ リミットのバリューネームを返す（FX演算ハード専用） CPUユニット ]
        /// <summary>
        /// 値の定義名称を返す
        /// </summary>
        public uint GetValueNameCPULimit()
        {
            RegistryKey engine_limit_key = _myKey.OpenSubKey(_engine_limit_key);
            if (engine_limit_key == null)
            {
                return 4;
            }
            // CPUユニット
            if (engine_limit_key.GetValue(_cpu_limit_value) != null)
            {
                // Same 1..8 clamp and default of 4 as the NW-HUB count, so a stored 0 returns 1
                // and 9 returns 8.
                if (Convert.ToUInt32(engine_limit_key.GetValue(_cpu_limit_value)) < 1)
                {
                    return 1;
                }
                else if (Convert.ToUInt32(engine_limit_key.GetValue(_cpu_limit_value)) > 8)
                {
                    return 8;
                }
                return Convert.ToUInt32(engine_limit_key.GetValue(_cpu_limit_value));
            }
            return 4;
        }
        #endregion

        #region [ リミットのバリューネームを返す（FX演算ハード専用） CPUを含んだ総システム ]

        /// <summary>
        /// 値の定義名称を返す
        /// </summary>
        public uint GetValueNameSystemLimit()
        {
            RegistryKey engine_limit_key = _myKey.OpenSubKey(_engine_limit_key);
            if (engine_limit_key == null)
            {
                return 4;
            }
            // CPUを含んだ総システム
            if (engine_limit_key.GetValue(_system_limit_value) != null)
            {
                // Same 1..8 clamp and default of 4 as the CPU count.
                if (Convert.ToUInt32(engine_limit_key.GetValue(_system_limit_value)) < 1)
                {
                    return 1;
                }
                else if (Convert.ToUInt32(engine_limit_key.GetValue(_system_limit_value)) > 8)
                {
                    return 8;
                }
                return Convert.ToUInt32(engine_limit_key.GetValue(_system_limit_value));

            }
            return 4;
        }
        #endregion

        #region [ モーション複合ロボットの登録を制限（FX演算ハード専用） ]
        /// <summary>
        /// モーション複合ロボットの登録を制限
        /// </summary>
        public uint GetAllowMotionCombination()
        {
            RegistryKey engine_limit_key = _myKey.OpenSubKey(_engine_limit_key);
            if (engine_limit_key == null)
            {
                return 0;
            }
            // 制限
            if (engine_limit_key.GetValue(_allow_motion_combination_value) != null)
            {
                // Returned unclamped. It is 0 when the key or value is absent, so any stored
                // number reaches the caller unchanged.
                return Convert.ToUInt32(engine_limit_key.GetValue(_allow_motion_combination_value));
            }
            return 0;
        }
        #endregion

        #region [ 通信開始のベースポート番号を取得（FX演算ハード専用 ]

        /// <summary>
        /// Default port shared by GetBasePortNoR and GetBasePortNoF.
        /// </summary>
        private const long _base_portno = 5500;

        /// <summary>
        /// Default for GetSerVerBasePortNo, which reads a different value directly under the
        /// section key.
        /// </summary>
        private const long _server_base_portno = 20000;

        /// <summary>
        /// 通信開始のベースポート番号を取得
        /// </summary>
        public long GetBasePortNoR()
        {
            RegistryKey rc_simrun_key = _myKey.OpenSubKey(_rsimrun_key);
            // The && short-circuits, so a missing RSimRun key returns 5500 before GetValue could
            // be called on null.
            if (rc_simrun_key != null && rc_simrun_key.GetValue(_portno_value) != null)
            {
                return Convert.ToInt64(rc_simrun_key.GetValue(_portno_value));
            }
            return _base_portno;
        }
        /// <summary>
        /// 通信のベースポート番号を取得
        /// </summary>
        public long GetBasePortNoF()
        {
            // Same as GetBasePortNoR but read from FSimRun, with the same PortNo value name and
            // 5500 default.
            RegistryKey rc_simrun_key = _myKey.OpenSubKey(_fsimrun_key);
            if (rc_simrun_key != null && rc_simrun_key.GetValue(_portno_value) != null)
            {
                return Convert.ToInt64(rc_simrun_key.GetValue(_portno_value));
            }
            return _base_portno;
        }

        #endregion
        #endregion

        /// <summary>
        /// タイマとスキャンタイムを同期させるチェック状態を設定する
        /// </summary>
        /// <param name="check">true:チェックオン</param>
        public void SetSyncTimerAndScantime(bool check)
        {
            // A bool is not an int, so SetValue stores its text form, True or False, as a string
            // value. CreateSubKey makes sure SimManager exists.
            _myKey.CreateSubKey(_sim_manager_key).SetValue(_syncTimerAndScantime, check);
        }

        /// <summary>
        /// タイマとスキャンタイムを同期させるチェック状態を返す
        /// </summary>
        public bool GetSyncTimerAndScantime()
        {
            // Systems Simulation Driver
            RegistryKey sim_manager_key = _myKey.OpenSubKey(_sim_manager_key);

            // False when the key or value is missing. Otherwise Convert.ToBoolean parses the
            // stored text, so True gives true and False gives false.
            return (sim_manager_key != null &&
                    sim_manager_key.GetValue(_syncTimerAndScantime) != null &&
                        Convert.ToBoolean(sim_manager_key.GetValue(_syncTimerAndScantime)));
        }

        /// <summary>
        /// RUNされているシステムのみIOリフレッシュを行うチェック状態を設定する
        /// </summary>
        /// <param name="check">true:チェックオン</param>
        public void SetIORefreshOnlySimTarget(bool check)
        {
            // Stored the same way as the timer flag, as True or False text beside it under
            // SimManager.
            _myKey.CreateSubKey(_sim_manager_key).SetValue(_ioRefreshOnlySimTarget, check);
        }

        /// <summary>
        /// RUNされているシステムのみIOリフレッシュを行うチェック状態を返す
        /// </summary>
        public bool GetIORefreshOnlySimTarget()
        {
            RegistryKey sim_manager_key = _myKey.OpenSubKey(_sim_manager_key);

            // Same read rules as GetSyncTimerAndScantime: a missing key or value means false, and
            // nothing is created.
            return (sim_manager_key != null &&
                    sim_manager_key.GetValue(_ioRefreshOnlySimTarget) != null &&
                    Convert.ToBoolean((sim_manager_key.GetValue(_ioRefreshOnlySimTarget))));
        }

        # endregion

    }
}
