/*
 * Holds integer identifiers for the ST editor's texts: colour and font item names, toolbar, status
 * bar, menu, context menu and scrollbar entries, template placeholders, tooltips, error and parse
 * messages, window titles, the jump dialog, the auto-replace view, printing and monitoring. Each
 * value is an explicit number, and related entries sit in a shared numeric range. No two fields in
 * the class share a value. The fields are public static but neither const nor readonly, so any
 * code can reassign them at run time, and they cannot serve as switch case labels.
 */
namespace Mileria.GXW3.WorkWindow.Program.ST.StEditor
{
    public class StringID
    {
        // ヘッダーカラーフォント名

        public static int IDS_ST_COLORFONT_TEXT = 10101;
        /// <summary>
        /// TITLE sits one below TEXT even though it is declared after it; declaration order has no
        /// effect because every value is given explicitly.
        /// </summary>
        public static int IDS_ST_COLORFONT_TITLE = 10100;
        public static int IDS_ST_COLORFONT_TEXTBACK = 10102;
        public static int IDS_ST_COLORFONT_MONITORVALUE = 10103;
        public static int IDS_ST_COLORFONT_ERRORUNDERLINE = 10104;
        public static int IDS_ST_COLORFONT_CROSSREFERENCE = 10105;
        public static int IDS_ST_COLORFONT_CONTROLSTATEMENT = 10106;
        public static int IDS_ST_COLORFONT_OPERATOR = 10107;
        public static int IDS_ST_COLORFONT_COMMENT = 10108;
        public static int IDS_ST_COLORFONT_CONSTANTVALUE = 10109;
        public static int IDS_ST_COLORFONT_CONSTANTSTRING = 10110;
        public static int IDS_ST_COLORFONT_DEVICE = 10111;
        public static int IDS_ST_COLORFONT_GLOBALLABEL = 10112;
        public static int IDS_ST_COLORFONT_LOCALLABEL = 10113;
        public static int IDS_ST_COLORFONT_LINENUMBER = 10114;
        public static int IDS_ST_COLORFONT_COLLAPSETEXT = 10115;
        public static int IDS_ST_COLORFONT_OUTLINE = 10116;
        public static int IDS_ST_COLORFONT_CURRENTLINEHIGHLIGHT = 10117;
        public static int IDS_ST_COLORFONT_STANDARDSAFETYGLOBALLABEL = 10118;
        public static int IDS_ST_COLORFONT_BRACKETHIGHILIGHTTEXT = 10119;
        public static int IDS_ST_COLORFONT_BRACKETHIGHILIGHTBACK = 10120;
        public static int IDS_ST_COLORFONT_LINEMODIFICATIONMARKINGUNSAVED = 10121;
        /// <summary>
        /// The colour and font group runs without gaps from 10100 to 10122, so continuing it would
        /// use 10123.
        /// </summary>
        public static int IDS_ST_COLORFONT_INCREMENTALSEARCHHIGHLIGHT = 10122;

        // ヘッダーツールバー
        public static int IDS_ST_TOOLBAR_NAME = 10200; //ツールバーのタイトル
        /// <summary>
        /// Toolbar entries occupy 10200 to 10207, and 10205 is not used anywhere in this class.
        /// </summary>
        public static int IDS_ST_TOOLBAR_LIST_OPERANDS = 10201;
        public static int IDS_ST_TOOLBAR_CREATE_TEMPLATE = 10202;
        public static int IDS_ST_TOOLBAR_MARK_TEMPLATE_LEFT = 10203;
        public static int IDS_ST_TOOLBAR_MARK_TEMPLATE_RIGHT = 10204;
        public static int IDS_ST_TOOLBAR_COMMENTOUT = 10206;
        public static int IDS_ST_TOOLBAR_UNCOMMENT = 10207;

        // ヘッダー文言
        public static int IDP_ST_STATUSBAR_CARETPOS = 10300; //"Ln：%d Col:%d"
        /// <summary>
        /// INSERT and OVERWRITE take adjacent values for the two input-mode texts.
        /// </summary>
        public static int IDS_ST_STATUSBAR_INSERT = 10301; //"挿入"
        public static int IDS_ST_STATUSBAR_OVERWRITE = 10302; //"上書き"

