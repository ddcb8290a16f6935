/*
 * Collects the shared constants and small value types of the profile and cam data editor. It
 * covers profile kind codes, graph bit flags, input ranges, unit codes with their decimal places,
 * and limits for acceleration allocation ratios. It also holds control IDs, private window message
 * numbers, grid column indexes, and enums for errors, curve kinds, adjustment modes and editor
 * modes. Nothing here holds state or runs code; other code only reads these values.
 * CamDataConstants is partial, so another file adds more constants to the same class.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    internal static partial class CamDataConstants
    {
        /// <summary>
        /// 符号協議
        /// </summary>
        public enum MSG_W_PARAM
        {
            /// <summary>
            /// The values are implicit: MSG_FROM_GRAPH is 0, MSG_FROM_GRID is 1 and NONE is 2, so
            /// adding a member before NONE renumbers NONE.
            /// </summary>
            MSG_FROM_GRAPH,
            MSG_FROM_GRID,
            NONE,
        }

        /// <summary>
        /// VEL is explicitly 0, ACC is 1 and JERK is 2, so CAM_GRAPH_TYPE_COUNT comes out as 3, the
        /// number of kinds before it. A new kind must go before COUNT for the count to stay right.
        /// </summary>
        public enum CAM_GRAPH_TYPE
        {
            CAM_GRAPH_TYPE_VEL = 0,
            CAM_GRAPH_TYPE_ACC,
            CAM_GRAPH_TYPE_JERK,
            CAM_GRAPH_TYPE_COUNT
        };

        public enum LabelIndexList
        {
            /// <summary>
            /// Indexes run from 0 in declaration order, so CAM_GRID_VEL_IDX is 6 and
            /// CAM_GRID_ACC_RANGE_L2 is 12. Inserting a member shifts the index of every member
            /// after it.
            /// </summary>
            CAM_GRID_COL_NO_IDX,                //No.
            CAM_GRID_START_POS_IDX,             //始点
            CAM_GRID_END_POS_IDX,               //終点
            CAM_GRID_STROKE_IDX,                //ストローク
            CAM_GRID_CURVE_TYPE_IDX,            //カーブ名

            CAM_GRID_ADJUSTMENT_VEL_IDX,        //始点<->終点注1
            CAM_GRID_VEL_IDX,                   //速度

            CAM_GRID_ADJUSTMENT_ACC_IDX,        //始点<->終点注1
            CAM_GRID_ACC_IDX,                   //加速度
            CAM_GRID_CRV_RANGE_P1,              //位置入力：始終点範囲
            CAM_GRID_CRV_RANGE_P2,              //位置入力：始終点範囲
            CAM_GRID_ACC_RANGE_L1,              //加速度入力：始終点範囲｜最終行入力範囲
            CAM_GRID_ACC_RANGE_L2,              //加速度入力：始終点範囲｜最終行入力範囲

        };
        public enum LabelIndexList_Line
        {
            /// <summary>
            /// The point number, input and output column indexes are 0, 1 and 2.
            /// </summary>
            CAM_GRID_COL_POINT_IDX = 0,     //点No.
            CAM_GRID_COL_INPUT_IDX,         //入力
            CAM_GRID_COL_OUTPUT_IDX,        //出力
        };

        // プロファイル種別
        public const int PROFILE_TYPE_CAM = 99;
        /// <summary>
        /// Profile kind codes are sparse (99, 110, 123, 150, 300, 310, 500), so they are matched by
        /// equality and cannot serve as array indexes.
        /// </summary>
        public const int PROFILE_TYPE_ROTARY_CUTTER = 110;
        public const int PROFILE_TYPE_ROTARY_CUTTER_LREAL = 123;
        public const int PROFILE_TYPE_DIGITAL_CAM_SWITCH = 150;
        public const int PROFILE_TYPE_MULTI_DIM2 = 300;
        public const int PROFILE_TYPE_MULTI_DIM3 = 310;
        public const int PROFILE_TYPE_PATH_DATA = 500;

        /// <summary>
        /// A ushort marker for "no cam data"; 9999 matches none of the profile kind codes above.
        /// </summary>
        public const ushort PROFILE_DATA_NONE = 9999;          // カムデータなし

        // グラフ種別
        public const int PROFILE_GRAPH_TYPE_STROKE = 1;
        /// <summary>
        /// Graph kinds are powers of two, so they combine as bit flags. For example, STROKE | ACC
        /// is 1 | 4 = 5, and ACC is tested with a bitwise AND against 4. This encoding differs from
        /// CAM_GRAPH_TYPE, where VEL is 0.
        /// </summary>
        public const int PROFILE_GRAPH_TYPE_VEL = 2;
        public const int PROFILE_GRAPH_TYPE_ACC = 4;
        public const int PROFILE_GRAPH_TYPE_JERK = 8;

        // 入力範囲
        public const double PROFILE_RANGE_POSITIONING_MIN = -1e+10;
        /// <summary>
        /// Positioning input is limited to ±1e10. The FW range reaches just under ±1e11.
        /// </summary>
        public const double PROFILE_RANGE_POSITIONING_MAX = 1e+10;
        public const double PROFILE_RANGE_FW_MIN = -9.99999999999999e+10;
        public const double PROFILE_RANGE_FW_MAX = 9.99999999999999e+10;
        /// <summary>
        /// PROFILE_INVALID_VALUE (1e-15) lies one decade below PROFILE_RANGE_VALUE_MIN (1e-14), so
        /// it falls under that minimum.
        /// </summary>
        public const double PROFILE_RANGE_VALUE_MIN = 1e-14;
        public const double PROFILE_INVALID_VALUE = 1e-15;
        /// <summary>
        /// Fifteen digits matches the decimal precision a double holds reliably.
        /// </summary>
        public const int PROFILE_MAX_DOUBLE_DIGITS = 15;
        public const int PROFILE_UNIT_MAX10 = 10;
        public const int PROFILE_UNIT_MAX20 = 20;
        public const int PROFILE_NUM_TB_MAX_LENGTH = 19;

        // グラフウィンドウの色定義
        public const int EDIT_SEC1_COLOR = 0x00ffff00;      //区間1 黄
        public const int EDIT_SEC2_COLOR = 0x0000ffff;      //区間2 水色

        public const int GRAPH_POINT_COLOR = 0x00FF7D00;    //規定点
        public const int GRAPH_STROKE_COLOR = 0x000000ff;   //ストローク基準線
        /// <summary>
        /// GRAPH_1CYCLE_MAX_COLOR has the same value as EDIT_SEC2_COLOR, 0x0000ffff, so both draw
        /// in the same color.
        /// </summary>
        public const int GRAPH_1CYCLE_MAX_COLOR = 0x0000ffff;//１サイクル範囲 最大ライン上限色
        public const int GRAPH_1CYCLE_MIN_COLOR = 0x00087DC6;//１サイクル範囲 最小ライン下限色

        /// <summary>
        /// Unit codes are not declared in numeric order and have gaps: MM 0, INCH 1, DEGREE 2,
        /// PULSE 3, PERCENT 9, ARBITRARY 15. Look them up by value, not by position.
        /// </summary>
        public const ushort CAM_UNIT_PERCENT = 9;               // ％
        public const ushort CAM_UNIT_MM      = 0;               // ｍｍ
        public const ushort CAM_UNIT_INCH    = 1;               // インチ
        public const ushort CAM_UNIT_PULSE   = 3;               // パルス
        public const ushort CAM_UNIT_DEGREE  = 2;               // 度
        public const ushort CAM_UNIT_ARBITRARY  = 15;               // 任意

        /// <summary>
        /// Each decimal-places count pairs with the unit of the same suffix. Pulse velocity has 0
        /// places, so it shows as a whole number; mm has 2; the other units have 3.
        /// </summary>
        public const ushort CAM_DEC_VEL_PERCENT = 3;        // ％の速度小数点桁数
        public const ushort CAM_DEC_VEL_MM      = 2;        // ｍｍの速度小数点桁数
        public const ushort CAM_DEC_VEL_INCH    = 3;        // インチの速度小数点桁数
        public const ushort CAM_DEC_VEL_PULSE   = 0;        // パルスの速度小数点桁数
        public const ushort CAM_DEC_VEL_DEGREE  = 3;        // 度の速度小数点桁数
        public const ushort CAM_DEC_VEL_ARBITRARY  = 3;        // 任意の速度小数点桁数
        public const ushort CAM_DEC_1CYCLETIME  = 3;        // 1サイクルタイム桁数
        /// <summary>
        /// Input allows up to 15 integer digits and 6 decimal digits.
        /// </summary>
        public const ushort CAM_INTDIGIT        = 15;       // 入力可能な整数値の桁数
        public const ushort CAM_DECDIGIT        = 6;        // 入力可能な小数値の桁数

        //加速度の割り当て初期比率
        public const double CAM_ACC_ALLOC_RNG_START = 0.0;
        /// <summary>
        /// An allocation range runs from 0.0 to 1.0, and any coefficient must be at least 0.0001.
        /// </summary>
        public const double CAM_ACC_ALLOC_RNG_END   = 1.0;
        public const double CAM_ACC_ALLOC_COEFF_MIN = 0.0001;
        //1点MTの比率
        public const double CAM_ACC_ALLOC_COEFF1 = 0.125;
        //2点MT
        public const double CAM_ACC_ALLOC_COEFF1_MT_MIN = 0.0001;
        /// <summary>
        /// Each maximum sits one 0.0001 step below a quarter or a half (0.2499, 0.4999), so the
        /// quarter or half itself is outside the range.
        /// </summary>
        public const double CAM_ACC_ALLOC_COEFF1_MT_MAX = 0.2499;
        //1点MS
        public const double CAM_ACC_ALLOC_COEFF1_MS_MIN = 0.0001;
        public const double CAM_ACC_ALLOC_COEFF1_MS_MAX = 0.4999;
        //MCV
        public const double CAM_ACC_ALLOC_COEFF1_MCV = 0.0625;
        /// <summary>
        /// The MCV defaults 0.0625 and 0.25 each lie between the 0.0001 minimum and their maxima,
        /// 0.1249 and 0.4999.
        /// </summary>
        public const double CAM_ACC_ALLOC_COEFF2_MCV = 0.25;
        public const double CAM_ACC_ALLOC_COEFF1_MCV_MAX = 0.1249;
        public const double CAM_ACC_ALLOC_COEFF2_MCV_MAX = 0.4999;
        //2点TRP
        public const double CAM_ACC_ALLOC_COEFF1_TRP_MAX = 0.2499;
        //2点ITRP
        public const double CAM_ACC_ALLOC_COEFF1_ITRP_MAX = 0.2499;

        /// <summary>
        /// The default resolution of 256 lies inside PROFILE_RESOLUTION_MIN..PROFILE_RESOLUTION_MAX
        /// (8..65535). The slitter limits in the other partial file cap resolution lower, at 32768.
        /// </summary>
        public const int PROFILE_DEFAULT_RESOVLE = 256;     // 分解能初期値
        public const int PROFILE_RESOVLE_COMB_COUNT = 8;

        /// <summary>
        /// One cycle time may range from 0.001 to 100000. CAM_DEC_1CYCLETIME gives 3 decimal
        /// places, which is just enough to show the 0.001 minimum.
        /// </summary>
        public const double GRAPH_1CYCLETIME_RANGE_MAX = 100000.0 ; //1サイクル時間Max値
        public const double GRAPH_1CYCLETIME_RANGE_MIN = 0.001 ;    //1サイクル時間Min値

        //コントロールID
        public const int CTRLID_CB_RESOLVE = 101;                   //分解能
        /// <summary>
        /// IDs are grouped by hundreds: the CB-prefixed controls use 101–103 and the TB-prefixed
        /// controls use 201–206.
        /// </summary>
        public const int CTRLID_CB_CYCLE_LEN_UNIT = 102;            //サイクル長単位
        public const int CTRLID_CB_STROKE_UNIT = 103;               //ストローク単位
        public const int CTRLID_TB_CYCLE_LEN_VALUE = 201;           //サイクル長
        public const int CTRLID_TB_STROKE_VALUE = 202;              //実ストローク
        public const int CTRLID_TB_INTERZONE_NO_STROKE_VALUE = 203; //補間ゾーン番号(始点ストローク)
        public const int CTRLID_TB_1CYCLE_TIME_VALUE = 204;         //1サイクル時間
        public const int CTRLID_TB_INTERZONE_NO_VELOCITY_VALUE = 205;//補間ゾーン番号(速度変化率)
        public const int CTRLID_TB_INTERZONE_NO_ACCELERATE_VALUE = 206; //補間ゾーン番号(加速度変化率)

        //表示設定
        public const int WM_GRAPH_CHANGED = 0x0401;                  // グラフ変化 行の選択状態と一致するように
        /// <summary>
        /// Message numbers start just above the Win32 WM_USER base of 0x0400, in the range for
        /// application-defined messages. They are written in hex, and each must stay distinct.
        /// </summary>
        public const int WM_GRID_CHANGED = 0x0402;                   // 表変化 グラフのポイント選択状態と一致するように
        public const int WM_SELECTED_SECTION_CHANGED = 0x0403;       // 選択中の区間変化 区間の色をかえる
        public const int WM_INTERZONE_START_CHANGED = 0x0404;        // 補間ゾーン始点選択矢印をかえる
        public const int WM_SAMPLEGRAP_CHANGED = 0x0405;             // サンプルグラフ位置変化 赤バーの表示位置と
        public const int WM_PROFILE_UPDATE_CYCLE_LIMIT = 0x0406;     // リミットが変化 グラフのみ
        public const int WM_GRAPH_MOUSE_DOWN = 0x0407;               // マウス 吸着機能に使う

        /// <summary>
        /// Copy, cut, paste, change and focus have their own message numbers, which also sit above
        /// WM_USER.
        /// </summary>
        public const int WM_CONTROLS_COPY = 0x0408;                 //コントロール上のコピー操作メッセージ
        public const int WM_CONTROLS_CUT  = 0x0409;                 //コントロール上のカット操作メッセージ
        public const int WM_CONTROLS_PASTE= 0x0410;                 //コントロール上のペースト操作メッセージ
        public const int WM_CONTROLS_CHANGE = 0x0411;               //コントロール変更メッセージ
        public const int WM_CONTROLS_FOCUS  = 0x0412;               //コントロールフォーカスメッセージ

        /// <summary>
        /// 65535 is the largest UInt16 value. Curve-type tables stop at 360 rows instead.
        /// </summary>
        public const int CAM_GRID_LINE_MAX_ROWS = 65535;            // 直線最大行数

        public const int CAM_GRID_CURVE_MAX_ROWS = 360;             // 曲線タイプにおける表の最大行数

        public const int PROFILE_UNIT_STRLEN = 31;                  //ﾕﾆｯﾄ文字
        public const int PROFILE_CAM_STROKE_SECTION_MAX = 362;      // 区間数の最大値：曲線
        public const int PROFILE_RESOLUTION_MIN = 8;                // 分解能最小値
        public const int PROFILE_RESOLUTION_MAX = 65535;            // 分解能最大値

        /// <summary>
        /// These repeat the row limits above: PROFILE_LINE_DATA_MAXLINE equals
        /// CAM_GRID_LINE_MAX_ROWS, and PROFILE_SECTION_SPLINE_DATA_MAXLINE equals
        /// CAM_GRID_CURVE_MAX_ROWS.
        /// </summary>
        public const int PROFILE_LINE_DATA_MAXLINE = 65535;         // ライン行数
        public const int PROFILE_SECTION_SPLINE_DATA_MAXLINE = 360; // ラインは曲線にない

        public const int PROFILE_SPLINE_STORE_RATE_YMAX = 100;      //ミラースプライン

        public const int PROFILE_PRINT_HIGHT_RATE_AMPLIFIC = 1000;   //プリント時の切り上げを調整する係数

        public const short PROFILE_SPLINE_AUTON = (short)(4);   //自動入力

        public enum PROFILE_INTERPOLATION_METHOD
        {
            /// <summary>
            /// Line is 0, section is 1, spline is 2 and NONE is 3.
            /// </summary>
            PROFILE_INTERPOLATION_METHOD_LINE = 0,      //!< 直線補間
            PROFILE_INTERPOLATION_METHOD_SECTION,       //!< 区間補間
            PROFILE_INTERPOLATION_METHOD_SPLINE,        //!< スプライン補間
            PROFILE_INTERPOLATION_METHOD_NONE,          //!< 補間方法無し
        };

        public enum OpenWnd
        {
            /// <summary>
            /// Because CAM_WND_DONT_OPEN is 0, default(OpenWnd) and uninitialized fields mean "do
            /// not open".
            /// </summary>
            CAM_WND_DONT_OPEN = 0,          //開かせるな
            CAM_WND_SETMETHOD,              //区間設定ダイアログを開かせなさい
            CAM_WND_CURVE_DETAIL_UNFOLD,    //曲線詳細を開かせなさい
            CAM_WND_1CYCLE_MINMAX           //１サイクル最大最小を開かせなさい
        };
    }

    /// <summary>
    /// エラーの種別
    /// </summary>
    public enum ErrorType
    {
        // 範囲入力エラー
        RANGE_ERROR = 0,
        // 入力エラー
        INPUT_ERROR,
        // 計算エラー
        CALCULATION_ERROR,
        //他の理由による計算エラー
        OTHER_CAL_ERROR,
        //始終点エラー
        STARTEND_ERROR,
        //行数超過エラー
        ADDROW_OVERSTEP_ERROR,
        //Scode階層構造不正エラー
        CAMMK_ERROR,
    };

    /// <summary>位置エラー</summary>
    public enum CamAngleRet
    {
        /// <summary>成功</summary>
        RET_SUCCESS = 0,
        /// <summary>正常で切り捨てが実行された</summary>
        RET_INF_ROUNDDOWN = 1,
        // 範囲超えてるよ
        /// <summary>計算結果に対して範囲の警告が出る</summary>
        RET_ERR_RANGE01 = 2,
        /// <summary>直接入力または完了時に範囲の警告がでる</summary>
        RET_ERR_RANGE02 = 3,
        // 整数部に入りきらない
        /// <summary>整数部に入りきらない</summary>
        RET_ERR_OVER_MAXDIGITS = 4,
        // 最終行は可変なのに入力しようとした
        /// <summary>最終行は可変なのに直接入力しようとした</summary>
        RET_ERR_FIXED_FINAL_ROW = 5,
        // 入力エラー(判定できなかった)
        /// <summary>入力エラー(判定できなかった)</summary>
        RET_ERR_DEFAULT = 6,
    };

    /// <summary>曲線の種類ID</summary>
    public enum CamCurveID
    {
        /// <summary>
        /// Ids 0 to 12 are consecutive, 13 is not defined, and FREE is 14, so casting 13 gives a
        /// value that Enum.IsDefined rejects.
        /// </summary>
        CAM_CURVE_TYPE_CV = 0,              //0：CV
        CAM_CURVE_TYPE_PRB,                 //1：PRB
        CAM_CURVE_TYPE_MT,                  //2：MT
        CAM_CURVE_TYPE_MS,                  //3：MS
        CAM_CURVE_TYPE_MCV,                 //4：MCV
        CAM_CURVE_TYPE_CY,                  //5：CY
        CAM_CURVE_TYPE_5P,                  //6：5P
        CAM_CURVE_TYPE_TRP,                 //7：TRP
        CAM_CURVE_TYPE_ITRP,                //8：ITRP
        CAM_CURVE_TYPE_PS,                  //9：PS
        CAM_CURVE_TYPE_IPS,                 //10：IPS
        CAM_CURVE_TYPE_SH,                  //11：SH
        CAM_CURVE_TYPE_5PAR,                //12：5PA
        CAM_CURVE_TYPE_FREE=14,             //14 : Free spline
    };

    /// <summary>設定方法のUniqueID</summary>
    public enum CamAdjustID
    {
        /// <summary> 自動設定</summary>
        CAM_AJUSTMENT_TYPE_AUTO = 0,

        /// <summary> 手動設定</summary>
        CAM_AJUSTMENT_TYPE_MANUAL = 1,

        /// <summary> NONE，リストには表示されない</summary>
        CAM_AJUSTMENT_TYPE_NONE = 2,
    };

    /// <summary>
    /// プロファイル名に使います
    /// </summary>
    public struct CAM_PROFILE_INFO
    {
        /// <summary> 名前</summary>
        public string szName;

        /// <summary> 注釈文1(半角)</summary>
        public string szComment;

        /// <summary> プロファイル名右の1/100単位「25.00」</summary>
        public string szResolution;

        /// <summary> 入力形式（1：差分/2：絶対値）</summary>
        public string szInputType;

        /// <summary> プロファイルインプット上限</summary>
        public string szMaxValue;

        /// <summary> プロファイルインプット下限</summary>
        public string szMinValue;

        /// <summary> 入力ストローク始点</summary>
        public double dStartPoint;
    };

    /// <summary>
    /// predefined struct UNIONCHAR data type(not MACRO)
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct UNIONCHAR
    {
        /// <summary>
        /// low and word share byte 0, and hight is byte 1 of word. On a little-endian machine, word
        /// 0x1234 gives low 0x34 and hight 0x12, and writing either byte changes word.
        /// </summary>
        [FieldOffset(0)]
        public Byte low;
        [FieldOffset(1)]
        public Byte hight;
        [FieldOffset(0)]
        public UInt16 word;
    }

    public enum TexBoxCheckMode
    {
        /// <summary>
        /// digits is 0, minmax is 1 and none is 2; none is the last member, not the default.
        /// </summary>
        digits = 0,
        minmax,
        none,
    };

    public enum CamGraphColor
    {
        /// <summary>
        /// The first four members match by name the GRAPH_STROKE_COLOR, GRAPH_POINT_COLOR,
        /// GRAPH_1CYCLE_MAX_COLOR and GRAPH_1CYCLE_MIN_COLOR constants. NON (4) has no matching
        /// color.
        /// </summary>
        STROKE_LINE = 0,

        POINT ,

        CYCLE_MAX,

        CYCLE_MIN ,
        NON,
    }



    public enum CamScopeMode
    {
        /// <summary>
        /// Fourteen members numbered 0 to 13. Several share names with CTRLID_ constants but not
        /// their numbers.
        /// </summary>
        Stroke = 0,
        StrokeValue,
        Cycle,
        Resolve,
        CycleTime,
        CycleUnit,
        StrokeUnit,
        InterzoneNoStroke,
        InterzoneNoVelosity,
        InterzoneNoAccelerate,
        CamCycleMax,
        CamCycleMin,
        Input,
        Output,
    };

    public enum PointMode
    {
        /// <summary>
        /// pointModeNone is 0, so it is the default value.
        /// </summary>
        pointModeNone = 0,
        pointModeStroke,
        pointModePosition
    };

    public enum FreeSplineMode
    {
        /// <summary>
        /// modeNone is 0, so an unset FreeSplineMode reads as modeNone.
        /// </summary>
        modeNone = 0,

        modeStrokePosOnly,

        modeRestrictUserRange,
    };
}
