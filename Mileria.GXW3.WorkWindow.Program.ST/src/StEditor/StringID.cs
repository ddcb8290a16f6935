/*
 * Collects, as compile-time constants, the GXW3StringID identifiers the ST editor passes around
 * when it needs user-facing text. The constants are grouped by where the text appears: colour and
 * font settings, toolbar, status bar, main and context menus, scrollbar menus, template titles,
 * tooltips, error and parse messages, window titles, the jump dialog, auto-replace and print
 * headers. Each constant only aliases an enum member and holds no text, so the wording comes from
 * whatever resolves GXW3StringID values. The class has no methods or state, and with no access
 * modifier it is visible only inside its own assembly.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Program.ST.StEditor
{
    /// <summary>
    /// 文字列定数クラス
    /// </summary>
    class StringID
    {
        /// <summary>
        /// フォント・色設定) 
        /// </summary>
        public const GXW3StringID IDS_ST_COLORFONT_TITLE = GXW3StringID.IDS_ST_COLORFONT_TITLE; // = L"フォント・色設定";
        /// <summary>
        /// Entries in this block share the IDS_ST_COLORFONT_ prefix and name the items of the font
        /// and colour settings. Because these are const fields of an enum type, each use is
        /// compiled into the caller as the enum value, so a change to a value in GXW3StringID only
        /// takes effect in callers that are rebuilt.
        /// </summary>
        public const GXW3StringID IDS_ST_COLORFONT_TEXT = GXW3StringID.IDS_ST_COLORFONT_TEXT; // = L"テキスト";
        public const GXW3StringID IDS_ST_COLORFONT_TEXTBACK = GXW3StringID.IDS_ST_COLORFONT_TEXTBACK; // = L"テキスト背景";
        public const GXW3StringID IDS_ST_COLORFONT_MONITORVALUE = GXW3StringID.IDS_ST_COLORFONT_MONITORVALUE; // = L"モニタ値";
        /// <summary>
        /// Each alias names the enum member with exactly the same identifier, so adding a string
        /// means adding the enum member first; without it the constant does not compile.
        /// </summary>
        public const GXW3StringID IDS_ST_COLORFONT_ERRORUNDERLINE = GXW3StringID.IDS_ST_COLORFONT_ERRORUNDERLINE; // = L"エラー下線";
        public const GXW3StringID IDS_ST_COLORFONT_CROSSREFERENCE = GXW3StringID.IDS_ST_COLORFONT_CROSSREFERENCE; // = L"相互参照";
        public const GXW3StringID IDS_ST_COLORFONT_CONTROLSTATEMENT = GXW3StringID.IDS_ST_COLORFONT_CONTROLSTATEMENT; // = L"制御文";
        public const GXW3StringID IDS_ST_COLORFONT_OPERATOR = GXW3StringID.IDS_ST_COLORFONT_OPERATOR; // = L"演算子";
        public const GXW3StringID IDS_ST_COLORFONT_COMMENT = GXW3StringID.IDS_ST_COLORFONT_COMMENT; // = L"コメント";
        public const GXW3StringID IDS_ST_COLORFONT_CONSTANTVALUE = GXW3StringID.IDS_ST_COLORFONT_CONSTANTVALUE; // = L"定数値";
        public const GXW3StringID IDS_ST_COLORFONT_CONSTANTSTRING = GXW3StringID.IDS_ST_COLORFONT_CONSTANTSTRING; // = L"定数文字列";
        public const GXW3StringID IDS_ST_COLORFONT_DEVICE = GXW3StringID.IDS_ST_COLORFONT_DEVICE; // = L"デバイス";
        public const GXW3StringID IDS_ST_COLORFONT_GLOBALLABEL = GXW3StringID.IDS_ST_COLORFONT_GLOBALLABEL; // = L"グローバルラベル";
        public const GXW3StringID IDS_ST_COLORFONT_LOCALLABEL = GXW3StringID.IDS_ST_COLORFONT_LOCALLABEL; // = L"ローカルラベル";
        public const GXW3StringID IDS_ST_COLORFONT_LINENUMBER = GXW3StringID.IDS_ST_COLORFONT_LINENUMBER; // = L"行番号";
        /// <summary>
        /// COLLAPSETEXT and OUTLINE are separate IDs even though both trailing comments begin with
        /// the same word, so the code picks the entry by identifier, never by the recorded text.
        /// </summary>
        public const GXW3StringID IDS_ST_COLORFONT_COLLAPSETEXT = GXW3StringID.IDS_ST_COLORFONT_COLLAPSETEXT; // = L"アウトライン";
        public const GXW3StringID IDS_ST_COLORFONT_OUTLINE = GXW3StringID.IDS_ST_COLORFONT_OUTLINE; // = L"アウトライン範囲";
        public const GXW3StringID IDS_ST_COLORFONT_CURRENTLINEHIGHLIGHT = GXW3StringID.IDS_ST_COLORFONT_CURRENTLINEHIGHLIGHT; // = L"カレント行色";
        /// <summary>
        /// The identifier and its trailing comment describe different things; code that looks this
        /// entry up relies only on the identifier, so the comment text is not a guide to which
        /// setting it drives.
        /// </summary>
        public const GXW3StringID IDS_ST_COLORFONT_STANDARDSAFETYGLOBALLABEL = GXW3StringID.IDS_ST_COLORFONT_STANDARDSAFETYGLOBALLABEL; // = L"標準安全リモートデバイス";
        /// <summary>
        /// The HIGHILIGHT spelling matches the enum member, so renaming it here alone would break
        /// the assignment; both sides would have to change together.
        /// </summary>
        public const GXW3StringID IDS_ST_COLORFONT_BRACKETHIGHILIGHTTEXT = GXW3StringID.IDS_ST_COLORFONT_BRACKETHIGHILIGHTTEXT; // = L"カッコ強調文字";
        public const GXW3StringID IDS_ST_COLORFONT_BRACKETHIGHILIGHTBACK = GXW3StringID.IDS_ST_COLORFONT_BRACKETHIGHILIGHTBACK; // = L"カッコ強調背景";
        /// <summary>
        /// This is the one alias in the block whose name differs from its target: the local name
        /// has no underscore before UNSAVED, while the enum member does, so a search for either
        /// spelling finds only one side.
        /// </summary>
        public const GXW3StringID IDS_ST_COLORFONT_LINEMODIFICATIONMARKINGUNSAVED = GXW3StringID.IDS_ST_COLORFONT_LINEMODIFICATIONMARKING_UNSAVED; // = L"行変更印(オンライン用)";
        public const GXW3StringID IDS_ST_COLORFONT_INCREMENTALSEARCHHIGHLIGHT = GXW3StringID.IDS_ST_COLORFONT_INCREMENTALSEARCHHIGHLIGHT; // = L"インクリメンタルサーチ強調";

        /// <summary>
        /// ツールバー
        /// </summary>
        public const GXW3StringID IDS_ST_TOOLBAR_NAME = GXW3StringID.IDS_ST_TOOLBAR_NAME;// = L"ST編集";
        /// <summary>
        /// Toolbar entries are separate IDs from the menu entries with matching wording further
        /// down, so changing the toolbar text does not change the menu text.
        /// </summary>
        public const GXW3StringID IDS_ST_TOOLBAR_LIST_OPERANDS = GXW3StringID.IDS_ST_TOOLBAR_LIST_OPERANDS;// = L"オペランド一覧";
        public const GXW3StringID IDS_ST_TOOLBAR_CREATE_TEMPLATE = GXW3StringID.IDS_ST_TOOLBAR_CREATE_TEMPLATE;// = L"テンプレート作成";
        public const GXW3StringID IDS_ST_TOOLBAR_MARK_TEMPLATE_LEFT = GXW3StringID.IDS_ST_TOOLBAR_MARK_TEMPLATE_LEFT;// = L"テンプレートマーク挿入(左マーク)";
        public const GXW3StringID IDS_ST_TOOLBAR_MARK_TEMPLATE_RIGHT = GXW3StringID.IDS_ST_TOOLBAR_MARK_TEMPLATE_RIGHT;// = L"テンプレートマーク挿入(右マーク)";
        public const GXW3StringID IDS_ST_TOOLBAR_COMMENTOUT = GXW3StringID.IDS_ST_TOOLBAR_COMMENTOUT;// = L"コメントアウト";
        /// <summary>
        /// Uncomment is paired with the comment-out ID above; the two name opposite actions and
        /// have separate IDs.
        /// </summary>
        public const GXW3StringID IDS_ST_TOOLBAR_UNCOMMENT = GXW3StringID.IDS_ST_TOOLBAR_UNCOMMENT;//L"コメント解除";

        /// <summary>
        /// ステータスバー
        /// </summary>
        public const GXW3StringID IDP_ST_STATUSBAR_CARETPOS = GXW3StringID.IDP_ST_STATUSBAR_CARETPOS;// = L"行  %4d, 列  %3d";
        /// <summary>
        /// Insert and overwrite are the two status-bar mode labels and have separate IDs, one for
        /// each mode.
        /// </summary>
        public const GXW3StringID IDS_ST_STATUSBAR_INSERT = GXW3StringID.IDS_ST_STATUSBAR_INSERT;// = L"挿入";
        public const GXW3StringID IDS_ST_STATUSBAR_OVERWRITE = GXW3StringID.IDS_ST_STATUSBAR_OVERWRITE;// = L"上書き";

        /// <summary>
        /// メニュー
        /// </summary>
        public const GXW3StringID IDS_ST_MENU_EDIT_CLEAR = GXW3StringID.IDS_ST_MENU_EDIT_CLEAR;// = L"クリア";
        /// <summary>
        /// Menu comment-out and uncomment duplicate the toolbar wording under their own IDs.
        /// </summary>
        public const GXW3StringID IDS_ST_MENU_COMMENTOUT = GXW3StringID.IDS_ST_MENU_COMMENTOUT;// = L"コメントアウト";
        public const GXW3StringID IDS_ST_MENU_UNCOMMENT = GXW3StringID.IDS_ST_MENU_UNCOMMENT;// = L"コメント解除";
        public const GXW3StringID IDS_ST_MENU_REGISTER_LABEL = GXW3StringID.IDS_ST_MENU_REGISTER_LABEL;// = L"ラベル登録";
        public const GXW3StringID IDS_ST_MENU_CREATE_TEMP = GXW3StringID.IDS_ST_MENU_CREATE_TEMP;// = L"テンプレート作成";
        public const GXW3StringID IDS_ST_MENU_MARK_TEMP_LEFT = GXW3StringID.IDS_ST_MENU_MARK_TEMP_LEFT;// = L"テンプレートマーク挿入(左マーク)";
        public const GXW3StringID IDS_ST_MENU_MARK_TEMP_RIGHT = GXW3StringID.IDS_ST_MENU_MARK_TEMP_RIGHT;// = L"テンプレートマーク挿入(右マーク)";
        /// <summary>
        /// This menu entry toggles into overwrite mode; the two status-bar labels above show which
        /// mode is active.
        /// </summary>
        public const GXW3StringID IDS_ST_MENU_OVERWRITEMODE = GXW3StringID.IDS_ST_MENU_OVERWRITEMODE;// = L"上書きモード";
        /// <summary>
        /// Move-up and move-down operate on the selected lines and are listed as a pair; their
        /// trailing comments end without the semicolon the others carry, which has no effect
        /// because they are comments.
        /// </summary>
        public const GXW3StringID IDS_ST_MENU_MOVESELECTEDLINESUP = GXW3StringID.IDS_ST_MENU_MOVESELECTEDLINESUP; // = L"選択行を上に移動"
        public const GXW3StringID IDS_ST_MENU_MOVESELECTEDLINESDOWN = GXW3StringID.IDS_ST_MENU_MOVESELECTEDLINESDOWN; // = L"選択行を下に移動"
        public const GXW3StringID IDS_ST_MENU_SHOW_JUMP_DIALOG = GXW3StringID.IDS_ST_MENU_SHOW_JUMP_DIALOG;// = L"指定行へジャンプ";
        /// 以下※修正時にメッセージ粒度を合わせること
        public const GXW3StringID IDS_ST_MENU_INCREMENTALSEARCH = GXW3StringID.IDS_ST_MENU_INCREMENTALSEARCH;// = L"インクリメンタルサーチ";
        /// <summary>
        /// The downward and upward variants follow the plain incremental-search entry and fall
        /// under the existing note about keeping message granularity consistent.
        /// </summary>
        public const GXW3StringID IDS_ST_MENU_INCREMENTALSEARCH_DOWN = GXW3StringID.IDS_ST_MENU_INCREMENTALSEARCH_DOWN;// = L"インクリメンタルサーチ（下方向）";
        public const GXW3StringID IDS_ST_MENU_INCREMENTALSEARCH_UP = GXW3StringID.IDS_ST_MENU_INCREMENTALSEARCH_UP;// = L"インクリメンタルサーチ（上方向）";

        /// <summary>
        /// Zoom header and zoom body are separate popup IDs; the recorded body text carries a
        /// mnemonic marker.
        /// </summary>
        public const GXW3StringID IDS_ST_MENU_POPUP_ZOOM_HEADER = GXW3StringID.IDS_ST_MENU_POPUP_ZOOM_HEADER;/* = L"ポップアップ(ヘッダー部分)"*/
        public const GXW3StringID IDS_ST_MENU_POPUP_ZOOM_BODY = GXW3StringID.IDS_ST_MENU_POPUP_ZOOM_BODY;               /*= L'ポップアップ(ボディ部分)(&T)';*/

        /// <summary>
        /// The trailing comment shows this text defined through another string ID rather than as a
        /// literal, but here it is still only its own enum member.
        /// </summary>
        public const GXW3StringID IDS_ST_MENU_POPUP_HEADER = GXW3StringID.IDS_ST_MENU_POPUP_HEADER;/* = LDS(IDS_W3_STRING_FILTER);*/

        /// <summary>
        /// The overlap and vertical-tile entries are sibling window-arrangement choices, each with
        /// its own ID.
        /// </summary>
        public const GXW3StringID IDS_ST_MENU_OPEN_OVERLAP = GXW3StringID.IDS_ST_MENU_OPEN_OVERLAP; // = LDS(IDS_ST_MENU_OPEN_OVERLAP);
        public const GXW3StringID IDS_ST_MENU_OPEN_TILE_VERT = GXW3StringID.IDS_ST_MENU_OPEN_TILE_VERT; // = LDS(IDS_ST_MENU_OPEN_TILE_VERT);

        /// <summary>
        /// The outline group has no recorded text: a popup entry, fold and fold-all actions, and a
        /// toggle for the outline area.
        /// </summary>
        public const GXW3StringID IDS_ST_MENU_POPUP_OUTLINE = GXW3StringID.IDS_ST_MENU_POPUP_OUTLINE;
        public const GXW3StringID IDS_ST_MENU_OUTLINE_FOLD = GXW3StringID.IDS_ST_MENU_OUTLINE_FOLD;
        public const GXW3StringID IDS_ST_MENU_OUTLINE_FOLD_ALL = GXW3StringID.IDS_ST_MENU_OUTLINE_FOLD_ALL;
        public const GXW3StringID IDS_ST_MENU_TOGGLE_OUTLINE_AREA = GXW3StringID.IDS_ST_MENU_TOGGLE_OUTLINE_AREA;

        /// <summary>
        /// The SFC zoom-back entry sits among the menu IDs but uses the IDS_ST_SFC_ prefix rather
        /// than IDS_ST_MENU_.
        /// </summary>
        public const GXW3StringID IDS_ST_SFC_ZOOM_BACK = GXW3StringID.IDS_ST_SFC_ZOOM_BACK; /* = L"SFC ズーム◆戻る"*/

        /// <summary>
        /// The move-sheet popup and its prior and next actions form one group of three IDs.
        /// </summary>
        public const GXW3StringID IDS_ST_MENU_MOVE_SHEET = GXW3StringID.IDS_ST_MENU_MOVE_SHEET; /* = L"シートの移動"*/
        public const GXW3StringID IDS_ST_MENU_MOVE_SHEET_PRIOR = GXW3StringID.IDS_ST_MENU_MOVE_SHEET_PRIOR; /* = L"シートの移動(前へ)"*/
        public const GXW3StringID IDS_ST_MENU_MOVE_SHEET_NEXT = GXW3StringID.IDS_ST_MENU_MOVE_SHEET_NEXT; /* = L"シートの移動(次へ)";*/

        /// <summary>
        /// There is a second device-comment ID below under the context-menu prefix; the two are
        /// distinct enum members, and the recorded context-menu text adds a mnemonic.
        /// </summary>
        public const GXW3StringID IDS_ST_MENU_POPUP_DEVICE_COMMENT = GXW3StringID.IDS_ST_MENU_POPUP_DEVICE_COMMENT; // L"デバイスコメント";

        /// <summary>
        /// Find and monitor-window entries carry mnemonic markers in their recorded text, as
        /// context-menu items do here.
        /// </summary>
        public const GXW3StringID IDS_ST_CONTEXTMENU_POPUP_FIND = GXW3StringID.IDS_ST_CONTEXTMENU_POPUP_FIND;/* = L"検索(&S)";*/
        public const GXW3StringID IDS_ST_CONTEXTMENU_RTM = GXW3StringID.IDS_ST_CONTEXTMENU_RTM;/* = L"モニタウィンドウ(&M)";*/
        public const GXW3StringID IDS_ST_MENU_FBPROPERTY = GXW3StringID.IDS_ST_MENU_FBPROPERTY;
        /// <summary>
        /// The online and offline FB property management entries are separate IDs beside the plain
        /// FB property entry.
        /// </summary>
        public const GXW3StringID IDS_ST_MENU_FBPROPERTY_MANAGEMENT_ONLINE = GXW3StringID.IDS_ST_MENU_FBPROPERTY_MANAGEMENT_ONLINE;
        public const GXW3StringID IDS_ST_MENU_FBPROPERTY_MANAGEMENT_OFFLINE = GXW3StringID.IDS_ST_MENU_FBPROPERTY_MANAGEMENT_OFFLINE;

        public const GXW3StringID IDS_ST_CONTEXTMENU_WAVEMONITOR_TEXT = GXW3StringID.IDS_ST_CONTEXTMENU_WAVEMONITOR_TEXT;
        public const GXW3StringID IDS_ST_CONTEXTMENU_OFFMONFIND_TEXT = GXW3StringID.IDS_ST_CONTEXTMENU_OFFMONFIND_TEXT;
        /// <summary>
        /// Context-menu entries with a MAINFRAME segment in their names have no recorded text here.
        /// </summary>
        public const GXW3StringID IDS_ST_CONTEXTMENU_MAINFRAME_SEARCH_ALLDEV_REPLACE_SET = GXW3StringID.IDS_ST_CONTEXTMENU_MAINFRAME_SEARCH_ALLDEV_REPLACE_SET;
        public const GXW3StringID IDS_ST_CONTEXTMENU_POPUP_DEVICE_COMMENT = GXW3StringID.IDS_ST_CONTEXTMENU_POPUP_DEVICE_COMMENT;// = L"デバイスコメント(&D)"
        public const GXW3StringID IDS_ST_CONTEXTMENU_MAINFRAME_SEARCH_DATA_FLOW = GXW3StringID.IDS_ST_CONTEXTMENU_MAINFRAME_SEARCH_DATA_FLOW;
        public const GXW3StringID IDS_ST_CONTEXTMENU_MAINFRAME_REGIST_BOOKMARK = GXW3StringID.IDS_ST_CONTEXTMENU_MAINFRAME_REGIST_BOOKMARK;
        public const GXW3StringID IDS_ST_CONTEXTMENU_MAINFRAME_ONLINE_POPUP_DISP_SWITCH = GXW3StringID.IDS_ST_CONTEXTMENU_MAINFRAME_ONLINE_POPUP_DISP_SWITCH;
        /// <summary>
        /// The DEC and HEX switch entries are a pair of alternatives for the online monitor
        /// display.
        /// </summary>
        public const GXW3StringID IDS_ST_CONTEXTMENU_MAINFRAME_ONLINE_MON_SWITCH_DEC = GXW3StringID.IDS_ST_CONTEXTMENU_MAINFRAME_ONLINE_MON_SWITCH_DEC;
        public const GXW3StringID IDS_ST_CONTEXTMENU_MAINFRAME_ONLINE_MON_SWITCH_HEX = GXW3StringID.IDS_ST_CONTEXTMENU_MAINFRAME_ONLINE_MON_SWITCH_HEX;
        public const GXW3StringID IDS_ST_CONTEXTMENU_MAINFRAME_SEARCH_DEV_FIND = GXW3StringID.IDS_ST_CONTEXTMENU_MAINFRAME_SEARCH_DEV_FIND;
        /// <summary>
        /// Register and batch-register watch entries are separate IDs; the batch confirmation
        /// message at the end of the class is a third, separate ID.
        /// </summary>
        public const GXW3StringID IDS_ST_CONTEXTMENU_MAINFRAME_ONLINE_POPUP_REGISTER_WATCH = GXW3StringID.IDS_ST_CONTEXTMENU_MAINFRAME_ONLINE_POPUP_REGISTER_WATCH;
        public const GXW3StringID IDS_ST_CONTEXTMENU_MAINFRAME_ONLINE_POPUP_BATCHREGISTER_WATCH = GXW3StringID.IDS_ST_CONTEXTMENU_MAINFRAME_ONLINE_POPUP_BATCHREGISTER_WATCH;

        /// <summary>
        /// 水平方向スクロールバーのコンテキストメニュー
        /// </summary>
        public const GXW3StringID IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLHERE = GXW3StringID.IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLHERE;// = L"ここにスクロール(&C)";
        /// <summary>
        /// The horizontal scrollbar menu uses left and right wording; each entry's recorded text
        /// has its own mnemonic letter, and no letter repeats within this group of seven.
        /// </summary>
        public const GXW3StringID IDS_ST_SCROLLBAR_CONTEXTMENU_LEFTEDGE = GXW3StringID.IDS_ST_SCROLLBAR_CONTEXTMENU_LEFTEDGE;// = L"左端(&L)";
        public const GXW3StringID IDS_ST_SCROLLBAR_CONTEXTMENU_RIGHTEDGE = GXW3StringID.IDS_ST_SCROLLBAR_CONTEXTMENU_RIGHTEDGE;// = L"右端(&R)";
        public const GXW3StringID IDS_ST_SCROLLBAR_CONTEXTMENU_PAGELEFT = GXW3StringID.IDS_ST_SCROLLBAR_CONTEXTMENU_PAGELEFT;// = L"左のページ(&P)";
        public const GXW3StringID IDS_ST_SCROLLBAR_CONTEXTMENU_PAGERIGHT = GXW3StringID.IDS_ST_SCROLLBAR_CONTEXTMENU_PAGERIGHT;// = L"右のページ(&A)";
        public const GXW3StringID IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLLEFT = GXW3StringID.IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLLEFT;// = L"左へスクロール(&S)";
        public const GXW3StringID IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLRIGHT = GXW3StringID.IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLRIGHT;// = L"右へスクロール(&G)";

        /// <summary>
        /// 垂直方向スクロールバーのコンテキストメニュー
        /// </summary>
        public const GXW3StringID IDS_ST_SCROLLBAR_CONTEXTMENU_TOP = GXW3StringID.IDS_ST_SCROLLBAR_CONTEXTMENU_TOP;// = L"先頭(&T)"
        /// <summary>
        /// The vertical scrollbar menu has six entries with no scroll-here item of its own, unlike
        /// the horizontal group.
        /// </summary>
        public const GXW3StringID IDS_ST_SCROLLBAR_CONTEXTMENU_BOTTOM = GXW3StringID.IDS_ST_SCROLLBAR_CONTEXTMENU_BOTTOM;// = L"最終(&L)"
        public const GXW3StringID IDS_ST_SCROLLBAR_CONTEXTMENU_PAGEUP = GXW3StringID.IDS_ST_SCROLLBAR_CONTEXTMENU_PAGEUP;// = L"前のページ(&P)"
        public const GXW3StringID IDS_ST_SCROLLBAR_CONTEXTMENU_PAGEDOWN = GXW3StringID.IDS_ST_SCROLLBAR_CONTEXTMENU_PAGEDOWN;// = L"次のページ(&A)"
        public const GXW3StringID IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLUP = GXW3StringID.IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLUP;// = L"前に戻る(&S)"
        /// <summary>
        /// The recorded texts for SCROLLUP and SCROLLDOWN use back and forward wording rather than
        /// up and down, but the IDs are still chosen by name.
        /// </summary>
        public const GXW3StringID IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLDOWN = GXW3StringID.IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLDOWN;// = L"前に進む(&I)"

        /// <summary>
        /// テンプレートのタイトル
        /// </summary>
        public const GXW3StringID IDS_ST_TEMPLATE_CONDITION = GXW3StringID.IDS_ST_TEMPLATE_CONDITION;// = L"条件"
        /// <summary>
        /// Template title IDs label the placeholders a statement template offers: condition,
        /// statement, variable and up to three values.
        /// </summary>
        public const GXW3StringID IDS_ST_TEMPLATE_STATEMENT = GXW3StringID.IDS_ST_TEMPLATE_STATEMENT;// = L"ステートメント"
        public const GXW3StringID IDS_ST_TEMPLATE_VARIABLE = GXW3StringID.IDS_ST_TEMPLATE_VARIABLE;// = L"変数名"
        public const GXW3StringID IDS_ST_TEMPLATE_VALUE1 = GXW3StringID.IDS_ST_TEMPLATE_VALUE1;// = L"変数値1"
        public const GXW3StringID IDS_ST_TEMPLATE_VALUE2 = GXW3StringID.IDS_ST_TEMPLATE_VALUE2;// = L"変数値2"
        public const GXW3StringID IDS_ST_TEMPLATE_VALUE3 = GXW3StringID.IDS_ST_TEMPLATE_VALUE3;// = L"変数値3"
        /// <summary>
        /// Start, end and step are the three labels of a range-style template, listed after the
        /// value labels.
        /// </summary>
        public const GXW3StringID IDS_ST_TEMPLATE_START = GXW3StringID.IDS_ST_TEMPLATE_START;// = L"始値"
        public const GXW3StringID IDS_ST_TEMPLATE_END = GXW3StringID.IDS_ST_TEMPLATE_END;// = L"終値"
        public const GXW3StringID IDS_ST_TEMPLATE_STEP = GXW3StringID.IDS_ST_TEMPLATE_STEP;// = L"変化量"

        /// <summary>
        /// ツールチップテキスト
        /// </summary>
        public const GXW3StringID IDS_ST_TOOLTIP_EN = GXW3StringID.IDS_ST_TOOLTIP_EN; // = L"Enable Input (Execution condition)";
        public const GXW3StringID IDS_ST_TOOLTIP_ENO = GXW3StringID.IDS_ST_TOOLTIP_ENO; // = L"Enable Output (Output 1/0 value after the end of function execution)";
        public const GXW3StringID IDS_ST_TOOLTIP_RET = GXW3StringID.IDS_ST_TOOLTIP_RET; // = L"Return Data (Function value output [Function output variable assignment location])";

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public const GXW3StringID IDS_ST_ERRMSG_OPERATOR_HAS_NO_ARGS = GXW3StringID.IDS_ST_ERRMSG_OPERATOR_HAS_NO_ARGS;// = LDS(IDS_ST_ERRMSG_OPERATOR_HAS_NO_ARGS);
        /// <summary>
        /// Error-message IDs record their text only as references to the same-named string ID, so
        /// no wording appears here.
        /// </summary>
        public const GXW3StringID IDS_ST_ERRMSG_NO_TEMPLATE_CHARACTER = GXW3StringID.IDS_ST_ERRMSG_NO_TEMPLATE_CHARACTER;// = LDS(IDS_ST_ERRMSG_NO_TEMPLATE_CHARACTER);
        public const GXW3StringID IDS_ST_ERRMSG_ZOOMHEADERNOPOU = GXW3StringID.IDS_ST_ERRMSG_ZOOMHEADERNOPOU; // = LDS(IDS_ST_ERRMSG_ZOOMHEADERNOPOU);
        public const GXW3StringID IDS_ST_ERRMSG_ZOOMPOUBUILDINLIB = GXW3StringID.IDS_ST_ERRMSG_ZOOMPOUBUILDINLIB; // = LDS(IDS_ST_ERRMSG_ZOOMPOUBUILDINLIB);
        public const GXW3StringID IDS_ST_ERRMSG_ZOOMHEADERMCFB = GXW3StringID.IDS_ST_ERRMSG_ZOOMHEADERMCFB; // = LDS(IDS_ST_ERRMSG_ZOOMHEADERMCFB);

        /// <summary>
        /// The recorded message uses &amp;1 as a substitution marker twice, so one argument fills
        /// both places.
        /// </summary>
        public const GXW3StringID IDP_INLINEST_ERROR_MESSAGE_OVER_CHARS = GXW3StringID.IDP_INLINEST_ERROR_MESSAGE_OVER_CHARS;   /* = L"&1の文字数がエディタの最大入力可能文字数を超えました。最大入力可能文字数を超えたため再描画を行いました。再描画した結果は記述が失われている可能性があります。&1は最大入力可能文字数（64×1024文字）以上入力されています。"*/

        /// <summary>
        /// Parse-error IDs prefix the message with a line placeholder &amp;1, so the caller
        /// supplies a line number.
        /// </summary>
        public const GXW3StringID IDP_STEDITOR_PARSE_ERROR_MESSAGE_EXPRESSION = GXW3StringID.IDP_STEDITOR_PARSE_ERROR_MESSAGE_EXPRESSION;  /*  = L"&1行目。式の書式が正しくありません。"*/
        public const GXW3StringID IDP_STEDITOR_PARSE_ERROR_MESSAGE_SYNTAX = GXW3StringID.IDP_STEDITOR_PARSE_ERROR_MESSAGE_SYNTAX;  /*  = L"&1行目。構文の使い方が正しくありません。"*/
        public const GXW3StringID IDP_STEDITOR_PARSE_ERROR_MESSAGE_STATEMENT = GXW3StringID.IDP_STEDITOR_PARSE_ERROR_MESSAGE_STATEMENT; /*  = L"&1行目。ステートメントの使い方が正しくありません。"*/
        public const GXW3StringID IDP_STEDITOR_PARSE_ERROR_MESSAGE_UNREGISTER = GXW3StringID.IDP_STEDITOR_PARSE_ERROR_MESSAGE_UNREGISTER; /*  = L"&1行目。未登録データを使用しています。プロジェクト解析または検索＆置換で未登録データを登録してください。"*/
        public const GXW3StringID IDP_STEDITOR_PARSE_ERROR_MESSAGE_CONTROL_SYNTAX = GXW3StringID.IDP_STEDITOR_PARSE_ERROR_MESSAGE_CONTROL_SYNTAX; /*  = L"&1行目。制御構文ステートメントにエラーがあります。制御構文には IF と END_IF、CASE と END_CASE、FOR と END_FOR、WHILE と END_WHILE、REPEAT と UNTIL が必要です。"*/
        /// <summary>
        /// This parse error alone takes two markers, &amp;1 and &amp;2, so it needs two arguments,
        /// unlike the single-marker entries above.
        /// </summary>
        public const GXW3StringID IDP_STEDITOR_PARSE_ERROR_MESSAGE_UNKONWN_SUBPROGRAM = GXW3StringID.IDP_STEDITOR_PARSE_ERROR_MESSAGE_UNKONWN_SUBPROGRAM; /*  = L"&1, &2行目。呼出プログラム名を見つけることができません。"*/

        public const GXW3StringID IDS_ST_TITLE_LANGUAGE = GXW3StringID.IDS_ST_TITLE_LANGUAGE; /* = L"ST"*/
        public const GXW3StringID IDS_ST_TITLE_POUTYPE_PROGRAM = GXW3StringID.IDS_ST_TITLE_POUTYPE_PROGRAM; /* = L"プログラムST"*/
        /// <summary>
        /// The function title uses the IDP_ prefix while its program and function-block siblings
        /// use IDS_; the identifier must be used exactly as spelled.
        /// </summary>
        public const GXW3StringID IDP_ST_TITLE_POUTYPE_FUNCTION = GXW3StringID.IDP_ST_TITLE_POUTYPE_FUNCTION; /* = L"ファンクションST"*/
        public const GXW3StringID IDS_ST_TITLE_POUTYPE_FUNCTIONBLOCK = GXW3StringID.IDS_ST_TITLE_POUTYPE_FUNCTIONBLOCK; /* = L"ファンクションブロックST"*/

        public const GXW3StringID IDS_ST_TITLE_MONITORING = GXW3StringID.IDS_ST_TITLE_MONITORING; /* = L"モニタ"*/
        /// <summary>
        /// Online and offline monitoring titles are separate IDs, so a title can name either mode.
        /// </summary>
        public const GXW3StringID IDS_ST_TITLE_OFFLINE_MONITORING = GXW3StringID.IDS_ST_TITLE_OFFLINE_MONITORING; /* = L"オフライン モニタ"*/

        public const GXW3StringID IDP_ST_TITLE_STEPS = GXW3StringID.IDP_ST_TITLE_STEPS; // = L"ステップ"
        /// <summary>
        /// Step, FB step, instance-name and data-name title IDs share the IDP_ST_TITLE_ prefix with
        /// the byte-size titles below.
        /// </summary>
        public const GXW3StringID IDP_ST_TITLE_FB_STEPS = GXW3StringID.IDP_ST_TITLE_FB_STEPS; // = L"ﾌｧﾝｸｼｮﾝﾌﾞﾛｯｸ ｽﾃｯﾌﾟ番号"
        public const GXW3StringID IDP_ST_TITLE_FB_INSTANCE_NAME = GXW3StringID.IDP_ST_TITLE_FB_INSTANCE_NAME; // = L"インスタンスデータ名称"
        public const GXW3StringID IDP_ST_TITLE_SFCZOOM_DATA_NAME = GXW3StringID.IDP_ST_TITLE_SFCZOOM_DATA_NAME; // = L"データ名"

        // アプリケーション固有の文字列
        // [ タイトル名 ]
        public const GXW3StringID IDS_SFCZOOM_TITLE_LANGUAGE = GXW3StringID.IDS_SFCZOOM_TITLE_LANGUAGE; //= L'ファンクションST・シーケンスオペレーション';
        public const GXW3StringID IDS_FBDIST_TITLE_LANGUAGE = GXW3StringID.IDS_FBDIST_TITLE_LANGUAGE; //= L'ファンクションブロックST';
        public const GXW3StringID IDP_ST_TITLE_BYTES = GXW3StringID.IDP_ST_TITLE_BYTES; // = L"サイズ"
        /// <summary>
        /// The FB byte-size title pairs with the plain byte-size title the same way the FB steps
        /// title pairs with the steps title.
        /// </summary>
        public const GXW3StringID IDP_ST_TITLE_FB_BYTES = GXW3StringID.IDP_ST_TITLE_FB_BYTES; // =L"ファンクションブロック 使用サイズ"

        public const GXW3StringID IDS_ST_JUMPDLG_TITLE = GXW3StringID.IDS_ST_JUMPDLG_TITLE; // = LDS(IDS_ST_JUMPDLG_TITLE);
        public const GXW3StringID IDS_ST_JUMPDLG_LABEL_JUMP_NO = GXW3StringID.IDS_ST_JUMPDLG_LABEL_JUMP_NO; // = LDS(IDS_ST_JUMPDLG_LABEL_JUMP_NO);
        /// <summary>
        /// The jump dialog has a title, a label for the jump number, and an error for an unexpected
        /// number.
        /// </summary>
        public const GXW3StringID IDS_ST_JUMPDLG_ERRMSG_UNEXPECTED_JUMP_NO = GXW3StringID.IDS_ST_JUMPDLG_ERRMSG_UNEXPECTED_JUMP_NO; // = LDS(IDS_ST_JUMPDLG_ERRMSG_UNEXPECTED_JUMP_NO);

        public const GXW3StringID IDS_ST_JUMPDLG_ERRMSG_NOT_FIND_JUMPTO = GXW3StringID.IDS_ST_JUMPDLG_ERRMSG_NOT_FIND_JUMPTO; //= LDS(IDS_ST_JUMPDLG_ERRMSG_NOT_FIND_JUMPTO);///<jump失敗確認文言
        /// <summary>
        /// Two not-found jump messages exist under different prefixes; the first carries an extra
        /// note that it confirms a failed jump.
        /// </summary>
        public const GXW3StringID IDS_ERROR_NOT_FIND_JUMPTO = GXW3StringID.IDS_ERROR_NOT_FIND_JUMPTO; //= LDS(IDS_ERROR_NOT_FIND_JUMPTO);

        /// <summary>
        /// Auto-replace IDs cover a dialog title, column headings, a length error and a summary.
        /// </summary>
        public const GXW3StringID IDS_AUTOREPLACE_TITLE = GXW3StringID.IDS_AUTOREPLACE_TITLE;   /*L"自動置換設定"*/
        public const GXW3StringID IDS_AUTOREPLACE_TITLE_NO = GXW3StringID.IDS_AUTOREPLACE_TITLE_NO;   /*L"No."*/
        public const GXW3StringID IDS_AUTOREPLACE_TITLE_RESULT = GXW3StringID.IDS_AUTOREPLACE_TITLE_RESULT;   /*L"結果"*/
        public const GXW3StringID IDS_AUTOREPLACE_TITLE_DATA = GXW3StringID.IDS_AUTOREPLACE_TITLE_DATA;   /*L"データ名"*/
        public const GXW3StringID IDS_AUTOREPLACE_TITLE_JUMP = GXW3StringID.IDS_AUTOREPLACE_TITLE_JUMP;   /*L"行ジャンプ"*/
        public const GXW3StringID IDS_AUTOREPLACE_ERRMSG_TOOLONG = GXW3StringID.IDS_AUTOREPLACE_ERRMSG_TOOLONG;   /*L"　　[データ名の長さが不正です]"*/
        /// <summary>
        /// The summary's recorded text has one %d field, so it expects a single integer count.
        /// </summary>
        public const GXW3StringID IDS_AUTOREPLACE_SUMMARY = GXW3StringID.IDS_AUTOREPLACE_SUMMARY;   /*L"%d：置換トル対象置換対象件数"*/
        /// <summary>
        /// Print header texts each take one %s field for a name; the zoom action and transition
        /// entries that follow have no placeholder.
        /// </summary>
        public const GXW3StringID IDS_PRINT_FB_HEADER = GXW3StringID.IDS_PRINT_FB_HEADER;   /*L"FBインスタンスデータ名称 = %s"*/
        public const GXW3StringID IDS_PRINT_FUN_HEADER = GXW3StringID.IDS_PRINT_FUN_HEADER;  /* L"FUNカスタマイズファイル識別名 = %s"*/
        public const GXW3StringID IDS_PRINT_ZOOM_ACTION = GXW3StringID.IDS_PRINT_ZOOM_ACTION;  /*L"アクション"*/
        public const GXW3StringID IDS_PRINT_ZOOM_TRANSITION = GXW3StringID.IDS_PRINT_ZOOM_TRANSITION;  /* L"トランジション"*/
        public const GXW3StringID IDS_PRINT_IST_HEADER = GXW3StringID.IDS_PRINT_IST_HEADER; /* L"プログラムST"*/
        /// <summary>
        /// The recorded text is a fixed pattern of question marks with no format field, so this
        /// string takes no arguments.
        /// </summary>
        public const GXW3StringID IDS_ST_MONITOR_NAN_VALUE = GXW3StringID.IDS_ST_MONITOR_NAN_VALUE;  /*L"???.???"*/
        /// <summary>
        /// The batch-register confirmation has no recorded text and, unlike the other IDs, the
        /// comment line above it introduces no group.
        /// </summary>
        public const GXW3StringID IDS_ST_MESSAGE_WATCH_BATCHREGISTER_CONFIRM = GXW3StringID.IDS_ST_MESSAGE_WATCH_BATCHREGISTER_CONFIRM;
    }
}