        // ヘッダーメニューフォント名
        public static int IDS_ST_MENU_EDIT_CLEAR = 10400;
        public static int IDS_ST_MENU_COMMENTOUT = 10401;
        public static int IDS_ST_MENU_UNCOMMENT = 10402;
        public static int IDS_ST_MENU_REGISTER_LABEL = 10403;
        public static int IDS_ST_MENU_CREATE_TEMP = 10404;
        public static int IDS_ST_MENU_MARK_TEMP_LEFT = 10405;
        public static int IDS_ST_MENU_MARK_TEMP_RIGHT = 10406;
        /// <summary>
        /// 10407 is skipped between MARK_TEMP_RIGHT and OVERWRITEMODE, so the menu values are not
        /// strictly consecutive.
        /// </summary>
        public static int IDS_ST_MENU_OVERWRITEMODE = 10408;
        public static int IDS_ST_MENU_MOVESELECTEDLINESUP = 10409;
        public static int IDS_ST_MENU_MOVESELECTEDLINESDOWN = 10410;

        /// <summary>
        /// Menu values jump from 10410 to 10420 and then to 10427; the numbers in between hold
        /// nothing in this class.
        /// </summary>
        public static int IDS_ST_MENU_SHOW_JUMP_DIALOG = 10420;

        public static int IDS_ST_MENU_INCREMENTALSEARCH = 10427;

        public static int IDS_ST_MENU_INCREMENTALSEARCH_DOWN = 10428;

        public static int IDS_ST_MENU_INCREMENTALSEARCH_UP = 10429;

        /// <summary>
        /// Zoom, window-arrangement and outline entries continue from 10440 to 10448 without a gap.
        /// </summary>
        public static int IDS_ST_MENU_POPUP_ZOOM_HEADER = 10440;
        public static int IDS_ST_MENU_POPUP_ZOOM_BODY = 10441;
        public static int IDS_ST_MENU_POPUP_HEADER = 10442;
        public static int IDS_ST_MENU_OPEN_OVERLAP = 10443;
        public static int IDS_ST_MENU_OPEN_TILE_VERT = 10444;

        public static int IDS_ST_MENU_POPUP_OUTLINE = 10445;
        public static int IDS_ST_MENU_OUTLINE_FOLD = 10446;
        public static int IDS_ST_MENU_OUTLINE_FOLD_ALL = 10447;
        public static int IDS_ST_MENU_TOGGLE_OUTLINE_AREA = 10448;

        /// <summary>
        /// Zoom-back and sheet navigation use 10450 to 10453, and the device comment submenu
        /// follows at 10454.
        /// </summary>
        public static int IDS_ST_SFC_ZOOM_BACK = 10450;
        public static int IDS_ST_MENU_MOVE_SHEET = 10451;
        public static int IDS_ST_MENU_MOVE_SHEET_PRIOR = 10452;
        public static int IDS_ST_MENU_MOVE_SHEET_NEXT = 10453;

        public static int IDS_ST_MENU_POPUP_DEVICE_COMMENT = 10454;
        /// <summary>
        /// Context-menu entries start at 10500, and the FB property entries at 10502 to 10504 fall
        /// in that range even though their names say MENU.
        /// </summary>
        public static int IDS_ST_CONTEXTMENU_POPUP_FIND = 10500;
        public static int IDS_ST_CONTEXTMENU_RTM = 10501;
        public static int IDS_ST_MENU_FBPROPERTY = 10502;
        public static int IDS_ST_MENU_FBPROPERTY_MANAGEMENT_ONLINE = 10503;
        public static int IDS_ST_MENU_FBPROPERTY_MANAGEMENT_OFFLINE = 10504;

        public static int IDS_ST_CONTEXTMENU_WAVEMONITOR_TEXT = 10505;
        public static int IDS_ST_CONTEXTMENU_OFFMONFIND_TEXT = 10506;
        public static int IDS_ST_CONTEXTMENU_MAINFRAME_SEARCH_ALLDEV_REPLACE_SET = 10510;
        /// <summary>
        /// 10512 is a different value from IDS_ST_MENU_POPUP_DEVICE_COMMENT at 10454, so code must
        /// name the exact field it means.
        /// </summary>
        public static int IDS_ST_CONTEXTMENU_POPUP_DEVICE_COMMENT = 10512;
        public static int IDS_ST_CONTEXTMENU_MAINFRAME_SEARCH_DATA_FLOW = 10513;
        public static int IDS_ST_CONTEXTMENU_MAINFRAME_REGIST_BOOKMARK = 10516;
        public static int IDS_ST_CONTEXTMENU_MAINFRAME_ONLINE_POPUP_DISP_SWITCH = 10520;
        public static int IDS_ST_CONTEXTMENU_MAINFRAME_ONLINE_MON_SWITCH_DEC = 10521;
        public static int IDS_ST_CONTEXTMENU_MAINFRAME_ONLINE_MON_SWITCH_HEX = 10522;

