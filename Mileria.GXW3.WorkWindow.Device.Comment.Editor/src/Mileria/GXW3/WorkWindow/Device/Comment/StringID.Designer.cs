using Mileria.GXW3.Resource.StringTable.Managed;
namespace Mileria.GXW3.WorkWindow.Device.Comment
{
    /// <summary>
    /// 文字列ＩＤ定義クラス。
    /// </summary>
    class StringID
    {
        /// <summary>
        /// PMCコメントエディタviewax。
        /// </summary>
        public const GXW3StringID IDS_MAINFRAME_COMMENT_TITLE = (GXW3StringID)1;


        /// <summary>
        /// PMCコメントエディタ名。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_EDITOR_NAME = (GXW3StringID)200001;

        /// <summary>
        /// 標準テキストグラフィック色変更(コメントエディタ)。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_NORMAL_TEXT_GRAPHIC_COLOR = (GXW3StringID)200002;

        /// <summary>
        /// プロジェクトビュー：デバイスコメント→ＣＳＶからインポート。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_PROJECTVIEW_MENU_IMPORT_FROM_CSV = (GXW3StringID)300001;
        /// <summary>
        /// プロジェクトビュー：デバイスコメント→ＣＳＶへエクスポート。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_PROJECTVIEW_MENU_EXPORT_TO_CSV = (GXW3StringID)300002;
        /// <summary>
        /// プロジェクトビュー：デバイスコメント→ＣＳＶからインポート(複数プロジェクトビュー)。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_PROJECTVIEW_MENU_MULTI_IMPORT_FROM_CSV = (GXW3StringID)300003;
        /// <summary>
        /// プロジェクトビュー：デバイスコメント→ＣＳＶへエクスポート(複数プロジェクトビュー)。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_PROJECTVIEW_MENU_MULTI_EXPORT_TO_CSV = (GXW3StringID)300004;


        /// <summary>
        /// コメントエディタ→クリア。
        /// </summary>
        public const GXW3StringID IDS_MENU_EDIT_CLEAR = (GXW3StringID)400001;
        /// <summary>
        /// コメントエディタ→すべて選択。
        /// </summary>
        public const GXW3StringID IDS_MENU_EDIT_SELECT_ALL = (GXW3StringID)400002;
        /// <summary>
        /// コメントエディタ→未登録のコメントを検出。
        /// </summary>
        public const GXW3StringID IDS_MENU_DETECT_INCOMPLETE = (GXW3StringID)400003;
        /// <summary>
        /// コメントエディタ→コメントのサンプルを読み込む。
        /// </summary>
        public const GXW3StringID IDS_MENU_IMPORT_SAMPLE_COMMENT = (GXW3StringID)400004;
        /// <summary>
        /// コメントエディタ→未使用コメントを表示→未使用コメントを削除。
        /// </summary>
        public const GXW3StringID IDS_MENU_DELETE_UNUSED_COMMENTS = (GXW3StringID)400005;
        /// <summary>
        /// コメントエディタ→コメントをすべて消去。
        /// </summary>
        public const GXW3StringID IDS_MENU_CLEAR_ALLCOMMENTS = (GXW3StringID)400006;
        /// <summary>
        /// コメントエディタ→表示コメントのみ消去。
        /// </summary>
        public const GXW3StringID IDS_MENU_CLEAR_VIEWINGCOMMENTS = (GXW3StringID)400007;
        /// <summary>
        /// コメントエディタ→ＣＳＶからインポート。
        /// </summary>
        public const GXW3StringID IDS_MENU_IMPORT_FROM_CSV = (GXW3StringID)400008;
        /// <summary>
        /// コメントエディタ→ＣＳＶへエクスポート。
        /// </summary>
        public const GXW3StringID IDS_MENU_EXPORT_TO_CSV = (GXW3StringID)400009;

        /// <summary>
        /// コメントエディタ→表示／Bit注釈を非表示。
        /// </summary>
        public const GXW3StringID IDS_MENU_HIDE_BITCOMMENT = (GXW3StringID)400010;
        /// <summary>
        /// コメントエディタ→表示／Bit注釈を表示。
        /// </summary>
        public const GXW3StringID IDS_MENU_DISPLAY_BITCOMMENT = (GXW3StringID)400011;
        /// <summary>
        /// コメントエディタ→編集／非表示のBit注釈を切り取り。
        /// </summary>
        public const GXW3StringID IDS_MENU_EDIT_CUT_HIDDEN_BIT = (GXW3StringID)400012;
        /// <summary>
        /// コメントエディタ→編集／非表示のBit注釈をコピー。
        /// </summary>
        public const GXW3StringID IDS_MENU_EDIT_COPY_HIDDEN_BIT = (GXW3StringID)400013;
        /// <summary>
        /// コメントエディタ→編集／非表示のBit注釈を貼り付け。
        /// </summary>
        public const GXW3StringID IDS_MENU_EDIT_PASTE_HIDDEN_BIT = (GXW3StringID)400014;

