/*
 * Defines the integer IDs for the SFC block editor's texts as public static fields on one class.
 * Section comments group them into numeric ranges for colour and font settings, keyword
 * completion, element insertion, property input, menu bar and pop-up menus, zoom dialogs,
 * sub-control menu, warnings, status bar, transition-type conversion and the navigation window.
 * The class has no logic, so callers read each value through the type name and nothing depends on
 * call order. Values rise strictly from the first field to the last, so no two fields share a
 * value, but many numbers inside a range are left unassigned.
 */
namespace Mileria.GXW3.WorkWindow.Program.Sfc
{
    /// <summary>
    /// The class holds only static int fields and an empty public constructor, so an instance
    /// carries no state and every ID is reached as StringID.IDS_.... The fields are neither const
    /// nor readonly, so each value is read from this class at run time rather than inlined into
    /// callers. It also cannot appear as a switch case label or an attribute argument, and an
    /// assignment anywhere changes it for every reader in the process. The summary's
    /// IDS_[target]_[kind]_[resource name] pattern is not kept by every field; IDS_MENUITEM_...
    /// puts the kind first.
    /// </summary>
    public class StringID
    {
        /// <summary>
        /// 
        /// 
        /// 		static int　IDS　定義
        /// 
        /// static int IDS_[ターゲット]_[種類]_[リソースID名]
        /// 
        ///   ターゲット： ターゲット名です
        ///   種類：       アクセラレーションキーか文字列かを記述します
        ///   _ で区切ります                  
        /// 
        /// </summary>
        public StringID()
        { }

        /// <summary>
        /// These two IDs stand apart from the grouped ranges that follow. 1 is the lowest value in
        /// the class and 301 the next. Every later group starts at 10100 or above.
        /// </summary>
        public static int IDS_SFC_NAME = 1;
        public static int IDS_TOOLBAR_NAME = 301;

        // カラーフォント設定関係
        public static int IDS_SFC_COLORFONT_TEXT = 10100;
        /// <summary>
        /// The colour and font range runs 10100 to 10132. 10101 is not assigned, so the run steps
        /// from 10100 straight to 10102. The monitor entries come in TRUE/FALSE pairs on
        /// consecutive numbers: background is 10107/10108 and power flow is 10109/10110.
        /// </summary>
        public static int IDS_SFC_COLORFONT_SELECT = 10102;
        public static int IDS_SFC_COLORFONT_ACTIONSC = 10103;
        public static int IDS_SFC_COLORFONT_ACTIONSE = 10104;
        public static int IDS_SFC_COLORFONT_ACTIONST = 10105;
        public static int IDS_SFC_COLORFONT_NETWORK = 10106;
        public static int IDS_SFC_COLORFONT_MONITOR_BACKGROUND_TRUE = 10107;
        public static int IDS_SFC_COLORFONT_MONITOR_BACKGROUND_FALSE = 10108;
        public static int IDS_SFC_COLORFONT_MONITOR_POWER_FLOW_TRUE = 10109;
        public static int IDS_SFC_COLORFONT_MONITOR_POWER_FLOW_FALSE = 10110;
        public static int IDS_SFC_COLORFONT_GLOBAL_COMMENT = 10111;
        public static int IDS_SFC_COLORFONT_LOCAL_COMMENT = 10112;
        public static int IDS_SFC_COLORFONT_DEVICE = 10113;
        public static int IDS_SFC_COLORFONT_GLOBAL_LABEL = 10114;
        public static int IDS_SFC_COLORFONT_LOCAL_LABEL = 10115;
        public static int IDS_SFC_COLORFONT_SAFETY_COMMON_GLOBAL_LABEL = 10116;
        public static int IDS_SFC_COLORFONT_MONITOR_SFC_ELEMENT = 10117;
        public static int IDS_SFC_COLORFONT_MONITOR_HOLD_SC_SE_ST_STEP = 10118;
        public static int IDS_SFC_COLORFONT_STEP_ACTION_NORMAL = 10119;

        /// <summary>
        /// These continue the colour and font run directly after 10119 without a gap. An added
        /// entry here must take 10133 or later, or it will collide with 10123 onward.
        /// </summary>
        public static int IDS_SFC_COLORFONT_MONITOR_NUM = 10120;
        public static int IDS_SFC_COLORFONT_MONITOR_STR = 10121;
        public static int IDS_SFC_COLORFONT_LD_ELEMENT = 10122;
        

		/// <summary>
		/// These tab-indented lines close the colour and font range at 10132. The next group starts
		/// at 11000, which leaves 10133 to 10999 (867 values) free between them.
		/// </summary>
		public static int IDS_SFC_COLORFONT_TEXTBACK = 10123;
		public static int IDS_SFC_COLORFONT_FUNBACK = 10124;
		public static int IDS_SFC_COLORFONT_COMMENT_TEXT = 10125;
		public static int IDS_SFC_COLORFONT_COMMENT = 10126;
		public static int IDS_SFC_COLORFONT_LINKCOMMENT = 10127;
		public static int IDS_SFC_COLORFONT_GRID = 10128;
		public static int IDS_SFC_COLORFONT_OTHER_ELEMENT = 10129;
		public static int IDS_SFC_COLORFONT_ERROR = 10130;
        public static int IDS_SFC_COLORFONT_ACTIVATED_STEPS = 10131;
		public static int IDS_SFC_COLORFONT_JUMP = 10132;

