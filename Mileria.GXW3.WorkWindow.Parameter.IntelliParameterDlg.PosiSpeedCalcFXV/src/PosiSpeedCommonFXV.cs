/*
 * Holds shared constants for the positioning speed calculation dialog: four axis indices from 0 to
 * 3, the 1 to 600 range of a position-number up-down control, title bar sizes and gradient colors,
 * grid colors, and four acceleration values. It has no methods or state.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    public class PosiSpeedCommonFXV
    {
        public const int AITEJIKU_1 = 0;
	    public const int AITEJIKU_2 = 1;
	    public const int AITEJIKU_3 = 2;
    	public const int AITEJIKU_4 = 3;

        public const int NUMERIC_UP_DOWN_POSI_NO_MAXIMUM = 600;
        public const int NUMERIC_UP_DOWN_POSI_NO_MINIMUM = 1;

        // ﾎﾟｼﾞｼｮﾆﾝｸﾞｽﾋﾟｰﾄﾞ計算ﾀﾞｲｱﾛｸﾞの共通パラメータ

        public const int TITLE_STATIC_HEIGHT = 20;
        public const int TITLE_STATIC_MARGIN = 5;
        /// <summary>
        /// RGB components of the left and right end colors of the title gradient, each in the range
        /// 0 to 255.
        /// </summary>
        public const int TITLE_GRADATION_LEFT_R_VALUE = 41;
        public const int TITLE_GRADATION_LEFT_G_VALUE = 107;
        public const int TITLE_GRADATION_LEFT_B_VALUE = 203;
        public const int TITLE_GRADATION_RIGHT_R_VALUE = 206;
        public const int TITLE_GRADATION_RIGHT_G_VALUE = 218;
        public const int TITLE_GRADATION_RIGHT_B_VALUE = 240;

        /// <summary>
        /// Grid colors as RGB triplets: a light gray, black, and a pale beige line color.
        /// </summary>
        public const int GRID_GRAY_R_VALUE = 192;
        public const int GRID_GRAY_G_VALUE = 192;
        public const int GRID_GRAY_B_VALUE = 192;

        public const int GRID_BLACK_R_VALUE = 0;
        public const int GRID_BLACK_G_VALUE = 0;
        public const int GRID_BLACK_B_VALUE = 0;

        public const int GRID_LINE_COLOR_R_VALUE = 236;
        public const int GRID_LINE_COLOR_G_VALUE = 233;
        public const int GRID_LINE_COLOR_B_VALUE = 216;


        public const int ACCELERATION_FIRST_SEC = 3;
        public const int ACCELERATION_FIRST_INC = 5;
        public const int ACCELERATION_SECOND_SEC = 6;
        public const int ACCELERATION_SECOND_INC = 20;
    }
}