        /// <summary>
        /// 表示／デバイスコメント→１行表示。
        /// </summary>
        public const GXW3StringID IDS_MENU_COMMENT_DISPLAY_SINGLELINE = (GXW3StringID)400021;
        /// <summary>
        /// 表示／デバイスコメント→複数行表示。
        /// </summary>
        public const GXW3StringID IDS_MENU_COMMENT_DISPLAY_MULTILINE = (GXW3StringID)400022;

        /// <summary>
        /// コメントエディタのデバイス列のタイトル。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_COLUMN_TITLE_DEVICENAME = (GXW3StringID)2000001;
        /// <summary>
        /// コメントエディタの表示メモ列のタイトル。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_COLUMN_TITLE_VISIBLECOMMENT = (GXW3StringID)2000002;

        /// <summary>
        /// コメントエディタの抽出条件ボタン。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_CONDITIONS_BUTTON = (GXW3StringID)2010001;
        /// <summary>
        /// コメントエディタのデバイス名ラベル。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_DEVICENAME_LABEL = (GXW3StringID)2010002;
        /// <summary>
        /// コメントエディタの登録されているコメントのみ表示するチェックボックス。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_SHOW_REGISTERD_COMMENT_CHECK = (GXW3StringID)2010003;
        /// <summary>
        /// コメントエディタの未使用のデバイスラジオボタン。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_UNUSED_DEVICES_RADIO = (GXW3StringID)2010004;
        /// <summary>
        /// コメントエディタの使用中のデバイスラジオボタン。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_USED_DEVICES_RADIO = (GXW3StringID)2010005;
        /// <summary>
        /// コメントエディタのすべてのデバイスラジオボタン。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_ALL_DEVICE_RADIO = (GXW3StringID)2010006;
        /// <summary>
        /// コメントエディタの入力されていないコメントチェックボックス。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_SHOW_INCOMPLETE_COMMENT_CHECK = (GXW3StringID)2010007;
        /// <summary>
        /// コメントエディタの未使用のデバイスグループボックス。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_USEUNUSED_GROUP = (GXW3StringID)2010008;
        /// <summary>
        /// コメントエディタのフィルタグループボックス。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_FILTER_GROUP = (GXW3StringID)2010009;
        /// <summary>
        /// コメントエディタの表示中のコメントのみ消去メニュー。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_CLEAR_VIEWING_COMMENTS = (GXW3StringID)2010010;
        /// <summary>
        /// コメントエディタの全てのコメントを消去メニュー。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_CLEAR_ALL_COMMENTS = (GXW3StringID)2010011;
        /// <summary>
        /// コメント不正デバイス。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_INAPPOSITE_DEVICE = (GXW3StringID)2010012;
        /// <summary>
        /// 領域が選択されていません。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_NOT_SELECT_RANGE = (GXW3StringID)2010013;
        /// <summary>
        /// PMCコメントエディタ「コメントクリア」操作。
        /// </summary>
        public const GXW3StringID IDS_UNDOTITLE_COMMENT_CLEARVALUE = (GXW3StringID)2010014;
        /// <summary>
        /// PMCコメントエディタ「値入力」操作。
        /// </summary>
        public const GXW3StringID IDS_UNDOTITLE_COMMENT_SETVALUE = (GXW3StringID)2010015;
        /// <summary>
        /// PMCコメントエディタ「貼り付け」操作。
        /// </summary>
        public const GXW3StringID IDS_UNDOTITLE_COMMENT_PASTE = (GXW3StringID)2010016;
        /// <summary>
        /// PMCコメントエディタ「すべてコメントクリア」操作。
        /// </summary>
        public const GXW3StringID IDS_UNDOTITLE_COMMENT_CLEARALLVALUE = (GXW3StringID)2010017;
        /// <summary>
        /// PMCコメントエディタ「表示中のコメントのみ消去」操作。
        /// </summary>
        public const GXW3StringID IDS_UNDOTITLE_COMMENT_CLEARVIEWINGCOMMENTS = (GXW3StringID)2010018;
        /// <summary>
        /// 「クリア」。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_CLEARALL_LOCAL = (GXW3StringID)2010019;
        /// <summary>
        /// 入力操作はPMCルールエディタのデータ最大数の範囲で行ってください。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_OVER_RANGE_EDIT = (GXW3StringID)2010020;
        /// <summary>
        /// PMCルールエディタのデータ最大数を超えるデバイスを貼り付けました。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_OVER_RANGE_PASTE = (GXW3StringID)2010021;
        /// <summary>
        /// 未使用コメントを表示しているデバイスが含まれていますが、実行しますか。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_DELETE_UNUSED_COMMENT_CONFIRM = (GXW3StringID)2010022;
        /// <summary>
        /// 未使用コメントを編集することはできません。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_DELETE_UNUSED_COMMENT_READONLY = (GXW3StringID)2010023;
        /// <summary>
        /// 表示できる件数を超えたため、すべてのデバイスを表示できません。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_TOO_MANY_DEVICE = (GXW3StringID)2010024;
        /// <summary>
        /// PMCコメントエディタ「すべてコメントクリア」「表示中のコメントのみ消去」「貼り付け」「コメントのインポート」を１操作に変更。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_REPLACE_UNDOREDO_MESSEGE = (GXW3StringID)2010025;
        /// <summary>
        /// PMCコメントエディタ「削除」変更。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_DELETE_UNDOREDO_MESSEGE = (GXW3StringID)2010026;