        // キーワード入力補完
        public static int IDS_INTELLISENSE_STEP_NONE = 11000;
        /// <summary>
        /// The step entries take 11000 to 11006 in the order NONE, SC, SE, ST, R, BC, B. The
        /// step-property lists at 50179 and 65100 use different orders and suffixes, so no single
        /// offset maps this list onto them.
        /// </summary>
        public static int IDS_INTELLISENSE_STEP_SC = 11001;
        public static int IDS_INTELLISENSE_STEP_SE = 11002;
        public static int IDS_INTELLISENSE_STEP_ST = 11003;
        public static int IDS_INTELLISENSE_STEP_R = 11004;
        public static int IDS_INTELLISENSE_STEP_BC = 11005;
        public static int IDS_INTELLISENSE_STEP_B = 11006;
        /// <summary>
        /// These six action suffixes, N, R, S, P, P0, P1, appear in the same order as
        /// IDS_SFC_ACTION_QUAL_N..P1. Each pair is 39122 apart; for P0, 11011 + 39122 = 50133.
        /// Renumbering one list without the other breaks that spacing.
        /// </summary>
        public static int IDS_INTELLISENSE_ACTION_N = 11007;
        public static int IDS_INTELLISENSE_ACTION_R = 11008;
        public static int IDS_INTELLISENSE_ACTION_S = 11009;
        public static int IDS_INTELLISENSE_ACTION_P = 11010;
        public static int IDS_INTELLISENSE_ACTION_P0 = 11011;
        public static int IDS_INTELLISENSE_ACTION_P1 = 11012;

        // 部品挿入
        public static int IDS_ELEM_SFCALLBLOCK = 38177;
        public static int IDS_ELEM_AUTOSCROLL = 38178;
        /// <summary>
        /// The insertion IDs skip numbers: 50000, 50002, 50004 and 50005, then 50011 and 50013.
        /// Anything that assumes consecutive values here will land on numbers with no field.
        /// </summary>
        public static int IDS_ELEM_INS_VAR = 50000;
        public static int IDS_ELEM_INS_COMM = 50002;
        public static int IDS_ELEM_INS_POWER = 50004;
        public static int IDS_ELEM_INS_CONT = 50005;
        public static int IDS_ELEM_CONNECTOR = 50011;
        public static int IDS_ELEM_INS_STEP = 50013;
        public static int IDS_ELEM_INS_ACTION = 50014;
        public static int IDS_ELEM_INS_JUMP = 50015;
        public static int IDS_ELEM_INS_SEL_BRANCH = 50017;
        public static int IDS_ELEM_INS_SIM_BRANCH = 50019;
        public static int IDS_ELEM_INS_TRAN = 50020;
        public static int IDS_ELEM_INS_SEL_LEG = 50021;
        public static int IDS_ELEM_INS_SIM_LEG = 50022;
        public static int IDS_ELEM_INS_CONT_CLOSE = 50023;
        public static int IDS_ELEM_INS_CONT_BRANCH = 50024;
        public static int IDS_ELEM_INS_CONT_CLOSE_BRANCH = 50025;
        /// <summary>
        /// From CONT_CLOSE at 50023 through CONT_CLOSE_FALLING_BRANCH at 50033 the order matches
        /// IDS_MENUITEM_ELEM_INS_CONT_CLOSE..CLOSE_FALLING_BRANCH at 65030 to 65040. Each pair is
        /// 15007 apart; for example, RISING is 50026 and 65033. Plain CONT (50005 and 65029) does
        /// not follow that spacing.
        /// </summary>
        public static int IDS_ELEM_INS_CONT_RISING = 50026;
        public static int IDS_ELEM_INS_CONT_FALLING = 50027;
        public static int IDS_ELEM_INS_CONT_RISING_BRANCH = 50028;
        public static int IDS_ELEM_INS_CONT_FALLING_BRANCH = 50029;
        public static int IDS_ELEM_INS_CONT_CLOSE_RISING = 50030;
        public static int IDS_ELEM_INS_CONT_CLOSE_FALLING = 50031;
        public static int IDS_ELEM_INS_CONT_CLOSE_RISING_BRANCH = 50032;
        public static int IDS_ELEM_INS_CONT_CLOSE_FALLING_BRANCH = 50033;
        public static int IDS_ELEM_EXTEND = 50034;
        public static int IDS_ELEM_REDUCE = 50035;
        public static int IDS_ELEM_SIGNAL_CONF_NEGATE = 50036;
        /// <summary>
        /// The tooltip IDs take 50037 to 50040, then 50043 to 50045. 50041 and 50042 are not
        /// assigned, and 50046 after them carries the IDS_ELEM_ prefix again.
        /// </summary>
        public static int IDS_TOOLTIP_INSERTSTEP = 50037;
        public static int IDS_TOOLTIP_INSERTACTION = 50038;
        public static int IDS_TOOLTIP_INSERTSELECTIONBRANCH = 50039;
        public static int IDS_TOOLTIP_INSERTSIMULTANEOUSBRANCH = 50040;
		public static int IDS_TOOLTIP_INSERTSIMLEG = 50043;
		public static int IDS_TOOLTIP_INSERTSELLEG = 50044;
		public static int IDS_TOOLTIP_INSERTTRAN = 50045;
		public static int IDS_ELEM_SIGNAL_CONF_EDGE = 50046;

