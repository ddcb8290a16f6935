/*
 * Stateless static helpers for displaying numbers as text. They can shorten text to a pixel width
 * with an ellipsis and drop trailing fractional zeros. They count the integer and fractional
 * digits of numeric strings and doubles, capped at 15 digits in total, and cut fractions to fit a
 * digit limit. They also round at a decimal place and give the smallest step for a number of
 * decimals. The digit counters form a chain: the double overload formats the value and calls the
 * string overload, which passes exponent notation to GetNumberLengthExponential. CutNumberByLength
 * uses the string counter, and GetLimitValue(double) repeats the double overload's integer-length
 * count.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    /// <summary>文字列操作ユーティリティクラス。</summary>
    class profileDataMngNumString
    {
        #region 文言省略関数

        /// <summary>文言が横幅に収まらない場合に末尾を省略する</summary>
        /// <param name="font">使用するフォント</param>
        /// <param name="iWidth">横幅</param>
        /// <param name="szText">処理対象文字列</param>
        /// <param name="szEllipsis">置換文字列</param>
        /// <returns>処理対象文字列</returns>
        public static string GetEllipsisText( Font font, int iWidth, string szText, string szEllipsis)
        {
            // The Label only measures the text in the given font through PreferredWidth. Text that
            // already fits is returned unchanged, with no ellipsis. Otherwise each pass drops one
            // more character and appends szEllipsis. If nothing fits, the result is szEllipsis
            // alone.
            Label label = new Label();
            label.Font = font;

            //末尾を省略した値を返却する值
            string readyStr = szText;

            label.Text = readyStr;
            while (label.PreferredWidth > iWidth && 0 < szText.Length)
            {
                //末尾を一文字省略する
                szText = szText.Substring(0, szText.Length - 1); 

                //末尾を省略した値を作成
                readyStr = szText + szEllipsis;

                //ラベルに設定してみて
                label.Text = readyStr;
            }

            label.Dispose();

            //OKなら完成
            return readyStr;
        }
        #endregion

        #region 文字列操作関数

        /// <summary>数値形式文字列の小数点以下末尾の0を省く</summary>
        /// <param name="szText">処理対象数値文字列</param>
        /// <returns>処理結果数値文字列</returns>
        public static string RoundDownNumText(string szText)
        {
            // Trailing zeros are trimmed only when a '.' is present, which keeps "100" from
            // becoming "1". Examples: "12.3400" becomes "12.34", and "5.000" becomes "5." and then
            // "5".
            string szResult = "";

            //小数点を含んでいない場合
            if (-1 == szText.IndexOf('.'))
            {
                szResult = szText;
            }
            //小数点を含んでいる場合
            else
            {
                //小数点以下の0を末尾から省いたものを処理結果に設定する
                szResult = szText.TrimEnd( new char[] { '0' });

                //処理結果の末尾が小数点の場合
                if (0 < szResult.Length && "." == szResult.Substring(szResult.Length - 1, 1))
                {
                    //処理結果の末尾を省く
                    szResult = szResult.Substring(0, szResult.Length - 1);
                }
            }

            return szResult;
        }
        #endregion

        #region 文字列桁数操作関数

        /// <summary>文字列数値の桁数を取得する
        /// <br />末尾が0で終わる場合は切り捨て計上する
        /// </summary>
        /// <param name="szValue">設定文字列數值</param>
        /// <param name="iDecimalLen">小数点桁数取得</param>
        /// <param name="isTrimEnd">末尾桁数処理</param>
        /// <returns></returns>
        public static bool GetNumberLength(string szValue, ref int iDecimalLen, 
            bool isTrimEnd = true)
        {
            // Convenience overload that discards the integer-digit count.
            int iIntLen = 0;
            return GetNumberLength(szValue, ref iIntLen, ref iDecimalLen, isTrimEnd);
        }

        /// <summary>文字数値型の整数部分と小數點桁数を取得する
        /// <br />末尾が０で終わる場合は切り捨て計上する</summary>
        /// <param name="szValue">設定文字列數值</param>
        /// <param name="iIntLen">整数部分取得</param>
        /// <param name="iDecimalLen">小数点桁数取得</param>
        /// <param name="isTrimEnd">末尾桁数処理</param>
        /// <returns></returns>
        public static bool GetNumberLength(string szValue, 
            ref int iIntLen, ref int iDecimalLen, bool isTrimEnd = true)
        {
            // Only a single leading '-' is removed, so the counts exclude the sign.
            bool isRet = false;
            double dbValue = 0.0;
            //負数符号除去
            if (szValue.IndexOf("-") == 0)
            {
                szValue = szValue.Substring(1);
            }
            // On a failed parse, false is returned and both ref arguments are left as the caller
            // passed them.
            isRet = double.TryParse(szValue, out dbValue);
            if (isRet)
            {
                if (-1 != szValue.IndexOf("E") || -1 != szValue.IndexOf("e"))
                {
                    isRet = GetNumberLengthExponential(szValue, ref iIntLen, ref iDecimalLen);
                }
                else
                {
                    iDecimalLen = 0;
                    iIntLen = 0;
                    string[] arrNumber = szValue.Split(new char[] { '.' });
                    if (1 <= arrNumber.Length)
                    {
                        // Leading zeros do not count, and an empty integer part (as in "0.5" or
                        // ".5") counts as one digit.
                        int intPart = arrNumber[0].TrimStart('0').Length;
                        iIntLen = (0 == intPart) ? 1 : intPart;
                    }
                    if (2 == arrNumber.Length)
                    {
                        if (isTrimEnd)
                        {
                            // Caps the fraction so that integer plus fraction digits stay within
                            // 15, then drops trailing zeros. Example: "12.3400" gives 2 decimals
                            // (4 when isTrimEnd is false); "1.12345678901234567" keeps only 14
                            // decimals.
                            int limitLen = Math.Max(0, 15 - iIntLen);
                            if (arrNumber[1].Length > limitLen)
                            {
                                arrNumber[1] = arrNumber[1].Substring(0, limitLen);
                            }
                            arrNumber[1] = arrNumber[1].TrimEnd(new char[] { '0' });
                        }
                        iDecimalLen = arrNumber[1].Length;
                    }
                }
            }
            // Guarantees at least one integer digit on success.
            if (isRet && (0 == iIntLen))
            {
                iIntLen = 1;
            }
            return isRet;
        }

        /// <summary>
        /// double型の整数部分と小數點桁数を取得する
        /// </summary>
        /// <param name="dVal">double型の値</param>
        /// <param name="iIntLen">整数部分取得</param>
        /// <param name="iDecLen">小数点桁数取得</param>
        /// <returns></returns>
        public static bool GetNumberLength(double dVal, ref int iIntLen, ref int iDecLen)
        {
            string szText = string.Empty;   //設定文字列數值
            bool isRet = false;             //戻り値
            iIntLen = 0;                    //整数部分取得
            iDecLen = 0;                    //小数点桁数取得

            // Example: 123.456 gives "123", so iIntLen is 3; it is then formatted with F12 as
            // "123.456000000000", and the string overload trims this to 3 decimals.
            szText = string.Format("{0:0}", Math.Truncate(dVal));
            // For values below -1 the formatted text carries a '-', which is not counted as a
            // digit.
            iIntLen = (dVal < -1.0F) ? szText.Length - 1 : szText.Length;
            // Only integer lengths from 1 to 14 are measured; otherwise the method returns false
            // with both counts at 0.
            if ((15 > iIntLen) && (1 <= iIntLen))
            {
                int iLen = 15 - iIntLen ;
                szText = string.Format("{0:F" + iLen.ToString() + "}", dVal);
                isRet = GetNumberLength(szText, ref iIntLen, ref iDecLen);
            }
            return isRet;
        }

        /// <summary>数値文字列を指定桁数に収まるよう小数部を切り詰める</summary>
        /// <param name="szNumStr">処理対象数値文字列</param>
        /// <param name="iMaxLength">最大桁数</param>
        /// <param name="szResultStr">処理結果数値文字列</param>
        /// <returns>数値でない、または整数部が最大桁数を超える場合：false</returns>
        public static bool CutNumberByLength(string szNumStr, int iMaxLength, ref string szResultStr)
        {
            double dbValue;
            if (!double.TryParse(szNumStr, out dbValue))
            {
                return false;
            }
            // The decimal conversion writes plain digits instead of exponent form, so the
            // '.'-based counting and cutting below work; for example, 1E-05 becomes "0.00001".
            szNumStr = ((decimal)dbValue).ToString();

            int iIntLen = 0;
            int iDecLen = 0;
            // Counted without trimming, so the lengths match the characters in szNumStr that are
            // cut below.
            GetNumberLength(szNumStr, ref iIntLen, ref iDecLen, false);
            if (iIntLen > iMaxLength)
            {
                return false;
            }

            if (iIntLen + iDecLen > iMaxLength)
            {
                int iKeepDecLen = iMaxLength - iIntLen;
                // Truncates the fraction and does not round. Example: "123.45678" with a limit of
                // 5 keeps 2 decimals, taking Substring(0, 3+2+1) to give "123.45". For "-12.345"
                // with a limit of 3, the sign is not counted but IndexOf includes it, so the
                // result is "-12.3".
                szResultStr = szNumStr.Substring(0, szNumStr.IndexOf('.') + iKeepDecLen + 1);
            }
            else
            {
                szResultStr = szNumStr;
            }
            // Re-parsing normalizes the result; for example, "123." (left when no decimals are
            // kept) becomes "123".
            double.TryParse(szResultStr, out dbValue);
            szResultStr = ((decimal)dbValue).ToString();
            return true;
        }
        #endregion

        #region 数値操作関数

        /// <summary>数値を指定桁で切り上げ</summary>
        /// <param name="dNumber">数値</param>
        /// <param name="iDigit">丸め桁</param>
        /// <returns>切上げた値</returns>
        public static double CeilNumber(double dNumber, int iDigit)
        {
            // Example: CeilNumber(1.231, 2) turns 123.1 into 124 and returns 1.24; a negative
            // iDigit rounds to tens, hundreds and so on.
            double delFactor = 0.0;

            // 指定桁を10のべき乗に変換
            delFactor = Math.Pow(10, iDigit);

            // 指定桁による切上げ処理
            return dNumber = Math.Ceiling(dNumber * delFactor) / delFactor;
        }

        /// <summary>数値を指定桁で切り捨て</summary>
        /// <param name="dNumber">数値</param>
        /// <param name="iDigit">丸め桁</param>
        /// <returns>切捨てた値</returns>
        public static double FloorNumber(double dNumber, int iDigit)
        {
            // Example: FloorNumber(1.239, 2) gives 1.23, while -1.231 becomes -124 and gives
            // -1.24, because floor moves negative values away from zero.
            double delFactor = 0.0;

            // 指定桁を10のべき乗に変換
            delFactor = Math.Pow(10, iDigit);

            // 指定桁による切捨て処理
            return dNumber = Math.Floor(dNumber * delFactor) / delFactor;
        }

        /// <summary>数値を指定桁で四捨五入</summary>
        /// <param name="dNumber">数値</param>
        /// <param name="iDigit">丸め桁</param>
        /// <returns>四捨五入した値</returns>
        public static double RoundOffNumber(double dNumber, int iDigit)
        {
            // Rounds half away from zero. Example: 1.25 at one digit gives floor(12.5+0.5)/10 =
            // 1.3, and -1.25 gives ceil(-12.5-0.5)/10 = -1.3. Zero takes the second branch and
            // stays 0.
            double delFactor = 0.0;

            // 指定桁を10のべき乗に変換
            delFactor = Math.Pow(10, iDigit);

            // 指定桁による四捨五入処理
            if (dNumber > 0)
            {
                return (Math.Floor((dNumber * delFactor) + 0.5) / delFactor);
            }
            else
            {
                return (Math.Ceiling((dNumber * delFactor) - 0.5) / delFactor); 
            }
        }

        /// <summary>数字の値の限界値取得</summary>
        /// <param name="wDecLen">数値小数点桁数</param>
        /// <returns></returns>
        public static double GetLimitValue(ushort wDecLen)
        {
            // The smallest step at wDecLen decimals: 3 gives 1E-3 = 0.001, and 0 gives 1.0.
            double dRet = 1.0;
            if (0 < wDecLen)
            {
                dRet = Double.Parse(string.Format("1E-{0}", wDecLen));
            }
            return dRet;
        }

        /// <summary>数字の値の限界値取得</summary>
        /// <param name="dValue">数値</param>
        /// <param name="bChangeDecLen">小数点取得桁数変更処理:true</param>
        /// <returns>限界値を戻す</returns>
        public static double GetLimitValue(double dValue , bool bChangeDecLen = false)
        {
            double dRet = 1.0;
            string szText = string.Empty;
            int lenInt = 0;
            int lenDec = 0;

            // Example: 123.4 has 3 integer digits, giving 12 decimals and a step of 1E-12. With
            // bChangeDecLen, an exact power of ten from 1E1 to 1E10 gets one more decimal, so 100
            // gives 1E-13. An integer length outside 1 to 14 gives 1.0.
            szText = string.Format("{0:0}", Math.Truncate(dValue));
            lenInt = (dValue < -1.0F) ? szText.Length - 1 : szText.Length;
            if ((15 > lenInt) && (1 <= lenInt))
            {
                lenDec = 15 - lenInt;
                if (bChangeDecLen)
                {
                    if ((1E1 == dValue) ||
                        (1E2 == dValue) ||
                        (1E3 == dValue) ||
                        (1E4 == dValue) ||
                        (1E5 == dValue) ||
                        (1E6 == dValue) ||
                        (1E7 == dValue) ||
                        (1E8 == dValue) ||
                        (1E9 == dValue) ||
                        (1E10 == dValue))
            
                    {
                        ++lenDec;
                    }
                }
            }
            if (0 < lenDec)
            {
                dRet = Double.Parse(string.Format("1E-{0}", lenDec));
            }
            return dRet;
        }
        #endregion

        #region プライベートメソッド

        /// <summary>指数表示の文字列値を判定</summary>
        /// <param name="szExpStr">設定文字列數值</param>
        /// <param name="iIntLen">整数部分取得</param>
        /// <param name="iDecimalLen">小数点桁数取得</param>
        /// <returns></returns>
        private static bool GetNumberLengthExponential(string szExpStr,
            ref int iIntLen, ref int iDecimalLen)
        {
            bool isRet = false;
            iIntLen = 0;
            iDecimalLen = 0;
            // The text before 'E' is the mantissa and the text after it is the exponent, which
            // int.TryParse reads together with its sign.
            string[] arrItems = szExpStr.Split(new char[] { 'E', 'e' });
            if (2 <= arrItems.Length)
            {
                string number = arrItems[0];
                int expo;
                if (int.TryParse(arrItems[1], out expo))
                {
                    // Appending '.' ensures arrNumber[1] exists, as an empty string for input like
                    // "1E3".
                    if (0 > number.IndexOf('.'))
                    {
                        number += ".";
                    }

                    string[] arrNumber = number.Split(new char[] { '.' });
                    // Example: "1.25E3" gives 1+3 = 4 integer digits and 2-3 = -1 decimals,
                    // clamped to 0 below (1250). "1.5E-3" gives 1-3 = -2 integer digits, clamped
                    // to 1, and 1+3 = 4 decimals (0.0015).
                    iIntLen = arrNumber[0].TrimStart('0').Length + expo;
                    iDecimalLen = arrNumber[1].TrimEnd(new char[] { '0' }).Length - expo;

                    if (0 < expo)
                    {
                        // With a zero integer part, leading zeros of the fraction do not become
                        // integer digits. Example: "0.05E2" starts at 0+2 = 2, has one leading
                        // zero in "05", and ends at 1 integer digit (5).
                        int iStack = arrNumber[1].Length - arrNumber[1].TrimStart(new char[] { '0' }).Length;
                        if ((0 < iStack) && 
                            0 == arrNumber[0].TrimStart(new char[] { '0' }).Length)
                        {
                            iIntLen = iIntLen - iStack;
                        }
                    }

                    if (1 > iIntLen)
                    {
                        iIntLen = 1;
                    }
                    if (0 > iDecimalLen)
                    {
                        iDecimalLen = 0;
                    }
                    isRet = true;
                }
            }
            return isRet;
        }
        #endregion
    }
}
