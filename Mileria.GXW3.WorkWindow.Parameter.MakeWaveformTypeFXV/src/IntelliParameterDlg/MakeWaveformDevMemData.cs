/*
 * Converts waveform point data between a string of four-digit hex words and the editor's waveform
 * lists. ReadDeviceMemory splits the string into signed 16-bit words and rejects any outside the
 * digital range. It then hands them to MakeWaveformCommon to check against the channel settings
 * and to rebuild the point data. WriteDeviceMemory goes the other way: MakeOutputWfPtData collects
 * the Y values of the points that the distinct channels reference, and GetWordAryToString renders
 * them as uppercase hex. Both directions use four characters per word, so a written string reads
 * back to the same words.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    public class MakeWaveformDevMemData
    {
        /// <summary>
        /// データ読み込み
        /// </summary>
        public uint ReadDeviceMemory(List<MakeWaveformCommon.WfChSetting> wfChData, ref List<MakeWaveformCommon.WaveInfEx> wfPtData, string PointDataStr)
        {
            List<MakeWaveformCommon.WfChSetting> WFChDataPrm = new List<MakeWaveformCommon.WfChSetting>();
            List<MakeWaveformCommon.WaveInfEx> WFPtDataPrm = new List<MakeWaveformCommon.WaveInfEx>();
            List<short> inputDataList = new List<short>();

            uint result = MakeWaveformCommon.SUCCESS;
            int idx = 0;

            try
            {
                // Each group of four characters becomes one Int16 parsed as hex, so "FFFF" gives
                // -1 and "0064" gives 100. A trailing group shorter than four characters is
                // dropped, and a non-hex character throws, which the catch turns into 0xFFFF20.
                GetStringToWordAry(PointDataStr, ref inputDataList);

                // Every word must lie within WF_DIGITAL_MIN..WF_DIGITAL_MAX inclusive. The first
                // word outside that range ends the call before any checking or building, so
                // wfPtData is left untouched. idx stays 0 here, so the index is simply i.
                for (int i = 0; i < (inputDataList.Count); i++)
                {
                    short reserveCheckVal = inputDataList[idx + i];

                    // デジタル値の範囲外の値が含まれている場合NGとする
                    if ((MakeWaveformCommon.WF_DIGITAL_MAX < reserveCheckVal) ||
                        (MakeWaveformCommon.WF_DIGITAL_MIN > reserveCheckVal))
                    {
                        return 0xFFFF20u;
                    }
                }

                uint dataCount = (uint)inputDataList.Count;
                // The check runs for CHANNEL_4CH channels, and any non-success result is reported
                // as 0xFFFF20 rather than passed through.
                result = MakeWaveformCommon.CheckReadDataForCSV(ref wfChData, ref inputDataList, ref dataCount, MakeWaveformCommon.CHANNEL_4CH);

                if (MakeWaveformCommon.SUCCESS != result)
                {
                    return 0xFFFF20u;
                }

                // The points are built into a local list, not into wfPtData, so a failure here
                // also leaves the caller's list as it was.
                if (MakeWaveformCommon.SUCCESS != MakeWaveformCommon.MakeWFPtDataForCSV(wfChData, ref inputDataList, ref WFPtDataPrm))
                {
                    return 0xFFFF20u;
                }

                // This line is reached only when parsing, the range check and both
                // MakeWaveformCommon calls succeeded.
                wfPtData = new List<MakeWaveformCommon.WaveInfEx>(WFPtDataPrm);
            }
            catch
            {
                // Any exception collapses into the same 0xFFFF20 code that is used for range and
                // consistency failures.
                result = 0xFFFF20u;
            }

            return result;
        }

        /// <summary>
        /// データ書き込み
        /// </summary>
        public int WriteDeviceMemory(List<MakeWaveformCommon.WfChSetting> wfChData, List<MakeWaveformCommon.WaveInfEx> wfPtData, ref string pointDataStr)
        {
            // The return value is the sum of the field-4 values of the distinct channels, not the
            // number of words written. For example, words 100 and -1 produce pointDataStr
            // "0064FFFF".
            List<short> outputDataList = new List<short>();

            int idx = 0;

            // 出力波形点データ作成
            int stPoint = MakeOutputWfPtData(wfChData, wfPtData, ref outputDataList, idx);

            pointDataStr = GetWordAryToString(outputDataList.ToArray());
            return stPoint;
        }

        /// <summary>
        /// 出力波形点データ作成
        /// </summary>
        private int MakeOutputWfPtData(List<MakeWaveformCommon.WfChSetting> wfChData, List<MakeWaveformCommon.WaveInfEx> wfPtData, ref List<short> dataList, int idx)
        {
            // Three parallel lists hold one entry per distinct channel: its point-number string,
            // its field-3 value (in wfDataSizeArray) and its field-4 value (in wfStAddrArray).
            List<string> wfPtNoStr = new List<string>();
            List<int> wfStAddrArray = new List<int>();
            List<int> wfDataSizeArray = new List<int>();
            List<int> findList = new List<int>();
            List<ushort> findPtNoList = new List<ushort>();
            MakeWaveformCommon.WavePoint pointData;
            MakeWaveformCommon.WaveInfEx waveInfEx;
            List<ushort> inputWfPtNo = new List<ushort>();
            List<ushort> comparePtNo = new List<ushort>();

            string strWfPtNoInfo = "";
            bool stFind = false;
            int stWfPtNo = 0;
            int stAdderss = 0;
            int compStWfPtNo = 0;
            int compStAdderss = 0;
            int dataSize = 0;
            int sizeOffset = 0;

            // 重複を除き、出力すべき波形点No、サイズの情報を取得
            for (uint wfNo = 1u; wfNo <= wfChData.Count; wfNo++)
            {
                // Channels are numbered from 1, and the first channel is always kept because there
                // is nothing to compare it with.
                if (1u == wfNo)
                {
                    MakeWaveformCommon.GetChWfNoData(wfChData, wfNo, ref strWfPtNoInfo);
                    MakeWaveformCommon.GetChData(wfChData, wfNo, 3u, ref stWfPtNo);
                    MakeWaveformCommon.GetChData(wfChData, wfNo, 4u, ref stAdderss);
                    wfPtNoStr.Add(strWfPtNoInfo);
                    wfDataSizeArray.Add(stWfPtNo);
                    wfStAddrArray.Add(stAdderss);
                }
                else
                {
                    inputWfPtNo.Clear();
                    comparePtNo.Clear();

                    MakeWaveformCommon.GetChWfNoData(wfChData, wfNo, ref strWfPtNoInfo);
                    MakeWaveformCommon.GetChData(wfChData, wfNo, 3u, ref stWfPtNo);
                    MakeWaveformCommon.GetChData(wfChData, wfNo, 4u, ref stAdderss);
                    MakeWaveformCommon.CnvWfPtNoStrToValueData(strWfPtNoInfo, ref inputWfPtNo);

                    // A later channel is kept unless a stored entry has the same number of point
                    // numbers, gets false from CompPtData, and has equal field-3 and field-4
                    // values. A single match clears stFind, so duplicate channels add nothing to
                    // the output.
                    stFind = true;
                    for (int i = 0; i < wfPtNoStr.Count; i++)
                    {
                        string comparPtNoInfo = wfPtNoStr[i];
                        compStWfPtNo = wfDataSizeArray[i];
                        compStAdderss = wfStAddrArray[i];
                        comparePtNo.Clear();
                        MakeWaveformCommon.CnvWfPtNoStrToValueData(comparPtNoInfo, ref comparePtNo);

                        if ((comparePtNo.Count == inputWfPtNo.Count) &&
                            (!MakeWaveformCommon.CompPtData(comparePtNo, inputWfPtNo)) &&
                            (compStWfPtNo == stWfPtNo) &&
                            (compStAdderss == stAdderss))
                        {
                            stFind = false;
                        }
                    }

                    if (stFind)
                    {
                        wfPtNoStr.Add(strWfPtNoInfo);
                        wfDataSizeArray.Add(stWfPtNo);
                        wfStAddrArray.Add(stAdderss);
                    }
                }
            }

            // Only kept entries are summed. For example, field-4 values 10 and 10 on two identical
            // channels plus 5 on a third give 15.
            for (int i = 0; i < wfPtNoStr.Count; i++)
            {
                dataSize += wfStAddrArray[i];
            }

            // サイズが0より大きい場合のみ出力する
            if (0 < dataSize)
            {
                // Point numbers are 1-based, so point n is wfPtData[n-1]. Each listed point
                // contributes its wavePointAry elements 1 through wfDataSize, and element 0 is
                // never output. An entry whose string equals WF_NON_DATA_STR contributes nothing.
                for (int i = 0; i < wfPtNoStr.Count; i++)
                {
                    strWfPtNoInfo = "";
                    stWfPtNo = 0;
                    sizeOffset = 0;
                    findPtNoList.Clear();

                    strWfPtNoInfo = wfPtNoStr[i];
                    stWfPtNo = wfDataSizeArray[i];
                    stAdderss = wfStAddrArray[i];

                    // 格納開始位置を計算
                    sizeOffset = stWfPtNo - MakeWaveformCommon.WF_STARTADDR_MIN;

                    if (MakeWaveformCommon.WF_NON_DATA_STR != strWfPtNoInfo)
                    {
                        MakeWaveformCommon.CnvWfPtNoStrToValueData(strWfPtNoInfo, ref findPtNoList);

                        for (int arrayCnt = 0; arrayCnt < findPtNoList.Count; arrayCnt++)
                        {
                            waveInfEx = wfPtData[(findPtNoList[arrayCnt] - 1)];

                            // For example, point 3 with wfDataSize 2 appends wfPtData[2] elements
                            // [1].yPos and [2].yPos, after the points of earlier entries.
                            for (int sizeCnt = 1; sizeCnt <= waveInfEx.wavePtnInfo.wfDataSize; sizeCnt++)
                            {
                                pointData = waveInfEx.graphPoint.wavePointAry[sizeCnt];
                                findList.Add(pointData.yPos);
                                sizeOffset++;
                            }
                        }
                    }
                }

                for (int i = 0; i < findList.Count; i++)
                {
                    dataList.Add((short)findList[i]);
                    idx++;
                }
            }

            // When the sum is not positive, nothing is appended to dataList even if points were
            // referenced, but the sum is still returned.
            return dataSize;
        }

        /// <summary>
        /// WORD(ushort? short?)配列を文字列に設定
        /// </summary>
        /// <param name="usDataArray">WORD配列</param>
        string GetWordAryToString(short[] usDataArray)
        {
            // Each word is reinterpreted as unsigned and padded to four uppercase digits, so -2
            // becomes "FFFE".
            System.Text.StringBuilder retStr = new System.Text.StringBuilder();
            foreach (short sval in usDataArray)
            {
                ushort usval = (ushort)sval;
                retStr.Append(string.Format("{0:X04}", usval));
            }

            return retStr.ToString();
        }

        /// <summary>
        /// 文字列をWORD(ushort? short?)配列に設定
        /// </summary>
        /// <param name="sDataList">WORD配列</param>
        private void GetStringToWordAry(string sInputStr, ref List<short> sDataList)
        {
            // 文字列4文字ごとに配列を生成
            for (int pt = 0; (pt + 4) <= sInputStr.Length; pt += 4)
            {
                // 4文字を16進数とみなし数値変換する
                short usVal = Convert.ToInt16(sInputStr.Substring(pt, 4), 16);
                // 配列設定
                sDataList.Add(usVal);
            }
        }

    }
}