        // 入力項目
        public static int IDS_SFC_PROP_TAB_GENERAL = 50100;
        public static int IDS_SFC_PROP_TAB_COMMENT = 50101;
        public static int IDS_SFC_PROP_TITLE_STEP = 50102;
        public static int IDS_SFC_PROP_TITLE_TRAN = 50103;
        public static int IDS_SFC_PROP_TITLE_ACT = 50104;
        public static int IDS_SFC_PROP_BUTTON_OK = 50105;
        public static int IDS_SFC_PROP_BUTTON_CANCEL = 50106;
        public static int IDS_SFC_PROP_COMMON = 50107;
        public static int IDS_SFC_PROP_DETAIL = 50108;
        public static int IDS_SFC_PROP_ELEMENT_TYPE = 50109;
        public static int IDS_SFC_PROP_NAME = 50110;
        public static int IDS_SFC_PROP_TYPE = 50111;
        public static int IDS_SFC_STEP_TYPE_COMMON = 50112;
        public static int IDS_SFC_STEP_TYPE_INIT = 50118;
        public static int IDS_SFC_STEP_TYPE_END = 50119;
        public static int IDS_SFC_ELEMENT_TYPE_STEP = 50122;
        public static int IDS_SFC_ELEMENT_TYPE_ACT = 50123;
        public static int IDS_SFC_ELEMENT_TYPE_TRAN = 50124;
		public static int IDS_SFC_PROP_COMMENT = 50125;
        public static int IDS_SFC_STEP_DEVICE = 50126;
		public static int IDS_SFC_TRAN_DEVICE = 50127;
		public static int IDS_SFC_ACTION_QUALIFIER = 50128;
		/// <summary>
		/// The action qualifier choices N, R, S, P, P0, P1 take 50129 to 50134. They mirror the
		/// keyword-completion action IDs at 11007 to 11012.
		/// </summary>
		public static int IDS_SFC_ACTION_QUAL_N = 50129;
		public static int IDS_SFC_ACTION_QUAL_R = 50130;
		public static int IDS_SFC_ACTION_QUAL_S = 50131;
		public static int IDS_SFC_ACTION_QUAL_P = 50132;
		public static int IDS_SFC_ACTION_QUAL_P0 = 50133;
		public static int IDS_SFC_ACTION_QUAL_P1 = 50134;
		public static int IDS_SFC_PROP_VARIABLE = 50135;
		public static int IDS_SFC_OPT_ENABLED = 50136;
		public static int IDS_SFC_OPT_DISABLED = 50137;
		public static int IDS_SFC_TRAN_TYPE = 50138;
		public static int IDS_SFC_TYPE_DETAILED = 50139;
		public static int IDS_SFC_TYPE_DIRECT = 50140;
		public static int IDS_SFC_ACTION_TIME = 50141;
		public static int IDS_SFC_ACTION_TYPE = 50142;
		public static int IDS_SFC_ACTION_VARTYPE = 50143;
		public static int IDS_SFC_ACTION_VARCLASS = 50144;
		public static int IDS_SFC_ACTION_VARGVL = 50145;
		public static int IDS_SFC_ACTION_VARADDR = 50146;
		/// <summary>
		/// Only four variable-class options sit here, at 50147 to 50150. VARCONST and VARCONSTGLOB
		/// were placed later at 50186 and 50187, so the six options do not form one contiguous run.
		/// </summary>
		public static int IDS_SFC_ACTION_VARCLASS_VAR = 50147;
		public static int IDS_SFC_ACTION_VARCLASS_VARRET = 50148;
		public static int IDS_SFC_ACTION_VARCLASS_VARGLOB = 50149;
		public static int IDS_SFC_ACTION_VARCLASS_VARRETGLOB = 50150;
        /// <summary>
        /// The description IDs fill 50151 to 50165. For the action fields the spacing to the label
        /// is 19: TIME is 50141 and 50160, VARTYPE 50143 and 50162, VARCLASS 50144 and 50163,
        /// VARGVL 50145 and 50164, VARADDR 50146 and 50165. Other pairs do not keep that spacing;
        /// IDS_SFC_PROP_TYPE 50111 and IDS_SFC_DESC_TYPE 50153 are 42 apart.
        /// </summary>
        public static int IDS_SFC_DESC_COMMON = 50151;
        public static int IDS_SFC_DESC_DETAIL = 50152;
        public static int IDS_SFC_DESC_TYPE = 50153;
        public static int IDS_SFC_DESC_NAME = 50154;
        public static int IDS_SFC_DESC_STEP = 50155;
        public static int IDS_SFC_DESC_SDEV = 50156;
        public static int IDS_SFC_DESC_TRDEV = 50157;
        public static int IDS_SFC_DESC_QUAL = 50158;
        public static int IDS_SFC_DESC_TRTYPE = 50159;
        public static int IDS_SFC_DESC_TIME = 50160;
        public static int IDS_SFC_DESC_VAR = 50161;
        public static int IDS_SFC_DESC_VARTYPE = 50162;
        public static int IDS_SFC_DESC_VARCLASS = 50163;
        public static int IDS_SFC_DESC_VARGVL = 50164;
        public static int IDS_SFC_DESC_VARADDR = 50165;
		/// <summary>
		/// Each label here and its description four numbers later form a pair. STEP_PROPERTY is
		/// 50166 with DESC_SPROP at 50170, TARGET 50167 with 50171, STEP_DEVICE_COMMENT 50168 with
		/// 50172, and TRAN_DEVICE_COMMENT 50169 with 50173.
		/// </summary>
		public static int IDS_SFC_STEP_PROPERTY = 50166;
		public static int IDS_SFC_STEP_PROPERTY_TARGET = 50167;
		public static int IDS_SFC_STEP_DEVICE_COMMENT = 50168;
		public static int IDS_SFC_TRAN_DEVICE_COMMENT = 50169;
		public static int IDS_SFC_DESC_SPROP = 50170;
		public static int IDS_SFC_DESC_SPROP_TAR = 50171;
		public static int IDS_SFC_DESC_SDEV_COMM = 50172;
		public static int IDS_SFC_DESC_TRDEV_COMM = 50173;
		public static int IDS_SFC_TYPE_VAR = 50174;
        
		// 初期画面のラベル
		public static int IDS_SFC_INITIAL_GRAPH_LABEL_INITIAL_STEP = 50175;
		public static int IDS_SFC_INITIAL_GRAPH_LABEL_END_STEP = 50176;
		public static int IDS_SFC_INITIAL_GRAPH_LABEL_TRANSITION = 50177;
		
		// ステッププロパティなし
		public static int IDS_SFC_STEP_PROPERTY_NONE = 50179;
		public static int IDS_SFC_STEP_PROPERTY_BC = 50180;
		public static int IDS_SFC_STEP_PROPERTY_BS = 50181;
		public static int IDS_SFC_STEP_PROPERTY_R = 50182;
		public static int IDS_SFC_STEP_PROPERTY_SC = 50183;
		public static int IDS_SFC_STEP_PROPERTY_SE = 50184;
		public static int IDS_SFC_STEP_PROPERTY_ST = 50185;

		/// <summary>
		/// These two finish the variable-class options begun at 50147 to 50150.
		/// </summary>
		public static int IDS_SFC_ACTION_VARCLASS_VARCONST = 50186;
		public static int IDS_SFC_ACTION_VARCLASS_VARCONSTGLOB = 50187;
		
