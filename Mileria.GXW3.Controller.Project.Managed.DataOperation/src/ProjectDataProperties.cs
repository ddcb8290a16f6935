namespace Mileria.GXW3.Controller.Project.Managed.DataOperation
{
    /// <summary>
    /// プロジェクトデータのプロパティ
    /// </summary>
    public sealed class ProjectDataProperties
    {
        /// <summary>
        /// プロジェクトデータ名
        /// </summary>
        public string dataName { get; set; }

        /// <summary>
        /// データ種別ID
        /// </summary>
        public ProjectDataType dataTypeId { get; set; }

        /// <summary>
        /// 言語種別
        /// </summary>
        public ProjectDataLanguage languageTypeId { get; set; }

        /// <summary>
        /// 動作モード
        /// </summary>
        public ProjectDataFunctionMode functionMode { get; set; }

        /// <summary>
        /// 処理ファイル実行種別
        /// </summary>
        public ProjectDataProgFileExecType progFileExecType { get; set; }

        /// <summary>
        /// 生成されるFB 型名
        /// </summary>
        public string resultTypeName { get; set; }

        /// <summary>
        /// マクロ定義
        /// </summary>
        public bool macroCodeOption { get; set; }

        /// <summary>
        /// ローカルラベルにストローク接点MCMR自動登録
        /// </summary>
        public bool mcMcrOption { get; set; }

        /// <summary>
        /// ローカルラベルにEN・ENO自動登録
        /// </summary>
        public bool enEnoOption { get; set; }

        /// <summary>
        /// ワークシート名
        /// </summary>
        public string worksheetName { get; set; }

        /// <summary>
        /// FB名
        /// </summary>
        public string fbFileName { get; set; }

        /// <summary>
        /// 関数名
        /// </summary>
        public string funFileName { get; set; }

        /// <summary>
        /// ファイルのタイトル
        /// </summary>
        public string title { get; set; }

        /// <summary>
        /// ファイルの説明
        /// </summary>
        public string comment { get; set; }

        /// <summary>
        /// ブロック番号
        /// </summary>
        public int sfcBlockNo { get; set; }
    }

    /// <summary>
    /// データ種別
    /// </summary>
    public enum ProjectDataType : int
    {
        /// <summary>
        /// 未定義
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// プログラム
        /// </summary>
        ProgPou = 1,

        /// <summary>
        /// ファンクションブロック
        /// </summary>
        FbPou = 2,

        /// <summary>
        /// ファンクション
        /// </summary>
        FunPou = 3,

        /// <summary>
        /// 全体デバイスコメント
        /// </summary>
        GlobalDeviceComment = 4,

        /// <summary>
        /// プログラミングデバイスコメント
        /// </summary>
        LocalDeviceComment = 5,

        /// <summary>
        /// 全体統合デバイス設定
        /// </summary>
        GlobalLabel = 6,

        /// <summary>
        /// プログラミング統合デバイス設定
        /// </summary>
        SDT = 7,

        /// <summary>
        /// デバイスメモリ設定
        /// </summary>
        DeviceMemory = 8,

        /// <summary>
        /// デバイス初期値設定
        /// </summary>
        DeviceInit = 9,

        /// <summary>
        /// 処理ファイル
        /// </summary>
        ProgramFile = 10,

        /// <summary>
        /// FBファイル
        /// </summary>
        FbFile = 11,

        /// <summary>
        /// 関数ファイル
        /// </summary>
        FunFile = 12,

        /// <summary>
        /// 安全プログラム
        /// </summary>
        SafetyProgPou = 13,

        /// <summary>
        /// 安全ファンクションブロック
        /// </summary>
        SafetyFbPou = 14,

        /// <summary>
        /// 安全ファンクション
        /// </summary>
        SafetyFunPou = 15,

        /// <summary>
        /// 安全全体統合デバイス設定
        /// </summary>
        SafetyGlobalLabel = 16,

        /// <summary>
        /// 安全処理ファイル
        /// </summary>
        SafetyProgramFile = 18,

        /// <summary>
        /// 安全FBファイル
        /// </summary>
        SafetyFbFile = 19,

        /// <summary>
        /// 安全関数ファイル
        /// </summary>
        SafetyFunFile = 20,

        /// <summary>
        /// 安全共通全体デバイスコメント
        /// </summary>
        SafetyCommonGlobalLabel = 21,

        /// <summary>
        /// SFCアクションブロック
        /// </summary>
        SfcAction = 22,

        /// <summary>
        /// SFC遷移条件
        /// </summary>
        SfcTransition = 23
    }

    /// <summary>
    /// 言語種別
    /// </summary>
    public enum ProjectDataLanguage : int
    {
        /// <summary>
        /// 未定義
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// ラダー言語
        /// </summary>
        Ladder = 1,

        /// <summary>
        /// ST言語
        /// </summary>
        ST = 2,

        /// <summary>
        /// SFC言語
        /// </summary>
        SFC = 3,

        /// <summary>
        /// FBD/LD言語
        /// </summary>
        FBD = 4
    }

    /// <summary>
    /// 動作モード
    /// </summary>
    public enum ProjectDataFunctionMode : int
    {
        /// <summary>
        /// 未定義
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// 標準
        /// </summary>
        Normal = 1,

        /// <summary>
        /// 安全
        /// </summary>
        Safety = 2,

        /// <summary>
        /// 二重化
        /// </summary>
        Duplex = 8
    }

    /// <summary>
    /// 処理ファイル実行種別
    /// </summary>
    public enum ProjectDataProgFileExecType : int
    {
        /// <summary>
        /// 未定義
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// 初期
        /// </summary>
        Initial = 1,

        /// <summary>
        /// スキャン
        /// </summary>
        Scan = 2,
        /// <summary>
        /// 固定スキャン
        /// </summary>
        FixedScan = 3,

        /// <summary>
        /// イベント
        /// </summary>
        Event = 4,

        /// <summary>
        /// スタンバイ
        /// </summary>
        Standby = 5,

        /// <summary>
        /// 実行しない
        /// </summary>
        NoExecution = 6,

        /// <summary>
        /// 未登録
        /// </summary>
        Unregistered = 7
    }
}
