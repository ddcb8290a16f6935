/*
 * Names a large set of integer identifiers as public static fields of one class, grouped into
 * numeric bands by their leading digits: two small values, six-digit values from 100001, and
 * seven-digit values from 1000001 up to 9000012. The class holds only the numbers and does no
 * lookup or formatting itself; other code reads a field to get the number it stands for. Going
 * down the file the values only rise, so no two fields share a value, but many bands skip numbers.
 * Fields that share a name prefix are not always kept in one band. Because the fields are static
 * and not const, readers fetch each value at run time.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder
{
    /// <summary>
    /// The class is not marked static, yet every member other than the constructor is a static
    /// field. An instance therefore carries no state of its own. C# also does not let a static
    /// field be reached through an instance reference, so callers write StringID.IDS_... whether or
    /// not they ever create an object.
    /// </summary>
    public class StringID
    {
		/// <summary>
		/// The empty public constructor makes StringID instantiable, but a new instance adds
		/// nothing: no instance fields exist, and it does not touch any static field. Creating one
		/// does not run the field initialisers in any special order either; the static initialisers
		/// belong to the type, not to this constructor.
		/// </summary>
		public StringID()
		{
		}

		/// <summary>
		/// The field initialisers run in textual order when the type is initialised. Since the
		/// class has no static constructor, the runtime may do that at any point before the first
		/// static field is read. The fields are neither const nor readonly, so any assignment
		/// elsewhere replaces the value for every later reader in the process.
		/// </summary>
		public static int IDS_LADDER_NAME = 1;
		/// <summary>
		/// With IDS_LADDER_NAME, this forms the lowest band, holding only the values 1 and 2. The
		/// next assigned value is 100001, so nothing in the file holds any number from 3 through
		/// 100000.
		/// </summary>
		public static int IDS_TOOLBAR_TITLE = 2;
		/// <summary>
		/// The six-digit band starting here runs from 100001 to 100049 with no number skipped, one
		/// step per line down to IDS_EDIT_LABEL_ASSIGN_DEVICE. Because the fields are not const,
		/// they cannot serve as switch case labels, attribute arguments or default parameter
		/// values. Code that branches on one of these numbers has to compare with if/else or look
		/// the value up in a table.
		/// </summary>
		public static int IDS_ELEMENT_CONTACT = 100001;
		public static int IDS_ELEMENT_CONTACTN = 100002;
		public static int IDS_ELEMENT_LCONCONTACT = 100003;
		public static int IDS_ELEMENT_LCONCONTACTN = 100004;
		public static int IDS_ELEMENT_APPINST = 100005;
		public static int IDS_ELEMENT_VERTLINE = 100006;
		public static int IDS_ELEMENT_HORZLINE = 100007;
		public static int IDS_ELEMENT_DELVERTLINE = 100008;
		public static int IDS_ELEMENT_DELHORZLINE = 100009;
		/// <summary>
		/// The four pulse entries at 100010–100013 have _B counterparts at 100014–100017 in the
		/// same order. Each _B value is therefore its partner plus 4: IDS_ELEMENT_RISEPULSE is
		/// 100010 and IDS_ELEMENT_RISEPULSE_B is 100014, and IDS_ELEMENT_FAILPULSEBCH is 100013
		/// while its _B form is 100017.
		/// </summary>
		public static int IDS_ELEMENT_RISEPULSE = 100010;
		public static int IDS_ELEMENT_FAILPULSE = 100011;
		public static int IDS_ELEMENT_RISEPULSEBCH = 100012;
		public static int IDS_ELEMENT_FAILPULSEBCH = 100013;
		public static int IDS_ELEMENT_RISEPULSE_B = 100014;
		public static int IDS_ELEMENT_FAILPULSE_B = 100015;
		public static int IDS_ELEMENT_RISEPULSEBCH_B = 100016;
		public static int IDS_ELEMENT_FAILPULSEBCH_B = 100017;
		/// <summary>
		/// IDS_ELEMENT_INVERTOPERES through IDS_ELEMENT_OPERESFAILPULSE close the IDS_ELEMENT_ run
		/// at 100018–100020. The next IDS_ELEMENT_ name, IDS_ELEMENT_COIL, does not follow; it sits
		/// at 100036, after the mode and template entries.
		/// </summary>
		public static int IDS_ELEMENT_INVERTOPERES = 100018;
		public static int IDS_ELEMENT_OPERESRISEPLUSE = 100019;
		public static int IDS_ELEMENT_OPERESFAILPULSE = 100020;
		public static int IDS_IST_BOX_INSERT_MAIN = 100021;
		/// <summary>
		/// IDS_READ_MODE and IDS_WRITE_MODE take 100022 and 100023. Similarly named fields appear
		/// elsewhere with different numbers: IDS_COMBO_READ_MODE is 2100307 and
		/// IDS_MENU_EDIT_READMODE is 7000011. Choosing the field by its wording alone can therefore
		/// give an unrelated number.
		/// </summary>
		public static int IDS_READ_MODE = 100022;
		public static int IDS_WRITE_MODE = 100023;
		public static int IDS_ALL_STATEMENT = 100024;
		public static int IDS_MONITOR_READ_MODE = 100025;
		public static int IDS_MONITOR_WRITE_MODE = 100026;
		public static int IDS_COMMENT_EDIT_MODE = 100027;
		public static int IDS_SATEMENT_EDIT_MODE = 100028;
		public static int IDS_NOTE_EDIT_MODE = 100029;
		public static int IDS_REGISTERLABEL = 100030;
		public static int IDS_CREATETEMPLATE = 100031;
		public static int IDS_MARKTEMPLATELEFT = 100032;
		public static int IDS_MARKTEMPLATERIGHT = 100033;
		public static int IDS_COMMENTOUT = 100034;
		public static int IDS_UNCOMMENTOUT = 100035;
		/// <summary>
		/// This value, 100036, lies outside 100001–100020, where the other IDS_ELEMENT_ fields are
		/// grouped. A range test such as value &gt;= 100001 &amp;&amp; value &lt;= 100020 meant to
		/// match every IDS_ELEMENT_ field would leave this one out.
		/// </summary>
		public static int IDS_ELEMENT_COIL = 100036;
		public static int IDS_DOC_STEPTRANCOMNT = 100037;
        public static int IDS_PRG_ONLINE_READ_MODE = 100038;
        public static int IDS_PRG_ONLINE_WRITE_MODE = 100039;
        public static int IDS_VIEW_DEVICE = 100040;
        public static int IDS_EDIT_FB_PIN_ADD = 100041;
        public static int IDS_EDIT_FB_PIN_DELETE = 100042;
        /// <summary>
        /// The four IDS_NOPTEMPORARY fields take 100043–100046. The same words recur in other bands
        /// with unrelated numbers: IDS_EDITOPERATION_NOPTEMPORARY is 3000029,
        /// IDS_CONTEXTMENU_EDIT_NOPTMP_RESET is 4000098, and IDS_MENU_EDIT_NOPTMP_APPLY is 7000101.
        /// </summary>
        public static int IDS_NOPTEMPORARY = 100043;
        public static int IDS_NOPTEMPORARY_RESET = 100044;
        public static int IDS_NOPTEMPORARY_APPLY = 100045;
        public static int IDS_NOPTEMPORARY_STATE = 100046;
        public static int IDS_EDIT_IMPORT = 100047;
        public static int IDS_EDIT_EXPORT = 100048;
        /// <summary>
        /// At 100049 this is the highest value in the six-digit 100000 band. The next band opens at
        /// 200001, so nothing here holds 100050 through 200000.
        /// </summary>
        public static int IDS_EDIT_LABEL_ASSIGN_DEVICE = 100049;

		/// <summary>
		/// The 200000 band runs from 200001 to 200036 with no number skipped, one step per line.
		/// Most names in it end in COLOR; IDS_LADDER_EDITOR_NAME, at 200001, is the exception.
		/// </summary>
		public static int IDS_LADDER_EDITOR_NAME = 200001;
		public static int IDS_LADDER_NORMAL_TEXT_GRAPHIC_COLOR = 200002;
		public static int IDS_LADDER_NORMAL_BACK_COLOR = 200003;
		public static int IDS_MONITER_INFO_COLOR = 200004;
		public static int IDS_OVERWRITE_MODE_CURSOR_COLOR = 200005;
		public static int IDS_INSERT_MODE_CURSOR_COLOR = 200006;
		public static int IDS_UNCOMPILE_BACK_COLOR = 200007;
		public static int IDS_COMPILE_ERROR_BACK_COLOR = 200008;
		public static int IDS_GLOBAL_COMMENT_COLOR = 200009;
		public static int IDS_LOCAL_COMMENT_COLOR = 200010;
		public static int IDS_DEVICE_COLOR = 200011;
		public static int IDS_GLOBAL_LABEL_COLOR = 200012;
		public static int IDS_LOCAL_LABEL_COLOR = 200013;
		public static int IDS_ERROR_CELL_COLOR = 200014;
		public static int IDS_STATEMENT_COLOR = 200015;
		public static int IDS_STATEMENT_BACK_COLOR = 200016;
		public static int IDS_FOLD_CELL_TEXT_COLOR = 200017;
		public static int IDS_FOLD_CELL_BACK_COLOR = 200018;
		public static int IDS_EXECUTE_CONDITION_DEVICE_TEST_COLOR = 200019;
		public static int IDS_OUTLINE_BACK_COLOR = 200020;
		public static int IDS_ICON_BACK_COLOR = 200021;
		public static int IDS_SAFETY_COMMON_GVL_COLOR = 200022;
		public static int IDS_NOPTEMPORARY_BACK_COLOR = 200023;
        public static int IDS_RULEDLINE_COLOR = 200024;
		/// <summary>
		/// Several names here carry UPPER and BOTTOM suffixes in adjacent pairs: 200025 and 200026,
		/// 200027 and 200028, then 200030 and 200031. Each pair is followed by a single _ARG_
		/// value, either 200029 or 200032. Every UPPER value is therefore exactly one below its
		/// BOTTOM partner.
		/// </summary>
		public static int IDS_LADDER_INST_EREA_COLOR_UPPER = 200025;
		public static int IDS_LADDER_INST_EREA_COLOR_BOTTOM = 200026;
		public static int IDS_LADDER_FB_TITLE_EREA_COLOR_UPPER = 200027;
		public static int IDS_LADDER_FB_TITLE_EREA_COLOR_BOTTOM = 200028;
		public static int IDS_LADDER_FB_ARG_EREA_COLOR = 200029;
        public static int IDS_LADDER_FUN_TITLE_EREA_COLOR_UPPER = 200030;
        public static int IDS_LADDER_FUN_TITLE_EREA_COLOR_BOTTOM = 200031;
        public static int IDS_LADDER_FUN_ARG_EREA_COLOR = 200032;
		public static int IDS_LADDER_SELECTED_CURSOR_BACK_COLOR = 200033;
		public static int IDS_LADDER_UNDEFINE_FB_FUN_COLOR = 200034;
		/// <summary>
		/// The last two fields of the 200000 band, 200035 and 200036, reuse the names
		/// IDS_STATEMENT_BACK_COLOR and IDS_STATEMENT_COLOR with a _NAVIWINDOW suffix. The
		/// unsuffixed fields hold 200016 and 200015. Note that the suffixed pair lists BACK first,
		/// while the unsuffixed pair lists it second.
		/// </summary>
		public static int IDS_STATEMENT_BACK_COLOR_NAVIWINDOW = 200035;
		public static int IDS_STATEMENT_COLOR_NAVIWINDOW = 200036;

		/// <summary>
		/// The 300000 band holds 19 fields from 300001 to 300019 with no number skipped. The next
		/// value in the file is 1000001, so nothing here holds anything between 300020 and 1000000.
		/// </summary>
		public static int IDS_INST_LD = 300001;
		public static int IDS_INST_LDI = 300002;
		public static int IDS_INST_OR = 300003;
		public static int IDS_INST_ORI = 300004;
		public static int IDS_INST_OUT = 300005;
		public static int IDS_INST_LDP = 300006;
		public static int IDS_INST_LDPI = 300007;
		public static int IDS_INST_LDF = 300008;
		public static int IDS_INST_LDFI = 300009;
		public static int IDS_INST_ORP = 300010;
		public static int IDS_INST_ORPI = 300011;
		public static int IDS_INST_ORF = 300012;
		public static int IDS_INST_ORFI = 300013;
		public static int IDS_INST_MEP = 300014;
		public static int IDS_INST_MEF = 300015;
		public static int IDS_INST_INV = 300016;
		public static int IDS_INST_EGP = 300017;
		public static int IDS_INST_EGF = 300018;
		public static int IDS_INST_DEV_QUESTION = 300019;

        /// <summary>
        /// The seven-digit 1000000 band starts here at 1000001 and climbs to 1000222, skipping some
        /// numbers along the way. IDS_MESSAGE_ and IDS_CAUTION_ names appear inside it as well as
        /// IDS_ERROR_ ones, so a name prefix does not tell which band a field belongs to.
        /// </summary>
        public static int IDS_ERROR_TITLE = 1000001;
        public static int IDS_ERROR_MSG_MEMORY_ERROR = 1000002;
        public static int IDS_ERROR_MSG_PROGRAM_ERROR = 1000003;
        public static int IDS_ERROR_MSG_CANT_EXEC_CELL_ERROR = 1000004;
        public static int IDS_ERROR_MSG_INSERT_COL = 1000005;
        public static int IDS_ERROR_MSG_CANT_DELETE_COL = 1000006;
        public static int IDS_ERROR_MSG_CANT_SHOW_DEVICECOMMENT_DLG = 1000007;
        /// <summary>
        /// After 1000008 the next value is 1000010. No field in the file holds 1000009.
        /// </summary>
        public static int IDS_ERROR_COIL_EMPTY_STRING = 1000008;
        public static int IDS_ERROR_ERRORRETINSTRUCTION = 1000010;
        public static int IDS_ERROR_ERRORUNREGISERED = 1000011;
        public static int IDS_ERROR_FAILEDALLOCMEMORY = 1000012;
        public static int IDS_ERROR_FAILEDCOMMAND = 1000013;
        /// <summary>
        /// After 1000014 the next value, on IDS_ERROR_END_IN_FB, is 1000016. No field holds
        /// 1000015.
        /// </summary>
        public static int IDS_ERROR_IllEGALARGUMENT = 1000014;
        public static int IDS_ERROR_END_IN_FB = 1000016;
        public static int IDS_ERROR_FB_IN_FB = 1000017;
        public static int IDS_ERROR_FB_IN_SFCTRAN = 1000018;
        public static int IDS_ERROR_FB_UNDEF = 1000019;
        public static int IDS_ERROR_HIDE_BLOCK = 1000020;
        public static int IDS_ERROR_INS_IST_NON_CONV = 1000021;
        public static int IDS_ERROR_NOTE_ON_IST = 1000022;
        public static int IDS_ERROR_IST_ON_SRC_CIRCUIT_BLOCK = 1000023;
        public static int IDS_ERROR_IST_ON_BRANCH_CIRCUIT_BLOCK = 1000024;
        public static int IDS_ERROR_IST_ALREADY_EXIST = 1000025;
        public static int IDS_ERROR_INSERTCOL_EXIST = 1000026;
        public static int IDS_ERROR_OVER = 1000027;
        public static int IDS_ERROR_POS = 1000028;
        public static int IDS_ERROR_POS_RUN = 1000029;
        public static int IDS_ERROR_SECURITY = 1000030;
        public static int IDS_ERROR_STATEMENT_FB = 1000031;
        public static int IDS_ERROR_COMMENT_LENGTH = 1000032;
        public static int IDS_ERROR_NOT_CIRCUIT_MODE = 1000033;
        public static int IDS_ERROR_MAX_STEP_CAPACITY_OVER = 1000034;
        public static int IDS_ERROR_CNV_TP_LABEL = 1000035;
        public static int IDS_ERROR_CNV_TP_DEVICENO = 1000036;
        public static int IDS_ERROR_CNV_TP_CONVERT = 1000037;
        public static int IDS_ERROR_CNV_TP_INSTRUCTION = 1000038;
        public static int IDS_ERROR_CNV_TP_INSTRUCTION_OUT = 1000039;
        public static int IDS_ERROR_INSTRUCTION_DEVICE = 1000040;
        public static int IDS_ERROR_EMPTY_DEVICE = 1000041;
        public static int IDS_ERROR_NOT_INPUT_POINTER = 1000042;
        public static int IDS_ERROR_KIKI_USE = 1000043;
        public static int IDS_ERROR_END_ROW = 1000044;
        public static int IDS_ERROR_END_RANGE = 1000045;
        public static int IDS_ERROR_DIFF_INSTRUCT = 1000046;
        public static int IDS_ERROR_NOTECOMMENT_CHENG = 1000047;
        public static int IDS_ERROR_OVERLAP_COILS = 1000048;
        public static int IDS_ERROR_FBINSTANCE_CANTINS = 1000049;
        public static int IDS_ERROR_GLOBAL_FBINSTANCE_CANTINS = 1000050;
        public static int IDS_ERROR_NONE_SECTIONNAME = 1000051;
        /// <summary>
        /// IDS_ERROR_NONE_SECTIONNAME holds 1000051 and this field holds 1000054. No field holds
        /// 1000052 or 1000053.
        /// </summary>
        public static int IDS_ERROR_SECTIONNAME_DUPRICATION = 1000054;
        public static int IDS_ERROR_OVER_SIZE_SECTION_PROGRAM = 1000055;
        public static int IDS_ERROR_OVER_SIZE_SECTION_PROJECT = 1000056;
        public static int IDS_ERROR_LINE_POS = 1000057;
        public static int IDS_ERROR_LINE_INS_ON_IST = 1000058;
        public static int IDS_ERROR_LINE_STR_INPUT = 1000059;
        public static int IDS_ERROR_LINE_ZERO_INPUT = 1000060;
        public static int IDS_ERROR_MSG_PASTETOCLIPBOARD_ERROR = 1000061;
        public static int IDS_ERROR_MSG_CANT_COPYPASTE_CELL = 1000062;
        public static int IDS_ERROR_MSG_CANT_COPYPASTE_ENDCELL = 1000063;
        public static int IDS_ERROR_MSG_FBINSTANCE_EMPTY = 1000064;
        public static int IDS_ERROR_MSG_FBINSTANCE_OVER_LENGTH = 1000065;
        public static int IDS_ERROR_MSG_FBINSTANCE_INVALID = 1000066;
        public static int IDS_ERROR_MSG_FBINSTANCE_RESERVED_WORD = 1000067;
        public static int IDS_ERROR_MSG_FBINSTANCE_REPETITION = 1000068;
        /// <summary>
        /// From 1000069 the next value, on the following line, is 1000072. No field holds 1000070
        /// or 1000071.
        /// </summary>
        public static int IDS_ERROR_MSG_FBDEFINE_NONE = 1000069;
        public static int IDS_ERROR_MSG_STATEMENTNOTEDLG_RESERVESTRING = 1000072;
        public static int IDS_ERROR_MSG_STATEMENTNOTEDLG_MEMORY = 1000073;
        public static int IDS_ERROR_MSG_STATEMENTNOTEDLG_SAMESECTION = 1000074;
        public static int IDS_ERROR_MSG_STATEMENTNOTEDLG_SECTION_MAXOVER = 1000075;
        public static int IDS_ERROR_MSG_STATEMENTNOTEDLG_SECTION_PROJECT_MAXOVER = 1000076;
        public static int IDS_ERROR_MSG_STATEMENTNOTEDLG_ALLSPACE = 1000077;
        public static int IDS_ERROR_MSG_STATEMENTNOTEDLG_LINE_MAXOVER = 1000078;
        public static int IDS_ERROR_MSG_STATEMENTNOTEDLG_NOTE_MAXOVER = 1000079;
        public static int IDS_ERROR_MSG_STATEMENTNOTEDLG_PI_MAXOVER = 1000080;
        public static int IDS_ERROR_MSG_CANT_COPYPASTE_STATEMENT_SELECT = 1000081;
        public static int IDS_ERROR_MSG_CANT_COPYPASTE_PISTATEMENT_RANGE_SELECT = 1000082;
        public static int IDS_ERROR_MSG_CANT_COPYPASTE_NOTE_RANGE_SELECT = 1000083;
        public static int IDS_ERROR_MSG_CANT_COPYPASTE_PISTATEMENT_SINGLE_SELECT = 1000084;
        public static int IDS_ERROR_MSG_CANT_COPYPASTE_NOTE_SINGLE_SELECT = 1000085;
        public static int IDS_ERROR_STATEMENTNOTEEDIT_CANTCOPYLINETOCIRCUIT = 1000086;
        public static int IDS_ERROR_STATEMENTNOTEEDIT_CANTFIND = 1000087;
        public static int IDS_ERROR_STATEMENTNOTEEDIT_STARTWITHSEMICOLON = 1000088;
        public static int IDS_ERROR_STATEMENTNOTEEDIT_CONTAINSRESERVEDWORDS = 1000089;
        /// <summary>
        /// Seven IDS_MESSAGE_ fields take 1000090–1000096, in the middle of the IDS_ERROR_ run,
        /// between IDS_ERROR_STATEMENTNOTEEDIT_CONTAINSRESERVEDWORDS at 1000089 and
        /// IDS_ERROR_MSG_ENVIRONMENT_ERROR at 1000097.
        /// </summary>
        public static int IDS_MESSAGE_STATEMENTNOTEEDIT_MOVEUPLINE = 1000090;
        public static int IDS_MESSAGE_STATEMENTNOTEEDIT_MOVEUPBLOCK = 1000091;
        public static int IDS_MESSAGE_STATEMENTNOTEEDIT_MOVEDOWNLINE = 1000092;
        public static int IDS_MESSAGE_STATEMENTNOTEEDIT_MOVEDOWNBLOCK = 1000093;
        public static int IDS_MESSAGE_STATEMENTNOTEEDIT_DELETELINE = 1000094;
        public static int IDS_MESSAGE_STATEMENTNOTEEDIT_DELETELINES = 1000095;
        public static int IDS_MESSAGE_STATEMENTNOTEEDIT_DISCARDCHANGES = 1000096;
        public static int IDS_ERROR_MSG_ENVIRONMENT_ERROR = 1000097;
        public static int IDS_ERROR_MSG_CANT_COPYPASTE_SRC_WRAP_SYMBOL = 1000098;
        public static int IDS_ERROR_MSG_DELETE_WRAPSYMBOL_RANGE_SELECT = 1000099;
        public static int IDS_ERROR_MSG_CONTINUEPASTE_DUPLICATE_COIL = 1000100;
        public static int IDS_ERROR_MSG_CONTINUEPASTE_INVALID_IMAGE = 1000101;
        public static int IDS_ERROR_MSG_CONTINUEPASTE_NOT_SEQUENTIAL = 1000102;
        /// <summary>
        /// The next value after 1000103 is 1000105, on the following line. No field holds 1000104.
        /// IDS_ERROR_MSG_CONTINUEPASTE_INVALID_CONTINUENUM, which shares the CONTINUEPASTE wording,
        /// is placed at 1001104 instead.
        /// </summary>
        public static int IDS_ERROR_MSG_CONTINUEPASTE_RIGHTPASTE_POINTER = 1000103;
        public static int IDS_ERROR_MSG_CONTINUEPASTE_INVALID_INCREMENTNUM = 1000105;
        public static int IDS_ERROR_MSG_CONTINUEPASTE_INVALID_INSTRUCTION = 1000106;
        public static int IDS_ERROR_MSG_CONTINUEPASTE_INVALID_RIGHT = 1000107;
        public static int IDS_ERROR_MSG_CONTINUEPASTE_FAILD_INCREMENT = 1000108;
        public static int IDS_ERROR_MSG_COPY_DEVICECOMMENT_SAME = 1000109;
        public static int IDS_ERROR_MSG_COPY_DEVICECOMMENT_NON_EXSIT = 1000110;
        public static int IDS_ERROR_MSG_COPY_DIFFERENCE_PC_SERIES = 1000111;
        public static int IDS_ERROR_MSG_DELETE_ALL_NOP = 1000112;
        public static int IDS_ERROR_MSG_WRAP_RANGE_OVERFLOW = 1000113;
        public static int IDS_ERROR_MSG_CANT_INPUT_NOP = 1000114;
        public static int IDS_ERROR_MSG_UNEDITABLE_VLINE = 1000115;
        public static int IDS_ERROR_MSG_CANT_EDIT_NOTE = 1000116;
        public static int IDS_ERROR_FUN_IN_SFCTRAN = 1000117;
        public static int IDS_ERROR_FUN_RESURSION = 1000118;
        public static int IDS_ERROR_FUN_UNDEF = 1000119;
        public static int IDS_ERROR_INVALID_INSTRUCTION_FUN = 1000120;
        public static int IDS_ERROR_MSG_FUNDEFINE_NONE = 1000121;
        public static int IDS_ERROR_FUN_IN_FB = 1000122;
        public static int IDS_ERROR_MSG_SET_CMNT_DATA = 1000123;
        public static int IDS_ERROR_MSG_Paste_Pointer = 1000124;
        public static int IDS_ERROR_MSG_UnCopyAble = 1000125;
        public static int IDS_ERROR_IST_ON_INSERT_COL = 1000126;
        public static int IDS_ERROR_IST_ON_INSERT_VLINE = 1000127;
        public static int IDS_ERROR_IST_ON_INSERT_HLINE = 1000128;
        public static int IDS_ERROR_MSG_STATEMENTNOTEDLG_SECTIONKAIGYO = 1000129;
        public static int IDS_ERROR_MSG_SECTTIONSTATEMENT_MAXOVER = 1000130;
        public static int IDS_ERROR_MSG_JUMP_INVALID_NUM = 1000131;
        public static int IDS_ERROR_MSG_JUMP_NUM_RANGE_OVER = 1000132;
        public static int IDS_ERROR_MSG_EASY_SEARCH_NO_STRING = 1000133;
        /// <summary>
        /// This IDS_MESSAGE_ field at 1000134 is another non-error name inside the 1000000 band. It
        /// falls between IDS_ERROR_MSG_EASY_SEARCH_NO_STRING at 1000133 and 1000135.
        /// </summary>
        public static int IDS_MESSAGE_EASY_SEARCH_COMPLETE_SEARCH_NEXT_POU = 1000134;
        public static int IDS_ERROE_POU_DELETE_COLS_ERROR = 1000135;
        public static int IDS_ERROR_MSG_SECTIONSTATEMENT_SIZE_OVER = 1000136;
        public static int IDS_ERROR_MSG_FB_CIRCULAR_REF_ERROR = 1000137;
        public static int IDS_ERROR_STATEMENTNOTEEDIT_TOPSEMICOLON = 1000138;
        public static int IDS_ERROR_MSG_STATEMENTNOTEDLG_SAMENAMESECTION = 1000139;
        public static int IDS_ERROR_MSG_SECTIONSTATEMENT_IN_LIMITEDSHOW = 1000140;
        public static int IDS_ERROR_MSG_PASTE_UNDEFINE_FB = 1000141;
        public static int IDS_ERROR_MSG_PASTE_UNDEFINE_FUNCTION  = 1000142;
		public static int IDS_ERROR_MSG_CANT_COPYPASTE_LDBLOCK_NUMOVER = 1000143;
		public static int IDS_ERROR_MSG_CANT_CONTINUEPASTE_LDBLOCK_NUMOVER = 1000144;
		public static int IDS_ERROR_LINE_VLINE_MAX_ERROR = 1000145;
		public static int IDS_ERROR_MSG_NOT_SELECT_NOP_TEMPORARAY = 1000146;
		public static int IDS_ERROR_MSG_NOT_SELECT_CIRCUIT_BLOCK = 1000147;
		public static int IDS_ERROR_MSG_INCLUDE_SOME_NOP_TEMPORARAY = 1000148;
		public static int IDS_ERROR_MSG_INCLUDE_SOME_CIRCUIT_BLOCK = 1000149;
		public static int IDS_ERROR_MSG_NOT_CONTINUITY_CIRCUIT_BLOCK = 1000150;
		public static int IDS_ERROR_MSG_INCLUDE_NOT_TRANSLATED_CIRCUIT_BLOCK = 1000151;
		public static int IDS_ERROR_MSG_SELECT_UPPER_LIMIT_CIRCUIT_BLOCK = 1000152;
		public static int IDS_ERROR_MSG_INCLUDE_SETTED_POINTER_CIRCUIT_BLOCK = 1000153;
		public static int IDS_ERROR_MSG_INPUT_UNDEFINED_POINTER_NAME = 1000154;
		public static int IDS_ERROR_MSG_LAST_BLOCK_IS_STATEMENT = 1000155;
		public static int IDS_ERROR_MSG_LAST_BLOCK_IS_DISPLAYRANGE = 1000156;
        public static int IDS_ERROR_TRAN_IN_FB = 1000157;
        public static int IDS_ERROR_MSG_SECTIONSTATEMENT_IN_SFC = 1000158;
        public static int IDS_ERROR_CNV_TP_INSTRUCTION_TRAN = 1000159;
        public static int IDS_ERROR_MSG_ILLEGAL_UNITFB = 1000160;
        public static int IDS_ERROR_MSG_SCALE_OUT_OF_RANGE = 1000161;
        /// <summary>
        /// The CSV export and import messages take 1000162 and 1000164–1000177. No field holds
        /// 1000163, so the export run skips a number between CONFIRM and ACCESSFAILED.
        /// </summary>
        public static int IDS_MESSAGE_CSVEXPORT_CONFIRM = 1000162;
        public static int IDS_MESSAGE_CSVEXPORT_ACCESSFAILED = 1000164;
        public static int IDS_MESSAGE_CSVEXPORT_CANCEL = 1000165;
        public static int IDS_MESSAGE_CSVEXPORT_FORBIDDEN_OBJECT = 1000166;
        public static int IDS_MESSAGE_CSVEXPORT_UNCOMPILED = 1000167;
        public static int IDS_MESSAGE_CSVIMPORT_CANCEL = 1000168;
        public static int IDS_MESSAGE_CSVIMPORT_SIMULATION = 1000169;
        public static int IDS_MESSAGE_CSVIMPORT_MONITORING = 1000170;
        public static int IDS_MESSAGE_CSVIMPORT_READONLY = 1000171;
        public static int IDS_MESSAGE_CSVIMPORT_ACCESSFAILED = 1000172;
        public static int IDS_MESSAGE_CSVIMPORT_DATAINVALID = 1000173;
        public static int IDS_MESSAGE_CSVIMPORT_WITHOUTEND = 1000174;
        public static int IDS_MESSAGE_CSVIMPORT_SECTIONSTATEMENTSHOW = 1000175;
        public static int IDS_MESSAGE_CSVIMPORT_NOPTEMPORARYRECORDSHOW = 1000176;
        public static int IDS_MESSAGE_CSVIMPORT_CONFIRM_OPEN_CSV = 1000177;
        public static int IDS_ERROR_MSG_FB_PASTE = 1000178;
        public static int IDS_ERROR_MSG_OUT_OF_MEMORY_PASTE = 1000179;
        /// <summary>
        /// After 1000179 the next value is 1000181. No field holds 1000180.
        /// </summary>
        public static int IDS_MESSAGE_HTMLEXPORT_MONITORED = 1000181;
        public static int IDS_MESSAGE_HTMLEXPORT_LONGPATH = 1000182;
        public static int IDS_ERROR_MSG_NOT_FIND_JUMPTO = 1000183;
        public static int IDS_ERROR_MSG_CANT_COPYPASTE_RIGHTLINE_OVER = 1000184;
        public static int IDS_ERROR_UNDEFINED_FBFUN = 1000185;
        public static int IDS_MESSAGE_CSVIMPORT_END_IN_ZOOM_FBFUN = 1000186;
        public static int IDS_MESSAGE_MULTIEXPORT_OVERWRITE = 1000187;
        public static int IDS_MESSAGE_MULTIEXPORT_CANCEL = 1000188;
        public static int IDS_ERROR_MESSAGE_MULTIEXPORT_ACCESSFAILED = 1000189;
        public static int IDS_ERROR_MESSAGE_MULTIEXPORT_MONITORED = 1000190;
        public static int IDS_ERROR_MESSAGE_MULTIEXPORT_UNCOMPILED = 1000191;
        public static int IDS_ERROR_MESSAGE_MULTIEXPORT_LONGPATH = 1000192;
        public static int IDS_MESSAGE_EXPORT_OVERWRITE = 1000193;
		public static int IDS_ERROR_MSG_CANT_CONTINUEPASTE_ISTCELL = 1000194;
		public static int IDS_MESSAGE_NOT_FOUND_FBFUN_DEF = 1000195;
        public static int IDS_ERROR_MSG_COPY_DIFFERENCE_PC_SERIES_ON_DISABLEPLCTYPECHANGE = 1000196;
        public static int IDS_ERROR_CANT_WRITE_HLINE = 1000197;
        public static int IDS_ERROR_CANT_WRITE_VLINE = 1000198;
        public static int IDS_ERROR_OUT_OF_RANGE_IST_HEIGHT = 1000199;
        public static int IDS_ERROR_NOT_SELECT_IST = 1000200;
		/// <summary>
		/// An IDS_CAUTION_ name at 1000201 sits inside the same band as the IDS_ERROR_ and
		/// IDS_MESSAGE_ names around it. It shares wording with
		/// IDS_ERROR_MSG_CANT_COPYPASTE_LDBLOCK_NUMOVER, which holds 1000143.
		/// </summary>
		public static int IDS_CAUTION_MSG_COPYPASTE_LDBLOCK_NUMOVER = 1000201;
        public static int IDS_MESSAGE_SELECTED_CIRCUITBLOCKS_NUMBER = 1000202;
        public static int IDS_ERROR_LOCAL_NO_BLANK_LAST_ROW = 1000203;
        public static int IDS_ERROR_GLOBAL_NO_BLANK_LAST_ROW = 1000204;
        public static int IDS_ERROR_MESSAGE_IMAGECLIP_MULTIPLESELECT = 1000205;
        public static int IDS_ERROR_MESSAGE_IMAGECLIP_COLSELECT = 1000206;
        public static int IDS_ERROR_MESSAGE_IMAGECLIP_MONITORMODE = 1000207;
        public static int IDS_ERROR_MESSAGE_IMAGECLIP_SIZEOVER = 1000208;
        /// <summary>
        /// The GENERATE_FB error run takes 1000210–1000218. The value before it is 1000208, so no
        /// field holds 1000209.
        /// </summary>
        public static int IDS_ERROR_MESSAGE_GENERATE_FB_NOT_ROWS_SELECTED = 1000210;
        public static int IDS_ERROR_MESSAGE_GENERATE_FB_IN_FUN_PROGRAM = 1000211;
        public static int IDS_ERROR_MESSAGE_GENERATE_FB_IN_SFCTRANSITION = 1000212;
        public static int IDS_ERROR_MESSAGE_GENERATE_FB_PROGRAM_NOT_COMPILED = 1000213;
        public static int IDS_ERROR_MESSAGE_GENERATE_FB_LOCALLABEL_OVER_COUNT = 1000214;
        public static int IDS_ERROR_MESSAGE_GENERATE_FB_NOT_TARGET_BLOCK = 1000215;
        public static int IDS_ERROR_MESSAGE_GENERATE_FB_SAFETY_POU = 1000216;
        public static int IDS_ERROR_MESSAGE_GENERATE_FB_END_BLOCK = 1000217;
        public static int IDS_ERROR_MESSAGE_GENERATE_FB_FAIL = 1000218;
        public static int IDS_ERROR_MSG_CANT_COPYPASTE_RIGHTLINE_OVER_NOTRANSLATED = 1000219;
        public static int IDS_COPYPASTE_MESSAGE_COPYINSTANCE_PASTE = 1000220;
        public static int IDS_MESSAGE_WATCH_BATCHREGISTER_CONFIRM = 1000221;
        /// <summary>
        /// At 1000222 this is the last value in the contiguous part of the 1000000 band. Only the
        /// lone 1001104 on the next field comes before the 2000000 band.
        /// </summary>
        public static int IDS_ERROR_MSG_CANT_CONTINUEPASTE_RIGHTLINE_OVER = 1000222;

        /// <summary>
        /// 1001104 stands alone, well above 1000222, with no neighbour in the file. A bounds check
        /// written as 1000001 to 1000222 to cover this band would miss it, even though its name
        /// follows the same IDS_ERROR_MSG_ pattern.
        /// </summary>
        public static int IDS_ERROR_MSG_CONTINUEPASTE_INVALID_CONTINUENUM = 1001104;
        
        /// <summary>
        /// The 2000000 band starts here. Lines from this field down to
        /// IDS_LADDER_IMPEXP_OUTPUT_SUMMARY follow one another without a blank line, yet they
        /// spread over sub-ranges 2000001–2000217, 2001001–2001062, 2002000–2002071,
        /// 2003000–2003108 and several more. A shared leading digit is the only thing they have in
        /// common.
        /// </summary>
        public static int IDS_FORM_BASE_BUTTON_OK = 2000001;
		public static int IDS_FORM_BASE_BUTTON_CANCEL = 2000002;
		public static int IDS_FORM_BASE_BUTTON_REVOCAT = 2000003;
		public static int IDS_STATEMENT_SHUHEN = 2000004;
		public static int IDS_ALLINSTRUCTION = 2000005;
		public static int IDS_COMMENT = 2000006;
		public static int IDS_DATATYPE = 2000007;
		public static int IDS_DETAILlBUTTON1 = 2000008;
		public static int IDS_DETAILlBUTTON2 = 2000009;
		/// <summary>
		/// IDS_DETAILlBUTTON2 holds 2000009 and this field holds 2000011. No field holds 2000010.
		/// </summary>
		public static int IDS_POINTEREDITFORM_BUTTON2 = 2000011;
		public static int IDS_POINTEREDITFORM_BUTTON3 = 2000012;
		public static int IDS_POINTEREDITFORM_BUTTON4 = 2000013;
		public static int IDS_INSTRUCTIONCONTROL_BUTTON = 2000014;
		public static int IDS_INSTRUCTIONCONTROL_ITEM1 = 2000015;
		public static int IDS_INSTRUCTIONCONTROL_ITEM2 = 2000016;
		/// <summary>
		/// The IDS_USEDEVICE names are split across bands: most sit at 2000017–2000049, the
		/// IDS_USEDEVICESA forms at 2005012–2005018 and 2005025–2005026, and IDS_USEDEVICEJX
		/// through IDS_USEDEVICELC at 2100300–2100306. No single numeric range covers the whole
		/// name family.
		/// </summary>
		public static int IDS_USEDEVICEX = 2000017;
		public static int IDS_USEDEVICEY = 2000018;
		public static int IDS_USEDEVICEST = 2000019;
		public static int IDS_USEDEVICE_ABLEDEVICES = 2000020;
		public static int IDS_USEDEVICE_DEVICETYPE = 2000021;
		public static int IDS_USEDEVICEMSM = 2000022;
		public static int IDS_USEDEVICEL = 2000023;
		public static int IDS_USEDEVICEF = 2000024;
		public static int IDS_USEDEVICEV = 2000025;
		public static int IDS_USEDEVICES = 2000026;
		public static int IDS_USEDEVICEBSB = 2000027;
		public static int IDS_USEDEVICEDSD = 2000028;
		public static int IDS_USEDEVICEWSW = 2000029;
		public static int IDS_USEDEVICEJB = 2000030;
		public static int IDS_USEDEVICEJW = 2000031;
		public static int IDS_USEDEVICEUS = 2000032;
		public static int IDS_USEDEVICEZ = 2000033;
		public static int IDS_USEDEVICER = 2000034;
		public static int IDS_USEDEVICEZR = 2000035;
		public static int IDS_USEDEVICEN = 2000036;
		public static int IDS_USEDEVICEP = 2000037;
		public static int IDS_USEDEVICEI = 2000038;
		public static int IDS_USEDEVICEBL = 2000039;
		public static int IDS_USEDEVICETR = 2000040;
		public static int IDS_USEDEVICEJ = 2000041;
		public static int IDS_USEDEVICEU = 2000042;
		public static int IDS_USEDEVICEK = 2000043;
		public static int IDS_USEDEVICEH = 2000044;
		public static int IDS_USEDEVICEE = 2000045;
		public static int IDS_USEDEVICEDL = 2000046;
		public static int IDS_USEDEVICEBLS = 2000047;
		public static int IDS_USEDEVICET = 2000048;
		public static int IDS_USEDEVICEC = 2000049;
		public static int IDS_POINTERFORMDATATYPE = 2000050;
		public static int IDS_POINTERFORMUSEDEVICEI = 2000051;
		public static int IDS_POINTERFORMUSEDEVICEP = 2000052;
		/// <summary>
		/// The name repeats the IDS_ prefix, and the field stands as written at 2000053. It is
		/// distinct from IDS_PULSE, which holds 2000127.
		/// </summary>
		public static int IDS_IDS_LADDEREDITOR_PULSE = 2000053;
		public static int IDS_ARGEDITFORM_BUTTON1 = 2000054;
		public static int IDS_ARGEDITFORM_BUTTON2 = 2000055;
		public static int IDS_ARGEDITFORM_BUTTON3 = 2000056;
		public static int IDS_ARGEDITFORM_BUTTON4 = 2000057;
		public static int IDS_ARGEDITFORM_EDIT_INSTRUCTION = 2000058;
		public static int IDS_EXPERTEDITFORM_BUTTON1 = 2000059;
		public static int IDS_EXPERTEDITFORM_BUTTON2 = 2000060;
		public static int IDS_EXPERTEDITFORM_BUTTON3 = 2000061;
		public static int IDS_TOOLHINT_CONTINUE_BUTTON = 2000062;
		public static int IDS_TOOLHINT_COMMENT_BUTTON = 2000063;
		public static int IDS_INSTRUCTIONEDITFORM_BUTTON1 = 2000064;
		public static int IDS_INSTRUCTIONEDITFORM_BUTTON2 = 2000065;
		public static int IDS_INSTRUCTIONEDITFORM_BUTTON3 = 2000066;
		public static int IDS_INSTRUCTIONEDITFORM_BUTTON4 = 2000067;
		public static int IDS_INSTRUCTIONEDITFORM_BUTTON5 = 2000068;
		public static int IDS_INSTRUCTIONEDITFORM_INSTPAGE_TEXT = 2000069;
		public static int IDS_INSTRUCTIONEDITFORM_TEXT = 2000070;
		public static int IDS_FILL_INST_All = 2000071;
		/// <summary>
		/// The APP_ values follow the text order of their suffixes, not their numeric order: APP_0,
		/// APP_1, APP_10 through APP_18, then APP_2 through APP_9. So APP_10 is 2000074 while APP_2
		/// is 2000083. Computing a field's value as base plus suffix would fail: 2000072 plus 2
		/// gives 2000074, which is APP_10, not APP_2.
		/// </summary>
		public static int IDS_FILL_INST_APP_0 = 2000072;
		public static int IDS_FILL_INST_APP_1 = 2000073;
		public static int IDS_FILL_INST_APP_10 = 2000074;
		public static int IDS_FILL_INST_APP_11 = 2000075;
		public static int IDS_FILL_INST_APP_12 = 2000076;
		public static int IDS_FILL_INST_APP_13 = 2000077;
		public static int IDS_FILL_INST_APP_14 = 2000078;
		public static int IDS_FILL_INST_APP_15 = 2000079;
		public static int IDS_FILL_INST_APP_16 = 2000080;
		public static int IDS_FILL_INST_APP_17 = 2000081;
		public static int IDS_FILL_INST_APP_18 = 2000082;
		public static int IDS_FILL_INST_APP_2 = 2000083;
		public static int IDS_FILL_INST_APP_3 = 2000084;
		public static int IDS_FILL_INST_APP_4 = 2000085;
		public static int IDS_FILL_INST_APP_5 = 2000086;
		public static int IDS_FILL_INST_APP_6 = 2000087;
		public static int IDS_FILL_INST_APP_7 = 2000088;
		public static int IDS_FILL_INST_APP_8 = 2000089;
		public static int IDS_FILL_INST_APP_9 = 2000090;
		public static int IDS_FILL_INST_FAVORITE = 2000091;
		/// <summary>
		/// The ONLY_ run uses the same text ordering over 0 to 13: ONLY_0 is 2000092, ONLY_1 is
		/// 2000093, ONLY_10 is 2000094, and ONLY_2 is 2000098. The value for ONLY_n cannot be found
		/// as 2000092 plus n.
		/// </summary>
		public static int IDS_FILL_INST_ONLY_0 = 2000092;
		public static int IDS_FILL_INST_ONLY_1 = 2000093;
		public static int IDS_FILL_INST_ONLY_10 = 2000094;
		public static int IDS_FILL_INST_ONLY_11 = 2000095;
		public static int IDS_FILL_INST_ONLY_12 = 2000096;
		public static int IDS_FILL_INST_ONLY_13 = 2000097;
		public static int IDS_FILL_INST_ONLY_2 = 2000098;
		public static int IDS_FILL_INST_ONLY_3 = 2000099;
		public static int IDS_FILL_INST_ONLY_4 = 2000100;
		public static int IDS_FILL_INST_ONLY_5 = 2000101;
		public static int IDS_FILL_INST_ONLY_6 = 2000102;
		public static int IDS_FILL_INST_ONLY_7 = 2000103;
		public static int IDS_FILL_INST_ONLY_8 = 2000104;
		public static int IDS_FILL_INST_ONLY_9 = 2000105;
		/// <summary>
		/// Unlike the APP_ and ONLY_ runs, SEQ_0 to SEQ_6 and STD_0 to STD_7 go in numeric suffix
		/// order. Here base plus suffix does hold: SEQ_6 is 2000106 plus 6, which gives 2000112,
		/// and STD_7 is 2000113 plus 7, which gives 2000120.
		/// </summary>
		public static int IDS_FILL_INST_SEQ_0 = 2000106;
		public static int IDS_FILL_INST_SEQ_1 = 2000107;
		public static int IDS_FILL_INST_SEQ_2 = 2000108;
		public static int IDS_FILL_INST_SEQ_3 = 2000109;
		public static int IDS_FILL_INST_SEQ_4 = 2000110;
		public static int IDS_FILL_INST_SEQ_5 = 2000111;
		public static int IDS_FILL_INST_SEQ_6 = 2000112;
		public static int IDS_FILL_INST_STD_0 = 2000113;
		public static int IDS_FILL_INST_STD_1 = 2000114;
		public static int IDS_FILL_INST_STD_2 = 2000115;
		public static int IDS_FILL_INST_STD_3 = 2000116;
		public static int IDS_FILL_INST_STD_4 = 2000117;
		public static int IDS_FILL_INST_STD_5 = 2000118;
		public static int IDS_FILL_INST_STD_6 = 2000119;
		public static int IDS_FILL_INST_STD_7 = 2000120;
		public static int IDS_FILTERCOMBO = 2000121;
		public static int IDS_FORM_TITLE_ARGUMENT = 2000122;
		public static int IDS_FORM_TITLE_INSTRUCTION = 2000123;
		public static int IDS_FORM_TITLE_POINTER = 2000124;
		public static int IDS_HELP_SEACRHKEY = 2000125;
		public static int IDS_INSTRUCTIONNAME = 2000126;
		public static int IDS_PULSE = 2000127;
		/// <summary>
		/// The NOP insert form fields take 2000128–2000134, and the four IDS_DIGALOG_ title fields
		/// that follow take 2000135–2000138.
		/// </summary>
		public static int IDS_NOPINSERTFORM_INSERT_NOPCOUNT = 2000128;
		public static int IDS_NOPINSERTFORM_INSERT_MAX_NOPCOUNT = 2000129;
		public static int IDS_NOPINSERTFORM_NOTES = 2000130;
		public static int IDS_NOPINSERTFORM_NOPDIALOG_NOTES = 2000131;
		public static int IDS_NOPINSERTFORM_TITLE = 2000132;
		public static int IDS_NOPINSERTFORM_BUTTON1 = 2000133;
		public static int IDS_NOPINSERTFORM_BUTTON2 = 2000134;
		public static int IDS_DIGALOG_HLINE_TITLE = 2000135;
		public static int IDS_DIGALOG_HLINEDEL_TITLE = 2000136;
		public static int IDS_DIGALOG_WLINE_TITLE = 2000137;
		public static int IDS_DIGALOG_WLINEDEL_TITLE = 2000138;
		public static int IDS_LINEEDITFORM_BUTTON1 = 2000139;
		public static int IDS_LINEEDITFORM_BUTTON2 = 2000140;
		public static int IDS_LINEEDITFORM_CHECKBOX = 2000141;
		public static int IDS_COMMENTEDITFORM_PREVIEW = 2000142;
		public static int IDS_COMMENTEDITFORM_TITLE = 2000143;
		public static int IDS_COMMENTEDITFORM_BUTTON1 = 2000144;
		public static int IDS_COMMENTEDITFORM_BUTTON2 = 2000145;
		public static int IDS_COMMENTEDITFORM_LABEL_LIMIT = 2000146;
		public static int IDS_COMMENTEDITFORM_VIEW_DEVICECOL = 2000147;
		public static int IDS_COMMENTEDITFORM_VIEW_COMMENTCOL = 2000148;
		public static int IDS_COPYPASTE_OPERATION_CUT = 2000149;
		public static int IDS_COPYPASTE_OPERATION_PASTE = 2000150;
		public static int IDS_OPERATON_SETTING = 2000151;
		public static int IDS_LABEL_NAME = 2000152;
		public static int IDS_INSTRUCTIONID_LABEL_CANDIDATE = 2000153;
		public static int IDS_CHECK_AUTO_COMPLETE = 2000154;
		public static int IDS_INSTRUCTION_LABEL_NARROWS_COUNT = 2000155;
		public static int IDS_DEVICE_COMMENT_NAME = 2000156;
		public static int IDS_DEVICE_COMMENT_CANDIDATE = 2000157;
		public static int IDS_LABEL_CANDIDATE = 2000158;
		public static int IDS_LABEL_COMMENT_NAME = 2000159;
		public static int IDS_LABEL_COMMENT_CANDIDATE = 2000160;
		public static int IDS_LABEL_SETTING = 2000161;
		/// <summary>
		/// ALIAS_NAME1 to ALIAS_NAME3 hold 2000162–2000164, so each ALIAS_NAMEn equals 2000161 plus
		/// n. The base, 2000161, is itself the value of IDS_LABEL_SETTING on the line above.
		/// </summary>
		public static int IDS_ALIAS_NAME1 = 2000162;
		public static int IDS_ALIAS_NAME2 = 2000163;
		public static int IDS_ALIAS_NAME3 = 2000164;
		public static int IDS_COMMENT_SETTING = 2000165;
		/// <summary>
		/// IDS_COMMENT_NAME holds 2000166, and COMMENT_NAME1 to COMMENT_NAME16 follow directly, so
		/// COMMENT_NAMEn equals 2000166 plus n. For example, COMMENT_NAME16 is 2000182. The
		/// unnumbered field occupies the position n equals 0 in that sum.
		/// </summary>
		public static int IDS_COMMENT_NAME = 2000166;
		public static int IDS_COMMENT_NAME1 = 2000167;
		public static int IDS_COMMENT_NAME2 = 2000168;
		public static int IDS_COMMENT_NAME3 = 2000169;
		public static int IDS_COMMENT_NAME4 = 2000170;
		public static int IDS_COMMENT_NAME5 = 2000171;
		public static int IDS_COMMENT_NAME6 = 2000172;
		public static int IDS_COMMENT_NAME7 = 2000173;
		public static int IDS_COMMENT_NAME8 = 2000174;
		public static int IDS_COMMENT_NAME9 = 2000175;
		public static int IDS_COMMENT_NAME10 = 2000176;
		public static int IDS_COMMENT_NAME11 = 2000177;
		public static int IDS_COMMENT_NAME12 = 2000178;
		public static int IDS_COMMENT_NAME13 = 2000179;
		public static int IDS_COMMENT_NAME14 = 2000180;
		public static int IDS_COMMENT_NAME15 = 2000181;
		public static int IDS_COMMENT_NAME16 = 2000182;
		public static int IDS_INTELISENSE_LABEL_OPTION = 2000183;
		public static int IDS_COMMENT_HEADER_INSTRUCTION_COMMENT = 2000184;
		public static int IDS_COMMENT_HEADER_LABEL_COMMENT = 2000185;
		public static int IDS_COMMENT_HEADER_NAME = 2000186;
		public static int IDS_COMMENT_HEADER_STURUCT_OR_FBLABEL = 2000187;
		public static int IDS_NAME_HEADER_INSTRUCTION_COMMENT = 2000188;
		public static int IDS_NAME_HEADER_LABEL_COMMENT = 2000189;
		public static int IDS_NAME_HEADER_NAME = 2000190;
		public static int IDS_NAME_HEADER_STRUCT_OR_FBLABEL = 2000191;
		public static int IDS_NAME_INTELISENSE_OPTION_TITLE = 2000192;
		public static int IDS_NAME_INTELISENSE_OPTION_BUTTON1 = 2000193;
		public static int IDS_NAME_INTELISENSE_OPTION_BUTTON2 = 2000194;
		/// <summary>
		/// The IDS_FBINSTANCEFORM_ names appear in three places: 2000195–2000199 here,
		/// 2000214–2000217 further down, and 2005019–2005021 for the global-label variants. Code
		/// that tests this family by one range would miss the other two.
		/// </summary>
		public static int IDS_FBINSTANCEFORM_TITLE = 2000195;
		public static int IDS_FBINSTANCEFORM_LOCALLABEL = 2000196;
		public static int IDS_FBINSTANCEFORM_GLOBALLABEL = 2000197;
		public static int IDS_FBINSTANCEFORM_CONNECT_REMOVE_CIRCUIT = 2000198;
		public static int IDS_FBINSTANCEFORM_SELECT_STORAGE = 2000199;
		public static int IDS_FBINSTANCE_SELCTOR_DEFINE = 2000200;
		public static int IDS_FBINSTANCE_SELCTOR_TITLE = 2000201;
		public static int IDS_STATEMENTNOTEDLG_KYEWORD_TITLE = 2000202;
		public static int IDS_STATEMENTNOTEDLG_SECTIONSTATEVIEW = 2000203;
		public static int IDS_STATEMENTNOTEDLG_STRINGCOUNT = 2000204;
		public static int IDS_STATEMENTNOTEDLG_RADIO_ITTAI = 2000205;
		public static int IDS_STATEMENTNOTEDLG_RADIO_SHUHEN = 2000206;
		public static int IDS_STATEMENTNOTEDLG_ERROR_STRIN_GCOLON = 2000207;
		public static int IDS_STATEMENTNOTEDLG_ERROR_STRIN_END = 2000208;
		public static int IDS_STATEMENTNOTEDLG_LINE_TITLE = 2000209;
		public static int IDS_STATEMENTNOTEDLG_NOTE_TITLE = 2000210;
		public static int IDS_STATEMENTNOTEDLG_PI_TITLE = 2000211;
		public static int IDS_STATEMENTNOTEDLG_ERROR_STRIN_KAIGYO = 2000212;
		public static int IDS_STATEMENTNOTEDLG_INLINEST_TITLE = 2000213;
		/// <summary>
		/// 2000214–2000217 are the last values of the first 2000000 sub-range. The next field jumps
		/// to 2001001, so no field holds 2000218 through 2001000.
		/// </summary>
		public static int IDS_FBINSTANCEFORM_INSTANCEREGISTERATLASTROW = 2000214;
		public static int IDS_FBINSTANCEFORM_INSTANCEARRAYREGISTER = 2000215;
		public static int IDS_FBINSTANCEFORM_INSTANCEARRAYNUM = 2000216;
		public static int IDS_FBINSTANCEFORM_CANT_ARRAY_FBINSTANCE_NAME = 2000217;
		/// <summary>
		/// The IDS_STATEMENTNOTEEDIT_ run takes 2001001–2001039 with no number skipped, and the
		/// IDS_ALLSTATEMENTVIEWDLG_ run continues without a break at 2001040–2001062.
		/// </summary>
		public static int IDS_STATEMENTNOTEEDIT_TITLE = 2001001;
		public static int IDS_STATEMENTNOTEEDIT_LINESTATEMENT = 2001002;
		public static int IDS_STATEMENTNOTEEDIT_PSTATEMENT = 2001003;
		public static int IDS_STATEMENTNOTEEDIT_ISTATEMENT = 2001004;
		public static int IDS_STATEMENTNOTEEDIT_NOTE = 2001005;
		public static int IDS_STATEMENTNOTEEDIT_OK = 2001006;
		public static int IDS_STATEMENTNOTEEDIT_CANCEL = 2001007;
		public static int IDS_STATEMENTNOTEEDIT_COLON = 2001008;
		public static int IDS_STATEMENTNOTEEDIT_SEMICOLON = 2001009;
		public static int IDS_STATEMENTNOTEEDIT_TYPEMARK = 2001010;
		public static int IDS_STATEMENTNOTEEDIT_END = 2001011;
		public static int IDS_STATEMENTNOTEEDIT_SECTIONSTYLETITLE = 2001012;
		public static int IDS_STATEMENTNOTEEDIT_STEP = 2001013;
		public static int IDS_STATEMENTNOTEEDIT_POINTER = 2001014;
		public static int IDS_STATEMENTNOTEEDIT_DESCRIPTION = 2001015;
		public static int IDS_STATEMENTNOTEEDIT_EDIT = 2001016;
		public static int IDS_STATEMENTNOTEEDIT_DELETEROW = 2001017;
		public static int IDS_STATEMENTNOTEEDIT_ADDROW = 2001018;
		public static int IDS_STATEMENTNOTEEDIT_INSERTROW = 2001019;
		public static int IDS_STATEMENTNOTEEDIT_MOVE = 2001020;
		public static int IDS_STATEMENTNOTEEDIT_MOVEDOWN = 2001021;
		public static int IDS_STATEMENTNOTEEDIT_MOVEUP = 2001022;
		public static int IDS_STATEMENTNOTEEDIT_BYCIRCUIT = 2001023;
		public static int IDS_STATEMENTNOTEEDIT_BYROW = 2001024;
		public static int IDS_STATEMENTNOTEEDIT_TYPE = 2001025;
		public static int IDS_STATEMENTNOTEEDIT_CHANGETYPE = 2001026;
		public static int IDS_STATEMENTNOTEEDIT_INPERIPHERAL = 2001027;
		public static int IDS_STATEMENTNOTEEDIT_INPC = 2001028;
		public static int IDS_STATEMENTNOTEEDIT_SHOW = 2001029;
		public static int IDS_STATEMENTNOTEEDIT_SHOWINNAVIGATION = 2001030;
		public static int IDS_STATEMENTNOTEEDIT_FIND = 2001031;
		public static int IDS_STATEMENTNOTEEDIT_FINDDOWN = 2001032;
		public static int IDS_STATEMENTNOTEEDIT_FINDUP = 2001033;
		public static int IDS_STATEMENTNOTEEDIT_JUMP = 2001034;
		public static int IDS_STATEMENTNOTEEDIT_MESSAGE_ = 2001035;
		public static int IDS_STATEMENTNOTEEDIT_MESSAGE_SFC_UNEDITABLE = 2001036;
		public static int IDS_STATEMENTNOTEEDIT_PROGRESS_READ = 2001037;
		public static int IDS_STATEMENTNOTEEDIT_PROGRESS_WRITE = 2001038;
		public static int IDS_STATEMENTNOTEEDIT_PROGRESS_PROGRAM = 2001039;
		/// <summary>
		/// IDS_ALLSTATEMENTVIEWDLG_ fields start at 2001040, right after
		/// IDS_STATEMENTNOTEEDIT_PROGRESS_PROGRAM at 2001039. The run ends at 2001062 before the
		/// jump to 2002000.
		/// </summary>
		public static int IDS_ALLSTATEMENTVIEWDLG_SEARCH = 2001040;
		public static int IDS_ALLSTATEMENTVIEWDLG_SEARCH_UP = 2001041;
		public static int IDS_ALLSTATEMENTVIEWDLG_SEARCH_DOWN = 2001042;
		public static int IDS_ALLSTATEMENTVIEWDLG_CLOSE = 2001043;
		public static int IDS_ALLSTATEMENTVIEWDLG_TITLE = 2001044;
		public static int IDS_ALLSTATEMENTVIEWDLG_COLTITLE_STEP = 2001045;
		public static int IDS_ALLSTATEMENTVIEWDLG_COLTITLE_STATEMENT = 2001046;
		public static int IDS_ALLSTATEMENTVIEWDLG_COMPLETE_SEARCH = 2001047;
		public static int IDS_ALLSTATEMENTVIEWDLG_NOT_FOUND_SEARCH = 2001048;
		public static int IDS_ALLSTATEMENTVIEWDLG_NO_SEARCH_TEXT = 2001049;
		public static int IDS_ALLSTATEMENTVIEWDLG_STEP = 2001050;
		public static int IDS_ALLSTATEMENTVIEWDLG_COPYSTRING = 2001051;
		public static int IDS_ALLSTATEMENTVIEWDLG_CONDTION = 2001052;
		public static int IDS_ALLSTATEMENTVIEWDLG_FILTER = 2001053;
		public static int IDS_ALLSTATEMENTVIEWDLG_ALL_STATEMENT = 2001054;
		public static int IDS_ALLSTATEMENTVIEWDLG_NOPTMP_STATEMENT = 2001055;
		public static int IDS_ALLSTATEMENTVIEWDLG_NOPTMP_FILTER = 2001056;
		public static int IDS_ALLSTATEMENTVIEWDLG_NOPTMP_FILTER_ALL = 2001057;
		public static int IDS_ALLSTATEMENTVIEWDLG_NOPTMP_FILTER_START = 2001058;
		public static int IDS_ALLSTATEMENTVIEWDLG_NOPTMP_FILTER_MODIFY = 2001059;
		public static int IDS_ALLSTATEMENTVIEWDLG_NOPTMP_FILTER_END = 2001060;
		public static int IDS_ALLSTATEMENTVIEWDLG_NAVIDISP_STATEMENT = 2001061;
		public static int IDS_ALLSTATEMENTVIEWDLG_CAN_NOT_JUMP = 2001062;
		/// <summary>
		/// The IDS_EXTENDSCOPY_ run starts at 2002000, not 2002001, and skips blocks inside: no
		/// field holds 2002017–2002019, 2002033–2002039, 2002053–2002059 or 2002068–2002069.
		/// </summary>
		public static int IDS_EXTENDSCOPY_OPERATION_CONTINUEPASTE = 2002000;
		public static int IDS_EXTENDSCOPY_OPERATION_INSERTPASTE = 2002001;
		public static int IDS_EXTENDSCOPY_TITLE = 2002002;
		public static int IDS_EXTENDSCOPY_LBL_DESCRIPT = 2002003;
		public static int IDS_EXTENDSCOPY_LBL_CONTINUENUM = 2002004;
		public static int IDS_EXTENDSCOPY_LBL_CONTINUENUM_UNIT = 2002005;
		public static int IDS_EXTENDSCOPY_BTN_INCREMENTBATCH = 2002006;
		public static int IDS_EXTENDSCOPY_COL_TYPE = 2002007;
		public static int IDS_EXTENDSCOPY_COL_COPYFROM = 2002008;
		public static int IDS_EXTENDSCOPY_COL_INCREMENTED = 2002009;
		public static int IDS_EXTENDSCOPY_COL_INCREMENTNUM = 2002010;
		public static int IDS_EXTENDSCOPY_TXT_DEVICE = 2002011;
		public static int IDS_EXTENDSCOPY_TXT_LOCALLABEL = 2002012;
		public static int IDS_EXTENDSCOPY_TXT_GLOBALLABEL = 2002013;
		public static int IDS_EXTENDSCOPY_TXT_FBINSTANCE = 2002014;
		public static int IDS_EXTENDSCOPY_TXT_WRAPSYMBOL = 2002015;
		public static int IDS_EXTENDSCOPY_TXT_UNDEFINE = 2002016;
		/// <summary>
		/// From IDS_EXTENDSCOPY_TXT_UNDEFINE at 2002016 the next value is 2002020. The TXT_ names
		/// therefore do not run on without a break.
		/// </summary>
		public static int IDS_EXTENDSCOPY_TXT_SEPARATOR = 2002020;
		public static int IDS_EXTENDSCOPY_TXT_CANT_INCREMENT = 2002021;
		public static int IDS_EXTENDSCOPY_LBL_SUPP1 = 2002022;
		public static int IDS_EXTENDSCOPY_LBL_SUPP2 = 2002023;
		public static int IDS_EXTENDSCOPY_DIRECTION_DOWN = 2002024;
		public static int IDS_EXTENDSCOPY_DIRECTION_RGIHT = 2002025;
		public static int IDS_EXTENDSCOPY_BTN_EXECUTE = 2002026;
		public static int IDS_EXTENDSCOPY_BTN_CANCEL = 2002027;
		public static int IDS_EXTENDSCOPY_CHB_EDIT = 2002028;
		public static int IDS_EXTENDSCOPY_PROGRESS_PROCESS = 2002029;
		public static int IDS_EXTENDSCOPY_BATCH_TITLE = 2002030;
		public static int IDS_EXTENDSCOPY_BATCH_BTN_OK = 2002031;
		public static int IDS_EXTENDSCOPY_BATCH_BTN_CANCEL = 2002032;
		/// <summary>
		/// The IDS_EXTENDSCOPY_MSG_ fields take 2002040–2002052, after a jump from 2002032. They
		/// are followed by PROGRESS fields at 2002060.
		/// </summary>
		public static int IDS_EXTENDSCOPY_MSG_OUTOF_DEVICE_INVASION_AUTOAREA = 2002040;
		public static int IDS_EXTENDSCOPY_MSG_OUTOF_DEVICE_NO = 2002041;
		public static int IDS_EXTENDSCOPY_MSG_OUTOF_DEVICE_BITNO = 2002042;
		public static int IDS_EXTENDSCOPY_MSG_OUTOF_INSTRUCTION = 2002043;
		public static int IDS_EXTENDSCOPY_MSG_OUTOF_RIGHT = 2002044;
		public static int IDS_EXTENDSCOPY_MSG_OUTOF_WRAPSYMBOL = 2002045;
		public static int IDS_EXTENDSCOPY_MSG_MISMATCH_DATATYPE = 2002046;
		public static int IDS_EXTENDSCOPY_MSG_MAX_GLABEL = 2002047;
		public static int IDS_EXTENDSCOPY_MSG_MAX_LLABEL = 2002048;
		public static int IDS_EXTENDSCOPY_MSG_OUTOF_MAX_MEMBERCOUNT = 2002049;
		public static int IDS_EXTENDSCOPY_MSG_NO_FBDATA = 2002050;
		public static int IDS_EXTENDSCOPY_MSG_NO_BLANK_LAST_ROW_LABEL = 2002051;
		public static int IDS_EXTENDSCOPY_MSG_NO_UNDODATA = 2002052;
		public static int IDS_EXTENDSCOPY_PROGRESS_TITLE = 2002060;
		public static int IDS_EXTENDSCOPY_PROGRESS_CANCEL = 2002061;
		public static int IDS_EXTENDSCOPY_COMMENT_VIEW = 2002062;
		public static int IDS_EXTENDSCOPY_COL_COMMENT = 2002063;
		public static int IDS_EXTENDSCOPY_LBL_INCREMENTPOSITION = 2002064;
		public static int IDS_EXTENDSCOPY_RDB_ENDUNDERLINENUM = 2002065;
		public static int IDS_EXTENDSCOPY_RDB_FRONTNUM = 2002066;
		public static int IDS_EXTENDSCOPY_RDB_BACKNUM = 2002067;
		/// <summary>
		/// IDS_EXTENDSCOPY_DIRECTION is 2002070, although IDS_EXTENDSCOPY_DIRECTION_DOWN and
		/// IDS_EXTENDSCOPY_DIRECTION_RGIHT hold 2002024 and 2002025. Fields with the shared stem
		/// are far apart in value.
		/// </summary>
		public static int IDS_EXTENDSCOPY_DIRECTION = 2002070;
		public static int IDS_EXTENDSCOPY_LBL_REGISTERATLASTROW = 2002071;
		/// <summary>
		/// 2003000 stands alone. The next field starts at 2003100, and IDS_LADDER_MONITOR_
		/// continues from there to 2003108. No field holds 2003001–2003099.
		/// </summary>
		public static int IDS_LADDER_MONITOR_NAN_VALUE = 2003000;
		public static int IDS_LADDER_MONITOR_WRITEMODE_CHAGE_TITLE = 2003100;
		public static int IDS_LADDER_MONITOR_SUMMARY_TEXT = 2003101;
		public static int IDS_LADDER_MONITOR_CHANGE_CONVERT_AND_RUNNINGWRITE_CHK_TEXT = 2003102;
		public static int IDS_LADDER_MONITOR_CONVERT_AND_RUNNINGWRITE_TAIL_TEXT = 2003103;
		public static int IDS_LADDER_MONITOR_DO_VERIFY_CHK_TEXT = 2003104;
		public static int IDS_LADDER_MONITOR_SFC_MELSAP_L_ATTENTION_TEXT = 2003105;
		public static int IDS_LADDER_MONITOR_REVERT_CONVERT_AND_RUNNINGWRITE_TEXT = 2003106;
		public static int IDS_LADDER_MONITOR_ERROR_VERIFY_CHK_TEXT = 2003107;
		public static int IDS_LADDER_MONITOR_ERROR_VERIFY_CHK_TEXT_REDUNDANT = 2003108;
		/// <summary>
		/// The 2004000 sub-range holds only two fields, 2004000 and 2004001.
		/// </summary>
		public static int IDS_FUNSELECTORFORM_CONNECT_REMOVE_CIRCUIT = 2004000;
		public static int IDS_FBFUN_RESTORE_REMOVE_CIRCUIT = 2004001;
		/// <summary>
		/// The jump form takes 2005000–2005003, and the next value, on IDS_EASYSEARCHFORM_TITLE, is
		/// 2005010. No field holds 2005004–2005009.
		/// </summary>
		public static int IDS_JUMPFORM_TITLE = 2005000;
		public static int IDS_JUMPFORM_LABEL_STEPNO = 2005001;
		public static int IDS_JUMPFORM_BUTTON_OK = 2005002;
		public static int IDS_JUMPFORM_BUTTON_CANCEL = 2005003;
		public static int IDS_EASYSEARCHFORM_TITLE = 2005010;
		public static int IDS_EASYSEARCHFORM_CLOSE = 2005011;
		public static int IDS_USEDEVICESAX = 2005012;
		public static int IDS_USEDEVICESAY = 2005013;
		public static int IDS_USEDEVICESAMSM = 2005014;
		public static int IDS_USEDEVICESAB = 2005015;
		public static int IDS_USEDEVICESAC = 2005016;
		public static int IDS_USEDEVICESAW = 2005017;
		public static int IDS_USEDEVICESADSD = 2005018;
		/// <summary>
		/// The three FBINSTANCEFORM global-label fields at 2005019–2005021 are matched in order by
		/// three EXTENDSCOPY_TXT fields at 2005022–2005024. Each EXTENDSCOPY value is therefore its
		/// partner plus 3: NORMALGLOBALLABEL gives 2005019 and 2005022. The shorter
		/// IDS_EXTENDSCOPY_TXT_GLOBALLABEL sits separately at 2002013.
		/// </summary>
		public static int IDS_FBINSTANCEFORM_NORMALGLOBALLABEL = 2005019;
		public static int IDS_FBINSTANCEFORM_SAFETYGLOBALLABEL = 2005020;
		public static int IDS_FBINSTANCEFORM_COMMONGLOBALLABEL = 2005021;
		public static int IDS_EXTENDSCOPY_TXT_NORMALGLOBALLABEL = 2005022;
		public static int IDS_EXTENDSCOPY_TXT_SAFETYGLOBALLABEL = 2005023;
		public static int IDS_EXTENDSCOPY_TXT_COMMONGLOBALLABEL = 2005024;
        public static int IDS_USEDEVICESAT = 2005025;
        public static int IDS_USEDEVICESAST = 2005026;
        /// <summary>
        /// 2006000 and 2007000 each form a single-field sub-range. No field in the file uses
        /// 2008000 or any value from 2007001 to 2008999.
        /// </summary>
        public static int IDS_NOPTMP_DLG_TITLE = 2006000;
        public static int IDS_MSG_ROLLBACK_EDITING_CIRCUIT = 2007000;
        /// <summary>
        /// The import/export output fields take 2009000–2009007, then 2009010–2009013. No field
        /// holds 2009008 or 2009009.
        /// </summary>
        public static int IDS_LADDER_IMPEXP_OUTPUT_INFO_LIST_INSTRUCTION = 2009000;
        public static int IDS_LADDER_IMPEXP_OUTPUT_INFO_LINE_NO = 2009001;
        public static int IDS_LADDER_IMPEXP_OUTPUT_TITLE_NO = 2009002;
        public static int IDS_LADDER_IMPEXP_OUTPUT_TITLE_RESULT = 2009003;
        public static int IDS_LADDER_IMPEXP_OUTPUT_TITLE_DATANAME = 2009004;
        public static int IDS_LADDER_IMPEXP_OUTPUT_TITLE_DATATYPE = 2009005;
        public static int IDS_LADDER_IMPEXP_OUTPUT_TITLE_DATA = 2009006;
        public static int IDS_LADDER_IMPEXP_OUTPUT_TITLE_LINENUMBER = 2009007;
        public static int IDS_LADDER_IMPEXP_OUTPUT_ERROR = 2009010;
        public static int IDS_LADDER_IMPEXP_OUTPUT_WARNING = 2009011;
        public static int IDS_LADDER_IMPEXP_OUTPUT_TITLE = 2009012;
        public static int IDS_LADDER_IMPEXP_OUTPUT_SUMMARY = 2009013;

        /// <summary>
        /// The IDS_ERRLIST_INFO_IMPEXP_ run covers 2010000–2010064, one field per number with none
        /// skipped. Its first value ends in 000, unlike most bands here, which start at 001.
        /// </summary>
        public static int IDS_ERRLIST_INFO_IMPEXP_PISTATEMENT_ERR_MIXED_ST_PI_NOTE = 2010000;
		public static int IDS_ERRLIST_INFO_IMPEXP_NOTE_IN_BOTH_INSTRUCTION_AND_NOTE = 2010001;
		public static int IDS_ERRLIST_INFO_IMPEXP_NOTE_ERR_MIXED_ST_PI_NOTE = 2010002;
		public static int IDS_ERRLIST_INFO_IMPEXP_PISTATEMENT_IN_BOTH_INSTRUCTION_AND_PI = 2010003;
		public static int IDS_ERRLIST_INFO_IMPEXP_STATEMENT_ERR_MIXED_ST_DEVICE = 2010004;
		public static int IDS_ERRLIST_INFO_IMPEXP_PISTATEMENT_ERR_MIXED_PI_DEVICE = 2010005;
		public static int IDS_ERRLIST_INFO_IMPEXP_NOTE_STATEMENT_ERR_MIXED_ST_PI_NOTE = 2010006;
		public static int IDS_ERRLIST_INFO_IMPEXP_NO_INSTRUCTION_IN_FRONT_OF_NOTE = 2010007;
		public static int IDS_ERRLIST_INFO_IMPEXP_NOTE_OVER = 2010008;
		public static int IDS_ERRLIST_INFO_IMPEXP_STATEMENT_OVER = 2010009;
		public static int IDS_ERRLIST_INFO_IMPEXP_NO_INSTRUCTION_IN_FRONT_OF_PISTATEMENT = 2010010;
		public static int IDS_ERRLIST_INFO_IMPEXP_NO_INSTRUCTION_IN_FRONT_OF_DEVICE = 2010011;
		public static int IDS_ERRLIST_INFO_IMPEXP_INVALID_INSTRUCTION_IN_FRONT_OF_DEVICE = 2010012;
		public static int IDS_ERRLIST_INFO_IMPEXP_INVALID_INSTRUCTION = 2010013;
		public static int IDS_ERRLIST_INFO_IMPEXP_DEVICE_ERR_SEVERAL_CAUSES = 2010014;
		public static int IDS_ERRLIST_INFO_IMPEXP_DEVICENO_OUT_OF_RANGE = 2010015;
		public static int IDS_ERRLIST_INFO_IMPEXP_INVALID_INSTRUCTION_OR_DEVICE = 2010016;
		public static int IDS_ERRLIST_INFO_IMPEXP_SEMICOLON_FIRST_STATEMENT_CHAR = 2010017;
		public static int IDS_ERRLIST_INFO_IMPEXP_PRGRAM_OVER = 2010018;
		public static int IDS_ERRLIST_INFO_IMPEXP_ERRCOUNT_OVER = 2010019;
		public static int IDS_ERRLIST_INFO_IMPEXP_INPUT_ERR_INSTRUCTION_SFC = 2010020;
		public static int IDS_ERRLIST_INFO_IMPEXP_INPUT_ERR_INSTRUCTION_CMD = 2010021;
		public static int IDS_ERRLIST_INFO_IMPEXP_WARNINGCOUNT_OVER = 2010022;
		public static int IDS_ERRLIST_INFO_IMPEXP_INVALID_INSTRUCTION_IN_FRONT_OF_NOTE = 2010023;
		public static int IDS_ERRLIST_INFO_IMPEXP_SECTION_STATEMENT_OVER = 2010024;
		public static int IDS_ERRLIST_INFO_IMPEXP_BLANK_SECTION_STATEMENT = 2010025;
		public static int IDS_ERRLIST_INFO_IMPEXP_NOTE_IN_BOTH_DEVICE_AND_NOTE = 2010026;
		public static int IDS_ERRLIST_INFO_IMPEXP_INVALID_CIRCUIT = 2010027;
		public static int IDS_ERRLIST_INFO_IMPEXP_INVALID_NUMBER_OF_ARGUMENTS = 2010028;
        public static int IDS_ERRLIST_INFO_IMPEXP_STATEMENT_ERR_SECTION_USED = 2010029;
        public static int IDS_ERRLIST_INFO_IMPEXP_DEVICE_SINGLE_TO_DOUBLE = 2010030;
        /// <summary>
        /// Two _GXW2 variants, at 2010031 and 2010032, follow the others in this run. Their
        /// unsuffixed names sit at 2010008 and 2010009, so an offset of 23 links each pair.
        /// </summary>
        public static int IDS_ERRLIST_INFO_IMPEXP_NOTE_OVER_GXW2 = 2010031;
        public static int IDS_ERRLIST_INFO_IMPEXP_STATEMENT_OVER_GXW2 = 2010032;
        public static int IDS_ERRLIST_INFO_IMPEXP_FBFUN_LABEL_USED = 2010033;
        public static int IDS_ERRLIST_INFO_IMPEXP_FUN_RETURNVALUE_INVALID = 2010034;
        public static int IDS_ERRLIST_INFO_IMPEXP_FBFUN_ENENO_INVALID = 2010035;
        public static int IDS_ERRLIST_INFO_IMPEXP_FBFUN_INVALID_BLOCK = 2010036;
        public static int IDS_ERRLIST_INFO_IMPEXP_FBFUN_STATEMENT_IN_BLOCK = 2010037;
        public static int IDS_ERRLIST_INFO_IMPEXP_FBFUN_PARAMTERCOUNT_OVER = 2010038;
        public static int IDS_ERRLIST_INFO_IMPEXP_FBFUN_INVALID_INSTRUCTION = 2010039;
        public static int IDS_ERRLIST_INFO_IMPEXP_FBFUN_INPUTPARAM_UNDEFINED_LABEL_MOVE = 2010040;
        public static int IDS_ERRLIST_INFO_IMPEXP_FBFUN_INPUTPARAM_UNDEFINED_LABEL_OUT = 2010041;
        public static int IDS_ERRLIST_INFO_IMPEXP_FBFUN_OUTPUTPARAM_UNDEFINED_LABEL_MOVE = 2010042;
        public static int IDS_ERRLIST_INFO_IMPEXP_FBFUN_OUTPUTPARAM_UNDEFINED_LABEL_LD = 2010043;
        public static int IDS_ERRLIST_INFO_IMPEXP_FBFUN_LABEL_DATATYPE_UNSUPPORT = 2010044;
        public static int IDS_ERRLIST_INFO_IMPEXP_FBFUN_SKIP = 2010045;
        public static int IDS_ERRLIST_INFO_IMPEXP_INLINEST_LENGTH_OVER = 2010046;
        public static int IDS_ERRLIST_INFO_IMPEXP_INLINEST_NO_DATA = 2010047;
        public static int IDS_ERRLIST_INFO_IMPEXP_INLINEST_NO_INSTRUCTION = 2010048;
        public static int IDS_ERRLIST_INFO_IMPEXP_INLINEST_TITLE_LENGTH_OVER = 2010049;
        public static int IDS_ERRLIST_INFO_IMPEXP_INLINEST_FORMAT = 2010050;
        public static int IDS_ERRLIST_INFO_IMPEXP_FUN_FBBLOCKSTART = 2010051;
        public static int IDS_ERRLIST_INFO_IMPEXP_FBFUN_NAME_GENERICFBFUN_SAMENAME_DIFFERENTPARAMETER = 2010052;
        public static int IDS_ERRLIST_INFO_IMPEXP_FBFUN_INVALID_INSTRUCTION_STB_MC_MCR = 2010053;
        public static int IDS_ERRLIST_INFO_IMPEXP_FBFUN_NOTE_IN_INPUTGRID = 2010054;
        public static int IDS_ERRLIST_INFO_IMPEXP_FBFUN_NAME_INVALIDCHAR = 2010055;
        public static int IDS_ERRLIST_INFO_IMPEXP_FBFUN_TRANSITIONZOOM = 2010056;
        public static int IDS_ERRLIST_INFO_IMPEXP_STATEMENT_SECTION_IN_ZOOM = 2010057;
        public static int IDS_ERRLIST_INFO_IMPEXP_FB_CIRCULAR_REFERENCE = 2010058;
        public static int IDS_ERRLIST_INFO_IMPEXP_FBFUN_PARAMTER_SORT = 2010059;
        public static int IDS_ERRLIST_INFO_IMPEXP_FBFUN_POINTER = 2010060;
        public static int IDS_ERRLIST_INFO_IMPEXP_FBFUN_INPUTGRID_LABEL_MULTI_USED = 2010061;
        public static int IDS_ERRLIST_INFO_IMPEXP_FBFUN_OUTPUTGRID_LABEL_MULTI_USED = 2010062;
        public static int IDS_ERRLIST_INFO_IMPEXP_INLINEST_NUMBER_USED = 2010063;
        public static int IDS_ERRLIST_INFO_IMPEXP_INLINEST_NUMBER_OVER = 2010064;

		/// <summary>
		/// The IST height dialog run is 2020000–2020009 with no number skipped. The image clip,
		/// column insert and delete, and FB generation runs that follow each hold two values:
		/// 2030000–2030001, 2040000–2040001 and 2060000–2060001.
		/// </summary>
		public static int IDS_ISTHEIGHT_DLG_TITLE = 2020000;
		public static int IDS_ISTHEIGHT_DLG_LBL_TEXT = 2020001;
		public static int IDS_ISTHEIGHT_DLG_TEXT_SUP = 2020002;
		public static int IDS_ISTHEIGHT_DLG_COMBO_TEXT = 2020003;
		public static int IDS_ISTHEIGHT_DLG_COMBOVALUE_SELECT = 2020004;
		public static int IDS_ISTHEIGHT_DLG_COMBOVALUE_CURRENTLD = 2020005;
		public static int IDS_ISTHEIGHT_DLG_COMBOVALUE_ALLLD = 2020006;
		public static int IDS_ISTHEIGHT_DLG_LBL_HELP = 2020007;
		public static int IDS_ISTHEIGHT_DLG_GROUP_TEXT = 2020008;
		public static int IDS_ISTHEIGHT_DLG_PROGRESS_MSG = 2020009;

		public static int IDS_IMAGECLIP_DLG_TITLE = 2030000;
		public static int IDS_IMAGECLIP_DLG_WAITMSG_LABEL = 2030001;

		public static int IDS_INSERT_COL_PROGRESS_MSG = 2040000;
		public static int IDS_DELETE_COL_PROGRESS_MSG = 2040001;

		/// <summary>
		/// The grid column-width run holds nine fields, 2050000–2050008, with no number skipped.
		/// </summary>
		public static int IDS_GRID_TOOLTIP_COLUMN_WIDTH = 2050000;
		public static int IDS_GRID_DLG_COLUMN_WIDTH_TITLE = 2050001;
		public static int IDS_GRID_DLG_COLUMN_WIDTH_EDIT = 2050002;
		public static int IDS_GRID_DLG_COLUMN_WIDTH_CAUTION = 2050003;
		public static int IDS_GRID_DLG_COLUMN_WIDTH_ERROR_OUTOFRANGE = 2050004;
		public static int IDS_GRID_DLG_COLUMN_WIDTH_DONT_SHOW_AGAIN = 2050005;
		public static int IDS_GRID_DLG_COLUMN_WIDTH_ERROR_OVER_SINGLE = 2050006;
		public static int IDS_GRID_DLG_COLUMN_WIDTH_ERROR_OVER_MULTI = 2050007;
		public static int IDS_GRID_DLG_COLUMN_WIDTH_ERROR_OVER_WINDOW = 2050008;

		public static int IDS_GENERATE_FB_PROGRAM_CHECK_PROGRESS_MSG = 2060000;
		public static int IDS_GENERATE_FB_PROGRAM_PASTE_PROGRESS_MSG = 2060001;

        /// <summary>
        /// This 2100000 sub-range is sparse: 2100005 stands alone, 2100128–2100135 come next, then
        /// 2100300–2100313. Nothing here holds the values between those groups.
        /// </summary>
        public static int IDS_TOOLHINT_DELIMIT = 2100005;
        public static int IDS_DATA_KIND_FILE_NAME = 2100128;
        public static int IDS_DATA_KIND_FILE_SYMBOL = 2100129;
        public static int IDS_DATA_KIND_POINTER_NAME = 2100130;
        public static int IDS_DATA_KIND_POINTER_SYMBOL = 2100131;
        public static int IDS_DATA_KIND_SETVAL_NAME = 2100132;
        public static int IDS_DATA_KIND_SETVAL_SYMBOL = 2100133;
        public static int IDS_TOOLTIP_NEXT = 2100134;
        public static int IDS_LABEL_PERIOD = 2100135;
        /// <summary>
        /// IDS_USEDEVICEJX through IDS_USEDEVICELC, at 2100300–2100306, form the third location of
        /// the IDS_USEDEVICE name family. They come straight before the combo mode fields at
        /// 2100307.
        /// </summary>
        public static int IDS_USEDEVICEJX = 2100300;
        public static int IDS_USEDEVICEJY = 2100301;
        public static int IDS_USEDEVICERD = 2100302;
		public static int IDS_USEDEVICELZ = 2100303;
		public static int IDS_USEDEVICELT = 2100304;
		public static int IDS_USEDEVICELST = 2100305;
		public static int IDS_USEDEVICELC = 2100306;
		/// <summary>
		/// The four combo mode fields take 2100307–2100310 in the same order as IDS_READ_MODE
		/// through IDS_MONITOR_WRITE_MODE. Those fields hold 100022, 100023, 100025 and 100026 and
		/// skip 100024, so no fixed offset links the two groups.
		/// </summary>
		public static int IDS_COMBO_READ_MODE = 2100307;
		public static int IDS_COMBO_WRITE_MODE = 2100308;
		public static int IDS_COMBO_MONITOR_READ_MODE = 2100309;
		public static int IDS_COMBO_MONITOR_WRITE_MODE = 2100310;
        public static int IDS_CHECK_INSTRUCTION_SHOW_MODE_SIMPLE = 2100311;
        public static int IDS_CHECK_INSTRUCTION_SHOW_MODE_TREE = 2100312;
        public static int IDS_CHECK_INSTRUCTION_SHOW_MODE_DETAIL = 2100313;

        /// <summary>
        /// IDS_FORM_BASE_BUTTON_SEARCH is 2200004, far from IDS_FORM_BASE_BUTTON_OK at 2000001 and
        /// the other FORM_BASE buttons at 2000002–2000003.
        /// </summary>
        public static int IDS_FORM_BASE_BUTTON_SEARCH = 2200004;
		public static int IDS_LADDEREDITOR_TITLE_MC_ON = 2200005;
		public static int IDS_LADDEREDITOR_TITLE_MC_OFF = 2200006;


		/// <summary>
		/// The 3000000 band holds 33 IDS_EDITOPERATION_ fields from 3000001 to 3000033, with none
		/// skipped.
		/// </summary>
		public static int IDS_EDITOPERATION_EDIT_CIRCUIT = 3000001;
		public static int IDS_EDITOPERATION_POINTER = 3000002;
		public static int IDS_EDITOPERATION_FB_CREATE = 3000003;
		public static int IDS_EDITOPERATION_FB_DUMMY_ARGUMENT_CREATE = 3000004;
		public static int IDS_EDITOPERATION_IST_CREATE = 3000005;
		public static int IDS_EDITOPERATION_DELETE = 3000006;
		public static int IDS_EDITOPERATION_INSERT_ROW = 3000007;
		public static int IDS_EDITOPERATION_DELETE_ROW = 3000008;
		public static int IDS_EDITOPERATION_INSERT_COL = 3000009;
		public static int IDS_EDITOPERATION_DELETE_COL = 3000010;
		public static int IDS_EDITOPERATION_EDIT_LINE = 3000011;
		public static int IDS_EDITOPERATION_CREATE_STATEMENT = 3000012;
		public static int IDS_EDITOPERATION_DELETE_STATEMENT = 3000013;
		public static int IDS_EDITOPERATION_CREATE_NOTE = 3000014;
		public static int IDS_EDITOPERATION_DELETE_NOTE = 3000015;
		public static int IDS_EDITOPERATION_LINE_CREATE_PISTATEMENT = 3000016;
		public static int IDS_EDITOPERATION_LINE_DELETE_PISTATEMENT = 3000017;
		public static int IDS_EDITOPERATION_CHANGE_STATEMENTTYPE = 3000018;
		public static int IDS_EDITOPERATION_CHANGE_NOTETYPE = 3000019;
		public static int IDS_EDITOPERATION_INSERT_NOP = 3000020;
		public static int IDS_EDITOPERATION_DELETE_NOP = 3000021;
		public static int IDS_EDITOPERATION_CHANGE_ABCONNECTION = 3000022;
		public static int IDS_EDITOPERATION_ARGUMENTELEMNT_EDIT = 3000023;
		public static int IDS_EDITOPERATION_FBDEFINE_CHANGE = 3000024;
		public static int IDS_EDITOPERATION_FBINSTANCE_CHANGE = 3000025;
		public static int IDS_EDITOPERATION_CREATE_WRAP_SYMBOL = 3000026;
		public static int IDS_EDITOPERATION_FUN_CREATE = 3000027;
		public static int IDS_EDITOPERATION_SEARCH_REPLACE = 3000028;
		public static int IDS_EDITOPERATION_NOPTEMPORARY = 3000029;
		public static int IDS_EDITOPERATION_NOPTEMPORARY_RESET = 3000030;
		public static int IDS_EDITOPERATION_NOPTEMPORARY_APPLY = 3000031;
        public static int IDS_EDITOPERATION_FBFUN_UPDATE = 3000032;
        public static int IDS_EDITOPERATION_GENERATE_FB = 3000033;

		// コンテキストメニュー用文字列ID
		public static int IDS_CONTEXTMENU_CUT = 4000001;
		/// <summary>
		/// The 4000000 band runs 4000001 through 4000128. IDS_CONTEXTMENU_DOCUMENT at 4000041 is
		/// followed by 4000050, so no field holds 4000042–4000049.
		/// </summary>
		public static int IDS_CONTEXTMENU_COPY = 4000002;
		public static int IDS_CONTEXTMENU_PASTE = 4000003;
		public static int IDS_CONTEXTMENU_EDIT = 4000004;
		public static int IDS_CONTEXTMENU_SHOW = 4000005;
		public static int IDS_CONTEXTMENU_INSERT_ROW = 4000006;
		public static int IDS_CONTEXTMENU_DELETE_ROW = 4000007;
		public static int IDS_CONTEXTMENU_INSERT_COL = 4000008;
		public static int IDS_CONTEXTMENU_DELETE_COL = 4000009;
		public static int IDS_CONTEXTMENU_EDIT_FBINSTANCE_NAME = 4000010;
		public static int IDS_CONTEXTMENU_EDIT_POUDATA = 4000011;
		public static int IDS_CONTEXTMENU_CHANGE_LABELDEVICE_DISP_TYPE = 4000012;
		public static int IDS_CONTEXTMENU_LABELDEVICE_DISP_TYPE_ONE_CELL = 4000013;
		public static int IDS_CONTEXTMENU_LABELDEVICE_DISP_TYPE_JOINT_CELL = 4000014;
		public static int IDS_CONTEXTMENU_LABELDEVICE_DISP_TYPE_CARRIAGE_RETURN = 4000015;
		public static int IDS_CONTEXTMENU_OPEN_LABEL_SETTING = 4000016;
		public static int IDS_CONTEXTMENU_OPEN_LABEL_SETTING_SPLIT = 4000017;
		public static int IDS_CONTEXTMENU_OPEN_FB_PROGRAM_BODY = 4000018;
		public static int IDS_CONTEXTMENU_OPEN_FB_PROGRAM_BODY_SPLIT = 4000019;
		public static int IDS_CONTEXTMENU_OUTLINE = 4000020;
		public static int IDS_CONTEXTMENU_OUTLINE_OPENCLOSE = 4000021;
		public static int IDS_CONTEXTMENU_ALL_OUTLINE_OPENCLOSE = 4000022;
		public static int IDS_CONTEXTMENU_SHOW_OUTLINE_COL = 4000023;
		public static int IDS_CONTEXTMENU_SET_GROUP = 4000024;
		public static int IDS_CONTEXTMENU_CANCEL_GROUP = 4000025;
		public static int IDS_CONTEXTMENU_UNDO = 4000026;
		public static int IDS_CONTEXTMENU_REDO = 4000027;
		public static int IDS_CONTEXTMENU_CHANGE_SHOW_DEVICECOMMENT = 4000028;
		public static int IDS_CONTEXTMENU_CHANGE_SHOW_NOTE = 4000029;
		public static int IDS_CONTEXTMENU_CHANGE_SHOW_STATEMENT = 4000030;
		public static int IDS_CONTEXTMENU_CHANGE_AB_COMMAND = 4000031;
		public static int IDS_CONTEXTMENU_CHANGE_PNF_COMMAND = 4000032;
		public static int IDS_CONTEXTMENU_CHANGE_STORAGE_TYPE = 4000033;
		public static int IDS_CONTEXTMENU_CHANGE_STATEMENT_SECTION = 4000034;
		public static int IDS_CONTEXTMENU_EDIT_STATEMENT = 4000035;
		public static int IDS_CONTEXTMENU_EDIT_NOTE = 4000036;
		public static int IDS_CONTEXTMENU_DELETE = 4000037;
		public static int IDS_CONTEXTMENU_EDIT_COMMENT = 4000038;
		public static int IDS_CONTEXTMENU_DELETE_COMMENT = 4000039;
		public static int IDS_CONTEXTMENU_CHANGE_VARPUBLIC = 4000040;
		public static int IDS_CONTEXTMENU_DOCUMENT = 4000041;
		/// <summary>
		/// IDS_CONTEXTMENU_EDIT_FB_PIN_ADD and _DELETE take 4000050 and 4000051. Their counterparts
		/// without CONTEXTMENU_ hold 100041 and 100042, and the menu forms hold 7000047 and
		/// 7000048.
		/// </summary>
		public static int IDS_CONTEXTMENU_EDIT_FB_PIN_ADD = 4000050;
		public static int IDS_CONTEXTMENU_EDIT_FB_PIN_DELETE = 4000051;
		public static int IDS_CONTEXTMENU_HEADER_OPEN = 4000052;
		public static int IDS_CONTEXTMENU_TILE_OPEN = 4000053;
		public static int IDS_CONTEXTMENU_PRGRAM_OPEN = 4000054;
		public static int IDS_CONTEXTMENU_LABEL_OPEN = 4000055;
		public static int IDS_CONTEXTMENU_SEARCH = 4000056;
		public static int IDS_CONTEXTMENU_SEARCH_DEV = 4000057;
		public static int IDS_CONTEXTMENU_SEARCH_INST = 4000058;
		public static int IDS_CONTEXTMENU_SEARCH_FINDREP_FINDCOIL = 4000059;
		public static int IDS_CONTEXTMENU_SEARCH_TEXT = 4000060;
		public static int IDS_CONTEXTMENU_SEARCH_JUMP = 4000061;
		public static int IDS_CONTEXTMENU_SEARCH_CREATECROSSREF = 4000062;
		public static int IDS_CONTEXTMENU_SEARCH_CREATEUSEDDEVLIST = 4000063;
		/// <summary>
		/// IDS_CONTEXTMENU_SEARCH_REGISTER_WATCH is 4000064, but WATCH1 to WATCH4 below are
		/// 4000075–4000078, an offset of 11. In the ONLINE_BATCHREGISTER_WATCH family further down,
		/// WATCH1 is just 1 above its base, 4000124 against 4000123. The numbered forms therefore
		/// cannot be derived the same way in both families.
		/// </summary>
		public static int IDS_CONTEXTMENU_SEARCH_REGISTER_WATCH = 4000064;
		public static int IDS_CONTEXTMENU_SEARCH_SEARCH_ALLDEV_REPLACE_SET = 4000065;
		public static int IDS_CONTEXTMENU_COMMNET = 4000066;
		public static int IDS_CONTEXTMENU_UNCOMMNET = 4000067;
		public static int IDS_CONTEXTMENU_REGIST_LABEL = 4000068;
		public static int IDS_CONTEXTMENU_DISP_TEMPLATE = 4000069;
		public static int IDS_CONTEXTMENU_MALETEMPTE_LEFT = 4000070;
		public static int IDS_CONTEXTMENU_MALETEMPTE_RIGHT = 4000071;
		public static int IDS_CONTEXTMENU_IST_SHOW = 4000072;
		public static int IDS_CONTEXTMENU_IST_OUTLINE = 4000073;
		public static int IDS_CONTEXTMENU_IST_CONVERT = 4000074;
		public static int IDS_CONTEXTMENU_SEARCH_REGISTER_WATCH1 = 4000075;
		public static int IDS_CONTEXTMENU_SEARCH_REGISTER_WATCH2 = 4000076;
		public static int IDS_CONTEXTMENU_SEARCH_REGISTER_WATCH3 = 4000077;
		public static int IDS_CONTEXTMENU_SEARCH_REGISTER_WATCH4 = 4000078;
		public static int IDS_CONTEXTMENU_ONLINE = 4000079;
		public static int IDS_CONTEXTMENU_MONITOR_STOP = 4000080;
		public static int IDS_CONTEXTMENU_DEBUG = 4000081;
		public static int IDS_CONTEXTMENU_MODIFY_VALUE = 4000082;
		public static int IDS_CONTEXTMENU_DISP_VALUE_DEC = 4000083;
		public static int IDS_CONTEXTMENU_DISP_VALUE_HEX = 4000084;
		public static int IDS_CONTEXTMENU_DISP_COMMAND_HELP = 4000085;
		public static int IDS_CONTEXTMENU_DISP_IST_INSERT = 4000086;
		public static int IDS_CONTEXTMENU_SEARCH_NEXT_CIRCUIT_BLOCK_JUMP = 4000087;
		public static int IDS_CONTEXTMENU_SEARCH_NEXT_PREVIOUS_BLOCK_JUMP = 4000088;
		public static int IDS_CONTEXTMENU_SEARCH_PROGRAM_JUMP = 4000089;
		public static int IDS_CONTEXTMENU_DISPLAY_DEVICE = 4000090;
		public static int IDS_CONTEXTMENU_FONT_SIZE = 4000091;
		public static int IDS_CONTEXTMENU_FONT_SIZE_TO_BIG = 4000092;
		public static int IDS_CONTEXTMENU_FONT_SIZE_TO_SMALL = 4000093;
		public static int IDS_CONTEXTMENU_EDIT_INC_PASTE = 4000094;
		public static int IDS_CONTEXTMENU_EDIT_INSERT_PASTE = 4000095;
		public static int IDS_CONTEXTMENU_EDIT_NOPTMP = 4000096;
		public static int IDS_CONTEXTMENU_EDIT_NOPTMP_EXEC = 4000097;
		public static int IDS_CONTEXTMENU_EDIT_NOPTMP_RESET = 4000098;
		public static int IDS_CONTEXTMENU_EDIT_NOPTMP_APPLY = 4000099;
		public static int IDS_CONTEXTMENU_EDIT_NOPTMP_STATE = 4000100;
		public static int IDS_CONTEXTMENU_IST_CONVERT_EXECUTE_ONLINE = 4000101;
        public static int IDS_CONTEXTMENU_DEBUG_FORCEDIO_ONOFF = 4000102;
        public static int IDS_CONTEXTMENU_EDIT_LADDER_IMPORT = 4000103;
        public static int IDS_CONTEXTMENU_EDIT_LADDER_EXPORT = 4000104;
        public static int IDS_CONTEXTMENU_OPEN_DEVICE_COMMENT = 4000105;
        public static int IDS_CONTEXTMENU_ONLINE_MON_DEVICEALL = 4000106;
		public static int IDS_CONTEXTMENU_DEBUG_CONDDEVICE_TEST_REGISTER  = 4000107;
		public static int IDS_CONTEXTMENU_DEBUG_CONDDEVICE_TEST_RELEASEALL = 4000108;
		public static int IDS_CONTEXTMENU_DEBUG_CONDDEVICE_TEST_CONFIRM   = 4000109;
		public static int IDS_CONTEXTMENU_FONT_SIZE_TO_AUTO = 4000110;
		public static int IDS_CONTEXTMENU_EDIT_UPDATEPOUDATA = 4000111;
		public static int IDS_CONTEXTMENU_REALTIMEMONITOR_TEXT = 4000112;
		public static int IDS_CONTEXTMENU_FBPROPERTY = 4000113;
		public static int IDS_CONTEXTMENU_FBPROPERTY_MANAGEMENT_ONLINE = 4000114;
		public static int IDS_CONTEXTMENU_FBPROPERTY_MANAGEMENT_OFFLINE = 4000115;
		public static int IDS_CONTEXTMENU_SEARCH_DATAFLOWANALYSIS = 4000116;
		public static int IDS_CONTEXTMENU_WAVEMONITOR_TEXT = 4000117;
		/// <summary>
		/// After IDS_CONTEXTMENU_WAVEMONITOR_TEXT at 4000117 the next value is 4000119. No field
		/// holds 4000118.
		/// </summary>
		public static int IDS_CONTEXTMENU_SEARCH_REGISTBOOKMARK = 4000119;
		public static int IDS_CONTEXTMENU_SEARCH_IST_REGISTBOOKMARK = 4000120;
		public static int IDS_CONTEXTMENU_EDIT_COLUMNWIDTH = 4000121;
        public static int IDS_CONTEXTMENU_OFFMONFIND_TEXT = 4000122;
		public static int IDS_CONTEXTMENU_ONLINE_BATCHREGISTER_WATCH  = 4000123;
		public static int IDS_CONTEXTMENU_ONLINE_BATCHREGISTER_WATCH1 = 4000124;
		public static int IDS_CONTEXTMENU_ONLINE_BATCHREGISTER_WATCH2 = 4000125;
		public static int IDS_CONTEXTMENU_ONLINE_BATCHREGISTER_WATCH3 = 4000126;
		public static int IDS_CONTEXTMENU_ONLINE_BATCHREGISTER_WATCH4 = 4000127;
        /// <summary>
        /// At 4000128 this is the highest value in the 4000000 band.
        /// </summary>
        public static int IDS_CONTEXTMENU_CHANGE_SHOW_ALLCOMMENT = 4000128;

		// ステータスバー用文字列ID
		public static int IDS_STATUS_BAR_INSERT_MODE = 5000001;
		/// <summary>
		/// The 5000000 band holds only 5000001–5000003.
		/// </summary>
		public static int IDS_STATUS_BAR_OVERWRITE_MODE = 5000002;
		public static int IDS_STATUS_BAR_STEP = 5000003;

		// 印刷用ヘッダ文字列ID
		public static int IDS_PRINT_IST_HEADER = 6000001;
		/// <summary>
		/// The 6000000 band holds 6000001–6000005 with none skipped. The following band starts at
		/// 7000001.
		/// </summary>
		public static int IDS_PRINT_FB_HEADER = 6000002;
		public static int IDS_PRINT_FUN_HEADER = 6000003;
		public static int IDS_PRINT_ZOOM_ACTION = 6000004;
		public static int IDS_PRINT_ZOOM_TRANSITION = 6000005;

		/// <summary>
		/// The 7000000 band runs 7000001–7000126 with only 7000092 skipped, then jumps to 7000145.
		/// No field holds 7000127–7000144.
		/// </summary>
		public static int IDS_MENU_EDIT_INC_PASTE = 7000001;
		public static int IDS_MENU_EDIT_INSERT_PASTE = 7000002;
		public static int IDS_MENU_EDIT_DELETE = 7000003;
		public static int IDS_MENU_EDIT_INSERT_LINE = 7000004;
		public static int IDS_MENU_EDIT_DELETE_LINE = 7000005;
		public static int IDS_MENU_EDIT_INSERT_COL = 7000006;
		public static int IDS_MENU_EDIT_DELETE_COL = 7000007;
		public static int IDS_MENU_EDIT_NOPBATINSERT = 7000008;
		public static int IDS_MENU_EDIT_NOPBATDELETE = 7000009;
		public static int IDS_MENU_EDIT_POPUP_EDITMODE = 7000010;
		public static int IDS_MENU_EDIT_READMODE = 7000011;
		public static int IDS_MENU_EDIT_WRITEMODE = 7000012;
		public static int IDS_MENU_EDIT_POPUP_CIRCUITSYMBOL = 7000013;
		/// <summary>
		/// The menu element fields do not keep a fixed offset from the IDS_ELEMENT_ fields, because
		/// ORCONTACT, ORCONTACTN and COIL are placed among them here. For example, 7000014 minus
		/// 100001 is 6900013 for CONTACT, but 7000020 minus 100006 is 6900014 for VERTLINE.
		/// </summary>
		public static int IDS_MENU_EDIT_ELEMENT_CONTACT = 7000014;
		public static int IDS_MENU_EDIT_ELEMENT_CONTACTN = 7000015;
		public static int IDS_MENU_EDIT_ELEMENT_ORCONTACT = 7000016;
		public static int IDS_MENU_EDIT_ELEMENT_ORCONTACTN = 7000017;
		public static int IDS_MENU_EDIT_ELEMENT_COIL = 7000018;
		public static int IDS_MENU_EDIT_ELEMENT_APPINST = 7000019;
		public static int IDS_MENU_EDIT_ELEMENT_VERTLINE = 7000020;
		public static int IDS_MENU_EDIT_ELEMENT_HORZLINE = 7000021;
		public static int IDS_MENU_EDIT_ELEMENT_DELVERTLINE = 7000022;
		public static int IDS_MENU_EDIT_ELEMENT_DELHORZLINE = 7000023;
		public static int IDS_MENU_EDIT_POPUP_PULSE_CONTACT_SYMBOL = 7000024;
		/// <summary>
		/// From the pulse entries onward the offset becomes steady. All eleven entries from
		/// RISEPULSE through OPERESFAILPULSE are their IDS_ELEMENT_ partners plus 6900015: 100010
		/// plus 6900015 gives 7000025, and 100020 plus 6900015 gives 7000035.
		/// </summary>
		public static int IDS_MENU_EDIT_ELEMENT_RISEPULSE = 7000025;
		public static int IDS_MENU_EDIT_ELEMENT_FAILPULSE = 7000026;
		public static int IDS_MENU_EDIT_ELEMENT_RISEPULSEBCH = 7000027;
		public static int IDS_MENU_EDIT_ELEMENT_FAILPULSEBCH = 7000028;
		public static int IDS_MENU_EDIT_ELEMENT_RISEPULSE_B = 7000029;
		public static int IDS_MENU_EDIT_ELEMENT_FAILPULSE_B = 7000030;
		public static int IDS_MENU_EDIT_ELEMENT_RISEPULSEBCH_B = 7000031;
		public static int IDS_MENU_EDIT_ELEMENT_FAILPULSEBCH_B = 7000032;
		public static int IDS_MENU_EDIT_ELEMENT_INVERTOPERES = 7000033;
		public static int IDS_MENU_EDIT_ELEMENT_OPERESRISEPLUSE = 7000034;
		public static int IDS_MENU_EDIT_ELEMENT_OPERESFAILPULSE = 7000035;
		public static int IDS_MENU_EDIT_INLINE_ST = 7000036;
		public static int IDS_MENU_EDIT_IST_BOX_INSERT_MAIN = 7000037;
		public static int IDS_MENU_EDIT_IST_DISP_TEMPLATE = 7000038;
		public static int IDS_MENU_EDIT_IST_MOVE_SELECTARG_L = 7000039;
		public static int IDS_MENU_EDIT_IST_MOVE_SELECTARG_R = 7000040;
		public static int IDS_MENU_EDIT_IST_REGISTER_LABEL = 7000041;
		public static int IDS_MENU_EDIT_IST_COMMENTOUT = 7000042;
		public static int IDS_MENU_EDIT_IST_UNCOMMENT = 7000043;
		public static int IDS_MENU_EDIT_FB_INSTANCENAME = 7000044;
		public static int IDS_MENU_EDIT_FB_DEFINE = 7000045;
		public static int IDS_MENU_EDIT_POPUP_INOUT = 7000046;
		public static int IDS_MENU_EDIT_FB_PIN_ADD = 7000047;
		public static int IDS_MENU_EDIT_FB_PIN_DELETE = 7000048;
		public static int IDS_MENU_EDIT_POPUP_CREATE_DOC = 7000049;
		public static int IDS_MENU_EDIT_DEVICE_COMMENT = 7000050;
		public static int IDS_MENU_EDIT_STATEMENT = 7000051;
		public static int IDS_MENU_EDIT_NOTE = 7000052;
		public static int IDS_MENU_EDIT_DELETE_COMMENT = 7000053;
		public static int IDS_MENU_EDIT_CHANGE_STATEMENT_SECTION = 7000054;
		public static int IDS_MENU_EDIT_POPUP_EASYEDIT = 7000055;
		public static int IDS_MENU_EDIT_MOVE_RIGHT_ALLEDIT = 7000056;
		public static int IDS_MENU_EDIT_MOVE_LEFT_ALLEDIT = 7000057;
		public static int IDS_MENU_EDIT_MOVE_HLINE_RIGHT = 7000058;
		public static int IDS_MENU_EDIT_MOVE_HLINE_LEFT = 7000059;
		public static int IDS_MENU_EDIT_MOVE_VLINE_DOWN = 7000060;
		public static int IDS_MENU_EDIT_MOVE_VLINE_UP = 7000061;
		public static int IDS_MENU_EDIT_REVERSAL_SYMBOL = 7000062;
		public static int IDS_MENU_EDIT_PLUS_CHANGE = 7000063;
		public static int IDS_MENU_EDIT_CHANGE_STATEMENT_NOTE = 7000064;
		public static int IDS_MENU_EDIT_SELECT_FOCUS_OF_COMMAND = 7000065;
		public static int IDS_MENU_VIEW_SHOW_COMMENT_MENU_ITEM = 7000066;
		public static int IDS_MENU_VIEW_SHOW_STATEMENT_MENU_ITEM = 7000067;
		public static int IDS_MENU_VIEW_SHOW_NOTE_MENU_ITEM = 7000068;
		public static int IDS_MENU_VIEW_SHOW_CURRENT_MONITOR_ROW = 7000069;
		public static int IDS_MENU_VIEW_DEVICE = 7000070;
		public static int IDS_MENU_VIEW_POPUP_DISP_FORMAT_DEVICE = 7000071;
		public static int IDS_MENU_VIEW_ONE_CELL = 7000072;
		public static int IDS_MENU_VIEW_DEVLBL_CRLF_FORMAT_MENU_ITEM = 7000073;
		public static int IDS_MENU_VIEW_POPUP_OUTLINE = 7000074;
		public static int IDS_MENU_VIEW_OUTLINE = 7000075;
		public static int IDS_MENU_VIEW_ALL_OUTLINE = 7000076;
		public static int IDS_MENU_VIEW_CHANGE_SHOW_OUTLINE = 7000077;
		public static int IDS_MENU_VIEW_DEVICE_DISP = 7000078;
		public static int IDS_MENU_VIEW_POPUP_CHARCTER_SIZE = 7000079;
		public static int IDS_MENU_VIEW_INC_FONT_SIZE = 7000080;
		public static int IDS_MENU_VIEW_DEC_FONT_SIZE = 7000081;
		public static int IDS_MENU_VIEW_OPEN_SELECTLABEL = 7000082;
		public static int IDS_MENU_VIEW_LABEL_WINDOW = 7000083;
		public static int IDS_MENU_VIEW_SPLIT_LABEL_WINDOW = 7000084;
		public static int IDS_MENU_VIEW_POPUP_OPEN_PROGRAM = 7000085;
		public static int IDS_MENU_VIEW_FB_PROGRAM_WINDOW = 7000086;
		public static int IDS_MENU_VIEW_SPLIT_FB_PROGRAM_WINDOW = 7000087;
		public static int IDS_MENU_VIEW_POPUP_OPEN_LABEL = 7000088;
		public static int IDS_MENU_VIEW_OVERLAP_LABEL_WINDOW = 7000089;
		public static int IDS_MENU_VIEW_TILE_VERT_LABEL_WINDOW = 7000090;
		public static int IDS_MENU_VIEW_OPERATION_HELP = 7000091;
		/// <summary>
		/// After IDS_MENU_VIEW_OPERATION_HELP at 7000091 the next value is 7000093. No field holds
		/// 7000092.
		/// </summary>
		public static int IDS_MENU_SEARCH_SHOW_ALL_STATEMENT = 7000093;
		public static int IDS_MENU_SEARCH_FINDREP_JUMP = 7000094;
		public static int IDS_MENU_SEARCH_BLOCK_NEXT_DOWN = 7000095;
		public static int IDS_MENU_SEARCH_BLOCK_NEXT_UP = 7000096;
		public static int IDS_MENU_EDIT_DOC_STEPTRANCOMNT = 7000097;
		public static int IDS_MENU_EDIT_NOPTMP = 7000098;
		public static int IDS_MENU_EDIT_NOPTMP_EXEC = 7000099;
		public static int IDS_MENU_EDIT_NOPTMP_RESET = 7000100;
		public static int IDS_MENU_EDIT_NOPTMP_APPLY = 7000101;
		/// <summary>
		/// IDS_MLD_SFC_ZOOM_BACK carries a different prefix but takes 7000102 in the middle of the
		/// IDS_MENU_EDIT_NOPTMP run. Any test by name prefix would not match it.
		/// </summary>
		public static int IDS_MLD_SFC_ZOOM_BACK = 7000102;
		public static int IDS_MENU_EDIT_NOPTMP_STATE = 7000103;
		public static int IDS_MENU_VIEW_DISPLAY_GRID = 7000104;
		public static int IDS_MENU_EDIT_ROLLBACK_EDITING_CIRCUIT = 7000105;
		public static int IDS_MENU_EDIT_TCEDIT = 7000106;
		public static int IDS_MENU_EDIT_LADDER_IMPORT = 7000107;
		public static int IDS_MENU_EDIT_LADDER_EXPORT = 7000108;
		public static int IDS_MENU_VIEW_POPUP_OPEN_DEVICECOMMENT = 7000109;
		public static int IDS_MENU_VIEW_DEVICECOMMENT_WINDOW = 7000110;
		public static int IDS_MENU_VIEW_SPLIT_DEVICECOMMENT_WINDOW = 7000111;
		public static int IDS_MENU_EDIT_EDIT_LABEL_ASSIGN_DEVICE  = 7000112;
		public static int IDS_MENU_EDIT_FONT_SIZE_TO_AUTO	   = 7000113;
		public static int IDS_MENU_ISTDISPROWSIZE_TEXT		   = 7000114;
		public static int IDS_MENU_EDIT_OPEN_READMODE		   = 7000115;
		public static int IDS_MENU_EDIT_OPEN_WRITEMODE		   = 7000116;
		public static int IDS_MENU_EDIT_ALL_READMODE			   = 7000117;
		public static int IDS_MENU_EDIT_ALL_WRITEMODE		   = 7000118;
		public static int IDS_MENU_EDIT_CHANGE_WRITE_MODE	   = 7000119;
		public static int IDS_MENU_EDIT_IMAGECLIP			   = 7000120;
		public static int IDS_MENU_EDIT_GENERATE_FB			   = 7000121;
		public static int IDS_MENU_SEARCH_INLINE_ST			   = 7000122;
		public static int IDS_MENU_SEARCH_IST_DISP_INCREMENTALSEARCH		  = 7000123;
		public static int IDS_MENU_SEARCH_IST_DISP_INCREMENTALSEARCH_DOWN = 7000124;
		public static int IDS_MENU_SEARCH_IST_DISP_INCREMENTALSEARCH_UP   = 7000125;
		public static int IDS_MENU_VIEW_SHOW_ALLCOMMENT_MENU_ITEM	   = 7000126;
		/// <summary>
		/// 7000145 stands apart from the rest of the 7000000 band, which stops at 7000126.
		/// </summary>
		public static int IDS_MENU_EDIT_FB_UPDATE = 7000145;

		/// <summary>
		/// The 8000000 band starts here. It skips 8000011, jumps from 8000018 to 8000100, skips
		/// 8000107, and jumps from 8000115 to 8000120. Its last value is 8000122.
		/// </summary>
		public static int IDS_LADDER_CSVFILE_HEADER_STEPNO = 8000001;
		public static int IDS_LADDER_CSVFILE_HEADER_LINESTATEMENT = 8000002;
		public static int IDS_LADDER_CSVFILE_HEADER_INSTRUCTION = 8000003;
		public static int IDS_LADDER_CSVFILE_HEADER_IODEVICE = 8000004;
		public static int IDS_LADDER_CSVFILE_HEADER_BLANKSPACE = 8000005;
		public static int IDS_LADDER_CSVFILE_HEADER_PISTATEMENT = 8000006;
		public static int IDS_LADDER_CSVFILE_HEADER_NODE = 8000007;
		public static int IDS_LADDER_CSVFILE_CSVEXPORT_TITLE = 8000008;
		public static int IDS_LADDER_CSVFILE_CSVFILTER = 8000009;
		public static int IDS_LADDER_CSVFILE_CUPSERIES_TITLE = 8000010;
		public static int IDS_LADDER_CSVFILE_CSVEXPORT_PROGRESS_NAME = 8000012;
		public static int IDS_LADDER_CSVFILE_CSVEXPORT_PROGRESS_CANCEL = 8000013;
		public static int IDS_LADDER_CSVFILE_CSVIMPORT_TITLE = 8000014;
		public static int IDS_LADDER_CSVFILE_CSVIMPORT_PROGRESS_NAME_FILEREADING = 8000015;
		public static int IDS_LADDER_CSVFILE_CSVIMPORT_PROGRESS_NAME_DATACHANGING = 8000016;
		public static int IDS_LADDER_CSVFILE_CSVIMPORT_PROGRESS_NAME_WINUPDATING = 8000017;
		public static int IDS_LADDER_CSVFILE_CSVEXPORT_PROGRESS_PREPARE = 8000018;
		/// <summary>
		/// IDS_LADDER_CSVFILE_HTMLFILTER opens the 8000100 group after the jump from 8000018.
		/// </summary>
		public static int IDS_LADDER_CSVFILE_HTMLFILTER = 8000100;
		public static int IDS_LADDER_CSVFILE_IMPORT_EXSETTING_MESSAGE = 8000101;
		public static int IDS_LADDER_CSVFILE_IMPORT_EXSETTING_GROUP_EXSETTING = 8000102;
		public static int IDS_LADDER_CSVFILE_IMPORT_EXSETTING_GROUP_CHANGEMETHOD = 8000103;
		public static int IDS_LADDER_CSVFILE_IMPORT_EXSETTING_COMBO_CHANGEMETHOD_COLLECTION = 8000104;
		public static int IDS_LADDER_CSVFILE_IMPORT_EXSETTING_GROUP_DESCRIPTION = 8000105;
		public static int IDS_LADDER_CSVFILE_IMPORT_EXSETTING_MESSAGE_DESCRIPTION = 8000106;
		public static int IDS_LADDER_CSVFILE_IMPORT_EXSETTING_BUTTON_YES = 8000108;
		public static int IDS_LADDER_CSVFILE_IMPORT_EXSETTING_BUTTON_NO = 8000109;
		public static int IDS_LADDER_CSVFILE_TEXTFILTER = 8000110;
		public static int IDS_LADDER_CSVFILE_ALLFILTER = 8000111;
		public static int IDS_LADDER_CSVFILE_CSVEXPORT_FILE_PROGRESS = 8000112;
		public static int IDS_LADDER_CSVFILE_CSVEXPORT_TYPE_PROGRESS = 8000113;
		public static int IDS_LADDER_CSVFILE_CSVEXPORT_LINE_PROGRESS = 8000114;
		public static int IDS_LADDER_CSVFILE_CSVEXPORT_FOLDERDIALOG_DESCRIPTION = 8000115;
		/// <summary>
		/// The two XML filter fields and the M2G message take 8000120–8000122, after a skip from
		/// 8000115.
		/// </summary>
		public static int IDS_LADDER_CSVFILE_XMLFILTER = 8000120;
		public static int IDS_LADDER_CSVFILE_ALLFILTER_XML = 8000121;
		public static int IDS_LADDER_CSVFILE_IMPORT_EXSETTING_MESSAGE_M2G = 8000122;
		/// <summary>
		/// The 9000000 band holds twelve fields, 9000001–9000012, with none skipped. At 9000012 the
		/// highest value in the file is far below int.MaxValue, 2147483647.
		/// </summary>
		public static int IDS_MONITOR_HTML_MULTI_EXPORT_ERROR_LADDER_PROGRAM_NOT_FOUND	= 9000001;
		public static int IDS_MONITOR_HTML_MULTI_EXPORT_ERROR_LADDER_PROGRAM_UNCOMPILED	= 9000002;
		public static int IDS_MONITOR_HTML_MULTI_EXPORT_ERROR_UNKNOWN					= 9000003;
		public static int IDS_MONITOR_HTML_MULTI_EXPORT_ERROR_PATH_OVER				= 9000004;
		public static int IDS_MONITOR_HTML_MULTI_EXPORT_FOLDERDIALOG_DESCRIPTION		= 9000005;
		public static int IDS_MONITOR_HTML_MULTI_EXPORT_MESSAGE_EXECUTE				= 9000006;
		public static int IDS_MONITOR_HTML_MULTI_EXPORT_MESSAGE_CANCEL					= 9000007;
		public static int IDS_MONITOR_HTML_MULTI_EXPORT_PROGRESS_TITLE					= 9000008;
		public static int IDS_MONITOR_HTML_MULTI_EXPORT_PROGRESS_TOTAL					= 9000009;
		public static int IDS_MONITOR_HTML_MULTI_EXPORT_PROGRESS_PRG					= 9000010;
		public static int IDS_MONITOR_HTML_MULTI_EXPORT_UNSUPPORT						= 9000011;
    public static int IDS_MONITOR_HTML_MULTI_EXPORT_UNSUPPORT_WEB	= 9000012;
}
}