		/// <summary>
		/// The destination label is 50188 and its three choices NONE, LOCAL and GLOBAL follow at
		/// 50189 to 50191. Its description sits at 50194, six above the label.
		/// </summary>
		public static int IDS_SFC_ACTION_VARDEST = 50188;
		public static int IDS_SFC_ACTION_VARDEST_NONE = 50189;
		public static int IDS_SFC_ACTION_VARDEST_LOCAL = 50190;
		public static int IDS_SFC_ACTION_VARDEST_GLOBAL = 50191;

        /// <summary>
        /// VARCONST (50192) and VARCOMMENT (50193) have descriptions three numbers higher, at 50195
        /// and 50196.
        /// </summary>
        public static int IDS_SFC_ACTION_VARCONST = 50192;
		public static int IDS_SFC_ACTION_VARCOMMENT = 50193;

        public static int IDS_SFC_DESC_VARDEST = 50194;
        public static int IDS_SFC_DESC_VARCONST = 50195;
        public static int IDS_SFC_DESC_VARCOMMENT = 50196;
        
        /// <summary>
        /// This description pairs with IDS_SFC_ACTION_TYPE at 50142, but it sits at 50197, outside
        /// the 50151 to 50165 description run.
        /// </summary>
        public static int IDS_SFC_DESC_ACTION_TYPE = 50197;
        
        // ステップ名
        public static int IDS_SFC_STEPNAME = 50198;
        public static int IDS_SFC_DESC_STEPNAME = 50199;
        
        /// <summary>
        /// This 50200 entry uses a MSG prefix, unlike the other entries in the property range.
        /// </summary>
        public static int IDS_MSG_SFC_STEPTYPE_NOT_TO_INITIAL = 50200;
        
		/// <summary>
		/// Warning and message IDs at 50201, 50203 and 50204 are interleaved with a description ID
		/// at 50202 inside the property range, so the prefix, not the number, tells the entries
		/// apart.
		/// </summary>
		public static int IDS_SFC_WARN_CANT_SET_PROPERTIES = 50201;
		public static int IDS_SFC_DESC_NAME_TRAN = 50202;
		public static int IDS_SFC_MSG_ACTION_TRAN_BODY_EXISTS = 50203;
		public static int IDS_SFC_MSG_LABEL_NAME_EXISTS = 50204;

		/// <summary>
		/// These three take 50205 to 50207. Two more entries of the same family come later, at
		/// 50230 and 50231.
		/// </summary>
		public static int IDS_SFC_DESC_MELSAP_LT = 50205;
		public static int IDS_SFC_DESC_MELSAP_LA = 50206;
		public static int IDS_SFC_PROP_MELSAP_L = 50207;
        
		public static int IDS_SFC_ONLINE_CHANGE = 50208;


		//変換
		public static int IDS_SFC_MELCNV_LP_ACTION_CMD_ERR = 50209;
		public static int IDS_SFC_MELCNV_LP_ACTION_OPERATE_ERR = 50210;
		public static int IDS_SFC_MELCNV_LP_MOVEINFO_CMD_ERR = 50211;
		public static int IDS_SFC_MELCNV_LP_MOVEINFO_OPERATE_ERR = 50212;
		public static int IDS_SFC_MELCNV_LP_KAKKO_PARE_ERR = 50213;
		public static int IDS_SFC_MELCNV_LP_OPERATE_MANY_ERR = 50214;
		public static int IDS_SFC_MELCNV_LP_OPERATE_WRITE_ERR = 50215;
		public static int IDS_SFC_MELCNV_LP_DEVICENO_ERR = 50216;
		public static int IDS_SFC_MELCNV_LP_ERROR = 50217;
		public static int IDS_SFC_MELCNV_LP_ES_UNKNOWN_ERR = 50218;
		public static int IDS_SFC_MELCNV_LP_CANCEL_REGIST_LABEL = 50219;
		public static int IDS_SFC_MELCNV_LP_TOO_LONG_ERR = 50220;

		/// <summary>
		/// This single entry fills 50221 between the conversion messages and the RNMID
		/// descriptions.
		/// </summary>
		public static int IDS_SFC_ZOOM_DUPLICATE_NAME = 50221;

		/// <summary>
		/// The RNMID descriptions take 50222 and 50223 in the same step-then-transition order as
		/// IDS_SFC_DESC_SDEV and IDS_SFC_DESC_TRDEV at 50156 and 50157.
		/// </summary>
		public static int IDS_SFC_DESC_SDEV_RNMID = 50222;
		public static int IDS_SFC_DESC_TRDEV_RNMID = 50223;

		// ステップ、トランジション、虫食い数が最大数を超えた場合のメッセージ
		public static int IDS_SFC_ERR_MSG_COPYSTEPTRANOVER = 50226;

		/// <summary>
		/// 50227 is followed by 50230 and 50231, so 50228 and 50229 are not assigned.
		/// </summary>
		public static int IDS_SFC_DESC_SPROP_FXV = 50227;
		public static int IDS_SFC_DESC_MELSAPL_COMMENT = 50230;
		public static int IDS_SFC_PROP_MELSAPL_COMMENT = 50231;

		// ズームの100%とフィットを挿入するものを追加
		public static int IDS_ELEM_ZOOM_100 = 51014;
		public static int IDS_ELEM_ZOOM_FIT = 51015;

