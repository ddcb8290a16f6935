/*
 * Moves one translation table between the dialog's structure and a run of consecutive device
 * memory words. TranslationTableDevMemAdapter performs the access for the memory named devMemName.
 * Reading fetches one word at a time from deviceNoStart, uses the first two words to look up the
 * table definition and so the block length, checks the stored point count, and then reuses the CSV
 * helpers MakeWFPtDataForCSV and CheckWFPtDataForCSV. Writing fetches the existing block, replaces
 * its entries in order through MakeOutputWfPtData and SetMemoryData, and passes the list back to
 * SetValue. Each public method creates and disposes its own adapter, so no state carries over
 * between calls.
 */
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL
{
    /// <summary>
    /// TranslationTableDevMemDataクラス
    /// </summary>
    public class TranslationTableDevMemData
    {
        #region 定数定義

        /// <summary>
        /// データ数の総アドレスオフセット値
        /// </summary>
        private readonly int DEV_MEM_ADDRESS_ALL_POINTS = TranslationTableCommon.DEV_MEM_ADDRESS_ALL_POINTS;

        #endregion
        /// <summary>
        /// デバイスメモリ作成
        /// </summary>
        /// <param name="devMemName">デバイスメモリ名</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool CreateDeviceMemory(string devMemName)
        {
            bool bRet = false;
            using (TranslationTableDevMemAdapter tblDevMemAdapt = new TranslationTableDevMemAdapter(devMemName))
            {
                bRet = tblDevMemAdapt.CreateDeviceMemory();
            }
            return bRet;
        }

        /// <summary>
        /// デバイスメモリ読込み
        /// </summary>
        /// <param name="devMemName">[I/ ] devMemName</param>
        /// <param name="deviceNoStart">[I/ ] deviceNoStart</param>
        /// <param name="wfPtData">[I/ ] wfPtData</param>
        /// <returns>uint</returns>
        public uint ReadDeviceMemory(string devMemName, int deviceNoStart, ref TranslationTableCommon.TranslationTableInfEx wfPtData)
        {
            // デバイスメモリからデバイスメモリデータを取得
            List<DeviceMemoryData> memDataList = new List<DeviceMemoryData>();
            
            // デバイスから読み込んだ結果リスト
            List<short> memRead = new List<short>();

            // 構造体にセットしたデータ
            TranslationTableCommon.TranslationTableInfEx wkWfPtData = new TranslationTableCommon.TranslationTableInfEx();
            // The value -1 only marks ids not yet read; both are overwritten before use, or the
            // catch below runs.
            short translationTableId = -1;
            short translationTableRangeId = -1;

            // 戻り値
            uint iRet = TranslationTableCommon.SUCCESS;

            // pos is the absolute device number of the next word, and pos - deviceNoStart is its
            // index in memDataList, which assumes the list gathers one entry per word read since
            // deviceNoStart.
            int pos = 0;
            try
            {
                using(TranslationTableDevMemAdapter tblDevMemAdapt = new TranslationTableDevMemAdapter(devMemName))
                {
                    pos = deviceNoStart;

                    // The results of these first two reads are not checked; if no entry exists at
                    // the expected index the indexer throws and the catch returns FAILED_READ_DEV.
                    tblDevMemAdapt.GetValue(pos, pos + 1, ref memDataList);
                    translationTableId = (short)memDataList[pos - deviceNoStart].MemData[0];

                    pos++;

                    tblDevMemAdapt.GetValue(pos, pos + 1, ref memDataList);
                    translationTableRangeId = (short)memDataList[pos - deviceNoStart].MemData[0];
                    pos++;

                    // 変換テーブル定義内容
                    TranslationTableCommon.TranslationTable translationTable = new TranslationTableCommon.TranslationTable();

                    // 変換テーブル情報取得
                    if (!TranslationTableCommon.GetTable(translationTableId, translationTableRangeId, ref translationTable))
                    {
                        return TranslationTableCommon.FAILED_READ_DEV;
                    }
                    
                    // Same layout as ImportFileToCSVData: ids at 0 and 1, then pointNum + 98
                    // words, for pointNum + 100 entries in all.
                    memRead.Add(translationTableId);
                    memRead.Add(translationTableRangeId);
                    int pointNum = translationTable.digitalMax - translationTable.digitalMin + 1;
                    short memData;
                    // A failed read stops the loop early, so memRead is short, and the count check
                    // below can fail as well.
                    for (int i = 2; i < pointNum + 100; i++)
                    {

                        if (!tblDevMemAdapt.GetValue(pos, pos + 1, ref memDataList))
                        {
                            iRet = TranslationTableCommon.FAILED_READ_DEV;
                            break;
                        }
                        // The cast back to short undoes the ushort cast used when writing, so a
                        // stored 65535 reads as -1.
                        memData = (short)memDataList[pos - deviceNoStart].MemData[0];
                        pos++;
                        memRead.Add(memData);
                    }

                    // The word at offset DEV_MEM_ADDRESS_ALL_POINTS must equal pointNum, the size
                    // implied by the table's digital range; for digitalMin 0 and digitalMax 3 it
                    // must be 4. The length test comes first to keep the index in range.
                    if (DEV_MEM_ADDRESS_ALL_POINTS + 1 > memRead.Count || pointNum != memRead[DEV_MEM_ADDRESS_ALL_POINTS])
                    {
                        iRet = TranslationTableCommon.FAILED_READ_DEV;
                    }

                    if (TranslationTableCommon.SUCCESS == iRet)
                    {
                        iRet = TranslationTableCommon.MakeWFPtDataForCSV(ref memRead, ref wkWfPtData);
                    }
                    // wfPtData changes only when both the build and the whole-structure check
                    // succeed.
                    if (TranslationTableCommon.SUCCESS == iRet)
                    {
                        // Ptdata全体チェック
                        if (TranslationTableCommon.CheckWFPtDataForCSV(wkWfPtData))
                        {
                            // チェックOKの場合はデータを格納する
                            wfPtData = wkWfPtData;
                        }
                        else
                        {
                            iRet = TranslationTableCommon.FAILED_READ_DEV;
                        }
                    }
                    else
                    {
                        iRet = TranslationTableCommon.FAILED_READ_DEV;
                    }
                }
            }
            catch
            {
                // 読込み失敗
                iRet = TranslationTableCommon.FAILED_READ_DEV;
            }

            return iRet;
        }
        /// <summary>
        /// デバイスメモリ書込み
        /// </summary>
        /// <param name="devMemName">[I/ ] devMemName</param>
        /// <param name="deviceNoStart">[I/ ] deviceNoStart</param>
        /// <param name="outputRegDataCount">[I/ ] outputRegDataCount</param>
        /// <param name="wfPtData">[I/ ] wfPtData</param>
        /// <param name="translationTableNo">[I/ ] 変換テーブル番号</param>
        /// <returns>uint</returns>
        public uint WriteDeviceMemory(string devMemName, int deviceNoStart, int outputRegDataCount, List<TranslationTableCommon.TranslationTableInfEx> wfPtData, int translationTableNo)
        {
            uint iRet = TranslationTableCommon.SUCCESS;

            using (TranslationTableDevMemAdapter tblDevMemAdapt = new TranslationTableDevMemAdapter(devMemName))
            {
                List<DeviceMemoryData> memoryDataList = new List<DeviceMemoryData>();
                // 指定されたデバイスより 指定されたデバイス数 データを読込みます。
                int endPos = deviceNoStart + outputRegDataCount;
                // The existing block of outputRegDataCount words from deviceNoStart is fetched
                // first so every DeviceMemoryData entry exists before MakeOutputWfPtData replaces
                // values by index; the list must hold at least as many entries as indexes written.
                tblDevMemAdapt.GetValue(deviceNoStart, endPos, ref memoryDataList);

                // Index 0 of memoryDataList corresponds to device number deviceNoStart.
                int idx = 0;
                MakeOutputWfPtData(wfPtData, translationTableNo, ref memoryDataList, idx);

                tblDevMemAdapt.SetValue(memoryDataList);
            }

            // The return value is always SUCCESS; adapter results are not turned into codes here.
            return iRet;
        }

        /// <summary>
        /// 変換テーブル用DeviceMemoryAdapter対象リスト作成
        /// </summary>
        /// <param name="wfPtData">変換テーブルデータ</param>
        /// <param name="translationTableNo">[I/ ] 変換テーブル番号</param>
        /// <param name="memoryDataList">デバイスメモリ対象一覧</param>
        /// <param name="idx">開始インデックス</param>

        private void MakeOutputWfPtData(List<TranslationTableCommon.TranslationTableInfEx> wfPtData, int translationTableNo, ref List<DeviceMemoryData> memoryDataList, int idx)
        {
            // 出力対象リストを取得
            TranslationTableCommon.TranslationTableInfEx writePtData = wfPtData[translationTableNo - 1];

            // 変換テーブル番号
            this.SetMemoryData(writePtData.translationTableInfo.translationTableId, idx, ref memoryDataList);
            idx += 1;

            // テーブル番号
            this.SetMemoryData(writePtData.translationTableInfo.translationTableRangeId, idx, ref memoryDataList);
            idx += 1;

            // 変換テーブル用予約 97個
            for (int i = 2; i <= TranslationTableCommon.REAL_OUTPUT_DATA_COUNT_OFFSET; i++)
            {
                // Zeros fill indexes 2 through REAL_OUTPUT_DATA_COUNT_OFFSET, matching the blank
                // lines of the CSV export, so idx ends at REAL_OUTPUT_DATA_COUNT_OFFSET + 1.
                this.SetMemoryData(0, idx, ref memoryDataList);
                idx += 1;
            }

            // 変換テーブル数データ
            List<ushort> tmpData = new List<ushort>();

            tmpData.Add((ushort)writePtData.translationTableInfo.translationTableDataSize);
            // The count goes straight into the fixed slot DEV_MEM_ADDRESS_ALL_POINTS without
            // moving idx, replacing whatever that slot held, and the points below start right
            // after the reserved block; ReadDeviceMemory checks this slot against the table's
            // point count.
            memoryDataList[TranslationTableCommon.DEV_MEM_ADDRESS_ALL_POINTS].MemData = tmpData;

            // 変換テーブルデータ
            for (int i = 0; i < writePtData.translationTableInfo.translationTableDataSize; i++)
            {
                // Only the first translationTableDataSize points are written, one word each.
                this.SetMemoryData(writePtData.graphPoint.wavePointAry[i].yPos, idx, ref memoryDataList);
                idx += 1;
            }
        }

        /// <summary>
        /// メモリ情報のデータリストに出力対象のデータをセットする
        /// </summary>
        /// <param name="value">データ</param>
        /// <param name="idx">インデックス</param>
        /// <param name="memoryDataList">メモリ情報のリスト</param>
        private void SetMemoryData(int value, int idx, ref List<DeviceMemoryData> memoryDataList)
        {
            List<ushort> tmpData = new List<ushort>();

            // The cast keeps the low 16 bits, so -1 is stored as 65535 and reads back as -1
            // through the short cast in ReadDeviceMemory.
            tmpData.Add((ushort)value);
            // A new single-element list replaces the entry's MemData rather than changing its old
            // list.
            memoryDataList[idx].MemData = tmpData;
        }
    }
}
