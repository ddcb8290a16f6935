using System.Runtime.Serialization;

namespace Recording.InterfaceData
{
    /// <summary>
    /// Values start at 2; SD card, file storage and data memory map to 2, 3 and 4, and Others is
    /// ushort.MaxValue.
    /// </summary>
    public enum DriveNumber : ushort
    {
        /// <summary>
        /// SDメモリーカード
        /// </summary>
        SDMemroyCard = 2,
        /// <summary>
        /// ファイルストレージ
        /// </summary>
        FileStorage = 3,
        /// <summary>
        /// データメモリ
        /// </summary>
        DataMemory = 4,
        /// <summary>
        /// その他（未使用）
        /// </summary>
        Others = 65535
    }

    /// <summary>
    /// プログラムの実行形式
    /// </summary>
    [DataContract()]
    public enum ExecutionType
    {
        /// <summary>
        /// 未登録
        /// </summary>
        [EnumMember()]
        Unregistered = -1,
        /// <summary>
        /// None
        /// </summary>
        [EnumMember()]
        None = 0,
        /// <summary>
        /// 初期
        /// </summary>
        [EnumMember()]
        Initial = 0x01,
        /// <summary>
        /// 定周期(スキャン同期)
        /// </summary>
        [EnumMember()]
        Scan = 0x02,
        /// <summary>
        /// 定周期(固定周期)
        /// </summary>
        [EnumMember()]
        FixedScan = 0x03,
        /// <summary>
        /// イベント
        /// </summary>
        [EnumMember()]
        Event = 0x04,
        /// <summary>
        /// スタンバイ
        /// </summary>
        [EnumMember()]
        Standby = 0x05
    }

    /// <summary>
    /// ユニットモニタアイテムタイプ
    /// </summary>
    [DataContract]
    public enum UnitMonitorItemType
    {
        /// <summary>
        /// ベースユニットのアイテム
        /// </summary>
        [EnumMember]
        Base = 0,
        /// <summary>
        /// 拡張ユニットのアイテム
        /// </summary>
        [EnumMember]
        Option = 1
    }

    /// <summary>
    /// ユニットモニタ設定XMLファイルにインストールされた拡張コード
    /// </summary>
    [DataContract]
    public enum ExpansionCode : byte
    {
        /// <summary>
        /// None
        /// </summary>
        [EnumMember]
        None = 0,
        /// <summary>
        /// Uデバイス
        /// </summary>
        [EnumMember]
        U = 0xD0,
        /// <summary>
        /// Jデバイス
        /// </summary>
        [EnumMember]
        J = 0xD1,
        /// <summary>
        /// BLデバイス
        /// </summary>
        [EnumMember]
        BL = 0xD2,
        /// <summary>
        /// SAデバイス
        /// </summary>
        [EnumMember]
        SA = 0xD3,
        /// <summary>
        /// Ini Programで使用するデバイス
        /// </summary>
        [EnumMember]
        LocalDevice = 0xD8,
        /// <summary>
        /// 安全コンで使用するデバイス
        /// </summary>
        [EnumMember]
        SafetyLocalDevice = 0xDA,
    }

    /// <summary>
    /// 書き込みテスト結果
    /// </summary>
    public enum WritingTestResult
    {
        /// <summary>
        /// Values are fixed explicitly so a returned result maps the same way on both sides of the
        /// callback.
        /// </summary>
        Success = 0,
        ConnectionFailure = 1,
        AuthenticationFailure = 2,
        FileWritingFailure = 3,

        /// <summary>Results of a unit's test write as the recording setting tool reads them.</summary>
        OK = Success,
        OK2 = 4,
        SettingNoNG = 5,
        AverageNG = 6,
        WriteNG = FileWritingFailure,
        Canceled = 7
    }

    /// <summary>
    /// PC種別
    /// </summary>
    [DataContract]
    public enum PCSeries : uint
    {
        /// <summary>
        /// Aシリーズ
        /// </summary>
        [EnumMember]
        A = 0,
        /// <summary>
        /// QnAシリーズ
        /// </summary>
        [EnumMember]
        QnA,
        /// <summary>
        /// Qnシリーズ
        /// </summary>
        [EnumMember]
        Qn,
        /// <summary>
        /// Rシリーズ
        /// </summary>
        [EnumMember]
        R,
        /// <summary>
        /// Lシリーズ
        /// </summary>
        [EnumMember]
        L,
        /// <summary>
        /// FXシリーズ
        /// </summary>
        [EnumMember]
        FXV,
        /// <summary>
        /// Lnシリーズ
        /// </summary>
        [EnumMember]
        LH,
        /// <summary>
        /// 判別出来ないシリーズ
        /// </summary>
        [EnumMember]
        UNKNOWN,
        /// <summary>The CPU itself and its SFC / function block parts, which are not units.</summary>
        [EnumMember]
        CPU,
        [EnumMember]
        SfcBlock,
        [EnumMember]
        FunctionBlock
    }

    /// <summary>
    /// ユニットの動作モードの設定
    /// </summary>
    [DataContract]
    public enum ModuleStatusSetting : uint
    {
        /// <summary>
        /// 設定なし
        /// </summary>
        [EnumMember]
        NoSetting = 0x00000000,
        /// <summary>
        /// 空置数
        /// </summary>
        [EnumMember]
        Empty = 0x00000001,
        /// <summary>
        /// 予備(動作中と同じ扱い)
        /// </summary>
        [EnumMember]
        Reserve = 0x00000002,
        /// <summary>A unit left out of the debug download (not a collection target).</summary>
        [EnumMember]
        Enable = 0x00000003,
        /// <summary>
        /// 未接続(SmartBox未使用)
        /// </summary>
        [EnumMember]
        None = uint.MaxValue,
    }

    /// <summary>
    /// プログラムの種類
    /// </summary>
    [DataContract]
    public enum ProgramFileType
    {
        /// <summary>
        /// Negative value marks an unknown type, outside the 0/1 range of real program kinds.
        /// </summary>
        [EnumMember]
        Unknown = -1,
        /// <summary>
        /// 通常プログラム
        /// </summary>
        [EnumMember]
        ProgramFile = 0,
        /// <summary>
        /// 安全プログラム
        /// </summary>
        [EnumMember]
        SafetyProgramFile = 1,

        /// <summary>Names the recording setting tool uses: a standard / safety program file.</summary>
        Standard = ProgramFile,
        STANDARD = ProgramFile,
        Safety = SafetyProgramFile,

        /// <summary>A program that needs no conversion (left out when the safety cycle time changes).</summary>
        ProgramConversionNotRequired = 2
    }

    /// <summary>
    /// マスタースレーブの設定
    /// </summary>
    public enum MasterSlaveSetting
    {
        /// <summary>
        /// Slaves are chosen by MasterSlave == Slave in UnitInfoList, so a unit with Unknown is
        /// neither master nor slave and is left out of the camera recorder list.
        /// </summary>
        Master = 0,
        Slave,
        Unknown = 9999
    }
}