        // メニューバー/右クリック
        public static int IDS_MENUITEM_UNDO = 60000;
        public static int IDS_MENUITEM_REDO = 60001;
        public static int IDS_MENUITEM_CUT = 60002;
        public static int IDS_MENUITEM_COPY = 60003;
        public static int IDS_MENUITEM_PASTE = 60004;
        public static int IDS_MENUITEM_SFC_CONTROL = 60005;
        public static int IDS_MENUITEM_SET_SELECTED_STEPS = 60006;
        public static int IDS_MENUITEM_RESET_SELECTED_STEPS = 60007;
        public static int IDS_MENUITEM_REPLACE_ACTIVE_SELECTED_STEPS = 60008;
        public static int IDS_MENUITEM_CROSS_REFERENCE = 60009;
        public static int IDS_MENUITEM_DEVICE_LIST = 60010;
        /// <summary>
        /// The numbered entries follow their index: REGISTER_WATCH_n is 60010 + n and
        /// BATCHREGISTER_WATCH_n is 60033 + n. For example, n = 3 gives 60013 and 60036.
        /// </summary>
        public static int IDS_MENUITEM_REGISTER_WATCH_1 = 60011;
        public static int IDS_MENUITEM_REGISTER_WATCH_2 = 60012;
        public static int IDS_MENUITEM_REGISTER_WATCH_3 = 60013;
        public static int IDS_MENUITEM_REGISTER_WATCH_4 = 60014;
        public static int IDS_MENU_CHANGE_COIL_TYPE = 60015;
        public static int IDS_MENUITEM_PROP = 60016;
        public static int IDS_MENUITEM_MODIFY = 60017;
        public static int IDS_MENUITEM_MODIFY_NAME = 60018;
        public static int IDS_MENUITEM_MODIFY_TRAN = 60019;
        public static int IDS_MENUITEM_MODIFY_ACTION = 60020;
        public static int IDS_MENUITEM_MODIFY_INITIAL = 60021;
        public static int IDS_MENUITEM_MODIFY_FINAL = 60022;
        public static int IDS_MENUITEM_MODIFY_STEP_PROP = 60023;
        public static int IDS_MENUITEM_MODIFY_STEP_PROP_TARGET = 60024;
        public static int IDS_MENUITEM_MODIFY_JUMP_CONNECTION = 60025;
        public static int IDS_MENUITEM_FIND = 60026;
        public static int IDS_MENUITEM_FIND_DEVICE = 60027;
        public static int IDS_MENUITEM_FIND_INSTRUNCTION = 60028;
        public static int IDS_MENUITEM_FIND_CONTACT = 60029;
        public static int IDS_MENUITEM_FIND_STRING = 60030;
        public static int IDS_MENUITEM_WATCH = 60031;
        public static int IDS_MENUITEM_DATA_FLOW_ANALYSIS = 60032;
        public static int IDS_MENUITEM_BATCH_WATCH = 60033;
        public static int IDS_MENUITEM_BATCHREGISTER_WATCH_1 = 60034;
        public static int IDS_MENUITEM_BATCHREGISTER_WATCH_2 = 60035;
        public static int IDS_MENUITEM_BATCHREGISTER_WATCH_3 = 60036;
        public static int IDS_MENUITEM_BATCHREGISTER_WATCH_4 = 60037;

