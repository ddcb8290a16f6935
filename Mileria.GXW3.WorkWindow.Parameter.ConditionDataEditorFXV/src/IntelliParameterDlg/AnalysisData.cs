/*
 * Converts a list of strings into 16-bit unsigned, 32-bit unsigned or 32-bit signed integers,
 * appends each parsed value to a caller-supplied list and reports whether every string parsed. All
 * three methods parse in order and, on the first failure, empty the result list and stop.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    public class AnalysisData
    {
        public AnalysisData()
        {
        }

        /// <summary>
        /// unsigned short　16bit
        /// </summary>
        /// <param name="szInputDataList">入力データ</param>
        /// <param name="wResultList">変換したデータ</param>
        /// <returns>true：成功　false：失敗</returns>
        public bool AnalysisDataForWord(List<string> szInputDataList, ref List<UInt16> wResultList)
        {
            // Starts true so that an empty input list returns true and leaves the result list as
            // it was.
            bool retResult = true;
            foreach(string szInputData in szInputDataList)
            {
                UInt16 wValue = 0;
                // TryParse with no style argument accepts surrounding whitespace and a sign.
                // Values outside 0 to 65535, such as "65536" or "-1", fail.
                retResult = UInt16.TryParse(szInputData, out wValue);
                // Clear removes every item, including any the caller added before the call, so a
                // false result always comes with an empty list.
                if (!retResult)
                {
                    // 数字以外の場合
                    wResultList.Clear();
                    break;
                }
                wResultList.Add(wValue);
            }

            return retResult;
        }
        /// <summary>
        /// unsigned int　32bit
        /// </summary>
        /// <param name="szInputDataList">入力データ</param>
        /// <param name="dwResultList">変換したデータ</param>
        /// <returns>true：成功　false：失敗</returns>
        public bool AnalysisDataForDWord(List<string> szInputDataList, ref List<UInt32> dwResultList)
        {
            bool retResult = true;
            foreach (string szInputData in szInputDataList)
            {
                UInt32 upper = 0;
                // The rule is the same here with the range 0 to 4294967295. For input {"7", "x"}
                // the list gets 7, is then emptied, and false is returned.
                retResult = UInt32.TryParse(szInputData, out upper);
                if (!retResult)
                {
                    // 数字以外の場合
                    dwResultList.Clear();
                    break;
                }
                dwResultList.Add(upper);
            }

            return retResult;
        }
        /// <summary>
        /// int　32bit
        /// </summary>
        /// <param name="szInputDataList">入力データ</param>
        /// <param name="iResultList">変換したデータ</param>
        /// <returns>true：成功　false：失敗</returns>
        public bool AnalysisDataForint(List<string> szInputDataList, ref List<Int32> iResultList)
        {
            bool retResult = true;
            foreach (string szInputData in szInputDataList)
            {
                Int32 wValue = 0;
                retResult = Int32.TryParse(szInputData, out wValue);
                if (!retResult)
                {
                    // 数字以外の場合
                    iResultList.Clear();
                    break;
                }
                iResultList.Add(wValue);
            }

            return retResult;
        }
    }
}