        /// <summary>
        /// From 10510 up to 10581 this group is sparse, with gaps between most entries.
        /// </summary>
        public static int IDS_ST_CONTEXTMENU_MAINFRAME_SEARCH_DEV_FIND = 10570;
        public static int IDS_ST_CONTEXTMENU_MAINFRAME_ONLINE_POPUP_REGISTER_WATCH = 10580;
        public static int IDS_ST_CONTEXTMENU_MAINFRAME_ONLINE_POPUP_BATCHREGISTER_WATCH = 10581;

        /// <summary>
        /// Scrollbar context-menu items take one value each, from 20001 to 20013 with no gap.
        /// </summary>
        public static int IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLHERE = 20001;
        public static int IDS_ST_SCROLLBAR_CONTEXTMENU_LEFTEDGE = 20002;
        public static int IDS_ST_SCROLLBAR_CONTEXTMENU_RIGHTEDGE = 20003;
        public static int IDS_ST_SCROLLBAR_CONTEXTMENU_PAGELEFT = 20004;
        public static int IDS_ST_SCROLLBAR_CONTEXTMENU_PAGERIGHT = 20005;
        public static int IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLLEFT = 20006;
        public static int IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLRIGHT = 20007;
        public static int IDS_ST_SCROLLBAR_CONTEXTMENU_TOP = 20008;
        public static int IDS_ST_SCROLLBAR_CONTEXTMENU_BOTTOM = 20009;
        public static int IDS_ST_SCROLLBAR_CONTEXTMENU_PAGEUP = 20010;
        public static int IDS_ST_SCROLLBAR_CONTEXTMENU_PAGEDOWN = 20011;
        public static int IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLUP = 20012;
        public static int IDS_ST_SCROLLBAR_CONTEXTMENU_SCROLLDOWN = 20013;

        /// <summary>
        /// Template placeholder words run from 30001 to 30009 without a gap.
        /// </summary>
        public static int IDS_ST_TEMPLATE_CONDITION = 30001; //"条件"
        public static int IDS_ST_TEMPLATE_STATEMENT = 30002; //"文"
        public static int IDS_ST_TEMPLATE_VARIABLE = 30003; //"変数"
        public static int IDS_ST_TEMPLATE_VALUE1 = 30004; //"値1"
        public static int IDS_ST_TEMPLATE_VALUE2 = 30005; //"値2"
        public static int IDS_ST_TEMPLATE_VALUE3 = 30006; //"値3"
        public static int IDS_ST_TEMPLATE_START = 30007; //"始点"
        public static int IDS_ST_TEMPLATE_END = 30008; //"終点"
        public static int IDS_ST_TEMPLATE_STEP = 30009; //"ステップ"

        /// <summary>
        /// The three tooltip texts use 30101 to 30103.
        /// </summary>
        public static int IDS_ST_TOOLTIP_EN = 30101;
        public static int IDS_ST_TOOLTIP_ENO = 30102;
        public static int IDS_ST_TOOLTIP_RET = 30103;

        /// <summary>
        /// Editor error messages run from 50001 to 50005.
        /// </summary>
        public static int IDS_ST_ERRMSG_OPERATOR_HAS_NO_ARGS = 50001;
        public static int IDS_ST_ERRMSG_NO_TEMPLATE_CHARACTER = 50002;

        public static int IDS_ST_ERRMSG_ZOOMHEADERNOPOU = 50003;
        public static int IDS_ST_ERRMSG_ZOOMPOUBUILDINLIB = 50004;
        public static int IDS_ST_ERRMSG_ZOOMHEADERMCFB = 50005;

        /// <summary>
        /// 52000 stands apart from the 50001 to 50005 error group.
        /// </summary>
        public static int IDP_INLINEST_ERROR_MESSAGE_OVER_CHARS = 52000;

        // ST構文解析
        public static int IDP_STEDITOR_PARSE_ERROR_MESSAGE_EXPRESSION = 60000;
        /// <summary>
        /// Parse messages occupy 60000 to 60005 without a gap.
        /// </summary>
        public static int IDP_STEDITOR_PARSE_ERROR_MESSAGE_SYNTAX = 60001;
        public static int IDP_STEDITOR_PARSE_ERROR_MESSAGE_STATEMENT = 60002;
        public static int IDP_STEDITOR_PARSE_ERROR_MESSAGE_UNREGISTER = 60003;
        public static int IDP_STEDITOR_PARSE_ERROR_MESSAGE_CONTROL_SYNTAX = 60004;
        public static int IDP_STEDITOR_PARSE_ERROR_MESSAGE_UNKONWN_SUBPROGRAM = 60005;