        // ポップアップメニュー
        public static int IDS_MENUITEM_POPUP_EDIT = 65000;
        public static int IDS_MENUITEM_EDIT_CLEAR = 65001;
        public static int IDS_ELEM_EDIT_NETWORK_SELECT = 65002;
        public static int IDS_MENUITEM_POPUP_MODIFY = 65003;
        public static int IDS_MENUITEM_SFC_MODIFY_NAME = 65004;
        public static int IDS_MENUITEM_SFC_MODIFY_COMMENT = 65005;
        public static int IDS_MENUITEM_SFC_MODIFY_TRAN_CONDITION = 65006;
        public static int IDS_MENUITEM_SFC_MODIFY_INITIAL_STEP = 65007;
        public static int IDS_MENUITEM_SFC_MODIFY_END_STEP = 65008;
        public static int IDS_MENUITEM_SFC_MODIFY_JUMP_CONNECTION = 65009;
        public static int IDS_MENUITEM_POPUP_INSERT = 65010;
        /// <summary>
        /// The pop-up insert IDs do not keep a fixed distance from the IDS_ELEM_INS_ IDs. STEP is
        /// 65011 against 50013, but SEL_BRANCH is 65012 against 50017.
        /// </summary>
        public static int IDS_MENUITEM_ELEM_INS_STEP = 65011;
        public static int IDS_MENUITEM_ELEM_INS_SEL_BRANCH = 65012;
        public static int IDS_MENUITEM_ELEM_INS_SIM_BRANCH = 65014;
        public static int IDS_MENUITEM_ELEM_INS_JUMP = 65016;
        public static int IDS_MENUITEM_ELEM_INS_ACTION = 65017;
        public static int IDS_MENUITEM_ELEM_INS_COMM = 65018;
        public static int IDS_MENUITEM_POPUP_ZOOM = 65019;
        public static int IDS_MENUITEM_SFC_ZOOM_INTO = 65020;
        public static int IDS_MENUITEM_SFC_ZOOM_BACK = 65021;
        public static int IDS_MENUITEM_PROPERTIES = 65023;
        public static int IDS_MENUITEM_POPUP_DEBUG = 65024;
        public static int IDS_MENUITEM_POPUP_SFC_CONTROL = 65025;
        public static int IDS_MENUITEM_SFC_SET_SELECTED_STEPS = 65026;
        public static int IDS_MENUITEM_SFC_RESET_SELECTED_STEPS = 65027;
        public static int IDS_MENUITEM_SFC_REPLACE_ACTIVE_STEPS = 65028;
        public static int IDS_MENUITEM_ELEM_INS_CONT = 65029;
        public static int IDS_MENUITEM_ELEM_INS_CONT_CLOSE = 65030;
        public static int IDS_MENUITEM_ELEM_INS_CONT_BRANCH = 65031;
        public static int IDS_MENUITEM_ELEM_INS_CONT_CLOSE_BRANCH = 65032;
        public static int IDS_MENUITEM_ELEM_INS_CONT_RISING = 65033;
        public static int IDS_MENUITEM_ELEM_INS_CONT_FALLING = 65034;
        public static int IDS_MENUITEM_ELEM_INS_CONT_RISING_BRANCH = 65035;
        public static int IDS_MENUITEM_ELEM_INS_CONT_FALLING_BRANCH = 65036;
        public static int IDS_MENUITEM_ELEM_INS_CONT_CLOSE_RISING = 65037;
        public static int IDS_MENUITEM_ELEM_INS_CONT_CLOSE_FALLING = 65038;
        public static int IDS_MENUITEM_ELEM_INS_CONT_CLOSE_RISING_BRANCH = 65039;
        public static int IDS_MENUITEM_ELEM_INS_CONT_CLOSE_FALLING_BRANCH = 65040;
        /// <summary>
        /// Numbering resumes at 65043 after the contact family ends at 65040.
        /// </summary>
        public static int IDS_MENUITEM_ELEM_INS_POWER = 65043;
        public static int IDS_MENUITEM_ELEM_INS_VAR = 65044;
        public static int IDS_MENUITEM_ELEM_INS_CONNECTOR = 65045;
        public static int IDS_MENUITEM_EDIT_POPUP_PULSE_CONT_SYMBOL = 65046;
        public static int IDS_MENUITEM_EDIT_POPUP_SIGNAL_CONFIG = 65047;
        public static int IDS_MENUITEM_FBD_SIGNAL_CONF_NEGATE = 65048;
        public static int IDS_MENUITEM_FBD_SWITCH_PULSE = 65049;
        public static int IDS_MENUITEM_FBD_SWITCH_SETRST = 65050;
        public static int IDS_MENUITEM_ELEM_INS_TRAN = 65051;
        public static int IDS_MENUITEM_ELEM_INS_ALT_LEG = 65052;
        public static int IDS_MENUITEM_ELEM_INS_SIM_LEG = 65053;
        public static int IDS_MENUITEM_SFC_MODIFY_ACTION = 65054;
        public static int IDS_MENUITEM_POPUP_INSERT_FBD = 65055;
        public static int IDS_MENUITEM_SFC_MODIFY_STEP_PROP = 65056;
        public static int IDS_MENUITEM_SFC_MODIFY_STEP_PROP_TARGET = 65057;
        public static int IDS_MENUITEM_POPUP_VIEW = 65058;
        public static int IDS_MENUITEM_SHOW_LABEL_COMMENT = 65059;
        public static int IDS_MENUITEM_SHOW_GRID = 65060;
        public static int IDS_SFC_OPEN_SFCBLOCKLIST = 65061;
        public static int IDS_SFC_OPEN_LABEL = 65062;
        public static int IDS_MENUITEM_SFC_VIEW = 65063;
        public static int IDS_SFC_OPEN_SFCBLOCKLIST_MAINMENU = 65064;
        /// <summary>
        /// The POPUP_ variants at 65065 to 65069 and the main-menu variants at 65073 to 65077 are
        /// eight apart. ELEM_HEADER is 65065 and 65073, and VERTICAL_OPEN is 65069 and 65077.
        /// </summary>
        public static int IDS_MENUITEM_POPUP_OPEN_ELEM_HEADER = 65065;
        public static int IDS_MENUITEM_POPUP_OPEN_ELEM_BODY = 65066;
        public static int IDS_MENUITEM_POPUP_OPEN_LABEL_HEADER = 65067;
        public static int IDS_MENUITEM_ELEM_FRONT_OPEN = 65068;
        public static int IDS_MENUITEM_ELEM_VERTICAL_OPEN = 65069;
        public static int IDS_MENUITEM_NETWORK_SELECT = 65070;
        public static int IDS_MENUITEM_CONVERT = 65071;
        public static int IDS_MENUITEM_VIEW = 65072;
        public static int IDS_MENUITEM_OPEN_ELEM_HEADER = 65073;
        public static int IDS_MENUITEM_OPEN_ELEM_BODY = 65074;
        public static int IDS_MENUITEM_OPEN_LABEL_HEADER = 65075;
        public static int IDS_MENUITEM_FRONT_OPEN = 65076;
        public static int IDS_MENUITEM_VERTICAL_OPEN = 65077;
        public static int IDS_MENUITEM_SIGNAL_NEGATE = 65078;
        public static int IDS_MENUITEM_SIGNAL_CONFIGURE = 65079;
        public static int IDS_MENUITEM_CHANGE_DATA_TYPE = 65080;
        public static int IDS_MENUITEM_UPDATA_FBFUN = 65081;
        public static int IDS_MENUITEM_REGISTER_DEV = 65082;
        public static int IDS_MENUITEM_COMMAND_HELP = 65083;
        /// <summary>
        /// These main-menu zoom IDs at 65084 to 65086 parallel the SFC pop-up zoom entries at 65019
        /// to 65021.
        /// </summary>
        public static int IDS_MENUITEM_ZOOM = 65084;
        public static int IDS_MENUITEM_ZOOM_INTO = 65085;
        public static int IDS_MENUITEM_ZOOM_BACK = 65086;
        public static int IDS_MENUITEM_SFC_EDIT_STEP_TRANSITION_DEVICES = 65087;
        public static int IDS_MENUITEM_POPUP_CONVERT = 65088;
        public static int IDS_MENUITEM_CONVERT_BLOCK = 65089;
        public static int IDS_MENUITEM_SHOW_DEVICE = 65090;
        public static int IDS_MENUITEM_SFC_MODIFY_DEVICE = 65091;
        public static int IDS_MENUITEM_MODIFY_DEVICE = 65092;
        /// <summary>
        /// This print entry uses the menu range (65093) even though its name lacks the MENUITEM
        /// part.
        /// </summary>
        public static int IDS_PRINT_SFC_CHART = 65093;
        

		/// <summary>
		/// The online, monitoring and value entries take 65094 to 65099 in sequence.
		/// </summary>
		public static int IDS_MENUITEM_ONLINE = 65094;
		public static int IDS_MENUITEM_STOP_MONITORING = 65095;

		public static int IDS_MENUITEM_MODIFY_VALUE = 65096;

		public static int IDS_MENUITEM_POPUP_PINS = 65097;
		public static int IDS_MENUITEM_EDIT_EXTEND_PINS = 65098;
		public static int IDS_MENUITEM_EDIT_REDUCE_PINS = 65099;