        /// <summary>
        /// 複数行設定。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_TITLE_MULTISETTING = (GXW3StringID)2020001;
        /// <summary>
        /// 複数行表示の最大行数指定を有効にする。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_ENABLE_MULTISETTING = (GXW3StringID)2020002;
        /// <summary>
        /// 番号。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_COLUMN_TITLE_COMMENTNO = (GXW3StringID)2020003;
        /// <summary>
        /// 表示。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_COLUMN_TITLE_VISIBLE = (GXW3StringID)2020004;
        /// <summary>
        /// 編集可。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_COLUMN_TITLE_EDITABLE = (GXW3StringID)2020005;
        /// <summary>
        /// コメントタイトル。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_COLUMN_TITLE_COMMENTTITLE = (GXW3StringID)2020006;
        /// <summary>
        /// 表示用番号を見えるけど編集不可にする。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_SHOW_VISIBLENO_UNEDITABLE = (GXW3StringID)2020007;


        /// <summary>
        /// 未登録のコメント検出の失敗。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_TITLE_DETECTFAIL = (GXW3StringID)2030001;
        /// <summary>
        /// 未登録のコメントを完成しようとしてエラー。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_DETECTFAIL_MESSAGE = (GXW3StringID)2030002;
        /// <summary>
        /// 実施ボタン。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_APPLY_BUTTON = (GXW3StringID)2030003;
        /// <summary>
        /// 閉じるボタン。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_CLOSE_BUTTON = (GXW3StringID)2030004;

        /// <summary>
        /// 指定した番地が見つからないというメッセージ。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_JUMPDLG_ERRMSG_NOT_FIND_JUMPTO = (GXW3StringID)2040001;
        /// <summary>
        /// 非表示のセルにジャンプできないというメッセージ。デバイス名を含む。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_JUMPDLG_ERRMSG_JUMP_TO_HIDDEN_CELL = (GXW3StringID)2040002;

        /// <summary>
        /// コメントのサンプルを読み込む。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_SAMPLE_TITLE = (GXW3StringID)2050001;
        /// <summary>
        /// 言語ラベル。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_SAMPLE_LANGUAGE_LABEL = (GXW3StringID)2050002;
        /// <summary>
        /// コメントグループの名前。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_SAMPLE_COMMENT_GROUP = (GXW3StringID)2050003;
        /// <summary>
        /// "SM/SDのコメント挿入"。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_SAMPLE_SM_SD_COMMENT = (GXW3StringID)2050004;
        /// <summary>
        /// "インテリジェントコメント"。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_SAMPLE_INTELLI_COMMENT = (GXW3StringID)2050005;
        /// <summary>
        /// "XY座標から自動入力"。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_SAMPLE_XY_ADDRESS = (GXW3StringID)2050006;
        /// <summary>
        /// "ユニット種別"。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_SAMPLE_UNIT_TYPE = (GXW3StringID)2050007;
        /// <summary>
        /// 説明。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_SAMPLE_DESCRIPTION = (GXW3StringID)2050008;
        /// <summary>
        /// 確認メッセージ。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_SAMPLE_CONFIRM = (GXW3StringID)2050009;
        /// <summary>
        /// コメントのサンプルの読み込みに失敗しました\n{}。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_SAMPLE_APPLY_EROR = (GXW3StringID)2050010;
        /// <summary>
        /// "SM, SDのコメントを入力します。"。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_SAMPLE_SM_SD_COMMENT_P1 = (GXW3StringID)2050011;
        /// <summary>
        /// "ユニット番号"。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_SAMPLE_INTELLIUNIT_NO = (GXW3StringID)2050012;
        /// <summary>
        /// "ガイダンス"。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_SAMPLE_GUIDANCE = (GXW3StringID)2050013;
        /// <summary>
        /// "ユニット数"。
        /// </summary>
        public const GXW3StringID IDS_COMMENT_SAMPLE_NO_UNITS = (GXW3StringID)2050014;
        /// <summary>
        /// "コメントのサンプルの読み込みに失敗しました。".
        /// </summary>
        public const GXW3StringID IDS_COMMENT_SAMPLE_DISABLETITLE = (GXW3StringID)2050015;
    }
}
