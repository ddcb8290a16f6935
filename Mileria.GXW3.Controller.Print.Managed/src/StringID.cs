/*
 * Defines the GXW3StringID keys that the print controller uses for its messages, preview-dialog
 * captions and tooltips, report headings and list column titles. GXW3StringID comes from the
 * string-table resource namespace imported here, and each key is an integer literal cast to that
 * type. Related entries share a numeric block under a section comment: 1000001–1000004,
 * 1010001–1010010, 1020001–1020002, 1900001–1900006, 2000001–2000018, 2100000–2100005, 2200000,
 * 2210000–2210017, 2300000–2300005, 2301000–2301026, 2400000–2400004 and 23020001–23020006. No two
 * constants share a value, so each name selects distinct text.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Controller.Print.Managed
{
    /// <summary>
    /// Has no access modifier, so the class is internal, and it holds only const fields, so callers
    /// write StringID.NAME and never need an instance. A C# const is copied into each call site at
    /// compile time, so renumbering an entry reaches a caller only after that caller is recompiled.
    /// The explicit casts compile for any number, even one with no named GXW3StringID member, so
    /// the compiler cannot catch a mistyped value.
    /// </summary>
    class StringID
    {
        /// <summary>アプリケーション名</summary>
        public const GXW3StringID IDS_COMMON_APPNAME = (GXW3StringID)1000001;
        /// <summary>ページが大きい旨の警告</summary>
        public const GXW3StringID IDS_PRINT_LARGEPAGEWARN = (GXW3StringID)1000002;
        /// <summary>印刷中の汎用的は例外</summary>
        public const GXW3StringID IDS_PRINT_EXCEPTION_FOR_PRINT = (GXW3StringID)1000003;
        /// <summary>プレビュー中の汎用的は例外</summary>
        public const GXW3StringID IDS_PRINT_EXCEPTION_FOR_PREVIEW = (GXW3StringID)1000004;

        /// <summary>印刷対象データが見ﾄ有ません。</summary>
        public const GXW3StringID IDS_PRINT_NONE_DATA_ERR = (GXW3StringID)1010001;
        /// <summary>確認メッセージ</summary>
        public const GXW3StringID IDS_PRINT_SKIP_PRINT_MESSAGE = (GXW3StringID)1010002;
        /// <summary>
        /// This constant and the seven below it have no summaries and continue the 1010xxx block in
        /// steps of one: 1010003 here, up to 1010010 at IDS_PRINT_SKIP_MSG_ERROR_RANGE. A new entry
        /// in this block needs a number that is still free, 1010011 or higher, because reusing one
        /// would make two names fetch the same text.
        /// </summary>
        public const GXW3StringID IDS_PRINT_SKIP_MSG_EVENT_NONE = (GXW3StringID)1010003;
        /// <summary>
        /// 1010004 sits directly after the EVENT_NONE entry, so the two EVENT keys are adjacent
        /// numbers within the same block.
        /// </summary>
        public const GXW3StringID IDS_PRINT_SKIP_MSG_EVENT_OVER = (GXW3StringID)1010004;
        /// <summary>
        /// 1010005 is the CUSTOM variant of the EVENT_OVER entry above and has its own value, so
        /// each of the two can be given different text.
        /// </summary>
        public const GXW3StringID IDS_PRINT_SKIP_MSG_EVENT_OVER_CUSTOM = (GXW3StringID)1010005;
        /// <summary>
        /// 1010006 continues the sequence without a gap; its name marks it as the FORMAT member of
        /// the SKIP_MSG group.
        /// </summary>
        public const GXW3StringID IDS_PRINT_SKIP_MSG_FORMAT = (GXW3StringID)1010006;
        /// <summary>
        /// 1010007 is the OVER_MARK entry, and it is numbered separately from EVENT_OVER at
        /// 1010004.
        /// </summary>
        public const GXW3StringID IDS_PRINT_SKIP_MSG_OVER_MARK = (GXW3StringID)1010007;
        /// <summary>
        /// 1010008 carries the IDS_PRINT_EREA_ prefix instead of IDS_PRINT_SKIP_MSG_, yet it stays
        /// in the 1010xxx run between two SKIP_MSG entries.
        /// </summary>
        public const GXW3StringID IDS_PRINT_EREA_ERROR = (GXW3StringID)1010008;
        /// <summary>
        /// 1010009 is the EMPTY_AREA entry, placed after the EREA_ERROR key and before the final
        /// entry of the block.
        /// </summary>
        public const GXW3StringID IDS_PRINT_SKIP_MSG_EMPTY_AREA = (GXW3StringID)1010009;
        /// <summary>
        /// 1010010 is the last key used in the 1010xxx block; a new entry here would start at
        /// 1010011.
        /// </summary>
        public const GXW3StringID IDS_PRINT_SKIP_MSG_ERROR_RANGE = (GXW3StringID)1010010;

        /// <summary>印刷ジョブ名を定数から取り出す時に指定する文字</summary>
        public const GXW3StringID IDS_ITEM_JOBNAME_CONSTCHAR = (GXW3StringID)1020001;
        /// <summary>
        /// 1020002 directly follows the job-name character key at 1020001 and is the second and
        /// last key in the 1020xxx block.
        /// </summary>
        public const GXW3StringID IDS_PRINT_PREVIEW_PAGE_NONE = (GXW3StringID)1020002;

        /// <summary>[PreviewJumpTargetItem]ボタン項目選択時の並び替え</summary>
        public const GXW3StringID IDS_PRINTPREVIEW_TOOL_CAPTION_PREVIEWJUMPTARGETITEM = (GXW3StringID)1900001;
        /// <summary>[PreviewJumpTargetData]ボタン項目選択時の並び替え</summary>
        public const GXW3StringID IDS_PRINTPREVIEW_TOOL_CAPTION_PREVIEWJUMPTARGETDATA = (GXW3StringID)1900002;
        /// <summary>[ShowPreviewJump]ボタン項目選択時の並び替え</summary>
        public const GXW3StringID IDS_PRINTPREVIEW_TOOL_CAPTION_SHOWPREVIEWJUMP = (GXW3StringID)1900003;
        /// <summary>[PreviewJumpTargetItem]ボタン項目選択時の並び替えのツールチップ</summary>
        public const GXW3StringID IDS_PRINTPREVIEW_TOOL_TOOLTIP_PREVIEWJUMPTARGETITEM = (GXW3StringID)1900004;
        /// <summary>[PreviewJumpTargetData]ボタン項目選択時の並び替えのツールチップ</summary>
        public const GXW3StringID IDS_PRINTPREVIEW_TOOL_TOOLTIP_PREVIEWJUMPTARGETDATA = (GXW3StringID)1900005;
        /// <summary>[ShowPreviewJump]ボタン項目選択時の並び替えのツールチップ</summary>
        public const GXW3StringID IDS_PRINTPREVIEW_TOOL_TOOLTIP_SHOWPREVIEWJUMP = (GXW3StringID)1900006;

        // 共通プリンタプレビューダイアログ
        /// <summary>ダイアログキャプション</summary>
        public const GXW3StringID IDS_PRINTPREVIEW_DIALOGCAPTION = (GXW3StringID)2000001;
        /// <summary>現在のページ</summary>
        public const GXW3StringID IDS_PRINTPREVIEW_TOOL_CURRENT_PAGE = (GXW3StringID)2000002;
        /// <summary>ページサムネイル表示拡大ボタンのツールチップ文字</summary>
        public const GXW3StringID IDS_PRINTPREVIEW_TOOL_ENLARGE_PAGE_THUMBNAILS = (GXW3StringID)2000003;
        /// <summary>先頭ページへ</summary>
        public const GXW3StringID IDS_PRINTPREVIEW_TOOL_FIRST_PAGE = (GXW3StringID)2000004;
        /// <summary>最終ページへ</summary>
        public const GXW3StringID IDS_PRINTPREVIEW_TOOL_LAST_PAGE = (GXW3StringID)2000005;
        /// <summary>次のページ</summary>
        public const GXW3StringID IDS_PRINTPREVIEW_TOOL_NEXT_PAGE = (GXW3StringID)2000006;
        /// <summary>ページ幅</summary>
        public const GXW3StringID IDS_PRINTPREVIEW_TOOL_PAGE_WIDTH = (GXW3StringID)2000007;
        /// <summary>前のページ</summary>
        public const GXW3StringID IDS_PRINTPREVIEW_TOOL_PREVIOUS_PAGE = (GXW3StringID)2000008;
        /// <summary>印刷...</summary>
        public const GXW3StringID IDS_PRINTPREVIEW_TOOL_PRINT = (GXW3StringID)2000009;
        /// <summary>ページサムネイル表示縮小ボタンのツールチップ文字</summary>
        public const GXW3StringID IDS_PRINTPREVIEW_TOOL_REDUCE_PAGE_THUMBNAILS = (GXW3StringID)2000010;
        /// <summary>ページ番号の表示メニュー</summary>
        public const GXW3StringID IDS_PRINTPREVIEW_TOOL_SHOW_PAGE_NUMBERS = (GXW3StringID)2000011;
        /// <summary>１ページ</summary>
        public const GXW3StringID IDS_PRINTPREVIEW_TOOL_WHOLE_PAGE = (GXW3StringID)2000012;
        /// <summary>拡大</summary>
        public const GXW3StringID IDS_PRINTPREVIEW_TOOL_ZOOM_IN = (GXW3StringID)2000013;
        /// <summary>縮小</summary>
        public const GXW3StringID IDS_PRINTPREVIEW_TOOL_ZOOM_OUT = (GXW3StringID)2000014;
        /// <summary>拡大率</summary>
        public const GXW3StringID IDS_PRINTPREVIEW_TOOLTIP_ZOOM = (GXW3StringID)2000015;
        /// <summary>ページ幅</summary>
        public const GXW3StringID IDS_PRINTPREVIEW_ZOOMLISTITEM_PAGEWIDTH = (GXW3StringID)2000016;
        /// <summary>ページ全体</summary>
        public const GXW3StringID IDS_PRINTPREVIEW_ZOOMLISTITEM_WHOLEPAGE = (GXW3StringID)2000017;
        /// <summary>
        /// 2000018 closes the preview-dialog block, which runs from the caption at 2000001 with no
        /// gaps, so a new dialog string would take 2000019 or later.
        /// </summary>
        public const GXW3StringID IDS_STATUSBAR_PAGE_X_OF_X = (GXW3StringID)2000018;

        //定義情報一覧
        /// <summary>印刷領域：ワークスペース名</summary>
        public const GXW3StringID IDS_PRINT_PROJECTLIST_HEAD_WARKSPACE_NAME = (GXW3StringID)2100000;
        /// <summary>印刷領域：プロジェクト名</summary>
        public const GXW3StringID IDS_PRINT_PROJECTLIST_HEAD_PROJECT_NAME = (GXW3StringID)2100001;
        /// <summary>印刷領域：プロジェクトタイトル属性値</summary>
        public const GXW3StringID IDS_PRINT_PROJECTLIST_HEAD_PROJECT_TITLE = (GXW3StringID)2100002;
        /// <summary>印刷領域一覧：定義情報名カラム</summary>
        public const GXW3StringID IDS_PRINT_PROJECTLIST_COLUMN_TITLE_DATANAME = (GXW3StringID)2100003;
        /// <summary>印刷領域一覧：変更日時カラム</summary>
        public const GXW3StringID IDS_PRINT_PROJECTLIST_COLUMN_TITLE_MODIFIED = (GXW3StringID)2100004;
        /// <summary>印刷領域一覧：タイトル属性の内容カラム</summary>
        public const GXW3StringID IDS_PRINT_PROJECTLIST_COLUMN_TITLE_TITLE = (GXW3StringID)2100005;

        //製品情報伸し上
        /// <summary>見出し：</summary>
        public const GXW3StringID IDS_PRINT_PRODUCTINFOLIST_TAG = (GXW3StringID)2200000;
        
        //デバイス名一覧
        /// <summary>検索場所：全体</summary>
        public const GXW3StringID IDS_DEVICE_HEAD_SERACH_PLACE = (GXW3StringID)2210000;
        /// <summary>検索対象：ビュー</summary>
        public const GXW3StringID IDS_DEVICE_HEAD_VIEW_OBJECT = (GXW3StringID)2210001;
        /// <summary>印刷範囲：全て</summary>
        public const GXW3StringID IDS_DEVICE_HEAD_PRING_RANGE = (GXW3StringID)2210002;
        /// <summary>「未使用デバイス」</summary>
        public const GXW3StringID IDS_DEVICE_VIEW_UNUSE = (GXW3StringID)2210003;
        /// <summary>「接点有り」</summary>
        public const GXW3StringID IDS_DEVICE_VIEW_CONTACT = (GXW3StringID)2210004;
        /// <summary>「コイル有り」</summary>
        public const GXW3StringID IDS_DEVICE_VIEW_COIL = (GXW3StringID)2210005;
        /// <summary>「パラメータ有り」</summary>
        public const GXW3StringID IDS_DEVICE_VIEW_PARAMETER = (GXW3StringID)2210006;
        /// <summary>全て印刷</summary>
        public const GXW3StringID IDS_DEVICE_RANGE_ALL = (GXW3StringID)2210007;
        /// <summary>選択したビューのみを印刷</summary>
        public const GXW3StringID IDS_DEVICE_RANGE_PARTY = (GXW3StringID)2210008;
        /// <summary>Devce名</summary>
        public const GXW3StringID IDS_DEVICE_COLUMN_DEVICE = (GXW3StringID)2210013;
        /// <summary>接点有り有無</summary>
        public const GXW3StringID IDS_DEVICE_COLUMN_CONSTRACT = (GXW3StringID)2210014;
        /// <summary>コイル有り有無</summary>
        public const GXW3StringID IDS_DEVICE_COLUMN_COIL = (GXW3StringID)2210015;
        /// <summary>パラメータ有り有無</summary>
        public const GXW3StringID IDS_DEVICE_COLUMN_PARAMETER = (GXW3StringID)2210016;
        /// <summary>コメント</summary>
        public const GXW3StringID IDS_DEVICE_COLUMN_COMMENT = (GXW3StringID)2210017;

        //クロスレファレンスリスト
        /// <summary>検索対象：簡易（ラベル，デバイス，コメント，シンボル）</summary>
        public const GXW3StringID IDS_CROSSREF_HEAD_SERACH_OBJECT = (GXW3StringID)2300000;
        /// <summary>検索場所：全体</summary>
        public const GXW3StringID IDS_CROSSREF_HEAD_SERACH_PLACE = (GXW3StringID)2300001;
        /// <summary>印刷範囲：全て</summary>
        public const GXW3StringID IDS_CROSSREF_HEAD_PRING_RANGE = (GXW3StringID)2300002;
        /// <summary>全てのページ</summary>
        public const GXW3StringID IDS_CROSSREF_HEAD_ALL_PAGE = (GXW3StringID)2300004;
        /// <summary>指定されたページによって、簡易クロスリファレンスリストを印刷する</summary>
        public const GXW3StringID IDS_CROSSREF_HEAD_SPECIFED_PAGE = (GXW3StringID)2300005;

        /// <summary>ラベルカラム</summary>
        public const GXW3StringID IDS_CROSSREF_COLUMN_LABEL = (GXW3StringID)2301000;
        /// <summary>クラスカラム</summary>
        public const GXW3StringID IDS_CROSSREF_COLUMN_CLASS = (GXW3StringID)2301001;
        /// <summary>データカラム</summary>
        public const GXW3StringID IDS_CROSSREF_COLUMN_DATA = (GXW3StringID)2301002;
        /// <summary>定数カラム</summary>
        public const GXW3StringID IDS_CROSSREF_COLUMN_CONST = (GXW3StringID)2301003;
        /// <summary>デバイスカラム</summary>
        public const GXW3StringID IDS_CROSSREF_COLUMN_DEVICE = (GXW3StringID)2301004;
        /// <summary>番地カラム</summary>
        public const GXW3StringID IDS_CROSSREF_COLUMN_ADDRESS = (GXW3StringID)2301005;
        /// <summary>アクセス型カラム</summary>
        public const GXW3StringID IDS_CROSSREF_COLUMN_ACCESSTYPE = (GXW3StringID)2301006;
        /// <summary>命令カラム</summary>
        public const GXW3StringID IDS_CROSSREF_COLUMN_INSTRUCT = (GXW3StringID)2301007;
        /// <summary>シンボルカラム</summary>
        public const GXW3StringID IDS_CROSSREF_COLUMN_SYMBOL = (GXW3StringID)2301008;
        /// <summary>ステップカラム</summary>
        public const GXW3StringID IDS_CROSSREF_COLUMN_POSITION = (GXW3StringID)2301009;
        /// <summary>
        /// 2301010 lies between the step column at 2301009 and the program-name column at 2301011.
        /// The column keys run from 2301000 to 2301016 and the statement-note keys continue at
        /// 2301017, so any new column key needs a number outside 2301000–2301026.
        /// </summary>
        public const GXW3StringID IDS_CROSSREF_COLUMN_FBFUN = (GXW3StringID)2301010;
        /// <summary>プログラム名カラム</summary>
        public const GXW3StringID IDS_CROSSREF_COLUMN_PROGFILE = (GXW3StringID)2301011;
        /// <summary>データ型カラム</summary>
        public const GXW3StringID IDS_CROSSREF_COLUMN_DATA_TYPE = (GXW3StringID)2301012;
        /// <summary>データ名カラム</summary>
        public const GXW3StringID IDS_CROSSREF_COLUMN_DATA_NAME = (GXW3StringID)2301013;
        /// <summary>コメントカラム</summary>
        public const GXW3StringID IDS_CROSSREF_COLUMN_COMMENT = (GXW3StringID)2301014;
        /// <summary>システムラベルカラム</summary>
        public const GXW3StringID IDS_CROSSREF_COLUMN_SYSTEMLABEL = (GXW3StringID)2301015;
        /// <summary>他プログラムカラム</summary>
        public const GXW3StringID IDS_CROSSREF_COLUMN_OUTSIDE = (GXW3StringID)2301016;

        //ステートメントノート
        /// <summary>見出し：LineStatement</summary>
        public const GXW3StringID IDS_PRINT_STATEMENTNOTE_HEAD_LINESTATEMENT = (GXW3StringID)2301017;
        /// <summary>見出し：Note</summary>
        public const GXW3StringID IDS_PRINT_STATEMENTNOTE_HEAD_NOTE = (GXW3StringID)2301018;
        /// <summary>見出し：PStatement</summary>
        public const GXW3StringID IDS_PRINT_STATEMENTNOTE_HEAD_PSTATEMENT = (GXW3StringID)2301019;
        /// <summary>見出し：IStatement</summary>
        public const GXW3StringID IDS_PRINT_STATEMENTNOTE_HEAD_ISTATEMENT = (GXW3StringID)2301020;
        /// <summary>見出し：No.</summary>
        public const GXW3StringID IDS_PRINT_STATEMENTNOTE_COLUMN_TITLE_STEPNO = (GXW3StringID)2301021;
        /// <summary>見出し：デバイス名</summary>
        public const GXW3StringID IDS_PRINT_STATEMENTNOTE_COLUMN_TITLE_DEVICENAME = (GXW3StringID)2301022;
        /// <summary>見出し：ラインステートメント</summary>
        public const GXW3StringID IDS_PRINT_STATEMENTNOTE_COLUMN_TITLE_LINESTATEMENT = (GXW3StringID)2301023;
        /// <summary>見出し：ノート</summary>
        public const GXW3StringID IDS_PRINT_STATEMENTNOTE_COLUMN_TITLE_NOTE = (GXW3StringID)2301024;
        /// <summary>見出し：Pステートメント</summary>
        public const GXW3StringID IDS_PRINT_STATEMENTNOTE_COLUMN_TITLE_PSTATEMENT = (GXW3StringID)2301025;
        /// <summary>見出し：Iステートメント</summary>
        public const GXW3StringID IDS_PRINT_STATEMENTNOTE_COLUMN_TITLE_ISTATEMENT = (GXW3StringID)2301026;

        /// <summary>見出し：</summary>
        public const GXW3StringID IDS_PRINT_SFCPROPERTY_HEAD_TITLE = (GXW3StringID)2400000;
        /// <summary>列見出し：</summary>
        public const GXW3StringID IDS_PRINT_SFCPROPERTY_COLUMN_TITLE = (GXW3StringID)2400001;
        /// <summary>列見出し：</summary>
        public const GXW3StringID IDS_PRINT_SFCPROPERTY_COLUMN_TITLE_LOWER = (GXW3StringID)2400002;
        /// <summary>列見出し：</summary>
        public const GXW3StringID IDS_PRINT_SFCPROPERTY_COLUMN_TITLE_UPPER = (GXW3StringID)2400003;
        /// <summary>列見出し：</summary>
        public const GXW3StringID IDS_PRINT_SFCPROPERTY_COLUMN_TITLE_VALUE = (GXW3StringID)2400004;

        //外部機器
        ///<summary>無効</summary>
        public const GXW3StringID IDS_CROSSREF_EXTERNAL_EQUIPMENT_INVALID = (GXW3StringID)23020001;
        ///<summary>有効</summary>
        public const GXW3StringID IDS_CROSSREF_EXTERNAL_EQUIPMENT_VALID = (GXW3StringID)23020002;
        ///<summary>入力(RX)</summary>
        public const GXW3StringID IDS_CROSSREF_ACCESS_TYPE_INPUT = (GXW3StringID)23020003;
        ///<summary>出力(RY)</summary>
        public const GXW3StringID IDS_CROSSREF_ACCESS_TYPE_OUTPUT = (GXW3StringID)23020004;
        ///<summary>入力/出力(RWw/RWr)</summary>
        public const GXW3StringID IDS_CROSSREF_ACCESS_TYPE_INOUT = (GXW3StringID)23020005;
        ///<summary>指定直下</summary>
        public const GXW3StringID IDS_CROSSREF_FILTER = (GXW3StringID)23020006;
   
    }
}
