/*
 * Reads and writes the waveform-function area of a device memory through
 * MakeWaveformDevMemAdapter, turning its words into per-channel settings and waveform point data
 * and back. ReadDeviceMemory reads the channel header, works out the total waveform length from
 * it, then re-reads the area including the waveform words. It range-checks those words and hands
 * them to MakeWaveformCommon to check and build the pattern lists. WriteDeviceMemory reads the
 * existing area so that its entries can be overwritten in place. MakeOutputWfChData then writes
 * the header and MakeOutputWfPtData appends the total length and waveform words, in the same
 * layout the reader expects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeL
{
    /// <summary>
    /// MakeWaveformDevMemDataクラス
    /// </summary>
    public class MakeWaveformDevMemData
    {
        /// <summary>
        /// RAMバンクサイズ（最大メモリデータサイズ）
        /// </summary>        
        private readonly int MAX_MEM_DATA_SIZE = 65535;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MakeWaveformDevMemData()
        {
        }

        /// <summary>
        /// 波形機能用デバイスメモリの生成処理を行います。
        /// </summary>
        /// <param name="devMemName">                 デバイスメモリ取得名 (入力)</param>
        /// <returns>
        /// 確認結果
        /// true    ：デバイスメモリ取得に成功
        /// false   ：デバイスメモリ取得に失敗
        /// </returns>
        public bool CreateDeviceMemory(String devMemName)
        {
            // A fresh adapter is built for each call, bound to the given memory name; the result
            // is simply the adapter's own success flag.
            MakeWaveformDevMemAdapter devMemAdapter = new MakeWaveformDevMemAdapter(devMemName);

            //デバイスメモリ取得
            if (false == devMemAdapter.CreateDeviceMemory())
            {
                return false;
            }

            //デバイスメモリ取得正常終了
            return true;
        }

        /// <summary>
        /// 波形機能用デバイスメモリの取得処理を行います。
        /// </summary>
        /// <param name="devMemName">                 デバイスメモリ取得名 (入力)</param>
        /// <param name="deviceNoStart">              リード開始アドレス   (入力)</param>
        /// <param name="wfChData">                   チャネル設定データ   (出力)</param>
        /// <param name="wfPtData">                   波形パターンデータ   (出力)</param>
        /// <param name="chCount">                    チャネル数           (入力)</param>
        /// <param name="unitCode">                   ユニット種類         (入力)</param>
        /// <returns>
        /// 確認結果
        /// SUCCESS ：デバイスメモリの取得に成功
        /// 上記以外：デバイスメモリの取得に失敗
        /// </returns>
        /// <remarks>
        /// 成功時は参照変数に値をセットする
        /// </remarks>
        public uint ReadDeviceMemory(String devMemName, int deviceNoStart, ref List<MakeWaveformCommon.WfChSetting> wfChData, ref List<MakeWaveformCommon.WaveInfEx> wfPtData,  int chCount, int unitCode)
        {
            // Each call makes its own adapter, so no state is shared between reads; the ref
            // outputs are replaced only when every step below succeeds.
            MakeWaveformDevMemAdapter devMemAdapter = new MakeWaveformDevMemAdapter(devMemName);

            List<DeviceMemoryData> dMData = new List<DeviceMemoryData>();
            List<MakeWaveformCommon.WfChSetting> listWfChSetting = new List<MakeWaveformCommon.WfChSetting>();
            List<MakeWaveformCommon.WaveInfEx> listWaveInfEx = new List<MakeWaveformCommon.WaveInfEx>();
            MakeWaveformCommon.WfChSetting wfChSettiig;
            List<Int16> limitedWaveformDataList = new List<Int16>();
            // Stays SUCCESS unless the catch block runs; every explicit failure inside the try
            // returns its code directly instead.
            UInt32 rtnErr = MakeWaveformCommon.SUCCESS;
            UInt32 wfDataCount = 0;
            // Running word offset into dMData; the header blocks are read in a fixed order, so
            // moving any loop changes where every later field is taken from.
            int fromIndex = 0;

            // End of the header region; the first read covers only the channel settings, because
            // the waveform length is not known until the header has been parsed.
            int wfStartAddress = deviceNoStart + MakeWaveformCommon.CH_DATA_LENGTH;

            //指定アドレスからconfigにある指定個数分のデータ取得
            devMemAdapter.GetValue(deviceNoStart, wfStartAddress, ref dMData);

            //最大チャネル数で回す
            for (int idx = 0; idx < MakeWaveformCommon.CHANNEL_MAX; idx++)
            {
                // Starts with CHANNEL_MAX default entries so every header block can be indexed by
                // channel; the list is trimmed to chCount later.
                listWfChSetting.Add(new MakeWaveformCommon.WfChSetting());
            }

            try
            {
                int removeCount;

                //チャネル設定No適用
                for (int wfNoWriteloopCount = 0; wfNoWriteloopCount < MakeWaveformCommon.CHANNEL_MAX; wfNoWriteloopCount++)
                {
                    wfChSettiig = listWfChSetting[wfNoWriteloopCount];
                    // Pattern numbers default to the 1-based channel number as a string (channel 0
                    // gets "1"); the size block below clears it for channels with no data.
                    wfChSettiig.wfPtNo = (wfNoWriteloopCount + 1).ToString();
                    listWfChSetting[wfNoWriteloopCount] = wfChSettiig;
                }

                //Memoryを取得
                //output波形データ読み込み方法
                for (int outputWfStDataSettingModeLoopCount = 0; outputWfStDataSettingModeLoopCount < MakeWaveformCommon.CHANNEL_MAX; outputWfStDataSettingModeLoopCount++)
                {
                    wfChSettiig = listWfChSetting[outputWfStDataSettingModeLoopCount];
                    // Each single-word block holds one word per channel for all CHANNEL_MAX
                    // channels, whatever chCount is; the entry is read, changed and stored back,
                    // which is needed when WfChSetting is a value type.
                    wfChSettiig.outputWfStDataSettingMode = (Int16)dMData[fromIndex].MemData[0];
                    listWfChSetting[outputWfStDataSettingModeLoopCount] = wfChSettiig;
                    fromIndex++;
                }

                //output波形データ読み込み方法
                for (int outputWfStDataSettingLoopCount = 0; outputWfStDataSettingLoopCount < MakeWaveformCommon.CHANNEL_MAX; outputWfStDataSettingLoopCount++)
                {
                    wfChSettiig = listWfChSetting[outputWfStDataSettingLoopCount];
                    wfChSettiig.outputWfStDataSetting = (Int16)dMData[fromIndex].MemData[0];
                    listWfChSetting[outputWfStDataSettingLoopCount] = wfChSettiig;
                    fromIndex++;
                }

                //波形開始アドレス
                for (int wfPtStartAddressLoopCount = 0; wfPtStartAddressLoopCount < MakeWaveformCommon.CHANNEL_MAX; wfPtStartAddressLoopCount++)
                {
                    wfChSettiig = listWfChSetting[wfPtStartAddressLoopCount];
                    // Two-word values are stored as a low word and a multiple: with a low word of
                    // 5 and a multiple of 1 this gives 5 + 1 + 1 * 65535 = 65541; with a multiple
                    // of 0 the low word is taken unchanged.
                    if (0 < dMData[fromIndex + 1].MemData[0])
                    {
                        wfChSettiig.wfPtStartAddress = dMData[fromIndex].MemData[0] + 1 + (Int32)dMData[fromIndex + 1].MemData[0] * MAX_MEM_DATA_SIZE;
                    }
                    else
                    {
                        wfChSettiig.wfPtStartAddress = dMData[fromIndex].MemData[0];
                    }
                    listWfChSetting[wfPtStartAddressLoopCount] = wfChSettiig;
                    // Two words per channel, so this block takes 2 * CHANNEL_MAX words.
                    fromIndex += 2;
                }

                //波形データサイズ
                for (int wfPtSizeLoopCount = 0; wfPtSizeLoopCount < MakeWaveformCommon.CHANNEL_MAX; wfPtSizeLoopCount++)
                {
                    wfChSettiig = listWfChSetting[wfPtSizeLoopCount];
                    if (0 < dMData[fromIndex + 1].MemData[0])
                    {
                        wfChSettiig.wFPtSize = dMData[fromIndex].MemData[0] + 1 + (Int32)dMData[fromIndex + 1].MemData[0] * MAX_MEM_DATA_SIZE;
                    }
                    else
                    {
                        wfChSettiig.wFPtSize = dMData[fromIndex].MemData[0];
                    }

                    // A channel with size 0 gets an empty pattern number, marking it as unused for
                    // the checks that follow.
                    if (wfChSettiig.wFPtSize == 0)
                    {
                        wfChSettiig.wfPtNo = "";
                    }

                    listWfChSetting[wfPtSizeLoopCount] = wfChSettiig;
                    fromIndex += 2;
                }

                //出力WF回数
                for (int outputWFCountLoopCount = 0; outputWFCountLoopCount < MakeWaveformCommon.CHANNEL_MAX; outputWFCountLoopCount++)
                {
                    wfChSettiig = listWfChSetting[outputWFCountLoopCount];
                    wfChSettiig.outputWFCount = (Int16)dMData[fromIndex].MemData[0];
                    listWfChSetting[outputWFCountLoopCount] = wfChSettiig;
                    fromIndex++;
                }

                //出力WF周期C.
                for (int outputWFCovCycleConstantLoopCount = 0; outputWFCovCycleConstantLoopCount < MakeWaveformCommon.CHANNEL_MAX; outputWFCovCycleConstantLoopCount++)
                {
                    wfChSettiig = listWfChSetting[outputWFCovCycleConstantLoopCount];
                    wfChSettiig.outputWFCovCycleConstant = (Int16)dMData[fromIndex].MemData[0];
                    listWfChSetting[outputWFCovCycleConstantLoopCount] = wfChSettiig;
                    fromIndex++;
                }
                //予備
                fromIndex += 34;

                //波形座標データCH設定から出力波形データの配列計算
                if (0 < dMData[fromIndex + 1].MemData[0])
                {
                    // Before this, the 34 reserved words after the per-channel blocks were
                    // skipped; here the total number of waveform words is decoded with the same
                    // low-word plus multiple rule as the per-channel sizes.
                    wfDataCount = dMData[fromIndex].MemData[0] + 1u + (uint)(dMData[fromIndex + 1].MemData[0] * MAX_MEM_DATA_SIZE);
                }
                else
                {
                    wfDataCount = dMData[fromIndex].MemData[0];
                }
                //ここまでデバイスメモリ

                fromIndex++;
                // The second increment steps past the multiple word, so fromIndex now points at
                // the first waveform word; this offset stays valid after the re-read because it
                // also starts at deviceNoStart.
                fromIndex++;

                //出力波形データの最大配列チェック
                if (MakeWaveformCommon.WF_PTSIZE_MAX < wfDataCount)
                {
                    // The total is checked before the second read, so an oversized count never
                    // drives the read range or the loop below.
                    return 0x00FFFE20;
                }

                //出力波形データ読み込み
                dMData = new List<DeviceMemoryData>();
                // The whole area is read again from deviceNoStart, header included, now extended
                // by wfDataCount words to cover the waveform data.
                wfStartAddress = deviceNoStart + MakeWaveformCommon.CH_DATA_LENGTH + (int)wfDataCount;

                //指定アドレスからconfigにある指定個数分のデータ取得
                devMemAdapter.GetValue(deviceNoStart, wfStartAddress, ref dMData);
                // Any read that returns fewer words than wfDataCount makes the indexing throw,
                // which the catch block turns into the failure code.
                for (Int32 i = 0; i < wfDataCount; i++)
                {
                    //リーダの値を格納
                    Int16 readData = (Int16)dMData[fromIndex + i].MemData[0];

                    //項目値範囲チェック
                    int minRange = 0;
                    int maxRange = 0;
                    // The allowed range depends only on unitCode and the fixed item 2, so every
                    // waveform word is checked against the same bounds.
                    MakeWaveformCommon.GetDigtalRangeValue(unitCode, 2, ref minRange, ref maxRange);
                    if (maxRange < readData || minRange > readData)
                    {
                        return 0x00FFFE20;
                    }

                    // Words are kept in memory order; CheckReadDataForCSV and MakeWFPtDataForCSV
                    // receive this flat list and split it by channel.
                    limitedWaveformDataList.Add((Int16)dMData[fromIndex + i].MemData[0]);
                }

                //取得したデータを判定し、表示しない項目を削除する

                //チャンネル数以上のwfChDataが存在する場合は削除する
                removeCount = MakeWaveformCommon.CHANNEL_MAX - chCount;

                // Only header entries beyond chCount are dropped; if chCount is CHANNEL_MAX or
                // more, removeCount is not positive and the list stays whole.
                if (0 < removeCount)
                {
                    listWfChSetting.RemoveRange(chCount, removeCount);
                }

                //Memoryデータの各値を判定しMakeWaveformではwfChDataの群で判定
                rtnErr = MakeWaveformCommon.CheckReadDataForCSV(ref listWfChSetting, ref limitedWaveformDataList, ref wfDataCount, chCount, unitCode);

                // Any non-SUCCESS result from the combined check is reported as the single failure
                // code, not as the detail code returned here.
                if (MakeWaveformCommon.SUCCESS != rtnErr)
                {
                    return 0x00FFFE20;
                }

                //取得したデータを使って波形パターンのX座標のバリエーションを作成する
                if (MakeWaveformCommon.SUCCESS != MakeWaveformCommon.MakeWFPtDataForCSV(ref listWfChSetting, ref limitedWaveformDataList, ref listWaveInfEx, unitCode))
                {
                    return 0x00FFFE20;
                }

                //全て成功した場合、参照変数に値をセットする
                wfChData = new List<MakeWaveformCommon.WfChSetting>(listWfChSetting);
                // The outputs get new lists holding the built entries, so the caller's lists are
                // replaced only on this path and stay unchanged on any failure.
                wfPtData = new List<MakeWaveformCommon.WaveInfEx>(listWaveInfEx);
            }
            catch
            {
                //取得に失敗
                rtnErr = 0x00FFFE20;
            }
            // Reaching here after the try means SUCCESS; after the catch it holds the failure
            // code.
            return rtnErr;
        }

        /// <summary>
        /// 波形機能用デバイスメモリの書き込み処理を行います。
        /// </summary>
        /// <param name="devMemName">                 デバイスメモリ取得名 (入力)</param>
        /// <param name="deviceNoStart">              リード開始アドレス   (入力)</param>
        /// <param name="outputRegDataCount">         書込みﾃﾞｰﾀ数         (入力)</param>
        /// <param name="wfChData">                   チャネル設定データ   (入力)</param>
        /// <param name="wfPtData">                   波形パターンデータ   (入力)</param>
        /// <returns>
        /// 確認結果
        /// SUCCESS ：デバイスメモリ書き込みに成功
        /// </returns>
        public UInt32 WriteDeviceMemory(String devMemName, int deviceNoStart, int outputRegDataCount, List<MakeWaveformCommon.WfChSetting> wfChData, List<MakeWaveformCommon.WaveInfEx> wfPtData)
        {
            // Nothing below changes this value, so the method returns SUCCESS whenever it returns;
            // exceptions from the adapter or helpers are not caught here.
            UInt32 rtnErr = MakeWaveformCommon.SUCCESS;

            MakeWaveformDevMemAdapter devMemAdapter = new MakeWaveformDevMemAdapter(devMemName);

            List<DeviceMemoryData> dMData = new List<DeviceMemoryData>();

            // The range is read first so that dMData already has an entry at each index;
            // SetMemoryData replaces entries by index and cannot add new ones.
            int endAddress = deviceNoStart + outputRegDataCount;

            //指定アドレスからconfigにある指定個数分のデータ取得
            devMemAdapter.GetValue(deviceNoStart, endAddress, ref dMData);

            int idx = 0;
            
            // idx is passed by ref so that, after the header and reserved words, it holds the
            // offset where the waveform section starts.
            MakeOutputWfChData(wfChData, ref dMData, ref idx);
            MakeOutputWfPtData(wfChData, wfPtData, ref dMData, idx);
            
            // Everything is written back in one call after both sections have been filled in.
            devMemAdapter.SetValue(dMData);

            return rtnErr;
        }

        /// <summary>
        /// 出力メモリエリアを生成する
        /// </summary>
        /// <param name="wfChData">出力データ</param>
        /// <param name="memoryDataList">メモリ情報</param>
        /// <param name="idx">メモリインデックス</param>
        private void MakeOutputWfChData(List<MakeWaveformCommon.WfChSetting> wfChData, ref List<DeviceMemoryData> memoryDataList, ref int idx)
        {
            // outputWfStDataSettingModeエリア
            for (int i = 0; i < wfChData.Count; i++)
            {
                // The write layout mirrors ReadDeviceMemory: one block per field, channels in list
                // order, each block padded to CHANNEL_MAX.
                this.SetMemoryData(wfChData[i].outputWfStDataSettingMode, idx, ref memoryDataList);
                idx++;
            }

            // Unused channels are written as zeros, so the next block always starts at the fixed
            // offset the reader expects; with 3 channels of 8 slots, 5 zeros follow here.
            for (int i = 0; i < MakeWaveformCommon.CHANNEL_MAX - wfChData.Count; i++)
            {
                this.SetMemoryData(0, idx, ref memoryDataList);
                idx++;
            }

            // outputWfStDataSettingエリア
            for (int i = 0; i < wfChData.Count; i++)
            {
                this.SetMemoryData(wfChData[i].outputWfStDataSetting, idx, ref memoryDataList);
                idx++;
            }

            for (int i = 0; i < MakeWaveformCommon.CHANNEL_MAX - wfChData.Count; i++)
            {
                this.SetMemoryData(0, idx, ref memoryDataList);
                idx++;
            }

            // wfPtStartAddressエリア
            for (int i = 0; i < wfChData.Count; i++)
            {
                int startAddressVal = 0;
                int startAddressMultiple = 0;
                // Encodes the reverse of the read rule: 65541 gives 65541 % 65535 - 1 = 5 and a
                // multiple of 65541 / 65535 = 1; values up to 65535 go in the low word with a
                // multiple of 0.
                if (MAX_MEM_DATA_SIZE < wfChData[i].wfPtStartAddress)
                {
                    startAddressVal = wfChData[i].wfPtStartAddress % MAX_MEM_DATA_SIZE - 1;
                    startAddressMultiple = wfChData[i].wfPtStartAddress / MAX_MEM_DATA_SIZE;
                }
                else
                {
                    startAddressVal = wfChData[i].wfPtStartAddress;
                }

                this.SetMemoryData(startAddressVal, idx, ref memoryDataList);
                idx++;
                this.SetMemoryData(startAddressMultiple, idx, ref memoryDataList);
                idx++;
            }

            // Two-word fields need two zero words for each unused channel.
            for (int i = 0; i < (MakeWaveformCommon.CHANNEL_MAX - wfChData.Count) * 2; i++)
            {
                this.SetMemoryData(0, idx, ref memoryDataList);
                idx++;
            }

            // wFPtSizeエリア
            for (int i = 0; i < wfChData.Count; i++)
            {
                int wFPtSizeVal = 0;
                int wFPtSizeMultiple = 0;
                // Same low-word and multiple encoding as the start address block above.
                if (MAX_MEM_DATA_SIZE < wfChData[i].wFPtSize)
                {
                    wFPtSizeVal = wfChData[i].wFPtSize % MAX_MEM_DATA_SIZE - 1;
                    wFPtSizeMultiple = wfChData[i].wFPtSize / MAX_MEM_DATA_SIZE;
                }
                else
                {
                    wFPtSizeVal = wfChData[i].wFPtSize;
                }

                this.SetMemoryData(wFPtSizeVal, idx, ref memoryDataList);
                idx++;
                this.SetMemoryData(wFPtSizeMultiple, idx, ref memoryDataList);
                idx++;
            }

            for (int i = 0; i < (MakeWaveformCommon.CHANNEL_MAX - wfChData.Count) * 2; i++)
            {
                this.SetMemoryData(0, idx, ref memoryDataList);
                idx++;
            }

            // outputWFCountエリア
            for (int i = 0; i < wfChData.Count; i++)
            {
                this.SetMemoryData(wfChData[i].outputWFCount, idx, ref memoryDataList);
                idx++;
            }

            for (int i = 0; i < MakeWaveformCommon.CHANNEL_MAX - wfChData.Count; i++)
            {
                this.SetMemoryData(0, idx, ref memoryDataList);
                idx++;
            }

            // outputWFCovCycleConstantエリア
            for (int i = 0; i < wfChData.Count; i++)
            {
                this.SetMemoryData(wfChData[i].outputWFCovCycleConstant, idx, ref memoryDataList);
                idx++;
            }

            for (int i = 0; i < MakeWaveformCommon.CHANNEL_MAX - wfChData.Count; i++)
            {
                this.SetMemoryData(0, idx, ref memoryDataList);
                idx++;
            }

            // 予備
            for (int i = 0; i < 34; i++)
            {
                // Fills the 34 reserved words that the reader skips, leaving idx at the
                // total-length words.
                this.SetMemoryData(0, idx, ref memoryDataList);
                idx++;
            }
        }

        /// <summary>
        /// 波形パターンメモリエリアを生成する
        /// </summary>
        /// <param name="wfChData">出力データ</param>
        /// <param name="wfPtData">波形データ</param>
        /// <param name="memoryDataList">メモリ情報</param>
        /// <param name="idx">メモリインデックス</param>
        private void MakeOutputWfPtData(List<MakeWaveformCommon.WfChSetting> wfChData, List<MakeWaveformCommon.WaveInfEx> wfPtData,
            ref List<DeviceMemoryData> memoryDataList, int idx)
        {
            // Writes the total waveform length and the waveform words, counting channels that
            // share the same pattern numbers, start address and size only once.
            List<String> setWfDataNoList = new List<string>();
            List<int> setStartAdrMemoryDataList = new List<int>();
            List<int> setWfSizeMemoryDataList = new List<int>();
            List<int> writeDataList = new List<int>();
            List<ushort> wfPtDataNoList = new List<ushort>();
            MakeWaveformCommon.WavePoint wavePointAry;
            MakeWaveformCommon.WaveInfEx m_WaveInfEx;
            List<ushort> decWfPtData = new List<ushort>();
            List<ushort> newDecWfPtData = new List<ushort>();
            string wfPtNo = "";

            bool setFrag = false;
            int wfPtStAddress = 0;
            int wfPtSize = 0;
            int oloadChkCh = 0;
            int wfPtTotalSize = 0;
            int setWfSizeMemoryTotal = 0;
            int startMemoryAdress = 0;

            //wfPtStartAddressの別チャネルが波形データサイズを包含してないかを判定する
            for (uint i = 1; i <= wfChData.Count; i++)
            {
                // The first channel is recorded without checks and is the first entry the later
                // channels are compared against.
                if (1 == i)
                {
                    //CH1のNO入力チェック用データ
                    MakeWaveformCommon.GetChWfNoData(wfChData, i, ref wfPtNo);
                    MakeWaveformCommon.GetChData(wfChData, i, 3u, ref wfPtStAddress);
                    MakeWaveformCommon.GetChData(wfChData, i, 4u, ref wfPtSize);
                    setWfDataNoList.Add(wfPtNo);
                    setStartAdrMemoryDataList.Add(wfPtStAddress);
                    setWfSizeMemoryDataList.Add(wfPtSize);
                }
                else
                {
                    decWfPtData.Clear();
                    newDecWfPtData.Clear();

                    MakeWaveformCommon.GetChWfNoData(wfChData, i, ref wfPtNo);
                    MakeWaveformCommon.GetChData(wfChData, i, 3u, ref wfPtStAddress);
                    MakeWaveformCommon.GetChData(wfChData, i, 4u, ref wfPtSize);

                    MakeWaveformCommon.CnvWfPtNoStrToValueData(wfPtNo, ref decWfPtData);
                    // A channel is assumed new until a matching recorded entry is found below.
                    setFrag = true;

                    for (int j = 0; j < setWfDataNoList.Count; j++)
                    {

                        //他のチャネルのNO.アドレス、サイズ
                        string newWfPtNo = setWfDataNoList[j];
                        oloadChkCh = setStartAdrMemoryDataList[j];
                        wfPtTotalSize = setWfSizeMemoryDataList[j];
                        newDecWfPtData.Clear();

                        // The stored pattern string is parsed again for each comparison, so the
                        // check works on parsed number lists rather than raw strings.
                        MakeWaveformCommon.CnvWfPtNoStrToValueData(newWfPtNo, ref newDecWfPtData);

                        //NO.の要素数・内容・開始アドレス・サイズが全て一致する場合は重複とみなす
                        if ((newDecWfPtData.Count == decWfPtData.Count) && (MakeWaveformCommon.CompPtData(newDecWfPtData, decWfPtData) == false) && oloadChkCh == wfPtStAddress && wfPtTotalSize == wfPtSize)
                        {
                            //重複しているため追加しない
                            setFrag = false;
                        }
                    }

                    //重複していない場合のみ追加する
                    if (setFrag == true)
                    {
                        //データ記憶
                        setWfDataNoList.Add(wfPtNo);
                        // The three lists are appended together, so the same index refers to one
                        // unique channel entry in each of them.
                        setStartAdrMemoryDataList.Add(wfPtStAddress);
                        setWfSizeMemoryDataList.Add(wfPtSize);
                    }
                }
            }

            //重複を除いた波形データサイズの合計
            for (int i = 0; i < setWfSizeMemoryDataList.Count; i++)
            {
                // The total counts only the sizes of unique entries, which is what makes channels
                // sharing a pattern area add to the length just once.
                setWfSizeMemoryTotal += setWfSizeMemoryDataList[i];
            }

            // With a total of 0 no waveform words are collected, and only the two zero total words
            // are written.
            if (0 < setWfSizeMemoryTotal)
            {
                for (int i = 0; i < setWfDataNoList.Count; i++)
                {
                    wfPtNo = "";
                    wfPtStAddress = 0;
                    wfPtSize = 0;
                    wfPtDataNoList.Clear();

                    wfPtNo = setWfDataNoList[i];
                    wfPtStAddress = setStartAdrMemoryDataList[i];
                    wfPtSize = setWfSizeMemoryDataList[i];

                    startMemoryAdress = wfPtStAddress - MakeWaveformCommon.WF_STARTADDR_MIN;

                    // Entries whose number string equals WF_NON_DATA_STR add no waveform words.
                    if (MakeWaveformCommon.WF_NON_DATA_STR != wfPtNo)
                    {
                        MakeWaveformCommon.CnvWfPtNoStrToValueData(wfPtNo, ref wfPtDataNoList);

                        //WFPTNOを格納している分ループ                        
                        for (int j = 0; j < wfPtDataNoList.Count; j++)
                        {
                            //NO.データの波形データサイズ分ループ
                            m_WaveInfEx = wfPtData[wfPtDataNoList[j] - 1];
                            for (int WaveDataSizeLoopCount = 1; WaveDataSizeLoopCount <= m_WaveInfEx.wavePtnInfo.wfDataSize; WaveDataSizeLoopCount++)
                            {
                                // Points are taken from index 1 up to wfDataSize, and pattern
                                // numbers are 1-based indexes into wfPtData, so number 1 reads
                                // wfPtData[0].
                                wavePointAry = m_WaveInfEx.graphPoint.wavePointAry[WaveDataSizeLoopCount];
                                writeDataList.Add(wavePointAry.yPos);
                                startMemoryAdress++;
                            }
                        }
                    }
                }
            }

            int totalValue = 0;
            int totalMultiple = 0;
            // The total uses the same two-word encoding as the per-channel sizes, matching how
            // ReadDeviceMemory decodes wfDataCount.
            if (MAX_MEM_DATA_SIZE < setWfSizeMemoryTotal)
            {
                totalValue = setWfSizeMemoryTotal % MAX_MEM_DATA_SIZE - 1;
                totalMultiple = setWfSizeMemoryTotal / MAX_MEM_DATA_SIZE;
            }
            else
            {
                totalValue = setWfSizeMemoryTotal;
            }

            // idx is a copy here; these words follow straight after the reserved block written by
            // MakeOutputWfChData.
            this.SetMemoryData(totalValue, idx, ref memoryDataList);
            idx++;
            this.SetMemoryData(totalMultiple, idx, ref memoryDataList);
            idx++;

            // 波形データ
            for (int i = 0; i < writeDataList.Count; i++)
            {
                // Waveform words are written in the order collected: unique channel entries first,
                // then each entry's pattern numbers, then points.
                this.SetMemoryData(writeDataList[i], idx, ref memoryDataList);
                idx++;
            }
        }

        /// <summary>
        /// メモリ一エリアを生成する
        /// </summary>
        /// <param name="value">出力データ</param>
        /// <param name="idx">メモリインデックス</param>
        /// <param name="memoryDataList">メモリ情報</param>
        private void SetMemoryData(int value, int idx, ref List<DeviceMemoryData> memoryDataList)
        {
            List<UInt16> vals = new List<UInt16>();
            vals.Add((UInt16)value);
            // Each entry's data is replaced by a one-word list; the cast keeps the low 16 bits, so
            // -1 is stored as 65535, and idx must already exist in the list.
            memoryDataList[idx].MemData = vals;
        }
    }
}
