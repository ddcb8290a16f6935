/*
 * Gathers, in one internal class, the numbers this namespace's dialogs use to pick text from the
 * string table keyed by the GXW3StringID enumeration. It has no logic and no state. Every member
 * is a compile-time constant, so a caller reads a field and passes the value to whatever lookup
 * accepts it. The first ten members are typed int and copy the value of the GXW3StringID member
 * with the same name. All the others are typed GXW3StringID and are made by casting an integer
 * literal. Those are grouped into regions whose literals fall in the 2000000, 3100000, 3200000,
 * 4000000 and 5000000 ranges. Because each member is a const, its value is fixed when this
 * assembly is compiled and is copied into every expression that reads it.
 */
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL
{
    using Mileria.GXW3.Resource.StringTable.Managed;

    /// <summary>
    /// Holds only constants, so it is read through the type name, as in
    /// StringID.IDS_CONFIRM_OUTPUTDO, and no instance is needed for any lookup. Being internal,
    /// these names can be used only inside this assembly. Code elsewhere cannot name these members
    /// and has to use GXW3StringID directly or its own table. Two styles of member sit side by side
    /// here. The int aliases at the top copy a named enum member. The GXW3StringID members further
    /// down are built from bare numbers. They follow different rules when the enum changes, as the
    /// notes below explain.
    /// </summary>
    internal class StringID
    {
        /// <summary>
        /// Takes its value from the GXW3StringID member of the same name, so the number is written
        /// only once and follows the enum whenever this assembly is rebuilt. The cast to int
        /// changes the type, not the value. Code that works with int values can use the field as it
        /// is. Code that needs a GXW3StringID must cast it back:
        /// (GXW3StringID)StringID.IDS_COMMON_APPNAME compares equal to
        /// GXW3StringID.IDS_COMMON_APPNAME. The conversion is a constant expression, so it compiles
        /// only when the enum value fits in an int.
        /// </summary>
        public const int IDS_COMMON_APPNAME = (int)GXW3StringID.IDS_COMMON_APPNAME;
        /// <summary>
        /// Because these aliases refer to the enum member by name, renaming or removing that member
        /// in GXW3StringID makes this line fail to compile. The literal-based members further down
        /// get no such check. A build error here points straight at the entry that changed in the
        /// enum.
        /// </summary>
        public const int IDS_COMMEND_ERROR = (int)GXW3StringID.IDS_COMMEND_ERROR;
        /// <summary>
        /// The value is resolved when this file is compiled, not when the program runs. If
        /// GXW3StringID is renumbered and only the assembly that defines it is rebuilt, this field
        /// keeps the old number until this assembly is compiled again. The same holds for each int
        /// alias in this block.
        /// </summary>
        public const int IDS_UNTRACEABLE_UNIT_TYPE = (int)GXW3StringID.IDS_UNTRACEABLE_UNIT_TYPE;
        /// <summary>
        /// An int constant cannot be used where a GXW3StringID parameter is expected without an
        /// explicit cast. Mixing these aliases with the enum-typed members below therefore needs
        /// care at each call: the two groups are not interchangeable even when they reach the same
        /// table.
        /// </summary>
        public const int IDS_SIMULATION_ERROR = (int)GXW3StringID.IDS_SIMULATION_ERROR;
        /// <summary>
        /// Like its neighbours, it keeps the enum member's name exactly, with the same IDS_ prefix.
        /// A maintainer can search for one spelling and find both the enum entry and this alias.
        /// </summary>
        public const int IDS_VERSION_ERROR = (int)GXW3StringID.IDS_VERSION_ERROR;
        /// <summary>
        /// No range check is made here. Whatever number GXW3StringID assigns is copied as is, so
        /// any limit on valid identifiers is enforced only by the code that later looks the string
        /// up.
        /// </summary>
        public const int IDS_SCANNING_DYNAMIC_CHECK_FORBID = (int)GXW3StringID.IDS_SCANNING_DYNAMIC_CHECK_FORBID;
        /// <summary>
        /// Adding a new int alias follows the same form: declare it as int and assign the cast
        /// GXW3StringID member of the same name. The compiler then confirms that the enum entry
        /// exists and that its value fits in an int.
        /// </summary>
        public const int IDS_OPEN_MODE_NEED_CUSTOM_MODE = (int)GXW3StringID.IDS_OPEN_MODE_NEED_CUSTOM_MODE;
        /// <summary>
        /// Two constants in a C# class may share a value without any warning. If two enum members
        /// ever had equal numbers, the aliases would be equal too, and code that switches over
        /// these ints would hit a compile error for a duplicate case label.
        /// </summary>
        public const int IDS_OPEN_ERROR = (int)GXW3StringID.IDS_OPEN_ERROR;
        /// <summary>
        /// Reading this field costs nothing at run time, because the compiler puts the number
        /// straight into the calling code. No static initialiser runs, and no field is loaded.
        /// </summary>
        public const int IDS_CPU_STATUS_RUN = (int)GXW3StringID.IDS_CPU_STATUS_RUN;
        /// <summary>
        /// This is the last of the int-typed aliases. Every member after it is declared as
        /// GXW3StringID and is assigned a cast integer literal rather than a named enum member.
        /// </summary>
        public const int IDS_CONFIRM_OUTPUTDO = (int)GXW3StringID.IDS_CONFIRM_OUTPUTDO;
        #region UnitTraceDataManager_Controller.Proxy

        // トレース中にトレース開始しようとした場合の問い合わせメッセージ
        public const GXW3StringID IDS_INTELLITRACE_CONFIRM_NOSAVEDATA = (GXW3StringID)2000003;

        // トレース開始の問い合わせメッセージ
        public const GXW3StringID IDS_INTELLITRACE_CONFIRM_START_TRACE = (GXW3StringID)2000004;

        // トレース成功のメッセージ
        public const GXW3StringID IDS_INTELLITRACE_ON_TRACE_SUCCESS = (GXW3StringID)2000005;

        // トレース停止のメッセージ
        public const GXW3StringID IDS_INTELLITRACE_ON_TRACE_STOP = (GXW3StringID)2000006;

        // ファイル保存成功のメッセージ
        public const GXW3StringID IDS_INTELLITRACE_STR_SAVE_FILE_SUCCESS = (GXW3StringID)2000009;

        // ファイルオープン失敗メッセージ
        public const GXW3StringID IDS_INTELLITRACE_STR_ERR_OPEN_FILE = (GXW3StringID)2000010;

        // ファイル書き込み失敗メッセージ
        public const GXW3StringID IDS_INTELLITRACE_STR_ERR_WRITE_FILE = (GXW3StringID)2000011;

        // トレース失敗のエラーメッセージ
        public const GXW3StringID IDS_INTELLITRACE_ERR_TRACEABORT = (GXW3StringID)2000013;

        // トレースデータ失敗のエラーメッセージ
        public const GXW3StringID IDS_INTELLITRACE_ERR_INVALIDTRACEDATA = (GXW3StringID)2000014;

        // メモリ確保失敗のエラーメッセージ
        public const GXW3StringID IDS_INTELLITRACE_ERR_MEMORY_NEW = (GXW3StringID)2000015;

        #endregion

        #region UnitTraceData_Controller.Proxy

        /// <summary>
        /// タイトル文字列（速度）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_TITLE_VERTEX = (GXW3StringID)2000018;

        // トレース開始失敗のエラーメッセージ
        public const GXW3StringID IDS_INTELLITRACE_ERR_TRACESTART = (GXW3StringID)2000019;

        // INTELLITRACEファイルオープン失敗のエラーメッセージ
        public const GXW3StringID IDS_INTELLITRACE_ERR_NOT_WAVEFILE = (GXW3StringID)2000020;

        // IntelliTrace波形ファイルの拡張子文字列
        public const GXW3StringID IDS_INTELLITRACE_WAVE_TITLE = (GXW3StringID)2000021;

        // IntelliTrace軌跡ファイルの拡張子文字列
        public const GXW3StringID IDS_INTELLITRACE_LOCUS_TITLE = (GXW3StringID)2000022;

        /// <summary>
        /// タイトル文字列（P軸速度）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_TITLE_VERTEX_P = (GXW3StringID)2000025;

        /// <summary>
        /// タイトル文字列（軸名称）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_TITLE_AXIS = (GXW3StringID)2000026;

        /// <summary>
        /// タイトル文字列（A相速度）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_TITLE_VERTEX_A = (GXW3StringID)2000027;

        /// <summary>
        /// タイトル文字列（B相速度）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_TITLE_VERTEX_B = (GXW3StringID)2000028;

        /// <summary>
        /// タイトル文字列（AB相速度）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_TITLE_VERTEX_AB = (GXW3StringID)2000029;

        /// <summary>
        /// メッセージ（トレース時間入力空白）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_BLANK_TRACETIME = (GXW3StringID)2000030;

        /// <summary>
        /// メッセージ（日時入力空白）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_BLANK_DATETIME = (GXW3StringID)2000031;

        /// <summary>
        /// 開始条件（なし）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_STARTCONDNONE = (GXW3StringID)2000032;

        /// <summary>
        /// 開始条件（重みなし）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_STARTCONDBUSY = (GXW3StringID)2000033;

        /// <summary>
        /// 停止条件（なし）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_STOPCONDBUFF = (GXW3StringID)2000034;

        /// <summary>
        /// 停止条件（満杯まで重み付、重みなし）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_STOPCONDENDLESS = (GXW3StringID)2000035;

        /// <summary>
        /// 停止条件（エラー発生）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_STOPCONDERR = (GXW3StringID)2000036;

        /// <summary>
        /// 停止条件（停止命令受付）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_STOPCONDPOINT = (GXW3StringID)2000037;

        /// <summary>
        /// 波形（障害解析）設定条件
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_WAVECOND_FORMAT = (GXW3StringID)2000038;

        /// <summary>
        /// 軌跡設定条件
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_LOCUSCOND_FORMAT = (GXW3StringID)2000039;

        /// <summary>
        /// 軸指定なし時のメッセージ
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_NONEAXISCOND = (GXW3StringID)2000040;

        /// <summary>
        /// グループBOX名（機械運転条件）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_CONDDISTANCE_TITLE = (GXW3StringID)2000041;

        /// <summary>
        /// グループBOX名（設定開始条件）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_CONDSTART_TITLE = (GXW3StringID)2000042;


        // グループBOX名（トレース停止条件）
        public const GXW3StringID IDS_INTELLITRACE_CONDSTOP_TITLE = (GXW3StringID)2000043;

        // グループBOX名（機械運転条件）
        public const GXW3StringID IDS_INTELLITRACE_CONDPOINT_TITLE = (GXW3StringID)2000044;

        // 説明（開始条件（なし））
        public const GXW3StringID IDS_INTELLITRACE_STARTCONDNONE_EXP = (GXW3StringID)2000045;

        // 説明（開始条件（渋滞まで重み付、重みなし））
        public const GXW3StringID IDS_INTELLITRACE_STARTCONDBUSY_EXP = (GXW3StringID)2000046;

        // 説明（停止条件（なし））
        public const GXW3StringID IDS_INTELLITRACE_STOPCONDBUFF_EXP = (GXW3StringID)2000047;

        // 説明（停止条件（満杯まで重み付、重みなし））
        public const GXW3StringID IDS_INTELLITRACE_STOPCONDENDLESS_EXP = (GXW3StringID)2000048;

        // 説明（停止条件（エラー発生））
        public const GXW3StringID IDS_INTELLITRACE_STOPCONDERR_EXP = (GXW3StringID)2000049;

        // 説明（停止条件（停止命令受付））
        public const GXW3StringID IDS_INTELLITRACE_STOPCONDPOINT_EXP = (GXW3StringID)2000050;

        // ヒント（機械運転条件）
        public const GXW3StringID IDS_INTELLITRACE_HINT_CONDDISTANCE = (GXW3StringID)2000051;

        // ヒント（機械運転条件）
        public const GXW3StringID IDS_INTELLITRACE_HINT_CONDDISTANCE_L = (GXW3StringID)2000052;

        // ヒント（設定開始条件）
        public const GXW3StringID IDS_INTELLITRACE_HINT_CONDSTART = (GXW3StringID)2000053;

        // ヒント（トレース停止条件）
        public const GXW3StringID IDS_INTELLITRACE_HINT_CONDSTOP = (GXW3StringID)2000054;

        // ヒント（PIAD取得）
        public const GXW3StringID IDS_INTELLITRACE_HINT_CONDPOINT = (GXW3StringID)2000055;

        // ヒント（PIAD取得）
        public const GXW3StringID IDS_INTELLITRACE_HINT_CONDPOINT_L = (GXW3StringID)2000056;

        // ヒント（波形解析対象）
        public const GXW3StringID IDS_INTELLITRACE_HINT_CONDAXIS_WAV1 = (GXW3StringID)2000058;

        // ヒント（波形解析対象）
        public const GXW3StringID IDS_INTELLITRACE_HINT_CONDAXIS_WAV2 = (GXW3StringID)2000059;

        // ヒント（波形解析対象）
        public const GXW3StringID IDS_INTELLITRACE_HINT_CONDAXIS_WAV4 = (GXW3StringID)2000060;

        // ヒント（軌跡解析対象）
        public const GXW3StringID IDS_INTELLITRACE_HINT_CONDAXIS_LOC2 = (GXW3StringID)2000061;

        // ヒント（軌跡解析対象）
        public const GXW3StringID IDS_INTELLITRACE_HINT_CONDAXIS_LOC4 = (GXW3StringID)2000062;

        // 縮尺のエラーメッセージ
        public const GXW3StringID IDS_INTELLITRACE_ERR_CMBSCALE = (GXW3StringID)2000063;


        // タイトル文字列（軌跡）
        public const GXW3StringID IDS_INTELLITRACE_TITLE_LOCUS = (GXW3StringID)2000064;

        // データ取得中メッセージ
        public const GXW3StringID IDS_INTELLITRACE_GET_DATA = (GXW3StringID)2000065;

        // 軌跡のファイルオープン失敗のエラーメッセージ
        public const GXW3StringID IDS_INTELLITRACE_ERR_NOT_LOCUSFILE = (GXW3StringID)2000066;

        /// <summary>
        /// トレースファイルに対し、wavファイルの選択が行われた際に出力する下記エラーメッセージ
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_ERR_NOT_LINEFILE = (GXW3StringID)2000067;
        
        /// <summary>
        /// タブタイトル（Ｔ行）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_LOCUS_TITLE_T = (GXW3StringID)2000068;

        /// <summary>
        /// トレース終了できなかった場合のメッセージ
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_ERR_CLOSE_TRACING = (GXW3StringID)2000069;

        /// <summary>
        /// データ取得中に終了した場合のメッセージ
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_ERR_CLOSE_GETTING = (GXW3StringID)2000070;

        /// <summary>
        /// 波形解析ワークエリア名のタイトル文字列
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_CURSOR_ABCD = (GXW3StringID)2000071;

        /// <summary>
        /// 波形解析ワークエリア、運転データ波形領域のタイトル文字列
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_MAXMIN_ABCD = (GXW3StringID)2000072;

        /// <summary>
        /// タイトル文字列（C相速度）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_TITLE_VERTEX_C = (GXW3StringID)2000073;

        /// <summary>
        /// タイトル文字列（D相速度）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_TITLE_VERTEX_D = (GXW3StringID)2000074;
        
        /// <summary>
        /// タイトル文字列（CD相速度）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_TITLE_VERTEX_CD = (GXW3StringID)2000075;

        /// <summary>
        /// タイトル文字列（軸Ｘ速度）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_TITLE_AXISX = (GXW3StringID)2000076;

        /// <summary>
        /// タイトル文字列（軸Ｙ速度）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_TITLE_AXISY = (GXW3StringID)2000077;

        /// <summary>
        /// グラフのタイトル文字列（最大値の表記）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_TITLE_MAXVALUE = (GXW3StringID)2000078;

        /// <summary>
        /// 未設定条件
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_NOSETCOND = (GXW3StringID)2000079;

        /// <summary>
        /// グラフのタイトル文字列（最小値の表記）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_TITLE_MINVALUE = (GXW3StringID)2000082;

        /// <summary>
        /// 形式名作成初期値
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_UNITNAME_DEFAULT = (GXW3StringID)2000083;

        /// <summary>
        /// シミュレーション中メッセージ
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_ERR_SIMULATION = (GXW3StringID)2000087;

        /// <summary>
        /// 表示可能値外の場合のエラーメッセージ
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_ERR_INVALIDVALUE = (GXW3StringID)2000088;

        /// <summary>
        /// 軌跡ファイル選択ダイアログのタイトル文字列
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_OPEN_LOCUS = (GXW3StringID)2000089;

        /// <summary>
        /// 波形ファイルオープン時のダイアログのタイトル文字列
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_OPEN_WAVE = (GXW3StringID)2000090;

        /// <summary>
        /// 波形の表示中にファイルの保存を行った際に表示するファイル選択ダイアログのタイトル
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_SAVE_WAVE = (GXW3StringID)2000092;

        /// <summary>
        /// 軌跡の表示中にファイルの保存を行った際に表示するファイル選択ダイアログのタイトル
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_SAVE_LOCUS = (GXW3StringID)2000094;

        /// <summary>
        /// 形式名取得エラー
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_ERR_UNIT_IDENTITY = (GXW3StringID)2000106;

        /// <summary>
        /// 取得間隔の単位
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_INTERVAL_UNIT = (GXW3StringID)2000109;

        /// <summary>
        /// 取得間隔の単位
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_INTERVAL_UNIT_L = (GXW3StringID)2000110;

        /// <summary>
        /// CPU開始時のエラーメッセージ
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_ERR_CPU_START = (GXW3StringID)2000114;

        /// <summary>
        /// CPU停止時のエラーメッセージ
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_ERR_CPU_STOP = (GXW3StringID)2000115;

        /// <summary>
        /// クリップボードエラー
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_ERR_GETCLIPBOARD = (GXW3StringID)2000117;

        /// <summary>
        /// 条件ファイルを書き込まなかった。
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_ON_TRACE_WRITE_COND = (GXW3StringID)2000118;

        /// <summary>
        /// ウィンドウタイトル文字列（波形の条件設定）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_TITLE_WAVE_CONDITION = (GXW3StringID)2000119;

        /// <summary>
        /// ウィンドウタイトル文字列（波形の軌跡設定）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_TITLE_LOCUS_CONDITION = (GXW3StringID)2000120;

        /// <summary>
        /// 表示時間（現在時間）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_DISP_NOW = (GXW3StringID)2000124;

        /// <summary>
        /// 表示時間（○○時点のデータ
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_DISP_OLDDATA = (GXW3StringID)2000125;

        /// <summary>
        /// 波形グラフの横軸ラベル文字列
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_AXIS_LAVEL_WAVE_H = (GXW3StringID)2000126;

        /// <summary>
        /// 波形グラフの縦軸ラベル文字列
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_AXIS_LAVEL_WAVE_V = (GXW3StringID)2000127;

        /// <summary>
        /// トレース表示のエラーメッセージ
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_ERR_TRACE_DISP = (GXW3StringID)2000132;

        /// <summary>
        /// 単位算出エラー
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_ERR_TRACESTART_UNITUNMATCH = (GXW3StringID)2000133;

        /// <summary>
        /// グラフの横軸ラベル文字列（mm）
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_AXIS_LAVEL_LOCUS = (GXW3StringID)2000134;

        /// <summary>
        /// 波形解析ワークエリア、運転データ波形領域のウィンドウタイトル文字列
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_MAXMIN_TRACE = (GXW3StringID)2000135;

        /// <summary>
        /// 波形解析ワークエリア、運転データ波形領域のウィンドウタイトル文字列
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_CURSOR_AB = (GXW3StringID)2000136;
              
        /// <summary>
        /// These four identifiers carry no description, unlike most of their neighbours. Their
        /// values run without a gap from 2000191 to 2000194. Casting a literal to an enum compiles
        /// whether or not GXW3StringID defines a member with that number. Nothing here therefore
        /// proves that 2000191 names a real table entry. A mistyped number yields a lookup for some
        /// other or absent string instead of a build error. The constant cast does require the
        /// enum's underlying type to hold the value, so an enum too narrow for 2000191 would fail
        /// to compile.
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_TITLE_WIDTH_WAVE_AXIS = (GXW3StringID)2000191;
        /// <summary>
        /// Its name differs from the member above only in LOCUS versus WAVE, and it takes the next
        /// number, 2000192. Keeping such pairs adjacent makes a shift in one of them easy to spot
        /// when the table is renumbered.
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_TITLE_WIDTH_LOCUS_AXIS = (GXW3StringID)2000192;
        /// <summary>
        /// Its value is 2000193. As with every literal-based member, changing the number here
        /// changes which table entry is fetched everywhere this constant is read, once those places
        /// are recompiled. The enum itself is not consulted.
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_AXISNO_MIDNUM = (GXW3StringID)2000193;
        /// <summary>
        /// This is the last of the undocumented run, at 2000194. The next constant in the region
        /// jumps to 2000196, so no member of this class uses 2000195. When adding an entry, choose
        /// a number not already taken in this class. Duplicate values compile silently and would
        /// make two names fetch the same text, for example two labels showing the same wording.
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_AXISLABEL_WIDTHH_TEXT = (GXW3StringID)2000194;
        /// <summary>
        /// 面番・号機／年月日形式フォーマット
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_DATETIME_FORMAT = (GXW3StringID)2000196;
                   
        #endregion
        
        #region UnitToolCmnOpeStr_Resource

        /// <summary>
        /// グループ名
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_GROUP_TITLE01 = (GXW3StringID) 3100013;

        /// <summary>
        /// 対象形式名
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_TARGET_UNIT_TYPE_NAME = (GXW3StringID) 3100032;

        /// <summary>
        /// 形式選択ボタンのラベル
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_BUTTON_UNIT_SELECT = (GXW3StringID)3100034;

        /// <summary>
        /// 条件設定ボタンのラベル
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_BUTTON_COND_SETTING = (GXW3StringID)3100035;

        /// <summary>
        /// グループ名
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_GROUP_TITLE02 = (GXW3StringID) 3100036;

        /// <summary>
        /// トレース時間＜時間間隔＞
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_TRACE_COND_INTERVAL = (GXW3StringID) 3100037;



        /// <summary>
        /// トレース開始ボタンのラベル
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_BUTTON_TRACE_START = (GXW3StringID) 3100045;

        /// <summary>
        /// トレースの停止
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_TRACE_STOP = (GXW3StringID) 3100046;

        /// <summary>
        /// トレース結果表示ボタンのラベル
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_BUTTON_SHOW_TRACE_RESULT = (GXW3StringID) 3100047;

        /// <summary>
        /// グループ名
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_GROUP_TITLE03 = (GXW3StringID) 3100048;

        /// <summary>
        /// 形式名
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_UNIT_TYPE_NAME = (GXW3StringID) 3100049;

        /// <summary>
        /// 計測日時
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_MEASUREMENT_TIME = (GXW3StringID) 3100051;

        /// <summary>
        /// 面番・号機抽出ボタンのラベル
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_DATETIME_EXTRACTION = (GXW3StringID) 3100053;

        /// <summary>
        /// 標準表示
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_DISP_SCALE = (GXW3StringID) 3100055;

        /// <summary>
        /// 同一縮尺
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_RADIO_SAME_SCALE = (GXW3StringID) 3100056;

        /// <summary>
        /// 軸毎縮尺
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_RADIO_EACH_AXIS_SCALED = (GXW3StringID) 3100057;

        /// <summary>
        /// 表示倍率
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_DISPLAY_MAGNIFICATION = (GXW3StringID) 3100058;

        /// <summary>
        /// 100%表示ボタンのラベル
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_BUTTON_100PERCENT = (GXW3StringID) 3100059;

        /// <summary>
        /// 縦軸のテキストボックスタイトル
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_VERTICAL_TITLE = (GXW3StringID) 3100060;

        /// <summary>
        /// %(Character)
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_CHAR_PERCENT = (GXW3StringID) 3100061;

        /// <summary>
        /// 横軸のテキストボックスタイトル
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_HORIZONTAL_TITLE = (GXW3StringID) 3100062;

        /// <summary>
        /// グラフ
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_GRAPH_TITLE = (GXW3StringID) 3100064;

        /// <summary>
        /// A位置/時間
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_POSITION_TIME_A = (GXW3StringID) 3100066;

        /// <summary>
        /// 0000.00   mS
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_BLANK_TRACETIME2 = (GXW3StringID) 3100067;

        /// <summary>
        /// B位置/時間
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_POSITION_TIME_B = (GXW3StringID) 3100068;

        /// <summary>
        /// ファイルを開くボタンのテキスト
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_BUTTON_FILE_OPEN = (GXW3StringID) 3100070;

        /// <summary>
        /// ファイル保存ボタンのテキスト
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_BUTTON_FILE_SAVE = (GXW3StringID) 3100071;

        /// <summary>
        /// 閉じるボタンのラベル
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_BUTTON_CLOSE = (GXW3StringID) 3100072;

        /// <summary>
        /// ＡＢ位置/時間
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_POSITION_TIME_A_B = (GXW3StringID)3100073;

        #endregion

        #region UnitToolControlStringTable    

        /// <summary>
        /// OKボタンのテキスト
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_BUTTON_OK = (GXW3StringID)3200002;

        /// <summary>
        /// キャンセルボタンのテキスト
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_BUTTON_CANCEL = (GXW3StringID)3200003;

            /// <summary>
        /// 波形（障害解析）で設定した条件グループのタイトル文字列
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_GROUP_EXPRESSION = (GXW3StringID)3200004;
        #endregion

        #region IUCommonOperationStr_Resource
        /// <summary>
        /// CNT_CHGオプションのメッセージ 1件目
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_MENU01_STR001 = (GXW3StringID)4000001;
        /// <summary>
        /// CNT_CHGオプションのメッセージ 2件目
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_MENU01_STR002 = (GXW3StringID)4000002;
        /// <summary>
        /// CNT_CHGオプションのメッセージ 3件目
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_MENU01_STR003 = (GXW3StringID)4000003;
        /// <summary>
        /// CNT_CHGオプションのメッセージ 4件目
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_MENU01_STR004 = (GXW3StringID)4000004;
        #endregion

        #region GenericStringID
        /// <summary>
        /// GenericResource.dlf indicating to change the value of the resolution to 100%
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_DLG_ERR_AUTO_CHANGE_100_RATE = (GXW3StringID)5000001;

        /// <summary>
        /// GenericResource.dlf indicating not to show simulation
        /// </summary>
        public const GXW3StringID IDS_INTELLITRACE_DLG_ERR_CANT_SHOW_SIMULATION = (GXW3StringID)5000002;
        #endregion
    }
}
