/*
 * Gathers, as compile-time constants, the numeric string-table keys that the device memory editor
 * uses for its titles, toolbar and menu labels, grid headers, dialog captions and message texts.
 * Each constant is an integer cast to the GXW3StringID enum, so the text lives in the string table
 * and this class fixes only the key. The keys are grouped by numeric block: short numbers for the
 * main frame, toolbar, controller name, context menu and menu, then seven-digit blocks from
 * 2000001 upward for the editor grid, dialogs, print formats and the export dialog. The class
 * holds no state and needs no order of calls.
 */
using System;

using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Device.Memory
{
    /// <summary>
    /// Made only of public const fields, so it has no constructor logic or instance data. Being
    /// const, each number is copied into every place that uses it at compile time, so changing one
    /// means rebuilding whatever reads it. The cast compiles for any integer, so nothing here
    /// checks that a number has a matching table entry.
    /// </summary>
    internal class StringID
    {
        #region メインフレーム
        /// <summary>
        /// The main-frame block uses 8001 to 8003. The title keys 8001 and 8003 are separate
        /// entries, not one text with a parameter; their noted texts differ only by the bracketed
        /// suffix.
        /// </summary>
        public const GXW3StringID IDS_MAINFRAME_MEMORY_TITLE = (GXW3StringID)8001;    // 「デバイスメモリ」
        /// <summary>
        /// Although TOOLBAR is in its name, 8002 sits in the main-frame block, not the 100000
        /// toolbar block, so look its table entry up by number.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_TOOLBAR_TITLE = (GXW3StringID)8002;      // 「デバイスメモリ[編集]」
        public const GXW3StringID IDS_MAINFRAME_MEMORY_TITLE2 = (GXW3StringID)8003;   // 「デバイスメモリ[編集中]」
        #endregion

        #region ツールバー
        /// <summary>
        /// The toolbar block runs from 100001 to 100018 with no gaps. The first three keys are the
        /// headings of the sheet, display-format and radix selectors; the rest are their choices
        /// and the file buttons.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_TOOLBAR_DISP_TYPE = (GXW3StringID)100001;              // 「帳票選択」
        public const GXW3StringID IDS_MEMORY_TOOLBAR_DATA_TYPE = (GXW3StringID)100002;              // 「表示形式」
        public const GXW3StringID IDS_MEMORY_TOOLBAR_HEX_TYPE = (GXW3StringID)100003;               // 「基数」
        public const GXW3StringID IDS_MEMORY_TOOLBAR_REAL64 = (GXW3StringID)100004;                 // 「6.4形実数」
        public const GXW3StringID IDS_MEMORY_TOOLBAR_BIT = (GXW3StringID)100005;                    // 「ビット」
        public const GXW3StringID IDS_MEMORY_TOOLBAR_TEXT_TYPE = (GXW3StringID)100006;              // 「文字列」
        /// <summary>
        /// The integer widths come in signed and unsigned pairs at consecutive numbers: 16 bit at
        /// 100007/100008, 32 bit at 100009/100010 and 64 bit at 100011/100012.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_TOOLBAR_16BIT = (GXW3StringID)100007;                  // 「16ビット」
        public const GXW3StringID IDS_MEMORY_TOOLBAR_U16BIT = (GXW3StringID)100008;                 // 「16ビット符号なし」
        public const GXW3StringID IDS_MEMORY_TOOLBAR_32BIT = (GXW3StringID)100009;                  // 「32ビット」
        public const GXW3StringID IDS_MEMORY_TOOLBAR_U32BIT = (GXW3StringID)100010;                 // 「32ビット符号なし」
        public const GXW3StringID IDS_MEMORY_TOOLBAR_64BIT = (GXW3StringID)100011;                  // 「64ビット」
        public const GXW3StringID IDS_MEMORY_TOOLBAR_U64BIT = (GXW3StringID)100012;                 // 「64ビット符号なし」
        /// <summary>
        /// 100013 is the toolbar entry for the display-format dialog; that dialog's own texts are
        /// in the 2020001 block, and its menu item is 400016.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_TOOLBAR_SHOW_DISPLAYTYPE_DIALOG = (GXW3StringID)100013;// 「表示形式設定ダイアログ表示」
        public const GXW3StringID IDS_MEMORY_TOOLBAR_FILL = (GXW3StringID)100014;                   // 「フィル」
        /// <summary>
        /// The file read and write buttons 100015 to 100018 have menu counterparts at 400014/400015
        /// and 400007/400008 with the same noted text. Each surface has its own key, so editing one
        /// table entry leaves the other unchanged.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_TOOLBAR_PC_READ = (GXW3StringID)100015;                // 「表示データファイル読込み」
        public const GXW3StringID IDS_MEMORY_TOOLBAR_PC_WRITE = (GXW3StringID)100016;               // 「表示データファイル書込み」
        public const GXW3StringID IDS_MEMORY_TOOLBAR_CSV_READ = (GXW3StringID)100017;               // 「CSVファイル読込み」
        public const GXW3StringID IDS_MEMORY_TOOLBAR_CSV_WRITE = (GXW3StringID)100018;              // 「CSVファイル書込み」
        #endregion

        #region コントローラ名
        /// <summary>
        /// The controller-name block starts at 200001 and declares two keys.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_EDITOR_NAME = (GXW3StringID)200001;                    // 「デバイスメモリデータ」
        public const GXW3StringID IDS_MEMORY_NORMAL_TEXT_GRAPHIC_COLOR = (GXW3StringID)200002;      // 「通常表示(文字色：黒、背景色：白)」
        #endregion

        #region コンテキスト
        /// <summary>
        /// The project-view context entries 300001 and 300002 are separate keys from the menu
        /// entries 400007 and 400008, which carry the same noted text.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_PROJECTVIEW_MENU_IMPORT_FROM_CSV = (GXW3StringID)300001;                       // CSVファイルを読み込む
        public const GXW3StringID IDS_MEMORY_PROJECTVIEW_MENU_EXPORT_TO_CSV = (GXW3StringID)300002;                         // CSVファイルに書き込む
        #endregion

        #region メニュー
        /// <summary>
        /// The menu numbers are not contiguous: after 400008 they jump to 400014, 400015 and
        /// 400016, then to 400039. The numbers in between are not declared in this class.
        /// </summary>
        public const GXW3StringID IDS_MENU_EDIT_CLEAR = (GXW3StringID)400001;                       // クリア
        public const GXW3StringID IDS_MENU_INPUT_STRING = (GXW3StringID)400002;                     // 「文字入力...」
        public const GXW3StringID IDS_MENU_CLEAR_ALLMEMORYS = (GXW3StringID)400003;                 // 「全メモリクリア」
        public const GXW3StringID IDS_MENU_CLEAR_VIEWINGMEMORYS = (GXW3StringID)400004;             // 「表示中のメモリのみ全てクリア」
        public const GXW3StringID IDS_MENU_FILL = (GXW3StringID)400005;                             // 「フィル...」
        public const GXW3StringID IDS_MENU_SHOW_DEVICEINITALVALU_DIALOG = (GXW3StringID)400006;     // 「デバイス初期値/コメント表示」
        public const GXW3StringID IDS_MENU_IMPORT_FROM_CSV = (GXW3StringID)400007;                  // CSVファイルを読み込む
        public const GXW3StringID IDS_MENU_EXPORT_TO_CSV = (GXW3StringID)400008;                    // CSVファイルに書き込む
        public const GXW3StringID IDS_MENU_IMPORT_FROM_PC = (GXW3StringID)400014;                   // 「表示データファイル読込み」
        public const GXW3StringID IDS_MENU_EXPORT_TO_PC = (GXW3StringID)400015;                     // 「表示データファイル書込み」
        public const GXW3StringID IDS_MENU_SHOW_DISPLAYTYPE_DIALOG = (GXW3StringID)400016;          // 「表示形式設定...」
        public const GXW3StringID IDS_MENU_DEVICE_MEMORY = (GXW3StringID)400039;                     // 「デバイスメモリ」
        #endregion

        #region メモリ編集
        // 列名
        public const GXW3StringID IDS_MEMORY_COLUMN_TITLE_DEVICENAME = (GXW3StringID)2000001;       // 「デバイス」
        /// <summary>
        /// The grid column headers open the seven-digit range: the device-name header 2000001 is
        /// directly above, followed by text and comment at 2000002 and 2000003.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_COLUMN_TITLE_TEXT = (GXW3StringID)2000002;             // 「テキスト」
        public const GXW3StringID IDS_MEMORY_COLUMN_TITLE_COMMENT = (GXW3StringID)2000003;          // 「コメント」

        // 「ツールボタン」
        public const GXW3StringID IDS_MEMORY_CONDITIONS_BUTTON = (GXW3StringID)2010001;             // 抽出条件
        /// <summary>
        /// The tool buttons, confirmation messages and range read/write messages share one running
        /// sequence, 2010001 to 2010036, rather than a separate block for each comment group.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DEVICENAME_LABEL = (GXW3StringID)2010002;              // 「デバイス」
        public const GXW3StringID IDS_MEMORY_DEVICEINITIALVALUE = (GXW3StringID)2010003;            // 「デバイス初期値」
        public const GXW3StringID IDS_MEMORY_DEVICECOMMENT = (GXW3StringID)2010004;                 // 「デバイスコメント」
        public const GXW3StringID IDS_MEMORY_FILTER_GROUP = (GXW3StringID)2010005;                  // 「表示対象」
        public const GXW3StringID IDS_MEMORY_CLEAR_VIEWING_MEMORYS = (GXW3StringID)2010006;         // 「表示中のメモリーのみ全てクリア」
        public const GXW3StringID IDS_MEMORY_CLEAR_ALL_MEMORYS = (GXW3StringID)2010007;             // 「全メモリクリア」

        // 確認メッセージ
        public const GXW3StringID IDS_MEMORY_INAPPOSITE_DEVICE = (GXW3StringID)2010008;             // 「以下のデバイスは使用できません\n\n%s\n\n選択をやりなおしてください。」
        /// <summary>
        /// The message just above, 2010008, has a %s slot in its noted text, so whoever shows it
        /// must supply the device list.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_NOINPUT_DEVICE = (GXW3StringID)2010009;                // 「デバイスを入力して下さい。」
        /// <summary>
        /// The initial-value and comment status texts come as _NONE/_SET pairs, 2010010/2010011 and
        /// 2010012/2010013, with one key for each state.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DEVICEINITIALVALUE_NONE = (GXW3StringID)2010010;       // 「デバイス初期値は有りません」
        public const GXW3StringID IDS_MEMORY_DEVICEINITIALVALUE_SET = (GXW3StringID)2010011;        // 「デバイス初期値は設定されています。」
        public const GXW3StringID IDS_MEMORY_DEVICECOMMENT_NONE = (GXW3StringID)2010012;            // 「デバイスコメントは有りません」
        public const GXW3StringID IDS_MEMORY_DEVICECOMMENT_SET = (GXW3StringID)2010013;             // 「デバイスコメントは設定されています。」
        /// <summary>
        /// 2010014 and 2010015 are the range and overflow texts for cell edits. They are separate
        /// from the fill-dialog range message 2030006.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_OVER_RANGE_EDIT = (GXW3StringID)2010014;               // 「範囲を超えて編集されますが、よろしいですか？」
        public const GXW3StringID IDS_MEMORY_OVERFLOW_VALUE = (GXW3StringID)2010015;                // 「オーバーフローしています」
        /// <summary>
        /// 2010016, 2010017 and 2010019 have identical noted text but are three keys, one for each
        /// parse case by name: decimal, hexadecimal and floating point.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_NOT_DECIMAL = (GXW3StringID)2010016;                   // 「数値に変換出来ません」
        public const GXW3StringID IDS_MEMORY_NOT_HEXADECIMAL = (GXW3StringID)2010017;               // 「数値に変換出来ません」
        public const GXW3StringID IDS_MEMORY_CAN_NOT_DISP_TYPE_SINGLE_BIT = (GXW3StringID)2010018;  // 「ビット表示では、表示形式の変更はできません」
        public const GXW3StringID IDS_MEMORY_NOT_FLOAT = (GXW3StringID)2010019;                     // 「数値に変換出来ません」
        public const GXW3StringID IDS_MEMORY_CONTROL_CHAR = (GXW3StringID)2010020;                  // 「入力された文字列に制御文字コードがあります」
        public const GXW3StringID IDS_MEMORY_CAN_NOT_DATA_TYPE_16_BIT = (GXW3StringID)2010021;      // 「表示形式変更後のワードで入力しなおしてください」
        public const GXW3StringID IDS_MEMORY_TOO_MANY_DEVICE = (GXW3StringID)2010022;               // 「デバイス数が多すぎます」
        public const GXW3StringID IDS_MEMORY_CONVERTED_RDEVICE = (GXW3StringID)2010023;             // 「元のデバイスはRデバイスに変換されます」
        /// <summary>
        /// The two undo/redo labels, 2010024 and 2010025, are the last confirmation entries before
        /// the range read/write group.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_REPLACE_UNDOREDO_MESSEGE = (GXW3StringID)2010024;      // 「変更」
        public const GXW3StringID IDS_MEMORY_DELETE_UNDOREDO_MESSEGE = (GXW3StringID)2010025;       // 「クリア」

        // メモリ範囲RW
        public const GXW3StringID IDS_MEMORY_RANGERW_SET_DISPLAYTYPE_WORD = (GXW3StringID)2010026;  // 「文字列以外の表示形式指定にしてぐだされ。」
        public const GXW3StringID IDS_MEMORY_RANGERW_DEVICE_INITIAL_VALUE_NOT_NONE = (GXW3StringID)2010027; // 「デバイス初期値がありますが試みますか。」
        public const GXW3StringID IDS_MEMORY_RANGERW_SELECTED_CELL_NOT_MEMORY_COL = (GXW3StringID)2010028; // 「選択されているセルはメモリ列範囲ではありません」
        /// <summary>
        /// Its noted text marks substitution slots with ## pairs, unlike the %s and %1/%2 forms
        /// used elsewhere in this class.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_RANGERW_SELECTED_DEVICE_READ_ONLY = (GXW3StringID)2010029; // 「選択した##のデバイス##は、リードオンリーです」
        /// <summary>
        /// Read and write variants come as adjacent pairs in this group: 2010030/2010031 for link
        /// and buffer memory, and 2010034/2010035 for the extended file register.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_RANGERW_CAN_NOT_READ_LINKMEMORY_AND_BUFFMEMORY = (GXW3StringID)2010030; // 「リンクメモリ、バッファメモリは読み込みが出来ません。表示対象指定をやりなおしてください。」
        public const GXW3StringID IDS_MEMORY_RANGERW_CAN_NOT_WRITE_LINKMEMORY_AND_BUFFMEMORY = (GXW3StringID)2010031; // 「リンクメモリ、バッファメモリは書き込みが出来ません。表示対象指定をやりなおしてください。」
        public const GXW3StringID IDS_MEMORY_RANGERW_FILE_REG_SETTNG_IS_NOTUSE = (GXW3StringID)2010032;   // 「ファイルレジスタの設定が未設定です。」
        /// <summary>
        /// Named without the RANGERW prefix, yet numbered inside the range read/write run, between
        /// 2010032 and 2010034.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DEVMEMDATA = (GXW3StringID)2010033;                    // 「挿入の失敗" = "行挿入に失敗しました。」
        public const GXW3StringID IDS_MEMORY_RANGERW_CAN_NOT_READ_EXT_FILE_REGISTER = (GXW3StringID)2010034;   // 「拡張ファイルレジスタは候補であるCPUでは読込み対象に挙げられません。」
        public const GXW3StringID IDS_MEMORY_RANGERW_CAN_NOT_WRITE_EXT_FILE_REGISTER = (GXW3StringID)2010035;   // 「拡張ファイルレジスタは候補であるCPUでは書込み対象に挙げられません。」
        public const GXW3StringID IDS_MEMORY_RANGERW_SELECTED_RANGE_CHANGED = (GXW3StringID)2010036;   // 「選択された範囲がかわったら、メモリ列項目は削除されます。よろしいですか。」
        #endregion

        #region 表示形式ダイアログ
        /// <summary>
        /// The display-format dialog block runs from 2020001 to 2020037 but does not declare
        /// 2020030 to 2020032.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TITLE = (GXW3StringID)2020001;  // 「表示形式設定」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_DISP_TYPE = (GXW3StringID)2020002;   // 「表示形式」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_WORD = (GXW3StringID)2020003;   // 「ワード」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_BITS = (GXW3StringID)2020004;   // 「ビット列」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_BIT_WORD = (GXW3StringID)2020005;    // 「ビット列＋ワード」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_SINGLE_BIT = (GXW3StringID)2020006;  // 「シングルビット」
        /// <summary>
        /// The data-type choices 2020008 to 2020015 mirror the toolbar choices and the print-format
        /// keys 2080004 to 2080011, with each surface keeping its own key.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_DATA_TYPE = (GXW3StringID)2020007;   // 「データ型」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_64_REAL = (GXW3StringID)2020008; // 「64形実数」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_32_REAL = (GXW3StringID)2020009; // 「32形実数」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_64BIT = (GXW3StringID)2020010;   // 「64ビット」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_U64BIT = (GXW3StringID)2020011;  // 「64ビット符号なし」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_32BIT = (GXW3StringID)2020012;   // 「32ビット」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_U32BIT = (GXW3StringID)2020013;  // 「32ビット符号なし」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_16BIT = (GXW3StringID)2020014;   // 「16ビット」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_U16BIT = (GXW3StringID)2020015;  // 「16ビット符号なし」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_HEX_TYPE = (GXW3StringID)2020016; // 「基数」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_HEX_TYPE_16 = (GXW3StringID)2020017;    // 「16進数」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_HEX_TYPE_10 = (GXW3StringID)2020018;    // 「10進数」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_BIT_ORDER = (GXW3StringID)2020019;   // 「ビット列のビット並び」
        /// <summary>
        /// 2020020 and 2020021 are the two bit-order choices under the heading 2020019.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_F0 = (GXW3StringID)2020020; // 「０から」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TYPE_0F = (GXW3StringID)2020021; // 「Ｆから」
        /// <summary>
        /// The magnification choices are 2020023 to 2020025 for word devices and 2020026 to 2020028
        /// for bit devices, plus 2020036 and 2020037 declared at the end of the block.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS = (GXW3StringID)2020022; // 「倍率」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_WORD_DEV = (GXW3StringID)2020023;    // 「デバイス」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_WORD_MULTI_10 = (GXW3StringID)2020024;   // 「１０倍のワード数」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_WORD_MULTI_8 = (GXW3StringID)2020025;    // 「 ８倍のワード数」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_BIT_DEV = (GXW3StringID)2020026;  // 「デバイス」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_BIT_WORD_16 = (GXW3StringID)2020027;  // 「１６倍のワード数」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_BIT_WORD_10 = (GXW3StringID)2020028;  // 「１０倍のワード数」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_POINT_COUNT = (GXW3StringID)2020029;  // 「１デバイスあたりの文字個数」
        /// <summary>
        /// The text-type heading and its two choices, 2020033 to 2020035, follow the undeclared
        /// numbers 2020030 to 2020032.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TEXT_TYPE = (GXW3StringID)2020033;   // 「文字列」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TEXT_TYPE_UNICODE = (GXW3StringID)2020034; // 「UNICODE」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_TEXT_TYPE_STRING = (GXW3StringID)2020035; // 「文字列」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_BIT_WORD_8 = (GXW3StringID)2020036; // 「８倍のワード数」
        public const GXW3StringID IDS_MEMORY_DISPLAYTYPEDIALOG_POINTS_WORD_MULTI_1 = (GXW3StringID)2020037;    // 「ワード数」
        #endregion

        #region フィルダイアログ
        /// <summary>
        /// The fill dialog splits its numbers: 2030001 to 2030006 are validation messages and
        /// labels, and 2030101 to 2030106 are the window's title and control captions. The
        /// input-text dialog below uses the same low/101-up split.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_FILL_FIRSTDEVICE_READONLY = (GXW3StringID)2030001; // 「先頭デバイスはリードオンリーです」
        public const GXW3StringID IDS_MEMORY_FILL_LASTDEVICE_READONLY = (GXW3StringID)2030002;  // 「最終デバイスはリードオンリーです」
        public const GXW3StringID IDS_MEMORY_FILL_DEVICETYPE = (GXW3StringID)2030003;           // 「デバイスの種類が異なります」
        public const GXW3StringID IDS_MEMORY_FILL_LASTDEVICE = (GXW3StringID)2030004;           // 「最終デバイス」
        public const GXW3StringID IDS_MEMORY_FILL_VALUE = (GXW3StringID)2030005;                // 「値」
        /// <summary>
        /// Its noted text holds %1 and %2 slots for the lower and upper bounds, so both must be
        /// filled before it is shown.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_FILL_VALUE_RANGE = (GXW3StringID)2030006;          // 「値は %1 から %2 の範囲を入力って下だされ」
        public const GXW3StringID IDS_MEMORY_FILL_DIALOG_TITLE = (GXW3StringID)2030101;         // 「フィル」
        public const GXW3StringID IDS_MEMORY_FILL_DIALOG_HEX_TYPE_DECIMAL = (GXW3StringID)2030102;      // 「基数」
        public const GXW3StringID IDS_MEMORY_FILL_DIALOG_HEX_TYPE_HEXADECIMAL = (GXW3StringID)2030103;  // 「16進数」
        public const GXW3StringID IDS_MEMORY_FILL_DIALOG_RANGE = (GXW3StringID)2030104;         // 「範囲」
        public const GXW3StringID IDS_MEMORY_FILL_DIALOG_SEPARATOR = (GXW3StringID)2030105;     // 「デバイス～」
        public const GXW3StringID IDS_MEMORY_FILL_DIALOG_VALUE = (GXW3StringID)2030106;         // 「値」
        #endregion

        #region 文字列入力ダイアログ
        /// <summary>
        /// The input-text dialog has one message at 2040001, then its title and note at 2040101 and
        /// 2040102.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_INPUTTEXT_VALUE_NOTTEXTVALUE = (GXW3StringID)2040001; // 「ASCIIコードで入力して下a」
        public const GXW3StringID IDS_MEMORY_INPUTTEXT_DIALOG_TITLE = (GXW3StringID)2040101;    // 「文字列入力」
        public const GXW3StringID IDS_MEMORY_INPUTTEXT_DIALOG_READ = (GXW3StringID)2040102;     // 「プログラム編集中に[CR][LF]を入力するには[CTRL]＋[Z]を入力して下a`」
        #endregion

        #region
        // 情報
        public const GXW3StringID IDS_MEMOY_INITIALVALUE_INFORMATION = (GXW3StringID)2050001;   // 「デバイスメモリ」
        #endregion

        #region 帳票ダイアログ
        // ダイアログ
        public const GXW3StringID IDS_MEMORY_DUMP_DEVICENAME_LABEL = (GXW3StringID)2060001;             // 「デバイス：」
        /// <summary>
        /// The form dialog block runs from 2060001 to 2060026, with 2060006 and 2060007 not
        /// declared here. The file-selection captions continue in their own block at 2070001.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DUMP_FILE_SELECT_BUTTON = (GXW3StringID)2060002;           // 「選択(&S)」
        /// <summary>
        /// Its noted text follows the description|pattern form of a file-dialog filter, so a
        /// translated entry has to keep the pipe and the pattern.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DUMP_FILE_SELECT_FILTER = (GXW3StringID)2060003;           // 「帳票設定ファイル(*.csv)|*.csv」
        public const GXW3StringID IDS_MEMORY_DUMP_INFOMATION_LABEL = (GXW3StringID)2060004;             // 「選択された帳票設定ファイルの情報：」
        public const GXW3StringID IDS_MEMORY_DUMP_FILENAME_LABEL = (GXW3StringID)2060005;               // 「ファイル名：」
        /// <summary>
        /// The &amp; in the noted captions of 2060002 and 2060008 marks the keyboard access letter,
        /// as it does for 2090099 further down.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DUMP_DIALOG_OPEN_BUTTON = (GXW3StringID)2060008;           // 「開く(&O)」
        public const GXW3StringID IDS_MEMORY_DUMP_TITLE = (GXW3StringID)2060009;                        // 「帳票」
        /// <summary>
        /// 2060010 to 2060013 report the outcome of reading the form settings file, in this order:
        /// missing, failed, unknown device, finished.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DUMP_FILE_UNEXISTS = (GXW3StringID)2060010;               // 「選択された帳票設定ﾌｧｲﾙは存在しません。」
        public const GXW3StringID IDS_MEMORY_DUMP_FILE_ERROR = (GXW3StringID)2060011;                   // 「帳票設定ﾌｧｲﾙの読込みに失敗しました。」
        public const GXW3StringID IDS_MEMORY_DUMP_DEVICE_NOTFOUND_ERROR = (GXW3StringID)2060012;        // 「帳票設定ﾌｧｲﾙに存在しないデバイスが指定されています。」
        public const GXW3StringID IDS_MEMORY_DUMP_FILE_READ_END = (GXW3StringID)2060013;                // 「帳票設定ﾌｧｲﾙの読込みが終了しました。」
        public const GXW3StringID IDS_MEMORY_DUMP_FILE_SELECT_PROGRAM = (GXW3StringID)2060014;          // 「プログラム」
        public const GXW3StringID IDS_MEMORY_DUMP_FILE_SELECT_FILEREGISTER = (GXW3StringID)2060015;     // 「ファイルレジスタ」
        public const GXW3StringID IDS_MEMORY_DUMP_FILE_NOTSETTING_ERROR = (GXW3StringID)2060016;        // 「未設定設定があります」
        public const GXW3StringID IDS_MEMORY_DUMP_FILE_INFO = (GXW3StringID)2060017;                    // 「ファイル情報」
        public const GXW3StringID IDS_MEMORY_DUMP_FILE_GETTING_DATETIME = (GXW3StringID)2060018;       // 「作成日時」
        public const GXW3StringID IDS_MEMORY_DUMP_FILE_TRIGGER_FACTOR = (GXW3StringID)2060019;          // 「トリガ要因」
        public const GXW3StringID IDS_MEMORY_DUMP_FILE_TRIGGER_INFO = (GXW3StringID)2060020;            // 「トリガ情報」
        public const GXW3StringID IDS_MEMORY_DUMP_DEVICE_CONDITION = (GXW3StringID)2060021;             // 「デバイス条件」
        public const GXW3StringID IDS_MEMORY_DUMP_ERROR_CONDITION = (GXW3StringID)2060022;              // 「エラー条件」
        /// <summary>
        /// Another %s slot; here it takes the offending character in the device name.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DUMP_INAPPOSITE_DEVICE = (GXW3StringID)2060023;            // 「不適切な文字 '%s' がデバイス名指定に含まれています。」
        public const GXW3StringID IDS_MEMORY_DUMP_CAN_NOT_DATA_TYPE_FOR_64BIT = (GXW3StringID)2060024; // 「64bit表示指定されたデバイスは、表示形式をビットにすることは出来ない。」
        public const GXW3StringID IDS_MEMORY_DUMP_FILE_SELECT_ITEM_GLOBAL = (GXW3StringID)2060025;      // 「選択された帳票設定ファイルはグローバル帳票です。」
        public const GXW3StringID IDS_MEMORY_DUMP_ERROR_OCCURS = (GXW3StringID)2060026;                 // 「エラーが発生しました。」

        // ﾌｧｲﾙ選択ボタン
        public const GXW3StringID IDS_MEMORY_DUMP_DIALOG_FILESELECT_TITLE = (GXW3StringID)2070001;     // 「ファイルを選択して下さい」
        /// <summary>
        /// The file-selection block holds just two keys, 2070001 and 2070002.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_DUMP_DIALOG_FILESELECT_FOLDER = (GXW3StringID)2070002;    // 「フォルダ（標準：帳票ファイルが格納されているフォルダ）」
        #endregion

        #region 帳票印刷書式
        /// <summary>
        /// The print-format block, 2080001 to 2080015, covers the same choices as the
        /// display-format dialog: the heading first, then bit string and word, the numeric types,
        /// the two text types and the two radixes.
        /// </summary>
        public const GXW3StringID IDS_MEMORY_PRINT_FORMAT = (GXW3StringID)2080001;  // 「印刷形式」
        public const GXW3StringID IDS_MEMORY_PRINT_BITS = (GXW3StringID)2080002;    // 「ビット列」
        public const GXW3StringID IDS_MEMORY_PRINT_WORD = (GXW3StringID)2080003;    // 「ワード」
        public const GXW3StringID IDS_MEMORY_PRINT_64_REAL = (GXW3StringID)2080004; // 「64形実数」
        public const GXW3StringID IDS_MEMORY_PRINT_32_REAL = (GXW3StringID)2080005; // 「32形実数」
        public const GXW3StringID IDS_MEMORY_PRINT_64BIT = (GXW3StringID)2080006;   // 「64ビット」
        public const GXW3StringID IDS_MEMORY_PRINT_U64BIT = (GXW3StringID)2080007;  // 「64ビット符号なし」
        public const GXW3StringID IDS_MEMORY_PRINT_32BIT = (GXW3StringID)2080008;   // 「32ビット」
        public const GXW3StringID IDS_MEMORY_PRINT_U32BIT = (GXW3StringID)2080009;  // 「32ビット符号なし」
        public const GXW3StringID IDS_MEMORY_PRINT_16BIT = (GXW3StringID)2080010;   // 「16ビット」
        public const GXW3StringID IDS_MEMORY_PRINT_U16BIT = (GXW3StringID)2080011;  // 「16ビット符号なし」
        public const GXW3StringID IDS_MEMORY_PRINT_STRING = (GXW3StringID)2080012;  // 「文字列」
        public const GXW3StringID IDS_MEMORY_PRINT_UNICODE = (GXW3StringID)2080013; // 「UNICODE」
        public const GXW3StringID IDS_MEMORY_PRINT_HEX_TYPE_16 = (GXW3StringID)2080014;     // 「16進数」
        public const GXW3StringID IDS_MEMORY_PRINT_HEX_TYPE_10 = (GXW3StringID)2080015;     // 「10進数」
        #endregion

        #region デバイスメモリデータエクスポートダイアログ
        /// <summary>
        /// The export dialog block, 2090001 to 2090100, is spaced in tens by section: the message
        /// at 2090002, the device choice in the 2090010s, the range in the 2090020s, the detailed
        /// settings in the 2090030s and the warnings in the 2090040s.
        /// </summary>
        public const GXW3StringID IDS_DIALOG_DEVMEMEXP_EXPORT_TITLE = (GXW3StringID)2090001;    // 「PCへ出力」

        public const GXW3StringID IDS_DIALOG_DEVMEMEXP_MSG = (GXW3StringID)2090002; // 「エクスポートするメモリ範囲を選択してください.」

        public const GXW3StringID IDS_DIALOG_DEVMEMEXP_TRG_DEV = (GXW3StringID)2090010; // 「エクスポートするデバイス」
        public const GXW3StringID IDS_DIALOG_DEVMEMEXP_DEV_NAME = (GXW3StringID)2090011;    // 「デバイス名」
        public const GXW3StringID IDS_DIALOG_DEVMEMEXP_DEV_SYMBOL = (GXW3StringID)2090012;  // 「デバイスシンボル」
        public const GXW3StringID IDS_DIALOG_DEVMEMEXP_RANGE = (GXW3StringID)2090020;   // 「範囲」
        public const GXW3StringID IDS_DIALOG_DEVMEMEXP_ALLRANGE = (GXW3StringID)2090021;    // 「全範囲」
        public const GXW3StringID IDS_DIALOG_DEVMEMEXP_RANGESELECT = (GXW3StringID)2090022; // 「範囲選択」
        public const GXW3StringID IDS_DIALOG_DEVMEMEXP_SEPARATOR = (GXW3StringID)2090023;   // 「デバイス～」
        public const GXW3StringID IDS_DIALOG_DEVMEMEXP_DETAILEDSET = (GXW3StringID)2090030; // 「ファイルレジスタの詳細設定時だけ有効」
        public const GXW3StringID IDS_DIALOG_DEVMEMEXP_SET_DEV_ONLY = (GXW3StringID)2090031;    // 「エクスポートデバイスとしてセットする場合のみチェック可」
        public const GXW3StringID IDS_DIALOG_DEVMEMEXP_DEVICE_RANGE_WARNING = (GXW3StringID)2090040;   // 「デバイスの抽出範囲が不適切です。」
        public const GXW3StringID IDS_DIALOG_DEVMEMEXP_LASTDEVICE = (GXW3StringID)2090041;  // 「最終デバイス」
        public const GXW3StringID IDS_DIALOG_DEVMEMEXP_DEVICE_RANGE_INPUT_ERR = (GXW3StringID)2090042; // 「入力された抽出範囲が不適切です。」
        public const GXW3StringID IDS_DIALOG_DEVMEMEXP_WORD_DEVICE_BORDER = (GXW3StringID)2090043; // 「ワードデバイスは ０点からになるように書き込みます。」
        /// <summary>
        /// The button captions sit at the end of the export block, 2090099 and 2090100, apart from
        /// the sectioned numbers above.
        /// </summary>
        public const GXW3StringID IDS_DIALOG_DEVMEMEXP_OK = (GXW3StringID)2090099; // 「エクスポート (&E)」
        public const GXW3StringID IDS_DIALOG_DEVMEMEXP_CANCEL = (GXW3StringID)2090100; // 「キャンセル」
        #endregion

        /// <summary>The suite's name, the caption of the controller's message boxes.</summary>
        public const GXW3StringID IDS_COMMON_APPNAME = GXW3StringID.IDS_COMMON_APPNAME;
    }
}
