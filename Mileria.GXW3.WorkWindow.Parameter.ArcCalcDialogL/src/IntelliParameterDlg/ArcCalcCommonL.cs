/*
 * Holds the layout constants for an input grid and a calculation-result grid, along with
 * value-range limits, title-bar and grid colours, and paired acceleration values. Each grid's row
 * and column counts equal the member counts of its row and column enums. The range strings restate
 * the signed 32-bit limits scaled down by powers of ten.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    public class ArcCalcCommonL
    {
        #region 入力グリッド定義
        /// <summary>
        /// Five rows match INPUT_GRID_ROW members 0 to 4; the single fixed row is TITLE and the
        /// single fixed column is POS at index 0.
        /// </summary>
        public const int INPUT_GRID_ROW_NUM = 5;
        public const int INPUT_GRID_COL_NUM = 7;
        public const int INPUT_GRID_FIXED_ROW_NUM = 1;
        public const int INPUT_GRID_FIXED_COL_NUM = 1;
        public const int INPUT_GRID_ROW_HIGHT = 18;

        /// <summary>
        /// データ入力グリッドの行定義
        /// </summary>
        public enum INPUT_GRID_ROW
        {
            TITLE = 0,
            AXIS1 = 1,
            AITE_AXIS1 = 2,
            AXIS2 = 3,
            AITE_AXIS2 = 4,
        }

        /// <summary>
        /// データ入力グリッドの列定義
        /// </summary>
        public enum INPUT_GRID_COL
        {
            POS = 0,
            POSNO = 1,
            AXIS = 2,
            PATTERN = 3,
            CONTROL = 4,
            AITE_AXIS = 5,
            ADDRESS = 6,
        }


        #endregion

        #region 計算結果グリッド定義
        /// <summary>
        /// Seven rows match CALC_GRID_ROW 0 to 6, which holds three axis and AITE-axis pairs
        /// against two in the input grid. No column is fixed, not even POSNO at index 0.
        /// </summary>
        public const int RESULT_GRID_ROW_NUM = 7;
        public const int RESULT_GRID_COL_NUM = 7;
        public const int RESULT_GRID_FIXED_ROW_NUM = 1;
        public const int RESULT_GRID_FIXED_COL_NUM = 0;
        public const int RESULT_GRID_ROW_HIGHT = 18;
        
        /// <summary>
        /// 計算結果グリッドの行定義
        /// </summary>
        public enum CALC_GRID_ROW
        {
            TITLE       = 0,
            AXIS1       = 1,
            AITE_AXIS1  = 2,
            AXIS2       = 3,
            AITE_AXIS2  = 4,
            AXIS3       = 5,
            AITE_AXIS3  = 6,
        }

        /// <summary>
        /// 計算結果グリッドの列定義
        /// </summary>
        public enum CALC_GRID_COL
        {
	        /// <summary>
	        /// The result grid drops the POS column and adds ARC_ADDRESS, so each shared column
	        /// sits one index lower than in INPUT_GRID_COL: AXIS is 1 here and 2 there, and ADDRESS
	        /// is 5 here and 6 there.
	        /// </summary>
	        POSNO       = 0,
	        AXIS        = 1,
	        PATTERN     = 2,
	        CONTROL     = 3,
	        AITE_AXIS   = 4,
	        ADDRESS     = 5,
	        ARC_ADDRESS = 6,
        }
        #endregion


        #region ポジションNo.
        /// <summary>
        /// ＃ポジションNo.最小値(テーブルの開始位置を条件としてとりえる位置地に変更)[927]（b0_90440）
        /// </summary>
        public const int POSI_NO_MIN_VALUE = 1;
        /// <summary>
        /// With POSI_NO_MIN_VALUE at 1, this pair bounds position numbers from 1 to 598.
        /// </summary>
        public const int POSI_NO_MAX_VALUE = 598;
        #endregion

        #region エディット値NLM
        /// <summary>
        /// These equal int.MinValue and int.MaxValue as doubles, with 1 as the smallest positive
        /// value.
        /// </summary>
        public const double DOUBLE_VALUE_RANGE_MINUS_MIN_0 = -2147483648.0;
        public const double DOUBLE_VALUE_RANGE_PLUS_MIN_0  = 1.0;
        public const double DOUBLE_VALUE_RANGE_MAX_0       = 2147483647.0;

        public const string VALUE_RANGE_MINUS_MIN_0 = "-2147483648";
        /// <summary>
        /// The suffix is the number of decimal places: -2147483648 divided by 10 gives
        /// -214748364.8, and divided by 100000 gives -21474.83648. The PLUS_MIN strings 1, 0.1 and
        /// 0.00001 are 10 to the power 0, -1 and -5.
        /// </summary>
        public const string VALUE_RANGE_MINUS_MIN_1 = "-214748364.8";
        public const string VALUE_RANGE_MINUS_MIN_5 = "-21474.83648";

        public const string VALUE_RANGE_PLUS_MIN_0 = "1";
        public const string VALUE_RANGE_PLUS_MIN_1 = "0.1";
        public const string VALUE_RANGE_PLUS_MIN_5 = "0.00001";

        public const string VALUE_RANGE_MAX_0 = "2147483647";
        public const string VALUE_RANGE_MAX_1 = "214748364.7";
        public const string VALUE_RANGE_MAX_5 = "21474.83647";
        #endregion

        #region タイトルバー
        public const int TITLE_STATIC_HEIGHT = 20;
        public const int TITLE_STATIC_MARGIN = 5;

        /// <summary>
        /// The left and right end colours of the title-bar gradient, stored as separate R, G and B
        /// components.
        /// </summary>
        public const int TITLE_GRADATION_LEFT_R_VALUE = 41;
        public const int TITLE_GRADATION_LEFT_G_VALUE = 107;
        public const int TITLE_GRADATION_LEFT_B_VALUE = 203;

        public const int TITLE_GRADATION_RIGHT_R_VALUE = 206;
        public const int TITLE_GRADATION_RIGHT_G_VALUE = 218;
        public const int TITLE_GRADATION_RIGHT_B_VALUE = 240;
        #endregion

        #region グリッド
        // 共通
        public const int GRID_GRAY_R_VALUE  = 192;
        public const int GRID_GRAY_G_VALUE  = 192;
        public const int GRID_GRAY_B_VALUE  = 192;

        public const int GRID_BLACK_R_VALUE = 0;
        public const int GRID_BLACK_G_VALUE = 0;
        public const int GRID_BLACK_B_VALUE = 0;

        public const int GRID_LINE_COLOR_R_VALUE = 236;

        public const int GRID_LINE_COLOR_G_VALUE = 233;
        public const int GRID_LINE_COLOR_B_VALUE = 216;

        #endregion

        #region 加減速時間NLM
        /// <summary>
        /// 【加減速の選択肢変更】
        /// 03→03、05
        /// 06→06、20
        /// </summary>
        public const int ACCELERATION_FIRST_SEC   = 3;
        public const int ACCELERATION_FIRST_INC   = 5;

        public const int ACCELERATION_SECOND_SEC  = 6;
        public const int ACCELERATION_SECOND_INC  = 20;
        #endregion
    }
}