        /// <summary>
        /// The step-property menu entries take 65100 to 65106. Their offsets to the 50179 list are
        /// given at that list.
        /// </summary>
        public static int IDS_MENUITEM_SFC_MODIFY_STEP_PROP_BC = 65100;
        public static int IDS_MENUITEM_SFC_MODIFY_STEP_PROP_BS = 65101;
        public static int IDS_MENUITEM_SFC_MODIFY_STEP_PROP_R = 65102;
        public static int IDS_MENUITEM_SFC_MODIFY_STEP_PROP_SC = 65103;
        public static int IDS_MENUITEM_SFC_MODIFY_STEP_PROP_SE = 65104;
        public static int IDS_MENUITEM_SFC_MODIFY_STEP_PROP_ST = 65105;
        public static int IDS_MENUITEM_SFC_MODIFY_STEP_PROP_NON = 65106;

		/// <summary>
		/// 65107 sits alone between the step-property menu entries and the edit and view entries at
		/// 65108.
		/// </summary>
		public static int IDS_MENUITEM_OPEN_ZOOM_LIST = 65107;

		public static int IDS_MENUITEM_EDIT = 65108;
		public static int IDS_MENUITEM_VIEW_SWITCH_LADDER_DISPLAY = 65109;
		public static int IDS_MENUITEM_VIEW_DIRECT_EXPRESSION = 65110;
		public static int IDS_MENUITEM_VIEW_MELSAP_L_INSTRUCTION = 65111;

		/// <summary>
		/// 65112 is not assigned, so this entry takes 65113.
		/// </summary>
		public static int IDS_MENUITEM_DEBUG_FORCEDIO_ONOFF = 65113;


		/// <summary>
		/// The label-assign and comment-link entries take 65114 to 65121 contiguously. The menu and
		/// CONTEXTMENUITEM link variants are four apart: 65115 and 65119 for unlink.
		/// </summary>
		public static int IDS_MENUITEM_SHOW_LABEL_ASSIGN_DEVICE = 65114;
		public static int IDS_MENUITEM_EDIT_COMMENT_LINK = 65115;
		public static int IDS_MENUITEM_EDIT_COMMENT_UNLINK = 65116;
		public static int IDS_MENUITEM_EDIT_COMMENT_LINK_ALL = 65117;
		public static int IDS_CONTEXTMENUITEM_EDIT_COMMENT_LINK = 65118;
		public static int IDS_CONTEXTMENUITEM_EDIT_COMMENT_UNLINK = 65119;
		public static int IDS_MENUITEM_POPUP_OPEN_DEVICE_COMMENT = 65120;
		public static int IDS_CONTEXTMENUITEM_OPEN_DEVICE_COMMENT = 65121;

		/// <summary>
		/// Each comment-order entry has a POPUP_ twin five numbers higher. TOP_MOST is 65123 and
		/// 65128, and BACK_MOST is 65126 and 65131.
		/// </summary>
		public static int IDS_MENUITEM_EDIT_COMMENT_ORDER = 65122;
		public static int IDS_MENUITEM_EDIT_COMMENT_ORDER_TOP_MOST = 65123;
		public static int IDS_MENUITEM_EDIT_COMMENT_ORDER_TOP = 65124;
		public static int IDS_MENUITEM_EDIT_COMMENT_ORDER_BACK = 65125;
		public static int IDS_MENUITEM_EDIT_COMMENT_ORDER_BACK_MOST = 65126;
		public static int IDS_MENUITEM_POPUP_EDIT_COMMENT_ORDER = 65127;
		public static int IDS_MENUITEM_POPUP_EDIT_COMMENT_ORDER_TOP_MOST = 65128;
		public static int IDS_MENUITEM_POPUP_EDIT_COMMENT_ORDER_TOP = 65129;
		public static int IDS_MENUITEM_POPUP_EDIT_COMMENT_ORDER_BACK = 65130;
		public static int IDS_MENUITEM_POPUP_EDIT_COMMENT_ORDER_BACK_MOST = 65131;


		/// <summary>
		/// The trailing comments repeat each ID's number next to a text, so renumbering a field
		/// must also update its comment.
		/// </summary>
		public static int IDS_MENUITEM_ONLINE_MON_DEVICEALL = 65132;		//"設", 65132, "デバイスモニタ開始"
        public static int IDS_MENUITEM_ONLINE_MON_ACTIVATEDSTEPS = 65133;	//"設", 65133, "アクティブステップモニタ開始"


		// フロートトランジション
		public static int IDS_MENUITEM_SFC_MODIFY_TOGGLE_TRANSITION_SIZE = 65140;	//"設", 65140, "トランジション表示切替"
		public static int IDS_MENUITEM_MODIFY_TOGGLE_TRANSITION_SIZE = 65141;	//"設", 65141, "トランジション表示切替"

		// 制御表示切替対応
		public static int IDS_MENUITEM_POPUP_EDIT_MODE = 65150;
		public static int IDS_MENUITEM_AUTO_CONNECT = 65151;
		public static int IDS_MENUITEM_SWITCH_HIDE_ACTIONS = 65152;

		public static int IDS_MENUITEM_SFC_EDIT_CHANGETYPEOFTRANSITION = 65153;

		/// <summary>
		/// The three height toggles take 65158 to 65160, the highest value in the menu range.
		/// </summary>
		public static int IDS_MENUITEM_TOGGLE_FB_FUN_HEIGHT = 65158;
		public static int IDS_MENUITEM_TOGGLE_FB_FUN_HEIGHT_ADAPT_WIDTH = 65159;
		public static int IDS_MENUITEM_TOGGLE_FB_FUN_HEIGHT_KEEP_WIDTH = 65160;

        // ズームリストダイアログ関連
        public static int IDS_ZOOMLIST_TITLE = 70001;
        public static int IDS_ZOOMLIST_LIST = 70002;
        public static int IDS_ZOOMLIST_OPEN_ZOOM = 70003;
        public static int IDS_ZOOMLIST_DELETE_ZOOM = 70004;
        public static int IDS_ZOOMLIST_CHANGE_ZOOM = 70005;
        public static int IDS_ZOOMLIST_CLOSE_DIALOG = 70009;
        public static int IDS_ZOOMLIST_ERRMSG_OPENZOOM = 70010;
        public static int IDS_ZOOMLIST_ACTION = 70011;
        public static int IDS_ZOOMLIST_TRANSITION = 70012;
		public static int IDS_ZOOMLIST_UNUSED = 70013;

