/*
 * Static number helpers for profile data: cutting a double to a number of decimals, rounding it
 * away from zero, and counting the characters of its string form. RoundDown depends on
 * profileDataMngNumString.GetNumberLength to learn how many decimals the value already has.
 */
using System;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor {
    /// <summary>
    /// Double型の情報を扱う場合のラップクラス
    /// </summary>
    internal class profileDataMngDouble {

        /// <summary>
        /// 桁落ち方式
        /// </summary>
        /// <param name="dValue">対象の値</param>
        /// <param name="iDigits">残す小数の桁数</param>
        /// <returns>処理結果の値</returns>
        public static double RoundDown(double dValue, int iDigits = 6) {
            // Scale factor, for example 10^6 for the default of 6 decimals.
            double dTlMul = Math.Pow(10, (double)iDigits);
            double dRet = 0;
            int wEnt = 0;
            int wDec = 0;

            // If the digit count fails, the method returns 0.
            if (profileDataMngNumString.GetNumberLength(dValue, ref wEnt, ref wDec)) {
                // Values that already have no more than iDigits decimals are returned unchanged.
                if (wDec <= iDigits) {
                    dRet = dValue;
                }
                else {
                    // Floor for positive values and Ceiling otherwise both cut toward zero:
                    // 1.23456789 gives 1.234567, and -1.23456789 gives -1.234567.
                    if (0 < dValue) {
                        dRet = Math.Floor(dValue * dTlMul);
                    }
                    else {
                        dRet = Math.Ceiling(dValue * dTlMul);
                    }
                    dRet = dRet / dTlMul;
                }
            }

            return dRet;
        }
        /// <summary>
        /// 四捨五入方式
        /// </summary>
        /// <param name="dValue">対象の値</param>
        /// <param name="iDigits">残す小数の桁数</param>
        /// <returns>処理結果の値</returns>
        public static double Round(double dValue, int iDigits = 6 ) {
            // Halves go away from zero, so at 0 digits 2.5 becomes 3 and -2.5 becomes -3.
            return Math.Round(dValue, iDigits, MidpointRounding.AwayFromZero);
        }
        /// <summary>
        /// 整数の末尾に小数が続く場合の桁数を取得
        /// </summary>
        /// <param name="dValue">対象の値</param>
        /// <returns>桁数</returns>
        public static int GetNumberLength(double dValue) {
            int iLength = 0;

            String[] outValue;
            // Counts the characters of the default string form, sign and point included, so -12.5
            // gives 5.
            outValue = dValue.ToString().Split('.');   // 小数点「.」で区切り
            if (outValue.Length == 1) {
                    iLength = outValue[0].Length;
            }
            else if (outValue.Length == 2) {
                    iLength  = outValue[0].Length;  // 整数
                    iLength += 1;                   // '.'
                    iLength += outValue[1].Length;  // 小数
            }
            return iLength;
        }
    }
}
