/*
 * Defines numeric status codes and constant sets for units, bases and redundancy state, with most
 * members given an explicit value so a raw number converts to a named state by a plain cast. The
 * duplex extension structs nest these codes: DuplexExtensionCableInfo holds arrays of per-route
 * DuplexExtensionConnectState values plus cable numbers. Because these are plain struct fields,
 * the arrays stay null until they are assigned.
 */
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    /// <summary>
    /// 作用範囲状態
    /// </summary>
    public enum BaseDispState : ushort
    {
        /// <summary>
        /// The underlying type is ushort, so casting a raw value other than 0 to 3 still succeeds
        /// and produces an unnamed member; a switch over this enum needs a default branch.
        /// </summary>
        Disp=0,
        NoInstalling=1,
        NoDisp=2,
        Unused=3
    }

    /// <summary>
    /// CS状態
    /// </summary>
    internal enum CsStatus : int
    {
        Control=0,
        Standby = 1,
        Unknown=2,
        Disable=3
    }
    /// <summary>
    /// AB状態
    /// </summary>
    internal enum AbStatus : int
    {
        A=0,
        B=1,
        Unknown=2,
        Disable=3
    }
    /// <summary>
    /// コピー状態
    /// </summary>
    internal enum CopyStatus : int
    {
        /// <summary>
        /// Confirm takes the value 4, past the 0 to 3 range that the neighbouring status enums
        /// share.
        /// </summary>
        UnderConversion=0,
        OverCompletion=1,
        Failed=2,
        Disable=3,
        Confirm=4
    }

    /// <summary>
    /// 通常／分離
    /// </summary>
    internal enum RunningStatus:int
    {
        /// <summary>
        /// Disable is 2 here but 3 in CsStatus and AbStatus, so Disable values must not be compared
        /// across these enums by number.
        /// </summary>
        Backup=0,
        Separate=1,
        Disable=2

    }
    /// <summary>
    /// トラック有り無し
    /// </summary>
    internal enum TrackingStatus:int
    {
        /// <summary>
        /// Tracking (3) comes after Disable (2), so Disable is not the largest value of this enum.
        /// </summary>
        Normal=0,
        Abnormal=1,
        Disable=2,
        Tracking=3
    }
    /// <summary>
    /// 接続系
    /// </summary>
    public enum ConnectSystem:ushort
    {
        DirectBase=0,
        OtherBase=1,
        Unknown=2,
        Unused=3
    }
    /// <summary>
    /// 過渡(MicroComputerGroup.HIのTransientPath.TRS_CONTROL ,TransientPath.TRS_CONTROLと同じ値で定義すること)
    /// </summary>
    internal enum TransientPath : int
    {
        // 制御系なら１（接続系：Ａ）
        Control = 0x3D0,

        // 待機系なら１（接続系：Ｂ）
        Standby = 0x3D1,

        // 接続系：Ａなら１（RIOのA局を検索する）
        A = 0x3D2,

        // 接続系：Ｂなら１（RIOのB局を検索する）
        B = 0x3D3,

        // 直接ベース基板の情報を出す
        Direct = 0x3ff,

        // RIO拡張ベース基板の情報を出す
        Other = 0x3D4,
    }
    /// <summary>
    /// MicroComputerGroup.H内のDZDEF_CAB_REMOTERUN等と同じ値を定義すること
    /// </summary>
    public struct DZDefine
    {
        /// <summary>
        /// These are compile-time constants 0 through 10 with no gaps; const values are copied into
        /// every assembly that uses them, so changing one means rebuilding those callers.
        /// </summary>
        public const int DZDEF_CAB_REMOTERUN = 0,
                                                                DZDEF_CAB_REMOTESTOP = 1,
                                                                DZDEF_CAB_REMOTEPAUSE = 2,
                                                                DZDEF_CAB_LATCHCLEAR = 3,
                                                                DZDEF_CAB_REMOTERESET = 4,
                                                                DZDEF_CAB_STEPRUN = 5,
                                                                DZDEF_CAB_SYSTEM = 6,
                                                                DZDEF_CAB_BACKUPCHANGE = 7,
                                                                DZDEF_CAB_SEPARATECHANGE = 8,
                                                                DZDEF_CAB_REMOTESTEPRUN = 9,
                                                                DZDEF_CAB_DUPLEXPLCSTATUS = 10;
    }
	
	#region QT-59G対応
    /// <summary>
    /// Members have no explicit values, so they are numbered 0, 1, 2 in declaration order, and
    /// reordering them changes their values.
    /// </summary>
    internal enum DispItemType:int
    {
        UnitView,
        DispConfig,
        UnitInfo
    }
    /// <summary>
    /// Named values step by 0x10 but skip 0x30, 0x50, 0x60 and 0x70; a cast from any of those
    /// yields an unnamed value.
    /// </summary>
    internal enum UnitTypeFxv:int
    {
        Input = 0x00,
        ExPower = 0x10,
        Output = 0x20,
        Inout = 0x40,
        Intelli = 0x80,
        Cpu = 0x90,
        SerialComAdp = 0xA0,
        AnalogAdp = 0xB0,
    }
	#endregion QT-59G対応


    // 方向性2重化拡張 冗長情報ステータス構造体
    public struct DuplexExtensionCableInfo
    {
	    // 1系路の拡張ケーブル接続状態
	    public DuplexExtensionConnectState[] Route1CableState;
	    // 2系路の拡張ケーブル接続状態
	    public DuplexExtensionConnectState[] Route2CableState;
        // 拡張ケーブル番号
        public DuplexExtensionCableNumber[] duplexExtensionCableNumber;
    }

    // 方向性2重化拡張 冗長拡張ケーブルの接続状態
    public struct DuplexExtensionConnectState
    {
	    // 拡張ケーブルの状態
	    public DuplexExtensionCableState duplexExtensionCableState;
        // RIO拡張ベースの冗長化スイッチの状態(アクティブ状態かをだす)
        public DuplexExtensionActiveState duplexExtensionActiveState;
    }
    // 方向性2重化拡張 冗長拡張ケーブル番号
    public enum DuplexExtensionCableNumber : ushort
    {
        DisConnect = 0,     // 未接続
        Route1 = 1,     // 1系路
        Route2 = 2,     // 2系路
        Unused = 3  // 未使用
    }

    public enum DuplexExtensionCableState : ushort
    {
        DisConnectNormal = 0,   // 正常 未接続
        DisConnectError = 1,    // 異常 未接続
        Connect = 2,    // 接続済み
        Unused = 3  // 未使用
    }
    // RIO拡張ベースの冗長化スイッチの状態
    public enum DuplexExtensionActiveState : ushort
    {
        /// <summary>
        /// Unused is 2 here, unlike the Unused = 3 of the cable number and cable state enums.
        /// </summary>
        InActive = 0,   // 非アクティブ
        Active = 1, // アクティブ
        Unused = 2  // 未使用
    }

    /// <summary>
    /// 正常終了
    /// </summary>
    public struct ResultCode
    {
        public const int S_OK = 0;
    }
}
