using Mileria.SOLNORIA.Common;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// IO情報編集画面のOut Wndに表示するメッセージIDを集めた定数クラスです。
    /// </summary>
    public class MILALIAOutWndMessageID : SOLNORIAOutWndMessageID
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private MILALIAOutWndMessageID()
        {

        }

        #endregion

        #region OutMessageID

        // Initializing処理
        // EdsFileParser_N

        // ルート一覧
        public static readonly uint OUTWNDMSGID_00020001 = 0x00020001;

        // ルート一覧_N
        public static readonly uint OUTWNDMSGID_00020002 = 0x00020002;

        // 終点ノード一覧
        public static readonly uint OUTWNDMSGID_00020003 = 0x00020003;

        // 終点ノード一覧_N
        public static readonly uint OUTWNDMSGID_00020004 = 0x00020004;

        // 配線情報構造体作成失敗
        public static readonly uint OUTWNDMSGID_00020005 = 0x00020005;

        // ルート一覧作成失敗
        public static readonly uint OUTWNDMSGID_00020006 = 0x00020006;


        // Mappings & Filterを閉じようとした際の確認ダイアログ表示文言
        public static readonly uint OUTWNDMSGID_00030002 = 0x00030002;

        // ルートが存在しないので，Mappings & Filterを表示できない場合，表示する文言
        public static readonly uint OUTWNDMSGID_00030003 = 0x00030003;

        // 終点ノードが設定されていないルートがあるので，Mappings & Filterを表示できない場合，表示する文言
        public static readonly uint OUTWNDMSGID_00030004 = 0x00030004;

        // MELRoutePath

        // ルートパス毎のルート数取得失敗
        public static readonly uint OUTWNDMSGID_00040001 = 0x00040001;


        // EIPPortConfig

        // 各端子台グループで割り振られているEIP端子台番号の最大値の取得に成功，OutWndにメッセージを表示して処理終了
        public static readonly uint OUTWNDMSGID_00060002 = 0x00060002;

        // ポートタグ出力数が0以下なので，OutWndにメッセージを表示して処理終了
        public static readonly uint OUTWNDMSGID_00060003 = 0x00060003;

        // ポートパラメータ設定作成に失敗しました．OutWndにメッセージを表示して処理終了
        public static readonly uint OUTWNDMSGID_00060004 = 0x00060004;

        // ポートパラメータ設定に失敗しました．OutWndにメッセージを表示して処理終了
        public static readonly uint OUTWNDMSGID_00060005 = 0x00060005;

        // CSVファイル作成処理の失敗で処理終了
        public static readonly uint OUTWNDMSGID_00060006 = 0x00060006;

        // ポートパラメータ出力処理の失敗で処理終了
        public static readonly uint OUTWNDMSGID_00060007 = 0x00060007;

        // ポート名作成処理の失敗で処理終了
        public static readonly uint OUTWNDMSGID_00060008 = 0x00060008;

        // ポートタグ作成処理の失敗で処理終了
        public static readonly uint OUTWNDMSGID_00060009 = 0x00060009;


        // EIPIOMappings

        // IO割付情報リストスタティック初期化処理失敗
        public static readonly uint OUTWNDMSGID_00070001 = 0x00070001;

        // IO割付情報リスト作成処理失敗
        public static readonly uint OUTWNDMSGID_00070002 = 0x00070002;

        // cEIPIOMappingManagementからのNULL取得失敗
        public static readonly uint OUTWNDMSGID_00070003 = 0x00070003;


        // EIPPortParamOut

        // 出力対象が１件もなかったメッセージを表示して処理終了
        public static readonly uint OUTWNDMSGID_00080001 = 0x00080001;

        // CSVファイル作成が失敗したメッセージを表示して処理終了
        public static readonly uint OUTWNDMSGID_00080002 = 0x00080002;

        // リトライ回数を超え失敗したメッセージを表示して処理終了
        public static readonly uint OUTWNDMSGID_00080003 = 0x00080003;

        // 直接ファイルのオーナー権取得失敗のメッセージを表示して処理終了
        public static readonly uint OUTWNDMSGID_00080004 = 0x00080004;

        // バックアップファイルのオーナー権取得失敗のメッセージを表示して処理終了
        public static readonly uint OUTWNDMSGID_00080005 = 0x00080005;

        // 直接ファイルのアクセス権取得失敗のメッセージを表示して処理終了
        public static readonly uint OUTWNDMSGID_00080006 = 0x00080006;

        // バックアップファイルのアクセス権取得失敗のメッセージを表示して処理終了
        public static readonly uint OUTWNDMSGID_00080007 = 0x00080007;

        // 出力先ファイルが読み取り専用であるメッセージを表示して処理終了
        public static readonly uint OUTWNDMSGID_00080009 = 0x00080009;

        // システムドライブのディスク容量不足でのメッセージを表示して処理終了
        public static readonly uint OUTWNDMSGID_00080010 = 0x00080010;

        // システムドライブのディスク容量チェック失敗でのメッセージを表示して処理終了
        public static readonly uint OUTWNDMSGID_00080011 = 0x00080011;

        // 書き込みエラーでのメッセージを表示して処理終了
        public static readonly uint OUTWNDMSGID_00080013 = 0x00080013;

        // 直接ファイルと同名のフォルダが存在する場合にメッセージを表示して処理終了
        public static readonly uint OUTWNDMSGID_00080015 = 0x00080015;

        // 直接ファイルと同名のシンボリックが存在する場合にメッセージを表示して処理終了
        public static readonly uint OUTWNDMSGID_00080016 = 0x00080016;

        // バックアップファイルと同名のフォルダが存在する場合にメッセージを表示して処理終了
        public static readonly uint OUTWNDMSGID_00080017 = 0x00080017;

        // バックアップファイルと同名のシンボリックが存在する場合にメッセージを表示して処理終了
        public static readonly uint OUTWNDMSGID_00080018 = 0x00080018;

        // バックアップファイル生成失敗のメッセージを表示して処理終了
        public static readonly uint OUTWNDMSGID_00080019 = 0x00080019;

        // バックアップファイル生成リトライ失敗のメッセージを表示して処理終了
        public static readonly uint OUTWNDMSGID_00080020 = 0x00080020;

        // バックアップファイルのシンボリックリトライ失敗のメッセージを表示して処理終了
        public static readonly uint OUTWNDMSGID_00080021 = 0x00080021;

        // ACL 書き込み失敗のメッセージを表示して処理終了
        public static readonly uint OUTWNDMSGID_00080023 = 0x00080023;

        // EDSファイルのハッシュ値ファイルが存在しないのメッセージを表示して処理終了
        public static readonly uint OUTWNDMSGID_00080024 = 0x00080024;

        // EDSファイルのハッシュ値ファイル読み込みに失敗したのでメッセージを表示して処理終了
        public static readonly uint OUTWNDMSGID_00080025 = 0x00080025;

        // プロジェクトにimportしたEDSファイルが信頼性を持たない場合にメッセージを表示して処理終了
        public static readonly uint OUTWNDMSGID_00080026 = 0x00080026;

        // SC連携関連OutWndメッセージ

        // NetworkConfigファイル保存失敗メッセージ
        public static readonly uint OUTWNDMSGID_00090001 = 0x00090001;
        // ReferenceListファイル保存失敗メッセージ
        public static readonly uint OUTWNDMSGID_00090002 = 0x00090002;
        /// <summary>
        /// PortParameterファイル保存失敗メッセージ<br />
        /// プロジェクト切り出し機能タスク
        /// </summary>
        public static readonly uint OUTWNDMSGID_00090003 = 0x00090003;
        /// <summary>
        /// MappingParameterファイル保存失敗メッセージ<br />
        /// プロジェクト切り出し機能タスク
        /// </summary>
        public static readonly uint OUTWNDMSGID_00090004 = 0x00090004;
        /// <summary>
        /// MappingFilterファイル保存失敗メッセージ<br />
        /// プロジェクト切り出し機能タスク
        /// </summary>
        public static readonly uint OUTWNDMSGID_00090005 = 0x00090005;

        #endregion

    }
}
