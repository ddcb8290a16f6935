/*
 * Converts between a block of 16-bit device memory words and waveform channel settings plus
 * waveform point data, and every memory access goes through MakeWaveformDevMemAdapter.
 * ReadDeviceMemory fetches the channel header and decodes the per-channel fields and the total
 * point count. It then fetches again with the point words included, range-checks them and hands
 * them to MakeWaveformCommon to build the point list. WriteDeviceMemory fetches the current block,
 * lets MakeOutputWfChData overwrite the header entries and MakeOutputWfPtData the total and point
 * entries from where the first stopped, then stores the whole list back. Both directions share one
 * layout: per-channel mode, setting, two-word start address, two-word size, output count and cycle
 * constant, then 34 reserved words, a two-word total, and the points.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR
{
    /// <summary>
    /// 概要：
    /// デバイスメモリデータ操作クラス
    /// </summary>
    public class MakeWaveformDevMemData
    {
        #region 定数

        /// <summary>
        /// MEMデータ最大値
        /// </summary>
        private readonly int MAX_MEM_DATA_SIZE = 65535;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MakeWaveformDevMemData()
        {

        }
        #endregion

        #region メソッド
        /// <summary>
        /// 概要：
        /// DMのﾒﾓﾘﾃﾞｰﾀを作成する
        /// </summary>
        /// <param name="devMemName">DevMemオブジェクト名</param>
        /// <returns>成功 true == 作成成功, 失敗 false == 作成失敗</returns>
        public bool CreateDeviceMemory(string devMemName)
        {
            // Each call builds a fresh adapter for the named memory and returns its creation
            // result unchanged; apart from the readonly size constant, this class keeps no state
            // between calls.
            MakeWaveformDevMemAdapter devMem = new MakeWaveformDevMemAdapter(devMemName);
            return devMem.CreateDeviceMemory();
        }
        /// <summary>
        /// 概要：
        /// DevMemADﾂｰﾙより読み出しを行う
        /// </summary>
        /// <param name="devMemName">メモリ名</param>
        /// <param name="deviceNoStart">オープンデバイスの読込先頭アドレス</param>
        /// <param name="wfChData">ch設定データ</param>
        /// <param name="wfPtData">波形点データ</param>
        /// <param name="chCount">有効ch数</param>
        /// <returns>処理結果 SUCCESS = 0 = 正常終了, 他 = 異常</returns>
        public uint ReadDeviceMemory(string devMemName, int deviceNoStart, ref List<MakeWaveformCommon.WfChSetting> wfChData, ref List<MakeWaveformCommon.WaveInfEx> wfPtData, int chCount)
        {
            // Decodes the block in the fixed order the writer uses, advancing startIdx through the
            // list, so reordering any loop below shifts every later field. The caller's lists are
            // replaced only after all checks pass; every failure inside the try returns 0xFFFF20
            // and leaves wfChData and wfPtData as they were. chCount is only passed on to
            // CheckReadDataForCSV; the decoding loops always run over CHANNEL_MAX channels.
            MakeWaveformDevMemAdapter devMem = new MakeWaveformDevMemAdapter(devMemName);
            List<DeviceMemoryData> deviceMemoryDataList = new List<DeviceMemoryData>();
            List<MakeWaveformCommon.WfChSetting> baseWfChData = new List<MakeWaveformCommon.WfChSetting>();
            List<MakeWaveformCommon.WaveInfEx> baseWfPtData = new List<MakeWaveformCommon.WaveInfEx>();
            MakeWaveformCommon.WfChSetting tmpChData;
            // Raw point words in memory order, filled only after each one passes the digital range
            // test.
            List<short> baseDataList = new List<short>();

            uint rslt = MakeWaveformCommon.SUCCESS;
            uint baseDataSize = 0;

            int startIdx = 0;
            // The first fetch covers only the channel header area; the point words are fetched
            // later, once their count has been decoded.
            int endIdx = deviceNoStart + MakeWaveformCommon.CH_DATA_LENGTH;

            //Chデータ+読込数を取得してくる
            devMem.GetValue(deviceNoStart, endIdx, ref deviceMemoryDataList);

            for (int i = 0; i < MakeWaveformCommon.CHANNEL_MAX; i++)
            {
                baseWfChData.Add(new MakeWaveformCommon.WfChSetting());
            }

            // Any exception inside, for example an index past the end of a list that GetValue
            // returned shorter than the layout needs, becomes the 0xFFFF20 result through the
            // catch below; the first GetValue call above sits outside this try.
            try
            {
                //chデータ作成
                for (int i = 0; i < MakeWaveformCommon.CHANNEL_MAX; i++)
                {
                    // Channels default to their 1-based position as waveform point number; the
                    // size loop below blanks it again for channels that hold no points.
                    tmpChData = baseWfChData[i];
                    tmpChData.wfPtNo = (i + 1).ToString();
                    baseWfChData[i] = tmpChData;
                }
                for (int i = 0; i < MakeWaveformCommon.CHANNEL_MAX; i++)
                {
                    tmpChData = baseWfChData[i];
                    // One word per channel in channel order; startIdx equals CHANNEL_MAX when this
                    // loop ends.
                    tmpChData.outputWfStDataSettingMode = (short)deviceMemoryDataList[startIdx].MemData[0];
                    baseWfChData[i] = tmpChData;
                    startIdx++;
                }
                for (int i = 0; i < MakeWaveformCommon.CHANNEL_MAX; i++)
                {
                    tmpChData = baseWfChData[i];
                    tmpChData.outputWfStDataSetting = (short)deviceMemoryDataList[startIdx].MemData[0];
                    baseWfChData[i] = tmpChData;
                    startIdx++;
                }
                for (int i = 0; i < MakeWaveformCommon.CHANNEL_MAX; i++)
                {
                    tmpChData = baseWfChData[i];
                    // Two words per channel, low then high. With a nonzero high word the value is
                    // low + 1 + high * 65535, so low 4464 and high 1 give 70000; with a zero high
                    // word the low word is used as it stands.
                    if (0 < deviceMemoryDataList[startIdx + 1].MemData[0])
                    {
                        tmpChData.wfPtStartAddress = deviceMemoryDataList[startIdx].MemData[0] + 1
                            + (deviceMemoryDataList[startIdx + 1].MemData[0] * MAX_MEM_DATA_SIZE);
                    }
                    else
                    {
                        tmpChData.wfPtStartAddress = deviceMemoryDataList[startIdx].MemData[0];
                    }
                    baseWfChData[i] = tmpChData;
                    startIdx += 2;
                }
                for (int i = 0; i < MakeWaveformCommon.CHANNEL_MAX; i++)
                {
                    tmpChData = baseWfChData[i];
                    // Same two-word decoding as the start address, applied to the channel's point
                    // count.
                    if (0 < deviceMemoryDataList[startIdx + 1].MemData[0])
                    {
                        tmpChData.wFPtSize = deviceMemoryDataList[startIdx].MemData[0] + 1
                            + (deviceMemoryDataList[startIdx + 1].MemData[0] * MAX_MEM_DATA_SIZE);
                    }
                    else
                    {
                        tmpChData.wFPtSize = deviceMemoryDataList[startIdx].MemData[0];
                    }
                    // Only channels that hold at least one point keep their point number.
                    if (tmpChData.wFPtSize == 0)
                    {
                        tmpChData.wfPtNo = "";      //波形ポイントNoを空白にしておく
                    }
                    baseWfChData[i] = tmpChData;
                    startIdx += 2;
                }
                for (int i = 0; i < MakeWaveformCommon.CHANNEL_MAX; i++)
                {
                    tmpChData = baseWfChData[i];
                    tmpChData.outputWFCount = (short)deviceMemoryDataList[startIdx].MemData[0];
                    baseWfChData[i] = tmpChData;
                    startIdx++;
                }
                for (int i = 0; i < MakeWaveformCommon.CHANNEL_MAX; i++)
                {
                    tmpChData = baseWfChData[i];
                    tmpChData.outputWFCovCycleConstant = (short)deviceMemoryDataList[startIdx].MemData[0];
                    baseWfChData[i] = tmpChData;
                    startIdx++;
                }
                // Skips the 34 reserved words that MakeOutputWfChData writes as zeros, leaving
                // startIdx on the low word of the total point count.
                startIdx += 34; //　予備エリアは飛ばしておく

                //波形ポイント数取得
                if (0 < deviceMemoryDataList[startIdx + 1].MemData[0])
                {
                    // The total uses the same two-word rule; the 1u literal keeps the sum in uint.
                    baseDataSize = deviceMemoryDataList[startIdx].MemData[0] + 1u
                        + (uint)(deviceMemoryDataList[startIdx + 1].MemData[0] * MAX_MEM_DATA_SIZE);
                }
                else
                {
                    baseDataSize = deviceMemoryDataList[startIdx].MemData[0];
                }
                // startIdx now rests on the first point word, and it stays valid after the second
                // fetch because that fetch starts again at deviceNoStart.
                startIdx++;
                startIdx++;
                // A total above WF_PTSIZE_MAX is rejected before the second fetch, which bounds
                // how far endIdx can reach.
                if (MakeWaveformCommon.WF_PTSIZE_MAX < baseDataSize)
                {
                    return 0xFFFF20u;
                }

                //デバイスメモリからデータ取得
                deviceMemoryDataList = new List<DeviceMemoryData>();
                // The second fetch starts again at deviceNoStart, extended by the point count, and
                // its result replaces the header-only list.
                endIdx = deviceNoStart + MakeWaveformCommon.CH_DATA_LENGTH + (int)baseDataSize;

                //Chデータ+読込数を取得してくる
                devMem.GetValue(deviceNoStart, endIdx, ref deviceMemoryDataList);
                for (int i = 0; i < baseDataSize; i++)
                {
                    // The word is taken as a signed short before the range test, so a single point
                    // outside WF_DIGITAL_MIN to WF_DIGITAL_MAX fails the whole read instead of
                    // being clipped.
                    short value = (short)deviceMemoryDataList[startIdx + i].MemData[0];
                    if (MakeWaveformCommon.WF_DIGITAL_MAX < value || MakeWaveformCommon.WF_DIGITAL_MIN > value)
                    {
                        return 0xFFFF20u;
                    }
                    baseDataList.Add((short)deviceMemoryDataList[startIdx + i].MemData[0]);
                }

                //取得データチェック
                rslt = MakeWaveformCommon.CheckReadDataForCSV(ref baseWfChData, ref baseDataList, ref baseDataSize, chCount);
                // The decoded channels and raw points are checked against chCount before any point
                // structures are built; baseDataSize is passed by reference to that check.
                if (MakeWaveformCommon.SUCCESS != rslt)
                {
                    return 0xFFFF20u;
                }

                //波形ポイントデータ作成
                if (MakeWaveformCommon.SUCCESS != MakeWaveformCommon.MakeWFPtDataForCSV(ref baseWfChData, ref baseDataList, ref baseWfPtData))
                {
                    return 0xFFFF20u;
                }

                // Copies of the working lists become the caller's results only here, after every
                // check has passed.
                wfChData = new List<MakeWaveformCommon.WfChSetting>(baseWfChData);
                wfPtData = new List<MakeWaveformCommon.WaveInfEx>(baseWfPtData);
            }
            catch
            {
                // Exceptions are not rethrown; the caller sees them only as the 0xFFFF20 code.
                rslt = 0xFFFF20u;
            }
            return rslt;
        }
        /// <summary>
        /// 概要：
        /// DevMemADﾂｰﾙより書き込みを行う
        /// </summary>
        /// <param name="devMemName">メモリ名</param>
        /// <param name="deviceNoStart">オープンデバイスの読込先頭アドレス</param>
        /// <param name="outputRegDataCount">出力データの件数</param>
        /// <param name="wfChData">ch設定データ</param>
        /// <param name="wfPtData">波形点データ</param>
        /// <returns>処理結果 SUCCESS = 0 = 正常終了, 他 = 異常</returns>
        public uint WriteDeviceMemory(string devMemName, int deviceNoStart, int outputRegDataCount,
                                        List<MakeWaveformCommon.WfChSetting> wfChData, List<MakeWaveformCommon.WaveInfEx> wfPtData)
        {
            // Returns SUCCESS whenever it returns at all; errors such as a range too short for the
            // layout come out as exceptions, because nothing here catches them. The write is
            // read-modify-write, so entries after the last one written keep the values just read.
            uint rslt = MakeWaveformCommon.SUCCESS;

            // デバイスメモリより値取得
            MakeWaveformDevMemAdapter devMem = new MakeWaveformDevMemAdapter(devMemName);
            List<DeviceMemoryData> deviceMemoryDataList = new List<DeviceMemoryData>();

            // outputRegDataCount must cover the header, the two-word total and every point word,
            // because the helpers only overwrite existing entries by index and never add any.
            int endIdx = deviceNoStart + outputRegDataCount;

            devMem.GetValue(deviceNoStart, endIdx, ref deviceMemoryDataList);

            // Shared cursor: MakeOutputWfChData advances it by reference, and MakeOutputWfPtData
            // starts from the position just after the reserved words.
            int memoryDataListIdx = 0;

            //① ch設定情報を作る
            MakeOutputWfChData(wfChData, ref deviceMemoryDataList, ref memoryDataListIdx);

            //② 波形ポイント情報を作る
            MakeOutputWfPtData(wfChData, wfPtData, ref deviceMemoryDataList, memoryDataListIdx);

            //デバイスメモリを更新
            devMem.SetValue(deviceMemoryDataList);

            return rslt;
        }
        #region ローカルメソッド
        /// <summary>
        /// コンテンツよりチャンネルデータを作成し、
        /// デバイスメモリデータリストにセットする
        /// </summary>
        /// <param name="wfChData">波形チャンネルデータ</param>
        /// <param name="memoryDataList">デバイスメモリデータリスト</param>
        /// <param name="idx">ﾃﾞﾊﾞｲｽﾒﾓﾘﾃﾞｰﾀﾘｽﾄのｶｳﾝﾄ</param>
        private void MakeOutputWfChData(List<MakeWaveformCommon.WfChSetting> wfChData,
                                        ref List<DeviceMemoryData> memoryDataList, ref int idx)
        {
            // Writes the header fields in the order ReadDeviceMemory decodes them, but loops over
            // wfChData.Count channels, so offsets match the reader only when the list holds
            // CHANNEL_MAX entries. idx advances one per word, two for each two-word field.
            int memStIdx = 0;
            int memEdIdx = 0;
            int memPtSizeIdx = 0;

            //出力Ch波形モード設定
            for (int i = 0; i < wfChData.Count; i++)
            {
                SetMemoryData(wfChData[i].outputWfStDataSettingMode, idx, ref memoryDataList);
                idx++;
            }
            //出力Ch波形設定
            for (int i = 0; i < wfChData.Count; i++)
            {
                SetMemoryData(wfChData[i].outputWfStDataSetting, idx, ref memoryDataList);
                idx++;
            }
            //	波形データへのポインタ
			//	0x00001234 -> デバイスワードアドレス0x1233, 0x0000
            //	0x00011100 -> デバイスワードアドレス0x10FF, 0x0001
            for (int i = 0; i < wfChData.Count; i++)
            {
                // Both words are reset for each channel, so a value up to 65535 never carries the
                // previous channel's high word.
                memStIdx = 0;
                memEdIdx = 0;
                // A value above 65535 is split into low = value % 65535 - 1 and high = value /
                // 65535; 70000 gives 4464 and 1, which the reader turns back into 4464 + 1 +
                // 65535. Values up to 65535 go into the low word with a zero high word.
                if (MAX_MEM_DATA_SIZE < wfChData[i].wfPtStartAddress)
                {
                    memStIdx = wfChData[i].wfPtStartAddress % MAX_MEM_DATA_SIZE - 1;
                    memEdIdx = wfChData[i].wfPtStartAddress / MAX_MEM_DATA_SIZE;
                }
                else
                {
                    memStIdx = wfChData[i].wfPtStartAddress;
                }
                SetMemoryData(memStIdx, idx, ref memoryDataList);
                idx++;
                SetMemoryData(memEdIdx, idx, ref memoryDataList);
                idx++;
            }
            //	波形データ（先頭からのポイント数）
			//	0x00012000 -> デバイスワードアドレス0x11FF, 0x0001
            //	0x00001400 -> デバイスワードアドレス0x13FF, 0x0000
            for (int i = 0; i < wfChData.Count; i++)
            {
                // The point count uses the same split; memEdIdx is reset here because it is shared
                // with the start-address loop above.
                memPtSizeIdx = 0;
                memEdIdx = 0;
                if (MAX_MEM_DATA_SIZE < wfChData[i].wFPtSize)
                {
                    memPtSizeIdx = wfChData[i].wFPtSize % MAX_MEM_DATA_SIZE - 1;
                    memEdIdx = wfChData[i].wFPtSize / MAX_MEM_DATA_SIZE;
                }
                else
                {
                    memPtSizeIdx = wfChData[i].wFPtSize;
                }
                SetMemoryData(memPtSizeIdx, idx, ref memoryDataList);
                idx++;
                SetMemoryData(memEdIdx, idx, ref memoryDataList);
                idx++;
            }
            //Ch波形出力回数設定
            for (int i = 0; i < wfChData.Count; i++)
            {
                SetMemoryData(wfChData[i].outputWFCount, idx, ref memoryDataList);
                idx++;
            }
            //デジタル波形周期定数
            for (int i = 0; i < wfChData.Count; i++)
            {
                SetMemoryData(wfChData[i].outputWFCovCycleConstant, idx, ref memoryDataList);
                idx++;
            }

            //予備 34 ワードアドレス * 0 固定
            for (int i = 0; i < 34; i++)
            {
                // The reserved area is always written as zeros, overwriting whatever the fetch
                // returned for it.
                SetMemoryData(0, idx, ref memoryDataList);
                idx++;
            }
        }

        /// <summary>
        /// コンテンツより波形ポイントデータを作成し、
        /// デバイスメモリデータリストにセットする
        /// </summary>
        /// <param name="wfChData">Ch設定情報</param>
        /// <param name="wfPtData">波形ポイント情報</param>
        /// <param name="memoryDataList">デバイスメモリデータリスト</param>
        /// <param name="idx">デバイスメモリデータリストのカウント</param>
        private void MakeOutputWfPtData(List<MakeWaveformCommon.WfChSetting> wfChData,
                                        List<MakeWaveformCommon.WaveInfEx> wfPtData,
                                        ref List<DeviceMemoryData> memoryDataList, int idx)
        {
            // Builds a list of distinct channel entries, then writes the two-word total and the
            // point words after the header. An entry is identified by its point number list
            // together with the two values GetChData returns for selectors 3u and 4u. The summed
            // 4u values form the total.
            List<string> tmpchWfNoList = new List<string>();    //各ch毎の波形点No
            List<int> tmpchWfStAddrList = new List<int>();      //各ch毎の開始アドレス
            List<int> tmpchPtSizeList = new List<int>();        //各ch毎のポイント数(chバイト数/2)
            List<int> dataList = new List<int>();                //波形ポイントデータ

            string baseWfPtNo = "";
            int ptSize = 0;
            int ptCnt = 0;
            bool isSameData = false;

            int baseStAddrIdx = 0;
            int ptCntForMem = 0;
            int baseIdx = 0;

            List<ushort> chPtNoForHex = new List<ushort>();
            List<ushort> tmpchPtNoForHex = new List<ushort>();

            MakeWaveformCommon.WavePoint tmpPtData;
            MakeWaveformCommon.WaveInfEx tmpWfPtData;
            int tmpArrPtCount = 0;

            int memStAddr = 0;
            int memEdAddr = 0;


            //① 最初に波形ポイントNoの項目をリストに追加する
            //② 読み込んだ値をリストと比較し、既に存在している場合は
            //   リストに追加しない
            for (uint chNo = 1u; chNo <= wfChData.Count; chNo++)
            {
                // Channel 1 is always kept and seeds the list that later channels are compared
                // with.
                if (1u == chNo)
                {
                    MakeWaveformCommon.GetChWfNoData(wfChData, chNo, ref baseWfPtNo);
                    MakeWaveformCommon.GetChData(wfChData, chNo, 3u, ref baseStAddrIdx);
                    MakeWaveformCommon.GetChData(wfChData, chNo, 4u, ref ptCntForMem);

                    //リストへ追加
                    tmpchWfNoList.Add(baseWfPtNo);
                    tmpchWfStAddrList.Add(baseStAddrIdx);
                    tmpchPtSizeList.Add(ptCntForMem);
                }
                else
                {
                    chPtNoForHex.Clear();
                    tmpchPtNoForHex.Clear();
                    MakeWaveformCommon.GetChWfNoData(wfChData, chNo, ref baseWfPtNo);
                    MakeWaveformCommon.GetChData(wfChData, chNo, 3u, ref baseStAddrIdx);
                    MakeWaveformCommon.GetChData(wfChData, chNo, 4u, ref ptCntForMem);
                    MakeWaveformCommon.CnvWfPtNoStrToValueData(baseWfPtNo, ref chPtNoForHex);

                    //リスト作成
                    isSameData = true;
                    // isSameData starts true and means the channel is still new. It turns false
                    // when any kept entry has as many point numbers, CompPtData returns false for
                    // the two lists, and both selector values match.
                    for (int i = 0; i < tmpchWfNoList.Count; i++)
                    {
                        string outWfPtNo = tmpchWfNoList[i];
                        ptSize = tmpchWfStAddrList[i];
                        ptCnt = tmpchPtSizeList[i];
                        tmpchPtNoForHex.Clear();
                        MakeWaveformCommon.CnvWfPtNoStrToValueData(outWfPtNo, ref tmpchPtNoForHex);
                        if ((tmpchPtNoForHex.Count == chPtNoForHex.Count) &&
                            !MakeWaveformCommon.CompPtData(tmpchPtNoForHex, chPtNoForHex) &&
                            ptSize == baseStAddrIdx && ptCnt == ptCntForMem)
                        {
                            isSameData = false;
                        }
                    }
                    // Only channels that matched no kept entry are added, so channels sharing one
                    // waveform contribute its points once.
                    if (isSameData)
                    {
                        //リストへ追加
                        tmpchWfNoList.Add(baseWfPtNo);
                        tmpchWfStAddrList.Add(baseStAddrIdx);
                        tmpchPtSizeList.Add(ptCntForMem);
                    }
                }
            }
            //総データ数を取得
            for (int i = 0; i < tmpchWfNoList.Count; i++)
            {
                // The total written to memory is this sum of the kept entries' selector-4u values,
                // not dataList.Count.
                tmpArrPtCount += tmpchPtSizeList[i];
            }
            //	デジタル波形ポイントデータ
            if (0 < tmpArrPtCount)
            {
                //① 順番を見直し、波形ポイント数分の合計データを作る
                for (int i = 0; i < tmpchWfNoList.Count; i++)
                {
                    baseWfPtNo = "";
                    ptSize = 0;
                    baseIdx = 0;
                    chPtNoForHex.Clear();

                    baseWfPtNo = tmpchWfNoList[i];
                    ptSize = tmpchWfStAddrList[i];
                    ptCnt = tmpchPtSizeList[i];

                    baseIdx = ptSize - MakeWaveformCommon.WF_STARTADDR_MIN;     //デモリアドレスに対して1つ減らしておく

                    // An entry whose point number equals WF_NON_DATA_STR adds no point words but
                    // still counts toward the total above.
                    if (MakeWaveformCommon.WF_NON_DATA_STR != baseWfPtNo)     //デジバー有りの場合はPゼロでもチェック対象となっているため
                    {
                        //①-1 波形ポイントNOから波形データを取得する
                        MakeWaveformCommon.CnvWfPtNoStrToValueData(baseWfPtNo, ref chPtNoForHex);
                        for (int j = 0; j < chPtNoForHex.Count; j++)
                        {//　①-1-1 　σ(必要な波形ポイント数)
                            // Point numbers are 1-based, so number n reads wfPtData[n - 1].
                            tmpWfPtData = wfPtData[(int)(chPtNoForHex[j] - 1)];
                            // wavePointAry is read from index 1 through wfDataSize, leaving index
                            // 0 out; each point adds its yPos as one word.
                            for (int idxNo = 1; idxNo <= tmpWfPtData.wavePtnInfo.wfDataSize; idxNo++)
                            {
                                tmpPtData = tmpWfPtData.graphPoint.wavePointAry[idxNo];
                                //①-1-1-1 波形ポイントデータを取得
                                dataList.Add(tmpPtData.yPos);
                                baseIdx++;
                            }
                        }//　　　　　終了
                    }
                }
            }
            memStAddr = 0;
            memEdAddr = 0;

            //③ デモリにセットする
            if (MAX_MEM_DATA_SIZE < tmpArrPtCount)
            {
                // Same two-word split as in MakeOutputWfChData, here for the total; a total of
                // 1000 is written as 1000 and 0.
                memStAddr = tmpArrPtCount % MAX_MEM_DATA_SIZE - 1;
                memEdAddr = tmpArrPtCount / MAX_MEM_DATA_SIZE;
            }
            else
            {
                memStAddr = tmpArrPtCount;
            }
            SetMemoryData(memStAddr, idx, ref memoryDataList);
            idx++;
            SetMemoryData(memEdAddr, idx, ref memoryDataList);
            idx++;
            // Points follow the total directly, in the order in which the kept entries and their
            // point numbers were visited.
            for (int i = 0; i < dataList.Count; i++)
            {
                SetMemoryData(dataList[i], idx, ref memoryDataList);
                idx++;
            }
        }
        /// <summary>
        /// デバイスメモリに1件設定する
        /// </summary>
        /// <param name="value">設定データ</param>
        /// <param name="idx">デバイスメモリデータリストのカウント</param>
        /// <param name="memoryDataList">デバイスメモリデータリスト</param>
        private void SetMemoryData(int value, int idx, ref List<DeviceMemoryData> memoryDataList)
        {
            // Replaces the MemData of an existing entry with a new one-element list, so idx must
            // lie inside the list GetValue returned. The cast keeps the low 16 bits: -1 is stored
            // as 65535, which the reader's short cast turns back into -1.
            List<ushort> tmpList = new List<ushort>();
            tmpList.Add((ushort)value);
            memoryDataList[idx].MemData = tmpList;
        }
        #endregion
        #endregion
    }
}
