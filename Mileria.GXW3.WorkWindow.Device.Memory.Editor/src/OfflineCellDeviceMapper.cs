/*
 * Maps memory editor grid cells to device numbers and back. When InitRangeList is set, it lays the
 * rows out range by range instead of using the base CellDeviceMapper. Only ranges whose device
 * code equals DeviceCode take rows; each takes ceil(DeviceSize × DeviceBitCount ÷ LineBits) rows,
 * stacked in list order. CnvToDeviceNoForInitRange resolves a row to its range and records it in a
 * row-index cache. The selection, memory-data and cell-index methods then index that cache
 * directly, so they call it for a row before reading the cache. SplitDeviceRange and
 * LimitToInitialRange clip device spans to the ranges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    public class OfflineCellDeviceMapper : CellDeviceMapper
    {
        #region プロパティ

        /// <summary>
        /// 表示するデバイスのコード取得と設定
        /// </summary>
        public DeviceCodeSet DeviceCode { get; set; }

        /// <summary>
        /// Null selects the base layout in every override; a non-null list, even an empty one,
        /// selects the range layout, where an empty list gives zero rows.
        /// </summary>
        private List<DeviceInitRange> m_initRangeList;
        /// <summary>
        /// 初期値指定リストの取得設定
        /// </summary>
        /// <remarks>プロパティの値を変更するとキャッシュが無効になる</remarks>
        public List<DeviceInitRange> InitRangeList
        {
            get { return this.m_initRangeList; }
            set
            {
                this.m_initRangeList = value;
                // Each cached entry refers to a range of the old list, so the whole cache is
                // dropped; entries are rebuilt on demand by CnvToDeviceNoForInitRange.
                this.m_rowIndexToInitRangeRowMap.Clear();
            }
        }
        #endregion

        /// <summary>
        /// コンストラクター
        /// </summary>
        public OfflineCellDeviceMapper() : base()
        {
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="displayType">行１行のビット構成</param>
        /// <param name="src">このクラスに代入するソースオブジェクト</param>
        public OfflineCellDeviceMapper(DisplayTypeData displayType, CellDeviceMapper src = null)
            : base(displayType, src)
        {
        }

        /// <summary>
        /// 表示する総行数を取得
        /// </summary>
        /// <returns>表示する総行数</returns>
        public override int GetRowCount()
        {
            // Sums the rows of every range with DeviceCode's code; ranges of other codes take no
            // rows.
            int ret = 0;

            if (null != this.InitRangeList)
            {
                try
                {
                    foreach (DeviceInitRange initRange in this.InitRangeList)
                    {
                        if (this.DeviceCode.Equals(initRange.Device.CodeSet))
                        {
                            // E.g. DeviceSize 20, DeviceBitCount 16, LineBits 256: 320 ÷ 256 =
                            // 1.25, rounded up to 2 rows, the last one partly filled.
                            ret += (int)Math.Ceiling((double)initRange.DeviceSize * this.DeviceBitCount / LineBits);
                        }
                    }
                }
                catch (DivideByZeroException)
                {
                    // A DivideByZeroException yields 0 rather than a partial sum.
                    ret = 0;
                }
            }
            else
            {
                // Without a range list the base layout gives the row count.
                ret = base.GetRowCount();
            }

            return ret;
        }

        /// <summary>
        /// ビット単位のデバイス番号の計算
        /// </summary>
        /// <param name="rowIndex">エディターのセルの行インデックス</param>
        /// <param name="colIndex">エディターのセルの列インデックス</param>
        /// <param name="deviceNo">デバイス番号</param>
        /// <returns>値が有効ならtrue</returns>
        protected override bool CnvToDeviceNo(int rowIndex, int colIndex, out ulong deviceNo)
        {
            bool isValid = true;
            deviceNo = 0;

            // A non-null range list routes the conversion through the range layout.
            if (null != this.InitRangeList)
            {
                isValid = this.CnvToDeviceNoForInitRange(rowIndex, colIndex, out deviceNo);
            }
            else
            {
                isValid = base.CnvToDeviceNo(rowIndex, colIndex, out deviceNo);
            }
            return isValid;
        }

        /// <summary>
        /// 初期値指定に合わせてビット単位のデバイス番号の計算
        /// </summary>
        /// <param name="rowIndex">エディターのセルの行インデックス</param>
        /// <param name="colIndex">エディターのセルの列インデックス</param>
        /// <param name="deviceNo">デバイス番号</param>
        /// <returns>値が有効ならtrue</returns>
        protected virtual bool CnvToDeviceNoForInitRange(int rowIndex, int colIndex, out ulong deviceNo)
        {
            // Finds the range holding rowIndex, turns the row's offset inside it into a device
            // number, adds the column offset and rejects results past the range's last device.
            bool isValid = true;
            deviceNo = 0;

            // In bit display a column that is a multiple of 5 is moved one to the right, so a
            // lookup with column 0 lands on a real column instead of being rejected by
            // AddColNumber.
            if (DisplayTypeData.DispTypeBits == DisplayType.DispType && (colIndex % 5) == 0)
            {
                ++colIndex;
            }

            try
            {
                int offsetRowIndex = 0;
                ulong devNoFirstDevice = 0;
                ulong devNoLastDevice = 0;

                // A cache hit gives the range and its start row without walking the list.
                bool exist = m_rowIndexToInitRangeRowMap.TryGetValue(rowIndex, out InitRangeRow value);
                if (exist)
                {
                    // マッピングの情報から求める
                    offsetRowIndex = value.rowIndex;
                    devNoFirstDevice = value.initRange.Device.NoSet.DevNo;
                    devNoLastDevice = devNoFirstDevice + (ulong)value.initRange.DeviceSize - 1;
                }
                else
                {
                    // On a miss, walks the matching ranges, adding up their rows until rowIndex
                    // falls inside one; if none holds it, first and last stay 0 and offsetRowIndex
                    // ends at the total row count.
                    long totalRowCount = 0;

                    foreach (DeviceInitRange initRange in this.InitRangeList)
                    {
                        // 行番から求められる初期値指定が存在するまでループ
                        if (this.DeviceCode.Equals(initRange.Device.CodeSet))
                        {
                            // Same row count as GetRowCount, with the division done before the
                            // multiplication.
                            int rowCount = (int)Math.Ceiling((double)initRange.DeviceSize / this.LineBits * this.DeviceBitCount);
                            // E.g. range A (DevNo 100, size 20, 2 rows) then B (DevNo 500, size
                            // 40, 3 rows): row 3 is not below 2, so offset becomes 2; it is below
                            // 2 + 3, so B holds it.
                            if (rowIndex < totalRowCount + rowCount)
                            {
                                // Only reached after TryGetValue missed, so the Add below never
                                // meets an existing key; the stored rowIndex is the range's start
                                // row, not the looked-up row.
                                devNoFirstDevice = initRange.Device.NoSet.DevNo;
                                devNoLastDevice = devNoFirstDevice + (ulong)initRange.DeviceSize - 1;
                                // 行番⇔初期値指定のマッピングを記憶しておく
                                m_rowIndexToInitRangeRowMap.Add(rowIndex, new InitRangeRow(offsetRowIndex, rowCount, initRange));

                                break;
                            }

                            // Start row of the next matching range.
                            offsetRowIndex = (int)totalRowCount + rowCount;
                            totalRowCount = offsetRowIndex;
                        }
                    }
                }

                // Continuing the example with LineBits 256 and DeviceBitCount 16: 500 + (3 − 2) ×
                // 256 ÷ 16 = 516.
                deviceNo = devNoFirstDevice + (ulong)((rowIndex - offsetRowIndex) * LineBits / this.DeviceBitCount);

                // A negative column skips the column offset, giving the row's first device.
                if (0 <= colIndex)
                {
                    isValid = this.AddColNumber(colIndex, ref deviceNo);
                }

                // 特殊なデバイス番号の酌量は無し

                if (isValid && devNoLastDevice < deviceNo)
                {
                    // E.g. range A's second row starts at 116, but its last device is 119, so
                    // columns past 119 in that partial row are invalid.
                    isValid = false;
                }
            }
            catch (DivideByZeroException)
            {
                // A DeviceBitCount of 0 makes the integer division throw, and the cell is reported
                // invalid.
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// デバイス番号に列番号を添加
        /// </summary>
        /// <param name="colIndex">エディターのセルの列インデックス</param>
        /// <param name="deviceNo">デバイス番号</param>
        /// <returns>値が有効ならtrue</returns>
        protected bool AddColNumber(int colIndex, ref ulong deviceNo)
        {
            // How the column turns into a device offset depends on the display type; other display
            // types leave deviceNo unchanged and valid.
            bool isValid = true;

            if (DisplayTypeData.DispTypeBitWord == DisplayType.DispType)
            {
                // In bit-word display the column is added as is only for 1-bit devices; other bit
                // counts leave deviceNo unchanged.
                if ((0 <= colIndex) && (1 == DeviceBitCount))
                {
                    deviceNo += (uint)colIndex;
                }
            }
            else if (DisplayTypeData.DispTypeBits == DisplayType.DispType)
            {
                // In bit display every fifth column carries no device, so it is invalid.
                if (0 == (colIndex % 5))
                {
                    isValid = false;
                }
                else
                {
                    // 列番がデバイス番号のオフセットを示してるので、値を変更
                    deviceNo += (ulong)this.CnvToLineOffsetNo(colIndex);
                }
            }
            else if (DisplayTypeData.DispTypeWord == DisplayType.DispType)
            {
                // 列番がデバイス番号のオフセットを示してるので、値を変更
                deviceNo += (ulong)this.CnvToLineOffsetNo(colIndex);
            }

            return isValid;
        }

        /// <summary>
        /// 内部で持つ選択状態から、選択開始アドレス、選択されたワード数を返す
        /// </summary>
        /// <param name="rangeList">選択範囲リスト</param>
        /// <param name="Row">選択開始行</param>
        /// <param name="Col">選択開始列</param>
        /// <returns>選択されたワード数</returns>
        public override uint GetSelectedWords(GridRangeInfoList rangeList, ref int Row, ref int Col)
        {
            uint ret = 0;

            // A non-null range list routes the word count through the range layout.
            if (null != this.InitRangeList)
            {
                ret = this.GetSelectedWordsForInitRange(rangeList, ref Row, ref Col);
            }
            else
            {
                ret = base.GetSelectedWords(rangeList, ref Row, ref Col);
            }

            return ret;
        }

        /// <summary>
        /// 初期値指定に合わせて内部で持つ選択状態から、選択開始アドレス、選択されたワード数を返す
        /// </summary>
        /// <param name="rangeList">選択範囲リスト</param>
        /// <param name="Row">選択開始行</param>
        /// <param name="Col">選択開始列</param>
        /// <returns>選択されたワード数</returns>
        private uint GetSelectedWordsForInitRange(GridRangeInfoList rangeList, ref int Row, ref int Col)
        {
            // Counts selected words range by range from the first selected cell to the last, and
            // returns the start cell through Row and Col.
            uint ret = 0;

            if ((null != rangeList) && (0 < rangeList.Count))
            {
                // Grid range coordinates are shifted down by one to editor row and column indexes.
                int firstRow = rangeList[0].Top - 1;
                // With bit order F0 columns run right to left, so the selection starts at its
                // right edge and ends at its left edge.
                int firstCol = ((DisplayTypeData.BitOrderTypeF0 == DisplayType.BitOrderType) ? rangeList[0].Right : rangeList[0].Left) - 1;
                int lastRow = rangeList[rangeList.Count - 1].Bottom - 1;
                int lastCol = ((DisplayTypeData.BitOrderTypeF0 == DisplayType.BitOrderType) ? rangeList[rangeList.Count - 1].Left : rangeList[rangeList.Count - 1].Right) - 1;

                ulong selectedDevNo = 0;
                ulong validMaxDevNo = 0;

                // 行毎にデバイス番号を求め、選択されたワード数の和を求める
                for (int rowIndex = firstRow; rowIndex <= lastRow; rowIndex += this.m_rowIndexToInitRangeRowMap[rowIndex].rowCount - (rowIndex - this.m_rowIndexToInitRangeRowMap[rowIndex].rowIndex))
                {
                    // Each pass covers one range: the step adds rowCount − (rowIndex − start row),
                    // reaching the next range's first row, e.g. row 3 in a range starting at row 2
                    // with 3 rows moves to row 5.
                    ulong validMinDevNo;
                    // Its output is not read here; the call puts rowIndex into the cache before
                    // the map is indexed below.
                    this.CnvToDeviceNoForInitRange(rowIndex, 0, out validMinDevNo);

                    if (rowIndex == firstRow)
                    {
                        this.CnvToDeviceNoForInitRange(firstRow, firstCol, out selectedDevNo);
                        // Device number times DeviceBitCount ÷ BitsOfWord is the word number, e.g.
                        // device 10 at 32 bits with 16-bit words is word 20.
                        selectedDevNo *= this.DeviceBitCount;
                        selectedDevNo /= this.BitsOfWord;
                    }
                    else
                    {
                        // 2行めから初期値指定から先頭行のデバイスを求める
                        selectedDevNo = this.m_rowIndexToInitRangeRowMap[rowIndex].initRange.Device.NoSet.DevNo * this.DeviceBitCount / this.BitsOfWord;
                    }

                    // When the range ends on or before lastRow, the selection runs to the range's
                    // last device.
                    if (this.m_rowIndexToInitRangeRowMap[rowIndex].rowIndex + this.m_rowIndexToInitRangeRowMap[rowIndex].rowCount <= lastRow)
                    {
                        // 最終行が、選択終了行より後なら、選択している行の最終デバイスを求める
                        validMaxDevNo = (ulong)(((long)this.m_rowIndexToInitRangeRowMap[rowIndex].initRange.Device.NoSet.DevNo + this.m_rowIndexToInitRangeRowMap[rowIndex].initRange.DeviceSize - 1) * this.DeviceBitCount) / this.BitsOfWord;
                        if (32 == this.DeviceBitCount)
                        {
                            // A 32-bit device spans two words, so the end moves to its second
                            // word, e.g. DevNo 10, size 4: last device 13 is word 26, end 27, and
                            // with start 20 the count is 8.
                            ++validMaxDevNo;
                        }
                    }
                    else
                    {
                        // 選択終了行のデバイスを求める
                        this.CnvToDeviceNoForInitRange(lastRow, lastCol, out validMaxDevNo);
                        // Otherwise the selection ends at the last selected cell, converted to
                        // words.
                        validMaxDevNo *= this.DeviceBitCount;
                        validMaxDevNo /= this.BitsOfWord;
                    }

                    // Inclusive count of words in this range's part.
                    ret += (uint)(validMaxDevNo - selectedDevNo) + 1;
                }

                // Row and Col receive the converted first cell, not the grid coordinates.
                Row = firstRow;
                Col = firstCol;
            }
            else
            {
                // Null or empty selection falls back to CellWords.
                ret = (uint)this.CellWords;
            }

            return ret;
        }

        /// <summary>
        /// 行番号と列番号から取得されるデバイスメモリーデータのデバイス単位のサイズと
        /// デバイスメモリーにセットする値のセットで行番号が示すデバイスから<br />
        /// ワード換算したデバイスメモリーデータのインスタンスを生成して返す
        /// </summary>
        /// <param name="device">デバイス</param>
        /// <param name="firstRowIndex">デバイスを算出するときの行インデックス</param>
        /// <param name="firstColIndex">デバイスを算出するときの列インデックス</param>
        /// <param name="words">ワードに換算したデバイスメモリーデータのデバイスサイズ</param>
        /// <param name="memData">デバイスメモリーにセットする値のセット</param>
        /// <returns>デバイスメモリーデータのリスト</returns>
        public override List<DeviceMemoryData> CreateMemoryData(DeviceSet device, int firstRowIndex, int firstColIndex, uint words, List<ushort> memData)
        {
            // With a range list, builds one DeviceMemoryData per range, starting at the given
            // cell, until words are covered or rows run out.
            List<DeviceMemoryData> memList = null;

            if (null != this.InitRangeList)
            {
                if (0 > firstRowIndex)
                {
                    // A negative start row gives null rather than an empty list.
                    return null;
                }

                memList = new List<DeviceMemoryData>();
                uint copiedWords = 0; // コピーしたワード数
                ulong devNoFirstDevice = 0;
                ulong devNoLastDevice = 0;

                // 行毎にデバイス番号を求め、メモリーデータリストを作る
                for (int rowIndex = firstRowIndex; (copiedWords < words) && (rowIndex < this.GetRowCount()); rowIndex += this.m_rowIndexToInitRangeRowMap[rowIndex].rowCount - (rowIndex - this.m_rowIndexToInitRangeRowMap[rowIndex].rowIndex))
                {
                    // The loop steps to the next range's first row as in
                    // GetSelectedWordsForInitRange, and rechecks GetRowCount on every pass.
                    ulong validMinDevNo;
                    // Its output is not read here; the call puts rowIndex into the cache before
                    // the map is indexed below.
                    this.CnvToDeviceNoForInitRange(rowIndex, 0, out validMinDevNo);

                    if (rowIndex == firstRowIndex)
                    {
                        // Only the first range starts at the given cell; later ranges start at
                        // their own first device.
                        this.CnvToDeviceNoForInitRange(firstRowIndex, firstColIndex, out devNoFirstDevice);
                        devNoFirstDevice *= this.DeviceBitCount;
                        devNoFirstDevice /= this.BitsOfWord;
                    }
                    else
                    {
                        // 2行めから初期値指定から先頭行のデバイスを求める
                        devNoFirstDevice = this.m_rowIndexToInitRangeRowMap[rowIndex].initRange.Device.NoSet.DevNo * this.DeviceBitCount / this.BitsOfWord;
                    }

                    // Last word of the range, with a 32-bit device taking its second word as
                    // below.
                    devNoLastDevice = (ulong)(((long)this.m_rowIndexToInitRangeRowMap[rowIndex].initRange.Device.NoSet.DevNo + this.m_rowIndexToInitRangeRowMap[rowIndex].initRange.DeviceSize - 1)* this.DeviceBitCount) / this.BitsOfWord;
                    if (32 == this.DeviceBitCount)
                    {
                        ++devNoLastDevice;
                    }

                    // Clips to the words still needed, e.g. start 20, 5 words left, range end 27:
                    // end becomes 24 and MemSize 5.
                    if ((devNoFirstDevice + words - (uint)copiedWords - 1) < devNoLastDevice)
                    {
                        // ワード数がデバイス最後より小ならワード数で調整
                        devNoLastDevice = devNoFirstDevice + words - (uint)copiedWords - 1;
                    }

                    DeviceMemoryData memoryData = new DeviceMemoryData();
                    memoryData.Device = new DeviceSet();
                    memoryData.Device.CodeSet = this.m_rowIndexToInitRangeRowMap[rowIndex].initRange.Device.CodeSet;
                    // The device number stored here is in word units with bit 0, matching the word
                    // units that LimitToInitialRange expects for 32-bit data.
                    memoryData.Device.NoSet = new DeviceNoSet(devNoFirstDevice, 0);
                    // Bit width comes from the passed device, not from the range.
                    memoryData.Device.BitWidth = device.BitWidth;
                    memoryData.MemSize = (uint)(devNoLastDevice - devNoFirstDevice + 1);
                    // Sized only in capacity; with a null memData the values stay empty.
                    memoryData.MemData = new List<ushort>((int)memoryData.MemSize);

                    if (null != memData)
                    {
                        memoryData.MemData = new List<ushort>();
                        // Values continue from where the previous range stopped.
                        for (int i = (int)copiedWords; i < (copiedWords + memoryData.MemSize); ++i)
                        {
                            // リピートを無視して－リストを展開した結果がリストの数を超えない→リストが循環
                            if (words > (uint)memData.Count)
                            {
                                // When more words are needed than memData holds, the values
                                // repeat, e.g. [1, 2, 3] for 7 words gives 1, 2, 3, 1, 2, 3, 1.
                                memoryData.MemData.Add(memData[i % memData.Count]);
                            }
                            else
                            {
                                memoryData.MemData.Add(memData[i]);
                            }
                        }
                    }

                    memList.Add(memoryData);

                    // MemSize is added so the next range starts after these words.
                    copiedWords += memoryData.MemSize;
                }
            }
            else
            {
                // Without a range list the base builds the memory data.
                memList = base.CreateMemoryData(device, firstRowIndex, firstColIndex, words, memData);
            }

            return memList;
        }

        /// <summary>
        /// デバイスの行番号、列番号を求める
        /// </summary>
        /// <param name="devNo">対象デバイスのデバイス番号</param>
        /// <param name="bitNo">対象デバイスのビット番号</param>
        /// <param name="rowIndex">算出された行番号</param>
        /// <param name="colIndex">算出された列番号</param>
        public override void CnvToCellIndex(ulong devNo, byte bitNo, out int rowIndex, out int colIndex)
        {
            // Walks the ranges from row 0, finds the one whose word span holds devNo, and converts
            // devNo's offset inside it to a row and column.
            rowIndex = 0;
            colIndex = 0;

            if (null != this.InitRangeList)
            {
                while (rowIndex < this.GetRowCount())
                {
                    ulong validMinDevNo = 0;
                    ulong validMaxDevNo = 0;

                    // On an invalid row the search stops, leaving rowIndex at that row and
                    // colIndex at 0.
                    if (!this.CnvToDeviceNoForInitRange(rowIndex, colIndex, out validMinDevNo))
                    {
                        return;
                    }

                    // Converts the row's first device to words, so devNo is compared in word
                    // units.
                    validMinDevNo *= this.DeviceBitCount;
                    validMinDevNo /= this.BitsOfWord;

                    try
                    {
                        // デバイス番号が指定行の最終より後の場合→次行を調査
                          validMaxDevNo = (ulong)(((long)this.m_rowIndexToInitRangeRowMap[rowIndex].initRange.Device.NoSet.DevNo + this.m_rowIndexToInitRangeRowMap[rowIndex].initRange.DeviceSize - 1) * this.DeviceBitCount) / this.BitsOfWord;
                        {
                            if (32 == this.DeviceBitCount)
                            {
                                // 32Bitなら、制御は指定からデバイス番号 / 2（の商）＋１ワードが占める
                                ++validMaxDevNo;
                            }
                        }
                    }
                    catch (System.Exception)
                    {
                        // Any failure, e.g. a row missing from the cache, ends the search at the
                        // current row.
                        return;
                    }

                    if ((validMinDevNo <= devNo) && (validMaxDevNo >= devNo))
                    {
                        // The base conversion of the relative offset supplies the column; its row
                        // is discarded.
                        base.CnvToCellIndex(devNo - validMinDevNo, bitNo, out int lineIndex, out colIndex);

                        if (DisplayTypeData.DispTypeSingleBit == DisplayType.DispType)
                        {
                            // Single-bit display puts one bit per row, so the offset is counted in
                            // bits plus bitNo.
                            rowIndex += (int)((devNo - validMinDevNo) * DeviceBitCount) + bitNo;
                        }
                        else
                        {
                            // Other displays hold LineWords words per row.
                            rowIndex += (int)(devNo - validMinDevNo) / LineWords;
                        }
                        return;
                    }
                    // rowIndex is always a range's start row here, so adding its row count reaches
                    // the next range; if no range holds devNo the loop ends at or past the total
                    // row count.
                    rowIndex += this.m_rowIndexToInitRangeRowMap[rowIndex].rowCount;
                }
            }
            else
            {
                // Without a range list the base conversion is used.
                base.CnvToCellIndex(devNo, bitNo, out rowIndex, out colIndex);
            }
        }

        /// <summary>
        /// デバイスの開始デバイスから終了デバイスの間の初期値指定がない区間を分解する。
        /// </summary>
        /// <param name="firstDevice">開始デバイス</param>
        /// <param name="lastDevice">終了デバイス</param>
        /// <returns>開始デバイスから終了デバイスの間の初期値指定がない区間リスト</returns>
        public List<Tuple<DeviceInfo, DeviceInfo>> SplitDeviceRange(DeviceInfo firstDevice, DeviceInfo lastDevice)
        {
            // Cuts firstDevice..lastDevice into pieces that overlap ranges with lastDevice's code,
            // in ascending device order. lastDevice must be non-null; a null firstDevice starts at
            // the first range.
            List<Tuple<DeviceInfo, DeviceInfo>> devRange = new List<Tuple<DeviceInfo, DeviceInfo>>();

            if (null != this.InitRangeList)
            {
                // Sorting by start device orders the pieces; two ranges with the same start make
                // Add throw ArgumentException.
                SortedDictionary<ulong, short> tempForSort = new SortedDictionary<ulong, short>();
                foreach (var initRange in this.InitRangeList)
                {
                    if (initRange.Device.CodeSet.Equals(lastDevice.Device.CodeSet))
                    {
                        tempForSort.Add(initRange.Device.NoSet.DevNo, initRange.DeviceSize);
                    }
                }

                foreach (KeyValuePair<ulong, short> kvPair in tempForSort)
                {
                    if (kvPair.Key > lastDevice.Device.NoSet.DevNo)
                    {
                        // Ranges starting after lastDevice cannot overlap, and all later ones
                        // start even further on.
                        break;
                    }

                    if (null == firstDevice)
                    {
                        // After a piece is emitted, the next piece starts at this range's first
                        // device.
                        firstDevice = this.CreateDeviceInfo(lastDevice, kvPair.Key, 0);
                    }

                    ulong lastDevNo = kvPair.Key + (ulong)kvPair.Value - 1;

                    // This range reaches lastDevice, so the final piece ends there and the walk
                    // stops.
                    if (lastDevNo >= lastDevice.Device.NoSet.DevNo)
                    {
                        if ((0 != lastDevice.Device.NoSet.BitNo) && (0 == firstDevice.Device.NoSet.BitNo))
                        {
                            // When the end has a bit number but the start has none, the start
                            // moves to bit 1.
                            firstDevice = this.CreateDeviceInfo(firstDevice, firstDevice.Device.NoSet.DevNo, 1);
                        }

                        // E.g. ranges 100 (size 10) and 200 (size 5), first 105, last 202: pieces
                        // 105..109 and 200..202.
                        devRange.Add(new Tuple<DeviceInfo, DeviceInfo>(firstDevice, lastDevice));
                        break;
                    }

                    if (firstDevice.Device.NoSet.DevNo <= lastDevNo)
                    {
                            // The piece ends at the range's last device, with bit BitWidth if the
                            // start had a bit number, else bit 0.
                            devRange.Add(new Tuple<DeviceInfo, DeviceInfo>(
                                firstDevice,
                                this.CreateDeviceInfo(firstDevice, lastDevNo, (byte)((0 == firstDevice.Device.NoSet.BitNo) ? 0 : firstDevice.Device.BitWidth))
                                ));
                        // Ranges that end before firstDevice are skipped without a piece.
                        firstDevice = null;
                    }
                }
            }
            else
            {
                // Without a range list the whole span is one piece.
                devRange.Add(new Tuple<DeviceInfo, DeviceInfo>(firstDevice, lastDevice));
            }

            return devRange;
        }

        private DeviceInfo CreateDeviceInfo(DeviceInfo src, ulong devNo, byte bitNo)
        {
            // Copies everything from src except the device and bit numbers.
            return new DeviceInfo(
                new DeviceSet(
                    src.Device.CodeSet,
                    new DeviceNoSet(
                        devNo,
                        bitNo),
                    src.Device.BitWidth),
                src.StartNo,
                src.Count,
                src.IsBitIndex
                );
        }

        /// <summary>
        /// 初期値指定があるデバイス情報を初期値指定の範囲内に行う
        /// </summary>
        /// <param name="memoryData">デバイス情報</param>
        public void LimitToInitialRange(DeviceMemoryData memoryData)
        {
            // Shortens memoryData so that, when it starts inside a range with its code and runs
            // past the range's end, it stops at that end.
            if (null != this.InitRangeList)
            {
                SortedDictionary<ulong, short> tempForSort = new SortedDictionary<ulong, short>();
                foreach (var initRange in this.InitRangeList)
                {
                    if (initRange.Device.CodeSet.Equals(memoryData.Device.CodeSet))
                    {
                        tempForSort.Add(initRange.Device.NoSet.DevNo, initRange.DeviceSize);
                    }
                }

                foreach (KeyValuePair<ulong, short> kvPair in tempForSort)
                {
                    ulong firstInitDev = kvPair.Key;
                    ulong lastInitDev = firstInitDev + (ulong)kvPair.Value - 1;
                    ulong firstDev = memoryData.Device.NoSet.DevNo;
                    ulong lastDev = firstDev + memoryData.MemSize - 1;

                    if (32 == memoryData.Device.BitWidth)
                    {
                        // 32-bit data counts in words, so the range becomes words 2 × first to 2 ×
                        // last + 1, e.g. DevNo 10, size 4 becomes 20..27.
                        firstInitDev *= 2;
                        lastInitDev *= 2;
                        ++lastInitDev;
                    }

                    // E.g. data at 22 with MemSize 10 ends at 31; 22 lies in 20..27 and 27 ≤ 31,
                    // so MemSize drops by 4 to 6.
                    if ((firstInitDev <= firstDev) && (lastInitDev >= firstDev) && (lastInitDev <= lastDev))
                    {
                        memoryData.MemSize -= (uint)(lastDev - lastInitDev);
                        // Values beyond the new MemSize are removed, e.g. 4 of 10.
                        int eraseIndex = memoryData.MemData.Count - (int)memoryData.MemSize;
                        if (0 < eraseIndex)
                        {
                            memoryData.MemData.RemoveRange((int)memoryData.MemSize, eraseIndex);
                        }
                    }
                }
            }
        }

        #region private

        /// <summary>
        /// Row index to the range holding it; each entry keeps the range's start row and row count,
        /// and is added only by CnvToDeviceNoForInitRange.
        /// </summary>
        protected Dictionary<int, InitRangeRow> m_rowIndexToInitRangeRowMap = new Dictionary<int, InitRangeRow>();

        #endregion
        #region 定数

        /// <summary>
        /// メモリーエディターからコピー／切り取りされる最大ワード数
        /// </summary>
        public static readonly int LimitCopyWords = 32*1024;

        /// <summary>
        /// メモリーエディターに貼り付けを開始してから、貼り付けを実行するには
        /// 貼り付けのデータ量エディターに収まるか確認する最大ワード数
        /// </summary>
        public static readonly int LimitPasteWordsForConfirm = 32*1024;

        #endregion
    }
}
