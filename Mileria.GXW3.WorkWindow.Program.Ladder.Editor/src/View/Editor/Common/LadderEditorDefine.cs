/*
 * Holds the ladder editor's shared numeric settings, enumerations and a small monitor-value
 * record. The settings are grid column and row indices and offsets, guide-line and icon sizes,
 * row-height bounds, image-clip size and row limits, and tooltip timings. The enums number
 * context-menu commands, edit modes, selected circuit element kinds and result codes. There is no
 * behaviour, so no call order applies. What matters is that every number is fixed here and
 * compared elsewhere, so changing a value or an enum member's position changes how stored or cast
 * integers are read.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common
{
    /// <summary>
    /// A static class of static readonly ints and nested enums with no methods or state changing
    /// after type initialization. Several unrelated constants share the value -1
    /// (Edit_Mode_Column_Cell_Row, Undefined_step, CELL_NONE) or the same column index, so a bare
    /// number cannot tell which meaning applies. Always compare against the named constant.
    /// </summary>
    public static class LadderEditorDefine
    {
        #region define constant

        //ガイドライン幅の読取りカラム調整値
        internal static readonly int COL_OFFSET = 1;
        //ガイドライン高さの読取りカラム調整値
        internal static readonly int ROW_OFFSET = 1;

        // カラム調整値
        //しおり列
        internal static readonly int COL_BOOKMARK_CELL = 1;
        //アウトライン列
        internal static readonly int COL_OUTLINE_CELL = 2;
        //ポインタ列
        internal static readonly int COL_POINTER_CELL = 3;
        //ステップ番号列
        internal static readonly int Col_StepNum_Cell = 4;
        //右母線列
        internal static readonly int COL_BUS_LINE_RIGHT = 5;
        //ステートメント列(表示/グリッド)
        internal static readonly int COL_POINTER_STATEMENT_CELL = 3;
        /// <summary>
        /// The grid-side index is one less than the display-side COL_POINTER_STATEMENT_CELL (3
        /// versus 2), the same step of 1 as COL_OFFSET. Note that the display value 3 also equals
        /// COL_POINTER_CELL, so the two columns share an index.
        /// </summary>
        internal static readonly int COL_GRID_POINTER_STATEMENT_CELL = 2;
        //PIステートメント列(表示/グリッド)
        internal static readonly int COL_PISTATEMENTCELL = 5;
        /// <summary>
        /// Same display-to-grid relation as the pointer statement pair: 5 on screen becomes 4 in
        /// the grid. The display value 5 is also COL_BUS_LINE_RIGHT's index.
        /// </summary>
        internal static readonly int COL_GRID_PISTATEMENTCELL = 4;
        //編集モード列のセル行: タイトル行(0)の一つ上
        internal static readonly int Edit_Mode_Column_Cell_Row = -1;

        /// <summary>
        /// Column 0 is the header column, so real content columns in the list above start at 1
        /// (COL_BOOKMARK_CELL).
        /// </summary>
        internal static readonly int COL_HEDDER_CELL = 0;
        /// <summary>
        /// Row 0 is the title row. Edit_Mode_Column_Cell_Row at -1 is defined relative to it, one
        /// row above.
        /// </summary>
        internal static readonly int ROW_HEDDER_CELL = 0;
        /// <summary>
        /// -1 as a step number means no step is assigned. It is numerically equal to CELL_NONE and
        /// Edit_Mode_Column_Cell_Row, so keep the names distinct in comparisons.
        /// </summary>
        internal static readonly int Undefined_step = -1;
        #region ガイドライン描画用定義
        //ガイド線幅
        internal static readonly int ICON_WIDTH = 7;
        /// <summary>
        /// Each of these three sizes is 1. Together with ICON_WIDTH of 7 they describe the
        /// guide-line icon and its frame.
        /// </summary>
        internal static readonly int ICON_FRAME_WIDTH = 1;
        internal static readonly int ICON_ADJUST = 1;
        internal static readonly int GUIDE_LINE_WIDTH = 1;

        /// <summary>
        /// The blue icon has its own size, 15 high by 10 wide, separate from ICON_WIDTH.
        /// </summary>
        internal static readonly int BLUE_ICON_HEIGHT = 15;
        internal static readonly int BLUE_ICON_WIDTH = 10;

        //自動スクロールの高さ
        internal static readonly int AUTO_SCROLL_HEIGHT = 10;

        //マウスが位置しないセルを指す値
        internal static readonly int CELL_NONE = -1;
        #endregion

        //コンボボックスの日本語と英語を切り替える値
        internal static readonly int Mode_Selection_Combo_Left = 0;//Language.Japanese
        /// <summary>
        /// The name is used as it stands. Its value 4 is paired with Mode_Selection_Combo_Left at
        /// 0, and the trailing comments link them to the English and Japanese selections
        /// respectively.
        /// </summary>
        internal static readonly int Mede_Selection_Combo_Right = 4;//Language.English

        //デフォルト行高
        internal static readonly int DefaultIstRowHeight = 200;
        //最小行高
        internal static readonly int MinIstRowHeight = 100;

        //画像クリップ時のイメージバイナリデータサイズ閾値(15MB)
        internal static readonly int ImageClipMaxDataSize = 15 * 1024 * 1024;
        //画像クリップ時のイメージバイナリデータサイズ閾値(14MB)
        internal static readonly int ImageClipMaxDataSize_ForMsg = 14 * 1024 * 1024;
        //画像クリップ時の最大行数
        internal static readonly int ImageClipMaxRowCount = 80;

        /// <summary>箇条書きの左端・右端にとるマージンのピクセル単位のサイズ</summary>
        internal static readonly int SIDE_MARGIN_SIZE_IN_CELL = 5;
        /// <summary>箇条書きの割付デフォルトサイズ</summary>
        internal static readonly int MinWidthDataName = 60;

        //ダブルクリック有効最大回数
        internal static readonly int DoubleClickNum = 2;
        //ポインタ列関連メンバ
        //ツールチップを再表示する時間間隔
        internal static readonly int ColumnTooltipReshowDelay = 600;
        //ツールチップを表示し続ける時間
        internal static readonly int ColumnTooltipDuration = 5000;
        #endregion

        /// <summary>
        /// 5 * 1024 evaluates to 5120. The unit is not stated at this definition.
        /// </summary>
        internal static readonly int CopyLimitForGenerateFB = 5 * 1024;

        #region Common column define
        /// <summary>
        /// 現在編集されているエディタに対するコンテキストメニューの種別を
        /// 規定した列挙型です。
        /// </summary>
        public enum Cotext_Menu_Type
        {
            /// <summary>
            /// Every member carries an explicit value, running 0 through 37 without gaps. Numeric
            /// casts therefore stay stable if lines are reordered. C# accepts duplicate enum values
            /// silently, so a new member must take an unused number by hand.
            /// </summary>
            Copy = 0,
            Paste = 1,
            Cut = 2,
            Redo = 3,
            Undo = 4,

            /// <summary>
            /// Members named Spliter_ sit in the same numbering as the commands. Each has its own
            /// value rather than sharing one.
            /// </summary>
            Spliter_On_Edit = 5,
            Show = 6,
            Edit = 7,
            Continue_Paste = 8,
            Insert_Paste = 9,

            Watch = 10,

            Search = 11,
            CrossRef = 12,
            DevList = 13,
            DataFlow = 14,
            RegistBookMark = 15,
            Spliter_On_FBProperty = 16,
            FBProperty = 17,
            SetAllDevReplace = 18,

            /// <summary>
            /// Numeric order does not follow grouping here. Spliter_On_CrossRef (25) and
            /// Spliter_On_Watch (26) come after Online and Debug, while CrossRef (12) and Watch
            /// (10) are much lower. A menu position cannot be derived from the value.
            /// </summary>
            Spliter_On_Cut = 19,
            Spliter_On_Convert = 20,
            Convert = 21,
            Spliter_On_Online = 22,
            Online = 23,
            Debug = 24,
            Spliter_On_CrossRef = 25,
            Spliter_On_Watch = 26,

            Spliter_On_CommandHelp = 27,
            CommandHelp = 28,

            Spliter_On_FileImportExport = 29,
            File_Import = 30,
            File_Export = 31,

            RealTimeMonitor = 32,
            WaveMonitor = 33,
            /// <summary>
            /// Shares its name with the ImageClipMaxDataSize and ImageClipMaxRowCount limits
            /// defined above in this class.
            /// </summary>
            ImageClip = 34,
            ColumnWidthSetting = 35,

            OffMonFind = 36,
            /// <summary>
            /// Highest value in this enum. Unlike CONTEXT_MENU_IST, there is no end marker, so code
            /// cannot take a member count from a sentinel here.
            /// </summary>
            BatchRegisterWatch = 37,

        }

        /// <summary>
        /// IST編集画面に対するコンテキストメニューの種別を
        /// 規定した列挙型です。
        /// </summary>
        public enum CONTEXT_MENU_IST
        {
            /// <summary>編集[もどす]</summary>
            UNDO = 0,
            /// <summary>編集[やりなおす]</summary>
            REDO = 1,
            /// <summary>切り[切り取り]</summary>
            CUT = 2,
            /// <summary>コピー[コピー]</summary>
            COPY = 3,
            /// <summary>貼り付け[貼り付け]</summary>
            PASTE = 4,
            /// <summary>コメント[コメント化]</summary>
            COMMENT = 5,
            /// <summary>コメント[コメント解除]</summary>
            UNCOMMENT = 6,
            /// <summary>変換[変換]</summary>
            CONVERT = 7,
            /// <summary>変換[ラベル登録]</summary>
            REGIST_LABEL = 8,
            /// <summary>編集[回路定型文を使用する]</summary>
            DISP_TEMPLATE = 9,
            /// <summary>編集[左母線にかたまりを作成]</summary>
            MALE_TEMPLATE_LEFT = 10,
            /// <summary>編集[右母線にかたまりを作成]</summary>
            MALE_TEMPLATE_RIGHT = 11,
            /// <summary>ラベルリストを参照... ステップ番号ヘッダ</summary>
            SELECT_LABEL_HEARDER = 12,
            /// <summary>ラベルリストを参照... ポインタヘッダ</summary>
            SELECT_LABEL_TILE = 13,
            /// <summary>ラベルリストを参照... プログラムヘッダ</summary>
            SELECT_PROGRAM_HEADER = 14,
            /// <summary>ラベルリストを参照... ポインタヘッダ(局ラベル)</summary>
            SELECT_PROGRAM_TILE = 15,
            /// <summary>オープン... ステップ番号ヘッダ</summary>
            OPEN_LABEL_HEADER = 16,
            /// <summary>オープン... ポインタヘッダ</summary>
            OPEN_LABEL_TILE = 17,
            /// <summary>アウトライン[折りたたむ]</summary>
            OUTLINE_FOLD = 18,
            /// <summary>アウトライン[全て折りたたむ]</summary>
            OUTLINE_FOLD_ALL = 19,
            /// <summary>アウトライン[アウトライン領域表示切換]</summary>
            TOGGLE_OUTLINE_AREA = 20,
            /// <summary>検索[デバイスを検索する]</summary>
            SEARCH_DEV_FIND = 21,
            /// <summary>検索[命令の一覧から検索・置換する]</summary>
            SEARCH_INST_FIND = 22,
            /// <summary>検索[検索・置換(コイル番号検索)]</summary>
            SEARCH_FINDREP_FINDCOIL = 23,
            /// <summary>検索[検索・置換(文字検索)]</summary>
            SEARCH_TEXT_FIND = 24,
            /// <summary>検索[行へ移動]</summary>
            JUMP = 25,
            /// <summary>検索[クロスリファレンス作成]</summary>
            SEARCH_CREATECROSSREF = 26,
            /// <summary>検索[クロスリファレンス作成*使用デバイス一覧作成]</summary>
            SEARCH_CREATEUSEDDEVLIST = 27,
            /// <summary>検索[データフロー分析]</summary>
            SEARCH_DATAFLOWANALYSIS = 28,
            /// <summary>検索[しおりを登録する]</summary>
            SEARCH_REGISTBOOKMARK = 29,
            /// <summary>FB一括設定[FB一括設定]Online</summary>
            IDS_FBPROPERYMANAGEMENT_ONLINE = 30,
            /// <summary>FB一括設定[FB一括設定]Offline</summary>
            IDS_FBPROPERYMANAGEMENT_OFFLINE = 31,
            /// <summary>ウォッチを登録する - ウォッチ1</summary>
            ONLINE_REGISTER_WATCH1 = 32,
            /// <summary>ウォッチを登録する - ウォッチ2</summary>
            ONLINE_REGISTER_WATCH2 = 33,
            /// <summary>ウォッチを登録する - ウォッチ3</summary>
            ONLINE_REGISTER_WATCH3 = 34,
            /// <summary>ウォッチを登録する - ウォッチ4</summary>
            ONLINE_REGISTER_WATCH4 = 35,
            /// <summary>検索[一括置換設定]</summary>
            SEARCH_ALLDEV_REPLACE_SET = 36,
            /// <summary>ラベルプログラム用編集画面が編集可能状態</summary>
            CAN_IST_EDITABLE = 37,
            /// <summary>編集[枠直線の挿入・削除]</summary>
            EDIT_INS_EQ = 38,
            /// <summary>セル削除</summary>
            DELETE_CELL = 39,
            /// <summary>一括置換[デバイス]</summary>
            DEV_REPLACE = 40,
            /// <summary>一括置換[命令]</summary>
            INST_REPLACE = 41,
            /// <summary>一括置換[文字]</summary>
            TEXT_REPLACE = 42,
            /// <summary>一括置換[ＡＢ]</summary>
            AB_REPLACE = 43,
            /// <summary>一括置換[一括置換]</summary>
            ALL_DEV_REPLACE = 44,

            /// <summary>モニタ停止</summary>
            MONITOR_STOP = 45,
            /// <summary>強制ON/OFF</summary>
            MODIFY_VALUE = 46,
            /// <summary>表示切替[10進数表示]</summary>
            DISP_VALUE_DEC = 47,
            /// <summary>表示切替[16進数表示]</summary>
            DISP_VALUE_HEX = 48,
            /// <summary>I/O強制ON/OFF</summary>
            FORCEDIO_ONOFF = 49,

            /// <summary>セレクトデバイスコメント</summary>
            SELECT_DEVICE_COMMENT = 50,
            /// <summary>
            /// Follows the pattern of the earlier _TILE entries (SELECT_LABEL_TILE,
            /// OPEN_LABEL_TILE), directly after its non-TILE partner at 50.
            /// </summary>
            SELECT_DEVICE_COMMENT_TILE = 51,

            /// <summary>モニタ→デバイス一括モニタ</summary>
            MONITOR_DEVICE_ALL = 52,
            /// <summary>次を選択</summary>
            WINDOW_FOCUS_NEXT = 53,
            /// <summary>前を選択</summary>
            WINDOW_FOCUS_PREVIOUS = 54,

            /// <summary>
            /// Values 55 to 58 are consecutive and have no summary. They sit between the focus
            /// commands and the incremental-search pair.
            /// </summary>
            REALTIMEMONITOR_COMMAND = 55,
            ISTDISPROWSIZE = 56,
            WAVEMONITOR_COMMAND = 57,
            OFFMONFIND_COMMAND = 58,

            /// <summary>前方インクリメンタル検索</summary>
            INCREMENTAL_SEARCH = 59,
            /// <summary>後方インクリメンタル検索</summary>
            REVERSE_INCREMENTAL_SEARCH = 60,

            /// <summary>選択行を上に移動する </summary>
            MOVE_SELECTED_LINES_UP = 61,
            /// <summary>選択行を下に移動する </summary>
            MOVE_SELECTED_LINES_DOWN = 62,

            /// <summary>行挿入</summary>
            EDIT_INS_LINE = 63,
            /// <summary>行削除</summary>
            EDIT_CUT_LINE = 64,

            /// <summary>
            /// END_ENUM follows EDIT_CUT_LINE, so it takes the value 65, one past the last real
            /// entry. It has to stay last for that to hold, so new entries go above it.
            /// </summary>
            END_ENUM
        }
        /// <summary>
        /// No explicit values are given, so declaration order decides them: Circuit is 0, Comment
        /// 1, Note 2, Statement 3. Inserting or reordering members changes any stored or cast
        /// integer.
        /// </summary>
        internal enum EditorEditMode
        {
            //回路モード
            Circuit,
            //コメントモード
            Comment,
            //注釈モード
            Note,
            //ステートメントモード
            Statement
        }

        /// <summary>
        /// Implicit numbering from 0 matches the trailing comments. NONE is 0, which is also the
        /// enum's default, so an unassigned field of this type reads as NONE.
        /// </summary>
        public enum SELECTED_ELEMENT_TYPE
        {
            NONE,       //0
            LD,         //1
            LDI,        //2
            OR,         //3
            ORI,        //4
            COIL,       //5
            LDP,        //6
            LDPI,       //7
            LDF,        //8
            LDFI,       //9
            ORP,        //10
            ORPI,       //11
            ORF,        //12
            ORFI,       //13
            MEP,        //14
            MEF,        //15
            EGP,        //16
            EGF,        //17
            /// <summary>
            /// INV is 18 and the last member. The trailing comma after it is allowed by C#.
            /// </summary>
            INV,         //18
        }

        /// <summary>
        /// Success is 0 and therefore the default. An uninitialized ProcessResult variable or field
        /// reports success unless it is assigned.
        /// </summary>
        public enum ProcessResult
        {
            Success,            //正常終了
            Failed,             //処理失敗
            /// <summary>
            /// Cancel and Continue are separate codes from Failed. A caller checking only for
            /// Success treats all three alike.
            /// </summary>
            Cancel,             //処理を中断する場合
            Continue,           //処理を継続する場合
        }

        /// <summary>
        /// As with ProcessResult, Success is 0 and the default. The two path-specific failures are
        /// listed before the catch-all OtherError.
        /// </summary>
        public enum IOResult
        {
            Success,            //正常終了
            PathNoExist,        //パスが存在しない場合
            PathTooLong,        //パスが長過ぎる場合
            OtherError,         //その他のエラー
        }
        #endregion
    }

    /// <summary>
    /// モニタ処理対象の値情報
    /// </summary>
    /// <remarks></remarks>
    public class MonitorValueInfo
    {
        #region "Member"
        /// <summary>デバイス表記(v) or 値(K10)</summary>
        internal string Device = string.Empty;
        /// <summary>要求種別(ビットモニタ or ワードモニタ or ダブルワードモニタ or フロートモニタ or 文字列モニタ)</summary>
        internal string RequestType = string.Empty;
        /// <summary>表示方式(2 or 8 or 10 or 16 or u10 or (nX)s10 or f)</summary>
        internal string DisplayType = string.Empty;
        /// <summary>InputBoxを使用しない</summary>
        internal bool IsConstant;
        /// <summary>入力値</summary>
        internal IDeviceValue ConstantValue = null;
        #endregion

        #region "Constructor"
        /// <summary>コンストラクタ</summary>
        public MonitorValueInfo()
        {
            // Reassigns the same values the field initializers already set: false, null and empty
            // strings. An object from this constructor therefore never holds null in any of the
            // three string fields.
            IsConstant = false;
            ConstantValue = null;
            Device = string.Empty;
            RequestType = string.Empty;
            DisplayType = string.Empty;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="szDevice">デバイス表記(v) or 値(K10)</param>
        /// <param name="bIsConstant">InoutBoxを使用しない</param>
        /// <param name="dvConstantValue">入力値</param>
        /// <param name="szRequestType">要求種別</param>
        /// <param name="szDisplayType">表示方式</param>
        internal MonitorValueInfo(string szDevice, bool bIsConstant, IDeviceValue dvConstantValue, string szRequestType, string szDisplayType)
        {
            // Arguments are stored as passed. A null string argument replaces the string.Empty
            // initializer, and IsConstant and ConstantValue are set independently, without being
            // checked against each other.
            IsConstant = bIsConstant;
            ConstantValue = dvConstantValue;
            Device = szDevice;
            RequestType = szRequestType;
            DisplayType = szDisplayType;
        }
        #endregion
    }
}
