/*
 * Converts lists of strings into lists of UInt16, UInt32 or int values. All three methods work the
 * same way: they parse each string in order and append the result to the caller's list. On the
 * first string that fails to parse, they empty that list and return false.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    public class AnalysisData
    {
        //UInt16型に変換
        public bool AnalysisDataForWord(List<string> szInputDataList, ref List<UInt16> wResultList)
        {
            // Starts as true, so an empty input list returns true and leaves the result list
            // unchanged.
            bool bRet = true;

            foreach (string szTmpInput in szInputDataList)
            {
                UInt16 wTmpOut = 0;
                // Fails on text outside the UInt16 range, such as "70000" or "-1", and on a null
                // element.
                bRet = UInt16.TryParse(szTmpInput, out wTmpOut);
                if (bRet == false)
                {
                    // Clear also removes entries the list held before this call, so the caller
                    // gets an empty list on false rather than a partial one.
                    wResultList.Clear();
                    break;
                }

                //変換後リストに追加
                wResultList.Add(wTmpOut);
            }

            return bRet;
        }

        //UInt32型に変換
        public bool AnalysisDataForDWord(List<string> szInputDataList, ref List<UInt32> dwResultList)
        {
            bool bRet = true;

            foreach (string szTmpInput in szInputDataList)
            {
                UInt32 dwTmpOut = 0;
                bRet = UInt32.TryParse(szTmpInput, out dwTmpOut);
                if (bRet == false)
                {
                    dwResultList.Clear();
                    break;
                }

                //変換後リストに追加
                dwResultList.Add(dwTmpOut);
            }

            return bRet;
        }

        //int型に変換
        public bool AnalysisDataForint(List<string> szInputDataList, ref List<int> iResultList)
        {
            bool bRet = true;

            foreach (string szTmpInput in szInputDataList)
            {
                int iTmpOut = 0;
                // Unlike the two unsigned variants, this accepts negative text such as "-5".
                bRet = int.TryParse(szTmpInput, out iTmpOut);
                if (bRet == false)
                {
                    iResultList.Clear();
                    break;
                }

                //変換後リストに追加
                iResultList.Add(iTmpOut);
            }

            return bRet;
        }
    }
}
