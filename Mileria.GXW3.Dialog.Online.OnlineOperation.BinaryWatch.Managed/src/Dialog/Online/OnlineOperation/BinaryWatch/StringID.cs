/*
 * Defines the string IDs that the binary watch passes to the string table, each a GXW3StringID
 * constant cast from an integer. The comments group them into blocks: column titles for the memory
 * content control, the watch window title and loading text, labels and options for the display
 * type dialog, messages for values that cannot be changed and for write-prohibited devices, and
 * right-click menu items. The unchecked casts let each constant compile even if a value did not
 * fit GXW3StringID's underlying type; it would then wrap instead of failing the build.
 */
using Mileria.GXW3.Resource.StringTable.Managed;


namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch
{
    /// <summary>
    /// Each constant must match an entry that the string table can resolve. Because they are const,
    /// their values are copied into the code that uses them when it is built, so after a change
    /// that code must be rebuilt. BinaryWatchMsg writes the common IDs as
    /// Mileria.GXW3.Resource.Common.StringID in full, which keeps them apart from this class of the
    /// same name.
    /// </summary>
    class StringID
    {
        //メモリー内容コントロール
        /// <summary>
        /// メモリー内容コントロール:カラム名(名前)
        /// </summary>
        public const GXW3StringID IDS_MEMORY_COLUMN_TITLE_NAME = unchecked((GXW3StringID)2000001);
        /// <summary>
        /// メモリー内容コントロール:カラム名(データ型)
        /// </summary>
        public const GXW3StringID IDS_MEMORY_COLUMN_TITLE_DATA_TYPE = unchecked((GXW3StringID)2000002);
        /// <summary>
        /// メモリー内容コントロール:カラム名(テキスト)
        /// </summary>
        public const GXW3StringID IDS_MEMORY_COLUMN_TITLE_TEXT = unchecked((GXW3StringID)2000003);
        /// <summary>
        /// メモリー内容コントロール:カラム名(コメント)
        /// </summary>
        public const GXW3StringID IDS_MEMORY_COLUMN_TITLE_COMMENT = unchecked((GXW3StringID)2000004);
        /// <summary>
        /// メモリー内容コントロール:カラム名(値)
        /// </summary>
        public const GXW3StringID IDS_MEMORY_COLUMN_TITLE_VALUE = unchecked((GXW3StringID)2000005);

        //メモリーウォッチ
        /// <summary>
        /// メモリーウォッチ:ウィンドウタイトル (ウォッチ中)
        /// </summary>
        public const GXW3StringID IDS_MEMORY_BINARY_WATCH_TITLE_WATCHING = unchecked((GXW3StringID)2010001);
        /// <summary>
        /// メモリーウォッチ:取得中データ表示
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_LOAD_DISPLAY_TYPE = unchecked((GXW3StringID)2010002);
        /// <summary>
        /// メモリーウォッチ:表示タイプ ダイアログタイトル
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TITLE = unchecked((GXW3StringID)2020001);
        /// <summary>
        /// メモリーウォッチ:表示タイプ
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_DISP_TYPE = unchecked((GXW3StringID)2020002);
        /// <summary>
        /// メモリーウォッチ:表示タイプ:ワード
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_WORD = unchecked((GXW3StringID)2020003);
        /// <summary>
        /// メモリーウォッチ:表示タイプ:ビット
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_BITS = unchecked((GXW3StringID)2020004);
        /// <summary>
        /// メモリーウォッチ:表示タイプ:ビット/ワード
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_BIT_WORD = unchecked((GXW3StringID)2020005);
        /// <summary>
        /// メモリーウォッチ:表示タイプ:1ビット
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_SINGLE_BIT = unchecked((GXW3StringID)2020006);
        /// <summary>
        /// メモリーウォッチ:表示タイプ:データ型
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_DATA_TYPE = unchecked((GXW3StringID)2020007);
        /// <summary>
        /// メモリーウォッチ:表示タイプ:64ビット浮動小数点
        /// </summary>        
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_64_REAL = unchecked((GXW3StringID)2020008);
        /// <summary>
        /// メモリーウォッチ:表示タイプ:32ビット浮動小数点
        /// </summary> 
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_32_REAL = unchecked((GXW3StringID)2020009);
        /// <summary>
        /// メモリーウォッチ:表示タイプ:64ビット整数
        /// </summary> 
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_64BIT = unchecked((GXW3StringID)2020010);
        /// <summary>
        /// メモリーウォッチ:表示タイプ:64ビット整数(符号無し)
        /// </summary> 
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_U64BIT = unchecked((GXW3StringID)2020011);
        /// <summary>
        /// メモリーウォッチ:表示タイプ:32ビット整数
        /// </summary> 
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_32BIT = unchecked((GXW3StringID)2020012);
        /// <summary>
        /// メモリーウォッチ:表示タイプ:32ビット整数(符号無し)
        /// </summary> 
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_U32BIT = unchecked((GXW3StringID)2020013);
        /// <summary>
        /// メモリーウォッチ:表示タイプ:16ビット整数
        /// </summary> 
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_16BIT = unchecked((GXW3StringID)2020014);
        /// <summary>
        /// メモリーウォッチ:表示タイプ:16ビット整数(符号無し)
        /// </summary> 
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_U16BIT = unchecked((GXW3StringID)2020015);
        /// <summary>
        /// メモリーウォッチ:表示タイプ:16進数表示
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_HEX_TYPE = unchecked((GXW3StringID)2020016);
        /// <summary>
        /// メモリーウォッチ:表示タイプ:16進表示
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_HEX_TYPE_16 = unchecked((GXW3StringID)2020017);
        /// <summary>
        /// メモリーウォッチ:表示タイプ:10進表示
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_HEX_TYPE_10 = unchecked((GXW3StringID)2020018);
        /// <summary>
        /// メモリーウォッチ:表示タイプ:ビット順序
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_BIT_ORDER = unchecked((GXW3StringID)2020019);
        /// <summary>
        /// メモリーウォッチ:ビット順序:Fを最上位ビットへ
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_F0 = unchecked((GXW3StringID)2020020);
        /// <summary>
        /// メモリーウォッチ:ビット順序:0を最上位ビットへ
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_0F = unchecked((GXW3StringID)2020021);
        /// <summary>
        /// メモリーウォッチ:表示点数
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS = unchecked((GXW3StringID)2020022);
        /// <summary>
        /// メモリーウォッチ:表示点数:ワードデバイス
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_WORD_DEV = unchecked((GXW3StringID)2020023);
        /// <summary>
        /// メモリーウォッチ:表示点数:マルチワード1点
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_MULTI_WORD_1 = unchecked((GXW3StringID)2020024);
        /// <summary>
        /// メモリーウォッチ:表示点数:マルチワード4点
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_MULTI_WORD_4 = unchecked((GXW3StringID)2020025);

        /// <summary>
        /// メモリーウォッチ:文字列の表示タイプ
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TEXT_TYPE = unchecked((GXW3StringID)2020026);
        /// <summary>
        /// メモリーウォッチ:文字列の表示タイプ:Unicode
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TEXT_TYPE_UNICODE = unchecked((GXW3StringID)2020027);
        /// <summary>
        /// メモリーウォッチ:文字列の表示タイプ:文字列
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TEXT_TYPE_STRING = unchecked((GXW3StringID)2020028);

        /// <summary>
        /// メモリーウォッチ:値変更不可エラーメッセージ1
        /// </summary>
        public const GXW3StringID IDS_MEMORY_MSG_NOVALUE_CHANGE_DEVICE = unchecked((GXW3StringID)2030001);
        /// <summary>
        /// メモリーウォッチ:値変更不可エラーメッセージ2
        /// </summary>
        public const GXW3StringID IDS_MEMORY_MSG_FINISH_CHANGE_TO_TESTMODE = unchecked((GXW3StringID)2030002);
        /// <summary>
        /// メモリーウォッチ:現在値変更エラーメッセージ
        /// </summary>
        public const GXW3StringID IDS_MEMORY_MSG_VALUE_CHANGE_USE_WATCH = unchecked((GXW3StringID)2030003);
        /// <summary>
        /// メモリーウォッチ:デバイス書き込み禁止設定の警告メッセージ
        /// </summary>
        public const GXW3StringID IDS_MEMORY_MSG_PROHIBIT_WRITE_DEVICE = unchecked((GXW3StringID)2030004);
        /// <summary>
        /// メモリーウォッチ:右クリックメニュー(現在値変更)
        /// </summary>
        public const GXW3StringID IDS_MEMORY_SHORTCUT_ITEM_CURRENT_VALUE_CHANGE = unchecked((GXW3StringID)2040001);
        /// <summary>
        /// メモリーウォッチ:右クリックメニュー(消去)
        /// </summary>
        public const GXW3StringID IDS_MEMORY_SHORTCUT_ITEM_DELETE = unchecked((GXW3StringID)2040002);
    }
}
