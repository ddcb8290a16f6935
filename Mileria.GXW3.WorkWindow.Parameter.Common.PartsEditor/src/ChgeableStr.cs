/*
 * Expands a $(...) placeholder in a display string into a number taken from a high-speed I/O
 * element. Change pulls out the placeholder text with GetChgableStr and hands it to GetChgedStr.
 * GetChgedStr gets a number from GetChgedValue, which picks a HighSpeedIOAddition getter by
 * keyword and adds any '+n' suffix. Change then substitutes the resulting text back into the
 * string. Input and Output values are written in octal, the others in decimal.
 */
using System;
using System.Linq;

using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    #region ChgeableStr
    public static class ChgeableStr
    {
        #region Change

        /// <summary>
        /// Change
        /// </summary>
        /// <param name="llElementID"></param>
        /// <param name="szStr"></param>
        /// <param name="iOffset"></param>
        /// <returns></returns>
        public static String Change(ulong llElementID, String szStr, int iOffset = 0)
        {
            String szChgableStr = "";
            String szChgedStr = "";

            szChgableStr = GetChgableStr(szStr);
            if (szChgableStr == null)
            {
                return szStr;
            }

            szChgedStr = GetChgedStr(llElementID, szChgableStr, iOffset);
            if (szChgedStr == null)
            {
                return szStr;
            }

            szChgableStr = "$(" + szChgableStr + ")";

            // Every occurrence of this same token is replaced, but a different second token is
            // left as written. When no keyword matched, GetChgedStr returned an empty string, so
            // the token is simply removed.
            return szStr.Replace(szChgableStr, szChgedStr);
        }

        #endregion

        #region GetChgableStr

        /// <summary>
        /// GetChgableStr
        /// </summary>
        /// <param name="szStr"></param>
        /// <returns></returns>
        public static String GetChgableStr(String szStr)
        {
            int iStartIndex = 0;
            int iEndIndex = 0;
            int iCount = 0;

            // This only checks that both markers are present; their order is tested next.
            if (szStr.Contains("$(") == false
                || szStr.Contains(")") == false
                )
            {
                return null;
            }           

            iStartIndex = szStr.IndexOf("$(");
            // This is the first ')' anywhere in the string, not the first one after $(, so text
            // such as 'a) $(CH)' is rejected below.
            iEndIndex = szStr.IndexOf(")");
            if (iStartIndex > iEndIndex)
            {
                return null;
            }

            // Worked example: for 'Ch$(CH+1)' the start is 2 and the end is 8, giving a length of
            // 8 - 2 - 2 = 4 and the text 'CH+1'.
            iCount = iEndIndex - iStartIndex - "$(".Length;

            return szStr.Substring(iStartIndex + "$(".Length, iCount);
        }

        #endregion

        #region GetChgedValue

        /// <summary>
        /// GetChgedValue
        /// </summary>
        /// <param name="llElementID"></param>
        /// <param name="szChgableStr"></param>
        /// <returns></returns>
        public static UInt32 GetChgedValue(ulong llElementID, String szChgableStr)
        {
            UInt32 uiTmp = 0;
            UInt32 uiCount = 0;

            String szTmp = "";

            // Keywords are tested with case-sensitive Contains in this order, and the first hit
            // wins, so text containing both 'CH' and 'Count' is treated as CH. The getters' bool
            // results are ignored. When the element is missing or is not a high-speed I/O type,
            // they leave uiTmp at 0.
            if (szChgableStr.Contains("CH"))
            {
                HighSpeedIOAddition.GetCHInfo(llElementID, ref uiTmp, ref uiCount);
            }
            else if (szChgableStr.Contains("Count"))
            {
                HighSpeedIOAddition.GetCountCHInfo(llElementID, ref uiTmp, ref uiCount);
            }
            else if (szChgableStr.Contains("Input"))
            {
                HighSpeedIOAddition.GetXDevNoInfo(llElementID, ref uiTmp, ref uiCount);
            }
            else if (szChgableStr.Contains("Output"))
            {
                HighSpeedIOAddition.GetYDevNoInfo(llElementID, ref uiTmp, ref uiCount);
            }
            else if (szChgableStr.Contains("Axis"))
            {
                HighSpeedIOAddition.GetAxisInfo(llElementID, ref uiTmp, ref uiCount);
            }
            else
            {
                uiTmp = 0;
                uiCount = 0;
            }

            // Everything after the first '+' must parse as an unsigned number, or Convert.ToUInt32
            // throws. For 'Input+3' with an input top of 16, the result is 19.
            if (szChgableStr.Contains("+"))
            {
                szTmp = szChgableStr.Substring(szChgableStr.IndexOf("+") + "+".Length);
                uiTmp += Convert.ToUInt32(szTmp);
            }

            return uiTmp;
        }

        #endregion

        #region GetChgedStr

        /// <summary>
        /// GetChgedStr
        /// </summary>
        /// <param name="llElementID"></param>
        /// <param name="szChgableStr"></param>
        /// <param name="iOffset"></param>
        /// <returns></returns>
        public static String GetChgedStr(ulong llElementID, String szChgableStr, int iOffset)
        {
            UInt32 uiIndex = 0;
            String szOutput = "";
            uiIndex = GetChgedValue(llElementID, szChgableStr);
            // A negative iOffset makes Convert.ToUInt32 throw instead of subtracting.
            uiIndex += Convert.ToUInt32(iOffset);

            if (szChgableStr.Contains("CH"))
            {
                szOutput = Convert.ToString(uiIndex);
            }
            else if (szChgableStr.Contains("Count"))
            {
                szOutput = Convert.ToString(uiIndex);
            }
            else if (szChgableStr.Contains("Input")
                || szChgableStr.Contains("Output"))
            {
                // Base 8: continuing the 'Input+3' example, 19 with an offset of 0 is written as
                // '23'.
                szOutput = Convert.ToString(uiIndex, 8);
            }
            else if (szChgableStr.Contains("Axis"))
            {
                szOutput = Convert.ToString(uiIndex);
            }

            // Stays empty when no keyword matched, and Change accepts that as the replacement.
            return szOutput;
        }

        #endregion
    }
    #endregion
}
