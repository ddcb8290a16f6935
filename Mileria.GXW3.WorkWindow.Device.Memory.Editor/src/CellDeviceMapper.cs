/*
 * Maps positions in a memory editor grid to device numbers and bit numbers and back, with the
 * layout set by DisplayType (single bit, bit-per-column words, 4-bit groups or numeric words) and
 * by the device width in DeviceBitCount. The layout properties build on each other: CellBits gives
 * CellWords, and ColCount gives LineBits, which gives LineWords. The conversion methods use these
 * values, so DisplayType and the device fields must be set before any of them is read.
 * CnvToDeviceNo and CnvToBitNo turn a cell into a device and bit, CnvToWordDeviceNo turns that
 * into 16-bit word numbers, and CnvToCellIndex and CnvToGridPos map back. DisplayOffset is added
 * on the way to a device and subtracted on the way back. The remaining members supply the text
 * width, parse style and format strings for numeric cells.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Syncfusion.Windows.Forms.Grid;
using System.Globalization;
using Mileria.GXW3.Standard.Managed.Globalization;
using NumberFormat_Standard = Mileria.GXW3.Standard.Managed.Globalization.NumberFormat;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    /// <summary>グリッドのセルとデバイスの変換用切替クラスです。</summary>
    public class CellDeviceMapper
    {
        /// <summary>１行ビット数（静的見直し後の値）</summary>
        public readonly int LineBits_DispTypeBits = 32;// 32bit
        /// <summary>１行ワード数（静的見直し後の値）</summary>
        public readonly int LineWords_DispTypeBits = 2; // 2words

        /// <summary>ガイドメモリ表示時のデバイスオフセット値</summary>
        private int _DisplayOffset;

        /// <summary>オフセットアドレスの取得・設定を行います。</summary>
        public Point OffsetPoint { get; set; }
        /// <summary>メモリ内容設定情報の取得・設定を行います。</summary>
        public DisplayTypeData DisplayType { get; set; }

        /// <summary>セルのサイズ（ビット数）</summary>
        public int CellBits
        {
            // Single-bit and bit-word cells hold 1 bit and bit-group cells hold 4. Numeric word
            // cells hold 16, 32 or 64 bits depending on the data type. Any unlisted combination
            // yields 0, which makes CellWords 0 and can send the divisions in ColCount into their
            // zero guard.
            get
            {
                int bits = 0;
                if (DisplayTypeData.DispTypeSingleBit == DisplayType.DispType)
                {
                    bits = 1;
                }
                else if (DisplayTypeData.DispTypeBitWord == DisplayType.DispType)
                {
                    bits = 1;
                }
                else if (DisplayTypeData.DispTypeBits == DisplayType.DispType)
                {
                    bits = 4;
                }
                else if (DisplayTypeData.DispTypeWord == DisplayType.DispType)
                {
                    if (DisplayTypeData.DataType16Bit == DisplayType.DataType)
                    {
                        bits = 16;
                    }
                    else if (DisplayTypeData.DataTypeU16Bit == DisplayType.DataType)
                    {
                        bits = 16;
                    }
                    else if (DisplayTypeData.DataType32Bit == DisplayType.DataType ||
                        DisplayTypeData.DataTypeU32Bit == DisplayType.DataType ||
                        DisplayTypeData.DataType32Real == DisplayType.DataType)
                    {
                        bits = 32;
                    }
                    else if (DisplayTypeData.DataType64Bit == DisplayType.DataType ||
                        DisplayTypeData.DataTypeU64Bit == DisplayType.DataType ||
                        DisplayTypeData.DataType64Real == DisplayType.DataType)
                    {
                        bits = 64;
                    }
                }
                return bits;
            }
        }

        /// <summary>セルのサイズ（ワード数）</summary>
        public int CellWords
        {
            // Rounds up to whole 16-bit words, so a 1-bit or 4-bit cell still counts as 1 word, a
            // 32-bit cell as 2 and a 64-bit cell as 4.
            get { return (int)Math.Ceiling(CellBits / (double)BitsOfWord); }
        }

        /// <summary>１行のビット数</summary>
        public int LineBits
        {
            get
            {
                // In bit-group display two of the ColCount columns hold no cell, since
                // CnvToLineOffsetNo skips every fifth column. They are excluded here: 4 × (10 − 2)
                // = 32 bits per row, which equals LineBits_DispTypeBits.
                if (DisplayTypeData.DispTypeBits == DisplayType.DispType)
                {
                    return CellBits * (ColCount - LineWords_DispTypeBits);
                }
                // All other displays use every column. For example, 16-bit word cells in 8 columns
                // give 128 bits per row, and 1-bit cells in 16 columns give 16.
                return CellBits * ColCount;
            }
        }

        /// <summary>１行のワード数</summary>
        public int LineWords
        {
            // Example: a 128-bit row is 8 words, and the 32-bit bit-group row is 2 words.
            get { return (int)Math.Ceiling(LineBits / (double)BitsOfWord); }
        }

        /// <summary>列数</summary>
        public int ColCount
        {
            get
            {
                // Every read of ColCount creates a ServiceProvider and resolves the hardware
                // information provider anew. LineBits, LineWords and the conversion methods all
                // read ColCount, so each of those reads repeats this lookup, even for display
                // types that never use its result.
                IHWInfoProvider HwInfoProvider = null;
                ServiceProvider Provider = new ServiceProvider();
                Provider.ProvideService(out HwInfoProvider);

                // A result of 1 enables the per-device column count below for 1-bit devices in
                // bit-word display; any other value keeps the fixed 10 columns.
                int optionBit = HwInfoProvider.GetSupportInfo(1ul, 23800ul); // ビット指定対応確認
                int colCnt = 0;
                if (DisplayTypeData.DispTypeSingleBit == DisplayType.DispType)
                {
                    colCnt = 1;
                }
                else if (DisplayTypeData.DispTypeBitWord == DisplayType.DispType)
                {
                    // This branch applies only to 1-bit devices whose Points value lacks the
                    // PointsBitWord16 flag. Wider devices, or 1-bit devices with that flag set,
                    // fall through to the 16-column layout.
                    if (1 == DeviceBitCount && 0 == (DisplayTypeData.PointsBitWord16 & DisplayType.Points))  // ビット指定以外の16ビット幅の場合のみ末尾10桁有効（例：BitWordで16桁指定の場合。無視してDX）
                    {
                        if(1 == optionBit){
                            int workNumScale = 8;
                            // Only the first character of DeviceString is compared with the record
                            // names. The first matching record decides the column count, and if no
                            // record matches, colCnt stays 0.
                            string headSign = DeviceString.Substring(0, 1);
                            List<DeviceRecord> devRecords = HwInfoProvider.GetDeviceRecord();
                            for(int i = 0; i < devRecords.Count; i++){
                                if(headSign == devRecords[i].szName){
                                    // A numerical scale of 8 gives 8 columns per row; any other
                                    // scale on a matching record gives 10.
                                    if (workNumScale == (long)(ulong)devRecords[i].lNumericalScale)
                                    {   //  8進デバイス
                                        // 対象機種では、"X","Y"
                                        colCnt = 8;
                                        break;
                                    }else{
                                        //  10進デバイス
                                        // 対象機種では、"M","L","S"
                                        colCnt = 10;               // 1行10個表示
                                        break;
                                    }
                                }
                            }
                        }else{
                            // Without the option, every 1-bit device in this branch is shown 10
                            // per row, whatever its numbering.
                            colCnt = 10;               // 1行10個表示
                        }
                    }
                    else
                    {
                        // Sixteen 1-bit columns make LineBits 16, so each row covers exactly one
                        // word.
                        colCnt = 16;               // 1行16個表示
                    }
                }
                else if (DisplayTypeData.DispTypeBits == DisplayType.DispType)
                {
                    // Ten columns means eight 4-bit cells plus the two columns, indices 0 and 5,
                    // that CnvToLineOffsetNo treats as holding no cell.
                    colCnt = 10;
                }
                else if (DisplayTypeData.DispTypeWord == DisplayType.DispType)
                {
                    try
                    {
                        // Columns are counted as cells that fit a fixed word budget. For example,
                        // 32-bit cells (2 words) give 8 / 2 = 4 columns, or 10 / 2 = 5 when
                        // PointsWordMulti10 is set, and 64-bit cells give 8 / 4 = 2. If CellWords
                        // is 0 and a division is reached, the exception is caught below and yields
                        // 0 columns.
                        if (4 < CellWords)
                        {
                            colCnt = 8 / CellWords;
                        }
                        else if (0 != (DisplayTypeData.PointsWordMulti10 & DisplayType.Points))
                        {
                            colCnt = 10 / CellWords;
                        }
                        else if (0 != (DisplayTypeData.PointsWordMulti1 & DisplayType.Points))
                        {
                            colCnt = 1;
                        }
                        else
                        {
                            colCnt = 8 / CellWords;
                        }
                    }
                    catch (DivideByZeroException)
                    {
                        colCnt = 0;
                    }
                }
                // A result of 0 comes from an unlisted display type, an unmatched device record or
                // a zero cell width. LineBits and LineWords then become 0 as well.
                return colCnt;
            }
        }

        /// <summary>デバイス種類記号の取得・設定を行います。</summary>
        public string DeviceString { get; set; }
        /// <summary>デバイス点数の取得・設定を行います。</summary>
        public int DeviceCount { get; set; }
        /// <summary>デバイス１点のサイズ（ビット数）の取得・設定を行います。</summary>
        public uint DeviceBitCount { get; set; }

        // １デバイスのワード数
        public int DeviceWords
        {
            // The device width is rounded up to whole words: a 1-bit device counts as 1 word, a
            // 32-bit device as 2.
            get { return (int)Math.Ceiling(DeviceBitCount / (double)BitsOfWord); }
        }

        /// <summary>数値データ種別のワード数</summary>
        public int DataTypeWords
        {
            get
            {
                // Counts words for the numeric data type alone, without looking at the display
                // type. Data types not listed give 0.
                int workWords = 0;
                if (DisplayTypeData.DataType16Bit == DisplayType.DataType ||
                    DisplayTypeData.DataTypeU16Bit == DisplayType.DataType)
                {
                    workWords = 1;
                }
                else if (DisplayTypeData.DataType32Bit == DisplayType.DataType ||
                    DisplayTypeData.DataTypeU32Bit == DisplayType.DataType)
                {
                    workWords = 2;
                }
                else if (DisplayTypeData.DataType64Bit == DisplayType.DataType ||
                    DisplayTypeData.DataTypeU64Bit == DisplayType.DataType)
                {
                    workWords = 4;
                }
                else if (DisplayTypeData.DataType32Real == DisplayType.DataType)
                {
                    workWords = 2;
                }
                else if (DisplayTypeData.DataType64Real == DisplayType.DataType)
                {
                    workWords = 4;
                }
                return workWords;
            }
        }

        /// <summary>Word型のビット数</summary>
        public readonly uint BitsOfWord = 16; // ビット/ワード

        /// <summary>コンストラクタ</summary>
        public CellDeviceMapper()
        {
            // DisplayType starts as null and must be assigned before reading the layout, format or
            // conversion members, since most of them dereference it.
            DisplayType = null;
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="displayType">表示設定情報</param>
        /// <param name="src">コピー元（表示用オフセットをコピーします。）</param>
        public CellDeviceMapper(DisplayTypeData displayType, CellDeviceMapper src=null)
        {
            // Only the display offset is copied from src. DeviceString, DeviceCount,
            // DeviceBitCount and OffsetPoint keep their defaults and must be set separately.
            DisplayType = displayType;
            if (src != null)
            {
                _DisplayOffset = src._DisplayOffset;
            }
        }

        /// <summary>行数</summary>
        public virtual int GetRowCount()
        {
            int rowCount = 0;
            // Computes the rows needed for the devices after the display offset. For example, 1000
            // 16-bit devices with offset 0 and LineBits 128 give 1000 × 16 / 128 = 125 rows. 1000
            // 1-bit devices in 16-bit rows give 62.5, rounded up to 63. The result is capped at
            // int.MaxValue − 1 in long before it is narrowed to int.
            try
            {
                // Math.Min短絡用。
                rowCount = (int)Math.Min((long)Math.Ceiling((double)(DeviceCount - DisplayOffset) * DeviceBitCount / LineBits), int.MaxValue - 1L);
            }
            catch (DivideByZeroException)
            {
                rowCount = 0;
            }
            return rowCount;
        }

        /// <summary>表示のみを考慮したセルのサイズ（文字数）</summary>
        public int GetMemoryCellMaxLength()
        {
            // Text width in characters: 1 for bit cells, 4 for bit-group cells (one character per
            // bit), and for numeric cells the longest text of the data type.
            int maxLen = 0;
            if (DisplayTypeData.DispTypeSingleBit == DisplayType.DispType)
            {
                maxLen = 1;
            }
            else if (DisplayTypeData.DispTypeBitWord == DisplayType.DispType)
            {
                maxLen = 1;
            }
            else if (DisplayTypeData.DispTypeBits == DisplayType.DispType)
            {
                maxLen = 4;
            }
            else if (DisplayTypeData.DispTypeWord == DisplayType.DispType)
            {
                maxLen = GetNumberCellMaxLength();
            }
            return maxLen;
        }

        /// <summary>数値のみを考慮したセルのサイズ（文字数）</summary>
        public int GetNumberCellMaxLength()
        {
            // Each width fits the longest possible text. In decimal the sign counts: −32768 has 6
            // characters, −2147483648 has 11, and −9223372036854775808 or the unsigned
            // 18446744073709551615 has 20. Hexadecimal uses one digit per 4 bits, giving 4, 8 or
            // 16. Real data types are not listed and give 0.
            int maxLen = 0;
            if (DisplayTypeData.DataType16Bit == DisplayType.DataType ||
                DisplayTypeData.DataTypeU16Bit == DisplayType.DataType)
            {
                if (DisplayTypeData.HexType10 == DisplayType.HexType)
                {
                    maxLen = 6;
                }
                else
                {
                    maxLen = 4;
                }
            }
            else if (DisplayTypeData.DataType32Bit == DisplayType.DataType ||
                    DisplayTypeData.DataTypeU32Bit == DisplayType.DataType)
            {
                if (DisplayTypeData.HexType10 == DisplayType.HexType)
                {
                    maxLen = 11;
                }
                else
                {
                    maxLen = 8;
                }
            }
            else if (DisplayTypeData.DataType64Bit == DisplayType.DataType ||
                    DisplayTypeData.DataTypeU64Bit == DisplayType.DataType)
            {
                if (DisplayTypeData.HexType10 == DisplayType.HexType)
                {
                    maxLen = 20;
                }
                else
                {
                    maxLen = 16;
                }
            }
            return maxLen;
        }

        /// <summary>セルの書式解析に必要な数値形式の取得を行います</summary>
        public NumberStyles NumberStyle
        {
            get {
                // Chosen to match Format. Hexadecimal integer text is parsed with HexNumber, which
                // accepts neither a sign nor a prefix. Decimal integers use Integer and reals use
                // Float. Other data types fall back to Any.
                NumberStyles style = NumberStyles.Any;
                if (DisplayTypeData.DataType16Bit == DisplayType.DataType ||
                    DisplayTypeData.DataTypeU16Bit == DisplayType.DataType ||
                    DisplayTypeData.DataType32Bit == DisplayType.DataType ||
                    DisplayTypeData.DataTypeU32Bit == DisplayType.DataType ||
                    DisplayTypeData.DataType64Bit == DisplayType.DataType ||
                    DisplayTypeData.DataTypeU64Bit == DisplayType.DataType)
                {
                    if (DisplayTypeData.HexType16 == DisplayType.HexType)
                    {
                        style = NumberStyles.HexNumber;
                    }
                    else
                    {
                        style = NumberStyles.Integer;
                    }
                }
                else if (DisplayTypeData.DataType32Real == DisplayType.DataType ||
                    DisplayTypeData.DataType64Real == DisplayType.DataType)
                {
                    style = NumberStyles.Float;
                }
                return style;
            }
        }

        /// <summary>セルの書式設定の取得を行います</summary>
        public string Format
        {
            get {
                // Integer data types without HexType16 keep the general format "G". Hexadecimal
                // output is zero-padded to 4, 8 or 16 digits, matching the bit width of the data
                // type.
                string format = "G";
                if (DisplayTypeData.HexType16 == DisplayType.HexType)
                {
                    if (DisplayTypeData.DataType16Bit == DisplayType.DataType ||
                        DisplayTypeData.DataTypeU16Bit == DisplayType.DataType)
                    {
                        format = "X4";
                    }
                    else if (DisplayTypeData.DataType32Bit == DisplayType.DataType ||
                        DisplayTypeData.DataTypeU32Bit == DisplayType.DataType)
                    {
                        format = "X8";
                    }
                    else if (DisplayTypeData.DataType64Bit == DisplayType.DataType ||
                        DisplayTypeData.DataTypeU64Bit == DisplayType.DataType)
                    {
                        format = "X16";
                    }
                }
                // "{[<]-[+]|+[-]|E|F|G|e|f|g}[precision]"
                // 1桁の精度だと表示したい最大値より短くなることがあるので、ここで固定長にしてしまう。
                if (DisplayTypeData.DataType32Real == DisplayType.DataType)
                {
                    format = "e6";  // 0.000000E+000 ～ 0.000000E+038
                }
                else if (DisplayTypeData.DataType64Real == DisplayType.DataType)
                {
                    format = "e14"; // 0.00000000000000E+000 ～ 0.00000000000000E+308
                }
                return format;
            }
        }

        /// <summary>セルの書式設定の取得を行います</summary>
        public NumberFormatInfo NumberFormat
        {
            get
            {
                // Only real data types get a custom NumberFormatInfo; for every other data type
                // this property returns null.
                NumberFormatInfo formatInfo = null;
                if (DisplayTypeData.DataType32Real == DisplayType.DataType ||
                    DisplayTypeData.DataType64Real == DisplayType.DataType)
                {
                    // The default info is cloned, so changing the symbols below leaves the shared
                    // DefaultInfo object unmodified.
                    formatInfo = NumberFormat_Standard.DefaultInfo.Clone() as NumberFormatInfo;
                    // NaN and both infinities are shown as a run of '#' as long as zero printed in
                    // the current format. With "e6", zero prints as "0.000000e+000", which is 13
                    // characters, so the run is 13 '#'. With "e14" it is 21.
                    formatInfo.NaNSymbol = string.Empty.PadLeft(0.ToString(Format).Length, '#');
                    formatInfo.NegativeInfinitySymbol = formatInfo.NaNSymbol;
                    formatInfo.PositiveInfinitySymbol = formatInfo.NaNSymbol;
                }
                return formatInfo;
            }
        }

        /// <summary>デバイスオフセット値の取得・設定を行います。</summary>
        public int DisplayOffset
        {
            get {
                // The offset reads as 0 in single-bit display, and in bit-word display of devices
                // wider than 1 bit. The stored value is kept in both cases and is returned again
                // once the display type no longer forces 0.
                if (DisplayTypeData.DispTypeSingleBit == DisplayType.DispType)
                {
                    return 0;   // 1ビット選択表示
                }
                else if (DisplayTypeData.DispTypeBitWord == DisplayType.DispType)
                {
                    if (1 != DeviceBitCount)
                    {
                        return 0;   // 指定デバイスのみ表示
                    }
                    else
                    {
                        return _DisplayOffset;  // オフセットあり
                    }
                }
                return _DisplayOffset;  // オフセットあり
            }
            set
            {
                _DisplayOffset = value;
            }
        }

        /// <summary>行列位置→デバイス設定情報</summary>
        /// <param name="rowIndex">GridController.RowIndex</param>
        /// <param name="colIndex">GridController.ColIndex</param>
        /// <returns>生成したデバイス情報</returns>
        public DeviceNoSet CreateDeviceNoSet(int rowIndex, int colIndex)
        {
            // Returns null when CnvToDeviceNo hits a zero divisor. Otherwise it pairs the cell's
            // device number with the bit number CnvToBitNo computes for the same cell.
            ulong devNoSelected = 0;
            if (!CnvToDeviceNo(rowIndex, colIndex, out devNoSelected))
            {
                return null;
            }
            return new DeviceNoSet(devNoSelected, CnvToBitNo(rowIndex, colIndex));
        }

        /// <summary>行列位置→選択されたワード数、注意：単一データ(LD,LWD等)のみ対応</summary>
        /// <param name="rangeList">範囲選択されたグリッド範囲の一覧</param>
        /// <param name="Row">選択行のアドレス（ワード区切り）</param>
        /// <param name="Col">選択列のアドレス（ワード区切り）</param>
        /// <returns>選択されたワード数（ビット単位の場合はデバイスワード数 切り上げ）</returns>
        public virtual uint GetSelectedWords(GridRangeInfoList rangeList, ref int Row, ref int Col)
        {
            uint words = 0;
            // Range indices are grid indices; subtracting 1 turns them into the data indices that
            // CnvToDeviceNo expects. With reversed bit order (BitOrderTypeF0), the first device
            // sits at the right edge of the first range and the last device at the left edge of
            // the last range.
            if (null != rangeList && 0 < rangeList.Count)
            {
                // Top : 上から、データの表示開始を１として、選択された行番
                // Left: 左から、ビットを左にした場合、また、データの表示終了を１として、選択された列番
                int rowFirst = rangeList[0].Top - 1;
                int colFirst = (DisplayTypeData.BitOrderTypeF0 == DisplayType.BitOrderType)
                    ? rangeList[0].Right - 1
                    : rangeList[0].Left - 1;

                int rowLast = rangeList[rangeList.Count - 1].Bottom - 1;
                int colLast = (DisplayTypeData.BitOrderTypeF0 == DisplayType.BitOrderType)
                    ? rangeList[rangeList.Count - 1].Left - 1
                    : rangeList[rangeList.Count - 1].Right - 1;

                ulong devNoFirst = 0;
                CnvToDeviceNo(rowFirst, colFirst, out devNoFirst);
                ulong devNoLast = 0;
                CnvToDeviceNo(rowLast, colLast, out devNoLast);
                // For 1-bit devices the span is widened to whole words. For example, first 19 and
                // last 35 become 16 and 47, which is 32 bits, or 2 words.
                if (1 == DeviceBitCount)
                {
                    // ビット単位のみ、ワード境界わりで出力
                    devNoFirst = devNoFirst & ~(BitsOfWord-1);
                    devNoLast = devNoLast | (BitsOfWord-1);
                }

                if (DisplayTypeData.DispTypeWord == DisplayType.DispType)
                {
                    // ワード単位数値表示ですべてのセルを選択した場合に2ワードデバイス最終ワードを含まない。
                    if (DisplayTypeData.DataType32Bit == DisplayType.DataType ||
                        DisplayTypeData.DataTypeU32Bit == DisplayType.DataType ||
                        DisplayTypeData.DataType32Real == DisplayType.DataType)
                    {
                        // Example with 16-bit devices and 32-bit data: first 10 and last 12 move
                        // the last to 13, giving (13 − 10 + 1) × 16 / 16 = 4 words. For 64-bit
                        // data the end moves by three words instead.
                        devNoLast += 16 / DeviceBitCount;
                    }
                    if (DisplayTypeData.DataType64Bit == DisplayType.DataType ||
                        DisplayTypeData.DataTypeU64Bit == DisplayType.DataType ||
                        DisplayTypeData.DataType64Real == DisplayType.DataType)
                    {
                        devNoLast += 16 * 3 / DeviceBitCount;
                    }
                }

                try
                {
                    // The checked context covers the subtraction, the narrowing to uint and the
                    // multiplication. Any overflow, including a last device below the first,
                    // returns int.MaxValue and leaves Row and Col unchanged.
                    words = checked((uint)(devNoLast - devNoFirst + 1) * DeviceBitCount) / BitsOfWord;
                }
                catch (OverflowException)
                {
                    return int.MaxValue;    // 終了へ
                }
                // Row and Col are written only when a range was given, and they receive the data
                // indices of the first device's cell.
                Row = rowFirst;
                Col = colFirst;
            }
            else
            {
                // With no selection the method returns the word count of one cell, and Row and Col
                // keep the values the caller passed.
                words = (uint)CellWords;
            }
            return words;
        }

        /// <summary>行列位置→読み出し・書き込みメモリ設定情報リスト</summary>
        /// <param name="device">デバイス設定情報</param>
        /// <param name="rowIndex">開始行</param>
        /// <param name="colIndex">開始列</param>
        /// <param name="words">ワード数</param>
        /// <param name="memData">メモリデータ（省略時はデバイス情報と同じサイズのメモリを確保）</param>
        /// <returns>生成した読み出し・書き込みメモリ設定情報リスト</returns>
        public virtual List<DeviceMemoryData> CreateMemoryData(DeviceSet device, int rowIndex, int colIndex, uint words, List<ushort> memData)
        {
            // A negative row yields null. A valid row with a negative column still proceeds and
            // uses the row's first device, because the column offset then stays 0.
            if (0 > rowIndex)   // Excelのように列単位での指定なし
            {
                return null;
            }

            DeviceMemoryData memoryData = new DeviceMemoryData();
            // The start cell is turned into a word-based device number through CreateDeviceNoSet
            // and then CnvToWordDeviceNo. The code set and bit width come from the passed device.
            memoryData.Device = new DeviceSet(device.CodeSet
                , CnvToWordDeviceNo(CreateDeviceNoSet(rowIndex, colIndex))
                , device.BitWidth);
            memoryData.MemSize = words;
            // A size that is not a whole number of cells is rounded up to the next multiple of
            // CellWords. For example, 3 words with 2-word cells become 4.
            if (0 != CellWords && (long)memoryData.MemSize % CellWords != 0)
            {
                memoryData.MemSize += (uint)(CellWords - (int)memoryData.MemSize % CellWords);
            }
            if (null != memData)
            {
                memoryData.MemData = memData;
            }
            else
            {
                // The new list reserves capacity for MemSize words but holds no elements (Count is
                // 0).
                memoryData.MemData = new List<ushort>((int)memoryData.MemSize);
            }
            return new List<DeviceMemoryData>() { memoryData };
        }

        /// <summary>行列位置→標準デバイス</summary>
        /// <param name="rowIndex">開始行</param>
        /// <param name="colIndex">開始列</param>
        /// <param name="deviceNo">標準デバイス</param>
        /// <returns>成否</returns>
        protected virtual bool CnvToDeviceNo(int rowIndex, int colIndex, out ulong deviceNo)
        {
            deviceNo = 0;
            try
            {
                // A row's first device is the row's bit count divided by the device width. Row 3
                // with 128-bit rows and 16-bit devices gives 24; with 16-bit rows and 1-bit
                // devices it gives 48. A DeviceBitCount of 0 throws, and the method then returns
                // false.
                deviceNo = (((ulong)rowIndex * (uint)LineBits) / DeviceBitCount);   // 行番号からデバイス番号へ換算
                if (DisplayTypeData.DispTypeBitWord == DisplayType.DispType)
                {
                    // In bit-word display only 1-bit devices advance with the column; for wider
                    // devices all columns of a row map to the same device, and the column is
                    // expressed through CnvToBitNo. Reversed order counts from the right, so in a
                    // 16-bit row column 0 becomes offset 15.
                    if (0 <= colIndex && 1 == DeviceBitCount)
                    {
                        deviceNo += (ulong)((DisplayTypeData.BitOrderTypeF0 == DisplayType.BitOrderType)
                            ? LineBits - colIndex - 1
                            : colIndex);
                    }
                }
                else if (DisplayTypeData.DispTypeBits == DisplayType.DispType)
                {
                    if (0 <= colIndex)
                    {
                        deviceNo += (ulong)CnvToLineOffsetNo(colIndex);
                    }
                }
                else if (DisplayTypeData.DispTypeWord == DisplayType.DispType)   // 単純比較なので順不同可
                {
                    // Unlike the other branches, this one passes the column even when it is
                    // negative; CnvToLineOffsetNo returns 0 for a negative column in word display.
                    deviceNo += (ulong)CnvToLineOffsetNo(colIndex);
                }
            }
            catch (DivideByZeroException)
            {
                return false;
            }
            // The display offset is added last, so grid rows count from the offset; CnvToCellIndex
            // subtracts it again.
            deviceNo += (ulong)DisplayOffset;
            return true;
        }

        /// <summary>行列位置→ビット番号あるいはワードオフセット</summary>
        /// <param name="rowIndex">開始行</param>
        /// <param name="colIndex">開始列</param>
        /// <returns>ビット番号あるいはワードオフセット</returns>
        private byte CnvToBitNo(int rowIndex, int colIndex)
        {
            byte bitNo = 0;
            try
            {
                // Bit numbers are 1-based positions inside a device wider than 1 bit. They stay 0
                // for 1-bit devices, whose device number alone identifies the bit.
                if (1 < DeviceBitCount)
                {
                    if (DisplayTypeData.DispTypeSingleBit == DisplayType.DispType)
                    {
                        // Example: row 17 with 16-bit devices gives 17 % 16 + 1 = 2.
                        bitNo = (byte)(rowIndex % DeviceBitCount + 1);  // 1ワード中のデバイスオフセットへ換算（1桁目からなので1～16）
                    }
                    else if (DisplayTypeData.DispTypeBitWord == DisplayType.DispType)
                    {
                        if (0 <= colIndex)
                        {
                            // The row's word position inside the device sets the base. With 32-bit
                            // devices (LineWords 1, LineBits 16), odd rows start at 16, so their
                            // columns give bits 17–32 and even rows give 1–16. In reversed order,
                            // column 0 maps to the last bit of the row.
                            bitNo = (byte)(rowIndex * LineWords % DeviceWords * LineBits);
                            if (DisplayTypeData.BitOrderTypeF0 == DisplayType.BitOrderType)
                            {
                                bitNo += (byte)(ColCount - 1 - colIndex + 1);      // デバイスオフセットへ換算
                            }
                            else
                            {
                                bitNo += (byte)(colIndex + 1);      // デバイスオフセットへ換算
                            }
                        }
                        else if (32 == DeviceBitCount && 1 == rowIndex % 2)
                        {
                            // A negative column on an odd row of a 32-bit device points to the
                            // upper half, which is bit 17 with 16 columns.
                            bitNo = (byte)(ColCount + 1);
                        }
                    }
                    else if (DisplayTypeData.DispTypeBits == DisplayType.DispType)
                    {
                        if (0 <= colIndex)
                        {
                            // Bit-group rows hold 32 bits in 2 words. For devices at least that
                            // wide, colIndex / 5 picks a 16-bit half and colIndex % 5 picks a
                            // 4-bit cell inside it. Column 6 gives 1 × 16 + 0 × 4 + 1 = 17, and
                            // reversed order gives 32 − 16 − 4 + 1 = 13.
                            if (LineWords <= DeviceWords)
                            {
                                bitNo = (byte)((colIndex / 5) * (LineBits_DispTypeBits / LineWords) + ((colIndex % 5) - 1) * CellBits + 1);
                                if (DisplayTypeData.BitOrderTypeF0 == DisplayType.BitOrderType)   // 逆順
                                {
                                    bitNo = (byte)(LineBits_DispTypeBits - (bitNo - 1) - CellBits + 1);
                                }
                                // A 64-bit device (4 words) spans two rows, so odd rows add 32:
                                // column 6 on row 1 gives 17 + 32 = 49.
                                if (LineWords < DeviceWords)
                                {
                                    // 行数と列数のワード数が異なるときはオフセットをかける。
                                    bitNo += (byte)((rowIndex % (DeviceWords / LineWords)) * LineBits_DispTypeBits); // 一行32ビットに対応
                                }
                            }
                            else
                            {
                                // For 16-bit devices a row covers two devices, and only the cell's
                                // position inside its 16-bit half counts. Column 6 gives 1, and
                                // reversed order gives 16 − 0 − 4 + 1 = 13.
                                bitNo = (byte)(((colIndex % 5) - 1) * CellBits + 1);
                                if (DisplayTypeData.BitOrderTypeF0 == DisplayType.BitOrderType)   // 逆順
                                {
                                    bitNo = (byte)(BitsOfWord - (bitNo - 1) - CellBits + 1);
                                }

                            }
                        }
                    }
                    else if (DisplayTypeData.DispTypeWord == DisplayType.DispType)
                    {
                        if (0 <= colIndex)
                        {
                            // When one device holds several cells, the column picks the word
                            // within the device. For 16-bit cells on 32-bit devices the bit number
                            // alternates between 1 and 17 across columns (column 3 gives 17), and
                            // reversed order swaps the two.
                            if (CellWords < DeviceWords)
                            {
                                int wordIndex = colIndex % (DeviceWords / CellWords);
                                if (DisplayTypeData.BitOrderTypeF0 == DisplayType.BitOrderType)   // 逆順
                                {
                                    wordIndex = DeviceWords / CellWords - 1 - wordIndex;
                                }
                                bitNo = (byte)(wordIndex * CellBits + 1);
                            }
                        }
                    }
                }
            }
            catch (DivideByZeroException)
            {
                bitNo = 0;
            }
            return bitNo;
        }

        /// <summary>ビット単位デバイス設定情報から行列番号用ワードデバイス設定情報への変換</summary>
        /// <param name="noSet">変換するビットデバイス設定情報</param>
        /// <returns>変換したワードデバイス設定情報</returns>
        public DeviceNoSet CnvToWordDeviceNo(DeviceNoSet noSet)
        {
            // Converts a device number of any width into a 16-bit word number. For example, 1-bit
            // device 35 becomes word 2 with bit 35 % 16 + 1 = 4, and 32-bit device 5 becomes word
            // 10. Other bit numbers pass through unchanged.
            ulong devNo = noSet.DevNo * DeviceBitCount / BitsOfWord;
            byte bitNo = noSet.BitNo;
            if (1 == DeviceBitCount)
            {
                bitNo = (byte)(noSet.DevNo % BitsOfWord + 1);
            }
            else if (32 == DeviceBitCount && 16 < bitNo)
            {   // 32ビットデバイスの後半16ビットデバイス
                // Bits 17–32 of a 32-bit device move to the following word: device 5, bit 17
                // becomes word 11, bit 1.
                devNo++;
                bitNo -= 16;
            }
            return new DeviceNoSet(devNo, bitNo);
        }

        /// <summary>行列番号→行上オフセット番号</summary>
        /// <param name="colIndex">列番号</param>
        /// <returns>行上オフセット番号</returns>
        public int CnvToLineOffsetNo(int colIndex)
        {
            int noOffset = 0;
            try
            {
                // The result is a position along the row counted in devices, not columns. In
                // bit-word display it is the column itself, mirrored when the order is reversed.
                if (DisplayTypeData.DispTypeBitWord == DisplayType.DispType)
                {
                    if (DisplayTypeData.BitOrderTypeF0 == DisplayType.BitOrderType)   // 逆順
                    {
                        noOffset = ColCount - 1 - colIndex;
                    }
                    else
                    {
                        noOffset = colIndex;
                    }
                }
                else if (DisplayTypeData.DispTypeBits == DisplayType.DispType)
                {
                    // Every fifth column (0 and 5 of 10) holds no cell. Such a column is first
                    // moved to the next one, then the number of skipped columns is subtracted.
                    // Columns 1–4 map to cells 0–3, columns 6–9 to cells 4–7, and columns 0 and 5
                    // map like 1 and 6.
                    if (0 == colIndex % (CellBits + 1))
                    {
                        colIndex++;
                    }
                    colIndex -= (colIndex / (CellBits + 1)) + 1;    // 間に列数加算する
                    if (DisplayTypeData.BitOrderTypeF0 == DisplayType.BitOrderType)   // 逆順
                    {
                        // The cell index becomes a device offset through its bit position: cell 4
                        // with 16-bit devices gives 4 × 4 / 16 = 1. Reversed order uses 7 − cell
                        // (ColCount − 3), since 8 cells remain after the two skipped columns.
                        noOffset = (int)((ColCount - 3 - colIndex) * CellBits / DeviceBitCount);    // 最初の２単語無効分減算する
                    }
                    else
                    {
                        noOffset = (int)(colIndex * CellBits / DeviceBitCount);
                    }
                }
                else if (DisplayTypeData.DispTypeWord == DisplayType.DispType)
                {
                    if (0 <= colIndex)
                    {
                        if (DisplayTypeData.BitOrderTypeF0 == DisplayType.BitOrderType)   // 逆順
                        {
                            // Columns are turned into device offsets through their bit position.
                            // Column 3 of 32-bit cells with 16-bit devices gives 3 × 2 × 16 / 16 =
                            // 6; with 4 columns in reversed order the same column acts as column 0
                            // and gives 0.
                            noOffset = (int)((ColCount - 1 - colIndex) * CellWords * BitsOfWord / DeviceBitCount);
                        }
                        else
                        {
                            noOffset = (int)(colIndex * CellWords * BitsOfWord / DeviceBitCount);
                        }
                    }
                }
            }
            catch (DivideByZeroException)
            {
                // A DeviceBitCount of 0 makes the division throw; the offset is then reported as 0
                // instead.
                noOffset = 0;
            }
            return noOffset;
        }

        /// <summary>標準デバイス番号→行列位置</summary>
        /// <param name="devNoWords">デバイス番号（ワード）</param>
        /// <param name="bitNo">ビットオフセット。指定しない場合は1を、データタイプ32ビット編集時は、下位1～16（上位17～32の範囲）を指定。</param>
        /// <param name="rowIndex">行</param>
        /// <param name="colIndex">列</param>
        public virtual void CnvToCellIndex(ulong devNoWords, byte bitNo,
            out int rowIndex, out int colIndex)
        {
            // 表示オフセット分を差し引く
            DeviceNoSet dev = CnvToWordDeviceNo(new DeviceNoSet((ulong)DisplayOffset, 0));
            // The display offset is converted to words and bits so it can be subtracted from this
            // word address. When the offset's BitOffset exceeds bitNo, one word is borrowed and 16
            // is added. For example, bitNo 2 minus 5 gives the previous word, bit 13.
            devNoWords -= dev.DevNo;
            int diffBit = bitNo - dev.BitOffset;
            if (0 > diffBit)
            {
                devNoWords--;
                bitNo = (byte)(diffBit + 16);
            }
            else
            {
                bitNo = (byte)diffBit;
            }

            rowIndex = 0;
            colIndex = 0;
            if (DisplayTypeData.DispTypeSingleBit == DisplayType.DispType)
            {
                // Single-bit display puts one bit per row, so the row is words × 16 + bit. Values
                // above int.MaxValue − 2 give row −1.
                ulong temp = devNoWords * BitsOfWord + bitNo;
                rowIndex = (temp > int.MaxValue - 2) ? -1 : (int)temp;
                colIndex = 0;
            }
            else if (DisplayTypeData.DispTypeBitWord == DisplayType.DispType)
            {
                // Bit-word display flattens the address to a bit index and splits it by row width.
                // Word 2, bit 3 with 16-bit rows gives 35, which is row 2, column 3, or column 12
                // in reversed order.
                ulong temp = devNoWords * BitsOfWord + bitNo;
                rowIndex = (int)(temp / (uint)LineBits);
                colIndex = (int)(temp % (uint)LineBits);
                if (DisplayTypeData.BitOrderTypeF0 == DisplayType.BitOrderType)
                {
                    // 逆順
                    colIndex = LineBits - 1 - colIndex;
                }
            }
            else if (DisplayTypeData.DispTypeBits == DisplayType.DispType)
            {
                // Bit-group rows are 2 words wide. The column first counts 4-bit cells, then adds
                // one skipped column per four cells plus the leading one. An odd word with bit 0
                // gives cell 4 and column 4 + 1 + 1 = 6. Reversed order uses 8 + 2 − column, so
                // column 6 becomes 4.
                rowIndex = (int)devNoWords / LineWords;
                colIndex = (int)devNoWords % LineWords * CellBits + bitNo / CellBits;
                colIndex = colIndex + colIndex / 4 + 1;    // 各フィールド毎のカンマの位置：((BitsPerWord / CellBits) + 1)
                if (DisplayTypeData.BitOrderTypeF0 == DisplayType.BitOrderType)
                {
                    // 逆順
                    colIndex = (LineBits / CellBits) + LineWords - colIndex;
                }
            }
            else if (DisplayTypeData.DispTypeWord == DisplayType.DispType)
            {
                // Columns per row equal words per row divided by words per cell. With 32-bit cells
                // in 8-word rows that is 4 columns, so word 19 lands in row 2, column 9 % 4 = 1.
                int ColOfLine = LineWords / CellWords;
                rowIndex = (int)devNoWords / LineWords;
                colIndex = (int)devNoWords / CellWords % ColOfLine;
                if (DisplayTypeData.BitOrderTypeF0 == DisplayType.BitOrderType)
                {
                    // 逆順
                    colIndex = ColOfLine - 1 - colIndex;
                }
            }
        }

        /// <summary>標準デバイス設定情報から行列位置への変換</summary>
        /// <param name="memoryData">変換する標準デバイス設定情報</param>
        /// <param name="firstPos">開始行</param>
        /// <param name="lastPos">終了行</param>
        public virtual void CnvToGridPos(DeviceMemoryData memoryData, out Point firstPos, out Point lastPos)
        {
            // A non-zero BitNo marks a bit-sized area, whose last bit is BitOffset + BitSize − 1.
            // Otherwise the last cell is taken at bit BitOffset + 15 of the last word.
            bool hasBitOn = (0 < memoryData.Device.NoSet.BitNo);
            int row = 0, col = 0;
            byte bitOffset = (byte)memoryData.Device.NoSet.BitOffset;
            CnvToCellIndex(memoryData.Device.NoSet.DevNo, bitOffset, out row, out col);

            int rowLast = 0, colLast = 0;

            byte bitNoLast = (byte)(hasBitOn
                ? bitOffset + (byte)memoryData.BitSize - 1
                : memoryData.Device.NoSet.BitOffset + 16 - 1);

            // The last word is DevNo + MemSize − 1, so MemSize is read as a count of words.
            CnvToCellIndex(memoryData.Device.NoSet.DevNo + memoryData.MemSize - 1, bitNoLast,
                out rowLast, out colLast);

            // Each Point holds the column in X and the row in Y.
            firstPos = new Point(col, row);
            lastPos = new Point(colLast, rowLast);
        }
    }
}