        // ズーム名変更ダイアログ関連
        public static int IDS_ZOOMCHANGE_TITLE = 80001;
        public static int IDS_ZOOMCHANGE_NAME = 80002;
        public static int IDS_ZOOMCHANGE_EMPTY_NAME = 80003;
        public static int IDS_ZOOMCHANGE_DUPLICATE_NAME = 80004;

		// サブコントロールウインドウ右クリックメニュー
		public static int IDS_MENUITEM_SUBCONTROL_COPY = 85001;
		public static int IDS_MENUITEM_SUBCONTROL_DISP_SWITCH = 85002;
		public static int IDS_MENUITEM_SUBCONTROL_DISP_SWITCH_DEC = 85003;
		public static int IDS_MENUITEM_SUBCONTROL_DISP_SWITCH_HEX = 85004;
		
        // 警告/エラーメッセージ
        public static int IDS_GXW3_MESSAGE_TITLE = 90000;
        public static int IDS_WARNING_MSG_MANUAL_SFC_CONTROL_ACTIVATE_SELECTED_STEPS = 90001;
        public static int IDS_WARNING_MSG_MANUAL_SFC_CONTROL_DEACTIVATE_SELECTED_STEPS = 90002;
        public static int IDS_WARNING_MSG_MANUAL_SFC_CONTROL_REPLACE_ACTIVE = 90003;
        public static int IDS_WARNING_MSG_START_DESTINATION_BLOCK_NOTEXIST_UNREGISTEREDPROGRAM = 90004;
        public static int IDS_WARNING_MSG_START_DESTINATION_BLOCK_NOTEXIST = 90005;
        public static int IDS_WARNING_MSG_ZOOM_NOTEXIST = 90006;
        public static int IDS_WARNING_MSG_START_SOURCE_BLOCK_NOTEXIST_UNREGISTEREDPROGRAM = 90007;
        public static int IDS_WARNING_MSG_REPLACEWHITESPACE_STEPNAME = 90008;
        public static int IDS_WARNING_MSG_REPLACEWHITESPACE_ACTIONNAME = 90009;
        public static int IDS_WARNING_MSG_REPLACEWHITESPACE_TRANSITIONNAME = 90010;
        public static int IDS_WARNING_MSG_REPLACE_CANNOT_TARGET = 90011;
	    public static int IDS_WARNING_MSG_REPLACE_JUMP_TARGET = 90012;
        public static int IDS_WARNING_MSG_REPLACE_STEP_DATANAME_DUPLICATED = 90013;
        public static int IDS_WARNING_MSG_REPLACE_STEP_CANNOT_DATANAME = 90014;
        public static int IDS_WARNING_MSG_REPLACE_RESETSTEP_CANNOT_TARGET = 90015;
        public static int IDS_WARNING_MSG_REPLACE_BLOCKSTARTSTEP_CANNOT_TARGET = 90016;
        public static int IDS_WARNING_MSG_REPLACE_TRANSITION_DATANAME_DUPLICATED = 90017;
        public static int IDS_WARNING_MSG_REPLACE_TRANSITION_CANNOT_DATANAME = 90018;
        public static int IDS_WARNING_MSG_REPLACE_ACTIONBLOCK_DATANAME_DUPLICATED = 90019;
        public static int IDS_WARNING_MSG_REPLACE_MELSAPLLIST_ERROR = 90020;
        public static int IDS_WARNING_MSG_WATCH_BATCHREGISTER_CONFIRM = 90021;

        // 状態バー
        public static int IDS_SFC_EDITOR_STEPSSTATUS = 100000;
        public static int IDS_SFC_EDITOR_ACTIONSTATUS = 100001;
        public static int IDS_SFC_EDITOR_TRANSITIONSSTATUS = 100002;
        public static int IDS_SFC_EDITOR_TOOLTIP_STEPSTATE_NOTACTIVE = 100003;
        public static int IDS_SFC_EDITOR_TOOLTIP_STEPSTATE_ACTIVE = 100004;
        public static int IDS_SFC_EDITOR_TOOLTIP_STEPSTATE_RETENTION = 100005;

		/// <summary>
		/// The transition-type conversion entries take 110000 to 110007 with no gaps, from the
		/// progress text through the error, success, list and warning messages.
		/// </summary>
		public static int IDS_SFC_EDITOR_CHANGETYPEOFTRANSITION_PROGRESS = 110000;
		public static int IDS_SFC_EDITOR_CHANGETYPEOFTRANSITION_MSG_ERROR = 110001;
		public static int IDS_SFC_EDITOR_CHANGETYPEOFTRANSITION_MSG_ERROR_LIST_ZOOM = 110002;
		public static int IDS_SFC_EDITOR_CHANGETYPEOFTRANSITION_MSG_SUCCESS = 110003;
		public static int IDS_SFC_EDITOR_CHANGETYPEOFTRANSITION_MSG_SUCCESS_LIST_LOCK = 110004;
		public static int IDS_SFC_EDITOR_CHANGETYPEOFTRANSITION_MSG_LIST_BLOCK = 110005;
		public static int IDS_SFC_EDITOR_CHANGETYPEOFTRANSITION_MSG_MEMORY_ERR = 110006;
		public static int IDS_SFC_EDITOR_CHANGETYPEOFTRANSITION_MSG_WARNING = 110007;

        // ナビゲーションウィンドウに表示されるメニュー
        public static int IDS_SFC_NAVI_MENU_IMPORT_NEW_WORKSHEET = 300001;
        public static int IDS_SFC_NAVI_MENU_ZOOM_LIST = 300002;
        /// <summary>
        /// 7000106 is the largest value and is declared last, which keeps the declaration order
        /// ascending. It still fits well within int.
        /// </summary>
        public static int IDS_TECEDITDLG = 7000106;
        
    }
}