        // タイトル
        public static int IDS_ST_TITLE_LANGUAGE = 90000; //"ST"
        /// <summary>
        /// POU type names follow the language name at 90001 to 90003; the FUNCTION entry carries
        /// the IDP prefix, unlike its neighbours.
        /// </summary>
        public static int IDS_ST_TITLE_POUTYPE_PROGRAM = 90001;
        public static int IDP_ST_TITLE_POUTYPE_FUNCTION = 90002;
        public static int IDS_ST_TITLE_POUTYPE_FUNCTIONBLOCK = 90003;
        public static int IDS_ST_TITLE_MONITORING = 90004;
        public static int IDS_ST_TITLE_OFFLINE_MONITORING = 90005;

        public static int IDP_ST_TITLE_STEPS = 90101; //" / %d ステップ"
        /// <summary>
        /// This text has two %d placeholders, so a caller must supply two integers in order, while
        /// the STEPS entry above takes one.
        /// </summary>
        public static int IDP_ST_TITLE_FB_STEPS = 90102; //" / %d ステップ / %d ステップ"
        /// <summary>
        /// Its single %s placeholder takes one string argument.
        /// </summary>
        public static int IDP_ST_TITLE_FB_INSTANCE_NAME = 90103; //"[インスタンス名 %s]"

        /// <summary>
        /// 90104 is unused, so the SFC zoom data name follows at 90105.
        /// </summary>
        public static int IDP_ST_TITLE_SFCZOOM_DATA_NAME = 90105; //"[%s FB定義]"

        public static int IDS_SFCZOOM_TITLE_LANGUAGE = 90106; //"SFC"

        // FBDist共通部品定義画面
        public static int IDS_FBDIST_TITLE_LANGUAGE = 90107; //"FBDist"

        /// <summary>
        /// The byte-count titles at 90108 and 90109 mirror the step-count pair at 90101 and 90102,
        /// taking one and two integer arguments respectively.
        /// </summary>
        public static int IDP_ST_TITLE_BYTES = 90108; //" / %d バイト"
        public static int IDP_ST_TITLE_FB_BYTES = 90109; //" / %d バイト / %d バイト"

        // 行ジャンプ動作を確認するダイアログ
        public static int IDS_ST_JUMPDLG_TITLE = 90200;
        public static int IDS_ST_JUMPDLG_LABEL_JUMP_NO = 90201;
        /// <summary>
        /// Jump dialog values run from 90200 to 90202, and the two not-found messages below move on
        /// to 90300 and 90301.
        /// </summary>
        public static int IDS_ST_JUMPDLG_ERRMSG_UNEXPECTED_JUMP_NO = 90202;
        // jump view
        public static int IDS_ST_JUMPDLG_ERRMSG_NOT_FIND_JUMPTO = 90300;

        //! パーサー共通
		public static int IDS_ERROR_NOT_FIND_JUMPTO = 90301;

        // 自動置換ビュー
        public static int IDS_AUTOREPLACE_TITLE = 90500;
        public static int IDS_AUTOREPLACE_TITLE_NO = 90501;
        public static int IDS_AUTOREPLACE_TITLE_RESULT = 90502;
        public static int IDS_AUTOREPLACE_TITLE_DATA = 90503;
        public static int IDS_AUTOREPLACE_TITLE_JUMP = 90504;
        /// <summary>
        /// Auto-replace view values occupy 90500 to 90506 without a gap.
        /// </summary>
        public static int IDS_AUTOREPLACE_ERRMSG_TOOLONG = 90505;
        public static int IDS_AUTOREPLACE_SUMMARY = 90506;

        // 印刷デザイン共通部品
        public static int IDS_PRINT_FB_HEADER = 100000;
        /// <summary>
        /// Print design values run from 100000 to 100004.
        /// </summary>
        public static int IDS_PRINT_FUN_HEADER = 100001;
        public static int IDS_PRINT_ZOOM_ACTION = 100002;
        public static int IDS_PRINT_ZOOM_TRANSITION = 100003;
        public static int IDS_PRINT_IST_HEADER = 100004;

        /// <summary>
        /// The monitoring text and the watch batch-registration confirmation each sit alone, at
        /// 110000 and 120000.
        /// </summary>
        public static int IDS_ST_MONITOR_NAN_VALUE = 110000;

        public static int IDS_ST_MESSAGE_WATCH_BATCHREGISTER_CONFIRM = 120000;
    }
}
